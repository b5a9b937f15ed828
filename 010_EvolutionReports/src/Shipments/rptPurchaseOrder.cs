/*
 * Builds a purchase order report for one ID. Its query unions plain purchase orders whose ID
 * matches with member purchase orders that match either directly or through a shipment that
 * references them. The constructor then adds the line items and a grand total.
 */
namespace Evolution.Reports.Shipments
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// A purchase order: one entered in the purchase order form, or the supplier order of a product shipment (given
	/// by its own ID or by the shipment's).
	/// </summary>
	public class rptPurchaseOrder : rptBaseDocument
	{
		/// <summary>
		/// A shipment-linked order with no OrderedOn takes the shipment's DateOrdered. An order
		/// with no detail rows still returns one row through the LEFT OUTER JOIN.
		/// </summary>
		public rptPurchaseOrder(Guid ID) : base("rptPurchaseOrder", ID, "Purchase Order", "SELECT PurchaseOrders.PONo AS No, PurchaseOrders.[Date], PurchaseOrders.CompanyDivisionID AS DivisionID, Members.Name, Members.Address, PurchaseOrderDetails.Item, PurchaseOrderDetails.Units, PurchaseOrderDetails.Amount AS Price, PurchaseOrderDetails.Units * PurchaseOrderDetails.Amount AS Amount FROM PurchaseOrders INNER JOIN Members ON PurchaseOrders.MemberID = Members.ID LEFT OUTER JOIN PurchaseOrderDetails ON PurchaseOrders.ID = PurchaseOrderDetails.PurchaseOrderID WHERE PurchaseOrders.ID = @ID UNION ALL SELECT MemberPurchaseOrders.PONo, ISNULL(MemberPurchaseOrders.OrderedOn, (SELECT DateOrdered FROM Shipments WHERE Shipments.ID = @ID)), MemberPurchaseOrders.CompanyDivisionID, Members.Name, Members.Address, Products.Name, MemberPurchaseOrderDetails.Units, MemberPurchaseOrderDetails.Price, MemberPurchaseOrderDetails.Units * MemberPurchaseOrderDetails.Price FROM MemberPurchaseOrders INNER JOIN Members ON MemberPurchaseOrders.MemberID = Members.ID LEFT OUTER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID LEFT OUTER JOIN Products ON MemberPurchaseOrderDetails.ProductID = Products.ID WHERE MemberPurchaseOrders.ID = @ID OR MemberPurchaseOrders.ID IN (SELECT MemberPurchaseOrderID FROM Shipments WHERE Shipments.ID = @ID)")
		{
			// Sums the Amount column (Units × Price) over the rows in dtLines, which is read only
			// after the base constructor has run.
			decimal total = 0;
			foreach (System.Data.DataRow row in dtLines.Rows)
				total += Caltanex.ConvertEx.ToDecimal(row["Amount"]);
			// The total is computed first, then the lines are added, then the total row, and
			// EndInit runs last.
			Lines();
			Total("Total", total);
			EndInit();
		}
	}
}
