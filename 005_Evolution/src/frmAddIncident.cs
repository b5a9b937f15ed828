/*
 * Edits one incident record, a row of the MemberContacts table, in a tabbed dialog built on
 * frmDefaultDialog, whose dataBinding ties most input controls to columns of that row. A
 * constructor either loads an existing row by ID or adds a new one seeded with member, user and
 * date values, then calls FillLists, which reads the member's type to choose the category and
 * custom-field lists and loads the tasks and work orders that point at this incident. Changing the
 * category refills the status list, and a status flagged CompletesIncident ticks Complete. Saving
 * runs through ValidateRecord, which checks fields, writes the main row, then custom data, the
 * reminder and category or status events, in that order.
 */
namespace Evolution
{
    using C1.Win.C1FlexGrid;
    using Caltanex;
    using Evolution.Reports.Incidents;
    using Evolution.Windows;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for one incident, with General, Custom Info, Tasks, Work Orders, Detailed Information
    /// and Response/Resolution tabs; the ID it inherits is the MemberContacts key shared by every
    /// query here.
    /// </summary>
    public class frmAddIncident : frmDefaultDialog
    {
        public bool Finished = false;
        private CheckBoxXP chkComplete;
        private frmAddIncidentds frmAddIncidentds;
        private DateCombo dtDate;
        private DateCombo dtReminder;
        private C1FlexGrid fgTasks;
        private C1FlexGrid fgWorkOrders;
        private HiButton btnName;
        private HiButton btnCategoryNew;
        private HiButton btnStatusNew;
        private HiButton btnTaskEdit;
        private HiButton btnTaskNew;
        private HiButton btnWorkOrderEdit;
        private HiButton btnWorkOrderNew;
        private HTMLEditor htmlEditor;
        private HTMLEditor htmlResponse;
        private Label label4;
        private Label lblEnteredBy;
        private Label lblReferenceNumber;
        /// <summary>
        /// Member type read from the Members table in FillLists; it stays 0 until then and selects
        /// which category and custom-field definitions are shown.
        /// </summary>
        private byte MemberType = 0x0;
        private PropertyBrowser pbCustom;
        private ComboBoxEx cboProduct;
        private ComboBoxEx cboCategory;
        private ComboBoxEx cboContactedBy;
        private ComboBoxEx cboDirection;
        private ComboBoxEx cboDuration;
        private ComboBoxEx cboOwner;
        private ComboBoxEx cboPriority;
        private ComboBoxEx ttReminderTime;
        private ComboBoxEx cboStatus;
        private Caltanex.Panel pnlCustom;
        private Caltanex.Panel pnlDetailedInformation;
        private Caltanex.Panel pnlGeneral;
        private Caltanex.Panel pnlResponse;
        private Caltanex.Panel pnlTasks;
        private Caltanex.Panel pnlWorkOrders;
        private SqlCommand sqlDeleteCommand2;
        private SqlCommand sqlInsertCommand2;
        private SqlCommand sqlSelectCommand2;
        private SqlCommand sqlSelectCommand3;
        private SqlCommand sqlSelectCommand4;
        private SqlCommand sqlSelectCommand5;
        private SqlCommand sqlSelectCommand6;
        private SqlCommand sqlUpdateCommand2;
        private SqlDataAdapter daCustomData;
        private SqlDataAdapter daCustomDataItemList;
        private SqlDataAdapter daCustomDataItemListEnums;
        private SqlDataAdapter daTasks;
        private SqlDataAdapter daWorkOrders;
        private TextBoxEx txtDescription;
        private TextBoxEx txtName;
        private XPTabControl tabs;
        private Container components = null;

        /// <summary>
        /// Opens an existing incident; dataBinding.ID must be set before FillLists, because
        /// FillLists reads MemberID from the bound row.
        /// </summary>
        public frmAddIncident(Guid ID) : base(InitialStates.Off, true, false)
        {
            this.InitializeComponent();
            if (Program.ConnectionString != string.Empty)
            {
                this.ID = ID;
                base.dataBinding.ID = ID;
                this.FillLists();
                this.Text = "Incident Report - " + SQLUtils.Value("Members", "Name", base.dataBinding["MemberID"]);
                // The reference number is the GUID in upper case with any braces stripped.
                this.lblReferenceNumber.Text = ID.ToString().Replace("{", "").Replace("}", "").ToUpper();
                if (base.dataBinding.GetField("EnteredByID") != DBNull.Value)
                {
                    this.lblEnteredBy.Text = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users", "UserName", base.dataBinding.GetField("EnteredByID")));
                }
                // Custom data values are loaded only in this constructor; a new incident starts
                // with an empty table that pbCustom fills.
                this.daCustomData.SelectCommand.Parameters["@MemberContactID"].Value = ID;
                this.daCustomData.Fill(this.frmAddIncidentds.MemberContactCustomData);
                // The reminder is read back as two separate parts, the date into dtReminder and
                // the time text into ttReminderTime.
                this.dtReminder.Value = User.ReturnReminder("MemberContacts", ID, ReminderParts.Date);
                this.ttReminderTime.Text = User.ReturnReminder("MemberContacts", this.ID, ReminderParts.Time);
            }
        }

        /// <summary>
        /// Starts a new incident for a member, seeding the contact name, local date, owner, member
        /// and entering user.
        /// </summary>
        public frmAddIncident(Guid MemberID, bool isNew) : base(InitialStates.Add, true, false)
        {
            this.InitializeComponent();
            if (Program.ConnectionString != string.Empty)
            {
                base.dataBinding.AddNew(new FieldValuePair[] { new FieldValuePair("ContactName", "New"), new FieldValuePair("Date", SQLUtils.LocalDate), new FieldValuePair("UserID", User.UserID), new FieldValuePair("MemberID", MemberID), new FieldValuePair("EnteredBy", User.UserID) });
                this.chkComplete.Enabled = true;
                // The new key is created by AddNew, so it is read back from the binding and used
                // for every later query and label.
                this.ID = (Guid) base.dataBinding.ID;
                this.Text = "Incident Report - " + SQLUtils.Value("Members", "Name", MemberID);
                this.lblReferenceNumber.Text = this.ID.ToString().Replace("{", "").Replace("}", "").ToUpper();
                this.lblEnteredBy.Text = User.UserName;
                // If the member has exactly one person on file, that person's name replaces the
                // seeded contact name; with zero or several, the seeded value is kept.
                if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '" + MemberID + "'", con) == 1)
                {
                    this.txtName.Text = Caltanex.SQL.Utils.StringValue("SELECT Name FROM MemberPersons WHERE MemberID = '" + MemberID + "'", con);
                }
                this.FillLists();
            }
        }

        /// <summary>
        /// Same as the member-only constructor, but also seeds MemberProductID so the Product
        /// Involved list opens on that product.
        /// </summary>
        public frmAddIncident(Guid MemberID, Guid MemberProductID, bool isNew) : base(InitialStates.Add, true, false)
        {
            this.InitializeComponent();
            if (Program.ConnectionString != string.Empty)
            {
                base.dataBinding.AddNew(new FieldValuePair[] { new FieldValuePair("ContactName", "New"), new FieldValuePair("Date", SQLUtils.LocalDate), new FieldValuePair("UserID", User.UserID), new FieldValuePair("MemberID", MemberID), new FieldValuePair("EnteredBy", User.UserID), new FieldValuePair("MemberProductID", MemberProductID) });
                this.chkComplete.Enabled = true;
                this.ID = (Guid) base.dataBinding.ID;
                this.Text = "Incident Report - " + SQLUtils.Value("Members", "Name", MemberID);
                this.lblReferenceNumber.Text = this.ID.ToString().Replace("{", "").Replace("}", "").ToUpper();
                this.lblEnteredBy.Text = User.UserName;
                if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '" + MemberID + "'", con) == 1)
                {
                    this.txtName.Text = Caltanex.SQL.Utils.StringValue("SELECT Name FROM MemberPersons WHERE MemberID = '" + MemberID + "'", con);
                }
                this.FillLists();
            }
        }

        /// <summary>
        /// Starts a new incident prefilled with a contact name, description, notes and fixed
        /// ContactedBy and Direction values.
        /// </summary>
        public frmAddIncident(Guid MemberID, string ContactName, string Description, string Notes) : base(InitialStates.Add, true, false)
        {
            this.InitializeComponent();
            if (Program.ConnectionString != string.Empty)
            {
                base.dataBinding.AddNew(new FieldValuePair[] { new FieldValuePair("Date", DateTime.Now), new FieldValuePair("UserID", User.UserID), new FieldValuePair("Date", DateTime.Now), new FieldValuePair("MemberID", MemberID), new FieldValuePair("ContactName", ContactName), new FieldValuePair("Description", Description), new FieldValuePair("Notes", Notes), new FieldValuePair("ContactedBy", "3"), new FieldValuePair("Direction", "1"), new FieldValuePair("EnteredBy", User.UserID) });
                this.chkComplete.Enabled = true;
                this.ID = (Guid) base.dataBinding.ID;
                this.Text = "Incident Report - " + SQLUtils.Value("Members", "Name", MemberID);
                this.lblReferenceNumber.Text = this.ID.ToString().Replace("{", "").Replace("}", "").ToUpper();
                this.lblEnteredBy.Text = User.UserName;
                this.FillLists();
                // Change is called after prefilling, the same call the handlers make after an
                // edit, so the prefilled row is treated as changed.
                base.Change();
            }
        }

        /// <summary>
        /// Opens the category options for this member type, then reloads the category list so a
        /// newly added category can be picked.
        /// </summary>
        private void btnCategoryNew_Click(object sender, EventArgs e)
        {
            frmOptions options = null;
            byte memberType = this.MemberType;
            if (memberType == 5)
            {
                options = new frmOptions(@"Contacts\Leads\Communications\Incidents\Categories");
            }
            else
            {
                options = new frmOptions(@"Contacts\" + ((ContactTypes) this.MemberType).ToString() + @"s\Support\Incidents\Categories");
            }
            options.ShowDialog(this);
            if (this.MemberType == 5)
            {
                // The filter mirrors FillLists: type 5 uses CategoryType 11, types 6 and 7 share
                // CategoryType 29 with MemberType 6, and any other type uses 24 plus its own
                // value, for example type 3 gives CategoryType 27.
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 11 AND MemberType = " + this.MemberType);
            }
            else if ((this.MemberType == 6) || (this.MemberType == 7))
            {
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = " + 0x1d + " AND MemberType = " + 6);
            }
            else
            {
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = " + (0x18 + this.MemberType) + " AND MemberType = " + this.MemberType);
            }
            // Calling the ValueChanged handler directly refreshes the status list for the category
            // now shown.
            this.cboCategory_ValueChanged(this.cboCategory, EventArgs.Empty);
        }

        private void btnName_Click(object sender, EventArgs e)
        {
            // frmName is seeded with the current text; the name is replaced only when the dialog
            // returns OK.
            frmName name = new frmName(this.txtName.Text);
            if (name.ShowDialog() == DialogResult.OK)
            {
                this.txtName.Text = name.FullName;
                this.Change();
            }
            name.Dispose();
        }

        /// <summary>
        /// Opens the status options under the selected category's path, then reloads the statuses
        /// for that category.
        /// </summary>
        private void btnStatusNew_Click(object sender, EventArgs e)
        {
            frmOptions options = null;
            byte memberType = this.MemberType;
            if (memberType == 5)
            {
                options = new frmOptions(@"Contacts\Leads\Communications\Incidents\Categories\" + this.cboCategory.Text);
            }
            else
            {
                options = new frmOptions(string.Concat(new object[] { @"Contacts\", (ContactTypes) this.MemberType, @"s\Support\Incidents\Categories\", this.cboCategory.Text }));
            }
            options.ShowDialog(this);
            Common.FillDropDownList("SELECT ID, Name FROM IncidentStatuses WHERE CategoryID = '" + this.cboCategory.Value + "'", ref this.cboStatus, "ID", "Name");
        }

        private void btnTaskEdit_Click(object sender, EventArgs e)
        {
            // The edit button is enabled only while a row is selected, so the current row's hidden
            // ID column holds a task key.
            frmAddTask task = new frmAddTask((Guid) this.fgTasks.GetData(this.fgTasks.Row, "ID"));
            task.ShowDialog(this);
            base.Select(true, true);
            // The table is cleared before Fill so reloaded tasks do not duplicate the ones already
            // in the grid.
            this.frmAddIncidentds.Tasks.Clear();
            this.daTasks.SelectCommand.Parameters["@ProjectID"].Value = this.ID;
            this.daTasks.Fill(this.frmAddIncidentds.Tasks);
            // The tab title and the Complete box depend on task progress, so they are recomputed
            // after the task dialog closes.
            this.UpdateTaskTabInfo();
            base.Change();
        }

        private void btnTaskNew_Click(object sender, EventArgs e)
        {
            // A new task needs a short description first; the task itself is linked by this
            // incident's ID.
            if (this.txtDescription.Text == "")
            {
                MessageBox.Show("You must enter a valid Short Description.");
                this.txtDescription.Focus();
            }
            else
            {
                frmAddTask task = new frmAddTask(this.ID, true);
                task.ShowDialog(this);
                base.Select(true, true);
                this.frmAddIncidentds.Tasks.Clear();
                this.daTasks.SelectCommand.Parameters["@ProjectID"].Value = this.ID;
                this.daTasks.Fill(this.frmAddIncidentds.Tasks);
                this.UpdateTaskTabInfo();
                base.Change();
            }
        }

        private void btnWorkOrderEdit_Click(object sender, EventArgs e)
        {
            // As with tasks, the edit button is only enabled with a selection, so the row holds a
            // work order ID.
            frmAddWorkOrder order = new frmAddWorkOrder((Guid) this.fgWorkOrders.GetData(this.fgWorkOrders.Row, "ID"));
            order.ShowDialog(this);
            base.Select(true, true);
            // Work orders are linked to the incident through ParentID; the table is cleared and
            // refilled after editing.
            this.frmAddIncidentds.MemberWorkOrders.Clear();
            this.daWorkOrders.SelectCommand.Parameters["@ParentID"].Value = this.ID;
            this.daWorkOrders.Fill(this.frmAddIncidentds.MemberWorkOrders);
            base.Change();
        }

        private void btnWorkOrderNew_Click(object sender, EventArgs e)
        {
            // ValidateRecord also saves the incident, so the row exists before a work order refers
            // to it.
            if (this.ValidateRecord())
            {
                Guid empty = Guid.Empty;
                // MemberProductID is passed on when set; an unset product becomes Guid.Empty.
                if (Caltanex.ConvertEx.ToString(base.dataBinding["MemberProductID"]) != string.Empty)
                {
                    empty = (Guid) base.dataBinding["MemberProductID"];
                }
                frmAddWorkOrder order = new frmAddWorkOrder((Guid) base.dataBinding["MemberID"], this.ID, this.txtDescription.Text, empty);
                order.ShowDialog(this);
                base.Select(true, true);
                this.frmAddIncidentds.MemberWorkOrders.Clear();
                this.daWorkOrders.SelectCommand.Parameters["@ParentID"].Value = this.ID;
                this.daWorkOrders.Fill(this.frmAddIncidentds.MemberWorkOrders);
                base.Change();
            }
        }

        /// <summary>
        /// Rebuilds the status list for the chosen category and keeps the status consistent with
        /// it.
        /// </summary>
        private void cboCategory_ValueChanged(object sender, EventArgs e)
        {
            if (!this.cboCategory.IsNull)
            {
                this.btnStatusNew.Enabled = true;
                Common.FillDropDownList("SELECT ID, Name FROM IncidentStatuses WHERE CategoryID = '" + this.cboCategory.Value + "'", ref this.cboStatus, "ID", "Name");
                // With no status after the refill, the category's default status (isDefault = 1)
                // is selected; if none exists the query result is assigned as is.
                if (this.cboStatus.IsNull)
                {
                    this.cboStatus.Value = SQLUtils.Value("SELECT ID FROM IncidentStatuses WHERE CategoryID = '" + this.cboCategory.Value + "' AND isDefault = 1");
                }
                else
                {
                    try
                    {
                        // The bound status is reapplied through DBNull so the assignment counts as
                        // a change against the refilled list; if the bound value is not a Guid,
                        // such as DBNull, the cast throws and the status is cleared.
                        Guid value = (Guid) base.dataBinding["IncidentStatus"];
                        this.cboStatus.Value = DBNull.Value;
                        this.cboStatus.Value = value;
                    }
                    catch
                    {
                        this.cboStatus.Value = DBNull.Value;
                    }
                }
            }
            else
            {
                // Without a category there is no options path for statuses, so adding one is
                // disabled.
                this.btnStatusNew.Enabled = false;
            }
        }

        private void cboOwner_CloseUp(object sender, EventArgs e)
        {
            // Changing the owner changes who may tick Complete, so the task info is recomputed.
            this.UpdateTaskTabInfo();
            base.Change();
        }

        private void cboStatus_CloseUp(object sender, EventArgs e)
        {
            base.Change();
            // The Validated logic is also run on close-up, so a completing status takes effect as
            // soon as it is picked.
            this.cboStatus_Validated(this.cboStatus, e);
        }

        private void cboStatus_Validated(object sender, EventArgs e)
        {
            // A status whose CompletesIncident flag is set ticks Complete and, when no owner is
            // set, makes the current user the owner.
            if (!this.cboStatus.IsNull && SQLUtils.BoolValue("IncidentStatuses", "CompletesIncident", this.cboStatus.Value))
            {
                this.chkComplete.Checked = true;
                if (this.cboOwner.IsNull)
                {
                    this.cboOwner.Value = User.UserID;
                }
            }
        }

        private void fgTasks_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Edit is allowed only while the grid has at least one selected row.
            this.btnTaskEdit.Enabled = this.fgTasks.Rows.Selected.Count > 0;
        }

        private void fgTasks_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the edit button, so it does nothing when no row is
            // selected.
            if (this.btnTaskEdit.Enabled)
            {
                this.btnTaskEdit.RaiseClick();
            }
        }

        private void fgWorkOrders_AfterSelChange(object sender, RangeEventArgs e)
        {
            this.btnWorkOrderEdit.Enabled = this.fgWorkOrders.Rows.Selected.Count > 0;
        }

        private void fgWorkOrders_DoubleClick(object sender, EventArgs e)
        {
            if (this.btnWorkOrderEdit.Enabled)
            {
                this.btnWorkOrderEdit.RaiseClick();
            }
        }

        /// <summary>
        /// Loads every list and child table that depends on the incident and its member; it needs
        /// ID and the bound MemberID to be set first.
        /// </summary>
        private void FillLists()
        {
            Common.FillDropDownList(ref this.cboOwner, "Users", "ID", "FullName");
            // Builds the reminder times for one day of 1440 minutes in steps of the user's
            // interval; with 15 minutes that is 96 entries, each valued in UTC and shown as local
            // h:mm tt.
            for (int i = 0; i < 0x5a0; i += User.UserMinutes)
            {
                this.ttReminderTime.Items.Add(Caltanex.DateTimeEx.IntTimes.Local.ToUTC(i), Caltanex.DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
            }
            // MemberType must be read before the category and custom-data queries below, which
            // filter on it.
            this.MemberType = (byte) SQLUtils.ByteValue("Members", "MemberType", base.dataBinding["MemberID"]);
            if (this.MemberType == 5)
            {
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 11 AND MemberType = " + this.MemberType);
            }
            else if ((this.MemberType == 6) || (this.MemberType == 7))
            {
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = " + 0x1d + " AND MemberType = " + 6);
            }
            else
            {
                Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = " + (0x18 + this.MemberType) + " AND MemberType = " + this.MemberType);
            }
            this.daTasks.SelectCommand.Parameters["@ProjectID"].Value = this.ID;
            this.daTasks.Fill(this.frmAddIncidentds.Tasks);
            // Task info is refreshed right after the tasks load, so the tab title and Complete box
            // match the stored tasks.
            this.UpdateTaskTabInfo();
            this.daWorkOrders.SelectCommand.Parameters["@ParentID"].Value = this.ID;
            this.daWorkOrders.Fill(this.frmAddIncidentds.MemberWorkOrders);
            this.daCustomDataItemList.SelectCommand.Parameters["@MemberType"].Value = this.MemberType;
            // Custom field definitions include those whose category has this member type or member
            // type 0.
            this.daCustomDataItemList.Fill(this.frmAddIncidentds.CustomData);
            this.daCustomDataItemListEnums.Fill(this.frmAddIncidentds.CustomDataValues);
            // FillProperties runs after both the definitions and their enum values are loaded,
            // since pbCustom reads both tables.
            this.pbCustom.FillProperties();
            // Products are this member's products; when a serial number is present it is appended
            // after the product name with a dash.
            Common.FillDropDownList("SELECT MemberProducts.ID, Name = (CASE WHEN MemberProducts.SerialNumber <> '' THEN Products.Name + ' - ' + MemberProducts.SerialNumber ELSE Products.Name END) COLLATE Latin1_General_CI_AS FROM MemberProducts LEFT OUTER JOIN Products ON MemberProducts.ProductID = Products.ID WHERE MemberProducts.MemberID = '" + base.dataBinding["MemberID"] + "'", ref this.cboProduct, "ID", "Name");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Print()
        {
            // Prints the saved incident by its ID through the shared preview.
            clsEvolution.PrintPreview(new rptIncident(this.ID), this);
        }

        /// <summary>
        /// Checks the General tab, then saves the incident, its custom data and its reminder; it
        /// returns false at the first failure and leaves later steps undone.
        /// </summary>
        protected override bool ValidateRecord()
        {
            bool hasErrors = false;
            if (this.txtName.Text == "")
            {
                base.errorProvider.SetError(this.txtName, "You must enter a valid contact name.");
                hasErrors = true;
            }
            else
            {
                base.errorProvider.SetError(this.txtName, "");
            }
            if (this.txtDescription.Text == "")
            {
                base.errorProvider.SetError(this.txtDescription, "You must enter a valid Description.");
                hasErrors = true;
            }
            else
            {
                base.errorProvider.SetError(this.txtDescription, "");
            }
            // Priority, duration and category must have a selected item; the combo's displayed
            // null text does not count.
            if (this.cboPriority.SelectedItem == null)
            {
                base.errorProvider.SetError(this.cboPriority, "You must enter a valid Priority.");
                hasErrors = true;
            }
            else
            {
                base.errorProvider.SetError(this.cboPriority, "");
            }
            if (this.cboDuration.SelectedItem == null)
            {
                base.errorProvider.SetError(this.cboDuration, "You must enter a valid Duration.");
                hasErrors = true;
            }
            else
            {
                base.errorProvider.SetError(this.cboDuration, "");
            }
            if (this.cboCategory.SelectedItem == null)
            {
                base.errorProvider.SetError(this.cboCategory, "You must enter a valid category.");
                hasErrors = true;
            }
            else
            {
                base.errorProvider.SetError(this.cboCategory, "");
            }
            // The reminder time is checked only when a reminder date is set, and it must be
            // non-empty and parse as a date.
            if (!this.dtReminder.IsNull)
            {
                if (this.ttReminderTime.Text == "")
                {
                    base.errorProvider.SetError(this.ttReminderTime, "You must enter a valid reminder time.");
                    hasErrors = true;
                }
                else
                {
                    base.errorProvider.SetError(this.ttReminderTime, "");
                }
                try
                {
                    Caltanex.ConvertEx.ToDate(this.ttReminderTime.Text);
                }
                catch
                {
                    base.errorProvider.SetError(this.ttReminderTime, "You must enter a valid reminder time.");
                    hasErrors = true;
                }
            }
            // Every General-tab error is set before returning, so all bad fields show icons at
            // once.
            if (hasErrors)
            {
                this.tabs.SelectedTab = this.pnlGeneral;
                return false;
            }
            // New custom data rows have no MemberContactID yet, so they are stamped with this
            // incident's ID; deleted rows are skipped because their fields cannot be read.
            foreach (frmAddIncidentds.MemberContactCustomDataRow row in this.frmAddIncidentds.MemberContactCustomData.Rows)
            {
                if ((row.RowState != DataRowState.Deleted) && (row["MemberContactID"] == DBNull.Value))
                {
                    row.MemberContactID = this.ID;
                }
            }
            if (!Caltanex.Validation.DataTable(this.frmAddIncidentds.MemberContactCustomData, "CustomDataID", "Custom Info"))
            {
                this.tabs.SelectedTab = this.pnlCustom;
                return false;
            }
            // The old category and status are captured before UpdateRecord writes the bound
            // values, so HandleEvents can tell what changed.
            object oldCategoryID = base.dataBinding["CategoryID"];
            object oldStatusID = base.dataBinding["IncidentStatus"];
            if (!this.UpdateRecord())
            {
                return false;
            }
            // Custom data is written after the main row is saved.
            if (!SQLUtils.UpdateTable(this.daCustomData, this.frmAddIncidentds.MemberContactCustomData, "Custom Data", "CustomDataID"))
            {
                this.tabs.SelectedTab = this.pnlCustom;
                return false;
            }
            try
            {
                // A reminder is kept only with a date and time on an incident that is not
                // complete; otherwise any reminder for this ID is deleted.
                if (!this.dtReminder.IsNull && (this.ttReminderTime.Text != "") && !this.chkComplete.Checked)
                {
                    User.SaveReminder("MemberContacts", this.ID, this.dtReminder.Text, this.ttReminderTime.Text);
                }
                else
                {
                    SQLUtils.ExecuteCmd("Delete FROM Reminders WHERE ItemID = '" + this.ID + "'");
                }
            }
            catch
            {
                return false;
            }
            this.HandleEvents(oldCategoryID, oldStatusID);
            // The main window's support quick list is refreshed only when this dialog is an MDI
            // child of frmMain.
            if ((base.MdiParent != null) && (base.MdiParent is frmMain))
            {
                ((frmMain) base.MdiParent).UpdateQuickList(frmMain.ChangeLocation.Support);
            }
            return true;
        }

        /// <summary>
        /// Creates event items only for values that changed: a status or category that was cleared
        /// or kept the same creates none.
        /// </summary>
        private void HandleEvents(object OldCategoryID, object OldStatusID)
        {
            if (!this.cboStatus.IsNull && !object.Equals(OldStatusID, this.cboStatus.Value))
            {
                clsEvolution.CreateEventItems(base.MdiParent, this.ID, (Guid) this.cboStatus.Value, EventItemTypes.IncidentStatus);
            }
            if (!this.cboCategory.IsNull && !object.Equals(OldCategoryID, this.cboCategory.Value))
            {
                clsEvolution.CreateEventItems(base.MdiParent, this.ID, (Guid) this.cboCategory.Value, EventItemTypes.IncidentCategory);
            }
        }

        /// <summary>
        /// Sets the Tasks tab title and decides whether Complete may be ticked, from the count and
        /// total PercentComplete of this incident's tasks.
        /// </summary>
        private void UpdateTaskTabInfo()
        {
            using (DataTable table = Caltanex.SQL.Utils.DataTable("SELECT COUNT(*) as theCount, SUM(PercentComplete) as TotalComplete FROM Tasks WHERE ProjectID = '" + this.ID + "'", con))
            {
                if (Convert.ToInt32(table.Rows[0]["theCount"]) > 0)
                {
                    // Average progress as a fraction: two tasks at 50 and 100 give 150 / (2 * 100)
                    // = 0.75, shown as about 75% Complete.
                    double complete = Convert.ToDouble(table.Rows[0]["TotalComplete"]) / (Convert.ToDouble(table.Rows[0]["theCount"]) * 100.0);
                    this.pnlTasks.Text = "Tasks " + complete.ToString("p") + " Complete";
                    // With tasks, Complete is enabled only when they average 100% and the owner is
                    // the current user; with none, owner alone decides.
                    this.chkComplete.Enabled = (complete >= 1.0) && !Caltanex.Validation.Null(this.cboOwner.Value) && ((Guid) this.cboOwner.Value == User.UserID);
                }
                else
                {
                    this.pnlTasks.Text = "No Tasks";
                    this.chkComplete.Enabled = !Caltanex.Validation.Null(this.cboOwner.Value) && ((Guid) this.cboOwner.Value == User.UserID);
                }
            }
        }

        /// <summary>
        /// Builds the tabs and binds controls to MemberContacts columns, for example txtName to
        /// ContactName, cboStatus to IncidentStatus, htmlEditor to Notes and htmlResponse to
        /// DeveloperComments. It also sets up the adapters: daCustomData updates a row only while
        /// its Modified value still equals the one loaded, so a row changed elsewhere is not
        /// overwritten.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(frmAddIncident));
            this.chkComplete = new CheckBoxXP();
            this.htmlEditor = new HTMLEditor();
            this.frmAddIncidentds = new frmAddIncidentds();
            this.dtDate = new DateCombo();
            this.lblReferenceNumber = new Label();
            this.btnName = new HiButton();
            this.btnCategoryNew = new HiButton();
            this.btnTaskEdit = new HiButton();
            this.btnTaskNew = new HiButton();
            this.daTasks = new SqlDataAdapter();
            this.sqlSelectCommand3 = new SqlCommand();
            this.tabs = new XPTabControl();
            this.pnlGeneral = new Caltanex.Panel();
            this.cboProduct = new ComboBoxEx();
            this.label4 = new Label();
            this.lblEnteredBy = new Label();
            this.ttReminderTime = new ComboBoxEx();
            this.dtReminder = new DateCombo();
            this.cboContactedBy = new ComboBoxEx();
            this.cboDirection = new ComboBoxEx();
            this.cboPriority = new ComboBoxEx();
            this.cboDuration = new ComboBoxEx();
            this.cboOwner = new ComboBoxEx();
            this.cboCategory = new ComboBoxEx();
            this.txtDescription = new TextBoxEx();
            this.txtName = new TextBoxEx();
            this.cboStatus = new ComboBoxEx();
            this.btnStatusNew = new HiButton();
            this.pnlCustom = new Caltanex.Panel();
            this.pbCustom = new PropertyBrowser();
            this.pnlTasks = new Caltanex.Panel();
            this.fgTasks = new C1FlexGrid();
            this.pnlWorkOrders = new Caltanex.Panel();
            this.fgWorkOrders = new C1FlexGrid();
            this.btnWorkOrderEdit = new HiButton();
            this.btnWorkOrderNew = new HiButton();
            this.pnlDetailedInformation = new Caltanex.Panel();
            this.pnlResponse = new Caltanex.Panel();
            this.htmlResponse = new HTMLEditor();
            this.daWorkOrders = new SqlDataAdapter();
            this.sqlSelectCommand2 = new SqlCommand();
            this.daCustomData = new SqlDataAdapter();
            this.sqlDeleteCommand2 = new SqlCommand();
            this.sqlInsertCommand2 = new SqlCommand();
            this.sqlSelectCommand4 = new SqlCommand();
            this.sqlUpdateCommand2 = new SqlCommand();
            this.daCustomDataItemList = new SqlDataAdapter();
            this.sqlSelectCommand5 = new SqlCommand();
            this.daCustomDataItemListEnums = new SqlDataAdapter();
            this.sqlSelectCommand6 = new SqlCommand();
            this.frmAddIncidentds.BeginInit();
            this.tabs.SuspendLayout();
            ((Control) this.pnlGeneral).SuspendLayout();
            ((Control) this.pnlCustom).SuspendLayout();
            ((Control) this.pnlTasks).SuspendLayout();
            ((ISupportInitialize) this.fgTasks).BeginInit();
            ((Control) this.pnlWorkOrders).SuspendLayout();
            ((ISupportInitialize) this.fgWorkOrders).BeginInit();
            ((Control) this.pnlDetailedInformation).SuspendLayout();
            ((Control) this.pnlResponse).SuspendLayout();
            base.SuspendLayout();
            this.btnHistory.Location = new Point(3, 414);
            this.btnHistory.Name = "btnHistory";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to this item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            this.lblSeparator.Location = new Point(-2, 0x199);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Visible = false;
            this.btnSave.Location = new Point(0x18e, 414);
            this.btnSave.Name = "btnSave";
            this.btnPrint.Location = new Point(0x18e, 414);
            this.btnPrint.Name = "btnPrint";
            this.btnClose.Location = new Point(0x1dc, 414);
            this.btnClose.Name = "btnClose";
            this.btnCancel.Location = new Point(0x1dc, 414);
            this.btnCancel.Name = "btnCancel";
            this.chkPrint.Location = new Point(340, 0x1a7);
            this.chkPrint.Name = "chkPrint";
            base.dataBinding.Table = "MemberContacts";
            base.dataBinding.TimeStampField = "Modified";
            this.chkComplete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            base.dataBinding.SetControlProperty(this.chkComplete, "Checked");
            base.dataBinding.SetDataField(this.chkComplete, "Complete");
            this.chkComplete.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkComplete.Location = new Point(190, 0x1a8);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new Size(90, 0x12);
            this.chkComplete.TabIndex = 14;
            this.chkComplete.Text = "Complete";
            this.chkComplete.Click += new EventHandler(base.ChangeEvent);
            base.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
            base.dataBinding.SetDataField(this.htmlEditor, "Notes");
            this.htmlEditor.Dock = DockStyle.Fill;
            this.htmlEditor.EditMode = true;
            this.htmlEditor.Location = new Point(0, 0);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.OpenLinksInNewWindow = true;
            this.htmlEditor.ShowToolbarInEditMode = true;
            this.htmlEditor.Size = new Size(0x225, 0x183);
            this.htmlEditor.TabIndex = 0x13f;
            this.htmlEditor.UserChanged += new UserChangedEventHandler(base.ChangeEvent);
            this.frmAddIncidentds.DataSetName = "frmAddIncidentds";
            this.frmAddIncidentds.EnforceConstraints = false;
            this.frmAddIncidentds.Locale = new CultureInfo("en-CA");
            this.dtDate.BackColor = Color.Gray;
            this.dtDate.BorderStyle = BorderStyle.FixedSingle;
            this.dtDate.CalendarFont = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtDate.Caption = "Date";
            this.dtDate.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.dtDate, "Value");
            base.dataBinding.SetDataField(this.dtDate, "Date");
            this.dtDate.Date = new DateTime(0L);
            this.dtDate.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtDate.ForeColor = Color.White;
            this.dtDate.FormatString = "MMM/d/yyyy h:mm tt";
            this.dtDate.Location = new Point(0x5c, 0x1d);
            this.dtDate.Name = "dtDate";
            this.dtDate.ReadOnly = true;
            this.dtDate.ShowButton = false;
            this.dtDate.Size = new Size(0xa2, 0x18);
            this.dtDate.TabIndex = 0x13f;
            this.dtDate.TabStop = false;
            this.dtDate.TextAlign = HorizontalAlignment.Center;
            this.lblReferenceNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblReferenceNumber.BackColor = Color.Gray;
            this.lblReferenceNumber.BorderStyle = BorderStyle.FixedSingle;
            this.lblReferenceNumber.FlatStyle = FlatStyle.Flat;
            this.lblReferenceNumber.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReferenceNumber.ForeColor = Color.White;
            this.lblReferenceNumber.Location = new Point(0x7b, 0x16a);
            this.lblReferenceNumber.Name = "lblReferenceNumber";
            this.lblReferenceNumber.Size = new Size(0x122, 0x17);
            this.lblReferenceNumber.TabIndex = 0x134;
            this.lblReferenceNumber.Text = "Reference #";
            this.lblReferenceNumber.TextAlign = ContentAlignment.MiddleCenter;
            this.btnName.Font = new Font("Tahoma", 8f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.btnName.ForeColor = SystemColors.HotTrack;
            this.btnName.Location = new Point(4, 3);
            this.btnName.Name = "btnName";
            this.btnName.Size = new Size(0x55, 0x16);
            this.btnName.TabIndex = 1;
            this.btnName.Text = "Contact Name";
            this.btnName.Click += new EventHandler(this.btnName_Click);
            this.btnCategoryNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCategoryNew.Location = new Point(0x106, 0x37);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new Size(0x18, 0x18);
            this.btnCategoryNew.TabIndex = 3;
            this.btnCategoryNew.Tag = "Plus16";
            this.btnCategoryNew.Click += new EventHandler(this.btnCategoryNew_Click);
            this.btnTaskEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnTaskEdit.AutoSize = AutoSizeTypes.WindowsXP;
            this.btnTaskEdit.Enabled = false;
            this.btnTaskEdit.Location = new Point(0x200, 0x15d);
            this.btnTaskEdit.Name = "btnTaskEdit";
            this.btnTaskEdit.Size = new Size(0x24, 0x24);
            this.btnTaskEdit.TabIndex = 0xe3;
            this.btnTaskEdit.Tag = "Edit32";
            this.btnTaskEdit.Click += new EventHandler(this.btnTaskEdit_Click);
            this.btnTaskNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnTaskNew.AutoSize = AutoSizeTypes.WindowsXP;
            this.btnTaskNew.Location = new Point(0x1d8, 0x15d);
            this.btnTaskNew.Name = "btnTaskNew";
            this.btnTaskNew.Size = new Size(0x24, 0x24);
            this.btnTaskNew.TabIndex = 0xe2;
            this.btnTaskNew.Tag = "New32";
            this.btnTaskNew.Click += new EventHandler(this.btnTaskNew_Click);
            this.daTasks.SelectCommand = this.sqlSelectCommand3;
            this.daTasks.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "Tasks", new DataColumnMapping[] { new DataColumnMapping("ID", "ID"), new DataColumnMapping("Subject", "Subject"), new DataColumnMapping("Status", "Status"), new DataColumnMapping("PercentComplete", "PercentComplete"), new DataColumnMapping("Category", "Category") }) });
            this.sqlSelectCommand3.CommandText = "SELECT Tasks.ID, Tasks.Subject, CASE Tasks.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' WHEN 4 THEN 'Deferred' END AS Status, Tasks.PercentComplete, Categories.Name AS Category FROM Tasks INNER JOIN Categories ON Tasks.CategoryID = Categories.ID WHERE (Tasks.ProjectID = @ProjectID) ORDER BY Tasks.Subject";
            this.sqlSelectCommand3.Connection = con;
            this.sqlSelectCommand3.Parameters.Add(new SqlParameter("@ProjectID", SqlDbType.UniqueIdentifier, 0x10, "ProjectID"));
            this.tabs.Controls.Add(this.pnlGeneral);
            this.tabs.Controls.Add(this.pnlCustom);
            this.tabs.Controls.Add(this.pnlTasks);
            this.tabs.Controls.Add(this.pnlWorkOrders);
            this.tabs.Controls.Add(this.pnlDetailedInformation);
            this.tabs.Controls.Add(this.pnlResponse);
            this.tabs.FixedTabSize = new Size(0x30, 0x10);
            this.tabs.Location = new Point(0, 2);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTab = this.pnlGeneral;
            this.tabs.Size = new Size(0x229, 0x199);
            this.tabs.TabIndex = 0;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlGeneral, this.pnlCustom, this.pnlTasks, this.pnlWorkOrders, this.pnlDetailedInformation, this.pnlResponse });
            this.pnlGeneral.Controls.Add(this.cboProduct);
            this.pnlGeneral.Controls.Add(this.label4);
            this.pnlGeneral.Controls.Add(this.lblEnteredBy);
            this.pnlGeneral.Controls.Add(this.ttReminderTime);
            this.pnlGeneral.Controls.Add(this.dtReminder);
            this.pnlGeneral.Controls.Add(this.cboContactedBy);
            this.pnlGeneral.Controls.Add(this.cboDirection);
            this.pnlGeneral.Controls.Add(this.cboPriority);
            this.pnlGeneral.Controls.Add(this.cboDuration);
            this.pnlGeneral.Controls.Add(this.cboOwner);
            this.pnlGeneral.Controls.Add(this.cboCategory);
            this.pnlGeneral.Controls.Add(this.txtDescription);
            this.pnlGeneral.Controls.Add(this.txtName);
            this.pnlGeneral.Controls.Add(this.dtDate);
            this.pnlGeneral.Controls.Add(this.btnCategoryNew);
            this.pnlGeneral.Controls.Add(this.lblReferenceNumber);
            this.pnlGeneral.Controls.Add(this.btnName);
            this.pnlGeneral.Controls.Add(this.cboStatus);
            this.pnlGeneral.Controls.Add(this.btnStatusNew);
            this.pnlGeneral.Location = new Point(2, 20);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new Size(0x225, 0x183);
            this.pnlGeneral.TabIndex = 0;
            this.pnlGeneral.Text = "General";
            this.pnlGeneral.ThemeAware = true;
            this.cboProduct.BorderStyle = BorderStyle.FixedSingle;
            this.cboProduct.Caption = "Product Involved";
            this.cboProduct.CaptionFont = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.dataBinding.SetControlProperty(this.cboProduct, "Value");
            base.dataBinding.SetDataField(this.cboProduct, "MemberProductID");
            this.cboProduct.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboProduct, ErrorIconAlignment.MiddleLeft);
            this.cboProduct.Location = new Point(0x5c, 0xfe);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.NullValue = manager.GetObject("cboProduct.NullValue");
            this.cboProduct.SelectedItem = null;
            this.cboProduct.Size = new Size(0x113, 0x18);
            this.cboProduct.TabIndex = 13;
            this.cboProduct.ValueDataType = ValueDataTypes.GuidType;
            this.cboProduct.CloseUp += new EventHandler(base.ChangeEvent);
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(0x11d, 0x21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x3b, 0x11);
            this.label4.TabIndex = 0x16f;
            this.label4.Text = "Entered By";
            this.lblEnteredBy.BackColor = Color.Gray;
            this.lblEnteredBy.BorderStyle = BorderStyle.FixedSingle;
            base.dataBinding.SetControlProperty(this.lblEnteredBy, "Width");
            this.lblEnteredBy.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnteredBy.ForeColor = Color.White;
            this.lblEnteredBy.Location = new Point(0x15a, 0x1d);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new Size(0xc9, 0x18);
            this.lblEnteredBy.TabIndex = 0x16e;
            this.lblEnteredBy.TextAlign = ContentAlignment.MiddleCenter;
            this.ttReminderTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ttReminderTime.BorderStyle = BorderStyle.FixedSingle;
            this.ttReminderTime.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ttReminderTime.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.ttReminderTime, ErrorIconAlignment.MiddleLeft);
            this.ttReminderTime.Location = new Point(0x1d1, 0x6b);
            this.ttReminderTime.Name = "ttReminderTime";
            this.ttReminderTime.NullValue = manager.GetObject("ttReminderTime.NullValue");
            this.ttReminderTime.SelectedItem = null;
            this.ttReminderTime.ShowButton = false;
            this.ttReminderTime.Size = new Size(0x52, 0x18);
            this.ttReminderTime.TabIndex = 9;
            this.ttReminderTime.TextAlign = HorizontalAlignment.Center;
            this.ttReminderTime.CloseUp += new EventHandler(base.ChangeEvent);
            this.dtReminder.BorderStyle = BorderStyle.FixedSingle;
            this.dtReminder.CalendarFont = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtReminder.Caption = "Reminder";
            this.dtReminder.CaptionFont = new Font("Tahoma", 8f);
            this.dtReminder.Date = new DateTime(0L);
            this.dtReminder.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtReminder.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtReminder, ErrorIconAlignment.MiddleLeft);
            this.dtReminder.Location = new Point(0x15a, 0x6b);
            this.dtReminder.Name = "dtReminder";
            this.dtReminder.Size = new Size(0x74, 0x18);
            this.dtReminder.TabIndex = 8;
            this.dtReminder.CloseUp += new EventHandler(base.ChangeEvent);
            this.cboContactedBy.BorderStyle = BorderStyle.FixedSingle;
            this.cboContactedBy.Caption = "Contacted By";
            this.cboContactedBy.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboContactedBy, "Value");
            base.dataBinding.SetDataField(this.cboContactedBy, "ContactedBy");
            this.cboContactedBy.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboContactedBy, ErrorIconAlignment.MiddleLeft);
            this.cboContactedBy.Items.AddRange(new ComboItem[] { (ComboItem) manager.GetObject("resource"), (ComboItem) manager.GetObject("resource1"), (ComboItem) manager.GetObject("resource2"), (ComboItem) manager.GetObject("resource3"), (ComboItem) manager.GetObject("resource4"), (ComboItem) manager.GetObject("resource5"), (ComboItem) manager.GetObject("resource6") });
            this.cboContactedBy.Location = new Point(0x15a, 0x85);
            this.cboContactedBy.Name = "cboContactedBy";
            this.cboContactedBy.NullValue = "0";
            this.cboContactedBy.SelectedIndex = 0;
            this.cboContactedBy.SelectedItem = (ComboItem) manager.GetObject("cboContactedBy.SelectedItem");
            this.cboContactedBy.Size = new Size(0xc9, 0x18);
            this.cboContactedBy.TabIndex = 11;
            this.cboContactedBy.Text = "N/A";
            this.cboContactedBy.CloseUp += new EventHandler(base.ChangeEvent);
            this.cboDirection.BorderStyle = BorderStyle.FixedSingle;
            this.cboDirection.Caption = "Direction";
            this.cboDirection.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboDirection, "Value");
            base.dataBinding.SetDataField(this.cboDirection, "Direction");
            this.cboDirection.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboDirection, ErrorIconAlignment.MiddleLeft);
            this.cboDirection.Items.AddRange(new ComboItem[] { (ComboItem) manager.GetObject("resource7"), (ComboItem) manager.GetObject("resource8"), (ComboItem) manager.GetObject("resource9") });
            this.cboDirection.Location = new Point(0x5c, 0x85);
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.NullValue = "0";
            this.cboDirection.SelectedIndex = 0;
            this.cboDirection.SelectedItem = (ComboItem) manager.GetObject("cboDirection.SelectedItem");
            this.cboDirection.Size = new Size(0xa8, 0x18);
            this.cboDirection.TabIndex = 10;
            this.cboDirection.Text = "N/A";
            this.cboDirection.CloseUp += new EventHandler(base.ChangeEvent);
            this.cboPriority.BorderStyle = BorderStyle.FixedSingle;
            this.cboPriority.Caption = "Priority";
            this.cboPriority.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboPriority, "Value");
            base.dataBinding.SetDataField(this.cboPriority, "Priority");
            this.cboPriority.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboPriority, ErrorIconAlignment.MiddleLeft);
            this.cboPriority.Items.AddRange(new ComboItem[] { (ComboItem) manager.GetObject("resource10"), (ComboItem) manager.GetObject("resource11"), (ComboItem) manager.GetObject("resource12"), (ComboItem) manager.GetObject("resource13") });
            this.cboPriority.Location = new Point(0x5c, 0x51);
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.NullValue = "0";
            this.cboPriority.SelectedIndex = 0;
            this.cboPriority.SelectedItem = (ComboItem) manager.GetObject("cboPriority.SelectedItem");
            this.cboPriority.Size = new Size(0xa8, 0x18);
            this.cboPriority.TabIndex = 5;
            this.cboPriority.Text = "Low";
            this.cboPriority.CloseUp += new EventHandler(base.ChangeEvent);
            this.cboDuration.BorderStyle = BorderStyle.FixedSingle;
            this.cboDuration.Caption = "Duration";
            this.cboDuration.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboDuration, "Value");
            base.dataBinding.SetDataField(this.cboDuration, "Duration");
            this.cboDuration.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboDuration, ErrorIconAlignment.MiddleLeft);
            this.cboDuration.Items.AddRange(new ComboItem[] { (ComboItem) manager.GetObject("resource14"), (ComboItem) manager.GetObject("resource15"), (ComboItem) manager.GetObject("resource16"), (ComboItem) manager.GetObject("resource17"), (ComboItem) manager.GetObject("resource18"), (ComboItem) manager.GetObject("resource19"), (ComboItem) manager.GetObject("resource20"), (ComboItem) manager.GetObject("resource21"), (ComboItem) manager.GetObject("resource22"), (ComboItem) manager.GetObject("resource23"), (ComboItem) manager.GetObject("resource24"), (ComboItem) manager.GetObject("resource25"), (ComboItem) manager.GetObject("resource26"), (ComboItem) manager.GetObject("resource27"), (ComboItem) manager.GetObject("resource28"), (ComboItem) manager.GetObject("resource29"), (ComboItem) manager.GetObject("resource30"), (ComboItem) manager.GetObject("resource31"), (ComboItem) manager.GetObject("resource32"), (ComboItem) manager.GetObject("resource33") });
            this.cboDuration.Location = new Point(0x15a, 0x51);
            this.cboDuration.Name = "cboDuration";
            this.cboDuration.NullValue = "0";
            this.cboDuration.SelectedIndex = 0;
            this.cboDuration.SelectedItem = (ComboItem) manager.GetObject("cboDuration.SelectedItem");
            this.cboDuration.Size = new Size(0xc9, 0x18);
            this.cboDuration.TabIndex = 6;
            this.cboDuration.Text = "N/A";
            this.cboDuration.CloseUp += new EventHandler(base.ChangeEvent);
            this.cboOwner.BorderStyle = BorderStyle.FixedSingle;
            this.cboOwner.Caption = "Owner";
            this.cboOwner.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboOwner, "Value");
            base.dataBinding.SetDataField(this.cboOwner, "UserID");
            this.cboOwner.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboOwner, ErrorIconAlignment.MiddleLeft);
            this.cboOwner.Location = new Point(0x15a, 0x37);
            this.cboOwner.Name = "cboOwner";
            this.cboOwner.NullValue = manager.GetObject("cboOwner.NullValue");
            this.cboOwner.SelectedItem = null;
            this.cboOwner.Size = new Size(0xc9, 0x18);
            this.cboOwner.TabIndex = 4;
            this.cboOwner.ValueDataType = ValueDataTypes.GuidType;
            this.cboOwner.CloseUp += new EventHandler(this.cboOwner_CloseUp);
            this.cboCategory.BorderStyle = BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboCategory, "Value");
            base.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboCategory, ErrorIconAlignment.MiddleLeft);
            this.cboCategory.Location = new Point(0x5c, 0x37);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = manager.GetObject("cboCategory.NullValue");
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new Size(0xa8, 0x18);
            this.cboCategory.TabIndex = 2;
            this.cboCategory.ValueDataType = ValueDataTypes.GuidType;
            this.cboCategory.ValueChanged += new EventHandler(this.cboCategory_ValueChanged);
            this.cboCategory.CloseUp += new EventHandler(base.ChangeEvent);
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescription.Caption = "Short Description";
            this.txtDescription.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.txtDescription, "Text");
            base.dataBinding.SetDataField(this.txtDescription, "Description");
            this.txtDescription.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.txtDescription, ErrorIconAlignment.MiddleLeft);
            this.txtDescription.Location = new Point(0x5c, 0x9f);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(0x1c8, 0x5c);
            this.txtDescription.TabIndex = 12;
            this.txtDescription.Text = "";
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.dataBinding.SetControlProperty(this.txtName, "Text");
            base.dataBinding.SetDataField(this.txtName, "ContactName");
            this.txtName.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.txtName, ErrorIconAlignment.MiddleLeft);
            this.txtName.Location = new Point(0x5c, 2);
            this.txtName.MaxLength = 150;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x1c7, 0x18);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "";
            this.cboStatus.BorderStyle = BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new Font("Tahoma", 8f, FontStyle.Underline);
            base.dataBinding.SetControlProperty(this.cboStatus, "Value");
            base.dataBinding.SetDataField(this.cboStatus, "IncidentStatus");
            this.cboStatus.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.errorProvider.SetIconAlignment(this.cboStatus, ErrorIconAlignment.MiddleLeft);
            this.cboStatus.Location = new Point(0x5c, 0x6b);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = manager.GetObject("cboStatus.NullValue");
            this.cboStatus.SelectedItem = (ComboItem) manager.GetObject("cboStatus.SelectedItem");
            this.cboStatus.Size = new Size(0xa8, 0x18);
            this.cboStatus.TabIndex = 7;
            this.cboStatus.ValueDataType = ValueDataTypes.GuidType;
            this.cboStatus.Validated += new EventHandler(this.cboStatus_Validated);
            this.cboStatus.CloseUp += new EventHandler(this.cboStatus_CloseUp);
            this.btnStatusNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStatusNew.Enabled = false;
            this.btnStatusNew.Location = new Point(0x106, 0x6b);
            this.btnStatusNew.Name = "btnStatusNew";
            this.btnStatusNew.Size = new Size(0x18, 0x18);
            this.btnStatusNew.TabIndex = 3;
            this.btnStatusNew.Tag = "Plus16";
            this.btnStatusNew.Click += new EventHandler(this.btnStatusNew_Click);
            this.pnlCustom.Controls.Add(this.pbCustom);
            this.pnlCustom.Location = new Point(2, 20);
            this.pnlCustom.Name = "pnlCustom";
            this.pnlCustom.Size = new Size(0x225, 0x183);
            this.pnlCustom.TabIndex = 5;
            this.pnlCustom.Text = "Custom Info";
            this.pnlCustom.ThemeAware = true;
            this.pbCustom.Dock = DockStyle.Fill;
            this.pbCustom.Location = new Point(0, 0);
            this.pbCustom.Name = "pbCustom";
            this.pbCustom.PropertyCategoryNameField = "CategoryName";
            this.pbCustom.PropertyDataTypeField = "DataType";
            this.pbCustom.PropertyDescriptionField = "Description";
            this.pbCustom.PropertyDisplayField = "Name";
            this.pbCustom.PropertyEnumDisplayField = "Value";
            this.pbCustom.PropertyEnumLinkField = "CustomDataID";
            this.pbCustom.PropertyEnumsTable = this.frmAddIncidentds.CustomDataValues;
            this.pbCustom.PropertyIDField = "ID";
            this.pbCustom.PropertyListTable = this.frmAddIncidentds.CustomData;
            this.pbCustom.Size = new Size(0x225, 0x183);
            this.pbCustom.TabIndex = 0;
            this.pbCustom.ValueField = "Value";
            this.pbCustom.ValueIDField = "ID";
            this.pbCustom.ValueReferenceField = "CustomDataID";
            this.pbCustom.ValuesTable = this.frmAddIncidentds.MemberContactCustomData;
            this.pbCustom.AddButtonClicked += new EventHandler(this.pbCustom_AddButtonClicked);
            this.pbCustom.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pbCustom_PropertyValueChanged);
            this.pnlTasks.Controls.Add(this.fgTasks);
            this.pnlTasks.Controls.Add(this.btnTaskEdit);
            this.pnlTasks.Controls.Add(this.btnTaskNew);
            this.pnlTasks.Location = new Point(2, 20);
            this.pnlTasks.Name = "pnlTasks";
            this.pnlTasks.Size = new Size(0x225, 0x183);
            this.pnlTasks.TabIndex = 2;
            this.pnlTasks.Text = "Tasks";
            this.pnlTasks.ThemeAware = true;
            this.fgTasks.AllowDragging = AllowDraggingEnum.None;
            this.fgTasks.AllowResizing = AllowResizingEnum.None;
            this.fgTasks.AutoResize = false;
            this.fgTasks.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgTasks.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:90;Name:\"Status\";Caption:\"Status\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t3{Width:71;Name:\"PercentComplete\";Caption:\"% Complete\";DataType:System.Byte;}\t4{Width:117;Name:\"Category\";Caption:\"Category\";DataType:System.String;TextAlign:LeftCenter;}\t5{Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgTasks.DataSource = this.frmAddIncidentds.Tasks;
            this.fgTasks.ExtendLastCol = true;
            this.fgTasks.Location = new Point(0, 2);
            this.fgTasks.Name = "fgTasks";
            this.fgTasks.Rows.Count = 1;
            this.fgTasks.ScrollBars = ScrollBars.Vertical;
            this.fgTasks.SelectionMode = SelectionModeEnum.ListBox;
            this.fgTasks.ShowCursor = true;
            this.fgTasks.ShowErrors = true;
            this.fgTasks.Size = new Size(0x225, 0x15b);
            this.fgTasks.Styles = new CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgTasks.TabIndex = 0xe4;
            this.fgTasks.DoubleClick += new EventHandler(this.fgTasks_DoubleClick);
            this.fgTasks.AfterSelChange += new RangeEventHandler(this.fgTasks_AfterSelChange);
            this.pnlWorkOrders.Controls.Add(this.fgWorkOrders);
            this.pnlWorkOrders.Controls.Add(this.btnWorkOrderEdit);
            this.pnlWorkOrders.Controls.Add(this.btnWorkOrderNew);
            this.pnlWorkOrders.Location = new Point(2, 20);
            this.pnlWorkOrders.Name = "pnlWorkOrders";
            this.pnlWorkOrders.Size = new Size(0x225, 0x183);
            this.pnlWorkOrders.TabIndex = 4;
            this.pnlWorkOrders.Text = "Work Orders";
            this.pnlWorkOrders.ThemeAware = true;
            this.fgWorkOrders.AllowDragging = AllowDraggingEnum.None;
            this.fgWorkOrders.AllowResizing = AllowResizingEnum.None;
            this.fgWorkOrders.AutoResize = false;
            this.fgWorkOrders.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgWorkOrders.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:82;Name:\"DueDate\";Caption:\"Due Date\";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:114;Name:\"Status\";Caption:\"Status\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t4{Width:112;Name:\"Category\";Caption:\"Category\";DataType:System.String;TextAlign:LeftCenter;}\t5{Name:\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgWorkOrders.DataSource = this.frmAddIncidentds.MemberWorkOrders;
            this.fgWorkOrders.ExtendLastCol = true;
            this.fgWorkOrders.Location = new Point(0, 2);
            this.fgWorkOrders.Name = "fgWorkOrders";
            this.fgWorkOrders.Rows.Count = 1;
            this.fgWorkOrders.ScrollBars = ScrollBars.Vertical;
            this.fgWorkOrders.SelectionMode = SelectionModeEnum.ListBox;
            this.fgWorkOrders.ShowCursor = true;
            this.fgWorkOrders.ShowErrors = true;
            this.fgWorkOrders.Size = new Size(0x225, 0x15b);
            this.fgWorkOrders.Styles = new CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgWorkOrders.TabIndex = 0xe7;
            this.fgWorkOrders.DoubleClick += new EventHandler(this.fgWorkOrders_DoubleClick);
            this.fgWorkOrders.AfterSelChange += new RangeEventHandler(this.fgWorkOrders_AfterSelChange);
            this.btnWorkOrderEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnWorkOrderEdit.AutoSize = AutoSizeTypes.WindowsXP;
            this.btnWorkOrderEdit.Enabled = false;
            this.btnWorkOrderEdit.Location = new Point(0x200, 0x15d);
            this.btnWorkOrderEdit.Name = "btnWorkOrderEdit";
            this.btnWorkOrderEdit.Size = new Size(0x24, 0x24);
            this.btnWorkOrderEdit.TabIndex = 230;
            this.btnWorkOrderEdit.Tag = "Edit32";
            this.btnWorkOrderEdit.Click += new EventHandler(this.btnWorkOrderEdit_Click);
            this.btnWorkOrderNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnWorkOrderNew.AutoSize = AutoSizeTypes.WindowsXP;
            this.btnWorkOrderNew.Location = new Point(0x1d8, 0x15d);
            this.btnWorkOrderNew.Name = "btnWorkOrderNew";
            this.btnWorkOrderNew.Size = new Size(0x24, 0x24);
            this.btnWorkOrderNew.TabIndex = 0xe5;
            this.btnWorkOrderNew.Tag = "New32";
            this.btnWorkOrderNew.Click += new EventHandler(this.btnWorkOrderNew_Click);
            this.pnlDetailedInformation.Controls.Add(this.htmlEditor);
            this.pnlDetailedInformation.Location = new Point(2, 20);
            this.pnlDetailedInformation.Name = "pnlDetailedInformation";
            this.pnlDetailedInformation.Size = new Size(0x225, 0x183);
            this.pnlDetailedInformation.TabIndex = 3;
            this.pnlDetailedInformation.Text = "Detailed Information";
            this.pnlDetailedInformation.ThemeAware = true;
            this.pnlResponse.Controls.Add(this.htmlResponse);
            this.pnlResponse.Location = new Point(2, 20);
            this.pnlResponse.Name = "pnlResponse";
            this.pnlResponse.Size = new Size(0x225, 0x183);
            this.pnlResponse.TabIndex = 6;
            this.pnlResponse.Text = "Response/Resolution";
            this.pnlResponse.ThemeAware = true;
            base.dataBinding.SetControlProperty(this.htmlResponse, "HTML");
            base.dataBinding.SetDataField(this.htmlResponse, "DeveloperComments");
            this.htmlResponse.Dock = DockStyle.Fill;
            this.htmlResponse.EditMode = true;
            this.htmlResponse.Location = new Point(0, 0);
            this.htmlResponse.Name = "htmlResponse";
            this.htmlResponse.OpenLinksInNewWindow = true;
            this.htmlResponse.ShowToolbarInEditMode = true;
            this.htmlResponse.Size = new Size(0x225, 0x183);
            this.htmlResponse.TabIndex = 320;
            this.htmlResponse.UserChanged += new UserChangedEventHandler(base.ChangeEvent);
            this.daWorkOrders.SelectCommand = this.sqlSelectCommand2;
            this.daWorkOrders.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "Categories", new DataColumnMapping[] { new DataColumnMapping("ID", "ID"), new DataColumnMapping("Status", "Status"), new DataColumnMapping("Name", "Name") }) });
            this.sqlSelectCommand2.CommandText = "SELECT MemberWorkOrders.ID, CASE MemberWorkOrders.Status WHEN 0 THEN 'Awaiting Approval' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Complete' WHEN 3 THEN 'Declined' END AS Status, Categories.Name AS Category, MemberWorkOrders.Description, MemberWorkOrders.DueDate FROM MemberWorkOrders INNER JOIN Categories ON MemberWorkOrders.CategoryID = Categories.ID WHERE (MemberWorkOrders.ParentID = @ParentID) ORDER BY MemberWorkOrders.DueDate";
            this.sqlSelectCommand2.Connection = con;
            this.sqlSelectCommand2.Parameters.Add(new SqlParameter("@ParentID", SqlDbType.UniqueIdentifier, 0x10, "ParentID"));
            this.daCustomData.DeleteCommand = this.sqlDeleteCommand2;
            this.daCustomData.InsertCommand = this.sqlInsertCommand2;
            this.daCustomData.SelectCommand = this.sqlSelectCommand4;
            this.daCustomData.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "MemberContactCustomData", new DataColumnMapping[] { new DataColumnMapping("ID", "ID"), new DataColumnMapping("ModifiedByID", "ModifiedByID"), new DataColumnMapping("CustomDataID", "CustomDataID"), new DataColumnMapping("MemberContactID", "MemberContactID"), new DataColumnMapping("Value", "Value"), new DataColumnMapping("Modified", "Modified") }) });
            this.daCustomData.UpdateCommand = this.sqlUpdateCommand2;
            this.sqlDeleteCommand2.CommandText = "DELETE FROM MemberContactCustomData WHERE (ID = @Delete2_Original_ID)";
            this.sqlDeleteCommand2.Connection = con;
            this.sqlDeleteCommand2.Parameters.Add(new SqlParameter("@Delete2_Original_ID", SqlDbType.UniqueIdentifier, 0x10, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
            this.sqlInsertCommand2.CommandText = "INSERT INTO MemberContactCustomData (ID, ModifiedByID, CustomDataID, MemberContactID, Value) VALUES (@ID, @ModifiedByID, @CustomDataID, @MemberContactID, @Value)";
            this.sqlInsertCommand2.Connection = con;
            this.sqlInsertCommand2.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 0x10, "ID"));
            this.sqlInsertCommand2.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 0x10, "ModifiedByID"));
            this.sqlInsertCommand2.Parameters.Add(new SqlParameter("@CustomDataID", SqlDbType.UniqueIdentifier, 0x10, "CustomDataID"));
            this.sqlInsertCommand2.Parameters.Add(new SqlParameter("@MemberContactID", SqlDbType.UniqueIdentifier, 0x10, "MemberContactID"));
            this.sqlInsertCommand2.Parameters.Add(new SqlParameter("@Value", SqlDbType.NVarChar, 0xff, "Value"));
            this.sqlSelectCommand4.CommandText = "SELECT MemberContactCustomData.ID, MemberContactCustomData.ModifiedByID, MemberContactCustomData.CustomDataID, MemberContactCustomData.MemberContactID, MemberContactCustomData.Value, MemberContactCustomData.Modified FROM CustomData INNER JOIN MemberContactCustomData ON CustomData.ID = MemberContactCustomData.CustomDataID WHERE (MemberContactCustomData.MemberContactID = @MemberContactID) ORDER BY CustomData.Name";
            this.sqlSelectCommand4.Connection = con;
            this.sqlSelectCommand4.Parameters.Add(new SqlParameter("@MemberContactID", SqlDbType.UniqueIdentifier, 0x10, "MemberContactID"));
            this.sqlUpdateCommand2.CommandText = "UPDATE MemberContactCustomData SET ID = @ID, ModifiedByID = @ModifiedByID, CustomDataID = @CustomDataID, MemberContactID = @MemberContactID, Value = @Value, Modified = GETUTCDATE() WHERE (ID = @Update2_Original_ID) AND (Modified = @Update2_Original_Modified)";
            this.sqlUpdateCommand2.Connection = con;
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 0x10, "ID"));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 0x10, "ModifiedByID"));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@CustomDataID", SqlDbType.UniqueIdentifier, 0x10, "CustomDataID"));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@MemberContactID", SqlDbType.UniqueIdentifier, 0x10, "MemberContactID"));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@Value", SqlDbType.NVarChar, 0xff, "Value"));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@Update2_Original_ID", SqlDbType.UniqueIdentifier, 0x10, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
            this.sqlUpdateCommand2.Parameters.Add(new SqlParameter("@Update2_Original_Modified", SqlDbType.DateTime, 8, ParameterDirection.Input, false, 0, 0, "Modified", DataRowVersion.Original, null));
            this.daCustomDataItemList.SelectCommand = this.sqlSelectCommand5;
            this.daCustomDataItemList.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "CustomData", new DataColumnMapping[] { new DataColumnMapping("CategoryName", "CategoryName"), new DataColumnMapping("ID", "ID"), new DataColumnMapping("Name", "Name"), new DataColumnMapping("Description", "Description"), new DataColumnMapping("DataType", "DataType") }) });
            this.sqlSelectCommand5.CommandText = "SELECT Categories.Name AS CategoryName, CustomData.ID, CustomData.Name, CustomData.Description, CustomData.DataType FROM CustomData LEFT OUTER JOIN Categories ON CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType = 8) AND (Categories.MemberType = @MemberType OR Categories.MemberType = 0) ORDER BY CustomData.Name";
            this.sqlSelectCommand5.Connection = con;
            this.sqlSelectCommand5.Parameters.Add(new SqlParameter("@MemberType", SqlDbType.TinyInt, 1, "MemberType"));
            this.daCustomDataItemListEnums.SelectCommand = this.sqlSelectCommand6;
            this.daCustomDataItemListEnums.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "CustomDataValues", new DataColumnMapping[] { new DataColumnMapping("ID", "ID"), new DataColumnMapping("CustomDataID", "CustomDataID"), new DataColumnMapping("Value", "Value") }) });
            this.sqlSelectCommand6.CommandText = "SELECT ID, CustomDataID, Value FROM CustomDataValues ORDER BY Value";
            this.sqlSelectCommand6.Connection = con;
            this.AutoScaleBaseSize = new Size(5, 14);
            base.ClientSize = new Size(554, 0x1c7);
            base.ControlBox = false;
            base.Controls.Add(this.tabs);
            base.Controls.Add(this.chkComplete);
            base.MinimizeBox = false;
            base.Name = "frmAddIncident";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Incident Tag";
            base.Controls.SetChildIndex(this.lblSeparator, 0);
            base.Controls.SetChildIndex(this.chkComplete, 0);
            base.Controls.SetChildIndex(this.tabs, 0);
            base.Controls.SetChildIndex(this.btnSave, 0);
            base.Controls.SetChildIndex(this.btnPrint, 0);
            base.Controls.SetChildIndex(this.btnCancel, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.chkPrint, 0);
            base.Controls.SetChildIndex(this.btnHistory, 0);
            this.frmAddIncidentds.EndInit();
            this.tabs.ResumeLayout(false);
            ((Control) this.pnlGeneral).ResumeLayout(false);
            ((Control) this.pnlCustom).ResumeLayout(false);
            ((Control) this.pnlTasks).ResumeLayout(false);
            ((ISupportInitialize) this.fgTasks).EndInit();
            ((Control) this.pnlWorkOrders).ResumeLayout(false);
            ((ISupportInitialize) this.fgWorkOrders).EndInit();
            ((Control) this.pnlDetailedInformation).ResumeLayout(false);
            ((Control) this.pnlResponse).ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void pbCustom_AddButtonClicked(object sender, EventArgs e)
        {
            string subDirectory = "Contacts";
            switch (SQLUtils.IntValue("Members", "MemberType", base.dataBinding["MemberID"]))
            {
                case 0:
                    subDirectory = subDirectory + @"\Suppliers\Support\Custom\Categories";
                    break;

                case 1:
                    subDirectory = subDirectory + @"\Manufacturers\Support\Custom\Categories";
                    break;

                case 2:
                    subDirectory = subDirectory + @"\Dealers\Support\Custom\Categories";
                    break;

                case 3:
                    subDirectory = subDirectory + @"\Customers\Support\Custom\Categories";
                    break;

                case 4:
                    subDirectory = subDirectory + @"\Leads\Communications\Custom\Categories";
                    break;

                case 5:
                case 6:
                    subDirectory = subDirectory + @"\Global Contacts\Support\Custom\Categories";
                    break;
            }
            // The options dialog is owned by the MDI parent when there is one, otherwise by this
            // form.
            frmOptions options = new frmOptions("Contacts");
            try
            {
                if (base.MdiParent == null)
                {
                    options.ShowDialog(this);
                }
                else
                {
                    options.ShowDialog(base.MdiParent);
                }
                // After the dialog closes, custom field definitions and enum values are reloaded
                // for the cached member type and pbCustom is rebuilt.
                this.daCustomDataItemList.SelectCommand.Parameters["@MemberType"].Value = this.MemberType;
                this.daCustomDataItemList.Fill(this.frmAddIncidentds.CustomData);
                this.daCustomDataItemListEnums.Fill(this.frmAddIncidentds.CustomDataValues);
                this.pbCustom.FillProperties();
            }
            finally
            {
                // The options dialog is disposed even if a reload throws.
                if (options != null)
                {
                    options.Dispose();
                }
            }
        }

        private void pbCustom_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Any edit of a custom property marks the incident changed.
            base.Change();
        }

        public enum PersonTypes
        {
            Staff = 0x1,
            Partner = 0x2
        }
    }
}
