using System;
using Caltanex;

namespace Evolution {
	public partial class frmAddQuote {
		/// <summary>
		/// The taxes of the quote's customer on its lines: the first two that apply, in the tax boxes, with their IDs
		/// in Tax1ID and Tax2ID for the exemption checks. A tax whose box is unticked adds nothing.
		/// </summary>
		private decimal CalculateTax(Guid CompanyDivisionID) {
			Guid[] TaxID = clsEvolution.ReturnDocumentTaxes(CompanyDivisionID, cboTo.Value, dsQuotes.MemberQuoteDetails, out decimal Tax1, out decimal Tax2);
			Tax1ID = TaxID[0];
			Tax2ID = TaxID[1];
			txtTax1.Value = chkTax1.Checked ? Tax1 : 0m;
			txtTax2.Value = chkTax2.Checked ? Tax2 : 0m;
			return ConvertEx.ToDecimal(txtTax1.Value) + ConvertEx.ToDecimal(txtTax2.Value);
		}

		/// <summary>
		/// Saves the quote and its lines once the customer and division are chosen.
		/// </summary>
		protected override bool ValidateRecord() {
			bool Failed = false;

			if (cboTo.IsNull) {
				errorProvider.SetError(cboTo, "You must select a valid Contact.");
				Failed = true;
			}
			else
				errorProvider.SetError(cboTo, "");

			if (cboFrom.IsNull) {
				errorProvider.SetError(cboFrom, "You must select a valid Company Division.");
				Failed = true;
			}
			else
				errorProvider.SetError(cboFrom, "");

			if (Failed)
				return false;

			GiveTotal();
			// A new quote takes the number after the highest given, as a new invoice does.
			if (Validation.Null(dataBinding["QuoteNo"]))
				dataBinding.SetField("QuoteNo", SQLUtils.IntValue("SELECT ISNULL(MAX(QuoteNo), 0) + 1 FROM MemberQuotes"));
			return UpdateRecord() && SQLUtils.UpdateTable(daQuoteDetails, dsQuotes.MemberQuoteDetails, "Quote Item", "ProductID");
		}
	}
}
