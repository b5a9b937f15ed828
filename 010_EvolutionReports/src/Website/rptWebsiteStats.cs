/*
 * Two web site reports built on the web statistics layout, both grouped by company name. The
 * access history keeps the base query, adds a type condition to the filter and rebuilds the select
 * command. The logins report swaps in a query over contact persons whose columns carry the names
 * the base cells bind to. Each relabels a heading, sets the group field and calls EndInit last.
 */
namespace Evolution.Reports.Website
{
	using System;
	using System.Collections.Specialized;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The pages of the web site that each customer's staff visited.
	/// </summary>
	public class rptWebsiteAccessHistory : rptBaseWebStats
	{
		public rptWebsiteAccessHistory(string Where, string FriendlyWhere) : base("rptWebsiteAccessHistory", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptWebsiteAccessHistory(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		/// <summary>
		/// Page visits are the statistics of type 1.
		/// </summary>
		private void Layout()
		{
			// The base constructor has already called Filter, so the type condition is added to
			// this.Where and the command is rebuilt from it.
			this.Where = Common.AppendToWhere(this.Where, "MailingStatistics.Type = 1", false);
			// The select list and ORDER BY are kept from the current command text; only the WHERE
			// part takes the combined condition.
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.OrderBy, daMain.SelectCommand.CommandText));
			lblReportTitle.Text = "Web Site Access History";
			xrTableCell7.Text = "Page";
			// The base leaves ghCompany without group fields, so this breaks and sorts the rows by
			// company name, ascending.
			ghCompany.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("CompanyName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
			EndInit();
		}
	}

	/// <summary>
	/// The web site logins of each customer's staff: the user name and the access it gives, with when it was last
	/// changed.
	/// </summary>
	public class rptWebsiteLogins : rptBaseWebStats
	{
		public rptWebsiteLogins(string Where, string FriendlyWhere) : base("rptWebsiteLogins", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptWebsiteLogins(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		/// <summary>
		/// Hides the base Query with the columns of the logins query, so the choices match what
		/// this report selects.
		/// </summary>
		public static new ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("MemberPersons.Name", "Contact Name");
			dictionary.Add("MemberPersons.WebLogin", "Login");
			dictionary.Add("WebAccessTypes.Name", "Access");
			return dictionary;
		}

		private void Layout()
		{
			// Contacts with a NULL or empty WebLogin are left out. The combined condition goes
			// into a local, and this.Where stays as it was.
			string where = Common.AppendToWhere(this.Where, "MemberPersons.WebLogin IS NOT NULL AND MemberPersons.WebLogin <> ''", false);
			// Modified, CompanyName, ContactName and Details carry the names the base cells and
			// group label read, so the layout needs no change. A login abc with no access type
			// shows as "abc ()". Rows are ordered by contact name, and the Date heading becomes
			// Changed because it holds Modified.
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery("SELECT MemberPersons.ID, MemberPersons.Modified AS [Date], Members.Name AS CompanyName, MemberPersons.Name AS ContactName, MemberPersons.WebLogin + ' (' + ISNULL(WebAccessTypes.Name, '') + ')' AS Details FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN WebAccessTypes ON MemberPersons.WebAccessTypeID = WebAccessTypes.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID", where, string.Empty, "MemberPersons.Name");
			lblReportTitle.Text = "Web Site Logins";
			xrTableCell1.Text = "Changed";
			xrTableCell7.Text = "Login (Access)";
			ghCompany.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("CompanyName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
			EndInit();
		}
	}
}
