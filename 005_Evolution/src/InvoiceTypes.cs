using System;

namespace Evolution
{
	/// <summary>
	/// The kinds of item a journal line stands for (CompanyDivisionAccountJournal.ItemType).
	/// </summary>
	public enum InvoiceTypes
	{
		Payments = 1
	}
}
