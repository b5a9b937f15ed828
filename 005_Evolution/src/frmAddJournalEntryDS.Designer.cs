using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddJournalEntry: JournalEntryDetails.
	/// </summary>
	public class frmAddJournalEntryDS : DataSet
	{
		public frmAddJournalEntryDS()
		{
			this.DataSetName = "frmAddJournalEntryDS";
			this.Tables.Add(new JournalEntryDetailsDataTable());
		}

		public JournalEntryDetailsDataTable JournalEntryDetails
		{
			get { return (JournalEntryDetailsDataTable)this.Tables["JournalEntryDetails"]; }
		}

		public class JournalEntryDetailsDataTable : DataTable
		{
			internal JournalEntryDetailsDataTable()
				: base("JournalEntryDetails")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Modified", typeof(DateTime));
				this.Columns.Add("ModifiedByID", typeof(Guid));
				this.Columns.Add("JournalEntryID", typeof(Guid));
				this.Columns.Add("AccountID", typeof(Guid));
				this.Columns.Add("Credit", typeof(decimal)).DefaultValue = 0m;
				this.Columns.Add("Debit", typeof(decimal)).DefaultValue = 0m;
			}
		}
	}
}
