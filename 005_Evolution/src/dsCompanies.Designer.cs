using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmCompanySetup: CompanyResults, CompanyDivisions.
	/// </summary>
	public class dsCompanies : DataSet
	{
		public dsCompanies()
		{
			this.DataSetName = "dsCompanies";
			this.Tables.Add(new CompanyResultsDataTable());
			this.Tables.Add(new CompanyDivisionsDataTable());
		}

		public CompanyResultsDataTable CompanyResults
		{
			get { return (CompanyResultsDataTable)this.Tables["CompanyResults"]; }
		}

		public CompanyDivisionsDataTable CompanyDivisions
		{
			get { return (CompanyDivisionsDataTable)this.Tables["CompanyDivisions"]; }
		}

		public class CompanyResultsDataTable : DataTable
		{
			internal CompanyResultsDataTable()
				: base("CompanyResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class CompanyDivisionsDataTable : DataTable
		{
			internal CompanyDivisionsDataTable()
				: base("CompanyDivisions")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Phone1", typeof(string));
				this.Columns.Add("Phone1Ext", typeof(string));
				this.Columns.Add("Email", typeof(string));
			}
		}
	}
}
