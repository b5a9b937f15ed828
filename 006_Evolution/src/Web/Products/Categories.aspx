<%@ Page Language="C#" Inherits="Evolution.Web.Views.ProductsCategories" %>
<html>
<body>
<h1><ev:LabelEx id="lblTitle" WebKey="ProductCategoriesTitle" Text="Product categories" runat="server" /></h1>
<asp:Repeater id="rptCategories" runat="server">
<ItemTemplate><p><a href="/Products/Categories.aspx?CategoryID=<%# Eval("ID") %>"><%# Eval("Name") %></a></p></ItemTemplate>
</asp:Repeater>
<asp:Repeater id="rptProducts" runat="server">
<ItemTemplate><p><%# Eval("Name") %> <%# Eval("ShortDescription") %> <%# Eval("ListPrice") %></p></ItemTemplate>
</asp:Repeater>
</body>
</html>
