using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddPO: PurchaseOrderDetails.
	/// </summary>
	public class frmAddPOds : DataSet
	{
		public frmAddPOds()
		{
			this.DataSetName = "frmAddPOds";
			this.Tables.Add(new PurchaseOrderDetailsDataTable());
		}

		public PurchaseOrderDetailsDataTable PurchaseOrderDetails
		{
			get { return (PurchaseOrderDetailsDataTable)this.Tables["PurchaseOrderDetails"]; }
		}

		public class PurchaseOrderDetailsDataTable : DataTable
		{
			internal PurchaseOrderDetailsDataTable()
				: base("PurchaseOrderDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("PurchaseOrderID", typeof(Guid));
				this.Columns.Add("Item", typeof(string));
				this.Columns.Add("Units", typeof(int));
				this.Columns.Add("Amount", typeof(decimal));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}

			protected override Type GetRowType()
			{
				return typeof(PurchaseOrderDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PurchaseOrderDetailsRow(builder);
			}
		}

		public class PurchaseOrderDetailsRow : DataRow
		{
			internal PurchaseOrderDetailsRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}
	}
}
