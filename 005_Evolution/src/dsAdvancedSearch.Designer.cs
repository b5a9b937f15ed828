using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmMain: Attributes, CustomData, CustomDataValues.
	/// </summary>
	public class dsAdvancedSearch : DataSet
	{
		public dsAdvancedSearch()
		{
			this.DataSetName = "dsAdvancedSearch";
			this.Tables.Add(new AttributesDataTable());
			this.Tables.Add(new CustomDataDataTable());
			this.Tables.Add(new CustomDataValuesDataTable());
		}

		public AttributesDataTable Attributes
		{
			get { return (AttributesDataTable)this.Tables["Attributes"]; }
		}

		public CustomDataDataTable CustomData
		{
			get { return (CustomDataDataTable)this.Tables["CustomData"]; }
		}

		public CustomDataValuesDataTable CustomDataValues
		{
			get { return (CustomDataValuesDataTable)this.Tables["CustomDataValues"]; }
		}

		public class AttributesDataTable : DataTable
		{
			internal AttributesDataTable()
				: base("Attributes")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("DataType", typeof(byte));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("CategoryName", typeof(string));
			}
		}

		public class CustomDataDataTable : DataTable
		{
			internal CustomDataDataTable()
				: base("CustomData")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("DataType", typeof(byte));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("CategoryName", typeof(string));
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
