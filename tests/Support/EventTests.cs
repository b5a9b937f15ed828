/*
 * Checks that a status's event template creates a follow-up task when a record takes that status,
 * driving the program's own windows against the office fixture's database. The first test builds
 * the template through the Event Manager window, then changes a contact's status on its window.
 * The second inserts the template row directly and saves an incident with that status. Both then
 * read the new task from the database, and the template's prompt setting decides whether the
 * task's window is expected to be open.
 */
using System;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.Support
{
	/// <summary>
	/// Being in the Library collection, these tests run one at a time with the collection's other
	/// classes, not in parallel.
	/// </summary>
	[Collection("Library")]
	public class EventTests : OfficeTest
	{
		public EventTests(Office office) : base(office)
		{
		}

		[Fact]
		public void StatusTemplateMakesAFollowUpTaskWhenAContactTakesTheStatus()
		{
			// The contact starts at New, so picking Qualified later is a change of status.
			Guid fresh = Add("ContactStatuses", "Type", 0, "MemberType", 4, "Name", "New");
			Guid qualified = Add("ContactStatuses", "Type", 0, "MemberType", 4, "Name", "Qualified");
			Guid category = Add("Categories", "CategoryType", 15, "Name", "Follow-ups");
			Guid member = Add("Members", "Name", "Support Follow-up Co", "MemberType", 4, "Individual", false, "OwnerID", User.UserID, "ContactStatus", fresh);

			// The options' Event Manager button on the status Qualified, New Task.
			frmEventManager manager = Open(new frmEventManager(qualified));
			Answer<frmAddTaskTemplate>(() => Click(manager, "btnNewTask"), template =>
			{
				Type(template, "txtSubject", "Welcome call");
				Pick(template, "cboCategory", category);
				// Due-date option 7 is checked below as today plus seven days.
				Pick(template, "cboDueDate", 7);
				Get<CheckBox>(template, "chkAddContactManager").Checked = true;
				Get<CheckBox>(template, "chkPrompt").Checked = false;
				Click(template, "btnSave");
			});
			// The saved template becomes the manager's first event, typed Task.
			Assert.Equal("Task", Get<frmEventManagerds>(manager, "frmEventManagerds").Events[0]["Type"]);

			// The contact takes the status on its window.
			frmMembers members = Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), "Customer"));
			Type(members, "txtFind", "Support Follow-up Co");
			Click(members, "btnSearch");
			Pick(members, "cboStatus", qualified);
			// After Pick has set the value, the combo's Validated event is raised here, as leaving
			// the box would raise it.
			Call(Get<Control>(members, "cboStatus"), "OnValidated", EventArgs.Empty);
			Assert.Empty(messages);

			// Subject is the only key to the new task, so it must be unique in the fixture's data.
			Guid task = (Guid)Value("SELECT ID FROM Tasks WHERE Subject = 'Welcome call'");
			Assert.Equal(category, Value("SELECT CategoryID FROM Tasks WHERE ID = @p0", task));
			Assert.Equal(DateTime.Today.AddDays(7), Convert.ToDateTime(Value("SELECT DueDate FROM Tasks WHERE ID = @p0", task)));
			// The contact's manager administers it, for the contact.
			Assert.Equal(1, Convert.ToInt32(Value("SELECT Type FROM TaskUsers WHERE TaskID = @p0 AND UserID = @p1", task, User.UserID)));
			Assert.Equal(member, Value("SELECT MemberID FROM TaskMembers WHERE TaskID = @p0", task));
			// Handed out and not to be prompted, the task does not open.
			foreach (Form f in Application.OpenForms)
				Assert.IsNotType<frmAddTask>(f);
		}

		[Fact]
		public void IncidentStatusTemplateThatPromptsOpensItsTaskForTheContactsManager()
		{
			Guid member = Add("Members", "Name", "Support Escalation Co", "MemberType", 4, "Individual", false, "OwnerID", User.UserID);
			Add("MemberPersons", "MemberID", member, "Name", "Roe, Rick");
			Guid category = Add("Categories", "CategoryType", 28, "MemberType", 4, "Name", "Complaints");
			Guid escalated = Add("IncidentStatuses", "CategoryID", category, "Name", "Escalated");
			Guid taskCategory = Add("Categories", "CategoryType", 15, "Name", "Call-backs");
			// The template row is written directly, with Prompt on, unlike the first test's.
			Add("Events", "ItemID", escalated, "Type", 0, "Subject", "Call the customer back", "CategoryID", taskCategory, "AddContactManager", true, "Prompt", true);

			frmAddIncident incident = Open(new frmAddIncident(member, true));
			Type(incident, "txtDescription", "Late delivery");
			Pick(incident, "cboPriority", 2);
			Pick(incident, "cboDuration", 15);
			Pick(incident, "cboCategory", category);
			Pick(incident, "cboStatus", escalated);
			Click(incident, "btnSave");
			Assert.Empty(messages);

			Guid task = (Guid)Value("SELECT ID FROM Tasks WHERE Subject = 'Call the customer back'");
			Assert.Equal(1, Convert.ToInt32(Value("SELECT Type FROM TaskUsers WHERE TaskID = @p0 AND UserID = @p1", task, User.UserID)));
			// The template asks for the task to be opened.
			Assert.Equal(task, Get<Guid>(Opened<frmAddTask>(), "ID"));
		}
	}
}
