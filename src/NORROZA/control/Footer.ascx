<%@ Control Language="C#" %>
<div class="footer">NORROZA</div>
