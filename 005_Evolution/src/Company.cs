using System;

namespace Evolution
{
	/// <summary>
	/// Numbers a company gives its documents.
	/// </summary>
	public class Company
	{
		/// <summary>
		/// The number the next invoice takes: one past the highest given.
		/// </summary>
		public static int returnInvoiceNo()
		{
			return SQLUtils.IntValue("SELECT ISNULL(MAX([Invoice#]), 0) + 1 FROM Invoices");
		}

		/// <summary>
		/// The number the next purchase order takes: one past the highest given.
		/// </summary>
		public static int returnPONo()
		{
			return SQLUtils.IntValue("SELECT ISNULL(MAX(PONo), 0) + 1 FROM MemberPurchaseOrders");
		}
	}
}
