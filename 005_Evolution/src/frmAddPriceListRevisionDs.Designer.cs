using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddPriceListRevision: PriceListRevisionDetails.
	/// </summary>
	public class frmAddPriceListRevisionDs : DataSet
	{
		public frmAddPriceListRevisionDs()
		{
			this.DataSetName = "frmAddPriceListRevisionDs";
			this.Tables.Add(new PriceListRevisionDetailsDataTable());
		}

		public PriceListRevisionDetailsDataTable PriceListRevisionDetails
		{
			get { return (PriceListRevisionDetailsDataTable)this.Tables["PriceListRevisionDetails"]; }
		}

		public class PriceListRevisionDetailsDataTable : DataTable
		{
			internal PriceListRevisionDetailsDataTable()
				: base("PriceListRevisionDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Price", typeof(decimal));
				this.Columns.Add("PriceListRevisionID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
			}

			public void AddPriceListRevisionDetailsRow(PriceListRevisionDetailsRow row)
			{
				this.Rows.Add(row);
			}

			public PriceListRevisionDetailsRow NewPriceListRevisionDetailsRow()
			{
				return (PriceListRevisionDetailsRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(PriceListRevisionDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PriceListRevisionDetailsRow(builder);
			}
		}

		public class PriceListRevisionDetailsRow : DataRow
		{
			internal PriceListRevisionDetailsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public DateTime Modified
			{
				get { return (DateTime)this["Modified"]; }
				set { this["Modified"] = value; }
			}

			public Guid ModifiedByID
			{
				get { return (Guid)this["ModifiedByID"]; }
				set { this["ModifiedByID"] = value; }
			}

			public decimal Price
			{
				get { return (decimal)this["Price"]; }
				set { this["Price"] = value; }
			}

			public Guid PriceListRevisionID
			{
				get { return (Guid)this["PriceListRevisionID"]; }
				set { this["PriceListRevisionID"] = value; }
			}

			public Guid ProductID
			{
				get { return (Guid)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}
		}
	}
}
