using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.Support
{
	[Collection("Library")]
	public class TaskTests : OfficeTest
	{
		public TaskTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// A task saved without a subject is refused, and the error mark beside the Subject shows.
		/// </summary>
		[Fact]
		public void TaskWithoutSubjectIsRefusedWithAVisibleMark()
		{
			frmAddTask task = Open(new frmAddTask());
			Assert.False((bool)Call(task, "ValidateRecord"));
			ErrorProvider errors = Get<ErrorProvider>(task, "errorProvider");
			Assert.Equal("You must enter a valid Subject.", errors.GetError(Get<Control>(task, "txtSubject")));
			using (System.Drawing.Bitmap mark = errors.Icon.ToBitmap())
				Assert.Contains(Enumerable.Range(0, mark.Width * mark.Height), i => mark.GetPixel(i % mark.Width, i / mark.Width).A > 0);
		}

		[Fact]
		public void TaskAddedAndCompletedShowsInTheMainWindowsList()
		{
			Guid category = Add("Categories", "CategoryType", 15, "Name", "Calls");
			// The main window's new task button.
			frmAddTask task = Open(new frmAddTask());
			Type(task, "txtSubject", "Call the supplier");
			Pick(task, "cboCategory", category);
			Click(task, "btnSave");
			Assert.Empty(messages);
			Guid id = (Guid)Value("SELECT ID FROM Tasks WHERE Subject = 'Call the supplier'");
			Assert.Equal(1, Convert.ToInt32(Value("SELECT Type FROM TaskUsers WHERE TaskID = @p0 AND UserID = @p1", id, User.UserID)));

			// The main window's edit button opens it again; complete is status 3.
			task = Open((frmAddTask)frmBaseForm.CreateInstance(typeof(frmAddTask), id));
			Pick(task, "cboStatus", (byte)3);
			Click(task, "btnSave");
			Assert.Equal(100, Convert.ToInt32(Value("SELECT PercentComplete FROM Tasks WHERE ID = @p0", id)));
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Value("SELECT CompletedOn FROM Tasks WHERE ID = @p0", id)));

			// The main window's task list, filtered on the completed tasks (9).
			frmMain main = Open(new frmMain());
			Get<Caltanex.ComboBoxEx>(main, "cboTaskFilter").Value = 9;
			Call(main, "DisplayTasks");
			C1FlexGrid fg = Get<C1FlexGrid>(main, "fgTasks");
			int row = fg.FindRow(id, 1, fg.Cols["ID"].Index, false);
			Assert.True(row > 0);
			Assert.Equal("Call the supplier", fg[row, "Subject"]);
			Assert.Equal("100%", fg[row, "PercentComplete"]);
		}

		/// <summary>
		/// The last due reminder dismissed leaves the Reminders bar, and the bar hides.
		/// </summary>
		[Fact]
		public void LastReminderDismissedLeavesTheBarAndHidesIt()
		{
			Guid task = Add("Tasks", "Subject", "Renew the lease");
			Add("Reminders", "ItemID", task, "TableName", "Tasks", "UserID", User.UserID, "Reminder", DateTime.UtcNow.AddHours(-1));
			frmMain main = Open(new frmMain());
			Call(main, "DisplayReminders");
			C1FlexGrid fg = Get<C1FlexGrid>(main, "fgReminders");
			Assert.True(main.Toolbar.Bars["dwReminders"].Visible);
			Click(main, "btnReminderDismiss");
			Assert.Equal(1, fg.Rows.Count);
			Assert.False(main.Toolbar.Bars["dwReminders"].Visible);
		}

		/// <summary>
		/// An afternoon reminder saved under a culture with no AM/PM designators is stored at that time, set and then
		/// changed.
		/// </summary>
		[Fact]
		public void AfternoonReminderIsStoredAtItsTimeUnderACultureWithoutAmPm()
		{
			Guid task = Add("Tasks", "Subject", "Call back after lunch");
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Globalization.CultureInfo noAmPm = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
			noAmPm.DateTimeFormat.AMDesignator = noAmPm.DateTimeFormat.PMDesignator = "";
			System.Threading.Thread.CurrentThread.CurrentCulture = noAmPm;
			try
			{
				foreach (DateTime reminder in new[] { new DateTime(2030, 5, 6, 14, 5, 0, DateTimeKind.Utc), new DateTime(2030, 5, 6, 15, 30, 0, DateTimeKind.Utc) })
				{
					User.SaveReminder("Tasks", task, reminder);
					Assert.Equal(reminder, Convert.ToDateTime(Value("SELECT Reminder FROM Reminders WHERE ItemID = @p0 AND UserID = @p1", task, User.UserID)));
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>
		/// A quick task typed on the main window's list starts today, kept as a date like every other (the main window
		/// writes today's date as text); one given up with Escape before it is dropped and doesn't stop it.
		/// </summary>
		[Fact]
		public void QuickTaskAfterAnEscapedOneIsSavedStartingToday()
		{
			Set("Users", User.UserID, "DefaultTaskCategoryID", Add("Categories", "CategoryType", 15, "Name", "Calls"));
			frmMain main = Open(new frmMain());
			Call(main, "DisplayTasks");
			C1FlexGrid fg = Get<C1FlexGrid>(main, "fgTasks");
			fg.Select(1, fg.Cols["Subject"].Index);
			Call(fg, "OnKeyDown", new KeyEventArgs(Keys.F2));
			fg.Editor.Text = "Never mind";
			Call(fg.Editor, "OnKeyDown", new KeyEventArgs(Keys.Escape));
			Assert.Equal("<Type Here to Enter Quick Task>", fg[1, "Subject"]);
			Edit(fg, 1, "Subject", "Call the bank");
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM Tasks WHERE Subject = 'Call the bank' AND StartDate = @p0", DateTime.Today)));
		}

		/// <summary>
		/// The Today page of the user's profile, whose template holds the date and the tasks, with a task of the user's due
		/// today.
		/// </summary>
		frmToday Today()
		{
			Guid task = Add("Tasks", "Subject", "Ring Acme about renewal", "CategoryID", Add("Categories", "CategoryType", 15, "Name", "Calls"), "DueDate", DateTime.Today);
			Add("TaskUsers", "TaskID", task, "UserID", User.UserID, "Type", 1);
			User.ProfileID = Add("Profiles", "Name", "Desk", "TodayTemplate", "<BODY>&lt;DATE&gt; &lt;TASKS&gt;</BODY>");
			try { return Open(new frmToday(User.UserID)); }
			finally { User.ProfileID = Guid.Empty; }
		}

		/// <summary>
		/// A contacts tag with no filter of its own lists the contacts.
		/// </summary>
		[Fact]
		public void TodayContactsTagWithoutFilterListsTheContacts()
		{
			Guid status = Add("ContactStatuses", "Name", "Prospect", "MemberType", 4);
			Add("Members", "Name", "Zenith Supply", "MemberType", 4, "Individual", false, "ContactStatus", status);
			User.ProfileID = Add("Profiles", "Name", "Desk", "TodayTemplate", "<BODY>&lt;CONTACTS&gt;</BODY>");
			try { Assert.Contains("Zenith Supply", Get<Caltanex.HTMLEditor>(Open(new frmToday(User.UserID)), "html").Text); }
			finally { User.ProfileID = Guid.Empty; }
		}

		/// <summary>
		/// Each tag of the Today template shows its part: the tasks follow the date.
		/// </summary>
		[Fact]
		public void TodayPageShowsEveryPartOfItsTemplate()
		{
			string text = Get<Caltanex.HTMLEditor>(Today(), "html").Text;
			Assert.StartsWith(DateTime.Today.ToString("dddd MMMM d, yyyy"), text);
			Assert.Contains("Ring Acme about renewal", text);
		}

		/// <summary>
		/// A click on a task's subject on the Today page opens the task; the cells of its row stand apart.
		/// </summary>
		[Fact]
		public void TaskClickedOnTheTodayPageOpens()
		{
			TextBox view = Get<TextBox>(Get<Caltanex.HTMLEditor>(Today(), "html"), "txtView");
			Assert.Contains("Ring Acme about renewal\t" + DateTime.Today.ToString("MMM/d/yy"), view.Text);
			System.Drawing.Point at = view.GetPositionFromCharIndex(view.Text.IndexOf("Acme"));
			Call(view, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0));
			Assert.Equal("Ring Acme about renewal", Get<Control>(Opened<frmAddTask>(), "txtSubject").Text);
		}
	}
}
