/*
 * Every constructor passes through one of two cores: the private one adds a new Appointments row
 * with defaults, and the Guid one opens an existing row. Both fill the lists, set ID and only then
 * call FillLinks, which loads the two link tables and binds them to the grids. Link rows added
 * afterwards by AddUser, AddStream and AddContact therefore carry this appointment's ID. They stay
 * in memory until ValidateRecord checks the fields, copies the times onto each live link row, and
 * writes the appointment, its links, any project tree row and the reminder, in that order.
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
	/// Dialog over one Appointments row, with the employees' streams it is booked in (AppointmentAttendees), the
	/// contact persons who attend it (AppointmentMemberStaffAttendees) and the signed-in user's reminder. Times are
	/// kept as minutes of the day in UTC, as the appointment book reads them. A booked appointment (Booked = 1) has its
	/// times and shows in the book; a planned one (Booked = 0) has only the date by which it is to be booked. A new
	/// appointment is written only when it is saved; one of a project also takes its place in the project's tree.
	/// </summary>
	public class frmAddAppointment : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// Both stay empty unless the project constructor sets them, and ValidateRecord adds a
		/// ProjectDetails row only when ProjectID is set.
		/// </summary>
		private Guid ProjectID = Guid.Empty;
		private Guid ParentID = Guid.Empty;
		/// <summary>
		/// The link rows are kept here until save, when ValidateRecord stamps them and writes them
		/// back through daStreams and daContacts.
		/// </summary>
		private DataTable dtStreams = new DataTable("AppointmentAttendees");
		private DataTable dtContacts = new DataTable("AppointmentMemberStaffAttendees");
		private SqlDataAdapter daStreams;
		private SqlDataAdapter daContacts;
		/// <summary>
		/// Maps a contact person's ID to a name for fgContacts' MemberStaffID column. It is the
		/// same object given as the DataMap, so names added later by FillLinks and AddContact show
		/// in the grid.
		/// </summary>
		private Hashtable htContacts = new Hashtable();

		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlAttendees;
		private Caltanex.Panel pnlNotes;
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.TextBoxEx txtLocation;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.DateCombo dtDate;
		private Caltanex.DateCombo dtDateTo;
		private Caltanex.ComboBoxEx cboTimeFrom;
		private Caltanex.ComboBoxEx cboTimeTo;
		private Caltanex.CheckBoxXP chkConfirmed;
		private Caltanex.DateCombo dtReminder;
		private Caltanex.ComboBoxEx ttReminderTime;
		private C1.Win.C1FlexGrid.C1FlexGrid fgStreams;
		private C1.Win.C1FlexGrid.C1FlexGrid fgContacts;
		private Caltanex.HiButton btnStreamAdd;
		private Caltanex.HiButton btnStreamRemove;
		private Caltanex.SearchCombo cboContact;
		private Caltanex.HiButton btnContactRemove;
		private Caltanex.HTMLEditor htmlNotes;

		/// <summary>
		/// A new booked appointment on Date, from Time ("h:mm tt", or none) for User.UserMinutes, in the stream ID
		/// (isStream) or in the default stream of the employee ID, else in the signed-in user's; with the contact
		/// person PersonID when one is given.
		/// </summary>
		public frmAddAppointment(string Time, Guid ID, bool isStream, DateTime Date, Guid PersonID) : this(true)
		{
			dtDate.Value = Date;
			if (Time != null)
			{
				// Time is read as local minutes of the day and stored in UTC, with the end
				// User.UserMinutes later: "9:00 AM" with UserMinutes 30 gives local 540 and 570
				// before conversion.
				int From = DateTimeEx.LocalTimes.ToLocalInt(DateTime.Parse(Time));
				cboTimeFrom.Value = DateTimeEx.IntTimes.Local.ToUTC(From);
				cboTimeTo.Value = DateTimeEx.IntTimes.Local.ToUTC(From + User.UserMinutes);
			}
			if (isStream)
				AddStream(ID);
			else
				AddUser(ID == Guid.Empty ? User.UserID : ID);
			// AddContact ignores Guid.Empty, so no contact is added when PersonID is empty.
			AddContact(PersonID);
		}

		public frmAddAppointment(Guid ID) : base(InitialStates.Edit, false, false)
		{
			InitializeComponent();
			FillLists();
			// ID must be set before FillLinks, since the link tables are loaded and new link rows
			// are stamped with it.
			this.ID = ID;
			dataBinding.ID = ID;
			FillLinks();
			// The reminder is the signed-in user's own and is not bound.
			dtReminder.Value = User.ReturnReminder("Appointments", ID, ReminderParts.Date);
			ttReminderTime.Text = User.ReturnReminder("Appointments", ID, ReminderParts.Time);
			Text = "Appointment - " + txtSubject.Text;
		}

		/// <summary>
		/// An appointment to edit that is booked, or planned, when it is saved: booking a planned one makes it Booked.
		/// </summary>
		public frmAddAppointment(Guid ID, bool Booked) : this(ID)
		{
			SetBooked(Booked);
		}

		/// <summary>
		/// A new appointment, booked or planned, of the contact person PersonID and the employee UserID, each when
		/// given.
		/// </summary>
		public frmAddAppointment(Guid PersonID, Guid UserID, bool Booked) : this(Booked)
		{
			// AddContact and AddUser each ignore Guid.Empty, so either person may be left out.
			dtDate.Value = DateTime.Today;
			AddContact(PersonID);
			AddUser(UserID);
		}

		/// <summary>
		/// A new appointment, booked or planned, of several contact persons.
		/// </summary>
		public frmAddAppointment(Guid[] PersonIDs, bool Booked) : this(Booked)
		{
			dtDate.Value = DateTime.Today;
			// A PersonID that is repeated is added only once, because AddContact skips contacts
			// already listed.
			foreach (Guid PersonID in PersonIDs)
				AddContact(PersonID);
		}

		/// <summary>
		/// A new appointment from an appointment event template (Events): its subject, category, notes, day and
		/// reminder, the employees it names (EventUsers), and the people that the event hands in, each an employee or a
		/// contact person.
		/// </summary>
		public frmAddAppointment(Guid EventID, Guid[] Required, Guid[] Optional) : this(true)
		{
			using (DataTable dt = clsEvolution.Table(con, "SELECT * FROM Events WHERE ID = @p0", EventID))
			{
				DataRow dr = dt.Rows[0];
				txtSubject.Text = ConvertEx.ToString(dr["Subject"]);
				htmlNotes.HTML = ConvertEx.ToString(dr["Notes"]);
				if (!Validation.Null(dr["CategoryID"]))
					cboCategory.Value = dr["CategoryID"];
				// StartDate and ReminderDate are stored as integers that Common.ReturnEventDate
				// turns into dates.
				dtDate.Value = Common.ReturnEventDate(ConvertEx.ToInt(dr["StartDate"]));
				// A reminder is copied only when both its date and its time are present.
				if (!Validation.Null(dr["ReminderDate"]) && !Validation.Null(dr["ReminderTime"]))
				{
					dtReminder.Value = Common.ReturnEventDate(ConvertEx.ToInt(dr["ReminderDate"]));
					ttReminderTime.Value = dr["ReminderTime"];
				}
			}
			using (DataTable dt = clsEvolution.Table(con, "SELECT UserID FROM EventUsers WHERE EventID = @p0", EventID))
				foreach (DataRow dr in dt.Rows)
					AddUser((Guid)dr["UserID"]);
			// Each ID handed in is looked up in Users. One found there is booked in that
			// employee's default stream; any other is taken as a contact person.
			foreach (Guid[] IDs in new Guid[][] { Required, Optional })
				foreach (Guid PersonID in IDs)
					if (ConvertEx.ToInt(clsEvolution.Value(con, "SELECT COUNT(*) FROM Users WHERE ID = @p0", PersonID)) > 0)
						AddUser(PersonID);
					else
						AddContact(PersonID);
		}

		/// <summary>
		/// A new booked appointment of a project, at the top of its tree or under the project item ParentID (a
		/// ProjectDetails row), in the signed-in user's stream.
		/// </summary>
		public frmAddAppointment(Guid ProjectID, Guid ParentID) : this(true)
		{
			// These are kept for ValidateRecord, which places the appointment in the project tree
			// when it is saved.
			this.ProjectID = ProjectID;
			this.ParentID = ParentID;
			dtDate.Value = DateTime.Today;
			AddUser(User.UserID);
		}

		private frmAddAppointment(bool Booked) : base(InitialStates.New, false, false)
		{
			InitializeComponent();
			FillLists();
			// Status matches Booked: 1 for a booked appointment, 0 for a planned one, as listed in
			// cboStatus. CategoryID falls back to DBNull when the user has no default category.
			dataBinding.AddNew(new FieldValuePair("Booked", Booked), new FieldValuePair("Status", (byte)(Booked ? AppointmentStatuses.Booked : AppointmentStatuses.Planned)),
				new FieldValuePair("Confirmed", false), new FieldValuePair("CategoryID", SQLUtils.Value("Users", "DefaultAppointmentCategoryID", User.UserID) ?? DBNull.Value),
				new FieldValuePair("ModifiedByID", User.UserID));
			// ID is taken from the new row before FillLinks, which needs it.
			ID = (Guid)dataBinding.ID;
			FillLinks();
			Text = Booked ? "New Appointment" : "New Planned Appointment";
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 7");
			// Times every User.UserMinutes across the day: the value is the minute in UTC, the text local time.
			for (int i = 0; i < 1440; i += User.UserMinutes)
				foreach (Caltanex.ComboBoxEx cbo in new Caltanex.ComboBoxEx[] { cboTimeFrom, cboTimeTo, ttReminderTime })
					cbo.Items.Add(DateTimeEx.IntTimes.Local.ToUTC(i), DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
			Hashtable htStreams = new Hashtable();
			// A stream shows as "FullName - Name", or as FullName alone when the stream's name is
			// blank.
			using (DataTable dt = SQLUtils.DataTable("SELECT UserStreams.ID, Users.FullName, UserStreams.Name FROM UserStreams INNER JOIN Users ON UserStreams.UserID = Users.ID"))
				foreach (DataRow dr in dt.Rows)
					htStreams[dr["ID"]] = ConvertEx.ToString(dr["FullName"]) + (ConvertEx.ToString(dr["Name"]).Trim() == "" ? "" : " - " + dr["Name"]);
			fgStreams.Cols["UserStreamID"].DataMap = htStreams;
			fgContacts.Cols["MemberStaffID"].DataMap = htContacts;
			cboContact.DropDownControl = new frmSearchMemberPersons("NOT MemberPersons.Name IS NULL");
		}

		/// <summary>
		/// Loads the appointment's streams and contact persons.
		/// </summary>
		private void FillLinks()
		{
			// The adapters are kept so that ValidateRecord can write the link tables back through
			// them.
			daStreams = clsEvolution.LinkAdapter(con, "AppointmentAttendees", "AppointmentID", ID, dtStreams);
			daContacts = clsEvolution.LinkAdapter(con, "AppointmentMemberStaffAttendees", "AppointmentID", ID, dtContacts);
			// Names of contacts already linked go into htContacts so the grid shows names and not
			// IDs.
			using (SqlCommand cmd = new SqlCommand("SELECT MemberPersons.ID, MemberPersons.Name FROM AppointmentMemberStaffAttendees INNER JOIN MemberPersons ON " +
				"AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID WHERE AppointmentMemberStaffAttendees.AppointmentID = @ID", con))
			{
				cmd.Parameters.AddWithValue("@ID", ID);
				using (SqlDataReader dr = cmd.ExecuteReader())
					while (dr.Read())
						htContacts[dr["ID"]] = dr["Name"];
			}
			fgStreams.DataSource = dtStreams;
			fgContacts.DataSource = dtContacts;
		}

		/// <summary>
		/// Books or plans the appointment; a planned one that is booked goes from Planned to Booked.
		/// </summary>
		private void SetBooked(bool Booked)
		{
			dataBinding.SetField("Booked", Booked);
			// Only a Planned status moves to Booked, so a later status such as Confirmed or
			// Attended is kept. Unbooking always resets the status to Planned.
			if (Booked && ConvertEx.ToInt(cboStatus.Value) == (int)AppointmentStatuses.Planned)
				cboStatus.Value = (byte)AppointmentStatuses.Booked;
			else if (!Booked)
				cboStatus.Value = (byte)AppointmentStatuses.Planned;
		}

		/// <summary>
		/// Books the appointment in the default stream of an employee (or his first one).
		/// </summary>
		private void AddUser(Guid UserID)
		{
			if (UserID == Guid.Empty)
				return;
			// The query orders the default stream first and then the rest by name, so its first
			// stream is taken. When no Guid comes back, as for an employee with no stream, nothing
			// is added.
			object StreamID = clsEvolution.Value(con, "SELECT ID FROM UserStreams WHERE UserID = @p0 ORDER BY DefaultStream DESC, Name", UserID);
			if (StreamID is Guid)
				AddStream((Guid)StreamID);
		}

		private void AddStream(Guid StreamID)
		{
			// Empty or already-listed streams are skipped. UserID and the times are filled in only
			// at save.
			if (StreamID == Guid.Empty || dtStreams.Select("UserStreamID = '" + StreamID + "'").Length > 0)
				return;
			DataRow dr = dtStreams.NewRow();
			dr["ID"] = Guid.NewGuid();
			dr["AppointmentID"] = ID;
			dr["UserStreamID"] = StreamID;
			dtStreams.Rows.Add(dr);
		}

		private void AddContact(Guid PersonID)
		{
			if (PersonID == Guid.Empty || dtContacts.Select("MemberStaffID = '" + PersonID + "'").Length > 0)
				return;
			// The name is cached before the row is added, so the grid can show it at once.
			htContacts[PersonID] = clsEvolution.Value(con, "SELECT Name FROM MemberPersons WHERE ID = @p0", PersonID);
			DataRow dr = dtContacts.NewRow();
			dr["ID"] = Guid.NewGuid();
			dr["AppointmentID"] = ID;
			dr["MemberStaffID"] = PersonID;
			dtContacts.Rows.Add(dr);
		}

		protected override bool ValidateRecord()
		{
			// Booked is read from the bound row, not from cboStatus.
			bool Booked = ConvertEx.ToBool(dataBinding["Booked"]);
			bool hasErrors = false;
			hasErrors |= SetError(txtSubject, txtSubject.Text.Trim() == string.Empty, "You must enter a valid Subject.");
			hasErrors |= SetError(cboCategory, cboCategory.IsNull, "You must enter a valid category.");
			hasErrors |= SetError(dtDate, dtDate.IsNull, "You must enter a valid date.");
			// DateTo is optional and is compared with Date only when both are set.
			hasErrors |= SetError(dtDateTo, !dtDateTo.IsNull && !dtDate.IsNull && dtDateTo.Date < dtDate.Date, "The appointment cannot end before it starts.");
			// A booked appointment needs its times, the end after the start on a single day.
			hasErrors |= SetError(cboTimeFrom, Booked && cboTimeFrom.IsNull, "You must enter a valid start time.");
			// When there is no DateTo, the end must come after the start, compared in local
			// minutes, so 9:00 to 9:00 fails. When DateTo is set, only the end time's presence is
			// checked.
			hasErrors |= SetError(cboTimeTo, Booked && (cboTimeTo.IsNull || (!cboTimeFrom.IsNull && dtDateTo.IsNull &&
				DateTimeEx.IntTimes.UTC.ToLocal(cboTimeTo.Value) <= DateTimeEx.IntTimes.UTC.ToLocal(cboTimeFrom.Value))), "You must enter a valid end time.");
			// Every check above runs before this test, so each control shows its own message.
			if (hasErrors)
			{
				tabs.SelectedTab = pnlGeneral;
				return false;
			}
			// When the stream list fails Caltanex's check, the Attendees tab is brought forward.
			if (!Caltanex.Validation.DataTable(dtStreams, "UserStreamID", "Employee"))
			{
				tabs.SelectedTab = pnlAttendees;
				return false;
			}
			// Each attendee is booked for the appointment's times, as the employee who owns the stream.
			foreach (DataRow dr in dtStreams.Rows)
				if (dr.RowState != DataRowState.Deleted)
				{
					dr["UserID"] = clsEvolution.Value(con, "SELECT UserID FROM UserStreams WHERE ID = @p0", dr["UserStreamID"]);
					dr["TimeFrom"] = cboTimeFrom.Value;
					dr["TimeTo"] = cboTimeTo.Value;
				}
			foreach (DataRow dr in dtContacts.Rows)
				if (dr.RowState != DataRowState.Deleted)
				{
					dr["TimeFrom"] = cboTimeFrom.Value;
					dr["TimeTo"] = cboTimeTo.Value;
				}

			// The appointment is written before the link rows that refer to it, and a failure
			// stops every later write.
			if (!UpdateRecord())
				return false;
			if (!SQLUtils.UpdateTable(daStreams, dtStreams, "Attendees", "UserStreamID") || !SQLUtils.UpdateTable(daContacts, dtContacts, "Contacts", "MemberStaffID"))
				return false;
			// A project's new appointment goes last among the items under its parent, or last in the project.
			if (ProjectID != Guid.Empty && InitialState == InitialStates.New)
			{
				object Parent = ParentID == Guid.Empty ? (object)DBNull.Value : ParentID;
				// With three items already under the parent, the new item gets Rank 4. Without a
				// parent, the count covers the whole project.
				int Rank = ConvertEx.ToInt(clsEvolution.Value(con, "SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = @p0" + (ParentID == Guid.Empty ? "" : " AND ParentID = @p1"), ProjectID, Parent)) + 1;
				clsEvolution.Execute(con, "INSERT INTO ProjectDetails (ProjectID, ItemID, ItemType, ItemDate, ParentID, ModifiedByID, Rank) VALUES (@p0, @p1, 2, @p2, @p3, @p4, @p5)",
					ProjectID, ID, dtDate.Value, Parent, User.UserID, Rank);
			}
			// The reminder saves the time as its shown text, such as "9:00 AM". Clearing either
			// part deletes the signed-in user's reminder for this appointment.
			if (!dtReminder.IsNull && ttReminderTime.Text != "")
				User.SaveReminder("Appointments", ID, dtReminder.Date.ToString("yyyy-MM-dd"), ttReminderTime.Text);
			else
				clsEvolution.Execute(con, "DELETE FROM Reminders WHERE ItemID = @p0 AND UserID = @p1", ID, User.UserID);
			// The main window's quick list is refreshed only when this form is hosted in frmMain.
			if (MdiParent != null && MdiParent is frmMain)
				((frmMain)MdiParent).UpdateQuickList(frmMain.ChangeLocation.Appointment);
			return true;
		}

		/// <summary>
		/// Returns Error so the checks can be OR-ed together, and clears the message when there is
		/// no error.
		/// </summary>
		private bool SetError(Control C, bool Error, string Message)
		{
			errorProvider.SetError(C, Error ? Message : "");
			return Error;
		}

		private void btnStreamAdd_Click(object sender, EventArgs e)
		{
			Common.AddDataTableRow(ref fgStreams, dtStreams, "AppointmentID", ID, "UserStreamID");
			Change();
		}

		private void btnStreamRemove_Click(object sender, EventArgs e)
		{
			// The dialog is marked changed before the selected rows are deleted.
			Change();
			Common.DeleteRows(ref fgStreams);
		}

		private void cboContact_ValueChanged(object sender, EventArgs e)
		{
			// Only a Guid selection adds a contact; any other value is ignored.
			if (cboContact.Value is Guid)
			{
				AddContact((Guid)cboContact.Value);
				Change();
			}
		}

		private void btnContactRemove_Click(object sender, EventArgs e)
		{
			Change();
			Common.DeleteRows(ref fgContacts);
		}

		/// <summary>
		/// Shared by grid edits so that any cell change marks the dialog as changed.
		/// </summary>
		private void fgLinks_AfterEdit(object sender, RowColEventArgs e)
		{
			Change();
		}

		/// <summary>
		/// Each bound control names its column through dataBinding, and the reminder controls are
		/// left unbound. fgContacts is read-only, so contacts change only through cboContact and
		/// the remove button.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.pnlAttendees = new Caltanex.Panel();
			this.pnlNotes = new Caltanex.Panel();
			this.txtSubject = new Caltanex.TextBoxEx();
			this.txtLocation = new Caltanex.TextBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.dtDate = new Caltanex.DateCombo();
			this.dtDateTo = new Caltanex.DateCombo();
			this.cboTimeFrom = new Caltanex.ComboBoxEx();
			this.cboTimeTo = new Caltanex.ComboBoxEx();
			this.chkConfirmed = new Caltanex.CheckBoxXP();
			this.dtReminder = new Caltanex.DateCombo();
			this.ttReminderTime = new Caltanex.ComboBoxEx();
			this.fgStreams = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgContacts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnStreamAdd = new Caltanex.HiButton();
			this.btnStreamRemove = new Caltanex.HiButton();
			this.cboContact = new Caltanex.SearchCombo();
			this.btnContactRemove = new Caltanex.HiButton();
			this.htmlNotes = new Caltanex.HTMLEditor();
			((System.ComponentModel.ISupportInitialize)(this.fgStreams)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgContacts)).BeginInit();
			this.tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Appointments";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlAttendees);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(0, 2);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(528, 334);
			this.tabs.TabIndex = 0;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlGeneral, this.pnlAttendees, this.pnlNotes });
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.txtSubject);
			this.pnlGeneral.Controls.Add(this.txtLocation);
			this.pnlGeneral.Controls.Add(this.cboCategory);
			this.pnlGeneral.Controls.Add(this.cboStatus);
			this.pnlGeneral.Controls.Add(this.dtDate);
			this.pnlGeneral.Controls.Add(this.dtDateTo);
			this.pnlGeneral.Controls.Add(this.cboTimeFrom);
			this.pnlGeneral.Controls.Add(this.cboTimeTo);
			this.pnlGeneral.Controls.Add(this.chkConfirmed);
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
			// txtLocation
			// 
			this.txtLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation.Caption = "Location";
			this.dataBinding.SetControlProperty(this.txtLocation, "Text");
			this.dataBinding.SetDataField(this.txtLocation, "Location");
			this.txtLocation.Location = new System.Drawing.Point(93, 34);
			this.txtLocation.MaxLength = 255;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(420, 22);
			this.txtLocation.TabIndex = 2;
			this.txtLocation.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Location = new System.Drawing.Point(93, 62);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(168, 22);
			this.cboCategory.TabIndex = 3;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Items.Add((byte)0, "Planned");
			this.cboStatus.Items.Add((byte)1, "Booked");
			this.cboStatus.Items.Add((byte)2, "Confirmed");
			this.cboStatus.Items.Add((byte)3, "Attended");
			this.cboStatus.Items.Add((byte)4, "No-Show");
			this.cboStatus.Items.Add((byte)5, "Cancelled");
			this.cboStatus.Location = new System.Drawing.Point(345, 62);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(168, 22);
			this.cboStatus.TabIndex = 4;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Byte;
			this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtDate
			// 
			this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDate.Caption = "Date";
			this.dataBinding.SetControlProperty(this.dtDate, "Value");
			this.dataBinding.SetDataField(this.dtDate, "Date");
			this.dtDate.FormatString = "ddd MMM/d/yyyy";
			this.dtDate.Location = new System.Drawing.Point(93, 90);
			this.dtDate.Name = "dtDate";
			this.dtDate.Size = new System.Drawing.Size(168, 22);
			this.dtDate.TabIndex = 5;
			this.dtDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtDateTo
			// 
			this.dtDateTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateTo.Caption = "Until";
			this.dataBinding.SetControlProperty(this.dtDateTo, "Value");
			this.dataBinding.SetDataField(this.dtDateTo, "DateTo");
			this.dtDateTo.FormatString = "ddd MMM/d/yyyy";
			this.dtDateTo.Location = new System.Drawing.Point(345, 90);
			this.dtDateTo.Name = "dtDateTo";
			this.dtDateTo.Size = new System.Drawing.Size(168, 22);
			this.dtDateTo.TabIndex = 6;
			this.dtDateTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboTimeFrom
			// 
			this.cboTimeFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTimeFrom.Caption = "From";
			this.dataBinding.SetControlProperty(this.cboTimeFrom, "Value");
			this.dataBinding.SetDataField(this.cboTimeFrom, "TimeFrom");
			this.cboTimeFrom.Location = new System.Drawing.Point(93, 118);
			this.cboTimeFrom.Name = "cboTimeFrom";
			this.cboTimeFrom.Size = new System.Drawing.Size(168, 22);
			this.cboTimeFrom.TabIndex = 7;
			this.cboTimeFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboTimeTo
			// 
			this.cboTimeTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTimeTo.Caption = "To";
			this.dataBinding.SetControlProperty(this.cboTimeTo, "Value");
			this.dataBinding.SetDataField(this.cboTimeTo, "TimeTo");
			this.cboTimeTo.Location = new System.Drawing.Point(345, 118);
			this.cboTimeTo.Name = "cboTimeTo";
			this.cboTimeTo.Size = new System.Drawing.Size(168, 22);
			this.cboTimeTo.TabIndex = 8;
			this.cboTimeTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkConfirmed
			// 
			this.dataBinding.SetControlProperty(this.chkConfirmed, "Checked");
			this.dataBinding.SetDataField(this.chkConfirmed, "Confirmed");
			this.chkConfirmed.Location = new System.Drawing.Point(93, 146);
			this.chkConfirmed.Name = "chkConfirmed";
			this.chkConfirmed.Size = new System.Drawing.Size(168, 22);
			this.chkConfirmed.TabIndex = 9;
			this.chkConfirmed.Text = "Confirmed";
			this.chkConfirmed.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// dtReminder
			// 
			this.dtReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtReminder.Caption = "Reminder";
			this.dtReminder.FormatString = "MMM/d/yyyy";
			this.dtReminder.Location = new System.Drawing.Point(93, 174);
			this.dtReminder.Name = "dtReminder";
			this.dtReminder.Size = new System.Drawing.Size(168, 22);
			this.dtReminder.TabIndex = 10;
			this.dtReminder.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// ttReminderTime
			// 
			this.ttReminderTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ttReminderTime.Location = new System.Drawing.Point(265, 174);
			this.ttReminderTime.Name = "ttReminderTime";
			this.ttReminderTime.Size = new System.Drawing.Size(80, 22);
			this.ttReminderTime.TabIndex = 11;
			this.ttReminderTime.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlAttendees
			// 
			this.pnlAttendees.Controls.Add(this.fgStreams);
			this.pnlAttendees.Controls.Add(this.btnStreamAdd);
			this.pnlAttendees.Controls.Add(this.btnStreamRemove);
			this.pnlAttendees.Controls.Add(this.cboContact);
			this.pnlAttendees.Controls.Add(this.fgContacts);
			this.pnlAttendees.Controls.Add(this.btnContactRemove);
			this.pnlAttendees.Location = new System.Drawing.Point(2, 20);
			this.pnlAttendees.Name = "pnlAttendees";
			this.pnlAttendees.Size = new System.Drawing.Size(524, 312);
			this.pnlAttendees.TabIndex = 1;
			this.pnlAttendees.Text = "Attendees";
			// 
			// fgStreams
			// 
			this.fgStreams.AllowEditing = true;
			this.fgStreams.AutoGenerateColumns = false;
			this.fgStreams.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:400;Name:\"UserStreamID\";Caption:\"Employee\";}\t";
			this.fgStreams.ExtendLastCol = true;
			this.fgStreams.Location = new System.Drawing.Point(2, 2);
			this.fgStreams.Name = "fgStreams";
			this.fgStreams.Rows.Count = 1;
			this.fgStreams.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgStreams.Size = new System.Drawing.Size(476, 150);
			this.fgStreams.TabIndex = 0;
			this.fgStreams.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgLinks_AfterEdit);
			// 
			// btnStreamAdd
			// 
			this.btnStreamAdd.Location = new System.Drawing.Point(482, 2);
			this.btnStreamAdd.Name = "btnStreamAdd";
			this.btnStreamAdd.Size = new System.Drawing.Size(36, 36);
			this.btnStreamAdd.TabIndex = 1;
			this.btnStreamAdd.Tag = "New32";
			this.btnStreamAdd.Click += new System.EventHandler(this.btnStreamAdd_Click);
			// 
			// btnStreamRemove
			// 
			this.btnStreamRemove.Location = new System.Drawing.Point(482, 42);
			this.btnStreamRemove.Name = "btnStreamRemove";
			this.btnStreamRemove.Size = new System.Drawing.Size(36, 36);
			this.btnStreamRemove.TabIndex = 2;
			this.btnStreamRemove.Tag = "Delete32";
			this.btnStreamRemove.Click += new System.EventHandler(this.btnStreamRemove_Click);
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
			// fgContacts
			// 
			this.fgContacts.AllowEditing = false;
			this.fgContacts.AutoGenerateColumns = false;
			this.fgContacts.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:14;}\t1{Name:\"ID\";Visible:False;}\t2{Width:400;Name:\"MemberStaffID\";Caption:\"Contact\";}\t";
			this.fgContacts.ExtendLastCol = true;
			this.fgContacts.Location = new System.Drawing.Point(2, 186);
			this.fgContacts.Name = "fgContacts";
			this.fgContacts.Rows.Count = 1;
			this.fgContacts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgContacts.Size = new System.Drawing.Size(476, 124);
			this.fgContacts.TabIndex = 4;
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
			// frmAddAppointment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 386);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddAppointment";
			this.Text = "Appointment";
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgStreams)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgContacts)).EndInit();
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
