/*
 * Edits an appointment template: one row of the Events table plus the employees listed for it in
 * EventUsers. Both constructors fill the drop-down lists and settle the record ID. The editing
 * constructor takes the ID it is given. The adding constructor creates a new row with fixed
 * defaults and reads its ID back. After that, each constructor links the EventUsers adapter to
 * that ID and binds the employee grid. Grid handlers mark the form changed, and ValidateRecord
 * writes everything on save.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// An appointment event template (Events, Type 1) of an option (ItemID): the appointment that
	/// clsEvolution.CreateEventItems opens in frmAddAppointment when the option is taken, its day as days from that day,
	/// the signed-in user's reminder, and the employees whose streams it is booked in (EventUsers).
	/// </summary>
	public class frmAddAppointmentTemplate : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// Holds this template's employee lines; rows are tied to the template by EventID and name
		/// an employee by UserID.
		/// </summary>
		private DataTable dtUsers = new DataTable("EventUsers");
		private SqlDataAdapter daUsers;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.ComboBoxEx cboStartDate;
		private Caltanex.ComboBoxEx cboReminder;
		private Caltanex.ComboBoxEx ttReminderTime;
		private Caltanex.CheckBoxXP chkAddContactManager;
		private Caltanex.CheckBoxXP chkAddBDCRep;
		private C1.Win.C1FlexGrid.C1FlexGrid fgUsers;
		private Caltanex.HiButton btnUserAdd;
		private Caltanex.HiButton btnUserRemove;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlNotes;
		private Caltanex.HTMLEditor htmlEditor;

		public frmAddAppointmentTemplate(Guid ID) : base(InitialStates.Normal, false, false)
		{
			InitializeComponent();
			FillLists();
			this.ID = ID;
			dataBinding.ID = ID;
			// The adapter is keyed on EventID = ID, so it must be created only after ID has been
			// set above.
			daUsers = clsEvolution.LinkAdapter(con, "EventUsers", "EventID", ID, dtUsers);
			fgUsers.DataSource = dtUsers;
			this.Text = "Edit Appointment Template";
		}

		public frmAddAppointmentTemplate(Guid ItemID, bool isNew) : base(InitialStates.Maximized, false, false)
		{
			InitializeComponent();
			FillLists();
			dataBinding.AddNew(new FieldValuePair("IncludeOriginalAttendees", false), new FieldValuePair("Prompt", true), new FieldValuePair("ItemID", ItemID), new FieldValuePair("ModifiedByID", User.UserID), new FieldValuePair("Type", 1));
			// The key of the new row exists only after AddNew, so it is read back here before the
			// adapter at the next line uses it.
			this.ID = (Guid)dataBinding.ID;
			daUsers = clsEvolution.LinkAdapter(con, "EventUsers", "EventID", ID, dtUsers);
			fgUsers.DataSource = dtUsers;
			this.Text = "Add New Appointment Template";
		}

		/// <summary>
		/// Day, time and employee lists come from the same helpers frmAddTaskTemplate exposes.
		/// </summary>
		private void FillLists()
		{
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 7");
			frmAddTaskTemplate.FillDays(cboStartDate, cboReminder);
			frmAddTaskTemplate.FillTimes(ttReminderTime);
			frmAddTaskTemplate.FillUsers(fgUsers);
		}

		/// <summary>
		/// The checks run left to right and stop at the first false. Bad employee lines block every
		/// write, and a failed main-row update keeps the lines unsaved.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// The template counts as saved only when each of its lines names an employee, and its row and employees are.
			return Caltanex.Validation.DataTable(dtUsers, "UserID", "Employee") && dataBinding.Update() && SQLUtils.UpdateTable(daUsers, dtUsers, "Employees", "UserID");
		}

		private void btnUserAdd_Click(object sender, EventArgs e)
		{
			// Each new grid row gets EventID = ID, so it belongs to this template when the adapter
			// saves it.
			Common.AddDataTableRow(ref fgUsers, dtUsers, "EventID", ID, "UserID");
			Change();
		}

		private void btnUserRemove_Click(object sender, EventArgs e)
		{
			Change();
			Common.DeleteRows(ref fgUsers);
		}

		private void fgUsers_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.txtSubject = new Caltanex.TextBoxEx();
			this.cboStartDate = new Caltanex.ComboBoxEx();
			this.cboReminder = new Caltanex.ComboBoxEx();
			this.ttReminderTime = new Caltanex.ComboBoxEx();
			this.chkAddContactManager = new Caltanex.CheckBoxXP();
			this.chkAddBDCRep = new Caltanex.CheckBoxXP();
			this.fgUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnUserAdd = new Caltanex.HiButton();
			this.btnUserRemove = new Caltanex.HiButton();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlNotes = new Caltanex.Panel();
			this.htmlEditor = new Caltanex.HTMLEditor();
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).BeginInit();
			this.tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Visible = false;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Events";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Location = new System.Drawing.Point(93, 4);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(168, 22);
			this.cboCategory.TabIndex = 1;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtSubject
			// 
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.dataBinding.SetControlProperty(this.txtSubject, "Text");
			this.dataBinding.SetDataField(this.txtSubject, "Subject");
			this.txtSubject.Location = new System.Drawing.Point(93, 30);
			this.txtSubject.MaxLength = 255;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(513, 22);
			this.txtSubject.TabIndex = 3;
			this.txtSubject.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// cboStartDate
			// 
			this.cboStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStartDate.Caption = "Day";
			this.dataBinding.SetControlProperty(this.cboStartDate, "Value");
			this.dataBinding.SetDataField(this.cboStartDate, "StartDate");
			this.cboStartDate.Location = new System.Drawing.Point(93, 56);
			this.cboStartDate.Name = "cboStartDate";
			this.cboStartDate.Size = new System.Drawing.Size(168, 22);
			this.cboStartDate.TabIndex = 4;
			this.cboStartDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboReminder
			// 
			this.cboReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboReminder.Caption = "Reminder";
			this.dataBinding.SetControlProperty(this.cboReminder, "Value");
			this.dataBinding.SetDataField(this.cboReminder, "ReminderDate");
			this.cboReminder.Location = new System.Drawing.Point(347, 82);
			this.cboReminder.Name = "cboReminder";
			this.cboReminder.Size = new System.Drawing.Size(168, 22);
			this.cboReminder.TabIndex = 7;
			this.cboReminder.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// ttReminderTime
			// 
			this.ttReminderTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.ttReminderTime, "Value");
			this.dataBinding.SetDataField(this.ttReminderTime, "ReminderTime");
			this.ttReminderTime.Location = new System.Drawing.Point(520, 82);
			this.ttReminderTime.Name = "ttReminderTime";
			this.ttReminderTime.Size = new System.Drawing.Size(86, 22);
			this.ttReminderTime.TabIndex = 8;
			this.ttReminderTime.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAddContactManager
			// 
			this.dataBinding.SetControlProperty(this.chkAddContactManager, "Checked");
			this.dataBinding.SetDataField(this.chkAddContactManager, "AddContactManager");
			this.chkAddContactManager.Location = new System.Drawing.Point(240, 108);
			this.chkAddContactManager.Name = "chkAddContactManager";
			this.chkAddContactManager.Size = new System.Drawing.Size(180, 18);
			this.chkAddContactManager.TabIndex = 10;
			this.chkAddContactManager.Text = "Add the contact's manager";
			this.chkAddContactManager.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAddBDCRep
			// 
			this.dataBinding.SetControlProperty(this.chkAddBDCRep, "Checked");
			this.dataBinding.SetDataField(this.chkAddBDCRep, "AddBDCRep");
			this.chkAddBDCRep.Location = new System.Drawing.Point(426, 108);
			this.chkAddBDCRep.Name = "chkAddBDCRep";
			this.chkAddBDCRep.Size = new System.Drawing.Size(180, 18);
			this.chkAddBDCRep.TabIndex = 11;
			this.chkAddBDCRep.Text = "Add the BDC rep";
			this.chkAddBDCRep.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// fgUsers
			// 
			this.fgUsers.AllowEditing = true;
			this.fgUsers.AutoGenerateColumns = false;
			this.fgUsers.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:450;Name:\"UserID\";Caption:\"Employee\";}\t";
			this.fgUsers.ExtendLastCol = true;
			this.fgUsers.Location = new System.Drawing.Point(5, 132);
			this.fgUsers.Name = "fgUsers";
			this.fgUsers.Rows.Count = 1;
			this.fgUsers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgUsers.Size = new System.Drawing.Size(560, 90);
			this.fgUsers.TabIndex = 12;
			this.fgUsers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgUsers_AfterEdit);
			// 
			// btnUserAdd
			// 
			this.btnUserAdd.Location = new System.Drawing.Point(570, 132);
			this.btnUserAdd.Name = "btnUserAdd";
			this.btnUserAdd.Size = new System.Drawing.Size(36, 36);
			this.btnUserAdd.TabIndex = 13;
			this.btnUserAdd.Tag = "New32";
			this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
			// 
			// btnUserRemove
			// 
			this.btnUserRemove.Location = new System.Drawing.Point(570, 172);
			this.btnUserRemove.Name = "btnUserRemove";
			this.btnUserRemove.Size = new System.Drawing.Size(36, 36);
			this.btnUserRemove.TabIndex = 14;
			this.btnUserRemove.Tag = "Delete32";
			this.btnUserRemove.Click += new System.EventHandler(this.btnUserRemove_Click);
			// 
			// tabs
			// 
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(5, 228);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlNotes;
			this.tabs.Size = new System.Drawing.Size(602, 172);
			this.tabs.TabIndex = 15;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlNotes });
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlEditor);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Text = "Detailed Information";
			// 
			// htmlEditor
			// 
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Notes");
			this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddAppointmentTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(610, 451);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.cboStartDate);
			this.Controls.Add(this.cboReminder);
			this.Controls.Add(this.ttReminderTime);
			this.Controls.Add(this.chkAddContactManager);
			this.Controls.Add(this.chkAddBDCRep);
			this.Controls.Add(this.fgUsers);
			this.Controls.Add(this.btnUserAdd);
			this.Controls.Add(this.btnUserRemove);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddAppointmentTemplate";
			this.Text = "Add/Edit Appointment Template";
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).EndInit();
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
