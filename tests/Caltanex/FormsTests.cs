using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Controls
{
	/// <summary>
	/// The property browser, the text box lists and the wizard, in the program's forms that use them, on the set-up office.
	/// </summary>
	[Collection("Library")]
	public class FormsTests : OfficeTest
	{
		public FormsTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The PDA sync wizard, in a font larger than its design's, is scaled to it as it loads, and its buttons are laid
		/// out again inside it: Finish and Cancel lie within its window.
		/// </summary>
		[Fact]
		public void ScaledWizardKeepsFinishAndCancelWithinItsWindow()
		{
			frmWizardPDASync frm = new frmWizardPDASync();
			frm.Font = new Font(frm.Font.FontFamily, 10F);
			Open(frm);
			Control wizard = Get<Control>(frm, "wizard");
			Assert.NotEqual(554, frm.ClientSize.Width);
			Assert.Equal(frm.ClientRectangle, wizard.Bounds);
			Assert.True(wizard.ClientRectangle.Contains(Get<Control>(wizard, "pFinishButton").Bounds));
			Assert.True(wizard.ClientRectangle.Contains(Get<Control>(wizard, "pCancelButton").Bounds));
		}

		/// <summary>
		/// The browser's row for a property, under its category.
		/// </summary>
		static GridItem Row(PropertyBrowser pb, string category, string label)
		{
			PropertyGrid grid = Get<PropertyGrid>(pb, "propertyGrid");
			GridItem root = (GridItem)typeof(PropertyGrid).GetProperty("RootGridItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid, null);
			return root.GridItems.Cast<GridItem>().Single(c => c.Label == category).GridItems.Cast<GridItem>().Single(i => i.Label == label);
		}

		/// <summary>
		/// Enters a value in a property's row as a user does (typed, or picked in its list), and the grid takes it.
		/// </summary>
		static void Enter(PropertyBrowser pb, string category, string label, string text)
		{
			GridItem row = Row(pb, category, label);
			object[] args = { text, null };
			Assert.True((bool)row.GetType().GetMethod("SetValue").Invoke(row, args), (string)args[1]);
		}

		[Fact]
		public void WorkOrderCustomDataIsShownFromItsRowsAndEditsAreSaved()
		{
			// Custom data for work orders (type 0), as the Options window defines it: a list and a text.
			Guid category = Add("Categories", "Name", "Equipment");
			Guid colour = Add("CustomData", "Name", "Colour", "Description", "Body colour", "DataType", (byte)SupportedDataTypesEnum.List, "CustomDataType", (byte)0, "CategoryID", category);
			Add("CustomDataValues", "CustomDataID", colour, "Value", "Red");
			Add("CustomDataValues", "CustomDataID", colour, "Value", "Blue");
			Add("CustomData", "Name", "Plate", "DataType", (byte)SupportedDataTypesEnum.Text, "CustomDataType", (byte)0, "CategoryID", category);
			Guid member = Add("Members", "Name", "Custom Data Co", "MemberType", 4, "Individual", false);

			// A new work order, with a colour picked from the list and a plate typed.
			frmAddWorkOrder wo = Open(new frmAddWorkOrder(member, true));
			Type(wo, "txtDescription", "Repaint");
			Tab(wo, "pnlCustom");
			PropertyBrowser pb = Get<PropertyBrowser>(wo, "pbCustom");
			GridItem list = Row(pb, "Equipment", "Colour");
			Assert.Equal(new[] { "Blue", "Red", "" }, list.PropertyDescriptor.Converter.GetStandardValues((ITypeDescriptorContext)list).Cast<string>());
			Enter(pb, "Equipment", "Colour", "Blue");
			Enter(pb, "Equipment", "Plate", "P-100");
			Click(wo, "btnSave");
			Guid id = Get<Guid>(wo, "ID");
			Assert.Equal("Blue", Value("SELECT Value FROM MemberWorkOrderCustomData WHERE MemberWorkOrderID = @p0 AND CustomDataID = @p1", id, colour));

			// Opened again, the stored values are shown; the plate is changed and the colour cleared.
			frmAddWorkOrder edit = Open(new frmAddWorkOrder(id));
			Tab(edit, "pnlCustom");
			pb = Get<PropertyBrowser>(edit, "pbCustom");
			Assert.Equal("Blue", Row(pb, "Equipment", "Colour").Value);
			Assert.Equal("P-100", Row(pb, "Equipment", "Plate").Value);
			Enter(pb, "Equipment", "Plate", "P-200");
			Enter(pb, "Equipment", "Colour", "");
			Click(edit, "btnSave");
			Assert.Equal("P-200", Value("SELECT Value FROM MemberWorkOrderCustomData WHERE MemberWorkOrderID = @p0", id));
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM MemberWorkOrderCustomData WHERE MemberWorkOrderID = @p0", id)));
			Assert.Empty(messages);
		}

		[Fact]
		public void WorkOrderCustomDateTimeIsSavedWithItsAfternoonTime()
		{
			Guid category = Add("Categories", "Name", "Service");
			Guid serviced = Add("CustomData", "Name", "Serviced", "DataType", (byte)SupportedDataTypesEnum.DateTime, "CustomDataType", (byte)0, "CategoryID", category);
			Guid member = Add("Members", "Name", "Service Time Co", "MemberType", 4, "Individual", false);

			frmAddWorkOrder wo = Open(new frmAddWorkOrder(member, true));
			Type(wo, "txtDescription", "Oil change");
			Tab(wo, "pnlCustom");
			Enter(Get<PropertyBrowser>(wo, "pbCustom"), "Service", "Serviced", "Mar/5/2024 3:07 PM");
			Click(wo, "btnSave");
			Guid id = Get<Guid>(wo, "ID");
			Assert.Equal(new DateTime(2024, 3, 5, 15, 7, 0), ConvertEx.ToDate(Value("SELECT Value FROM MemberWorkOrderCustomData WHERE MemberWorkOrderID = @p0 AND CustomDataID = @p1", id, serviced)));
			Assert.Empty(messages);
		}

		/// <summary>
		/// A right click on a list, at a point in its client area.
		/// </summary>
		static void RightClick(TextBoxList lst, int x)
		{
			Call(lst, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, x, lst.LineHeight / 2, 0));
			Events();
		}

		/// <summary>
		/// A point just inside the item that follows the text given (the items before it, without their last separator).
		/// </summary>
		static int After(TextBoxList lst, string before)
		{
			using (Graphics g = lst.CreateGraphics())
				return (int)g.MeasureString(before + lst.Separator + " ", lst.Font).Width + 4;
		}

		[Fact]
		public void ReceivedMessageListsItsAddressesAndAnAddressClickedIsWrittenTo()
		{
			Guid mail = Add("Email", "Subject", "Team lunch", "Message", "Friday?", "MessageType", 1, "Date", DateTime.Now, "FromAddress", "chef@example.com", "FromName", "",
				"ToAddress", "Anna Smith (anna@contoso.example);ben@contoso.example;", "CC", "", "BCC", "", "Attachments", true, "UserID", User.UserID);
			Add("EmailAttachments", "EmailID", mail, "FileName", "menu.txt", "HTMLAttachment", false, "Attachment", new byte[] { 65 });

			// The mailbox's message, opened with a double click.
			frmEmailView view = Open(new frmEmailView(mail, null));
			TextBoxList to = Get<TextBoxList>(view, "lbTo");
			Assert.Equal(new object[] { "anna@contoso.example", "ben@contoso.example" }, to.Items.Cast<ComboItem>().Select(i => i.Key));
			Assert.Equal("Anna Smith; ben@contoso.example", to.Text);
			Assert.Equal("menu.txt", Get<TextBoxList>(view, "lstAttachments").Text);

			// The second address, right-clicked; its menu's New E-mail.
			RightClick(to, After(to, "Anna Smith"));
			Assert.Equal(1, to.SelectedItemIndex);
			Get<DevComponents.DotNetBar.DotNetBarManager>(view, "Toolbar").GetItem("mnuAddressActionsNewEmail").RaiseClick();
			Assert.Equal("ben@contoso.example", Get<Control>(Opened<frmEmailNew>(), "txtTo").Text);
		}

		[Fact]
		public void AttachmentRemovedFromANewMessageIsNotSent()
		{
			string[] files = { System.IO.Path.GetTempFileName(), System.IO.Path.GetTempFileName() };
			// A document sent by e-mail from the Documents list, with two files.
			frmEmailNew frm = Open(new frmEmailNew("Two files", "See attached.", files, new[] { "first.txt", "second.txt" }, false));
			TextBoxList lst = Get<TextBoxList>(frm, "lstAttachments");
			Assert.Equal("first.txt; second.txt", lst.Text);

			// The second attachment, right-clicked; its menu's Delete.
			RightClick(lst, After(lst, "first.txt"));
			Assert.Equal("second.txt", lst.SelectedItem.Value);
			DevComponents.DotNetBar.DotNetBarManager toolbar = Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar");
			toolbar.GetItem("mnuAttachmentDelete").RaiseClick();
			Assert.Equal("first.txt", lst.Text);
			Assert.Equal(0, lst.SelectedItemIndex);

			Get<Control>(frm, "txtTo").Text = "buyer@example.com";
			toolbar.GetItem("mnuSend").RaiseClick();
			Assert.Equal("first.txt", Value("SELECT FileName FROM EmailAttachments INNER JOIN Email ON Email.ID = EmailAttachments.EmailID WHERE Email.Subject = 'Two files'"));
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM EmailAttachments")));
		}

		[Fact]
		public void AttachmentRemovedFromADraftStaysRemovedWhenTheDraftIsClosed()
		{
			Guid mail = Add("Email", "Subject", "Draft", "Message", "Menu", "MessageType", 2, "UserID", User.UserID, "Attachments", true);
			Add("EmailAttachments", "EmailID", mail, "FileName", "first.txt", "HTMLAttachment", false, "Attachment", new byte[] { 65 });
			Add("EmailAttachments", "EmailID", mail, "FileName", "second.txt", "HTMLAttachment", false, "Attachment", new byte[] { 66 });
			// The draft, as the Drafts folder opens it; its second attachment deleted from its menu, and the draft closed.
			frmEmailNew frm = Open(new frmEmailNew(mail, frmEmailNew.StateTypes.Edit, null));
			TextBoxList lst = Get<TextBoxList>(frm, "lstAttachments");
			RightClick(lst, After(lst, "first.txt"));
			Get<DevComponents.DotNetBar.DotNetBarManager>(frm, "Toolbar").GetItem("mnuAttachmentDelete").RaiseClick();
			frm.Close();
			Events();
			Assert.Equal("first.txt", Value("SELECT FileName FROM EmailAttachments WHERE EmailID = @p0", mail));
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM EmailAttachments WHERE EmailID = @p0", mail)));
		}
	}
}
