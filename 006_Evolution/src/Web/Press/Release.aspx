<%@ Page Language="C#" Inherits="Evolution.Web.Views.Release" %>
<html>
<body>
<asp:Repeater id="rptRelease" runat="server">
<ItemTemplate>
<h1><%# Eval("Subject") %></h1>
<p><%# Eval("Date", "{0:d}") %></p>
<div><%# Eval("Release") %></div>
</ItemTemplate>
</asp:Repeater>
</body>
</html>
