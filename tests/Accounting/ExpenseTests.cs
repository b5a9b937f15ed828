/*
 * Adds two expenses for the signed-in user, then steps the expense report wizard by calling its
 * Next and Finish handlers and adds a deduction on the way. It checks the saved report, its
 * details and the deduction, and then authorizes both items in the review window, sets the status
 * and checks the approval fields.
 */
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

		[Fact]
		public void ExpenseReportMadeInTheWizardIsApproved()
		{
			// The two expenses come to 30 + 150 = 180.
			foreach (object[] e in new[] { new object[] { "Taxi", 30m }, new object[] { "Hotel", 150m } })
				office.Execute("INSERT INTO Expenses (ID, Description, Cost, EnteredByID, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p3)", Guid.NewGuid(), e[0], e[1], User.UserID);

			// The "Expense Report" menu: the wizard gathers the user's expenses into a report.
			frmWizardExpenses wizard = Open(new frmWizardExpenses());
			Wizard pages = Get<Wizard>(wizard, "wizard");
			// The pages are stepped by calling the handler directly; the description is entered on
			// the page reached after the first call.
			Call(wizard, "wizard_NextClick", pages, EventArgs.Empty);
			Get<TextBoxEx>(wizard, "txtDescription").Text = "Client visit";
			Call(wizard, "wizard_NextClick", pages, EventArgs.Empty);
			Call(wizard, "wizard_NextClick", pages, EventArgs.Empty);
			Click(wizard, "btnDeductionNew");
			C1FlexGrid deductions = Get<C1FlexGrid>(wizard, "fgDeductions");
			Type(deductions, deductions.Row, "Description", "Advance");
			Type(deductions, deductions.Row, "Cost", 20);
			Call(wizard, "wizard_NextClick", pages, EventArgs.Empty);
			// 180 - 20 = 160, compared in the current culture's currency format as the label shows
			// it.
			Assert.Equal(160m.ToString("c"), Get<System.Windows.Forms.Label>(wizard, "lblGrandTotal").Text);
			Call(wizard, "wizard_FinishClick", pages, EventArgs.Empty);

			Guid report = (Guid)SQLUtils.Value("SELECT ID FROM UserExpenseReports WHERE Description = 'Client visit'");
			Assert.Equal(2, SQLUtils.IntValue("SELECT COUNT(*) FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "'"));
			Assert.Equal(20m, SQLUtils.DecimalValue("SELECT Amount FROM UserExpenseReportDeductions WHERE UserExpenseReportID = '" + report + "'"));

			// The main window's expense reports, opened by a user who may authorize them: both items authorized, accepted.
			frmViewExpenseReport review = Open(new frmViewExpenseReport(report, true));
			C1FlexGrid items = Get<C1FlexGrid>(review, "fgItems");
			// Rows 1 and 2 are the two items, below the grid's fixed row.
			Type(items, 1, "Authorized", true);
			Type(items, 2, "Authorized", true);
			ComboBoxEx status = Get<ComboBoxEx>(review, "cboStatus");
			status.Value = (byte)4;
			// Setting Value does not run validation, so OnValidated is called to let the form
			// react to the new status.
			Call(status, "OnValidated", EventArgs.Empty);
			Assert.True(Save(review));

			DataRow row = SQLUtils.DataTable("SELECT Status, ApprovedByID, AuthorizationDate FROM UserExpenseReports WHERE ID = '" + report + "'").Rows[0];
			// Convert accepts whatever integer type the column returns.
			Assert.Equal(4, Convert.ToInt32(row["Status"]));
			Assert.Equal(User.UserID, row["ApprovedByID"]);
			// The authorization date is expected to be today's date with no time part.
			Assert.Equal(DateTime.Today, row["AuthorizationDate"]);
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM UserExpenseReportDetails WHERE UserExpenseReportID = '" + report + "' AND Authorized = 0"));
		}
	}
}
