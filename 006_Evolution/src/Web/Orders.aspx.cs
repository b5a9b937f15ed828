using System;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// The orders of the signed-in web user's company.
	/// </summary>
	public class Orders : PageEx
	{
		protected DataGrid dgOrders;

		protected void Page_Load(object sender, EventArgs e)
		{
			Users u = new Users();
			try
			{
				this.dgOrders.DataSource = u.ReturnOrderList(this.si.CompanyID);
			}
			finally
			{
				u.Dispose();
			}
		}
	}
}
