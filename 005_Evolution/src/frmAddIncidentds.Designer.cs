using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddIncident: MemberContactCustomData, CustomData, CustomDataValues, Tasks, MemberWorkOrders.
	/// </summary>
	public class frmAddIncidentds : DataSet
	{
		public frmAddIncidentds()
		{
			this.DataSetName = "frmAddIncidentds";
			this.Tables.Add(new MemberContactCustomDataDataTable());
			this.Tables.Add(new CustomDataDataTable());
			this.Tables.Add(new CustomDataValuesDataTable());
			this.Tables.Add(new TasksDataTable());
			this.Tables.Add(new MemberWorkOrdersDataTable());
		}

		public MemberContactCustomDataDataTable MemberContactCustomData
		{
			get { return (MemberContactCustomDataDataTable)this.Tables["MemberContactCustomData"]; }
		}

		public CustomDataDataTable CustomData
		{
			get { return (CustomDataDataTable)this.Tables["CustomData"]; }
		}

		public CustomDataValuesDataTable CustomDataValues
		{
			get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
		}

		public TasksDataTable Tasks
		{
			get { return (TasksDataTable)this.Tables["Tasks"]; }
		}

		public MemberWorkOrdersDataTable MemberWorkOrders
		{
			get { return (MemberWorkOrdersDataTable)this.Tables["MemberWorkOrders"]; }
		}

		public class MemberContactCustomDataDataTable : DataTable
		{
			internal MemberContactCustomDataDataTable()
				: base("MemberContactCustomData")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("CustomDataID", typeof(Guid));
				this.Columns.Add("MemberContactID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
				this.Columns.Add("Modified", typeof(DateTime));
			}

			protected override Type GetRowType()
			{
				return typeof(MemberContactCustomDataRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberContactCustomDataRow(builder);
			}
		}

		public class MemberContactCustomDataRow : DataRow
		{
			internal MemberContactCustomDataRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public Guid MemberContactID
			{
				get { return (Guid)this["MemberContactID"]; }
				set { this["MemberContactID"] = value; }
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

		public class TasksDataTable : DataTable
		{
			internal TasksDataTable()
				: base("Tasks")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Subject", typeof(string));
				this.Columns.Add("Status", typeof(string));
				this.Columns.Add("PercentComplete", typeof(byte));
				this.Columns.Add("Category", typeof(string));
			}
		}

		public class MemberWorkOrdersDataTable : DataTable
		{
			internal MemberWorkOrdersDataTable()
				: base("MemberWorkOrders")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Status", typeof(string));
				this.Columns.Add("Category", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("DueDate", typeof(DateTime));
			}
		}
	}
}
