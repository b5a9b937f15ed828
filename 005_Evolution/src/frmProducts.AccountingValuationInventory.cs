/*
 * Event handlers for the product form's accounting, price list, subcategory, related product,
 * competitor, specification, valuation and inventory areas. Selection changes on the accounting
 * and valuation grids enable their edit and delete buttons only when a row is selected and the
 * user holds the matching permission. Double-clicking those grids goes through the edit button, so
 * it gets the same checks. New buttons pass the form's own ID, while edit buttons pass the
 * selected grid row's ID. Both open non-modal windows under the same MDI parent. Price edits are
 * written straight to the database through con.
 */
using System;
using Caltanex;
using Caltanex.SQL;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Globalization;
using System.Data.SqlTypes;
using RalbeZo;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmProducts : frmDefaultForm
	{
		#region Accounting
		private void fgAccounting_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Permissions are checked again on every selection change, so the buttons follow the
			// current user's rights.
			btnAccountingDelete.Enabled = fgAccounting.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveAccounting");
			btnAccountingEdit.Enabled = fgAccounting.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowChangeAccounting");
		}
		private void fgAccounting_DoubleClick(object sender, System.EventArgs e)
		{
			if ( btnAccountingEdit.Enabled )
				btnAccountingEdit.RaiseClick();
		}
		private void btnAccountingDelete_Click(object sender, System.EventArgs e)
		{
			if ( Common.ReturnSecurityPermission("ProductAllowRemoveAccounting") )
			{
				// The message box is shown only when ConfirmDeletions is on, because && stops
				// before it otherwise. With confirmations off, the right operand lets the delete
				// go ahead without asking.
				if ( (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these Accounting Assignment(s)?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) | (!User.ConfirmDeletions) )
				{
					Common.DeleteRows(ref fgAccounting, "ProductAccounting");
				}
			}
		}
		private void btnAccountingNew_Click(object sender, System.EventArgs e)
		{
			// The true argument goes only with the product ID. The edit path passes the row ID
			// alone.
			frmAddProductAccounting frm = new frmAddProductAccounting(this.ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
		private void btnAccountingEdit_Click(object sender, System.EventArgs e)
		{
			frmAddProductAccounting frm = new frmAddProductAccounting(Common.FGID(ref fgAccounting));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
		#endregion
		#region Price Lists
		private void fgPriceLists_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// The price is formatted with the invariant culture so the decimal separator is always
			// a point. For example, 12,5 typed under a German locale is sent as 12.5. The row is
			// the one returned by Common.FGID, and the Modified stamp uses the server's UTC clock.
			Utils.ExecuteCmd("UPDATE PriceListRevisionDetails SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', Price = " + ConvertEx.ToDecimal(fgPriceLists[e.Row, e.Col]).ToString(CultureInfo.InvariantCulture) + " WHERE ID = '" + Common.FGID(ref fgPriceLists) + "'", con);
		}
		private void fgPriceLists_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Editing is cancelled when no PriceListRevisionDetails row has this grid row's ID. As
			// a result, the UPDATE in AfterEdit only runs for rows that exist.
			e.Cancel = Utils.IntValue("SELECT COUNT(*) FROM PriceListRevisionDetails WHERE ID = '" + Common.FGID(ref fgPriceLists) + "'", con) == 0;
		}
		private void btnPriceListNew_Click(object sender, System.EventArgs e)
		{
			frmPriceLists frm = new frmPriceLists();
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
		#endregion

		private void btnSubCategoryNew_Click(object sender, System.EventArgs e)
		{
			if (cboCategory.IsNull)
				return;

			frmOptions frm = null;
			
			// The options path ends in the selected category's value. The dialog is modal, so the
			// refill below waits until it closes.
			frm = new frmOptions(@"Products\Categories\" + cboCategory.SelectedItem.Value);
			frm.ShowDialog(this);

			// Only subcategories whose ParentCategoryID is the current category are reloaded,
			// which picks up any added in the dialog.
			Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + cboCategory.Value + "'");
		}

		#region Related Products
		private void fgRelatedProducts_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == fgRelatedProducts.Cols["RelatedProductID"].Index)
			{
				// The chosen ID is mapped to the search combo's text, so the grid shows the name
				// instead of the raw ID. The shared fg_AfterEdit handler then runs for every
				// column.
				fgRelatedProducts.Cols["RelatedProductID"].DataMap.Add(fgRelatedProducts[e.Row, e.Col], ((User_Controls.fgSearchCombo)fgRelatedProducts.Cols["RelatedProductID"].Editor).Text);
			}

			fg_AfterEdit(sender, e);
		}

		#endregion
		#region Competitors
		private void fgCompetitors_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == fgCompetitors.Cols["MemberID"].Index)
			{
				fgCompetitors.Cols["MemberID"].DataMap.Add(fgCompetitors[e.Row, e.Col], ((User_Controls.fgSearchCombo)fgCompetitors.Cols["MemberID"].Editor).Text);
			}

			fg_AfterEdit(sender, e);
		}

		#endregion
		#region Specifications
		private void pbSpecifications_AddButtonClicked(object sender, System.EventArgs e)
		{
			using(frmOptions frm = new frmOptions(@"Products\Specifications\Categories"))
			{
				frm.ShowDialog(MdiParent);
				
				// refill prop browser
				dsProducts.Specifications.Clear();
				dsProducts.SpecificationDetails.Clear();

				daSpecificationList.Fill(dsProducts.Specifications);
				daSpecificationListEnums.Fill(dsProducts.SpecificationDetails);
				pbSpecifications.FillProperties();
			}
		}
		#endregion
		#region Valuation
		private void btnValuationDelete_Click(object sender, System.EventArgs e)
		{
			if (Common.ReturnSecurityPermission("ProductAllowRemoveValuations"))
			{
				if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these valuation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) | (!User.ConfirmDeletions))
				{
					Common.DeleteRows(ref fgValuation, "ProductValuations");
					// Calling the tab-change handler reloads the current tab after the rows are
					// removed.
					tabs_SelectedIndexChanged(tabs, System.EventArgs.Empty);
				}
			}
		}
		private void btnValuationEdit_Click(object sender, System.EventArgs e)
		{
			frmAddProductValuation frm = new frmAddProductValuation(Common.FGID(ref fgValuation));
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void btnValuationNew_Click(object sender, System.EventArgs e)
		{
			frmAddProductValuation frm = new frmAddProductValuation(this.ID, true);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void fgValuation_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnValuationEdit.Enabled = fgValuation.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowChangeValuations");
			btnValuationDelete.Enabled = fgValuation.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveValuations");
		}
		private void fgValuation_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnValuationEdit.Enabled)
				btnValuationEdit.RaiseClick();
		}
		#endregion
		#region Inventory
		private void btnInventoryEdit_Click(object sender, System.EventArgs e)
		{
			// The warehouse comes from the first selected inventory row, cast to Guid.
			frmWizardInventoryUpdate frm = new frmWizardInventoryUpdate(this.ID, (Guid)fgInventory.Rows.Selected[0]["WarehouseID"]);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		#endregion

		private void btnInventoryNew_Click(object sender, System.EventArgs e)
		{
			// Guid.Empty is passed where the edit path passes a selected row's warehouse.
			frmWizardInventoryUpdate frm = new frmWizardInventoryUpdate(this.ID, Guid.Empty);
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}
	}
}
