/*
 * Lists quotes in a three-column table, with the amount as a separate label at its right, under a
 * customer header for each group, and counts quotes per group and in all. The query is set first
 * because the bound cells take its DataSource and DataMember, and Filter rewrites its text.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Quote list: number, date, expiry and amount of each quote, in groups that the derived report picks, with a count
	/// per group and in all.
	/// </summary>
	public class rptBaseQuoteList : rptBaseList
	{
		protected internal QuoteDS QuoteDS;
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblCustomer;
		protected XRLabel xrLabel1;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel2;
		protected XRLabel xrLabel3;

		public rptBaseQuoteList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseQuoteList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseQuoteList()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Customer");
			dictionary.Add("MemberQuotes.QuoteNo", "Quote No");
			dictionary.Add("MemberQuotes.DateOfEntry", "Date");
			dictionary.Add("MemberQuotes.ExpiryDate", "Expiry Date");
			dictionary.Add("MemberQuotes.SubTotal", "Amount");
			return dictionary;
		}

		/// <summary>
		/// The inner join leaves out quotes with no matching member. The table is 500 wide
		/// (150+150+200), so the amount label starts at 500 and fills the width to 700.
		/// </summary>
		private void InitializeComponent()
		{
			this.QuoteDS = new QuoteDS();
			SetQuery(this.QuoteDS, "MemberQuotes", "SELECT MemberQuotes.ID, Members.Name AS Customer, MemberQuotes.QuoteNo, MemberQuotes.DateOfEntry, MemberQuotes.ExpiryDate, MemberQuotes.SubTotal FROM MemberQuotes INNER JOIN Members ON MemberQuotes.MemberID = Members.ID ORDER BY MemberQuotes.DateOfEntry");
			Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Quote #", 150), Cell("Date", 150), Cell("Expires", 200)));
			this.xrLabel1 = Label(this.PageHeader, null, "", 500, 200);
			this.xrLabel1.Text = "Amount";
			Table(this.Detail, new Font("Tahoma", 8F), Row(Cell("QuoteNo", "", 150), Cell("DateOfEntry", "{0:MMM. dd/yy}", 150), Cell("ExpiryDate", "{0:MMM. dd/yy}", 200)));
			this.lblTotal = Label(this.Detail, "SubTotal", "{0:c}", 500, 200);
			this.GroupHeader1 = GroupHeader(0);
			this.lblCustomer = Label(this.GroupHeader1, "Customer", "", 0, 333);
			this.xrLabel2 = Count(GroupFooter(0), "{0} quotes found", SummaryRunning.Group);
			this.xrLabel3 = Count(Footer(), "Total Quotes {0}", SummaryRunning.Report);
		}
	}
}
