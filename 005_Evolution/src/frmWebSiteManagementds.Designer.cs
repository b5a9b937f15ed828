using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmWebSiteManagement: CompanyDivisionLanguages, WebSiteText.
	/// </summary>
	public class frmWebSiteManagementds : DataSet
	{
		public frmWebSiteManagementds()
		{
			this.DataSetName = "frmWebSiteManagementds";
			this.Tables.Add(new CompanyDivisionLanguagesDataTable());
			this.Tables.Add(new WebSiteTextDataTable());
		}

		public CompanyDivisionLanguagesDataTable CompanyDivisionLanguages
		{
			get { return (CompanyDivisionLanguagesDataTable)this.Tables["CompanyDivisionLanguages"]; }
		}

		public WebSiteTextDataTable WebSiteText
		{
			get { return (WebSiteTextDataTable)this.Tables["WebSiteText"]; }
		}

		public class CompanyDivisionLanguagesDataTable : DataTable
		{
			internal CompanyDivisionLanguagesDataTable()
				: base("CompanyDivisionLanguages")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("CompanyDivisionID", typeof(Guid));
				this.Columns.Add("RegionID", typeof(int));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("isDefault", typeof(bool));
			}
		}

		public class WebSiteTextDataTable : DataTable
		{
			internal WebSiteTextDataTable()
				: base("WebSiteText")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("WebKey", typeof(string));
			}
		}
	}
}
