/*
 * Keeps an invoice's totals in step with its four editable tables (line items, pre-tax deductions,
 * post-tax deductions and trade-ins) as the user edits them. GiveTotal sums the live rows of each
 * table into display boxes, storing deductions and trade-ins as negative numbers, then adds tax
 * and shipping to get the grand total. Nearly every handler calls it after changing data, and many
 * also call Change. Picking the selling division in cboFrom points the product, warehouse, account
 * and rep lookups at that division and drops deduction rows whose account belongs to another
 * division. The tax checkboxes check stored exemptions before a tax is applied or removed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Caltanex;
using Caltanex.SQL;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Microsoft.Office.Interop;
using Office = Microsoft.Office.Interop.Outlook;

namespace Evolution {
	/// <summary>
	/// User Interface Class to add an Invoice.
	/// </summary>
	public partial class frmAddInvoice: Evolution.Windows.frmDefaultDialog {
		#region Functions

		/// <summary>
		/// Calculates sub total and grand total of the invoice.
		/// </summary>
		private void GiveTotal() {
			// Deductions and trade-ins are built up by subtraction, so they end up negative and
			// the grand total only has to add them.
			decimal PreDeductions = 0;
			decimal PostDeductions = 0;
			decimal SubTotal = 0;
			decimal Taxes = 0;
			decimal TradeIns = 0;

			//Subtotal
			foreach (frmAddInvoiceds.InvoiceDetailsRow Row in this.frmAddInvoiceds.InvoiceDetails.Rows) {
				// Deleted rows are skipped because reading the current values of a deleted DataRow
				// throws.
				if (Row.RowState != DataRowState.Deleted) {
					// The discount is taken off each unit before multiplying, so Cost 10, Discount
					// 2 and Units 3 give (10 - 2) * 3 = 24.
					SubTotal += (Row.Cost - ConvertEx.ToDecimal(Row["Discount"])) * Convert.ToDecimal(Row.Units);
				}
			}
			txtSubTotal.Value = SubTotal;
			
			//Pre-tax deductions
			foreach (frmAddInvoiceds.InvoicePreDeductionsRow Row in this.frmAddInvoiceds.InvoicePreDeductions.Rows) {
				if (Row.RowState != DataRowState.Deleted) {
					PreDeductions -= Row.Amount;
				}
			}
			// Two pre-tax rows of 5 and 3 show here as -8.
			txtDeductionsPre.Value = PreDeductions;
			
			//Post-tax deductions
			foreach (frmAddInvoiceds.InvoicePostDeductionsRow Row in this.frmAddInvoiceds.InvoicePostDeductions.Rows) {
				if (Row.RowState != DataRowState.Deleted) {
					PostDeductions -= Row.Amount;
				}
			}
			txtDeductionsPost.Value = PostDeductions;
			
			//Trade-Ins
			foreach (frmAddInvoiceds.InvoiceTradeInsRow Row in this.frmAddInvoiceds.InvoiceTradeIns.Rows) {
				if (Row.RowState != DataRowState.Deleted) {
					TradeIns -= Row.Price;
				}
			}
			// Tax and the grand total read the deduction and trade-in values back from these boxes
			// rather than from the local sums, so the boxes must be filled first. Tax is only
			// calculated when a division is chosen; otherwise it counts as zero. Example: subtotal
			// 24, tax 2, shipping 5, pre -8, post -1 and trade-ins -4 give 18.
			txtTradeIns.Value = TradeIns;

			//Taxes
			if (!cboFrom.IsNull)
				Taxes = CalculateTax((Guid) cboFrom.Value, ConvertEx.ToDecimal(txtDeductionsPre.Value));

			//Grand Total
			txtGrandTotal.Value = SubTotal + Taxes + ConvertEx.ToDecimal(txtShippingCost.Value) 
				+ ConvertEx.ToDecimal(txtDeductionsPost.Value) 
				+ ConvertEx.ToDecimal(txtDeductionsPre.Value)
				+ ConvertEx.ToDecimal(txtTradeIns.Value);
		}

		#endregion
		#region Events

		/// <summary>
		/// The new line item is tied to this invoice and stamped with the invoice's current date.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e) {
			Common.AddDataTableRow(ref fgDetails, this.frmAddInvoiceds.InvoiceDetails, "InvoiceID", ID, "Date", dtInvoice.Value, "ProductID");
		}

		private void cboFrom_ValueChanged(object sender, EventArgs e) {
			// Totals are recalculated first because tax depends on the selected division.
			GiveTotal();
			
			//Process
			if (!cboFrom.IsNull) {

				//Update the search in the grid
				User_Controls.fgSearchCombo mySearch = new Evolution.User_Controls.fgSearchCombo();
				// Both grids share one product search editor scoped to the division. Their
				// DataMaps are replaced with empty dictionaries, and the AfterEdit handlers fill
				// them as products are picked.
				mySearch.DropDownControl = new frmSearchProducts((Guid) cboFrom.Value, false);
				fgDetails.Cols["ProductID"].Editor = mySearch;
				fgDetails.Cols["ProductID"].DataMap = new DataTableDictionary();
				fgTradeIns.Cols["ProductID"].Editor = mySearch;
				fgTradeIns.Cols["ProductID"].DataMap = new DataTableDictionary();

				// The warehouse picker is shown only when the division uses inventory on invoices.
				// Its list also includes warehouses that have no owner.
				cboWarehouse.Visible = ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "UseInventoryOnInvoices", cboFrom.Value));
				Common.FillDropDownList("SELECT ID, Name FROM Warehouses WHERE OwnerID = '" + ((Guid) cboFrom.Value) + "' OR OwnerID IS NULL ORDER BY Name", ref cboWarehouse, "ID", "Name");
				// With exactly one warehouse available, it is selected automatically.
				if (cboWarehouse.Items.Count == 1) {
					cboWarehouse.SelectedIndex = 0;
				}
				Application.DoEvents();

				fgTradeIns.Cols["WarehouseID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM Warehouses WHERE OwnerID = '" + ((Guid) cboFrom.Value) + "' OR OwnerID IS NULL ORDER BY Name", "ID", "Name", con);
				fgPreTax.Cols["GLAccountID"].DataMap = new DataTableDictionary("SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + ((Guid) cboFrom.Value) + "' ORDER BY AccountNo, Name", "ID", "Name", con);
				// The post-tax grid reuses the pre-tax account map object, so both grids show the
				// same division accounts.
				fgPostTax.Cols["GLAccountID"].DataMap = fgPreTax.Cols["GLAccountID"].DataMap;
				
				//Reps
				Evolution.Common.FillDropDownList("SELECT ID, FullName FROM Users WHERE (SELECT COUNT(*) FROM CompanyDivisionUsers WHERE CompanyDivisionUsers.UserID = Users.ID AND CompanyDivisionUsers.CompanyDivisionID = '" + ((Guid) cboFrom.Value) + "') > 0 ORDER BY FullName", ref cboSalesRep, "ID", "FullName");
				cboBDCRep.Items = cboSalesRep.Items;

				//Check if post and pre deductions are ok
				bool Give = false;
				// Select() returns a separate array of current rows, so rows can be deleted inside
				// the loop without changing the collection being walked.
				foreach (frmAddInvoiceds.InvoicePreDeductionsRow Row in this.frmAddInvoiceds.InvoicePreDeductions.Select()) {
					if (((Guid) SQLUtils.Value("CompanyDivisionAccounts", "CompanyDivisionID", Row.GLAccountID) != (Guid) cboFrom.Value)) {
						Row.Delete();
						Give = true;
					}
				}
				foreach (frmAddInvoiceds.InvoicePostDeductionsRow Row in this.frmAddInvoiceds.InvoicePostDeductions.Select()) {
					if (((Guid) SQLUtils.Value("CompanyDivisionAccounts", "CompanyDivisionID", Row.GLAccountID) != (Guid) cboFrom.Value)) {
						Row.Delete();
						Give = true;
					}
				}
				// Totals are recalculated again only when a row from another division was removed.
				if (Give) GiveTotal();
				
				//The other stuff were just hidden. We just need to empty the rep lists
			} else {
				// With no division, only the warehouse picker and the rep lists are cleared; the
				// grid lookups stay as they were.
				cboWarehouse.Visible = false;
				cboSalesRep.Items.Clear();
				cboBDCRep.Items.Clear();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e) {
			// Because && binds tighter than ||, the confirmation dialog is shown only when the
			// user wants confirmations; otherwise the rows are deleted at once.
			if (User.ConfirmDeletions && 
				MessageBox.Show(this, "Are you sure you wish to delete these invoice item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions) {
				// Change and totals run only when DeleteRows reports that something was deleted.
				if (Common.DeleteRows(ref fgDetails)) { 
					Change(); 
					GiveTotal();
				}
			}
		}

		private void chkComplete_CheckedChanged(object sender, EventArgs e) {
			// Printing is available only when Complete is fully checked; the indeterminate state
			// counts as unchecked.
			chkPrint.Enabled = (chkComplete.CheckState == CheckState.Checked);
			btnPrint.Enabled = (chkComplete.CheckState == CheckState.Checked);
		}

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
			decimal Price;
			decimal SalesPrice;
			switch (fgDetails.Cols[e.Col].Name) {
				case "ProductID":
					// The lookup runs only when the product cell holds a non-null, non-empty
					// value.
					if (!Validation.Null(fgDetails[e.Row, "ProductID"]) && ConvertEx.ToString(fgDetails[e.Row, "ProductID"]) != String.Empty) {
						((DataTableDictionary) fgDetails.Cols["ProductID"].DataMap).Add(fgDetails[e.Row, e.Col], ((User_Controls.fgSearchCombo) fgDetails.Cols["ProductID"].Editor).Text);
						
						//Get the price information
						try {
							// The call with the extra true argument gets the sale price. Any
							// exception, such as from casting an empty combo value, is caught,
							// which leaves Cost and Discount as they were.
							Price = Common.ProductPrice((Guid) cboFrom.Value, (Guid) fgDetails[e.Row, "ProductID"], (Guid) cboTo.Value);
							SalesPrice = Common.ProductPrice((Guid) cboFrom.Value, (Guid) fgDetails[e.Row, "ProductID"], (Guid) cboTo.Value, true);
							
							fgDetails[e.Row, "Cost"] = Price;

							// Price 20 with a sale price of 15 gives Discount 5. A sale price of
							// 0, or of 20 or more, gives Discount 0.
							if (SalesPrice > 0 && SalesPrice < Price) {
								fgDetails[e.Row, "Discount"] = Price - SalesPrice;
							} else {
								fgDetails[e.Row, "Discount"] = 0M;
							}
						} catch {
						}

						CheckInventory(true);
						GiveTotal();
					}
					break;
				case "Cost":
					GiveTotal();
					break;
				case "Units":
					// Inventory is rechecked only when a product is present, but totals are always
					// recalculated.
					if (!Validation.Null(fgDetails[e.Row, "ProductID"]) && ConvertEx.ToString(fgDetails[e.Row, "ProductID"]) != String.Empty) CheckInventory(true);
					GiveTotal();
					break;
			}
			// Every edit marks the form changed, including edits to columns the switch ignores.
			Change();
		}

		private void chkTax1_Click(object sender, EventArgs e) {
			if (chkTax1.Checked) {
				// The click handler sees the state after the toggle. If the tax is now on and the
				// bill-to contact has an exemption for this tax, the reason is shown and the tax
				// is turned back off.
				if (ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')")) != 0)) {
					MessageBox.Show(this, "You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: " + SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')").ToString());
					chkTax1.Checked = false;
				}
			} else {
				// If the tax is turned off with no exemption on file, the user is offered the
				// exemption form; declining turns the tax back on. Accepting leaves it off
				// whatever the form does.
				if (ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')")) == 0)) {
					if (MessageBox.Show(this, "This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?", "Confirm Tax Exemption", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						frmAddTaxExemption myForm = new frmAddTaxExemption(new Guid(dataBinding.GetField("BillToMemberID").ToString()), new Guid(dataBinding.GetField("CompanyDivisionID").ToString()), true);
						myForm.ShowDialog(this);
					} else {
						chkTax1.Checked = true;
					}
				}				
			}
			// Totals are recalculated whichever way the box ended up.
			GiveTotal();
		}

		/// <summary>
		/// Same flow as chkTax1_Click, but for the second tax via Tax2ID.
		/// </summary>
		private void chkTax2_Click(object sender, EventArgs e) {
			if (chkTax2.Checked) {
				if (ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')")) != 0)) {
					MessageBox.Show(this, "You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: " + SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')").ToString());
					chkTax2.Checked = false;
				}
			} else {
				if (ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("BillToMemberID").ToString().Replace("'", "''") + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')")) == 0)) {
					if (MessageBox.Show(this, "This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?", "Confirm Tax Exemption", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						frmAddTaxExemption myForm = new frmAddTaxExemption(new Guid(dataBinding.GetField("BillToMemberID").ToString()), new Guid(dataBinding.GetField("CompanyDivisionID").ToString()), true);
						myForm.ShowDialog(this);
					} else {
						chkTax2.Checked = true;
					}
				}				
			}
			GiveTotal();
		}

		/// <summary>
		/// Recalculates totals as the shipping cost box is validated, but does not mark the form
		/// changed.
		/// </summary>
		private void txtShippingCost_Validating(object sender, CancelEventArgs e) {
			GiveTotal();
		}

		/// <summary>
		/// Unlike Validating, this also marks the form changed.
		/// </summary>
		private void txtShippingCost_CloseUp(object sender, EventArgs e) {
			GiveTotal();
			Change();
		}

		/// <summary>
		/// Changing the warehouse only rechecks inventory; totals are not affected.
		/// </summary>
		private void cboWarehouse_ValueChanged(object sender, EventArgs e) {
			CheckInventory(true);
		}

		private void fgDetails_CellButtonClick(object sender, RowColEventArgs e) {
			if (fgDetails.Cols[e.Col].Name == "Discount") {
				// The cell button opens the same discount dialog as btnDiscount, which works on
				// every selected row, not only the clicked one.
				btnDiscount_Click(sender, EventArgs.Empty);
			}
		}

		private void btnDiscount_Click(object sender, EventArgs e) {
			// The IDs of the selected rows tell frmPriceListMarkup which rows of the details table
			// to change. Totals are recalculated after the dialog closes, whatever the user chose.
			Guid[] Selected = new Guid[fgDetails.Rows.Selected.Count];
			for (int i = 0; i < fgDetails.Rows.Selected.Count; i++) {
				Selected[i] = (Guid) fgDetails.Rows.Selected[i]["ID"];
			}
			frmPriceListMarkup myForm = new frmPriceListMarkup(this.frmAddInvoiceds.InvoiceDetails, Selected);
			myForm.ShowDialog(this);
			GiveTotal();
		}

		private void fgDetails_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
			// The discount button shows only while at least one line item is selected.
			btnDiscount.Visible = (fgDetails.Rows.Selected.Count > 0);
		}
		#endregion

		private void cboTo_ValueChanged(object sender, System.EventArgs e) {
			GiveTotal();
		}

		private void fgPreTax_AfterSelChange(object sender, RangeEventArgs e) {
			btnPreDelete.Enabled = (fgPreTax.Rows.Selected.Count > 0);
		}

		private void btnPreNew_Click(object sender, System.EventArgs e) {
			// The new pre-tax deduction is tied to this invoice.
			Common.AddDataTableRow(ref fgPreTax, this.frmAddInvoiceds.InvoicePreDeductions, "InvoiceID", ID, "Description");
		}

		private void btnPreDelete_Click(object sender, EventArgs e) {
			if (User.ConfirmDeletions && 
				MessageBox.Show(this, "Are you sure you wish to delete these pre-tax deduction(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions) {
				if (Common.DeleteRows(ref fgPreTax)) { 
					Change(); 
					GiveTotal();
				}
			}
		}

		private void fgPreTax_AfterEdit(object sender, RowColEventArgs e) {
			// Only Amount edits affect totals; other pre-tax edits do not call Change here.
			if (e.Col == fgPreTax.Cols["Amount"].Index) GiveTotal();
		}

		private void fgPostTax_AfterEdit(object sender, RowColEventArgs e) {
			if (e.Col == fgPostTax.Cols["Amount"].Index) GiveTotal();
		}

		private void fgPostTax_AfterSelChange(object sender, RangeEventArgs e) {
			btnPostDelete.Enabled = (fgPostTax.Rows.Selected.Count > 0);
		}

		private void btnPostNew_Click(object sender, EventArgs e) {
			// Uses the FieldValuePair form to tie the new post-tax row to this invoice.
			Common.AddDataTableRow(ref fgPostTax, this.frmAddInvoiceds.InvoicePostDeductions, new FieldValuePair("InvoiceID", ID), "Description");
		}

		private void btnPostDelete_Click(object sender, EventArgs e) {
			if (User.ConfirmDeletions && 
				MessageBox.Show(this, "Are you sure you wish to delete these post-tax deduction(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions) {
				if (Common.DeleteRows(ref fgPostTax)) { 
					Change(); 
					GiveTotal();
				}
			}
		}

		/// <summary>
		/// A price edit recalculates totals without calling Change, while edits to any other column
		/// mark the form changed.
		/// </summary>
		private void fgTradeIns_AfterEdit(object sender, RowColEventArgs e) {
			if (e.Col == fgTradeIns.Cols["Price"].Index) {
				GiveTotal();
			} else {
				Change();
				// After a product is picked, its search text is added to the column's map so the
				// grid can show it for that ID.
				if (e.Col == fgTradeIns.Cols["ProductID"].Index && !Validation.Empty(fgTradeIns.Cols["ProductID"])) {
					((DataTableDictionary) fgTradeIns.Cols["ProductID"].DataMap).Add(fgTradeIns[e.Row, e.Col], ((User_Controls.fgSearchCombo) fgTradeIns.Cols["ProductID"].Editor).Text);
				}
			}
			
		}

		private void fgTradeIns_AfterSelChange(object sender, RangeEventArgs e) {
			btnTradeInDelete.Enabled = (fgTradeIns.Rows.Selected.Count > 0);
		}

		private void btnTradeInNew_Click(object sender, EventArgs e) {
			// The new trade-in row is tied to this invoice.
			Common.AddDataTableRow(ref fgTradeIns, this.frmAddInvoiceds.InvoiceTradeIns, "InvoiceID", ID, "ProductID");
		}

		private void btnTradeInDelete_Click(object sender, EventArgs e) {
			// Same confirm-then-delete flow as the other delete buttons, applied to trade-ins.
			if (User.ConfirmDeletions && 
				MessageBox.Show(this, "Are you sure you wish to delete these Trade-In(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions) {
				if (Common.DeleteRows(ref fgTradeIns)) { 
					Change(); 
					GiveTotal();
				}
			}
		}
	}
}
