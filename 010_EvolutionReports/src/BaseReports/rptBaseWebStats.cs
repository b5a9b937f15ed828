/*
 * Lays out a three-column list of MailingStatistics entries, each joined through its contact to
 * the company, and counts the rows per group and in all. The group header band and its company
 * label are built here, but its group fields are not. A derived report adds those, and can rewrite
 * the select command, before calling EndInit. The parameterless constructor builds the layout
 * without filtering.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Web site statistics (MailingStatistics, whose Type the derived report picks): date, contact and details of each
	/// entry, by company, with a count per group and in all.
	/// </summary>
	public class rptBaseWebStats : rptBaseList
	{
		protected internal websiteDS websiteDS;
		protected XRTable xrTable1;
		protected XRTable xrTable2;
		protected XRTableCell xrTableCell1;
		protected XRTableCell xrTableCell3;
		protected XRTableCell xrTableCell4;
		protected XRTableCell xrTableCell6;
		protected XRTableCell xrTableCell7;
		protected XRTableCell xrTableCell8;
		protected GroupHeaderBand ghCompany;
		protected XRLabel lblCompany;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel1;

		public rptBaseWebStats(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseWebStats(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseWebStats()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("MailingStatistics.[Date]", "Date");
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("MemberPersons.Name", "Contact Name");
			dictionary.Add("MailingStatistics.Details", "Details");
			return dictionary;
		}

		/// <summary>
		/// Header and detail rows are both 117, 250 and 333 wide, 700 in all, so each heading sits
		/// over its values. Categories, Territories and CompanyDivisions are joined although none
		/// of their columns is selected, which lets a filter that names them resolve.
		/// </summary>
		private void InitializeComponent()
		{
			this.websiteDS = new websiteDS();
			SetQuery(this.websiteDS, "Members", "SELECT MailingStatistics.ID, MailingStatistics.[Date], Members.Name AS CompanyName, MemberPersons.Name AS ContactName, MailingStatistics.Details FROM MailingStatistics INNER JOIN MemberPersons ON MailingStatistics.ContactID = MemberPersons.ID INNER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID ORDER BY MailingStatistics.[Date]");
			this.xrTable1 = Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold),
				Row(this.xrTableCell1 = Cell("Date", 117), this.xrTableCell3 = Cell("Contact Name", 250), this.xrTableCell7 = Cell("Details", 333)));
			this.xrTable2 = Table(this.Detail, new Font("Tahoma", 8F),
				Row(this.xrTableCell4 = Cell("Date", "{0:MMM. dd/yy hh:mm tt}", 117), this.xrTableCell6 = Cell("ContactName", "", 250), this.xrTableCell8 = Cell("Details", "", 333)));
			this.ghCompany = GroupHeader(0);
			this.lblCompany = Label(this.ghCompany, "CompanyName", "", 0, 333);
			this.lblTotal = Count(GroupFooter(0), "{0} entries found", SummaryRunning.Group);
			this.xrLabel1 = Count(Footer(), "Total Entries {0}", SummaryRunning.Report);
		}
	}
}
