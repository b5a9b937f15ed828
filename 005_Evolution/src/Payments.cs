using System;

namespace Evolution
{
	/// <summary>
	/// Payments received (the Payments table).
	/// </summary>
	public class Payments
	{
		/// <summary>
		/// The kinds of A/R payment type, stored in PaymentTypes.ItemType.
		/// </summary>
		public enum PaymentTypeItemType
		{
			Payment = 1,
			PaymentAdjustment = 3,
			AdjustmentPaymentAdjustment = 5
		}
	}
}
