using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmEmailTemplates: EmailTemplates.
	/// </summary>
	public class frmEmailTEmplatesDS : DataSet
	{
		public frmEmailTEmplatesDS()
		{
			this.DataSetName = "frmEmailTEmplatesDS";
			this.Tables.Add(new EmailTemplatesDataTable());
		}

		public EmailTemplatesDataTable EmailTemplates
		{
			get { return (EmailTemplatesDataTable)this.Tables["EmailTemplates"]; }
		}

		public class EmailTemplatesDataTable : DataTable
		{
			internal EmailTemplatesDataTable()
				: base("EmailTemplates")
			{
				this.Columns.Add("ID", typeof(Guid));
				this.Columns.Add("Subject", typeof(string));
			}
		}
	}
}
