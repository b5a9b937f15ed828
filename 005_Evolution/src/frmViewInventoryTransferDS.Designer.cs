using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmViewInventoryTransfer: InventoryTransferDetails.
	/// </summary>
	public class frmViewInventoryTransferDS : DataSet
	{
		public frmViewInventoryTransferDS()
		{
			this.DataSetName = "frmViewInventoryTransferDS";
			this.Tables.Add(new InventoryTransferDetailsDataTable());
		}

		public InventoryTransferDetailsDataTable InventoryTransferDetails
		{
			get { return (InventoryTransferDetailsDataTable)this.Tables["InventoryTransferDetails"]; }
		}

		public class InventoryTransferDetailsDataTable : DataTable
		{
			internal InventoryTransferDetailsDataTable()
				: base("InventoryTransferDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductName", typeof(string));
				this.Columns.Add("Units", typeof(int));
				this.Columns.Add("SerialNo", typeof(string));
				this.Columns.Add("StockValue", typeof(decimal));
			}
		}
	}
}
