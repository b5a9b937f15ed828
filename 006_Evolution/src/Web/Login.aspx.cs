using System;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// The forms sign-in page of web users: SitePrincipal checks the user name and password against MemberPersons.
	/// </summary>
	public class Login : PageEx
	{
		protected TextBox txtUserName;
		protected TextBox txtPassword;
		protected LabelEx lblFailed;

		protected void btnLogin_Click(object sender, EventArgs e)
		{
			if (SitePrincipal.ValidateLogin(this.txtUserName.Text, this.txtPassword.Text) == null)
				this.lblFailed.Visible = true;
			else
				FormsAuthentication.RedirectFromLoginPage(this.txtUserName.Text, false);
		}
	}
}
