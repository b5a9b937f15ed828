/*
 * Prints a single incident: a header row of category, status and employee, then a detail table
 * with those values, the description and the notes as plain text. The notes are converted in the
 * loaded rows before the layout is built. The number label is cleared because the query returns no
 * number.
 */
namespace Evolution.Reports.Incidents
{
	using System;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The incident as printed from its form: who reported it and when, its category, status and owner, its
	/// description and its notes.
	/// </summary>
	public class rptIncident : rptBaseDocument
	{
		/// <summary>
		/// The CAST cuts Description and Notes to 4000 characters. If ContactName is NULL, the
		/// joined Name is NULL too under SQL Server's default null concatenation.
		/// </summary>
		public rptIncident(Guid ID) : base("rptIncident", ID, "Incident", "SELECT NULL AS No, MemberContacts.[Date], Members.CompanyDivisionID AS DivisionID, MemberContacts.ContactName + ' - ' + Members.Name AS Name, Members.Address, Categories.Name AS Category, IncidentStatuses.Name AS Status, Users.FullName AS Employee, CAST(MemberContacts.Description AS nvarchar(4000)) AS Description, CAST(MemberContacts.Notes AS nvarchar(4000)) AS Notes FROM MemberContacts INNER JOIN Members ON MemberContacts.MemberID = Members.ID LEFT OUTER JOIN IncidentStatuses ON MemberContacts.IncidentStatus = IncidentStatuses.ID LEFT OUTER JOIN Categories ON MemberContacts.CategoryID = Categories.ID LEFT OUTER JOIN Users ON MemberContacts.UserID = Users.ID WHERE MemberContacts.ID = @ID")
		{
			lblNo.Text = string.Empty;
			// Rewrites each row's Notes as plain text in dtLines itself, before any cell reads it.
			foreach (System.Data.DataRow row in dtLines.Rows)
				row["Notes"] = Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(row["Notes"]));
			Font font = new Font("Tahoma", 8F);
			Table(PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Category", 200), Cell("Status", 200), Cell("Assigned Employee", 300)));
			XRTableRow description = Row(Cell("Description", string.Empty, 700)), notes = Row(Cell("Notes", string.Empty, 700));
			description.Height = notes.Height = 60;
			XRTable table = Table(Detail, font, Row(Cell("Category", string.Empty, 200), Cell("Status", string.Empty, 200), Cell("Employee", string.Empty, 300)), description, notes);
			// With the description and notes rows at 60 each, a height of 137 leaves 17 for the
			// first row.
			Detail.Height = table.Height = 137;
			EndInit();
		}
	}
}
