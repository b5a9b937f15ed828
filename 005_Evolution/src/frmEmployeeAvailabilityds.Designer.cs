using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmEmployeeAvailability: Results.
	/// </summary>
	public class frmEmployeeAvailabilityds : DataSet
	{
		public frmEmployeeAvailabilityds()
		{
			this.DataSetName = "frmEmployeeAvailabilityds";
			this.Tables.Add(new ResultsDataTable());
		}

		public ResultsDataTable Results
		{
			get { return (ResultsDataTable)this.Tables["Results"]; }
		}

		public class ResultsDataTable : DataTable
		{
			internal ResultsDataTable()
				: base("Results")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("FromDate", typeof(DateTime));
				this.Columns.Add("ToDate", typeof(DateTime));
			}
		}
	}
}
