using System;

namespace Evolution
{
	/// <summary>
	/// An account of a division's chart of accounts (CompanyDivisionAccounts).
	/// </summary>
	public class Account
	{
		/// <summary>
		/// The kinds of account, stored in CompanyDivisionAccounts.Type.
		/// </summary>
		public enum AccountTypes : byte
		{
			Asset = 0,
			Liability = 1,
			Capital = 2,
			Income = 3,
			Expense = 4,
			Other = 5
		}
	}
}
