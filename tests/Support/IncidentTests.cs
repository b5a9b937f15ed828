using System;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Support
{
	[Collection("Library")]
	public class IncidentTests : OfficeTest
	{
		public IncidentTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The first priority, Low, whose key is the box's null value, picked with the mouse in the list of a new incident
		/// once the blank box has been tabbed through, is shown.
		/// </summary>
		[Fact]
		public void LowPriorityPickedFirstIsShown()
		{
			Guid member = Add("Members", "Name", "Support Repairs Co", "MemberType", 4, "Individual", false);
			frmAddIncident incident = Open(new frmAddIncident(member, true));
			Caltanex.ComboBoxEx priority = Get<Caltanex.ComboBoxEx>(incident, "cboPriority");
			// Tabbing through the box validates it blank.
			Call(priority, "OnValidating", new System.ComponentModel.CancelEventArgs());
			priority.ShowDropDown();
			ListBox list = Get<ListBox>(Get<Form>(priority, "pDropDown"), "lst");
			list.SelectedIndex = 0;
			Call(list, "OnClick", EventArgs.Empty);
			Assert.Equal("Low", priority.Text);
		}

		[Fact]
		public void IncidentOpenedForACustomerGetsATaskAndIsClosed()
		{
			Guid member = Add("Members", "Name", "Support Repairs Co", "MemberType", 4, "Individual", false);
			Add("MemberPersons", "MemberID", member, "Name", "Doe, Jane");
			// Customers' incident categories are of type 24 + 4.
			Guid category = Add("Categories", "CategoryType", 28, "MemberType", 4, "Name", "Breakdowns");
			Guid open = Add("IncidentStatuses", "CategoryID", category, "Name", "Open", "isDefault", true);
			Guid closed = Add("IncidentStatuses", "CategoryID", category, "Name", "Closed", "CompletesIncident", true);
			Guid taskCategory = Add("Categories", "CategoryType", 15, "Name", "Repairs");

			// The customer's support tab, New.
			frmAddIncident incident = Open(new frmAddIncident(member, true));
			Type(incident, "txtDescription", "Printer jams");
			Pick(incident, "cboPriority", 1);
			Pick(incident, "cboDuration", 15);
			Pick(incident, "cboCategory", category);
			Assert.Equal(open, Get<Caltanex.ComboBoxEx>(incident, "cboStatus").Value);
			Answer<frmAddTask>(() => Click(incident, "btnTaskNew"), task =>
			{
				Type(task, "txtSubject", "Replace the roller");
				Pick(task, "cboCategory", taskCategory);
				Pick(task, "cboStatus", (byte)3);
				Click(task, "btnSave");
			});
			Guid id = Get<Guid>(incident, "ID");
			Assert.Equal("Replace the roller", Value("SELECT Subject FROM Tasks WHERE ProjectID = @p0", id));
			// The tab shows how far its tasks are done.
			Assert.Equal("Tasks " + 1.0.ToString("p") + " Complete", Get<Caltanex.Panel>(incident, "pnlTasks").Text);

			// Closing: the status that completes the incident ticks Complete.
			Pick(incident, "cboStatus", closed);
			Click(incident, "btnSave");
			Assert.Empty(messages);
			Assert.True(Convert.ToBoolean(Value("SELECT Complete FROM MemberContacts WHERE ID = @p0", id)));
			Assert.Equal(closed, Value("SELECT IncidentStatus FROM MemberContacts WHERE ID = @p0", id));
		}
	}
}
