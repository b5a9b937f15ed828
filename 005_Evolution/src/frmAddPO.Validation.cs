using System;

namespace Evolution
{
	public partial class frmAddPO
	{
		/// <summary>
		/// Saves the purchase order and its items once the contact and division are chosen.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Failed = false;

			if (cboTo.IsNull)
			{
				errorProvider.SetError(cboTo, "You must select a valid Contact.");
				Failed = true;
			}
			else
				errorProvider.SetError(cboTo, "");

			if (cboFrom.IsNull)
			{
				errorProvider.SetError(cboFrom, "You must select a valid Company Division.");
				Failed = true;
			}
			else
				errorProvider.SetError(cboFrom, "");

			if (Failed)
				return false;

			GiveTotal();
			return UpdateRecord() && SQLUtils.UpdateTable(daDetails, frmAddPOds.PurchaseOrderDetails, "Purchase Order Item", "Item");
		}
	}
}
