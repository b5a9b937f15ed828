using System;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// Registration of a web user: Users enters the person and their company (the person's own name for one
	/// registering alone) as a lead, with the user name and password they sign in with.
	/// </summary>
	public class Register : PageEx
	{
		protected TextBox txtFirstName, txtLastName, txtCompanyName, txtEmail, txtTelephone, txtStreet, txtCity, txtProvince, txtPostal, txtCountry, txtUserName, txtPassword;
		protected Label lblError;

		protected void btnRegister_Click(object sender, EventArgs e)
		{
			RegistrationInfo Info	= new RegistrationInfo();
			Info.FirstName			= this.txtFirstName.Text;
			Info.LastName			= this.txtLastName.Text;
			Info.Individual			= this.txtCompanyName.Text == string.Empty;
			Info.CompanyName		= this.txtCompanyName.Text;
			Info.Email				= this.txtEmail.Text;
			Info.Telephone			= this.txtTelephone.Text;
			Info.Street1			= Info.CompanyStreet1	= this.txtStreet.Text;
			Info.City				= Info.CompanyCity		= this.txtCity.Text;
			Info.Province			= Info.CompanyProv		= this.txtProvince.Text;
			Info.Postal				= Info.CompanyPostal	= this.txtPostal.Text;
			Info.Country			= Info.CompanyCountry	= this.txtCountry.Text;
			Info.Username			= this.txtUserName.Text;
			Info.Password			= this.txtPassword.Text;

			Users u = new Users();
			RegistrationResult r;
			try
			{
				r = u.RegisterUser(Info, Users.ContactType.Leads);
			}
			finally
			{
				u.Dispose();
			}
			if (r.Status == "Complete")
				this.Response.Redirect("/Login.aspx");
			else if (r.Status == "UserExists")
				this.lblError.Text = "This e-mail address is already registered.";
			else if (r.Status == "UserNameError")
				this.lblError.Text = "This user name is taken: please choose another.";
			else
				this.lblError.Text = r.Error;
		}
	}
}
