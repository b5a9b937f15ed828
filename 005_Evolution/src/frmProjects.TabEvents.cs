/*
 * Runs the project form's tab, toolbar and grid events and applies the user's permissions to them.
 * Task order lives in the ProjectDetails Rank column: MoveItem swaps Rank values with a
 * neighbouring row and SaveOrder renumbers every row to its grid position. Each tab's data is
 * loaded only when tabs_SelectedIndexChanged selects it, keyed by the shared project ID, and only
 * if a project row is selected in fgList. Several handlers depend on the fgTasks selection, which
 * fgTasks_AfterSelChange keeps in step with the enabled task buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using Caltanex;
using Caltanex.SQL;

using Evolution.Windows;

namespace Evolution
{
	public partial class frmProjects : Windows.frmDefaultForm
	{
		#region Position Methods
		/// <summary>
		/// Direction 0 moves up and any other value moves down. The selected task takes the Rank of
		/// the adjacent grid row, and the nearest row at the same tree level in that direction
		/// takes the selected task's Rank. For example, with a selected row at index 3 (Rank 3) and
		/// a same-level row at index 2 (Rank 2), moving up writes Rank 2 to the task and Rank 3 to
		/// the other row. Every value comes from the grid as it was when the call began.
		/// </summary>
		private void MoveItem(int Direction)
		{
            Guid TaskID = Common.FGID(ref fgTasks);
			Guid MoveWithID = Guid.Empty;

			using(SQLTransactionEx trans = new SQLTransactionEx(con))
			{
				if(Direction == 0)
				{
					trans.AddCommand("UPDATE ProjectDetails SET Modified = GETUTCDATE(), Rank = " + fgTasks.Rows[fgTasks.Rows.Selected[0].Index - 1]["Rank"] + ", ModifiedByID = '" + User.UserID + "' WHERE ID = '" + TaskID + "'");

					// The scan stops before row 0, so the header row is never read as a task.
					for (int i = fgTasks.Rows.Selected[0].Index - 1; i > 0; i--)
					{
						if(fgTasks.Rows[i].Node.Level == fgTasks.Rows.Selected[0].Node.Level)
						{
							MoveWithID = (Guid)fgTasks.Rows[i]["ID"];
							break;
						}
					}
				}
				else
				{
					trans.AddCommand("UPDATE ProjectDetails SET Modified = GETUTCDATE(), Rank = " + fgTasks.Rows[fgTasks.Rows.Selected[0].Index + 1]["Rank"] + ", ModifiedByID = '" + User.UserID + "' WHERE ID = '" + TaskID + "'");

					for (int i = fgTasks.Rows.Selected[0].Index + 1; i < fgTasks.Rows.Count; i++)
					{
						if(fgTasks.Rows[i].Node.Level == fgTasks.Rows.Selected[0].Node.Level)
						{
							MoveWithID = (Guid)fgTasks.Rows[i]["ID"];
							break;
						}
					}
				}

				// With no same-level row in that direction, the method returns without calling
				// Commit.
				if(MoveWithID == Guid.Empty)
					return;
				else
					trans.AddCommand("UPDATE ProjectDetails SET Modified = GETUTCDATE(), Rank = " + fgTasks.Rows.Selected[0]["Rank"] + ", ModifiedByID = '" + User.UserID + "' WHERE ID = '" + MoveWithID + "'");

				trans.Commit();
			}
		}

		/// <summary>
		/// Row 0 is the header, so data row i gets Rank i. Only rows whose Rank differs are
		/// updated; ranks 1, 3, 4 become 1, 2, 3 with two UPDATEs. The (int) cast needs Rank to be
		/// a boxed int, so a DBNull there throws.
		/// </summary>
		private void SaveOrder()
		{
            using (SQLTransactionEx trans = new SQLTransactionEx(con))
			{
				for (int i = 1; i < fgTasks.Rows.Count; i++)
				{
					int rank = (int)fgTasks.Rows[i]["Rank"];

					if (rank != i)
						trans.AddCommand("UPDATE ProjectDetails SET Modified = GETUTCDATE(), Rank = " + i + ", ModifiedByID = '" + User.UserID + "' WHERE ID = '" + fgTasks.Rows[i]["ID"] + "'");
				}

				trans.Commit();
			}
		}
		#endregion

		#region Security / Misc Methods
		/// <summary>
		/// Buttons, grid editing and the document rights are set again on every call. Tabs are
		/// removed only on the first call, and a removed tab stays gone for the life of the form.
		/// </summary>
		protected override void SetSecurity(bool FirstTime)
		{
			SuspendLayout();

			btnNew.Enabled = Common.ReturnSecurityPermission("ProjectAllowAdd");
			btnDelete.Enabled = Common.ReturnSecurityPermission("ProjectAllowDelete");
			fgUsers.AllowEditing = Common.ReturnSecurityPermission("ProjectAllowChangeTeam");
            fgMemberPerson.AllowEditing = Common.ReturnSecurityPermission("ProjectAllowChangeTeam");

			// Without the notes permission the notes panel's controls are locked, although the tab
			// can still be seen.
			if(!Common.ReturnSecurityPermission("ProjectAllowChangeNotes"))
				LockControls(pnlNotes);

			this.Documents.AllowAdd = Common.ReturnSecurityPermission("ProjectAllowAddDocuments");
			this.Documents.AllowDelete = Common.ReturnSecurityPermission("ProjectAllowRemoveDocuments");
			this.Documents.AllowChangeAllItems = Common.ReturnSecurityPermission("ProjectAllowChangeDocuments");
			this.Documents.AllowChangeWebAccess = Common.ReturnSecurityPermission("ProjectAllowChangeWebAccess");

			if(FirstTime)
			{
				if(!Common.ReturnSecurityPermission("ProjectAllowViewTasks"))
					tabs.TabPages.Remove(pnlTasks);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewCommunication"))
					tabs.TabPages.Remove(pnlCommunication);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewTeam"))
					tabs.TabPages.Remove(pnlProjectTeam);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewBudget"))
					tabs.TabPages.Remove(pnlBudget);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewExpenses"))
					tabs.TabPages.Remove(pnlExpenses);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewEmail"))
					tabs.TabPages.Remove(pnlEmail);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewDocuments"))
					tabs.TabPages.Remove(pnlDocuments);

				if(!Common.ReturnSecurityPermission("ProjectAllowViewNotes"))
					tabs.TabPages.Remove(pnlNotes);
			}

			ResumeLayout();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Each time the form loads, the General tab is shown first, whatever tab was chosen in
			// the designer.
			tabs.SelectedTab = pnlGeneral;
		}
		#endregion

		#region Find Panel Code
		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Marking Enter as handled stops the key going on to other handling after the
				// search starts.
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// A failed validation on the current tab cancels the search, so unsaved edits are not
			// thrown away.
			if(!ValidateRecord(tabs.SelectedTab))
				return;

			// A ProjectsView setting of 1, or an admin user, lists every project. Anyone else
			// keeps the SELECT/FROM part of the adapter's command, as returned by Common.SQLPart,
			// and is limited to projects where ProjectUsers has their UserID.
			if (Common.ReturnSecuritySetting("ProjectsView") == 1 || User.Admin)
				daProjectResults.SelectCommand.CommandText = "SELECT Projects.ID, Projects.Name FROM Projects WHERE (Projects.Name LIKE @Find) ORDER BY Projects.Name";
			else
				daProjectResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SelectFrom, daProjectResults.SelectCommand.CommandText) + " WHERE (Projects.Name LIKE @Find) AND (ProjectUsers.UserID = '" + User.UserID + "') ORDER BY Projects.Name";

			daProjectResults.SelectCommand.Parameters.Clear();
			// The trailing % makes this a prefix match, so an empty find box lists every project
			// the user may see.
			daProjectResults.SelectCommand.Parameters.AddWithValue("@Find", txtFind.Text + "%");

			dsProjects.ProjectResults.Clear();
			daProjectResults.Fill(dsProjects.ProjectResults);

			UpdateCaption();

			// Row 0 is the header. If nothing is selected, the first result is selected before
			// GetData loads it.
			if (fgList.Row < 0 && fgList.Rows.Count > 1)
				fgList.Row = 1;

			GetData();
		}
		#endregion

		#region Main Buttons
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(tabs.SelectedTab))
				return;

            tabs.SelectedTab = pnlGeneral;

            // The new project gets the current user, today's start date and Status 0. Only a
            // successful AddItem goes on to link the member and focus the name box.
            if (AddItem(new FieldValuePair[] { new FieldValuePair("UserID", User.UserID), new FieldValuePair("StartDate", DateTime.Today), new FieldValuePair("Status", 0) }, "Name"))
            {
                if (MemberID != Guid.Empty)
                    dataBinding.SetField("PotentialCustomerID", MemberID);

                txtName.Focus();
            }
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteItem();
		}
		#endregion

		#region Teams Tab
		private void btnUserAdd_Click(object sender, System.EventArgs e)
		{
			// New team user rows are tied to the current project ID and given Type 1.
			Common.AddDataTableRow(ref fgUsers, dsProjects.ProjectUsers, "ProjectID", ID, "Type", 1, "UserID");
		}

		private void btnMemberAdd_Click(object sender, System.EventArgs e)
		{
            Common.AddDataTableRow(ref fgMemberPerson, dsProjects.ProjectMembers, "ProjectID", ID, "MemberID");
		}

		private void btnUserDelete_Click(object sender, System.EventArgs e)
		{
			// With ConfirmDeletions off, rows are deleted without asking; with it on, only a Yes
			// answer deletes them.
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these User(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
				Common.DeleteRows(ref fgUsers);
		}

		private void btnMemberDelete_Click(object sender, System.EventArgs e)
		{
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these Member(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
				Common.DeleteRows(ref fgMemberPerson);
		}
		#endregion

		#region Tasks Tab
		private void fgTasks_DoubleClick(object sender, System.EventArgs e)
		{
			// Row 0 is the header, and the button's enabled state carries the permission and
			// single-selection checks.
			if(fgTasks.Row > 0 && btnViewTask.Enabled == true)
				btnViewTask_Click(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Grid rows with Type "task" or "appointment" open the matching editor by ItemID, the
		/// item's own key rather than the ProjectDetails row ID. Any other type opens nothing.
		/// </summary>
		private void btnViewTask_Click(object sender, System.EventArgs e)
		{
			Windows.frmBaseForm frm = null;

			switch (fgTasks.Rows.Selected[0]["Type"].ToString().ToLower())
			{
				case "task":
					frm = Windows.frmBaseForm.CreateInstance(typeof(frmAddTask), (Guid)fgTasks.Rows.Selected[0]["ItemID"]);
					break;
				case "appointment":
					frm = Windows.frmBaseForm.CreateInstance(typeof(frmAddAppointment), (Guid)fgTasks.Rows.Selected[0]["ItemID"]);
					break;
			}
			
			if(frm == null)
				return;

			frm.MdiParent = MdiParent;
			frm.Show();
		}

		private void fgTasks_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			SuspendLayout();
			// Delete is allowed for any non-empty selection, but view and reorder only for a
			// single row.
			btnDeleteTask.Enabled = fgTasks.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProjectAllowRemoveTaskItem");

			if(fgTasks.Rows.Selected.Count == 1)
			{
				btnViewTask.Enabled = true;
				btnTaskUp.Enabled = false;
				btnTaskIn.Enabled = false;
				btnTaskDown.Enabled = false;

				// Index 1 is the first data row, so the scans above and Out are skipped when the
				// selection is already at the top.
				if(fgTasks.Rows.Selected[0].Index > 1)
				{					
					btnTaskOut.Enabled = (Validation.Null(fgTasks.Rows.Selected[0]["ParentID"]) == false) && Common.ReturnSecurityPermission("ProjectAllowReorderTaskItem");

					// Up and In need an earlier sibling. The scan walks upward and stops at a row
					// with a smaller level, which is the parent, so a same-level row under a
					// different parent is never matched.
					for (int i = fgTasks.Rows.Selected[0].Index - 1; i > 0; i--)
					{
						if(fgTasks.Rows[i].Node.Level == fgTasks.Rows.Selected[0].Node.Level)
						{
							btnTaskUp.Enabled = Common.ReturnSecurityPermission("ProjectAllowReorderTaskItem");
							btnTaskIn.Enabled = Common.ReturnSecurityPermission("ProjectAllowReorderTaskItem");
							break;
						}
						else if(fgTasks.Rows[i].Node.Level < fgTasks.Rows.Selected[0].Node.Level)
							break;
					}
				}

				// Down needs a later sibling under the same parent, found by the same level test
				// in the other direction.
				if(fgTasks.Rows.Selected[0].Index < fgTasks.Rows.Count - 1)
				{
					for (int i = fgTasks.Rows.Selected[0].Index + 1; i < fgTasks.Rows.Count; i++)
					{
						if(fgTasks.Rows[i].Node.Level == fgTasks.Rows.Selected[0].Node.Level)
						{
							btnTaskDown.Enabled = Common.ReturnSecurityPermission("ProjectAllowReorderTaskItem");
							break;
						}
						else if(fgTasks.Rows[i].Node.Level < fgTasks.Rows.Selected[0].Node.Level)
							break;
					}
				}
			}
			else
			{
				btnViewTask.Enabled = false;
				btnTaskUp.Enabled = false;
				btnTaskDown.Enabled = false;
				btnTaskIn.Enabled = false;
				btnTaskOut.Enabled = false;
				
			}

			ResumeLayout();
		}

		/// <summary>
		/// Each selected row is deleted from its own source table by ItemID. Appointments are kept
		/// in the Email table, and other types are passed over.
		/// </summary>
		private void DeleteSelectedTaskItems()
		{
			for (int i = 0; i < fgTasks.Rows.Selected.Count; i++)
			{
				switch (fgTasks.Rows.Selected[i]["Type"].ToString().ToLower())
				{
					case "task":
						SQLUtils.ExecuteCmd("DELETE FROM Tasks WHERE ID = '" + fgTasks.Rows.Selected[i]["ItemID"] + "'");
						break;
					case "appointment":
						SQLUtils.ExecuteCmd("DELETE FROM Email WHERE ID = '" + fgTasks.Rows.Selected[i]["ItemID"] + "'");
						break;
				}
			}
		}

		private void btnDeleteTask_Click(object sender, System.EventArgs e)
		{
			// complete stays false when the user answers No or the first row's type is neither
			// task nor appointment. In that case the grid and ProjectDetails are left alone.
			bool complete = false;

			// The first selected row's type chooses the confirmation; each selected item is then
			// deleted from its own table. The grid rows are then removed through ProjectDetails.
			switch (fgTasks.Rows.Selected[0]["Type"].ToString().ToLower())
			{
				case "task":
  					if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these tasks(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
					{
						DeleteSelectedTaskItems();
						complete = true;
					}
					break;
				case "appointment":
					if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these appointments(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
					{
						DeleteSelectedTaskItems();
						complete = true;
					}
					break;
			}

			if(complete)
			{
                // The ProjectDetails rows go only after the items themselves have been deleted,
                // and then the task list is reloaded.
                Common.DeleteRows(ref fgTasks, "ProjectDetails");
				DisplayTasks(false);
			}
		}
		#endregion

		#region Communication / Memo Tab
		private void btnMemoNew_Click(object sender, System.EventArgs e)
		{
			// The memo row is only added to the dataset here; setting Changed marks the form as
			// having unsaved changes.
			dsProjects.ProjectMemosRow row = dsProjects.ProjectMemos.NewProjectMemosRow();
			row.ID = Guid.NewGuid();
			row.Modified = DateTime.UtcNow;
			row.ProjectID = ID;
			row.UserID = User.UserID;
			row.Date = DateTime.Today;
			row.Message = txtCommunicationNew.Text;
			row.ModifiedByID = User.UserID;

			dsProjects.ProjectMemos.AddProjectMemosRow(row);

			// The Date column and the row heights are resized to fit the new message.
			fgCommunications.AutoSizeCols(0, 0, fgCommunications.Rows.Count - 1, fgCommunications.Cols["Date"].Index, 0, AutoSizeFlags.IgnoreHidden);
			fgCommunications.AutoSizeRows();

			((DataTableDictionary)fgCommunications.Cols["UserID"].DataMap).Add(User.UserID, User.FullName);

			// The user map built on tab entry holds only users who already had memos, so the
			// current user is added so the new row shows a name.
			Changed = true;
			txtCommunicationNew.Text = string.Empty;
		}
		#endregion		
				
		#region Categories Dropdownlist Control
		private void btnCategoryNew_Click(object sender, System.EventArgs e)
		{
			frmOptions frm = null;
			// The dialog is modal, so the category list is reloaded only after it closes, which
			// picks up any categories added in it.
			frm = new frmOptions("Projects\\Categories");
			frm.ShowDialog(this);

			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 8");
		}
		#endregion

		private void cboStatus_Validated(object sender, System.EventArgs e)
		{
			// A status value of 3 with an empty completion date fills in today. An existing date
			// is kept.
			if (Caltanex.ConvertEx.ToByte(cboStatus.Value) == 3 && dtCompletedOn.IsNull)
				dtCompletedOn.Value = DateTime.Today;
		}

		#region Email Tab
		private void btnEmailDelete_Click(object sender, System.EventArgs e)
		{
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these email(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
			{
				// UserData holds each email's ID, and rows where it is null or DBNull are skipped.
				// The list is then rebuilt from the database.
				for (int i = 0; i < fgEmail.Rows.Selected.Count; i++)
					if (fgEmail.Rows.Selected[i].UserData != null && fgEmail.Rows.Selected[i].UserData != System.DBNull.Value)
						SQLUtils.ExecuteCmd("DELETE FROM Email WHERE ID = '" + fgEmail.Rows.Selected[i].UserData.ToString() + "'");

				DisplayEmail();
			}
		}
		
		private void btnEmailReply_Click(object sender, System.EventArgs e)
		{
			// Only the top row of the selection (Selection.r1) is used, and its UserData must be a
			// Guid or the cast throws.
			frmEmailNew frm = new frmEmailNew((Guid)fgEmail.Rows[fgEmail.Selection.r1].UserData, frmEmailNew.StateTypes.Reply, null);
			frm.MdiParent = MdiParent;
			frm.Show();
		}

		private void fgEmail_DoubleClick(object sender, System.EventArgs e)
		{
			if(btnEmailEdit.Enabled == true)
				btnEmailEdit_Click(sender, EventArgs.Empty);
		}

		private void btnEmailEdit_Click(object sender, System.EventArgs e)
		{	
			frmEmailView frm = new frmEmailView((Guid)fgEmail.Rows[fgEmail.Selection.r1].UserData, null);
			frm.MdiParent = MdiParent;
			frm.Show();
		}
		#endregion

		#region Tab Changing
		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Nothing loads while the form is hidden, before a project is selected or when no tab
			// is selected.
			if(!this.Visible || fgList.Row < 1 || tabs.SelectedTab == null)
				return;

			switch (tabs.SelectedTab.Name)
			{
				// All task buttons start disabled until a selection change enables them; the add
				// buttons follow their permissions.
				case "pnlTasks":
				{
					btnDeleteTask.Enabled = false;
					btnViewTask.Enabled = false;
					btnTaskUp.Enabled = false;
					btnTaskDown.Enabled = false;
					btnTaskIn.Enabled = false;
					btnTaskOut.Enabled = false;					
					
					DisplayTasks(true);

					btnNewTask.Enabled = Common.ReturnSecurityPermission("ProjectAllowNewTask");
					btnNewAppointment.Enabled = Common.ReturnSecurityPermission("ProjectAllowAddAppointment");
					btnAddTask.Enabled = Common.ReturnSecurityPermission("ProjectAllowAddItem");
					break;
				}
				case "pnlDocuments":
				{
					Documents.ItemID = ID;
					break;
				}
				case "pnlEmail":
				{
					// A null sender skips the email load here and stops the method before the team
					// and memo loads below.
					if(sender == null)
						break;

					DisplayEmail();
					break;
				}
				case "pnlBudget":
				{
					btnBudgetDelete.Enabled = false;
					btnBudgetEdit.Enabled = false;
					btnBudgetNew.Enabled = Common.ReturnSecurityPermission("ProjectAllowNewBudget");

					DisplayBudget();
					break;
				}
				case "pnlExpenses":
				{
					btnExpensesDelete.Enabled = false;
					btnExpensesEdit.Enabled = false;
					btnExpensesNew.Enabled = Common.ReturnSecurityPermission("ProjectAllowNewExpenses");

					DisplayExpenses();
					break;
				}
			}

			if(sender == null)
				return;
			
			switch (tabs.SelectedTab.Name)
			{
				case "pnlProjectTeam":
				{
					// Both tables are cleared before filling so that rows from the previous
					// project don't remain.
					dsProjects.ProjectUsers.Clear();
					dsProjects.ProjectMembers.Clear();
					
					daProjectUsers.SelectCommand.Parameters["@ProjectID"].Value = ID;
					daProjectMembers.SelectCommand.Parameters["@ProjectID"].Value = ID;
					daProjectUsers.Fill(dsProjects.ProjectUsers);
					daProjectMembers.Fill(dsProjects.ProjectMembers);

					btnMemberAdd.Enabled = Common.ReturnSecurityPermission("ProjectAllowNewTeam");
					btnUserAdd.Enabled = Common.ReturnSecurityPermission("ProjectAllowNewTeam");
					btnUserDelete.Enabled = false;
					btnMemberDelete.Enabled = false;

					// The maps hold only users and members already linked to this project, so the
					// grid can show names for existing rows.
					this.fgUsers.Cols["UserID"].DataMap = new DataTableDictionary("SELECT DISTINCT Users.ID, Users.FullName FROM ProjectUsers INNER JOIN Users ON ProjectUsers.UserID = Users.ID WHERE ProjectUsers.ProjectID = '" + ID.ToString() + "' ORDER BY FullName", "ID", "FullName", con);
                    this.fgMemberPerson.Cols["MemberID"].DataMap = new DataTableDictionary("SELECT DISTINCT MemberPersons.ID, MemberPersons.Name FROM ProjectMembers INNER JOIN MemberPersons ON ProjectMembers.MemberID = MemberPersons.ID WHERE ProjectMembers.ProjectID = '" + ID.ToString() + "' ORDER BY Name", "ID", "Name", con);
					break;
				}
				case "pnlCommunication":
				{
					dsProjects.ProjectMemos.Clear();
					daProjectMemos.SelectCommand.Parameters["@ProjectID"].Value = ID;
					daProjectMemos.Fill(dsProjects.ProjectMemos);

					fgCommunications.AutoSizeCols(0, 0, fgCommunications.Rows.Count - 1, fgCommunications.Cols["Date"].Index, 0, AutoSizeFlags.IgnoreHidden);
					fgCommunications.AutoSizeRows();

					// The memo button starts disabled whenever the tab is loaded.
					btnMemoNew.Enabled = false;
					
					this.fgCommunications.Cols["UserID"].DataMap = new DataTableDictionary("SELECT DISTINCT Users.ID, Users.FullName FROM ProjectMemos INNER JOIN Users ON ProjectMemos.UserID = Users.ID WHERE ProjectMemos.ProjectID = '" + ID.ToString() + "' ORDER BY FullName", "ID", "FullName", con);
					break;
				}
			}
		}
		#endregion		
	}
}
