/*
 * Event handlers for the members window that react to selection changes, double-clicks and button
 * presses on its grids. Selection-change handlers decide which edit, delete and convert buttons
 * are enabled, based on the selection count, row data and security permissions. Double-click
 * handlers use those enabled states to decide whether to forward to the edit handlers. The payable
 * and ledger delete handlers first check the selected rows for child rows and for posted-date
 * permissions. They then confirm when the user's setting asks for it, queue DELETE statements on
 * one transaction over the shared connection con, remove the grid rows and commit. Other handlers
 * open MDI child or modal forms, write History rows, or refresh the current tab or search.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;

using SqlCommand = System.Data.SqlClient.SqlCommand;
using SqlConnection = System.Data.SqlClient.SqlConnection;
using SqlDataAdapter = System.Data.SqlClient.SqlDataAdapter;

namespace Evolution {
    /// <summary>
    /// Summary description for frmMembers.
    /// </summary>
    public partial class frmMembers : Evolution.Windows.frmDefaultForm {

        /// <summary>
        /// Opens the editor that matches the line type of the first selected payable row, passing
        /// the ID that Common.FGID reads from fgAP. At least one row must be selected, because
        /// Selected[0] is read directly.
        /// </summary>
        private void btnAPEdit_Click(object sender, EventArgs e) {
            Form frm = null;

            // The LineType cell is cast to APLineTypes. Bills and incomplete bills open the bill
            // form. Payments, prepayments and both payment adjustment kinds open the payment form.
            // Both bill adjustment kinds open the bill adjustment form.
            switch((APLineTypes)fgAP.Rows.Selected[0]["LineType"]) {
                case APLineTypes.Bill:
                case APLineTypes.IncompleteBill:
                    frm = new frmAddMemberBill(Common.FGID(ref fgAP));
                    break;
                case APLineTypes.Payment:
                case APLineTypes.PrePayment:
                case APLineTypes.PaymentAdjustment:
                case APLineTypes.PaymentAdjustmentAdjustment:
                    frm = new frmAddAPPayment(Common.FGID(ref fgAP));
                    break;
                case APLineTypes.BillAdjustment:
                case APLineTypes.BillAdjustmentAdjustment:
                    frm = new frmAddBillAdjustment(Common.FGID(ref fgAP));
                    break;
            }

            // A line type not listed in the switch leaves frm null, so nothing opens.
            if (frm == null) return;

            // The form is parented to this window's MDI parent and shown modelessly, so the
            // handler returns at once.
            frm.MdiParent = MdiParent;
            frm.Show();
        }

        private void btnAPDelete_Click(object sender, System.EventArgs e) {
            // This validation pass finishes before any command is queued, so the first failing row
            // cancels the whole delete and nothing is removed.
            foreach(Row row in fgAP.Rows.Selected) {
                // Rows whose tree node has children are refused, so the user must delete the
                // children first.
                if(row.Node.Children > 0) {
                    MessageBox.Show(this, @"One or more of the items that you have selected has child items associated with it. Please delete these child items before continuing.");
                    return;
                }

                // Only the date parts are compared. If LocalDate is the 10th, a row dated the 10th
                // or later needs the ContactAPAllowPaymentRemoveIfPosted permission, while a row
                // dated the 9th passes without it.
                if(ConvertEx.ToDate(row["DateOfPayment"]).Date >= SQLUtils.LocalDate.Date) {
                    if (!ReturnSecurityPermission("ContactAPAllowPaymentRemoveIfPosted")) {
                        MessageBox.Show(this, "One or more payments or bills that you have selected to delete have already been posted.\r\nYou do not have permission to delete posted transactions. Please see your sys admin if you believe that this message is in error.");
                        return;
                    }
                }
            }

            //delete confirmation
            if ((User.ConfirmDeletions == true && MessageBox.Show(this, "Are you sure you wish to delete these payment(s) and/or Bill(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false)) {
                // Each selected ID gets a DELETE on both Payments and MemberBills, so the row is
                // removed from whichever table holds that ID. The grid row is removed as soon as
                // its commands are queued.
                using (SQLTransactionEx transaction = new SQLTransactionEx(con)) {
                    foreach(Row row in fgAP.Rows.Selected) {
                        transaction.AddCommand("DELETE FROM Payments WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(row["ID"]) + "'");
                        transaction.AddCommand("DELETE FROM MemberBills WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(row["ID"]) + "'");
                        fgAP.RemoveItem(row.Index);
                    }

                    // Commit is called once, after every selected row has been queued, so all the
                    // statements go through the same transaction object.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The wait cursor covers building the mail merge wizard, which receives the current
        /// MemberResults table and the flag false.
        /// </summary>
        private void mnuToolsMailMergeWizard_Click(object sender, System.EventArgs e) {
            Cursor = Cursors.WaitCursor;
            frmWizardMailMerge frmMail = new frmWizardMailMerge(dsMembers.MemberResults, false);
            frmMail.MdiParent = MdiParent;
            frmMail.MdiParent = MdiParent;
            frmMail.Show();
            Cursor = Cursors.Default;
        }

        private void mnuToolsMassEmailWizard_Click(object sender, System.EventArgs e) {
            Cursor = Cursors.WaitCursor;
            // Counts the UserEmailSettings rows for the current user. A count of zero shows a
            // warning instead of opening the wizard.
            if (Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM UserEmailSettings WHERE UserID = '" + (Guid)User.UserID + "'")) == 0) {
                MessageBox.Show(this, "You must have an email account set up to perform a Mass Emailing.\nPlease set up an email on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");
            } else {
                frmWizardMassEmail frmEmail = new frmWizardMassEmail(dsMembers.MemberResults, frmWizardMassEmail.ResultsType.Members);
                frmEmail.MdiParent = MdiParent;
                frmEmail.MdiParent = MdiParent;
                frmEmail.Show();
            }
            // The cursor is reset on both branches, whether the wizard opened or the warning was
            // shown.
            Cursor = Cursors.Default;
        }

        private void btnProductNew_Click(object sender, System.EventArgs e) {
            frmAddMemberProduct frmAdd = new frmAddMemberProduct(ID, true, true);
            if (frmAdd.ShowDialog(this) == DialogResult.OK) {
                dsMembers.MemberProductsInterested.Clear();
                daProductsInterested.SelectCommand.Parameters["@MemberID"].Value = ID;
                daProductsInterested.Fill(dsMembers.MemberProductsInterested);
            }

            // This runs whether or not the dialog was accepted.
            Select(true, true);
        }

        private void btnProductDelete_Click(object sender, System.EventArgs e) {
            // When ConfirmDeletions is false the delete runs without asking. When it is true, only
            // a Yes answer proceeds.
            if ((User.ConfirmDeletions == true && MessageBox.Show(this, "Are you sure you wish to delete these product(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false)) {
                Common.DeleteRows(ref fgProducts, "MemberProducts");
                // Re-runs the tab change handler, the same call this file uses elsewhere to
                // refresh after a change.
                tabs_SelectedIndexChanged(btnProductDelete, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Validates every selected ledger row before anything is deleted. Any failing row returns
        /// before the confirmation or the transaction.
        /// </summary>
        private void btnLedgeDelete_Click(object sender, EventArgs e) {
            // Check for children
            for(int i = 0; i < fgLedger.Rows.Selected.Count; i++) {
                // A row with child nodes blocks the delete, so children must be removed first.
                if(fgLedger.Rows.Selected[i].Node.Children > 0) {
                    MessageBox.Show(this, @"One or more of the items that you have selected to delete still has child items on it. Please delete those before deleting this item.");
                    return;
                }

                // Each line type checks its own permission, and the date is read only when that
                // permission is missing. IncompleteInvoice and any unlisted type pass with no
                // check.
                switch((ARLineTypes)fgLedger.Rows.Selected[i]["LineType"]) {
                    case ARLineTypes.Invoice:
                        if(!ReturnSecurityPermission("ContactAllowInvoiceRemoveIfPosted")) {
                            // The row date keeps its time part and is compared with today at
                            // midnight, so any time today counts as posted.
                            if(ConvertEx.ToDate(fgLedger.Rows.Selected[i]["Date"]) >= SQLUtils.LocalDate.Date) {
                                MessageBox.Show(this, "One or more of the invoice(s) that you have selected has already been posted.  You do not have permission to delete posted items.\r\nIf you believe that you are receiving this message in error, please contact your sys admin.");
                                return;
                            }
                        }
                        break;
                    case ARLineTypes.Payment:
                    case ARLineTypes.PrePayment:
                    case ARLineTypes.Refund:
                        if(!ReturnSecurityPermission("ContactAllowPaymentRemoveIfPosted")) {
                            if(ConvertEx.ToDate(fgLedger.Rows.Selected[i]["Date"]) >= SQLUtils.LocalDate.Date) {
                                MessageBox.Show(this, "One or more of the payments(s) that you have selected has already been posted.  You do not have permission to delete posted items.\r\nIf you believe that you are receiving this message in error, please contact your sys admin.");
                                return;
                            }
                        }
                        break;
                    case ARLineTypes.Adjustment:
                    case ARLineTypes.InvoiceAdjustment:
                        if(!ReturnSecurityPermission("ContactAllowAdjustmentRemoveIfPosted")) {
                            if(ConvertEx.ToDate(fgLedger.Rows.Selected[i]["Date"]) >= SQLUtils.LocalDate.Date) {
                                MessageBox.Show(this, "One or more of the adjustments(s) that you have selected has already been posted.  You do not have permission to delete posted items.\r\nIf you believe that you are receiving this message in error, please contact your sys admin.");
                                return;
                            }
                        }
                        break;
                }

            }

            //delete confirmation
            if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these items(s)?\r\nNote: If any of these items have already been posted, this will affect the reports from those days. Please re-run these reports at yoru earliest convenience.",
                "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                | (!User.ConfirmDeletions)) {
                //build the sql delete queries
                using(SQLTransactionEx transaction = new SQLTransactionEx(con)) {
                    // Invoices and incomplete invoices are deleted from Invoices. Payments,
                    // prepayments, refunds and both adjustment kinds are deleted from Payments.
                    // Any other type gets no command, but its grid row is still removed below.
                    foreach(Row row in fgLedger.Rows.Selected) {
                        switch((ARLineTypes)row["LineType"]) {
                            case ARLineTypes.Invoice:
                            case ARLineTypes.IncompleteInvoice:
                                transaction.AddCommand("DELETE FROM Invoices WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(row["ID"]) + "'");
                                break;
                            case ARLineTypes.Payment:
                            case ARLineTypes.PrePayment:
                            case ARLineTypes.Refund:
                            case ARLineTypes.Adjustment:
                            case ARLineTypes.InvoiceAdjustment:
                                transaction.AddCommand("DELETE FROM Payments WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(row["ID"]) + "'");
                                break;
                        }

                        fgLedger.RemoveItem(row.Index);
                    }

                    // All queued statements are committed together, after the grid rows have been
                    // removed.
                    transaction.Commit();
                }
            }
        }

        private void btnPlannedNew_Click(object sender, System.EventArgs e) {
            // Guid.Empty for both ID arguments opens the appointment form with no existing record.
            frmAddAppointment frmAppoint = new frmAddAppointment(Guid.Empty, Guid.Empty, false);
            frmAppoint.MdiParent = MdiParent;
            frmAppoint.Show();
        }

        /// <summary>
        /// Recomputes the four appointment buttons from the current selection. The loop first
        /// checks whether all selected rows share one text colour.
        /// </summary>
        private void fgAppointments_AfterSelChange(object sender, RangeEventArgs e) {
            bool sameType = true;
            Color foreColor = Color.Empty;
            for(int i = 0; i < fgAppointments.Rows.Selected.Count; i++) {
                // The first colour that is not Empty becomes the reference, and any later row with
                // a different ForeColor clears sameType. For example, Red, Red, Blue gives false.
                if(foreColor == Color.Empty) {
                    foreColor = fgAppointments.Rows.Selected[i].Style.ForeColor;
                } else {
                    if(foreColor != fgAppointments.Rows.Selected[i].Style.ForeColor) {
                        sameType = false;
                        break;
                    }
                }
            }

            // Delete needs at least one row, UserData on the first row, one shared colour, a first
            // row that is not black, and the add/remove appointments permission.
            btnAppointmentsDelete.Enabled = fgAppointments.Rows.Selected.Count > 0
                                         && fgAppointments.Rows.Selected[0].UserData != null
                                         && sameType != false
                                         && fgAppointments.Rows.Selected[0].Style.ForeColor != Color.Black
                                         && ReturnSecurityPermission("ContactAllowAddRemoveAppointments");
            // Edit needs exactly one row with UserData and the Appointments permission.
            btnAppointmentsEdit.Enabled = fgAppointments.Rows.Selected.Count == 1
                                       && fgAppointments.Rows.Selected[0].UserData != null
                                       && ReturnSecurityPermission("Appointments");
            // Converting a planned item into an appointment needs one row whose Booked cell is
            // false.
            btnAppointmentFromPlanned.Enabled = fgAppointments.Rows.Selected.Count == 1 && fgAppointments.Rows.Selected[0].UserData != null
                                             && !ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, "Booked"])
                                             && ReturnSecurityPermission("Appointments");
            // Moving back to planned needs one booked, non-black row plus both the Appointments
            // and ContactAllowMoveToPlanned permissions.
            btnPlannedFromAppointment.Enabled = fgAppointments.Rows.Selected.Count == 1 && fgAppointments.Rows.Selected[0].UserData != null
                                              && fgAppointments.Rows.Selected[0].Style.ForeColor != Color.Black
                                              && ConvertEx.ToBool(fgAppointments[fgAppointments.Rows.Selected[0].Index, "Booked"])
                                              && ReturnSecurityPermission("Appointments")
                                              && ReturnSecurityPermission("ContactAllowMoveToPlanned");
        }

        private void fgAppointments_DoubleClick(object sender, EventArgs e) {
            // Forwards only when exactly one row is selected and the edit button is enabled, so
            // the double-click follows the same permission rules as the button.
            if(fgAppointments.Rows.Selected.Count == 1 && btnAppointmentsEdit.Enabled) {
                btnAppointmentsEdit_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes a History row for the selected appointment ID from UserData, then resets the
        /// appointment. The History row is written before the update.
        /// </summary>
        private void btnPlannedFromAppointment_Click(object sender, EventArgs e) {
            //add history item
            SQLUtils.ExecuteCmd("INSERT INTO History (ItemID, UserID, Description, ModifiedByID) VALUES ('" + Caltanex.SQL.Utils.SQLSafeString(fgAppointments.Rows.Selected[0].UserData.ToString()) + "', '" + (Guid)User.UserID + "', 'Appointment was moved to planned.', '" + (Guid)User.UserID + "')");
            //change status
            SQLUtils.ExecuteCmd("UPDATE Appointments SET Status = 0, [Date] = '" + DateTime.Today.AddDays(15).ToString("yyyy-MM-dd") + "', Booked = 0, Modified = '" + DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', ModifiedByID = '" + (Guid)User.UserID + "' WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(fgAppointments.Rows.Selected[0].UserData.ToString()) + "'");
            //refresh
            tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
        }

        private void btnAppointmentFromPlanned_Click(object sender, EventArgs e) {
            // The UserData cast to Guid relies on the button being enabled only when UserData is
            // non-null.
            frmAddAppointment frmAppoint = new frmAddAppointment((Guid)fgAppointments.Rows.Selected[0].UserData, true);
            frmAppoint.MdiParent = MdiParent;
            frmAppoint.Show();
        }

        private void btnHistory_Click(object sender, System.EventArgs e) {
            // Opens the history viewer for this member's ID.
            Evolution.Windows.frmViewHistory frmHist = new Evolution.Windows.frmViewHistory(ID);
            frmHist.MdiParent = MdiParent;
            frmHist.Show();
        }

        private void mnuByContactType_Click(object sender, System.EventArgs e) {
            // Toggles Members.MemberType in the sort string strOrder, keeping the menu check mark
            // in step, then re-runs the search so the new order is applied.
            if(!mnuByContactType.Checked) {
                strOrder = Caltanex.Text.StringEx.Append(strOrder, "Members.MemberType", ", ");
                mnuByContactType.Checked = true;
            } else {
                strOrder = Caltanex.Text.StringEx.Remove(strOrder, "Members.MemberType", ", ");
                mnuByContactType.Checked = false;
            }

            btnSearch_Click(sender, EventArgs.Empty);
        }

        private void txtName_Validated(object sender, System.EventArgs e) {
            // Returns when no data row is selected in fgList or the binding has no ID.
            if(fgList.Row < 1 || dataBinding.ID == null) return;//the check for data.id is to make sure something is selected

            //check to see if there is someone in the db with this name
            if(txtName.Text != dataBinding.GetField("Name", DataRowVersion.Original).ToString()) {
                // Looks for another member with the same name and a different ID. Personal
                // contacts (type 7) are skipped unless the current user owns them. The CASE turns
                // the type into a section label, and null means no match.
                object obj = Caltanex.SQL.Utils.Value("SELECT CASE MemberType WHEN 1 THEN 'Suppliers' WHEN 2 THEN 'Manufacturers' WHEN 3 THEN 'Dealers' WHEN 4 THEN 'Customers' WHEN 5 THEN 'Leads' WHEN 6 THEN 'Contacts' WHEN 7 THEN 'Personal Contacts' END AS Type FROM Members WHERE (Name = '" + Caltanex.SQL.Utils.SQLSafeString(txtName.Text) + "') AND (ID <> '" + (Guid)ID + "') AND ((MemberType <> 7) OR (MemberType = 7 AND OwnerID = '" + (Guid)User.UserID + "'))", con);

                // Answering No returns focus to the name box and exits before the list grid or
                // history are updated.
                if(obj != null && MessageBox.Show(this, "There is a contact in the " + obj.ToString() + " section with this name.\r\nDo you want to continue with this name?", "Duplicate Name Notification", MessageBoxButtons.YesNo) == DialogResult.No) {
                    txtName.Focus();
                    return;
                }
            }

            // Copies the new name into the selected list row so the grid matches the edit box.
            fgList[fgList.Row, "Name"] = txtName.Text;

            //name change history logging
            if(dataBinding.RowState == DataRowState.Added || dataBinding.GetField("Name", DataRowVersion.Original) == DBNull.Value || dataBinding.GetField("Name", DataRowVersion.Original).ToString() == "New" || dataBinding.GetField("Name", DataRowVersion.Original).ToString() == "") return;

            // Personal contacts (type 7) get no history entry and no email prompt. Unchanged names
            // are skipped as well.
            if(ConvertEx.ToByte(dataBinding.GetField("MemberType")) != 7 && txtName.Text != dataBinding.GetField("Name", DataRowVersion.Original).ToString()) {//if the edited item is not a personal contact
                //add history item
                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO History (ItemID, UserID, Description, ModifiedByID) VALUES ('" + ID + "', '" + User.UserID + "', 'Contact Name Changed From: " + Caltanex.SQL.Utils.SQLSafeString(dataBinding.GetField("Name", DataRowVersion.Original).ToString()) + " To: " + Caltanex.SQL.Utils.SQLSafeString(txtName.Text) + "', '" + User.UserID + "')", con);
                //ask the user if they want to email staff about the change
                if(MessageBox.Show(this, "This contact's name has changed. This can make it hard for people to find.\r\nWould you like to send the relivent staff memebers an email with a note about this contact's name change?", "Name Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // User.canEmail false stops the email after the history row has already been
                    // written.
                    if(!User.canEmail) {
                        MessageBox.Show(this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");
                        return;
                    }

                    //start a new email
                    frmEmailNew frm = new frmEmailNew(dataBinding.GetField("Name", DataRowVersion.Original).ToString() + " has changed to " + txtName.Text, "This is a note to let you know that " + dataBinding.GetField("Name", DataRowVersion.Original).ToString() + " has changed to " + txtName.Text + ".\r\nIf you have any questions regarding this change, please contact me directly.");
                    frm.MdiParent = MdiParent;
                    frm.Show();
                }
            }
        }

        private void fgProducts_AfterSelChange(object sender, RangeEventArgs e) {
            // Edit and delete share one rule: a selection plus the add/remove products permission.
            btnProductEdit.Enabled = fgProducts.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProducts");
            btnProductDelete.Enabled = fgProducts.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProducts");
        }

        private void fgBillingSchedules_AfterSelChange(object sender, RangeEventArgs e) {
            // Edit and delete share the same billing-cycle permission rule, so the delete button's
            // state also decides the double-click below.
            btnBillingCycleDelete.Enabled = fgBillingSchedules.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveBillingCycle");
            btnBillingCycleEdit.Enabled = fgBillingSchedules.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveBillingCycle");
        }

        private void fgBillingSchedules_DoubleClick(object sender, System.EventArgs e) {
            // Checks the delete button rather than the edit button. Both are enabled under the
            // same condition in the handler above.
            if(btnBillingCycleDelete.Enabled) {
                btnBillingCycleEdit_Click(sender, EventArgs.Empty);
            }
        }

        private void fgAssignedStaff_AfterSelChange(object sender, RangeEventArgs e) {
            // Needs only a selection. No permission is checked for assigned staff.
            btnAssignedStaffDelete.Enabled = fgAssignedStaff.Rows.Selected.Count > 0;
        }

        private void fgCompetitors_AfterSelChange(object sender, RangeEventArgs e) {
            // Removing competitors is tied to the add/remove product lines permission.
            btnCompetitorsDelete.Enabled = fgCompetitors.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProductLines");
        }

        private void fgProjects_AfterSelChange(object sender, RangeEventArgs e) {
            // Delete uses the contact-level projects permission, while edit uses the separate
            // Projects permission.
            btnProjectsDelete.Enabled = fgProjects.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProjects");
            btnProjectsEdit.Enabled = fgProjects.Rows.Selected.Count > 0 && ReturnSecurityPermission("Projects");
        }

        private void fgProjects_DoubleClick(object sender, EventArgs e) {
            // The double-click follows the edit button's state, so a user without the Projects
            // permission cannot open the editor this way.
            if(btnProjectsEdit.Enabled) {
                btnProjectsEdit_Click(sender, EventArgs.Empty);
            }
        }

        private void fgTasks_AfterSelChange(object sender, RangeEventArgs e) {
            // Delete uses the contact tasks permission, while edit uses DockTasks.
            btnTasksDelete.Enabled = fgTasks.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveTasks");
            btnTasksEdit.Enabled = fgTasks.Rows.Selected.Count > 0 && ReturnSecurityPermission("DockTasks");
        }

        private void fgTasks_DoubleClick(object sender, EventArgs e) {
            // The double-click edits only when the edit button is enabled.
            if(btnTasksEdit.Enabled) {
                btnTasksEdit_Click(sender, EventArgs.Empty);
            }
        }

        private void fgSupport_AfterSelChange(object sender, RangeEventArgs e) {
            // Support rows need UserData for both buttons. Delete also needs the remove-incidents
            // permission.
            btnSupportEdit.Enabled = fgSupport.Rows.Selected.Count > 0
                                  && fgSupport.Rows.Selected[0].UserData != null;
            btnSupportDelete.Enabled = fgSupport.Rows.Selected.Count > 0
                                    && fgSupport.Rows.Selected[0].UserData != null
                                    && ReturnSecurityPermission("ContactAllowRemoveIncidents");
        }

        private void fgSupport_DoubleClick(object sender, EventArgs e) {
            // The double-click edits only when a row with UserData is selected.
            if(btnSupportEdit.Enabled) {
                btnSupportEdit_Click(sender, EventArgs.Empty);
            }
        }

        private void fgQuotes_AfterSelChange(object sender, RangeEventArgs e) {
            // Editing a quote needs only a selection. Delete and convert-to-order each need their
            // own permission.
            btnQuoteEdit.Enabled = fgQuotes.Rows.Selected.Count > 0;
            btnQuoteDelete.Enabled = fgQuotes.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveQuotes");
            btnToOrder.Enabled = fgQuotes.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveOrders");
        }

        private void fgQuotes_DoubleClick(object sender, System.EventArgs e) {
            // The double-click opens the quote editor when the edit button is enabled.
            if(btnQuoteEdit.Enabled) {
                btnQuoteEdit_Click(sender, EventArgs.Empty);
            }
        }

        private void fgOrders_DoubleClick(object sender, EventArgs e) {
            // Forwards to the order editor only when its button is enabled.
            if(btnOrderEdit.Enabled) {
                btnOrderEdit_Click(sender, EventArgs.Empty);
            }
        }
    }
}
