using System;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// KnowledgeBase/viewArticle.aspx?ID=: one knowledge-base article in the language of the site cookie.
	/// </summary>
	public class ViewArticle : PageEx
	{
		protected Repeater rptArticle;

		protected void Page_Load(object sender, EventArgs e)
		{
			KnowledgeBase k = new KnowledgeBase();
			try
			{
				this.rptArticle.DataSource = k.returnArticle(this.Request.QueryString["ID"], this.DivisionID, this.RegionID);
			}
			finally
			{
				k.Dispose();
			}
		}
	}
}
