using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddWorkOrder: CustomData, CustomDataValues, MemberWorkOrderDetails, MemberWorkOrderDetailsLabour, MemberWorkOrderCustomData.
	/// </summary>
	public class frmAddWorkOrderds : DataSet
	{
		public frmAddWorkOrderds()
		{
			this.DataSetName = "frmAddWorkOrderds";
			this.Tables.Add(new CustomDataDataTable());
			this.Tables.Add(new CustomDataValuesDataTable());
			this.Tables.Add(new MemberWorkOrderDetailsDataTable());
			this.Tables.Add(new MemberWorkOrderDetailsLabourDataTable());
			this.Tables.Add(new MemberWorkOrderCustomDataDataTable());
		}

		public CustomDataDataTable CustomData
		{
			get { return (CustomDataDataTable)this.Tables["CustomData"]; }
		}

		public CustomDataValuesDataTable CustomDataValues
		{
			get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
		}

		public MemberWorkOrderDetailsDataTable MemberWorkOrderDetails
		{
			get { return (MemberWorkOrderDetailsDataTable)this.Tables["MemberWorkOrderDetails"]; }
		}

		public MemberWorkOrderDetailsLabourDataTable MemberWorkOrderDetailsLabour
		{
			get { return (MemberWorkOrderDetailsLabourDataTable)this.Tables["MemberWorkOrderDetailsLabour"]; }
		}

		public MemberWorkOrderCustomDataDataTable MemberWorkOrderCustomData
		{
			get { return (MemberWorkOrderCustomDataDataTable)this.Tables["MemberWorkOrderCustomData"]; }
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

		/// <summary>
		/// The parts of a work order; a line starts at no cost and no units, as the totals read them.
		/// </summary>
		public class MemberWorkOrderDetailsDataTable : DataTable
		{
			internal MemberWorkOrderDetailsDataTable()
				: base("MemberWorkOrderDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("MemberWorkOrderID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Cost", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Units", typeof(double)).DefaultValue = 0d;
				this.Columns.Add("Amount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("LabourItem", typeof(bool));
				this.Columns.Add("InventoryRemoved", typeof(int));
			}

			protected override Type GetRowType()
			{
				return typeof(MemberWorkOrderDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberWorkOrderDetailsRow(builder);
			}
		}

		public class MemberWorkOrderDetailsRow : DataRow
		{
			internal MemberWorkOrderDetailsRow(DataRowBuilder builder)
				: base(builder)
			{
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

			public decimal Amount
			{
				get { return (decimal)this["Amount"]; }
				set { this["Amount"] = value; }
			}
		}

		public class MemberWorkOrderDetailsLabourDataTable : DataTable
		{
			internal MemberWorkOrderDetailsLabourDataTable()
				: base("MemberWorkOrderDetailsLabour")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("MemberWorkOrderID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Cost", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Units", typeof(double)).DefaultValue = 0d;
				this.Columns.Add("Amount", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("LabourItem", typeof(bool));
				this.Columns.Add("InventoryRemoved", typeof(int));
			}

			protected override Type GetRowType()
			{
				return typeof(MemberWorkOrderDetailsLabourRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberWorkOrderDetailsLabourRow(builder);
			}
		}

		public class MemberWorkOrderDetailsLabourRow : DataRow
		{
			internal MemberWorkOrderDetailsLabourRow(DataRowBuilder builder)
				: base(builder)
			{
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

			public decimal Amount
			{
				get { return (decimal)this["Amount"]; }
				set { this["Amount"] = value; }
			}
		}

		public class MemberWorkOrderCustomDataDataTable : DataTable
		{
			internal MemberWorkOrderCustomDataDataTable()
				: base("MemberWorkOrderCustomData")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("CustomDataID", typeof(Guid));
				this.Columns.Add("MemberWorkOrderID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
				this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
			}
		}
	}
}
