<%@ Application Language="C#" %>
<script runat="server">
    // A stand-in for SharePoint's sign-in: the request's user is the login named by the cookie
    // "user"; with no such cookie the request is anonymous.
    void Application_AuthenticateRequest(object sender, EventArgs e)
    {
        HttpCookie user = Request.Cookies["user"];
        if (user != null && user.Value != "")
            Context.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(user.Value), new string[0]);
    }
</script>
