using System;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The document templates (Documents of type 1) that frmAddDocument creates documents from and the mail merge wizard
	/// merges: added through frmAddDocument as templates, opened and deleted as the global documents are.
	/// </summary>
	public class frmDocumentTemplates : frmGlobalDocuments
	{
		public frmDocumentTemplates()
		{
			Where = "Documents.DocumentType = 1";
			Location = DocumentLocations.Templates;
			Name = "frmDocumentTemplates";
			Text = "Document Templates";
		}
	}
}
