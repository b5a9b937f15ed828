/*
 * Drives the tab pages of the company division dialog. It applies permission checks that lock
 * panels, hide tabs and gate grid editing, and it handles the add and delete buttons for users,
 * accounts, taxes, departments, custom reports and the logo. Accounts form a tree through
 * ParentAccountID: DisplayAccounts redraws the accounts grid recursively from the roots, and
 * FillTreeHelper fills the tree-combo editors of the tax grid in the same way. Most edits stay in
 * the typed dataset and call Change to mark the dialog modified. Account deletion clears tax
 * links, and report deletion or override clearing, run SQL against the database at once. Switching
 * tabs refreshes each tab's buttons and lookups.
 */
namespace Evolution
{
    using C1.Win.C1FlexGrid;
    using Caltanex;
    using Caltanex.SQL;
    using Evolution;
    using Evolution.Windows;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmAddCompanyDivision : frmDefaultDialog
    {
        /// <summary>
        /// Rebuilds fgAccounts as an indented tree, depth first. The outer call passes Guid.Empty
        /// and level 0. It clears the grid and suspends redraw, and each row's recursive call adds
        /// its children at Position + 1 directly beneath it. For example, root 100 with child 110
        /// and root 200 gives rows 100 (level 0), 110 (level 1), 200 (level 0), because each level
        /// is sorted by AccountNo.
        /// </summary>
        private void DisplayAccounts(System.Guid ParentID, int Position)
        {
            dsAddCompanyDivision.CompanyDivisionAccountsRow[] companyDivisionAccountsRowArray = null;
            if (ParentID == System.Guid.Empty)
            {
                // Only the outermost call prepares the grid. Recursive calls append to the rows it
                // has already started.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.fgAccounts.Redraw = false;
                // Leaves only the first row, which is not an account; elsewhere Row > 0 is the
                // test for a data row.
                this.fgAccounts.Rows.Count = 1;
                companyDivisionAccountsRowArray = (dsAddCompanyDivision.CompanyDivisionAccountsRow[])this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("ParentAccountID IS NULL", "AccountNo");
            }
            else
            {
                // The Guid is written into a quoted filter string, so children are matched by the
                // text form of their parent's ID.
                companyDivisionAccountsRowArray = (dsAddCompanyDivision.CompanyDivisionAccountsRow[])this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("ParentAccountID ='" + ParentID + "'", "AccountNo");
            }
            foreach (dsAddCompanyDivision.CompanyDivisionAccountsRow row in companyDivisionAccountsRowArray)
            {
                // A deleted row is skipped together with its whole subtree, because the recursion
                // into its children happens only inside this branch.
                if (row.RowState != DataRowState.Deleted)
                {
                    // The leading tab leaves column 0 empty. The order that follows (ID, division
                    // ID, Name, Description, AccountNo, balance as currency, date, Type) must
                    // match the grid's columns, because fgAccounts_AfterEdit writes values back by
                    // column name.
                    this.fgAccounts.AddItem("\t" + row.ID + "\t" + this.ID + "\t" + row.Name + "\t" + row.Description + "\t" + row.AccountNo + "\t" + row.OpeningBalance.ToString("c") + "\t" + row.OpeningDate.ToString("MMM/d/yy") + "\t" + row.Type);
                    // Marking the row as a node at level Position is what gives the grid its
                    // outline indentation. Node.Key keeps the account ID on the row.
                    this.fgAccounts.Rows[this.fgAccounts.Rows.Count - 1].IsNode = true;
                    this.fgAccounts.Rows[this.fgAccounts.Rows.Count - 1].Node.Level = Position;
                    this.fgAccounts.Rows[this.fgAccounts.Rows.Count - 1].Node.Key = row.ID;
                    // Selects the Name cell of the account just created by either New button, so
                    // the user can type its name straight away.
                    if (row.ID == this.NewAccountID)
                    {
                        this.fgAccounts.Select(this.fgAccounts.Rows.Count - 1, this.fgAccounts.Cols["Name"].Index);
                    }
                    this.DisplayAccounts(row.ID, Position + 1);
                }
            }
            // Only the outermost call restores the cursor, scrolls the selection into view, turns
            // redraw back on and sizes the columns, so this work runs once per rebuild rather than
            // once per account.
            if (ParentID == System.Guid.Empty)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (this.fgAccounts.Rows.Selected.Count > 0)
                {
                    this.fgAccounts.ShowCell(this.fgAccounts.Rows.Selected[0].Index, 0);
                }
                this.fgAccounts.Redraw = true;
                this.fgAccounts.AutoSizeCols();
            }
        }

        /// <summary>
        /// Some rights are applied on every call: panels are locked, editing is switched on or off
        /// for each grid, and document rights are set. Tab pages are removed only when FirstRun is
        /// true. The SuspendLayout and ResumeLayout calls bracket every change so the form lays out
        /// once.
        /// </summary>
        protected override void SetSecurity(bool FirstRun)
        {
            base.SuspendLayout();
            if (!Common.ReturnSecurityPermission("CompanySetupAllowChangeDivision"))
            {
                this.LockControls(this.pnlGeneral);
            }
            this.fgEmployees.AllowEditing = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionEmployees");
            this.fgAccounts.AllowEditing = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionAccount");
            this.fgTaxes.AllowEditing = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionTaxes");
            this.fgDepartments.AllowEditing = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionDepartments");
            if (!Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionPreferences"))
            {
                this.LockControls(this.pnlAccountingPreferences);
            }
            if (!Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionNotes"))
            {
                this.LockControls(this.pnlNotes);
            }
            this.docs.AllowAdd = Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionDocuments");
            this.docs.AllowDelete = Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionDocuments");
            this.docs.AllowChangeAllItems = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionDocuments");
            this.docs.AllowChangeWebAccess = Common.ReturnSecurityPermission("CompanySetupAllowChangeDivisionWebAccess");
            // Hiding tabs for view rights is limited to the first run.
            if (FirstRun)
            {
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionEmployees"))
                {
                    this.tabs.TabPages.Remove(this.pnlEmployees);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionAccounts"))
                {
                    this.tabs.TabPages.Remove(this.pnlAccounts);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionTaxes"))
                {
                    this.tabs.TabPages.Remove(this.pnlSalesTaxes);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionDepartments"))
                {
                    this.tabs.TabPages.Remove(this.pnlDepartments);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionPreferences"))
                {
                    this.tabs.TabPages.Remove(this.pnlAccountingPreferences);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionReports"))
                {
                    this.tabs.TabPages.Remove(this.pnlReports);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionDocuments"))
                {
                    this.tabs.TabPages.Remove(this.pnlDocuments);
                }
                if (!Common.ReturnSecurityPermission("CompanySetupAllowViewDivisionNotes"))
                {
                    this.tabs.TabPages.Remove(this.pnlNotes);
                }
            }
            base.ResumeLayout();
        }

        private void btnUserNew_Click(object sender, System.EventArgs e)
        {
            // Adds a user row tied to this division through CompanyDivisionID.
            Common.AddDataTableRow(ref this.fgEmployees, this.dsAddCompanyDivision.CompanyDivisionUsers, "CompanyDivisionID", this.ID, "UserID");
        }

        private void btnUserDelete_Click(object sender, System.EventArgs e)
        {
            // Short-circuiting means the question is asked only when ConfirmDeletions is on. If it
            // is off, the rows are deleted without asking. Change runs only when DeleteRows
            // returns true.
            if (((User.ConfirmDeletions && (System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove these user(s) from this Division?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions) && Common.DeleteRows(ref this.fgEmployees))
            {
                this.Change();
            }
        }

        private void btnAddress_Click(object sender, System.EventArgs e)
        {
            // Changed is passed by reference so the address editor can set the dialog's modified
            // flag itself.
            this.txtAddress.Text = frmAddress.EditAddress(ref this.Changed, this.txtAddress.Text);
        }

        private void btnSecondaryAddress_Click(object sender, System.EventArgs e)
        {
            this.txtSecondaryAddress.Text = frmAddress.EditAddress(ref this.Changed, this.txtSecondaryAddress.Text);
        }

        /// <summary>
        /// Creates an account with a new Guid and today's opening date. When a data row is current
        /// it becomes the new account's parent, and otherwise the account is a root. The grid is
        /// then rebuilt and NewAccountID makes it select the new row.
        /// </summary>
        private void btnAccountsNew_Click(object sender, System.EventArgs e)
        {
            dsAddCompanyDivision.CompanyDivisionAccountsRow row = this.dsAddCompanyDivision.CompanyDivisionAccounts.NewCompanyDivisionAccountsRow();
            row.ID = System.Guid.NewGuid();
            row.CompanyDivisionID = this.ID;
            row.OpeningDate = System.DateTime.Today;
            if (this.fgAccounts.Row > 0)
            {
                row.ParentAccountID = (System.Guid) this.fgAccounts[this.fgAccounts.Row, "ID"];
            }
            this.dsAddCompanyDivision.CompanyDivisionAccounts.AddCompanyDivisionAccountsRow(row);
            this.NewAccountID = row.ID;
            this.DisplayAccounts(System.Guid.Empty, 0);
            this.fgAccounts.Focus();
        }

        private void btnAccountsDelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && (System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove this Account from this Division? Doing so will delete all child accounts and should not be taken lightly.", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions)
            {
                // Deletes the current row's account as a top-level call (isChild false), so that
                // call finishes by redrawing once.
                this.DeleteAccountRow((System.Guid) this.fgAccounts[this.fgAccounts.Row, "ID"], false);
            }
        }

        /// <summary>
        /// Deletes an account's subtree children first. Each descendant has its tax links set to
        /// NULL in the database, with a modifier stamp, and is then deleted in the dataset. Only
        /// the top-level call then does the same for the account itself, redraws and calls Change.
        /// For A→B→C: the call for C does nothing itself, B's call clears and deletes C, A's call
        /// clears and deletes B, then A is cleared and deleted and the grid is redrawn. The tax
        /// updates take effect in the database at once, while the row deletions stay pending in the
        /// dataset.
        /// </summary>
        private void DeleteAccountRow(System.Guid ID, bool isChild)
        {
            // This row is used only in the top-level call.
            dsAddCompanyDivision.CompanyDivisionAccountsRow row = this.dsAddCompanyDivision.CompanyDivisionAccounts.FindByID(ID);
            dsAddCompanyDivision.CompanyDivisionAccountsRow[] companyDivisionAccountsRowArray = (dsAddCompanyDivision.CompanyDivisionAccountsRow[])this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("ParentAccountID = '" + ID + "'");
            foreach (dsAddCompanyDivision.CompanyDivisionAccountsRow row2 in companyDivisionAccountsRowArray)
            {
                if (row2.RowState != DataRowState.Deleted)
                {
                    this.DeleteAccountRow(row2.ID, true);
                    // The tax update runs after the recursion, so each grandchild is handled
                    // before its parent.
                    SQLUtils.ExecuteCmd("UPDATE CompanyDivisionTaxes SET AccountID = NULL, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE AccountID = '" + row2.ID + "'");
                    row2.Delete();
                }
            }
            if (!isChild)
            {
                SQLUtils.ExecuteCmd("UPDATE CompanyDivisionTaxes SET AccountID = NULL, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE AccountID = '" + row.ID + "'");
                row.Delete();
                this.DisplayAccounts(System.Guid.Empty, 0);
                this.Change();
            }
        }

        private void btnTaxNew_Click(object sender, System.EventArgs e)
        {
            // Uses the overload that takes field/value pairs to tie the new tax to this division.
            Common.AddDataTableRow(ref this.fgTaxes, this.dsAddCompanyDivision.CompanyDivisionTaxes, new FieldValuePair[] { new FieldValuePair("CompanyDivisionID", this.ID) }, "Name");
        }

        private void fgEmployees_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Delete is enabled only when rows are selected and the user holds the remove right.
            this.btnUserDelete.Enabled = (this.fgEmployees.Rows.Selected.Count > 0) && Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionEmployees");
        }

        private void fgTaxes_AfterSelChange(object sender, RangeEventArgs e)
        {
            this.btnTaxDelete.Enabled = (this.fgTaxes.Rows.Selected.Count > 0) && Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionTaxes");
        }

        private void btnTaxDelete_Click(object sender, System.EventArgs e)
        {
            // Here Change is called whenever the confirmation passes, without looking at the
            // result of DeleteRows.
            if ((User.ConfirmDeletions && (System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove these tax(es) from this Division?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions)
            {
                Common.DeleteRows(ref this.fgTaxes);
                this.Change();
            }
        }

        /// <summary>
        /// Fills a tree combo with accounts matching Filter, level by level. Parent null selects
        /// the roots, which go under cbo, and each node's children are added recursively. The
        /// filter applies at every level, so a child is reached only if its parent also matched.
        /// For example, a Type 1 account under a Type 4 parent is left out of the "Type = 1" tree.
        /// </summary>
        private void FillTreeHelper(Caltanex.TreeCombo cbo, System.Windows.Forms.TreeNode nParent, string Filter, object Parent)
        {
            dsAddCompanyDivision.CompanyDivisionAccountsRow[] companyDivisionAccountsRowArray = null;
            if (Parent == null)
            {
                // The parentheses keep an OR inside Filter from binding with the ParentAccountID
                // condition.
                companyDivisionAccountsRowArray = (dsAddCompanyDivision.CompanyDivisionAccountsRow[])this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("(" + Filter + ") AND ParentAccountID IS NULL", "AccountNo, Name");
            }
            else
            {
                companyDivisionAccountsRowArray = (dsAddCompanyDivision.CompanyDivisionAccountsRow[])this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("(" + Filter + ") AND ParentAccountID = '" + Parent + "'", "AccountNo, Name");
            }
            foreach (dsAddCompanyDivision.CompanyDivisionAccountsRow row in companyDivisionAccountsRowArray)
            {
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                // The label is "AccountNo: Name", or just Name when the account number is empty.
                if (row.AccountNo != string.Empty)
                {
                    node.Text = row.AccountNo + ": " + row.Name;
                }
                else
                {
                    node.Text = row.Name;
                }
                // The tag holds the account Guid, which identifies the chosen account.
                node.Tag = row.ID;
                if (nParent == null)
                {
                    cbo.Nodes.Add(node);
                }
                else
                {
                    nParent.Nodes.Add(node);
                }
                this.FillTreeHelper(cbo, node, Filter, row.ID);
            }
        }

        /// <summary>
        /// Runs each time a tab is selected and refreshes that tab's buttons and data. It returns
        /// early when no tab is selected or the form is not yet visible.
        /// </summary>
        private void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((this.tabs.SelectedTab == null) || !base.Visible)
            {
                return;
            }
            switch (this.tabs.SelectedTab.Name)
            {
                case "pnlEmployees":
                    this.btnUserNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionEmployees");
                    this.btnUserDelete.Enabled = false;
                    break;
                case "pnlAccounts":
                    this.btnAccountsNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionAccounts");
                    this.btnAccountsNewRoot.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionAccounts");
                    this.btnAccountsDelete.Enabled = false;
                    break;
                case "pnlSalesTaxes":
                    // The DataMaps turn stored account IDs into names in the tax grid: Type 1
                    // accounts for AccountID and Type 4 for ExpenseAccountID. They are rebuilt on
                    // every visit so accounts added on the Accounts tab show up.
                    this.fgTaxes.Cols["AccountID"].DataMap = new DataTableDictionary(this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("Type = 1"), "ID", "Name");
                    this.fgTaxes.Cols["ExpenseAccountID"].DataMap = new DataTableDictionary(this.dsAddCompanyDivision.CompanyDivisionAccounts.Select("Type = 4"), "ID", "Name");
                    ((TreeCombo) this.fgTaxes.Cols["AccountID"].Editor).Nodes.Clear();
                    ((TreeCombo) this.fgTaxes.Cols["ExpenseAccountID"].Editor).Nodes.Clear();
                    // The editor trees were cleared just above, so refilling them on each visit
                    // does not duplicate nodes.
                    this.FillTreeHelper((TreeCombo) this.fgTaxes.Cols["AccountID"].Editor, null, "Type = 1", null);
                    this.FillTreeHelper((TreeCombo) this.fgTaxes.Cols["ExpenseAccountID"].Editor, null, "Type = 4", null);
                    this.btnTaxNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionTaxes");
                    this.btnTaxDelete.Enabled = false;
                    break;
                case "pnlDepartments":
                    this.btnDepartmentNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionDepartments");
                    this.btnDepartmentDelete.Enabled = false;
                    break;
                case "pnlAccountingPreferences":
                    this.UpdateAccountDropDowns();
                    break;
                case "pnlReports":
                    // Custom reports are reloaded from the database on every visit: the table is
                    // cleared, then filled for this division.
                    this.dsAddCompanyDivision.CustomReports.Clear();
                    this.daCustomReports.SelectCommand.Parameters["@DivisionID"].Value = this.ID;
                    this.daCustomReports.Fill(this.dsAddCompanyDivision.CustomReports);
                    this.fgCustomReports.AutoSizeRows();
                    break;
            }
        }

        private void fgAccounts_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Row > 0 means a data row below the first row is current.
            this.btnAccountsDelete.Enabled = (this.fgAccounts.Row > 0) && Common.ReturnSecurityPermission("CompanySetupAllowAddDivisionAccounts");
        }

        /// <summary>
        /// Same as btnAccountsNew_Click, except ParentAccountID is never set, so the account is
        /// always a root at level 0.
        /// </summary>
        private void btnAccountsNewRoot_Click(object sender, System.EventArgs e)
        {
            dsAddCompanyDivision.CompanyDivisionAccountsRow row = this.dsAddCompanyDivision.CompanyDivisionAccounts.NewCompanyDivisionAccountsRow();
            row.ID = System.Guid.NewGuid();
            row.CompanyDivisionID = this.ID;
            row.OpeningDate = System.DateTime.Today;
            this.dsAddCompanyDivision.CompanyDivisionAccounts.AddCompanyDivisionAccountsRow(row);
            this.NewAccountID = row.ID;
            this.DisplayAccounts(System.Guid.Empty, 0);
            this.fgAccounts.Focus();
        }

        /// <summary>
        /// fgAccounts is filled by hand rather than bound, so an edit is copied into the dataset
        /// row found by the ID in that grid row. The grid column name must match a dataset column
        /// name. EndEdit commits the change, and nothing is written back when the ID is not found.
        /// </summary>
        private void fgAccounts_AfterEdit(object sender, RowColEventArgs e)
        {
            this.Change();
            dsAddCompanyDivision.CompanyDivisionAccountsRow row = this.dsAddCompanyDivision.CompanyDivisionAccounts.FindByID((System.Guid) this.fgAccounts[e.Row, "ID"]);
            if (row != null)
            {
                row[this.fgAccounts.Cols[e.Col].Name] = this.fgAccounts[e.Row, e.Col];
                row.EndEdit();
            }
        }

        /// <summary>
        /// A shared handler for grids whose edits need only mark the dialog modified.
        /// </summary>
        private void fg_AfterEdit(object sender, RowColEventArgs e)
        {
            this.Change();
        }

        private void btnOpenPhoto_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                Title = "Please Find the Picture You wish to Use",
                Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.png;*.tif;*.bmp;*.gif",
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                ValidateNames = true
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read into the buffer that is stored as the Logo field; the
                // same bytes are then decoded for the preview picture.
                FileStream stream = new FileStream(dialog.FileName, FileMode.Open);
                // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue
                // bytes.
                byte[] buffer = new byte[Convert.ToInt32(stream.Length)];
                stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                stream.Flush();
                this.picPhoto.Image = Image.FromStream(new MemoryStream(buffer));
                stream.Close();
                this.dataBinding.SetField("Logo", buffer);
                this.Change();
            }
        }

        private void btnPhotoNew_Click(object sender, System.EventArgs e)
        {
            // When the helper returns null, nothing changes and the dialog is not marked modified.
            string path = clsEvolution.ReturnTempWIAFile();
            if (path != null)
            {
                FileStream stream = new FileStream(path, FileMode.Open);
                byte[] buffer = new byte[Convert.ToInt32(stream.Length)];
                stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                stream.Flush();
                this.picPhoto.Image = Image.FromStream(new MemoryStream(buffer));
                stream.Close();
                this.dataBinding.SetField("Logo", buffer);
                // The temporary file is deleted once its bytes are in memory and stored as the
                // logo.
                File.Delete(path);
                this.Change();
            }
        }

        private void btnPhotoDelete_Click(object sender, System.EventArgs e)
        {
            // DBNull clears the Logo field, and the preview image is cleared to match.
            this.dataBinding.SetField("Logo", DBNull.Value);
            this.picPhoto.Image = null;
            this.Change();
        }

        private void btnLocalize_Click(object sender, System.EventArgs e)
        {
            new frmOptionsLocalize("ProductLabels").ShowDialog(this);
        }

        private void fgDepartments_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Row > 0 means a data row is current. Delete also needs the remove-departments right.
            this.btnDepartmentDelete.Enabled = (this.fgDepartments.Row > 0) && Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionDepartments");
        }

        private void btnDepartmentNew_Click(object sender, System.EventArgs e)
        {
            Common.AddDataTableRow(ref this.fgDepartments, this.dsAddCompanyDivision.CompanyDivisionDepartments, "CompanyDivisionID", this.ID, "Name");
        }

        private void btnDepartmentDelete_Click(object sender, System.EventArgs e)
        {
            // Same rule as user deletion: confirm when ConfirmDeletions is set, and mark the
            // dialog modified only if DeleteRows returns true.
            if (((User.ConfirmDeletions && (System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove these department(s) from this Division?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions) && Common.DeleteRows(ref this.fgDepartments))
            {
                this.Change();
            }
        }

        private void fgCustomReports_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Both report buttons use the same test: a data row is current and the user holds the
            // remove-reports right.
            this.btnCustomReportsDelete.Enabled = (this.fgCustomReports.Row > 0) && Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionReports");
            this.btnCustomReportsClearOverride.Enabled = (this.fgCustomReports.Row > 0) && Common.ReturnSecurityPermission("CompanySetupAllowRemoveDivisionReports");
            this.fgCustomReports.AutoSizeRows();
        }

        private void btnCustomReportsDelete_Click(object sender, System.EventArgs e)
        {
            if ((User.ConfirmDeletions && (System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to remove these Custom Report(s) from this Division?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions)
            {
                // The report is deleted straight from the database through this.con, not through
                // the dataset. Its ID comes from the current grid row.
                Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM CustomReports WHERE ID = '" + Common.FGID(ref this.fgCustomReports) + "'", this.con);
                this.Change();
                // Calling the tab handler again reloads the report list while the Reports tab is
                // selected, so the deleted row disappears.
                this.tabs_SelectedIndexChanged(sender, System.EventArgs.Empty);
            }
        }

        private void fgTaxes_BeforeEdit(object sender, RowColEventArgs e)
        {
            // The State and DoNotChargeTaxID cells can be edited only on rows whose StateSpecific
            // value converts to true. On other rows the edit is cancelled.
            if ((e.Col == this.fgTaxes.Cols["State"].Index) || (e.Col == this.fgTaxes.Cols["DoNotChargeTaxID"].Index))
            {
                if (!Caltanex.ConvertEx.ToBool(this.fgTaxes[e.Row, "StateSpecific"]))
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnCustomReportsClearOverride_Click(object sender, System.EventArgs e)
        {
            // Sets Override to 0 for the current report, with a modifier stamp, directly in the
            // database and without asking for confirmation. The list is then reloaded in the same
            // way as after a delete.
            Caltanex.SQL.Utils.ExecuteCmd("UPDATE CustomReports SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Override = 0 WHERE ID = '" + Common.FGID(ref this.fgCustomReports) + "'", this.con);
            this.Change();
            this.tabs_SelectedIndexChanged(sender, System.EventArgs.Empty);
        }
    }
}
