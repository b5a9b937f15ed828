using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddSalesFigures: MemberSalesFigures.
	/// </summary>
	public class frmAddSalesFiguresds : DataSet
	{
		public frmAddSalesFiguresds()
		{
			this.DataSetName = "frmAddSalesFiguresds";
			this.Tables.Add(new MemberSalesFiguresDataTable());
		}

		public MemberSalesFiguresDataTable MemberSalesFigures
		{
			get { return (MemberSalesFiguresDataTable)this.Tables["MemberSalesFigures"]; }
		}

		public class MemberSalesFiguresDataTable : DataTable
		{
			internal MemberSalesFiguresDataTable()
				: base("MemberSalesFigures")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("MemberID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("SalesMonth", typeof(DateTime));
				this.Columns.Add("Amount", typeof(decimal));
				this.Columns.Add("ModifiedByID", typeof(Guid));
			}
		}
	}
}
