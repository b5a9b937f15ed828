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

            // A new revision opens with the all-products option already checked, so its handler has not yet set the Type
            // or dropped the rows copied from the previous revision.
            if (optAllProducts.Checked)
                optAllProducts_CheckedChanged(optAllProducts, EventArgs.Empty);

            return UpdateRecord() && SQLUtils.UpdateTable(daPrices, frmAddPriceListRevisionDs.PriceListRevisionDetails, "Product Price", "ProductID");
        }
    }
}
