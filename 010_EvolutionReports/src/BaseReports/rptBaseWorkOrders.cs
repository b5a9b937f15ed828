/*
 * Lays out each work order as two table rows, four columns above a full-width description, and
 * counts them per group and in all. InitializeComponent builds the query, page header and detail
 * tables of matching shape, a group header showing the category, and the count labels. The group
 * fields themselves are not set here. The constructors that take a filter pass it to Filter once
 * the layout exists, and EndInit is left to the derived report.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Work order list: company, due date, status and worker with the description below, in groups that the derived
	/// report picks, with a count per group and in all.
	/// </summary>
	public class rptBaseWorkOrders : rptBaseList
	{
		/// <summary>
		/// Holds a table named MemberWorkOrders, the same name the query is set to fill.
		/// </summary>
		protected internal workOrdersDS workOrdersDS;
		protected XRTable xrTable1;
		protected XRTable xrTable2;
		protected XRTableCell xrTableCell1;
		protected XRTableCell xrTableCell2;
		protected XRTableCell xrTableCell3;
		protected XRTableCell xrTableCell5;
		protected XRTableCell xrTableCell6;
		protected XRTableCell xrTableCell7;
		protected XRTableCell xrTableCell8;
		protected XRTableCell xrTableCell9;
		protected XRTableCell xrTableCell10;
		protected XRTableCell xrTableCell11;
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblCategory;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel1;

		public rptBaseWorkOrders(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseWorkOrders(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseWorkOrders()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Users.FullName", "Assigned Employee");
			dictionary.Add("MemberWorkOrders.DueDate", "Due Date");
			dictionary.Add("MemberWorkOrders.Description", "Description");
			return dictionary;
		}

		/// <summary>
		/// The CAST cuts the description to its first 100 characters, and a Status other than 0 to
		/// 3 comes back NULL. The four cells are 200, 100, 200 and 200 wide, 700 in all, the same
		/// width as the description row beneath them.
		/// </summary>
		private void InitializeComponent()
		{
			this.workOrdersDS = new workOrdersDS();
			SetQuery(this.workOrdersDS, "MemberWorkOrders", "SELECT MemberWorkOrders.ID, Members.Name AS ContactCompany, Categories.Name AS Category, Users.FullName AS Worker, MemberWorkOrders.DueDate, CASE MemberWorkOrders.Status WHEN 0 THEN 'Awaiting Approval' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Complete' WHEN 3 THEN 'Declined' END AS Status, CAST(MemberWorkOrders.Description AS nvarchar(100)) AS Description FROM MemberWorkOrders LEFT OUTER JOIN Members ON MemberWorkOrders.MemberID = Members.ID LEFT OUTER JOIN Categories ON MemberWorkOrders.CategoryID = Categories.ID LEFT OUTER JOIN Users ON MemberWorkOrders.UserID = Users.ID ORDER BY MemberWorkOrders.DueDate");
			this.xrTable1 = Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold),
				Row(this.xrTableCell1 = Cell("Company", 200), this.xrTableCell2 = Cell("Due Date", 100), this.xrTableCell3 = Cell("Status", 200), this.xrTableCell7 = Cell("Assigned Employee", 200)),
				Row(this.xrTableCell5 = Cell("Description", 700)));
			this.xrTable2 = Table(this.Detail, new Font("Tahoma", 8F),
				Row(this.xrTableCell6 = Cell("ContactCompany", "", 200), this.xrTableCell8 = Cell("DueDate", "{0:MMM. dd/yy}", 100), this.xrTableCell9 = Cell("Status", "", 200), this.xrTableCell10 = Cell("Worker", "", 200)),
				Row(this.xrTableCell11 = Cell("Description", "", 700)));
			this.GroupHeader1 = GroupHeader(0);
			this.lblCategory = Label(this.GroupHeader1, "Category", "", 0, 333);
			this.lblTotal = Count(GroupFooter(0), "{0} work orders found", SummaryRunning.Group);
			this.xrLabel1 = Count(Footer(), "Total Work Orders {0}", SummaryRunning.Report);
		}
	}
}
