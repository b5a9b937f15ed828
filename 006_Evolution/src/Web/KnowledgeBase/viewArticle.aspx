<%@ Page Language="C#" Inherits="Evolution.Web.Views.ViewArticle" %>
<html>
<body>
<asp:Repeater id="rptArticle" runat="server">
<ItemTemplate>
<h1><%# Eval("Subject") %></h1>
<p><%# Eval("Date", "{0:d}") %> <%# Eval("Author") %></p>
<div><%# Eval("Article") %></div>
</ItemTemplate>
</asp:Repeater>
</body>
</html>
