/*
 * Prints one order from its header and lines, followed by five totals read from the order itself.
 */
namespace Evolution.Reports.Orders
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The order as printed from its form: billed to its billing address, its lines priced after their discount, and
	/// its totals.
	/// </summary>
	public class rptOrder : rptBaseDocument
	{
		/// <summary>
		/// Price is Cost less Discount, with no discount counted as 0, so 3 units at cost 10 with
		/// discount 2 print a price of 8 and an amount of 24. Products is LEFT joined, so a line
		/// with no product prints no item.
		/// </summary>
		public rptOrder(Guid ID) : base("rptOrder", ID, "Order", "SELECT MemberOrders.OrderNo AS No, MemberOrders.OrderDate AS [Date], MemberOrders.CompanyDivisionID AS DivisionID, Members.Name, MemberOrders.BillToAddress AS Address, Products.Name AS Item, MemberOrderDetails.Units, MemberOrderDetails.Cost - ISNULL(MemberOrderDetails.Discount, 0) AS Price, MemberOrderDetails.Units * (MemberOrderDetails.Cost - ISNULL(MemberOrderDetails.Discount, 0)) AS Amount, MemberOrders.SubTotal, MemberOrders.Tax1, MemberOrders.Tax2, MemberOrders.ShippingCharges, MemberOrders.GrandTotal FROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID LEFT OUTER JOIN MemberOrderDetails ON MemberOrders.ID = MemberOrderDetails.MemberOrderID LEFT OUTER JOIN Products ON MemberOrderDetails.ProductID = Products.ID WHERE MemberOrders.ID = @ID ORDER BY Products.Name")
		{
			Lines();
			// These totals are the order's stored columns, not sums of the printed amounts.
			Total("Sub Total", Value("SubTotal"));
			Total("Tax 1", Value("Tax1"));
			Total("Tax 2", Value("Tax2"));
			Total("Shipping", Value("ShippingCharges"));
			Total("Total", Value("GrandTotal"));
			EndInit();
		}
	}
}
