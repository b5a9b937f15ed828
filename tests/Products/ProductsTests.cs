/*
 * Runs the product, inventory, sales, purchasing, loan and price list windows against the test
 * office database, then checks the rows and journal entries they leave behind. Each test builds
 * its data with the helpers in the Helpers region, which insert members, priced products with
 * accounts, warehouses and serial-numbered stock straight into the database. It then opens the
 * program's own windows and works them by setting controls, calling their handlers by name and
 * answering the dialogs they open. The constructor gives each test instance six new division
 * accounts, so Journal sums postings for one test's accounts only. Results are read back with
 * Value and Sql queries and with the message texts the tests collect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Evolution.Windows;
using Evolution.Windows.Forms;
using Xunit;

namespace Evolution.Tests.Products
{
	/// <summary>
	/// The product, inventory, sales and purchasing jobs, each through its screens' own code as the program opens
	/// them, on the set-up office with a chart of the accounts these jobs post to.
	/// </summary>
	[Collection("Library")]
	public class ProductsTests : OfficeTest
	{
		/// <summary>
		/// Shared by all tests: the company and division of the set-up office, which every helper
		/// below writes its rows under.
		/// </summary>
		static readonly Guid Company = Office.Company, Division = Office.Division;
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so these six account IDs are new
		/// for every test and the Journal sums never pick up another test's postings.
		/// </summary>
		readonly Guid Asset = Guid.NewGuid(), COGS = Guid.NewGuid(), Income = Guid.NewGuid(), Receivable = Guid.NewGuid(),
			Liability = Guid.NewGuid(), Damaged = Guid.NewGuid();

		/// <summary>
		/// Runs before each test, after the base class has its office; the accounts must exist
		/// before the division is pointed at them.
		/// </summary>
		public ProductsTests(Office office) : base(office)
		{
			// One CompanyDivisionAccounts row per account, all with the same name, because only
			// their IDs are checked afterwards.
			foreach (Guid account in new[] { Asset, COGS, Income, Receivable, Liability, Damaged })
				office.Execute("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Name) VALUES (@p0, @p1, 'Account')", account, Division);
			// Points the division's inventory, cost of goods, receivable, inventory liability and
			// damaged goods accounts at the new rows and sets its three flags. Income is not set
			// here; Product gives each product its income account through ProductAccounting. The
			// fulfilment tests rely on InvoiceOnOrderComplete being 1 when they look for an
			// invoice after Finish.
			office.Execute("UPDATE CompanyDivisions SET InventoryAccountID = @p0, COGSAccountID = @p1, ARAccountID = @p2, InventoryLiabilityAccountID = @p3, " +
				"DamagedGoodsAccountID = @p4, UseInventoryOnInvoices = 1, InvoiceOnOrderComplete = 1, RequireSerialNosIncoming = 0 WHERE ID = @p5",
				Asset, COGS, Receivable, Liability, Damaged, Division);
		}

		#region Helpers
		/// <summary>
		/// What the user's typing in a field does: the form counts as changed.
		/// </summary>
		static void Typed(Form form)
		{
			// Setting a control's Text or Value in code raises no typing events, so the form's own
			// Change method is called instead; the tests call this before a save button so the
			// save sees a changed form.
			Call(form, "Change");
		}

		/// <summary>
		/// A cell edited in a grid, with the grid's AfterEdit handler run as the grid runs it.
		/// </summary>
		static void Edit(Form form, string grid, int row, string col, object value)
		{
			// The grid is found on the form by its field name, so grid must match the form's
			// C1FlexGrid field, such as "fgDetails".
			C1FlexGrid fg = Get<C1FlexGrid>(form, grid);
			// Setting the cell through the indexer writes the value but does not raise AfterEdit,
			// which is why the next step raises it by hand.
			fg[row, col] = value;
			// RowColEventArgs is built through reflection with a non-public instance constructor
			// taking the row and the column's index, then passed to the handler named grid plus
			// "_AfterEdit". For Edit(quote, "fgDetails", 1, "Units", 2.0) that is
			// fgDetails_AfterEdit with row 1 and the Units column's index, so the window
			// recalculates as after a real edit.
			Call(form, grid + "_AfterEdit", fg, Activator.CreateInstance(typeof(RowColEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { row, fg.Cols[col].Index }, null));
		}

		/// <summary>
		/// Moves a wizard on by one page the way its Next button does; the tests call it once for
		/// each page they go through.
		/// </summary>
		static void Next(Form wizard)
		{
			// The wizard itself is passed as the sender, with empty event arguments.
			Call(wizard, "wizard_NextClick", wizard, EventArgs.Empty);
		}

		/// <summary>
		/// The tests pass 1 for suppliers and 0 for customers; the member is placed in the set-up
		/// division.
		/// </summary>
		Guid Member(string name, int type)
		{
			Guid id = Guid.NewGuid();
			// The address is three lines joined by carriage return and line feed, as a multi-line
			// text box holds it.
			office.Execute("INSERT INTO Members (ID, Name, MemberType, Address, CompanyDivisionID) VALUES (@p0, @p1, @p2, @p3, @p4)", id, name, type,
				"2 Side Street\r\nSpringfield, ON\r\nCanada", Division);
			return id;
		}

		/// <summary>
		/// A product sold at Price by its default price list, with its accounts in the division.
		/// </summary>
		Guid Product(string model, decimal price)
		{
			// Each product gets its own price list with one revision, so products in the same test
			// never share a list.
			Guid id = Guid.NewGuid(), list = Guid.NewGuid(), revision = Guid.NewGuid();
			office.Execute("INSERT INTO PriceLists (ID, CompanyID, Name) VALUES (@p0, @p1, 'Retail')", list, Company);
			// The revision starts yesterday and has no end date, so it is in effect on the day the
			// test runs.
			office.Execute("INSERT INTO PriceListRevisions (ID, PriceListID, StartDate, Type) VALUES (@p0, @p1, @p2, 0)", revision, list, DateTime.Today.AddDays(-1));
			// The revision's one detail row prices this product at the given price.
			office.Execute("INSERT INTO PriceListRevisionDetails (PriceListRevisionID, ProductID, Price) VALUES (@p0, @p1, @p2)", revision, id, price);
			// List price is the given price and cost is half of it, so Product("Q-1", 40m) lists
			// at 40 and costs 20; Product and Active are 1, and DefaultPriceList is the list just
			// made.
			office.Execute("INSERT INTO Products (ID, CompanyID, Name, Model, ListPrice, Cost, Product, Active, DefaultPriceList) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 1, 1, @p6)",
				id, Company, "Widget " + model, model, price, price / 2, list);
			// Ties the product to the division's test accounts: stock to Asset, cost of goods to
			// COGS and sales to Income; the journal assertions read these three accounts.
			office.Execute("INSERT INTO ProductAccounting (ProductID, CompanyDivisionID, InventoryAccountID, COGSAccountID, IncomeAccountID) VALUES (@p0, @p1, @p2, @p3, @p4)",
				id, Division, Asset, COGS, Income);
			return id;
		}

		Guid Warehouse(string name)
		{
			Guid id = Guid.NewGuid();
			// Active and owned by the set-up division, so the division's windows can offer it.
			office.Execute("INSERT INTO Warehouses (ID, Name, OwnerID, Active) VALUES (@p0, @p1, @p2, 1)", id, name, Division);
			return id;
		}

		/// <summary>
		/// Units of a product in a warehouse, each item valued at Valuation.
		/// </summary>
		Guid Stock(Guid warehouse, Guid product, int units, decimal valuation)
		{
			Guid id = Guid.NewGuid();
			// The Inventory row holds the count; the loop below adds one InventoryItems row per
			// unit, and the two are expected to agree.
			office.Execute("INSERT INTO Inventory (ID, WarehouseID, ProductID, Quantity) VALUES (@p0, @p1, @p2, @p3)", id, warehouse, product, units);
			// Item i gets serial number "SN" plus i and is dated i days ago, so Stock(w, p, 3, 9m)
			// gives SN0 today, SN1 yesterday and SN2 the day before, each valued 9. The fulfilment
			// and damaged goods tests pick units by these serial numbers.
			for (int i = 0; i < units; i++)
				office.Execute("INSERT INTO InventoryItems (InventoryID, SerialNo, Valuation, Date) VALUES (@p0, @p1, @p2, @p3)", id, "SN" + i, valuation, DateTime.Today.AddDays(-i));
			return id;
		}

		decimal Journal(Guid account, string column)
		{
			// ISNULL turns the sum over no rows into 0, so an account with no postings gives 0
			// rather than a null. The tests pass only "Credit" or "Debit" as the column.
			return Convert.ToDecimal(Value("SELECT ISNULL(SUM(" + column + "), 0) FROM CompanyDivisionAccountJournal WHERE CompanyDivisionAccountID = @p0", account));
		}
		#endregion

		/// <summary>
		/// Creates a product through the Products window and then, on two tabs, a supplier's cost
		/// and the division's web text, checking each in the database as it goes.
		/// </summary>
		[Fact]
		public void ProductWithAPriceASupplierAndADivisionsWebText()
		{
			Guid supplier = Member("Parts Supplier", 1);
			frmProducts products = Open((frmProducts)frmBaseForm.CreateInstance(typeof(frmProducts)));
			Click(products, "btnNew");
			Get<Caltanex.TextBoxEx>(products, "txtName").Text = "Gadget";
			Get<Caltanex.TextBoxEx>(products, "txtModelNo").Text = "G-1";
			Get<Caltanex.NumberEditor>(products, "txtListPrice").Value = 25m;
			Get<Caltanex.NumberEditor>(products, "txtCost").Value = 10m;
			// Marks the form changed so that leaving the general panel saves the new product.
			Typed(products);

			// The query that follows expects the product row to exist already, so moving to the
			// suppliers panel is what saves it.
			Tab(products, "pnlSuppliers");
			Guid product = (Guid)Value("SELECT ID FROM Products WHERE Model = 'G-1'");
			Assert.Equal(25m, Convert.ToDecimal(Value("SELECT ListPrice FROM Products WHERE ID = @p0", product)));

			Click(products, "btnSupplierNew");
			// MemberID is set before Cost so the row has its supplier when the cost edit's
			// AfterEdit runs.
			Edit(products, "fgSuppliers", 1, "MemberID", supplier);
			Edit(products, "fgSuppliers", 1, "Cost", 9m);
			// Moving on to the division panel is expected to save the supplier row; the next
			// assertion reads its cost of 9 back.
			Tab(products, "pnlDivisionInfo");
			Assert.Equal(9m, Convert.ToDecimal(Value("SELECT Cost FROM ProductSuppliers WHERE ProductID = @p0 AND MemberID = @p1", product, supplier)));

			// The division's row, then its new information in its one language, with the web page's text.
			C1FlexGrid divisions = Get<C1FlexGrid>(products, "fgDivisionInfo");
			// C1FlexGrid keeps its header in row 0, so row 1 is the first data row, here the
			// set-up division's.
			divisions.Rows[1].Selected = true;
			Answer<frmAddProductDivisionLanguage>(() => Click(products, "btnDivisionInfoNew"), dialog =>
			{
				// Index 0 is the language list's first entry; the comment above names it the
				// division's one language.
				Get<Caltanex.ComboBoxEx>(dialog, "cboLanguage").SelectedIndex = 0;
				Click(dialog, "btnSave");
			});
			// The information window opens only after the language dialog saves, so it is picked
			// up with Opened rather than through Answer.
			frmAddProductDivisionInfo info = Opened<frmAddProductDivisionInfo>();
			Get<Evolution.User_Controls.HTMLSourceEditor>(info, "html").Body = "<p>The gadget, for the web.</p>";
			Typed(info);
			Click(info, "btnSave");
			// The description must come back exactly as set on the HTML editor's Body, under the
			// product, the division and RegionID 1033.
			Assert.Equal("<p>The gadget, for the web.</p>", Value("SELECT Description FROM ProductDivisionInfo WHERE ProductID = @p0 AND CompanyDivisionID = @p1 AND RegionID = 1033", product, Division));
		}

		/// <summary>
		/// Pointing at the Products window's New button again and again shows its balloon each time, and ends nothing.
		/// </summary>
		[Fact]
		public void NewButtonsBalloonShowsOnEveryPointing()
		{
			frmProducts products = Open((frmProducts)frmBaseForm.CreateInstance(typeof(frmProducts)));
			Caltanex.HiButton button = Get<Caltanex.HiButton>(products, "btnNew");
			// Five rounds of enter and leave, with pending events run after each, so any balloon
			// work queued by one round runs before the next; the test passes if nothing throws.
			for (int i = 0; i < 5; i++)
			{
				Call(button, "OnMouseEnter", EventArgs.Empty);
				Call(button, "OnMouseLeave", EventArgs.Empty);
				Events();
			}
		}

		/// <summary>
		/// A Products window with no product in it closes, as Window -> Close All closes it; closing checks its boxes.
		/// </summary>
		[Fact]
		public void EmptyProductsWindowCloses()
		{
			frmProducts products = Open((frmProducts)frmBaseForm.CreateInstance(typeof(frmProducts)));
			// Close is called with no product loaded, as Close All would call it.
			products.Close();
			// Lets queued window messages run so the close can finish before the check.
			Events();
			// IsDisposed is true only when the close went through and was not cancelled.
			Assert.True(products.IsDisposed);
		}

		/// <summary>
		/// Products is reached from the main window's toolbar when the window is too narrow for its button: the toolbar's
		/// chevron lists it, and a click there opens Products.
		/// </summary>
		[Fact]
		public void ProductsOpenedFromTheToolbarsOverflow()
		{
			frmMain main = Open(new frmMain());
			// A width of 600 is meant to be too narrow for every toolbar button, so the Products
			// button moves into the overflow.
			main.Width = 600;
			Events();
			// The ToolStripItem is taken from the View member of the mnuProducts bar item, since
			// that is the control that moves into the overflow.
			ToolStripItem products = Get<ToolStripItem>(main.Toolbar.Bars["Toolbar"].Items["mnuProducts"], "View");
			ToolStripOverflowButton chevron = products.Owner.OverflowButton;
			chevron.ShowDropDown();
			Events();
			// The chevron's drop-down has to be showing before the button is clicked in it.
			Assert.True(chevron.DropDown.Visible);
			// Proves the Products item is in the overflow drop-down and not still on the toolbar
			// itself.
			Assert.Same(chevron.DropDown, products.GetCurrentParent());
			products.PerformClick();
			// Opened is expected to find a Products window; the click is the only thing that could
			// have opened one.
			Opened<frmProducts>();
		}

		/// <summary>
		/// Adds a supply through the Supplies window with a supplier's cost, then finds it by part
		/// of its model while a product with a like model stays out of the list.
		/// </summary>
		[Fact]
		public void SupplyAddedWithASupplierAndListedApartFromTheProducts()
		{
			Guid supplier = Member("Stationer", 1);
			// A product whose model also starts with "PAPER", used only to show the supplies
			// search leaves products out.
			Product("PAPER-1", 5m);

			// A new supply on the supplies window, bought from the stationer.
			frmSupplies supplies = Open((frmSupplies)frmBaseForm.CreateInstance(typeof(frmSupplies)));
			Click(supplies, "btnNew");
			Get<Caltanex.TextBoxEx>(supplies, "txtName").Text = "Copy paper";
			Get<Caltanex.TextBoxEx>(supplies, "txtModelNo").Text = "PAPER-2";
			Typed(supplies);
			Tab(supplies, "pnlSuppliers");
			Click(supplies, "btnSupplierNew");
			Edit(supplies, "fgSuppliers", 1, "MemberID", supplier);
			Edit(supplies, "fgSuppliers", 1, "Cost", 4m);
			Tab(supplies, "pnlNotes");
			// Supplies are stored in Products with Product = 0; the product made above has Product
			// = 1.
			Guid supply = (Guid)Value("SELECT ID FROM Products WHERE Model = 'PAPER-2' AND Product = 0 AND CompanyID = @p0", Company);
			Assert.Equal(4m, Convert.ToDecimal(Value("SELECT Cost FROM ProductSuppliers WHERE ProductID = @p0 AND MemberID = @p1", supply, supplier)));

			// Found again by its model; the product of a like model is not a supply.
			Get<Caltanex.TextBoxEx>(supplies, "txtFind").Text = "PAPER";
			Click(supplies, "btnSearch");
			C1FlexGrid list = Get<C1FlexGrid>(supplies, "fgList");
			// Two rows are the header and the one supply; the PAPER-1 product matches the search
			// text but is not listed.
			Assert.Equal(2, list.Rows.Count);
			Assert.Equal("Copy paper", list[1, "Name"]);
		}

		[Fact]
		public void ImageAddedToAProductsGalleryAndItsCaptionChanged()
		{
			Guid product = Product("G-7", 15m);
			// A unique name in the temporary folder, so runs in parallel or repeated do not
			// collide.
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".png");
			// A 400 by 200 picture, wider than it is tall, so the thumbnail's width can be
			// checked.
			using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(400, 200))
				picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);

			// A picture added from the product's gallery tab, as its browse button leaves the file's name.
			frmProducts products = Open((frmProducts)frmBaseForm.CreateInstance(typeof(frmProducts)));
			Get<Caltanex.TextBoxEx>(products, "txtFind").Text = "G-7";
			Click(products, "btnSearch");
			Tab(products, "pnlImageGallery");
			Click(products, "btnImageGalleryNew");
			frmAddImageToGallery add = Opened<frmAddImageToGallery>();
			// Sets the file name as the browse button would, so no file dialog opens.
			Get<Caltanex.TextBoxEx>(add, "txtFileName").Text = file;
			Get<Caltanex.TextBoxEx>(add, "txtCaption").Text = "Front";
			Click(add, "btnSave");
			// The picture is stored by then, so the file can go; the assertion below compares only
			// the file's name, not its folder.
			System.IO.File.Delete(file);
			DataRow photo = Sql("SELECT FileName, Thumbnail FROM ProductPhotos WHERE ProductID = @p0 AND Caption = 'Front'", product).Rows[0];
			Assert.Equal(System.IO.Path.GetFileName(file), photo["FileName"]);
			// The stored thumbnail is read back from its bytes; the 400-pixel-wide picture is
			// expected to come back 128 pixels wide.
			using (System.Drawing.Image thumbnail = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])photo["Thumbnail"])))
				Assert.Equal(128, thumbnail.Width);

			// Back on the product's window, the picture chosen in the gallery and its caption changed.
			Call(products, "OnActivated", EventArgs.Empty);
			Caltanex.ImageGallery gallery = Get<Caltanex.ImageGallery>(products, "igPhotos");
			// Single requires exactly one picture box in the gallery, the one photo added above;
			// clicking it selects the photo for the caption button.
			Call(gallery.Controls.OfType<PictureBox>().Single(), "OnClick", EventArgs.Empty);
			Answer<frmAddImageGalleryCaption>(() => Click(products, "btnImageGalleryEditCaption"), dialog =>
			{
				// The dialog opens holding the caption saved before, "Front".
				Assert.Equal("Front", dialog.Caption);
				Get<Caltanex.TextBoxEx>(dialog, "txtCaption").Text = "Front view";
				Click(dialog, "btnSave");
			});
			Assert.Equal("Front view", Value("SELECT Caption FROM ProductPhotos WHERE ProductID = @p0", product));

			// A stored file that could run code is neither written out nor opened.
			string program = Guid.NewGuid() + ".exe";
			// The stored name is changed to one ending in ".exe" straight in the database, without
			// the window knowing.
			office.Execute("UPDATE ProductPhotos SET FileName = @p0 WHERE ProductID = @p1", program, product);
			Click(products, "btnImageGalleryEdit");
			// Nothing of that name may appear in the temporary folder after the edit button is
			// clicked.
			Assert.False(System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), program)));
		}

		/// <summary>
		/// Takes a quote through to an order and then through the fulfilment wizard, checking
		/// stock, the order's status, the invoice and the journal postings.
		/// </summary>
		[Fact]
		public void QuoteTurnedIntoAnOrderAndTheOrderFulfilled()
		{
			Guid customer = Member("Customer", 0);
			Guid product = Product("Q-1", 40m);
			Guid warehouse = Warehouse("Main");
			// Five units at 12.25 each, with serial numbers SN0 to SN4, SN0 dated today.
			Guid inventory = Stock(warehouse, product, 5, 12.25m);

			// The quote, as the contact's new quote button opens it.
			frmAddQuote quote = Open(new frmAddQuote(customer, true));
			// The quote is priced from the set-up division; without a division the quote test
			// further down shows lines count nothing.
			Get<Caltanex.ComboBoxEx>(quote, "cboFrom").Value = Division;
			Click(quote, "btnNew");
			Edit(quote, "fgDetails", 1, "ProductID", product);
			Edit(quote, "fgDetails", 1, "Units", 2.0);
			Typed(quote);
			Click(quote, "btnSave");
			Guid quoteID = (Guid)Value("SELECT ID FROM MemberQuotes WHERE MemberID = @p0", customer);
			// 80 is 2 units at the 40 of the product's price list.
			Assert.Equal(80m, Convert.ToDecimal(Value("SELECT SubTotal FROM MemberQuotes WHERE ID = @p0", quoteID)));

			// The quote as its edit button opens it, its line turned into an order that ships from the main warehouse.
			frmAddQuote saved = Open(new frmAddQuote(quoteID));
			C1FlexGrid lines = Get<C1FlexGrid>(saved, "fgDetails");
			lines.Rows[1].Selected = true;
			// Selecting a row in code does not raise the grid's events, so the window's selection
			// handler is called by hand and the order button acts on this line.
			Call(saved, "fgDetails_AfterSelChange", lines, null);
			Click(saved, "btnToOrder");
			frmAddOrder order = Opened<frmAddOrder>();
			// The order has to ship from the warehouse holding the stock for the allocation below
			// to find it.
			Get<Caltanex.ComboBoxEx>(order, "cboWarehouse").Value = warehouse;
			Typed(order);
			Click(order, "btnSave");
			Guid orderID = (Guid)Value("SELECT ID FROM MemberOrders WHERE MemberID = @p0", customer);
			// The order's two units are allocated against the stock row made above.
			Assert.Equal(2, Convert.ToInt32(Value("SELECT SUM(Units) FROM InventoryAllocated WHERE ItemID = @p0 AND InventoryID = @p1", orderID, inventory)));

			// Fulfilled as the outstanding orders list opens it: both units by their serial numbers, shipped, invoiced and posted.
			frmWizardOrderFulfillment wizard = Open(new frmWizardOrderFulfillment(orderID));
			// The first Next leads to the page listing the order's units in fgItems.
			Next(wizard);
			C1FlexGrid items = Get<C1FlexGrid>(wizard, "fgItems");
			// Three rows: the header and one row for each of the two units ordered.
			Assert.Equal(3, items.Rows.Count);
			// Rows 1 and 2 are included and given SN0 and SN1, the serial numbers Stock gave the
			// first two units.
			for (int i = 1; i < 3; i++)
			{
				items[i, "Included"] = true;
				items[i, "SerialNo"] = "SN" + (i - 1);
			}
			Next(wizard);
			Get<Caltanex.NumberEditor>(wizard, "txtWeight").Value = 2m;
			// A shipping cost of 5, which shows in the invoice total checked below.
			Get<Caltanex.NumberEditor>(wizard, "txtShippingCost").Value = 5m;
			Get<Caltanex.TextBoxEx>(wizard, "txtTrackingNo").Text = "TRACK-1";
			Next(wizard);
			Call(wizard, "wizard_FinishClick", wizard, EventArgs.Empty);

			// Five in stock less the two shipped leaves 3.
			Assert.Equal(3, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE ID = @p0", inventory)));
			// The two shipped units' item rows are removed by their serial numbers.
			Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM InventoryItems WHERE InventoryID = @p0 AND SerialNo IN ('SN0', 'SN1')", inventory)));
			// The order's status after a full fulfilment is expected to be 6; the partly fulfilled
			// test below expects 5.
			Assert.Equal(6, Convert.ToInt32(Value("SELECT Status FROM MemberOrders WHERE ID = @p0", orderID)));
			Guid invoice = (Guid)Value("SELECT ID FROM Invoices WHERE BillToMemberID = @p0", customer);
			// 85 is the 80 of the two lines plus the 5 of shipping.
			Assert.Equal(85m, Convert.ToDecimal(Value("SELECT GrandTotal FROM Invoices WHERE ID = @p0", invoice)));
			// The receivable and income checks read the Journal columns as this program's posting
			// writes them.
			Assert.Equal(85m, Journal(Receivable, "Credit"));
			Assert.Equal(80m, Journal(Income, "Debit"));
			// The two items' valuations, 12.25 each, add up in cents.
			Assert.Equal(24.50m, Journal(Asset, "Debit"));
			Assert.Equal(24.50m, Journal(COGS, "Credit"));
			// The invoice was made by the wizard, not by hand, as the division's
			// InvoiceOnOrderComplete flag has it.
			Assert.Contains(messages, text => text.StartsWith("Note: This order has had an invoice created for it automatically."));
		}

		/// <summary>
		/// An order of two lines in which only the first is ticked Included: the second line must
		/// not be shipped, taken from stock or invoiced.
		/// </summary>
		[Fact]
		public void OrderFulfilledWithOneLineLeftUntickedShipsAndInvoicesOnlyTheOther()
		{
			Guid customer = Member("Partial Customer", 0), warehouse = Warehouse("Main");
			Guid shipped = Product("A-1", 40m), left = Product("B-1", 30m);
			Stock(warehouse, shipped, 5, 10m);
			Guid leftStock = Stock(warehouse, left, 5, 10m);
			Guid orderID = Guid.NewGuid(), leftLine = Guid.NewGuid();
			// The order is written straight to the database with status 1, so the wizard starts
			// from it without the order window.
			office.Execute("INSERT INTO MemberOrders (ID, MemberID, CompanyDivisionID, WarehouseID, Status) VALUES (@p0, @p1, @p2, @p3, 1)", orderID, customer, Division, warehouse);
			office.Execute("INSERT INTO MemberOrderDetails (MemberOrderID, ProductID, Units, Cost, Discount) VALUES (@p0, @p1, 1, 40, 0)", orderID, shipped);
			// Only the second line is given an ID, so the checks below can find it.
			office.Execute("INSERT INTO MemberOrderDetails (ID, MemberOrderID, ProductID, Units, Cost, Discount) VALUES (@p0, @p1, @p2, 1, 30, 0)", leftLine, orderID, left);

			// Both units get their serial numbers; only the first product's is ticked Included.
			frmWizardOrderFulfillment wizard = Open(new frmWizardOrderFulfillment(orderID));
			Next(wizard);
			C1FlexGrid items = Get<C1FlexGrid>(wizard, "fgItems");
			items[1, "Included"] = true;
			// Row 2 gets a serial number too but stays unticked, so only the Included tick decides
			// what ships.
			items[1, "SerialNo"] = items[2, "SerialNo"] = "SN0";
			Next(wizard);
			Get<Caltanex.NumberEditor>(wizard, "txtWeight").Value = 2m;
			Get<Caltanex.NumberEditor>(wizard, "txtShippingCost").Value = 5m;
			Get<Caltanex.TextBoxEx>(wizard, "txtTrackingNo").Text = "TRACK-2";
			Next(wizard);
			Call(wizard, "wizard_FinishClick", wizard, EventArgs.Empty);

			// The unticked line gets no shipment.
			Assert.Equal(DBNull.Value, Value("SELECT ShipmentID FROM MemberOrderDetails WHERE ID = @p0", leftLine));
			// Its product's five units stay in stock.
			Assert.Equal(5, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE ID = @p0", leftStock)));
			// 45 is the shipped line's 40 plus the 5 of shipping; the unticked line's 30 is not
			// billed.
			Assert.Equal(45m, Convert.ToDecimal(Value("SELECT GrandTotal FROM Invoices WHERE BillToMemberID = @p0", customer)));
			// Status 5 here, not the 6 of the full fulfilment above, as one line is still open.
			Assert.Equal(5, Convert.ToInt32(Value("SELECT Status FROM MemberOrders WHERE ID = @p0", orderID)));
		}

		/// <summary>
		/// The product carries only the customer's second tax, and the invoice is expected to
		/// charge that tax and record it as Tax2ID.
		/// </summary>
		[Fact]
		public void OrderFulfilledWhoseProductCarriesOnlyTheCustomersSecondTaxIsInvoicedWithIt()
		{
			Guid customer = Member("Second Tax Customer", 0), warehouse = Warehouse("Main");
			Guid product = Product("T-2", 40m);
			Stock(warehouse, product, 1, 10m);
			// The customer's two taxes; by the order of their IDs the wizard takes GST as the first.
			Guid first = new Guid("a1000000-0000-0000-0000-000000000001"), second = new Guid("a1000000-0000-0000-0000-000000000002");
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount, AccountID) VALUES (@p0, @p1, 'GST', 0.05, @p2)", first, Division, Liability);
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount, AccountID) VALUES (@p0, @p1, 'PST', 0.05, @p2)", second, Division, Liability);
			// Links only the second tax to the product's accounting row, through
			// ProductAccounting's ID.
			office.Execute("INSERT INTO ProductAccountTaxes (ProductAccountingID, CompanyDivisionTaxID) SELECT ID, @p1 FROM ProductAccounting WHERE ProductID = @p0", product, second);
			Guid orderID = Guid.NewGuid();
			office.Execute("INSERT INTO MemberOrders (ID, MemberID, CompanyDivisionID, WarehouseID, Status) VALUES (@p0, @p1, @p2, @p3, 1)", orderID, customer, Division, warehouse);
			office.Execute("INSERT INTO MemberOrderDetails (MemberOrderID, ProductID, Units, Cost, Discount) VALUES (@p0, @p1, 1, 40, 0)", orderID, product);

			frmWizardOrderFulfillment wizard = Open(new frmWizardOrderFulfillment(orderID));
			Next(wizard);
			C1FlexGrid items = Get<C1FlexGrid>(wizard, "fgItems");
			items[1, "Included"] = true;
			items[1, "SerialNo"] = "SN0";
			Next(wizard);
			// No shipping cost is set in this test, so the invoice total is lines and tax only.
			Get<Caltanex.NumberEditor>(wizard, "txtWeight").Value = 1m;
			Get<Caltanex.TextBoxEx>(wizard, "txtTrackingNo").Text = "TRACK-3";
			Next(wizard);
			Call(wizard, "wizard_FinishClick", wizard, EventArgs.Empty);

			// 42 is the 40 line plus 5 per cent of 40 from the second tax; the first tax is not
			// linked to the product and adds nothing.
			Assert.Equal(42m, Convert.ToDecimal(Value("SELECT GrandTotal FROM Invoices WHERE BillToMemberID = @p0", customer)));
			Assert.Equal(second, Value("SELECT Tax2ID FROM Invoices WHERE BillToMemberID = @p0", customer));
		}

		[Fact]
		public void QuoteLineWhoseProductIsNotPickedCountsNothing()
		{
			// A new line, its product not picked (the quote has no division to price it from yet), given units.
			frmAddQuote quote = Open(new frmAddQuote(Member("Unpriced Customer", 0), true));
			// No division is set on cboFrom, so the line has nothing to price it from.
			Click(quote, "btnNew");
			Edit(quote, "fgDetails", 1, "Units", 3.0);
			// Three units of a line with no product add 0 to the subtotal.
			Assert.Equal(0m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(quote, "txtSubTotal").Value));
		}

		[Fact]
		public void QuotesTaxUntickedOpensTheContactsNewTaxExemption()
		{
			Guid customer = Member("Exempt Customer", 0);
			frmAddQuote quote = Open(new frmAddQuote(customer, true));
			Caltanex.CheckBoxXP box = Get<Caltanex.CheckBoxXP>(quote, "chkTax1");
			// The box is cleared before the click handler runs, as a real click clears it first.
			box.Checked = false;
			// Asked whether to enter the contact's exemption number now: Yes.
			Messages(() => Call(quote, "chkTax1_Click", box, EventArgs.Empty));
			// The exemption window has to be open and visible after the Yes answer.
			Assert.Contains(Application.OpenForms.OfType<frmAddTaxExemption>(), f => f.Visible);
		}

		[Fact]
		public void AnOrdersTaxFallsOnTheLinesWhoseProductCarriesItWhileItsBoxIsTicked()
		{
			Guid customer = Member("Taxed Customer", 0);
			Guid taxed = Product("X-1", 100m), untaxed = Product("X-2", 50m);
			Guid warehouse = Warehouse("Tax Stock");
			Stock(warehouse, taxed, 1, 40m);
			Stock(warehouse, untaxed, 1, 20m);
			Guid tax = Guid.NewGuid();
			// A 5 per cent division tax, linked below to the taxed product only.
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount) VALUES (@p0, @p1, 'Sales Tax', 0.05)", tax, Division);
			office.Execute("INSERT INTO ProductAccountTaxes (ProductAccountingID, CompanyDivisionTaxID) SELECT ID, @p1 FROM ProductAccounting WHERE ProductID = @p0", taxed, tax);

			frmAddOrder order = Open(new frmAddOrder(customer, true));
			Get<Caltanex.ComboBoxEx>(order, "cboWarehouse").Value = warehouse;
			Click(order, "btnNew");
			Edit(order, "fgDetails", 1, "ProductID", taxed);
			Click(order, "btnNew");
			Edit(order, "fgDetails", 2, "ProductID", untaxed);
			// 5 is 5 per cent of the taxed line's 100; the untaxed line's 50 adds no tax.
			Assert.Equal(5m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(order, "txtTax1").Value));
			// 155 is 100 plus 50 plus the 5 of tax.
			Assert.Equal(155m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(order, "txtGrandTotal").Value));

			Caltanex.CheckBoxXP box = Get<Caltanex.CheckBoxXP>(order, "chkTax1");
			box.Checked = false;
			Call(order, "chkTax1_Click", box, EventArgs.Empty);
			// With the box cleared the tax is 0 and the grand total drops to 150.
			Assert.Equal(0m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(order, "txtTax1").Value));
			Assert.Equal(150m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(order, "txtGrandTotal").Value));
		}

		[Fact]
		public void AnOrdersSavedTotalTakesOffTheDiscountOfItsLines()
		{
			Guid customer = Member("Trade Customer", 0);
			Guid product = Product("D-1", 100m);
			Guid warehouse = Warehouse("Trade Stock");
			// Two units in stock, enough for the order, so the save is not refused for stock.
			Stock(warehouse, product, 2, 40m);
			// The customer's discount list sells the product at 85.
			Guid list = Guid.NewGuid(), revision = Guid.NewGuid();
			office.Execute("INSERT INTO PriceLists (ID, CompanyID, Name) VALUES (@p0, @p1, 'Trade')", list, Company);
			office.Execute("INSERT INTO PriceListRevisions (ID, PriceListID, StartDate, Type) VALUES (@p0, @p1, @p2, 0)", revision, list, DateTime.Today.AddDays(-1));
			office.Execute("INSERT INTO PriceListRevisionDetails (PriceListRevisionID, ProductID, Price) VALUES (@p0, @p1, 85)", revision, product);
			// The customer's discount price list is the new list, not the product's default list
			// at 100.
			office.Execute("UPDATE Members SET DiscountPriceListID = @p0 WHERE ID = @p1", list, customer);

			frmAddOrder order = Open(new frmAddOrder(customer, true));
			Get<Caltanex.ComboBoxEx>(order, "cboWarehouse").Value = warehouse;
			Click(order, "btnNew");
			Edit(order, "fgDetails", 1, "ProductID", product);
			Edit(order, "fgDetails", 1, "Units", 2.0);
			Typed(order);
			Click(order, "btnSave");
			// 170 is 2 units at the discount list's 85, not 2 at the product's 100.
			Assert.Equal(170m, Convert.ToDecimal(Value("SELECT SubTotal FROM MemberOrders WHERE MemberID = @p0", customer)));
		}

		/// <summary>
		/// Orders a product from its supplier through the Products window, receives the shipment
		/// with the inventory wizard, and then views it from the supplier's purchase orders.
		/// </summary>
		[Fact]
		public void PurchaseOrderPlacedAndItsShipmentReceivedIntoAWarehouse()
		{
			Guid supplier = Member("Widget Maker", 1);
			Guid product = Product("P-1", 30m);
			Guid warehouse = Warehouse("Receiving");
			// The supplier's cost of 15 is the price of the purchase order line.
			office.Execute("INSERT INTO ProductSuppliers (ProductID, MemberID, Cost) VALUES (@p0, @p1, 15)", product, supplier);
			// A valuation of 16 starting yesterday, which the received units take in place of the
			// 15 cost.
			office.Execute("INSERT INTO ProductValuations (ProductID, CompanyDivisionID, SupplierID, StartDate, Total) VALUES (@p0, @p1, @p2, @p3, 16)", product, Division, supplier, DateTime.Today.AddDays(-1));

			// Four units ordered from the product's supplier, into the receiving warehouse.
			frmProducts products = Open((frmProducts)frmBaseForm.CreateInstance(typeof(frmProducts)));
			Get<Caltanex.TextBoxEx>(products, "txtFind").Text = "P-1";
			Click(products, "btnSearch");
			Tab(products, "pnlSuppliers");
			C1FlexGrid suppliers = Get<C1FlexGrid>(products, "fgSuppliers");
			suppliers.Rows[1].Selected = true;
			// The selection handler runs so the add-to-shipment button acts on the selected
			// supplier row.
			Call(products, "fgSuppliers_AfterSelChange", suppliers, null);
			Answer<frmWizardAddProductToShipment>(() => Click(products, "btnAddToShipment"), dialog =>
			{
				Get<Caltanex.ComboBoxEx>(dialog, "cboWarehouse").Value = warehouse;
				Get<NumericUpDown>(dialog, "txtUnits").Value = 4;
				Click(dialog, "btnSave");
			});
			Guid order = (Guid)Value("SELECT ID FROM MemberPurchaseOrders WHERE MemberID = @p0", supplier);
			// 60 is 4 units at the supplier's cost of 15.
			Assert.Equal(60m, Convert.ToDecimal(Value("SELECT GrandTotalEstCost FROM MemberPurchaseOrders WHERE ID = @p0", order)));

			// The shipment received against the order, as the supplier's new shipment button opens it.
			frmWizardInventory receive = Open(new frmWizardInventory(order, true));
			Next(receive);
			Get<Caltanex.ComboBoxEx>(receive, "cboWarehouse").Value = warehouse;
			Next(receive);
			// All 4 ordered units are counted as received on the first line.
			Get<C1FlexGrid>(receive, "fgJustTotals")[1, "NoReceived"] = 4;
			Next(receive);
			Get<Caltanex.TextBoxEx>(receive, "txtReferenceNo").Text = "REF-9";
			Call(receive, "wizard_FinishClick", receive, EventArgs.Empty);

			Assert.Equal(4, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", warehouse, product)));
			// 64 is the 4 units at the valuation of 16, not at the 15 paid.
			Assert.Equal(64m, Convert.ToDecimal(Value("SELECT SUM(Valuation) FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE WarehouseID = @p0", warehouse)));
			// The shipment's total stays at the 60 of the order.
			Assert.Equal(60m, Convert.ToDecimal(Value("SELECT Total FROM Shipments WHERE MemberPurchaseOrderID = @p0 AND ReferenceNo = 'REF-9'", order)));
			// The asset and liability postings carry the 64 of valuation.
			Assert.Equal(64m, Journal(Asset, "Credit"));
			Assert.Equal(64m, Journal(Liability, "Debit"));

			// The shipment viewed under its order on the supplier's purchase orders tab.
			frmMembers supplierWindow = Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), "Supplier"));
			Get<Caltanex.TextBoxEx>(supplierWindow, "txtFind").Text = "Widget Maker";
			Click(supplierWindow, "btnSearch");
			Tab(supplierWindow, "pnlPO");
			C1FlexGrid orders = Get<C1FlexGrid>(supplierWindow, "fgPO");
			// Row 2, not row 1, is chosen so that the edit button opens the shipment window, as
			// the Opened call below expects, and not the order's.
			orders.Rows[2].Selected = true;
			Call(supplierWindow, "fgPO_AfterSelChange", orders, null);
			Click(supplierWindow, "btnPOEdit");
			frmAddShipment shipment = Opened<frmAddShipment>();
			C1FlexGrid manifest = Get<C1FlexGrid>(shipment, "fgDetails");
			Assert.Equal("Widget P-1", manifest[1, "Product"]);
			// The manifest lists the product by the name Product gave it, "Widget " and its model,
			// with its 4 units.
			Assert.Equal(4, Convert.ToInt32(manifest[1, "Units"]));
			Assert.Equal(60m, Convert.ToDecimal(Get<Caltanex.NumberEditor>(shipment, "txtGrandTotal").Value));
		}

		/// <summary>
		/// A purchase order from the supplier's window with one line into each of two warehouses,
		/// placed and printed, then received warehouse by warehouse until it is complete.
		/// </summary>
		[Fact]
		public void SuppliersPurchaseOrderPlacedAndReceivedThroughTheWarehouse()
		{
			Guid supplier = Member("Paper Mill", 1);
			Guid reams = Product("R-1", 12.5m), toner = Product("T-1", 30m), deleted = Product("X-1", 5m);
			// A deleted product, used to check the order's product list leaves it out.
			Set("Products", deleted, "Deleted", true);
			Guid warehouse = Warehouse("Stock Room"), backRoom = Warehouse("Back Room");

			// A new purchase order from the supplier's window (which offers no deleted product), with a line into each
			// warehouse, listed as pending.
			frmMembers suppliers = Open((frmMembers)frmBaseForm.CreateInstance(typeof(frmMembers), "Supplier"));
			Get<Caltanex.TextBoxEx>(suppliers, "txtFind").Text = "Paper Mill";
			Click(suppliers, "btnSearch");
			Tab(suppliers, "pnlPO");
			Click(suppliers, "btnPONew");
			frmAddMemberPurchaseOrder po = Opened<frmAddMemberPurchaseOrder>();
			// The product column's data map is read as a dictionary, so its keys are the products
			// offered; the deleted product must not be one.
			Assert.False(((System.Collections.IDictionary)Get<C1FlexGrid>(po, "fgDetails").Cols["ProductID"].DataMap).Contains(deleted));
			// Each array holds the grid row, the product, the units, the price and the warehouse
			// of one line.
			foreach (object[] line in new[] { new object[] { 1, reams, 4, 12.5m, warehouse }, new object[] { 2, toner, 1, 30m, backRoom } })
			{
				Click(po, "btnNew");
				// The product is set first so that the later edits act on a row that has its
				// product.
				Edit(po, "fgDetails", (int)line[0], "ProductID", line[1]);
				Edit(po, "fgDetails", (int)line[0], "WarehouseID", line[4]);
				Edit(po, "fgDetails", (int)line[0], "Units", line[2]);
				Edit(po, "fgDetails", (int)line[0], "Price", line[3]);
			}
			Click(po, "btnSave");
			Call(suppliers, "OnActivated", EventArgs.Empty);
			C1FlexGrid orders = Get<C1FlexGrid>(suppliers, "fgPO");
			Assert.Equal("Pending", orders[1, "Status"]);
			// 80 is 4 reams at 12.5, 50, plus 1 toner at 30.
			Assert.Equal(80m, Convert.ToDecimal(orders[1, "GrandTotal"]));

			// Authorized and placed, as the order's Place Order button does it: the placed order's print-out, dated today.
			orders.Rows[1].Selected = true;
			Call(suppliers, "fgPO_AfterSelChange", orders, null);
			Click(suppliers, "btnPOEdit");
			po = Opened<frmAddMemberPurchaseOrder>();
			Click(po, "btnAuthorize");
			Answer<frmWizardPlaceOrder>(() => Click(po, "btnPlaceOrder"), place =>
			{
				// Shown, the dialog offers its Save.
				Events();
				// Events ran just before, so the dialog has finished showing and its Save button
				// is visible.
				Assert.True(Get<Button>(place, "btnSave").Visible);
				Answer<frmPrintPreview>(() => Click(place, "btnSave"), preview =>
				{
					DevExpress.XtraReports.UI.XtraReport printed = Get<DevExpress.XtraReports.UI.XtraReport>(preview, "rpt");
					// The printed date uses the month's short name, as in "Date: Mar 5, 2024" for
					// that day.
					Assert.Equal(string.Format("Date: {0:MMM d, yyyy}", DateTime.Today), Get<DevExpress.XtraReports.UI.XRLabel>(printed, "lblDate").Text);
					preview.Close();
				});
			});

			// Received through each warehouse's Receive: the order's units are in the warehouses' inventory, the order
			// stays ordered until its last line is in, then is complete at what was received and no longer offered.
			frmWarehouses warehouses = Open((frmWarehouses)frmBaseForm.CreateInstance(typeof(frmWarehouses)));
			// One receive per warehouse; before each, the order has to still be listed as Ordered,
			// also after the first warehouse has received its line.
			foreach (string room in new[] { "Stock Room", "Back Room" })
			{
				// Reloads the supplier's list so the status read below is the stored one.
				Call(suppliers, "OnActivated", EventArgs.Empty);
				Assert.Equal("Ordered", orders[1, "Status"]);
				Get<Caltanex.TextBoxEx>(warehouses, "txtFind").Text = room;
				Click(warehouses, "btnSearch");
				Tab(warehouses, "pnlInventory");
				Click(warehouses, "btnInventoryReceive");
				frmWizardInventory receive = Opened<frmWizardInventory>();
				Next(receive);
				// The order to receive is picked by its database ID on the shipment list.
				Pick(receive, "cboShipmentList", Value("SELECT ID FROM MemberPurchaseOrders WHERE MemberID = @p0", supplier));
				Next(receive);
				C1FlexGrid items = Get<C1FlexGrid>(receive, "fgJustTotals");
				// Copies each row's ordered units into NoReceived, from row 1 past the header, so
				// every line is received in full.
				for (int i = 1; i < items.Rows.Count; i++)
					items[i, "NoReceived"] = items[i, "Units"];
				Next(receive);
				Call(receive, "wizard_FinishClick", receive, EventArgs.Empty);
			}
			Assert.Equal(4, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", warehouse, reams)));
			Assert.Equal(1, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", backRoom, toner)));
			Call(suppliers, "OnActivated", EventArgs.Empty);
			// Once both lines are in, the order is complete at the same 80.
			Assert.Equal("Complete", orders[1, "Status"]);
			Assert.Equal(80m, Convert.ToDecimal(orders[1, "GrandTotal"]));
			// With no placed order left to receive, the Receive button gives this message and no
			// wizard.
			Assert.Contains("There are no placed orders that are ready to be received at this time.", Messages(() => Click(warehouses, "btnInventoryReceive")));
		}

		[Fact]
		public void ReceivedCountsAreKeptWhenGoingBackFromTheFinishPage()
		{
			Guid product = Product("B-1", 20m), supplier = Member("Back Supplier", 1), warehouse = Warehouse("Receiving"), order = Guid.NewGuid();
			// The purchase order is written straight to the database, ordered today, so the wizard
			// starts from its ID.
			office.Execute("INSERT INTO MemberPurchaseOrders (ID, MemberID, CompanyDivisionID, PONo, OrderedOn) VALUES (@p0, @p1, @p2, 8, @p3)", order, supplier, Division, DateTime.Today);
			office.Execute("INSERT INTO MemberPurchaseOrderDetails (MemberPurchaseOrderID, ProductID, WarehouseID, Units, Price) VALUES (@p0, @p1, @p2, 3, 15)", order, product, warehouse);

			// Three units counted, Back from the finish page to check them, then on to finish.
			frmWizardInventory receive = Open(new frmWizardInventory(order, true));
			Next(receive);
			Get<Caltanex.ComboBoxEx>(receive, "cboWarehouse").Value = warehouse;
			Next(receive);
			// Three units counted, all that were ordered.
			Get<C1FlexGrid>(receive, "fgJustTotals")[1, "NoReceived"] = 3;
			Next(receive);
			// Back from the finish page, then Next again; the 3 counted must survive the round
			// trip.
			Call(receive, "wizard_BackClick", receive, EventArgs.Empty);
			Next(receive);
			Get<Caltanex.TextBoxEx>(receive, "txtReferenceNo").Text = "REF-10";
			Call(receive, "wizard_FinishClick", receive, EventArgs.Empty);

			// The 3 counted before going back are what lands in stock.
			Assert.Equal(3, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", warehouse, product)));
		}

		/// <summary>
		/// Moves three units between warehouses with the transfer wizard, then views the transfer
		/// from the warehouse's transfers tab.
		/// </summary>
		[Fact]
		public void StockMovedBetweenTwoWarehouses()
		{
			Guid product = Product("T-1", 20m);
			Guid from = Warehouse("Transfer From"), to = Warehouse("Transfer To");
			Stock(from, product, 5, 8m);

			// Three units moved from the first warehouse's inventory to the second, as the warehouse screen's transfer button does.
			frmWarehouses warehouses = Open((frmWarehouses)frmBaseForm.CreateInstance(typeof(frmWarehouses)));
			Get<Caltanex.TextBoxEx>(warehouses, "txtFind").Text = "Transfer From";
			Click(warehouses, "btnSearch");
			Tab(warehouses, "pnlInventory");
			C1FlexGrid stock = Get<C1FlexGrid>(warehouses, "fgInventory");
			stock.Rows[1].Selected = true;
			// Runs the selection handler so the transfer button acts on the selected inventory
			// row.
			Call(warehouses, "fgInventory_AfterSelChange", stock, null);
			Answer<frmWizardTransferInventory>(() => Click(warehouses, "btnTransferInventory"), dialog =>
			{
				Get<Caltanex.ComboBoxEx>(dialog, "cboDestWarehouse").Value = to;
				// Two Next calls lead past the destination page to the page with the totals grid.
				Next(dialog);
				Next(dialog);
				Click(dialog, "btnTotalsAdd");
				Edit(dialog, "fgTotals", 1, "Product", product);
				Edit(dialog, "fgTotals", 1, "Units", 3);
				// Each unit is valued at 8, as the stock was.
				Edit(dialog, "fgTotals", 1, "Value", 8.0);
				Next(dialog);
				Call(dialog, "wizard_FinishClick", dialog, EventArgs.Empty);
			});

			// Five less the three moved leaves 2.
			Assert.Equal(2, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", from, product)));
			Assert.Equal(3, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", to, product)));
			// Three item rows arrive at the destination, one for each unit.
			Assert.Equal(3, Convert.ToInt32(Value("SELECT COUNT(*) FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE WarehouseID = @p0", to)));
			// 24 is the 3 units at 8.
			Assert.Equal(24m, Convert.ToDecimal(Value("SELECT TotalValue FROM InventoryTransfers WHERE SourceWarehouseID = @p0 AND DestinationWarehouseID = @p1", from, to)));

			// The transfer, of today, viewed from the warehouse's transfers tab.
			Tab(warehouses, "pnlTransfers");
			C1FlexGrid transfers = Get<C1FlexGrid>(warehouses, "fgTransfers");
			Assert.Equal(DateTime.Today, Convert.ToDateTime(transfers[1, "Date"]).Date);
			transfers.Rows[1].Selected = true;
			Call(warehouses, "fgTransfers_AfterSelChange", transfers, null);
			Click(warehouses, "btnTransferView");
			frmViewInventoryTransfer view = Opened<frmViewInventoryTransfer>();
			Assert.Equal("Transfer From", Get<Caltanex.TextBoxEx>(view, "txtSource").Text);
			Assert.Equal("Transfer To", Get<Caltanex.TextBoxEx>(view, "txtDestination").Text);
			C1FlexGrid details = Get<C1FlexGrid>(view, "fgTransfers");
			// Two rows: the header and the one product moved.
			Assert.Equal(2, details.Rows.Count);
			Assert.Equal("Widget T-1", details[1, "ProductName"]);
			Assert.Equal(3, Convert.ToInt32(details[1, "Units"]));
		}

		[Fact]
		public void TransferOfMoreUnitsThanStockedMovesNone()
		{
			Guid product = Product("T-2", 20m);
			Guid from = Warehouse("Short Stock"), to = Warehouse("Overflow");
			Stock(from, product, 5, 8m);

			// Six units asked of a warehouse that holds five: the units are refused, and the transfer moves nothing.
			frmWizardTransferInventory dialog = Open(new frmWizardTransferInventory(from));
			Get<Caltanex.ComboBoxEx>(dialog, "cboDestWarehouse").Value = to;
			Next(dialog);
			Next(dialog);
			Click(dialog, "btnTotalsAdd");
			Edit(dialog, "fgTotals", 1, "Product", product);
			// Six asked where five are held.
			Edit(dialog, "fgTotals", 1, "Units", 6);
			Edit(dialog, "fgTotals", 1, "Value", 8.0);
			Next(dialog);
			Call(dialog, "wizard_FinishClick", dialog, EventArgs.Empty);

			// The source keeps all 5.
			Assert.Equal(5, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0 AND ProductID = @p1", from, product)));
			// No inventory row at all is made in the destination.
			Assert.Null(Value("SELECT Quantity FROM Inventory WHERE WarehouseID = @p0", to));
		}

		[Fact]
		public void InventoryAdjustedForDamagedGoods()
		{
			Guid product = Product("D-1", 20m);
			Guid warehouse = Warehouse("Damaged Goods");
			Guid inventory = Stock(warehouse, product, 3, 9m);
			// A valuation of 9 starting yesterday, matching the 9 each stocked unit carries.
			office.Execute("INSERT INTO ProductValuations (ProductID, CompanyDivisionID, StartDate, Total) VALUES (@p0, @p1, @p2, 9)", product, Division, DateTime.Today.AddDays(-1));

			// The unit with serial number SN1 written off as damaged, as the warehouse inventory's edit button opens the wizard.
			frmWizardInventoryUpdate update = Open(new frmWizardInventoryUpdate(product, warehouse));
			Next(update);
			Get<RadioButton>(update, "rDamaged").Checked = true;
			Next(update);
			Next(update);
			// One unit is written off, picked by SN1, the unit Stock dated yesterday.
			Get<Caltanex.NumberEditor>(update, "txtQuantity").Value = 1;
			Get<C1FlexGrid>(update, "fgItems")[1, "SerialNo"] = "SN1";
			Next(update);
			Get<Caltanex.TextBoxEx>(update, "txtReason").Text = "Dropped";
			Call(update, "wizard_FinishClick", update, EventArgs.Empty);

			// Three less one leaves 2, and the SN1 item row is gone.
			Assert.Equal(2, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE ID = @p0", inventory)));
			Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM InventoryItems WHERE InventoryID = @p0 AND SerialNo = 'SN1'", inventory)));
			// The adjustment's value change is minus the unit's 9.
			Assert.Equal(-9m, Convert.ToDecimal(Value("SELECT ValueChange FROM InventoryAdjustmentDetails INNER JOIN InventoryAdjustments ON InventoryAdjustmentDetails.InventoryAdjustmentID = InventoryAdjustments.ID WHERE InventoryID = @p0 AND Reason = 'Dropped'", inventory)));
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Value("SELECT Date FROM InventoryAdjustments WHERE Reason = 'Dropped'")).Date);
			// The 9 lost is posted to the damaged goods and asset accounts.
			Assert.Equal(9m, Journal(Damaged, "Credit"));
			Assert.Equal(9m, Journal(Asset, "Debit"));
		}

		[Fact]
		public void ValuationCorrectedForOneProductOfAShipmentLeavesTheOthers()
		{
			Guid product = Product("V-1", 20m), other = Product("V-2", 20m);
			Guid warehouse = Warehouse("Valued");
			// Both products are stocked with two units at 9 in the same warehouse.
			Guid inventory = Stock(warehouse, product, 2, 9m), kept = Stock(warehouse, other, 2, 9m);
			Guid order = Guid.NewGuid(), shipment = Guid.NewGuid();
			office.Execute("INSERT INTO MemberPurchaseOrders (ID, CompanyDivisionID, PONo) VALUES (@p0, @p1, 7)", order, Division);
			office.Execute("INSERT INTO Shipments (ID, MemberPurchaseOrderID, WarehouseID, ReceivedOn, ReferenceNo) VALUES (@p0, @p1, @p2, @p3, '')", shipment, order, warehouse, DateTime.Today);
			// Both products' items are tied to the same shipment, so the shipment holds more than
			// the product being corrected.
			office.Execute("UPDATE InventoryItems SET ShipmentID = @p0 WHERE InventoryID IN (@p1, @p2)", shipment, inventory, kept);

			// The first product's items of the shipment valued anew at 15.
			frmWizardInventoryUpdate update = Open(new frmWizardInventoryUpdate(product, warehouse));
			Next(update);
			Get<RadioButton>(update, "rWrongValuation").Checked = true;
			Next(update);
			Get<Caltanex.ComboBoxEx>(update, "cboShipment").Value = shipment;
			// The new valuation for each of the product's units in that shipment.
			Get<Caltanex.NumberEditor>(update, "txtNewValuation").Value = 15;
			Next(update);
			Get<Caltanex.TextBoxEx>(update, "txtReason").Text = "Invoice corrected";
			Call(update, "wizard_FinishClick", update, EventArgs.Empty);

			// 30 is its 2 units at the new 15.
			Assert.Equal(30m, Convert.ToDecimal(Value("SELECT SUM(Valuation) FROM InventoryItems WHERE InventoryID = @p0", inventory)));
			// The other product keeps its 2 units at 9, 18.
			Assert.Equal(18m, Convert.ToDecimal(Value("SELECT SUM(Valuation) FROM InventoryItems WHERE InventoryID = @p0", kept)));
		}

		/// <summary>
		/// Under First In, First Out (the set-up division's clearing method), a unit removed with no serial number is the
		/// one in stock before another was added.
		/// </summary>
		[Fact]
		public void InventoryRemovedFirstInFirstOut()
		{
			// One unit at 9 to start, SN0, dated today.
			Guid product = Product("F-1", 20m);
			Guid warehouse = Warehouse("First In");
			Guid inventory = Stock(warehouse, product, 1, 9m);
			// The first pass adds a unit, the second removes one, each through a new wizard on the
			// same product and warehouse.
			foreach (string way in new[] { "rAdding", "rRemoving" })
			{
				frmWizardInventoryUpdate update = Open(new frmWizardInventoryUpdate(product, warehouse));
				Next(update);
				Get<RadioButton>(update, "rQuantityNoAccounting").Checked = true;
				Next(update);
				Get<RadioButton>(update, way).Checked = true;
				Get<Caltanex.NumberEditor>(update, "txtAddProductValuation").Value = 12;
				Next(update);
				Get<Caltanex.NumberEditor>(update, "txtQuantity").Value = 1;
				Next(update);
				Call(update, "wizard_FinishClick", update, EventArgs.Empty);
			}
			// The unit removed is the one at 9 held before the other was added, so the one left is
			// valued 12.
			Assert.Equal(12m, Convert.ToDecimal(Value("SELECT Valuation FROM InventoryItems WHERE InventoryID = @p0", inventory)));
			// The unit added and the unit removed leave the adjustments' units at nought.
			Assert.Equal(0, Convert.ToInt32(Value("SELECT SUM(UnitChange) FROM InventoryAdjustmentDetails WHERE InventoryID = @p0", inventory)));
		}

		/// <summary>
		/// An invoice line of 3 units, 1 of them taken from stock before, takes only the other 2 when its inventory is
		/// updated again.
		/// </summary>
		[Fact]
		public void InventoryUpdatedAgainRemovesOnlyTheUnitsNotYetRemoved()
		{
			// Calls the inventory update directly, without a window, on a line partly taken from
			// stock before.
			Guid product = Product("R-1", 20m);
			Guid warehouse = Warehouse("Again");
			Guid inventory = Stock(warehouse, product, 5, 9m);
			DataTable lines = new DataTable();
			lines.Columns.Add("ID", typeof(Guid));
			lines.Columns.Add("ProductID", typeof(Guid));
			lines.Columns.Add("Units", typeof(int));
			// InventoryRemoved holds how many of the line's units were taken from stock already.
			lines.Columns.Add("InventoryRemoved", typeof(int));
			// Three units on the line, one of them already removed, so 2 remain to take.
			lines.Rows.Add(Guid.NewGuid(), product, 3, 1);
			clsEvolution.UpdateInventory(Guid.NewGuid(), warehouse, Division, lines, RemoveInventoryType.Invoice, null);
			// Five in stock less the 2 still to take leaves 3, with 3 item rows.
			Assert.Equal(3, Convert.ToInt32(Value("SELECT Quantity FROM Inventory WHERE ID = @p0", inventory)));
			Assert.Equal(3, Convert.ToInt32(Value("SELECT COUNT(*) FROM InventoryItems WHERE InventoryID = @p0", inventory)));
		}

		[Fact]
		public void ProductLentToAnEmployeeAndReturned()
		{
			// A product to lend, found on the loans window by its ID.
			Guid product = Product("L-1", 300m);

			frmProductsOnLoan loans = Open((frmProductsOnLoan)frmBaseForm.CreateInstance(typeof(frmProductsOnLoan)));
			Click(loans, "btnNew");
			Get<Caltanex.SearchCombo>(loans, "cboProduct").Value = product;
			Get<Caltanex.TextBoxEx>(loans, "txtSerialNo").Text = "LAPTOP-7";
			Typed(loans);
			// The loan is expected to be saved by the time this search has run, as the query right
			// after reads it.
			Click(loans, "btnSearch");
			// The loan is to the signed-in user and is not yet returned.
			Guid loan = (Guid)Value("SELECT ID FROM UserProductsOnLoan WHERE ProductID = @p0 AND UserID = @p1 AND ReturnedOn IS NULL", product, User.UserID);

			// Back from the employee: the loan's returned date.
			Get<Caltanex.CheckBoxXP>(loans, "chkFindReturned").CheckState = CheckState.Indeterminate;
			Click(loans, "btnSearch");
			Get<Caltanex.DateCombo>(loans, "dtReturnedOn").Value = DateTime.Today;
			Typed(loans);
			// As with the first save, the returned date is expected to be stored by the time this
			// search has run.
			Click(loans, "btnSearch");
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Value("SELECT ReturnedOn FROM UserProductsOnLoan WHERE ID = @p0", loan)).Date);
		}

		[Fact]
		public void ProductOnLoanLentToAContactAndNotTwiceForTheSameDays()
		{
			Guid product = Product("C-1", 900m);
			Guid loan = Guid.NewGuid(), person = Guid.NewGuid();
			// A demonstration unit already lent to the user today, stored straight in the
			// database.
			office.Execute("INSERT INTO UserProductsOnLoan (ID, ProductID, SerialNumber, UserID, LoanedOn) VALUES (@p0, @p1, 'DEMO-3', @p2, @p3)", loan, product, User.UserID, DateTime.Today);
			office.Execute("INSERT INTO MemberPersons (ID, MemberID, Name) VALUES (@p0, @p1, 'Roe, Jane')", person, Member("Trial Customer", 0));

			// The demonstration unit, found on the loans window, lent to a customer's person for a week from its details tab.
			frmProductsOnLoan loans = Open((frmProductsOnLoan)frmBaseForm.CreateInstance(typeof(frmProductsOnLoan)));
			Get<Caltanex.TextBoxEx>(loans, "txtFind").Text = "DEMO-3";
			Get<Caltanex.CheckBoxXP>(loans, "chkFindReturned").CheckState = CheckState.Unchecked;
			Click(loans, "btnSearch");
			Tab(loans, "pnlDetails");
			// The same person is lent the unit for the same week twice; only the first may be
			// stored.
			for (int i = 0; i < 2; i++)
			{
				Click(loans, "btnContactLoanNew");
				Evolution.Dialogs.frmAddProductOnLoan lend = Opened<Evolution.Dialogs.frmAddProductOnLoan>();
				// The lend dialog opens with the unit's serial number already filled in.
				Assert.Equal("DEMO-3", Get<Caltanex.TextBoxEx>(lend, "txtSerialNo").Text);
				Get<Caltanex.SearchCombo>(lend, "cboMemberPerson").Value = person;
				Get<Caltanex.DateCombo>(lend, "dtDueBack").Value = DateTime.Today.AddDays(7);
				Typed(lend);
				Click(lend, "btnSave");
			}

			// The second lend of the same days is refused.
			Assert.Equal(DateTime.Today.AddDays(7), Convert.ToDateTime(Value("SELECT DueDate FROM MemberPersonProductsOnLoan WHERE UserProductOnLoanID = @p0 AND MemberPersonID = @p1 AND LoanedOn = @p2", loan, person, DateTime.Today)));
			// The count covers the whole table, so the refused second lend left no row.
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM MemberPersonProductsOnLoan")));
			Assert.Contains("The Loan period conflicts with an existing Loan for this product. Please adjust the Loan and Due dates accordingly.", messages);
		}

		[Fact]
		public void PriceListRevisionWithAMarkUp()
		{
			Guid product = Product("M-1", 50m);

			// A new revision of a price list, from the price list screen, holding the product marked up by ten per cent.
			frmPriceLists lists = Open((frmPriceLists)frmBaseForm.CreateInstance(typeof(frmPriceLists)));
			// Calls the new-price-list menu handler directly, as choosing the menu item does.
			Call(lists, "mnuNewPriceList_Click", lists, EventArgs.Empty);
			Get<Caltanex.TextBoxEx>(lists, "txtName").Text = "Wholesale";
			Typed(lists);
			Tab(lists, "pnlRevisions");
			// Leaving the list's general panel saves it, so its row can be read here.
			Guid list = (Guid)Value("SELECT ID FROM PriceLists WHERE Name = 'Wholesale'");
			Click(lists, "btnRevisionNew");
			frmAddPriceListRevision revision = Opened<frmAddPriceListRevision>();
			Get<RadioButton>(revision, "optSelectedProducts").Checked = true;
			Click(revision, "btnNew");
			Edit(revision, "fgPrices", 1, "ProductID", product);
			// The row is selected so the mark-up dialog acts on the product's row.
			Get<C1FlexGrid>(revision, "fgPrices").Rows[1].Selected = true;
			Answer<frmPriceListMarkup>(() => Click(revision, "btnMarkUpDown"), dialog =>
			{
				Get<RadioButton>(dialog, "optPercent").Checked = true;
				Get<RadioButton>(dialog, "optMarkUp").Checked = true;
				// 0.1 is ten per cent.
				Get<Caltanex.NumberEditor>(dialog, "txtPercent").Value = 0.1m;
				Click(dialog, "btnSave");
			});
			Typed(revision);
			Click(revision, "btnSave");

			// 55 is the 50 list price raised by ten per cent.
			Assert.Equal(55m, Convert.ToDecimal(Value("SELECT Price FROM PriceListRevisionDetails INNER JOIN PriceListRevisions ON PriceListRevisionDetails.PriceListRevisionID = PriceListRevisions.ID WHERE PriceListID = @p0 AND ProductID = @p1", list, product)));
		}

		[Fact]
		public void NewRevisionClosesOnlyTheOpenRevisionsOfAPriceList()
		{
			// The product's own default list, with the one open revision Product made for it.
			Guid list = (Guid)Value("SELECT DefaultPriceList FROM Products WHERE ID = @p0", Product("R-1", 10m)), closed = Guid.NewGuid();
			office.Execute("UPDATE PriceListRevisions SET Description = 'Current' WHERE PriceListID = @p0", list);
			// A second revision that ended two days ago.
			office.Execute("INSERT INTO PriceListRevisions (ID, PriceListID, StartDate, EndDate, Description, Type) VALUES (@p0, @p1, @p2, @p3, 'Last month', 0)", closed, list,
				DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-2));

			// A new revision of the list, its open revision closed today as the user agrees to.
			frmPriceLists lists = Open((frmPriceLists)frmBaseForm.CreateInstance(typeof(frmPriceLists), list));
			Tab(lists, "pnlRevisions");
			// Messages answers the question whether to close the list's open revision.
			Messages(() => Click(lists, "btnRevisionNew"));
			Opened<frmAddPriceListRevision>();

			// The revision that had already ended keeps its end date.
			Assert.Equal(DateTime.Today.AddDays(-2), Convert.ToDateTime(Value("SELECT EndDate FROM PriceListRevisions WHERE ID = @p0", closed)).Date);
			// The open revision now ends today.
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Value("SELECT EndDate FROM PriceListRevisions WHERE PriceListID = @p0 AND ID <> @p1", list, closed)).Date);
		}

		[Fact]
		public void QuoteLineOfAProductWithoutPriceListOrDivisionInfoTakesItsListPrice()
		{
			Guid product = Product("L-2", 25m), customer = Member("New Customer", 0);
			// With no default price list and no division information, the list price of 25 is all
			// that is left to price the line.
			office.Execute("UPDATE Products SET DefaultPriceList = NULL WHERE ID = @p0", product);

			frmAddQuote quote = Open(new frmAddQuote(customer, true));
			Get<Caltanex.ComboBoxEx>(quote, "cboFrom").Value = Division;
			Click(quote, "btnNew");
			Edit(quote, "fgDetails", 1, "ProductID", product);
			Assert.Equal(25m, Convert.ToDecimal(Get<C1FlexGrid>(quote, "fgDetails")[1, "Cost"]));
		}

		[Fact]
		public void PriceListRevisionGivenAllProductsTwiceHoldsEachOnce()
		{
			Guid product = Product("A-1", 20m);

			// A new revision of a new price list, all products added to it twice.
			frmPriceLists lists = Open((frmPriceLists)frmBaseForm.CreateInstance(typeof(frmPriceLists)));
			Call(lists, "mnuNewPriceList_Click", lists, EventArgs.Empty);
			Get<Caltanex.TextBoxEx>(lists, "txtName").Text = "Everything";
			Typed(lists);
			Tab(lists, "pnlRevisions");
			Guid list = (Guid)Value("SELECT ID FROM PriceLists WHERE Name = 'Everything'");
			Click(lists, "btnRevisionNew");
			frmAddPriceListRevision revision = Opened<frmAddPriceListRevision>();
			Get<RadioButton>(revision, "optSelectedProducts").Checked = true;
			// All products are added twice, with Messages answering whatever each click asks.
			Messages(() => Click(revision, "btnAddProducts"));
			Messages(() => Click(revision, "btnAddProducts"));
			Typed(revision);
			Click(revision, "btnSave");

			// The product still appears once in the new list's revisions.
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM PriceListRevisionDetails INNER JOIN PriceListRevisions ON PriceListRevisionDetails.PriceListRevisionID = PriceListRevisions.ID WHERE PriceListID = @p0 AND ProductID = @p1", list, product)));
		}

		[Fact]
		public void PriceListRevisionMarkingDownAllProductsPricesAQuote()
		{
			Guid product = Product("M-2", 30m), plain = Product("M-3", 20m), customer = Member("Wholesale Customer", 0);
			// The division's list price of 40 differs from the product's own 30, so the quote
			// shows which one is marked down.
			office.Execute("INSERT INTO ProductDivisionInfo (ProductID, CompanyDivisionID, ListPrice) VALUES (@p0, @p1, 40)", product, Division);

			// A new price list's new revision marking down all products by five per cent, the customer on that list.
			frmPriceLists lists = Open((frmPriceLists)frmBaseForm.CreateInstance(typeof(frmPriceLists)));
			Call(lists, "mnuNewPriceList_Click", lists, EventArgs.Empty);
			Get<Caltanex.TextBoxEx>(lists, "txtName").Text = "Wholesale";
			Typed(lists);
			Tab(lists, "pnlRevisions");
			// The customer is put on the new list straight in the database, once the list has been
			// saved.
			office.Execute("UPDATE Members SET PriceListID = (SELECT ID FROM PriceLists WHERE Name = 'Wholesale') WHERE ID = @p0", customer);
			Click(lists, "btnRevisionNew");
			frmAddPriceListRevision revision = Opened<frmAddPriceListRevision>();
			// 0.05 is five per cent off every product.
			Get<Caltanex.NumberEditor>(revision, "nePercent").Value = 0.05m;
			Typed(revision);
			Click(revision, "btnSave");

			frmAddQuote quote = Open(new frmAddQuote(customer, true));
			Get<Caltanex.ComboBoxEx>(quote, "cboFrom").Value = Division;
			Click(quote, "btnNew");
			Edit(quote, "fgDetails", 1, "ProductID", product);
			Click(quote, "btnNew");
			Edit(quote, "fgDetails", 2, "ProductID", plain);
			// The division's list price of the one, the product's own of the other, marked down.
			Assert.Equal(38m, Convert.ToDecimal(Get<C1FlexGrid>(quote, "fgDetails")[1, "Cost"]));
			// 19 is the other product's own 20 less five per cent.
			Assert.Equal(19m, Convert.ToDecimal(Get<C1FlexGrid>(quote, "fgDetails")[2, "Cost"]));
		}

		[Fact]
		public void OrderForMoreThanTheStockHoldsIsNotSaved()
		{
			Guid customer = Member("Big Customer", 0);
			Guid product = Product("S-1", 10m);
			Guid warehouse = Warehouse("Small Stock");
			// Two units in stock against the five ordered below.
			Stock(warehouse, product, 2, 5m);

			// Five units asked of a warehouse that holds two: the line is flagged, a re-order is offered and declined, and the
			// order is refused with the summary.
			frmAddOrder order = Open(new frmAddOrder(customer, true));
			Get<Caltanex.ComboBoxEx>(order, "cboWarehouse").Value = warehouse;
			Click(order, "btnNew");
			Edit(order, "fgDetails", 1, "ProductID", product);
			Edit(order, "fgDetails", 1, "Units", 5.0);
			Typed(order);
			Click(order, "btnSave");

			// The line's error shows the 2 units available in the warehouse.
			Assert.Equal("The selected quantity is unavailable. There are currently 2 units available in the selected Warehouse.", Get<dsOrders>(order, "dsOrders").MemberOrderDetails.Rows[0].RowError);
			Assert.Contains(messages, text => text.StartsWith("The selected quantity is greater than the number of items in the warehouse. (2 items available)"));
			Assert.Contains(messages, text => text.StartsWith("One or more of the selected Products are not available from the current Inventory of the selected Warehouse."));
			// The refused order leaves no row for the customer.
			Assert.Null(Value("SELECT ID FROM MemberOrders WHERE MemberID = @p0", customer));
		}
	}
}
