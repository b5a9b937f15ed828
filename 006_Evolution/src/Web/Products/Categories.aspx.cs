using System;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// Products/Categories.aspx: the list of product categories, and with CategoryID the products of that category.
	/// </summary>
	public class ProductsCategories : ProductsMain
	{
		protected Repeater rptProducts;

		protected override void Page_Load(object sender, EventArgs e)
		{
			if (this.Request.QueryString["CategoryID"] == null)
				base.Page_Load(sender, e);
			else
				this.rptProducts.DataSource = this.ProductsIn(this.Request.QueryString["CategoryID"], null);
		}
	}
}
