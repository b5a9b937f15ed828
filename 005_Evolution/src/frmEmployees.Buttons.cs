/*
 * Handles the buttons and input events of the employee form: searching the employee list,
 * creating, deactivating or deleting an employee, and editing the employee's views, divisions,
 * streams, e-mail accounts, photo and appointments. Many handlers only set the shared Changed flag
 * to mark the record as edited. Grid edits go through the dsUsers tables. Deactivation, photo
 * removal, stream view removal and moving an appointment to planned write straight to the database
 * with SQLUtils.ExecuteCmd. Several actions first call ValidateRecord on the selected tab and stop
 * if it fails, and child forms open as non-modal children of this form's MDI parent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Drawing = System.Drawing;

namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// A record on the current tab that fails validation blocks the search, so the
			// selection is not moved away from it.
			if(!ValidateRecord(this.tabs.SelectedTab))
				return;

			try
			{
				// The button and grid redraw are turned off for the whole search. The finally
				// block turns them back on even if a fill throws.
				btnSearch.Enabled = false;
				fgList.Redraw = false;
				dsUsers.EmployeeResults.Clear();

				if(User.Admin)
				{
					// Admins see every name matching the prefix, including deactivated employees.
					// Only the WHERE and ORDER BY part is rebuilt; the select part comes from the
					// existing command text.
					daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select, daEmployeeResults.SelectCommand.CommandText) + " WHERE ID <> '{00000000-0000-0000-0000-000000000000}' AND FullName LIKE @Find + '%' ORDER BY FullName";
					this.SetFindParameter(txtFind.Text);
					daEmployeeResults.Fill(dsUsers.EmployeeResults);
				}
				else
				{
					// The security setting chooses the list for non-admins. Any value other than 0
					// or 2 leaves the list empty, because the results were cleared above.
					switch(Common.ReturnSecuritySetting("EmployeeViewThemselves"))
					{
						case 0:
							// Style 111 turns today into a yyyy/mm/dd string. An employee whose
							// deactivation date is today or earlier drops out, while a future date
							// keeps them listed.
							daEmployeeResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select, daEmployeeResults.SelectCommand.CommandText) + " WHERE ID <> '{00000000-0000-0000-0000-000000000000}' AND FullName LIKE @Find + '%' AND (DeactivationDate IS NULL OR DeActivationDate > (convert(varchar,getdate(),111))) ORDER BY FullName";
							this.SetFindParameter(txtFind.Text);
							daEmployeeResults.Fill(dsUsers.EmployeeResults);
							break;
						case 2:
							// Clone copies only the table's structure, so the current user and
							// their subordinates are gathered apart and then sorted by name.
							dsUsers.EmployeeResultsDataTable drt = (dsUsers.EmployeeResultsDataTable) dsUsers.EmployeeResults.Clone();

							// With find text "Jo", a user named "John Smith" is added, and with an
							// empty box the user is always added.
							if((this.txtFind.Text.Trim() == string.Empty) || User.FullName.StartsWith(this.txtFind.Text.Trim()))
								drt.AddEmployeeResultsRow(User.UserID, User.FullName);

							this.GetSubOrdinates(User.UserID, Caltanex.SQL.Utils.SQLSafeString(this.txtFind.Text.Trim()), drt);

							// An empty filter selects every gathered row, and the sort string
							// orders them by FullName before they are copied into the results.
							System.Data.DataRow[] rootdr = drt.Select(string.Empty, "FullName");
							foreach(System.Data.DataRow dr in rootdr)
								this.dsUsers.EmployeeResults.AddEmployeeResultsRow((Guid)dr["ID"], (string)dr["FullName"]);

							drt.Dispose();
							break;
					}

				}

				this.UpdateCaption();

				// Row 0 is the grid header, so more than one row means there is at least one
				// result. If nothing is selected, the first result is picked before GetData runs.
				if((fgList.Row < 0) && (fgList.Rows.Count > 1))
					fgList.Row = 1;

				this.GetData();
			}
			finally
			{
				fgList.Redraw = true;
				btnSearch.Enabled = true;
			}
		}

		private void SetFindParameter(string find)
		{
			IDbCommand command = daEmployeeResults.SelectCommand;
			IDataParameter parameter;
			if(command.Parameters.Contains("@Find"))
				parameter = (IDataParameter) command.Parameters["@Find"];
			else
			{
				parameter = command.CreateParameter();
				parameter.ParameterName = "@Find";
				command.Parameters.Add(parameter);
			}
			parameter.Value = find;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;

			this.tabs.SelectedTab = this.pnlContact;

			// A new employee starts active from today with placeholder name "New", 7 collaborative
			// days and 60 planning days. The name box gets focus only if AddItem reports success.
			if(base.AddItem(new FieldValuePair[] {
				new FieldValuePair("ActivationDate", DateTime.Today), 
				new FieldValuePair("FullName", "New"), 
				new FieldValuePair("CollabrativeDays", 7),
				new FieldValuePair("PlanningDays", 60) }
				, "FullName"))
				txtName.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// An employee with a deactivation date can only still appear here for an admin, or
			// because the date was just set on the form.
			if(!dtDeActivation.IsNull)
			{
				MessageBox.Show(this, "This Employee is already deactivated. He is still on your list either because you are an administrator, or you just set the deactivation date. No further action is required.");
				return;
			}

			// Yes deactivates today, No does nothing so the user can set a date by hand, and
			// Cancel offers full deletion.
			DialogResult res = MessageBox.Show(this, "You are about to DEACTIVATE an Employee.\r\n\r\nIf you wish to set a deactivation date other than today (i.e. in the future) please click no to this message and set it manually. The Employee will be removed automatically on that date.\r\n\r\nThe employee will continue to exist in the system, but will be hidden from lists as much as possible.\r\n\r\nAre you sure you wish to continue? (Note: Administrators will still see this user in their Employee list.)\r\n\r\nIf you really wish to delete this Employee and ALL DATA related to them, click cancel and you will be presented with the option to delete the Employee.", "Deactivation Confirmation", MessageBoxButtons.YesNoCancel);

			switch(res)
			{
				case DialogResult.Yes:
					if(!this.ValidateRecord(this.tabs.SelectedTab))
						return;

					// The IS NULL test keeps the update from overwriting a deactivation date
					// already stored. The search is then run again, so for non-admins the employee
					// leaves the list.
					SQLUtils.ExecuteCmd("UPDATE Users SET DeactivationDate = '" + DateTime.Today.ToString("yyyy-MM-dd") + "', Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + @"' AND DeactivationDate IS NULL");
					this.btnSearch.RaiseClick();
					break;
				case DialogResult.Cancel:
					// Deletion is gated by the EmployeeAllowDelete permission name passed to the
					// base form.
					base.DeleteItem("EmployeeAllowDelete");
					break;
			}
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			Windows.frmName name = new Evolution.Windows.frmName(txtName.Text);

			if(name.ShowDialog(this) == DialogResult.OK)
			{
				txtName.Text = name.FullName;
				// Calls the name box's Validated handler by hand, because setting Text from code
				// does not raise validation.
				this.txtName_Validated(txtName, EventArgs.Empty);
				Changed = true;
			}

			name.Dispose();
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			// Changed is passed by reference so the address dialog can mark the record as edited.
			txtAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref Changed, txtAddress.Text);
		}

		private void btnUserViewsNew_Click(object sender, System.EventArgs e)
		{
			// A new view is read-only (Edit false) and OrderNo puts it at the end: with 3 views the new one gets 4.
			Common.AddDataTableRow(ref fgUserViews, dsUsers.UserViews, "UserID", ID, "Edit", false, "OrderNo", dsUsers.UserViews.Rows.Count+1, "UserStreamViewID");
			Changed = true;
		}

		private void btnUserUp_Click(object sender, System.EventArgs e)
		{
			MoveUserView(-1);
		}

		private void btnUserDown_Click(object sender, System.EventArgs e)
		{
			MoveUserView(1);
		}

		/// <summary>
		/// Moves the selected book view one place up (-1) or down (1): the views are numbered afresh in the order
		/// shown, with the selected one and its neighbour swapped.
		/// </summary>
		private void MoveUserView(int Direction)
		{
			// Grid row i maps to drs[i - 1], because row 0 is the header. Each grid row is matched
			// back to its UserViews DataRow by ID.
			int Row = fgUserViews.Row;
			DataRow[] drs = new DataRow[fgUserViews.Rows.Count - 1];
			for(int i=1; i<fgUserViews.Rows.Count; i++)
				drs[i - 1] = dsUsers.UserViews.Select("ID = '" + fgUserViews[i, "ID"] + "'")[0];
			// Example: with three views and row 2 selected, Direction -1 swaps drs[1] and drs[0].
			// The views are renumbered 1 to 3 with the moved view first, the grid is re-sorted on
			// OrderNo and row 1 is selected.
			DataRow dr = drs[Row - 1];
			drs[Row - 1] = drs[Row - 1 + Direction];
			drs[Row - 1 + Direction] = dr;
			for(int i=0; i<drs.Length; i++)
				drs[i]["OrderNo"] = i + 1;

			fgUserViews.Sort(SortFlags.Ascending, fgUserViews.Cols["OrderNo"].Index);
			fgUserViews.Row = Row + Direction;
			Changed = true;
		}

		private void btnPersonnelFileNew_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmAddPersonnelFile(ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnPersonnelFileEdit_Click(object sender, System.EventArgs e)
		{
			// Opens the personnel file of the first selected row.
			Form frm = new frmAddPersonnelFile((Guid) fgPersonnelFile[fgPersonnelFile.Rows.Selected[0].Index, "ID"]);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void upEmailCheckInterval_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Changed = true;
		}

		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Marks the Enter key handled so it triggers only the search.
				e.Handled = true;
				this.btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		private void btnDivisionNew_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgDivisions, dsUsers.CompanyDivisionUsers, "UserID", ID, "CompanyDivisionID");			
		}

		private void btnUserViewsDelete_Click(object sender, System.EventArgs e)
		{
			// The user is asked only when ConfirmDeletions is on; otherwise the delete goes ahead
			// at once. Only the current grid row is removed.
			if(((User.ConfirmDeletions 	&& 
				MessageBox.Show(this, "Are you sure you wish to delete these user(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				||
				!User.ConfirmDeletions)
			)
			{
				fgUserViews.Rows.Remove(fgUserViews.Row);
				Changed = true;
			}		
		}

		private void btnNewEmailAccount_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmEmployeeEmailSettings(ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnEditEmailAccount_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmEmployeeEmailSettings(Common.FGID(ref fgEmail));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnDeleteEmailAccount_Click(object sender, System.EventArgs e)
		{
			// Without the EmployeeAllowAddRemoveEmailAccount permission the button does nothing.
			// Changed takes the result DeleteRows returns.
			if(Common.ReturnSecurityPermission("EmployeeAllowAddRemoveEmailAccount"))
			{
				if(((User.ConfirmDeletions 	&& 
					MessageBox.Show(this, "Are you sure you wish to delete this account(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
					||
					!User.ConfirmDeletions)
				)
				{
					Changed = Common.DeleteRows(ref fgEmail);
				}		
			}
		}

		private void btnStreamNew_Click(object sender, System.EventArgs e)
		{
			// The first stream added to an empty table becomes the default stream, and later ones
			// are not default.
			if(dsUsers.UserStreams.Rows.Count == 0)
				Common.AddDataTableRow(ref fgStreams, dsUsers.UserStreams, new FieldValuePair[] { new FieldValuePair("UserID", ID), new FieldValuePair("DefaultStream", true), new FieldValuePair("Name", string.Empty) }, "Name");
			else
				Common.AddDataTableRow(ref fgStreams, dsUsers.UserStreams, "UserID", ID, "DefaultStream", false, "Name");

			Changed = true;
		}

		private void btnStreamDelete_Click(object sender, System.EventArgs e)
		{
			if(((User.ConfirmDeletions 	&& 
				MessageBox.Show(this, "Are you sure you wish to delete these stream(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				||
				!User.ConfirmDeletions)
			)
			{
				// Stream IDs are read from the selected grid rows before DeleteRows removes them.
				// The views linked to each stream are deleted from the database at once.
				for(int i=1; i<fgStreams.Rows.Count; i++)
					if(fgStreams.Rows[i].Selected)
						SQLUtils.ExecuteCmd("DELETE FROM UserViews WHERE UserStreamViewID = '" + fgStreams[i, "ID"].ToString() + "'");

				Changed = Common.DeleteRows(ref fgStreams);
			}
		}

		private void btnStreamAvailability_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;

			// Each stream form gets the selected stream's ID, and the record must pass validation
			// before the form opens.
			Form frm = new frmEmployeeAvailability(Common.FGID(ref fgStreams));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnStreamHolidays_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;

			Form frm = new frmEmployeeStreamHolidays(Common.FGID(ref fgStreams));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnStreamSpecialAvailability_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;

			Form frm = new frmEmployeeStreamSpecialAvailablity((Guid) fgStreams[fgStreams.Row, "ID"]);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnMassHoliday_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;

			Form frm = new frmEmployeeMassHolidays();
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void txtNotes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Changed = true;
		}

		private void txtSignature_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Changed = true;
		}

		private void btnRoleNew_Click(object sender, System.EventArgs e)
		{
			// The options dialog is modal, so the role list is refilled only after it closes and
			// shows any roles added there.
			frmOptions frm = new frmOptions(@"Contacts\Contact Personnel\Roles");
			frm.ShowDialog(this);
			Common.FillDropDownList(ref cboRole, "Roles", "ID", "Name");
		}

		private void cboOwner_Enter(object sender, System.EventArgs e)
		{
			// The owner list is reloaded from Users each time the box gets focus.
			Common.FillDropDownList(ref this.cboOwner, "Users", "ID", "FullName");
		}

		private void ud_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Changed = true;
		}

		private void btnPhotoNew_Click(object sender, System.EventArgs e)
		{
			// The picture box is refreshed only when the capture reports success.
			if(clsEvolution.CaptureImageToDatabase("Users", ID, "Photo"))
				Common.DisplayImage(picPhoto, "Users", "Photo", ID);
		}

		private void btnPhotoDelete_Click(object sender, System.EventArgs e)
		{
			// Clears the stored photo in the database at once, not through the form's Changed/save
			// flow.
			SQLUtils.ExecuteCmd("UPDATE Users SET Photo = null, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'");
			picPhoto.Image = null;
		}

		private void btnOpenPhoto_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog();
			d.Title = "Please Find the Picture You wish to Use";
			d.Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.bmp;*.gif; *.tif; *.png";
			d.CheckFileExists = true;
			d.CheckPathExists = true;
			d.Multiselect = false;
			d.ValidateNames = true;
			
			if(d.ShowDialog() != DialogResult.OK)
				return;

			// The picture is shown from the database only after the file was loaded into the Photo
			// column.
			if(Common.LoadFileToDatabase(d.FileName, "Users", "Photo", ID, false))
				Common.DisplayImage(this.picPhoto, "Users", "Photo", ID);
		}

		private void btnPlannedNew_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmAddAppointment(Guid.Empty, ID, false);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void fgAppointments_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// first stays true only while every selected row has the same fore colour. The first
			// row sets the colour, and a row with a different colour ends the loop.
			bool first = true;
			Color color = Color.Empty;
			for (int i = 0; i < fgAppointments.Rows.Selected.Count; i++)
			{
				if (color == Color.Empty)
					color = fgAppointments.Rows.Selected[i].Style.ForeColor;
				else if (color != fgAppointments.Rows.Selected[i].Style.ForeColor)
				{
					first = false;
					break;
				}
			}

			// Delete needs at least one selected row with an appointment ID, all of the same
			// colour, not black, and the EmployeeAllowRemoveAppointment permission.
			btnAppointmentsDelete.Enabled = fgAppointments.Rows.Selected.Count > 0 && fgAppointments.Rows.Selected[0].UserData != null && first != false && fgAppointments.Rows.Selected[0].Style.ForeColor != Drawing.Color.Black && Common.ReturnSecurityPermission("EmployeeAllowRemoveAppointment");
			btnAppointmentsEdit.Enabled = fgAppointments.Rows.Selected.Count == 1 && fgAppointments.Rows.Selected[0].UserData != null && Common.ReturnSecurityPermission("Appointments");
			// Booking from planned needs exactly one unbooked row. Moving to planned needs exactly
			// one booked, non-black row and the EmployeeAllowMoveToPlanned permission.
			btnAppointmentFromPlanned.Enabled = fgAppointments.Rows.Selected.Count == 1 && fgAppointments.Rows.Selected[0].UserData != null && ! Caltanex.ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, "Booked"]) && Common.ReturnSecurityPermission("Appointments");
			btnPlannedFromAppointment.Enabled = fgAppointments.Rows.Selected.Count == 1 && fgAppointments.Rows.Selected[0].UserData != null && (!(fgAppointments.Rows.Selected[0].Style.ForeColor == Drawing.Color.Black))	&& Caltanex.ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, "Booked"]) && Common.ReturnSecurityPermission("EmployeeAllowMoveToPlanned");
		}

		private void fgAppointments_DoubleClick(object sender, System.EventArgs e)
		{
			// Going through the edit button's enabled state applies the same selection and
			// permission rules to a double-click.
			if(fgAppointments.Rows.Selected.Count == 1 && btnAppointmentsEdit.Enabled == true)
				this.btnAppointmentsEdit_Click(sender, EventArgs.Empty);
		}

		private void btnPlannedFromAppointment_Click(object sender, System.EventArgs e)
		{
			// A history entry is written first. The appointment then becomes unbooked with status
			// 0 and a date 15 days from today, and the grid is reloaded.
			SQLUtils.ExecuteCmd("INSERT INTO History (ItemID, UserID, Description, ModifiedByID) VALUES ('" + fgAppointments.Rows.Selected[0].UserData.ToString() + "', '" + User.UserID + "', 'Appointment was moved to planned.', '" + User.UserID + "')");
			SQLUtils.ExecuteCmd("UPDATE Appointments SET Status = 0, [Date] = '" + DateTime.Today.AddDays(15).ToString("yyyy-MM-dd") + "', Booked = 0, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + fgAppointments.Rows.Selected[0].UserData.ToString() + "'");
			this.DisplayAppointments();
		}

		private void btnAppointmentFromPlanned_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmAddAppointment((Guid) fgAppointments.Rows.Selected[0].UserData, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnAppointmentsNew_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmAddAppointment(null, ID, false, DateTime.Today, Guid.Empty);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnAppointmentsDelete_Click(object sender, System.EventArgs e)
		{
			if(((User.ConfirmDeletions 	&& 
				MessageBox.Show(this, "Are you sure you wish to delete these appointment(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				||
				!User.ConfirmDeletions)
			)
			{
				// The grid is redisplayed after the delete so removed appointments leave the list.
				clsEvolution.DeleteAppointment(ref fgAppointments);
				this.DisplayAppointments();
			}
		}

		private void btnAppointmentsEdit_Click(object sender, System.EventArgs e)
		{
			// Guards against no selection or a row without an appointment ID, since the handler is
			// also reached from a double-click.
			if(fgAppointments.Rows.Selected.Count == 0 || Caltanex.Validation.Empty(fgAppointments.Rows.Selected[0].UserData))
				return;
			Form frm = new frmAddAppointment((Guid) fgAppointments.Rows.Selected[0].UserData);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
	}
}
