/*
 * Binds the product pages' repeaters through the Products data class, always for the page's
 * DivisionID and RegionID. Page_Load fills rptCategories with the main categories and is virtual,
 * so a derived page can bind something else instead. SubCategoriesOf and ProductsIn return the
 * tables for one category. Each method creates its own Products object and disposes it in finally,
 * so the object is released even when the query throws.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Caltanex;

namespace Evolution.Web.Views
{
	/// <summary>
	/// The product list of the division and language in the site cookie, by category (Products/Main.aspx) or by
	/// category and sub-category (Products/MainCatSubCat.aspx).
	/// </summary>
	public class ProductsMain : PageEx
	{
		protected Repeater rptCategories;

		protected virtual void Page_Load(object sender, EventArgs e)
		{
			Products p = new Products();
			try
			{
				this.rptCategories.DataSource = p.returnMainCategories(this.DivisionID, this.RegionID, Products.SortOrder.Ascending, true);
			}
			finally
			{
				p.Dispose();
			}
		}

		protected DataTable SubCategoriesOf(object CategoryID)
		{
			Products p = new Products();
			try
			{
				return p.returnSubCategories(CategoryID.ToString(), this.DivisionID, this.RegionID, true, true);
			}
			finally
			{
				p.Dispose();
			}
		}

		protected DataTable ProductsIn(object CategoryID, object SubCategoryID)
		{
			Products p = new Products();
			try
			{
				// The flags select the name, short description and list price of each product,
				// sorted by name ascending. A null CategoryID makes ToString() throw
				// NullReferenceException before any query runs.
				return p.returnProductsInCategory(this.UserID, Products.ProductDivisionFields.Name | Products.ProductDivisionFields.ShortDescription | Products.ProductDivisionFields.ListPrice,
					Products.ProductDivisionFields.Name, Products.SortOrder.Ascending, CategoryID.ToString(), ConvertEx.ToString(SubCategoryID), this.DivisionID, this.RegionID);
			}
			finally
			{
				p.Dispose();
			}
		}
	}
}
