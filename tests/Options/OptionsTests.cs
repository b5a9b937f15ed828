using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Options
{
	[Collection("Library")]
	public class OptionsTests : OfficeTest
	{
		public OptionsTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The node that a path of names leads to in the options tree.
		/// </summary>
		static TreeListNode Node(TreeList tl, params string[] path)
		{
			TreeListNodes nodes = tl.Nodes;
			TreeListNode found = null;
			foreach (string name in path)
			{
				found = null;
				foreach (TreeListNode n in nodes)
					if (Convert.ToString(n["Name"]) == name)
						found = n;
				Assert.NotNull(found);
				nodes = found.Nodes;
			}
			return found;
		}

		/// <summary>
		/// A customer category added where the customer window's "New..." button beside the category opens the options,
		/// named in the grid and saved when the options close, is listed in the customer's categories, and a customer
		/// given it is saved with it.
		/// </summary>
		[Fact]
		public void CategoryAddedUnderOptionsIsGivenToACustomer()
		{
			frmMembers contact = Open((frmMembers)Evolution.Windows.frmBaseForm.CreateInstance(typeof(frmMembers), "Customer"));
			Click(contact, "btnNew");
			Type(contact, "txtName", "Corner Shop");
			Answer<frmOptions>(() => Click(contact, "btnCategoryNew"), frm =>
			{
				TreeList tl = Get<TreeList>(frm, "tlItems");
				Assert.Equal("Categories", tl.FocusedNode["Name"]);
				Click(frm, "btnNew");
				VGridControl vg = Get<VGridControl>(frm, "vgItem");
				// As the user types the name into its cell.
				Call(vg, "SetValue", vg.Rows[0].ChildRows["Name"], 0, "Wholesale");
				frm.Close();
			});

			object category = Value("SELECT ID FROM Categories WHERE Name = 'Wholesale' AND CategoryType = 4");
			Assert.NotNull(category);
			Pick(contact, "cboCategory", category);
			Assert.Equal("Wholesale", Get<Caltanex.ComboBoxEx>(contact, "cboCategory").Text);
			contact.Close();
			Assert.Equal(category, Value("SELECT CategoryID FROM Members WHERE Name = 'Corner Shop'"));
		}

		/// <summary>
		/// A system setting that the layout marks for encryption, saved on leaving it, shows the typed value again.
		/// </summary>
		[Fact]
		public void EncryptedSystemSettingSavedShowsItsValueAgain()
		{
			frmOptions frm = Open(new frmOptions("System Settings"));
			TreeList tl = Get<TreeList>(frm, "tlItems");
			VGridControl vg = Get<VGridControl>(frm, "vgItem");
			TreeListNode settings = tl.FocusedNode;
			((System.Xml.XmlElement)Get<System.Xml.XmlDocument>(frm, "xdTree").SelectSingleNode("//EditField[@FieldName='SyncServiceLocation']")).SetAttribute("Encrypt", "true");
			Call(vg, "SetValue", vg.Rows[0].ChildRows["SyncServiceLocation"], 0, "http://sync.example/");
			tl.FocusedNode = Node(tl, "Products");
			tl.FocusedNode = settings;
			Assert.Equal("http://sync.example/", vg.Rows[0].ChildRows["SyncServiceLocation"].Properties.Value);
			frm.Close();
		}

		/// <summary>
		/// Deletes the item that a path of names leads to in the options, with "replace" chosen in the delete window by
		/// the pick given on its replace-with list; gives the options' tree.
		/// </summary>
		TreeList Delete(Action<Caltanex.ComboBoxEx> replace, params string[] path)
		{
			frmOptions frm = Open(new frmOptions(string.Join("\\", path)));
			TreeList tl = Get<TreeList>(frm, "tlItems");
			tl.FocusedNode = Node(tl, path);
			Answer<Evolution.Dialogs.frmOptionDelete>(() => Click(frm, "btnDelete"), f =>
			{
				replace(Get<Caltanex.ComboBoxEx>(f, "cboReplaceWith"));
				Call(f, "btnSave_Click", f, EventArgs.Empty);
			});
			return tl;
		}

		/// <summary>
		/// An industry deleted in the options, with "replace" chosen in the delete window, leaves its contact with the
		/// industry put in its place: the replace-with list opens over the window on a click of its button, and the
		/// industry is picked in it.
		/// </summary>
		[Fact]
		public void OptionDeletedMovesItsContactsToTheReplacement()
		{
			Guid retail = Guid.NewGuid(), trade = Guid.NewGuid(), member = Guid.NewGuid();
			Sql("INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p0, 'Retail', @p2); INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p1, 'Trade', @p2)", retail, trade, User.UserID);
			Sql("INSERT INTO Members (ID, Name, MemberType, IndustryID, ModifiedByID) VALUES (@p0, 'Corner Shop', 4, @p1, @p2)", member, retail, User.UserID);

			TreeList tl = Delete(cbo =>
			{
				Call(cbo, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cbo.Width - 8, cbo.Height / 2, 0));
				Events();
				Form drop = Get<Form>(cbo, "pDropDown");
				ListBox lst = Get<ListBox>(drop, "lst");
				lst.SelectedIndex = 0;
				Events();
				// The screen shows the item marked in the list, not the window under it.
				Rectangle r = lst.RectangleToScreen(lst.GetItemRectangle(0));
				using (Bitmap shot = new Bitmap(1, 1))
				{
					using (Graphics g = Graphics.FromImage(shot))
						g.CopyFromScreen(r.Right - 10, r.Top + r.Height / 2, 0, 0, shot.Size);
					Assert.Equal(SystemColors.Highlight.ToArgb(), shot.GetPixel(0, 0).ToArgb());
				}
				Call(drop, "lst_Click", lst, EventArgs.Empty);
				Assert.Equal(trade, cbo.Value);
			}, "Contacts", "Industries", "Retail");

			Assert.Equal(trade, Sql("SELECT IndustryID FROM Members WHERE ID = @p0", member).Rows[0][0]);
			Assert.Equal(0, Sql("SELECT ID FROM Industries WHERE ID = @p0", retail).Rows.Count);
			foreach (TreeListNode n in Node(tl, "Contacts", "Industries").Nodes)
				Assert.NotEqual("Retail", n["Name"]);
		}

		/// <summary>
		/// A translated document category deleted in the options with another chosen to replace it: its document goes to
		/// the replacement, its translation goes with it, and the replacement keeps its own translation alone.
		/// </summary>
		[Fact]
		public void TranslatedCategoryDeletedLeavesTheReplacementsTranslations()
		{
			Guid contracts = Add("Categories", "Name", "Contracts", "CategoryType", 14), letters = Add("Categories", "Name", "Letters", "CategoryType", 14);
			Guid document = Add("Documents", "FileName", "lease.txt", "DocumentType", 2, "CategoryID", contracts);
			Add("CategoriesLocalized", "CategoryID", contracts, "Name", "Agreements (US)", "RegionID", 1);
			Add("CategoriesLocalized", "CategoryID", letters, "Name", "Letters (US)", "RegionID", 1);
			Delete(cbo => cbo.Value = letters, "Documents", "Categories", "Contracts");
			Assert.Equal(letters, Value("SELECT CategoryID FROM Documents WHERE ID = @p0", document));
			Assert.Equal(0, Sql("SELECT ID FROM CategoriesLocalized WHERE CategoryID = @p0", contracts).Rows.Count);
			Assert.Equal(new[] { "Letters (US)" }, Sql("SELECT Name FROM CategoriesLocalized WHERE CategoryID = @p0", letters).Rows.Cast<DataRow>().Select(r => (string)r[0]));
		}

		/// <summary>
		/// The mail merge wizard's new-template button opens the options at the document templates, which list the templates
		/// that the Document Templates window imports from files and add none without a file: with none imported the list
		/// is empty.
		/// </summary>
		[Fact]
		public void OptionsTemplatesAddNoTemplateWithoutAFile()
		{
			DataTable results = new DataTable();
			results.Columns.Add("ID", typeof(Guid));
			results.Columns.Add("Name", typeof(string));
			frmWizardMailMerge wizard = Open(new frmWizardMailMerge(results, false));
			Answer<frmOptions>(() => Click(wizard, "btnTemplateNew"), frm =>
			{
				TreeList tl = Get<TreeList>(frm, "tlItems");
				Assert.Equal("Templates", tl.FocusedNode["Name"]);
				Assert.Equal(0, tl.FocusedNode.Nodes.Count);
				frm.Close();
			});
		}

		/// <summary>
		/// A value added to the list of a "List" custom data field with the add button of its "Enumeration Values" header
		/// is saved as one of the field's values.
		/// </summary>
		[Fact]
		public void ListValueAddedToACustomDataFieldIsSaved()
		{
			Guid category = Guid.NewGuid(), field = Guid.NewGuid();
			Sql("INSERT INTO Categories (ID, Name, CategoryType, MemberType, ModifiedByID) VALUES (@p0, 'Preferences', 10, 4, @p2); " +
				"INSERT INTO CustomData (ID, Name, CategoryID, CustomDataType, DataType, ModifiedByID) VALUES (@p1, 'Colour', @p0, 4, 5, @p2)", category, field, User.UserID);
			frmOptions frm = Open(new frmOptions("Contacts\\Customers\\Custom Data\\Categories\\Preferences\\Colour"));
			VGridControl vg = Get<VGridControl>(frm, "vgItem");
			vg.Refresh();
			System.Drawing.Rectangle add = Get<System.Drawing.Rectangle>(frm, "rAddEnumBounds");
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, add.X + add.Width / 2, add.Y + add.Height / 2, 0);
			Call(vg, "OnMouseDown", click);
			Call(vg, "OnMouseUp", click);
			Call(vg, "SetValue", vg.FocusedRow, 0, "Blue");
			frm.Close();

			Assert.Equal("Blue", Sql("SELECT Value FROM CustomDataValues WHERE CustomDataID = @p0", field).Rows[0][0]);
		}

		/// <summary>
		/// The "Shipping Rates" button of a shipping method opens its billing table, where a rate added and saved is the
		/// method's.
		/// </summary>
		[Fact]
		public void ShippingRateAddedToAShippingMethodIsSaved()
		{
			Guid method = Guid.NewGuid();
			Sql("INSERT INTO ShippingMethods (ID, Name, CompanyDivisionID, ModifiedByID) VALUES (@p0, 'Courier', @p1, @p2)", method, User.CompanyDivisionID, User.UserID);
			frmOptions frm = Open(new frmOptions("Accounting\\Shipping Methods\\Courier"));
			VGridControl vg = Get<VGridControl>(frm, "vgItem");
			foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow row in vg.Rows[0].ChildRows)
				if (row.Tag is System.Xml.XmlNode)
					vg.FocusedRow = row;
			Answer<frmAddShippingMethodOption>(() => Call(frm, "beLinkedList_ButtonClick", vg, null), f =>
			{
				Click(f, "btnNew");
				C1.Win.C1FlexGrid.C1FlexGrid fg = Get<C1.Win.C1FlexGrid.C1FlexGrid>(f, "fgBillingTables");
				fg[fg.Row, "Location"] = (byte)2;
				fg[fg.Row, "WeightBottom"] = 0.0;
				fg[fg.Row, "WeightTop"] = 10.0;
				fg[fg.Row, "EndUserCost"] = 12.5m;
				Call(f, "btnSave_Click", f, EventArgs.Empty);
			});

			DataTable dt = Sql("SELECT Location, WeightTop, EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = @p0", method);
			Assert.Equal(1, dt.Rows.Count);
			Assert.Equal(2, Convert.ToInt32(dt.Rows[0]["Location"]));
			Assert.Equal(12.5m, Convert.ToDecimal(dt.Rows[0]["EndUserCost"]));
		}
	}
}
