using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmViewExpenseReport: UserExpenseReportDeductions.
	/// </summary>
	public class frmViewExpenseReportds : DataSet
	{
		public frmViewExpenseReportds()
		{
			this.DataSetName = "frmViewExpenseReportds";
			this.Tables.Add(new UserExpenseReportDeductionsDataTable());
		}

		public UserExpenseReportDeductionsDataTable UserExpenseReportDeductions
		{
			get { return (UserExpenseReportDeductionsDataTable)this.Tables["UserExpenseReportDeductions"]; }
		}

		public class UserExpenseReportDeductionsDataTable : DataTable
		{
			internal UserExpenseReportDeductionsDataTable()
				: base("UserExpenseReportDeductions")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("LastCRC", typeof(string));
				this.Columns.Add("UserExpenseReportID", typeof(Guid));
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("Date", typeof(DateTime));
				this.Columns.Add("Amount", typeof(decimal));
			}
		}
	}
}
