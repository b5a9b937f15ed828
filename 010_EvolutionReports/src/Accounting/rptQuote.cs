/*
 * Prints one quote by its ID the way the invoice report does, but adds an expiry line and has no
 * shipping total.
 */
namespace Evolution.Reports.Accounting
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The quote as printed from its form: its lines, priced after their discount, and its totals.
	/// </summary>
	public class rptQuote : rptBaseDocument
	{
		/// <summary>
		/// Lines are priced as on the invoice: Cost 10, a null Discount and Units 2 give Price 10
		/// and Amount 20. ExpiryDate is selected only for the expiry line.
		/// </summary>
		public rptQuote(Guid ID) : base("rptQuote", ID, "Quote", "SELECT MemberQuotes.QuoteNo AS No, MemberQuotes.[Date], MemberQuotes.DivisionID, Members.Name, Members.Address, Products.Name AS Item, MemberQuoteDetails.Units, MemberQuoteDetails.Cost - ISNULL(MemberQuoteDetails.Discount, 0) AS Price, MemberQuoteDetails.Units * (MemberQuoteDetails.Cost - ISNULL(MemberQuoteDetails.Discount, 0)) AS Amount, MemberQuotes.SubTotal, MemberQuotes.Tax1, MemberQuotes.Tax2, MemberQuotes.GrandTotal, MemberQuotes.ExpiryDate FROM MemberQuotes INNER JOIN Members ON MemberQuotes.MemberID = Members.ID LEFT OUTER JOIN MemberQuoteDetails ON MemberQuotes.ID = MemberQuoteDetails.MemberQuoteID LEFT OUTER JOIN Products ON MemberQuoteDetails.ProductID = Products.ID WHERE MemberQuotes.ID = @ID ORDER BY Products.Name")
		{
			// The expiry text is placed before the line table and the totals are added.
			Text(string.Format("Expires: {0:MMM d, yyyy}", Value("ExpiryDate")), 320, 80, 380);
			Lines();
			Total("Sub Total", Value("SubTotal"));
			Total("Tax 1", Value("Tax1"));
			Total("Tax 2", Value("Tax2"));
			Total("Total", Value("GrandTotal"));
			EndInit();
		}
	}
}
