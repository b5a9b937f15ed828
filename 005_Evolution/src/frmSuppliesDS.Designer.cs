using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmSupplies: Inventory, ProductSuppliers, Products, Specifications, SpecificationDetails, ProductSpecs, ProductValuations.
	/// </summary>
	public class frmSuppliesDS : DataSet
	{
		public frmSuppliesDS()
		{
			this.DataSetName = "frmSuppliesDS";
			this.Tables.Add(new InventoryDataTable());
			this.Tables.Add(new ProductSuppliersDataTable());
			this.Tables.Add(new ProductsDataTable());
			this.Tables.Add(new SpecificationsDataTable());
			this.Tables.Add(new SpecificationDetailsDataTable());
			this.Tables.Add(new ProductSpecsDataTable());
			this.Tables.Add(new ProductValuationsDataTable());
		}

		public InventoryDataTable Inventory
		{
			get { return (InventoryDataTable)this.Tables["Inventory"]; }
		}

		public ProductSuppliersDataTable ProductSuppliers
		{
			get { return (ProductSuppliersDataTable)this.Tables["ProductSuppliers"]; }
		}

		public ProductsDataTable Products
		{
			get { return (ProductsDataTable)this.Tables["Products"]; }
		}

		public SpecificationsDataTable Specifications
		{
			get { return (SpecificationsDataTable)this.Tables["Specifications"]; }
		}

		public SpecificationDetailsDataTable SpecificationDetails
		{
			get { return (SpecificationDetailsDataTable)this.Tables["SpecificationDetails"]; }
		}

		public ProductSpecsDataTable ProductSpecs
		{
			get { return (ProductSpecsDataTable)this.Tables["ProductSpecs"]; }
		}

		public ProductValuationsDataTable ProductValuations
		{
			get { return (ProductValuationsDataTable)this.Tables["ProductValuations"]; }
		}

		public class InventoryDataTable : DataTable
		{
			internal InventoryDataTable()
				: base("Inventory")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("WarehouseID", typeof(Guid));
				this.Columns.Add("Quantity", typeof(int));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("MinQuantity", typeof(int));
				this.Columns.Add("MaxQuantity", typeof(int));
			}
		}

		public class ProductSuppliersDataTable : DataTable
		{
			internal ProductSuppliersDataTable()
				: base("ProductSuppliers")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("MemberID", typeof(Guid));
				this.Columns.Add("Cost", typeof(decimal));
				this.Columns.Add("Model", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("DaysToReorder", typeof(int));
				this.Columns.Add("Modified", typeof(DateTime));
			}
		}

		public class ProductsDataTable : DataTable
		{
			internal ProductsDataTable()
				: base("Products")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Model", typeof(string));
			}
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

		public class ProductSpecsDataTable : DataTable
		{
			internal ProductSpecsDataTable()
				: base("ProductSpecs")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("SpecDescID", typeof(Guid));
				this.Columns.Add("Value", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class ProductValuationsDataTable : DataTable
		{
			internal ProductValuationsDataTable()
				: base("ProductValuations")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("StartDate", typeof(DateTime));
				this.Columns.Add("EndDate", typeof(DateTime));
				this.Columns.Add("Cost", typeof(decimal));
				this.Columns.Add("Total", typeof(decimal));
				this.Columns.Add("Supplier", typeof(string));
			}
		}
	}
}
