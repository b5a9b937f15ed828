/*
 * Works out an invoice's taxes and saves the invoice, posting it when it is marked complete.
 * CalculateTax runs inside the form's total calculation (GiveTotal). It asks TaxableTotal for each
 * tax's base, which queries product accounting once per invoice line. It also stores the chosen
 * tax IDs in the form fields Tax1ID and Tax2ID. ValidateRecord checks the header and the four
 * grids, recomputes totals, and saves the invoice row before its child tables. Only then, for a
 * complete invoice, does it add the account, A/R, trade-in and stock postings to one transaction
 * and commit it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	public partial class frmAddInvoice
	{
		/// <summary>
		/// Works out the customer's two taxes (Tax 1 and Tax 2) on the lines whose product carries
		/// the tax, less the pre-tax deductions (a signed, zero or negative amount), shows them and
		/// returns their sum. A tax whose box is cleared is not charged.
		/// </summary>
		private decimal CalculateTax(Guid CompanyDivisionID, decimal PreDeductions)
		{
			// Both IDs are reset first, so a cleared customer, or one with fewer taxes, hides a
			// stale box and stores no leftover tax ID.
			Tax1ID = Guid.Empty;
			Tax2ID = Guid.Empty;
			decimal Tax1 = 0;
			decimal Tax2 = 0;

			if (!cboTo.IsNull)
			{
				Guid MemberID = (Guid)cboTo.Value;
				// Only the first two rows returned are used. Their order decides which tax is Tax
				// 1.
				DataRow[] Taxes = clsEvolution.ReturnCustomerTaxes(CompanyDivisionID, MemberID, false);

				if (Taxes.Length > 0)
				{
					Tax1ID = (Guid)Taxes[0]["ID"];
					chkTax1.Text = ConvertEx.ToString(Taxes[0]["Name"]);
					if (chkTax1.Checked)
						Tax1 = clsEvolution.ReturnTaxAmount(Tax1ID, CompanyDivisionID, MemberID, TaxableTotal(Tax1ID) + PreDeductions);
				}
				if (Taxes.Length > 1)
				{
					Tax2ID = (Guid)Taxes[1]["ID"];
					chkTax2.Text = ConvertEx.ToString(Taxes[1]["Name"]);
					if (chkTax2.Checked)
						Tax2 = clsEvolution.ReturnTaxAmount(Tax2ID, CompanyDivisionID, MemberID, TaxableTotal(Tax2ID) + PreDeductions);
				}
			}

			// A box is shown whenever the customer has that tax, even if it is unchecked.
			chkTax1.Visible = (Tax1ID != Guid.Empty);
			chkTax2.Visible = (Tax2ID != Guid.Empty);
			// A tax that came to zero, whether unchecked or not, stores DBNull instead of its ID.
			dataBinding.SetField("Tax1ID", Tax1 == 0 ? (object)DBNull.Value : Tax1ID);
			dataBinding.SetField("Tax2ID", Tax2 == 0 ? (object)DBNull.Value : Tax2ID);
			txtTax1.Value = Tax1;
			txtTax2.Value = Tax2;

			return Tax1 + Tax2;
		}

		/// <summary>
		/// The total of the lines whose product's accounting carries the tax.
		/// </summary>
		private decimal TaxableTotal(Guid TaxID)
		{
			decimal Total = 0;
			foreach (frmAddInvoiceds.InvoiceDetailsRow Row in this.frmAddInvoiceds.InvoiceDetails.Rows)
			{
				// Rows without a product are skipped. A row counts when its product has at least
				// one accounting entry linked to this tax. For example, cost 10, discount 2 and 3
				// units add 24.
				if (Row.RowState != DataRowState.Deleted && !Validation.Null(Row["ProductID"])
					&& Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + Row.ProductID + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + TaxID + "'", con) != 0)
				{
					Total += (Row.Cost - ConvertEx.ToDecimal(Row["Discount"])) * Convert.ToDecimal(Row.Units);
				}
			}
			return Total;
		}

		/// <summary>
		/// Saves the invoice and its lines, deductions and trade-ins. An invoice saved complete is
		/// posted: its income, deductions and taxes (SaveAccounts) against the grand total on the
		/// division's A/R account, the trade-ins put back in stock and the lines taken out of it.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Errors = false;

			// Every check runs before returning, so all error icons show at once. An empty message
			// clears an icon left from an earlier attempt.
			if (cboFrom.IsNull)
			{
				errorProvider.SetError(cboFrom, "You must select the Division this invoice is from.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboFrom, "");
			}
			if (cboTo.IsNull)
			{
				errorProvider.SetError(cboTo, "You must select who this invoice is to.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboTo, "");
			}
			if (chkComplete.CheckState == CheckState.Indeterminate)
			{
				errorProvider.SetError(chkComplete, "You must say whether this invoice is complete.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(chkComplete, "");
			}
			if (!Validation.DataTable(this.frmAddInvoiceds.InvoiceDetails, new FieldValuePair("ProductID", "Product")))
				Errors = true;
			if (!Validation.DataTable(this.frmAddInvoiceds.InvoicePreDeductions, new FieldValuePair("GLAccountID", "G/L Account")))
				Errors = true;
			if (!Validation.DataTable(this.frmAddInvoiceds.InvoicePostDeductions, new FieldValuePair("GLAccountID", "G/L Account")))
				Errors = true;
			if (!Validation.DataTable(this.frmAddInvoiceds.InvoiceTradeIns, new FieldValuePair("ProductID", "Product"), new FieldValuePair("WarehouseID", "Warehouse")))
				Errors = true;

			// Because of short-circuiting, CheckInventory runs only when the field checks passed.
			if (Errors || !CheckInventory(false))
				return false;

			// The A/R account is checked before anything is written, so a refused completion saves
			// nothing.
			object ARAccountID = SQLUtils.Value("CompanyDivisions", "ARAccountID", cboFrom.Value);
			if (chkComplete.Checked && Validation.Null(ARAccountID))
			{
				MessageBox.Show(this, "You cannot complete an Invoice until you have setup your A/R Account.\r\nTo do so, go into your Company Division Setup and click on Accounting Preferences and enter the A/R Account.");
				return false;
			}

			// Totals and taxes are recomputed so the saved totals and the A/R credit match the
			// current lines.
			GiveTotal();
			// A number is assigned only when blank, so saving again keeps the existing number.
			if (Validation.Null(dataBinding["Invoice#"]))
				dataBinding.SetField("Invoice#", Company.returnInvoiceNo());

			// The invoice row is saved before its child tables. The chain stops at the first
			// failure, and any tables before it have already been written.
			if (!UpdateRecord()
				|| !SQLUtils.UpdateTable(daInvoiceDetails, this.frmAddInvoiceds.InvoiceDetails, "Invoice Item", "ProductID")
				|| !SQLUtils.UpdateTable(daPreDeductions, this.frmAddInvoiceds.InvoicePreDeductions, "Pre-Tax Deduction", "Description")
				|| !SQLUtils.UpdateTable(daPostDeductions, this.frmAddInvoiceds.InvoicePostDeductions, "Post-Tax Deduction", "Description")
				|| !SQLUtils.UpdateTable(daTradeIns, this.frmAddInvoiceds.InvoiceTradeIns, "Trade-In", "ProductID"))
				return false;

			if (chkComplete.Checked)
			{
				using (SQLTransactionEx sTrans = new SQLTransactionEx(con))
				{
					SaveAccounts(sTrans);

					// The A/R entry credits the grand total against this invoice's ID.
					SqlCommand cmd = new SqlCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Credit, ItemID, ItemType) VALUES (@ModifiedByID, @AccountID, @Date, @Credit, @ItemID, 0)");
					cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
					cmd.Parameters.AddWithValue("@AccountID", ARAccountID);
					cmd.Parameters.AddWithValue("@Date", dtInvoice.Value);
					cmd.Parameters.AddWithValue("@Credit", ConvertEx.ToDecimal(txtGrandTotal.Value));
					cmd.Parameters.AddWithValue("@ItemID", ID);
					sTrans.AddCommand(cmd);

					UpdateInventoryTradeIns(sTrans);
					// Trade-ins are always restocked. Invoice lines leave stock only when the
					// division uses inventory on invoices and a warehouse is chosen.
					if (ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "UseInventoryOnInvoices", cboFrom.Value)) && !Validation.Null(cboWarehouse.Value))
						clsEvolution.UpdateInventory(ID, (Guid)cboWarehouse.Value, (Guid)cboFrom.Value, this.frmAddInvoiceds.InvoiceDetails, RemoveInventoryType.Invoice, sTrans);

					sTrans.Commit();
				}
			}

			return true;
		}
	}
}
