using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddCompanyDivision: CompanyDivisionAccounts, CompanyDivisionUsers, CustomReports, CompanyDivisionDepartments, CompanyDivisionTaxes.
	/// </summary>
	public class dsAddCompanyDivision : DataSet
	{
		public dsAddCompanyDivision()
		{
			this.DataSetName = "dsAddCompanyDivision";
			this.Tables.Add(new CompanyDivisionAccountsDataTable());
			this.Tables.Add(new CompanyDivisionUsersDataTable());
			this.Tables.Add(new CustomReportsDataTable());
			this.Tables.Add(new CompanyDivisionDepartmentsDataTable());
			this.Tables.Add(new CompanyDivisionTaxesDataTable());
		}

		public CompanyDivisionAccountsDataTable CompanyDivisionAccounts
		{
			get { return (CompanyDivisionAccountsDataTable)this.Tables["CompanyDivisionAccounts"]; }
		}

		public CompanyDivisionUsersDataTable CompanyDivisionUsers
		{
			get { return (CompanyDivisionUsersDataTable)this.Tables["CompanyDivisionUsers"]; }
		}

		public CustomReportsDataTable CustomReports
		{
			get { return (CustomReportsDataTable)this.Tables["CustomReports"]; }
		}

		public CompanyDivisionDepartmentsDataTable CompanyDivisionDepartments
		{
			get { return (CompanyDivisionDepartmentsDataTable)this.Tables["CompanyDivisionDepartments"]; }
		}

		public CompanyDivisionTaxesDataTable CompanyDivisionTaxes
		{
			get { return (CompanyDivisionTaxesDataTable)this.Tables["CompanyDivisionTaxes"]; }
		}

		public class CompanyDivisionAccountsDataTable : DataTable
		{
			internal CompanyDivisionAccountsDataTable()
				: base("CompanyDivisionAccounts")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("CompanyDivisionID", typeof(Guid));
				this.Columns.Add("ParentAccountID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("AccountNo", typeof(string));
				this.Columns.Add("OpeningBalance", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("OpeningDate", typeof(DateTime));
				this.Columns.Add("Type", typeof(int)).DefaultValue = 0;
				this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
			}

			public void AddCompanyDivisionAccountsRow(CompanyDivisionAccountsRow row)
			{
				this.Rows.Add(row);
			}

			public CompanyDivisionAccountsRow FindByID(Guid ID)
			{
				return (CompanyDivisionAccountsRow)this.Rows.Find(ID);
			}

			public CompanyDivisionAccountsRow NewCompanyDivisionAccountsRow()
			{
				return (CompanyDivisionAccountsRow)this.NewRow();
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

			public Guid CompanyDivisionID
			{
				get { return (Guid)this["CompanyDivisionID"]; }
				set { this["CompanyDivisionID"] = value; }
			}

			public Guid ParentAccountID
			{
				get { return (Guid)this["ParentAccountID"]; }
				set { this["ParentAccountID"] = value; }
			}

			public string Name
			{
				get { return this["Name"] as string; }
				set { this["Name"] = value; }
			}

			public string Description
			{
				get { return this["Description"] as string; }
				set { this["Description"] = value; }
			}

			public string AccountNo
			{
				get { return this["AccountNo"] as string; }
				set { this["AccountNo"] = value; }
			}

			public decimal OpeningBalance
			{
				get { return (decimal)this["OpeningBalance"]; }
				set { this["OpeningBalance"] = value; }
			}

			public DateTime OpeningDate
			{
				get { return (DateTime)this["OpeningDate"]; }
				set { this["OpeningDate"] = value; }
			}

			public int Type
			{
				get { return (int)this["Type"]; }
				set { this["Type"] = value; }
			}
		}

		public class CompanyDivisionUsersDataTable : DataTable
		{
			internal CompanyDivisionUsersDataTable()
				: base("CompanyDivisionUsers")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("CompanyDivisionID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("Extension", typeof(string));
			}
		}

		public class CustomReportsDataTable : DataTable
		{
			internal CustomReportsDataTable()
				: base("CustomReports")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class CompanyDivisionDepartmentsDataTable : DataTable
		{
			internal CompanyDivisionDepartmentsDataTable()
				: base("CompanyDivisionDepartments")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("CompanyDivisionID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class CompanyDivisionTaxesDataTable : DataTable
		{
			internal CompanyDivisionTaxesDataTable()
				: base("CompanyDivisionTaxes")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("CompanyDivisionID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Amount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("AccountID", typeof(Guid));
				this.Columns.Add("ExpenseAccountID", typeof(Guid));
				this.Columns.Add("Expense", typeof(bool)).DefaultValue = false;
				this.Columns.Add("StateSpecific", typeof(bool)).DefaultValue = false;
				this.Columns.Add("State", typeof(string));
				this.Columns.Add("CountrySpecific", typeof(bool)).DefaultValue = false;
				this.Columns.Add("DoNotChargeTaxID", typeof(Guid));
			}
		}
	}
}
