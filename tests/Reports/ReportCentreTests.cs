/*
 * Drives the report centre, its print preview, the layout designer, the invoice form and the mail
 * export through their own WinForms controls, all shown inside one MDI parent form, against the
 * office database the Office fixture holds. The constructor puts a copy of the reports assembly
 * beside the running executable before any form opens. Each test seeds rows whose names carry a
 * tag unique to it, so rows that other tests leave in the shared database don't match its checks.
 * Centre opens the centre on the tree node with a given tag, filter controls are set by name, and
 * Go runs the report and returns its preview. Text flattens the preview's pages into one
 * pipe-joined string for the Contains checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using DevExpress.XtraReports.UI;
using Evolution.Reports;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Reports
{
	/// <summary>
	/// The report centre (frmReports), its print preview and the layout designer, driven as a user drives them in the
	/// main window (an MDI parent), against the set-up office.
	/// </summary>
	[Collection("Library")]
	public class ReportCentreTests : OfficeTest
	{
		/// <summary>
		/// The parent of every form these tests show; Go and the designer and mail tests look for
		/// their forms among its MdiChildren, so each form must get MdiParent = main before it is
		/// shown.
		/// </summary>
		readonly Form main = new Form { IsMdiContainer = true };

		/// <summary>
		/// xUnit builds a new instance for each test, so this copy and Open(main) run once per
		/// test.
		/// </summary>
		public ReportCentreTests(Office office) : base(office)
		{
			// The report centre reads Reports.dll from beside the program: here the test host.
			string beside = Common.Path(Application.ExecutablePath) + "Reports.dll", copy = beside + Guid.NewGuid().ToString("N");
			// The copy is first written under a unique name: the GUID's "N" form is 32 hex digits
			// with no dashes, appended to the file name, so it can't collide with a file already
			// there.
			File.Copy(typeof(frmReportDesigner).Assembly.Location, copy);
			// File.Move throws when the destination exists, so the old assembly is deleted first;
			// File.Delete doesn't throw when the file is absent, so the first run works too.
			File.Delete(beside);
			File.Move(copy, beside);
			Open(main);
		}

		/// <summary>
		/// Three customers, two in the status named "Prospect" + tag and one in "Active" + tag; the statuses' IDs.
		/// </summary>
		Guid[] Contacts(string tag)
		{
			// Returned in this order: the prospect status first, then the active one.
			Guid prospect = Guid.NewGuid(), active = Guid.NewGuid();
			// Parameters bind by position, so @p0 is the prospect ID, @p1 the active ID, @p2 and
			// @p3 the two status names.
			office.Execute("INSERT INTO ContactStatuses (ID, Name, MemberType) VALUES (@p0, @p2, 4), (@p1, @p3, 4)", prospect, active, "Prospect " + tag, "Active " + tag);
			// Birch and Cedar get @p0 (prospect) and Alder gets @p1 (active), all in the user's
			// division, so one status holds two contacts and the other holds one.
			office.Execute("INSERT INTO Members (ID, Name, MemberType, ContactStatus, CompanyDivisionID, DateOfEntry) VALUES (NEWID(), @p3, 4, @p0, @p2, GETDATE()), (NEWID(), @p4, 4, @p1, @p2, GETDATE()), (NEWID(), @p5, 4, @p0, @p2, GETDATE())",
				prospect, active, User.CompanyDivisionID, "Birch " + tag, "Alder " + tag, "Cedar " + tag);
			return new[] { prospect, active };
		}

		/// <summary>
		/// The report centre as the main menu's Summary Reports opens it, with the report of the template picked in its tree.
		/// </summary>
		frmReports Centre(string tag)
		{
			// Opened at the Summary Reports location with an empty second argument, as the main
			// menu entry opens it.
			frmReports frm = Keep(new frmReports(frmReports.Locations.SummaryReports, string.Empty));
			frm.MdiParent = main;
			frm.Show();
			TreeView tv = Get<TreeView>(frm, "tv");
			// Single throws when no node or more than one node has the tag, so the tag must name
			// exactly one report; a custom report's node is tagged "template|ID". Convert.ToString
			// turns a null Tag into an empty string, so untagged nodes are skipped rather than
			// throwing.
			tv.SelectedNode = All(tv.Nodes).Single(n => Convert.ToString(n.Tag) == tag);
			// Lets the window messages queued by Show and the selection run before the test reads
			// or changes the form.
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// Walks the tree depth first, yielding each node before its children, so nodes at any
		/// depth are found.
		/// </summary>
		static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode c in All(n.Nodes)) yield return c;
			}
		}

		frmPrintPreview Go(frmReports frm)
		{
			Get<Button>(frm, "btnGo").PerformClick();
			Application.DoEvents();
			// Go assumes the click has opened a preview; when none is among the MDI children, Last
			// throws.
			frmPrintPreview pp = main.MdiChildren.OfType<frmPrintPreview>().Last();
			// A report that failed to build fails here, with its exception, instead of in a later
			// text check.
			Assert.Null(pp.LoadException);
			return pp;
		}

		static string Text(frmPrintPreview pp)
		{
			// Items of every page in page order, joined with "|"; a check such as "|Active
			// Tree|Alder Tree|" therefore means that the two texts are adjacent items, e.g. a
			// status heading directly followed by its first contact.
			return string.Join("|", Get<XtraReport>(pp, "rpt").PrintingSystem.Pages.SelectMany(p => p.Items).Select(i => i.Text));
		}

		[Fact]
		public void ReportCentreShowsTheReportPickedInItsTree()
		{
			Guid[] statuses = Contacts("Tree");
			frmReports frm = Centre("rptContactsByStatus");
			Tab(frm, "pnlFilter");
			Get<CheckBox>(frm, "chkContactCustomers").Checked = true;
			CheckedListBox status = Get<CheckedListBox>(frm, "cbContactStatus");
			// Each status item is checked only when its Key is one of this test's two IDs, so
			// statuses from other tests are left out of the report.
			for (int i = 0; i < status.Items.Count; i++)
				status.SetItemChecked(i, statuses.Contains((Guid)((ComboItem)status.Items[i]).Key));

			frmPrintPreview pp = Go(frm);
			Assert.Equal("Print Preview: Contacts By Status", pp.Text);
			// The active heading comes straight before its single contact, Alder.
			Assert.Contains("|Active Tree|Alder Tree|", Text(pp));
			Assert.Contains("|Prospect Tree|Birch Tree|", Text(pp));
			// Cedar only has to appear; its place after Birch in the prospect group isn't checked
			// here.
			Assert.Contains("|Cedar Tree|", Text(pp));
		}

		[Fact]
		public void ReportByCategoryAsksForACategory()
		{
			frmReports frm = Centre("rptOutstandingProjectsByCategory");
			Tab(frm, "pnlFilter");
			// No category is picked, so the centre must refuse to run the report.
			Get<Button>(frm, "btnGo").PerformClick();
			Assert.Empty(main.MdiChildren.OfType<frmPrintPreview>());
			// The refusal shows no preview and puts the message on the categories group box
			// through the error provider.
			Assert.Equal("You must select a Category.", Get<ErrorProvider>(frm, "errorProvider").GetError(Get<Control>(frm, "gbCategories")));
		}

		[Fact]
		public void CustomReportKeepsItsFilterAndOrder()
		{
			Contacts("Kept");
			// The designer's Save As makes the custom report that the centre lists under its template.
			frmReportDesigner designer = Keep(new frmReportDesigner(new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false)));
			Get<TextBox>(designer, "txtName").Text = "Prospects Kept";
			// SaveLayout(true) returns the ID of the new custom report row, and the centre's tree
			// tags that report "rptContactsByStatus|" + ID.
			Guid id = designer.SaveLayout(true);
			designer.Dispose();

			frmReports frm = Centre("rptContactsByStatus|" + id);
			Tab(frm, "pnlCustom");
			C1FlexGrid filter = Get<C1FlexGrid>(frm, "fgFilter"), sort = Get<C1FlexGrid>(frm, "fgSort");
			// The custom panel's grids are usable only when a custom report is picked, so this
			// confirms Centre picked the saved one.
			Assert.True(filter.Enabled && sort.Visible);
			filter[1, "ColumnName"] = "ContactStatuses.Name";
			filter[1, "Criteria"] = "= 'Prospect Kept'";
			sort[1, "ColumnName"] = "Members.Name";
			sort[1, "Direction"] = "Descending";
			Get<Button>(frm, "btnSaveFilter").PerformClick();
			Get<Button>(frm, "btnSaveOrder").PerformClick();
			// One message for each of the two saves.
			Assert.Equal(2, messages.Count);
			frm.Dispose();

			// Opened again, the report has the saved filter and order.
			frm = Centre("rptContactsByStatus|" + id);
			Tab(frm, "pnlCustom");
			string text = Text(Go(frm));
			// The descending order on Members.Name puts Cedar before Birch. The "> 0" part keeps
			// the check honest, since IndexOf returns -1 for a missing text and -1 would pass the
			// "<" comparison.
			Assert.True(text.IndexOf("|Cedar Kept|") < text.IndexOf("|Birch Kept|") && text.IndexOf("|Cedar Kept|") > 0);
			// The saved filter keeps only the "Prospect Kept" status, so Alder, in the active
			// status, is gone.
			Assert.DoesNotContain("Alder Kept", text);
			// The saved layout keeps the report's own texts of this run: its filter and its date.
			Assert.Contains("|(Status = 'Prospect Kept')|", text);
			// The date is formatted with the current culture's month abbreviation, the same
			// culture the report prints with.
			Assert.Contains("|" + DateTime.Today.ToString("MMM/d/yyyy") + "|", text);
		}

		/// <summary>
		/// A criterion's value is taken as typed, its apostrophe too.
		/// </summary>
		[Fact]
		public void CustomFilterTakesAValueWithAnApostrophe()
		{
			Contacts("O'Hara");
			frmReports frm = Centre("rptContactsByStatus");
			Tab(frm, "pnlCustom");
			C1FlexGrid filter = Get<C1FlexGrid>(frm, "fgFilter");
			filter[1, "ColumnName"] = "ContactStatuses.Name";
			// The criterion holds an apostrophe inside the quoted value and is entered exactly as
			// typed.
			filter[1, "Criteria"] = "= 'Prospect O'Hara'";
			string text = Text(Go(frm));
			// Birch, in the "Prospect O'Hara" status, must appear and Alder must not, so the
			// filter picked the prospect status alone.
			Assert.Contains("|Birch O'Hara|", text);
			Assert.DoesNotContain("Alder O'Hara", text);
		}

		[Fact]
		public void LayoutSavedInTheDesignerIsReadBackByTheReport()
		{
			Contacts("Layout");
			frmPrintPreview pp = new frmPrintPreview(new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false));
			pp.MdiParent = main;
			pp.Show();
			Application.DoEvents();
			ToolBar bar = Get<ToolBar>(pp, "printPreviewBar");
			// The private toolbar handler is called with click arguments that name the designer
			// button, just as a click would fire it.
			Call(pp, "printPreviewBar_ButtonClick", bar, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(pp, "btnDesigner")));
			frmReportDesigner designer = main.MdiChildren.OfType<frmReportDesigner>().Single();
			// Opening the designer closes and disposes the preview it came from.
			Assert.True(pp.IsDisposed);
			// The designer's preview makes the document again, each row once.
			ToolBar tools = Get<ToolBar>(designer, "tbDesigner");
			Call(designer, "tbDesigner_ButtonClick", tools, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(designer, "btnPreview")));
			// Assert.Single fails when Birch appears twice, so rebuilding the document doesn't
			// repeat its rows.
			Assert.Single(Get<DevExpress.XtraPrinting.Control.PrintControl>(designer, "printControl").PrintingSystem.Pages.SelectMany(p => p.Items), i => i.Text == "Birch Layout");

			// The title label picked in the layout tree is edited in the property grid.
			TreeView tv = Get<TreeView>(designer, "tvLayout");
			tv.SelectedNode = All(tv.Nodes).Single(n => n.Text == "lblReportTitle");
			// Selecting the node puts that label into the property grid, so edits to this object
			// change the designer's report.
			XRLabel title = (XRLabel)Get<PropertyGrid>(designer, "pgProperties").SelectedObject;
			title.Text = "Status Review";
			Get<TextBox>(designer, "txtName").Text = "Status Review";
			Call(designer, "tbDesigner_ButtonClick", tools, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(designer, "btnSaveAs")));
			// Save As has just written a new CustomReports row; the report is found by the name
			// typed above.
			Guid id = (Guid)SQLUtils.Value("SELECT ID FROM CustomReports WHERE Name = 'Status Review'");
			// Save keeps later changes in the same custom report.
			title.Location = new System.Drawing.Point(20, 40);
			Call(designer, "tbDesigner_ButtonClick", tools, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(designer, "btnSave")));
			// Save updates that row in place: there is still exactly one report with this name.
			Assert.Equal(1, SQLUtils.IntValue("SELECT COUNT(*) FROM CustomReports WHERE Name = 'Status Review'"));

			// This constructor loads the custom report by its ID, so the title and position read
			// back come from the stored layout.
			using (XtraReport rpt = new Evolution.Reports.Contacts.rptContactsByStatus(id, string.Empty, string.Empty, string.Empty))
			{
				XRControl read = rpt.Bands.GetBandByType(typeof(ReportHeaderBand)).Controls["lblReportTitle"];
				Assert.Equal("Status Review", read.Text);
				Assert.Equal(new System.Drawing.Point(20, 40), read.Location);
			}
		}

		[Fact]
		public void DivisionsLayoutReplacesTheTemplatesOwn()
		{
			// A layout saved without the override box is stored but must not change the template.
			frmReportDesigner plain = Keep(new frmReportDesigner(new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false)));
			Get<TextBox>(plain, "txtName").Text = "Plain Statuses";
			plain.SaveLayout(true);
			XtraReport design = new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false);
			design.Bands.GetBandByType(typeof(ReportHeaderBand)).Controls["lblReportTitle"].Text = "Division Statuses";
			frmReportDesigner division = Keep(new frmReportDesigner(design));
			Get<TextBox>(division, "txtName").Text = "Division Statuses";
			// Checked here, the saved layout replaces the template's own for the division.
			Get<CheckBox>(division, "chkOverride").Checked = true;
			division.SaveLayout(true);
			// A fresh template built with no custom ID now shows the overriding title, not its
			// designed one or the plain copy's.
			using (XtraReport rpt = new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false))
				Assert.Equal("Division Statuses", rpt.Bands.GetBandByType(typeof(ReportHeaderBand)).Controls["lblReportTitle"].Text);
		}

		[Fact]
		public void InvoiceFormPrintsItsDocument()
		{
			Guid invoice = Guid.NewGuid(), customer = Guid.NewGuid();
			office.Execute("INSERT INTO Members (ID, Name, Address, MemberType, CompanyDivisionID) VALUES (@p0, 'Rowan Stores', '3 Mill Road', 4, @p1)", customer, User.CompanyDivisionID);
			office.Execute("INSERT INTO Invoices (ID, [Invoice#], InvoiceDate, CompanyDivisionID, BillToMemberID, SubTotal, GrandTotal) VALUES (@p0, 4712, @p1, @p2, @p3, 20, 20)", invoice, DateTime.Today, User.CompanyDivisionID, customer);
			// The accounts list's Edit opens the invoice as a dialog; its Print shows the document over it.
			frmAddInvoice frm = Open(new frmAddInvoice(invoice));
			// The preview builds its document once it is shown, before the dialog's loop ends.
			frmPrintPreview pp = null;
			// The click opens the preview, and the handler runs once that preview is shown. It
			// pumps events so the document gets built, keeps the form and closes it so the
			// dialog's loop can end and PerformClick can return.
			Answer<frmPrintPreview>(() => Get<Button>(frm, "btnPrint").PerformClick(), shown =>
			{
				Events();
				pp = shown;
				pp.Close();
			});
			// When loading failed, the exception text stands in for the page text, so the
			// assertions below print it.
			string caption = pp.Text, text = pp.LoadException != null ? pp.LoadException.ToString() : Text(pp);
			Assert.Equal("Print Preview: Invoice", caption);
			Assert.Contains("|Invoice #: 4712|", text);
			// The bill-to name and address lines are one item, joined by "\r\n".
			Assert.Contains("|Rowan Stores\r\n3 Mill Road|", text);
		}

		[Fact]
		public void ReportIsMailedAsPdfAndAsHtml()
		{
			Contacts("Mail");
			frmPrintPreview pp = new frmPrintPreview(new Evolution.Reports.Contacts.rptContactsByStatus(string.Empty, string.Empty, false));
			pp.MdiParent = main;
			pp.Show();
			Application.DoEvents();

			// The PDF menu opens a new mail form with the exported report attached.
			Call(pp, "mnuPDF_Click", pp, EventArgs.Empty);
			frmEmailNew pdf = main.MdiChildren.OfType<frmEmailNew>().Single();
			Assert.Equal("Contacts By Status", Get<Control>(pdf, "txtSubject").Text);
			dsEmailAttachments.EmailAttachmentsDataTable files = Get<dsEmailAttachments>(pdf, "dsEmailAttachments").EmailAttachments;
			// Exactly one attachment, named after the report's title with ".PDF" added.
			Assert.Single(files.Rows);
			dsEmailAttachments.EmailAttachmentsRow file = files[0];
			Assert.Equal("Contacts By Status.PDF", file.FileName);
			// A PDF file starts with the bytes "%PDF", so the attachment really holds PDF data.
			Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(file.Attachment, 0, 4));

			Call(pp, "mnuHTML_Click", pp, EventArgs.Empty);
			// The HTML mail is the second mail form, the one that isn't the PDF form.
			frmEmailNew html = main.MdiChildren.OfType<frmEmailNew>().Single(f => f != pdf);
			Assert.Equal("Contacts By Status", Get<Control>(html, "txtSubject").Text);
			// The report's rows go into the body of the mail itself, with no attachment.
			Assert.Contains("Cedar Mail", Get<HTMLEditor>(html, "html").Body);
		}
	}
}
