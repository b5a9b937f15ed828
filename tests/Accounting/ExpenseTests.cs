using System;
using System.Data;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class ExpenseTests : AccountingTest
	{
		public ExpenseTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The "Expense Report" menu: the wizard gathers the user's expenses into a report with the description given, and
		/// stops on its deductions page.
		/// </summary>
		frmWizardExpenses Wizard(string Description)
		{
			frmWizardExpenses wizard = Open(new frmWizardExpenses());
			Next(wizard, "wizard_NextClick");
			Get<TextBoxEx>(wizard, "txtDescription").Text = Description;
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_NextClick");
			return wizard;
		}

		static void Next(frmWizardExpenses wizard, string button)
		{
			Call(wizard, button, Get<Wizard>(wizard, "wizard"), EventArgs.Empty);
		}

		[Fact]
		public void ExpenseReportMadeInTheWizardIsApproved()
		{
			foreach (object[] e in new[] { new object[] { "Taxi", 30m }, new object[] { "Hotel", 150m } })
				office.Execute("INSERT INTO Expenses (ID, Description, Cost, EnteredByID, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p3)", Guid.NewGuid(), e[0], e[1], User.UserID);

			frmWizardExpenses wizard = Wizard("Client visit");
			Click(wizard, "btnDeductionNew");
			C1FlexGrid deductions = Get<C1FlexGrid>(wizard, "fgDeductions");
			Type(deductions, deductions.Row, "Description", "Advance");
			Type(deductions, deductions.Row, "Cost", 20);
			Next(wizard, "wizard_NextClick");
			Assert.Equal(160m.ToString("c"), Get<System.Windows.Forms.Label>(wizard, "lblGrandTotal").Text);
			Next(wizard, "wizard_FinishClick");

			Guid report = (Guid)SQLUtils.Value("SELECT ID FROM UserExpenseReports WHERE Description = 'Client visit'");
			Assert.Equal(2, SQLUtils.IntValue("SELECT COUNT(*) FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "'"));
			Assert.Equal(20m, SQLUtils.DecimalValue("SELECT Amount FROM UserExpenseReportDeductions WHERE UserExpenseReportID = '" + report + "'"));

			// The main window's expense reports, opened by a user who may authorize them: both items authorized, accepted.
			frmViewExpenseReport review = Open(new frmViewExpenseReport(report, true));
			C1FlexGrid items = Get<C1FlexGrid>(review, "fgItems");
			Type(items, 1, "Authorized", true);
			Type(items, 2, "Authorized", true);
			ComboBoxEx status = Get<ComboBoxEx>(review, "cboStatus");
			status.Value = (byte)4;
			Call(status, "OnValidated", EventArgs.Empty);
			Assert.True(Save(review));

			DataRow row = SQLUtils.DataTable("SELECT Status, ApprovedByID, AuthorizationDate FROM UserExpenseReports WHERE ID = '" + report + "'").Rows[0];
			Assert.Equal(4, Convert.ToInt32(row["Status"]));
			Assert.Equal(User.UserID, row["ApprovedByID"]);
			Assert.Equal(DateTime.Today, row["AuthorizationDate"]);
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "' AND Authorized = 0"));
		}

		[Fact]
		public void ExpenseLeftOutStaysOutAfterGoingBackInTheWizard()
		{
			Guid parking = Guid.NewGuid();
			foreach (object[] e in new[] { new object[] { Guid.NewGuid(), "Lunch", 25m }, new object[] { parking, "Parking", 12m } })
				office.Execute("INSERT INTO Expenses (ID, Description, Cost, EnteredByID, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p3)", e[0], e[1], e[2], User.UserID);

			// Parking left out, the mileage page seen, and Back to the expenses before going on.
			frmWizardExpenses wizard = Open(new frmWizardExpenses());
			Next(wizard, "wizard_NextClick");
			Get<TextBoxEx>(wizard, "txtDescription").Text = "Lunch meeting";
			Get<C1FlexGrid>(wizard, "fgExpenses")[2, "Include"] = false;
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_BackClick");
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_FinishClick");

			// The expense left out is taken away, so that no later report gathers it.
			office.Execute("DELETE FROM Expenses WHERE ID = @p0", parking);
			Guid report = (Guid)SQLUtils.Value("SELECT ID FROM UserExpenseReports WHERE Description = 'Lunch meeting'");
			Assert.Equal(1, SQLUtils.IntValue("SELECT COUNT(*) FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "'"));
		}

		/// <summary>
		/// The report "Trip" of a 30 taxi that the wizard made, found as waiting for approval, submitted today.
		/// </summary>
		Guid Trip()
		{
			office.Execute("INSERT INTO Expenses (ID, Description, Cost, EnteredByID, ModifiedByID) VALUES (@p0, 'Taxi', 30, @p1, @p1)", Guid.NewGuid(), User.UserID);
			frmWizardExpenses wizard = Wizard("Trip");
			Next(wizard, "wizard_NextClick");
			Next(wizard, "wizard_FinishClick");
			return (Guid)SQLUtils.Value("SELECT ID FROM UserExpenseReports WHERE Description = 'Trip' AND Status < 2 AND Date >= '" + DateTime.Today.ToString("yyyy-MM-dd") + "'");
		}

		/// <summary>
		/// A report made by the wizard waits for approval as submitted on its day; its owner sees each expense's amount in
		/// View Expense Report, and the owner's save keeps it submitted.
		/// </summary>
		[Fact]
		public void ExpenseReportMadeInTheWizardWaitsSubmitted()
		{
			Guid report = Trip();

			frmViewExpenseReport view = Open(new frmViewExpenseReport(report));
			Assert.Equal(30m.ToString("c"), Get<C1FlexGrid>(view, "fgItems")[1, 1]);
			Click(view, "btnDeductionNew");
			C1FlexGrid deductions = Get<C1FlexGrid>(view, "fgDeductions");
			Type(deductions, deductions.Row, "Description", "Advance");
			Type(deductions, deductions.Row, "Amount", 20);
			// The keys typed into the grid reach the window first, which marks the report changed.
			view.ActiveControl = deductions;
			Call(view, "OnKeyDown", new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
			Assert.True(Save(view));
			Assert.Equal(1, SQLUtils.IntValue("SELECT Status FROM UserExpenseReports WHERE ID = '" + report + "'"));
		}

		/// <summary>
		/// A note added alone to an item of View Expense Report, with the note cell's button, shows Save and is stored.
		/// </summary>
		[Fact]
		public void ExpenseNoteAddedAloneIsSaved()
		{
			Guid report = Trip();

			frmViewExpenseReport view = Open(new frmViewExpenseReport(report));
			C1FlexGrid items = Get<C1FlexGrid>(view, "fgItems");
			// The note cell's button shows on the current cell.
			items.Select(1, items.Cols["Note"].Index);
			System.Drawing.Rectangle cell = (System.Drawing.Rectangle)Call(items, "CellBounds", 1, items.Cols["Note"].Index);
			Answer<frmAddExpenseNote>(() => Call(items, "OnMouseDown", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, cell.Right - 4, cell.Top + 4, 0)), f =>
			{
				Get<TextBoxEx>(f, "txtNote").Text = "Airport run";
				Get<HiButton>(f, "btnSave").RaiseClick();
			});
			Assert.True(Save(view));
			Assert.Equal("Airport run", SQLUtils.Value("SELECT Note FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "'"));
		}

		/// <summary>
		/// An item's expenses, to a user who may not change all items: his own expense can be edited, another's not.
		/// </summary>
		[Fact]
		public void ExpenseOfAnotherIsNotEditedWithoutTheRightToChangeAllItems()
		{
			Guid item = Guid.NewGuid(), category = Guid.NewGuid(), payment = Guid.NewGuid();
			office.Execute("INSERT INTO Categories (ID, Name, CategoryType, ModifiedByID) VALUES (@p0, 'Travel', 18, @p1)", category, User.UserID);
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ModifiedByID) VALUES (@p0, 'Cash', @p1)", payment, User.UserID);
			foreach (object[] e in new[] { new object[] { "Fuel", User.UserID }, new object[] { "Tolls", Guid.NewGuid() } })
				office.Execute("INSERT INTO Expenses (ID, ItemID, CategoryID, PaymentTypeID, Description, Cost, EnteredByID, EnteredOn, ModifiedByID) VALUES (NEWID(), @p0, @p1, @p2, @p3, 10, @p4, GETDATE(), @p4)", item, category, payment, e[0], e[1]);

			Expenses expenses = new Expenses();
			Open(new System.Windows.Forms.Form()).Controls.Add(expenses);
			expenses.ItemID = item;
			// The grid holds them now; the wizard's tests gather none of them.
			office.Execute("DELETE FROM Expenses WHERE ItemID = @p0", item);
			C1FlexGrid fg = Get<C1FlexGrid>(expenses, "fg");
			HiButton edit = Get<HiButton>(expenses, "btnEdit");
			foreach (bool own in new[] { true, false })
			{
				fg.Row = fg.FindRow(own ? "Fuel" : "Tolls", 1, fg.Cols["Description"].Index, false);
				Call(expenses, "fg_AfterSelChange", fg, null);
				Assert.Equal(own, edit.Enabled);
			}
		}
	}
}
