/*
 * A contact list base. InitializeComponent binds the query and lays out the header, detail, a
 * category group and the counts, and the constructors that take a where clause then call Filter.
 * Members with no category, territory, status, division or users still appear, with nulls in those
 * fields.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Contact list: one row per contact, in groups that the derived report picks (ghCategory has no group field of its
	/// own), with a count per group and in all.
	/// </summary>
	public class rptBaseContactList : rptBaseList
	{
		protected internal contactsDS contactsDS;
		protected GroupHeaderBand ghCategory;
		protected XRLabel lblCategory;
		protected GroupFooterBand gfCategory;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel1;

		public rptBaseContactList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseContactList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		/// <summary>
		/// Filter is not called here, so this class applies no where clause or order.
		/// </summary>
		public rptBaseContactList()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("Members.IdentifierNo", "Account No");
			dictionary.Add("Members.Phone1", "Phone");
			dictionary.Add("Members.Email", "Email");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Territories.Name", "Territory");
			dictionary.Add("ContactStatuses.Name", "Status");
			return dictionary;
		}

		/// <summary>
		/// Territory, Status, BDCRep and SalesPerson are selected but not laid out, which leaves
		/// them for derived reports. The header and detail cell widths match: 250, 100, 150 and
		/// 200.
		/// </summary>
		private void InitializeComponent()
		{
			this.contactsDS = new contactsDS();
			SetQuery(this.contactsDS, "Members", "SELECT Members.ID, Members.Name, Members.IdentifierNo, Members.Phone1, Members.Email, Categories.Name AS Category, Territories.Name AS Territory, ContactStatuses.Name AS Status, BDCReps.FullName AS BDCRep, SalesPeople.FullName AS SalesPerson FROM Members LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Users BDCReps ON Members.BDCRepID = BDCReps.ID LEFT OUTER JOIN Users SalesPeople ON Members.OwnerID = SalesPeople.ID ORDER BY Members.Name");
			Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Name", 250), Cell("Account #", 100), Cell("Phone", 150), Cell("Email", 200)));
			Table(this.Detail, new Font("Tahoma", 8F), Row(Cell("Name", "", 250), Cell("IdentifierNo", "", 100), Cell("Phone1", "", 150), Cell("Email", "", 200)));
			this.ghCategory = GroupHeader(0);
			this.lblCategory = Label(this.ghCategory, "Category", "", 0, 333);
			this.gfCategory = GroupFooter(0);
			this.lblTotal = Count(this.gfCategory, "{0} contacts found", SummaryRunning.Group);
			this.xrLabel1 = Count(Footer(), "Total Contacts {0}", SummaryRunning.Report);
		}
	}
}
