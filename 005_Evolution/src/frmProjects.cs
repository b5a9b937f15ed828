/*
 * Runs a project form built on frmDefaultForm. Each constructor builds the controls and, if a
 * connection string is set, sets ItemType, rewrites the ProjectResults select text with a filter,
 * fills dsProjects.ProjectResults, then wires the lookups in FillLists. The string constructor
 * takes a caller's WHERE clause and also calls GetData. The Guid constructor keeps a member ID and
 * then raises the New button's click. Print opens a report window for the current record.
 */
namespace Evolution
{
	#region Using Directives
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using C1.Win.C1FlexGrid;
	using Caltanex.SQL;
	using DevExpress.XtraReports.UI;
	using System.Data.SqlClient;
	using Evolution.Windows;
	using C1.C1Zip;
	using Evolution.User_Controls;
	#endregion

	public partial class frmProjects : frmDefaultForm
	{
		#region Variables
		private string ScreenName = "Projects";
		/// <summary>
		/// Stays Guid.Empty unless the Guid constructor sets it.
		/// </summary>
		private Guid MemberID = Guid.Empty;
		private double Total=0;
		#endregion

		#region Constructors
		public frmProjects()
		{
			InitializeComponent();
			// With an empty connection string the form keeps its controls but runs no query and
			// fills no lists.
			if (Program.ConnectionString == string.Empty)
				return;

			this.ItemType = "Projects";

			// Keeps the select part of the designer's command text and appends a filter on
			// Projects.ID and on the current user's ProjectUsers row, ordered by project name.
			daProjectResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select, daProjectResults.SelectCommand.CommandText) +
				" WHERE (Projects.ID = '{00000000-0000-0000-0000-000000000000}') AND (ProjectUsers.UserID = '" + User.UserID +
				"') ORDER BY Projects.Name";
			daProjectResults.Fill(dsProjects.ProjectResults);
			FillLists();
		}


		public frmProjects(string strWhere)
		{
			InitializeComponent();
			if (Program.ConnectionString == string.Empty)
				return;

			this.ItemType = "Projects";
			tabs.SelectedTab = pnlGeneral;
			// The caller's clause replaces the fixed filter, and Projects.Name gives the ordering.
			daProjectResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daProjectResults.SelectCommand.CommandText),
				strWhere, "Projects.Name");
			daProjectResults.Fill(dsProjects.ProjectResults);
			FillLists();
            GetData();
		}


		public frmProjects(System.Guid MemberID)
		{
			InitializeComponent();
			if (Program.ConnectionString == string.Empty)
				return;

			this.ItemType = "Projects";
			tabs.SelectedTab = pnlGeneral;
			daProjectResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select, daProjectResults.SelectCommand.CommandText) +
				" WHERE (Projects.ID = '{00000000-0000-0000-0000-000000000000}') AND (ProjectUsers.UserID = '" + User.UserID +
				"') ORDER BY Projects.Name";
			daProjectResults.Fill(dsProjects.ProjectResults);
			// Set before the New click so code run by that click can read it.
			this.MemberID = MemberID;
			FillLists();
			this.btnNew.RaiseClick();
		}
		#endregion

		#region Helpers

        private void FillLists()
        {
            // Lead searches are limited to MemberType 5, and potential customer searches to
            // MemberType 6 or lower.
            this.cboLead.DropDownControl = new frmSearchMembers("MemberType = 5");
            this.cboPotentialCustomer.DropDownControl = new frmSearchMembers("MemberType <= 6");
            Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 8");
            // One map turns the stored bytes 0, 1 and 2 into labels and serves both grids' Type
            // columns, so a stored 2 shows as Supervisor in each.
            System.Collections.Specialized.ListDictionary dlType = new System.Collections.Specialized.ListDictionary();
            dlType.Add((byte)0, "Worker");
            dlType.Add((byte)1, "Administrator");
            dlType.Add((byte)2, "Supervisor");
            ((RowCol)this.fgUsers.Cols["Type"]).DataMap = dlType;
            ((RowCol)this.fgMemberPerson.Cols["Type"]).DataMap = dlType;
            fgSearchCombo cboMemberPersons = new fgSearchCombo();
            cboMemberPersons.DropDownControl = new frmSearchMemberPersons("NOT MemberPersons.Name IS NULL");
            ((RowCol)this.fgMemberPerson.Cols["MemberID"]).Editor = cboMemberPersons;
            // One employee search editor serves the UserID columns of both fgUsers and
            // fgCommunications. It lists employees with no deactivation date, or one that is today
            // or later, written as year-month-day.
            fgSearchCombo cboUserNames = new fgSearchCombo();
            cboUserNames.DropDownControl = new frmSearchEmployees("DeactivationDate IS NULL OR DeactivationDate >= '" +
                DateTime.Today.ToString("yyyy-MM-dd") + "'");
            ((RowCol)this.fgUsers.Cols["UserID"]).Editor = cboUserNames;
            ((RowCol)this.fgCommunications.Cols["UserID"]).Editor = cboUserNames;
            ((RowCol)this.fgUsers.Cols["UserID"]).DataMap = new DataTableDictionary();
            ((RowCol)this.fgCommunications.Cols["UserID"]).DataMap = new DataTableDictionary();
            ((RowCol)this.fgMemberPerson.Cols["MemberID"]).DataMap = new DataTableDictionary();
        }
		protected override void Print() 
		{
			// The report is filtered to this form's ID and opens as a child of the same MDI
			// parent.
			frmReports reports = new frmReports(frmReports.Locations.Projects, "Projects.ID = '" + this.ID + "'");
			reports.MdiParent = this.MdiParent;
			reports.Show();
		}

		#endregion

		#region Base Overrides

        protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void GetData()
		{
			base.FillData();
		}
		#endregion
	}
}
