/*
 * Edits one task template row in Events and the employee lines in EventUsers that hang off it.
 * Each constructor fills the drop-downs, sets or creates the row ID, then links daUsers and the
 * grid to the EventUsers lines of that ID. The static fillers are internal, so other template
 * forms can fill their own controls the same way. Saving writes the template row first and its
 * employee lines after.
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
	/// A task event template (Events, Type 0) of an option (ItemID: a contact or incident category, status...): the
	/// task that clsEvolution.CreateEventItems makes when the option is taken, its dates as days from that day, the
	/// signed-in user's reminder, and the employees it is handed to (EventUsers, in their task roles).
	/// </summary>
	public class frmAddTaskTemplate : Evolution.Windows.frmDefaultDialog
	{
		private DataTable dtUsers = new DataTable("EventUsers");
		private SqlDataAdapter daUsers;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.ComboBoxEx cboPriority;
		private Caltanex.ComboBoxEx cboStartDate;
		private Caltanex.ComboBoxEx cboDueDate;
		private Caltanex.ComboBoxEx cboEstCompleteDate;
		private Caltanex.ComboBoxEx cboReminder;
		private Caltanex.ComboBoxEx ttReminderTime;
		private Caltanex.CheckBoxXP chkPrompt;
		private Caltanex.CheckBoxXP chkAddContactManager;
		private Caltanex.CheckBoxXP chkAddBDCRep;
		private C1.Win.C1FlexGrid.C1FlexGrid fgUsers;
		private Caltanex.HiButton btnUserAdd;
		private Caltanex.HiButton btnUserRemove;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlNotes;
		private Caltanex.Panel pnlScript;
		private Caltanex.HTMLEditor htmlEditor;
		private Caltanex.HTMLEditor htmlScript;

		/// <summary>
		/// Opens an existing template: the ID goes to the form and the binding before LinkAdapter
		/// runs, so daUsers loads only the lines whose EventID is this template.
		/// </summary>
		public frmAddTaskTemplate(Guid ID) : base(InitialStates.Normal, false, false)
		{
			InitializeComponent();
			FillLists();
			this.ID = ID;
			dataBinding.ID = ID;
			daUsers = clsEvolution.LinkAdapter(con, "EventUsers", "EventID", ID, dtUsers);
			fgUsers.DataSource = dtUsers;
			this.Text = "Edit Task Template";
		}

		public frmAddTaskTemplate(Guid ItemID, bool isNew) : base(InitialStates.Maximized, false, false)
		{
			InitializeComponent();
			FillLists();
			// A new template starts as Type 0, opens the task when taken, and belongs to the
			// option ItemID. Its ID is read back after AddNew so that lines added before the first
			// save already carry it.
			dataBinding.AddNew(new FieldValuePair("IncludeOriginalAttendees", false), new FieldValuePair("Prompt", true), new FieldValuePair("ItemID", ItemID), new FieldValuePair("ModifiedByID", User.UserID), new FieldValuePair("Type", 0));
			this.ID = (Guid)dataBinding.ID;
			daUsers = clsEvolution.LinkAdapter(con, "EventUsers", "EventID", ID, dtUsers);
			fgUsers.DataSource = dtUsers;
			this.Text = "Add New Task Template";
		}

		/// <summary>
		/// The days from the event that a template's dates may take, from the same day to two years on.
		/// </summary>
		internal static void FillDays(params Caltanex.ComboBoxEx[] Combos)
		{
			// Days and Names are parallel arrays, matched by index: index 8 pairs 14 with "2
			// Weeks". Both must keep the same length and order. Each call appends all 19 entries
			// to every combo passed in.
			int[] Days = { 0, 1, 2, 3, 4, 5, 6, 7, 14, 21, 30, 60, 90, 120, 150, 180, 270, 365, 730 };
			string[] Names = { "Same Day", "1 Day", "2 Days", "3 Days", "4 Days", "5 Days", "6 Days", "1 Week", "2 Weeks", "3 Weeks", "1 Month", "2 Months", "3 Months",
								 "4 Months", "5 Months", "6 Months", "9 Months", "1 Year", "2 Years" };
			foreach (Caltanex.ComboBoxEx cbo in Combos)
				for (int i = 0; i < Days.Length; i++)
					cbo.Items.Add(Days[i], Names[i]);
		}

		/// <summary>
		/// Reminder times every User.UserMinutes across the day: the value is the minute in UTC, the text local time.
		/// </summary>
		internal static void FillTimes(Caltanex.ComboBoxEx cbo)
		{
			// Each slot is a minute of the day in steps of User.UserMinutes; with 30 this gives 48
			// slots, 0 to 1410. The text shows minute i in local time, while the stored value is
			// that minute converted to UTC.
			for (int i = 0; i < 1440; i += User.UserMinutes)
				cbo.Items.Add(DateTimeEx.IntTimes.Local.ToUTC(i), DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
		}

		/// <summary>
		/// The employees the template hands its item to: a grid column of employees and one of task roles.
		/// </summary>
		internal static void FillUsers(C1.Win.C1FlexGrid.C1FlexGrid fg)
		{
			Hashtable htUsers = new Hashtable();
			using (DataTable dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users ORDER BY FullName"))
				foreach (DataRow dr in dt.Rows)
					htUsers[dr["ID"]] = dr["FullName"];
			fg.Cols["UserID"].DataMap = htUsers;
			// A grid without a Type column gets only the employee map.
			if (!fg.Cols.Contains("Type"))
				return;
			Hashtable htRoles = new Hashtable();
			// The keys are bytes so that they match the byte Type values the lines carry, such as
			// the (byte)0 given at 120. A Hashtable does not match a boxed int 0 to a boxed byte
			// 0.
			htRoles[(byte)0] = "Worker";
			htRoles[(byte)1] = "Administrator";
			htRoles[(byte)2] = "Supervisor";
			fg.Cols["Type"].DataMap = htRoles;
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 15");
			FillDays(cboStartDate, cboDueDate, cboEstCompleteDate, cboReminder);
			FillTimes(ttReminderTime);
			FillUsers(fgUsers);
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first failure. If any line lacks an employee, nothing
		/// is written, and if the Events row fails to save, no EventUsers lines are written.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// The template counts as saved only when each of its lines names an employee, and its row and employees are.
			return Caltanex.Validation.DataTable(dtUsers, "UserID", "Employee") && dataBinding.Update() && SQLUtils.UpdateTable(daUsers, dtUsers, "Employees", "UserID");
		}

		private void btnUserAdd_Click(object sender, EventArgs e)
		{
			// A new line gets this template's EventID and the Worker role. Its employee is left
			// for the user to pick.
			Common.AddDataTableRow(ref fgUsers, dtUsers, "EventID", ID, "Type", (byte)0, "UserID");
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
			this.cboPriority = new Caltanex.ComboBoxEx();
			this.cboStartDate = new Caltanex.ComboBoxEx();
			this.cboDueDate = new Caltanex.ComboBoxEx();
			this.cboEstCompleteDate = new Caltanex.ComboBoxEx();
			this.cboReminder = new Caltanex.ComboBoxEx();
			this.ttReminderTime = new Caltanex.ComboBoxEx();
			this.chkPrompt = new Caltanex.CheckBoxXP();
			this.chkAddContactManager = new Caltanex.CheckBoxXP();
			this.chkAddBDCRep = new Caltanex.CheckBoxXP();
			this.fgUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnUserAdd = new Caltanex.HiButton();
			this.btnUserRemove = new Caltanex.HiButton();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlNotes = new Caltanex.Panel();
			this.pnlScript = new Caltanex.Panel();
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.htmlScript = new Caltanex.HTMLEditor();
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
			// cboPriority
			// 
			this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPriority.Caption = "Priority";
			this.dataBinding.SetControlProperty(this.cboPriority, "Value");
			this.dataBinding.SetDataField(this.cboPriority, "Priority");
			this.cboPriority.Items.Add(0, "Low");
			this.cboPriority.Items.Add(1, "Medium");
			this.cboPriority.Items.Add(2, "High");
			this.cboPriority.Items.Add(3, "Urgent");
			this.cboPriority.Location = new System.Drawing.Point(347, 4);
			this.cboPriority.Name = "cboPriority";
			this.cboPriority.Size = new System.Drawing.Size(168, 22);
			this.cboPriority.TabIndex = 2;
			this.cboPriority.CloseUp += new System.EventHandler(this.ChangeEvent);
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
			this.cboStartDate.Caption = "Starts";
			this.dataBinding.SetControlProperty(this.cboStartDate, "Value");
			this.dataBinding.SetDataField(this.cboStartDate, "StartDate");
			this.cboStartDate.Location = new System.Drawing.Point(93, 56);
			this.cboStartDate.Name = "cboStartDate";
			this.cboStartDate.Size = new System.Drawing.Size(168, 22);
			this.cboStartDate.TabIndex = 4;
			this.cboStartDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboDueDate
			// 
			this.cboDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDueDate.Caption = "Due";
			this.dataBinding.SetControlProperty(this.cboDueDate, "Value");
			this.dataBinding.SetDataField(this.cboDueDate, "DueDate");
			this.cboDueDate.Location = new System.Drawing.Point(347, 56);
			this.cboDueDate.Name = "cboDueDate";
			this.cboDueDate.Size = new System.Drawing.Size(168, 22);
			this.cboDueDate.TabIndex = 5;
			this.cboDueDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboEstCompleteDate
			// 
			this.cboEstCompleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboEstCompleteDate.Caption = "Est. Complete";
			this.dataBinding.SetControlProperty(this.cboEstCompleteDate, "Value");
			this.dataBinding.SetDataField(this.cboEstCompleteDate, "EstCompleteDate");
			this.cboEstCompleteDate.Location = new System.Drawing.Point(93, 82);
			this.cboEstCompleteDate.Name = "cboEstCompleteDate";
			this.cboEstCompleteDate.Size = new System.Drawing.Size(168, 22);
			this.cboEstCompleteDate.TabIndex = 6;
			this.cboEstCompleteDate.CloseUp += new System.EventHandler(this.ChangeEvent);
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
			// chkPrompt
			// 
			this.dataBinding.SetControlProperty(this.chkPrompt, "Checked");
			this.dataBinding.SetDataField(this.chkPrompt, "Prompt");
			this.chkPrompt.Location = new System.Drawing.Point(93, 108);
			this.chkPrompt.Name = "chkPrompt";
			this.chkPrompt.Size = new System.Drawing.Size(140, 18);
			this.chkPrompt.TabIndex = 9;
			this.chkPrompt.Text = "Open the new task";
			this.chkPrompt.Click += new System.EventHandler(this.ChangeEvent);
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
			this.fgUsers.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:300;Name:\"UserID\";Caption:\"Employee\";}\t3{Width:150;Name:\"Type\";Caption:\"Role\";}\t";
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
			this.tabs.Controls.Add(this.pnlScript);
			this.tabs.Location = new System.Drawing.Point(5, 228);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlNotes;
			this.tabs.Size = new System.Drawing.Size(602, 172);
			this.tabs.TabIndex = 15;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlNotes, this.pnlScript });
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
			// pnlScript
			// 
			this.pnlScript.Controls.Add(this.htmlScript);
			this.pnlScript.Name = "pnlScript";
			this.pnlScript.Text = "Script";
			// 
			// htmlScript
			// 
			this.dataBinding.SetControlProperty(this.htmlScript, "HTML");
			this.dataBinding.SetDataField(this.htmlScript, "Script");
			this.htmlScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlScript.EditMode = true;
			this.htmlScript.Name = "htmlScript";
			this.htmlScript.ShowToolbarInEditMode = true;
			this.htmlScript.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddTaskTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(610, 451);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.cboPriority);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.cboStartDate);
			this.Controls.Add(this.cboDueDate);
			this.Controls.Add(this.cboEstCompleteDate);
			this.Controls.Add(this.cboReminder);
			this.Controls.Add(this.ttReminderTime);
			this.Controls.Add(this.chkPrompt);
			this.Controls.Add(this.chkAddContactManager);
			this.Controls.Add(this.chkAddBDCRep);
			this.Controls.Add(this.fgUsers);
			this.Controls.Add(this.btnUserAdd);
			this.Controls.Add(this.btnUserRemove);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddTaskTemplate";
			this.Text = "Add/Edit Task Template";
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).EndInit();
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
