using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAP: CompanyDivisionAccounts.
	/// </summary>
	public class dsAP : DataSet
	{
		public dsAP()
		{
			this.DataSetName = "dsAP";
			this.Tables.Add(new CompanyDivisionAccountsDataTable());
		}

		public CompanyDivisionAccountsDataTable CompanyDivisionAccounts
		{
			get { return (CompanyDivisionAccountsDataTable)this.Tables["CompanyDivisionAccounts"]; }
		}

		public class CompanyDivisionAccountsDataTable : DataTable
		{
			internal CompanyDivisionAccountsDataTable()
				: base("CompanyDivisionAccounts")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("AccountNo", typeof(string));
				this.Columns.Add("ParentAccountID", typeof(Guid));
				this.Columns.Add("Type", typeof(int));
			}

			protected override Type GetRowType()
			{
				return typeof(CompanyDivisionAccountsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CompanyDivisionAccountsRow(builder);
			}
		}

		public class CompanyDivisionAccountsRow : DataRow
		{
			internal CompanyDivisionAccountsRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid ID
			{
				get { return (Guid)this["ID"]; }
				set { this["ID"] = value; }
			}

			public string Name
			{
				get { return this["Name"] as string; }
				set { this["Name"] = value; }
			}

			public string AccountNo
			{
				get { return this["AccountNo"] as string; }
				set { this["AccountNo"] = value; }
			}

			public int Type
			{
				get { return (int)this["Type"]; }
				set { this["Type"] = value; }
			}
		}
	}
}
