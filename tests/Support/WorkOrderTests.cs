/*
 * Drives the work order form end to end against the shared office: each test seeds rows with Add
 * and Set, opens frmAddWorkOrder, fills it through the Pick, Type, Click and Edit helpers, and
 * then checks the saved rows with SQL through Value. Line fills one grid row, and the tests check
 * totals and tax, inventory allocation and the stock check that blocks a save, and reopening a
 * completed order.
 */
using System;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Support
{
	/// <summary>
	/// Tests in the xUnit "Library" collection share its fixture and do not run in parallel with
	/// each other, so the office data they change is not touched by those tests at the same time.
	/// </summary>
	[Collection("Library")]
	public class WorkOrderTests : OfficeTest
	{
		/// <summary>
		/// The Office fixture is handed to OfficeTest, which supplies User, Add, Set, Open, Value
		/// and the messages list used below.
		/// </summary>
		public WorkOrderTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// Adds a line to one of the grids: a product and its units.
		/// </summary>
		void Line(frmAddWorkOrder wo, string button, string grid, Guid product, double units)
		{
			// The button adds a row, and the edits go to the grid's last row on the assumption
			// that it is the new one. ProductID is set there before Units.
			Click(wo, button);
			C1FlexGrid fg = Get<C1FlexGrid>(wo, grid);
			Edit(fg, fg.Rows.Count - 1, "ProductID", product);
			Edit(fg, fg.Rows.Count - 1, "Units", units);
		}

		[Fact]
		public void WorkOrderWithPartsAndLabourAllocatesItsPartsAndIsTaxed()
		{
			Guid division = User.CompanyDivisionID;
			// The division is set to use inventory before the form opens; under this setting the
			// tests expect parts to be checked against stock and allocated.
			Set("CompanyDivisions", division, "UseInventoryOnInvoices", true);
			Guid warehouse = Add("Warehouses", "Name", "Main", "OwnerID", division);
			Guid part = Add("Products", "Name", "Roller", "Model", "R1", "Product", true);
			// The labour product is not a stocked product and may be sold without inventory, so it
			// gets no Inventory row and the stock check should pass it by.
			Guid labour = Add("Products", "Name", "Bench hour", "Model", "L1", "Product", false, "CanSellWithoutInventory", true);
			Add("ProductDivisionInfo", "ProductID", part, "CompanyDivisionID", division, "ListPrice", 40m);
			Add("ProductDivisionInfo", "ProductID", labour, "CompanyDivisionID", division, "ListPrice", 60m);
			// The ID of the stock row is kept so that the allocation of the part can be looked up
			// against it.
			Guid inventory = Add("Inventory", "WarehouseID", warehouse, "ProductID", part, "Quantity", 10);
			// A 5% tax that the part carries and the labour does not.
			Guid tax = Add("CompanyDivisionTaxes", "CompanyDivisionID", division, "Name", "GST", "Amount", 0.05m);
			// The inner Add creates the part's ProductAccounting row, and its ID links the tax to
			// the part alone.
			Add("ProductAccountTaxes", "CompanyDivisionTaxID", tax, "ProductAccountingID", Add("ProductAccounting", "ProductID", part, "CompanyDivisionID", division));
			Guid member = Add("Members", "Name", "Support Works Co", "MemberType", 4, "Individual", false);

			// The customer's work orders tab, New.
			frmAddWorkOrder wo = Open(new frmAddWorkOrder(member, true));
			Pick(wo, "cboWarehouse", warehouse);
			Type(wo, "txtDescription", "Printer overhaul");
			Line(wo, "btnNew", "fgDetails", part, 3);
			Line(wo, "btnLabourNew", "fgLabour", labour, 2);
			// The tax is already shown before saving: 5% of the part's 3 × 40 = 120 gives 6, and
			// the labour adds nothing.
			Assert.Equal(6m, Get<Caltanex.NumberEditor>(wo, "txtTax1").Value);
			Click(wo, "btnSave");
			// An empty messages list means the save raised no prompt or error.
			Assert.Empty(messages);

			// The form holds the new work order's ID, which the SQL checks below use.
			Guid id = Get<Guid>(wo, "ID");
			// For the part line, 3 units × 40 list price = 120.
			Assert.Equal(120m, Convert.ToDecimal(Value("SELECT Amount FROM MemberWorkOrderDetails WHERE MemberWorkOrderID = @p0 AND LabourItem = 0", id)));
			// For the labour line, 2 hours × 60 = 120.
			Assert.Equal(120m, Convert.ToDecimal(Value("SELECT Amount FROM MemberWorkOrderDetails WHERE MemberWorkOrderID = @p0 AND LabourItem = 1", id)));
			Assert.Equal(240m, Convert.ToDecimal(Value("SELECT SubTotal FROM MemberWorkOrders WHERE ID = @p0", id)));
			Assert.Equal(6m, Convert.ToDecimal(Value("SELECT Tax1 FROM MemberWorkOrders WHERE ID = @p0", id)));
			// The quoted cost is the 240 subtotal plus the 6 tax.
			Assert.Equal(246m, Convert.ToDecimal(Value("SELECT QuotedCost FROM MemberWorkOrders WHERE ID = @p0", id)));
			// The parts, and only they, are set aside in the warehouse for the work order.
			Assert.Equal(3, Convert.ToInt32(Value("SELECT Units FROM InventoryAllocated WHERE ItemID = @p0 AND InventoryID = @p1", id, inventory)));
			// There is exactly one allocation, so the labour line was not allocated.
			Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM InventoryAllocated WHERE ItemID = @p0", id)));
		}

		[Fact]
		public void WorkOrderIsNotSavedWhenTheWarehouseLacksItsParts()
		{
			Guid division = User.CompanyDivisionID;
			Set("CompanyDivisions", division, "UseInventoryOnInvoices", true);
			Guid part = Add("Products", "Name", "Toner", "Model", "T1", "Product", true);
			// The warehouse has two of the three the work order needs.
			Add("Inventory", "WarehouseID", Add("Warehouses", "Name", "Annex", "OwnerID", division), "ProductID", part, "Quantity", 2);
			Guid member = Add("Members", "Name", "Support Shortage Co", "MemberType", 4, "Individual", false);

			frmAddWorkOrder wo = Open(new frmAddWorkOrder(member, true));
			// The warehouse ID was not kept when it was added, so it is looked up by its name.
			Pick(wo, "cboWarehouse", Value("SELECT ID FROM Warehouses WHERE Name = 'Annex'"));
			Type(wo, "txtDescription", "Toner change");
			Line(wo, "btnNew", "fgDetails", part, 3);
			Click(wo, "btnSave");
			// Asking for 3 when only 2 are in stock makes the save report the shortage.
			Assert.Contains(messages, m => m.Contains("are not available from the current Inventory"));
			// No work order row exists under the form's ID, so nothing was written.
			Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM MemberWorkOrders WHERE ID = @p0", Get<Guid>(wo, "ID"))));
			// The form stays open so the user can correct the order.
			Assert.True(wo.Visible);
		}

		[Fact]
		public void UntickingCompleteTakesTheWorkOrderOutOfComplete()
		{
			Guid member = Add("Members", "Name", "Support Reopen Co", "MemberType", 4, "Individual", false);
			// The work order is seeded as complete, with status 2 and a completion date, and is
			// then opened by its ID.
			Guid id = Add("MemberWorkOrders", "MemberID", member, "Description", "Pump repair", "Status", 2, "Complete", true, "CompletionDate", DateTime.Today, "WorkOrderNo", 1);

			frmAddWorkOrder wo = Open(new frmAddWorkOrder(id));
			// The check box's OnClick is called directly with empty event args to untick it.
			Call(Get<Caltanex.CheckBoxXP>(wo, "chkComplete"), "OnClick", EventArgs.Empty);
			Click(wo, "btnSave");
			// After saving, the status has dropped from 2 to 1 along with the cleared Complete
			// flag.
			Assert.Equal(1, Convert.ToInt32(Value("SELECT Status FROM MemberWorkOrders WHERE ID = @p0", id)));
			Assert.False(Convert.ToBoolean(Value("SELECT Complete FROM MemberWorkOrders WHERE ID = @p0", id)));
		}
	}
}
