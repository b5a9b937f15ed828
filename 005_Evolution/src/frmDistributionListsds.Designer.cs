using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmDistributionLists: DistributionListDetails, DistributionListResults.
	/// </summary>
	public class frmDistributionListsds : DataSet
	{
		public frmDistributionListsds()
		{
			this.DataSetName = "frmDistributionListsds";
			this.Tables.Add(new DistributionListDetailsDataTable());
			this.Tables.Add(new DistributionListResultsDataTable());
		}

		public DistributionListDetailsDataTable DistributionListDetails
		{
			get { return (DistributionListDetailsDataTable)this.Tables["DistributionListDetails"]; }
		}

		public DistributionListResultsDataTable DistributionListResults
		{
			get { return (DistributionListResultsDataTable)this.Tables["DistributionListResults"]; }
		}

		public class DistributionListDetailsDataTable : DataTable
		{
			internal DistributionListDetailsDataTable()
				: base("DistributionListDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Type", typeof(byte));
				this.Columns.Add("ItemID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("DistributionListID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("EmailAddress", typeof(string));
			}
		}

		public class DistributionListResultsDataTable : DataTable
		{
			internal DistributionListResultsDataTable()
				: base("DistributionListResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}
	}
}
