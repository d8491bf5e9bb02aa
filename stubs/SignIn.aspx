<%-- Stand-in for the portal's sign-in: SignIn.aspx?uid=<id> sets Session["uid"] to that id and checks nothing. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["uid"] = Request.QueryString["uid"];
        Response.Write("Signed in as " + Server.HtmlEncode(Request.QueryString["uid"]));
    }
</script>
