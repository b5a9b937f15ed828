using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmSourceLists: Members.
	/// </summary>
	public class frmSourceListsDs : DataSet
	{
		public frmSourceListsDs()
		{
			this.DataSetName = "frmSourceListsDs";
			this.Tables.Add(new MembersDataTable());
		}

		public MembersDataTable Members
		{
			get { return (MembersDataTable)this.Tables["Members"]; }
		}

		public class MembersDataTable : DataTable
		{
			internal MembersDataTable()
				: base("Members")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Owner", typeof(string));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Address", typeof(string));
				this.Columns.Add("Individual", typeof(string));
				this.Columns.Add("Notes", typeof(string));
				this.Columns.Add("Phone1", typeof(string));
				this.Columns.Add("Phone1Ext", typeof(string));
				this.Columns.Add("Phone2", typeof(string));
				this.Columns.Add("Phone2Ext", typeof(string));
				this.Columns.Add("Fax1", typeof(string));
				this.Columns.Add("Fax2", typeof(string));
				this.Columns.Add("Cell", typeof(string));
				this.Columns.Add("Pager", typeof(string));
				this.Columns.Add("PagerExt", typeof(string));
				this.Columns.Add("Email", typeof(string));
				this.Columns.Add("SiteURL", typeof(string));
				this.Columns.Add("TollFree", typeof(string));
				this.Columns.Add("Status", typeof(string));
				this.Columns.Add("SecondaryAddress", typeof(string));
				this.Columns.Add("SecondaryPhone1", typeof(string));
				this.Columns.Add("SecondaryPhone1Ext", typeof(string));
				this.Columns.Add("SecondaryPhone2", typeof(string));
				this.Columns.Add("SecondaryPhone2Ext", typeof(string));
				this.Columns.Add("SecondaryFax1", typeof(string));
				this.Columns.Add("SecondaryFax2", typeof(string));
				this.Columns.Add("SecondaryCell", typeof(string));
				this.Columns.Add("SecondaryPager", typeof(string));
				this.Columns.Add("SecondaryPagerExt", typeof(string));
				this.Columns.Add("SecondaryTollFree", typeof(string));
				this.Columns.Add("OpenDate", typeof(DateTime));
				this.Columns.Add("SourceDetails", typeof(string));
				this.Columns.Add("LeadDetails", typeof(string));
				this.Columns.Add("Alias", typeof(string));
				this.Columns.Add("YearFounded", typeof(string));
				this.Columns.Add("Owners", typeof(string));
				this.Columns.Add("Siblings", typeof(string));
				this.Columns.Add("Goals", typeof(string));
				this.Columns.Add("LeadRating", typeof(byte));
				this.Columns.Add("SICCode", typeof(int));
				this.Columns.Add("NoOfEmployees", typeof(int));
				this.Columns.Add("EstAnualRevenue", typeof(decimal));
				this.Columns.Add("EstAnualLocalRevenue", typeof(decimal));
				this.Columns.Add("CorrespondsAs", typeof(string));
				this.Columns.Add("NoLocations", typeof(int));
				this.Columns.Add("SecondarySICCode", typeof(int));
				this.Columns.Add("ThirdSICCode", typeof(int));
				this.Columns.Add("NAICS", typeof(int));
				this.Columns.Add("SecondaryNAICS", typeof(int));
				this.Columns.Add("GeoCode", typeof(int));
				this.Columns.Add("CountyGeoCode", typeof(int));
				this.Columns.Add("IdentifierNo", typeof(string));
				this.Columns.Add("SalesRange", typeof(string));
				this.Columns.Add("MetroData", typeof(int));
				this.Columns.Add("FIPSCode", typeof(int));
				this.Columns.Add("County", typeof(string));
				this.Columns.Add("CompanyDescription", typeof(string));
				this.Columns.Add("SqFootage", typeof(int));
			}
		}
	}
}
