namespace Evolution
{
	/// <summary>
	/// The drop-down search of a SearchCombo for a contact (Members): the first ten whose name, alias or account
	/// number starts with the text typed, within the filter given.
	/// </summary>
	public class frmSearchMembers : frmBaseSearch
	{
		public frmSearchMembers() : this(string.Empty)
		{
		}
		/// <summary>
		/// Filter is a condition on the Members columns, spliced into the query as it stands.
		/// </summary>
		public frmSearchMembers(string Filter)
			: base("SELECT TOP 10 ID, Name FROM Members WHERE (Name LIKE @Search + '%' OR Alias LIKE @Search + '%' OR IdentifierNo LIKE @Search + '%')", "Name", Filter)
		{
		}

		protected override string TranslateValue(object value)
		{
			return SQLUtils.StringValue("Members", "Name", value);
		}
	}
}
