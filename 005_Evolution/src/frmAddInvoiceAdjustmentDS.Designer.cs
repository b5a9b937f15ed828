using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddInvoiceAdjustment: PaymentDetails, CompanyDivisionAccountJournal.
	/// </summary>
	public class frmAddInvoiceAdjustmentDS : DataSet
	{
		public frmAddInvoiceAdjustmentDS()
		{
			this.DataSetName = "frmAddInvoiceAdjustmentDS";
			this.Tables.Add(new PaymentDetailsDataTable());
			this.Tables.Add(new CompanyDivisionAccountJournalDataTable());
		}

		public PaymentDetailsDataTable PaymentDetails
		{
			get { return (PaymentDetailsDataTable)this.Tables["PaymentDetails"]; }
		}

		public CompanyDivisionAccountJournalDataTable CompanyDivisionAccountJournal
		{
			get { return (CompanyDivisionAccountJournalDataTable)this.Tables["CompanyDivisionAccountJournal"]; }
		}

		public class PaymentDetailsDataTable : DataTable
		{
			internal PaymentDetailsDataTable()
				: base("PaymentDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("PaymentID", typeof(Guid));
				this.Columns.Add("ItemID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Amount", typeof(decimal));
				this.Columns.Add("EntryDate", typeof(DateTime));
			}

			public void AddPaymentDetailsRow(PaymentDetailsRow row)
			{
				this.Rows.Add(row);
			}

			public PaymentDetailsRow NewPaymentDetailsRow()
			{
				return (PaymentDetailsRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(PaymentDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PaymentDetailsRow(builder);
			}
		}

		public class PaymentDetailsRow : DataRow
		{
			internal PaymentDetailsRow(DataRowBuilder builder)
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

			public Guid PaymentID
			{
				get { return (Guid)this["PaymentID"]; }
				set { this["PaymentID"] = value; }
			}

			public Guid ItemID
			{
				get { return (Guid)this["ItemID"]; }
				set { this["ItemID"] = value; }
			}

			public DateTime Date
			{
				get { return (DateTime)this["Date"]; }
				set { this["Date"] = value; }
			}

			public decimal Amount
			{
				get { return (decimal)this["Amount"]; }
				set { this["Amount"] = value; }
			}

			public DateTime EntryDate
			{
				get { return (DateTime)this["EntryDate"]; }
				set { this["EntryDate"] = value; }
			}
		}

		public class CompanyDivisionAccountJournalDataTable : DataTable
		{
			internal CompanyDivisionAccountJournalDataTable()
				: base("CompanyDivisionAccountJournal")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Credit", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Debit", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("ItemType", typeof(byte));
				this.Columns.Add("CompanyDivisionAccountID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("ItemID", typeof(Guid));
			}

			protected override Type GetRowType()
			{
				return typeof(CompanyDivisionAccountJournalRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CompanyDivisionAccountJournalRow(builder);
			}
		}

		public class CompanyDivisionAccountJournalRow : DataRow
		{
			internal CompanyDivisionAccountJournalRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public decimal Credit
			{
				get { return (decimal)this["Credit"]; }
				set { this["Credit"] = value; }
			}

			public decimal Debit
			{
				get { return (decimal)this["Debit"]; }
				set { this["Debit"] = value; }
			}
		}
	}
}
