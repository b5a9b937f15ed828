using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddOrder: MemberOrderDetails.
	/// </summary>
	public class dsOrders : DataSet
	{
		public dsOrders()
		{
			this.DataSetName = "dsOrders";
			this.Tables.Add(new MemberOrderDetailsDataTable());
		}

		public MemberOrderDetailsDataTable MemberOrderDetails
		{
			get { return (MemberOrderDetailsDataTable)this.Tables["MemberOrderDetails"]; }
		}

		public class MemberOrderDetailsDataTable : DataTable
		{
			internal MemberOrderDetailsDataTable()
				: base("MemberOrderDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("MemberOrderID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Cost", typeof(decimal));
				this.Columns.Add("Units", typeof(double));
				this.Columns.Add("Discount", typeof(decimal));
				this.Columns.Add("Note", typeof(string));
				this.Columns.Add("QuoteID", typeof(Guid));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("InventoryRemoved", typeof(int));
			}

			public void AddMemberOrderDetailsRow(MemberOrderDetailsRow row)
			{
				this.Rows.Add(row);
			}

			public MemberOrderDetailsRow NewMemberOrderDetailsRow()
			{
				return (MemberOrderDetailsRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(MemberOrderDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberOrderDetailsRow(builder);
			}
		}

		public class MemberOrderDetailsRow : DataRow
		{
			internal MemberOrderDetailsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public Guid ProductID
			{
				get { return (Guid)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public Guid MemberOrderID
			{
				get { return (Guid)this["MemberOrderID"]; }
				set { this["MemberOrderID"] = value; }
			}

			public DateTime Date
			{
				get { return (DateTime)this["Date"]; }
				set { this["Date"] = value; }
			}

			public decimal Cost
			{
				get { return (decimal)this["Cost"]; }
				set { this["Cost"] = value; }
			}

			public double Units
			{
				get { return (double)this["Units"]; }
				set { this["Units"] = value; }
			}

			public decimal Discount
			{
				get { return (decimal)this["Discount"]; }
				set { this["Discount"] = value; }
			}

			public string Note
			{
				get { return this["Note"] as string; }
				set { this["Note"] = value; }
			}

			public Guid QuoteID
			{
				get { return (Guid)this["QuoteID"]; }
				set { this["QuoteID"] = value; }
			}
		}
	}
}
