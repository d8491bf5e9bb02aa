<%@ Control Language="C#" %>
<div class="header">NORROZA</div>
