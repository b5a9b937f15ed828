/*
 * Handles the buttons, grid selection changes and key events of a member editing form. Most
 * handlers open another window, either as a non-modal child of the same MDI parent or as a modal
 * dialog, and reload part of the dataset when the dialog returns OK. Tax numbers and credit cards
 * are changed in the in-memory dataset and set Changed. Shipping addresses are written straight to
 * the database over the shared connection con, and several delete handlers rerun
 * tabs_SelectedIndexChanged afterwards. Selection handlers enable buttons from the selection count
 * and security permissions, and double-click handlers go through those buttons so the same checks
 * apply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Evolution.Windows;
using Evolution.Windows.Forms;
using SQL = Caltanex.SQL;

namespace Evolution
{
    partial class frmMembers
    {
        #region APButtonClicks
        /// <summary>
        /// Opens an adjustment window whose kind is chosen by the line type of the first selected
        /// AP row. The IDs of all selected rows are collected, but only the bill cases pass them
        /// on. The payment cases pass the grid's current ID from Common.FGID.
        /// </summary>
        private void btnAPAdjustment_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form form = null;
            List<Guid> ids = new List<Guid>();

            //was nothing selected
            if (fgAP.Rows.Selected.Count == 0)
            {
                // Selected[0] below would fail on an empty selection, so the handler stops here.
                return;
            }

            foreach (C1.Win.C1FlexGrid.Row row in fgAP.Rows.Selected)
            {
                // Every selected row's ID cell must hold a Guid, or this cast throws.
                ids.Add((Guid)row["ID"]);
            }

            // Only the first selected entry picks the window. For example, a selection that starts
            // with a Bill row and also holds a Payment row opens a bill adjustment that receives
            // both IDs.
            switch ((APLineTypes)fgAP.Rows.Selected[0]["LineType"])
            {
                case APLineTypes.Payment:
                    form = new frmAddAPPayment(Common.FGID(ref fgAP), frmAddAPPayment.StateTypes.NewPaymentAdjustment);
                    break;
                case APLineTypes.PaymentAdjustmentAdjustment:
                    form = new frmAddAPPayment(Common.FGID(ref fgAP), frmAddAPPayment.StateTypes.NewAdjustmentAdjustment);
                    break;
                case APLineTypes.Bill:
                    form = new frmAddBillAdjustment(this.ID, frmAddBillAdjustment.States.NewBillAdjustment, ids.ToArray());
                    break;
                case APLineTypes.BillAdjustment:
                case APLineTypes.BillAdjustmentAdjustment:
                    form = new frmAddBillAdjustment(this.ID, frmAddBillAdjustment.States.NewBillAdjustmentAdjustment, ids.ToArray());
                    break;
            }

            // Line types that have no case in the switch leave form null, so nothing opens.
            if (form == null)
            {
                return;
            }


            // Using this form's MDI parent opens the new window inside the same main window.
            form.MdiParent = this.MdiParent;
            form.Show();
        }

        #endregion
        #region BillButtonsClicks
        private void btnBillNew_Click(object sender, EventArgs e)
        {
            // Opens a new bill window for this member as a non-modal MDI child.
            frmAddMemberBill frm = new frmAddMemberBill(this.ID, true);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region Tax Numbers
        private void fgTaxNumbers_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Delete is enabled only while at least one tax number row is selected.
            this.btnTaxNumbersDelete.Enabled = fgTaxNumbers.Rows.Selected.Count > 0;
        }
        private void btnTaxNumbersNew_Click(object sender, EventArgs e)
        {
            // Adds a row to the in-memory MemberTaxNumbers table, linked to this member through
            // MemberID. Nothing is written to the database here.
            Common.AddDataTableRow(ref this.fgTaxNumbers, this.dsMembers.MemberTaxNumbers, "MemberID", this.ID, "CompanyDivisionTaxID");
        }
        private void btnTaxNumbersDelete_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead when confirmations are off or the user answers Yes. Because of
            // the short-circuit &&, DeleteRows runs only after that check, and Changed is set only
            // when DeleteRows returns true.
            if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these Tax Number(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    || !User.ConfirmDeletions)
                    && Common.DeleteRows(ref this.fgTaxNumbers))
            {
                Changed = true;
            }
        }
        #endregion
        #region Custom Data Event Routines
        /// <summary>
        /// Opens the options dialog at this contact type's custom data categories. When the dialog
        /// closes, both custom data tables are reloaded and the property box is rebuilt, so any
        /// definitions changed in the dialog show up.
        /// </summary>
        private void pbCustom_AddButtonClicked(object sender, System.EventArgs e)
        {
            frmOptions frm = null;
            switch (this.CategoryMemberType)
            {
                case (byte)ContactTypes.GlobalContact:
                    // Global contacts use a fixed node name. Other types use the enum name
                    // followed by "s", so a type named X gives Contacts\Xs\Custom Data\Categories.
                    frm = new frmOptions(@"Contacts\Global/Personal Contacts" + @"\Custom Data\Categories");
                    break;
                default:
                    frm = new frmOptions(@"Contacts\" + ((ContactTypes)this.CategoryMemberType).ToString() + @"s\Custom Data\Categories");
                    break;
            }

            // The using block disposes the modal dialog once the data has been reloaded.
            using (frm)
            {
                frm.ShowDialog(this);
                // Both tables are cleared first so that after Fill they hold only the freshly
                // loaded rows.
                this.dsMembers.CustomData.Clear();
                this.dsMembers.CustomDataValues.Clear();
                daCustomDataItems.Fill(this.dsMembers.CustomData);
                daCustomDataEnums.Fill(this.dsMembers.CustomDataValues);
                this.pbCustom.FillProperties();
            }
        }
        #endregion
        #region Status Event Routines
        /// <summary>
        /// Opens the options dialog at the non-category status node for this contact type, then
        /// refills the status list. Global contacts, Enquiry and SourceList use fixed node names.
        /// Other types use the enum name plus "s".
        /// </summary>
        private void btnStatusNew_Click(object sender, System.EventArgs e)
        {
            frmOptions frm = null;
            switch (this.CategoryMemberType)
            {
                case (byte)ContactTypes.GlobalContact:
                    frm = new frmOptions(@"Contacts\Global/Personal Contacts" + @"\Status (Non-Category Specific)");
                    break;
                case (byte)ContactTypes.Enquiry:
                    frm = new frmOptions(@"Contacts\Enquiries" + @"\Status (Non-Category Specific)");
                    break;
                case (byte)ContactTypes.SourceList:
                    frm = new frmOptions(@"Contacts\Source Lists" + @"\Status (Non-Category Specific)");
                    break;
                default:
                    frm = new frmOptions(@"Contacts\" + ((ContactTypes)this.CategoryMemberType).ToString() + @"s\Status (Non-Category Specific)");
                    break;
            }

            // ShowDialog is modal, so the list below is refilled only after the user closes the
            // options window.
            frm.ShowDialog(this);
            // This query filters on the bound row's MemberType alone, with no category condition.
            // It therefore lists every status for that member type, unlike the category-filtered
            // lists built in cboCategory_ValueChanged.
            Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = " + Caltanex.ConvertEx.ToByte(this.dataBinding["MemberType"]).ToString() + " ORDER BY Name", ref this.cboStatus, "ID", "Name");
        }
        #endregion
        #region Shipping Address Event Routines
        /// <summary>
        /// Handles a click on any shipping address menu item. It looks up this member's address
        /// whose Identifier matches the item's text, shows it, and makes it the current address for
        /// later edit and delete.
        /// </summary>
        private void mnuShippingAddress_Click(object sender, EventArgs e)
        {
            DataTable saTbl;

            // Returns early when called without a menu item, since the text below is read from
            // sender.
            if (sender == null)
            {
                return;
            }

            // The menu caption is the lookup key. If two addresses share an identifier, the first
            // row returned is the one used.
            saTbl = SQL.Utils.DataTable("SELECT ID, Identifier, Address FROM MemberShippingAddresSes WHERE MemberID = '" + ID +
                                        "' AND Identifier = '" + SQL.Utils.SQLSafeString(((MenuItem)sender).Text) + "'", con);

            try
            {
                // When nothing matches, the previous address, its text and CurrentShippingAddress
                // are left as they were.
                if (saTbl.Rows.Count > 0)
                {
                    this.CurrentShippingAddress = (Guid)saTbl.Rows[0]["ID"];
                    this.btnShippingAddressDelete.Enabled = true;
                    this.txtShippingAddressEdit.Enabled = true;
                    this.txtShippingAddress.Text = Caltanex.ConvertEx.ToString(saTbl.Rows[0]["Address"]);
                    this.txtSAIdentifier.Text = Caltanex.ConvertEx.ToString(saTbl.Rows[0]["Identifier"]);
                }
            }
            finally
            {
                // The lookup table is disposed whether or not loading the fields throws.
                if (saTbl != null)
                {
                    saTbl.Dispose();
                }
            }
        }
        /// <summary>
        /// Deletes the current shipping address row directly in the database, then reruns the tab
        /// handler. The single | evaluates both sides, but the message box appears only when
        /// ConfirmDeletions is true, because the &amp;&amp; on the left short-circuits.
        /// </summary>
        private void btnShippingAddressDelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this Shipping Address?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                | (User.ConfirmDeletions == false))
            {
                SQL.Utils.ExecuteCmd("DELETE FROM MemberShippingAddresses WHERE ID = '" + this.CurrentShippingAddress + "'", con);
                // The tab handler is rerun with the tab control as sender after the row is gone.
                tabs_SelectedIndexChanged(this.tabs, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Asks for a new address. On OK it inserts the address, shows it as the current one, and
        /// adds a menu item for it.
        /// </summary>
        private void mnuShippingAddressAdd_Click(object sender, System.EventArgs e)
        {
            frmAddress frm = new frmAddress(String.Empty, String.Empty);

            if (frm.ShowDialog(this.MdiParent) == DialogResult.OK)
            {
                MenuItem mnuTmp;
                // The ID is generated here so that it can be used in the insert and kept as the
                // current address for later edit or delete.
                this.CurrentShippingAddress = Guid.NewGuid();
                // The ID, user and member values are quoted inline. The identifier and address
                // have no surrounding quotes in the SQL text, so SQLSafeString with true has to
                // supply them.
                SQL.Utils.ExecuteCmd("INSERT INTO MemberShippingAddresses (ID, ModifiedByID, MemberID, Identifier, Address) VALUES ('" + this.CurrentShippingAddress + "', '" +
                                     User.UserID + "', '" + this.ID + "', " + SQL.Utils.SQLSafeString(frm.Identifier, true) + ", " +
                                     SQL.Utils.SQLSafeString(frm.Address, true) + ")", con);
                this.txtShippingAddress.Text = frm.Address;
                this.txtSAIdentifier.Text = frm.Identifier;
                this.btnShippingAddressDelete.Enabled = true;
                this.txtShippingAddressEdit.Enabled = true;
                // The new item is wired to the same click handler as the other items, so it can be
                // chosen later by its identifier.
                mnuTmp = this.mnuShippingAddresses.MenuItems.Add(frm.Identifier);
                mnuTmp.Click += new System.EventHandler(this.mnuShippingAddress_Click);
            }
        }
        /// <summary>
        /// Edits the current address in its dialog and, on OK, updates both columns of that row in
        /// place, keyed by CurrentShippingAddress.
        /// </summary>
        private void txtShippingAddressEdit_Click(object sender, System.EventArgs e)
        {
            frmAddress frm = new frmAddress(txtShippingAddress.Text, txtSAIdentifier.Text);

            if (frm.ShowDialog(this.MdiParent) == DialogResult.OK)
            {
                SQL.Utils.ExecuteCmd("UPDATE MemberShippingAddresses SET Address = " + SQL.Utils.SQLSafeString(frm.Address, true) + ", Identifier = " +
                                     SQL.Utils.SQLSafeString(frm.Identifier, true) + " WHERE ID = '" + this.CurrentShippingAddress + "'", con);
                this.txtShippingAddress.Text = frm.Address;
                this.txtSAIdentifier.Text = frm.Identifier;
            }
        }
        /// <summary>
        /// Opens the address menu at the mouse position relative to the button whenever a mouse
        /// button is released on it.
        /// </summary>
        private void btnShippingAddress_MouseUp(object sender, MouseEventArgs e)
        {
            this.mnuShippingAddresses.Show(this.btnShippingAddress, new System.Drawing.Point(e.X, e.Y));
        }
        #endregion
        #region Driver's Licence Event Routines
        /// <summary>
        /// Each key press is handed to the reader by ref, so the reader can change it or mark it
        /// handled.
        /// </summary>
        private void txtDriversLicence_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.drl.ParseDriverLicence(ref e);
        }
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A NUL character is marked handled, so it never reaches the find box.
            if (e.KeyChar == (Char)0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A new reader bound to this box is created each time the box gets focus. Leave unhooks
        /// its completion handler, so a card read fills the form only while one of the reader boxes
        /// has focus.
        /// </summary>
        private void txtDriversLicence_Enter(object sender, EventArgs e)
        {
            this.drl = new DriverLicenceReader(this.txtDriversLicence);
            this.drl.Complete += new CardReadComplete(this.drl_Complete);
        }
        private void txtDriversLicence_Leave(object sender, EventArgs e)
        {
            // Removing a new delegate works because delegates to the same method and target
            // compare equal.
            this.drl.Complete -= new CardReadComplete(this.drl_Complete);
        }
        /// <summary>
        /// Fills the identity fields from a completed card read, switching the form to an
        /// individual first if needed.
        /// </summary>
        private void drl_Complete(object sender, string Name, string Address, DateTime DOB, string Sex, string DriversLicence)
        {
            if (this.chkIndividual.Checked == false)
            {
                this.chkIndividual.Checked = true;
                // Setting Checked in code does not raise Click, so the click handler is called
                // directly to apply what it does.
                this.chkIndividual_Click(this.chkIndividual, EventArgs.Empty);
            }
            this.txtName.Text = Name;
            // Only the address is upper-cased. The other values are stored as read.
            this.txtAddress.Text = Address.ToUpper();
            this.cboSex.Value = Sex;
            this.dtBirth.Value = DOB;
            this.txtDriversLicence.Text = DriversLicence;
        }
        private void txtName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.drl.ParseDriverLicence(ref e);
        }
        private void txtName_Enter(object sender, EventArgs e)
        {
            // The name box gets its own reader too, so a card read works with either box focused.
            this.drl = new DriverLicenceReader(this.txtName);
            this.drl.Complete += new CardReadComplete(this.drl_Complete);
        }
        private void txtName_Leave(object sender, EventArgs e)
        {
            this.drl.Complete -= new CardReadComplete(this.drl_Complete);
        }
        #endregion
        #region ProductsOwned Event Routines
        private void fgProductsOwned_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Every button needs a selection plus its own permission. Edit and delete share the
            // product line permission.
            this.btnProductsOwnedDelete.Enabled = fgProductsOwned.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProductLines");
            this.btnProductsOwnedEdit.Enabled = fgProductsOwned.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveProductLines");
            this.btnProductsOwnedIncident.Enabled = fgProductsOwned.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddIncidents");
            this.btnProductsOwnedWorkOrder.Enabled = fgProductsOwned.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveWorkOrders");
        }
        private void fgProductsOwned_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits only when the edit button is enabled, so it follows the same
            // selection and permission rules.
            if (this.btnProductsOwnedEdit.Enabled)
            {
                btnProductsOwnedEdit_Click(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Opens a modal new-product dialog and reloads this member's products on OK. Select(true,
        /// true) brings focus back to this form whatever the result.
        /// </summary>
        private void btnProductsOwnedNew_Click(object sender, System.EventArgs e)
        {
            frmAddMemberProduct frm = new frmAddMemberProduct(this.ID, false, true);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.dsMembers.MemberProducts.Clear();
                // The parameter is set before each Fill so the list holds only this member's
                // products.
                this.daProductsOwned.SelectCommand.Parameters["@MemberID"].Value = this.ID;
                this.daProductsOwned.Fill(this.dsMembers.MemberProducts);
            }
            this.Select(true, true);
        }
        private void btnProductsOwnedEdit_Click(object sender, System.EventArgs e)
        {
            // Edits the product whose ID Common.FGID takes from the owned-products grid.
            frmAddMemberProduct frm = new frmAddMemberProduct(Common.FGID(ref this.fgProductsOwned));

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.dsMembers.MemberProducts.Clear();
                this.daProductsOwned.SelectCommand.Parameters["@MemberID"].Value = this.ID;
                this.daProductsOwned.Fill(this.dsMembers.MemberProducts);
            }
            this.Select(true, true);
        }
        private void btnProductsOwnedDelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these products?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                | (User.ConfirmDeletions == false))
            {
                // Deletes the selected rows from the MemberProducts table, then reruns the tab
                // handler with the delete button as sender.
                Common.DeleteRows(ref this.fgProductsOwned, "MemberProducts");
                tabs_SelectedIndexChanged(this.btnProductsOwnedDelete, EventArgs.Empty);
            }
        }
        private void btnProductsOwnedIncident_Click(object sender, System.EventArgs e)
        {
            // Opens a new incident for this member and the selected product as a non-modal child.
            frmAddIncident frm = new frmAddIncident(this.ID, Common.FGID(ref this.fgProductsOwned), true);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        private void btnProductsOwnedWorkOrder_Click(object sender, EventArgs e)
        {
            // Opens a new work order for this member and the selected product.
            frmAddWorkOrder frm = new frmAddWorkOrder(this.ID, Common.FGID(ref this.fgProductsOwned));
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region cboCategory Event Routines
        /// <summary>
        /// Rebuilds both status lists when the category changes. It then tries to keep the status
        /// that was selected before, and otherwise falls back to the category's default status.
        /// </summary>
        private void cboCategory_ValueChanged(object sender, EventArgs e)
        {
            System.Guid tmpStatusID;

            // tmpCategoryID holds the last category seen, as a string. A repeated event with the
            // same value therefore skips the whole reload.
            if (Caltanex.ConvertEx.ToString(this.cboCategory.Value) != this.tmpCategoryID)
            {
                DataTable statusTbl;

                this.tmpCategoryID = Caltanex.ConvertEx.ToString(this.cboCategory.Value);

                if (this.cboCategory.IsNull == false)
                {
                    // With a category chosen, statuses are those with no category or with this
                    // category. The support list also needs Type = 1 and filters on MemberType
                    // instead of CategoryMemberType.
                    Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = " + this.CategoryMemberType + " AND (CategoryID IS NULL OR CategoryID = '" + this.cboCategory.Value + "') ORDER BY Name", ref this.cboStatus, "ID", "Name");
                    Common.FillDropDownList(ref this.cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + this.MemberType + " AND (CategoryID IS NULL OR CategoryID = '" + this.cboCategory.Value + "')");
                }
                else
                {
                    // With no category, only statuses without a category are listed.
                    Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = " + this.CategoryMemberType + " AND CategoryID IS NULL ORDER BY Name", ref this.cboStatus, "ID", "Name");
                    Common.FillDropDownList(ref this.cboSupportStatus, "ContactStatuses", "ID", "Name", "Type = 1 AND MemberType = " + this.MemberType + " AND CategoryID IS NULL");
                }

                //trys to set the status to what it was when you load the window and change the category
                if (this.cboStatus.IsNull == false)
                {
                    try
                    {
                        // The old value is cleared and set again against the refilled list. Any
                        // exception on the way, including a value that is not a Guid, ends in the
                        // catch, which clears the status and writes N/A to the list grid's current
                        // row.
                        tmpStatusID = (System.Guid)this.cboStatus.Value;
                        this.cboStatus.Value = DBNull.Value;
                        this.cboStatus.Value = tmpStatusID;
                    }
                    catch
                    {
                        this.cboStatus.Value = DBNull.Value;
                        this.fgList[this.fgList.Row, "Status"] = "N/A";
                    }

                    //clear the status combo and set to the default
                    if (this.cboStatus.IsNull && this.cboCategory.IsNull == false)
                    {
                        statusTbl = SQL.Utils.DataTable("SELECT ID, Name, ShortName FROM ContactStatuses WHERE MemberType = " + this.CategoryMemberType + " AND CategoryID = '" + this.cboCategory.Value + "' AND isDefault = 1", con);

                        try
                        {
                            // If a default exists, it is selected and its short name is shown in
                            // the grid. If not, the grid shows "A".
                            if (statusTbl.Rows.Count > 0)
                            {
                                this.cboStatus.Value = statusTbl.Rows[0]["ID"];

                                this.fgList[this.fgList.Row, "Status"] = Caltanex.ConvertEx.ToString(statusTbl.Rows[0]["ShortName"]);
                            }
                            else
                            {
                                this.fgList[this.fgList.Row, "Status"] = "A";
                            }
                        }
                        finally
                        {
                            if (statusTbl != null)
                            {
                                statusTbl.Dispose();
                            }
                        }
                    }
                }

                //trys to set the status to what it was when you load the window and change the category
                if (this.cboSupportStatus.IsNull == false)
                {
                    try
                    {
                        tmpStatusID = (System.Guid)this.cboSupportStatus.Value;
                        this.cboSupportStatus.Value = DBNull.Value;
                        this.cboSupportStatus.Value = tmpStatusID;
                    }
                    catch
                    {
                        this.cboSupportStatus.Value = DBNull.Value;
                    }
                }
            }
        }
        #endregion
        #region btnProductEdit Routines
        /// <summary>
        /// Edits the selected interested product and, on OK, reloads this member's
        /// MemberProductsInterested rows before returning focus to the form.
        /// </summary>
        private void btnProductEdit_Click(object sender, System.EventArgs e)
        {
            frmAddMemberProduct frm = new frmAddMemberProduct(Common.FGID(ref this.fgProducts));

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                this.dsMembers.MemberProductsInterested.Clear();
                this.daProductsInterested.SelectCommand.Parameters["@MemberID"].Value = this.ID;
                this.daProductsInterested.Fill(this.dsMembers.MemberProductsInterested);
            }
            this.Select(true, true);
        }
        #endregion
        #region Personnel Event Routines
        private void btnPersonnelAddAppointment_Click(object sender, System.EventArgs e)
        {
            // Each selected personnel row's UserData must hold a Guid. An empty selection passes
            // an empty array.
            List<Guid> IDs = new List<Guid>();
            for (int i = 0; i < this.fgPersonnel.Rows.Selected.Count; i++)
            {
                IDs.Add((Guid)fgPersonnel.Rows.Selected[i].UserData);
            }

            // The appointment window gets all the selected people's IDs and opens as a non-modal
            // child.
            frmAddAppointment frm = new frmAddAppointment(IDs.ToArray(), false);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        private void btnPersonnelAddTask_Click(object sender, System.EventArgs e)
        {
            // Collects the selected people's IDs the same way for a new task.
            List<Guid> IDs = new List<Guid>();
            for (int i = 0; i < this.fgPersonnel.Rows.Selected.Count; i++)
            {
                IDs.Add((Guid)(fgPersonnel.Rows.Selected[i].UserData));
            }

            frmAddTask frm = new frmAddTask(IDs.ToArray());
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region CreditCards Event Routines
        private void fgCreditCards_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Delete needs a selection and the credit card permission.
            this.btnCreditCardDelete.Enabled = fgCreditCards.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemoveCreditCards");
        }
        private void btnCreditCardNew_Click(object sender, EventArgs e)
        {
            // Adds a row to the in-memory MemberCreditCards table for this member.
            Common.AddDataTableRow(ref this.fgCreditCards, this.dsMembers.MemberCreditCards, "MemberID", this.ID, "CardTypeID");
        }
        private void btnCreditCardDelete_Click(object sender, EventArgs e)
        {
            // Uses the same confirm-then-delete rule as tax numbers, and sets Changed only when
            // rows were deleted.
            if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these credit card(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    || !User.ConfirmDeletions)
                    && Common.DeleteRows(ref this.fgCreditCards))
            {
                Changed = true;
            }
        }
        #endregion
        #region Personnel Email Routines
        /// <summary>
        /// Builds a recipient list from the selected people's Email values, separated by "; ", and
        /// opens a compose window with it.
        /// </summary>
        private void btnPersonnelEmailNew_Click(object sender, System.EventArgs e)
        {
            // Users without an email account get a warning and no compose window.
            if (User.canEmail == false)
            {
                MessageBox.Show(this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");

                return;
            }

            string strEmail = string.Empty;

            for (int i = 0; i < this.fgPersonnel.Rows.Selected.Count; i++)
            {
                // Each address is looked up in MemberPersons by the row's UserData and appended
                // with a "; " separator.
                Caltanex.Text.StringEx.Append(ref strEmail, SQLUtils.StringValue("MemberPersons", "Email",
                                                                               this.fgPersonnel.Rows.Selected[i].UserData), "; ", false);
            }

            frmEmailNew frm = new frmEmailNew(strEmail);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region Ledger Event Routines
        private void btnRefundNew_Click(object sender, EventArgs e)
        {
            // Opens a refund based on the selected ledger row and this member.
            frmAddRefund frm = new frmAddRefund(Common.FGID(ref this.fgLedger), ID);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region PO Event Routines
        private void btnPONew_Click(object sender, System.EventArgs e)
        {
            frmAddMemberPurchaseOrder frm = new frmAddMemberPurchaseOrder(this.ID, true);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        /// <summary>
        /// A top-level node opens the purchase order itself, and any other row opens a shipment.
        /// Selected[0] assumes a selection, which the edit button gets only when exactly one row is
        /// selected.
        /// </summary>
        private void btnPOEdit_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frm = null;
            if (fgPO.Rows.Selected[0].IsNode && fgPO.Rows.Selected[0].Node.Level == 0)
                frm = new frmAddMemberPurchaseOrder(Common.FGID(ref fgPO));
            else
                frm = new frmAddShipment(Common.FGID(ref fgPO));

            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        private void btnPODelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these PO(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                | (User.ConfirmDeletions == false))
            {
                // Deletes the selected rows from MemberPurchaseOrders, then reruns the tab
                // handler.
                Common.DeleteRows(ref this.fgPO, "MemberPurchaseOrders");
                tabs_SelectedIndexChanged(this.btnPODelete, EventArgs.Empty);
            }
        }
        private void fgPO_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Edit needs exactly one row. New shipment also needs that row to be a top-level PO
            // node. Delete needs the PO permission.
            this.btnPODelete.Enabled = fgPO.Rows.Selected.Count > 0 && ReturnSecurityPermission("ContactAllowAddRemovePOs");
            this.btnPOEdit.Enabled = fgPO.Rows.Selected.Count == 1;
            this.btnPONewShipment.Enabled = fgPO.Rows.Selected.Count == 1 && fgPO.Rows.Selected[0].IsNode && fgPO.Rows.Selected[0].Node.Level == 0;
        }
        private void fgPO_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.btnPOEdit.Enabled)
            {
                // Double-click goes through the edit button's click, so it reaches the same
                // handler.
                this.btnPOEdit.RaiseClick();
            }
        }
        private void btnPONewShipment_Click(object sender, System.EventArgs e)
        {
            // Starts the inventory wizard for the selected PO.
            frmWizardInventory frm = new frmWizardInventory(Common.FGID(ref this.fgPO), true);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        private void btnOrderNewShipment_Click(object sender, EventArgs e)
        {
            // Starts the order fulfilment wizard for the row selected in the orders grid.
            frmWizardOrderFulfillment frm = new frmWizardOrderFulfillment(Common.FGID(ref this.fgOrders));
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
        #endregion
        #region Support Event Routines
        private void cboSupportFilter_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter reruns the incident list, and Handled stops the key from being processed
            // further.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                DisplayIncidents();
            }
        }
        private void cboSupportFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a filter entry also reruns the incident list.
            DisplayIncidents();
        }
        #endregion
        #region txtNote Event Routines
        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            // Any text, including spaces alone, enables adding the note.
            this.btnNoteNew.Enabled = txtNote.Text != String.Empty;
        }
        #endregion

        /// <summary>
        /// Editing is allowed only in the Message column. The check uses the column under the
        /// mouse, not the grid's current column.
        /// </summary>
        private void fgNotes_BeforeEdit(object sender, RowColEventArgs e)
        {
            //Only allow editing of the message cell.
            if (this.fgNotes.MouseCol != this.fgNotes.Cols["Message"].Index) e.Cancel = true;
        }
    }
}
