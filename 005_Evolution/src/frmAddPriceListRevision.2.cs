using System;

namespace Evolution {

    public partial class frmAddPriceListRevision {
        /// <summary>
        /// Saves the revision and its product prices once it has a start date.
        /// </summary>
        protected override bool ValidateRecord() {
            if (dtStart.IsNull) {
                errorProvider.SetError(dtStart, "You must enter a valid Start Date.");
                return false;
            }
            errorProvider.SetError(dtStart, "");

            return UpdateRecord() && SQLUtils.UpdateTable(daPrices, frmAddPriceListRevisionDs.PriceListRevisionDetails, "Product Price", "ProductID");
        }
    }
}
