/*
 * Lists each employee's appointments and tasks in one derived WorkPlan table, grouped by employee
 * and date. The union puts both kinds of row under the appointment columns. The filter is
 * rewritten to refer to that table, and a BeforePrint handler fills the unbound Time column row by
 * row.
 */
namespace Evolution.Reports.Employees
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;
	using static Caltanex.DateTimeEx;

	/// <summary>
	/// Each employee's day by day plan: the appointments they attend and the tasks due, in time order.
	/// </summary>
	public class rptDailyWorkPlan : rptBaseList
	{
		private DataSet dsWorkPlan = new DataSet("dsWorkPlan");
		private XRTableCell tcTime;

		public rptDailyWorkPlan(string Where, string FriendlyWhere) : base("rptDailyWorkPlan")
		{
			InitializeComponent();
			// Outside the subquery only WorkPlan's columns are visible, so every Users.ID in the
			// filter becomes WorkPlan.UserID. A null Where throws here.
			Filter(Where.Replace("Users.ID", "WorkPlan.UserID"), null, FriendlyWhere);
		}

		public rptDailyWorkPlan(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(Where.Replace("Users.ID", "WorkPlan.UserID"), OrderBy, string.Empty);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("WorkPlan.FullName", "Employee Name");
			dictionary.Add("WorkPlan.[Date]", "Date");
			dictionary.Add("WorkPlan.Type", "Type");
			dictionary.Add("WorkPlan.Subject", "Subject");
			return dictionary;
		}

		/// <summary>
		/// Union columns take the first SELECT's names, so a task's DueDate sits under Date and its
		/// status text under Details, with a NULL TimeFrom. A task shared by two employees appears
		/// under each of them.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsWorkPlan, "WorkPlan", "SELECT * FROM (SELECT Users.ID AS UserID, Users.FullName, Appointments.[Date], Appointments.TimeFrom, 'Appointment' AS Type, Appointments.Subject, Appointments.Location AS Details FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Users ON UserStreams.UserID = Users.ID UNION ALL SELECT Users.ID, Users.FullName, Tasks.DueDate, NULL, 'Task', Tasks.Subject, CASE Tasks.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' WHEN 4 THEN 'Deferred' END FROM Tasks INNER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID INNER JOIN Users ON TaskUsers.UserID = Users.ID) AS WorkPlan ORDER BY WorkPlan.[Date], WorkPlan.TimeFrom");
			lblReportTitle.Text = "Daily Work Plan";
			this.tcTime = Column("Time", null, string.Empty, 80);
			Column("Type", "Type", string.Empty, 100);
			Column("Subject", "Subject", string.Empty, 320);
			Column("Details", "Details", string.Empty, 200);
			Group(1, "FullName", null);
			Group(0, "Date", null, "{0:dddd, MMM d, yyyy}");
			this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
			EndInit();
		}

		/// <summary>
		/// An appointment's time is stored as UTC minutes of the day and prints as a local time; a task has none.
		/// </summary>
		private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			object time = GetCurrentColumnValue("TimeFrom");
			// A task row has no TimeFrom and gets an empty cell. The cell is set on every row, so
			// one row's time never carries over to the next.
			this.tcTime.Text = time == null || time is DBNull ? string.Empty : IntTimes.ToTime(IntTimes.UTC.ToLocal(time)).ToString("h:mm tt");
		}
	}
}
