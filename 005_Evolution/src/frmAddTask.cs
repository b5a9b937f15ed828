/*
 * Edits one Tasks row through dataBinding, together with two link tables kept in memory until
 * saving: dtUsers for TaskUsers and dtMembers for TaskMembers, each with an adapter from
 * clsEvolution.LinkAdapter. Every constructor sets ID before FillLinks, because the adapters and
 * the name query select by it; the new-task constructors take it from the row dataBinding.AddNew
 * makes. ValidateRecord checks the fields, then writes the task, its links, its project placement
 * and the signed-in user's reminder, in that order, stopping at the first failure. htMembers maps
 * each contact's ID to its name and is the contacts grid's DataMap.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Dialog over one Tasks row, with the employees it is handed to (TaskUsers: 0 worker, 1 administrator, 2
	/// supervisor), the contacts it is for (TaskMembers: a contact person or a contact) and the signed-in user's
	/// reminder. A new task is written only when it is saved, with its maker as its administrator; one made for an
	/// incident or a project carries that item's ID in ProjectID, and a project's task also takes its place in the
	/// project's tree (ProjectDetails).
	/// </summary>
	public class frmAddTask : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// Whom frmAddTask(PersonTypes, Guid) makes the new task for: a contact person or an employee.
		/// </summary>
		public enum PersonTypes
		{
			Member,
			User
		}

		/// <summary>
		/// Stays empty unless the project constructor ran; only then does ValidateRecord add a
		/// ProjectDetails row. The incident constructor sets the bound ProjectID but not this
		/// field, so an incident's task gets no tree entry.
		/// </summary>
		private Guid ProjectID = Guid.Empty;
		/// <summary>
		/// Empty means the task goes under no parent item.
		/// </summary>
		private Guid ParentID = Guid.Empty;
		private DataTable dtUsers = new DataTable("TaskUsers");
		private DataTable dtMembers = new DataTable("TaskMembers");
		private SqlDataAdapter daUsers;
		private SqlDataAdapter daMembers;
		/// <summary>
		/// Shared by reference with fgMembers' DataMap, so names added by FillLinks or AddMember
		/// show in the grid without rebinding.
		/// </summary>
		private Hashtable htMembers = new Hashtable();

		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlAssigned;
		private Caltanex.Panel pnlNotes;
		private Caltanex.Panel pnlScript;
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.ComboBoxEx cboPriority;
		private Caltanex.ComboBoxEx cboStatus;
		private System.Windows.Forms.NumericUpDown udPercent;
		private System.Windows.Forms.Label lblPercent;
		private Caltanex.DateCombo dtStart;
		private Caltanex.DateCombo dtDue;
		private Caltanex.DateCombo dtEstComplete;
		private Caltanex.DateCombo dtCompleted;
		private Caltanex.DateCombo dtReminder;
		private Caltanex.ComboBoxEx ttReminderTime;
		private C1.Win.C1FlexGrid.C1FlexGrid fgUsers;
		private C1.Win.C1FlexGrid.C1FlexGrid fgMembers;
		private Caltanex.HiButton btnUserAdd;
		private Caltanex.HiButton btnUserRemove;
		private Caltanex.SearchCombo cboContact;
		private Caltanex.HiButton btnContactRemove;
		private Caltanex.HTMLEditor htmlNotes;
		private Caltanex.HTMLEditor htmlScript;

		/// <summary>
		/// A new task, handed to the signed-in user as its administrator.
		/// </summary>
		public frmAddTask() : base(InitialStates.New, false, false)
		{
			InitializeComponent();
			FillLists();
			// New tasks start Not Started (0), 0% complete, Medium priority (1), starting today,
			// in the user's default category or none when he has no default.
			dataBinding.AddNew(new FieldValuePair("Status", (byte)0), new FieldValuePair("PercentComplete", (byte)0), new FieldValuePair("Priority", (byte)1),
				new FieldValuePair("StartDate", DateTime.Today), new FieldValuePair("CategoryID", SQLUtils.Value("Users", "DefaultTaskCategoryID", User.UserID) ?? DBNull.Value),
				new FieldValuePair("ModifiedByID", User.UserID));
			// The ID is known before saving so new link rows can point at the task.
			ID = (Guid)dataBinding.ID;
			FillLinks();
			AddUser(User.UserID, 1);
			Text = "New Task";
		}

		public frmAddTask(Guid ID) : base(InitialStates.Edit, false, false)
		{
			InitializeComponent();
			FillLists();
			this.ID = ID;
			dataBinding.ID = ID;
			FillLinks();
			// The reminder is the signed-in user's own and is not bound.
			dtReminder.Value = User.ReturnReminder("Tasks", ID, ReminderParts.Date);
			ttReminderTime.Text = User.ReturnReminder("Tasks", ID, ReminderParts.Time);
			Text = "Task - " + txtSubject.Text;
		}

		/// <summary>
		/// A new task for a contact person (MemberPersons) or for an employee, who works on it.
		/// </summary>
		public frmAddTask(PersonTypes PersonType, Guid PersonID) : this()
		{
			// A person who is already linked is skipped by AddUser, so passing the signed-in user
			// keeps him as administrator instead of adding him as a worker.
			if (PersonType == PersonTypes.Member)
				AddMember(PersonID);
			else
				AddUser(PersonID, 0);
		}

		/// <summary>
		/// A new task for a contact (Members).
		/// </summary>
		public frmAddTask(bool isNew, Guid MemberID) : this()
		{
			AddMember(MemberID);
		}

		/// <summary>
		/// A new task of an incident (MemberContacts), for the incident's contact.
		/// </summary>
		public frmAddTask(Guid IncidentID, bool isNew) : this()
		{
			dataBinding.SetField("ProjectID", IncidentID);
			// When the incident has no contact the value is not a Guid and no contact is added.
			object MemberID = SQLUtils.Value("MemberContacts", "MemberID", IncidentID);
			if (MemberID is Guid)
				AddMember((Guid)MemberID);
		}

		/// <summary>
		/// A new task for several contact persons.
		/// </summary>
		public frmAddTask(Guid[] PersonIDs) : this()
		{
			foreach (Guid PersonID in PersonIDs)
				AddMember(PersonID);
		}

		/// <summary>
		/// A new task of a project, at the top of its tree or under the project item ParentID (a ProjectDetails row).
		/// </summary>
		public frmAddTask(Guid ProjectID, Guid ParentID) : this()
		{
			this.ProjectID = ProjectID;
			this.ParentID = ParentID;
			dataBinding.SetField("ProjectID", ProjectID);
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 15");
			// Reminder times every User.UserMinutes across the day: the value is the minute in UTC, the text local time.
			for (int i = 0; i < 1440; i += User.UserMinutes)
				ttReminderTime.Items.Add(DateTimeEx.IntTimes.Local.ToUTC(i), DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
			Hashtable htUsers = new Hashtable();
			using (DataTable dt = SQLUtils.DataTable("SELECT ID, FullName FROM Users ORDER BY FullName"))
				foreach (DataRow dr in dt.Rows)
					htUsers[dr["ID"]] = dr["FullName"];
			fgUsers.Cols["UserID"].DataMap = htUsers;
			Hashtable htRoles = new Hashtable();
			htRoles[(byte)0] = "Worker";
			htRoles[(byte)1] = "Administrator";
			htRoles[(byte)2] = "Supervisor";
			fgUsers.Cols["Type"].DataMap = htRoles;
			fgMembers.Cols["MemberID"].DataMap = htMembers;
			// The search offers only contact persons that have a name.
			cboContact.DropDownControl = new frmSearchMemberPersons("NOT MemberPersons.Name IS NULL");
		}

		/// <summary>
		/// Loads the task's employees and contacts; the contacts' names are those of the persons, or of the contacts.
		/// </summary>
		private void FillLinks()
		{
			daUsers = clsEvolution.LinkAdapter(con, "TaskUsers", "TaskID", ID, dtUsers);
			daMembers = clsEvolution.LinkAdapter(con, "TaskMembers", "TaskID", ID, dtMembers);
			// A TaskMembers ID may belong to either MemberPersons or Members, so both are
			// outer-joined and the person's name wins when both match.
			using (SqlCommand cmd = new SqlCommand("SELECT TaskMembers.MemberID, ISNULL(MemberPersons.Name, Members.Name) AS Name FROM TaskMembers LEFT OUTER JOIN MemberPersons ON " +
				"TaskMembers.MemberID = MemberPersons.ID LEFT OUTER JOIN Members ON TaskMembers.MemberID = Members.ID WHERE TaskMembers.TaskID = @ID", con))
			{
				cmd.Parameters.AddWithValue("@ID", ID);
				using (SqlDataReader dr = cmd.ExecuteReader())
					while (dr.Read())
						htMembers[dr["MemberID"]] = dr["Name"];
			}
			// Binding comes after htMembers is filled so the contacts grid shows names at once.
			fgUsers.DataSource = dtUsers;
			fgMembers.DataSource = dtMembers;
		}

		/// <summary>
		/// Hands the task to an employee in a role, unless it is his already.
		/// </summary>
		private void AddUser(Guid UserID, byte Type)
		{
			// The filter compares against the Guid's string form; any existing row for this
			// employee, whatever its role, stops the add.
			if (dtUsers.Select("UserID = '" + UserID + "'").Length > 0)
				return;
			dtUsers.Rows.Add(NewLink(dtUsers, "UserID", UserID, "Type", Type, "isNew", true));
		}

		/// <summary>
		/// Makes the task one for a contact person or a contact, unless it is already.
		/// </summary>
		private void AddMember(Guid MemberID)
		{
			if (dtMembers.Select("MemberID = '" + MemberID + "'").Length > 0)
				return;
			// The UNION returns the name from whichever table holds this ID.
			htMembers[MemberID] = clsEvolution.Value(con, "SELECT Name FROM MemberPersons WHERE ID = @p0 UNION SELECT Name FROM Members WHERE ID = @p0", MemberID);
			dtMembers.Rows.Add(NewLink(dtMembers, "MemberID", MemberID, "Type", (byte)0));
		}

		private DataRow NewLink(DataTable dt, params object[] Fields)
		{
			// Fields are name, value pairs; an odd count would read past the end of the array.
			DataRow dr = dt.NewRow();
			dr["ID"] = Guid.NewGuid();
			dr["TaskID"] = ID;
			for (int i = 0; i < Fields.Length; i += 2)
				dr[(string)Fields[i]] = Fields[i + 1];
			return dr;
		}

		protected override bool ValidateRecord()
		{
			bool hasErrors = false;
			// A subject of only spaces counts as empty.
			errorProvider.SetError(txtSubject, txtSubject.Text.Trim() == string.Empty ? "You must enter a valid Subject." : "");
			hasErrors |= txtSubject.Text.Trim() == string.Empty;
			errorProvider.SetError(cboCategory, cboCategory.IsNull ? "You must enter a valid category." : "");
			hasErrors |= cboCategory.IsNull;
			if (hasErrors)
			{
				tabs.SelectedTab = pnlGeneral;
				return false;
			}
			if (!Caltanex.Validation.DataTable(dtUsers, "UserID", "Employee"))
			{
				tabs.SelectedTab = pnlAssigned;
				return false;
			}
			// A complete task (status 3) is done in full and on the day it was completed; any other is still open.
			if (ConvertEx.ToInt(cboStatus.Value) == 3)
			{
				udPercent.Value = 100;
				if (dtCompleted.IsNull)
					dtCompleted.Value = DateTime.Today;
			}
			else
				dtCompleted.Value = DBNull.Value;

			// The task row is written before its links, and both before the project row, which
			// refers to the task by ID.
			if (!UpdateRecord())
				return false;
			if (!SQLUtils.UpdateTable(daUsers, dtUsers, "Assigned To", "UserID") || !SQLUtils.UpdateTable(daMembers, dtMembers, "Contacts", "MemberID"))
				return false;
			// A project's new task goes last among the items under its parent, or last in the project.
			if (ProjectID != Guid.Empty && InitialState == InitialStates.New)
			{
				object Parent = ParentID == Guid.Empty ? (object)DBNull.Value : ParentID;
				// With a parent holding 3 items, Rank is 4; with no parent the count covers every
				// item of the project, so a project with 7 items gives 8. @p1 is passed either way
				// but only used when there is a parent.
				int Rank = ConvertEx.ToInt(clsEvolution.Value(con, "SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = @p0" + (ParentID == Guid.Empty ? "" : " AND ParentID = @p1"), ProjectID, Parent)) + 1;
				// The due date is stored as the item's date.
				clsEvolution.Execute(con, "INSERT INTO ProjectDetails (ProjectID, ItemID, ItemType, ItemDate, ParentID, ModifiedByID, Rank) VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5)",
					ProjectID, ID, dtDue.Value, Parent, User.UserID, Rank);
			}
			// The reminder is kept for an open task with a date and a time; otherwise it goes.
			if (!dtReminder.IsNull && ttReminderTime.Text != "" && dtCompleted.IsNull)
				User.SaveReminder("Tasks", ID, dtReminder.Date.ToString("yyyy-MM-dd"), ttReminderTime.Text);
			else
				clsEvolution.Execute(con, "DELETE FROM Reminders WHERE ItemID = @p0 AND UserID = @p1", ID, User.UserID);
			// Only a frmMain parent has a task list to refresh.
			if (MdiParent != null && MdiParent is frmMain)
				((frmMain)MdiParent).UpdateQuickList(frmMain.ChangeLocation.Tasks);
			return true;
		}

		private void cboStatus_CloseUp(object sender, EventArgs e)
		{
			Change();
			// Unlike ValidateRecord, which keeps an existing completion date, picking Complete
			// here always resets it to today.
			if (ConvertEx.ToInt(cboStatus.Value) == 3)
			{
				udPercent.Value = 100;
				dtCompleted.Value = DateTime.Today;
			}
		}

		private void btnUserAdd_Click(object sender, EventArgs e)
		{
			Common.AddDataTableRow(ref fgUsers, dtUsers, "TaskID", ID, "Type", (byte)0, "isNew", true, "UserID");
			Change();
		}

		private void btnUserRemove_Click(object sender, EventArgs e)
		{
			// The dialog is marked changed even when no row ends up removed.
			Change();
			Common.DeleteRows(ref fgUsers);
		}

		private void cboContact_ValueChanged(object sender, EventArgs e)
		{
			// Only a picked contact, whose value is a Guid, is added; a cleared box does nothing.
			if (cboContact.Value is Guid)
			{
				AddMember((Guid)cboContact.Value);
				Change();
			}
		}

		private void btnContactRemove_Click(object sender, EventArgs e)
		{
			Change();
			Common.DeleteRows(ref fgMembers);
		}

		private void InitializeComponent()
		{
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.pnlAssigned = new Caltanex.Panel();
			this.pnlNotes = new Caltanex.Panel();
			this.pnlScript = new Caltanex.Panel();
			this.txtSubject = new Caltanex.TextBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.cboPriority = new Caltanex.ComboBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.udPercent = new System.Windows.Forms.NumericUpDown();
			this.lblPercent = new System.Windows.Forms.Label();
			this.dtStart = new Caltanex.DateCombo();
			this.dtDue = new Caltanex.DateCombo();
			this.dtEstComplete = new Caltanex.DateCombo();
			this.dtCompleted = new Caltanex.DateCombo();
			this.dtReminder = new Caltanex.DateCombo();
			this.ttReminderTime = new Caltanex.ComboBoxEx();
			this.fgUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgMembers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnUserAdd = new Caltanex.HiButton();
			this.btnUserRemove = new Caltanex.HiButton();
			this.cboContact = new Caltanex.SearchCombo();
			this.btnContactRemove = new Caltanex.HiButton();
			this.htmlNotes = new Caltanex.HTMLEditor();
			this.htmlScript = new Caltanex.HTMLEditor();
			((System.ComponentModel.ISupportInitialize)(this.udPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgMembers)).BeginInit();
			this.tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Tasks";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlAssigned);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Controls.Add(this.pnlScript);
			this.tabs.Location = new System.Drawing.Point(0, 2);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(528, 334);
			this.tabs.TabIndex = 0;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlGeneral, this.pnlAssigned, this.pnlNotes, this.pnlScript });
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.txtSubject);
			this.pnlGeneral.Controls.Add(this.cboCategory);
			this.pnlGeneral.Controls.Add(this.cboPriority);
			this.pnlGeneral.Controls.Add(this.cboStatus);
			this.pnlGeneral.Controls.Add(this.lblPercent);
			this.pnlGeneral.Controls.Add(this.udPercent);
			this.pnlGeneral.Controls.Add(this.dtStart);
			this.pnlGeneral.Controls.Add(this.dtDue);
			this.pnlGeneral.Controls.Add(this.dtEstComplete);
			this.pnlGeneral.Controls.Add(this.dtCompleted);
			this.pnlGeneral.Controls.Add(this.dtReminder);
			this.pnlGeneral.Controls.Add(this.ttReminderTime);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(524, 312);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			// 
			// txtSubject
			// 
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.dataBinding.SetControlProperty(this.txtSubject, "Text");
			this.dataBinding.SetDataField(this.txtSubject, "Subject");
			this.txtSubject.Location = new System.Drawing.Point(93, 6);
			this.txtSubject.MaxLength = 255;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(420, 22);
			this.txtSubject.TabIndex = 1;
			this.txtSubject.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Location = new System.Drawing.Point(93, 34);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(168, 22);
			this.cboCategory.TabIndex = 2;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboPriority
			// 
			this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPriority.Caption = "Priority";
			this.dataBinding.SetControlProperty(this.cboPriority, "Value");
			this.dataBinding.SetDataField(this.cboPriority, "Priority");
			this.cboPriority.Items.Add((byte)0, "Low");
			this.cboPriority.Items.Add((byte)1, "Medium");
			this.cboPriority.Items.Add((byte)2, "High");
			this.cboPriority.Items.Add((byte)3, "Urgent");
			this.cboPriority.Location = new System.Drawing.Point(345, 34);
			this.cboPriority.Name = "cboPriority";
			this.cboPriority.Size = new System.Drawing.Size(168, 22);
			this.cboPriority.TabIndex = 3;
			this.cboPriority.ValueDataType = Caltanex.ValueDataTypes.Byte;
			this.cboPriority.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Items.Add((byte)0, "Not Started");
			this.cboStatus.Items.Add((byte)1, "In Progress");
			this.cboStatus.Items.Add((byte)2, "Waiting");
			this.cboStatus.Items.Add((byte)3, "Complete");
			this.cboStatus.Items.Add((byte)4, "Deferred");
			this.cboStatus.Location = new System.Drawing.Point(93, 62);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(168, 22);
			this.cboStatus.TabIndex = 4;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Byte;
			this.cboStatus.CloseUp += new System.EventHandler(this.cboStatus_CloseUp);
			// 
			// lblPercent
			// 
			this.lblPercent.Location = new System.Drawing.Point(270, 64);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(72, 18);
			this.lblPercent.Text = "% Complete";
			this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// udPercent
			// 
			this.dataBinding.SetControlProperty(this.udPercent, "Value");
			this.dataBinding.SetDataField(this.udPercent, "PercentComplete");
			this.udPercent.Increment = new decimal(10);
			this.udPercent.Location = new System.Drawing.Point(345, 62);
			this.udPercent.Name = "udPercent";
			this.udPercent.Size = new System.Drawing.Size(60, 22);
			this.udPercent.TabIndex = 5;
			this.udPercent.ValueChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// dtStart
			// 
			this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtStart.Caption = "Start Date";
			this.dataBinding.SetControlProperty(this.dtStart, "Value");
			this.dataBinding.SetDataField(this.dtStart, "StartDate");
			this.dtStart.FormatString = "MMM/d/yyyy";
			this.dtStart.Location = new System.Drawing.Point(93, 90);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(168, 22);
			this.dtStart.TabIndex = 6;
			this.dtStart.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtDue
			// 
			this.dtDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDue.Caption = "Due Date";
			this.dataBinding.SetControlProperty(this.dtDue, "Value");
			this.dataBinding.SetDataField(this.dtDue, "DueDate");
			this.dtDue.FormatString = "MMM/d/yyyy";
			this.dtDue.Location = new System.Drawing.Point(345, 90);
			this.dtDue.Name = "dtDue";
			this.dtDue.Size = new System.Drawing.Size(168, 22);
			this.dtDue.TabIndex = 7;
			this.dtDue.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtEstComplete
			// 
			this.dtEstComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEstComplete.Caption = "Est. Complete";
			this.dataBinding.SetControlProperty(this.dtEstComplete, "Value");
			this.dataBinding.SetDataField(this.dtEstComplete, "EstCompleteDate");
			this.dtEstComplete.FormatString = "MMM/d/yyyy";
			this.dtEstComplete.Location = new System.Drawing.Point(93, 118);
			this.dtEstComplete.Name = "dtEstComplete";
			this.dtEstComplete.Size = new System.Drawing.Size(168, 22);
			this.dtEstComplete.TabIndex = 8;
			this.dtEstComplete.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtCompleted
			// 
			this.dtCompleted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtCompleted.Caption = "Completed On";
			this.dataBinding.SetControlProperty(this.dtCompleted, "Value");
			this.dataBinding.SetDataField(this.dtCompleted, "CompletedOn");
			this.dtCompleted.FormatString = "MMM/d/yyyy";
			this.dtCompleted.Location = new System.Drawing.Point(345, 118);
			this.dtCompleted.Name = "dtCompleted";
			this.dtCompleted.ReadOnly = true;
			this.dtCompleted.ShowButton = false;
			this.dtCompleted.Size = new System.Drawing.Size(168, 22);
			this.dtCompleted.TabIndex = 9;
			this.dtCompleted.TabStop = false;
			// 
			// dtReminder
			// 
			this.dtReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtReminder.Caption = "Reminder";
			this.dtReminder.FormatString = "MMM/d/yyyy";
			this.dtReminder.Location = new System.Drawing.Point(93, 146);
			this.dtReminder.Name = "dtReminder";
			this.dtReminder.Size = new System.Drawing.Size(168, 22);
			this.dtReminder.TabIndex = 10;
			this.dtReminder.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// ttReminderTime
			// 
			this.ttReminderTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ttReminderTime.Location = new System.Drawing.Point(265, 146);
			this.ttReminderTime.Name = "ttReminderTime";
			this.ttReminderTime.Size = new System.Drawing.Size(80, 22);
			this.ttReminderTime.TabIndex = 11;
			this.ttReminderTime.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlAssigned
			// 
			this.pnlAssigned.Controls.Add(this.fgUsers);
			this.pnlAssigned.Controls.Add(this.btnUserAdd);
			this.pnlAssigned.Controls.Add(this.btnUserRemove);
			this.pnlAssigned.Controls.Add(this.cboContact);
			this.pnlAssigned.Controls.Add(this.fgMembers);
			this.pnlAssigned.Controls.Add(this.btnContactRemove);
			this.pnlAssigned.Location = new System.Drawing.Point(2, 20);
			this.pnlAssigned.Name = "pnlAssigned";
			this.pnlAssigned.Size = new System.Drawing.Size(524, 312);
			this.pnlAssigned.TabIndex = 1;
			this.pnlAssigned.Text = "Assigned To";
			// 
			// fgUsers
			// 
			this.fgUsers.AllowEditing = true;
			this.fgUsers.AutoGenerateColumns = false;
			this.fgUsers.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:250;Name:\"UserID\";Caption:\"Employee\";}\t3{Width:150;Name:\"Type\";Caption:\"Role\";}\t";
			this.fgUsers.ExtendLastCol = true;
			this.fgUsers.Location = new System.Drawing.Point(2, 2);
			this.fgUsers.Name = "fgUsers";
			this.fgUsers.Rows.Count = 1;
			this.fgUsers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgUsers.Size = new System.Drawing.Size(476, 150);
			this.fgUsers.TabIndex = 0;
			this.fgUsers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgLinks_AfterEdit);
			// 
			// btnUserAdd
			// 
			this.btnUserAdd.Location = new System.Drawing.Point(482, 2);
			this.btnUserAdd.Name = "btnUserAdd";
			this.btnUserAdd.Size = new System.Drawing.Size(36, 36);
			this.btnUserAdd.TabIndex = 1;
			this.btnUserAdd.Tag = "New32";
			this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
			// 
			// btnUserRemove
			// 
			this.btnUserRemove.Location = new System.Drawing.Point(482, 42);
			this.btnUserRemove.Name = "btnUserRemove";
			this.btnUserRemove.Size = new System.Drawing.Size(36, 36);
			this.btnUserRemove.TabIndex = 2;
			this.btnUserRemove.Tag = "Delete32";
			this.btnUserRemove.Click += new System.EventHandler(this.btnUserRemove_Click);
			// 
			// cboContact
			// 
			this.cboContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboContact.Caption = "Add Contact";
			this.cboContact.Location = new System.Drawing.Point(93, 158);
			this.cboContact.Name = "cboContact";
			this.cboContact.Size = new System.Drawing.Size(250, 22);
			this.cboContact.TabIndex = 3;
			this.cboContact.ValueChanged += new System.EventHandler(this.cboContact_ValueChanged);
			// 
			// fgMembers
			// 
			this.fgMembers.AllowEditing = false;
			this.fgMembers.AutoGenerateColumns = false;
			this.fgMembers.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:400;Name:\"MemberID\";Caption:\"Contact\";}\t";
			this.fgMembers.ExtendLastCol = true;
			this.fgMembers.Location = new System.Drawing.Point(2, 186);
			this.fgMembers.Name = "fgMembers";
			this.fgMembers.Rows.Count = 1;
			this.fgMembers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgMembers.Size = new System.Drawing.Size(476, 124);
			this.fgMembers.TabIndex = 4;
			// 
			// btnContactRemove
			// 
			this.btnContactRemove.Location = new System.Drawing.Point(482, 186);
			this.btnContactRemove.Name = "btnContactRemove";
			this.btnContactRemove.Size = new System.Drawing.Size(36, 36);
			this.btnContactRemove.TabIndex = 5;
			this.btnContactRemove.Tag = "Delete32";
			this.btnContactRemove.Click += new System.EventHandler(this.btnContactRemove_Click);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(524, 312);
			this.pnlNotes.TabIndex = 2;
			this.pnlNotes.Text = "Notes";
			// 
			// htmlNotes
			// 
			this.dataBinding.SetControlProperty(this.htmlNotes, "HTML");
			this.dataBinding.SetDataField(this.htmlNotes, "Notes");
			this.htmlNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlNotes.EditMode = true;
			this.htmlNotes.Name = "htmlNotes";
			this.htmlNotes.ShowToolbarInEditMode = true;
			this.htmlNotes.TabIndex = 0;
			this.htmlNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// pnlScript
			// 
			this.pnlScript.Controls.Add(this.htmlScript);
			this.pnlScript.Location = new System.Drawing.Point(2, 20);
			this.pnlScript.Name = "pnlScript";
			this.pnlScript.Size = new System.Drawing.Size(524, 312);
			this.pnlScript.TabIndex = 3;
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
			this.htmlScript.TabIndex = 0;
			this.htmlScript.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddTask
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 386);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddTask";
			this.Text = "Task";
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.udPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgMembers)).EndInit();
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Editing an employee or role in the grid marks the task as changed.
		/// </summary>
		private void fgLinks_AfterEdit(object sender, RowColEventArgs e)
		{
			Change();
		}
	}
}
