/*
 * Two personnel lists over the same base query: a plain one that only sets its title, and a
 * detailed one that adds a second line of columns. Each constructor finishes with EndInit after
 * its own layout changes.
 */
namespace Evolution.Reports.Contacts
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The personnel list with only the base report's columns.
	/// </summary>
	public class rptContactPersonnelList : rptBasePersonnelList
	{
		public rptContactPersonnelList(string Where, string FriendlyWhere) : base("rptContactPersonnelList", Where, FriendlyWhere)
		{
			lblReportTitle.Text = "Personnel List";
			EndInit();
		}

		public rptContactPersonnelList(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			lblReportTitle.Text = "Personnel List";
			EndInit();
		}
	}

	/// <summary>
	/// The personnel list with each person's extension, cell, fax and address on a second line.
	/// </summary>
	public class rptContactPersonnelListDetailed : rptBasePersonnelList
	{
		public rptContactPersonnelListDetailed(string Where, string FriendlyWhere) : base("rptContactPersonnelListDetailed", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptContactPersonnelListDetailed(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Personnel List Detailed";
			// Starts a second line before the next four columns, which are 50, 150, 150 and 350
			// wide, 700 in all. EndInit comes only after them.
			NewLine();
			Column("Ext.", "Phone1Ext", string.Empty, 50);
			Column("Cell", "Cell", string.Empty, 150);
			Column("Fax", "Fax1", string.Empty, 150);
			Column("Address", "Address", string.Empty, 350);
			EndInit();
		}
	}
}
