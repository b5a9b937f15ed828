using System;
using System.Data;
using Caltanex;

namespace Evolution
{
	public partial class frmAddOrder
	{
		/// <summary>
		/// The taxes of the order's customer on its lines: the first two that apply, in the tax boxes, with their IDs
		/// in Tax1ID and Tax2ID for the exemption checks. A tax whose box is unticked adds nothing.
		/// </summary>
		private decimal CalculateTax(Guid CompanyDivisionID)
		{
			Guid[] TaxID = clsEvolution.ReturnDocumentTaxes(CompanyDivisionID, cboTo.Value, dsOrders.MemberOrderDetails, out decimal Tax1, out decimal Tax2);
			Tax1ID = TaxID[0];
			Tax2ID = TaxID[1];
			txtTax1.Value = chkTax1.Checked ? Tax1 : 0m;
			txtTax2.Value = chkTax2.Checked ? Tax2 : 0m;
			return ConvertEx.ToDecimal(txtTax1.Value) + ConvertEx.ToDecimal(txtTax2.Value);
		}

		/// <summary>
		/// Saves the order and its lines once the customer and division are chosen and the warehouse holds the units
		/// still to ship; the units are then allocated to the order in that warehouse.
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

			if (Failed || !CheckInventory(false))
				return false;

			GiveTotal();
			// A new order takes the number after the highest given, as a new invoice does.
			if (Validation.Null(dataBinding["OrderNo"]))
				dataBinding.SetField("OrderNo", SQLUtils.IntValue("SELECT ISNULL(MAX(OrderNo), 0) + 1 FROM MemberOrders"));
			if (!UpdateRecord() || !SQLUtils.UpdateTable(daOrderDetails, dsOrders.MemberOrderDetails, "Order Item", "ProductID"))
				return false;

			if (checkInventory && !cboWarehouse.IsNull && SQLUtils.BoolValue("CompanyDivisions", "UseInventoryOnInvoices", cboFrom.Value))
				clsEvolution.AllocateInventory(ID, (Guid)cboWarehouse.Value, dsOrders.MemberOrderDetails, null);

			return true;
		}
	}
}
