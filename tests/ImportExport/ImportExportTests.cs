/*
 * Drives the import/export plug-in end to end through its wizard pages, against a database set up
 * by the Office fixture. Host loads every provider type of one contract from the plug-in assembly,
 * gives each the shared wizard and collects their pages; Choose and Next then call the interface
 * methods that the wizard's radio buttons and Next button would trigger. Each test writes its
 * input file into a temporary folder of its own, runs a wizard, and then reads the database tables
 * to check what the import or export left behind. ImportLists covers the common list-import path:
 * choose the option, give the file, check the offered sections, then import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.ImportExport
{
	/// <summary>
	/// What frmWizardImport and frmWizardExport do with the plug-in: create each provider of the contract, hand it the
	/// wizard, list its options and add its pages; an option starts its provider, and Next goes to the page's provider.
	/// </summary>
	sealed class Host : IDisposable
	{
		/// <summary>
		/// The provider interface. Every reflective call goes through its methods, so providers are
		/// reached only through what the contract declares.
		/// </summary>
		readonly Type contract;
		readonly Form form = new Form();
		/// <summary>
		/// The one wizard that every provider's pages are added to. Page, NextEnabled and
		/// CancelEnabled all read its state.
		/// </summary>
		readonly global::Caltanex.Wizard wizard = new global::Caltanex.Wizard();
		/// <summary>
		/// The providers in the order the assembly lists their types. Choose and Next search this
		/// list for the single provider that owns an option or a page.
		/// </summary>
		readonly List<object> providers = new List<object>();

		public Host(Assembly plugin, Type contract)
		{
			this.contract = contract;
			wizard.Dock = DockStyle.Fill;
			form.Controls.Add(wizard);
			// Every type in the plug-in that can be assigned to the contract is created, so each
			// one needs a constructor with no parameters.
			foreach (Type t in plugin.GetTypes().Where(contract.IsAssignableFrom))
			{
				object o = Activator.CreateInstance(t);
				providers.Add(o);
				// SetWizard is called before WizardPages, so a provider already holds the wizard
				// when its pages are asked for.
				Call(o, "SetWizard", wizard);
				foreach (global::Caltanex.Panel p in (global::Caltanex.Panel[])Call(o, "WizardPages"))
					wizard.Pages.Add(p);
			}
			// Showing the form creates the window handles of the wizard and its controls before
			// any test step runs.
			form.Show();
		}

		object Call(object provider, string method, params object[] args)
		{
			// The method is looked up by name on the contract, not on the provider's own type. An
			// overloaded name makes GetMethod throw, and a missing one returns null, which makes
			// Invoke throw.
			return contract.GetMethod(method).Invoke(provider, args);
		}

		RadioButton[] Options(object provider)
		{
			// Only the import contract reads ImportOptions; any other contract reads
			// ExportOptions.
			return (RadioButton[])Call(provider, contract == typeof(IImportProvider) ? "ImportOptions" : "ExportOptions");
		}

		public string Page
		{
			get { return wizard.SelectedPage.Name; }
		}

		public bool NextEnabled
		{
			get { return wizard.NextEnabled; }
		}

		public bool CancelEnabled
		{
			get { return wizard.CancelEnabled; }
		}

		public T Find<T>(string name) where T : Control
		{
			// Searches every nested control of every provider's pages. Single throws when the name
			// matches no control or more than one, so control names must be unique across all
			// loaded providers.
			return (T)wizard.Controls.Find(name, true).Single();
		}

		public void Choose(string option)
		{
			// Exactly one provider may offer the option. It is then handed its own radio button,
			// the one a click in the wizard would select.
			object o = providers.Single(p => Options(p).Any(r => r.Name == option));
			Call(o, "LoadWizard", Options(o).Single(r => r.Name == option));
		}

		public void Next()
		{
			// Does not press the wizard's button. It calls NextClick on the single provider whose
			// pages include the selected page, so a page that no provider returns throws here.
			Call(providers.Single(p => ((global::Caltanex.Panel[])Call(p, "WizardPages")).Contains(wizard.SelectedPage)), "NextClick");
		}

		public void Dispose()
		{
			form.Dispose();
			// Each provider is disposed as a Form, so the cast in this loop throws for a provider
			// type that is not one.
			foreach (Form f in providers)
				f.Dispose();
		}
	}

	/// <summary>
	/// The plug-in, loaded from bin/Plugins/ as PluginManager loads it, on a set-up office of its own.
	/// </summary>
	public class ImportExportTests : IClassFixture<Office>, IDisposable
	{
		/// <summary>
		/// Static, so the assembly is loaded once when this test class is first used and is shared
		/// by all its tests.
		/// </summary>
		internal static readonly Assembly Plugin = Assembly.LoadFrom(Path.Combine(Database.Root, "bin/Plugins/ImportExportProvider.dll"));
		readonly Office office;
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets a new GUID-named folder;
		/// Dispose deletes it together with its files.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "ImportExport" + Guid.NewGuid().ToString("N"));

		public ImportExportTests(Office office)
		{
			this.office = office;
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// An IIF line: the kind, then each (column, value) pair at its column; the other columns are blank.
		/// </summary>
		static string Row(string kind, int columns, params object[] cells)
		{
			string[] row = Enumerable.Repeat(string.Empty, columns).ToArray();
			row[0] = kind;
			// Cells come in pairs of a boxed int column and a string value. For example,
			// Row("ACCNT", 8, 1, "Income", 4, "INC") gives ACCNT, Income, two blanks, INC and
			// three more blanks, joined by tabs. A column at or beyond columns throws.
			for (int i = 0; i < cells.Length; i += 2)
				row[(int)cells[i]] = (string)cells[i + 1];
			return string.Join("\t", row);
		}

		/// <summary>
		/// sections lists the checkbox names that must be both enabled and checked; the other three
		/// must be neither.
		/// </summary>
		void ImportLists(string file, params string[] sections)
		{
			using (Host import = new Host(Plugin, typeof(IImportProvider)))
			{
				import.Choose("rImportQuickBookLists");
				// Next stays disabled until a file name is entered.
				Assert.False(import.NextEnabled);
				import.Find<Control>("txtQBImportListFile").Text = file;
				Assert.True(import.NextEnabled);
				import.Next();
				Assert.Equal("pnlQBSelectItems", import.Page);
				// Only the sections found in the file are offered, and checked.
				foreach (string box in new[] { "chkQBImportCofA", "chkQBImportItems", "chkQBImportCustomers", "chkQBVendorList" })
				{
					Assert.Equal(sections.Contains(box), import.Find<CheckBox>(box).Enabled);
					Assert.Equal(sections.Contains(box), import.Find<CheckBox>(box).Checked);
				}
				import.Next();
				// A second Next runs the import and lands on the completion page. A failed import
				// lands elsewhere and fails this assert.
				Assert.Equal("pnlQBComplete", import.Page);
			}
		}

		[Fact]
		public void EmailOfTwoFoldersIsExportedAndImportedIntoAnotherUsersFolders()
		{
			// A user that this office won't have when the backup comes back: an Inbox (a system folder) and a folder
			// of his own, a message in each; the first with an attachment.
			Guid other = Guid.NewGuid(), inbox = Guid.NewGuid(), projects = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
			// Compared byte for byte after the round trip.
			byte[] attachment = { 0, 1, 2, 127, 128, 255 };
			// The user and both folders are removed before the import, so the backup points at a
			// user and folders that no longer exist.
			office.Execute("INSERT INTO Users (ID, FullName) VALUES (@p0, 'Gone User')", other);
			office.Execute("INSERT INTO EmailFolders (ID, UserID, Name, Type) VALUES (@p0, @p1, 'Inbox', 1)", inbox, other);
			office.Execute("INSERT INTO EmailFolders (ID, UserID, Name, Type) VALUES (@p0, @p1, 'Projects', 0)", projects, other);
			office.Execute("INSERT INTO Email (ID, UserID, FolderID, LocationType, Subject, Message, PlainText, [Date], FromAddress, Attachments) VALUES (@p0, @p1, @p2, 0, 'Quote', '<p>The quote</p>', 'The quote', @p3, 'a@example.com', 1)",
				first, other, inbox, new DateTime(2026, 3, 4, 10, 30, 0));
			office.Execute("INSERT INTO Email (ID, UserID, FolderID, LocationType, Subject, Message, PlainText, [Date], FromAddress) VALUES (@p0, @p1, @p2, 0, 'Plans', '<p>The plans</p>', 'The plans', @p3, 'b@example.com')",
				second, other, projects, new DateTime(2026, 3, 5, 8, 0, 0));
			office.Execute("INSERT INTO EmailAttachments (ID, EmailID, FileName, Attachment) VALUES (@p0, @p1, 'quote.pdf', @p2)", Guid.NewGuid(), first, attachment);

			string file = Path.Combine(folder, "mail.eeb");
			using (Host export = new Host(Plugin, typeof(IExportProvider)))
			{
				export.Choose("rExportEmail");
				export.Find<Control>("txtExportFile").Text = file;
				export.Next();
				Assert.Equal("pnlFinished", export.Page);
			}

			// Deleted children first, so each row goes before the rows it refers to.
			office.Execute("DELETE FROM EmailAttachments WHERE EmailID = @p0", first);
			office.Execute("DELETE FROM Email WHERE UserID = @p0", other);
			office.Execute("DELETE FROM EmailFolders WHERE UserID = @p0", other);
			office.Execute("DELETE FROM Users WHERE ID = @p0", other);

			// The import page uses a file box with the same name as the export page.
			using (Host import = new Host(Plugin, typeof(IImportProvider)))
			{
				import.Choose("rImportEmail");
				import.Find<Control>("txtExportFile").Text = file;
				import.Next();
				Assert.Equal("pnlFinished", import.Page);
			}

			// Under the signed-in user: the Inbox message in his own Inbox, the other in a Projects folder made for him.
			DataTable mail = office.Table("SELECT Email.ID, Email.UserID, EmailFolders.UserID AS Owner, EmailFolders.ID AS Folder, EmailFolders.Name, EmailFolders.Type, Subject, Message, PlainText, [Date], FromAddress, Email.Attachments " +
				"FROM Email INNER JOIN EmailFolders ON EmailFolders.ID = Email.FolderID WHERE Email.ID IN ('" + first + "', '" + second + "') ORDER BY [Date]");
			// The messages keep their IDs, which is how both are found again. Ordering by Date
			// puts the Quote message first.
			Assert.Equal(2, mail.Rows.Count);
			Assert.All(mail.Rows.Cast<DataRow>(), r => Assert.Equal(User.UserID, r["UserID"]));
			Assert.All(mail.Rows.Cast<DataRow>(), r => Assert.Equal(User.UserID, r["Owner"]));
			// Skip(4) starts at the folder's name, so the ID of the Inbox it landed in is not
			// pinned; only its name, type and the message fields are.
			Assert.Equal(new object[] { "Inbox", (byte)1, "Quote", "<p>The quote</p>", "The quote", new DateTime(2026, 3, 4, 10, 30, 0), "a@example.com", true }, mail.Rows[0].ItemArray.Skip(4));
			// Skip(3) starts at the folder ID: the Projects folder comes back with its old ID but
			// now belongs to the signed-in user. The Attachments flag reads false for this
			// message, which set none.
			Assert.Equal(new object[] { projects, "Projects", (byte)0, "Plans", "<p>The plans</p>", "The plans", new DateTime(2026, 3, 5, 8, 0, 0), "b@example.com", false }, mail.Rows[1].ItemArray.Skip(3));
			// The imported Inbox message goes into the user's existing Inbox, so no second Type 1
			// folder is created for him.
			Assert.Equal(1, office.Table("SELECT ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 1").Rows.Count);
			DataRow saved = office.Table("SELECT FileName, Attachment FROM EmailAttachments WHERE EmailID = '" + first + "'").Rows.Cast<DataRow>().Single();
			Assert.Equal("quote.pdf", saved["FileName"]);
			Assert.Equal(attachment, (byte[])saved["Attachment"]);
		}

		[Fact]
		public void ListsImportAccountsUnderTheirParentsAndItemsUnderCategoriesOfTheirPath()
		{
			string file = Path.Combine(folder, "lists.IIF");
			// Each header names only some of its columns, and the CUST and VEND headers name only
			// column 1. The asserts below still find fields from other columns, so those fields
			// are read by their position.
			File.WriteAllLines(file, new[] {
				Row("!ACCNT", 8, 1, "NAME", 4, "ACCNTTYPE", 5, "OBAMOUNT", 6, "DESC", 7, "ACCNUM"),
				Row("ACCNT", 8, 1, "Income", 4, "INC", 5, "0", 6, "All income", 7, "4000"),
				Row("ACCNT", 8, 1, "Income:Hardware Sales", 4, "INC", 5, "150.25", 6, "Tools and hardware", 7, "4100"),
				Row("!INVITEM", 15, 1, "NAME", 2, "REFNUM", 5, "DESC", 7, "ACCNT", 12, "PRICE", 14, "COST"),
				Row("INVITEM", 15, 1, "Hardware:Tools:Hammer", 2, "HM-1", 5, "A claw hammer", 7, "Income:Hardware Sales", 12, "12.50", 14, "7.25"),
				Row("!CUST", 34, 1, "NAME"),
				Row("CUST", 34, 1, "Acme Ltd", 2, "C-100", 4, "Acme", 6, "12 Main St", 7, "Springfield", 14, "212-555-1234", 17, "sales@acme.example", 31, "Ann", 33, "Jones"),
				Row("!VEND", 34, 1, "NAME"),
				Row("VEND", 34, 1, "Steel Supply", 2, "V-7", 17, "www.steel.example") });

			// All four list checkboxes are expected to be enabled and checked.
			ImportLists(file, "chkQBImportCofA", "chkQBImportItems", "chkQBImportCustomers", "chkQBVendorList");

			DataTable accounts = office.Table("SELECT Name, ID, ParentAccountID, Type, AccountNo, OpeningBalance FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' ORDER BY AccountNo");
			// Ordered by AccountNo, so 4000 comes before 4100. "Income:Hardware Sales" is stored
			// under its last name alone.
			Assert.Equal(new[] { "Income", "Hardware Sales" }, accounts.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
			Assert.Equal(DBNull.Value, accounts.Rows[0]["ParentAccountID"]);
			// The colon path links the child to the Income row read from the same file.
			Assert.Equal(accounts.Rows[0]["ID"], accounts.Rows[1]["ParentAccountID"]);
			// Type, AccountNo and OpeningBalance: ACCNTTYPE INC becomes 3, and OBAMOUNT "150.25"
			// becomes a decimal.
			Assert.Equal(new object[] { (byte)3, "4100", 150.25m }, accounts.Rows[1].ItemArray.Skip(3));

			// The item "Hardware:Tools:Hammer" is split into a main category, a secondary category
			// and the product name.
			DataRow item = office.Table("SELECT Products.Model, Products.ListPrice, Products.Cost, Main.Name AS Main, Main.ParentCategoryID, Secondary.Name AS Secondary, ProductAccounting.IncomeAccountID, " +
				"Secondary.ParentCategoryID AS SecondaryParent, Products.CategoryID FROM Products INNER JOIN Categories Main ON Main.ID = Products.CategoryID " +
				"INNER JOIN Categories Secondary ON Secondary.ID = Products.SecondaryCategoryID LEFT JOIN ProductAccounting ON ProductAccounting.ProductID = Products.ID WHERE Products.Name = 'Hammer'").Rows.Cast<DataRow>().Single();
			// REFNUM becomes Model, and PRICE and COST become ListPrice and Cost. Hardware has no
			// parent category, and the item's ACCNT path resolves to the Hardware Sales account
			// imported above.
			Assert.Equal(new object[] { "HM-1", 12.5m, 7.25m, "Hardware", DBNull.Value, "Tools", accounts.Rows[1]["ID"] }, item.ItemArray.Take(7));
			// Tools is created under Hardware, the product's main category.
			Assert.Equal(item["CategoryID"], item["SecondaryParent"]);

			DataTable members = office.Table("SELECT Name, MemberType, IdentifierNo, Phone1, Email, SiteURL FROM Members WHERE Name IN ('Acme Ltd', 'Steel Supply') ORDER BY Name");
			// CUST becomes MemberType 4, and its column 17 becomes Email. Phone "212-555-1234" is
			// reformatted to "+ (212) 555-1234".
			Assert.Equal(new object[] { "Acme Ltd", (byte)4, "C-100", "+ (212) 555-1234", "sales@acme.example", DBNull.Value }, members.Rows[0].ItemArray);
			// VEND becomes MemberType 1. Column 17 of a vendor row fills SiteURL instead of Email,
			// and the missing phone is stored as an empty string, not null.
			Assert.Equal(new object[] { "Steel Supply", (byte)1, "V-7", "", DBNull.Value, "www.steel.example" }, members.Rows[1].ItemArray);
			// The contact person's name is built from column 33, then column 31, then two more
			// parts that are blank here.
			Assert.Equal("Jones, Ann, , ", office.Table("SELECT MemberPersons.Name FROM MemberPersons INNER JOIN Members ON Members.ID = MemberPersons.MemberID WHERE Members.Name = 'Acme Ltd'").Rows.Cast<DataRow>().Single()["Name"]);
		}

		[Fact]
		public void AnUnknownSectionIsNotOfferedAndItsLinesArePassedOver()
		{
			string file = Path.Combine(folder, "transactions.IIF");
			// A transaction section comes before a known VEND section. Its header, data and end
			// rows must all be passed over.
			File.WriteAllLines(file, new[] {
				Row("!TRNS", 6, 1, "TRNSID", 2, "TRNSTYPE", 3, "DATE", 4, "ACCNT", 5, "NAME"),
				Row("!ENDTRNS", 1),
				Row("TRNS", 6, 1, "1", 2, "INVOICE", 3, "3/4/2026", 4, "Accounts Receivable", 5, "Trans Customer"),
				Row("ENDTRNS", 1),
				Row("!VEND", 34, 1, "NAME"),
				Row("VEND", 34, 1, "After Transactions Ltd") });
			// Counted over all divisions, so an account made from the transaction's ACCNT field
			// would change the count.
			int accounts = office.Table("SELECT ID FROM CompanyDivisionAccounts").Rows.Count;

			// Only the vendor checkbox is offered; nothing is offered for TRNS.
			ImportLists(file, "chkQBVendorList");

			// The VEND section after the unknown lines is still read.
			Assert.Equal((byte)1, office.Table("SELECT MemberType FROM Members WHERE Name = 'After Transactions Ltd'").Rows.Cast<DataRow>().Single()["MemberType"]);
			Assert.Equal(accounts, office.Table("SELECT ID FROM CompanyDivisionAccounts").Rows.Count);
		}

		[Fact]
		public void AnUncheckedSectionIsNotImported()
		{
			string file = Path.Combine(folder, "unchecked.IIF");
			File.WriteAllLines(file, new[] {
				Row("!ACCNT", 8, 1, "NAME"),
				Row("ACCNT", 8, 1, "Unwanted Income", 4, "INC", 5, "0", 6, "Not chosen", 7, "9900"),
				Row("!VEND", 34, 1, "NAME"),
				Row("VEND", 34, 1, "Chosen Vendor Ltd") });
			// Ordered by ID so that the two snapshots compare row by row.
			const string accounts = "SELECT ID, Name FROM CompanyDivisionAccounts ORDER BY ID";
			object[][] before = office.Table(accounts).Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();

			// The list import is run by hand so that a checkbox can be unchecked between the two
			// Next calls.
			using (Host import = new Host(Plugin, typeof(IImportProvider)))
			{
				import.Choose("rImportQuickBookLists");
				import.Find<Control>("txtQBImportListFile").Text = file;
				import.Next();
				import.Find<CheckBox>("chkQBImportCofA").Checked = false;
				import.Next();
				Assert.Equal("pnlQBComplete", import.Page);
			}

			// The unchecked account section leaves every account in the table as it was.
			Assert.Equal(before, office.Table(accounts).Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray());
			// The section that stayed checked is still imported.
			Assert.Single(office.Table("SELECT ID FROM Members WHERE Name = 'Chosen Vendor Ltd'").Rows.Cast<DataRow>());
		}

		[Fact]
		public void SubaccountsOfTheSameNameUnderTwoParentsAreBothImported()
		{
			string file = Path.Combine(folder, "accounts.IIF");
			// Account numbers order the rows for the asserts. Gas comes after Office:Other, so it
			// must be put under Utilities:Other, not under the "Other" imported last.
			File.WriteAllLines(file, new[] {
				Row("!ACCNT", 8, 1, "NAME"),
				Row("ACCNT", 8, 1, "Utilities", 4, "EXP", 5, "0", 6, "", 7, "6100"),
				Row("ACCNT", 8, 1, "Utilities:Other", 4, "EXP", 5, "0", 6, "", 7, "6110"),
				Row("ACCNT", 8, 1, "Office", 4, "EXP", 5, "0", 6, "", 7, "6200"),
				Row("ACCNT", 8, 1, "Office:Other", 4, "EXP", 5, "0", 6, "", 7, "6210"),
				Row("ACCNT", 8, 1, "Utilities:Other:Gas", 4, "EXP", 5, "0", 6, "", 7, "6220") });

			// Only accounts are in the file, so only the account checkbox is offered.
			ImportLists(file, "chkQBImportCofA");

			DataTable accounts = office.Table("SELECT Name, ID, ParentAccountID FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' ORDER BY AccountNo");
			// The two children named "Other" are both created under their own names.
			Assert.Equal(new[] { "Utilities", "Other", "Office", "Other", "Gas" }, accounts.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
			// The second Other (6210) hangs under Office (6200).
			Assert.Equal(accounts.Rows[2]["ID"], accounts.Rows[3]["ParentAccountID"]);
			// Gas (6220) hangs under the first Other (6110), so a parent is found by its whole
			// path and not by its last name.
			Assert.Equal(accounts.Rows[1]["ID"], accounts.Rows[4]["ParentAccountID"]);
		}

		[Fact]
		public void AnImportThatFailsShowsTheErrorsPage()
		{
			string file = Path.Combine(folder, "short.IIF");
			// The data row has only two tab-separated fields, fewer than the header and the
			// positional reads expect.
			File.WriteAllLines(file, new[] { Row("!ACCNT", 8, 1, "NAME"), "ACCNT\tShort row" });

			using (Host import = new Host(Plugin, typeof(IImportProvider)))
			{
				import.Choose("rImportQuickBookLists");
				import.Find<Control>("txtQBImportListFile").Text = file;
				import.Next();
				import.Next();
				// The second Next goes to the errors page instead of the completion page.
				Assert.Equal("pnlQBErrors", import.Page);
				// Cancel stays enabled on the errors page.
				Assert.True(import.CancelEnabled);
				// The label shows the IndexOutOfRangeException message raised by the short row;
				// here it is matched against that exception's default message.
				Assert.Contains(new IndexOutOfRangeException().Message, import.Find<Label>("lblQBErrors").Text);
			}
		}
	}
}
