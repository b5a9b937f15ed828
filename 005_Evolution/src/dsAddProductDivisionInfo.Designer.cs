using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddProductDivisionInfo: Specifications, SpecificationDetails, ProductDivisionInfoSpecs.
	/// </summary>
	public class dsAddProductDivisionInfo : DataSet
	{
		public dsAddProductDivisionInfo()
		{
			this.DataSetName = "dsAddProductDivisionInfo";
			this.Tables.Add(new SpecificationsDataTable());
			this.Tables.Add(new SpecificationDetailsDataTable());
			this.Tables.Add(new ProductDivisionInfoSpecsDataTable());
		}

		public SpecificationsDataTable Specifications
		{
			get { return (SpecificationsDataTable)this.Tables["Specifications"]; }
		}

		public SpecificationDetailsDataTable SpecificationDetails
		{
			get { return (SpecificationDetailsDataTable)this.Tables["SpecificationDetails"]; }
		}

		public ProductDivisionInfoSpecsDataTable ProductDivisionInfoSpecs
		{
			get { return (ProductDivisionInfoSpecsDataTable)this.Tables["ProductDivisionInfoSpecs"]; }
		}

		public class SpecificationsDataTable : DataTable
		{
			internal SpecificationsDataTable()
				: base("Specifications")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Type", typeof(byte));
				this.Columns.Add("Category", typeof(string));
				this.Columns.Add("RegionID", typeof(int));
			}
		}

		public class SpecificationDetailsDataTable : DataTable
		{
			internal SpecificationDetailsDataTable()
				: base("SpecificationDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("SpecificationID", typeof(Guid));
				this.Columns.Add("ValueItem", typeof(string));
			}
		}

		public class ProductDivisionInfoSpecsDataTable : DataTable
		{
			internal ProductDivisionInfoSpecsDataTable()
				: base("ProductDivisionInfoSpecs")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductDivisionInfoID", typeof(Guid));
				this.Columns.Add("SpecDescID", typeof(Guid));
				this.Columns.Add("Label", typeof(string));
				this.Columns.Add("Value", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.PrimaryKey = new DataColumn[] { this.Columns["ID"] };
			}
		}
	}
}
