/*
 * Prints one invoice by its ID. The base document report gets the query with @ID, then this class
 * adds the line table and five totals in order, with EndInit called after all of them.
 */
namespace Evolution.Reports.Accounting
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The invoice as printed from its form: its lines, priced after their discount, and its totals.
	/// </summary>
	public class rptInvoice : rptBaseDocument
	{
		/// <summary>
		/// Price is Cost less Discount, with a null Discount counting as 0, and Amount is Units
		/// times Price. Cost 10, Discount 2 and Units 3 give Price 8 and Amount 24. The outer joins
		/// keep an invoice that has no lines.
		/// </summary>
		public rptInvoice(Guid ID) : base("rptInvoice", ID, "Invoice", "SELECT Invoices.[Invoice#] AS No, Invoices.InvoiceDate AS [Date], Invoices.CompanyDivisionID AS DivisionID, Members.Name, Members.Address, Products.Name AS Item, InvoiceDetails.Units, InvoiceDetails.Cost - ISNULL(InvoiceDetails.Discount, 0) AS Price, InvoiceDetails.Units * (InvoiceDetails.Cost - ISNULL(InvoiceDetails.Discount, 0)) AS Amount, Invoices.SubTotal, Invoices.Tax1, Invoices.Tax2, Invoices.ShippingCost, Invoices.GrandTotal FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID LEFT OUTER JOIN InvoiceDetails ON Invoices.ID = InvoiceDetails.InvoiceID LEFT OUTER JOIN Products ON InvoiceDetails.ProductID = Products.ID WHERE Invoices.ID = @ID ORDER BY Products.Name")
		{
			Lines();
			Total("Sub Total", Value("SubTotal"));
			Total("Tax 1", Value("Tax1"));
			Total("Tax 2", Value("Tax2"));
			Total("Shipping", Value("ShippingCost"));
			Total("Total", Value("GrandTotal"));
			EndInit();
		}
	}
}
