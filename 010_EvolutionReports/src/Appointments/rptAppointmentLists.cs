/*
 * Three appointment lists built on rptBaseAppointmentList. Each constructor lets the base set the
 * query, standard columns and filter. Layout then sets the title, appends its own columns, adds
 * groups and calls EndInit last.
 */
namespace Evolution.Reports.Appointments
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// Each employee's appointments with their category and status.
	/// </summary>
	public class rptActivityReport : rptBaseAppointmentList
	{
		/// <summary>
		/// Layout runs after the base constructor, which has already built the columns it appends
		/// to.
		/// </summary>
		public rptActivityReport(string Where, string FriendlyWhere) : base("rptActivityReport", Where, FriendlyWhere)
		{
			Layout();
		}

		/// <summary>
		/// This overload takes no friendly text and passes string.Empty in its place.
		/// </summary>
		public rptActivityReport(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID, Where, OrderBy, string.Empty)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Activity Report";
			Column("Category", "Category", string.Empty, 90);
			Group(0, "FullName", "{0} appointments");
			EndInit();
		}
	}

	/// <summary>
	/// Each employee's appointments, day by day.
	/// </summary>
	public class rptAppointmentItinerarySummary : rptBaseAppointmentList
	{
		public rptAppointmentItinerarySummary(string Where, string FriendlyWhere) : base("rptAppointmentItinerarySummary", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptAppointmentItinerarySummary(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Itinerary Summary";
			// FullName at level 1 and Date at level 0 put each employee's days under that
			// employee, and the date header prints in the long day format.
			Group(1, "FullName", null);
			Group(0, "Date", null, "{0:dddd, MMM d, yyyy}");
			EndInit();
		}
	}

	/// <summary>
	/// Each employee's appointments, day by day, with their category and notes.
	/// </summary>
	public class rptAppointmentItineraryDetailed : rptBaseAppointmentList
	{
		public rptAppointmentItineraryDetailed(string Where, string FriendlyWhere) : base("rptAppointmentItineraryDetailed", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptAppointmentItineraryDetailed(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Itinerary Detailed";
			Column("Category", "Category", string.Empty, 90);
			// NewLine starts a second detail line, so Notes sits under the row at nearly full
			// width.
			NewLine();
			Column("Notes", "Notes", string.Empty, 700);
			Group(1, "FullName", null);
			Group(0, "Date", null, "{0:dddd, MMM d, yyyy}");
			EndInit();
		}
	}
}
