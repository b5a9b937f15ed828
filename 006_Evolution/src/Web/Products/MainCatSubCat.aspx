<%@ Page Language="C#" Inherits="Evolution.Web.Views.ProductsMain" %>
<html>
<body>
<h1><ev:LabelEx id="lblTitle" WebKey="ProductsTitle" Text="Products" runat="server" /></h1>
<asp:Repeater id="rptCategories" runat="server">
<ItemTemplate>
<h2><%# Eval("Name") %></h2>
<asp:Repeater DataSource='<%# SubCategoriesOf(Eval("ID")) %>' runat="server">
<ItemTemplate>
<h3><%# Eval("Name") %></h3>
<asp:Repeater DataSource='<%# ProductsIn(DataBinder.Eval(((RepeaterItem)Container.Parent.Parent).DataItem, "ID"), Eval("ID")) %>' runat="server">
<ItemTemplate><p><%# Eval("Name") %> <%# Eval("ShortDescription") %> <%# Eval("ListPrice") %></p></ItemTemplate>
</asp:Repeater>
</ItemTemplate>
</asp:Repeater>
</ItemTemplate>
</asp:Repeater>
</body>
</html>
