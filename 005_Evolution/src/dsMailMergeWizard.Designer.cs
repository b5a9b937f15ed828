using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmWizardMailMerge: Documents.
	/// </summary>
	public class dsMailMergeWizard : DataSet
	{
		public dsMailMergeWizard()
		{
			this.DataSetName = "dsMailMergeWizard";
			this.Tables.Add(new DocumentsDataTable());
		}

		public DocumentsDataTable Documents
		{
			get { return (DocumentsDataTable)this.Tables["Documents"]; }
		}

		public class DocumentsDataTable : DataTable
		{
			internal DocumentsDataTable()
				: base("Documents")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Description", typeof(string));
			}
		}
	}
}
