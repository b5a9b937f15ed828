using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.Contacts
{
	/// <summary>
	/// The contact jobs, each through its screens as the program opens them, on the set-up office.
	/// </summary>
	[Collection("Library")]
	public class ContactsTests : OfficeTest
	{
		public ContactsTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// A message box that a job shows fails it.
		/// </summary>
		public override void Dispose()
		{
			try { Assert.Empty(messages); }
			finally { base.Dispose(); }
		}

		/// <summary>
		/// The contact window as a main menu item opens it (Customer, Lead...).
		/// </summary>
		frmMembers Contacts(string Type)
		{
			return Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), Type));
		}

		frmMembers NewCustomer(string Name)
		{
			frmMembers frm = Contacts("Customer");
			Click(frm, "btnNew");
			Type(frm, "txtName", Name);
			return frm;
		}

		/// <summary>
		/// Puts the contact's changes away, as leaving its tab does.
		/// </summary>
		static void Save(frmMembers frm)
		{
			Tab(frm, "pnlNotes");
			Tab(frm, "pnlContact");
		}

		static C1FlexGrid Grid(object frm, string name)
		{
			return Get<C1FlexGrid>(frm, name);
		}

		Guid Member(string Name, byte MemberType)
		{
			Guid id = Guid.NewGuid();
			office.Execute("INSERT INTO Members (ID, Name, MemberType, Individual, ModifiedByID) VALUES (@p0, @p1, @p2, 0, @p3)", id, Name, MemberType, User.UserID);
			return id;
		}

		Guid Status(string Name, byte MemberType, bool Default = false, bool Prompt = false)
		{
			Guid id = Guid.NewGuid();
			office.Execute("INSERT INTO ContactStatuses (ID, Name, ShortName, MemberType, Type, isDefault, PromptChangeReason, ModifiedByID) VALUES " +
				"(@p0, @p1, @p2, @p3, 0, @p4, @p5, @p6)", id, Name, Name.Substring(0, 1), MemberType, Default, Prompt, User.UserID);
			return id;
		}

		/// <summary>
		/// The button that opens the move/copy wizard, which moves the contact to the type given with the status given.
		/// </summary>
		void MoveCopy(Form frm, string button, byte MemberType, Guid StatusID)
		{
			Answer<frmWizardMoveCopyMember>(() => Click(frm, button), wizard =>
			{
				Get<Caltanex.ComboBoxEx>(wizard, "cboMemberType").Value = MemberType;
				Get<Caltanex.ComboBoxEx>(wizard, "cboStatus").Value = StatusID;
				Click(wizard, "btnSave");
			});
		}

		/// <summary>
		/// The keys a card reader types for a driver's licence: the name track (province and city, surname, given
		/// and middle names, sex, street), then the number track (postal code, sex, licence number with the birth
		/// date in it).
		/// </summary>
		static string Card(string Sex)
		{
			string number = "ON" + "M5V 2T6".PadRight(27) + Sex;
			number = number.PadRight(52) + "D1234567" + "75" + "0" + "03" + "15";
			return "%ONTORONTO^DOE,$JOHN,M^123 MAIN ST,$?\r" + "%" + number + "?\r";
		}

		[Fact]
		public void AllFlaggedLeadsMovedToCustomersKeepTheirTypesHistory()
		{
			Guid first = Member("Flagged Lead One", 5), second = Member("Flagged Lead Two", 5), status = Status("Active", 4);
			office.Execute("UPDATE Members SET MassConvert = 1 WHERE ID IN (@p0, @p1)", first, second);

			// The leads window's move/copy wizard, moving all flagged leads to the customers.
			frmWizardMoveCopyMember wizard = Open(new frmWizardMoveCopyMember(new C1FlexGrid(), 5));
			Get<Caltanex.ComboBoxEx>(wizard, "cboConversion").Value = 2;
			Get<Caltanex.ComboBoxEx>(wizard, "cboMemberType").Value = (byte)4;
			Get<Caltanex.ComboBoxEx>(wizard, "cboStatus").Value = status;
			Click(wizard, "btnSave");

			Assert.Equal(2, Convert.ToInt32(Value("SELECT COUNT(*) FROM HistoryMemberType WHERE MemberID IN (@p0, @p1) AND MemberType = 4", first, second)));
		}

		/// <summary>
		/// The customer window opens at its designed size: the tab strip takes the two rows that its pages were laid out
		/// under, so the New button of the Support tab lies within its page (its middle, where a person clicks).
		/// </summary>
		[Fact]
		public void SupportTabsNewButtonLiesWithinItsPage()
		{
			frmMembers frm = Contacts("Customer");
			Tab(frm, "pnlSupport");
			Rectangle button = Get<Control>(frm, "btnSupportNew").Bounds;
			Assert.True(Get<Control>(frm, "pnlSupport").ClientRectangle.Contains(button.Left + button.Width / 2, button.Top + button.Height / 2));
		}

		[Fact]
		public void CustomerAddedWithPersonAndNoteIsFoundAgain()
		{
			frmMembers frm = NewCustomer("Acme Hardware");
			Tab(frm, "pnlNotes");
			Type(frm, "txtNote", "Asked for the spring catalogue");
			Click(frm, "btnNoteNew");
			Tab(frm, "pnlPersonnel");
			Click(frm, "btnStaffNew");
			frmAddMemberStaff staff = Opened<frmAddMemberStaff>();
			Type(staff, "txtName", "Doe, John");
			Click(staff, "btnSave");
			frm.Close();

			frm = Contacts("Customer");
			Type(frm, "txtFind", "Acme");
			Click(frm, "btnSearch");
			Assert.Equal("Acme Hardware", Get<Control>(frm, "txtName").Text);
			Tab(frm, "pnlNotes");
			Assert.Equal("Asked for the spring catalogue", Grid(frm, "fgNotes")[1, "Message"]);
			Tab(frm, "pnlPersonnel");
			Assert.Equal("Doe, John", Grid(frm, "fgPersonnel")[1, "Personnel"]);
		}

		[Fact]
		public void LeadMovedToCustomersByTheWizard()
		{
			Guid Active = Status("Active", 4);
			frmMembers frm = Contacts("Lead");
			Click(frm, "btnNew");
			Type(frm, "txtName", "Bright Ideas");
			MoveCopy(frm, "btnMoveCopyWizard", 4, Active);

			Assert.Equal((byte)4, Value("SELECT MemberType FROM Members WHERE Name = 'Bright Ideas'"));
			Assert.Equal(Active, Value("SELECT ContactStatus FROM Members WHERE Name = 'Bright Ideas'"));
			Assert.Equal((byte)4, Value("SELECT HistoryMemberType.MemberType FROM HistoryMemberType INNER JOIN Members ON Members.ID = HistoryMemberType.MemberID WHERE Members.Name = 'Bright Ideas'"));
			// The leads listed again no longer hold it.
			C1FlexGrid leads = Grid(frm, "fgList");
			for (int row = 1; row < leads.Rows.Count; row++)
				Assert.NotEqual("Bright Ideas", leads[row, "Name"]);
		}

		[Fact]
		public void TeamOfTwoPeople()
		{
			office.Execute("INSERT INTO MemberPersons (ID, MemberID, Name, Email, ModifiedByID) VALUES (@p0, @p1, 'Ames, Kit', 'kit@harbour.example', @p2)",
				Guid.NewGuid(), Member("Harbour Freight", 4), User.UserID);
			office.Execute("UPDATE Users SET Email = 'admin@office.example' WHERE ID = @p0", User.UserID);
			// The main menu's Teams item.
			frmDistributionLists frm = Open((frmDistributionLists)frmBaseForm.CreateInstance(typeof(frmDistributionLists)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Shipping Team");

			Answer<frmAddDistributionListItem>(() => Click(frm, "btnContactNew"), item =>
			{
				Get<RadioButton>(item, "optContact").Checked = true;
				// The person is picked as a user picks one: a key typed into the contact box opens its search, where the
				// name is looked up and clicked.
				Caltanex.SearchCombo contact = Get<Caltanex.SearchCombo>(item, "cboContact");
				Call(contact, "OnKeyDown", new KeyEventArgs(Keys.H));
				Form search = (Form)contact.DropDownControl;
				Control text = Get<Control>(search, "txtSearch");
				text.Text = "Harbour";
				Call(text, "OnKeyPress", new KeyPressEventArgs('\r'));
				Call(Get<ListBox>(search, "lstResults"), "OnClick", EventArgs.Empty);
				Assert.Equal("Ames, Kit (Harbour Freight)", contact.Text);
				Click(item, "btnOK");
			});
			Answer<frmAddDistributionListItem>(() => Click(frm, "btnContactNew"), item =>
			{
				Get<RadioButton>(item, "optUser").Checked = true;
				Get<Caltanex.ComboBoxEx>(item, "cboUser").Value = User.UserID;
				Click(item, "btnOK");
			});

			C1FlexGrid people = Grid(frm, "fgDetails");
			Assert.Equal(3, people.Rows.Count);
			Assert.Equal("Administrator", people[1, "Name"]);
			Assert.Equal("kit@harbour.example", people[2, "EmailAddress"]);
			// The grid shows its designed Name and Email Address columns alone, so both lie in the fixed-size window.
			Assert.Equal(new[] { "Name", "EmailAddress" }, people.Cols.Cast<Column>().Skip(1).Where(c => c.Visible).Select(c => c.Name));
			Assert.Equal("Shipping Team", Value("SELECT Name FROM DistributionLists WHERE ID = @p0", Get<Guid>(frm, "ID")));
		}

		[Fact]
		public void CardSwipedIntoTheNameFillsTheContact()
		{
			frmMembers frm = Contacts("Customer");
			Click(frm, "btnNew");
			Control name = Get<Control>(frm, "txtName");
			Call(name, "OnEnter", EventArgs.Empty);
			foreach (char key in Card("M"))
				Call(name, "OnKeyPress", new KeyPressEventArgs(key));

			Assert.Equal("DOE, JOHN, M, Mr.", name.Text);
			Assert.Equal("123 MAIN ST\r\nTORONTO, ON\r\nM5V2T6", Get<Control>(frm, "txtAddress").Text);
			Assert.Equal("D12345677500315", Get<Control>(frm, "txtDriversLicence").Text);
			Assert.True(Get<CheckBox>(frm, "chkIndividual").Checked);
			Save(frm);
			Assert.Equal("DOE, JOHN, M, Mr.", Value("SELECT Members.Name FROM Members INNER JOIN MemberPersons ON MemberPersons.MemberID = Members.ID WHERE DriverLicence = 'D12345677500315'"));
			Assert.Equal("M", Value("SELECT Sex FROM MemberPersons WHERE DriverLicence = 'D12345677500315'"));
			Assert.Equal(new DateTime(1975, 3, 15), Value("SELECT Birthday FROM MemberPersons WHERE DriverLicence = 'D12345677500315'"));
		}

		/// <summary>
		/// A card whose middle-name field is empty is read whole: its number track still fills the licence.
		/// </summary>
		[Fact]
		public void CardWithNoMiddleNameFillsTheLicence()
		{
			frmMembers frm = Contacts("Customer");
			Click(frm, "btnNew");
			Control name = Get<Control>(frm, "txtName");
			Call(name, "OnEnter", EventArgs.Empty);
			foreach (char key in Card("M").Replace("$JOHN,", "$,"))
				Call(name, "OnKeyPress", new KeyPressEventArgs(key));

			Assert.Equal("D12345677500315", Get<Control>(frm, "txtDriversLicence").Text);
			Assert.StartsWith("DOE, ", name.Text);
		}

		/// <summary>
		/// A team member saved with nothing picked is refused and its dialog stays open (under Mono a button's
		/// DialogResult closes its dialog before the click is handled); the name and address typed then are saved and listed
		/// in the team.
		/// </summary>
		[Fact]
		public void TeamMemberRefusedUntilOneIsGiven()
		{
			frmDistributionLists frm = Open((frmDistributionLists)frmBaseForm.CreateInstance(typeof(frmDistributionLists)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Shipping Team");
			Answer<frmAddDistributionListItem>(() => Click(frm, "btnContactNew"), item =>
			{
				bool closing = false;
				item.FormClosing += delegate { closing = true; };
				Click(item, "btnOK");
				Assert.False(closing);
				Get<RadioButton>(item, "optFreeForm").Checked = true;
				Type(item, "txtName", "Ames, Kit");
				Type(item, "txtEmail", "kit@harbour.example");
				Click(item, "btnOK");
			});
			Assert.Equal("kit@harbour.example", Value("SELECT EmailAddress FROM DistributionListDetails WHERE Name = 'Ames, Kit'"));
			C1FlexGrid people = Grid(frm, "fgDetails");
			Assert.Equal("Ames, Kit", people[1, "Name"]);
			Assert.Equal("kit@harbour.example", people[1, "EmailAddress"]);
		}

		/// <summary>
		/// An Enquiries window with no enquiry in it closes, as Window -> Close All closes it; closing checks its name.
		/// </summary>
		[Fact]
		public void EmptyEnquiriesWindowCloses()
		{
			frmEnquiry frm = Open((frmEnquiry)frmBaseForm.CreateInstance(typeof(frmEnquiry)));
			frm.Close();
			Events();
			Assert.True(frm.IsDisposed);
		}

		[Fact]
		public void EnquiryTurnedIntoALead()
		{
			Guid New = Status("New", 5);
			// The main menu's Enquiries item.
			frmEnquiry frm = Open((frmEnquiry)frmBaseForm.CreateInstance(typeof(frmEnquiry)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Walk In, Wendy");
			Type(frm, "txtEmailAddress", "wendy@example.com");
			MoveCopy(frm, "btnCreateLead", 5, New);
			Assert.Equal((byte)5, Value("SELECT MemberType FROM Members WHERE Name = 'Walk In, Wendy'"));
			Assert.Equal("wendy@example.com", Value("SELECT Email FROM Members WHERE Name = 'Walk In, Wendy'"));
		}

		[Fact]
		public void EnquirysSecondPhoneIsSavedBesideItsExtension()
		{
			frmEnquiry frm = Open((frmEnquiry)frmBaseForm.CreateInstance(typeof(frmEnquiry)));
			Click(frm, "btnNew");
			Type(frm, "txtName", "Caller, Carl");
			Type(frm, "textBoxEx2", "555-0100");
			Type(frm, "txtPhone2Ext", "12");
			Assert.True((bool)Call(frm, "ValidateRecord"));
			DataRow row = Sql("SELECT Phone2, Phone2Ext FROM Members WHERE Name = 'Caller, Carl'").Rows[0];
			Assert.Equal(new object[] { "555-0100", "12" }, row.ItemArray);
		}

		[Fact]
		public void SourceListSearchedAndOpened()
		{
			Member("Bought List Co", 9);
			// The main menu's Source Lists item.
			frmSourceLists frm = Open(new frmSourceLists());
			Type(frm, "txtName", "Bought");
			Click(frm, "btnSearch");
			C1FlexGrid found = Grid(frm, "fgResults");
			Assert.Equal(2, found.Rows.Count);
			found.Select(1, 1);
			Click(frm, "btnEdit");
			Assert.Equal("Bought List Co", Get<Control>(Opened<frmMembers>(), "txtName").Text);
		}

		[Fact]
		public void SearchResultsWindowShowsTheContactsFound()
		{
			Guid id = Member("Mail Co", 4);
			office.Execute("UPDATE Members SET Email = 'info@mail.example' WHERE ID = @p0", id);
			Member("Other Co", 4);
			// As the main window's advanced search and an e-mail's sender open it.
			frmMembers frm = Open(new frmMembers("Members.Email = 'info@mail.example'", frmMembers.SearchType.Members));
			Assert.Equal(2, Grid(frm, "fgList").Rows.Count);
			Assert.Equal("Mail Co", Get<Control>(frm, "txtName").Text);
		}

		[Fact]
		public void MenuOpensOneWindowForEachContactType()
		{
			frmMembers customers = Contacts("Customer");
			Assert.Same(customers, frmBaseForm.CreateInstance(typeof(frmMembers), "customer"));
			Assert.StartsWith("Customers", customers.Text);
			frmMembers leads = Contacts("Lead");
			Assert.NotSame(customers, leads);
			Assert.StartsWith("Leads", leads.Text);
		}

		/// <summary>
		/// A contacts window with no contact in it closes, as Window -> Close All closes it; closing checks its boxes.
		/// </summary>
		[Fact]
		public void EmptyContactsWindowCloses()
		{
			frmMembers frm = Contacts("Customer");
			frm.Close();
			Events();
			Assert.True(frm.IsDisposed);
		}

		[Fact]
		public void NameAndAddressDialogsFillTheDetails()
		{
			frmMembers frm = NewCustomer("New");
			Answer<frmName>(() => Click(frm, "btnName"), name =>
			{
				Get<Control>(name, "txtFirst").Text = "Jane";
				Get<Control>(name, "txtLast").Text = "Roe";
				Click(name, "btnSave");
			});
			Answer<frmAddress>(() => Click(frm, "btnAddress"), address =>
			{
				Get<Control>(address, "txtStreet").Text = "12 Bay St";
				Get<Control>(address, "txtCity").Text = "Toronto";
				Get<Control>(address, "txtProv").Text = "ON";
				Get<Control>(address, "txtPostal").Text = "M5J 2N8";
				Click(address, "btnSave");
			});
			Assert.Equal("Roe, Jane", Get<Control>(frm, "txtName").Text);
			Assert.True(Get<CheckBox>(frm, "chkIndividual").Checked);
			Save(frm);
			Guid id = Get<Guid>(frm, "ID");
			Assert.Equal("12 Bay St\r\nToronto, ON\r\nM5J 2N8", Value("SELECT Address FROM Members WHERE ID = @p0", id));
			Assert.Equal("Toronto", Caltanex.Text.Parse.Address((string)Value("SELECT Address FROM MemberPersons WHERE MemberID = @p0", id), Caltanex.Text.AddressParts.City));
		}

		[Fact]
		public void NewDealerTakesTheDefaultStatusAndItsChangeIsExplained()
		{
			Guid Preferred = Status("Preferred", 1, true), Active = Status("Active", 3, true, true), Dormant = Status("Dormant", 3);
			frmMembers frm = Contacts("Dealer");
			Click(frm, "btnNew");
			Type(frm, "txtName", "Status Co");
			Caltanex.ComboBoxEx status = Get<Caltanex.ComboBoxEx>(frm, "cboStatus");
			// The dealers' statuses are listed, and a new dealer starts with their default.
			Assert.Contains(status.Items.Cast<Caltanex.ComboItem>(), item => Dormant.Equals(item.Key));
			Assert.DoesNotContain(status.Items.Cast<Caltanex.ComboItem>(), item => Preferred.Equals(item.Key));
			Assert.Equal(Active, status.Value);
			Save(frm);

			status.Value = Dormant;
			Call(frm, "Change");
			Answer<frmAddStatusChangeNote>(() => Call(status, "OnValidated", EventArgs.Empty), note =>
			{
				Get<Caltanex.ComboBoxEx>(note, "cboReason").SelectedIndex = 2;
				Click(note, "btnSave");
			});
			Guid id = Get<Guid>(frm, "ID");
			Assert.Equal(Dormant, Value("SELECT ContactStatus FROM Members WHERE ID = @p0", id));
			Assert.Equal("Status Changed: No longer interested\r\nFrom: Active To: Dormant", Value("SELECT Description FROM History WHERE ItemID = @p0", id));
		}

		[Fact]
		public void ProductsOwnedAndWantedAreKept()
		{
			Guid lathe = Guid.NewGuid();
			office.Execute("INSERT INTO Products (ID, Name, Model, Product, CompanyID, Deleted, ModifiedByID) VALUES (@p0, 'Lathe', 'L1', 1, @p1, 0, @p2)",
				lathe, Value("SELECT CompanyID FROM CompanyDivisions WHERE ID = @p0", User.CompanyDivisionID), User.UserID);
			frmMembers frm = NewCustomer("Machine Shop");
			Tab(frm, "pnlProductsOwned");
			Answer<frmAddMemberProduct>(() => Click(frm, "btnProductsOwnedNew"), product =>
			{
				Get<Caltanex.SearchCombo>(product, "cboProduct").Value = lathe;
				Type(product, "txtSerialNo", "SN-9");
				Click(product, "btnSave");
			});
			Assert.Equal(2, Grid(frm, "fgProductsOwned").Rows.Count);
			Tab(frm, "pnlLead");
			Answer<frmAddMemberProduct>(() => Click(frm, "btnProductNew"), product =>
			{
				Get<Caltanex.SearchCombo>(product, "cboProduct").Value = lathe;
				Click(product, "btnSave");
			});
			Assert.Equal(2, Grid(frm, "fgProducts").Rows.Count);
			Assert.Equal("SN-9", Value("SELECT SerialNumber FROM MemberProducts WHERE ProductID = @p0 AND LeadProduct = 0", lathe));
		}

		[Fact]
		public void RequestForQuotationKeepsItsItems()
		{
			frmMembers frm = NewCustomer("Quote Seeker");
			Tab(frm, "pnlRFQs");
			Click(frm, "btnRFQNew");
			frmAddMemberRFQ rfq = Opened<frmAddMemberRFQ>();
			Tab(rfq, "pnlBidItems");
			Click(rfq, "btnNew");
			C1FlexGrid items = Grid(rfq, "fgDetails");
			items[1, "Item"] = "Widgets";
			items[1, "Units"] = 4;
			items[1, "CompetitivePrice"] = 9.5m;
			Call(rfq, "Change");
			Click(rfq, "btnSave");
			// Back on the contact's window.
			Call(frm, "OnActivated", EventArgs.Empty);
			Assert.Equal(2, Grid(frm, "fgRFQ").Rows.Count);
			Assert.Equal("Widgets", Value("SELECT Item FROM MemberRFQDetails INNER JOIN MemberRFQs ON MemberRFQs.ID = MemberRFQDetails.MemberRFQID WHERE MemberRFQs.MemberID = @p0", Get<Guid>(frm, "ID")));
		}

		[Fact]
		public void SalesFiguresAndForecastAreKept()
		{
			frmMembers frm = NewCustomer("Steady Buyer");
			Tab(frm, "pnlSales");
			Click(frm, "btnSalesFiguresEdit");
			frmAddSalesFigures figures = Opened<frmAddSalesFigures>();
			Click(figures, "btnAdd");
			Grid(figures, "fgSales")[1, "Amount"] = 1234m;
			Call(figures, "Change");
			Click(figures, "btnSave");
			Click(frm, "btnSalesForecastEdit");
			frmAddSalesForecast forecast = Opened<frmAddSalesForecast>();
			Get<Caltanex.NumberEditor>(forecast, "txtForecast").Value = 5000m;
			Click(forecast, "btnRevise");
			Assert.Equal(2, Grid(forecast, "fgForecasts").Rows.Count);
			Guid id = Get<Guid>(frm, "ID");
			Assert.Equal(1234m, Value("SELECT Amount FROM MemberSalesFigures WHERE MemberID = @p0", id));
			Assert.Equal(5000m, Value("SELECT Forcast FROM MemberSalesForecasts WHERE MemberID = @p0", id));
		}

		[Fact]
		public void QuarterlyBillingCycleEndsThreeMonthsOnAndOpensAgain()
		{
			frmMembers frm = NewCustomer("Subscriber");
			Tab(frm, "pnlAccount");
			Click(frm, "btnBillingCycleNew");
			frmAddBillingCycle cycle = Opened<frmAddBillingCycle>();
			Caltanex.ComboBoxEx every = Get<Caltanex.ComboBoxEx>(cycle, "cboCycle");
			every.SelectedItem = every.Items[3];
			Assert.Equal("Quarterly", every.Text);
			Get<Caltanex.NumberEditor>(cycle, "txtPaymentAmount").Value = 250m;
			Call(cycle, "Change");
			Click(cycle, "btnSave");
			Guid id = Get<Guid>(frm, "ID");
			Assert.Equal(DateTime.Today.AddMonths(3), Value("SELECT EndDate FROM MemberBillingCycles WHERE MemberID = @p0", id));

			Call(frm, "OnActivated", EventArgs.Empty);
			Grid(frm, "fgBillingSchedules").Select(1, 1);
			Click(frm, "btnBillingCycleEdit");
			Assert.Equal("Quarterly", Get<Caltanex.ComboBoxEx>(Opened<frmAddBillingCycle>(), "cboCycle").Text);
		}

		/// <summary>
		/// A quote deleted from a customer's Quotes leaves the list at once, and the customer still saves.
		/// </summary>
		[Fact]
		public void DeletedQuoteLeavesTheListAndTheCustomerStillSaves()
		{
			frmMembers frm = NewCustomer("Quote Keeper");
			Save(frm);
			Guid id = Get<Guid>(frm, "ID");
			Add("MemberQuotes", "MemberID", id, "Date", DateTime.Today.AddDays(-1), "Note", "Old quote");
			Tab(frm, "pnlQuotes");
			C1FlexGrid fg = Grid(frm, "fgQuotes");
			fg.Select(1, fg.Cols["Note"].Index);
			Click(frm, "btnQuoteDelete");
			Assert.Equal(1, fg.Rows.Count);
			Type(frm, "txtAddress", "4 Mill Rd");
			Save(frm);
			Assert.Equal("4 Mill Rd", Value("SELECT Address FROM Members WHERE ID = @p0", id));
		}

		[Fact]
		public void TaxExemptionIsKept()
		{
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, ModifiedByID) VALUES (@p0, @p1, 'GST', @p2)", Guid.NewGuid(), User.CompanyDivisionID, User.UserID);
			frmMembers frm = NewCustomer("Reseller");
			Tab(frm, "pnlAccount");
			Click(frm, "btnTaxExemptNew");
			frmAddTaxExemption exemption = Opened<frmAddTaxExemption>();
			Get<Caltanex.ComboBoxEx>(exemption, "cboTax").SelectedIndex = 0;
			Type(exemption, "txtDescription", "Resale");
			Type(exemption, "txtNumber", "R-1");
			Click(exemption, "btnSave");
			Call(frm, "OnActivated", EventArgs.Empty);
			Assert.Equal(2, Grid(frm, "fgTaxExemptions").Rows.Count);
		}

		[Fact]
		public void LedgerShowsTheCustomersInvoices()
		{
			Guid id = Member("Good Payer", 4);
			office.Execute("INSERT INTO Invoices (ID, [Invoice#], InvoiceDate, GrandTotal, Complete, BillToMemberID, CompanyDivisionID, ModifiedByID) VALUES " +
				"(@p0, 1001, @p1, 100, 1, @p2, @p3, @p4)", Guid.NewGuid(), DateTime.Today, id, User.CompanyDivisionID, User.UserID);
			frmMembers frm = Open(new frmMembers(id));
			Tab(frm, "pnlAR");
			Assert.Equal("Invoice", Grid(frm, "fgLedger")[1, 2]);
			Assert.Equal(100m, Get<Caltanex.NumberEditor>(frm, "txtBalance").Value);
			Tab(frm, "pnlAP");
		}

		[Fact]
		public void PayablesLedgerShowsTheSuppliersPrePayment()
		{
			Guid id = Member("Paper Supplier", 1), type = Guid.NewGuid(), payment = Guid.NewGuid(), account = Guid.NewGuid();
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType) VALUES (@p0, 'Cheque', 50)", type);
			office.Execute("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name) VALUES (@p0, @p1, 'Prepaid')", account, User.CompanyDivisionID);
			office.Execute("INSERT INTO Payments (ID, MemberID, PaymentTypeID, DateOfPayment, Amount, CheckNo) VALUES (@p0, @p1, @p2, @p3, 40, '17')", payment, id, type, DateTime.Today);
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, Debit) VALUES (@p0, @p1, 40)", account, payment);
			frmMembers frm = Open(new frmMembers(id));
			Tab(frm, "pnlAP");
			Assert.Equal("Pre-Payment: Cheque", Grid(frm, "fgAP")[1, 2]);
		}

		Guid DocumentCategory()
		{
			return Add("Categories", "Name", "Contracts", "CategoryType", 14);
		}

		/// <summary>
		/// The main menu's Global Documents window: a link to a document that a contact holds, made through
		/// frmAddDocument's Existing Document; it is listed and opens on the contact's file.
		/// </summary>
		[Fact]
		public void GlobalDocumentLinksAContactsDocument()
		{
			Guid category = DocumentCategory();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(file, "Price list 2024");
			Guid original = DocumentManagement.ImportDocument(file.Replace('/', '\\'), Member("Supplier Co", 1), DocumentLocations.Database, "", category);
			File.Delete(file);

			frmGlobalDocuments frm = Open((frmGlobalDocuments)frmBaseForm.CreateInstance(typeof(frmGlobalDocuments)));
			Answer<frmAddDocument>(() => Click(frm, "btnNew"), add =>
			{
				Get<RadioButton>(add, "optDocLink").Checked = true;
				Get<Caltanex.SearchCombo>(add, "cboDocuments").Value = original;
				Get<Caltanex.ComboBoxEx>(add, "cboCategory").Value = category;
				Call(add, "Change");
				Click(add, "btnSave");
			});

			C1FlexGrid fg = Grid(frm, "fg");
			Assert.Equal(2, fg.Rows.Count);
			Assert.Equal(Path.GetFileName(file), fg[1, "FileName"]);
			Guid link = (Guid)fg[1, "ID"];
			Assert.Equal(original, Value("SELECT DocumentID FROM Documents WHERE ID = @p0", link));
			DocumentManagement.SaveDocumentToFS(link, file, DocumentLocations.Database);
			Assert.Equal("Price list 2024", File.ReadAllText(file));
			File.Delete(file);
		}

		/// <summary>
		/// A file picked by its full Linux path on a contact's Documents tab is kept under its bare name, and a file of the
		/// same name picked from another folder asks whether to link the document that is there.
		/// </summary>
		[Fact]
		public void DocumentPickedByItsLinuxPathKeepsItsBareName()
		{
			string name = Guid.NewGuid().ToString("N") + ".txt", dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			File.WriteAllText(Path.Combine(Path.GetTempPath(), name), "Notes");
			File.WriteAllText(Path.Combine(dir, name), "Notes again");
			Guid member = Member("Acme", 4);
			Guid first = DocumentManagement.ImportDocument(Path.Combine(Path.GetTempPath(), name), member, DocumentLocations.Database, "", Guid.Empty);
			List<string> asked = Messages(() => DocumentManagement.ImportDocument(Path.Combine(dir, name), member, DocumentLocations.Database, "", Guid.Empty));
			File.Delete(Path.Combine(Path.GetTempPath(), name));
			Directory.Delete(dir, true);
			Assert.Equal(name, Value("SELECT FileName FROM Documents WHERE ID = @p0", first));
			Assert.Contains("already exists", Assert.Single(asked));
			messages.Clear();
		}

		/// <summary>
		/// The main menu's Document Templates window: a file imported as a template is listed under its own name, and
		/// a new document is offered to be based on it; the global documents don't list it.
		/// </summary>
		[Fact]
		public void TemplateImportedIsOfferedForNewDocuments()
		{
			Guid category = DocumentCategory();
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "letter.txt"), "Dear customer");

			frmDocumentTemplates frm = Open((frmDocumentTemplates)frmBaseForm.CreateInstance(typeof(frmDocumentTemplates)));
			Answer<frmAddDocument>(() => Click(frm, "btnNew"), add =>
			{
				Get<RadioButton>(add, "optDocExisting").Checked = true;
				Get<Control>(add, "txtExistingDocument").Text = dir.Replace('/', '\\') + "\\letter.txt";
				Get<Caltanex.ComboBoxEx>(add, "cboCategory").Value = category;
				Call(add, "Change");
				Click(add, "btnSave");
			});
			Directory.Delete(dir, true);
			C1FlexGrid fg = Grid(frm, "fg");
			Assert.Equal(2, fg.Rows.Count);
			Assert.Equal("letter.txt", fg[1, "Description"]);
			Assert.Equal((byte)DocumentLocations.Templates, Value("SELECT DocumentType FROM Documents WHERE ID = @p0", fg[1, "ID"]));

			frmGlobalDocuments global = Open((frmGlobalDocuments)frmBaseForm.CreateInstance(typeof(frmGlobalDocuments)));
			Assert.Equal(1, Grid(global, "fg").Rows.Count);
			Answer<frmAddDocument>(() => Click(global, "btnNew"), add =>
			{
				Caltanex.ComboBoxEx templates = Get<Caltanex.ComboBoxEx>(add, "cboTemplates");
				Assert.Equal("letter.txt", Assert.Single(templates.Items.Cast<Caltanex.ComboItem>()).Value);
				Click(add, "btnCancel");
			});
		}

		/// <summary>
		/// Edit in the Document Templates window (the Global Documents window's list) hands the selected template to its
		/// program, as the Documents tab does: here there is no desktop to open it, which the program says.
		/// </summary>
		[Fact]
		public void TemplateOpensOnEdit()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(file, "Dear customer");
			DocumentManagement.ImportDocument(file, Guid.Empty, DocumentLocations.Templates, "", Guid.Empty);
			File.Delete(file);
			frmDocumentTemplates frm = Open((frmDocumentTemplates)frmBaseForm.CreateInstance(typeof(frmDocumentTemplates)));
			Grid(frm, "fg").Select(1, 2);
			Assert.Contains("does not know how to open the file", Assert.Single(Messages(() => Click(frm, "btnEdit"))));
			messages.Clear();
		}

		/// <summary>
		/// A contact's document's Create Revision button on a document whose name has no extension: the revision is kept
		/// under it, named by its name and the time.
		/// </summary>
		[Fact]
		public void RevisionOfADocumentWithoutExtensionIsKept()
		{
			Guid member = Member("Draft Co", 4);
			Guid document = Add("Documents", "ItemID", member, "FileName", "notes", "DocumentType", 2, "CategoryID", DocumentCategory());
			frmMembers frm = Open(new frmMembers(member));
			Tab(frm, "pnlDocuments");
			Documents docs = Get<Documents>(frm, "Documents");
			C1FlexGrid fg = Grid(docs, "fg");
			fg.Select(fg.Rows.Count - 1, 1);
			Messages(() => Click(docs, "btnCreateRevision"));
			messages.Clear();
			Assert.StartsWith("notes ", (string)Value("SELECT FileName FROM Documents WHERE ParentDocumentID = @p0", document));
		}

		/// <summary>
		/// A new document made on a contact's Documents tab is kept under the ID that frmAddDocument gave its web access,
		/// when the program that edits it closes.
		/// </summary>
		[Fact]
		public void NewDocumentIsKeptWhenItsProgramCloses()
		{
			Guid member = Member("Minutes Co", 4), id = Guid.NewGuid();
			string name = Guid.NewGuid().ToString("N") + ".txt";
			File.WriteAllText(Path.GetTempPath() + name, "Minutes");
			new DocumentInfo(id, Path.GetTempPath() + name, new System.Diagnostics.Process(), DocumentLocations.Documents, member, DocumentCategory(), "Minutes", true, DateTime.MinValue).OnProcessExit(null, EventArgs.Empty);
			File.Delete(Path.GetTempPath() + name);
			Assert.Equal(name, Value("SELECT FileName FROM Documents WHERE ID = @p0 AND ItemID = @p1", id, member));
		}

		/// <summary>
		/// A contact's document's Web Access button: the kinds of web user chosen in frmDocumentSecurity are kept, shown
		/// again, and replaced by a later choice.
		/// </summary>
		[Fact]
		public void DocumentWebAccessIsKeptAndChanged()
		{
			Guid customers = Add("WebAccessTypes", "Name", "Customers"), dealers = Add("WebAccessTypes", "Name", "Dealers");
			Guid member = Member("Web Co", 4);
			Guid document = Add("Documents", "ItemID", member, "FileName", "brochure.txt", "DocumentType", 2, "CategoryID", DocumentCategory());
			frmMembers frm = Open(new frmMembers(member));
			Tab(frm, "pnlDocuments");
			Documents docs = Get<Documents>(frm, "Documents");
			C1FlexGrid fg = Grid(docs, "fg");
			fg.Select(fg.Rows.Count - 1, 1);
			Assert.Equal(document, fg[fg.Row, "ID"]);

			Answer<frmDocumentSecurity>(() => Click(docs, "btnWebAccess"), security =>
			{
				Check(security, "clbWebAccessTypes", customers);
				Click(security, "btnSave");
			});
			Assert.Equal(customers, Value("SELECT WebAccessTypeID FROM DocumentWebAccess WHERE DocumentID = @p0", document));
			Answer<frmDocumentSecurity>(() => Click(docs, "btnWebAccess"), security =>
			{
				CheckedListBox list = Get<CheckedListBox>(security, "clbWebAccessTypes");
				Assert.Equal(new object[] { customers }, list.CheckedItems.Cast<Caltanex.ComboItem>().Select(i => i.Key));
				list.SetItemChecked(list.CheckedIndices[0], false);
				Check(security, "clbWebAccessTypes", dealers);
				Click(security, "btnSave");
			});
			Assert.Equal(dealers, Assert.Single(Sql("SELECT WebAccessTypeID FROM DocumentWebAccess WHERE DocumentID = @p0", document).Rows.Cast<DataRow>())[0]);
		}

		/// <summary>
		/// A contact's New Scanned Document button: a page scanned (the WIA stand-in's blank page) is kept as a picture
		/// with the document, which is listed and opens again with its page.
		/// </summary>
		[Fact]
		public void ScannedDocumentIsKeptWithItsPage()
		{
			Guid category = DocumentCategory();
			frmMembers frm = NewCustomer("Scan Co");
			Tab(frm, "pnlDocuments");
			Documents docs = Get<Documents>(frm, "Documents");
			Answer<frmAddScannedDocument>(() => Click(docs, "btnScannedDocumentNew"), scan =>
			{
				Click(scan, "btnNew");
				Type(scan, "txtDescription", "Signed order");
				Get<Caltanex.ComboBoxEx>(scan, "cboCategory").Value = category;
				Click(scan, "btnSave");
			});

			C1FlexGrid fg = Grid(docs, "fg");
			Assert.Equal("Scanned Document", fg[fg.Rows.Count - 1, "FileName"]);
			Guid document = (Guid)fg[fg.Rows.Count - 1, "ID"];
			Assert.Equal("Signed order", Value("SELECT Description FROM Documents WHERE ID = @p0", document));
			byte[] page = (byte[])Value("SELECT Page FROM DocumentPages WHERE DocumentID = @p0 AND PageNo = 1", document);
			using (Image image = Image.FromStream(new MemoryStream(page)))
				Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
			fg.Select(fg.Rows.Count - 1, 1);
			Answer<frmAddScannedDocument>(() => Click(docs, "btnEdit"), scan =>
			{
				Assert.Equal(1, Get<Caltanex.Viewer>(scan, "pb").TotalPages);
				Assert.Equal("Signed order", Get<Control>(scan, "txtDescription").Text);
				Click(scan, "btnClose");
			});
		}
	}
}
