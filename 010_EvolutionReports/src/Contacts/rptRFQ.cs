/*
 * Prints one request for quotation with its items and its stored request total.
 */
namespace Evolution.Reports.Contacts
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// A contact's request for quotation: the items asked for at their competitive prices, and the request's total.
	/// </summary>
	public class rptRFQ : rptBaseDocument
	{
		/// <summary>
		/// Each item's Amount is Units times CompetitivePrice, so 4 at 2.50 gives 10.00. The LEFT
		/// join keeps a request with no items as one row with empty item columns. The printed total
		/// is RequestTotal as stored, not a sum of the amounts.
		/// </summary>
		public rptRFQ(Guid ID) : base("rptRFQ", ID, "Request For Quotation", "SELECT MemberRFQs.ReferenceNo AS No, MemberRFQs.[Date], MemberRFQs.CompanyDivisionID AS DivisionID, Members.Name, MemberRFQs.Address, MemberRFQs.DueDate, MemberRFQDetails.Item, MemberRFQDetails.Units, MemberRFQDetails.CompetitivePrice AS Price, MemberRFQDetails.Units * MemberRFQDetails.CompetitivePrice AS Amount, MemberRFQs.RequestTotal FROM MemberRFQs INNER JOIN Members ON MemberRFQs.MemberID = Members.ID LEFT OUTER JOIN MemberRFQDetails ON MemberRFQs.ID = MemberRFQDetails.MemberRFQID WHERE MemberRFQs.ID = @ID ORDER BY MemberRFQDetails.Item")
		{
			Text(string.Format("Due: {0:MMM d, yyyy}", Value("DueDate")), 320, 80, 380);
			Lines();
			Total("Total", Value("RequestTotal"));
			EndInit();
		}
	}
}
