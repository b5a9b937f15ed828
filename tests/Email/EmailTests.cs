using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Email
{
	[Collection("Library")]
	public class EmailTests : OfficeTest
	{
		public EmailTests(Office office) : base(office)
		{
			User.EmailAddress = "admin@office.example";
		}

		/// <summary>
		/// The Administrator's standard folder of the type given (1 Inbox, 2 Outbox, 3 Deleted Items, 4 Sent Items,
		/// 5 Drafts), as the mailbox makes them when it first opens.
		/// </summary>
		Guid Folder(int type)
		{
			if (Sql("SELECT ID FROM EmailFolders WHERE UserID = @p0 AND Type = @p1", User.UserID, type).Rows.Count == 0)
				new frmEmail().Dispose();
			return (Guid)Sql("SELECT ID FROM EmailFolders WHERE UserID = @p0 AND Type = @p1", User.UserID, type).Rows[0][0];
		}

		Guid Account(string spamPrefix)
		{
			return Add("UserEmailSettings", "UserID", User.UserID, "Name", "Office", "EmailAddress", "admin@office.example", "Active", true, "isDefault", true, "SpamPrefix", spamPrefix);
		}

		/// <summary>
		/// A received message filed as clsEmail files it: its rules pick the folder, and the message is written into
		/// the store as clsEmail writes it.
		/// </summary>
		Guid Receive(Guid account, string from, string subject, string body, out Guid[] rules)
		{
			clsEmail mail = new clsEmail(Folder(1), Folder(2), Folder(4), Folder(3), Folder(5));
			Guid ID = Guid.NewGuid();
			object[] args = { ID, account, "Sender", from, body, subject, "admin@office.example", "", "[SPAM]", null, 0 };
			Guid folder = (Guid)Call(mail, "ProcessRules", args);
			rules = (Guid[])args[9];
			Sql("INSERT INTO Email (ID, FolderID, ServerID, Importance, Message, Date, Subject, FromName, FromAddress, Attachments, ToAddress, CC, New, UserID, MessageType, ModifiedByID, LocationType) " +
				"VALUES (@p0, @p1, @p2, 0, @p3, GETDATE(), @p4, 'Sender', @p5, 0, 'admin@office.example', '', 1, @p6, 1, @p6, @p7)", ID, folder, ID.ToString(), body, args[5], from, User.UserID, args[10]);
			return ID;
		}

		[Fact]
		public void MessageWithAttachmentAndTemplateWaitsInOutboxAsSendIsRefused()
		{
			Guid template = Add("EmailTemplates", "Subject", "Spring prices", "Email", "<HTML><BODY>Our prices from April</BODY></HTML>");
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "price list");

			// A document sent by e-mail from the Documents list.
			frmEmailNew frm = Open(new frmEmailNew(string.Empty, "Please find attached the document that has been sent to you.", new[] { file }, new[] { "prices.txt" }, false));
			Get<Control>(frm, "txtTo").Text = "buyer@example.com";
			Get<Caltanex.ComboBoxEx>(frm, "cboTemplate").Value = template;
			Call(frm, "cboTemplate_CloseUp", frm, EventArgs.Empty);
			Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar").GetItem("mnuSend").RaiseClick();

			DataRow mail = Sql("SELECT * FROM Email WHERE Subject = 'Spring prices'").Rows[0];
			Assert.Equal(Folder(2), mail["FolderID"]);
			Assert.Equal("buyer@example.com", mail["ToAddress"]);
			Assert.Contains("Our prices from April", mail["Message"].ToString());
			Assert.Equal("price list", System.Text.Encoding.ASCII.GetString((byte[])Sql("SELECT Attachment FROM EmailAttachments WHERE EmailID = @p0 AND FileName = 'prices.txt'", mail["ID"]).Rows[0][0]));

			// The mailbox's Send and Receive stops where the mail component refuses the licence.
			frmEmail box = Open(new frmEmail());
			Item(box, "mnuSendReceive");
			for (int i = 0; i < 100 && Get<Label>(box, "lblStatus").Text == string.Empty; i++)
			{
				System.Threading.Thread.Sleep(50);
				Application.DoEvents();
			}
			Assert.Contains("licen", Get<Label>(box, "lblStatus").Text.ToLower());
			Assert.Equal(Folder(2), Sql("SELECT FolderID FROM Email WHERE ID = @p0", mail["ID"]).Rows[0][0]);
		}

		/// <summary>
		/// A message written in the program and waiting in the Outbox is saved by the plug-in's Export E-Mail to XML.
		/// </summary>
		[Fact]
		public void MessageWrittenInTheProgramIsExported()
		{
			frmEmailNew frm = Open(new frmEmailNew("Order", "Two boxes, please.", "buyer@example.com", ""));
			Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar").GetItem("mnuSend").RaiseClick();
			string file = Path.GetTempFileName(), xml = Path.GetTempFileName();
			using (ImportExport.Host export = new ImportExport.Host(ImportExport.ImportExportTests.Plugin, typeof(Evolution.Windows.IExportProvider)))
			{
				export.Choose("rExportEmail");
				export.Find<Control>("txtExportFile").Text = file;
				export.Next();
			}
			C1.C1Zip.C1ZipFile zip = new C1.C1Zip.C1ZipFile();
			zip.Open(file);
			zip.Entries.Extract(0, xml);
			zip.Close();
			DataSet backup = new DataSet();
			backup.ReadXml(xml, XmlReadMode.ReadSchema);
			File.Delete(file);
			File.Delete(xml);
			Assert.Single(backup.Tables["Email"].Select("Subject = 'Order'"));
		}

		/// <summary>
		/// A new message's Insert → Signature after two typed lines (a line end typed under Mono is "\n"): the message is
		/// stored with a line break between them.
		/// </summary>
		[Fact]
		public void SignatureInsertedAfterTypedLinesKeepsTheirLineBreak()
		{
			Set("UserEmailSettings", Account(""), "Signature", "Pat Green");
			frmEmailNew frm = Open(new frmEmailNew("Delivery", "", "buyer@example.com", ""));
			TextBox view = Get<TextBox>(Get<Caltanex.HTMLEditor>(frm, "html"), "txtView");
			view.Text = "Two boxes, please.\nBy Friday.\n";
			view.SelectionStart = view.Text.Length;
			Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar").GetItem("mnuSignature").RaiseClick();
			Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar").GetItem("mnuSend").RaiseClick();
			Assert.Contains("Two boxes, please.<BR>By Friday.<BR>Pat Green", Value("SELECT Message FROM Email WHERE Subject = 'Delivery'").ToString());
		}

		/// <summary>
		/// A new message's To… button opens the address book: the address already in To and a contact found and added
		/// with its To button show by name in the To list, and Save gives both to the message.
		/// </summary>
		[Fact]
		public void AddressBookListsRecipientsByName()
		{
			Guid member = Add("Members", "Name", "Contoso", "MemberType", 4, "Individual", false);
			Add("MemberPersons", "MemberID", member, "Name", "Smith, Anna", "Email", "anna@contoso.example", "Active", true);
			frmEmailNew frm = Open(new frmEmailNew("Order", "", "ben@contoso.example", ""));
			Answer<frmEmailAddressBook>(() => Click(frm, "btnTo"), book =>
			{
				Get<Control>(book, "txtFind").Text = "Anna";
				Click(book, "btnSearch");
				Get<C1FlexGrid>(book, "fgList").Rows[1].Selected = true;
				Click(book, "btnTo");
				ListBox to = Get<ListBox>(book, "lstTo");
				Assert.Equal(new[] { "ben@contoso.example", "Anna Smith" }, to.Items.Cast<object>().Select(to.GetItemText));
				Click(book, "btnSave");
			});
			Assert.Equal("ben@contoso.example;Anna Smith (anna@contoso.example)", Get<Control>(frm, "txtTo").Text);
		}

		[Fact]
		public void ReceivedMessageIsFiledByRuleUnderItsContact()
		{
			Guid member = Add("Members", "Name", "Northwind Traders", "Email", "orders@northwind.example", "MemberType", 4, "Individual", false);
			Guid account = Account("[SPAM]");

			// The account's rules (Employees window), New: mail from Northwind goes to the contact.
			frmAddEmailRule rule = Open(new frmAddEmailRule(account, true));
			Get<Control>(rule, "textBoxEx2").Text = "northwind.example";
			Get<RadioButton>(rule, "optMemberPerson").Checked = true;
			Get<Control>(rule, "txtFind").Text = "Northwind";
			Click(rule, "btnSearch");
			Click(rule, "btnSave");
			Guid ruleID = (Guid)Sql("SELECT ID FROM UserEmailSettingRules WHERE UserEmailID = @p0", account).Rows[0][0];

			Guid[] rules;
			Guid ID = Receive(account, "orders@northwind.example", "[SPAM] Order 1001", "Please ship", out rules);
			DataRow mail = Sql("SELECT * FROM Email WHERE ID = @p0", ID).Rows[0];
			Assert.Equal(member, mail["FolderID"]);
			Assert.Equal(1, mail["LocationType"]);
			Assert.Equal(new[] { ruleID }, rules);
			// A known sender's message loses the spam mark.
			Assert.Equal("Order 1001", mail["Subject"]);
		}

		/// <summary>
		/// A rule that files mail under a project deleted since opens again, with no project chosen.
		/// </summary>
		[Fact]
		public void RuleOfADeletedProjectOpens()
		{
			Guid rule = Add("UserEmailSettingRules", "UserEmailID", Account(""), "MoveToProjectID", Guid.NewGuid());
			frmAddEmailRule frm = Open(new frmAddEmailRule(rule));
			Assert.True(Get<RadioButton>(frm, "optProject").Checked);
			Assert.Equal(0, Get<C1FlexGrid>(frm, "fgProjects").Rows.Selected.Count);
		}

		[Fact]
		public void RuleTermsThatDoNotMatchLeaveMailInInbox()
		{
			Guid account = Account("[SPAM]");
			Guid folder = Add("EmailFolders", "UserID", User.UserID, "Name", "Suppliers", "Type", 0);
			Add("UserEmailSettingRules", "UserEmailID", account, "[From]", "supplier.example|AND|sales", "NotBody", "unsubscribe", "MoveToFolderID", folder);

			Guid[] rules;
			Assert.Equal(folder, Sql("SELECT FolderID FROM Email WHERE ID = @p0", Receive(account, "Sales@Supplier.example", "Offer", "New stock", out rules)).Rows[0][0]);
			// Every From term must be found, and no NotBody term may be.
			Assert.Equal(Folder(1), Sql("SELECT FolderID FROM Email WHERE ID = @p0", Receive(account, "info@supplier.example", "Offer", "New stock", out rules)).Rows[0][0]);
			Assert.Equal(Folder(1), Sql("SELECT FolderID FROM Email WHERE ID = @p0", Receive(account, "sales@supplier.example", "Offer", "To unsubscribe reply", out rules)).Rows[0][0]);
			// An unknown sender keeps the spam mark.
			Assert.Equal("[SPAM] Offer", Sql("SELECT Subject FROM Email WHERE ID = @p0", Receive(account, "x@unknown.example", "[SPAM] Offer", "", out rules)).Rows[0][0]);
		}

		/// <summary>
		/// A search's results as the contacts window hands them to a wizard: each member's ID and name, in pairs.
		/// </summary>
		static DataTable Results(params object[] IDsAndNames)
		{
			DataTable results = new DataTable();
			results.Columns.Add("ID", typeof(Guid));
			results.Columns.Add("Name", typeof(string));
			for (int i = 0; i < IDsAndNames.Length; i += 2)
				results.Rows.Add(IDsAndNames[i], IDsAndNames[i + 1]);
			return results;
		}

		[Fact]
		public void MassEmailToTeamIsMergedPerPerson()
		{
			Account("");
			Guid member = Add("Members", "Name", "Contoso Team", "MemberType", 4, "Individual", false);
			Add("MemberPersons", "MemberID", member, "Name", "Smith, Anna", "Email", "anna@contoso.example", "Active", true);
			Add("MemberPersons", "MemberID", member, "Name", "Jones, Ben", "Email", "ben@contoso.example", "Active", true);
			Folder(1);

			DataTable results = Results(member, "Contoso Team");
			// The contacts window's Tools menu, Mass E-mail Wizard.
			frmWizardMassEmail frm = Open(new frmWizardMassEmail(results, frmWizardMassEmail.ResultsType.Members));
			Get<RadioButton>(frm, "optDocNew").Checked = true;
			Get<Caltanex.ComboBoxEx>(frm, "cboStaff").Value = 1;
			Get<Control>(frm, "txtSubject").Text = "Team day";
			Get<Caltanex.HTMLEditor>(frm, "html").Body = "Dear &lt;FirstName&gt;, we'd like to see you.";
			Get<CheckBox>(frm, "chkMergeFields").Checked = true;
			Get<RadioButton>(frm, "optSendLater").Checked = true;
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			wizard.SelectedPageIndex = 6;
			Call(frm, "wizard_NextClick", wizard, EventArgs.Empty);

			DataTable mail = Sql("SELECT ToAddress, Message, FolderID FROM Email WHERE Subject = 'Team day' ORDER BY ToAddress");
			Assert.Equal(2, mail.Rows.Count);
			Assert.Equal("anna@contoso.example", mail.Rows[0]["ToAddress"]);
			Assert.Contains("Dear Anna, we'd like", mail.Rows[0]["Message"].ToString());
			Assert.Contains("Dear Ben, we'd like", mail.Rows[1]["Message"].ToString());
			Assert.Equal(Folder(2), mail.Rows[1]["FolderID"]);
		}

		[Fact]
		public void MassEmailKeepsItsRecordOnEachContact()
		{
			Account("");
			Folder(1);
			Guid contoso = Add("Members", "Name", "Contoso Mailing", "MemberType", 4, "Individual", false, "Email", "info@contoso.example");
			Guid fabrikam = Add("Members", "Name", "Fabrikam Mailing", "MemberType", 4, "Individual", false, "Email", "info@fabrikam.example");
			DataTable results = Results(contoso, "Contoso Mailing", fabrikam, "Fabrikam Mailing");
			// Keep record of mailing, company names only, saved to the Outbox.
			frmWizardMassEmail frm = Open(new frmWizardMassEmail(results, frmWizardMassEmail.ResultsType.Members));
			Get<RadioButton>(frm, "optDocNew").Checked = true;
			Get<CheckBox>(frm, "chkAddTag").Checked = true;
			Get<Caltanex.ComboBoxEx>(frm, "cboStaff").Value = 0;
			Get<Control>(frm, "txtSubject").Text = "Spring offer";
			Get<RadioButton>(frm, "optSendLater").Checked = true;
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			wizard.SelectedPageIndex = 6;
			Call(frm, "wizard_NextClick", wizard, EventArgs.Empty);

			// The member of the last row gets its record too.
			Assert.Equal("Contoso Mailing", Sql("SELECT ContactName FROM MemberContacts WHERE MemberID = @p0", contoso).Rows.Cast<DataRow>().Single()[0]);
			Assert.Equal("Fabrikam Mailing", Sql("SELECT ContactName FROM MemberContacts WHERE MemberID = @p0", fabrikam).Rows.Cast<DataRow>().Single()[0]);
		}

		[Fact]
		public void MassEmailDistributionListEndsOnTheCompletePage()
		{
			Account("");
			Folder(1);
			Guid member = Add("Members", "Name", "Contoso List", "MemberType", 4, "Individual", false, "Email", "list@contoso.example");
			DataTable results = Results(member, "Contoso List");
			frmWizardMassEmail frm = Open(new frmWizardMassEmail(results, frmWizardMassEmail.ResultsType.Members));
			Get<RadioButton>(frm, "optDistributionNew").Checked = true;
			Get<Control>(frm, "txtDistributionList").Text = "Contoso list";
			Get<Caltanex.ComboBoxEx>(frm, "cboStaff").Value = 0;
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			// Next on the staff page makes the list.
			wizard.SelectedPageIndex = 3;
			Call(frm, "wizard_NextClick", wizard, EventArgs.Empty);

			Assert.Same(Get<Caltanex.Panel>(frm, "pnlComplete"), wizard.SelectedPage);
			Assert.Equal("list@contoso.example", Sql("SELECT EmailAddress FROM DistributionListDetails INNER JOIN DistributionLists ON DistributionListDetails.DistributionListID = DistributionLists.ID WHERE DistributionLists.Name = 'Contoso list'").Rows[0][0]);
		}

		[Fact]
		public void MailMergeWritesLetterPerStaffAndKeepsRecord()
		{
			Guid contoso = Add("Members", "Name", "Contoso", "MemberType", 4, "Individual", false);
			Guid fabrikam = Add("Members", "Name", "Fabrikam", "MemberType", 4, "Individual", false);
			Add("MemberPersons", "MemberID", contoso, "Name", "Anna Smith", "Active", true);
			Add("MemberPersons", "MemberID", contoso, "Name", "Ben Jones", "Active", true);
			Add("MemberPersons", "MemberID", fabrikam, "Name", "Carl Berg", "Active", true);
			// A Word template with its form fields, imported as the Document Templates window imports it.
			string template = Path.GetTempFileName(), output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".doc");
			File.WriteAllText(template, "<<Name>>\nDear <<StaffName>>, our catalogue is out.\n");
			Guid templateID = DocumentManagement.ImportDocument(template, Guid.Empty, DocumentLocations.Templates, "Catalogue letter", Guid.Empty);
			File.Delete(template);

			DataTable results = Results(contoso, "Contoso", fabrikam, "Fabrikam");
			// The contacts window's Tools menu, Mail Merge Wizard: the template and the file that the Save button's dialog
			// gives, one contact left out with a record kept of the mailing, all their staff, then Finish saves the document.
			frmWizardMailMerge frm = Open(new frmWizardMailMerge(results, false));
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			Click(wizard, "pNextButton");
			Get<ListBox>(frm, "lbTemplates").SelectedValue = templateID;
			Get<Control>(frm, "txtFileName").Text = output;
			Click(wizard, "pNextButton");
			Get<CheckedListBox>(frm, "clbContacts").SetItemChecked(1, false);
			Get<CheckBox>(frm, "chkAddTag").Checked = true;
			Click(wizard, "pNextButton");
			Pick(frm, "cboStaff", (byte)1);
			Click(wizard, "pNextButton");
			Get<CheckBox>(frm, "chkSave").Checked = true;
			Click(wizard, "pFinishButton");

			string merged = File.ReadAllText(output);
			File.Delete(output);
			Assert.Contains("Contoso\nDear Anna Smith, our catalogue is out.", merged);
			Assert.Contains("Contoso\nDear Ben Jones,", merged);
			Assert.DoesNotContain("Fabrikam", merged);
			Assert.Equal(contoso, Sql("SELECT MemberID FROM MemberContacts WHERE ContactName = 'Contoso' AND Description = @p0", "Mail Merge - " + output).Rows[0][0]);
			Assert.Equal(0, Sql("SELECT ID FROM MemberContacts WHERE MemberID = @p0", fabrikam).Rows.Count);
			Assert.Equal((byte)2, Sql("SELECT DocumentType FROM Documents WHERE Description = @p0", output).Rows[0][0]);
		}

		[Fact]
		public void MailMergeOfOneStaffMemberKeepsItsRecord()
		{
			Guid contoso = Add("Members", "Name", "Contoso", "MemberType", 4, "Individual", false);
			Guid anna = Add("MemberPersons", "MemberID", contoso, "Name", "Anna Smith", "Active", true);
			string template = Path.GetTempFileName(), output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".doc");
			File.WriteAllText(template, "<<Name>>\nDear <<StaffName>>, our catalogue is out.\n");
			Guid templateID = DocumentManagement.ImportDocument(template, Guid.Empty, DocumentLocations.Templates, "Staff letter", Guid.Empty);
			File.Delete(template);

			DataTable results = new DataTable();
			results.Columns.Add("ID", typeof(Guid));
			results.Columns.Add("Name", typeof(string));
			results.Columns.Add("MemberID", typeof(Guid));
			results.Rows.Add(anna, "Anna Smith", contoso);
			// The staff list's mail merge of its one person, with a record kept of the mailing.
			frmWizardMailMerge frm = Open(new frmWizardMailMerge(results, true));
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			Click(wizard, "pNextButton");
			Get<ListBox>(frm, "lbTemplates").SelectedValue = templateID;
			Get<Control>(frm, "txtFileName").Text = output;
			Click(wizard, "pNextButton");
			Get<CheckBox>(frm, "chkAddTag").Checked = true;
			Click(wizard, "pNextButton");
			Click(wizard, "pFinishButton");
			File.Delete(output);

			Assert.Equal("Anna Smith", Sql("SELECT ContactName FROM MemberContacts WHERE MemberID = @p0", contoso).Rows[0][0]);
		}

		[Fact]
		public void MessageIsMovedToProject()
		{
			Guid project = Add("Projects", "Name", "Warehouse move");
			Add("ProjectUsers", "ProjectID", project, "UserID", User.UserID);
			Guid ID = Add("Email", "FolderID", Folder(1), "Subject", "Shelving quote", "FromAddress", "shelves@example.com", "Date", DateTime.Now.AddYears(1));

			// The main menu's Email item; the message is first in its Inbox.
			frmEmail box = Open(new frmEmail());
			C1FlexGrid list = Get<C1FlexGrid>(box, "fgEmail");
			list.Row = 1;
			Assert.Equal(ID, list[1, "ID"]);
			Item(box, "mnuMoveTo");
			frmWizardEmailMoveTo move = Opened<frmWizardEmailMoveTo>();
			Get<RadioButton>(move, "optProject").Checked = true;
			Get<Control>(move, "txtFindProject").Text = "Warehouse";
			Click(move, "btnProjectSearch");
			Click(move, "btnSave");

			DataRow mail = Sql("SELECT FolderID, LocationType FROM Email WHERE ID = @p0", ID).Rows[0];
			Assert.Equal(project, mail["FolderID"]);
			Assert.Equal(3, mail["LocationType"]);
			Assert.NotEqual(ID, list.Rows.Count > 1 ? list[1, "ID"] : null);
		}

		/// <summary>
		/// A message opened from the Inbox is forwarded from View Email's toolbar, which lies in the one line above the
		/// From line that the window gives it: nothing covers its buttons.
		/// </summary>
		[Fact]
		public void MessageOpenedFromTheInboxIsForwardedFromItsToolbar()
		{
			Add("Email", "FolderID", Folder(1), "Subject", "Shelving quote", "FromAddress", "shelves@example.com", "Date", DateTime.Now.AddYears(1));
			frmEmail box = Open(new frmEmail());
			Get<C1FlexGrid>(box, "fgEmail").Row = 1;
			Call(box, "fgEmail_DoubleClick", box, EventArgs.Empty);
			frmEmailView view = Opened<frmEmailView>();
			ToolStripItem forward = Get<ToolStripItem>(Get<DevComponents.DotNetBar.DotNetBarManager>(view, "Toolbar").GetItem("mnuForward"), "View");
			System.Drawing.Rectangle button = view.RectangleToClient(forward.Owner.RectangleToScreen(forward.Bounds));
			Assert.Same(Get<Control>(view, "barTopDockSite"), view.GetChildAtPoint(new System.Drawing.Point(button.X + button.Width / 2, button.Y + button.Height / 2)));
			forward.PerformClick();
			Assert.Equal("Fw: Shelving quote", Get<Control>(Opened<frmEmailNew>(), "txtSubject").Text);
		}

		/// <summary>
		/// View Email's File menu that is opened and closed with Escape leaves its bar holding the keys and clicks; once the
		/// window is closed, the next click on the main window's toolbar reaches its button, as the message loop takes it.
		/// </summary>
		[Fact]
		public void MainToolbarIsClickedAfterViewEmailIsClosedFromItsMenu()
		{
			Add("Email", "FolderID", Folder(1), "Subject", "Shelving quote", "FromAddress", "shelves@example.com", "Date", DateTime.Now.AddYears(1));
			frmMain main = Open(new frmMain());
			frmEmail box = Open(new frmEmail { MdiParent = main });
			Get<C1FlexGrid>(box, "fgEmail").Row = 1;
			Call(box, "fgEmail_DoubleClick", box, EventArgs.Empty);
			frmEmailView view = Opened<frmEmailView>();
			ToolStripMenuItem file = Get<ToolStripMenuItem>(Get<DevComponents.DotNetBar.DotNetBarManager>(view, "Toolbar").GetItem("mnuFileMenu"), "View");
			// The File menu is clicked open, and Escape closes it as the message loop hands the key to the open menu.
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, file.Bounds.X + 5, file.Bounds.Y + 5, 0);
			Call(file.Owner, "OnMouseMove", click);
			Call(file.Owner, "OnMouseDown", click);
			Message escape = Message.Create(file.DropDown.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Escape, IntPtr.Zero);
			file.DropDown.PreProcessMessage(ref escape);
			// Closed with its X.
			view.Close();
			Events();

			ToolStripItem projects = Get<ToolStripItem>(Get<DevComponents.DotNetBar.DotNetBarManager>(main, "Toolbar").Bars["Toolbar"].Items["mnuProjects"], "View");
			// A click on the main window's Projects button as the screen sends it, taken from the queue by the program's message loop.
			Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
			MethodInfo post = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
				BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
			foreach (int m in new[] { 0x200, 0x201, 0x202 } /* WM_MOUSEMOVE, WM_LBUTTONDOWN, WM_LBUTTONUP */)
				post.Invoke(null, new object[] { projects.Owner.Handle, Enum.ToObject(msg, m), (IntPtr)(m == 0x201 ? 1 : 0), (IntPtr)((projects.Bounds.Y + 5) << 16 | projects.Bounds.X + 5) });
			ApplicationContext loop = new ApplicationContext();
			// A timer ends the loop once it has taken them, and again should a window's own loop have taken the end.
			using (Timer end = new Timer { Interval = 100 })
			{
				end.Tick += delegate { loop.ExitThread(); };
				end.Start();
				Application.Run(loop);
			}
			Assert.Equal(main, Opened<frmProjects>().MdiParent);
		}

		[Fact]
		public void ArticleIsWrittenTranslatedAndFoundByCategory()
		{
			Guid category = Add("Categories", "Name", "Printers", "CategoryType", 16);
			Guid other = Add("Categories", "Name", "Scanners", "CategoryType", 16);
			if (Sql("SELECT ID FROM CompanyDivisionLanguages WHERE RegionID = 1036").Rows.Count == 0)
				Add("CompanyDivisionLanguages", "CompanyDivisionID", User.CompanyDivisionID, "RegionID", 1036);

			// The main menu's Knowledge Base item.
			frmKnowledgeBase kb = Open(new frmKnowledgeBase());
			Item(kb, "mnuNew");
			frmKnowledgeBaseEdit edit = Opened<frmKnowledgeBaseEdit>();
			Get<Control>(edit, "txtDocumentSubject").Text = "Clearing a paper jam";
			Get<User_Controls.HTMLSourceEditor>(edit, "txtDocument").Body = "Open the front tray.";
			Check(edit, "clbDocumentCategories", category);
			Click(edit, "btnLocalize");

			frmKnowledgeBaseInternationalization intl = Opened<frmKnowledgeBaseInternationalization>();
			Get<Caltanex.ComboBoxEx>(intl, "cboLanguage").Value = 1036;
			Get<Control>(intl, "txtSubject").Text = "Dégager un bourrage";
			Messages(() => Click(intl, "btnArticleSave"));
			Assert.Equal("Dégager un bourrage", Sql("SELECT KnowledgeBaseLocalized.Subject FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase ON KnowledgeBase.ID = KnowledgeBaseLocalized.KnowledgeBaseID WHERE KnowledgeBase.Subject = 'Clearing a paper jam' AND RegionID = 1036").Rows[0][0]);

			C1FlexGrid list = Get<C1FlexGrid>(kb, "fgList");
			Get<Caltanex.ComboBoxEx>(kb, "cboCategory").Value = category;
			Assert.Equal(2, list.Rows.Count);
			Assert.Equal("Clearing a paper jam", list[1, "Subject"]);
			Get<Caltanex.ComboBoxEx>(kb, "cboCategory").Value = other;
			Assert.Equal(1, list.Rows.Count);
		}

		[Fact]
		public void PressReleaseIsSavedWithRelatedProduct()
		{
			Guid primary = Add("Categories", "Name", "Company News", "CategoryType", 20);
			Guid secondary = Add("Categories", "Name", "Products", "CategoryType", 20, "ParentCategoryID", primary);
			Guid product = Add("Products", "Name", "Laser Printer 500");

			// The main menu's Press Relations item.
			frmPressRelations list = Open(new frmPressRelations());
			Item(list, "mnuNew");
			frmPressRelationsEdit edit = Opened<frmPressRelationsEdit>();
			Get<Control>(edit, "txtSubject").Text = "Laser Printer 500 launched";
			Get<Caltanex.ComboBoxEx>(edit, "cboPrimaryCategory").Value = primary;
			Get<Caltanex.ComboBoxEx>(edit, "cboSecondaryCategory").Value = secondary;
			Check(edit, "clbRelatedProducts", product);
			Click(edit, "btnSave");

			Guid ID = (Guid)Sql("SELECT ID FROM PressReleases WHERE Subject = 'Laser Printer 500 launched' AND SecondaryCategoryID = @p0", secondary).Rows[0][0];
			Assert.Equal(product, Sql("SELECT ProductID FROM PressReleaseRelatedProducts WHERE PressReleaseID = @p0", ID).Rows[0][0]);
			Get<Caltanex.ComboBoxEx>(list, "cboCategory").Value = primary;
			Assert.Equal(ID, Get<C1FlexGrid>(list, "fgList")[1, "ID"]);
		}

		[Fact]
		public void WebSiteTextIsLocalizedForSecondLanguage()
		{
			if (Sql("SELECT ID FROM CompanyDivisionLanguages WHERE RegionID = 1036").Rows.Count == 0)
				Add("CompanyDivisionLanguages", "CompanyDivisionID", User.CompanyDivisionID, "RegionID", 1036);
			Guid french = (Guid)Sql("SELECT ID FROM CompanyDivisionLanguages WHERE RegionID = 1036").Rows[0][0];

			// The main menu's Web Site Management item; the French node under the office's division.
			frmWebSiteManagement frm = Open(new frmWebSiteManagement());
			TreeView tree = Get<TreeView>(frm, "tvCompanies");
			foreach (TreeNode node in tree.Nodes[0].Nodes[0].Nodes)
				if (node.Tag.ToString() == "RegionID = " + french)
					tree.SelectedNode = node;
			Item(frm, "mnuWebSiteText");
			Click(frm, "btnNew");
			Get<Control>(frm, "txtKeyTag").Text = "WelcomeTitle";
			Get<User_Controls.HTMLSourceEditor>(frm, "htmlGeneralDescription").Body = "Welcome";
			Get<User_Controls.HTMLSourceEditor>(frm, "htmlLocalizedVersion").Body = "Bienvenue";
			Call(frm, "ChangeEvent", frm, EventArgs.Empty);
			Item(frm, "mnuConfiguration");

			DataRow text = Sql("SELECT WebSiteText.Text, WebSiteTextLocalized.LocalizedText, WebSiteTextLocalized.CompanyDivisionLanguageID FROM WebSiteText INNER JOIN WebSiteTextLocalized ON WebSiteText.ID = WebSiteTextLocalized.WebSiteTextID WHERE WebSiteText.WebKey = 'WelcomeTitle' AND WebSiteText.CompanyID = @p0", User.CompanyID).Rows[0];
			Assert.Contains("Welcome", text["Text"].ToString());
			Assert.Contains("Bienvenue", text["LocalizedText"].ToString());
			Assert.Equal(french, text["CompanyDivisionLanguageID"]);
		}
	}
}
