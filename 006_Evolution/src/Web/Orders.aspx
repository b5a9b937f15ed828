<%@ Page Language="C#" Inherits="Evolution.Web.Views.Orders" %>
<html>
<body>
<h1><ev:LabelEx WebKey="OrdersTitle" Text="Your orders" runat="server" /></h1>
<asp:DataGrid id="dgOrders" AutoGenerateColumns="false" runat="server">
<Columns>
<asp:BoundColumn DataField="Date" HeaderText="Date" DataFormatString="{0:d}" />
<asp:BoundColumn DataField="GrandTotal" HeaderText="Total" DataFormatString="{0:c}" />
<asp:BoundColumn DataField="Status" HeaderText="Status" />
</Columns>
</asp:DataGrid>
</body>
</html>
