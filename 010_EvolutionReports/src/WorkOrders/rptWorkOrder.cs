/*
 * Prints one work order by passing rptBaseDocument a query keyed by the work order's ID, then
 * placing the due date, the description, the detail lines and four totals. EndInit is called last,
 * after every element has been added.
 */
namespace Evolution.Reports.WorkOrders
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The work order as printed from its form: its description, its parts and labour, and its quoted totals.
	/// </summary>
	public class rptWorkOrder : rptBaseDocument
	{
		/// <summary>
		/// The left joins give one row for each detail line, or a single row with empty item fields
		/// when the order has no details. Rows are sorted by LabourItem, then by item. Item falls
		/// back to the detail's own Description when no product matches. The cast keeps at most
		/// 4000 characters of the description.
		/// </summary>
		public rptWorkOrder(Guid ID) : base("rptWorkOrder", ID, "Work Order", "SELECT MemberWorkOrders.WorkOrderNo AS No, MemberWorkOrders.StartDate AS [Date], Members.CompanyDivisionID AS DivisionID, Members.Name, Members.Address, CAST(MemberWorkOrders.Description AS nvarchar(4000)) AS Description, MemberWorkOrders.DueDate, ISNULL(Products.Name, MemberWorkOrderDetails.Description) AS Item, MemberWorkOrderDetails.Units, MemberWorkOrderDetails.Cost AS Price, MemberWorkOrderDetails.Amount, MemberWorkOrders.SubTotal, MemberWorkOrders.Tax1, MemberWorkOrders.Tax2, MemberWorkOrders.QuotedCost FROM MemberWorkOrders INNER JOIN Members ON MemberWorkOrders.MemberID = Members.ID LEFT OUTER JOIN MemberWorkOrderDetails ON MemberWorkOrders.ID = MemberWorkOrderDetails.MemberWorkOrderID LEFT OUTER JOIN Products ON MemberWorkOrderDetails.ProductID = Products.ID WHERE MemberWorkOrders.ID = @ID ORDER BY MemberWorkOrderDetails.LabourItem, Item")
		{
			Text(string.Format("Due: {0:MMM d, yyyy}", Value("DueDate")), 320, 80, 380);
			// The description starts at the top of lblName and takes its height, with Multiline
			// set so long text wraps inside that box rather than running on one line.
			DevExpress.XtraReports.UI.XRLabel description = Text(Caltanex.ConvertEx.ToString(Value("Description")), 360, lblName.Top, 340);
			description.Multiline = true;
			description.Height = lblName.Height;
			Lines();
			Total("Sub Total", Value("SubTotal"));
			Total("Tax 1", Value("Tax1"));
			Total("Tax 2", Value("Tax2"));
			Total("Quoted Cost", Value("QuotedCost"));
			EndInit();
		}
	}
}
