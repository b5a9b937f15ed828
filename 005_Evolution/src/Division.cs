using System;
using System.Data.SqlClient;

namespace Evolution
{
	/// <summary>
	/// Figures of a company division's books.
	/// </summary>
	public class Division
	{
		/// <summary>
		/// The balance of an account today, its sub-accounts included.
		/// </summary>
		public static decimal AccountBalance(Guid AccountID)
		{
			return AccountBalance(AccountID, DateTime.Today, true);
		}

		/// <summary>
		/// The balance of an account at the end of a day, with or without its sub-accounts.
		/// </summary>
		public static decimal AccountBalance(Guid AccountID, DateTime AsOf, bool IncludeSubAccounts)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand("SELECT dbo.AccountBalance(@AccountID, @AsOf, @IncludeSubAccounts)", con))
			{
				cmd.Parameters.AddWithValue("@AccountID", AccountID);
				cmd.Parameters.AddWithValue("@AsOf", AsOf.Date);
				cmd.Parameters.AddWithValue("@IncludeSubAccounts", IncludeSubAccounts);
				return Caltanex.ConvertEx.ToDecimal(cmd.ExecuteScalar());
			}
		}
	}
}
