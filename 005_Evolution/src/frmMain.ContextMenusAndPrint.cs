/*
 * Builds the right-click menus for the task and incident grids, and handles the main form's print
 * buttons, filter lists, saved-search deletion, dock tabs and products-owned grid. On a right
 * click over a row that has an ID, the handler makes that row the only selected one and stores its
 * ID in the form's ID field. It then queries the linked people or members, removes the menu
 * entries added on the previous click by their name prefix, and adds one entry per returned row
 * before showing the popup. Each added entry carries its row's ID in Tag, which the click handlers
 * unbox as a Guid to open a staff or contact form as an MDI child. The print buttons open the
 * reports form for their own panel, and each select-all or clear button passes its checked list to
 * SelectCombo or clearCombo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using System.Data;
using DevComponents.DotNetBar;
using System.Net.Mail;
using Caltanex.SQL;
using DevExpress.XtraEditors;
using C1.Win.C1FlexGrid.Util;
using System.Collections.Generic;
using Caltanex;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace Evolution
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// None is the first member, so a default-initialised ErrorTypes value reads as None.
		/// </summary>
		public enum ErrorTypes
		{
			None,
			Email,
			Updates,
			Sync
		}
		public enum ChangeLocation
		{
			Tasks,
			Support,
			Appointment
		}

		/// <summary>
		/// A right-button release rebuilds cmnuTasks for the task under the cursor and shows it
		/// there. It does nothing when HitTest finds no row (-1) or when the row's ID cell converts
		/// to an empty string.
		/// </summary>
		private void fgTasks_MouseUp(object sender, MouseEventArgs e)
		{
			int eRow = this.fgTasks.HitTest(e.X, e.Y).Row;

			if (e.Button == MouseButtons.Right && eRow > -1 && ConvertEx.ToString(this.fgTasks[eRow, "ID"]) != String.Empty)
			{
				// Leaves the clicked row as the only selected row before the selection-based ID is
				// read.
				Common.ClearFGSelection(ref this.fgTasks);
				this.fgTasks.Rows[eRow].Selected = true;
				this.ID = Common.FGID(ref this.fgTasks);

				//Populate Members" Personnel
				DataTable dtPersonnel = Caltanex.SQL.Utils.DataTable(
					"SELECT DISTINCT MemberPersons.Name, MemberPersons.ID " +
					"FROM TaskMembers INNER JOIN MemberPersons ON TaskMembers.MemberID = MemberPersons.ID " +
					"INNER JOIN Members ON MemberPersons.MemberID = Members.ID " +
					"WHERE (Members.Individual = 0) AND TaskID = '" + this.ID + "' ORDER BY MemberPersons.Name", this.con);

				// The personnel query returns people of non-individual members (Individual = 0)
				// linked to this task. DISTINCT gives a person one entry even when several task
				// rows link them.
				try
				{
					ButtonItem biPersonnel = null;
					// Walks backwards so a removal never shifts items not yet visited. With 5
					// items, removing index 4 leaves indices 0 to 3 unchanged. The cast throws if
					// the menu holds any sub-item that is not a ButtonItem.
					for (int Count = ((Toolbar.ContextMenus["cmnuTasks"].SubItems.Count - 1)); Count >= 0; Count--)
					{
						biPersonnel = (ButtonItem)Toolbar.ContextMenus["cmnuTasks"].SubItems[Count];
						if (biPersonnel.Name.StartsWith("cmnuTaskPersonnel"))
						{
							this.Toolbar.ContextMenus["cmnuTasks"].SubItems.Remove(biPersonnel);
							// Detaches the click handler before Dispose so the discarded item no
							// longer refers to this form.
							biPersonnel.Click -= new EventHandler(this.biTaskMemberPerson_Click);
							biPersonnel.Dispose();
						}
					}

					int Index = 0;
					foreach (DataRow dr in dtPersonnel.Rows)
					{
						// Only the first and last name parts from Parse.Name are shown, joined by
						// one space.
						string sName = Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Firstname) + " " +
									   Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Lastname);

						// The cmnuTaskPersonnel prefix is what the removal loop matches on the
						// next right click. Appending the ID keeps each person's item name
						// distinct.
						biPersonnel = new ButtonItem("cmnuTaskPersonnel" + ConvertEx.ToString(dr["ID"]), "Open Personnel: " + sName);
						// Tag keeps the raw ID value, which biTaskMemberPerson_Click unboxes as a
						// Guid, so the ID column must hold Guid values.
						biPersonnel.Tag = dr["ID"];
						// Only the first dynamic item starts a group, which separates this block
						// from the items above it. An empty result adds nothing, and so no
						// separator.
						if (Index == 0) biPersonnel.BeginGroup = true;
                        Toolbar.ContextMenus["cmnuTasks"].SubItems.Add(biPersonnel);
						biPersonnel.Click += new EventHandler(this.biTaskMemberPerson_Click);
						Index++;
					}
				}
				finally
				{
					// Disposing in finally releases the table even if rebuilding the menu throws.
					if (dtPersonnel != null) dtPersonnel.Dispose();
				}

				DataTable dtMembers = Caltanex.SQL.Utils.DataTable(
					"SELECT DISTINCT Members.ID, Members.Name, Members.Individual " +
					"FROM TaskMembers INNER JOIN MemberPersons ON TaskMembers.MemberID = MemberPersons.ID " +
					"INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE TaskMembers.TaskID = '" + this.ID + "' ORDER BY Members.Name", this.con);

				// Unlike the personnel query, this one does not filter on Individual, so it lists
				// both individual and non-individual members, one row per member.
				try
				{
					ButtonItem biMember = null;
					for (int Count = ((Toolbar.ContextMenus["cmnuTasks"].SubItems.Count - 1)); Count >= 0; Count--)
					{
						biMember = (ButtonItem)Toolbar.ContextMenus["cmnuTasks"].SubItems[Count];
						// "cmnuTaskPersonnel" does not start with "cmnuTaskMember", so this loop
						// leaves the personnel block intact, and the personnel loop leaves this
						// block intact.
						if (biMember.Name.StartsWith("cmnuTaskMember"))
						{
							Toolbar.ContextMenus["cmnuTasks"].SubItems.Remove(biMember);
							biMember.Click -= new EventHandler(this.biTaskMember_Click);
							biMember.Dispose();
						}
					}

					int Index = 0;
					foreach (DataRow dr in dtMembers.Rows)
					{
						string sName = string.Empty;

						// Individual members show only first and last name parts. Other members
						// show their stored name unchanged.
						if (ConvertEx.ToBool(dr["Individual"]))
						{
							sName = Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Firstname) + " " +
									Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Lastname);
						}
						else
						{
							sName = ConvertEx.ToString(dr["Name"]);
						}

						biMember = new ButtonItem("cmnuTaskMember" + ConvertEx.ToString(dr["ID"]), "Open Contact: " + sName);
						biMember.Tag = dr["ID"];
						// This block is added after the personnel block, so its BeginGroup puts a
						// separator between contacts and personnel.
						if (Index == 0) biMember.BeginGroup = true;
                        Toolbar.ContextMenus["cmnuTasks"].SubItems.Add(biMember);
						biMember.Click += new EventHandler(this.biTaskMember_Click);
						Index++;
					}
				}
				finally
				{
					if (dtMembers != null) dtMembers.Dispose();
				}

				((PopupItem)Toolbar.ContextMenus["cmnuTasks"]).Popup(this.fgTasks.PointToScreen(new Point(e.X, e.Y)));
			}
		}

		private void biTaskMemberPerson_Click(object sender, EventArgs e)
		{
			ButtonItem biMenu = sender as ButtonItem;
			if (biMenu == null) return;

			// The unbox throws InvalidCastException when Tag is not a boxed Guid.
			Guid PersonnelID = (Guid)biMenu.Tag;

			// Each click opens a new, non-modal staff form inside this MDI parent.
			frmAddMemberStaff frm = new frmAddMemberStaff(PersonnelID);
			frm.MdiParent = this;
			frm.Show();
		}

		private void biTaskMember_Click(object sender, EventArgs e)
		{
			ButtonItem biMenu = sender as ButtonItem;
			if (biMenu == null) return;

			Guid MemberID = (Guid)biMenu.Tag;

			// Each click opens a new, non-modal members form inside this MDI parent.
			frmMembers frm = new frmMembers(MemberID);
			frm.MdiParent = this;
			frm.Show();
		}

		/// <summary>
		/// Follows the same pattern as the task grid, but rebuilds only a contact block in
		/// cmnuIncidents, based on the member linked to the selected row's ID.
		/// </summary>
		private void fgIncidents_MouseUp(object sender, MouseEventArgs e)
		{
			int eRow = this.fgIncidents.HitTest(e.X, e.Y).Row;

			if (e.Button == MouseButtons.Right && eRow > -1 && ConvertEx.ToString(this.fgIncidents[eRow, "ID"]) != String.Empty)
			{
				Common.ClearFGSelection(ref this.fgIncidents);
				this.fgIncidents.Rows[eRow].Selected = true;
				this.ID = Common.FGID(ref this.fgIncidents);

				ButtonItem biMember = null;

				DataTable dtMembers = Caltanex.SQL.Utils.DataTable(
					"SELECT Members.ID, Members.Individual, Members.Name " +
					"FROM MemberContacts INNER JOIN Members ON MemberContacts.MemberID = Members.ID " +
					"WHERE MemberContacts.ID = '" + this.ID + "' ORDER BY Members.Name", this.con);

				try
				{
					for (int Count = ((Toolbar.ContextMenus["cmnuIncidents"].SubItems.Count - 1)); Count >= 0; Count--)
					{
						biMember = (ButtonItem)Toolbar.ContextMenus["cmnuIncidents"].SubItems[Count];
						// The prefix is matched only within cmnuIncidents, so items with the same
						// name in cmnuTasks are untouched.
						if (biMember.Name.StartsWith("cmnuTaskMember"))
						{
							this.Toolbar.ContextMenus["cmnuIncidents"].SubItems.Remove(biMember);
							biMember.Click -= new EventHandler(this.biTaskMemberPerson_Click);
							biMember.Dispose();
						}
					}

					int Index = 0;
					foreach (DataRow dr in dtMembers.Rows)
					{
						string sName = string.Empty;

						if (ConvertEx.ToBool(dr["Individual"]))
						{
							sName = Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Firstname) + " " +
									Caltanex.Text.Parse.Name(ConvertEx.ToString(dr["Name"]), NameParts.Lastname);
						}
						else
						{
							sName = ConvertEx.ToString(dr["Name"]);
						}

						biMember = new ButtonItem("cmnuTaskMember" + ConvertEx.ToString(dr["ID"]), "Open Contact: " + sName);
						biMember.Tag = dr["ID"];
						if (Index == 0) biMember.BeginGroup = true;
                        Toolbar.ContextMenus["cmnuIncidents"].SubItems.Add(biMember);
						biMember.Click += new EventHandler(this.biTaskMember_Click);
						Index++;
					}
				}
				finally
				{
					if (dtMembers != null) dtMembers.Dispose();
				}

                ((PopupItem)Toolbar.ContextMenus["cmnuIncidents"]).Popup(this.fgIncidents.PointToScreen(new Point(e.X, e.Y)));
			}
		}

        private void cboTaskFilter_ValueChanged(object sender, EventArgs e)
		{
            // Skips the reload while Loading is set, so filter values assigned during setup do not
            // trigger DisplayTasks.
            if (!this.Loading) this.DisplayTasks();
		}

		private void btnTasksPrint_Click(object sender, EventArgs e)
		{
			// Each print button opens a new reports form for its own panel location, with an empty
			// second argument, as an MDI child.
			frmReports frm = new frmReports(frmReports.Locations.TaskPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnAppointmentsPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.AppointmentPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnEmailPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.EmailPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnProjectsPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.ProjectsPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnIncidentsPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.IncidentsPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnOrderPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.OrdersPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnExpenseReportPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.ExpenseReportsPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnWorkOrdersPrint_Click(object sender, EventArgs e)
		{
			frmReports frm = new frmReports(frmReports.Locations.WorkOrderPanel, string.Empty);
			frm.MdiParent = this;
			frm.Show();
		}

		private void btnContactStatusSelectAll_Click(object sender, EventArgs e)
		{
			// Each select-all and clear button pair passes its own checked list to the shared
			// SelectCombo and clearCombo helpers.
			SelectCombo(clbContactStatus);
		}

		private void btnContactStatusClearAll_Click(object sender, EventArgs e)
		{
			clearCombo(clbContactStatus);
		}

		private void btnIncidentCategorySelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbIncidentCategory);
		}

		private void btnIncidentCategoryClearAll_Click(object sender, EventArgs e)
		{
			clearCombo(clbIncidentCategory);
		}

		private void chkContactType_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			
		}

		private void btnContactTypeClearAll_Click(object sender, EventArgs e)
		{
			clearCombo(clbContactType);
		}

		private void btnContactTypeSelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbContactType);
		}

		private void btnBDCRepClear_Click(object sender, EventArgs e)
		{
			clearCombo(clbBDCRep);
		}

		private void btnBDCRepSelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbBDCRep);
		}

        private void btnSearchDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected, the user is told so and nothing is deleted. Otherwise
            // confirmation is asked only when User.ConfirmDeletions is set, and any answer other
            // than Yes returns.
            if (!this.cboSearch.IsNull)
            {
                if (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this search?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            }
            else
            {
                MessageBox.Show(this, "There is no search selected from the list to delete. Please select a search from the list and try again.");
                return;
            }

            Utils.ExecuteCmd("DELETE FROM Searches WHERE ID = '" + this.cboSearch.Value + "'", this.con);
            // Refills the list with the current user's searches, then clears both value and text
            // so the deleted entry is no longer displayed.
            Common.FillDropDownList(ref this.cboSearch, "Searches", "ID", "Name", "UserID = '" + User.UserID + "'");
            this.cboSearch.Value = DBNull.Value;
            this.cboSearch.Text = string.Empty;
        }
		
		private void btnIndustryClear_Click(object sender, EventArgs e)
		{
			clearCombo(clbIndustry);
		}

		private void btnIndustrySelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbIndustry);
		}

		void Toolbar_DockTabChange(object sender, DockTabChangeEventArgs e)
		{
			// When the new tab is not a DockContainerItem, pnlCurrent is cleared and the task bar
			// is not refreshed.
			DockContainerItem tab = e.NewTab as DockContainerItem;
			if (tab == null)
			{
				this.pnlCurrent = null;
				return;
			}

			// Every docked tab is expected to host a Caltanex.Panel, because this cast throws for
			// any other control.
			this.pnlCurrent = (Caltanex.Panel)tab.Control;
			// Every docked tab must host a Caltanex.Panel, because the cast above throws for any
			// other control.
			this.RefreshTaskBar(this.pnlCurrent);
		}

		private void Toolbar_BeforeDockTabDisplay(object sender, EventArgs e)
		{
			if (sender == null) return;
			// Re-enables the Refresh command each time a docked tab is about to display. The cast
			// throws if mnuRefresh is not a ButtonItem.
			ButtonItem btnRefresh = (ButtonItem)Toolbar.GetItem("mnuRefresh");
			btnRefresh.Enabled = true;
		}

		private void Toolbar_AutoHideChanged(object sender, EventArgs e)
		{
			Bar bar = sender as Bar;
			
			if (bar != null)
			{
				AutoHidePanel ahp = bar.GetAutoHidePanel();
				// Turns off hover expansion so that hovering over a collapsed auto-hide bar does
				// not open it.
				if (ahp != null) ahp.EnableHoverExpand = false;
			}
		}

		private void fg_Resize(object sender, EventArgs e)
		{
			if (sender == null) return;
			// Shared by several grids: it recomputes row heights after the grid changes size and
			// ignores any sender that is not a C1FlexGrid.
			if (sender is C1FlexGrid) ((C1FlexGrid)sender).AutoSizeRows();
		}

		private void btnSupportStatusClear_Click(object sender, EventArgs e)
		{
			clearCombo(clbSupportStatus);
		}

		private void btnSupportStatusSelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbSupportStatus);
		}

		private void btnProbabilityClear_Click(object sender, EventArgs e)
		{
			clearCombo(clbProbability);
		}

		private void btnProbabilitySelectAll_Click(object sender, EventArgs e)
		{
			SelectCombo(clbProbability);
		}

        private void btnProductsOwnedDelete_Click(object sender, EventArgs e)
        {
            // Removes from the last selected row down, because each removal changes the Selected
            // collection. With two selected rows, index 1 is removed first, then index 0.
            for (int Index = fgProductsOwned.Rows.Selected.Count - 1; Index >= 0; Index--)
            {
                fgProductsOwned.Rows.Remove(fgProductsOwned.Rows.Selected[Index]);
            }
        }

        private void btnProductsOwnedNew_Click(object sender, EventArgs e)
        {
            // Appends a blank row and moves the cursor to it for entry.
            this.fgProductsOwned.Row = fgProductsOwned.Rows.Add().Index;
        }

        private void fgProductsOwned_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Delete is enabled only while at least one row is selected.
            this.btnProductsOwnedDelete.Enabled = (fgProductsOwned.Rows.Selected.Count > 0);
        }

        private void fgProductsOwned_AfterEdit(object sender, RowColEventArgs e)
        {
            // Adds a DataMap entry from the cell's stored value to the search combo editor's
            // displayed text, so the Product column shows that text. The cast throws if the column
            // editor is not an fgSearchCombo.
            this.fgProductsOwned.Cols["Product"].DataMap.Add(fgProductsOwned[e.Row, e.Col], ((Evolution.User_Controls.fgSearchCombo)this.fgProductsOwned.Cols["Product"].Editor).Text);
        }

        private void hHelp_BeforeNavigate(object s, BeforeNavigateEventArgs e)
        {
        }
    }
}
