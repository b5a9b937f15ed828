using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddMemberProduct: MemberProductAccessories, MemberProductsCustomData, CustomData, CustomDataValues.
	/// </summary>
	public class frmAddMemberProductDS : DataSet
	{
		public frmAddMemberProductDS()
		{
			this.DataSetName = "frmAddMemberProductDS";
			this.Tables.Add(new MemberProductAccessoriesDataTable());
			this.Tables.Add(new MemberProductsCustomDataDataTable());
			this.Tables.Add(new CustomDataDataTable());
			this.Tables.Add(new CustomDataValuesDataTable());
		}

		public MemberProductAccessoriesDataTable MemberProductAccessories
		{
			get { return (MemberProductAccessoriesDataTable)this.Tables["MemberProductAccessories"]; }
		}

		public MemberProductsCustomDataDataTable MemberProductsCustomData
		{
			get { return (MemberProductsCustomDataDataTable)this.Tables["MemberProductsCustomData"]; }
		}

		public CustomDataDataTable CustomData
		{
			get { return (CustomDataDataTable)this.Tables["CustomData"]; }
		}

		public CustomDataValuesDataTable CustomDataValues
		{
			get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
		}

		public class MemberProductAccessoriesDataTable : DataTable
		{
			internal MemberProductAccessoriesDataTable()
				: base("MemberProductAccessories")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("MemberProductID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("SerialNumber", typeof(string));
				this.Columns.Add("Note", typeof(string));
			}
		}

		public class MemberProductsCustomDataDataTable : DataTable
		{
			internal MemberProductsCustomDataDataTable()
				: base("MemberProductsCustomData")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("CustomDataID", typeof(Guid));
				this.Columns.Add("MemberProductID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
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
	}
}
