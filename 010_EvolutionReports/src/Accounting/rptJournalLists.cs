/*
 * Two list reports follow one pattern. Each constructor calls InitializeComponent to set the
 * query, columns, grouping and sums, then calls Filter with the where clause and order. Query()
 * gives the fields and captions offered for filtering.
 */
namespace Evolution.Reports.Accounting
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The debits and credits posted to each account in the chosen period, with each division's totals.
	/// </summary>
	public class rptTrialBalance : rptBaseList
	{
		private DataSet dsAccounts = new DataSet("dsAccounts");

		public rptTrialBalance(string Where, DateTime dtFrom) : base("rptTrialBalance")
		{
			InitializeComponent();
			// dtFrom is used only for the caption text.
			Filter(Where, null, "From " + dtFrom.ToString("MMM/d/yyyy"));
		}

		public rptTrialBalance(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(Where, OrderBy, string.Empty);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("CompanyDivisionAccounts.AccountNo", "Account No");
			dictionary.Add("CompanyDivisionAccounts.Name", "Account Name");
			dictionary.Add("CompanyDivisionAccountJournal.[Date]", "Date");
			return dictionary;
		}

		/// <summary>
		/// The query has no WHERE of its own and sums each account over its journal rows; Where,
		/// passed to Filter, is the only limit given. Each division footer totals both columns.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsAccounts, "Accounts", "SELECT CompanyDivisionAccounts.ID, CompanyDivisions.Name AS DivisionName, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name, SUM(CompanyDivisionAccountJournal.Debit) AS Debit, SUM(CompanyDivisionAccountJournal.Credit) AS Credit FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN CompanyDivisions ON CompanyDivisionAccounts.CompanyDivisionID = CompanyDivisions.ID GROUP BY CompanyDivisionAccounts.ID, CompanyDivisions.Name, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name ORDER BY CompanyDivisionAccounts.AccountNo");
			lblReportTitle.Text = "Trial Balance";
			Column("Account #", "AccountNo", string.Empty, 100);
			Column("Account Name", "Name", string.Empty, 300);
			Column("Debit", "Debit", "{0:c}", 150);
			Column("Credit", "Credit", "{0:c}", 150);
			DevExpress.XtraReports.UI.GroupFooterBand footer = Group(0, "DivisionName", null);
			Sum(footer, "Debit", "DivisionName", 400, 150);
			Sum(footer, "Credit", "DivisionName", 550, 150);
			EndInit();
		}
	}

	/// <summary>
	/// The customer payments deposited to a bank account in the chosen period, and their total.
	/// </summary>
	public class rptBankDepositSlip : rptBaseList
	{
		private DataSet dsPayments = new DataSet("dsPayments");

		public rptBankDepositSlip(string Where, string FriendlyWhere) : base("rptBankDepositSlip")
		{
			InitializeComponent();
			Filter(Columns(Where), null, FriendlyWhere);
		}

		public rptBankDepositSlip(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(Columns(Where), OrderBy, string.Empty);
		}

		/// <summary>
		/// The report centre names the bank account and the date; here they are the payment's deposit account and date.
		/// </summary>
		private static string Columns(string Where)
		{
			// Maps names onto Payments columns: "BankAccountID = x AND [Date] >= y" becomes
			// "Payments.DepositAccountID = x AND Payments.DateOfPayment >= y". A null Where
			// throws.
			return Where.Replace("BankAccountID", "Payments.DepositAccountID").Replace("[Date]", "Payments.DateOfPayment");
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Payments.DateOfPayment", "Date");
			dictionary.Add("Payments.CheckNo", "Check No");
			dictionary.Add("Payments.NameOnPayment", "Name On Payment");
			dictionary.Add("Payments.Amount", "Amount");
			return dictionary;
		}

		/// <summary>
		/// Only payment types whose ItemType is 1 are listed. The payer is the member's name, or
		/// the name on the payment when no member is linked.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsPayments, "Payments", "SELECT Payments.ID, Payments.DateOfPayment, Payments.CheckNo, ISNULL(Members.Name, Payments.NameOnPayment) AS Name, PaymentTypes.Name AS PaymentType, Payments.Amount FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID LEFT OUTER JOIN Members ON Payments.MemberID = Members.ID WHERE PaymentTypes.ItemType = 1 ORDER BY Payments.DateOfPayment");
			lblReportTitle.Text = "Bank Deposit Slip";
			Column("Date", "DateOfPayment", "{0:MMM. dd/yy}", 90);
			Column("Check #", "CheckNo", string.Empty, 100);
			Column("Received From", "Name", string.Empty, 290);
			Column("Type", "PaymentType", string.Empty, 120);
			Column("Amount", "Amount", "{0:c}", 100);
			DevExpress.XtraReports.UI.ReportFooterBand footer = Footer();
			Count(footer, "{0} items", DevExpress.XtraReports.UI.SummaryRunning.Report).Location = new System.Drawing.Point(0, 4);
			Sum(footer, "Amount", null, 500, 200);
			EndInit();
		}
	}
}
