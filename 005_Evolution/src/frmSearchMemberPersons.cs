namespace Evolution
{
	using System;

	/// <summary>
	/// The drop-down search of a SearchCombo for a contact's person (MemberPersons): the first ten whose name, or
	/// whose contact's name, starts with the text typed, within the filter given; each shown as "person (contact)".
	/// </summary>
	public class frmSearchMemberPersons : frmBaseSearch
	{
		/// <summary>
		/// Filter is a condition on the MemberPersons and Members columns, spliced into the query as it stands.
		/// </summary>
		public frmSearchMemberPersons(string Filter)
			: base("SELECT TOP 10 MemberPersons.ID, " + PersonName + " AS Name FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE (MemberPersons.Name LIKE @Search + '%' OR Members.Name LIKE @Search + '%')", "Name", Filter)
		{
		}

		protected override string TranslateValue(object value)
		{
			using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT " + PersonName + " AS Name FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = @ID", con))
			{
				cmd.Parameters.AddWithValue("@ID", new Guid(value.ToString()));
				con.Open();
				try {
					return Caltanex.ConvertEx.ToString(cmd.ExecuteScalar());
				}
				finally {
					con.Close();
				}
			}
		}

		private const string PersonName = "ISNULL(MemberPersons.Name, '') + ' (' + ISNULL(Members.Name, '') + ')'";
	}
}
