using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddQuote: MemberQuoteDetails.
	/// </summary>
	public class dsQuotes : DataSet
	{
		public dsQuotes()
		{
			this.DataSetName = "dsQuotes";
			this.Tables.Add(new MemberQuoteDetailsDataTable());
		}

		public MemberQuoteDetailsDataTable MemberQuoteDetails
		{
			get { return (MemberQuoteDetailsDataTable)this.Tables["MemberQuoteDetails"]; }
		}

		public class MemberQuoteDetailsDataTable : DataTable
		{
			internal MemberQuoteDetailsDataTable()
				: base("MemberQuoteDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("MemberQuoteID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Units", typeof(double)).DefaultValue = 1.0;
				this.Columns.Add("Cost", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Discount", typeof(decimal));
				this.Columns.Add("Note", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
			}

			protected override Type GetRowType()
			{
				return typeof(MemberQuoteDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberQuoteDetailsRow(builder);
			}
		}

		public class MemberQuoteDetailsRow : DataRow
		{
			internal MemberQuoteDetailsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public double Units
			{
				get { return (double)this["Units"]; }
				set { this["Units"] = value; }
			}

			public decimal Cost
			{
				get { return (decimal)this["Cost"]; }
				set { this["Cost"] = value; }
			}
		}
	}
}
