namespace Evolution.Reports.Accounting
{
	using System;
	using System.Data;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The day by day A/R of each division (clsReportHelper.ARAging): invoiced, adjusted and paid, and the balance.
	/// </summary>
	public class rptAPAgingSummary : rptBaseList
	{
		public rptAPAgingSummary(string FriendlyWhere, DataSet ds, DateTime dtStart, DateTime dtEnd) : base("rptAPAgingSummary")
		{
			SetData(ds, "Items", FriendlyWhere + "\r\n" + dtStart.ToString("MMM/d/yyyy") + " - " + dtEnd.ToString("MMM/d/yyyy"));
			lblReportTitle.Text = "A/R Aging Summary";
			Column("Date", "Date", "{0:MMM. dd/yy}", 100);
			Column("Invoiced", "Invoiced", "{0:c}", 120);
			Column("Inv. Adjust", "InvAdjust", "{0:c}", 120);
			Column("Payments", "Payments", "{0:c}", 120);
			Column("Pay. Adjust", "PayAdjust", "{0:c}", 120);
			Column("Balance", "Balance", "{0:c}", 120);
			GroupFooterBand footer = Group(0, "DivisionName", null);
			Sum(footer, "Invoiced", "DivisionName", 100, 120);
			Sum(footer, "InvAdjust", "DivisionName", 220, 120);
			Sum(footer, "Payments", "DivisionName", 340, 120);
			Sum(footer, "PayAdjust", "DivisionName", 460, 120);
			EndInit();
		}
	}

	/// <summary>
	/// The accounts' balances as of a date, with the totals of the accounts that hold others
	/// (clsReportHelper.BalanceSheet), laid out as the chart of accounts.
	/// </summary>
	public class rptBalanceSheet : rptChartOfAccounts
	{
		public rptBalanceSheet(string FriendlyWhere, DataSet ds, DateTime dtAsOf) : base(FriendlyWhere, ds, dtAsOf)
		{
			lblReportTitle.Text = "Balance Sheet";
		}
	}

	/// <summary>
	/// Each account's balance at the start and end of a period and its change (clsReportHelper.ChartOfAccountsSummary).
	/// </summary>
	public class rptChartOfAccountsSummary : rptBaseList
	{
		public rptChartOfAccountsSummary(string FriendlyWhere, DataSet ds, DateTime dtStart, DateTime dtEnd) : base("rptChartOfAccountsSummary")
		{
			SetData(ds, "Accounts", FriendlyWhere + "\r\n" + dtStart.ToString("MMM/d/yyyy") + " - " + dtEnd.ToString("MMM/d/yyyy"));
			lblReportTitle.Text = "Chart of Accounts Summary";
			Column("Account #", "AccountNo", string.Empty, 100);
			Column("Account Name", "Name", string.Empty, 250);
			Column("Opening", "OpenBalance", "{0:c}", 120);
			Column("Closing", "Balance", "{0:c}", 120);
			Column("Variance", "Variance", "{0:c}", 110);
			Group(1, "DivisionName", null);
			Label(GroupHeader(0, "NumericType"), "Type", string.Empty, 0, 400);
			EndInit();
		}
	}

	/// <summary>
	/// Each account's journal items in a period, from its balance forward to its running balance
	/// (clsReportHelper.ChartOfAccountsDetailed).
	/// </summary>
	public class rptChartOfAccountsDetailed : rptBaseList
	{
		public rptChartOfAccountsDetailed(string FriendlyWhere, DataSet ds, DateTime dtStart, DateTime dtEnd) : base("rptChartOfAccountsDetailed")
		{
			SetData(ds, "Accounts", FriendlyWhere + "\r\n" + dtStart.ToString("MMM/d/yyyy") + " - " + dtEnd.ToString("MMM/d/yyyy"));
			lblReportTitle.Text = "Chart of Accounts Detailed";
			Column("Date", "ItemDate", "{0:MMM. dd/yy}", 80);
			Column("Type", "ItemType", string.Empty, 90);
			Column("No", "ItemNo", string.Empty, 80);
			Column("Name", "ItemName", string.Empty, 200);
			Column("Debit", "ItemDebit", "{0:c}", 80);
			Column("Credit", "ItemCredit", "{0:c}", 80);
			Column("Balance", "Balance", "{0:c}", 90);
			Group(1, "DivisionName", null);
			GroupHeaderBand account = GroupHeader(0, "ID");
			Label(account, "AccountNo", string.Empty, 0, 100);
			Label(account, "Name", string.Empty, 100, 400);
			EndInit();
		}
	}

	/// <summary>
	/// The income and expense accounts' balances over a period with their totals (clsReportHelper.ProfitLoss), and
	/// each division's net total.
	/// </summary>
	public class rptProfitLoss : rptBaseList
	{
		public rptProfitLoss(string FriendlyWhere, DataSet ds) : base("rptProfitLoss")
		{
			SetData(ds, "Accounts", FriendlyWhere);
			lblReportTitle.Text = "Profit and Loss";
			Column("Account #", "AccountNo", string.Empty, 100);
			Column("Account Name", "Name", string.Empty, 300);
			Column("Type", "Type", string.Empty, 100);
			Column("Balance", "Balance", "{0:c}", 200);
			GroupFooterBand footer = Group(0, "DivisionName", null);
			Label(footer, null, string.Empty, 300, 200).Text = "Net Total";
			Label(footer, "OpenBalance", "{0:c}", 500, 200).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			EndInit();
		}
	}

	/// <summary>
	/// Each customer's sales this fiscal year to date and over the same part of last year (clsReportHelper.SalesYTD),
	/// with each division's totals.
	/// </summary>
	public class rptSalesYTD : rptBaseList
	{
		public rptSalesYTD(string FriendlyWhere, DataSet ds) : base("rptSalesYTD")
		{
			SetData(ds, "Sales", FriendlyWhere);
			lblReportTitle.Text = "Sales Year To Date";
			Column("Account #", "AccountNo", string.Empty, 120);
			Column("Customer", "Name", string.Empty, 300);
			Column("Year To Date", "YTD", "{0:c}", 140);
			Column("Last Year", "LastYTD", "{0:c}", 140);
			GroupFooterBand footer = Group(0, "DivisionName", null);
			Sum(footer, "YTD", "DivisionName", 420, 140);
			Sum(footer, "LastYTD", "DivisionName", 560, 140);
			EndInit();
		}
	}
}
