using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmProductsOnLoan: MemberPersonProductsOnLoan, UserProductsOnLoan.
	/// </summary>
	public class frmProductsOnLoanDS : DataSet
	{
		public frmProductsOnLoanDS()
		{
			this.DataSetName = "frmProductsOnLoanDS";
			this.Tables.Add(new MemberPersonProductsOnLoanDataTable());
			this.Tables.Add(new UserProductsOnLoanDataTable());
		}

		public MemberPersonProductsOnLoanDataTable MemberPersonProductsOnLoan
		{
			get { return (MemberPersonProductsOnLoanDataTable)this.Tables["MemberPersonProductsOnLoan"]; }
		}

		public UserProductsOnLoanDataTable UserProductsOnLoan
		{
			get { return (UserProductsOnLoanDataTable)this.Tables["UserProductsOnLoan"]; }
		}

		public class MemberPersonProductsOnLoanDataTable : DataTable
		{
			internal MemberPersonProductsOnLoanDataTable()
				: base("MemberPersonProductsOnLoan")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("LoanedOn", typeof(DateTime));
				this.Columns.Add("DueDate", typeof(DateTime));
				this.Columns.Add("Returned", typeof(DateTime));
				this.Columns.Add("ReferenceNo", typeof(string));
			}
		}

		public class UserProductsOnLoanDataTable : DataTable
		{
			internal UserProductsOnLoanDataTable()
				: base("UserProductsOnLoan")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("ProductName", typeof(string));
				this.Columns.Add("SerialNumber", typeof(string));
			}
		}
	}
}
