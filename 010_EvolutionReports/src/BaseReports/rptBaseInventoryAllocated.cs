/*
 * Lists inventory allocations with a two-line detail row for each one, grouped under the product's
 * name. Each constructor runs InitializeComponent first, which sets the query, data source and
 * layout. The filtering constructors then call Filter, which rewrites that query's text, so it
 * must come second. Query pairs the qualified columns a caller can filter or sort on with their
 * captions.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Inventory allocated to orders: one row per allocation (contact, warehouse, units, order) with the product's
	/// model, the order date and the product's category below, in groups that the derived report picks.
	/// </summary>
	public class rptBaseInventoryAllocated : rptBaseList
	{
		protected internal productsDS productsDS;
		protected XRTable xrTable1;
		protected XRTable xrTable2;
		protected XRTable xrTable3;
		protected XRTableCell xrTableCell1;
		protected XRTableCell xrTableCell2;
		protected XRTableCell xrTableCell3;
		protected XRTableCell xrTableCell5;
		protected XRTableCell xrTableCell6;
		protected XRTableCell xrTableCell7;
		protected XRTableCell xrTableCell8;
		protected XRTableCell xrTableCell9;
		protected XRTableCell xrTableCell11;
		protected XRTableCell xrTableCell14;
		protected XRTableCell xrTableCell15;
		/// <summary>
		/// GroupHeader(0) adds no group fields, so the grouping comes from the derived report.
		/// </summary>
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblCategory;

		public rptBaseInventoryAllocated(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseInventoryAllocated(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseInventoryAllocated()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Products.Name", "Product");
			dictionary.Add("Products.Model", "Model");
			dictionary.Add("Members.Name", "Contact");
			dictionary.Add("Warehouses.Name", "Warehouse");
			dictionary.Add("InventoryAllocated.Units", "Units");
			dictionary.Add("MemberOrders.OrderDate", "Order Date");
			return dictionary;
		}

		/// <summary>
		/// The left joins keep allocations that have no category, order or contact, and their cells
		/// print blank. Table leaves both detail tables at the band's top with the band 17 high.
		/// That is why the second table is moved to the first one's bottom (17) and the band is set
		/// to its bottom (34).
		/// </summary>
		private void InitializeComponent()
		{
			this.productsDS = new productsDS();
			SetQuery(this.productsDS, "InventoryAllocated", "SELECT InventoryAllocated.ID, Products.Name AS ProductName, Products.Model, Categories.Name AS Category, Members.Name AS ContactName, Warehouses.Name AS Warehouse, InventoryAllocated.Units, MemberOrders.OrderNo, MemberOrders.OrderDate FROM InventoryAllocated INNER JOIN Inventory ON InventoryAllocated.InventoryID = Inventory.ID INNER JOIN Products ON Inventory.ProductID = Products.ID INNER JOIN Warehouses ON Inventory.WarehouseID = Warehouses.ID LEFT OUTER JOIN Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN MemberOrders ON InventoryAllocated.ItemID = MemberOrders.ID LEFT OUTER JOIN Members ON MemberOrders.MemberID = Members.ID ORDER BY Products.Name");
			this.xrTable1 = Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold),
				Row(this.xrTableCell1 = Cell("Contact", 250), this.xrTableCell2 = Cell("Warehouse", 200), this.xrTableCell3 = Cell("Units", 100), this.xrTableCell7 = Cell("Order #", 150)));
			this.xrTable2 = Table(this.Detail, new Font("Tahoma", 8F),
				Row(this.xrTableCell5 = Cell("ContactName", "", 250), this.xrTableCell6 = Cell("Warehouse", "", 200), this.xrTableCell8 = Cell("Units", "", 100), this.xrTableCell9 = Cell("OrderNo", "", 150)));
			this.xrTable3 = Table(this.Detail, new Font("Tahoma", 8F),
				Row(this.xrTableCell11 = Cell("Model", "", 250), this.xrTableCell14 = Cell("OrderDate", "{0:MMM. dd/yy}", 200), this.xrTableCell15 = Cell("Category", "", 250)));
			this.xrTable3.Top = this.xrTable2.Bottom;
			this.Detail.Height = this.xrTable3.Bottom;
			this.GroupHeader1 = GroupHeader(0);
			this.lblCategory = Label(this.GroupHeader1, "ProductName", "", 0, 333);
		}
	}
}
