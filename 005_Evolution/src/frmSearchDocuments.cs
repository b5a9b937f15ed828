namespace Evolution
{
	/// <summary>
	/// The drop-down search of a SearchCombo for a document that can be linked to (Documents of type 2, whose file
	/// is kept in the row): the first ten whose file name starts with the text typed.
	/// </summary>
	public class frmSearchDocuments : frmBaseSearch
	{
		public frmSearchDocuments()
			: base("SELECT TOP 10 ID, FileName AS Name FROM Documents WHERE DocumentType = 2 AND FileName LIKE @Search + '%'", "FileName", string.Empty)
		{
		}

		protected override string TranslateValue(object value)
		{
			return SQLUtils.StringValue("Documents", "FileName", value);
		}
	}
}
