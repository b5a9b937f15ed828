/*
 * Three reports over the base loan query: current loans by employee, every loan by product, and
 * the list price of current loans by employee with subtotals and a grand total. The current and
 * value reports pass the caller's filter through OnLoan before the base sees it. The history
 * report passes it unchanged, so returned loans stay in. Each constructor lays out its columns and
 * groups after the base constructor and ends with EndInit.
 */
namespace Evolution.Reports.Products.OnLoan
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The units each employee has out, with the contact each is lent to and when it is due back.
	/// </summary>
	public class rptProductsOnLoan : rptBaseProductsOnLoan
	{
		/// <summary>
		/// OnLoan is applied in both constructors, so a custom report of this type is narrowed the
		/// same way as the named one.
		/// </summary>
		public rptProductsOnLoan(string Where, string FriendlyWhere) : base("rptProductsOnLoan", OnLoan(Where), FriendlyWhere)
		{
			Layout();
		}

		public rptProductsOnLoan(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, OnLoan(Where), OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Products On Loan";
			// The widths 200, 100, 220, 90 and 90 add up to 700.
			Column("Product", "ProductName", string.Empty, 200);
			Column("Serial #", "SerialNumber", string.Empty, 100);
			Column("Lent To", "ContactName", string.Empty, 220);
			Column("Lent On", "LoanedOn", "{0:MMM. dd/yy}", 90);
			Column("Due", "DueDate", "{0:MMM. dd/yy}", 90);
			Group(0, "FullName", "{0} units on loan");
			EndInit();
		}
	}

	/// <summary>
	/// Every loan of each product, returned or not.
	/// </summary>
	public class rptProductsOnLoanHistory : rptBaseProductsOnLoan
	{
		public rptProductsOnLoanHistory(string Where, string FriendlyWhere) : base("rptProductsOnLoanHistory", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptProductsOnLoanHistory(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Products On Loan History";
			// The widths 100, 150, 200, 80, 80 and 90 add up to 700.
			Column("Serial #", "SerialNumber", string.Empty, 100);
			Column("Employee", "FullName", string.Empty, 150);
			Column("Lent To", "ContactName", string.Empty, 200);
			Column("Lent On", "LoanedOn", "{0:MMM. dd/yy}", 80);
			Column("Due", "DueDate", "{0:MMM. dd/yy}", 80);
			Column("Returned", "Returned", "{0:MMM. dd/yy}", 90);
			Group(0, "ProductName", "{0} loans");
			EndInit();
		}
	}

	/// <summary>
	/// The list price of the units each employee has out, and their total.
	/// </summary>
	public class rptProductsOnLoanValue : rptBaseProductsOnLoan
	{
		public rptProductsOnLoanValue(string Where, string FriendlyWhere) : base("rptProductsOnLoanValue", OnLoan(Where), FriendlyWhere)
		{
			Layout();
		}

		public rptProductsOnLoanValue(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, OnLoan(Where), OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Products On Loan Value";
			Column("Product", "ProductName", string.Empty, 300);
			Column("Serial #", "SerialNumber", string.Empty, 200);
			Column("Value", "ListPrice", "{0:c}", 200);
			// Group returns the band the subtotal goes into. An x of 500 and a width of 200 place
			// it under the Value column, which starts after 300 + 200.
			Sum(Group(0, "FullName", null), "ListPrice", "FullName", 500, 200);
			// Same position in the report footer, for the total over all employees.
			Sum(Footer(), "ListPrice", null, 500, 200);
			EndInit();
		}
	}
}
