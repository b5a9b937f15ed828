namespace Evolution
{
	/// <summary>
	/// The drop-down search of a SearchCombo for an employee (Users): the first ten whose full name starts with the
	/// text typed, within the filter given.
	/// </summary>
	public class frmSearchEmployees : frmBaseSearch
	{
		public frmSearchEmployees() : this(string.Empty)
		{
		}
		/// <summary>
		/// Filter is a condition on the Users columns, spliced into the query as it stands.
		/// </summary>
		public frmSearchEmployees(string Filter)
			: base("SELECT TOP 10 ID, FullName AS Name FROM Users WHERE FullName LIKE @Search + '%'", "FullName", Filter)
		{
		}

		protected override string TranslateValue(object value)
		{
			return SQLUtils.StringValue("Users", "FullName", value);
		}
	}
}
