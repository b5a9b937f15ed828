/*
 * Fills this staff member's appointment tree grid, maps generic contact permission names onto the
 * member type's own permissions, applies them to the dialog's controls and tabs, saves the person
 * with roles, attributes and communications, and handles the dialog's buttons and grid events.
 * DisplayAppointments is rerun after every appointment dialog that returns OK and after each move
 * or delete, so the grid is rebuilt from the database each time. The row colours and UserData that
 * DisplayAppointments sets are read back by fgAppointments_AfterSelChange to decide which
 * appointment buttons apply. Nearly every enable, read-only and visibility choice passes through
 * ReturnSecurityPermission.
 */
namespace Evolution
{
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmAddMemberStaff : Windows.frmDefaultDialog
    {
        /// <summary>
        /// Rebuilds the grid from scratch: one query fetches every appointment this person attends,
        /// then DataTable.Select splits it in memory into three groups (upcoming booked, planned,
        /// past booked), each under a level-0 header row with level-1 appointment rows beneath.
        /// </summary>
        private void DisplayAppointments()
        {
            // The rebuild drops any selection, so selection-dependent buttons start disabled until
            // AfterSelChange re-enables them.
            btnAppointmentsEdit.Enabled = false;
            btnAppointmentsDelete.Enabled = false;
            btnAppointmentFromPlanned.Enabled = false;
            btnPlannedFromAppointment.Enabled = false;
            btnAppointmentsNew.Enabled = ReturnSecurityPermission("ContactPersonnelAllowAddRemoveAppointment");
            btnPlannedNew.Enabled = ReturnSecurityPermission("ContactPersonnelAllowAddRemoveAppointment");
            // Redraw is off while rows are added and turned back on at the end; Rows.Count = 1
            // keeps only the fixed header row and discards the previous contents.
            fgAppointments.Redraw = false;
            fgAppointments.Rows.Count = 1;
            // Filtering through MemberPersons keeps only appointments this person attends; the
            // left join keeps appointments with no category, which then show an empty
            // CategoryName.
            using (DataTable objTable = Caltanex.SQL.Utils.DataTable(@"SELECT Appointments.ID AS ID, " +
                @"Categories.Name AS CategoryName, " +
                @"Appointments.[Date], " +
                @"Appointments.Booked, " +
                @"Appointments.TimeFrom, " +
                @"Appointments.TimeTo, " +
                @"Appointments.Subject, " +
                @"Appointments.Confirmed " +
                @"FROM Appointments " +
                @"INNER JOIN AppointmentMemberStaffAttendees ON Appointments.ID = AppointmentMemberStaffAttendees.AppointmentID " +
                @"INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID " +
                @"LEFT OUTER JOIN Categories ON Appointments.CategoryID = Categories.ID " +
                @"WHERE MemberPersons.ID = '" + ID + @"'", con))
            {
                DataRow[] objRows;
                int i;

                // Upcoming booked appointments include today because of >=, newest date first and
                // then by start time; the date is compared as a yyyy-MM-dd string.
                objRows = objTable.Select(@"Booked = 1 AND Date >= '" + System.DateTime.Today.ToString(@"yyyy-MM-dd") + @"'", @"Date DESC, TimeFrom");
                if(objRows.Length > 0)
                {
                    // Header row carries only a caption and no UserData, which is how later
                    // handlers tell it apart from an appointment row.
                    fgAppointments.AddItem(@"Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkRed;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;
    
                    for(i = 0; i < objRows.Length; i++)
                    {
                        // Tab-separated values fill consecutive columns: category, date, start,
                        // end, confirmed, subject and a trailing booked flag of 1 that
                        // AfterSelChange reads back through the Booked column. Start and end are
                        // converted from UTC to local time before formatting, so a 9:05 local
                        // start shows as "9:05 AM".
                        fgAppointments.AddItem(objRows[i][@"CategoryName"].ToString() + "\t" + 
                            Caltanex.ConvertEx.ToDate(objRows[i][@"Date"]).ToString(@"MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(objRows[i][@"TimeFrom"]).ToString(@"h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(objRows[i][@"TimeTo"]).ToString(@"h:mm tt") + "\t" +
                            objRows[i][@"Confirmed"].ToString() + "\t" +
                            objRows[i][@"Subject"].ToString() + "\t1");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkRed;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        // UserData holds the appointment ID that edit, delete and move handlers
                        // cast or pass on.
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = objRows[i][@"ID"];
                    }

                }
                
                // Planned appointments are every unbooked row regardless of date, with no sort
                // order given.
                objRows = objTable.Select(@"Booked = 0");
                if(objRows.Length > 0)
                {
                    fgAppointments.AddItem(@"Planned Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkBlue;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;

                    for(i = 0; i < objRows.Length; i++)
                    {
                        // The four tabs after the date leave start, end and confirmed blank, so
                        // the subject still lands in its own column; the trailing 0 marks the row
                        // as unbooked.
                        fgAppointments.AddItem(objRows[i][@"CategoryName"].ToString() + "\t" + 
                            Caltanex.ConvertEx.ToDate(objRows[i][@"Date"]).ToString(@"MMM/dd/yy") + "\t\t\t\t" + 
                            objRows[i][@"Subject"].ToString() + "\t0");

                        // DarkBlue separates planned rows from upcoming (DarkRed) and history
                        // (Black); AfterSelChange compares these colours.
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkBlue;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = objRows[i][@"ID"];
                    }

                }
            
                // Past booked appointments (before today) form the history group, again newest
                // first.
                objRows = objTable.Select(@"Booked = 1 AND Date < '" + System.DateTime.Today.ToString(@"yyyy-MM-dd") + @"'", @"Date DESC, TimeFrom");
                if(objRows.Length > 0)
                {
                    fgAppointments.AddItem(@"History");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;

                    for(i = 0; i < objRows.Length; i++)
                    {
                        fgAppointments.AddItem(objRows[i][@"CategoryName"].ToString() + "\t" + 
                            Caltanex.ConvertEx.ToDate(objRows[i][@"Date"]).ToString(@"MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(objRows[i][@"TimeFrom"]).ToString(@"h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(objRows[i][@"TimeTo"]).ToString(@"h:mm tt") + "\t" +
                            objRows[i][@"Confirmed"].ToString() + "\t" +
                            objRows[i][@"Subject"].ToString() + "\t1");

                        // Black marks history rows, which AfterSelChange excludes from delete and
                        // from moving to planned.
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = objRows[i][@"ID"];
                    }

                }
            }
            
            // Columns are sized once after all rows exist, then painting resumes.
            fgAppointments.AutoSizeCols();
            fgAppointments.Redraw = true;
        }

        /// <summary>
        /// Turns a generic permission name into the member type's own. A leading "Contact" (checked
        /// case-insensitively, exactly 7 characters) is removed and the type name prefixed, so
        /// "ContactPersonnelAllowAddRemoveAppointment" for a customer becomes
        /// "CustomerPersonnelAllowAddRemoveAppointment". Names without the prefix are still
        /// prefixed: "Appointments" becomes "CustomerAppointments". Coordinators get true without
        /// any lookup; a type not listed keeps the stripped name.
        /// </summary>
        protected override bool ReturnSecurityPermission(string ItemName)
        {
            if(ItemName.ToUpper().StartsWith(@"CONTACT"))
                ItemName = ItemName.Remove(0, 7);

            switch(MemberType)
            {
                case (int)Common.MemberType.Supplier:
                    ItemName = @"Supplier" + ItemName;
                    break;
                    
                case (int)Common.MemberType.Manufacturer:
                    ItemName = @"Manufacturer" + ItemName;
                    break;
                    
                case (int)Common.MemberType.Dealer:
                    ItemName = @"Dealer" + ItemName;
                    break;
                    
                case (int)Common.MemberType.Customer:
                    ItemName = @"Customer" + ItemName;
                    break;
                    
                case (int)Common.MemberType.Lead:
                    ItemName = @"Lead" + ItemName;
                    break;
                    
                case (int)Common.MemberType.GlobalContact:
                    ItemName = @"GlobalContact" + ItemName;
                    break;
                    
                case (int)Common.MemberType.Coordinator:
                    return true;

                case (int)Common.MemberType.Enquiry:
                    ItemName = "Enquiry" + ItemName;
                    break;
                    
            }

            return Common.ReturnSecurityPermission(ItemName);
        }

        protected override void SetSecurity(bool FirstRun)
        {
            // Without view permission the whole web-login block is hidden; with it, the fields are
            // editable only with change permission.
            if(ReturnSecurityPermission("ContactPersonnelAllowViewWebSecurity"))
            {
                lblWebSiteSettings.Enabled = ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                txtWebLogin.ReadOnly = !ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                txtWebPassword.ReadOnly = !ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                cboWebAccessTypes.ReadOnly = !ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
                btnWebAccessTypeNew.Enabled = ReturnSecurityPermission("ContactPersonnelAllowChangeWebSecurity");
            }
            else
            {
                lblWebSiteSettings.Visible = false;
                txtWebLogin.Visible = false;
                txtWebPassword.Visible = false;
                cboWebAccessTypes.Visible = false;
                btnWebAccessTypeNew.Visible = false;
                btnCopyWeb.Visible = false;
            }
            
            // Direct address typing is blocked by making both address boxes read-only; the address
            // buttons are left as they are.
            if(!ReturnSecurityPermission("ContactAllowDirectAddress"))
            {
                txtAddress.ReadOnly = true;
                txtHomeAddress.ReadOnly = true;
            }
            
            pbAttributes.Enabled = ReturnSecurityPermission("ContactPersonnelAllowChangeCustomData");
            clbCommunications.Enabled = ReturnSecurityPermission("ContactPersonnelAllowChangeCommunications");
            fgRoles.AllowEditing = ReturnSecurityPermission("ContactPersonnelAllowChangeRoles");
            // "Options" is checked directly, without the member-type prefix, and runs after the
            // web block so it overrides the earlier enabling of btnWebAccessTypeNew.
            if(!Common.ReturnSecurityPermission("Options"))
            {
                btnRoleNew.Enabled = false;
                btnWebAccessTypeNew.Enabled = false;
            }

            btnProductAdd.Enabled = Common.ReturnSecurityPermission("ProductsOnLoan");

            //Tabs!!!
            if(!ReturnSecurityPermission("ContactPersonnelAllowViewCustomData"))
                tabs.TabPages.Remove(pnlCustom);
            // Tabs the user may not view are removed outright rather than disabled.
            if(!ReturnSecurityPermission("ContactPersonnelAllowViewAppointments"))
                tabs.TabPages.Remove(pnlAppointments);
            if(!ReturnSecurityPermission("ContactPersonnelAllowViewRolesCommunications"))
                tabs.TabPages.Remove(pnlRolesCommunications);

            btnRolesAdd.Enabled = ReturnSecurityPermission("ContactPersonnelAllowAddRemoveRoles");
            btnRolesDelete.Enabled = ReturnSecurityPermission("ContactPersonnelAllowAddRemoveRoles");
        }

        /// <summary>
        /// Saves the person when it has changed: the record, its roles, its attributes and the communications
        /// ticked. A name is required. Nothing to save lets the dialog close.
        /// </summary>
        protected override bool ValidateRecord()
        {
            // A false base result counts as nothing to save: Changed is cleared and true returned
            // so the dialog can close.
            if (!base.ValidateRecord())
            {
                Changed = false;
                return true;
            }
            // A name of only spaces counts as empty.
            if (txtName.Text.Trim() == string.Empty)
            {
                errorProvider.SetError(txtName, "You must enter a valid Name.");
                return false;
            }
            errorProvider.SetError(txtName, "");
            // The person is saved before roles and attributes, so the ID those child rows need is
            // in place first.
            if (!UpdateRecord())
                return false;
            // Changed is reset before the child saves; the final return reads it again, so any of
            // them that marks the form changed makes the save report false.
            Changed = false;
            UpdateTable(daMemberPersonRoles, dsAddMemberStaff.MemberPersonRoles, "Roles", "ID");
            // Attributes added before the person was saved carry no MemberPersonID.
            foreach (DataRow dr in dsAddMemberStaff.MemberPersonCustomData.Rows)
                if (dr.RowState != DataRowState.Deleted && Validation.Null(dr["MemberPersonID"]))
                    dr["MemberPersonID"] = ID;
            UpdateTable(daCustomData, dsAddMemberStaff.MemberPersonCustomData, "Attributes", "ID");
            Common.SaveCheckedListBox(ref clbCommunications, "MemberPersonCommunications", "CommunicationID", "MemberPersonID", ID);
            return !Changed;
        }

	    /// <summary>
	    /// Runs after the base load so the dialog always opens on the General tab.
	    /// </summary>
	    protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            tabs.SelectedTab = pnlGeneral;
        }

        /// <summary>
        /// The form is changed only when the name editor returns OK; the dialog form is disposed
        /// either way because ShowDialog does not dispose it.
        /// </summary>
        private void btnName_Click(object sender, System.EventArgs e)
        {
            Evolution.Windows.frmName objNameForm = new Evolution.Windows.frmName(txtName.Text);
    
            if(objNameForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txtName.Text = objNameForm.FullName;
                Change();		
            }
    
            objNameForm.Dispose();	
        }
        
        private void btnAddress_Click(object sender, System.EventArgs e)
        {
            // Changed is passed by reference so the address editor can flag the form itself; its
            // return value replaces the text.
            txtAddress.Text = Windows.frmAddress.EditAddress(ref Changed, txtAddress.Text);
        }
        
        private void btnHomeAddress_Click(object sender, System.EventArgs e)
        {
            txtHomeAddress.Text = Windows.frmAddress.EditAddress(ref Changed, txtHomeAddress.Text);
        }

        /// <summary>
        /// An empty field or an address GetWebAddress rejects does nothing; otherwise the address
        /// is started as a process.
        /// </summary>
        private void btnWWW_Click(object sender, System.EventArgs e)
        {
            if(txtWWW.Text != @"")
            {
                Uri objUri = GetWebAddress(txtWWW.Text);
                if(objUri == null)
                    return;

                Process proc = new Process();
                proc.StartInfo.FileName = objUri.AbsoluteUri;
                proc.Start();
            }
        }

        private static Uri GetWebAddress(string Address)
        {
            Uri objUri;
            string strAddress = Address.Trim();

            if(!Uri.TryCreate(strAddress, UriKind.Absolute, out objUri) || (objUri.Scheme != Uri.UriSchemeHttp && objUri.Scheme != Uri.UriSchemeHttps))
            {
                if(!Uri.TryCreate(@"http://" + strAddress, UriKind.Absolute, out objUri))
                    return null;
            }

            if(objUri.Scheme != Uri.UriSchemeHttp && objUri.Scheme != Uri.UriSchemeHttps)
                return null;

            return objUri;
        }
        
        private void btnEmail_Click(object sender, System.EventArgs e)
        {
            // Sending needs a configured email account; with one, a non-empty address opens a
            // modeless email window under the same MDI parent.
            if(User.canEmail == false)
            {
                MessageBox.Show(this, @"You must have an email account set up to perform this action." + "\n" + @"Please set up an email account on the Employees window or contact an Administrator for assistance.", @"Warning: No Email Account");
            }else
            {
                if(txtEmailAddress.Text != @"")
                {
                    Evolution.frmEmailNew frmEmail = new Evolution.frmEmailNew(txtEmailAddress.Text.ToString(), null, null);
                    frmEmail.MdiParent = this.MdiParent;
                    frmEmail.Show();
                }
            }
        }
        
        /// <summary>
        /// After the options page closes, the role list is reloaded so roles added there appear in
        /// the combo.
        /// </summary>
        private void btnRoleNew_Click(object sender, System.EventArgs e)
        {
            frmOptions frmRole = null;
            frmRole = new frmOptions(@"Contacts\Contact Personnel\Roles");
            frmRole.ShowDialog(this);
            Common.FillDropDownList(ref cboRole, @"Roles", @"ID", @"Name");						
        }
        
        private void btnWebAccessTypeNew_Click(object sender, System.EventArgs e)
        {
            frmOptions frmWebAccessTypes = null;
            frmWebAccessTypes = new frmOptions(@"Contacts\Contact Personnel\Web Access Security");
            frmWebAccessTypes.ShowDialog(this);
            Common.FillDropDownList(ref cboWebAccessTypes, @"WebAccessTypes", @"ID", @"Name");						
        }
        
        private void btnCopyWeb_Click(object sender, System.EventArgs e)
        {
            // The true argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(@"Username: " + txtWebLogin.Text + "\r\n" + @"Password: " + txtWebPassword.Text, true);
        }
        
        private void btnPlannedNew_Click(object sender, System.EventArgs e)
        {
            // The grid is refreshed only when the dialog returns OK; Select(true, true) runs
            // whatever the result.
            frmAddAppointment frmNewForm = new frmAddAppointment(ID, System.Guid.Empty, false);
    
            if(frmNewForm.ShowDialog(this) == DialogResult.OK)
                DisplayAppointments();
                
            Select(true, true);
        }
        
        /// <summary>
        /// Decides which appointment buttons apply to the current selection, using row colour as
        /// the group, UserData as the appointment marker and the Booked column as the booked flag.
        /// </summary>
        private void fgAppointments_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            int i = 0;
            bool mixed = true;
            Color objColor = Color.Empty;
    
            // Color.Empty marks "no colour seen yet"; the flag stays true only while every
            // selected row shares the first row's colour, and one differing row clears it.
            for(i = 0; i < fgAppointments.Rows.Selected.Count; i++)
            {
                if(objColor == Color.Empty)
                    objColor = fgAppointments.Rows.Selected[i].Style.ForeColor;
                else if(objColor != fgAppointments.Rows.Selected[i].Style.ForeColor)
                {
                    mixed = false;
                    break;
                }
            }
    
            // Delete needs all selected rows in one group, a first row that is an appointment and
            // not history, plus the add/remove permission.
            btnAppointmentsDelete.Enabled = (fgAppointments.Rows.Selected.Count > 0 && (fgAppointments.Rows.Selected[0].UserData != null) && mixed && (fgAppointments.Rows.Selected[0].Style.ForeColor != Color.Black) && ReturnSecurityPermission(@"ContactPersonnelAllowAddRemoveAppointment"));
            // Edit needs exactly one appointment row; "Appointments" is prefixed by
            // ReturnSecurityPermission with the member type.
            btnAppointmentsEdit.Enabled = ((fgAppointments.Rows.Selected.Count == 1) && (fgAppointments.Rows.Selected[0].UserData != null) && ReturnSecurityPermission(@"Appointments"));
            
            // Booking from planned applies only to a single unbooked row; moving back to planned
            // only to a single booked row outside history.
            btnAppointmentFromPlanned.Enabled = ((fgAppointments.Rows.Selected.Count == 1) && (fgAppointments.Rows.Selected[0].UserData != null) && (Caltanex.ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, @"Booked"]) == false) && ReturnSecurityPermission(@"Appointments"));
            btnPlannedFromAppointment.Enabled = ((fgAppointments.Rows.Selected.Count == 1) && (fgAppointments.Rows.Selected[0].UserData != null) && (fgAppointments.Rows.Selected[0].Style.ForeColor != Color.Black) && (Caltanex.ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, @"Booked"])) && ReturnSecurityPermission(@"ContactPersonnelAllowMoveToPlanned"));
        }
        
        private void fgAppointments_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-click reuses the Edit button's enabled state, so it follows the same
            // selection and permission rules.
            if((fgAppointments.Rows.Selected.Count == 1)
              && (btnAppointmentsEdit.Enabled))
                btnAppointmentsEdit_Click(sender, EventArgs.Empty);
        }            
        
        /// <summary>
        /// A history entry is written before the appointment changes; the appointment then becomes
        /// unbooked, status 0, dated 15 days from today (day 1 becomes day 16).
        /// </summary>
        private void btnPlannedFromAppointment_Click(object sender, System.EventArgs e)
        {
            //First log this!!
            SQLUtils.ExecuteCmd(@"INSERT INTO History (ItemID, UserID, Description, ModifiedByID) VALUES ('" + fgAppointments.Rows.Selected[0].UserData.ToString() + @"', '" + User.UserID + @"', 'Appointment was moved to planned.', '" + User.UserID + @"')");
            SQLUtils.ExecuteCmd(@"UPDATE Appointments SET Status = 0, [Date] = '" + System.DateTime.Today.AddDays(15).ToString(@"yyyy-MM-dd") + @"', Booked = 0, ModifiedByID = '" + User.UserID + @"' WHERE ID = '" + fgAppointments.Rows.Selected[0].UserData.ToString() + @"'");
    
            DisplayAppointments();
        }
        
        private void btnAppointmentFromPlanned_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only with one appointment row selected, so UserData holds the
            // Guid cast here.
            frmAddAppointment frmNewForm = new frmAddAppointment((Guid)(fgAppointments.Rows.Selected[0]).UserData, true);
            if(frmNewForm.ShowDialog(this) == DialogResult.OK)
            {
                Select(true, true);
                DisplayAppointments();
            }
        }
        
        private void btnAppointmentsNew_Click(object sender, System.EventArgs e)
        {
            // The new appointment starts on today's date with this person's ID passed in.
            frmAddAppointment frmNewForm = new frmAddAppointment(null, System.Guid.Empty, false, System.DateTime.Today, ID);
            if(frmNewForm.ShowDialog(this) == DialogResult.OK)
            {
                Select(true, true);
                DisplayAppointments();
            }
        }

        private void btnAppointmentsDelete_Click(object sender, System.EventArgs e)
        {
            // && binds before ||, so with ConfirmDeletions off the selected appointments are
            // deleted without asking; with it on, only on Yes.
            if(User.ConfirmDeletions && MessageBox.Show(this, @"Are you sure you wish to delete these appointment(s)?", @"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || User.ConfirmDeletions == false)
            {
                // DeleteAppointment takes the grid by reference and works from its selection
                // before the grid is rebuilt.
                clsEvolution.DeleteAppointment(ref fgAppointments);
                DisplayAppointments();
            }
        }

        private void btnAppointmentsEdit_Click(object sender, System.EventArgs e)
        {
            Form frmNewForm = new frmAddAppointment((Guid)(fgAppointments.Rows.Selected[0]).UserData);
            if(frmNewForm.ShowDialog(this) == DialogResult.OK)
            {
                Select(true, true);
                DisplayAppointments();
            }
        }

        private void btnRolesAdd_Click(object sender, System.EventArgs e)
        {
            // The new role row belongs to this person and is written by UpdateTable when the
            // record is saved.
            Common.AddDataTableRow(ref fgRoles, dsAddMemberStaff.MemberPersonRoles, @"MemberPersonID", ID, @"RoleID");
        }
        
        private void btnRolesDelete_Click(object sender, System.EventArgs e)
        {
    
            // Short-circuiting means rows are deleted only after confirmation or with
            // confirmations off, and the form is marked changed only when DeleteRows reports true.
            if(((User.ConfirmDeletions && MessageBox.Show(this, @"Are you sure you wish to delete these role(s)?", @"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false) && Common.DeleteRows(ref fgRoles))
                Change();

        }
        
        private void fgRoles_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Delete needs at least one selected role and the add/remove permission.
            btnRolesDelete.Enabled = (fgRoles.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactPersonnelAllowAddRemoveRoles"));
        }

        /// <summary>
        /// Shared handler: any finished grid cell edit marks the form changed.
        /// </summary>
        private void fg_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            Change();
        }

        /// <summary>
        /// Any attribute value edited in the property box marks the form changed.
        /// </summary>
        private void pbAttributes_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            Change();
        }

        private void btnHomeEmail_Click(object sender, System.EventArgs e)
        {
            // A non-empty home address opens a modeless email window under the same MDI parent.
            if(txtHomeEmail.Text != @"")
            {
                Evolution.frmEmailNew frmEmail = new Evolution.frmEmailNew(txtHomeEmail.Text.ToString(), null, null);
                frmEmail.MdiParent = this.MdiParent;
                frmEmail.Show();
            }
        }
    }
}
