/*
 * Builds reports straight from their classes, with no forms, against the database of a shared
 * Office fixture, and checks their laid-out texts, export files and label positions. Tests seed
 * their rows, then construct a report either from a SQL filter string or from a DataSet made by
 * clsReportHelper. Texts renders the document and lists its item texts in layout order, so a test
 * can compare positions with IndexOf. The fixture is shared by every test in the class, so rows
 * accumulate, and each test checks names or IDs that it created itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Evolution.Reports;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Reports
{
	public class ReportsTests : IClassFixture<Office>
	{
		readonly Office db;

		public ReportsTests(Office db)
		{
			this.db = db;
		}

		/// <summary>
		/// The texts that the report lays out, page by page, top to bottom.
		/// </summary>
		static List<string> Texts(XtraReport rpt)
		{
			// Pages exist only after CreateDocument has run, so this must come before reading the
			// printing system.
			rpt.CreateDocument();
			// Line items are dropped, so the list holds only text items.
			return rpt.PrintingSystem.Pages.SelectMany(p => p.Items).Where(i => !i.IsLine).Select(i => i.Text).ToList();
		}

		/// <summary>
		/// Three contacts in two statuses, as the report centre filters them by status.
		/// </summary>
		string ContactsInTwoStatuses()
		{
			Guid prospect = Guid.NewGuid(), active = Guid.NewGuid();
			db.Execute("INSERT INTO ContactStatuses (ID, Name) VALUES (@p0, 'Prospect Q'), (@p1, 'Active Q')", prospect, active);
			db.Execute("INSERT INTO Members (ID, Name, MemberType, ContactStatus, CompanyDivisionID, DateOfEntry) VALUES (NEWID(), 'Birch Mills', 4, @p0, @p2, GETDATE()), (NEWID(), 'Alder Works', 4, @p1, @p2, GETDATE()), (NEWID(), 'Cedar Farm', 4, @p0, @p2, GETDATE())", prospect, active, User.CompanyDivisionID);
			// A filter on the two new status IDs, each Guid written in its dashed form inside
			// quotes as a SQL literal.
			return "(ContactStatuses.ID = '" + prospect + "' OR ContactStatuses.ID = '" + active + "')";
		}

		[Fact]
		public void ContactsByStatusListsEachContactUnderItsStatus()
		{
			using (XtraReport rpt = new Evolution.Reports.Contacts.rptContactsByStatus(ContactsInTwoStatuses(), "Prospect Q OR Active Q", false))
			{
				List<string> texts = Texts(rpt);
				int active = texts.IndexOf("Active Q"), prospect = texts.IndexOf("Prospect Q");
				// The Active group, with Alder, is laid out before the Prospect group.
				Assert.True(active >= 0 && active < texts.IndexOf("Alder Works") && texts.IndexOf("Alder Works") < prospect);
				Assert.True(prospect < texts.IndexOf("Birch Mills") && texts.IndexOf("Birch Mills") < texts.IndexOf("Cedar Farm"));
				// One count line per status group, in group order, then a grand total: Active has
				// 1 contact, Prospect 2, and 3 in all.
				Assert.Equal(new[] { "1 contacts found", "2 contacts found", "Total Contacts 3" }, texts.Where(t => t.EndsWith(" found") || t.StartsWith("Total ")).ToArray());
			}
		}

		[Fact]
		public void ReportWritesItsPagesToPdfAndHtml()
		{
			// GetTempFileName creates each file empty; the finally block deletes both even when an
			// assertion fails.
			string pdf = Path.GetTempFileName(), html = Path.GetTempFileName();
			try
			{
				using (XtraReport rpt = new Evolution.Reports.Contacts.rptContactsByStatus(ContactsInTwoStatuses(), string.Empty, false))
				{
					rpt.CreatePdfDocument(pdf);
					rpt.CreateHtmlDocument(html, "Contacts");
					Assert.StartsWith("%PDF", File.ReadAllText(pdf));
					// "\b" after "Page" stops "/Type /Pages", the page tree object, from matching,
					// so the count is the number of page objects, which must equal the report's
					// page count.
					Assert.Equal(rpt.PrintingSystem.Pages.Count, Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page\b").Count);
					string page = File.ReadAllText(html);
					// The second argument of CreateHtmlDocument becomes the page's HTML title.
					Assert.Contains("<title>Contacts</title>", page);
					Assert.Contains("Cedar Farm", page);
					Assert.Contains("Contacts By Status", page);
				}
			}
			finally
			{
				File.Delete(pdf);
				File.Delete(html);
			}
		}

		[Fact]
		public void InvoiceListsItsLinesAndTotals()
		{
			Guid invoice = Guid.NewGuid(), customer = Guid.NewGuid(), bolts = Guid.NewGuid(), nuts = Guid.NewGuid();
			db.Execute("INSERT INTO Members (ID, Name, Address, MemberType) VALUES (@p0, 'Larch Stores', '12 Mill Road', 4)", customer);
			db.Execute("INSERT INTO Products (ID, Name) VALUES (@p0, 'Bolt Q'), (@p1, 'Nut Q')", bolts, nuts);
			db.Execute("INSERT INTO Invoices (ID, [Invoice#], InvoiceDate, CompanyDivisionID, BillToMemberID, SubTotal, Tax1, Tax2, ShippingCost, GrandTotal) VALUES (@p0, 4711, @p1, @p2, @p3, 32.50, 1.63, 0, 5, 39.13)", invoice, new DateTime(2026, 3, 4), User.CompanyDivisionID, customer);
			// Bolt: 3 units at 5.50, less 0.50 discount; Nut: 5 units at 3.50, no discount.
			db.Execute("INSERT INTO InvoiceDetails (ID, InvoiceID, ProductID, Units, Cost, Discount) VALUES (NEWID(), @p0, @p1, 3, 5.50, 0.50), (NEWID(), @p0, @p2, 5, 3.50, 0)", invoice, bolts, nuts);
			using (XtraReport rpt = new Evolution.Reports.Accounting.rptInvoice(invoice))
			{
				string text = string.Join("|", Texts(rpt));
				Assert.Contains("Invoice #: 4711", text);
				Assert.Contains("Larch Stores\r\n12 Mill Road", text);
				// The discount comes off the unit price: 5.50 - 0.50 = 5.00, times 3 = 15.00. The
				// ":c" format uses the current culture's currency, matching what the report
				// prints.
				Assert.Contains(string.Format("|Bolt Q|3|{0:c}|{1:c}|", 5m, 15m), text);
				Assert.Contains(string.Format("|Nut Q|5|{0:c}|{1:c}|", 3.5m, 17.5m), text);
				// 15.00 + 17.50 = 32.50 sub total; adding 1.63 and 0 in tax and 5 shipping gives
				// 39.13.
				Assert.Contains(string.Format("|Sub Total|{0:c}|Tax 1|{1:c}|Tax 2|{2:c}|Shipping|{3:c}|Total|{4:c}", 32.5m, 1.63m, 0m, 5m, 39.13m), text);
			}
		}

		[Fact]
		public void ProfitLossTotalsPostedInvoicesAndBills()
		{
			Guid division = Guid.NewGuid(), sales = Guid.NewGuid(), service = Guid.NewGuid(), rent = Guid.NewGuid();
			db.Execute("INSERT INTO CompanyDivisions (ID, CompanyID, Name) VALUES (@p0, @p1, 'Ledger Division')", division, User.CompanyID);
			db.Execute("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, ParentAccountID, AccountNo, Name, Type) VALUES (@p0, @p3, NULL, '4000', 'Sales', 3), (@p1, @p3, @p0, '4100', 'Service', 3), (@p2, @p3, NULL, '5000', 'Rent', 4)", sales, service, rent, division);
			// Posted as the invoice and bill forms post them: the invoice's lines to its income accounts, the bill to
			// its expense account; one invoice falls outside the period.
			db.Execute("INSERT INTO CompanyDivisionAccountJournal (ID, CompanyDivisionAccountID, [Date], Debit, Credit, ItemID, ItemType) VALUES (NEWID(), @p0, @p3, 100, 0, NEWID(), 0), (NEWID(), @p1, @p3, 40, 0, NEWID(), 0), (NEWID(), @p2, @p3, 0, 30, NEWID(), 1), (NEWID(), @p0, @p4, 999, 0, NEWID(), 0)", sales, service, rent, new DateTime(2026, 2, 10), new DateTime(2026, 4, 1));
			// The period runs 1 to 28 February, so the 999 journal entry dated 1 April is left
			// out.
			DataSet ds = clsReportHelper.ProfitLoss("CompanyDivisions.ID = '" + division + "'", new DateTime(2026, 2, 1), new DateTime(2026, 2, 28));
			using (XtraReport rpt = new Evolution.Reports.Accounting.rptProfitLoss("Ledger Division", ds))
			{
				string text = string.Join("|", Texts(rpt));
				Assert.Contains(string.Format("|4000|Sales|Income|{0:c}|", 100m), text);
				// Service is a child of Sales, so the Sales total adds both: 100 + 40 = 140.
				Assert.Contains(string.Format("|TOTAL SALES|Income|{0:c}|", 140m), text);
				Assert.Contains(string.Format("|5000|Rent|Expense|{0:c}|", -30m), text);
				// Income 140 less the 30 of rent is a net of 110.
				Assert.Contains(string.Format("|Net Total|{0:c}|", 110m), text);
			}
		}

		/// <summary>
		/// The appointment aftermath report opens with no filter picked, over all appointments.
		/// </summary>
		[Fact]
		public void AppointmentAftermathOpensWithoutAFilter()
		{
			// Passes when building the document throws nothing.
			using (XtraReport rpt = new Evolution.Reports.Appointments.rptAppointmentAftermath(string.Empty, string.Empty))
				Texts(rpt);
		}

		[Fact]
		public void MailingLabelsHoldEachAddress()
		{
			string[] names = { "Oak Ltd", "Pine Ltd", "Elm Ltd" };
			Guid[] ids = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
			// Each address has its lines separated by "\n"; the first begins "1 High Street".
			for (int i = 0; i < 3; i++)
				db.Execute("INSERT INTO Members (ID, Name, Address, MemberType) VALUES (@p0, @p1, @p2, 4)", ids[i], names[i], (i + 1) + " High Street\nLeeds\nLS1 1AA\nGB");
			DataSet ds = clsReportHelper.FormatAddresses("Members.ID IN ('" + string.Join("', '", ids) + "')", false, false);
			using (XtraReport rpt = new Evolution.Reports.Contacts.rptContactAvery5162(ds))
			{
				rpt.CreateDocument();
				List<PageItem> items = rpt.PrintingSystem.Pages.SelectMany(p => p.Items).ToList();
				string[] printed = items.Select(i => i.Text).Where(t => names.Contains(t)).ToArray();
				// The names are printed in alphabetical order, not in the order they were
				// inserted.
				Assert.Equal(new[] { "Elm Ltd", "Oak Ltd", "Pine Ltd" }, printed);
				Assert.Contains(items, i => i.Text.StartsWith("1 High Street"));
				// Two labels across, the third on the next row.
				PageItem elm = items.First(i => i.Text == "Elm Ltd"), oak = items.First(i => i.Text == "Oak Ltd"), pine = items.First(i => i.Text == "Pine Ltd");
				Assert.Equal(elm.Bounds.Top, oak.Bounds.Top);
				// Elm and Oak share one row, with Oak to the right; Pine starts the next row down.
				Assert.True(oak.Bounds.Left > elm.Bounds.Left && pine.Bounds.Top > elm.Bounds.Top);
			}
		}
	}
}
