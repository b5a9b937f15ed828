using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmOptionsLocalize: Categories, CategoriesLocalized, ShippingMethods, ShippingMethodsLocalized, SpecificationDetailsLocalized, Specifications, SpecificationsLocalized.
	/// </summary>
	public class frmOptionsLocalizeds : DataSet
	{
		public frmOptionsLocalizeds()
		{
			this.DataSetName = "frmOptionsLocalizeds";
			this.Tables.Add(new CategoriesDataTable());
			this.Tables.Add(new CategoriesLocalizedDataTable());
			this.Tables.Add(new ShippingMethodsDataTable());
			this.Tables.Add(new ShippingMethodsLocalizedDataTable());
			this.Tables.Add(new SpecificationDetailsLocalizedDataTable());
			this.Tables.Add(new SpecificationsDataTable());
			this.Tables.Add(new SpecificationsLocalizedDataTable());
		}

		public CategoriesDataTable Categories
		{
			get { return (CategoriesDataTable)this.Tables["Categories"]; }
		}

		public CategoriesLocalizedDataTable CategoriesLocalized
		{
			get { return (CategoriesLocalizedDataTable)this.Tables["CategoriesLocalized"]; }
		}

		public ShippingMethodsDataTable ShippingMethods
		{
			get { return (ShippingMethodsDataTable)this.Tables["ShippingMethods"]; }
		}

		public ShippingMethodsLocalizedDataTable ShippingMethodsLocalized
		{
			get { return (ShippingMethodsLocalizedDataTable)this.Tables["ShippingMethodsLocalized"]; }
		}

		public SpecificationDetailsLocalizedDataTable SpecificationDetailsLocalized
		{
			get { return (SpecificationDetailsLocalizedDataTable)this.Tables["SpecificationDetailsLocalized"]; }
		}

		public SpecificationsDataTable Specifications
		{
			get { return (SpecificationsDataTable)this.Tables["Specifications"]; }
		}

		public SpecificationsLocalizedDataTable SpecificationsLocalized
		{
			get { return (SpecificationsLocalizedDataTable)this.Tables["SpecificationsLocalized"]; }
		}

		public class CategoriesDataTable : DataTable
		{
			internal CategoriesDataTable()
				: base("Categories")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Description", typeof(string));
			}
		}

		public class CategoriesLocalizedDataTable : DataTable
		{
			internal CategoriesLocalizedDataTable()
				: base("CategoriesLocalized")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class ShippingMethodsDataTable : DataTable
		{
			internal ShippingMethodsDataTable()
				: base("ShippingMethods")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class ShippingMethodsLocalizedDataTable : DataTable
		{
			internal ShippingMethodsLocalizedDataTable()
				: base("ShippingMethodsLocalized")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class SpecificationDetailsLocalizedDataTable : DataTable
		{
			internal SpecificationDetailsLocalizedDataTable()
				: base("SpecificationDetailsLocalized")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("SpecDetailID", typeof(Guid));
				this.Columns.Add("RegionID", typeof(int));
				this.Columns.Add("ValueItem", typeof(string));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("SpecID", typeof(Guid));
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
			}
		}

		public class SpecificationsLocalizedDataTable : DataTable
		{
			internal SpecificationsLocalizedDataTable()
				: base("SpecificationsLocalized")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}
	}
}
