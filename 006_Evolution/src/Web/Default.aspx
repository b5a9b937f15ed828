<%@ Page Language="C#" Inherits="Evolution.Web.Views.Default" %>
<html>
<body>
<form runat="server">
<h1><ev:LabelEx id="lblTitle" WebKey="ChooseLanguage" Text="Choose your division and language" runat="server" /></h1>
<asp:Repeater id="rptLanguages" runat="server">
<ItemTemplate><p><a href="/Default.aspx?DivisionID=<%# Eval("DivisionID") %>&amp;RegionID=<%# Eval("RegionID") %>&amp;main=<%# Server.UrlEncode(Request.QueryString["main"]) %>"><%# Eval("Name") %></a></p></ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>
