using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddInvoice: InvoiceDetails, InvoicePostDeductions, InvoicePreDeductions, InvoiceTradeIns.
	/// </summary>
	public class frmAddInvoiceds : DataSet
	{
		public frmAddInvoiceds()
		{
			this.DataSetName = "frmAddInvoiceds";
			this.Tables.Add(new InvoiceDetailsDataTable());
			this.Tables.Add(new InvoicePostDeductionsDataTable());
			this.Tables.Add(new InvoicePreDeductionsDataTable());
			this.Tables.Add(new InvoiceTradeInsDataTable());
		}

		public InvoiceDetailsDataTable InvoiceDetails
		{
			get { return (InvoiceDetailsDataTable)this.Tables["InvoiceDetails"]; }
		}

		public InvoicePostDeductionsDataTable InvoicePostDeductions
		{
			get { return (InvoicePostDeductionsDataTable)this.Tables["InvoicePostDeductions"]; }
		}

		public InvoicePreDeductionsDataTable InvoicePreDeductions
		{
			get { return (InvoicePreDeductionsDataTable)this.Tables["InvoicePreDeductions"]; }
		}

		public InvoiceTradeInsDataTable InvoiceTradeIns
		{
			get { return (InvoiceTradeInsDataTable)this.Tables["InvoiceTradeIns"]; }
		}

		public class InvoiceDetailsDataTable : DataTable
		{
			internal InvoiceDetailsDataTable()
				: base("InvoiceDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("InvoiceID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Cost", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Units", typeof(double)).DefaultValue = 0d;
				this.Columns.Add("Discount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Note", typeof(string));
				this.Columns.Add("OrderID", typeof(Guid));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("CustomerModelNo", typeof(string));
				this.Columns.Add("AppointmentID", typeof(Guid));
				this.Columns.Add("InventoryRemoved", typeof(int)).DefaultValue = 0;
			}

			public void AddInvoiceDetailsRow(InvoiceDetailsRow row)
			{
				this.Rows.Add(row);
			}

			public InvoiceDetailsRow NewInvoiceDetailsRow()
			{
				return (InvoiceDetailsRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(InvoiceDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new InvoiceDetailsRow(builder);
			}
		}

		public class InvoiceDetailsRow : DataRow
		{
			internal InvoiceDetailsRow(DataRowBuilder builder)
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

			public Guid ProductID
			{
				get { return (Guid)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public Guid InvoiceID
			{
				get { return (Guid)this["InvoiceID"]; }
				set { this["InvoiceID"] = value; }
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

			public Guid OrderID
			{
				get { return (Guid)this["OrderID"]; }
				set { this["OrderID"] = value; }
			}

			public Guid AppointmentID
			{
				get { return (Guid)this["AppointmentID"]; }
				set { this["AppointmentID"] = value; }
			}

			public int InventoryRemoved
			{
				get { return (int)this["InventoryRemoved"]; }
				set { this["InventoryRemoved"] = value; }
			}
		}

		public class InvoicePostDeductionsDataTable : DataTable, System.Collections.IEnumerable
		{
			internal InvoicePostDeductionsDataTable()
				: base("InvoicePostDeductions")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Amount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Type", typeof(byte)).DefaultValue = (byte)1;
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("InvoiceID", typeof(Guid));
				this.Columns.Add("GLAccountID", typeof(Guid));
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(InvoicePostDeductionsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new InvoicePostDeductionsRow(builder);
			}
		}

		public class InvoicePostDeductionsRow : DataRow
		{
			internal InvoicePostDeductionsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public decimal Amount
			{
				get { return (decimal)this["Amount"]; }
				set { this["Amount"] = value; }
			}

			public Guid GLAccountID
			{
				get { return (Guid)this["GLAccountID"]; }
				set { this["GLAccountID"] = value; }
			}
		}

		public class InvoicePreDeductionsDataTable : DataTable, System.Collections.IEnumerable
		{
			internal InvoicePreDeductionsDataTable()
				: base("InvoicePreDeductions")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Amount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Type", typeof(byte)).DefaultValue = (byte)0;
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("InvoiceID", typeof(Guid));
				this.Columns.Add("GLAccountID", typeof(Guid));
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(InvoicePreDeductionsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new InvoicePreDeductionsRow(builder);
			}
		}

		public class InvoicePreDeductionsRow : DataRow
		{
			internal InvoicePreDeductionsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public decimal Amount
			{
				get { return (decimal)this["Amount"]; }
				set { this["Amount"] = value; }
			}

			public Guid GLAccountID
			{
				get { return (Guid)this["GLAccountID"]; }
				set { this["GLAccountID"] = value; }
			}
		}

		public class InvoiceTradeInsDataTable : DataTable, System.Collections.IEnumerable
		{
			internal InvoiceTradeInsDataTable()
				: base("InvoiceTradeIns")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("InvoiceID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("Price", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("WarehouseID", typeof(Guid));
				this.Columns.Add("SerialNo", typeof(string));
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(InvoiceTradeInsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new InvoiceTradeInsRow(builder);
			}
		}

		public class InvoiceTradeInsRow : DataRow
		{
			internal InvoiceTradeInsRow(DataRowBuilder builder)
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

			public decimal Price
			{
				get { return (decimal)this["Price"]; }
				set { this["Price"] = value; }
			}

			public Guid WarehouseID
			{
				get { return (Guid)this["WarehouseID"]; }
				set { this["WarehouseID"] = value; }
			}

			public string SerialNo
			{
				get { return this["SerialNo"] as string; }
				set { this["SerialNo"] = value; }
			}
		}
	}
}
