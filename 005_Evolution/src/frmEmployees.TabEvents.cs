/*
 * Partial class of the employee form that loads each tab's data when the tab is shown and drives
 * the buttons and grids on those tabs. Selecting a tab clears the matching dsUsers table, points
 * its adapter's user parameter at the current employee ID and refills it, then resets that tab's
 * buttons to disabled or to a security permission check. Grid selection handlers later enable edit
 * and delete buttons only when something is selected and the permission allows it. Double-click
 * handlers go through those buttons' Enabled state, so the same rules apply. Grid edits set
 * Changed, and the add and option dialogs reload their lists once they close.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		#region " Create Methods "
        /// <summary>
        /// Loads the newly shown tab for the employee selected in fgList. The first switch runs
        /// whenever the guard passes. The second switch runs only when sender is non-null, so a
        /// call with a null sender refreshes the first group of tabs but leaves attributes,
        /// appointment book layout, streams, security and preferences as they were.
        /// </summary>
        protected override void tabs_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            // Nothing loads while the form is hidden, when no tab is selected, or when fgList's
            // current row is below 1. Row 0 is the header row, which the row loops in this file
            // also skip, so this means no employee is selected.
            if ( !this.Visible || fgList.Row < 1 || tabs.SelectedTab == null )
                return;

            switch ( tabs.SelectedTab.Name )
            {
                case "pnlProductsOnLoan":
                    btnProductEdit.Enabled = Common.ReturnSecurityPermission( "ProductsOnLoan" );
                    // The table is cleared before Fill so rows from the previously viewed employee
                    // are not left alongside the new ones.
                    this.dsUsers.UserProductsOnLoan.Clear();
                    // The adapter keeps its parameter between calls, so it must be set to the
                    // current ID before every Fill.
                    daProductsOnLoan.SelectCommand.Parameters["@UserID"].Value = ID;
                    daProductsOnLoan.Fill( this.dsUsers );
                    break;
                case "pnlTasks":
                    // Edit and delete stay disabled until fgTasks_AfterSelChange sees a selection.
                    // Adding a task depends only on the permission.
                    btnTasksEdit.Enabled = false;
                    btnTasksDelete.Enabled = false;
                    btnTasksNew.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowAddTask" );
                    daTasks.SelectCommand.Parameters["@TaskUserID"].Value = ID;
                    this.dsUsers.Tasks.Clear();
                    daTasks.Fill( this.dsUsers.Tasks );
                    break;
                case "pnlOutstandingExpenses":
                    DisplayExpenses();
                    break;
                case "pnlExpenseReports":
                    btnExpenseReportEdit.Enabled = false;
                    this.dsUsers.UserExpenseReports.Clear();
                    daExpenseReports.SelectCommand.Parameters["@UserID"].Value = ID;
                    daExpenseReports.Fill( this.dsUsers.UserExpenseReports );
                    break;
                case "pnlEmailSettings":
                    btnEditEmailAccount.Enabled = false;
                    btnDeleteEmailAccount.Enabled = false;
                    this.dsUsers.UserEmailSettings.Clear();
                    daUserEmail.SelectCommand.Parameters["@UserID"].Value = ID;
                    daUserEmail.Fill( this.dsUsers.UserEmailSettings );
                    btnNewEmailAccount.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveEmailAccount" );
                    break;
                case "pnlAppointments":
                    DisplayAppointments();
                    break;
                case "pnlPersonnelFile":
                    btnPersonnelFileEdit.Enabled = false;
                    btnPersonnelFileNew.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowAddPersonnelFile" );
                    DisplayPersonnelFile();
                    break;
                case "pnlDocuments":
                    // The documents tab only receives the employee ID here; no adapter is filled
                    // for it in this method.
                    Documents.ItemID = ID;
                    break;
            }

            if ( sender != null )
            {

                switch ( tabs.SelectedTab.Name )
                {
                    case "pnlAttributes":
                        this.dsUsers.UserAttributes.Clear();
                        daUserAttributes.SelectCommand.Parameters["@UserID"].Value = ID;
                        daUserAttributes.Fill( this.dsUsers.UserAttributes );

                        // The property grid is rebuilt after the fill so it reflects this
                        // employee's attribute rows.
                        pbAttributes.FillProperties();
                        break;
                    case "pnlAppointmentBookLayout":
                        btnUserUp.Enabled = false;
                        btnUserDown.Enabled = false;
                        btnUserViewsDelete.Enabled = false;
                        btnUserViewsNew.Enabled = Common.ReturnSecurityPermission("EmployeeAllowAddRemoveAppointmentBookStream");

						// Whether the Edit column can be changed depends on a permission and is
						// checked again each time the tab opens.
						fgUserViews.Cols["Edit"].AllowEditing = Common.ReturnSecurityPermission("EmployeeAllowSetEditable");
                        // The lookup is rebuilt from the database each time the tab opens. It
                        // shows each UserStreamViewID as the owner's full name and the stream name
                        // joined by a space, ordered by full name.
                        fgUserViews.Cols["UserStreamViewID"].DataMap = new Caltanex.SQL.DataTableDictionary( "SELECT Users.FullName + ' ' + UserStreams.Name AS FullName, UserStreams.ID FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID ORDER BY Users.FullName", "ID", "FullName", con );

                        this.dsUsers.UserViews.Clear();
                        daUserViews.SelectCommand.Parameters["@UserID"].Value = ID;
                        daUserViews.Fill( this.dsUsers.UserViews );

                        break;
                    case "pnlAvailabilityStreams":
                        btnStreamDelete.Enabled = false;
                        btnStreamAvailability.Enabled = false;
                        btnStreamHolidays.Enabled = false;
                        btnStreamSpecialAvailability.Enabled = false;
                        btnMassHoliday.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowUseMassHolidayWizard" );
                        btnStreamNew.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveStream" );

                        this.dsUsers.UserStreams.Clear();
                        daUserStreams.SelectCommand.Parameters["@UserID"].Value = ID;
                        daUserStreams.Fill( this.dsUsers.UserStreams );
                        break;
                    case "pnlSecurity":
                        btnDivisionDelete.Enabled = false;
                        btnDivisionNew.Enabled = Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveDivisionMembership" );
                        // The division lookup is rebuilt on each visit so the grid shows division
                        // names rather than IDs.
                        fgDivisions.Cols["CompanyDivisionID"].DataMap = new Caltanex.SQL.DataTableDictionary( "SELECT ID, Name FROM CompanyDivisions ORDER BY Name", "ID", "Name", con );
                        // Fill Users in Division

                        daUserDivisions.SelectCommand.Parameters[ "@UserID" ].Value = ID;
                        this.dsUsers.CompanyDivisionUsers.Clear();
                        daUserDivisions.Fill( this.dsUsers.CompanyDivisionUsers );
                        break;
                    case "pnlPreferences":
                        // Calling the checkbox handler directly makes the three Outlook group
                        // boxes match the bound checkbox value before the radio button is chosen.
                        chkUseOutlook_CheckedChanged( chkUseOutlook, System.EventArgs.Empty );

                        // Maps the stored push type to one radio button: 1 selects personal
                        // contacts, 2 owned contacts, and 3 all contacts. Any other converted
                        // value selects no push.
                        switch ( Caltanex.ConvertEx.ToByte( dataBinding[ "OutlookContactPushType" ] ) )
                        {
                            case 1:
                                rPushPersonalContacts.Checked = true;
                                break;

                            case 2:
                                rOutlookPushOwnedContacts.Checked = true;
                                break;

                            case 3:
                                rOutlookPushAllContacts.Checked = true;
                                break;

                            default:
                                rOutlookContactNoPush.Checked = true;
                                break;
                        }
                        break;
                }
            }
        }

        private void fgStreams_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Each stream button needs a selected row plus its own permission. Delete shares its
            // permission with btnStreamNew, so a user who may add streams may also remove them.
            btnStreamAvailability.Enabled = fgStreams.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowEditAvailability" );
            btnStreamSpecialAvailability.Enabled = fgStreams.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowEditStreamSpecial" );
            btnStreamHolidays.Enabled = fgStreams.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowEditHolidays" );
            btnStreamDelete.Enabled = fgStreams.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveStream" );
        }

		private void txtName_Validated( object sender, System.EventArgs e )
		{
			// The name is copied back into the list only when fgList has at least one data row
			// besides the header. The new text goes to the current row.
			if ( fgList.Rows.Count > 1 )
			{
                fgList[ fgList.Row, "FullName" ] = txtName.Text;
			}
		}
		#endregion

		#region " Event Handlers "
		#region " Divisions "
		private void fgDivisions_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
		{
            // Removing division membership uses the same permission as adding it.
            btnDivisionDelete.Enabled = fgDivisions.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveDivisionMembership" );
		}

		private void btnDivisionDelete_Click( object sender, System.EventArgs e )
		{
			// The delete goes ahead either when the user has confirmations turned off, or when
			// they are on and the user answers Yes.
			if ( (User.ConfirmDeletions && MessageBox.Show( this, "Are you sure you wish to delete these division(s)?", "Delete Confirmation", MessageBoxButtons.YesNo ) == DialogResult.Yes ) || !User.ConfirmDeletions )
			{
				// Changed takes whatever Common.DeleteRows returns, so it is set from that result
				// rather than always to true.
				this.Changed = Common.DeleteRows( ref fgDivisions );
			}
        } 
		#endregion

		#region " Email "
        private void fgEmail_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            btnDeleteEmailAccount.Enabled = fgEmail.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveEmailAccount" );
            // Editing an email account needs only a selection and no permission; deleting also
            // needs the add/remove permission.
            btnEditEmailAccount.Enabled = fgEmail.Rows.Selected.Count > 0;
		}

		private void fgEmail_AfterEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
		{
			this.Changed = true;

            // Keeps isDefault exclusive. For example, with data rows 1 to 3, ticking row 2 sets
            // rows 1 and 3 to false. Unticking a row clears nothing else, so the grid can end up
            // with no default account.
            if ( fgEmail.Cols[ e.Col ].Name == "isDefault" )
            {
                if ( Caltanex.ConvertEx.ToBool( fgEmail[ e.Row, e.Col ] ) )
                {
                    for ( int i = 1; i < fgEmail.Rows.Count; i++ )
                    {
                        if ( i != e.Row )
                            fgEmail[ i, "isDefault" ] = false;
                    }
                }
            }
        }

        private void fgEmail_DoubleClick( object sender, System.EventArgs e )
        {
            // Going through Enabled means a double-click cannot open the editor when the button
            // itself could not be used.
            if ( btnEditEmailAccount.Enabled )
                btnEditEmailAccount_Click( btnEditEmailAccount, System.EventArgs.Empty );
        }
		#endregion

        private void fgPersonnelFile_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            btnPersonnelFileEdit.Enabled = fgPersonnelFile.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowChangePersonnelFile" );
        }

		private void fgPersonnelFile_DoubleClick( object sender, System.EventArgs e )
		{
			if ( btnPersonnelFileEdit.Enabled )
				btnPersonnelFileEdit_Click( sender, System.EventArgs.Empty );
		}

        void fgUserViews_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // These buttons use the current row rather than the selected-row count. Delete needs
            // any data row. Up needs a row below the first data row.
            btnUserViewsDelete.Enabled = fgUserViews.Row > 0 && Common.ReturnSecurityPermission( "EmployeeAllowAddRemoveAppointmentBookStream" );
            btnUserUp.Enabled = fgUserViews.Row > 1 && Common.ReturnSecurityPermission( "EmployeeAllowReorderStreams" );
            // Down needs a row that is not the last. With Rows.Count 4, data rows are 1 to 3, so
            // row 3 fails 3 < 3 and only rows 1 and 2 can move down.
            btnUserDown.Enabled = 
                fgUserViews.Row > 0 && 
                fgUserViews.Row < fgUserViews.Rows.Count - 1 &&
                Common.ReturnSecurityPermission("EmployeeAllowReorderStreams");
        }

        private void pbAttributes_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
        {
            this.Changed = true;
        }

        private void fgExpenses_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
		{
            // Both buttons also need a non-null ID in the current row, so rows without an ID
            // cannot be edited or deleted.
            btnExpensesDelete.Enabled = fgExpenses.Row > 0 && fgExpenses[ fgExpenses.Row, "ID" ] != null && Common.ReturnSecurityPermission( "EmployeeAllowRemoveOutstandingExpenses" );
            btnExpensesEdit.Enabled = fgExpenses.Row > 0 && fgExpenses[ fgExpenses.Row, "ID" ] != null && Common.ReturnSecurityPermission( "EmployeeAllowChangeOutstandingExpenses" );
        }

        private void btnExpensesNew_Click( object sender, System.EventArgs e )
        {
            frmAddExpense frm = new frmAddExpense( Guid.Empty, true );
            // The expense list is reloaded only when the dialog returns OK.
            if ( frm.ShowDialog( this ) == DialogResult.OK )
            {
                DisplayExpenses();
        }
        }

        private void btnExpensesEdit_Click( object sender, System.EventArgs e )
        {
            // Common.FGID supplies the ID of the selected expense to open.
            frmAddExpense frm = new frmAddExpense( Common.FGID( ref fgExpenses ) );
            if ( frm.ShowDialog( this ) == DialogResult.OK )
            {
                DisplayExpenses();
            }
        }

        private void btnExpensesDelete_Click( object sender, System.EventArgs e )
		{     
			if ( (User.ConfirmDeletions && MessageBox.Show( this.Parent, "Are you sure you wish to delete this item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo ) == DialogResult.Yes ) || !User.ConfirmDeletions )
			{
                Guid expenseID;
                // The row is deleted only when its ID cell parses as a Guid. The list is reloaded
                // after either outcome.
                if ( Guid.TryParse( fgExpenses[ fgExpenses.Row, "ID" ].ToString(), out expenseID ) )
                    SQLUtils.ExecuteCmd( "DELETE FROM Expenses WHERE ID = '" + expenseID.ToString() + "'" );
                DisplayExpenses();
            }
        }

        private void fgExpenses_DoubleClick( object sender, System.EventArgs e )
        {
            if ( btnExpensesEdit.Enabled )
                btnExpensesEdit.RaiseClick();
		}

        private void fgExpenseReports_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            btnExpenseReportEdit.Enabled = fgExpenseReports.Row > 0 && Common.ReturnSecurityPermission( "EmployeeAllowChangeExpenseReports" );
		}

        private void fgExpenseReports_DoubleClick( object sender, System.EventArgs e )
        {
            if ( btnExpenseReportEdit.Enabled )
                btnExpenseReportEdit.RaiseClick();
        }

        private void btnExpenseReportEdit_Click( object sender, System.EventArgs e )
        {
            frmViewExpenseReport frm = new frmViewExpenseReport( Common.FGID( ref fgExpenseReports ) );
            // The report opens non-modally as a child of the same MDI parent, so the report list
            // is not refreshed here.
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void btnAddressMapPoint_Click( object sender, System.EventArgs e )
        {
            clsEvolution.MapPointAddress( txtAddress.Text, txtName.Text );
        }

        private void btnTasksNew_Click( object sender, System.EventArgs e )
        {
            // Opens a new task tied to this employee as a user. The window is non-modal, so
            // fgTasks is not reloaded when it closes.
            frmAddTask frm = new frmAddTask(frmAddTask.PersonTypes.User, ID);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void btnTasksEdit_Click( object sender, System.EventArgs e )
        {
            frmAddTask frm = new frmAddTask( Common.FGID( ref fgTasks ) );
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void btnTasksDelete_Click( object sender, System.EventArgs e )
        {
            if ( ( User.ConfirmDeletions && MessageBox.Show( this.Parent, "Are you sure you wish to delete this task(s)?", "Delete Confirmation", MessageBoxButtons.YesNo ) == DialogResult.Yes ) || !User.ConfirmDeletions )
            {
                // Unlike the division delete, this passes the table name "Tasks" and leaves the
                // form's Changed flag untouched.
                Common.DeleteRows( ref fgTasks, "Tasks" );
            }
        }

        private void fgTasks_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Editing a task needs only a selection; deleting also needs the remove permission.
            btnTasksEdit.Enabled = fgTasks.Rows.Selected.Count > 0;
            btnTasksDelete.Enabled = fgTasks.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission( "EmployeeAllowRemoveTask" );
        }

        private void fgTasks_DoubleClick( object sender, System.EventArgs e )
        {
            if ( btnTasksEdit.Enabled )
                btnTasksEdit_Click( btnTasksEdit, System.EventArgs.Empty );
        }

        private void fgStreams_AfterEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            Changed = true;

            // Keeps DefaultStream exclusive in the same way as the email isDefault column. Only
            // other rows that are currently ticked are cleared.
            if ( e.Col == fgStreams.Cols[ "DefaultStream" ].Index )
            {
                if ( Caltanex.ConvertEx.ToBool( fgStreams[ e.Row, e.Col ] ))
                {
                    for( int i = 1; i < fgStreams.Rows.Count; i++ )
                    {
                        if ( i != e.Row && Caltanex.ConvertEx.ToBool( fgStreams[ i, "DefaultStream" ] ) )
                            fgStreams[ i, "DefaultStream" ] = false;
                    }
                }
            }
        }

        private void btnAppointmentCategoryNew_Click( object sender, System.EventArgs e )
        {
            frmOptions frm = new frmOptions( "Appointments\\Categories" );

            // ShowDialog blocks until the options window closes, so the refill below picks up any
            // categories added there.
            frm.ShowDialog( this );

            // The combo is refilled with the same filter string, so a newly added category appears
            // without reopening the form.
            Common.FillDropDownList( ref cboAppointmentDefaultCategory, "Categories", "ID", "Name", "CategoryType = 7" );
        }

        private void btnTerritoryNew_Click( object sender, System.EventArgs e )
        {
            frmOptions frm = new frmOptions( "Contacts\\Territories" );

            frm.ShowDialog( this );

            Common.FillDropDownList( ref cboDefaultTerritory, "Territories", "ID", "Name" );
        }

        private void btnTaskCategoryNew_Click( object sender, System.EventArgs e )
        {
            frmOptions frm = new frmOptions( "Tasks\\Categories" );

            frm.ShowDialog( this );

            Common.FillDropDownList( ref cboTaskDefaultCategory, "Categories", "ID", "Name", "CategoryType = 15" );
        }

        private void btnEmail_Click( object sender, EventArgs e )
        {
            // A warning is shown, and nothing more happens, when the logged-in user cannot send
            // email.
            if ( !User.canEmail )
            {
                MessageBox.Show( this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account" );
                return;
            }

            // With an empty address, the click does nothing.
            if ( txtEmailAddress.Text != "" )
            {
                frmEmailNew email = new frmEmailNew( txtEmailAddress.Text.ToString(), null, null );
                email.MdiParent = this.MdiParent;
                email.Show();
            }
        }

        private void clbLocations_ItemCheck( object sender, ItemCheckEventArgs e )
        {
            // isFilling stops check changes made while the list is being loaded from marking the
            // form as changed.
            if ( !isFilling )
                Changed = true;
        }

        private void btnEmailRules_Click( object sender, EventArgs e )
        {
            // The rules window opens for the email account selected in fgEmail.
            frmEmailRules frm = new frmEmailRules( Common.FGID( ref fgEmail ) );
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void pbAttributes_AddButtonClicked( object sender, EventArgs e )
        {
            // The using block disposes the options window after its modal run. Then the attribute
            // definitions and their values are reloaded and the property grid is rebuilt, so new
            // categories appear. This employee's own attribute rows are not reloaded.
            using ( frmOptions frm = new frmOptions( "Employees\\Attributes\\Categories" ) )
            {
                frm.ShowDialog( this.MdiParent );
                this.dsUsers.Attributes.Clear();
                this.dsUsers.AttributeValues.Clear();

                daAttributeList.Fill( this.dsUsers.Attributes );
                daAttributeListValues.Fill( this.dsUsers.AttributeValues );

                pbAttributes.FillProperties();
            }
        }

        private void btnProductEdit_Click( object sender, EventArgs e )
        {
            // The products-on-loan window is created through the base form's factory with this
            // employee's ID and opened as a sibling MDI child.
            Evolution.Windows.frmBaseForm frm = Evolution.Windows.frmBaseForm.CreateInstance( typeof( frmProductsOnLoan ), ID );

            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void fgProducts_DoubleClick( object sender, EventArgs e )
        {
            if ( btnProductEdit.Enabled )
                btnProductEdit.RaiseClick();
        }

        private void chkUseOutlook_CheckedChanged( object sender, EventArgs e )
        {
            // All three Outlook group boxes follow the checkbox. The preferences tab also calls
            // this handler directly so they match when the tab opens.
            gpOutlookContacts.Enabled = chkUseOutlook.Checked;
            gpOutlookTasks.Enabled = chkUseOutlook.Checked;
            gpOutlookAppointments.Enabled = chkUseOutlook.Checked;
        }

        #endregion
    }
}
