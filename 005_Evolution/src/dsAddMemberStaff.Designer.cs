using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddMemberStaff: MemberPersonCustomData, CustomData, CustomDataValues, MemberPersonProductsOnLoan, MemberPersonRoles, StatisticsDownloads, StatisticsLogins.
	/// </summary>
	public class dsAddMemberStaff : DataSet
	{
		public dsAddMemberStaff()
		{
			this.DataSetName = "dsAddMemberStaff";
			this.Tables.Add(new MemberPersonCustomDataDataTable());
			this.Tables.Add(new CustomDataDataTable());
			this.Tables.Add(new CustomDataValuesDataTable());
			this.Tables.Add(new MemberPersonProductsOnLoanDataTable());
			this.Tables.Add(new MemberPersonRolesDataTable());
			this.Tables.Add(new StatisticsDownloadsDataTable());
			this.Tables.Add(new StatisticsLoginsDataTable());
		}

		public MemberPersonCustomDataDataTable MemberPersonCustomData
		{
			get { return (MemberPersonCustomDataDataTable)this.Tables["MemberPersonCustomData"]; }
		}

		public CustomDataDataTable CustomData
		{
			get { return (CustomDataDataTable)this.Tables["CustomData"]; }
		}

		public CustomDataValuesDataTable CustomDataValues
		{
			get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
		}

		public MemberPersonProductsOnLoanDataTable MemberPersonProductsOnLoan
		{
			get { return (MemberPersonProductsOnLoanDataTable)this.Tables["MemberPersonProductsOnLoan"]; }
		}

		public MemberPersonRolesDataTable MemberPersonRoles
		{
			get { return (MemberPersonRolesDataTable)this.Tables["MemberPersonRoles"]; }
		}

		public StatisticsDownloadsDataTable StatisticsDownloads
		{
			get { return (StatisticsDownloadsDataTable)this.Tables["StatisticsDownloads"]; }
		}

		public StatisticsLoginsDataTable StatisticsLogins
		{
			get { return (StatisticsLoginsDataTable)this.Tables["StatisticsLogins"]; }
		}

		public class MemberPersonCustomDataDataTable : DataTable
		{
			internal MemberPersonCustomDataDataTable()
				: base("MemberPersonCustomData")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("MemberPersonID", typeof(Guid));
				this.Columns.Add("CustomDataID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
			}
		}

		public class CustomDataDataTable : DataTable
		{
			internal CustomDataDataTable()
				: base("CustomData")
			{
				this.Columns.Add("CategoryName", typeof(string));
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("DataType", typeof(byte));
			}
		}

		public class CustomDataValuesDataTable : DataTable
		{
			internal CustomDataValuesDataTable()
				: base("CustomDataValues")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("CustomDataID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
			}
		}

		public class MemberPersonProductsOnLoanDataTable : DataTable
		{
			internal MemberPersonProductsOnLoanDataTable()
				: base("MemberPersonProductsOnLoan")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("LoanedOn", typeof(DateTime));
				this.Columns.Add("Returned", typeof(DateTime));
				this.Columns.Add("DueDate", typeof(DateTime));
				this.Columns.Add("ReferenceNo", typeof(string));
				this.Columns.Add("ProductName", typeof(string));
			}
		}

		public class MemberPersonRolesDataTable : DataTable
		{
			internal MemberPersonRolesDataTable()
				: base("MemberPersonRoles")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("MemberPersonID", typeof(Guid));
				this.Columns.Add("RoleID", typeof(Guid));
				this.Columns.Add("Note", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class StatisticsDownloadsDataTable : DataTable
		{
			internal StatisticsDownloadsDataTable()
				: base("StatisticsDownloads")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ContactID", typeof(Guid));
				this.Columns.Add("Details", typeof(string));
				this.Columns.Add("Type", typeof(int));
				this.Columns.Add("Date", typeof(DateTime));
			}
		}

		public class StatisticsLoginsDataTable : DataTable
		{
			internal StatisticsLoginsDataTable()
				: base("StatisticsLogins")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ContactID", typeof(Guid));
				this.Columns.Add("Details", typeof(string));
				this.Columns.Add("Type", typeof(int));
				this.Columns.Add("Date", typeof(DateTime));
			}
		}
	}
}
