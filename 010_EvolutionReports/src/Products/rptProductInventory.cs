namespace Evolution.Reports.Products
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// The units of each product held in each warehouse, how many are allocated to orders and how many are free.
	/// </summary>
	public class rptProductInventorySummary : rptBaseInventoryList
	{
		public rptProductInventorySummary(string Where, string FriendlyWhere) : base("rptProductInventorySummary", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptProductInventorySummary(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID, Where, OrderBy)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Product Inventory";
			Column("Allocated", "Allocated", string.Empty, 100);
			Column("Available", "Available", string.Empty, 100);
			EndInit();
		}
	}

	/// <summary>
	/// The units of each product held in each warehouse at their cost, with each warehouse's value.
	/// </summary>
	public class rptProductInventoryValuation : rptBaseInventoryList
	{
		public rptProductInventoryValuation(string Where, string FriendlyWhere) : base("rptProductInventoryValuation", Where, FriendlyWhere)
		{
			Layout();
		}

		public rptProductInventoryValuation(Guid CustomReportID, string Where, string OrderBy) : base(CustomReportID, Where, OrderBy)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Product Inventory Valuation";
			Column("Cost", "Cost", "{0:c}", 100);
			Column("Value", "Value", "{0:c}", 100);
			Sum(GroupFooter1, "Value", "Warehouse", 500, 200);
			Sum(Footer(), "Value", null, 500, 200);
			EndInit();
		}
	}
}
