/*
 * Drives the Outlook sync wizard twice against the local Outlook profile through COM interop.
 * Before the first run, rows for a customer with one person, a task assigned to the user and an
 * appointment on the user's default stream are inserted, and the user's push settings are switched
 * on. Each pushed item is then looked up in Outlook's default folders by the ID it is tagged with.
 * The contact's e-mail is then changed and saved inside Outlook, contact import is turned on, and
 * a second run must write the new address back into MemberPersons.
 */
using System;
using Evolution.Tests.Library;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Evolution.Tests.Options
{
	[Collection("Library")]
	public class OutlookTests : OfficeTest
	{
		public OutlookTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// Searches one default folder of the current profile for an item whose named field equals
		/// the GUID's text. Items.Find returns null when nothing matches, so the cast at the call
		/// site gives null and the next assert throws on it.
		/// </summary>
		static object Find(Outlook.OlDefaultFolders folder, string field, Guid id)
		{
			return new Outlook.ApplicationClass().GetNamespace("MAPI").GetDefaultFolder(folder).Items.Find("[" + field + "] = \"" + id + "\"");
		}

		/// <summary>
		/// The Outlook sync wizard, for a user who pushes contacts, tasks and appointments, puts a contact person, a task
		/// of theirs and an appointment on their stream into Outlook, where they are found by their IDs; an address that
		/// the contact is then given in Outlook comes back with the user's next sync, who also imports contacts.
		/// </summary>
		[Fact]
		public void ContactsTasksAndAppointmentsArePushedToOutlookAndReadBack()
		{
			Guid member = Guid.NewGuid(), person = Guid.NewGuid(), task = Guid.NewGuid(), appointment = Guid.NewGuid(), stream = Guid.NewGuid();
			Guid taskCategory = Guid.NewGuid(), appointmentCategory = Guid.NewGuid();
			// The wizard reads these settings: contact push set to the value 4, and task and
			// appointment push on. Contact import stays off until just before the second run.
			Sql("UPDATE Users SET OutlookContactPushType = 4, OutlookTaskPush = 1, OutlookAppointmentsPush = 1 WHERE ID = @p0", User.UserID);
			Sql("INSERT INTO Members (ID, Name, MemberType, ModifiedByID) VALUES (@p0, 'Harbour Supply', 4, @p2); " +
				"INSERT INTO MemberPersons (ID, MemberID, Name, Email, ModifiedByID) VALUES (@p1, @p0, 'Ann Harbour', 'ann@harbour.example', @p2)", member, person, User.UserID);
			Sql("INSERT INTO Categories (ID, Name, CategoryType, ModifiedByID) VALUES (@p0, 'Calls', 15, @p2); INSERT INTO Categories (ID, Name, CategoryType, ModifiedByID) VALUES (@p1, 'Visits', 7, @p2)", taskCategory, appointmentCategory, User.UserID);
			Sql("INSERT INTO Tasks (ID, Subject, CategoryID, Status, Priority, PercentComplete, StartDate, ModifiedByID) VALUES (@p0, 'Call Ann', @p1, 1, 2, 10, @p3, @p2); " +
				"INSERT INTO TaskUsers (TaskID, UserID, Type, ModifiedByID) VALUES (@p0, @p2, 1, @p2)", task, taskCategory, User.UserID, DateTime.Today);
			// The appointment reaches the user only through an attendee row on the user's default
			// stream. The same TimeFrom and TimeTo values, 600 and 660, are stored on both the
			// appointment and the attendee.
			Sql("INSERT INTO UserStreams (ID, UserID, Name, DefaultStream, ModifiedByID) VALUES (@p0, @p1, '', 1, @p1); " +
				"INSERT INTO Appointments (ID, Subject, Location, CategoryID, [Date], DateTo, TimeFrom, TimeTo, Status, ModifiedByID) VALUES (@p2, 'Visit the harbour', 'Dock 4', @p3, @p4, @p4, 600, 660, 1, @p1); " +
				"INSERT INTO AppointmentAttendees (AppointmentID, UserStreamID, TimeFrom, TimeTo, ModifiedByID) VALUES (@p2, @p0, 600, 660, @p1)", stream, User.UserID, appointment, appointmentCategory, DateTime.Today);

			using (frmWizardSyncToOutlook frm = Open(new frmWizardSyncToOutlook()))
			{
				Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
				// A single Next from the first page must run the sync and land on the completion
				// page.
				Call(wizard, "OnNextClick");
				Assert.Equal("pnlComplete", wizard.SelectedPage.Name);
			}

			// The contact is matched on CustomerID by the person's ID, not by the member's ID.
			Outlook.ContactItem contact = (Outlook.ContactItem)Find(Outlook.OlDefaultFolders.olFolderContacts, "CustomerID", person);
			Assert.Equal("Ann Harbour", contact.FullName);
			Assert.Equal("ann@harbour.example", contact.Email1Address);
			// The task is matched on CardData and, further down, the appointment on Resources,
			// with the task's and appointment's own IDs.
			Outlook.TaskItem outlookTask = (Outlook.TaskItem)Find(Outlook.OlDefaultFolders.olFolderTasks, "CardData", task);
			Assert.Equal("Call Ann", outlookTask.Subject);
			Assert.Equal("Calls", outlookTask.Categories);
			// The task was stored with Priority 2, and Outlook must show it as high importance.
			// Its category name comes across as the task's Categories text.
			Assert.Equal(Outlook.OlImportance.olImportanceHigh, outlookTask.Importance);
			Outlook.AppointmentItem outlookAppointment = (Outlook.AppointmentItem)Find(Outlook.OlDefaultFolders.olFolderCalendar, "Resources", appointment);
			Assert.Equal("Visit the harbour", outlookAppointment.Subject);
			Assert.Equal("Dock 4", outlookAppointment.Location);

			// The edit is saved in Outlook only; the database still holds the old address until
			// the second run.
			contact.Email1Address = "ann@harbour-supply.example";
			contact.Save();
			Sql("UPDATE Users SET OutlookContactImport = 1 WHERE ID = @p0", User.UserID);
			using (frmWizardSyncToOutlook frm = Open(new frmWizardSyncToOutlook()))
			{
				Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
				// The reset box is unticked before the second run, which must then read the
				// contact's edited address back.
				Get<Caltanex.CheckBoxXP>(frm, "chkReset").Checked = false;
				Call(wizard, "OnNextClick");
				Assert.Equal("pnlComplete", wizard.SelectedPage.Name);
			}
			Assert.Equal("ann@harbour-supply.example", Sql("SELECT Email FROM MemberPersons WHERE ID = @p0", person).Rows[0][0]);
		}
	}
}
