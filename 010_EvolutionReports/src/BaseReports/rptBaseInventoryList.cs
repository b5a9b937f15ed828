/*
 * Lists stock for each product and warehouse under a header per warehouse, with no count under a
 * group. InitializeComponent must set the query before Filter rebuilds it, and Filter keeps its
 * GROUP BY.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Data;

	/// <summary>
	/// The stock of each product in each warehouse (units held, allocated to orders and free, cost and value), by
	/// warehouse; the derived report picks the columns.
	/// </summary>
	public class rptBaseInventoryList : rptBaseList
	{
		protected DataSet dsInventory = new DataSet("dsInventory");
		protected DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;

		public rptBaseInventoryList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseInventoryList(Guid CustomReportID, string strWhere, string strOrderBy) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, string.Empty);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Products.Name", "Product");
			dictionary.Add("Products.Model", "Model");
			dictionary.Add("Warehouses.Name", "Warehouse");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Inventory.Quantity", "Quantity");
			return dictionary;
		}

		/// <summary>
		/// Each stock row is summed over its allocations, with 0 when it has none. For example,
		/// Quantity 10 with allocations of 3 and 4 gives Allocated 7 and Available 3. Categories is
		/// joined but not selected, so a filter on Categories.Name can still apply.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsInventory, "Inventory", "SELECT Inventory.ID, Warehouses.Name AS Warehouse, Products.Name AS ProductName, Products.Model, Inventory.Quantity, ISNULL(SUM(InventoryAllocated.Units), 0) AS Allocated, Inventory.Quantity - ISNULL(SUM(InventoryAllocated.Units), 0) AS Available, Products.Cost, Inventory.Quantity * Products.Cost AS Value FROM Inventory INNER JOIN Products ON Inventory.ProductID = Products.ID INNER JOIN Warehouses ON Inventory.WarehouseID = Warehouses.ID LEFT OUTER JOIN Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN InventoryAllocated ON Inventory.ID = InventoryAllocated.InventoryID GROUP BY Inventory.ID, Warehouses.Name, Products.Name, Products.Model, Inventory.Quantity, Products.Cost ORDER BY Products.Name");
			Column("Product", "ProductName", string.Empty, 250);
			Column("Model", "Model", string.Empty, 150);
			Column("Quantity", "Quantity", string.Empty, 100);
			this.GroupFooter1 = Group(0, "Warehouse", null);
		}
	}
}
