using System;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// Press/Release.aspx?ID=: one press release in the language of the site cookie, for the visitors it is open to
	/// (others are sent to sign in).
	/// </summary>
	public class Release : PageEx
	{
		protected Repeater rptRelease;

		protected void Page_Load(object sender, EventArgs e)
		{
			PressRelations p = new PressRelations();
			try
			{
				if (!p.HasPermission(this.UserID, this.Request.QueryString["ID"]))
					FormsAuthentication.RedirectToLoginPage();
				else
					this.rptRelease.DataSource = p.ReturnRelease(this.Request.QueryString["ID"], this.DivisionID, this.RegionID);
			}
			finally
			{
				p.Dispose();
			}
		}
	}
}
