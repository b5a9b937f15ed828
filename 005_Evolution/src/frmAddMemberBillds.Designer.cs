using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddMemberBill: MemberBillDetails.
	/// </summary>
	public class frmAddMemberBillds : DataSet
	{
		public frmAddMemberBillds()
		{
			this.DataSetName = "frmAddMemberBillds";
			this.Tables.Add(new MemberBillDetailsDataTable());
		}

		public MemberBillDetailsDataTable MemberBillDetails
		{
			get { return (MemberBillDetailsDataTable)this.Tables["MemberBillDetails"]; }
		}

		public class MemberBillDetailsDataTable : DataTable
		{
			internal MemberBillDetailsDataTable()
				: base("MemberBillDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("MemberBillID", typeof(Guid));
				this.Columns.Add("Product", typeof(string));
				this.Columns.Add("Units", typeof(double)).DefaultValue = 0d;
				this.Columns.Add("Cost", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("CompanyDivisionAccountID", typeof(Guid));
				this.Columns.Add("CompanyDepartmentID", typeof(Guid));
			}

			public void AddMemberBillDetailsRow(MemberBillDetailsRow row)
			{
				this.Rows.Add(row);
			}

			public MemberBillDetailsRow NewMemberBillDetailsRow()
			{
				return (MemberBillDetailsRow)this.NewRow();
			}

			protected override Type GetRowType()
			{
				return typeof(MemberBillDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberBillDetailsRow(builder);
			}
		}

		public class MemberBillDetailsRow : DataRow
		{
			internal MemberBillDetailsRow(DataRowBuilder builder)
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

			public Guid MemberBillID
			{
				get { return (Guid)this["MemberBillID"]; }
				set { this["MemberBillID"] = value; }
			}

			public string Product
			{
				get { return this["Product"] as string; }
				set { this["Product"] = value; }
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
