using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmWarehouses: InventoryAdjustments, Shipments, InventoryTransfers, Inventory, WarehouseResults.
	/// </summary>
	public class dsWarehouses : DataSet
	{
		public dsWarehouses()
		{
			this.DataSetName = "dsWarehouses";
			this.Tables.Add(new InventoryAdjustmentsDataTable());
			this.Tables.Add(new ShipmentsDataTable());
			this.Tables.Add(new InventoryTransfersDataTable());
			this.Tables.Add(new InventoryDataTable());
			this.Tables.Add(new WarehouseResultsDataTable());
		}

		public InventoryAdjustmentsDataTable InventoryAdjustments
		{
			get { return (InventoryAdjustmentsDataTable)this.Tables["InventoryAdjustments"]; }
		}

		public ShipmentsDataTable Shipments
		{
			get { return (ShipmentsDataTable)this.Tables["Shipments"]; }
		}

		public InventoryTransfersDataTable InventoryTransfers
		{
			get { return (InventoryTransfersDataTable)this.Tables["InventoryTransfers"]; }
		}

		public InventoryDataTable Inventory
		{
			get { return (InventoryDataTable)this.Tables["Inventory"]; }
		}

		public WarehouseResultsDataTable WarehouseResults
		{
			get { return (WarehouseResultsDataTable)this.Tables["WarehouseResults"]; }
		}

		public class InventoryAdjustmentsDataTable : DataTable
		{
			internal InventoryAdjustmentsDataTable()
				: base("InventoryAdjustments")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("FullName", typeof(string));
				this.Columns.Add("Reason", typeof(string));
				this.Columns.Add("UnitChange", typeof(int));
				this.Columns.Add("ValueChange", typeof(decimal));
				this.Columns.Add("ProductName", typeof(string));
			}
		}

		public class ShipmentsDataTable : DataTable
		{
			internal ShipmentsDataTable()
				: base("Shipments")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ShippingMethod", typeof(string));
				this.Columns.Add("Supplier", typeof(string));
				this.Columns.Add("ReferenceNo", typeof(string));
				this.Columns.Add("ReceivedOn", typeof(DateTime));
				this.Columns.Add("ProcessedOn", typeof(DateTime));
				this.Columns.Add("Total", typeof(decimal));
			}
		}

		public class InventoryTransfersDataTable : DataTable
		{
			internal InventoryTransfersDataTable()
				: base("InventoryTransfers")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("TotalValue", typeof(decimal));
				this.Columns.Add("Source", typeof(string));
				this.Columns.Add("Destination", typeof(string));
			}
		}

		public class InventoryDataTable : DataTable
		{
			internal InventoryDataTable()
				: base("Inventory")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("WarehouseID", typeof(Guid));
				this.Columns.Add("Quantity", typeof(int));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("MinQuantity", typeof(int));
				this.Columns.Add("MaxQuantity", typeof(int));
				this.Columns.Add("Allocated", typeof(int));
				this.Columns.Add("AdjustedQuantity", typeof(int));
			}
		}

		public class WarehouseResultsDataTable : DataTable
		{
			internal WarehouseResultsDataTable()
				: base("WarehouseResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}
	}
}
