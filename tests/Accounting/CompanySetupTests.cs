/*
 * Drives the company and division setup forms through the test base's helpers and checks what they
 * store. Each test opens a form and reaches its controls by name with Get. It edits them as a user
 * would with Click and Type, saves, then reads the rows back through SQLUtils, using the division
 * ID taken from the form's data binding before the save. Two tests first copy the repository's
 * Defaults.xml beside the test host, because the setup form reads its templates from there; they
 * delete the copy afterwards only if no file was there before. The layout tests measure control
 * bounds instead of saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Evolution.Windows;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class CompanySetupTests : AccountingTest
	{
		public CompanySetupTests(Office office) : base(office)
		{
		}

		[Fact]
		public void NewDivisionIsSavedWithTheChartOfAccountsEnteredInIt()
		{
			// Company Setup's "Blank Division" entry.
			frmAddCompanyDivision frm = Open(new frmAddCompanyDivision(User.CompanyID, true));
			// The new division's ID is read from the form's data binding before saving, because
			// the queries below look up the saved rows by it.
			Guid division = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<TextBoxEx>(frm, "txtName").Text = "Branch Office";

			// The Accounts tab is made current first, as a user must do to reach the grid and its
			// buttons.
			Get<XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, "pnlAccounts");
			C1FlexGrid accounts = Get<C1FlexGrid>(frm, "fgAccounts");
			Click(frm, "btnAccountsNewRoot");
			Type(accounts, accounts.Row, "Name", "Liabilities");
			Type(accounts, accounts.Row, "Type", "Liability");
			// New under the selected account: a sub-account.
			Click(frm, "btnAccountsNew");
			Type(accounts, accounts.Row, "Name", "Sales Taxes Payable");
			Type(accounts, accounts.Row, "Type", "Liability");
			Assert.True(Save(frm));

			Assert.Equal("Branch Office", SQLUtils.StringValue("CompanyDivisions", "Name", division));
			// A self-join gives each account its parent's name, or NULL for a root. Ordering by
			// name puts the root "Liabilities" in row 0 and "Sales Taxes Payable" in row 1.
			DataTable saved = SQLUtils.DataTable("SELECT Child.Name, Child.Type, Parent.Name AS Parent FROM CompanyDivisionAccounts Child LEFT OUTER JOIN CompanyDivisionAccounts Parent ON Child.ParentAccountID = Parent.ID WHERE Child.CompanyDivisionID = '" + division + "' ORDER BY Child.Name");
			Assert.Equal(2, saved.Rows.Count);
			// The type typed as "Liability" is stored as byte 1. The root's parent comes back from
			// the outer join as DBNull.
			Assert.Equal(new object[] { "Liabilities", (byte)1, DBNull.Value }, saved.Rows[0].ItemArray);
			// The account made with New while the root was selected has the root as its parent.
			Assert.Equal(new object[] { "Sales Taxes Payable", (byte)1, "Liabilities" }, saved.Rows[1].ItemArray);
		}

		/// <summary>
		/// Edit Company Division's History button sits in the dialog's bottom-left corner, clear of the Accounts tab's New
		/// Root button.
		/// </summary>
		[Fact]
		public void DivisionsHistoryButtonLeavesNewRootUncovered()
		{
			frmAddCompanyDivision frm = Open(new frmAddCompanyDivision(User.CompanyID, true));
			Get<XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, "pnlAccounts");
			Control history = Get<Control>(frm, "btnHistory"), newRoot = Get<Control>(frm, "btnAccountsNewRoot");
			// Both rectangles are converted to screen coordinates, so the comparison holds even
			// when the two buttons sit in different parent containers.
			Assert.False(history.RectangleToScreen(history.ClientRectangle).IntersectsWith(newRoot.RectangleToScreen(newRoot.ClientRectangle)));
		}

		[Fact]
		public void DivisionsAccountsShowTheirTypes()
		{
			Guid payable = Books.AP;

			// Company Setup's division, its Accounts page, New Root: the accounts are listed again with the new one.
			frmAddCompanyDivision frm = Open(new frmAddCompanyDivision(User.CompanyDivisionID));
			Get<XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, "pnlAccounts");
			C1FlexGrid accounts = Get<C1FlexGrid>(frm, "fgAccounts");
			Click(frm, "btnAccountsNewRoot");
			// The row just added by New Root shows Asset in its Type column.
			Assert.Equal("Asset", accounts.GetCellRange(accounts.Row, accounts.Cols["Type"].Index).DataDisplay);
			// The existing payable account, found by its ID in the ID column, shows Liability, so
			// loaded rows display their types too.
			Assert.Equal("Liability", accounts.GetCellRange(accounts.FindRow(payable, 1, accounts.Cols["ID"].Index, false), accounts.Cols["Type"].Index).DataDisplay);
		}

		/// <summary>
		/// Edit Company Division's Accounting Preferences: each box's caption lies on the page clear of the boxes, and the
		/// page scrolls to each box, so that "Invoice orders when they are complete" is ticked and saved.
		/// </summary>
		[Fact]
		public void DivisionsAccountingPreferencesCanBeReadAndReached()
		{
			frmAddCompanyDivision frm = Open(new frmAddCompanyDivision(User.CompanyID, true));
			Guid division = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<TextBoxEx>(frm, "txtName").Text = "Fulfilment Branch";
			Caltanex.Panel page = Get<Caltanex.Panel>(frm, "pnlAccountingPreferences");
			Get<XPTabControl>(frm, "tabs").SelectedTab = page;
			// Events is called so the tab change takes effect before the controls are measured.
			Events();

			using (Graphics g = page.CreateGraphics())
				foreach (TextBoxBaseEx box in page.Controls.OfType<TextBoxBaseEx>())
				{
					// The caption is measured in its own font, or in the box's font when it has no
					// caption font, and rounded up to whole pixels.
					Size text = Size.Ceiling(g.MeasureString(box.Caption, box.CaptionFont ?? box.Font));
					// The caption sits left of the box, ending CaptionOffset pixels before it, and
					// is centred vertically. For example, a box at Left 150 with an offset of 5
					// and a 90-pixel caption gives caption.Left 55.
					Rectangle caption = new Rectangle(box.Left - box.CaptionOffset - text.Width, box.Top + (box.Height - text.Height) / 2, text.Width, text.Height);
					Assert.True(caption.Left >= 0, box.Caption + " runs off the page");
					// Any visible control overlapping the caption rectangle fails the check, so
					// each caption needs clear space of its own.
					Assert.DoesNotContain(page.Controls.Cast<Control>(), c => c.Visible && c.Bounds.IntersectsWith(caption));
				}
			foreach (Control c in page.Controls.Cast<Control>().Where(c => c.Visible))
			{
				// Each visible control is scrolled to and must then lie wholly inside the page's
				// client area; this fails when the page cannot scroll far enough.
				page.ScrollControlIntoView(c);
				Assert.True(page.ClientRectangle.Contains(c.Bounds), c.Name + " can't be reached");
			}
			Get<CheckBoxXP>(frm, "chkInvoiceOnOrderComplete").Checked = true;
			Assert.True(Save(frm));

			// The ticked option is read back from the new division's row.
			Assert.True(SQLUtils.BoolValue("CompanyDivisions", "InvoiceOnOrderComplete", division));
		}

		[Fact]
		public void TheOnlyCompanyIsNotDeleted()
		{
			// The flag remembers whether a Defaults.xml was already beside the executable, so that
			// the finally block removes only a copy this test made.
			string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
			bool had = File.Exists(defaults);
			File.Copy(Path.Combine(Database.Root, "005_Evolution/src/Defaults.xml"), defaults, true);
			try
			{
				// The File menu's "Company Setup" on the office's one company, its Delete.
				frmCompanySetup setup = Open((frmCompanySetup)frmBaseForm.CreateInstance(typeof(frmCompanySetup)));
				// Delete on the only company is expected to raise a message box. Through the
				// reflective click, that box surfaces as a TargetInvocationException whose inner
				// message carries the box's text.
				Exception refused = Assert.Throws<System.Reflection.TargetInvocationException>(() => Click(setup, "btnDelete"));
				Assert.StartsWith("Message box: You cannot delete the last company", refused.InnerException.Message);
				// The company row must still exist after the refusal.
				Assert.Equal(1, SQLUtils.IntValue("SELECT COUNT(*) FROM Companies WHERE ID = '" + User.CompanyID + "'"));
			}
			finally
			{
				if (!had)
					File.Delete(defaults);
			}
		}

		[Fact]
		public void DivisionMadeFromATemplateIsSavedWithTheTemplatesChartOfAccounts()
		{
			// The program reads its division templates from Defaults.xml beside it: here beside the test host.
			string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
			bool had = File.Exists(defaults);
			File.Copy(Path.Combine(Database.Root, "005_Evolution/src/Defaults.xml"), defaults, true);
			try
			{
				// The File menu's "Company Setup": the office's company, its Divisions page, "New Division" and the last template listed.
				frmCompanySetup setup = Open((frmCompanySetup)frmBaseForm.CreateInstance(typeof(frmCompanySetup)));
				Get<XPTabControl>(setup, "tabs").SelectedTab = Get<Caltanex.Panel>(setup, "pnlDivisions");
				ContextMenu templates = Get<ContextMenu>(setup, "cmNewDivision");
				// The last template in the New Division menu is used. Its Text is later matched
				// against the Profile's value attribute in Defaults.xml.
				MenuItem template = templates.MenuItems[templates.MenuItems.Count - 1];
				template.PerformClick();
				// Clicking the template opens the division form; Single requires exactly one such
				// form to be open.
				frmAddCompanyDivision frm = Open(Application.OpenForms.OfType<frmAddCompanyDivision>().Single());
				Guid division = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
				Get<TextBoxEx>(frm, "txtName").Text = "Second Branch";
				Assert.True(Save(frm));

				// The new division must belong to the office's company.
				Assert.Equal(User.CompanyID, SQLUtils.Value("CompanyDivisions", "CompanyID", division));
				XmlDocument xml = new XmlDocument();
				xml.Load(defaults);
				// The // step collects Account elements at every depth under the template's
				// Accounts, so sub-accounts are counted too.
				XmlNodeList accounts = xml.SelectNodes("/Defaults/CompanyProfiles/Profile[@value='" + template.Text + "']/Accounts//Account");
				DataTable saved = SQLUtils.DataTable("SELECT Child.AccountNo, Child.Name, Child.Type, Parent.AccountNo AS Parent FROM CompanyDivisionAccounts Child LEFT OUTER JOIN CompanyDivisionAccounts Parent ON Child.ParentAccountID = Parent.ID WHERE Child.CompanyDivisionID = '" + division + "'");
				// A template with no accounts would let the count comparison pass with nothing
				// checked, so it is rejected first.
				Assert.True(accounts.Count > 0, "The template has no accounts");
				Assert.Equal(accounts.Count, saved.Rows.Count);
				foreach (XmlElement a in accounts)
				{
					XmlElement parent = (XmlElement)a.ParentNode;
					// Rows are matched by account number; Single fails if a number is missing or
					// stored twice.
					DataRow row = saved.Select("AccountNo = '" + a.GetAttribute("AccountNo") + "'").Single();
					// The Type attribute names an Account.AccountTypes member, which is parsed and
					// cast to the stored byte. An account nested inside another Account expects
					// that parent's number, and a top-level one expects DBNull.
					Assert.Equal(new object[] { a.GetAttribute("Name"), (byte)(Account.AccountTypes)Enum.Parse(typeof(Account.AccountTypes), a.GetAttribute("Type")), parent.Name == "Account" ? parent.GetAttribute("AccountNo") : (object)DBNull.Value },
						new[] { row["Name"], row["Type"], row["Parent"] });
				}
			}
			finally
			{
				if (!had)
					File.Delete(defaults);
			}
		}
	}
}
