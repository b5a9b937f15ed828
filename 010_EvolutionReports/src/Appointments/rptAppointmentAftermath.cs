/*
 * Builds a printed report of appointments with each attendee's aftermath note, grouped by
 * appointment date and then by attendee name. A constructor merges the caller's filter into the
 * designer's SELECT on daMain and puts the readable filter text in the header. While printing,
 * each detail row formats its times and note. On the first row, FillAttendees loads user and
 * member-staff attendees under the same filter into a local DataSet, and each appointment's
 * attendee list is picked from it.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;

using Evolution.Reports.BaseReports;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Caltanex;
using Caltanex.Text;
using Caltanex.SQL;
using static Caltanex.DateTimeEx;

#endregion

namespace Evolution.Reports.Appointments
{
	/// <summary>
	/// Report of appointment aftermath notes per attendee.
	/// </summary>
	public class rptAppointmentAftermath : rptBaseReportLayout
	{
		private DevExpress.XtraReports.UI.XRLabel lblFilter;
		private System.Data.SqlClient.SqlDataAdapter daMain;
		/// <summary>
		/// The designer's SELECT returns one row per appointment attendee. It shows 'None Entered'
		/// when the note is empty, and uses Date as DateTo when DateTo is null.
		/// </summary>
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		/// <summary>
		/// Outer group on Appointments.Date, kept together with its first detail row.
		/// </summary>
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private Evolution.Reports.DataSets.AppointmentAftermathDS appointmentAftermathDS;
    /// <summary>
    /// Inner group on the attendee's FullName.
    /// </summary>
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel2;
    private DevExpress.XtraReports.UI.XRTable xrTable1;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
    private DevExpress.XtraReports.UI.XRTableCell tcAttendees;
    private DevExpress.XtraReports.UI.XRTableCell tcAftermath;
    private DevExpress.XtraReports.UI.XRTableCell tcFrom;
    private DevExpress.XtraReports.UI.XRTableCell tcTo;

		/// <summary>
		/// Holds the Attendees table built by FillAttendees. Once that table exists, loading is
		/// done; it is disposed with the report.
		/// </summary>
		private DataSet ds = new DataSet();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public rptAppointmentAftermath(string Query, string FriendlyQuery) : base("rptAppointmentAftermath")
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

      // Match the columns of the sql query with their exact DB values
      Query  = Query.Replace("[Date]", "Appointments.Date");
      // Through the join these are the same value, so "Categories.ID = 3" becomes
      // "Appointments.CategoryID = 3".
      Query  = Query.Replace("Categories.ID", "Appointments.CategoryID");

      // Query becomes the whole WHERE clause and any GROUP BY is dropped, while the designer's
      // fields and ORDER BY are kept.
      daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
        Common.SQLPart(SQLParts.Fields, daMain.SelectCommand.CommandText),
        Query, string.Empty,
        Common.SQLPart(SQLParts.OrderBy, daMain.SelectCommand.CommandText));

			// Set the label to be the friendly text
			lblFilter.Text = FriendlyQuery;

      SetCompanyInfo();
		}
    
    /// <summary>
    /// Used for saved custom reports with a caller-supplied sort order.
    /// </summary>
    public rptAppointmentAftermath(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

      // Replace convietience columns with real DB columns
			Where = Where.Replace("[Date]", "Appointments.Date");
      Where = Where.Replace("Categories.ID", "Appointments.CategoryID");

      // Where is appended to the designer's existing WHERE rather than replacing it. The
      // designer's GROUP BY is kept, and the caller's OrderBy replaces the designer's order.
      daMain.SelectCommand.CommandText = 
        Common.ConstructSQLQuery(
          Common.SQLPart(SQLParts.Fields, daMain.SelectCommand.CommandText),
          Common.AppendToWhere(Common.SQLPart(SQLParts.Where, daMain.SelectCommand.CommandText), Where, false),
          Common.SQLPart(SQLParts.GroupBy, daMain.SelectCommand.CommandText), OrderBy);
      
      // Set the label to be the friendly text
      lblFilter.Text = FriendlyWhere;

      SetCompanyInfo();
		}

    /// <summary>
    /// Loads user and member-staff attendees into one table with ID, AppointmentID and Name, each
    /// query limited by an EXISTS subquery built from the report's current WHERE. It reads daMain's
    /// command text, so it must run after a constructor has set it. A user stream with an empty
    /// Name falls back to the user's FullName.
    /// </summary>
    private void FillAttendees()
    {
      // Get the attendees
      System.Data.DataTable dtAttendees = Table(
        "SELECT Users.ID, AppointmentAttendees.AppointmentID, CASE WHEN UserStreams.Name = '' THEN Users.FullName ELSE UserStreams.Name END AS Name " +
          "FROM AppointmentAttendees " +
          "INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID " +
          "INNER JOIN Users ON UserStreams.UserID = Users.ID " +
          "WHERE EXISTS(" +
            Common.ConstructSQLQuery(
              "SELECT Appointments.ID " + 
                "FROM Appointments " +
                "INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID " +
                "INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID " +
                "INNER JOIN Users ON UserStreams.UserID = Users.ID " +
                "INNER JOIN Categories ON Appointments.CategoryID = Categories.ID",
              Common.AppendToWhere(Common.SQLPart(SQLParts.Where, daMain.SelectCommand.CommandText), "Appointments.ID = AppointmentAttendees.AppointmentID", false), 
              string.Empty, string.Empty) + 
          ") ORDER BY Name");
      // The shared name lets Detail_BeforePrint find the table and lets the later Merge target it.
      dtAttendees.TableName = "Attendees";
      ds.Tables.Add(dtAttendees);

      // Get the staff attendees
      System.Data.DataTable dtSAttendees = Table(
        "SELECT AppointmentMemberStaffAttendees.AppointmentID, MemberPersons.ID, MemberPersons.Name " +
          "FROM AppointmentMemberStaffAttendees " +
          "INNER JOIN MemberPersons ON AppointmentMemberStaffAttendees.MemberStaffID = MemberPersons.ID " +
          "WHERE EXISTS(" +
            Common.ConstructSQLQuery(
                "SELECT Appointments.ID " + 
                  "FROM Appointments " +
                  "INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID " +
                  "INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID " +
                  "INNER JOIN Users ON UserStreams.UserID = Users.ID " +
                  "INNER JOIN Categories ON Appointments.CategoryID = Categories.ID",
                Common.AppendToWhere(Common.SQLPart(SQLParts.Where, daMain.SelectCommand.CommandText), "Appointments.ID = AppointmentMemberStaffAttendees.AppointmentID", false), 
                string.Empty, string.Empty) + 
          ") ORDER BY Name");
      dtSAttendees.TableName = "Attendees";
      // Merging a table of the same name adds its rows to the existing Attendees table, matching
      // columns by name, so the staff query's different column order is harmless. With no primary
      // key set, the rows are appended.
      ds.Merge(dtSAttendees);
    }

    // A query on the report's connection that takes the filter's parameters too.
    private System.Data.DataTable Table(string Sql)
    {
      // The clone carries the main command's connection and parameters, so parameters named in the
      // filter resolve here as well.
      SqlCommand cmd = daMain.SelectCommand.Clone();
      cmd.CommandText = Sql;
      System.Data.DataTable dt = new System.Data.DataTable();
      // Fill opens the connection if it is closed and closes it again afterwards.
      new SqlDataAdapter(cmd).Fill(dt);
      return dt;
    }

		protected override void Dispose( bool disposing )
		{
			// Members are released only on an explicit Dispose; the base call runs either way.
			if( disposing )
			{
				if(ds != null) ds.Dispose();
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Query Statements
		/// <summary>
		/// Columns a filter may use. Each key is the SQL expression placed in the WHERE, and each
		/// value is the label shown for it.
		/// </summary>
		public static ListDictionary Query()
		{
			ListDictionary List = new ListDictionary();
			List.Add("Appointments.Subject", "Subject");
			List.Add("Appointments.Date", "Start Date");
			List.Add("Appointments.DateTo", "End Date");
      List.Add("Appointments.Location", "Location");
      List.Add("Categories.Name", "Category");
			List.Add("Users.FullName", "Attendee Name");
      List.Add("AppointmentAttendees.Aftermath", "Aftermath");

			return List;
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			DevExpress.XtraReports.UI.XRControlStyle OddStyleTable = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle PageHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle Default = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle Odd = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle GroupHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			this.lblFilter = new DevExpress.XtraReports.UI.XRLabel();
			this.daMain = new System.Data.SqlClient.SqlDataAdapter();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
      this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
      this.appointmentAftermathDS = new Evolution.Reports.DataSets.AppointmentAftermathDS();
      this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
      this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
      this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
      this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
      this.tcFrom = new DevExpress.XtraReports.UI.XRTableCell();
      this.tcTo = new DevExpress.XtraReports.UI.XRTableCell();
      this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
      this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
      this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
      this.tcAftermath = new DevExpress.XtraReports.UI.XRTableCell();
      this.tcAttendees = new DevExpress.XtraReports.UI.XRTableCell();
      this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
      ((System.ComponentModel.ISupportInitialize)(this.appointmentAftermathDS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // Detail
      // 
      this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
      this.Detail.Height = 34;
      this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
      // 
      // ReportHeader
      // 
      this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFilter});
      this.ReportHeader.ParentStyleUsing.UseFont = false;
      // 
      // lblReportTitle
      // 
      this.lblReportTitle.ParentStyleUsing.UseBorders = false;
      this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
      this.lblReportTitle.ParentStyleUsing.UseFont = false;
      this.lblReportTitle.Text = "Appointment Aftermath";
      // 
      // lblCompanyName
      // 
      this.lblCompanyName.ParentStyleUsing.UseFont = false;
      // 
      // lblCompanyAddress
      // 
      this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
      // 
      // lblCompanyPhone
      // 
      this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
      // 
      // lblPrintedOn
      // 
      this.lblPrintedOn.ParentStyleUsing.UseFont = false;
      // 
      // lblPrintedBy
      // 
      this.lblPrintedBy.ParentStyleUsing.UseFont = false;
      // 
      // lblFilter
      // 
      this.lblFilter.Font = new System.Drawing.Font("Tahoma", 8F);
      this.lblFilter.Location = new System.Drawing.Point(325, 28);
      this.lblFilter.Multiline = true;
      this.lblFilter.Name = "lblFilter";
      this.lblFilter.ParentStyleUsing.UseFont = false;
      this.lblFilter.Size = new System.Drawing.Size(375, 80);
      this.lblFilter.Text = "lblFilter";
      this.lblFilter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // daMain
      // 
      this.daMain.SelectCommand = this.sqlSelectCommand1;
      this.daMain.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Appointments", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("FullName", "FullName"),
                        new System.Data.Common.DataColumnMapping("Aftermath", "Aftermath"),
                        new System.Data.Common.DataColumnMapping("Date", "Date"),
                        new System.Data.Common.DataColumnMapping("DateTo", "DateTo"),
                        new System.Data.Common.DataColumnMapping("TimeTo", "TimeTo"),
                        new System.Data.Common.DataColumnMapping("TimeFrom", "TimeFrom"),
                        new System.Data.Common.DataColumnMapping("Minutes", "Minutes"),
                        new System.Data.Common.DataColumnMapping("MinutesDate", "MinutesDate"),
                        new System.Data.Common.DataColumnMapping("Subject", "Subject"),
                        new System.Data.Common.DataColumnMapping("Location", "Location"),
                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName")})});
      // 
      // GroupHeader1
      // 
      this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
      this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Date", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
      this.GroupHeader1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
      this.GroupHeader1.Height = 38;
      this.GroupHeader1.Level = -1;
      this.GroupHeader1.Name = "GroupHeader1";
      // 
      // xrLabel2
      // 
      this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.appointmentAftermathDS.Appointments, "Appointments.Date", "{0:MMM/d/yyyy}")});
      this.xrLabel2.Location = new System.Drawing.Point(0, 16);
      this.xrLabel2.Name = "xrLabel2";
      this.xrLabel2.Size = new System.Drawing.Size(225, 22);
      this.xrLabel2.StyleName = "GroupHeader";
      this.xrLabel2.Text = "xrLabel1";
      // 
      // appointmentAftermathDS
      // 
      this.appointmentAftermathDS.DataSetName = "AppointmentAftermathDS";
      this.appointmentAftermathDS.Locale = new System.Globalization.CultureInfo("en-CA");
      // 
      // GroupHeader2
      // 
      this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1});
      this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("FullName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
      this.GroupHeader2.Height = 41;
      this.GroupHeader2.Level = 1;
      this.GroupHeader2.Name = "GroupHeader2";
      // 
      // xrLabel1
      // 
      this.xrLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
      this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.appointmentAftermathDS.Appointments, "Appointments.FullName", "")});
      this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.xrLabel1.Location = new System.Drawing.Point(0, 16);
      this.xrLabel1.Name = "xrLabel1";
      this.xrLabel1.ParentStyleUsing.UseBackColor = false;
      this.xrLabel1.ParentStyleUsing.UseBorders = false;
      this.xrLabel1.ParentStyleUsing.UseFont = false;
      this.xrLabel1.Size = new System.Drawing.Size(417, 25);
      this.xrLabel1.Text = "xrLabel1";
      // 
      // xrTable1
      // 
      this.xrTable1.KeepTogether = true;
      this.xrTable1.Location = new System.Drawing.Point(0, 0);
      this.xrTable1.Name = "xrTable1";
      this.xrTable1.OddStyleName = "Odd";
      this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2});
      this.xrTable1.Size = new System.Drawing.Size(700, 34);
      this.xrTable1.StyleName = "Default";
      // 
      // xrTableRow1
      // 
      this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.tcFrom,
            this.tcTo,
            this.xrTableCell2,
            this.xrTableCell3});
      this.xrTableRow1.Name = "xrTableRow1";
      this.xrTableRow1.Size = new System.Drawing.Size(700, 17);
      // 
      // xrTableCell1
      // 
      this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.xrTableCell1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.appointmentAftermathDS.Appointments, "Appointments.DateTo", "{0:MMM/d/yyyy}")});
      this.xrTableCell1.Location = new System.Drawing.Point(0, 0);
      this.xrTableCell1.Name = "xrTableCell1";
      this.xrTableCell1.ParentStyleUsing.UseBorders = false;
      this.xrTableCell1.Size = new System.Drawing.Size(92, 17);
      this.xrTableCell1.Text = "xrTableCell1";
      // 
      // tcFrom
      // 
      this.tcFrom.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.tcFrom.Location = new System.Drawing.Point(92, 0);
      this.tcFrom.Name = "tcFrom";
      this.tcFrom.ParentStyleUsing.UseBorders = false;
      this.tcFrom.Size = new System.Drawing.Size(70, 17);
      this.tcFrom.Text = "tcFrom";
      // 
      // tcTo
      // 
      this.tcTo.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.tcTo.Location = new System.Drawing.Point(162, 0);
      this.tcTo.Name = "tcTo";
      this.tcTo.ParentStyleUsing.UseBorders = false;
      this.tcTo.Size = new System.Drawing.Size(70, 17);
      // 
      // xrTableCell2
      // 
      this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.xrTableCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.appointmentAftermathDS, "Appointments.CategoryName", "")});
      this.xrTableCell2.Location = new System.Drawing.Point(232, 0);
      this.xrTableCell2.Name = "xrTableCell2";
      this.xrTableCell2.ParentStyleUsing.UseBorders = false;
      this.xrTableCell2.Size = new System.Drawing.Size(160, 17);
      this.xrTableCell2.Text = "xrTableCell2";
      // 
      // xrTableCell3
      // 
      this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.xrTableCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.appointmentAftermathDS, "Appointments.Subject", "")});
      this.xrTableCell3.Location = new System.Drawing.Point(392, 0);
      this.xrTableCell3.Multiline = true;
      this.xrTableCell3.Name = "xrTableCell3";
      this.xrTableCell3.ParentStyleUsing.UseBorders = false;
      this.xrTableCell3.Size = new System.Drawing.Size(308, 17);
      this.xrTableCell3.Text = "xrTableCell3";
      // 
      // xrTableRow2
      // 
      this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.tcAftermath,
            this.tcAttendees});
      this.xrTableRow2.Name = "xrTableRow2";
      this.xrTableRow2.Size = new System.Drawing.Size(700, 17);
      // 
      // tcAftermath
      // 
      this.tcAftermath.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.tcAftermath.Location = new System.Drawing.Point(0, 0);
      this.tcAftermath.Multiline = true;
      this.tcAftermath.Name = "tcAftermath";
      this.tcAftermath.ParentStyleUsing.UseBorders = false;
      this.tcAftermath.Size = new System.Drawing.Size(350, 17);
      this.tcAftermath.Text = "tcAftermath";
      // 
      // tcAttendees
      // 
      this.tcAttendees.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      this.tcAttendees.Location = new System.Drawing.Point(350, 0);
      this.tcAttendees.Multiline = true;
      this.tcAttendees.Name = "tcAttendees";
      this.tcAttendees.ParentStyleUsing.UseBorders = false;
      this.tcAttendees.Size = new System.Drawing.Size(350, 17);
      this.tcAttendees.Text = "tcAttendees";
      // 
      // sqlSelectCommand1
      // 
      this.sqlSelectCommand1.CommandText = "SELECT Appointments.ID, Users.FullName, CASE WHEN CAST(AppointmentAttendees.Afte" +
          "rmath AS NVARCHAR(5)) = \'\' THEN \'None Entered\' ELSE AppointmentAttendees.Aftermat" +
          "h END AS Aftermath, Appointments.Date, ISNULL(Appointments.DateTo, Appointments" +
          ".Date) AS DateTo, Appointments.TimeTo, Appointments.TimeFrom, Appointments.Minu" +
          "tes, Appointments.MinutesDate, Appointments.Subject, Appointments.Location, Cat" +
          "egories.Name AS CategoryName FROM Appointments INNER JOIN AppointmentAttendees " +
          "ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams " +
          "ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Users ON UserS" +
          "treams.UserID = Users.ID INNER JOIN Categories ON Appointments.CategoryID = Cat" +
          "egories.ID ORDER BY Appointments.TimeFrom, Appointments.TimeTo";
      this.sqlSelectCommand1.Connection = this.con;
      // 
      // rptAppointmentAftermath
      // 
      this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1,
            this.GroupHeader2});
      this.DataAdapter = this.daMain;
      this.DataSource = this.appointmentAftermathDS.Appointments;
      OddStyleTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
      OddStyleTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
      OddStyleTable.Font = new System.Drawing.Font("Tahoma", 8F);
      PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      Default.Font = new System.Drawing.Font("Tahoma", 10F);
      Odd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      Odd.Font = new System.Drawing.Font("Tahoma", 10F);
      GroupHeader.Font = new System.Drawing.Font("Tahoma", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
      this.StyleSheet.Add("OddTable", OddStyleTable);
      this.StyleSheet.Add("PageHeader", PageHeader);
      this.StyleSheet.Add("Default", Default);
      this.StyleSheet.Add("Odd", Odd);
      this.StyleSheet.Add("GroupHeader", GroupHeader);
      this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
      ((System.ComponentModel.ISupportInitialize)(this.appointmentAftermathDS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
		#endregion

    /// <summary>
    /// Runs before each detail row prints and fills the cells that have no data binding from the
    /// current row.
    /// </summary>
    private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      // The stored note is shown with its HTML reduced to plain text.
      this.tcAftermath.Text = HTML.PlainText(ConvertEx.ToString(GetCurrentColumnValue("Aftermath")));

      // The time is shifted from UTC to local and formatted "h:mm tt", so 14:05 prints as "2:05
      // PM".
      this.tcFrom.Text = IntTimes.ToTime(IntTimes.UTC.ToLocal(GetCurrentColumnValue("TimeFrom"))).ToString("h:mm tt");
      this.tcTo.Text = IntTimes.ToTime(IntTimes.UTC.ToLocal(GetCurrentColumnValue("TimeTo"))).ToString("h:mm tt");

      // Fill the attendees table at the first row, when the filter's parameters have been given
      if (!ds.Tables.Contains("Attendees")) FillAttendees();

      // Find the attendees for this appointment
      DataRow[] drAttendees = ds.Tables["Attendees"].Select("AppointmentID = '" + GetCurrentColumnValue("ID") + "'", "Name");

      // Build the list of attendees
      string strAttendees = string.Empty;
      // Each Name is added with "\r\n" as separator, so the multiline cell lists one attendee per
      // line, users and staff sorted together by Name. An appointment with no matches gets an
      // empty cell.
      foreach (DataRow drAttendee in drAttendees) StringEx.Append(ref strAttendees, drAttendee["Name"].ToString(), "\r\n", false);

      // Set the report text to the attendees
      this.tcAttendees.Text = strAttendees;
    }
	}
}
