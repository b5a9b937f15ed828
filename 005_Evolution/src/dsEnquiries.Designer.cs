using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmEnquiry: EnquiryResults, MemberProducts.
	/// </summary>
	public class dsEnquiries : DataSet
	{
		public dsEnquiries()
		{
			this.DataSetName = "dsEnquiries";
			this.Tables.Add(new EnquiryResultsDataTable());
			this.Tables.Add(new MemberProductsDataTable());
		}

		public EnquiryResultsDataTable EnquiryResults
		{
			get { return (EnquiryResultsDataTable)this.Tables["EnquiryResults"]; }
		}

		public MemberProductsDataTable MemberProducts
		{
			get { return (MemberProductsDataTable)this.Tables["MemberProducts"]; }
		}

		public class EnquiryResultsDataTable : DataTable
		{
			internal EnquiryResultsDataTable()
				: base("EnquiryResults")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Name", typeof(string));
			}
		}

		public class MemberProductsDataTable : DataTable
		{
			internal MemberProductsDataTable()
				: base("MemberProducts")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("PurchaseDate", typeof(DateTime));
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Modified", typeof(DateTime));
			}
		}
	}
}
