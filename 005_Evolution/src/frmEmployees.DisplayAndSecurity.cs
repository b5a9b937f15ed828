/*
 * Fills the employee form's outstanding-expense, personnel-file and appointment grids, applies
 * security settings to its controls, saves an edited employee and collects an employee's
 * subordinates. Each display method clears its grid to the header row, reads rows through SQL
 * built from the form's ID (the employee shown) and the form's connection, and adds them as
 * tree-node rows. Several results hinge on whether ID equals User.UserID, the signed-in user, and
 * on values read from Common.ReturnSecurityPermission and ReturnSecuritySetting. ValidateRecord
 * saves the employee record before any child table. GetSubOrdinates walks the ownership tree
 * recursively into one shared results table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using Evolution.Windows;
using C1.Win.C1FlexGrid;
using DevExpress.XtraReports.UI;

namespace Evolution
{
    /// <summary>
    /// Summary description for frmEmployees.
    /// </summary>
    public partial class frmEmployees : frmDefaultForm
    {
        /// <summary>
        /// Lists this employee's expenses that are on no expense report yet, grouped under their
        /// category. Edit and Delete start disabled here; New is offered only when the signed-in
        /// user views their own record and holds the add permission.
        /// </summary>
        private void DisplayExpenses()
        {
            double dbl = 0, dbl2 = 0;

            btnExpensesEdit.Enabled = false;
            btnExpensesDelete.Enabled = false;
            btnExpensesNew.Enabled = (this.ID.Equals(User.UserID) && Common.ReturnSecurityPermission("EmployeeAllowAddOutstandingExpenses"));

            fgExpenses.Redraw = false;
            // Setting the count to 1 drops every data row but keeps the header row, so each call
            // rebuilds the grid from scratch.
            fgExpenses.Rows.Count = 1;

            // Categories come sorted by name, so the group headers appear in name order. An
            // expense whose CategoryID matches none of these categories is not shown at all.
            using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 18 ORDER BY Name", con))
            {
                // Cost is reported net of the non-reimbursable amount. The NOT EXISTS clause
                // leaves out any expense already placed on an expense report detail row.
                using (System.Data.DataTable dtExpenses = Caltanex.SQL.Utils.DataTable("SELECT Expenses.ID, Expenses.EnteredByID, Expenses.EnteredOn, " +
                    "Expenses.Description, Expenses.Cost - Expenses.NonreimbursableAmount AS Cost, Expenses.Hours, Expenses.CategoryID, PaymentTypes.Name AS PaymentType FROM " +
                    "Expenses INNER JOIN PaymentTypes ON Expenses.PaymentTypeID = PaymentTypes.ID WHERE " +
                    "EnteredByID = '" + this.ID + "' " +
                    "AND NOT EXISTS(SELECT ID FROM UserExpenseReportDetails WHERE ExpenseID = Expenses.ID)", con))
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        System.Data.DataRow[] drs = dtExpenses.Select("CategoryID = '" + dr["ID"].ToString() + "'");

                        // Categories with no outstanding expenses get no header row.
                        if (drs.Length > 0)
                        {
                            // The two leading tabs put the category name in the third column,
                            // leaving the ID and EnteredByID columns blank on the header row.
                            fgExpenses.AddItem("\t\t" + dr["Name"].ToString());
                            fgExpenses.Rows[fgExpenses.Rows.Count - 1].IsNode = true;
                            fgExpenses.Rows[fgExpenses.Rows.Count - 1].Node.Level = 0;

                            foreach (System.Data.DataRow dritem in drs)
                            {
                                fgExpenses.AddItem(dritem["ID"].ToString() + "\t" +
                                    dritem["EnteredByID"].ToString() + "\t" +
                                    Caltanex.ConvertEx.ToDate(dritem["EnteredOn"]).ToString("MMM/d/yy") + "\t" +
                                    dritem["PaymentType"].ToString() + "\t" +
                                    dritem["Cost"].ToString() + "\t" +
                                    dritem["Hours"].ToString() + "\t" + dritem["Description"].ToString());

                                // Each expense is a level 1 node under the level 0 category row
                                // just added, so the grid can collapse it with its category.
                                fgExpenses.Rows[fgExpenses.Rows.Count - 1].IsNode = true;
                                fgExpenses.Rows[fgExpenses.Rows.Count - 1].Node.Level = 1;

                                dbl += Caltanex.ConvertEx.ToDouble(dritem["Cost"]);
                                dbl2 += Caltanex.ConvertEx.ToDouble(dritem["Hours"]);
                            }
                        }
                    }
                }
            }

            fgExpenses.AutoSizeCols();
            fgExpenses.AutoSizeRows();

            fgExpenses.Redraw = true;
        }

        /// <summary>
        /// Loads the notes kept on this employee, choosing which notes the signed-in user may see
        /// from the EmployeePersonnelFileView setting. Setting 0 shows only notes the viewer wrote
        /// about this employee. Setting 1 shows, for another employee, notes written by the
        /// viewer's subordinates. Setting 2 shows all notes on another employee, and setting 3
        /// shows all notes in every case.
        /// </summary>
        private void DisplayPersonnelFile()
        {
            try
            {
                System.Data.DataTable dt = null;
                ArrayList alUserIDs;
                string strWhere;
                int i;

                switch (Common.ReturnSecuritySetting("EmployeePersonnelFileView"))
                {
                    case 0:
                        dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                            "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                            "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' AND UserPersonnelFiles.ByID = '" + User.UserID +
                            "' ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        break;

                    case 1:
                        // On their own record, settings 1 and 2 both narrow the list to notes the
                        // viewer wrote about themselves.
                        if (this.ID == User.UserID)
                        {
                            dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                                "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                                "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' AND UserPersonnelFiles.ByID = '" + User.UserID +
                                "' ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        }
                        else
                        {
                            // Each subordinate ID becomes a ByID test, passed to Append with " OR
                            // " so the tests form the parenthesised condition used in the query
                            // below.
                            alUserIDs = Employee.Subordinates(User.UserID);
                            strWhere = "";
                            for (i = 0; i < alUserIDs.Count; i++)
                            {
                                strWhere = Caltanex.Text.StringEx.Append(strWhere, "UserPersonnelFiles.ByID = '" + alUserIDs[i].ToString() + "'", " OR ");
                            }

                            dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                                "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                                "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' AND (" + strWhere +
                                ") ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        }
                        break;

                    case 2:
                        if (this.ID == User.UserID)
                        {
                            dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                                "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                                "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' AND UserPersonnelFiles.ByID = '" + User.UserID +
                                "' ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        }
                        else
                        {
                            dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                                "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                                "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        }
                        break;

                    case 3:
                        dt = Caltanex.SQL.Utils.DataTable("SELECT UserPersonnelFiles.ID, UserPersonnelFiles.[Date], Users.FullName AS Name, " +
                                "UserPersonnelFiles.Note FROM UserPersonnelFiles INNER JOIN Users ON " +
                                "UserPersonnelFiles.UserID = Users.ID WHERE UserPersonnelFiles.UserID = '" + this.ID + "' ORDER BY UserPersonnelFiles.[Date] DESC", con);
                        break;
                }

                // The wait cursor is set only once the query has returned; the finally block puts
                // the default cursor back even if filling the grid throws.
                this.Cursor = Cursors.WaitCursor;

                fgPersonnelFile.Redraw = false;
                fgPersonnelFile.Rows.Count = 1;

                using (dt)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // Notes are stored as HTML and are turned into plain text before they are
                        // measured and shown.
                        string strNote = Caltanex.Text.HTML.PlainText(Caltanex.ConvertEx.ToString(dr["Note"]));

                        // Long notes are clipped to exactly 200 characters: a 250-character note
                        // keeps its first 197 characters plus "...", giving 197 + 3 = 200.
                        if (strNote.Length > 200)
                        {
                            strNote = strNote.Substring(0, 197) + "...";
                        }

                        // The leading tab leaves the first column empty; ID, date, author name and
                        // note fill the columns after it.
                        fgPersonnelFile.AddItem("\t" + dr["ID"] + "\t" + Caltanex.ConvertEx.ToDate(dr["Date"]).ToString("MMM/d/yyyy") + "\t" + dr["Name"] + "\t" + strNote);
                    }
                }
            }
            finally
            {
                // Running in finally means the grid is resized and redrawn again even when loading
                // fails partway through.
                fgPersonnelFile.AutoSizeCols();
                fgPersonnelFile.AutoSizeRows();
                fgPersonnelFile.Redraw = true;

                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Shows this employee's appointments in three groups: upcoming booked ones, planned
        /// (unbooked) ones, and past booked ones. Selection-dependent buttons start disabled, and
        /// both New buttons use the same add-appointment permission.
        /// </summary>
        private void DisplayAppointments()
        {
            btnAppointmentsEdit.Enabled = false;
            btnAppointmentsDelete.Enabled = false;
            btnAppointmentFromPlanned.Enabled = false;
            btnPlannedFromAppointment.Enabled = false;
            btnAppointmentsNew.Enabled = Common.ReturnSecurityPermission("EmployeeAllowAddAppointment");
            btnPlannedNew.Enabled = Common.ReturnSecurityPermission("EmployeeAllowAddAppointment");

            fgAppointments.Redraw = false;
            fgAppointments.Rows.Count = 1;

            // An appointment is found through an attendee row on one of the employee's user
            // streams. The left join keeps appointments that have no category, and their category
            // cell is left blank.
            using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT Appointments.ID AS ID, Categories.Name AS CategoryName, Appointments.[Date], Appointments.Booked, " +
                "Appointments.TimeFrom, Appointments.TimeTo, Appointments.Subject, Appointments.Confirmed FROM Appointments INNER JOIN AppointmentAttendees ON " +
                "Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID LEFT OUTER JOIN Categories ON " +
                "Appointments.CategoryID = Categories.ID WHERE UserStreams.UserID = '" + this.ID + "'", con))
            
            {
                DataRow[] drs;
                int i;

                // Today's booked appointments count as upcoming because the test is >= today's
                // date. This group is sorted newest date first, then by start time.
                drs = dt.Select("Booked = 1 AND Date >= '" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'", "Date DESC, TimeFrom");
                if (drs.Length > 0)
                {
                    // Group headers are level 0 nodes with merging allowed, so the title can span
                    // the row; the rows beneath use the same colour as their header.
                    fgAppointments.AddItem("Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkRed;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;

                    for (i = 0; i < drs.Length; i++)
                    {
                        // TimeFrom and TimeTo are integer times held in UTC and are converted to
                        // local time for display. The final column is 1 for booked rows and 0 for
                        // planned rows.
                        fgAppointments.AddItem(drs[i]["CategoryName"] + "\t" +
                            Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeFrom"]).ToString("h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeTo"]).ToString("h:mm tt") + "\t" +
                            drs[i]["Confirmed"] + "\t" +
                            drs[i]["Subject"] + "\t1");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkRed;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        // UserData keeps the appointment ID on the row, so handlers can find the
                        // record without reading the visible cells.
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }


                // Planned appointments are listed whatever their date and get no sort order here.
                drs = dt.Select("Booked = 0");
                if (drs.Length > 0)
                {
                    fgAppointments.AddItem("Planned Appointments");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkBlue;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;

                    for (i = 0; i < drs.Length; i++)
                    {
                        // The four tabs leave the start time, end time and confirmed columns
                        // blank, since planned appointments are shown without them.
                        fgAppointments.AddItem(drs[i]["CategoryName"].ToString() + "\t" + Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t\t\t\t" +
                            drs[i]["Subject"].ToString() + "\t0");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.DarkBlue;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }

                // Past booked appointments use the same descending date order as the upcoming
                // group.
                drs = dt.Select("Booked = 1 AND Date < '" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'", "Date DESC, TimeFrom");
                if (drs.Length > 0)
                {
                    fgAppointments.AddItem("History");
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 0;
                    fgAppointments.Rows[fgAppointments.Rows.Count - 1].AllowMerging = true;

                    for (i = 0; i < drs.Length; i++)
                    {
                        fgAppointments.AddItem(drs[i]["CategoryName"].ToString() + "\t" +
                            Caltanex.ConvertEx.ToDate(drs[i]["Date"]).ToString("MMM/dd/yy") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeFrom"]).ToString("h:mm tt") + "\t" +
                            Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(drs[i]["TimeTo"]).ToString("h:mm tt") + "\t" +
                            drs[i]["Confirmed"].ToString() + "\t" +
                            drs[i]["Subject"].ToString() + "\t1");

                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].StyleNew.ForeColor = Color.Black;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].IsNode = true;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].Node.Level = 1;
                        fgAppointments.Rows[fgAppointments.Rows.Count - 1].UserData = drs[i]["ID"];
                    }
                }
            }

            // Only column widths are auto-sized here; row heights are left as they are.
            fgAppointments.Redraw = true;
            fgAppointments.AutoSizeCols();
        }

        /// <summary>
        /// Saves the employee when it has changed: the record, then the divisions, streams, book views, e-mail
        /// accounts, attributes and locations. A name is required. Nothing to save lets the user move on.
        /// </summary>
        protected override bool ValidateRecord(Caltanex.Panel curTabPage)
        {
            // When the base class finds nothing to save, Changed is cleared and true is returned,
            // so leaving the record is not blocked.
            if (!base.ValidateRecord(curTabPage))
            {
                Changed = false;
                return true;
            }
            // A name made only of spaces fails the same way as an empty one.
            if (txtName.Text.Trim() == string.Empty)
            {
                errorProvider.SetError(txtName, "You must enter a valid Name.");
                return false;
            }
            // Setting an empty message clears any earlier error icon on the name box.
            errorProvider.SetError(txtName, "");

            // The push type is shown by the radio buttons of the Preferences tab, as tabs_SelectedIndexChanged reads it.
            if (curTabPage == pnlPreferences)
                dataBinding["OutlookContactPushType"] = rPushPersonalContacts.Checked ? 1 : rOutlookPushOwnedContacts.Checked ? 2 : rOutlookPushAllContacts.Checked ? 3 : 0;

            // Child tables are written only after the employee record itself has saved; if it
            // fails, none of them are saved.
            if (!UpdateRecord())
                return false;
            // Changed is cleared before the child tables are saved, so the final result is false
            // only if one of the calls after this line sets it again.
            Changed = false;
            // The attribute browser adds its values without the employee they belong to.
            foreach (DataRow dr in dsUsers.UserAttributes.Select("", "", DataViewRowState.Added))
                dr["UserID"] = ID;
            UpdateTable(daUserDivisions, dsUsers.CompanyDivisionUsers, "Division", "CompanyDivisionID");
            UpdateTable(daUserStreams, dsUsers.UserStreams, "Stream", "Name");
            UpdateTable(daUserViews, dsUsers.UserViews, "Appointment Book", "UserStreamViewID");
            UpdateTable(daUserEmail, dsUsers.UserEmailSettings, "Email Account", "Name");
            UpdateTable(daUserAttributes, dsUsers.UserAttributes, "Attribute", "AttributeID");
            // Locations are saved from the checked list box into UserWarehouses, keyed by this
            // employee's ID.
            Common.SaveCheckedListBox(ref clbLocations, "UserWarehouses", "WarehouseID", "UserID", ID);
            return !Changed;
        }

        /// <summary>
        /// Turns permissions into control state. Buttons, grids and document options are set on
        /// every call, while panels are only ever locked here, never unlocked. Tabs are removed
        /// only when FirstRun is true, so a tab hidden then stays hidden on later calls.
        /// </summary>
        protected override void SetSecurity(bool FirstRun)
        {
            // Suspending layout lets the many visibility and size changes below be laid out once
            // at ResumeLayout.
            this.SuspendLayout();

            btnNew.Enabled = Common.ReturnSecurityPermission("EmployeeAllowAdd");
            btnDelete.Enabled = Common.ReturnSecurityPermission("EmployeeAllowDelete");


            // For a non-admin limited to viewing themselves, the search box and button are hidden
            // and the list moves up to the top. It is stretched to end 3 pixels above the New
            // button.
            if (User.Admin == false && Common.ReturnSecuritySetting("EmployeeViewThemselves") == 1)
            {
                btnSearch.Visible = false;
                txtFind.Visible = false;
                fgList.Top = 2;
                fgList.Height = btnNew.Top - 3 - fgList.Top;
            }


            if (Common.ReturnSecurityPermission("EmployeeAllowChangeContactInfo") == false)
            {
                LockControls(pnlContact);
            }
            if (Common.ReturnSecurityPermission("EmployeeAllowChangeDetails") == false)
            {
                LockControls(pnlDetails);
            }
            if (Common.ReturnSecurityPermission("EmployeeAllowChangePreferences") == false)
            {
                LockControls(pnlPreferences);
            }
            if (Common.ReturnSecurityPermission("EmployeeAllowChangeSecurity") == false)
            {
                LockControls(pnlSecurity);
            }
            if (Common.ReturnSecurityPermission("EmployeeAllowChangeEmail") == false)
            {
                LockControls(pnlEmailSettings);
            }
            // Grid editing and the attribute browser are set directly to the permission value, so
            // they also become enabled again when permitted.
            fgStreams.AllowEditing = Common.ReturnSecurityPermission("EmployeeAllowChangeStreams");
            fgUserViews.AllowEditing = Common.ReturnSecurityPermission("EmployeeAllowAddRemoveAppointmentBookStream");
            pbAttributes.Enabled = Common.ReturnSecurityPermission("EmployeeAllowChangeAttributes");
            if (Common.ReturnSecurityPermission("EmployeeAllowChangeNotes") == false)
            {
                LockControls(pnlNotes);
            }
            if (Common.ReturnSecurityPermission("Options") == false)
            {
                btnRoleNew.Enabled = false;
            }

            Documents.AllowAdd = Common.ReturnSecurityPermission("EmployeeAllowAddDocuments");
            Documents.AllowDelete = Common.ReturnSecurityPermission("EmployeeAllowRemoveDocuments");
            Documents.AllowChangeAllItems = Common.ReturnSecurityPermission("EmployeeAllowChangeDocuments");
            Documents.AllowChangeWebAccess = Common.ReturnSecurityPermission("EmployeeAllowChangeWebAccess");


            // No view permission is checked for the Contact tab, so it is never removed here;
            // OnLoad relies on it being present when it selects it.
            if (FirstRun)
            {
                if (Common.ReturnSecurityPermission("EmployeeAllowViewDetails") == false)
                {
                    tabs.TabPages.Remove(pnlDetails);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewPreferences") == false)
                {
                    tabs.TabPages.Remove(pnlPreferences);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewSecurity") == false)
                {
                    tabs.TabPages.Remove(pnlSecurity);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewEmail") == false)
                {
                    tabs.TabPages.Remove(pnlEmailSettings);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewStreams") == false)
                {
                    tabs.TabPages.Remove(pnlAvailabilityStreams);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewAppointmentBookLayout") == false)
                {
                    tabs.TabPages.Remove(pnlAppointmentBookLayout);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewAppointments") == false)
                {
                    tabs.TabPages.Remove(pnlAppointments);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewTasks") == false)
                {
                    tabs.TabPages.Remove(pnlTasks);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewProductsOnLoan") == false)
                {
                    tabs.TabPages.Remove(pnlProductsOnLoan);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewPersonnelFile") == false)
                {
                    tabs.TabPages.Remove(pnlPersonnelFile);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewAttributes") == false)
                {
                    tabs.TabPages.Remove(pnlAttributes);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewExpenseReports") == false)
                {
                    tabs.TabPages.Remove(pnlExpenseReports);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewOutstandingExpenses") == false)
                {
                    tabs.TabPages.Remove(pnlOutstandingExpenses);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewDocuments") == false)
                {
                    tabs.TabPages.Remove(pnlDocuments);
                }
                if (Common.ReturnSecurityPermission("EmployeeAllowViewNotes") == false)
                {
                    tabs.TabPages.Remove(pnlNotes);
                }
            }


            this.ResumeLayout(true);
        }

        /// <summary>
        /// After the base load, the Contact tab is opened first, and the appointment-book grid is
        /// sorted ascending by its OrderNo column.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            tabs.SelectedTab = pnlContact;

            fgUserViews.Sort(SortFlags.Ascending, fgUserViews.Cols["OrderNo"].Index);
        }

        #region-------------------------------------------- Genealogy -------------------------------------------
        /// <summary>
        /// Adds each active employee owned by UserID to dtResults, then recurses into that employee
        /// before moving to the next one. The results come out depth first: if A owns B and C and B
        /// owns D, a call for A adds B, D, C, with siblings in FullName order.
        /// </summary>
        private void GetSubOrdinates(Guid UserID, string SearchFor, dsUsers.EmployeeResultsDataTable dtResults)
        {
            System.Data.DataTable dt;

            // An empty search lists every active subordinate; otherwise only names starting with
            // SearchFor are kept.
            if (SearchFor == string.Empty)
            {
                // Converting getdate() with style 111 drops the time of day, so an employee whose
                // deactivation date is today already counts as inactive.
                dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users WHERE OwnerID = '" + UserID + 
                    "' AND (DeactivationDate IS NULL OR DeActivationDate > (convert(varchar,getdate(),111))) ORDER BY FullName");
            }
            else
            {
                // SearchFor passes through SQLSafeString before it is placed inside the quoted
                // LIKE pattern; the trailing % makes it a prefix match.
                dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users WHERE OwnerID = '" + UserID + 
                    "' AND FullName LIKE '" + Caltanex.SQL.Utils.SQLSafeString(SearchFor) + 
                    "%' AND (DeactivationDate IS NULL OR DeActivationDate > (convert(varchar,getdate(),111))) ORDER BY FullName");
            }

            try
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    dtResults.AddEmployeeResultsRow((Guid)dr["ID"], (string)dr["FullName"]);

                    // The same SearchFor filter applies at every level, so the recursion only goes
                    // below employees whose own names match.
                    GetSubOrdinates((Guid)dr["ID"], SearchFor, dtResults);
                }
            }
            finally
            {
                // The table is disposed even if adding a row or a recursive call throws.
                if (dt != null) dt.Dispose();
            }
        }
        #endregion
    }
}
