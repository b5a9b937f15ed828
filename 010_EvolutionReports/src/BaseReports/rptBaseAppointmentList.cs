/*
 * Lists appointments from one query joined through attendees, so an appointment with three
 * attendees gives three rows. The constructors build the query and columns, then qualify [Date]
 * and filter; Query() offers the filter fields. From and To have no bound field and are filled for
 * each row just before it prints.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using DevExpress.XtraReports.UI;
	using static Caltanex.DateTimeEx;

	/// <summary>
	/// Appointments of the employees who attend them: date, times, subject, location and status, grouped as the derived
	/// report asks.
	/// </summary>
	public class rptBaseAppointmentList : rptBaseList
	{
		protected DataSet dsAppointments = new DataSet("dsAppointments");
		private XRTableCell tcFrom;
		private XRTableCell tcTo;

		public rptBaseAppointmentList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere.Replace("[Date]", "Appointments.[Date]"), null, strFriendlyWhere);
		}

		public rptBaseAppointmentList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere.Replace("[Date]", "Appointments.[Date]"), strOrderBy, strFriendlyWhere);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Appointments.Subject", "Subject");
			dictionary.Add("Appointments.[Date]", "Date");
			dictionary.Add("Appointments.Location", "Location");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Users.FullName", "Attendee Name");
			return dictionary;
		}

		/// <summary>
		/// Status values 0 to 4 get names; any other value, null included, prints as Cancelled.
		/// Notes are cast to nvarchar(4000), which cuts off longer text.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsAppointments, "Appointments", "SELECT Appointments.ID, Users.FullName, Appointments.[Date], Appointments.TimeFrom, Appointments.TimeTo, Appointments.Subject, Appointments.Location, Categories.Name AS Category, CASE Appointments.Status WHEN 0 THEN 'Planned' WHEN 1 THEN 'Booked' WHEN 2 THEN 'Confirmed' WHEN 3 THEN 'Attended' WHEN 4 THEN 'No-Show' ELSE 'Cancelled' END AS Status, CAST(Appointments.Notes AS nvarchar(4000)) AS Notes FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Users ON UserStreams.UserID = Users.ID LEFT OUTER JOIN Categories ON Appointments.CategoryID = Categories.ID ORDER BY Appointments.[Date], Appointments.TimeFrom");
			Column("Date", "Date", "{0:MMM. dd/yy}", 80);
			this.tcFrom = Column("From", null, string.Empty, 60);
			this.tcTo = Column("To", null, string.Empty, 60);
			Column("Subject", "Subject", string.Empty, 200);
			Column("Location", "Location", string.Empty, 130);
			Column("Status", "Status", string.Empty, 80);
			this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
		}

		/// <summary>
		/// The times are stored as UTC minutes of the day; they print as local times.
		/// </summary>
		private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// For example, a local time of 13:30 prints as 1:30 PM.
			this.tcFrom.Text = IntTimes.ToTime(IntTimes.UTC.ToLocal(GetCurrentColumnValue("TimeFrom"))).ToString("h:mm tt");
			this.tcTo.Text = IntTimes.ToTime(IntTimes.UTC.ToLocal(GetCurrentColumnValue("TimeTo"))).ToString("h:mm tt");
		}
	}
}
