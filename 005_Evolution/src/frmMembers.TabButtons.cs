/*
 * Handles the button, checkbox, key and grid events for the member form's tabs. These events
 * create and delete the member record, edit its name and address, and manage its personnel,
 * assigned staff, appointments, incidents, tasks, projects, competitors, email and receivables
 * ledger. Most child records open in modeless forms that share this form's MDI parent. Deletions
 * ask for confirmation only when the user's ConfirmDeletions setting is on, then reload the
 * current tab by calling tabs_SelectedIndexChanged directly, or DisplayEmail for email. Ledger
 * selection changes decide which payment, adjustment, refund and delete buttons are enabled, based
 * on line type, tree level and security permissions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Net.Mail;
using Evolution;
using Evolution.Windows;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmMembers.
	/// </summary>
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Inserts a blank member through AddItem with the member type, the placeholder name "New",
		/// the user's division, the user's default territory, today's date and the user as entrant.
		/// Only when AddItem returns true are the status, owner, account number and personal panel
		/// preset.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			DataTable dt;

			// If the current tab fails validation, the handler stops and the form stays on the
			// record being edited.
			if (!ValidateRecord(tabs.SelectedTab)) return;

			// Assume initial tab and reset
			tabs.SelectedTab = pnlContact;
			
			// Create new blank record and get ID
			if (AddItem(new FieldValuePair[] { new FieldValuePair("MemberType", MemberType), new FieldValuePair("Name", "New"), new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID), new FieldValuePair("TerritoryID", SQLUtils.Value("Users", "DefaultTerritoryID", User.UserID)), new FieldValuePair("DateOfEntry", DateTime.Today), new FieldValuePair("EnteredBy", User.UserID) }, "Name"))
			{
				// Preset the status in the grid
				dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Name, ShortName FROM ContactStatuses WHERE MemberType = " + CategoryMemberType.ToString() + " AND CategoryID IS NULL AND isDefault = 1", con);

				try
				{
					if (dt.Rows.Count > 0)
					{
						// Only the first default status row is used, and its short name is written
						// into the list grid's current row; with no default row the status cell
						// gets "A".
						cboStatus.Value = dt.Rows[0]["ID"];
						fgList[fgList.Row, "Status"] = ConvertEx.ToString(dt.Rows[0]["ShortName"]);
					}
					else
						fgList[fgList.Row, "Status"] = "A";
				}
				finally
				{
					// Disposing in finally releases the table even if writing to the grid throws.
					if(dt != null) dt.Dispose();
				}

				// Assign default Rep/BDC
				if(SQLUtils.IntValue("Profiles", "ContactOwnerType", User.ProfileID) == 1)
				{
					// A profile ContactOwnerType of 1 makes the user the BDC rep, and also the
					// owner only for member type 7; any other value makes the user the owner
					// alone.
					dataBinding["BDCRepID"] = User.UserID;
					if (MemberType == 7) dataBinding["OwnerID"] = User.UserID;
				}
				else 
				{
					dataBinding["OwnerID"] = User.UserID;
				}

				// Check for Automatic Account Number, if in place use automatically generated account number and LOCK textbox
				if (SQLUtils.BoolValue("CompanyDivisions", "AutoAccountNo", User.CompanyDivisionID))
				{
					// With automatic account numbers, "NEW" is shown and the box is locked.
					// Otherwise the box is unlocked only when the permission check passes; a
					// failed check leaves ReadOnly as it was.
					txtFileNumber.Text = "NEW";
					txtFileNumber.ReadOnly = true;
				}
				// Allow User to change Account Number (based on security)
				else if (ReturnSecurityPermission("ContactAllowChnageAccountNo"))
					txtFileNumber.ReadOnly = false;

				// Show by default now since an individual is checked by default
				pnlPersonal.Visible = chkIndividual.Checked;

				// Set focus to Name
				isNew = true;
				// isNew is set before focus moves so that handlers reached from the name box see
				// the record as new.
				txtName.Focus();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The permission is checked before DeleteItem is called, so a user without it gets a
			// message and nothing is removed.
			if (!ReturnSecurityPermission("ContactAllowDelete"))
			{
				MessageBox.Show(this, "You do not have permission to delete this contact.");
				return;
			}
			DeleteItem();
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			frmName frm = new frmName(txtName.Text);
			
			// Only an OK result changes the form; a cancelled dialog leaves the name untouched.
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				txtName.Text = frm.FullName;
				chkIndividual.Checked = true;
				// Setting Checked in code does not raise Click, so the click handler is called
				// explicitly to run its personnel check.
				chkIndividual_Click(chkIndividual, EventArgs.Empty);
				// Runs the name box's validation handler as if the user had left the box.
				txtName_Validated(txtName, EventArgs.Empty);
				Changed = true;
			}

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			frm.Dispose();
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			// Changed is passed by ref so the address editor can mark the record dirty, and the
			// validation handler is then rerun on the returned text.
			txtAddress.Text = frmAddress.EditAddress(ref Changed, txtAddress.Text);
			txtAddress_Validated(sender, EventArgs.Empty);
		}
		
		private void btnStaffNew_Click(object sender, System.EventArgs e)
		{
			// Opens the new-person form for this member modeless; the personnel grid is not
			// reloaded here.
			frmAddMemberStaff frm = new frmAddMemberStaff(ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnStaffEdit_Click(object sender, System.EventArgs e)
		{
			// Reads the person's Guid from the first selected row's UserData; the edit button is
			// enabled only when at least one row is selected.
			frmAddMemberStaff frm = new frmAddMemberStaff((Guid) fgPersonnel.Rows.Selected[0].UserData);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnStaffDelete_Click(object sender, System.EventArgs e)
		{
			int i;

			// The dialog appears only when ConfirmDeletions is on; when it is off, the condition
			// is true without asking.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these personnel?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				// Each selected person's owner link is cleared and stamped as modified by the
				// user, using the current UTC time, before the rows themselves
				// are deleted.
				for (i = 0; i < fgPersonnel.Rows.Selected.Count; i++)
				{
					// The UTC timestamp is formatted with the invariant culture, e.g.
					// "yyyy-MM-ddTHH:mm:ss", so the SQL text does not depend on local regional
					// settings.
					SQLUtils.ExecuteCmd("UPDATE MemberPersons SET OwnerID = NULL, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + User.UserID + "' WHERE OwnerID = '" + ((Guid) fgPersonnel.Rows.Selected[i].UserData).ToString() + "'");
				}

				// The selected rows are removed from MemberPersons, and the tab handler then
				// reloads the grid.
				Common.DeleteRows(ref fgPersonnel, "MemberPersons");
				tabs_SelectedIndexChanged(btnStaffDelete, EventArgs.Empty);
			}
		}

		private void btnAssignedStaffNew_Click(object sender, System.EventArgs e)
		{
			// Adds a row to the in-memory MemberAssignedStaff table with MemberID set to this
			// member's ID.
			Common.AddDataTableRow(ref fgAssignedStaff, dsMembers.MemberAssignedStaff, "MemberID", ID, "UserID");
		}

		private void btnAssignedStaffDelete_Click(object sender, System.EventArgs e)
		{
			// Because of short-circuit evaluation, DeleteRows runs only after the confirmation
			// passes, and Changed is set only when DeleteRows returns true.
			if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these assigned staff member(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions) && Common.DeleteRows(ref fgAssignedStaff)) Changed = true;
		}

		private void btnAppointmentsNew_Click(object sender, System.EventArgs e)
		{
			// PersonID stays Guid.Empty when the contact is not an individual or when the lookup
			// throws, because the empty catch discards every error, including a failed cast.
			Guid PersonID = Guid.Empty;

			try
			{
				if (chkIndividual.Checked)
					PersonID = (Guid) Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ID.ToString() + "'", con);
			}
			catch { }
			// Opens a new appointment dated today, linked to the individual's person record when
			// one was found.
			frmAddAppointment frm = new frmAddAppointment((string) null, Guid.Empty, false, DateTime.Today, PersonID);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnAppointmentsDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these appointment(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				// After the selected appointments are deleted, the tab is reloaded.
				clsEvolution.DeleteAppointment(ref fgAppointments);
				tabs_SelectedIndexChanged(btnAppointmentsDelete, EventArgs.Empty);
			}
		}

		private void btnAppointmentsEdit_Click(object sender, System.EventArgs e)
		{
			// Edits the appointment whose Guid is in the first selected row's UserData.
			frmAddAppointment frm = new frmAddAppointment((Guid) fgAppointments.Rows.Selected[0].UserData);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnSupportNew_Click(object sender, System.EventArgs e)
		{
			// Opens a new incident linked to this member.
			frmAddIncident frm = new frmAddIncident(this.ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnSupportEdit_Click(object sender, System.EventArgs e)
		{
			frmAddIncident frm = new frmAddIncident(Common.FGID(ref fgSupport));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnSupportDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these incident(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				// Incidents are deleted from the MemberContacts table.
				Common.DeleteRows(ref fgSupport, "MemberContacts");
				tabs_SelectedIndexChanged(sender, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Marks the record changed on every click. Checking the box makes sure one person record
		/// exists: with 0 personnel a blank one is added, with exactly 1 it is kept, and with more
		/// than 1 the user must agree to delete them all before a blank one is added. Unchecking
		/// leaves personnel untouched.
		/// </summary>
		private void chkIndividual_Click(object sender, System.EventArgs e)
		{
			Changed = true;

			if (chkIndividual.Checked)
			{
				int numOfPersonnel = ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '" + ID.ToString() + "'"));

				// If there are no personnel add a new blank personnel record and link to contact
				if(numOfPersonnel == 0) dbPersonal.AddNew(new FieldValuePair("MemberID", this.ID));
				// Check if there are multiple personnel
				else if(numOfPersonnel > 1)
				{
					// Answering No unchecks the box again, so the contact stays a company with its
					// personnel intact.
					if (MessageBox.Show(this,  "There are multiple personnel on this contact. If you choose to make this contact an individual all personnel will be deleted. Are you sure you wish to continue?", "Personnel Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Delete all personnel from this contact
						SQLUtils.ExecuteCmd("DELETE FROM MemberPersons WHERE MemberID = '" + this.ID.ToString() + "'");

						// The replacement blank record is linked to this member so the personal
						// panel has a record to bind to.
						dbPersonal.AddNew(new FieldValuePair("MemberID", this.ID));
					}
					// Cancel check by user
					else chkIndividual.Checked = false;
				}
			}
		}

		private void btnCompetitorsNew_Click(object sender, System.EventArgs e)
		{
			// Adds a row to the in-memory MemberCompetitors table for this member.
			Common.AddDataTableRow(ref fgCompetitors, dsMembers.MemberCompetitors, "MemberID", ID, "CompetitorID");
		}

		private void btnCompetitorsDelete_Click(object sender, System.EventArgs e)
		{
			// Changed takes DeleteRows' result directly, unlike the assigned-staff handler, which
			// only ever sets it to true.
			if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these competitor(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions))
				Changed = Common.DeleteRows(ref fgCompetitors);
		}

		private void btnTasksDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these task(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref fgTasks, "Tasks");
				tabs_SelectedIndexChanged(btnTasksDelete, EventArgs.Empty);
			}
		}

		private void btnTasksEdit_Click(object sender, System.EventArgs e)
		{
			// Opens the task whose ID Common.FGID reads from the tasks grid.
			Form frm = new frmAddTask(Common.FGID(ref fgTasks));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnTasksNew_Click(object sender, EventArgs e)
		{
			Guid PersonID = Guid.Empty;

			try
			{
				if (chkIndividual.Checked)
					PersonID = (Guid) Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ID.ToString() + "'", con);
			}
			catch { }
			Form frm = null;
			// A found person opens a person-based task form; otherwise the task is attached to the
			// member by ID.
			if (PersonID != Guid.Empty) frm = new frmAddTask(frmAddTask.PersonTypes.Member, PersonID);
			else frm = new frmAddTask(true, ID);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnProjectsNew_Click(object sender, System.EventArgs e)
		{
			// Opens the projects form for a new project for this member.
			frmProjects frm = new frmProjects(this.ID);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnProjectsEdit_Click(object sender, System.EventArgs e)
		{
			// Passes a filter string that selects only the chosen project's ID.
			frmProjects frm = new frmProjects("(Projects.ID = '" + Common.FGID(ref fgProjects).ToString() + "')");
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnProjectsDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these project(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref fgProjects, "Projects");
				tabs_SelectedIndexChanged(btnProjectsDelete, EventArgs.Empty);
			}
		}

		private void btnSalesForecastEdit_Click(object sender, System.EventArgs e)
		{
			// Opens the sales forecast form for this member's ID.
			Form frm = new frmAddSalesForecast(this.ID);

			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnEmailEdit_Click(object sender, EventArgs e)
		{
			// Uses the row at Selection.r1, the first row of the selection range, rather than
			// Rows.Selected.
			frmEmailView frm = new frmEmailView((Guid) fgEmail.Rows[fgEmail.Selection.r1].UserData, null);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void fgEmail_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click follows the same enabling rules as the edit button.
			if (btnEmailEdit.Enabled) btnEmailEdit_Click(sender, EventArgs.Empty);
		}

		private void btnEmailReply_Click(object sender, System.EventArgs e)
		{
			// Replying needs an email account on the user; without one, the handler warns and
			// returns.
			if (!User.canEmail)
			{
				MessageBox.Show(this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");
				return;
			}

			Form frm = new frmEmailNew((Guid) fgEmail.Rows[fgEmail.Selection.r1].UserData, frmEmailNew.StateTypes.Reply, null);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnEmailDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these email(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				// Only the email at Selection.r1 is deleted, after which DisplayEmail reloads the
				// list.
				SQLUtils.ExecuteCmd("DELETE FROM Email WHERE ID = '" + ((Guid) fgEmail.Rows[fgEmail.Selection.r1].UserData).ToString() + "'");
				DisplayEmail();
			}
		}

		private void chkIndividual_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The checkbox state drives the name button, the personal panel and the tab caption,
			// "Personal" or "Personnel".
			btnName.Enabled = chkIndividual.Checked;
            pnlPersonal.Visible = chkIndividual.Checked;

            if (chkIndividual.Checked) pnlPersonnel.Text = "Personal";
            else pnlPersonnel.Text = "Personnel";
		}

		private void btnMoveCopyWizard_Click(object sender, EventArgs e)
		{
			// Validates the current record before the move/copy wizard runs; an OK result reruns
			// the search so the list shows the outcome.
			if (!ValidateRecord(tabs.SelectedTab)) return;

			frmWizardMoveCopyMember frm = new frmWizardMoveCopyMember(fgList, MemberType);

			if (frm.ShowDialog(this) == DialogResult.OK)
				btnSearch_Click(sender, EventArgs.Empty); 
		}

		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Marking Enter as handled stops further processing of the key before the search
				// runs.
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		private void btnInvoiceNew_Click(object sender, System.EventArgs e)
		{
			frmAddInvoice frm = new frmAddInvoice(this.ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnLedgerEdit_Click(object sender, System.EventArgs e)
		{
			Form frm = null;

			// The form opened depends on the first selected row's line type. Any type not listed
			// leaves frm null, and nothing opens.
			switch ((ARLineTypes) fgLedger.Rows.Selected[0]["LineType"])
			{
				case ARLineTypes.Invoice:
				case ARLineTypes.IncompleteInvoice:
					frm = new frmAddInvoice(Common.FGID(ref fgLedger));
					break;

				case ARLineTypes.Payment:
				case ARLineTypes.PrePayment:
				case ARLineTypes.Adjustment:
					frm = new frmAddPayment(Common.FGID(ref fgLedger));
					break;

				case ARLineTypes.InvoiceAdjustment:
					frm = new frmAddInvoiceAdjustment(Common.FGID(ref fgLedger));
					break;

				case ARLineTypes.Refund:
					frm = new frmAddRefund(Common.FGID(ref fgLedger));
					break;
			}

			if (frm == null) return;

			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void fgLedger_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			ARLineTypes LineType;
			int Level;
			bool isColError = false;

			// Skips the update while grid redraw is off.
			if (!fgLedger.Redraw) return;

			CellRange NewRange = e.NewRange;
			NewRange.Normalize();

			// With nothing selected, only a new payment is possible, and only with the add-payment
			// permission.
			if (fgLedger.Rows.Selected.Count == 0)
			{
				btnAdjustmentNew.Enabled = false;
				btnLedgerEdit.Enabled = false;
				btnPaymentNew.Enabled = ReturnSecurityPermission("ContactAllowAddPayment");
				btnLedgeDelete.Enabled = false;
				btnRefundNew.Enabled = false;
				return;
			}
			else if (fgLedger.Rows.Selected.Count == 1) 
			{
				btnLedgerEdit.Enabled = true;
				// A refund is enabled only for a single Payment row when the balance is zero and
				// the payment has at least one detail whose payment type has ItemType 1.
				btnRefundNew.Enabled = ((ARLineTypes) fgLedger.Rows.Selected[0]["LineType"] == ARLineTypes.Payment && ConvertEx.ToDouble(txtBalance.Value) == 0
					 && Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType = 1) AND PaymentDetails.ItemID = '" + fgLedger.Rows.Selected[0]["ID"].ToString() + "'", con) > 0);
			}
			else if (fgLedger.Rows.Selected.Count > 1)
			{
				btnLedgerEdit.Enabled = false;
				btnRefundNew.Enabled = false;
			}

			LineType = (ARLineTypes) fgLedger.Rows.Selected[0]["LineType"];
			Level = fgLedger.Rows.Selected[0].Node.Level;

			// Every selected row is compared with the first. Example: one invoice plus one
			// payment, or the same type on different tree levels, sets isColError.
			for (int i = 1; i < fgLedger.Rows.Selected.Count; i++)
				if ((ARLineTypes) fgLedger.Rows.Selected[i]["LineType"] != LineType || Level != fgLedger.Rows.Selected[i].Node.Level)
				{
					isColError = true;
					break;
				}

			// A mixed selection disables payment, adjustment and delete, because no single form or
			// delete rule fits every row.
			if (isColError)
			{
				btnAdjustmentNew.Enabled = false;
				btnPaymentNew.Enabled = false;
				btnLedgeDelete.Enabled = false;
			}
			else switch (LineType)
				{
					case ARLineTypes.Invoice:
						btnPaymentNew.Enabled = ReturnSecurityPermission("ContactAllowAddPayment");
						btnAdjustmentNew.Enabled = ReturnSecurityPermission("ContactAllowAddAdjustment");
						btnLedgeDelete.Enabled = ReturnSecurityPermission("ContactAllowRemoveInvoice");
						break;

					case ARLineTypes.Payment:
					case ARLineTypes.PrePayment:
					case ARLineTypes.Refund:
						btnPaymentNew.Enabled = false;
						btnAdjustmentNew.Enabled = ReturnSecurityPermission("ContactAllowAddAdjustment"); ;
						btnLedgeDelete.Enabled = ReturnSecurityPermission("ContactAllowRemovePayment");
						break;

					case ARLineTypes.Adjustment:
					case ARLineTypes.InvoiceAdjustment:
						btnPaymentNew.Enabled = false;
						btnAdjustmentNew.Enabled = ReturnSecurityPermission("ContactAllowAddAdjustment");
						btnLedgeDelete.Enabled = ReturnSecurityPermission("ContactAllowRemoveAdjustment");
						break;

					case ARLineTypes.IncompleteInvoice:
						btnPaymentNew.Enabled = false;
						btnAdjustmentNew.Enabled = false;
						btnLedgeDelete.Enabled = ReturnSecurityPermission("ContactAllowRemoveInvoice");
						break;
				}
		}

		private void fgLedger_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnLedgerEdit.Enabled) btnLedgerEdit_Click(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Collects the IDs of every selected ledger row into a Guid array for the new-payment
		/// form; with no selection the array is empty.
		/// </summary>
		private void btnPaymentNew_Click(object sender, System.EventArgs e)
		{
			Form frm = null;
			ArrayList IDs = new ArrayList();

			foreach (Row r in fgLedger.Rows.Selected) IDs.Add((Guid) r["ID"]);
			
			frm = new frmAddPayment(this.ID, frmAddPayment.StateTypes.NewPayment, (Guid[]) IDs.ToArray(typeof(Guid)));

			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnAdjustmentNew_Click(object sender, System.EventArgs e)
		{
			Form frm = null;
			ArrayList IDs = new ArrayList();

			// Nothing happens with no selection. Otherwise the adjustment form and its state
			// follow the first row's line type, and types without a case open no form.
			if (fgLedger.Rows.Selected.Count == 0) return;
			foreach (Row r in fgLedger.Rows.Selected) IDs.Add((Guid) r["ID"]);

			switch ((ARLineTypes) fgLedger.Rows.Selected[0]["LineType"])
			{
				case ARLineTypes.Invoice:
					frm = new frmAddInvoiceAdjustment(this.ID, frmAddInvoiceAdjustment.States.NewInvoiceAdjustment, (Guid[]) IDs.ToArray(typeof(Guid)));
					break;

				case ARLineTypes.InvoiceAdjustment:
					frm = new frmAddInvoiceAdjustment(this.ID, frmAddInvoiceAdjustment.States.NewInvoiceAdjustmentAdjustment, (Guid[]) IDs.ToArray(typeof(Guid)));
					break;

				case ARLineTypes.Payment:
					frm = new frmAddPayment(this.ID, frmAddPayment.StateTypes.NewPaymentAdjustment, (Guid[]) IDs.ToArray(typeof(Guid)));
					break;

				case ARLineTypes.Adjustment:
					frm = new frmAddPayment(this.ID, frmAddPayment.StateTypes.NewAdjustmentPaymentAdjustment, (Guid[]) IDs.ToArray(typeof(Guid)));
					break;
			}

			if (frm == null) return;

			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void fgPersonnel_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Every personnel action needs at least one selected row; delete also needs the
			// add/remove-personnel permission.
			btnStaffEdit.Enabled = (fgPersonnel.Rows.Selected.Count > 0);
			btnStaffDelete.Enabled = (fgPersonnel.Rows.Selected.Count > 0) && ReturnSecurityPermission("ContactAllowAddRemovePersonnel");
			btnCopyPersonnel.Enabled = (fgPersonnel.Rows.Selected.Count > 0);
			btnPersonnelAddAppointment.Enabled = (fgPersonnel.Rows.Selected.Count > 0);
			btnPersonnelAddTask.Enabled = (fgPersonnel.Rows.Selected.Count > 0);
			btnPersonnelEmailNew.Enabled = (fgPersonnel.Rows.Selected.Count > 0);
		}

		private void fgPersonnel_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click opens the editor only when the edit button is enabled, so an empty
			// selection does nothing.
			if (this.btnStaffEdit.Enabled) btnStaffEdit_Click(sender, EventArgs.Empty);
		}
	}
}
