<%@ Page Language="C#" Inherits="Evolution.Web.Views.Register" %>
<html>
<body>
<form runat="server">
<p><ev:LabelEx WebKey="FirstName" Text="First name" runat="server" /> <asp:TextBox id="txtFirstName" runat="server" /></p>
<p><ev:LabelEx WebKey="LastName" Text="Last name" runat="server" /> <asp:TextBox id="txtLastName" runat="server" /></p>
<p><ev:LabelEx WebKey="CompanyName" Text="Company (none for a person registering alone)" runat="server" /> <asp:TextBox id="txtCompanyName" runat="server" /></p>
<p><ev:LabelEx WebKey="Email" Text="E-mail" runat="server" /> <asp:TextBox id="txtEmail" runat="server" /></p>
<p><ev:LabelEx WebKey="Telephone" Text="Telephone" runat="server" /> <asp:TextBox id="txtTelephone" runat="server" /></p>
<p><ev:LabelEx WebKey="Street" Text="Street" runat="server" /> <asp:TextBox id="txtStreet" runat="server" /></p>
<p><ev:LabelEx WebKey="City" Text="City" runat="server" /> <asp:TextBox id="txtCity" runat="server" /></p>
<p><ev:LabelEx WebKey="Province" Text="Province or state" runat="server" /> <asp:TextBox id="txtProvince" runat="server" /></p>
<p><ev:LabelEx WebKey="PostalCode" Text="Postal code" runat="server" /> <asp:TextBox id="txtPostal" runat="server" /></p>
<p><ev:LabelEx WebKey="Country" Text="Country" runat="server" /> <asp:TextBox id="txtCountry" runat="server" /></p>
<p><ev:LabelEx WebKey="UserName" Text="User name" runat="server" /> <asp:TextBox id="txtUserName" runat="server" /></p>
<p><ev:LabelEx WebKey="Password" Text="Password" runat="server" /> <asp:TextBox id="txtPassword" TextMode="Password" runat="server" /></p>
<p><ev:ButtonEx id="btnRegister" WebKey="Register" Text="Register" OnClick="btnRegister_Click" runat="server" /></p>
<p><asp:Label id="lblError" runat="server" /></p>
</form>
</body>
</html>
