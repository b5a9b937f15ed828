/*
 * Event handlers for a project form's task tree, budget, expenses, email and team grids. The three
 * add buttons share one popup menu, mnuAddItems, and each button shows a different pair of its six
 * items. The menu handlers open modal add dialogs and, on OK, call DisplayTasks(true) and then
 * SaveOrder. The outdent and indent handlers rewrite a task's ParentID in ProjectDetails with SQL,
 * the up and down handlers call MoveItem, and all four then redisplay and save the order. Budget
 * and expense buttons are enabled from the selected row's UserData and security permissions, and
 * those lists are refreshed by calling tabs_SelectedIndexChanged directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Caltanex.SQL;
using Caltanex;

using Evolution.Windows;

namespace Evolution
{
	public partial class frmProjects : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Shows only menu items 0 and 1. The other two add buttons follow the same pattern with
		/// items 2–3 and 4–5.
		/// </summary>
		private void btnNewTask_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// SaveOrder runs before the menu opens, as in the other two add buttons.
			SaveOrder();
			((Menu)mnuAddItems).MenuItems[0].Visible = true;
			((Menu)mnuAddItems).MenuItems[1].Visible = true;
			((Menu)mnuAddItems).MenuItems[2].Visible = false;
			((Menu)mnuAddItems).MenuItems[3].Visible = false;
			((Menu)mnuAddItems).MenuItems[4].Visible = false;
			((Menu)mnuAddItems).MenuItems[5].Visible = false;
			// The MouseEventArgs coordinates are relative to the button, and Show(control, point)
			// reads the point relative to that same control, so the menu opens under the cursor.
			mnuAddItems.Show((System.Windows.Forms.Control)btnNewTask, new System.Drawing.Point(e.X, e.Y));

		}

		private void mnuNewTask_Click(object sender, System.EventArgs e)
		{
			// Guid.Empty goes in the second argument, where the child variant passes the selected
			// row's Guid.
			System.Windows.Forms.Form Task = new frmAddTask(ID, System.Guid.Empty);
			if (Task.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// The grid is rebuilt and the order saved only when the dialog returns OK. Cancel
				// leaves the grid as it was.
				DisplayTasks(true);
				SaveOrder();
			}
		}
		private void mnuChildTask_Click(object sender, System.EventArgs e)
		{
			// A child needs a selected parent, so row 0 and -1 (no current row) are refused with a
			// message.
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == 0 || ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == -1)
			{
				System.Windows.Forms.MessageBox.Show("You must select the Parent Item before adding a new Child Task.");
				return;
			}
			// This opens the task dialog, despite the variable name, with the Guid that FGID gives
			// for the selected task row as the second argument.
			System.Windows.Forms.Form Appointment = new frmAddTask(ID, Common.FGID(ref fgTasks));
			if (Appointment.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				DisplayTasks(true);
				SaveOrder();
			}
		}

		/// <summary>
		/// Same flow as mnuNewTask_Click but with the appointment dialog.
		/// </summary>
		private void mnuNewAppointment_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form Task = new frmAddAppointment(ID, System.Guid.Empty);
			if (Task.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				DisplayTasks(true);
				SaveOrder();
			}
		}
		/// <summary>
		/// Same parent check and flow as mnuChildTask_Click, using the appointment dialog.
		/// </summary>
		private void mnuChildAppointment_Click(object sender, System.EventArgs e)
		{
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == 0 || ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == -1)
			{
				System.Windows.Forms.MessageBox.Show("You must select the Parent Item before adding a new Child Appointment.");
				return;
			}
			System.Windows.Forms.Form Appointment = new frmAddAppointment(ID, Common.FGID(ref fgTasks));
			if (Appointment.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				DisplayTasks(true);
				SaveOrder();
			}
		}

		/// <summary>
		/// Same flow as mnuNewTask_Click with the project item dialog.
		/// </summary>
		private void mnuNewExists_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form Item = new frmAddProjectItem(ID, System.Guid.Empty);
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				DisplayTasks(true);
				SaveOrder();
			}
		}
		/// <summary>
		/// Same parent check and flow as mnuChildTask_Click with the project item dialog.
		/// </summary>
		private void mnuChildExists_Click(object sender, System.EventArgs e)
		{
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == 0 || ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row == -1)
			{
				System.Windows.Forms.MessageBox.Show("You must select the Parent Item before adding a new Child Item.");
				return;
			}
			System.Windows.Forms.Form Item = new frmAddProjectItem(ID, Common.FGID(ref fgTasks));
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				DisplayTasks(true);
				SaveOrder();
			}
		}

		/// <summary>
		/// Shows only menu items 2 and 3 under the appointment button.
		/// </summary>
		private void btnNewAppointment_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SaveOrder();
			((Menu)mnuAddItems).MenuItems[0].Visible = false;
			((Menu)mnuAddItems).MenuItems[1].Visible = false;
			((Menu)mnuAddItems).MenuItems[2].Visible = true;
			((Menu)mnuAddItems).MenuItems[3].Visible = true;
			((Menu)mnuAddItems).MenuItems[4].Visible = false;
			((Menu)mnuAddItems).MenuItems[5].Visible = false;
			mnuAddItems.Show((System.Windows.Forms.Control)btnNewAppointment, new System.Drawing.Point(e.X, e.Y));
		}

		/// <summary>
		/// Shows only menu items 4 and 5 under this button.
		/// </summary>
		private void btnAddTask_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SaveOrder();
			((Menu)mnuAddItems).MenuItems[0].Visible = false;
			((Menu)mnuAddItems).MenuItems[1].Visible = false;
			((Menu)mnuAddItems).MenuItems[2].Visible = false;
			((Menu)mnuAddItems).MenuItems[3].Visible = false;
			((Menu)mnuAddItems).MenuItems[4].Visible = true;
			((Menu)mnuAddItems).MenuItems[5].Visible = true;
			mnuAddItems.Show((System.Windows.Forms.Control)btnAddTask, new System.Drawing.Point(e.X, e.Y));
		}

		/// <summary>
		/// Moves the selected item one level out by giving it its parent's ParentID. Example: with
		/// A &gt; B &gt; C and C selected, B is found by ID, B's ParentID is A, so C becomes a
		/// child of A and a sibling of B. If B were top level, C's ParentID becomes NULL.
		/// </summary>
		private void btnTaskOut_Click(object sender, System.EventArgs e)
		{
			int rR;
			// This local ID shadows the form's ID. It is the selected row's Guid and is used in
			// the WHERE clause, not the project ID.
			System.Guid ID = Common.FGID(ref fgTasks);

			//First Level has no Parent
			if (Validation.Null(((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows.Selected[0]["ParentID"]))
				return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Finds the parent row by searching the ID column from row 1, without wrapping, for
			// the selected row's ParentID.
			rR = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).FindRow(((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows.Selected[0]["ParentID"], 1, ((C1.Win.C1FlexGrid.RowCol)((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Cols["ID"]).Index, false);

			// The grandparent's ParentID decides between a Guid literal and NULL for the new
			// parent.
			if (!Validation.Null(((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows[rR]["ParentID"]))
				SQLUtils.ExecuteCmd("UPDATE ProjectDetails SET Modified = GETUTCDATE(), ParentID = '" + new System.Guid(((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows[rR]["ParentID"].ToString()) + "', ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'");
			else
				SQLUtils.ExecuteCmd("UPDATE ProjectDetails SET Modified = GETUTCDATE(), ParentID = NULL, ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'");

			// The wait cursor set above is reset only after the reload and SaveOrder.
			DisplayTasks(true);
			SaveOrder();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Indents the selected item under its nearest earlier sibling. Walking upward, rows deeper
		/// than the selection are skipped, the first row at the same level becomes the new parent,
		/// and a shallower row means there is no earlier sibling. Example: rows A(0), A1(1), B(0)
		/// with B selected. A1 is skipped and A becomes B's parent.
		/// </summary>
		private void btnTaskIn_Click(object sender, System.EventArgs e)
		{
			System.Guid ID = Common.FGID(ref fgTasks);

			C1.Win.C1FlexGrid.Row selectedRow = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows.Selected[0];

			// Index 1 or less leaves no row above the selection to become its parent.
			if (selectedRow.Index <= 1)
				return;

			for (int i = (selectedRow).Index - 1; i > 0; i--)
			{
				if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows.Selected[0].Node.Level == ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows[i].Node.Level)
				{
					SQLUtils.ExecuteCmd("UPDATE ProjectDetails SET Modified = GETUTCDATE(), ParentID = '" + new System.Guid(((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows[i]["ID"].ToString()) + "', ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'");
					break;
				}
				else if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows.Selected[0].Node.Level > ((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Rows[i].Node.Level)
				{
					// The selection is the first child under a shallower row, so nothing is
					// updated and the grid is not reloaded.
					return;
				}
			}

			DisplayTasks(true);
			SaveOrder();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Row 0 or no selection is ignored. MoveItem gets 0 here and 1 from the Down handler,
		/// followed by the same reload and SaveOrder.
		/// </summary>
		private void btnTaskUp_Click(object sender, System.EventArgs e)
		{
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row < 1)
				return;

			Common.FGID(ref fgTasks);
			MoveItem((byte)0);
			DisplayTasks(true);
			SaveOrder();
		}

		/// <summary>
		/// Mirror of btnTaskUp_Click, passing 1 to MoveItem.
		/// </summary>
		private void btnTaskDown_Click(object sender, System.EventArgs e)
		{
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgTasks).Row < 1)
				return;

			Common.FGID(ref fgTasks);
			MoveItem((byte)1);
			DisplayTasks(true);
			SaveOrder();
		}

		/// <summary>
		/// Delete needs at least one selected row and the team member removal permission.
		/// </summary>
		private void fgUsers_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			((Control)btnUserDelete).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgUsers).Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProjectAllowRemoveTeamMember");
		}

		/// <summary>
		/// Same rule as fgUsers_AfterSelChange, applied to the member grid.
		/// </summary>
		private void fgMemberPerson_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			((Control)btnMemberDelete).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgMemberPerson).Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProjectAllowRemoveTeamMember");
		}

		/// <summary>
		/// Posting a memo needs non-empty text and the new communication permission.
		/// </summary>
		private void txtCommunicationNew_TextChanged(object sender, System.EventArgs e)
		{
			((Control)btnMemoNew).Enabled = ((Control)txtCommunicationNew).Text.Length > 0 && Common.ReturnSecurityPermission("ProjectAllowNewCommunication");
		}

		/// <summary>
		/// Edit and delete each need a data row (Row &gt; 0) with non-null UserData, but they check
		/// different permissions. A row with null UserData stays locked whatever the user's rights.
		/// </summary>
		private void fgBudget_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			((Control)btnBudgetEdit).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Row].UserData != null && Common.ReturnSecurityPermission("ProjectAllowChangeBudget");
			((Control)btnBudgetDelete).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgBudget).Row].UserData != null && Common.ReturnSecurityPermission("ProjectAllowRemoveBudget");
		}

		private void btnBudgetDelete_Click(object sender, System.EventArgs e)
		{
			// Deletes when confirmation is off, or when it is on and the user answers Yes. A No
			// answer skips the delete.
			if ((User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete this Budget Item?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) || !User.ConfirmDeletions)
				Common.DeleteRows(ref fgBudget, "BudgetItems");
		}

		private void btnBudgetNew_Click(object sender, System.EventArgs e)
		{
			// New items take the form's project ID plus a flag. Editing passes only the selected
			// row's Guid. On OK, the tab handler is invoked directly to reload the lists.
			System.Windows.Forms.Form Item = new frmAddBudgetItem(ID, true);
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				tabs_SelectedIndexChanged(tabs, System.EventArgs.Empty);
		}

		private void btnBudgetEdit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form Item = new frmAddBudgetItem(Common.FGID(ref fgBudget));
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				tabs_SelectedIndexChanged(tabs, System.EventArgs.Empty);
		}
		/// <summary>
		/// Double-click goes through the Edit button only when it is enabled, so it gets the same
		/// row and permission checks.
		/// </summary>
		private void fgBudget_DoubleClick(object sender, System.EventArgs e)
		{
			if (((Control)btnBudgetEdit).Enabled)
				btnBudgetEdit.RaiseClick();
		}

		/// <summary>
		/// Same confirmation rule as the budget delete, applied to the Expenses table.
		/// </summary>
		private void btnExpensesDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete this Expense?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) || !User.ConfirmDeletions)
				Common.DeleteRows(ref fgExpenses, "Expenses");
		}

		/// <summary>
		/// Mirrors btnBudgetEdit_Click for expenses.
		/// </summary>
		private void btnExpensesEdit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form Item = new frmAddExpense(Common.FGID(ref fgExpenses));
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				tabs_SelectedIndexChanged(tabs, System.EventArgs.Empty);
		}

		/// <summary>
		/// Mirrors btnBudgetNew_Click for expenses.
		/// </summary>
		private void btnExpensesNew_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form Item = new frmAddExpense(ID, true);
			if (Item.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				tabs_SelectedIndexChanged(tabs, System.EventArgs.Empty);
		}

		/// <summary>
		/// Same UserData and Row &gt; 0 rule as the budget grid, with the expense permissions.
		/// </summary>
		private void fgExpenses_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			((Control)btnExpensesEdit).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Row].UserData != null && Common.ReturnSecurityPermission("ProjectAllowChangeExpenses");
			((Control)btnExpensesDelete).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgExpenses).Row].UserData != null && Common.ReturnSecurityPermission("ProjectAllowRemoveExpenses");
		}

		/// <summary>
		/// Edit runs only when its button is enabled, as in fgBudget_DoubleClick.
		/// </summary>
		private void fgExpenses_DoubleClick(object sender, System.EventArgs e)
		{
			if (((Control)btnExpensesEdit).Enabled)
				btnExpensesEdit.RaiseClick();
		}

		/// <summary>
		/// Copies the edited name into the current list row, but only when the list has a row
		/// beyond row 0.
		/// </summary>
		private void txtName_Validated(object sender, System.EventArgs e)
		{
			if (((C1.Win.C1FlexGrid.C1FlexGridBase)fgList).Rows.Count > 1)
				((C1.Win.C1FlexGrid.C1FlexGridBase)fgList)[((C1.Win.C1FlexGrid.C1FlexGridBase)fgList).Row, "Name"] = ((Control)txtName).Text;
		}

		/// <summary>
		/// Every email button needs a non-header row that is a tree node below level 0, plus the
		/// Email permission. Delete also needs ProjectAllowRemoveEmail.
		/// </summary>
		private void fgEmail_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			((Control)btnEmailEdit).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].IsNode && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].Node.Level > 0 && Common.ReturnSecurityPermission("Email");
			((Control)btnEmailDelete).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].IsNode && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].Node.Level > 0 && Common.ReturnSecurityPermission("Email") && Common.ReturnSecurityPermission("ProjectAllowRemoveEmail");
			((Control)btnEmailReply).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].IsNode && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].Node.Level > 0 && Common.ReturnSecurityPermission("Email");
			((Control)btnEmailMove).Enabled = ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row > 0 && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].IsNode && ((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].Node.Level > 0 && Common.ReturnSecurityPermission("Email");
		}

		/// <summary>
		/// Passes the current row's UserData, cast to Guid, as a one-element array to the move
		/// wizard. The wizard opens non-modally as a child of this form's MDI parent.
		/// </summary>
		private void btnEmailMove_Click(object sender, System.EventArgs e)
		{
			ArrayList records = new ArrayList();

			records.Add((System.Guid)((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Rows[((C1.Win.C1FlexGrid.C1FlexGridBase)fgEmail).Row].UserData);

			frmWizardEmailMoveTo frmMoveTo = new frmWizardEmailMoveTo(records.ToArray());
			frmMoveTo.MdiParent = MdiParent;
			frmMoveTo.Show();
		}

		/// <summary>
		/// After the MemberID cell is edited, the new key and the search editor's text are added to
		/// the column's DataMap, so the cell can display that text for the key. The base handler
		/// then runs.
		/// </summary>
		private void fgMemberPerson_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == ((C1.Win.C1FlexGrid.C1FlexGridBase)fgMemberPerson).Cols["MemberID"].Index)
				((Caltanex.SQL.DataTableDictionary)((C1.Win.C1FlexGrid.C1FlexGridBase)fgMemberPerson).Cols["MemberID"].DataMap).Add(((C1.Win.C1FlexGrid.C1FlexGridBase)fgMemberPerson)[e.Row, e.Col], ((User_Controls.fgSearchCombo)((C1.Win.C1FlexGrid.C1FlexGridBase)fgMemberPerson).Cols["MemberID"].Editor).Text);

			base.fg_AfterEdit(sender, e);
		}

		/// <summary>
		/// Same DataMap update as fgMemberPerson_AfterEdit, for the UserID column.
		/// </summary>
		private void fgUsers_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == ((C1.Win.C1FlexGrid.C1FlexGridBase)fgUsers).Cols["UserID"].Index)
				((Caltanex.SQL.DataTableDictionary)((C1.Win.C1FlexGrid.C1FlexGridBase)fgUsers).Cols["UserID"].DataMap).Add(((C1.Win.C1FlexGrid.C1FlexGridBase)fgUsers)[e.Row, e.Col], ((User_Controls.fgSearchCombo)((C1.Win.C1FlexGrid.C1FlexGridBase)fgUsers).Cols["UserID"].Editor).Text);

			base.fg_AfterEdit(sender, e);
		}

		/// <summary>
		/// A completion date forces status 3. Clearing the date resets status 3, or an empty
		/// status, to 1. Example: status 2 with the date cleared stays 2.
		/// </summary>
		private void dtCompletedOn_Validated(object sender, System.EventArgs e)
		{
			if (!dtCompletedOn.IsNull)
			{
				cboStatus.Value = 3;
				return;
			}

			if (cboStatus.Value == null || Caltanex.ConvertEx.ToByte(cboStatus.Value) == 3)
				cboStatus.Value = 1;
		}
	}
}
