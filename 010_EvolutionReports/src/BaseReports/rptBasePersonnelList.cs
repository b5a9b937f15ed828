/*
 * Lists contacts' staff in four columns under a header for each company, and counts people per
 * company and in all. It has no parameterless constructor.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Data;

	/// <summary>
	/// The staff of each contact: name, job title, phone and e-mail, by company; the derived report may add more.
	/// </summary>
	public class rptBasePersonnelList : rptBaseList
	{
		protected DataSet dsPersonnel = new DataSet("dsPersonnel");

		public rptBasePersonnelList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBasePersonnelList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("MemberPersons.Name", "Name");
			dictionary.Add("MemberPersons.JobTitle", "Job Title");
			dictionary.Add("MemberPersons.Email", "Email");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Territories.Name", "Territory");
			return dictionary;
		}

		/// <summary>
		/// Group orders the rows by CompanyName ascending, and binds its header label to that
		/// column. Phone1Ext, Cell, Fax1 and Address are selected but not shown here. Categories,
		/// Territories and CompanyDivisions are joined but not selected, so filters on their
		/// columns can apply.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsPersonnel, "MemberPersons", "SELECT MemberPersons.ID, Members.Name AS CompanyName, MemberPersons.Name, MemberPersons.JobTitle, MemberPersons.Phone1, MemberPersons.Phone1Ext, MemberPersons.Cell, MemberPersons.Fax1, MemberPersons.Email, MemberPersons.Address FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID ORDER BY Members.Name, MemberPersons.Name");
			Column("Name", "Name", string.Empty, 200);
			Column("Job Title", "JobTitle", string.Empty, 150);
			Column("Phone", "Phone1", string.Empty, 150);
			Column("Email", "Email", string.Empty, 200);
			Group(0, "CompanyName", "{0} people");
			Count(Footer(), "Total People {0}", DevExpress.XtraReports.UI.SummaryRunning.Report);
		}
	}
}
