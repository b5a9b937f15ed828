namespace Evolution.Reports.Orders
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The packing slip of a shipment made for an order: the order lines sent in it, shipped to the order's shipping
	/// address, with the taxes and total that the fulfilment worked out.
	/// </summary>
	public class rptPackingSlip : rptBaseDocument
	{
		public rptPackingSlip(Guid ShipmentID, double Tax1, double Tax2, double GrandTotal) : base("rptPackingSlip", ShipmentID, "Packing Slip", "SELECT MemberOrders.OrderNo AS No, Shipments.ProcessedOn AS [Date], MemberOrders.CompanyDivisionID AS DivisionID, Members.Name, MemberOrders.ShipToAddress AS Address, Products.Name AS Item, MemberOrderDetails.Units, MemberOrderDetails.Cost - ISNULL(MemberOrderDetails.Discount, 0) AS Price, MemberOrderDetails.Units * (MemberOrderDetails.Cost - ISNULL(MemberOrderDetails.Discount, 0)) AS Amount FROM Shipments INNER JOIN MemberOrders ON Shipments.MemberOrderID = MemberOrders.ID INNER JOIN Members ON MemberOrders.MemberID = Members.ID LEFT OUTER JOIN MemberOrderDetails ON Shipments.ID = MemberOrderDetails.ShipmentID LEFT OUTER JOIN Products ON MemberOrderDetails.ProductID = Products.ID WHERE Shipments.ID = @ID ORDER BY Products.Name")
		{
			Lines();
			Total("Tax 1", Tax1);
			Total("Tax 2", Tax2);
			Total("Total", GrandTotal);
			EndInit();
		}
	}
}
