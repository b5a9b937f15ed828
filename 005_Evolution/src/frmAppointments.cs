/*
 * Shows an appointment book in three views: a collaborative view of every stream the user may see
 * over several days, a planning view of one employee's streams over many days, and a one-day
 * sheet. Each view sits on its own wizard page. Toolbar buttons switch pages or move dtDate, and
 * changes to the date, employee, day count or flags call RefreshDisplay, which rebuilds the
 * selected page through DisplaySchedule. DisplaySchedule loads streams, availability, holidays,
 * special days and booked appointments into dsAppointments over the one open connection, then
 * builds day and stream objects and fits the visible time range. Right-click handlers store the
 * clicked stream or appointment in two fields, and the popup menu handlers read those fields to
 * open forms or change status.
 */
using System;
using System.Windows.Forms;

namespace Evolution
{

/// <summary>
/// Summary description for frmAppointments.
/// </summary>
public class frmAppointments : System.Windows.Forms.Form
{
	/// <summary>
	/// Set true for the length of DisplaySchedule, so RefreshDisplay ignores any refresh requested
	/// while a rebuild is in progress.
	/// </summary>
	private bool	Displaying = false;
	/// <summary>
	/// Read from the user's settings in the constructor. When true, a full-day holiday, or a
	/// holiday covering the whole working span, does not hide a stream.
	/// </summary>
	private bool	ShowFullDayUnvailable = false;
	/// <summary>
	/// Set by a right-click or double-click on an appointment. Read by the edit, aftermath,
	/// minutes, invoice, delete and status handlers.
	/// </summary>
	private Evolution.User_Controls.AppointmentInfo	curAppointmentInfo = null;
	/// <summary>
	/// Set by a click or double-click on a stream, and built by hand on an appointment right-click.
	/// Read by the new-appointment and invoice handlers.
	/// </summary>
	private Evolution.User_Controls.StreamClickedEventArgs	curStreamInfo = null;
	/// <summary>
	/// When true, the next DisplaySchedule scrolls the view to the current time. RefreshDisplay
	/// clears it after each draw, and switching views or toggling Show All sets it again.
	/// </summary>
	private bool FirstShow = true;
	/// <summary>
	/// Stays true until the form is first entered or activated. Until then, the date and view
	/// changes made in the constructor and Load do not query the database.
	/// </summary>
	private bool Loading = true;

	/// <summary>
	/// Chooses which view DisplaySchedule fills, which stream query it runs and how many days it
	/// builds.
	/// </summary>
	private enum DisplayType
	{
		ByWeek = 1,
		ByProvider = 2,
		DaySheet = 3,
	}

	/// <summary>
	/// Opened in the constructor and closed in Dispose. Every query and status update on this form
	/// shares this connection.
	/// </summary>
	private System.Data.SqlClient.SqlConnection con;
	/// <summary>
	/// Day count for the collaborative view, limited to 1–180 and loaded from the user's row in
	/// Load. The control is hidden on the form and shown inside the toolbar through mnuNoDays.
	/// </summary>
	private System.Windows.Forms.NumericUpDown udCollabrativeDays;
	/// <summary>
	/// Day count for the planning view, limited to 10–360. It replaces udCollabrativeDays in
	/// mnuNoDays when the planning view is chosen.
	/// </summary>
	private System.Windows.Forms.NumericUpDown udUserDays;
	/// <summary>
	/// The constructor enables this timer only when Program.Remote is false.
	/// </summary>
	private System.Windows.Forms.Timer tUpdate;
	/// <summary>
	/// Scratch dataset with constraints off. It is filled and then cleared again on each rebuild.
	/// </summary>
	private dsAppointments dsAppointments;

	private Caltanex.Wizard wizard;
	private Caltanex.Panel pnlCollabrative;
	private Caltanex.Panel pnlPlanning;
	private Caltanex.Panel pnlDaySheet;
	private DevComponents.DotNetBar.LabelItem labelItem1;
	private DevComponents.DotNetBar.Bar Toolbar;
	private DevComponents.DotNetBar.ButtonItem buttonItem6;
	private DevComponents.DotNetBar.Bar Tools;
	private DevComponents.DotNetBar.ControlContainerItem mnuDate;
	private DevComponents.DotNetBar.LabelItem lblDate;
	private DevComponents.DotNetBar.LabelItem lblNoDays;
	private DevComponents.DotNetBar.ControlContainerItem mnuNoDays;
	private DevComponents.DotNetBar.ButtonItem mnuCollabrative;
	private DevComponents.DotNetBar.ButtonItem mnuPlanning;
	private DevComponents.DotNetBar.ButtonItem mnuDaySheet;
	private DevComponents.DotNetBar.ButtonItem mnuToday;
	private DevComponents.DotNetBar.ButtonItem mnuPreviousDay;
	private DevComponents.DotNetBar.ButtonItem mnuNextDay;
	private DevComponents.DotNetBar.ButtonItem mnuPreviousWeek;
	private DevComponents.DotNetBar.ButtonItem mnuNextWeek;
	private DevComponents.DotNetBar.ButtonItem mnuRefresh;
	private DevComponents.DotNetBar.ButtonItem mnuJump3Months;
	private DevComponents.DotNetBar.ButtonItem mnuJump4Months;
	private DevComponents.DotNetBar.ButtonItem mnuJump6Months;
	private DevComponents.DotNetBar.ButtonItem mnuJump9Months;
	private DevComponents.DotNetBar.ButtonItem mnuJump1Year;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentPopup;
	private DevComponents.DotNetBar.ButtonItem mnuNewAppointment;
	private DevComponents.DotNetBar.ButtonItem mnuEditAppointment;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentAftermath;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentMinutes;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentDelete;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentNewLead;
	private Caltanex.DateCombo dtDate;
	private DevComponents.DotNetBar.ButtonItem mnuShowAll;
	private DevComponents.DotNetBar.ButtonItem mnuCurrentTime;
	/// <summary>
	/// cView and pView are the same control type. The wizard page they sit on decides which query
	/// and day count they get.
	/// </summary>
	private Evolution.User_Controls.Collabrative cView;
	private Evolution.User_Controls.Collabrative pView;
	private Evolution.User_Controls.DaySheet dView;
	private Evolution.User_Controls.DayInfo dayInfo1;
	private Evolution.User_Controls.StreamInfo streamInfo1;
	private Evolution.User_Controls.StreamInfo streamInfo2;
	private Evolution.User_Controls.StreamInfo streamInfo3;
	private Evolution.User_Controls.DayInfo dayInfo2;
	private DevComponents.DotNetBar.ButtonItem mnuNewDefaultAppointment;
	private DevComponents.DotNetBar.ButtonItem buttonItem1;
	private DevComponents.DotNetBar.ButtonItem mnuAppointmentStatus;
	private DevComponents.DotNetBar.ButtonItem mnuStatusConfirmed;
	private DevComponents.DotNetBar.ButtonItem mnuStatusCancelled;
	private DevComponents.DotNetBar.ButtonItem mnuStatusAttended;
	private DevComponents.DotNetBar.ButtonItem mnuStatusNoShow;
	private DevComponents.DotNetBar.ControlContainerItem mnuchkShowSelfOnly;
	private Caltanex.CheckBoxXP chkShowSelfOnly;
	private DevComponents.DotNetBar.LabelItem lblEmployee;
	private DevComponents.DotNetBar.ControlContainerItem mnuEmployee;
	/// <summary>
	/// Lists the users whose streams the current user may view. Its Guid value picks the employee
	/// shown in the planning view.
	/// </summary>
	private Caltanex.ComboBoxEx cboEmployees;
	private System.ComponentModel.IContainer components;

	public frmAppointments()
	{
		InitializeComponent();
		// Replaces the designer's connection string with the program-wide one before the
		// connection opens.
		con.ConnectionString = Program.ConnectionString;
		con.Open();
		// Setting dtDate below raises ValueChanged, but nothing is drawn yet because the form is
		// not visible and Loading is still true.
		tUpdate.Enabled = !Program.Remote;

		this.dtDate.Value = System.DateTime.Today;

		Evolution.Windows.WindowLayout.SetWindowLocation(this);

		// Determine if we show entire days or only available / holiday's
		this.ShowFullDayUnvailable = SQLUtils.BoolValue("Users", "ShowFullDayUnavailable", User.UserID);

		this.chkShowSelfOnly.Checked = SQLUtils.BoolValue("Users", "ShowSelfOnly", User.UserID);
		// Only users that own at least one stream listed in the current user's UserViews appear in
		// the list.
		Common.FillDropDownList(@"SELECT ID, FullName FROM Users WHERE Exists(SELECT UserViews.ID FROM UserViews INNER JOIN UserStreams ON UserViews.UserStreamViewID = UserStreams.ID WHERE UserStreams.UserID = Users.ID AND UserViews.UserID = '"+User.UserID+"') ORDER BY FullName", ref cboEmployees, "ID", "Fullname");
		// Selects the current user by default. If the current user has no visible stream, the
		// value stays empty.
		this.cboEmployees.Value = User.UserID;
		// Falls back to the first listed employee when the current user is not in the list.
		if (Caltanex.Validation.Empty(cboEmployees.Value) && cboEmployees.Items.Count > 0) 
		{
			cboEmployees.SelectedIndex = 0;
		}
		else if (Caltanex.Validation.Empty(cboEmployees.Value))
		{ // No employees at all?!
			// With no employees at all, the planning view cannot be chosen, and Load opens the day
			// sheet instead.
			mnuPlanning.Enabled = false;
		}

	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			// Any error from closing the connection is ignored, so disposal still goes on to the
			// container.
			try { if (con.State == System.Data.ConnectionState.Open) { con.Close(); } }
			catch {}

			if(components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAppointments));
      this.udCollabrativeDays = new System.Windows.Forms.NumericUpDown();
      this.udUserDays = new System.Windows.Forms.NumericUpDown();
      this.con = new System.Data.SqlClient.SqlConnection();
      this.tUpdate = new System.Windows.Forms.Timer(this.components);
      this.dsAppointments = new Evolution.dsAppointments();
      this.wizard = new Caltanex.Wizard();
      this.pnlCollabrative = new Caltanex.Panel();
      this.cView = new Evolution.User_Controls.Collabrative();
      this.dayInfo1 = new Evolution.User_Controls.DayInfo();
      this.streamInfo1 = new Evolution.User_Controls.StreamInfo();
      this.streamInfo2 = new Evolution.User_Controls.StreamInfo();
      this.streamInfo3 = new Evolution.User_Controls.StreamInfo();
      this.pnlPlanning = new Caltanex.Panel();
      this.pView = new Evolution.User_Controls.Collabrative();
      this.pnlDaySheet = new Caltanex.Panel();
      this.dView = new Evolution.User_Controls.DaySheet();
      this.dayInfo2 = new Evolution.User_Controls.DayInfo();
      this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
      this.Toolbar = new DevComponents.DotNetBar.Bar();
      this.mnuCollabrative = new DevComponents.DotNetBar.ButtonItem();
      this.mnuPlanning = new DevComponents.DotNetBar.ButtonItem();
      this.mnuDaySheet = new DevComponents.DotNetBar.ButtonItem();
      this.mnuCurrentTime = new DevComponents.DotNetBar.ButtonItem();
      this.mnuToday = new DevComponents.DotNetBar.ButtonItem();
      this.mnuPreviousDay = new DevComponents.DotNetBar.ButtonItem();
      this.mnuNextDay = new DevComponents.DotNetBar.ButtonItem();
      this.mnuPreviousWeek = new DevComponents.DotNetBar.ButtonItem();
      this.mnuNextWeek = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
      this.mnuJump3Months = new DevComponents.DotNetBar.ButtonItem();
      this.mnuJump4Months = new DevComponents.DotNetBar.ButtonItem();
      this.mnuJump6Months = new DevComponents.DotNetBar.ButtonItem();
      this.mnuJump9Months = new DevComponents.DotNetBar.ButtonItem();
      this.mnuJump1Year = new DevComponents.DotNetBar.ButtonItem();
      this.mnuRefresh = new DevComponents.DotNetBar.ButtonItem();
      this.mnuShowAll = new DevComponents.DotNetBar.ButtonItem();
      this.mnuNewDefaultAppointment = new DevComponents.DotNetBar.ButtonItem();
      this.Tools = new DevComponents.DotNetBar.Bar();
      this.lblEmployee = new DevComponents.DotNetBar.LabelItem();
      this.mnuEmployee = new DevComponents.DotNetBar.ControlContainerItem();
      this.lblDate = new DevComponents.DotNetBar.LabelItem();
      this.mnuDate = new DevComponents.DotNetBar.ControlContainerItem();
      this.lblNoDays = new DevComponents.DotNetBar.LabelItem();
      this.mnuNoDays = new DevComponents.DotNetBar.ControlContainerItem();
      this.mnuchkShowSelfOnly = new DevComponents.DotNetBar.ControlContainerItem();
      this.mnuAppointmentPopup = new DevComponents.DotNetBar.ButtonItem();
      this.mnuNewAppointment = new DevComponents.DotNetBar.ButtonItem();
      this.mnuEditAppointment = new DevComponents.DotNetBar.ButtonItem();
      this.mnuAppointmentAftermath = new DevComponents.DotNetBar.ButtonItem();
      this.mnuAppointmentMinutes = new DevComponents.DotNetBar.ButtonItem();
      this.mnuAppointmentNewLead = new DevComponents.DotNetBar.ButtonItem();
      this.mnuAppointmentDelete = new DevComponents.DotNetBar.ButtonItem();
      this.mnuAppointmentStatus = new DevComponents.DotNetBar.ButtonItem();
      this.mnuStatusConfirmed = new DevComponents.DotNetBar.ButtonItem();
      this.mnuStatusCancelled = new DevComponents.DotNetBar.ButtonItem();
      this.mnuStatusAttended = new DevComponents.DotNetBar.ButtonItem();
      this.mnuStatusNoShow = new DevComponents.DotNetBar.ButtonItem();
      this.dtDate = new Caltanex.DateCombo();
      this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
      this.chkShowSelfOnly = new Caltanex.CheckBoxXP();
      this.cboEmployees = new Caltanex.ComboBoxEx();
      ((System.ComponentModel.ISupportInitialize)(this.udCollabrativeDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udUserDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsAppointments)).BeginInit();
      this.wizard.SuspendLayout();
      this.pnlCollabrative.SuspendLayout();
      this.pnlPlanning.SuspendLayout();
      this.pnlDaySheet.SuspendLayout();
      this.SuspendLayout();
      // 
      // udCollabrativeDays
      // 
      this.udCollabrativeDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.udCollabrativeDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.udCollabrativeDays.Location = new System.Drawing.Point(626, 353);
      this.udCollabrativeDays.Maximum = new decimal(new int[] {
                                                                180,
                                                                0,
                                                                0,
                                                                0});
      this.udCollabrativeDays.Minimum = new decimal(new int[] {
                                                                1,
                                                                0,
                                                                0,
                                                                0});
      this.udCollabrativeDays.Name = "udCollabrativeDays";
      this.udCollabrativeDays.Size = new System.Drawing.Size(44, 22);
      this.udCollabrativeDays.TabIndex = 17;
      this.udCollabrativeDays.Value = new decimal(new int[] {
                                                              7,
                                                              0,
                                                              0,
                                                              0});
      this.udCollabrativeDays.Visible = false;
      this.udCollabrativeDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udDays_KeyPress);
      // 
      // udUserDays
      // 
      this.udUserDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.udUserDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.udUserDays.Location = new System.Drawing.Point(619, 285);
      this.udUserDays.Maximum = new decimal(new int[] {
                                                        360,
                                                        0,
                                                        0,
                                                        0});
      this.udUserDays.Minimum = new decimal(new int[] {
                                                        10,
                                                        0,
                                                        0,
                                                        0});
      this.udUserDays.Name = "udUserDays";
      this.udUserDays.Size = new System.Drawing.Size(44, 22);
      this.udUserDays.TabIndex = 197;
      this.udUserDays.Value = new decimal(new int[] {
                                                      60,
                                                      0,
                                                      0,
                                                      0});
      this.udUserDays.Visible = false;
      this.udUserDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.udDays_KeyPress);
      // 
      // con
      // 
      this.con.ConnectionString = @"workstation id=WORKSTATION;packet size=4096;integrated security=SSPI;data source=dbserver.example;persist security info=False;initial catalog=Evolution";
      // 
      // tUpdate
      // 
      this.tUpdate.Enabled = true;
      this.tUpdate.Interval = 15000;
      // 
      // dsAppointments
      // 
      this.dsAppointments.DataSetName = "dsAppointments";
      this.dsAppointments.EnforceConstraints = false;
      this.dsAppointments.Locale = new System.Globalization.CultureInfo("en-US");
      // 
      // wizard
      // 
      this.wizard.BackIcon = null;
      this.wizard.CancelIcon = null;
      this.wizard.Controls.Add(this.pnlCollabrative);
      this.wizard.Controls.Add(this.pnlPlanning);
      this.wizard.Controls.Add(this.pnlDaySheet);
      this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wizard.FinishIcon = null;
      this.wizard.Location = new System.Drawing.Point(0, 0);
      this.wizard.Name = "wizard";
      this.wizard.NextIcon = null;
      this.wizard.Pages.AddRange(new Caltanex.Panel[] {
                                                      this.pnlCollabrative,
                                                      this.pnlPlanning,
                                                      this.pnlDaySheet});
      this.wizard.ShowButtons = false;
      this.wizard.Size = new System.Drawing.Size(673, 478);
      this.wizard.TabIndex = 229;
      // 
      // pnlCollabrative
      // 
      this.pnlCollabrative.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.pnlCollabrative.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlCollabrative.Controls.Add(this.cView);
      this.pnlCollabrative.Location = new System.Drawing.Point(0, 0);
      this.pnlCollabrative.Name = "pnlCollabrative";
      this.pnlCollabrative.Size = new System.Drawing.Size(673, 478);
      this.pnlCollabrative.TabIndex = 4;
      this.pnlCollabrative.ThemeAware = false;
      // 
      // cView
      // 
      this.cView.AutoScroll = true;
      this.cView.BackColor = System.Drawing.Color.AliceBlue;
      this.cView.CurrentTime = new System.DateTime(2004, 1, 13, 9, 0, 0, 0);
      this.cView.Cursor = System.Windows.Forms.Cursors.Cross;
      this.cView.DayBackgroundColor = System.Drawing.Color.SlateGray;
      this.cView.DayFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
      this.cView.Days.AddRange(new Evolution.User_Controls.DayInfo[] {
                                                                       this.dayInfo1});
      this.cView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cView.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.cView.HolidayColor = System.Drawing.Color.DarkGray;
      this.cView.Location = new System.Drawing.Point(0, 0);
      this.cView.MaxTime = new System.DateTime(2004, 1, 12, 18, 0, 0, 0);
      this.cView.MinTime = new System.DateTime(2004, 1, 12, 8, 0, 0, 0);
      this.cView.Name = "cView";
      this.cView.Size = new System.Drawing.Size(671, 476);
      this.cView.StreamFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cView.TabIndex = 2;
      this.cView.TimeBackgroundColor = System.Drawing.Color.LightSteelBlue;
      this.cView.StreamDoubleClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamDoubleClicked);
      this.cView.StreamClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamClicked);
      this.cView.AppointmentClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentClicked);
      this.cView.AppointmentDoubleClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentDoubleClicked);
      // 
      // dayInfo1
      // 
      this.dayInfo1.Date = new System.DateTime(2004, 1, 15, 0, 0, 0, 0);
      this.dayInfo1.Location = ((System.Drawing.RectangleF)(resources.GetObject("dayInfo1.Location")));
      this.dayInfo1.Streams.AddRange(new Evolution.User_Controls.StreamInfo[] {
                                                                                this.streamInfo1,
                                                                                this.streamInfo2,
                                                                                this.streamInfo3});
      // 
      // streamInfo1
      // 
      this.streamInfo1.DisplayName = "Alex Morgan";
      this.streamInfo1.EndLunch = new System.DateTime(2004, 1, 15, 13, 0, 0, 0);
      this.streamInfo1.EndTime = new System.DateTime(2004, 1, 15, 17, 0, 0, 0);
      this.streamInfo1.Location = ((System.Drawing.RectangleF)(resources.GetObject("streamInfo1.Location")));
      this.streamInfo1.StartLunch = new System.DateTime(2004, 1, 15, 12, 0, 0, 0);
      this.streamInfo1.StartTime = new System.DateTime(2004, 1, 15, 9, 0, 0, 0);
      this.streamInfo1.StreamID = new System.Guid("7299f68b-7fdd-4984-8f8f-7a6ab5e08dc0");
      // 
      // streamInfo2
      // 
      this.streamInfo2.DisplayName = "Sam Taylor";
      this.streamInfo2.EndLunch = new System.DateTime(2004, 1, 15, 13, 0, 0, 0);
      this.streamInfo2.EndTime = new System.DateTime(2004, 1, 15, 17, 0, 0, 0);
      this.streamInfo2.Location = ((System.Drawing.RectangleF)(resources.GetObject("streamInfo2.Location")));
      this.streamInfo2.StartLunch = new System.DateTime(2004, 1, 15, 12, 0, 0, 0);
      this.streamInfo2.StartTime = new System.DateTime(2004, 1, 15, 9, 0, 0, 0);
      this.streamInfo2.StreamID = new System.Guid("addc0504-ccd7-446f-a7ec-ad41cee2629f");
      // 
      // streamInfo3
      // 
      this.streamInfo3.DisplayName = "Big blah balh blah";
      this.streamInfo3.Location = ((System.Drawing.RectangleF)(resources.GetObject("streamInfo3.Location")));
      this.streamInfo3.StreamID = new System.Guid("19d3828e-fb30-473b-a1fd-bcc22db1cb12");
      // 
      // pnlPlanning
      // 
      this.pnlPlanning.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.pnlPlanning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlPlanning.Controls.Add(this.pView);
      this.pnlPlanning.Location = new System.Drawing.Point(0, 0);
      this.pnlPlanning.Name = "pnlPlanning";
      this.pnlPlanning.Size = new System.Drawing.Size(673, 478);
      this.pnlPlanning.TabIndex = 5;
      this.pnlPlanning.ThemeAware = false;
      // 
      // pView
      // 
      this.pView.AutoScroll = true;
      this.pView.BackColor = System.Drawing.Color.AliceBlue;
      this.pView.CurrentTime = new System.DateTime(2004, 1, 13, 9, 0, 0, 0);
      this.pView.Cursor = System.Windows.Forms.Cursors.Cross;
      this.pView.DayBackgroundColor = System.Drawing.Color.SlateGray;
      this.pView.DayFont = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
      this.pView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pView.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.pView.HolidayColor = System.Drawing.Color.DarkGray;
      this.pView.Location = new System.Drawing.Point(0, 0);
      this.pView.MaxTime = new System.DateTime(2004, 1, 12, 18, 0, 0, 0);
      this.pView.MinTime = new System.DateTime(2004, 1, 12, 8, 0, 0, 0);
      this.pView.Name = "pView";
      this.pView.Size = new System.Drawing.Size(671, 476);
      this.pView.StreamFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.pView.TabIndex = 3;
      this.pView.TimeBackgroundColor = System.Drawing.Color.LightSteelBlue;
      this.pView.StreamDoubleClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamDoubleClicked);
      this.pView.StreamClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamClicked);
      this.pView.AppointmentClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentClicked);
      this.pView.AppointmentDoubleClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentDoubleClicked);
      // 
      // pnlDaySheet
      // 
      this.pnlDaySheet.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.pnlDaySheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlDaySheet.Controls.Add(this.dView);
      this.pnlDaySheet.Location = new System.Drawing.Point(0, 0);
      this.pnlDaySheet.Name = "pnlDaySheet";
      this.pnlDaySheet.Size = new System.Drawing.Size(673, 478);
      this.pnlDaySheet.TabIndex = 6;
      this.pnlDaySheet.ThemeAware = false;
      // 
      // dView
      // 
      this.dView.AutoScroll = true;
      this.dView.BackColor = System.Drawing.Color.WhiteSmoke;
      this.dView.CurrentTime = new System.DateTime(2004, 1, 14, 9, 0, 0, 0);
      this.dView.Cursor = System.Windows.Forms.Cursors.Cross;
      this.dView.DayFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.dView.Days.AddRange(new Evolution.User_Controls.DayInfo[] {
                                                                      this.dayInfo2});
      this.dView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dView.Font = new System.Drawing.Font("Tahoma", 8F);
      this.dView.Location = new System.Drawing.Point(0, 0);
      this.dView.MinMinuteSize = 1;
      this.dView.Name = "dView";
      this.dView.Size = new System.Drawing.Size(671, 476);
      this.dView.StreamFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.dView.TabIndex = 0;
      this.dView.TimeBackgroundColor = System.Drawing.Color.LightSteelBlue;
      this.dView.StreamDoubleClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamDoubleClicked);
      this.dView.StreamClicked += new Evolution.User_Controls.StreamClickedEvent(this.StreamClicked);
      this.dView.AppointmentClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentClicked);
      this.dView.AppointmentDoubleClicked += new Evolution.User_Controls.AppointmentClickedEvent(this.AppointmentDoubleClicked);
      // 
      // dayInfo2
      // 
      this.dayInfo2.Date = new System.DateTime(2004, 1, 15, 0, 0, 0, 0);
      this.dayInfo2.Location = ((System.Drawing.RectangleF)(resources.GetObject("dayInfo2.Location")));
      // 
      // labelItem1
      // 
      this.labelItem1.BackColor = System.Drawing.Color.Empty;
      this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.None;
      this.labelItem1.CanCustomize = false;
      this.labelItem1.DividerStyle = false;
      this.labelItem1.Font = null;
      this.labelItem1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.labelItem1.Name = "labelItem1";
      this.labelItem1.PaddingBottom = 0;
      this.labelItem1.PaddingLeft = 0;
      this.labelItem1.PaddingRight = 0;
      this.labelItem1.PaddingTop = 0;
      this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(97)), ((System.Byte)(156)));
      this.labelItem1.Stretch = true;
      this.labelItem1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.labelItem1.Text = "";
      this.labelItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      this.labelItem1.TextLineAlignment = System.Drawing.StringAlignment.Center;
      this.labelItem1.Width = 150;
      // 
      // Toolbar
      // 
      this.Toolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.Toolbar.BackgroundImageAlpha = ((System.Byte)(255));
      this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
      this.Toolbar.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
      this.Toolbar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                            this.mnuCollabrative,
                                                                            this.mnuPlanning,
                                                                            this.mnuDaySheet,
                                                                            this.mnuCurrentTime,
                                                                            this.mnuToday,
                                                                            this.mnuPreviousDay,
                                                                            this.mnuNextDay,
                                                                            this.mnuPreviousWeek,
                                                                            this.mnuNextWeek,
                                                                            this.buttonItem6,
                                                                            this.mnuRefresh,
                                                                            this.mnuShowAll,
                                                                            this.mnuNewDefaultAppointment});
      this.Toolbar.Location = new System.Drawing.Point(0, 0);
      this.Toolbar.Name = "Toolbar";
      this.Toolbar.Size = new System.Drawing.Size(673, 33);
      this.Toolbar.Stretch = true;
      this.Toolbar.TabIndex = 231;
      this.Toolbar.TabStop = false;
      this.Toolbar.Text = "Toolbar";
      this.Toolbar.RecalcSize();
      // 
      // mnuCollabrative
      // 
      this.mnuCollabrative.BeginGroup = true;
      this.mnuCollabrative.Image = ((System.Drawing.Image)(resources.GetObject("mnuCollabrative.Image")));
      this.mnuCollabrative.Name = "mnuCollabrative";
      this.mnuCollabrative.OptionGroup = "Views";
      this.mnuCollabrative.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuCollabrative.Text = "Collaborative View";
      this.mnuCollabrative.Tooltip = "Collaborative";
      this.mnuCollabrative.Click += new System.EventHandler(this.mnuCollabrative_Click);
      // 
      // mnuPlanning
      // 
      this.mnuPlanning.Image = ((System.Drawing.Image)(resources.GetObject("mnuPlanning.Image")));
      this.mnuPlanning.Name = "mnuPlanning";
      this.mnuPlanning.OptionGroup = "Views";
      this.mnuPlanning.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuPlanning.Text = "Planning View";
      this.mnuPlanning.Tooltip = "Planning View";
      this.mnuPlanning.Click += new System.EventHandler(this.mnuPlanning_Click);
      // 
      // mnuDaySheet
      // 
      this.mnuDaySheet.Image = ((System.Drawing.Image)(resources.GetObject("mnuDaySheet.Image")));
      this.mnuDaySheet.Name = "mnuDaySheet";
      this.mnuDaySheet.OptionGroup = "Views";
      this.mnuDaySheet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuDaySheet.Text = "Day Sheet View";
      this.mnuDaySheet.Tooltip = "Day Sheet View";
      this.mnuDaySheet.Click += new System.EventHandler(this.mnuDaySheet_Click);
      // 
      // mnuCurrentTime
      // 
      this.mnuCurrentTime.BeginGroup = true;
      this.mnuCurrentTime.Image = ((System.Drawing.Image)(resources.GetObject("mnuCurrentTime.Image")));
      this.mnuCurrentTime.Name = "mnuCurrentTime";
      this.mnuCurrentTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuCurrentTime.Text = "";
      this.mnuCurrentTime.Tooltip = "Move Display To Current Time";
      this.mnuCurrentTime.Click += new System.EventHandler(this.mnuCurrentTime_Click);
      // 
      // mnuToday
      // 
      this.mnuToday.BeginGroup = true;
      this.mnuToday.Image = ((System.Drawing.Image)(resources.GetObject("mnuToday.Image")));
      this.mnuToday.Name = "mnuToday";
      this.mnuToday.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuToday.Text = "Jump To Today";
      this.mnuToday.Tooltip = "Jump To Today";
      this.mnuToday.Click += new System.EventHandler(this.mnuToday_Click);
      // 
      // mnuPreviousDay
      // 
      this.mnuPreviousDay.Image = ((System.Drawing.Image)(resources.GetObject("mnuPreviousDay.Image")));
      this.mnuPreviousDay.Name = "mnuPreviousDay";
      this.mnuPreviousDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuPreviousDay.Text = "Previous Day";
      this.mnuPreviousDay.Tooltip = "Previous Day";
      this.mnuPreviousDay.Click += new System.EventHandler(this.mnuPreviousDay_Click);
      // 
      // mnuNextDay
      // 
      this.mnuNextDay.Image = ((System.Drawing.Image)(resources.GetObject("mnuNextDay.Image")));
      this.mnuNextDay.Name = "mnuNextDay";
      this.mnuNextDay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuNextDay.Text = "Next Day";
      this.mnuNextDay.Tooltip = "Next Day";
      this.mnuNextDay.Click += new System.EventHandler(this.mnuNextDay_Click);
      // 
      // mnuPreviousWeek
      // 
      this.mnuPreviousWeek.Image = ((System.Drawing.Image)(resources.GetObject("mnuPreviousWeek.Image")));
      this.mnuPreviousWeek.Name = "mnuPreviousWeek";
      this.mnuPreviousWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuPreviousWeek.Text = "Previous Week";
      this.mnuPreviousWeek.Tooltip = "Previous Week";
      this.mnuPreviousWeek.Click += new System.EventHandler(this.mnuPreviousWeek_Click);
      // 
      // mnuNextWeek
      // 
      this.mnuNextWeek.Image = ((System.Drawing.Image)(resources.GetObject("mnuNextWeek.Image")));
      this.mnuNextWeek.Name = "mnuNextWeek";
      this.mnuNextWeek.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuNextWeek.Text = "Next Week";
      this.mnuNextWeek.Tooltip = "Next Week";
      this.mnuNextWeek.Click += new System.EventHandler(this.mnuNextWeek_Click);
      // 
      // buttonItem6
      // 
      this.buttonItem6.BeginGroup = true;
      this.buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
      this.buttonItem6.Name = "buttonItem6";
      this.buttonItem6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.buttonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                    this.mnuJump3Months,
                                                                                    this.mnuJump4Months,
                                                                                    this.mnuJump6Months,
                                                                                    this.mnuJump9Months,
                                                                                    this.mnuJump1Year});
      this.buttonItem6.Text = "Jump";
      this.buttonItem6.Tooltip = "Jump";
      // 
      // mnuJump3Months
      // 
      this.mnuJump3Months.Image = ((System.Drawing.Image)(resources.GetObject("mnuJump3Months.Image")));
      this.mnuJump3Months.Name = "mnuJump3Months";
      this.mnuJump3Months.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuJump3Months.Text = "Forward 3 Months";
      this.mnuJump3Months.Tooltip = "Forward 3 Months";
      this.mnuJump3Months.Click += new System.EventHandler(this.mnuJump3Months_Click);
      // 
      // mnuJump4Months
      // 
      this.mnuJump4Months.Image = ((System.Drawing.Image)(resources.GetObject("mnuJump4Months.Image")));
      this.mnuJump4Months.Name = "mnuJump4Months";
      this.mnuJump4Months.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuJump4Months.Text = "Forward 4 Months";
      this.mnuJump4Months.Tooltip = "Forward 4 Months";
      this.mnuJump4Months.Click += new System.EventHandler(this.mnuJump4Months_Click);
      // 
      // mnuJump6Months
      // 
      this.mnuJump6Months.Image = ((System.Drawing.Image)(resources.GetObject("mnuJump6Months.Image")));
      this.mnuJump6Months.Name = "mnuJump6Months";
      this.mnuJump6Months.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuJump6Months.Text = "Forward 6 Months";
      this.mnuJump6Months.Tooltip = "Forward 6 Months";
      this.mnuJump6Months.Click += new System.EventHandler(this.mnuJump6Months_Click);
      // 
      // mnuJump9Months
      // 
      this.mnuJump9Months.Image = ((System.Drawing.Image)(resources.GetObject("mnuJump9Months.Image")));
      this.mnuJump9Months.Name = "mnuJump9Months";
      this.mnuJump9Months.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuJump9Months.Text = "Forward 9 Months";
      this.mnuJump9Months.Tooltip = "Forward 9 Months";
      this.mnuJump9Months.Click += new System.EventHandler(this.mnuJump9Months_Click);
      // 
      // mnuJump1Year
      // 
      this.mnuJump1Year.Image = ((System.Drawing.Image)(resources.GetObject("mnuJump1Year.Image")));
      this.mnuJump1Year.Name = "mnuJump1Year";
      this.mnuJump1Year.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuJump1Year.Text = "Forward 1 Year";
      this.mnuJump1Year.Tooltip = "Forward 1 Year";
      this.mnuJump1Year.Click += new System.EventHandler(this.mnuJump1Year_Click);
      // 
      // mnuRefresh
      // 
      this.mnuRefresh.BeginGroup = true;
      this.mnuRefresh.DisabledImage = ((System.Drawing.Image)(resources.GetObject("mnuRefresh.DisabledImage")));
      this.mnuRefresh.Image = ((System.Drawing.Image)(resources.GetObject("mnuRefresh.Image")));
      this.mnuRefresh.Name = "mnuRefresh";
      this.mnuRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuRefresh.Text = "Refresh";
      this.mnuRefresh.Tooltip = "Refresh Current View";
      this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
      // 
      // mnuShowAll
      // 
      this.mnuShowAll.BeginGroup = true;
      this.mnuShowAll.Image = ((System.Drawing.Image)(resources.GetObject("mnuShowAll.Image")));
      this.mnuShowAll.Name = "mnuShowAll";
      this.mnuShowAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuShowAll.Text = "Show All Times";
      this.mnuShowAll.Tooltip = "Show All Times Including not available";
      this.mnuShowAll.Click += new System.EventHandler(this.mnuShowAll_Click);
      // 
      // mnuNewDefaultAppointment
      // 
      this.mnuNewDefaultAppointment.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.mnuNewDefaultAppointment.Image = ((System.Drawing.Image)(resources.GetObject("mnuNewDefaultAppointment.Image")));
      this.mnuNewDefaultAppointment.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.mnuNewDefaultAppointment.Name = "mnuNewDefaultAppointment";
      this.mnuNewDefaultAppointment.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
      this.mnuNewDefaultAppointment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuNewDefaultAppointment.Text = "New Appointment";
      this.mnuNewDefaultAppointment.Tooltip = "Add an appointment for today\'s date";
      this.mnuNewDefaultAppointment.Click += new System.EventHandler(this.mnuNewDefaultAppointment_Click);
      // 
      // Tools
      // 
      this.Tools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.Tools.BackgroundImageAlpha = ((System.Byte)(255));
      this.Tools.Dock = System.Windows.Forms.DockStyle.Top;
      this.Tools.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.Tools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                          this.lblEmployee,
                                                                          this.mnuEmployee,
                                                                          this.lblDate,
                                                                          this.mnuDate,
                                                                          this.lblNoDays,
                                                                          this.mnuNoDays,
                                                                          this.mnuchkShowSelfOnly,
                                                                          this.mnuAppointmentPopup});
      this.Tools.Location = new System.Drawing.Point(0, 33);
      this.Tools.Name = "Tools";
      this.Tools.Size = new System.Drawing.Size(673, 22);
      this.Tools.Stretch = true;
      this.Tools.TabIndex = 232;
      this.Tools.TabStop = false;
      this.Tools.RecalcSize();
      // 
      // lblEmployee
      // 
      this.lblEmployee.BackColor = System.Drawing.Color.Empty;
      this.lblEmployee.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblEmployee.CanCustomize = false;
      this.lblEmployee.DividerStyle = false;
      this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblEmployee.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblEmployee.Name = "lblEmployee";
      this.lblEmployee.PaddingBottom = 0;
      this.lblEmployee.PaddingLeft = 0;
      this.lblEmployee.PaddingRight = 0;
      this.lblEmployee.PaddingTop = 0;
      this.lblEmployee.SingleLineColor = System.Drawing.Color.Empty;
      this.lblEmployee.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.lblEmployee.Text = "Employee";
      this.lblEmployee.TextAlignment = System.Drawing.StringAlignment.Near;
      this.lblEmployee.TextLineAlignment = System.Drawing.StringAlignment.Center;
      // 
      // mnuEmployee
      // 
      this.mnuEmployee.AllowItemResize = true;
      this.mnuEmployee.Control = null;
      this.mnuEmployee.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.mnuEmployee.Name = "mnuEmployee";
      this.mnuEmployee.RecentlyUsed = false;
      this.mnuEmployee.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuEmployee.Text = "Employee";
      this.mnuEmployee.ContainerLoadControl += new System.EventHandler(this.mnuEmployee_ContainerLoadControl);
      // 
      // lblDate
      // 
      this.lblDate.BackColor = System.Drawing.Color.Empty;
      this.lblDate.BeginGroup = true;
      this.lblDate.BorderType = DevComponents.DotNetBar.eBorderType.None;
      this.lblDate.CanCustomize = false;
      this.lblDate.DividerStyle = false;
      this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblDate.Name = "lblDate";
      this.lblDate.PaddingBottom = 0;
      this.lblDate.PaddingLeft = 0;
      this.lblDate.PaddingRight = 0;
      this.lblDate.PaddingTop = 0;
      this.lblDate.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(97)), ((System.Byte)(156)));
      this.lblDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.lblDate.Text = "Date";
      this.lblDate.TextAlignment = System.Drawing.StringAlignment.Far;
      this.lblDate.TextLineAlignment = System.Drawing.StringAlignment.Center;
      // 
      // mnuDate
      // 
      this.mnuDate.AllowItemResize = false;
      this.mnuDate.Control = null;
      this.mnuDate.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.mnuDate.Name = "mnuDate";
      this.mnuDate.RecentlyUsed = false;
      this.mnuDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuDate.Text = "";
      // 
      // lblNoDays
      // 
      this.lblNoDays.BackColor = System.Drawing.Color.Empty;
      this.lblNoDays.BeginGroup = true;
      this.lblNoDays.BorderType = DevComponents.DotNetBar.eBorderType.None;
      this.lblNoDays.CanCustomize = false;
      this.lblNoDays.DividerStyle = false;
      this.lblNoDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblNoDays.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblNoDays.Name = "lblNoDays";
      this.lblNoDays.PaddingBottom = 0;
      this.lblNoDays.PaddingLeft = 0;
      this.lblNoDays.PaddingRight = 0;
      this.lblNoDays.PaddingTop = 0;
      this.lblNoDays.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(97)), ((System.Byte)(156)));
      this.lblNoDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.lblNoDays.Text = "# of Days";
      this.lblNoDays.TextAlignment = System.Drawing.StringAlignment.Far;
      this.lblNoDays.TextLineAlignment = System.Drawing.StringAlignment.Center;
      // 
      // mnuNoDays
      // 
      this.mnuNoDays.AllowItemResize = true;
      this.mnuNoDays.Control = null;
      this.mnuNoDays.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.mnuNoDays.Name = "mnuNoDays";
      this.mnuNoDays.RecentlyUsed = false;
      this.mnuNoDays.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuNoDays.Text = "";
      this.mnuNoDays.ContainerLoadControl += new System.EventHandler(this.mnuNoDays_ContainerLoadControl);
      // 
      // mnuchkShowSelfOnly
      // 
      this.mnuchkShowSelfOnly.AllowItemResize = true;
      this.mnuchkShowSelfOnly.Control = null;
      this.mnuchkShowSelfOnly.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
      this.mnuchkShowSelfOnly.Name = "mnuchkShowSelfOnly";
      this.mnuchkShowSelfOnly.RecentlyUsed = false;
      this.mnuchkShowSelfOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuchkShowSelfOnly.Text = "Show Self Only";
      this.mnuchkShowSelfOnly.ContainerLoadControl += new System.EventHandler(this.mnuchkShowSelfOnly_ContainerLoadControl);
      // 
      // mnuAppointmentPopup
      // 
      this.mnuAppointmentPopup.Name = "mnuAppointmentPopup";
      this.mnuAppointmentPopup.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mnuAppointmentPopup.PopupFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.mnuAppointmentPopup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                           this.mnuNewAppointment,
                                                                                           this.mnuEditAppointment,
                                                                                           this.mnuAppointmentAftermath,
                                                                                           this.mnuAppointmentMinutes,
                                                                                           this.mnuAppointmentNewLead,
                                                                                           this.mnuAppointmentDelete,
                                                                                           this.mnuAppointmentStatus});
      this.mnuAppointmentPopup.Text = "AppointmentPopup";
      this.mnuAppointmentPopup.Visible = false;
      // 
      // mnuNewAppointment
      // 
      this.mnuNewAppointment.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuNewAppointment.Icon")));
      this.mnuNewAppointment.Name = "mnuNewAppointment";
      this.mnuNewAppointment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuNewAppointment.Text = "New Appointment";
      this.mnuNewAppointment.Tooltip = "Creates a New Appointment at the selected Time and Employee";
      this.mnuNewAppointment.Click += new System.EventHandler(this.mnuNewAppointment_Click);
      // 
      // mnuEditAppointment
      // 
      this.mnuEditAppointment.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuEditAppointment.Icon")));
      this.mnuEditAppointment.Name = "mnuEditAppointment";
      this.mnuEditAppointment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuEditAppointment.Text = "Edit Appointment...";
      this.mnuEditAppointment.Tooltip = "Edits the Currently Selected Appointment";
      this.mnuEditAppointment.Click += new System.EventHandler(this.mnuEditAppointment_Click);
      // 
      // mnuAppointmentAftermath
      // 
      this.mnuAppointmentAftermath.BeginGroup = true;
      this.mnuAppointmentAftermath.Name = "mnuAppointmentAftermath";
      this.mnuAppointmentAftermath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentAftermath.Text = "Aftermath...";
      this.mnuAppointmentAftermath.Tooltip = "Views your aftermath for this appointment";
      this.mnuAppointmentAftermath.Click += new System.EventHandler(this.mnuAppointmentAftermath_Click);
      // 
      // mnuAppointmentMinutes
      // 
      this.mnuAppointmentMinutes.Name = "mnuAppointmentMinutes";
      this.mnuAppointmentMinutes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentMinutes.Text = "Minutes...";
      this.mnuAppointmentMinutes.Tooltip = "Views the Minutes for this Appointment";
      this.mnuAppointmentMinutes.Click += new System.EventHandler(this.mnuAppointmentMinutes_Click);
      // 
      // mnuAppointmentNewLead
      // 
      this.mnuAppointmentNewLead.BeginGroup = true;
      this.mnuAppointmentNewLead.Name = "mnuAppointmentNewLead";
      this.mnuAppointmentNewLead.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentNewLead.Text = "New Lead...";
      this.mnuAppointmentNewLead.Tooltip = "Create a New Lead as a result of this appointment";
      this.mnuAppointmentNewLead.Click += new System.EventHandler(this.mnuAppointmentNewLead_Click);
      // 
      // mnuAppointmentDelete
      // 
      this.mnuAppointmentDelete.BeginGroup = true;
      this.mnuAppointmentDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuAppointmentDelete.Icon")));
      this.mnuAppointmentDelete.Name = "mnuAppointmentDelete";
      this.mnuAppointmentDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentDelete.Text = "Delete";
      this.mnuAppointmentDelete.Click += new System.EventHandler(this.mnuAppointmentDelete_Click);
      // 
      // mnuAppointmentStatus
      // 
      this.mnuAppointmentStatus.BeginGroup = true;
      this.mnuAppointmentStatus.Name = "mnuAppointmentStatus";
      this.mnuAppointmentStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuAppointmentStatus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                             this.mnuStatusConfirmed,
                                                                                             this.mnuStatusCancelled,
                                                                                             this.mnuStatusAttended,
                                                                                             this.mnuStatusNoShow});
      this.mnuAppointmentStatus.Text = "Status";
      // 
      // mnuStatusConfirmed
      // 
      this.mnuStatusConfirmed.Name = "mnuStatusConfirmed";
      this.mnuStatusConfirmed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuStatusConfirmed.Text = "Confirmed";
      this.mnuStatusConfirmed.Click += new System.EventHandler(this.mnuStatusConfirmed_Click);
      // 
      // mnuStatusCancelled
      // 
      this.mnuStatusCancelled.Name = "mnuStatusCancelled";
      this.mnuStatusCancelled.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuStatusCancelled.Text = "Cancelled";
      this.mnuStatusCancelled.Click += new System.EventHandler(this.mnuStatusCancelled_Click);
      // 
      // mnuStatusAttended
      // 
      this.mnuStatusAttended.Name = "mnuStatusAttended";
      this.mnuStatusAttended.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuStatusAttended.Text = "Attended";
      this.mnuStatusAttended.Click += new System.EventHandler(this.mnuStatusAttended_Click);
      // 
      // mnuStatusNoShow
      // 
      this.mnuStatusNoShow.Name = "mnuStatusNoShow";
      this.mnuStatusNoShow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.mnuStatusNoShow.Text = "No-Show";
      this.mnuStatusNoShow.Click += new System.EventHandler(this.mnuStatusNoShow_Click);
      // 
      // dtDate
      // 
      this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dtDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtDate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtDate.Date = new System.DateTime(((long)(0)));
      this.dtDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dtDate.FormatString = "ddd MMM/d/yyyy";
      this.dtDate.Location = new System.Drawing.Point(612, 414);
      this.dtDate.Name = "dtDate";
      this.dtDate.Size = new System.Drawing.Size(137, 24);
      this.dtDate.TabIndex = 233;
      this.dtDate.Visible = false;
      this.dtDate.ValueChanged += new System.EventHandler(this.dtDate_ValueChanged);
      // 
      // buttonItem1
      // 
      this.buttonItem1.Name = "buttonItem1";
      this.buttonItem1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.buttonItem1.Text = "No Show";
      // 
      // chkShowSelfOnly
      // 
      this.chkShowSelfOnly.BackColor = System.Drawing.Color.Transparent;
      this.chkShowSelfOnly.Location = new System.Drawing.Point(236, 33);
      this.chkShowSelfOnly.Name = "chkShowSelfOnly";
      this.chkShowSelfOnly.Size = new System.Drawing.Size(113, 19);
      this.chkShowSelfOnly.TabIndex = 234;
      this.chkShowSelfOnly.Text = "Show Self Only";
      this.chkShowSelfOnly.Click += new System.EventHandler(this.chkShowSelfOnly_Click);
      // 
      // cboEmployees
      // 
      this.cboEmployees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboEmployees.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.cboEmployees.Location = new System.Drawing.Point(426, 35);
      this.cboEmployees.Name = "cboEmployees";
      this.cboEmployees.NullValue = resources.GetObject("cboEmployees.NullValue");
      this.cboEmployees.SelectedItem = null;
      this.cboEmployees.Size = new System.Drawing.Size(155, 21);
      this.cboEmployees.TabIndex = 235;
      this.cboEmployees.ValueChanged += new System.EventHandler(this.cboEmployees_ValueChanged);
      this.cboEmployees.ValueDataType = Caltanex.ValueDataTypes.Guid;
      // 
      // frmAppointments
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(673, 478);
      this.Controls.Add(this.cboEmployees);
      this.Controls.Add(this.chkShowSelfOnly);
      this.Controls.Add(this.dtDate);
      this.Controls.Add(this.Tools);
      this.Controls.Add(this.Toolbar);
      this.Controls.Add(this.wizard);
      this.Controls.Add(this.udUserDays);
      this.Controls.Add(this.udCollabrativeDays);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmAppointments";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Appointments";
      this.Load += new System.EventHandler(this.frmAppointments_Load);
      this.Closed += new System.EventHandler(this.frmAppointments_Closed);
      this.Enter += new System.EventHandler(this.frmAppointments_Enter);
      this.Activated += new System.EventHandler(this.frmAppointments_Enter);
      ((System.ComponentModel.ISupportInitialize)(this.udCollabrativeDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udUserDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsAppointments)).EndInit();
      this.wizard.ResumeLayout(false);
      this.pnlCollabrative.ResumeLayout(false);
      this.pnlPlanning.ResumeLayout(false);
      this.pnlDaySheet.ResumeLayout(false);
      this.ResumeLayout(false);

   }
	#endregion

	/// <summary>
	/// Does nothing while hidden, while loading, while a display is already in progress, or when no
	/// date is chosen. Loading stays true until the form is first entered or activated.
	/// </summary>
	void RefreshDisplay()
	{
		if (!Visible || Displaying || Loading)
		{
			return;
		}
		if (Caltanex.Validation.Null(dtDate.Value))
		{
			return;
		}

		Cursor.Current = Cursors.WaitCursor;
                                                            
		// The selected wizard page decides the display type. Each view gets focus after it is
		// rebuilt.
		if (this.wizard.SelectedPage == this.pnlCollabrative)
		{
			DisplaySchedule(DisplayType.ByWeek);
			cView.Focus();
		}
		else if (this.wizard.SelectedPage == this.pnlPlanning)
		{
			DisplaySchedule(DisplayType.ByProvider);
			pView.Focus();
		}
		else if (this.wizard.SelectedPage == this.pnlDaySheet)
		{
			DisplaySchedule(DisplayType.DaySheet);
			dView.Focus();
		}
		Cursor.Current = Cursors.Default;
		// Cleared after drawing, so only the first rebuild after a view switch or Show All toggle
		// scrolls to the current time.
		FirstShow = false;
	}

	/// <summary>
	/// Builds the chosen view in four stages: pick the control and day count, load the streams and
	/// their related rows, create one DayInfo per day holding one StreamInfo per active stream,
	/// then drop streams and days with nothing to show unless Show All is on. The visible time
	/// range grows to fit working hours, special days and appointments.
	/// </summary>
	private void		DisplaySchedule(DisplayType dt)
	{
		// dt == ByWeek		-->	Show all streams for the x days as columns
		//	  == ByProvider -->	Show one stream for x days as columns
		bool	NotAvailable = false;
		short	NoDays;
		bool	ShowAll = this.mnuShowAll.Checked;

		Evolution.User_Controls.AppointmentBase	av = null;

		this.Displaying = true;

		if (dt == DisplayType.ByWeek)
		{
			// Day counts come from the hidden numeric boxes. The day sheet always shows exactly
			// one day.
			NoDays = Convert.ToInt16(udCollabrativeDays.Value);
			av = cView;
		}
		else if (dt == DisplayType.ByProvider)
		{
			NoDays = Convert.ToInt16(udUserDays.Value);
			av = pView;
		}
		else {
			NoDays = 1;
			av = dView;
		}

		// Turning Redraw off stops the control from painting while its days are rebuilt. Both exit
		// paths turn it back on.
		av.Redraw = false;
		av.Days.Clear();

		if (ShowAll)
		{
			// Only the time of day matters, because every later comparison uses TimeOfDay. With
			// Show All on, the range is fixed at midnight to 23:59:59, so no later widening can
			// change it.
			av.MaxTime = System.DateTime.Parse(System.DateTime.Today.ToString("MMM/d/yyyy") + " 11:59:59 PM");
			av.MinTime = System.DateTime.Parse(System.DateTime.Today.ToString("MMM/d/yyyy") + " 12:00 AM");
		}
		else {
			// Starts with an inverted range, min at noon and max at midnight, so the first times
			// found set both ends. For example, a stream working 09:00–17:00 moves MinTime to
			// 09:00 and MaxTime to 17:00.
			av.MaxTime = System.DateTime.Parse(System.DateTime.Today.ToString("MMM/d/yyyy") + " 12:00 AM");
			av.MinTime = System.DateTime.Parse(System.DateTime.Today.ToString("MMM/d/yyyy") + " 12:00 PM");
		}

		System.DateTime			sDate=dtDate.Date;
		this.dsAppointments.Clear();
		System.Data.SqlClient.SqlDataAdapter adp = null;
		if (dt == DisplayType.ByWeek)
		{
			// Collaborative view: every stream the user may view whose owner is active at some
			// point in the range, in the user's own order.
			adp = new System.Data.SqlClient.SqlDataAdapter(
				@"SELECT Users.FullName, UserStreams.ID, UserViews.Edit AS Editable, Users.ID as UserID, Users.ActivationDate, Users.DeactivationDate, UserStreams.Name AS StreamName "+
					"FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID INNER JOIN UserViews ON UserStreams.ID = UserViews.UserStreamViewID "+
					"WHERE ActivationDate <= @EndDate "+
						"AND (DeActivationDate IS NULL OR DeActivationDate > @StartDate) "+
						"AND UserViews.UserID = @UserID"+
					" ORDER BY UserViews.OrderNo", this.con);
		}
		else if (dt == DisplayType.ByProvider)
		{
			// Planning view: the same as the collaborative query, but only for the streams of the
			// employee picked in cboEmployees.
			adp = new System.Data.SqlClient.SqlDataAdapter(
				@"SELECT Users.FullName, UserStreams.ID, UserViews.Edit AS Editable, Users.ID AS UserID, Users.ActivationDate, Users.DeactivationDate, UserStreams.Name AS StreamName "+
					"FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID INNER JOIN UserViews ON UserStreams.ID = UserViews.UserStreamViewID "+
					"WHERE ActivationDate <= @EndDate "+
						"AND (DeActivationDate IS NULL OR DeActivationDate > @StartDate) "+
						"AND UserStreams.UserID = @EmployeeID "+
						"AND UserViews.UserID = @UserID"+
						" ORDER BY UserStreams.Name", this.con);
			// An empty employee selection becomes DBNull, which matches no rows and leads to the
			// no-settings message.
			adp.SelectCommand.Parameters.AddWithValue("@EmployeeID", cboEmployees.Value ?? System.DBNull.Value);
		}
		else 
		{
			// Day sheet queries test activation against @StartDate only, because they show a
			// single day. Self Only also limits the streams to the user's own.
			if (chkShowSelfOnly.Checked)
			{
					adp = new System.Data.SqlClient.SqlDataAdapter(
						@"SELECT Users.FullName, UserStreams.ID, UserViews.Edit AS Editable, Users.ID as UserID, Users.ActivationDate, Users.DeactivationDate, UserStreams.Name AS StreamName "+
							"FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID INNER JOIN UserViews ON UserStreams.ID = UserViews.UserStreamViewID "+
							"WHERE ActivationDate <= @StartDate "+
								"AND (DeActivationDate IS NULL OR DeActivationDate > @StartDate) "+
								"AND UserViews.UserID = @UserID "+
								"AND UserStreams.UserID = @UserID"+
								" ORDER BY UserViews.OrderNo", this.con);
			}
			else 
			{
				adp = new System.Data.SqlClient.SqlDataAdapter(
					@"SELECT Users.FullName, UserStreams.ID, UserViews.Edit AS Editable, Users.ID as UserID, Users.ActivationDate, Users.DeactivationDate, UserStreams.Name AS StreamName "+
						"FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID INNER JOIN UserViews ON UserStreams.ID = UserViews.UserStreamViewID "+
						"WHERE ActivationDate <= @StartDate "+
						"AND (DeActivationDate IS NULL OR DeActivationDate > @StartDate) "+
						"AND UserViews.UserID = @UserID"+
						" ORDER BY UserViews.OrderNo", this.con);
			}
		}
		adp.SelectCommand.Parameters.AddWithValue("@StartDate", sDate.Date);
		// The end date is exclusive of the last shown day. For example, a start of Monday the 3rd
		// with 7 days gives the 10th. For the day sheet it is the next day.
		adp.SelectCommand.Parameters.AddWithValue("@EndDate", sDate.AddDays(NoDays).Date);
		adp.SelectCommand.Parameters.AddWithValue("@UserID", User.UserID);
		adp.Fill(this.dsAppointments.Users);
		// No streams means the user has no view set up. The flags are restored before the message,
		// because the normal end of the method is skipped.
		if (this.dsAppointments.Users.Count == 0)
		{
			av.Redraw = true;
			this.Displaying = false;
			System.Windows.Forms.MessageBox.Show(this, "You have not set up your appointment book yet.\nPlease set up your appointment book on the Employees window or contact an Administrator for assistance.",
				"Warning: No Appointment Book Settings");
			return;
		}

		string sWhere = string.Empty;
		int nStream = 0;
		foreach (Evolution.dsAppointments.UsersRow ur in this.dsAppointments.Users.Rows)
		{
			// Builds one OR term per stream with its own parameter. For three streams this gives
			// "UserStreamID = @Stream0 OR UserStreamID = @Stream1 OR UserStreamID = @Stream2".
			Caltanex.Text.StringEx.Append(ref sWhere, "UserStreamID = @Stream"+nStream.ToString(), " OR ");
			adp.SelectCommand.Parameters.AddWithValue("@Stream"+nStream.ToString(), ur["ID"]);
			nStream++;
		}
		// Later queries reuse the same command, so @StartDate, @EndDate and the stream parameters
		// added above still apply. A null ToDate means the availability is open-ended.
		adp.SelectCommand.CommandText = "SELECT * FROM UserAvailability WHERE ("+sWhere+") AND FromDate <= @EndDate AND (ToDate >= @StartDate OR ToDate IS NULL)";
		adp.Fill(this.dsAppointments.UserAvailability);
		adp.SelectCommand.CommandText = "SELECT ID, UserStreamID, TimeFrom, TimeTo, FromDate, ToDate, Description FROM UserHolidays WHERE ("+sWhere+") AND FromDate <= @EndDate AND ToDate >= @StartDate";
		adp.Fill(this.dsAppointments.UserHolidays);
		adp.SelectCommand.CommandText = "SELECT ID, UserStreamID, TimeFrom, TimeTo, FromDate, ToDate, Description FROM UserSpecialDays WHERE ("+sWhere+") AND FromDate <= @EndDate AND ToDate >= @StartDate";
		adp.Fill(this.dsAppointments.UserSpecialDays);
		
		// Returns one row per attendee stream of each booked appointment. Single-day appointments
		// (null DateTo) must start inside the range, and multi-day ones must overlap it.
		adp.SelectCommand.CommandText = @"SELECT Categories.Colour AS CategoryColor, AppointmentAttendees.UserStreamID, Appointments.ID, Appointments.Status, "+
																"AppointmentAttendees.TimeFrom, AppointmentAttendees.TimeTo, "+
																"Categories.Name as CategoryName, Appointments.Subject, Appointments.Location, Appointments.Date, Appointments.DateTo, Appointments.Notes as Description FROM Appointments INNER JOIN Categories ON Appointments.CategoryID = Categories.ID INNER JOIN "+
																"AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID "+
																"WHERE Appointments.Date <= @EndDate " +
																"AND ((Appointments.DateTo IS NULL AND Appointments.Date >= @StartDate) OR Appointments.DateTo >= @StartDate) "+
																"AND ("+sWhere+") AND Appointments.Booked = 1";
		adp.Fill(this.dsAppointments.Appointments);

		// The end is exclusive, so NoDays of 7 gives exactly seven DayInfo entries.
		for (System.DateTime dDate=sDate;dDate<sDate.AddDays(NoDays);dDate=dDate.AddDays(1))
		{
			Evolution.User_Controls.DayInfo	di = av.Days.Add(new Evolution.User_Controls.DayInfo(dDate));
			// Becomes true once any stream on this day has working hours or an appointment. If it
			// is still false at the end and Show All is off, the day is removed.
			NotAvailable = false;

			foreach (Evolution.dsAppointments.UsersRow ur in this.dsAppointments.Users.Rows)
			{
				Evolution.User_Controls.StreamInfo	si = null;
				// Decides whether this stream stays on this day when Show All is off.
				bool		Available = false;
				// A stream whose owner is not active on this day gets no StreamInfo at all, even
				// with Show All on.
				if (ur.ActivationDate <= dDate &&
					(ur["DeactivationDate"] == System.DBNull.Value || ur.DeactivationDate > dDate))
				{

					// Only the first matching availability row is used when several cover this
					// day.
					Evolution.dsAppointments.UserAvailabilityRow[] ua = (Evolution.dsAppointments.UserAvailabilityRow[])this.dsAppointments.UserAvailability.Select("UserStreamID = '"+ur.ID+"' AND FromDate <= '"+dDate.ToString("yyyy/MM/dd")+"' AND (ToDate >= '"+dDate.ToString("yyyy/MM/dd")+"' OR ToDate IS NULL)");
					string	DisplayName = string.Empty;
					// Uses the stream's own name if it has one. Otherwise it uses the first and
					// last parts of the owner's full name.
					if (ur.StreamName != null && ur.StreamName.Trim().Length > 0)
					{
						DisplayName = ur.StreamName;
					}
					else 
					{
						DisplayName = Caltanex.Text.Parse.Name(ur.FullName, Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(ur.FullName, Caltanex.NameParts.Last);
					}
					// Both ends stay at midnight for streams without availability, so the
					// working-hours test below fails for them.
					DateTime	tmFrom = System.DateTime.Parse("12:00 AM");
					DateTime	tmTo = System.DateTime.Parse("12:00 AM");
					DateTime	tmLunchFrom = System.DateTime.Parse("12:00 AM");
					DateTime	tmLunchTo = System.DateTime.Parse("12:00 AM");

					if (ua.Length == 0)
					{ // Display blank streams
						si = di.Streams.Add(new Evolution.User_Controls.StreamInfo(ur.ID,DisplayName));
					}
					else 
					{
						Evolution.dsAppointments.UserAvailabilityRow	uar = ua[0];
						// Column names are built from the weekday name. For example, a Wednesday
						// reads WednesdayFrom, WednesdayTo, WednesdayLunchFrom and
						// WednesdayLunchTo. Each value is converted from UTC to local time.
						tmFrom = Caltanex.DateTimeEx.UTCTimes.ToLocalTime(uar[((System.Enum)dDate.DayOfWeek)+"From"]);
						tmTo = Caltanex.DateTimeEx.UTCTimes.ToLocalTime(uar[((System.Enum)dDate.DayOfWeek)+"To"]);
						tmLunchFrom = Caltanex.DateTimeEx.UTCTimes.ToLocalTime(uar[((System.Enum)dDate.DayOfWeek)+"LunchFrom"]);
						tmLunchTo = Caltanex.DateTimeEx.UTCTimes.ToLocalTime(uar[((System.Enum)dDate.DayOfWeek)+"LunchTo"]);
						// A day counts as working only when its start is before its end. Equal
						// times, such as 00:00–00:00, leave the stream unavailable.
						if (tmFrom.TimeOfDay < tmTo.TimeOfDay)
						{
							NotAvailable = true;
							Available = true;
						}
						si = di.Streams.Add(new Evolution.User_Controls.StreamInfo(ur.ID,DisplayName,
							tmFrom, tmTo, tmLunchFrom, tmLunchTo));

					}
					si.Editable = ur.Editable;

					// Holidays whose date span includes this day.
					Evolution.dsAppointments.UserHolidaysRow[] uh = (Evolution.dsAppointments.UserHolidaysRow[])this.dsAppointments.UserHolidays.Select("UserStreamID = '"+ur.ID+"' AND FromDate <= '"+dDate.ToString("yyyy/MM/dd")+"' AND ToDate >= '"+dDate.ToString("yyyy/MM/dd")+"'");
					foreach (Evolution.dsAppointments.UserHolidaysRow uhr in uh)
					{
						// A holiday with null or -1 times covers the whole day. It is drawn across
						// the stream's working hours.
						if (uhr["TimeFrom"] == System.DBNull.Value || uhr["TimeTo"] == System.DBNull.Value || uhr.TimeFrom == -1 || uhr.TimeTo == -1)
						{ // Full day holiday
							// Hides the stream unless Show All or the user's
							// ShowFullDayUnavailable setting is on. A special day or appointment
							// handled later can make it visible again.
							if (!ShowAll && !this.ShowFullDayUnvailable)
							{ // Remove unavailable days
								Available = false;
							}
							si.Holidays.Add(new Evolution.User_Controls.SpecialItemsInfo(Evolution.User_Controls.SpecialItemsInfo.Types.Holiday, uhr.ID, tmFrom, tmTo, uhr.Description));
						}
						else 
						{
							DateTime	tmTmp1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(uhr.TimeFrom);
							DateTime	tmTmp2 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(uhr.TimeTo);
							// A partial holiday that covers the whole working span hides the
							// stream like a full-day one. For example, a holiday 08:00–18:00
							// against hours 09:00–17:00 hides it.
							if (tmTmp1.TimeOfDay <= tmFrom.TimeOfDay && tmTmp2.TimeOfDay >= tmTo.TimeOfDay && !ShowAll && !this.ShowFullDayUnvailable)
							{
								Available = false;
							}
							si.Holidays.Add(new Evolution.User_Controls.SpecialItemsInfo(Evolution.User_Controls.SpecialItemsInfo.Types.Holiday, uhr.ID, tmTmp1, tmTmp2, uhr.Description));
						}
					}
					// Each special day adds extra availability, widens the range and makes the
					// stream visible. Special days do not set NotAvailable, so on their own they
					// do not keep the day.
					Evolution.dsAppointments.UserSpecialDaysRow[] usd = (Evolution.dsAppointments.UserSpecialDaysRow[])this.dsAppointments.UserSpecialDays.Select("UserStreamID = '"+ur.ID+"' AND FromDate <= '"+dDate.ToString("yyyy/MM/dd")+"' AND ToDate >= '"+dDate.ToString("yyyy/MM/dd")+"'");
					foreach (Evolution.dsAppointments.UserSpecialDaysRow usdr in usd)
					{
						DateTime	tmTmp1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(usdr.TimeFrom);
						DateTime	tmTmp2 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(usdr.TimeTo);

						if (!ShowAll)
						{
							if (tmTmp1.TimeOfDay < av.MinTime.TimeOfDay)
							{
								av.MinTime = tmTmp1;
							}
							if (tmTmp2.TimeOfDay > av.MaxTime.TimeOfDay)
							{
								av.MaxTime = tmTmp2;
							}
						}
						si.SpecialAvailability.Add( new  Evolution.User_Controls.SpecialItemsInfo(Evolution.User_Controls.SpecialItemsInfo.Types.SpecialAvailability, usdr.ID, tmTmp1, tmTmp2, usdr.Description) );
						Available = true;
					}

					// Applies the same date test as the SQL query, narrowed to this single day and
					// stream. Dates are compared as yyyy-MM-dd strings.
					Evolution.dsAppointments.AppointmentsRow[] ap = (Evolution.dsAppointments.AppointmentsRow[])this.dsAppointments.Appointments.Select("[Date] <= '" + dDate.ToString("yyyy-MM-dd") + "' " +
						"AND ((DateTo IS NULL AND [Date] >= '" + dDate.ToString("yyyy-MM-dd") + "') OR DateTo >= '" + dDate.ToString("yyyy-MM-dd") + "') "+
						"AND UserStreamID = '"+ur.ID+"'");
					foreach (Evolution.dsAppointments.AppointmentsRow ar in ap)
					{
						// Any appointment keeps both the stream and the day, even over a holiday.
						NotAvailable = true;
						Available = true;
						// These defaults stand for the ends of a multi-day appointment that fall
						// outside this day. They take the view's range as it stands at this point.
						DateTime		tmFrom1 = av.MinTime;
						DateTime		tmTo1 = av.MaxTime;
						if (ar["DateTo"] == System.DBNull.Value || ar["DateTo"] == null)
						{ // Single Day Appointment
							tmFrom1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeFrom);
							tmTo1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeTo);
							if (!ShowAll)
							{
								if (tmFrom1.TimeOfDay < av.MinTime.TimeOfDay)
								{
									av.MinTime = tmFrom1;
								}
								if (tmTo1.TimeOfDay > av.MaxTime.TimeOfDay)
								{
									av.MaxTime = tmTo1;
								}
							}
							si.Appointments.Add(new Evolution.User_Controls.AppointmentInfo( ar.ID, ar.Subject, tmFrom1, tmTo1, ar.CategoryName, ar.Location, ar.CategoryColor, ar.Description, (AppointmentStatuses)ar.Status, false, false));
						}
						else 
						{ // Multiday appointment
							// A multi-day appointment whose start and end both fall on this date
							// is drawn with its own times.
							if (ar.Date.Date == dDate.Date && ar.DateTo.Date == dDate.Date)
							{ // Full one day appointment
								tmFrom1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeFrom);
								tmTo1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeTo);
								if (!ShowAll)
								{
									if (tmFrom1.TimeOfDay < av.MinTime.TimeOfDay)
									{
										av.MinTime = tmFrom1;
									}
									if (tmTo1.TimeOfDay > av.MaxTime.TimeOfDay)
									{
										av.MaxTime = tmTo1;
									}
								}
								si.Appointments.Add(new Evolution.User_Controls.AppointmentInfo( ar.ID, ar.Subject, tmFrom1, tmTo1, ar.CategoryName, ar.Location, ar.CategoryColor, ar.Description, (AppointmentStatuses)ar.Status, false, false));
							}
							else if (ar.Date.Date == dDate.Date)
							{ // First day
								// On the first day, the appointment runs from its own start time
								// to the current MaxTime. The call passes false, true as its last
								// two arguments.
								tmFrom1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeFrom);
								if (!ShowAll)
								{
									if (tmFrom1.TimeOfDay < av.MinTime.TimeOfDay)
									{
										av.MinTime = tmFrom1;
									}
								}
								si.Appointments.Add(new Evolution.User_Controls.AppointmentInfo( ar.ID, ar.Subject, tmFrom1, tmTo1, ar.CategoryName, ar.Location, ar.CategoryColor, ar.Description, (AppointmentStatuses)ar.Status, false, true));
							}
							else if (ar.DateTo.Date == dDate.Date)
							{ // Last Day
								// On the last day, the appointment runs from the current MinTime
								// to its own end time. The flags are reversed: true, false.
								tmTo1 = Caltanex.DateTimeEx.IntTimes.UTC.ToLocalTime(ar.TimeTo);
								if (!ShowAll)
								{
									if (tmTo1.TimeOfDay > av.MaxTime.TimeOfDay)
									{
										av.MaxTime = tmTo1;
									}
								}
								si.Appointments.Add(new Evolution.User_Controls.AppointmentInfo( ar.ID, ar.Subject, tmFrom1, tmTo1, ar.CategoryName, ar.Location, ar.CategoryColor, ar.Description, (AppointmentStatuses)ar.Status, true, false));
							}
							else
							{ // Middle
								// A middle day uses the overload without times.
								si.Appointments.Add(new Evolution.User_Controls.AppointmentInfo( ar.ID, ar.Subject, ar.CategoryName, ar.Location, ar.CategoryColor, ar.Description, (AppointmentStatuses)ar.Status, true));
							}
						}
					}
					if (!ShowAll && !Available)
					{
						// Removes the stream built above when nothing made it available and Show
						// All is off.
						di.Streams.Remove(si);
					}

					if (ShowAll || Available)
					{ // This Stream falls within the range of the calendar
						// Widens the view to the stream's own working hours. Streams without
						// availability keep midnight values and do not widen it.
						if (tmFrom.TimeOfDay < av.MinTime.TimeOfDay)
						{
							av.MinTime = tmFrom;
						}
						if (tmTo.TimeOfDay > av.MaxTime.TimeOfDay)
						{
							av.MaxTime = tmTo;
						}
					}
				}
			}
			if (!ShowAll && !NotAvailable)
			{
				// Removes a day on which no stream had working hours or an appointment.
				av.Days.Remove(di);
			}
		}
		if (FirstShow)
		{
			av.CurrentTime = System.DateTime.Now;
		}
		// The rows are no longer needed once the view holds its own day and stream objects.
		this.dsAppointments.Clear();
		av.Redraw = true;
		this.Displaying = false;
	}

	/// <summary>
	/// Puts dtDate into the toolbar and applies the user's saved day counts and default view.
	/// Because Loading is still true, the view click raised here sets up the page without querying.
	/// The first draw happens on Enter or Activated.
	/// </summary>
	private void frmAppointments_Load(object sender, System.EventArgs e)
	{
		this.mnuDate.Control = dtDate;
		this.wizard.BringToFront();

		using (System.Data.DataTable dt = new System.Data.DataTable())
		using (System.Data.SqlClient.SqlDataAdapter adp = new System.Data.SqlClient.SqlDataAdapter("SELECT CollabrativeDays, PlanningDays, DefaultAppointmentView FROM Users WHERE ID = @ID", this.con))
		{
			adp.SelectCommand.Parameters.AddWithValue("@ID", User.UserID);
			adp.Fill(dt);
			// Expects a Users row for the current user; with none, Rows[0] throws.
			System.Data.DataRow dr = dt.Rows[0];
			// The stored values must lie within the controls' ranges, 1–180 and 10–360, or setting
			// Value throws.
			this.udCollabrativeDays.Value = Convert.ToInt32(dr["CollabrativeDays"]);
			this.udUserDays.Value = Convert.ToInt32(dr["PlanningDays"]);
			// 0 selects collaborative, 1 planning and 2 the day sheet. Any other value leaves no
			// view selected.
			switch (Convert.ToInt32(dr["DefaultAppointmentView"]))
			{
				case 0:
					this.mnuCollabrative.RaiseClick();
					break;
				case 1:
					// Falls back to the day sheet when the constructor disabled planning because
					// no employees were found.
					if (this.mnuPlanning.Enabled)
					{
						this.mnuPlanning.RaiseClick();
					}
					else
						this.mnuDaySheet.RaiseClick();
					break;
				case 2:
					this.mnuDaySheet.RaiseClick();
					break;
			}
		}
	}

	private void frmAppointments_Closed(object sender, System.EventArgs e)
	{
		Evolution.Windows.WindowLayout.SaveWindowLocation(this);
		// Saves the window position first, then disposes the form, which closes the connection.
		Dispose();
	}

	private void udDays_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Only the Enter key rebuilds the view. Changing a day count by itself waits until Enter
		// is pressed or some other refresh happens.
		if (e.KeyChar == 13)
		{
			e.Handled = true;
			RefreshDisplay();
		}
	}

	private void frmAppointments_Enter(object sender, System.EventArgs e)
	{
		// Both Enter and Activated run this handler. The first call releases Loading, and every
		// later activation queries the database again.
		Loading = false;
		RefreshDisplay();
		Cursor.Current = Cursors.Default;
	}

	private void mnuNoDays_ContainerLoadControl(object sender, System.EventArgs e)
	{
		// Hosts the collaborative day box at first. The view buttons swap in the right box later.
		this.mnuNoDays.Control = this.udCollabrativeDays;
	}

	private void mnuCollabrative_Click(object sender, System.EventArgs e)
	{
		// Layout is suspended while the toolbar items are shown and hidden, then resumed after the
		// redraw.
		SuspendLayout();
		this.wizard.SelectedPage = this.pnlCollabrative;
		// Shows the day count and hides the employee picker and Self Only box, which do not apply
		// to this view.
		mnuNoDays.Control = udCollabrativeDays;
		mnuNoDays.Visible = true;
		lblNoDays.Visible = true;
		mnuEmployee.Visible = false;
		lblEmployee.Visible = false;
		mnuchkShowSelfOnly.Visible = false;
		chkShowSelfOnly.Visible = false;
		Tools.RecalcLayout();
		FirstShow = true;
		RefreshDisplay();
		ResumeLayout();
	}

	private void mnuPlanning_Click(object sender, System.EventArgs e)
	{
		SuspendLayout();
		this.wizard.SelectedPage = this.pnlPlanning;
		// Planning shows both the day count, using its own box, and the employee picker.
		mnuNoDays.Control = udUserDays;
		mnuNoDays.Visible = true;
		lblNoDays.Visible = true;
		mnuEmployee.Visible = true;
		lblEmployee.Visible = true;
		mnuchkShowSelfOnly.Visible = false;
		chkShowSelfOnly.Visible = false;
		Tools.RecalcLayout();
		FirstShow = true;
		RefreshDisplay();
		ResumeLayout();
	}

	private void mnuDaySheet_Click(object sender, System.EventArgs e)
	{
		SuspendLayout();
		this.wizard.SelectedPage = pnlDaySheet;
		// The day sheet has a fixed single day, so it hides the day count and shows Self Only
		// instead.
		mnuNoDays.Visible = false;
		lblNoDays.Visible = false;
		mnuEmployee.Visible = false;
		lblEmployee.Visible = false;
		mnuchkShowSelfOnly.Visible = true;
		chkShowSelfOnly.Visible = true;
		Tools.RecalcLayout();
		FirstShow = true;
		RefreshDisplay();
		ResumeLayout();
	}

	private void mnuToday_Click(object sender, System.EventArgs e)
	{
		// Setting the date raises dtDate_ValueChanged, which redraws. Every navigation button
		// below relies on this.
		this.dtDate.Value = System.DateTime.Today;
	}

	private void mnuPreviousDay_Click(object sender, System.EventArgs e)
	{
		// Moves the selected date by whole days. For example, Wednesday becomes Tuesday.
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddDays(-1);
	}

	private void mnuNextDay_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddDays(1);
	}

	private void mnuPreviousWeek_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddDays(-7);
	}

	private void mnuNextWeek_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddDays(7);
	}

	private void mnuRefresh_Click(object sender, System.EventArgs e)
	{
		// Clears FirstShow so the refresh keeps the current scroll position.
		FirstShow = false;
		RefreshDisplay();
	}

	private void mnuJump1Year_Click(object sender, System.EventArgs e)
	{
		// AddYears and AddMonths clamp to the month's last day. For example, Feb 29 plus one year
		// gives Feb 28, and Nov 30 plus three months gives Feb 28 or 29.
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddYears(1);
	}

	private void mnuJump3Months_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddMonths(3);
	}

	private void mnuJump4Months_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddMonths(4);
	}

	private void mnuJump6Months_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddMonths(6);
	}

	private void mnuJump9Months_Click(object sender, System.EventArgs e)
	{
		this.dtDate.Value = Caltanex.ConvertEx.ToDate(dtDate.Value).AddMonths(9);
	}

	private void mnuNewAppointment_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		// Lets the wait cursor show before the appointment form is built.
		Application.DoEvents();
		// Needs curStreamInfo, which is set by a stream click or double-click or by an appointment
		// right-click. Passes the clicked time formatted like "9:30 AM", the stream and the date.
		frmAddAppointment frm = new frmAddAppointment(curStreamInfo.Time.ToString("h:mm tt"), (System.Guid)curStreamInfo.Info.StreamID, true, curStreamInfo.Date, System.Guid.Empty);
		frm.MdiParent = this.MdiParent;
		frm.Show();
		Cursor.Current = Cursors.Default;
	}

	private void mnuEditAppointment_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		Application.DoEvents();
		// Opens the clicked appointment through the base form's CreateInstance factory, keyed by
		// the appointment ID.
		Evolution.Windows.frmBaseForm frm = Evolution.Windows.frmBaseForm.CreateInstance(typeof(frmAddAppointment), (System.Guid)curAppointmentInfo.ID);
		frm.MdiParent = this.MdiParent;
		frm.Show();
		Cursor.Current = Cursors.Default;
	}

	private void mnuAppointmentAftermath_Click(object sender, System.EventArgs e)
	{
		frmAddAppointmentAftermath frm = new frmAddAppointmentAftermath((System.Guid)curAppointmentInfo.ID);
		frm.MdiParent = this.MdiParent;
		frm.Show();
	}

	private void mnuAppointmentMinutes_Click(object sender, System.EventArgs e)
	{
		frmAddAppointmentMinutes frm = new frmAddAppointmentMinutes((System.Guid)curAppointmentInfo.ID);
		frm.MdiParent = this.MdiParent;
		frm.Show();
	}

	private void mnuAppointmentInvoice_Click(object sender, System.EventArgs e)
	{
		// The Tag holds the attendee's MemberPersons ID, stored when AppointmentClicked built this
		// item.
		System.Guid gAttendeeID = (System.Guid)((DevComponents.DotNetBar.ButtonItem)sender).Tag;
		// curStreamInfo here is the one AppointmentClicked built from the clicked appointment's
		// stream.
		frmAddInvoice frm = new frmAddInvoice((System.Guid)curAppointmentInfo.ID, gAttendeeID, (System.Guid)curStreamInfo.Info.StreamID);
		frm.MdiParent = this.MdiParent;
		frm.Show();
	}

	private void mnuAppointmentDelete_Click(object sender, System.EventArgs e)
	{
		if (System.Windows.Forms.MessageBox.Show(this, "Are you sure you want to delete this appointment?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
		{
			// Deletes only after the user confirms, then rebuilds the view so the appointment
			// disappears.
			clsEvolution.DeleteAppointment((System.Guid)curAppointmentInfo.ID);
			RefreshDisplay();
		}
	}

	private void mnuAppointmentNewLead_Click(object sender, System.EventArgs e)
	{
		frmMembers frm = new frmMembers(5);
		frm.MdiParent = this.MdiParent;
		frm.Show();
	}

	private void dtDate_ValueChanged(object sender, System.EventArgs e)
	{
		// RefreshDisplay also checks visibility. This check skips the call entirely before the
		// form is shown.
		if (Visible)
		{
			RefreshDisplay();
		}
	}

	private void mnuShowAll_Click(object sender, System.EventArgs e)
	{
		// Toggles Show All and sets FirstShow, so the rebuilt range scrolls back to the current
		// time.
		mnuShowAll.Checked = !mnuShowAll.Checked;
		FirstShow = true;
		RefreshDisplay();
	}

	private void mnuCurrentTime_Click(object sender, System.EventArgs e)
	{
	}

	private void StreamClicked(object sender, Evolution.User_Controls.StreamClickedEventArgs e)
	{
		// Only a right-click opens the menu. Only New Appointment is shown, and it is enabled only
		// on editable streams.
		if (e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			mnuNewAppointment.Visible = true;
			mnuEditAppointment.Visible = false;
			mnuAppointmentDelete.Visible = false;
			mnuAppointmentAftermath.Visible = false;
			mnuAppointmentNewLead.Visible = false;
			mnuAppointmentMinutes.Visible = false;
			mnuAppointmentStatus.Visible = false;

			mnuNewAppointment.Enabled = e.Info.Editable;
			// Clear stuff
			for (int x = this.mnuAppointmentPopup.SubItems.Count - 1; x >= 0; x--)
			{
				// The cast assumes every popup sub-item is a ButtonItem, which holds for all items
				// added in this form.
				DevComponents.DotNetBar.ButtonItem	mi = (DevComponents.DotNetBar.ButtonItem)this.mnuAppointmentPopup.SubItems[x];
				if (mi.Name.StartsWith("mnuAppointmentInvoice"))
				{
					this.mnuAppointmentPopup.SubItems.Remove(mi);
					mi.Click -=new EventHandler(mnuAppointmentInvoice_Click);
					mi.Dispose();
				}
			}

			this.curStreamInfo = e;
			mnuAppointmentPopup.Popup(Cursor.Position);
		}
	}

	private void AppointmentClicked(object sender, Evolution.User_Controls.AppointmentClickedEventArgs e)
	{
		if (e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			mnuNewAppointment.Visible = false;
			mnuEditAppointment.Visible = true;
			mnuAppointmentDelete.Visible = true;
			mnuAppointmentAftermath.Visible = true;
			mnuAppointmentNewLead.Visible = true;
			mnuAppointmentMinutes.Visible = true;
			mnuAppointmentStatus.Visible = true;

			// Editing is enabled only when the appointment's stream is editable. Delete and status
			// stay enabled either way.
			mnuEditAppointment.Enabled = e.StreamInfo.Editable;
			// Clear stuff
			for (int x = this.mnuAppointmentPopup.SubItems.Count - 1; x >= 0; x--)
			{
				DevComponents.DotNetBar.ButtonItem	mi = (DevComponents.DotNetBar.ButtonItem)this.mnuAppointmentPopup.SubItems[x];
				if (mi.Name.StartsWith("mnuAppointmentInvoice"))
				{
					this.mnuAppointmentPopup.SubItems.Remove(mi);
					mi.Click -=new EventHandler(mnuAppointmentInvoice_Click);
					mi.Dispose();
				}
			}

			// Adds one invoice item per staff attendee, each inserted at index 4, after Aftermath
			// and Minutes. The rows come sorted descending, so each insert lands before the one
			// before it. For example, C, B, A ends up as A, B, C. The last row, A, gets the
			// separator above the block.
			int nCount = 0;
			using (System.Data.DataTable dt = new System.Data.DataTable())
			using (System.Data.SqlClient.SqlDataAdapter adp = new System.Data.SqlClient.SqlDataAdapter("SELECT MemberPersons.ID, MemberPersons.Name FROM AppointmentMemberStaffAttendees INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID "+
				"WHERE AppointmentID = @AppointmentID ORDER BY MemberPersons.Name DESC", con))
			{
				adp.SelectCommand.Parameters.AddWithValue("@AppointmentID", e.Info.ID);
				adp.Fill(dt);
				for (int x=0;x < dt.Rows.Count;x++)
				{
					System.Data.DataRow	dr = dt.Rows[x];
					nCount++;
					// Item names share the prefix that the clean-up loops match on, for example
					// "mnuAppointmentInvoice1".
					DevComponents.DotNetBar.ButtonItem	smnu = new DevComponents.DotNetBar.ButtonItem("mnuAppointmentInvoice"+nCount.ToString(), "Invoice "+Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.First)+" "+Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.Last));
					smnu.Tag = dr["ID"];

					if (x == dt.Rows.Count - 1) 
					{
						smnu.BeginGroup = true;
					}
					
					smnu.Click +=new EventHandler(mnuAppointmentInvoice_Click);

					this.mnuAppointmentPopup.SubItems.Add(smnu, 4);
				}
			}

			this.curAppointmentInfo = e.Info; // Gets the clicked appointment
			// Builds a stream record from the appointment, using its start time and today's date.
			// The new-appointment and invoice handlers read it.
			this.curStreamInfo = new Evolution.User_Controls.StreamClickedEventArgs(e.X,e.Y,e.Button,e.StreamInfo, e.Info.StartTime, System.DateTime.Today);
			mnuAppointmentPopup.Popup(Cursor.Position);
		}
	}

	private void AppointmentDoubleClicked(object sender, Evolution.User_Controls.AppointmentClickedEventArgs e)
	{
		// Double-clicks on read-only streams do nothing. An editable one opens the appointment for
		// editing.
		if (!e.StreamInfo.Editable)
		{
			return;
		}
		this.curAppointmentInfo = e.Info; // Gets the clicked appointment
		mnuEditAppointment_Click(mnuEditAppointment, System.EventArgs.Empty);
	}

	private void StreamDoubleClicked(object sender, Evolution.User_Controls.StreamClickedEventArgs e)
	{
		// On an editable stream, a double-click creates an appointment at the clicked time.
		if (!e.Info.Editable)
		{
			return;
		}
		this.curStreamInfo = e; // Gets the clicked stream
		mnuNewAppointment_Click(mnuNewAppointment, System.EventArgs.Empty);
	}

	private void mnuNewDefaultAppointment_Click(object sender, System.EventArgs e)
	{
		// Opens the appointment form with no time, no stream and today's date.
		frmAddAppointment frm = new frmAddAppointment(null, System.Guid.Empty, false, System.DateTime.Today, System.Guid.Empty);
		frm.MdiParent = this.MdiParent;
		frm.Show();
	}

	/// <summary>
	/// Each status handler does the same three steps: write a status number, log a History row
	/// naming the user as both modifier and user, then redraw. Here it is 3 with the text
	/// "Attended".
	/// </summary>
	private void mnuStatusAttended_Click(object sender, System.EventArgs e)
	{
		if (this.curAppointmentInfo == null)
			return;
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE Appointments SET Status = 3 WHERE ID = @ID", con))
		{
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO History (ModifiedByID, UserID, Description, ItemID) VALUES (@UserID, @UserID, @Description, @ID)", con))
		{
			cmd.Parameters.AddWithValue("@UserID", User.UserID);
			cmd.Parameters.AddWithValue("@Description", "Status Changed to Attended");
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		RefreshDisplay();
	}

	/// <summary>
	/// The same steps as Attended, using status 5 and "Cancelled".
	/// </summary>
	private void mnuStatusCancelled_Click(object sender, System.EventArgs e)
	{
		if (this.curAppointmentInfo == null)
			return;
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE Appointments SET Status = 5 WHERE ID = @ID", con))
		{
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO History (ModifiedByID, UserID, Description, ItemID) VALUES (@UserID, @UserID, @Description, @ID)", con))
		{
			cmd.Parameters.AddWithValue("@UserID", User.UserID);
			cmd.Parameters.AddWithValue("@Description", "Status Changed to Cancelled");
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		RefreshDisplay();
	}

	/// <summary>
	/// The same steps as Attended, using status 2 and "Confirmed".
	/// </summary>
	private void mnuStatusConfirmed_Click(object sender, System.EventArgs e)
	{
		if (this.curAppointmentInfo == null)
			return;
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE Appointments SET Status = 2 WHERE ID = @ID", con))
		{
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO History (ModifiedByID, UserID, Description, ItemID) VALUES (@UserID, @UserID, @Description, @ID)", con))
		{
			cmd.Parameters.AddWithValue("@UserID", User.UserID);
			cmd.Parameters.AddWithValue("@Description", "Status Changed to Confirmed");
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		RefreshDisplay();
	}

	/// <summary>
	/// The same steps as Attended, using status 4 and "No-Show".
	/// </summary>
	private void mnuStatusNoShow_Click(object sender, System.EventArgs e)
	{
		if (this.curAppointmentInfo == null)
			return;
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE Appointments SET Status = 4 WHERE ID = @ID", con))
		{
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO History (ModifiedByID, UserID, Description, ItemID) VALUES (@UserID, @UserID, @Description, @ID)", con))
		{
			cmd.Parameters.AddWithValue("@UserID", User.UserID);
			cmd.Parameters.AddWithValue("@Description", "Status Changed to No-Show");
			cmd.Parameters.AddWithValue("@ID", this.curAppointmentInfo.ID);
			cmd.ExecuteNonQuery();
		}
		RefreshDisplay();
	}

	private void mnuchkShowSelfOnly_ContainerLoadControl(object sender, System.EventArgs e)
	{
		this.mnuchkShowSelfOnly.Control = chkShowSelfOnly;
	}

	private void chkShowSelfOnly_Click(object sender, System.EventArgs e)
	{
		// Only the day sheet query reads this check box, so toggling it affects only that view.
		RefreshDisplay();
	}

	private void mnuEmployee_ContainerLoadControl(object sender, System.EventArgs e)
	{
		this.mnuEmployee.Control = this.cboEmployees;
	}

	private void cboEmployees_ValueChanged(object sender, System.EventArgs e)
	{
		// Only the planning view's query uses the employee, but every view is rebuilt on a change.
		if (Visible)
		{
			RefreshDisplay();
		}
	}
}
}
