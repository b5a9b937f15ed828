using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using Caltanex;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Evolution.User_Controls;
using Xunit;

namespace Evolution.Tests.Support
{
	[Collection("Library")]
	public class AppointmentTests : OfficeTest
	{
		readonly Guid stream, category;
		frmAppointments book;

		/// <summary>
		/// The set-up office's Administrator's appointment book, active as the office was set up: one stream, open 9 to 5 on
		/// every day, that the day sheet shows him.
		/// </summary>
		public AppointmentTests(Office office) : base(office)
		{
			Set("Users", User.UserID, "CollabrativeDays", 7);
			Set("Users", User.UserID, "PlanningDays", 60);
			Set("Users", User.UserID, "DefaultAppointmentView", 2);
			stream = Add("UserStreams", "UserID", User.UserID, "Name", "Clinic", "DefaultStream", true);
			Add("UserViews", "UserID", User.UserID, "UserStreamViewID", stream, "Edit", true, "OrderNo", 0);
			object[] hours = { "UserStreamID", stream, "FromDate", new DateTime(2000, 1, 1) };
			foreach (string day in Enum.GetNames(typeof(DayOfWeek)))
				hours = Concat(hours, day + "From", "09:00", day + "To", "17:00", day + "LunchFrom", "12:00", day + "LunchTo", "13:00");
			Add("UserAvailability", hours);
			category = Add("Categories", "CategoryType", 7, "Name", "Consultation", "Colour", 0xFFFF);
		}

		static object[] Concat(object[] a, params object[] b)
		{
			object[] c = new object[a.Length + b.Length];
			a.CopyTo(c, 0);
			b.CopyTo(c, a.Length);
			return c;
		}

		/// <summary>
		/// The main menu's appointment book, on today.
		/// </summary>
		void OpenBook()
		{
			book = Open(new frmAppointments());
			Call(book, "frmAppointments_Enter", book, EventArgs.Empty);
		}

		/// <summary>
		/// The test's stream as the day sheet shows it today.
		/// </summary>
		StreamInfo Stream()
		{
			foreach (StreamInfo info in Get<DaySheet>(book, "dView").Days[0].Streams)
				if (stream.Equals(info.StreamID))
					return info;
			return null;
		}

		/// <summary>
		/// Books an appointment from a double click on the stream at a time, as the day sheet reports it.
		/// </summary>
		Guid Book(string time, string subject)
		{
			Call(book, "StreamDoubleClicked", book, new StreamClickedEventArgs(0, 0, MouseButtons.Left, Stream(), DateTime.Parse(time), DateTime.Today));
			frmAddAppointment appointment = Opened<frmAddAppointment>();
			Type(appointment, "txtSubject", subject);
			Pick(appointment, "cboCategory", category);
			Click(appointment, "btnSave");
			Call(book, "RefreshDisplay");
			return (Guid)Value("SELECT ID FROM Appointments WHERE Subject = @p0", subject);
		}

		/// <summary>
		/// Draws the day sheet and right-clicks it where an appointment was drawn.
		/// </summary>
		void RightClick(AppointmentInfo info)
		{
			DaySheet sheet = Get<DaySheet>(book, "dView");
			Caltanex.Panel days = Get<Caltanex.Panel>(sheet, "pnlDays");
			using (Bitmap bmp = new Bitmap(800, 1600))
			using (Graphics g = Graphics.FromImage(bmp))
				Call(sheet, "pnlDays_Paint", days, new PaintEventArgs(g, new Rectangle(0, 0, 800, 1600)));
			PointF p = new PointF(info.Location.X + info.Location.Width / 2, info.Location.Y + info.Location.Height / 2);
			Call(sheet, "pnlDays_MouseUp", days, new MouseEventArgs(MouseButtons.Right, 1, (int)p.X, (int)p.Y, 0));
		}

		/// <summary>
		/// The book enlarged keeps its view in its top left corner: its pages, which have no anchor, fill it again.
		/// </summary>
		[Fact]
		public void EnlargedBookKeepsItsViewInTheTopLeftCorner()
		{
			OpenBook();
			book.Size = new Size(book.Width + 200, book.Height + 150);
			Events();
			Assert.Equal(Get<Control>(book, "wizard").ClientRectangle, Get<Control>(book, "pnlDaySheet").Bounds);
		}

		[Fact]
		public void AppointmentBookedInAStreamIsAttendedAndGetsItsMinutes()
		{
			OpenBook();
			Guid id = Book("10:00 AM", "Check-up");
			Assert.Equal(stream, Value("SELECT UserStreamID FROM AppointmentAttendees WHERE AppointmentID = @p0", id));
			Assert.Equal(DateTimeEx.IntTimes.Local.ToUTC(600), Convert.ToInt32(Value("SELECT TimeFrom FROM AppointmentAttendees WHERE AppointmentID = @p0", id)));
			AppointmentInfo info = Stream().Appointments[0];
			Assert.Equal(id, info.ID);
			Assert.Equal("10:00 AM", info.StartTime.ToString("h:mm tt"));
			Assert.Equal("10:15 AM", info.EndTime.ToString("h:mm tt"));

			RightClick(info);
			Call(book, "mnuStatusAttended_Click", book, EventArgs.Empty);
			Assert.Equal((int)AppointmentStatuses.Attended, Convert.ToInt32(Value("SELECT Status FROM Appointments WHERE ID = @p0", id)));
			Assert.Equal(AppointmentStatuses.Attended, Stream().Appointments[0].Status);

			Call(book, "mnuAppointmentMinutes_Click", book, EventArgs.Empty);
			frmAddAppointmentMinutes minutes = Opened<frmAddAppointmentMinutes>();
			Get<Caltanex.HTMLEditor>(minutes, "htmlEditor").HTML = "<p>All well.</p>";
			Click(minutes, "btnSave");
			Assert.Empty(messages);
			Assert.Contains("All well.", (string)Value("SELECT Minutes FROM Appointments WHERE ID = @p0", id));
			Assert.Equal(User.UserID, Value("SELECT MinutesTakenByID FROM Appointments WHERE ID = @p0", id));
		}

		[Fact]
		public void WorkCentreMenuShowsTheAppointmentsListWithTheirTimes()
		{
			OpenBook();
			Guid id = Book("2:00 PM", "Check-up");
			frmMain main = Open(new frmMain());
			main.Toolbar.GetItem("mnuTaskAppointments").RaiseClick();
			Events();
			DevComponents.DotNetBar.Bar pane = main.Toolbar.Bars["dwTasks"];
			Assert.Same(Get<Caltanex.Panel>(main, "pnlAppointments"), ((DevComponents.DotNetBar.DockContainerItem)pane.Items[pane.SelectedDockTab]).Control);
			Assert.Equal("Appointments", main.Toolbar.GetItem("mnuTasks").Text);
			C1.Win.C1FlexGrid.C1FlexGrid fg = Get<C1.Win.C1FlexGrid.C1FlexGrid>(main, "fgAppointments");
			int row = fg.FindRow(id, 1, fg.Cols["ID"].Index, false);
			Assert.Equal("2:00 PM", fg.GetCellRange(row, fg.Cols["From"].Index).DataDisplay);
		}

		[Fact]
		public void BookOpenedInTheMainWindowShowsItsStreamWithTheAppointment()
		{
			frmMain main = Open(new frmMain());
			main.Toolbar.GetItem("mnuAppointmentBook").RaiseClick();
			book = Opened<frmAppointments>();
			Guid id = Book("10:00 AM", "Check-up");
			Assert.Equal(id, Stream().Appointments[0].ID);
		}

		/// <summary>
		/// The set-up office's Administrator, his view of his stream made in the Employees window (Editable left as it is),
		/// opens his book on the stream.
		/// </summary>
		[Fact]
		public void BookOfAViewMadeInEmployeesShowsItsStream()
		{
			office.Execute("DELETE FROM UserViews");
			frmEmployees employees = Open((frmEmployees)Evolution.Windows.frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Type(employees, "txtFind", "Administrator");
			Click(employees, "btnSearch");
			Tab(employees, "pnlAppointmentBookLayout");
			Click(employees, "btnUserViewsNew");
			C1.Win.C1FlexGrid.C1FlexGrid views = Get<C1.Win.C1FlexGrid.C1FlexGrid>(employees, "fgUserViews");
			views[views.Row, "UserStreamViewID"] = stream;
			Tab(employees, "pnlNotes");

			OpenBook();
			Assert.NotNull(Stream());
			Assert.Empty(messages);
		}

		[Fact]
		public void TwoAppointmentsAtOneTimeInAStreamAreBothBookedAndTheFirstTakesTheClick()
		{
			OpenBook();
			Guid first = Book("11:00 AM", "First visit");
			Guid second = Book("11:00 AM", "Second visit");
			// The book takes both; the day sheet draws them one over the other.
			AppointmentCollection booked = Stream().Appointments;
			Assert.Equal(2, booked.Count);
			RightClick(booked[1]);
			Assert.Equal(booked[0].Location, booked[1].Location);
			// A click on the place goes to the one listed first.
			Assert.Equal(booked[0].ID, Get<AppointmentInfo>(book, "curAppointmentInfo").ID);
			Assert.Equal(new HashSet<Guid> { first, second }, new HashSet<Guid> { (Guid)booked[0].ID, (Guid)booked[1].ID });
		}

		/// <summary>
		/// Deleting a whole recurring series keeps what has already occurred: its parent in the past, and a past occurrence.
		/// </summary>
		[Fact]
		public void DeletedSeriesKeepsItsPastParent()
		{
			Guid parent = Add("Appointments", "Subject", "Weekly review", "Type", 1, "Date", DateTime.Today.AddDays(-7));
			Guid past = Add("Appointments", "Subject", "Weekly review", "ParentAppointmentID", parent, "Date", DateTime.Today.AddDays(-1));
			Guid next = Add("Appointments", "Subject", "Weekly review", "ParentAppointmentID", parent, "Date", DateTime.Today.AddDays(7));
			Messages(() => clsEvolution.DeleteAppointment(next));
			Assert.Equal(new object[] { parent, past }, Sql("SELECT ID FROM Appointments WHERE Subject = 'Weekly review' ORDER BY [Date]").Rows.Cast<DataRow>().Select(r => r["ID"]));
		}
	}
}
