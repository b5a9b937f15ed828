using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmEmployeeStreamSpecialAvailablity and frmEmployees: UserSpecialDays, Attributes, AttributeValues, EmployeeResults, UserExpenseReports, Tasks, CompanyDivisionUsers, UserEmailSettings, UserStreams, UserViews, UserProductsOnLoan, UserAttributes.
	/// </summary>
	public class dsUsers : DataSet
	{
		public dsUsers()
		{
			this.DataSetName = "dsUsers";
			this.Tables.Add(new UserSpecialDaysDataTable());
			this.Tables.Add(new AttributesDataTable());
			this.Tables.Add(new AttributeValuesDataTable());
			this.Tables.Add(new EmployeeResultsDataTable());
			this.Tables.Add(new UserExpenseReportsDataTable());
			this.Tables.Add(new TasksDataTable());
			this.Tables.Add(new CompanyDivisionUsersDataTable());
			this.Tables.Add(new UserEmailSettingsDataTable());
			this.Tables.Add(new UserStreamsDataTable());
			this.Tables.Add(new UserViewsDataTable());
			this.Tables.Add(new UserProductsOnLoanDataTable());
			this.Tables.Add(new UserAttributesDataTable());
		}

		public UserSpecialDaysDataTable UserSpecialDays
		{
			get { return (UserSpecialDaysDataTable)this.Tables["UserSpecialDays"]; }
		}

		public AttributesDataTable Attributes
		{
			get { return (AttributesDataTable)this.Tables["Attributes"]; }
		}

		public AttributeValuesDataTable AttributeValues
		{
			get { return (AttributeValuesDataTable)this.Tables["AttributeValues"]; }
		}

		public EmployeeResultsDataTable EmployeeResults
		{
			get { return (EmployeeResultsDataTable)this.Tables["EmployeeResults"]; }
		}

		public UserExpenseReportsDataTable UserExpenseReports
		{
			get { return (UserExpenseReportsDataTable)this.Tables["UserExpenseReports"]; }
		}

		public TasksDataTable Tasks
		{
			get { return (TasksDataTable)this.Tables["Tasks"]; }
		}

		public CompanyDivisionUsersDataTable CompanyDivisionUsers
		{
			get { return (CompanyDivisionUsersDataTable)this.Tables["CompanyDivisionUsers"]; }
		}

		public UserEmailSettingsDataTable UserEmailSettings
		{
			get { return (UserEmailSettingsDataTable)this.Tables["UserEmailSettings"]; }
		}

		public UserStreamsDataTable UserStreams
		{
			get { return (UserStreamsDataTable)this.Tables["UserStreams"]; }
		}

		public UserViewsDataTable UserViews
		{
			get { return (UserViewsDataTable)this.Tables["UserViews"]; }
		}

		public UserProductsOnLoanDataTable UserProductsOnLoan
		{
			get { return (UserProductsOnLoanDataTable)this.Tables["UserProductsOnLoan"]; }
		}

		public UserAttributesDataTable UserAttributes
		{
			get { return (UserAttributesDataTable)this.Tables["UserAttributes"]; }
		}

		public class UserSpecialDaysDataTable : DataTable
		{
			internal UserSpecialDaysDataTable()
				: base("UserSpecialDays")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserStreamID", typeof(Guid));
				this.Columns.Add("FromDate", typeof(DateTime));
				this.Columns.Add("ToDate", typeof(DateTime));
				this.Columns.Add("TimeFrom", typeof(int));
				this.Columns.Add("TimeTo", typeof(int));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class AttributesDataTable : DataTable
		{
			internal AttributesDataTable()
				: base("Attributes")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("DataType", typeof(byte));
				this.Columns.Add("CategoryName", typeof(string));
			}
		}

		public class AttributeValuesDataTable : DataTable
		{
			internal AttributeValuesDataTable()
				: base("AttributeValues")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("AttributeID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
			}
		}

		public class EmployeeResultsDataTable : DataTable
		{
			internal EmployeeResultsDataTable()
				: base("EmployeeResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("FullName", typeof(string));
			}

			public EmployeeResultsRow AddEmployeeResultsRow(Guid ID, string FullName)
			{
				EmployeeResultsRow row = (EmployeeResultsRow)this.NewRow();
				row["ID"] = ID;
				row["FullName"] = FullName;
				this.Rows.Add(row);
				return row;
			}

			protected override Type GetRowType()
			{
				return typeof(EmployeeResultsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EmployeeResultsRow(builder);
			}
		}

		public class EmployeeResultsRow : DataRow
		{
			internal EmployeeResultsRow(DataRowBuilder builder)
				: base(builder)
			{
			}
		}

		public class UserExpenseReportsDataTable : DataTable
		{
			internal UserExpenseReportsDataTable()
				: base("UserExpenseReports")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("ApprovedBy", typeof(string));
				this.Columns.Add("Status", typeof(string));
				this.Columns.Add("Description", typeof(string));
			}
		}

		public class TasksDataTable : DataTable
		{
			internal TasksDataTable()
				: base("Tasks")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("DueDate", typeof(DateTime));
				this.Columns.Add("Status", typeof(string));
				this.Columns.Add("Subject", typeof(string));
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
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class UserEmailSettingsDataTable : DataTable
		{
			internal UserEmailSettingsDataTable()
				: base("UserEmailSettings")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("isDefault", typeof(bool));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class UserStreamsDataTable : DataTable
		{
			internal UserStreamsDataTable()
				: base("UserStreams")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("DefaultStream", typeof(bool));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class UserViewsDataTable : DataTable
		{
			internal UserViewsDataTable()
				: base("UserViews")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("UserStreamViewID", typeof(Guid));
				this.Columns.Add("Edit", typeof(bool));
				this.Columns.Add("OrderNo", typeof(byte));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class UserProductsOnLoanDataTable : DataTable
		{
			internal UserProductsOnLoanDataTable()
				: base("UserProductsOnLoan")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("ReferenceNo", typeof(string));
				this.Columns.Add("Product", typeof(string));
				this.Columns.Add("SerialNumber", typeof(string));
				this.Columns.Add("LoanedOn", typeof(DateTime));
				this.Columns.Add("DueDate", typeof(DateTime));
				this.Columns.Add("ReturnedOn", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class UserAttributesDataTable : DataTable
		{
			internal UserAttributesDataTable()
				: base("UserAttributes")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("AttributeID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
				this.Columns.Add("UserID", typeof(Guid));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}
	}
}
