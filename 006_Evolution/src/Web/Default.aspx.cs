using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace Evolution.Web.Views
{
	/// <summary>
	/// The site's home page: the visitor picks one of the company's divisions in one of its languages; the choice is
	/// kept in the site cookie that PageEx reads, and the visitor goes on to the page that sent them here (main).
	/// </summary>
	public class Default : PageEx
	{
		protected Repeater rptLanguages;

		public Default() : base((string)null)
		{
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			Companies c = new Companies();
			try
			{
				string Company = c.ReturnCompanyID().ToString();
				DataTable dt = new DataTable();
				dt.Columns.Add("DivisionID");
				dt.Columns.Add("RegionID");
				dt.Columns.Add("Name");
				foreach (DataRow Division in c.returnCompanyDivisions(Companies.DivisionFields.Name, true, Company).Rows)
				{
					foreach (DataRow Language in c.returnCompanyDivisionLanguages(Division["ID"].ToString(), true).Rows)
					{
						if (Division["ID"].ToString() == this.Request.QueryString["DivisionID"] && Language["RegionID"].ToString() == this.Request.QueryString["RegionID"])
						{
							HttpCookie Site = Config.ReturnNewCookie();
							Site["CompanyID"]	= Company;
							Site["DivisionID"]	= Division["ID"].ToString();
							Site["RegionID"]	= Language["RegionID"].ToString();
							Site["ImagePath"]	= Language["WebImagePath"].ToString();
							this.Response.Cookies.Add(Site);
							this.Response.Redirect(this.Request.QueryString["main"] == null || this.Request.QueryString["main"] == string.Empty ? "/Default.aspx" : this.Request.QueryString["main"]);
						}
						dt.Rows.Add(Division["ID"], Language["RegionID"], Division["Name"] + " - " + Language["Language"]);
					}
				}
				this.rptLanguages.DataSource = dt;
			}
			finally
			{
				c.Dispose();
			}
		}
	}
}
