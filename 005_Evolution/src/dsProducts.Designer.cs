using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmProducts: ProductAccounting, ProductCompetitors, Inventory, ProductPackaging, ProductPhotos, ProductResults, ProductSpecs, ProductSuppliers, ProductRelatedProducts, Specifications, SpecificationDetails, ProductValuations.
	/// </summary>
	public class dsProducts : DataSet
	{
		public dsProducts()
		{
			this.DataSetName = "dsProducts";
			this.Tables.Add(new ProductAccountingDataTable());
			this.Tables.Add(new ProductCompetitorsDataTable());
			this.Tables.Add(new InventoryDataTable());
			this.Tables.Add(new ProductPackagingDataTable());
			this.Tables.Add(new ProductPhotosDataTable());
			this.Tables.Add(new ProductResultsDataTable());
			this.Tables.Add(new ProductSpecsDataTable());
			this.Tables.Add(new ProductSuppliersDataTable());
			this.Tables.Add(new ProductRelatedProductsDataTable());
			this.Tables.Add(new SpecificationsDataTable());
			this.Tables.Add(new SpecificationDetailsDataTable());
			this.Tables.Add(new ProductValuationsDataTable());
		}

		public ProductAccountingDataTable ProductAccounting
		{
			get { return (ProductAccountingDataTable)this.Tables["ProductAccounting"]; }
		}

		public ProductCompetitorsDataTable ProductCompetitors
		{
			get { return (ProductCompetitorsDataTable)this.Tables["ProductCompetitors"]; }
		}

		public InventoryDataTable Inventory
		{
			get { return (InventoryDataTable)this.Tables["Inventory"]; }
		}

		public ProductPackagingDataTable ProductPackaging
		{
			get { return (ProductPackagingDataTable)this.Tables["ProductPackaging"]; }
		}

		public ProductPhotosDataTable ProductPhotos
		{
			get { return (ProductPhotosDataTable)this.Tables["ProductPhotos"]; }
		}

		public ProductResultsDataTable ProductResults
		{
			get { return (ProductResultsDataTable)this.Tables["ProductResults"]; }
		}

		public ProductSpecsDataTable ProductSpecs
		{
			get { return (ProductSpecsDataTable)this.Tables["ProductSpecs"]; }
		}

		public ProductSuppliersDataTable ProductSuppliers
		{
			get { return (ProductSuppliersDataTable)this.Tables["ProductSuppliers"]; }
		}

		public ProductRelatedProductsDataTable ProductRelatedProducts
		{
			get { return (ProductRelatedProductsDataTable)this.Tables["ProductRelatedProducts"]; }
		}

		public SpecificationsDataTable Specifications
		{
			get { return (SpecificationsDataTable)this.Tables["Specifications"]; }
		}

		public SpecificationDetailsDataTable SpecificationDetails
		{
			get { return (SpecificationDetailsDataTable)this.Tables["SpecificationDetails"]; }
		}

		public ProductValuationsDataTable ProductValuations
		{
			get { return (ProductValuationsDataTable)this.Tables["ProductValuations"]; }
		}

		public class ProductAccountingDataTable : DataTable
		{
			internal ProductAccountingDataTable()
				: base("ProductAccounting")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Account", typeof(string));
			}
		}

		public class ProductCompetitorsDataTable : DataTable
		{
			internal ProductCompetitorsDataTable()
				: base("ProductCompetitors")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("MemberID", typeof(Guid));
				this.Columns.Add("Model", typeof(string));
				this.Columns.Add("Price", typeof(decimal));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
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
				this.Columns.Add("Allocated", typeof(int));
				this.Columns.Add("AdjustedQuantity", typeof(int));
			}
		}

		public class ProductPackagingDataTable : DataTable
		{
			internal ProductPackagingDataTable()
				: base("ProductPackaging")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("PackageID", typeof(string));
				this.Columns.Add("NoOfProducts", typeof(int));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}

		public class ProductPhotosDataTable : DataTable
		{
			internal ProductPhotosDataTable()
				: base("ProductPhotos")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Thumbnail", typeof(byte[]));
				this.Columns.Add("Photo", typeof(byte[]));
				this.Columns.Add("Caption", typeof(string));
				this.Columns.Add("FileName", typeof(string));
			}
		}

		public class ProductResultsDataTable : DataTable
		{
			internal ProductResultsDataTable()
				: base("ProductResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Model", typeof(string));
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

		public class ProductRelatedProductsDataTable : DataTable
		{
			internal ProductRelatedProductsDataTable()
				: base("ProductRelatedProducts")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductID", typeof(Guid));
				this.Columns.Add("RelatedProductID", typeof(Guid));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("ModifiedByID", typeof(Guid));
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
