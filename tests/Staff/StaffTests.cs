using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.Staff
{
	[Collection("Library")]
	public class StaffTests : OfficeTest
	{
		// The program reads its templates from Defaults.xml beside it: here beside the test host.
		readonly string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
		readonly bool hadDefaults;

		public StaffTests(Office office) : base(office)
		{
			hadDefaults = File.Exists(defaults);
			File.Copy(Path.Combine(Database.Root, "005_Evolution/src/Defaults.xml"), defaults, true);
		}

		public override void Dispose()
		{
			if (!hadDefaults)
				File.Delete(defaults);
			base.Dispose();
		}

		/// <summary>
		/// The main menu's Employees window: a new employee with a login, a password, a policy and the office's
		/// division, saved when the window closes.
		/// </summary>
		[Fact]
		public void EmployeeAddedWithLoginAndPolicy()
		{
			Guid policy = Guid.NewGuid();
			office.Execute("INSERT INTO UserTypes (ID, Name, ModifiedByID) VALUES (@p0, 'Sales', @p1)", policy, User.UserID);

			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Smith, Jane");
			Tab(frm, "pnlSecurity");
			Get<Caltanex.ComboBoxEx>(frm, "cboUserType").Value = policy;
			Click(frm, "btnDivisionNew");
			C1FlexGrid fgDivisions = Get<C1FlexGrid>(frm, "fgDivisions");
			fgDivisions[fgDivisions.Row, "CompanyDivisionID"] = User.CompanyDivisionID;
			Type(frm, "txtLogin", "jsmith");
			Type(frm, "txtPassword", "secret");
			frm.Close();

			Guid id = (Guid)Value("SELECT ID FROM Users WHERE FullName = 'Smith, Jane'");
			Assert.Equal("jsmith", Value("SELECT UserName FROM Users WHERE ID = @p0", id));
			Assert.Equal("secret", Value("SELECT Password FROM Users WHERE ID = @p0", id));
			Assert.Equal(policy, Value("SELECT UserTypeID FROM Users WHERE ID = @p0", id));
			Assert.Equal(User.CompanyDivisionID, Value("SELECT CompanyDivisionID FROM CompanyDivisionUsers WHERE UserID = @p0", id));
			Assert.Empty(messages);
		}

		/// <summary>
		/// An employee's policy picked from its list with the mouse, the only change, is saved when the tab is left.
		/// </summary>
		[Fact]
		public void PolicyPickedFromTheListIsSaved()
		{
			Guid policy = Add("UserTypes", "Name", "Sales"), employee = Add("Users", "FullName", "Brown, Sam", "ActivationDate", DateTime.Today);
			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Click(frm, "btnSearch");
			C1FlexGrid list = Get<C1FlexGrid>(frm, "fgList");
			for (int row = 1; row < list.Rows.Count; row++)
				if (employee.Equals(list[row, "ID"]))
					list.Select(row, 1);
			Tab(frm, "pnlSecurity");

			Get<Caltanex.ComboBoxEx>(frm, "cboUserType").ShowDropDown();
			Form drop = Application.OpenForms.OfType<Caltanex.Forms.frmDropDownList>().Single(f => f.Visible);
			ListBox lst = Get<ListBox>(drop, "lst");
			lst.SelectedItem = lst.Items.Cast<Caltanex.ComboItem>().Single(i => policy.Equals(i.Key));
			Call(drop, "lst_Click", lst, EventArgs.Empty);
			Events();
			Tab(frm, "pnlContact");
			Assert.Equal(policy, Value("SELECT UserTypeID FROM Users WHERE ID = @p0", employee));
		}

		/// <summary>
		/// A dialog's first edit (a new personnel file note's) shows its Save button within the dialog, where it can be
		/// clicked.
		/// </summary>
		[Fact]
		public void DialogShowsSaveWithinItselfOnItsFirstEdit()
		{
			frmAddPersonnelFile note = Open(new frmAddPersonnelFile(User.UserID, true));
			Call(note, "Change");
			Events();
			Caltanex.HiButton save = Get<Caltanex.HiButton>(note, "btnSave");
			Assert.Equal(note.PointToScreen(save.Location), save.PointToScreen(System.Drawing.Point.Empty));
		}

		/// <summary>
		/// The main menu's Security Policies window: a policy made from the first template of Defaults.xml, one
		/// permission granted and one taken away on its Employees page; an employee under it gets what was saved.
		/// </summary>
		[Fact]
		public void PolicyFromTemplateLimitsEmployee()
		{
			frmSecurity frm = Open((frmSecurity)frmBaseForm.CreateInstance(typeof(frmSecurity)));
			ContextMenu menu = Get<ContextMenu>(frm, "contextMenu");
			Assert.True(menu.MenuItems.Count > 2, "Defaults.xml holds no security policy template");
			MenuItem template = menu.MenuItems[2];
			template.PerformClick();
			C1FlexGrid list = Get<C1FlexGrid>(frm, "fgList");
			Assert.Equal(template.Text, list[list.Row, "Name"]);
			Guid policy = (Guid)list[list.Row, "ID"];
			// A setting the template gives, as Defaults.xml has it.
			XmlDocument xml = new XmlDocument();
			xml.Load(defaults);
			XmlElement setting = (XmlElement)xml.SelectSingleNode("/Defaults/SecurityPolicies/SecurityPolicy[@value='" + template.Text + "']/*");

			Tab(frm, "pnlEmployees");
			DevExpress.XtraVerticalGrid.VGridControl grid = Get<DevExpress.XtraVerticalGrid.VGridControl>(frm, "vgEmployees");
			Call(frm, "vg_CellValueChanged", grid, new CellValueChangedEventArgs(Row(grid.Rows, "EmployeeAllowAdd"), true, 0));
			Call(frm, "vg_CellValueChanged", grid, new CellValueChangedEventArgs(Row(grid.Rows, "EmployeeAllowDelete"), false, 0));
			frm.Close();

			Guid employee = Guid.NewGuid();
			office.Execute("INSERT INTO Users (ID, FullName, UserName, UserTypeID, CollabrativeDays, PlanningDays, ModifiedByID) VALUES (@p0, 'Brown, Ann', 'abrown', @p1, 7, 60, @p2)",
				employee, policy, User.UserID);
			office.SignIn(employee);
			Assert.True(Common.ReturnSecurityPermission("EmployeeAllowAdd"));
			Assert.False(Common.ReturnSecurityPermission("EmployeeAllowDelete"));
			if (setting.Name != "EmployeeAllowAdd" && setting.Name != "EmployeeAllowDelete")
				Assert.Equal(Convert.ToByte(setting.GetAttribute("value")), Common.ReturnSecuritySetting(setting.Name));
			// The Employees window as she opens it, on her own record (the row picked).
			frmEmployees employees = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Call(employees, "GetData");
			Assert.True(Get<Caltanex.HiButton>(employees, "btnNew").Enabled);
			Assert.False(Get<Caltanex.HiButton>(employees, "btnDelete").Enabled);
			Assert.Empty(messages);
		}

		static BaseRow Row(VGridRows rows, string field)
		{
			foreach (BaseRow r in rows)
			{
				if (r.Properties.FieldName == field)
					return r;
				BaseRow child = Row(r.ChildRows, field);
				if (child != null)
					return child;
			}
			return null;
		}

		/// <summary>
		/// A customer's Documents tab: a file imported through frmAddDocument is listed and comes back as it was.
		/// </summary>
		[Fact]
		public void DocumentAttachedToContactIsReadBack()
		{
			Guid category = Guid.NewGuid();
			office.Execute("INSERT INTO Categories (ID, Name, CategoryType, ModifiedByID) VALUES (@p0, 'Contracts', 14, @p1)", category, User.UserID);
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "contract.txt"), "Terms of the supply contract");

			frmMembers frm = Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), "Customer"));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Baker Supplies");
			Tab(frm, "pnlDocuments");
			Documents docs = Get<Documents>(frm, "Documents");
			Answer<frmAddDocument>(() => Click(docs, "btnNew"), add =>
			{
				Get<RadioButton>(add, "optDocExisting").Checked = true;
				// The file as the program names it, a Windows path (MONO_IOMAP maps it).
				Get<Control>(add, "txtExistingDocument").Text = dir.Replace('/', '\\') + "\\contract.txt";
				Get<Caltanex.ComboBoxEx>(add, "cboCategory").Value = category;
				Call(add, "Change");
				Get<Caltanex.HiButton>(add, "btnSave").RaiseClick();
			});

			C1FlexGrid fg = Get<C1FlexGrid>(docs, "fg");
			Assert.Equal("contract.txt", fg[fg.Rows.Count - 1, "FileName"]);
			Guid document = (Guid)Value("SELECT Documents.ID FROM Documents INNER JOIN Members ON Members.ID = Documents.ItemID WHERE Members.Name = 'Baker Supplies'");
			string copy = Path.Combine(dir, "copy.txt");
			DocumentManagement.SaveDocumentToFS(document, copy, DocumentLocations.Database);
			Assert.Equal("Terms of the supply contract", File.ReadAllText(copy));
			Directory.Delete(dir, true);
			Assert.Empty(messages);
		}

		/// <summary>
		/// An employee's Personnel File tab: a note written in the personnel file dialog is listed, and opens again from
		/// the list with its author.
		/// </summary>
		[Fact]
		public void PersonnelFileNoteIsListedAndOpensAgain()
		{
			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Green, Pat");
			Tab(frm, "pnlPersonnelFile");
			Click(frm, "btnPersonnelFileNew");
			frmAddPersonnelFile note = Opened<frmAddPersonnelFile>();
			// Typed into the editor as a user types.
			Get<TextBox>(Get<Caltanex.HTMLEditor>(note, "htmlEditor"), "txtView").Text = "Late three times in March";
			Click(note, "btnSave");
			Assert.False(note.Visible);

			// The tab shown again lists it.
			Tab(frm, "pnlNotes");
			Tab(frm, "pnlPersonnelFile");
			C1FlexGrid files = Get<C1FlexGrid>(frm, "fgPersonnelFile");
			Assert.Equal(2, files.Rows.Count);
			Assert.Equal("Late three times in March", files[1, "Note"]);
			files.Select(1, 1);
			Click(frm, "btnPersonnelFileEdit");
			frmAddPersonnelFile again = Opened<frmAddPersonnelFile>();
			Assert.Equal("Late three times in March", Get<Caltanex.HTMLEditor>(again, "htmlEditor").Text);
			Assert.Equal(User.UserID, Get<Caltanex.ComboBoxEx>(again, "cboOwner").Value);
			Assert.Equal(DateTime.Today, Value("SELECT [Date] FROM UserPersonnelFiles INNER JOIN Users ON Users.ID = UserPersonnelFiles.UserID WHERE Users.FullName = 'Green, Pat'"));
			Assert.Empty(messages);
		}

		/// <summary>
		/// A stream's Availability button: a new schedule from today with Monday's hours and lunch, saved as the times
		/// picked.
		/// </summary>
		[Fact]
		public void StreamAvailabilityIsSaved()
		{
			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Grey, Max");
			Tab(frm, "pnlAvailabilityStreams");
			Click(frm, "btnStreamNew");
			C1FlexGrid fgStreams = Get<C1FlexGrid>(frm, "fgStreams");
			fgStreams[fgStreams.Row, "Name"] = "Visits";
			Click(frm, "btnStreamAvailability");
			frmEmployeeAvailability availability = Opened<frmEmployeeAvailability>();
			Click(availability, "btnNew");
			// The times as the lists show them; kept as their keys.
			Func<string, object> time = text => Get<Caltanex.ComboBoxEx>(availability, "ttMondayFrom").Items.Cast<Caltanex.ComboItem>().First(i => i.Value == text).Key;
			Pick(availability, "ttMondayFrom", time("9:00 AM"));
			Pick(availability, "ttMondayTo", time("5:00 PM"));
			Pick(availability, "ttMondayLunchFrom", time("12:00 PM"));
			Pick(availability, "ttMondayLunchTo", time("1:00 PM"));
			Click(availability, "btnSave");
			Assert.False(availability.Visible);

			DataTable saved = Sql("SELECT UserAvailability.* FROM UserAvailability INNER JOIN UserStreams ON UserStreams.ID = UserAvailability.UserStreamID WHERE UserStreams.Name = 'Visits'");
			Assert.Equal(1, saved.Rows.Count);
			Assert.Equal(DateTime.Today, saved.Rows[0]["FromDate"]);
			Assert.Equal(time("9:00 AM"), saved.Rows[0]["MondayFrom"]);
			Assert.Equal(time("5:00 PM"), saved.Rows[0]["MondayTo"]);
			Assert.Equal(time("12:00 PM"), saved.Rows[0]["MondayLunchFrom"]);
			Assert.Equal(time("1:00 PM"), saved.Rows[0]["MondayLunchTo"]);
			Assert.Empty(messages);
		}

		/// <summary>
		/// The main menu's Profiles window: a profile that makes its users BDC reps; a contact that such a user adds
		/// gets him as its BDC rep, not as its owner.
		/// </summary>
		[Fact]
		public void ProfileMakesItsUsersBDCReps()
		{
			frmProfiles frm = Open((frmProfiles)frmBaseForm.CreateInstance(typeof(frmProfiles)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Reception");
			Tab(frm, "pnlDefaults");
			Get<RadioButton>(frm, "rBDCRep").PerformClick();
			frm.Close();
			Guid profile = (Guid)Value("SELECT ID FROM Profiles WHERE Name = 'Reception'");
			Assert.Equal(1, Value("SELECT ContactOwnerType FROM Profiles WHERE ID = @p0", profile));

			User.ProfileID = profile;
			try
			{
				frmMembers contacts = Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), "Customer"));
				Click(contacts, "btnNew");
				Type(contacts, "txtName", "Front Desk Co");
				Tab(contacts, "pnlNotes");
			}
			finally
			{
				User.ProfileID = Guid.Empty;
			}
			Assert.Equal(User.UserID, Value("SELECT BDCRepID FROM Members WHERE Name = 'Front Desk Co'"));
			Assert.Equal(DBNull.Value, Value("SELECT OwnerID FROM Members WHERE Name = 'Front Desk Co'"));
			Assert.Empty(messages);
		}

		/// <summary>
		/// A Today template typed in the Profiles window's Design view: its tags work as they do written in the Source tab,
		/// so the Today page lists the customers and a link with the text given.
		/// </summary>
		[Fact]
		public void TodayTemplateTypedInDesignViewShowsCustomersAndNewLink()
		{
			Add("Members", "Name", "Harbour Foods", "MemberType", 4, "Individual", false, "ContactStatus", Add("ContactStatuses", "Type", 0, "MemberType", 4, "Name", "New"));
			frmProfiles frm = Open((frmProfiles)frmBaseForm.CreateInstance(typeof(frmProfiles)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Sales");
			Tab(frm, "pnlLayout");
			Get<TextBox>(Get<Caltanex.HTMLEditor>(Get<Control>(frm, "htmlTemplate"), "html"), "txtView").Text = "<CONTACTS ContactType=\"Customer\">\n<NEWCUSTOMER Text=\"New Customer\">";
			frm.Close();
			User.ProfileID = (Guid)Value("SELECT ID FROM Profiles WHERE Name = 'Sales'");
			try
			{
				string text = Get<Caltanex.HTMLEditor>(Open(new frmToday(User.UserID)), "html").Text;
				Assert.Contains("Harbour Foods", text);
				Assert.EndsWith("\r\nNew Customer", text);
			}
			finally
			{
				User.ProfileID = Guid.Empty;
			}
		}

		/// <summary>
		/// The Profiles window with no profile in it (the set-up office has none) closes, as Ctrl+F4 closes it; closing
		/// checks its name.
		/// </summary>
		[Fact]
		public void EmptyProfilesWindowCloses()
		{
			frmProfiles frm = Open((frmProfiles)frmBaseForm.CreateInstance(typeof(frmProfiles)));
			frm.Close();
			Events();
			Assert.True(frm.IsDisposed);
		}

		/// <summary>
		/// A record saved once (a new stream) and then saved again with another change: the stream is not written twice.
		/// </summary>
		[Fact]
		public void EmployeeSavedTwiceKeepsItsStream()
		{
			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "White, Sam");
			Tab(frm, "pnlAvailabilityStreams");
			Click(frm, "btnStreamNew");
			C1FlexGrid fgStreams = Get<C1FlexGrid>(frm, "fgStreams");
			fgStreams[fgStreams.Row, "Name"] = "Calls";
			Tab(frm, "pnlNotes");
			Type(frm, "txtName", "White, Samuel");
			Tab(frm, "pnlDetails");

			Assert.Empty(messages);
			Assert.Equal(1, Value("SELECT COUNT(*) FROM UserStreams INNER JOIN Users ON Users.ID = UserStreams.UserID WHERE Users.FullName = 'White, Samuel'"));
		}

		/// <summary>
		/// An appointment book view moved up past a view of the same order number (left so by a deletion) comes first.
		/// </summary>
		[Fact]
		public void BookViewMovesPastAnEqualNumber()
		{
			Guid employee = Guid.NewGuid(), stream = Guid.NewGuid();
			office.Execute("INSERT INTO Users (ID, FullName, CollabrativeDays, PlanningDays) VALUES (@p0, 'Blackwood, Lee', 7, 60)", employee);
			office.Execute("INSERT INTO UserStreams (ID, UserID, Name) VALUES (@p0, @p1, 'Visits')", stream, employee);
			foreach (int order in new[] { 1, 3, 3 })
				office.Execute("INSERT INTO UserViews (ID, UserID, UserStreamViewID, OrderNo) VALUES (NEWID(), @p0, @p1, @p2)", employee, stream, order);

			frmEmployees frm = Open((frmEmployees)frmBaseForm.CreateInstance(typeof(frmEmployees)));
			Type(frm, "txtFind", "Blackwood");
			Click(frm, "btnSearch");
			Tab(frm, "pnlAppointmentBookLayout");
			C1FlexGrid views = Get<C1FlexGrid>(frm, "fgUserViews");
			views.Row = 3;
			Guid moved = (Guid)views[3, "ID"], passed = (Guid)views[2, "ID"];
			Click(frm, "btnUserUp");
			Tab(frm, "pnlNotes");

			Assert.True(Convert.ToInt32(Value("SELECT OrderNo FROM UserViews WHERE ID = @p0", moved)) < Convert.ToInt32(Value("SELECT OrderNo FROM UserViews WHERE ID = @p0", passed)));
			Assert.Empty(messages);
		}

		/// <summary>
		/// The policy the signed-in user works under can't be deleted; another one can.
		/// </summary>
		[Fact]
		public void OwnPolicyIsKeptAnotherIsDeleted()
		{
			Guid other = Guid.NewGuid();
			office.Execute("INSERT INTO UserTypes (ID, Name) VALUES (@p0, 'Temporary')", other);
			frmSecurity frm = Open((frmSecurity)frmBaseForm.CreateInstance(typeof(frmSecurity)));
			C1FlexGrid list = Get<C1FlexGrid>(frm, "fgList");
			list.Row = list.FindRow(User.EmployeeType, 1, list.Cols["ID"].Index, false);
			Click(frm, "btnDelete");
			Assert.Single(messages);
			list.Row = list.FindRow(other, 1, list.Cols["ID"].Index, false);
			Click(frm, "btnDelete");

			Assert.Equal(1, Value("SELECT COUNT(*) FROM UserTypes WHERE ID = @p0", User.EmployeeType));
			Assert.Equal(0, Value("SELECT COUNT(*) FROM UserTypes WHERE ID = @p0", other));
		}
	}
}
