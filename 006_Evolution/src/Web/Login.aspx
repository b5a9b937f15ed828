<%@ Page Language="C#" Inherits="Evolution.Web.Views.Login" %>
<html>
<body>
<form runat="server">
<p><ev:LabelEx WebKey="UserName" Text="User name" runat="server" /> <asp:TextBox id="txtUserName" runat="server" /></p>
<p><ev:LabelEx WebKey="Password" Text="Password" runat="server" /> <asp:TextBox id="txtPassword" TextMode="Password" runat="server" /></p>
<p><ev:ButtonEx id="btnLogin" WebKey="Login" Text="Sign in" OnClick="btnLogin_Click" runat="server" /></p>
<p><ev:LabelEx id="lblFailed" WebKey="LoginFailed" Text="The user name or password is not correct." Visible="false" runat="server" /></p>
<p><a href="/Register.aspx"><ev:LiteralEx WebKey="Register" Text="Register" runat="server" /></a></p>
</form>
</body>
</html>
