/*
 * Lists projects in a four-column, 700-wide table under a category header for each group, and
 * counts projects per group and in all. InitializeComponent sets the query before the bound cells
 * are made and before Filter rewrites it.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Project list: name, dates and status of each project, in groups that the derived report picks, with a count per
	/// group and in all.
	/// </summary>
	public class rptBaseProjectList : rptBaseList
	{
		protected internal projectListDS projectListDS;
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblCategory;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel1;

		public rptBaseProjectList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseProjectList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseProjectList()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Projects.Name", "Project");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Projects.StartDate", "Start Date");
			dictionary.Add("Projects.EndDate", "End Date");
			dictionary.Add("Projects.Status", "Status");
			return dictionary;
		}

		/// <summary>
		/// The CASE has an ELSE, so any status other than 0 to 3, NULL included, prints as
		/// Deferred. The left join keeps projects that have no category, and their group header
		/// prints blank.
		/// </summary>
		private void InitializeComponent()
		{
			this.projectListDS = new projectListDS();
			SetQuery(this.projectListDS, "Projects", "SELECT Projects.ID, Projects.Name, Categories.Name AS Category, Projects.StartDate, Projects.EndDate, CASE Projects.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' ELSE 'Deferred' END AS Status FROM Projects LEFT OUTER JOIN Categories ON Projects.CategoryID = Categories.ID ORDER BY Projects.Name");
			Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Project", 300), Cell("Start", 100), Cell("End", 100), Cell("Status", 200)));
			Table(this.Detail, new Font("Tahoma", 8F), Row(Cell("Name", "", 300), Cell("StartDate", "{0:MMM. dd/yy}", 100), Cell("EndDate", "{0:MMM. dd/yy}", 100), Cell("Status", "", 200)));
			this.GroupHeader1 = GroupHeader(0);
			this.lblCategory = Label(this.GroupHeader1, "Category", "", 0, 333);
			this.lblTotal = Count(GroupFooter(0), "{0} projects found", SummaryRunning.Group);
			this.xrLabel1 = Count(Footer(), "Total Projects {0}", SummaryRunning.Report);
		}
	}
}
