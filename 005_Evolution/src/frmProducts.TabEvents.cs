/*
 * Event handlers for a product form's tabbed detail panels, its image gallery and its header
 * fields. The tab-change handler is the hub: it refills the selected tab's dataset table from its
 * data adapter, filtered by the form's current product ID. It also resets that tab's Edit and
 * Delete buttons to disabled and enables New only when the user has the matching permission. After
 * that, each grid's selection-change handler re-enables Edit, Delete or shipment buttons from the
 * selection and permissions. Delete handlers ask for confirmation when the user's ConfirmDeletions
 * setting is on, delete, and then reload through the display methods or the tab handler. Opening a
 * gallery photo writes its bytes to a temporary file, and a process-exit handler deletes that file
 * again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.User_Controls;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmProducts : Evolution.Windows.frmDefaultForm
	{
        #region GUI Methods

        /// <summary>
        /// Opens the selected gallery photo outside the application. The photo's stored file name
        /// and bytes are read from the database, written to a file of that name in the temp folder,
        /// and that file path is started as a process. Exit events are wired so OnProcessExit can
        /// remove the file afterwards.
        /// </summary>
        private void btnImageGalleryEdit_Click(object sender, System.EventArgs e)
		{
			using (DataTable photoData = Caltanex.SQL.Utils.DataTable("SELECT FileName, Photo FROM ProductPhotos WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(igPhotos.SelectedItem) + "'", con))
			{
				// Expects the selected gallery item ID to match a ProductPhotos row. Nothing is
				// written or opened when the attachment check on the stored file name fails.
				if (!Caltanex.Validation.Attachment(photoData.Rows[0]["FileName"].ToString())) return;
				byte[] arrPhoto = (byte[])photoData.Rows[0]["Photo"];
				System.IO.FileStream fs;
                Process photoProcess = new Process();
				// GetFileName drops any directory part of the stored name, so a stored
				// "C:\pics\a.jpg" becomes "a.jpg" in the temp folder. FileMode.Create overwrites
				// an earlier temp copy of the same name.
				string photoPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(photoData.Rows[0]["FileName"].ToString()));
				fs = new System.IO.FileStream(photoPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				fs.Write(arrPhoto, 0, arrPhoto.Length);
				fs.Close();
				
				// The temp file's own path is what gets started, so it opens in whatever handles
				// that file type rather than in a named program.
				photoProcess.StartInfo.FileName = photoPath;
				photoProcess.Start();
                // Exited is only raised while EnableRaisingEvents is true. OnProcessExit reads the
                // path back from StartInfo.FileName, so the handler needs no other state.
                photoProcess.EnableRaisingEvents = true;
                photoProcess.Exited += OnProcessExit;
			}
		}
        /// <summary>
        /// Runs when a started photo viewer exits. It deletes the temp file recorded in the
        /// process's StartInfo and ignores any failure, such as the file still being in use.
        /// Afterwards it always releases the Process object in the finally block.
        /// </summary>
        public void OnProcessExit(object sender, EventArgs e)
        {
            try
            {
                File.Delete(((Process)sender).StartInfo.FileName);
            }
            catch (Exception) { }
            finally
            {
                if ((Process)sender != null)
                {
                    ((Process)sender).Close();
                    ((Process)sender).Dispose();
                }
            }
        }
        /// <summary>
        /// Deleting needs the gallery add/remove permission. When the user has ConfirmDeletions on,
        /// a Yes answer is also required; when it is off, the delete happens straight away.
        /// </summary>
        private void btnImageGalleryDelete_Click(object sender, System.EventArgs e)
		{
            if (Common.ReturnSecurityPermission("ProductAllowAddRemoveImageGallery"))
                if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these image(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (!User.ConfirmDeletions))
                {
                    Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM ProductPhotos WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(igPhotos.SelectedItem) + "'", con);
                    // Division-info photo links that point at the deleted image by ProductImageID
                    // are removed too, so nothing is left referring to a missing photo.
                    Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM ProductDivisionInfoPhotos WHERE ProductImageID = '" + Caltanex.SQL.Utils.SQLSafeString(igPhotos.SelectedItem) + "'", con);
                    // Re-running the tab handler refills ProductPhotos and refreshes the gallery.
                    // The gallery case sits in the first switch, so it reloads whatever sender is
                    // passed.
                    tabs_SelectedIndexChanged(sender, System.EventArgs.Empty);
                }
		}
		/// <summary>
		/// Passes the table name to DeleteRows and then reloads through DisplayPriceLists, so the
		/// grid shows the list as it stands after the delete.
		/// </summary>
		private void btnPriceListDelete_Click(object sender, System.EventArgs e)
        {
            if (Common.ReturnSecurityPermission("ProductAllowRemovePriceLists"))
                if ((User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete this product from these price list(s)?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) || (!User.ConfirmDeletions))
                {
                    Common.DeleteRows(ref this.fgPriceLists, "PriceListRevisionDetails");
                    this.DisplayPriceLists();
                }
		}
		/// <summary>
		/// Refreshes the currently selected tab for the product selected in fgList. The handler
		/// does nothing while the form is hidden, when fgList's current row is below 1, or when no
		/// tab is selected.
		/// </summary>
		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.Visible || this.fgList.Row < 1 || this.tabs.SelectedTab == null) return;
            // The subcategory list is refilled for the record's category first, and only then is
            // the saved SecondaryCategoryID assigned. That way the value can be found among the
            // freshly loaded items.
            if (dataBinding.GetField("CategoryID") != DBNull.Value)
            {
                Common.FillDropDownList(ref this.cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + dataBinding.GetField("CategoryID").ToString() + "'");
                cboSubCategory.Value = dataBinding.GetField("SecondaryCategoryID");
            }

            // Tabs in this switch reload whenever the handler runs. Each case clears its dataset
            // table before Fill, so rows from a previously shown product do not remain alongside
            // the new ones.
            switch (this.tabs.SelectedTab.Name)
            {
                case "pnlInventory":
                    this.btnInventoryAddProductToShipment.Enabled = false;
                    this.btnInventoryNew.Enabled = Common.ReturnSecurityPermission("ProductAllowChangeInventory");
                    this.btnInventoryEdit.Enabled = false;
                    this.dsProducts.Inventory.Clear();
                    this.daProductInventory.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                    this.daProductInventory.Fill(this.dsProducts.Inventory);
                    // The warehouse column shows names instead of IDs. It lists warehouses with no
                    // owner plus those owned by the current user's company division, ordered by
                    // name.
                    this.fgInventory.Cols["WarehouseID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, Name FROM Warehouses WHERE OwnerID IS NULL OR OwnerID = '" + User.CompanyDivisionID + "' ORDER BY Name", "ID", "Name", this.con);
                    break;
                case "pnlPriceLists":
                    this.btnPriceListEdit.Enabled = false;
                    this.btnPriceListDelete.Enabled = false;
                    this.btnPriceListNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddPriceLists");
                    this.DisplayPriceLists();
                    break;
                case "pnlDivisionInfo":
                    // The buttons are set after DisplayDivisionInfo returns, so whatever enabled
                    // state the display call leaves is overridden here.
                    this.DisplayDivisionInfo();
                    this.btnDivisionInfoDelete.Enabled = false;
                    this.btnDivisionInfoEdit.Enabled = false;
                    this.btnDivisionInfoNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddDivisionInfo");
                    break;
                case "pnlDocuments":
                    this.Documents.ItemID = ID;
                    break;
                case "pnlImageGallery":
                    this.btnImageGalleryDelete.Enabled = false;
                    this.btnImageGalleryEdit.Enabled = false;
                    this.btnImageGalleryEditCaption.Enabled = false;
                    this.btnImageGalleryNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddImageGallery");
                    this.dsProducts.ProductPhotos.Clear();
                    this.daProductPhotos.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                    this.daProductPhotos.Fill(this.dsProducts.ProductPhotos);
                    this.igPhotos.RefreshGallery();
                    break;
                case "pnlAccounting":
                    this.btnAccountingEdit.Enabled = false;
                    this.btnAccountingDelete.Enabled = false;
                    this.btnAccountingNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddAccounting");
                    this.dsProducts.ProductAccounting.Clear();
                    this.daAccounts.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                    this.daAccounts.Fill(this.dsProducts.ProductAccounting);
                    break;
                // Valuations are filtered by both the product and the current user's company
                // division, so two divisions see different rows for the same product.
                case "pnlValuation":
                    this.btnValuationDelete.Enabled = false;
                    this.btnValuationEdit.Enabled = false;
                    this.btnValuationNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddValuations");
                    this.dsProducts.ProductValuations.Clear();
                    this.daValuations.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                    this.daValuations.SelectCommand.Parameters["@CompanyDivisionID"].Value = User.CompanyDivisionID;
                    this.daValuations.Fill(this.dsProducts.ProductValuations);
                    break;
            }

            // This second group of tabs reloads only when sender is non-null. A caller passing
            // null refreshes just the first group.
            if (sender != null)
                switch (this.tabs.SelectedTab.Name)
                {
                    case "pnlCompetitors":
                        this.btnCompetitorDelete.Enabled = false;
                        this.btnCompetitorNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddCompetitors");
                        this.dsProducts.ProductCompetitors.Clear();
                        this.daProductCompetitors.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                        this.daProductCompetitors.Fill(this.dsProducts.ProductCompetitors);
                        // The member name map is built only from members already linked to this
                        // product as competitors. Any other member ID in the column would have no
                        // name to show.
                        this.fgCompetitors.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Members.ID, Members.Name FROM ProductCompetitors INNER JOIN Members ON ProductCompetitors.MemberID = Members.ID WHERE ProductCompetitors.ProductID = '" + ID + "' ORDER BY Name", "ID", "Name", con);
                        break;
                    case "pnlSimilarProducts":
                        this.btnRelatedProductDelete.Enabled = false;
                        this.btnRelatedProductNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddSimilarProducts");
                        this.dsProducts.ProductRelatedProducts.Clear();
                        this.daRelatedProducts.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                        this.daRelatedProducts.Fill(this.dsProducts.ProductRelatedProducts);
                        this.fgRelatedProducts.Cols["RelatedProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM ProductRelatedProducts INNER JOIN Products ON ProductRelatedProducts.RelatedProductID = Products.ID WHERE ProductRelatedProducts.ProductID = '" + this.ID + "' ORDER BY Name", "ID", "Name", this.con);
                        break;

                    // Specification definitions and their enum details load unfiltered, before the
                    // product's own values. FillProperties then builds the property grid from all
                    // three tables.
                    case "pnlSpecifications":
                        this.dsProducts.Specifications.Clear();
                        this.dsProducts.SpecificationDetails.Clear();
                        this.daSpecificationList.Fill(this.dsProducts.Specifications);
                        this.daSpecificationListEnums.Fill(this.dsProducts.SpecificationDetails);

                        this.dsProducts.ProductSpecs.Clear();
                        this.daProductSpecifications.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                        this.daProductSpecifications.Fill(this.dsProducts.ProductSpecs);

                        this.pbSpecifications.FillProperties();
                        break;

                    case "pnlPackaging":
                        this.btnPackagingDelete.Enabled = false;
                        this.btnPackagingNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddPackaging");
                        this.dsProducts.ProductPackaging.Clear();
                        this.daProductPackaging.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                        this.daProductPackaging.Fill(this.dsProducts.ProductPackaging);
                        break;
                    case "pnlSuppliers":
                        this.btnAddToShipment.Enabled = false;
                        this.btnSupplierDelete.Enabled = false;
                        this.btnSupplierNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddSuppliers");
                        this.dsProducts.ProductSuppliers.Clear();
                        this.daProductSuppliers.SelectCommand.Parameters["@ProductID"].Value = this.ID;
                        this.daProductSuppliers.Fill(this.dsProducts.ProductSuppliers);
                        // As with competitors, only members already linked as suppliers are
                        // mapped. fgSuppliers_AfterEdit adds newly chosen members to this map.
                        this.fgSuppliers.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Members.ID, Members.Name FROM ProductSuppliers INNER JOIN Members ON ProductSuppliers.MemberID = Members.ID WHERE ProductSuppliers.ProductID = '" + ID + "' ORDER BY Name", "ID", "Name", con);
                        break;
                }
        }
		/// <summary>
		/// Unlike the price-list and division-info deletes, no table name is passed and nothing is
		/// reloaded. The result of DeleteRows becomes the form's Changed flag instead.
		/// </summary>
		private void btnPackagingDelete_Click(object sender, System.EventArgs e)
        {
            if (Common.ReturnSecurityPermission("ProductAllowRemovePackaging"))
                if ((User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete these package(s)?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) || (!User.ConfirmDeletions))
                    this.Changed = Common.DeleteRows(ref this.fgPackaging);
		}
		private void btnPackagingNew_Click(object sender, System.EventArgs e)
        {
            // Adds a packaging row to the bound ProductPackaging table with ProductID preset to
            // the current product.
            Common.AddDataTableRow(ref this.fgPackaging, this.dsProducts.ProductPackaging, "ProductID", this.ID, "Name");
		}
		private void btnDivisionInfoNew_Click(object sender, System.EventArgs e)
        {
            // Navy-coloured rows in fgDivisionInfo are the rows whose UserData holds the company
            // division Guid. A new entry therefore needs exactly one selected Navy row; the Guid
            // is passed to the dialog together with the product ID.
            if (this.fgDivisionInfo.Rows.Selected.Count != 1 || fgDivisionInfo.Rows.Selected[0].Style.ForeColor != Color.Navy)
            {
                System.Windows.Forms.MessageBox.Show(this, "Please select a Company Division from the grid before adding a new item.", "Select a Company Division");
                this.fgDivisionInfo.Focus();
            }
            else
            {
                frmAddProductDivisionLanguage virtualDialog = new frmAddProductDivisionLanguage((Guid)fgDivisionInfo.Rows.Selected[0].UserData, this.ID);
                virtualDialog.ShowDialog(this);
            }
		}
		private void btnDivisionInfoEdit_Click(object sender, System.EventArgs e)
        {
            if (this.fgDivisionInfo.Rows.Selected.Count < 1) return;
            // Only non-Navy rows open the editor. For those rows, UserData is the Guid handed to
            // the division info form.
            if (this.fgDivisionInfo.Rows.Selected[0].Style.ForeColor != Color.Navy)
            {
                // The editor is created through CreateInstance and shown non-modally as a child of
                // this form's MDI parent, so this handler returns at once.
                Evolution.Windows.frmBaseForm virtualDayoff = Evolution.Windows.frmBaseForm.CreateInstance(typeof(frmAddProductDivisionInfo), (Guid)fgDivisionInfo.Rows.Selected[0].UserData);
                virtualDayoff.MdiParent = this.MdiParent;
                virtualDayoff.Show();
            }
		}
		private void fgDivisionInfo_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Because of the && short-circuit, permissions are only looked up when at least one
            // row is selected.
            this.btnDivisionInfoDelete.Enabled = this.fgDivisionInfo.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveDivisionInfo");
            this.btnDivisionInfoEdit.Enabled = this.fgDivisionInfo.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowChangeDivisionInfo");
        }
		private void btnDivisionInfoDelete_Click(object sender, System.EventArgs e)
        {
            // After confirmation, the delete is refused when the first selected row is Navy.
            // Otherwise the division info rows are deleted from ProductDivisionInfo and the grid
            // is rebuilt.
            if (((User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete the selected division info?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) || !User.ConfirmDeletions) && fgDivisionInfo.Rows.Selected[0].Style.ForeColor != Color.Navy)
            {
                Common.DeleteRows(ref this.fgDivisionInfo, "ProductDivisionInfo");
                this.DisplayDivisionInfo();
            }
		}
		private void fgDivisionInfo_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking goes through the Edit button's enabled state, so the same selection
            // and permission rules apply as for the button.
            if (this.btnDivisionInfoEdit.Enabled)
                this.btnDivisionInfoEdit_Click(sender, e);
		}
        private void fgSuppliers_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            this.btnSupplierDelete.Enabled = this.fgSuppliers.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveSuppliers");
            // Add to shipment also needs a MemberID on the first selected supplier row, because
            // btnAddToShipment_Click casts that value to a Guid.
            this.btnAddToShipment.Enabled = this.fgSuppliers.Rows.Selected.Count > 0 && !Caltanex.Validation.Null(this.fgSuppliers.Rows.Selected[0]["MemberID"]) && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }
		private void fgPriceLists_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            this.btnPriceListDelete.Enabled = this.fgPriceLists.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemovePriceLists");
		    // Editing a price list depends only on having a selection; no permission is checked
		    // here.
		    this.btnPriceListEdit.Enabled = this.fgPriceLists.Rows.Selected.Count > 0;
		}
        private void fgRelatedProducts_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            this.btnRelatedProductDelete.Enabled = this.fgRelatedProducts.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveSimilarProducts");
        }
        private void fgRelatedProducts_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Resizes the related-product column after each data refresh so the "Model - Name"
            // text from its map fits.
            this.fgRelatedProducts.AutoSizeCol(this.fgRelatedProducts.Cols["RelatedProductID"].Index);
        }
		private void fgPackaging_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            this.btnPackagingDelete.Enabled = this.fgPackaging.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemovePackaging");
		}
		private void fgCompetitors_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            this.btnCompetitorDelete.Enabled = this.fgCompetitors.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowRemoveCompetitors");
		}

        private void pbSpecifications_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Marks the record as changed when the property grid reports a value object that
			// differs from the old one.
			if (e.ChangedItem.Value != e.OldValue) Changed = true;
		}
		
        private void txtName_Validated(object sender, System.EventArgs e)
		{
			// fgList.Rows.Count > 1 means the list holds at least one row beyond row 0. Only then
			// is the current row's Name cell updated to match the text box.
			if (this.fgList.Rows.Count > 1)
				this.fgList[fgList.Row, "Name"] = this.txtName.Text;
		}
		
        private void cboCategory_ValueChanged(object sender, System.EventArgs e)
		{
			// With a category chosen, subcategories are limited to its children and can be picked
			// or added. Without one, the list is emptied, its value is cleared and both controls
			// are disabled.
			if (cboCategory.Value != DBNull.Value)
			{
				Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + cboCategory.Value.ToString() + "'");
				cboSubCategory.Enabled = true;
				btnSubCategoryNew.Enabled = true;
			}
			else
			{
				cboSubCategory.Items.Clear();
				cboSubCategory.Value = DBNull.Value;
				cboSubCategory.Enabled = false;
				btnSubCategoryNew.Enabled = false;
			}
		}
		private void btnSpellCheck_Click(object sender, System.EventArgs e)
		{
			clsEvolution.CheckSpelling(this);
		}
        private void fgList_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Resizes the Model column after each list refresh so the model numbers fit.
            this.fgList.AutoSizeCol(this.fgList.Cols["Model"].Index);
        }
        private void txtModelNo_Validated(object sender, System.EventArgs e)
        {
            // The list's Model cell is kept in step with the model text box, when the list has a product.
            if (this.fgList.Rows.Count > 1)
                this.fgList[fgList.Row, "Model"] = this.txtModelNo.Text;
        }
        private void chkActive_Click(object sender, System.EventArgs e)
        {
            // Click is used rather than CheckedChanged to mark the record dirty, so setting
            // Checked from code does not by itself flag a change.
            Changed = true;
        }
        private void chkActive_CheckedChanged(object sender, System.EventArgs e)
        {
            // The whole form is enabled or disabled to follow the active state. The checkbox is
            // then re-enabled so the product can be reactivated, and the list is re-enabled when
            // it has rows so navigation still works.
            Evolution.Windows.WindowLayout.EnableDisable(this, chkActive.Checked);
            this.chkActive.Enabled = true;
            if (this.fgList.Rows.Count > 1)
                this.fgList.Enabled = true;
        }
        #region $Refresh Image Gallery
        private void btnImageGalleryEditCaption_Click(object sender, EventArgs e)
        {
            // The dialog opens with the photo's current caption; ConvertEx.ToString turns the
            // queried value into the starting text.
            frmAddImageGalleryCaption captionForm = new frmAddImageGalleryCaption(Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Caption FROM ProductPhotos WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(igPhotos.SelectedItem) + "'", con)));
            if (captionForm.ShowDialog(this) == DialogResult.OK)
            {
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE ProductPhotos SET Caption = '" + Caltanex.SQL.Utils.SQLSafeString(captionForm.Caption) + "' WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(igPhotos.SelectedItem) + "'", con);
                this.dsProducts.ProductPhotos.Clear();
                // Fill reuses the @ProductID parameter set by the last gallery tab load. The table
                // is cleared first so the updated caption is not loaded twice.
                this.daProductPhotos.Fill(this.dsProducts.ProductPhotos);
                igPhotos.RefreshGallery();
            }
            // The dialog is disposed whether or not the caption was changed.
            captionForm.Dispose();
        }
        #endregion
        protected override void fg_AfterEdit(object sender, RowColEventArgs e)
        {
            // The base edit handling runs first, then the edited column is resized to fit its new
            // content.
            base.fg_AfterEdit(sender, e);
            ((C1FlexGrid)sender).AutoSizeCol(e.Col);
        }
        private void btnAddToShipment_Click(object sender, System.EventArgs e)
        {
            // The current tab must validate before the wizard opens. The wizard then receives the
            // product ID, the selected supplier's member Guid and the supplier's cost as a
            // decimal.
            if (!this.ValidateRecord(this.tabs.SelectedTab)) return;
		    frmWizardAddProductToShipment virtualDialog = new frmWizardAddProductToShipment(ID, (Guid)fgSuppliers.Rows.Selected[0]["MemberID"], Caltanex.ConvertEx.ToDecimal(fgSuppliers.Rows.Selected[0]["Cost"]));
		    virtualDialog.ShowDialog(this);
        }
        private void fgInventory_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Edit follows the change-inventory permission. Add to shipment additionally needs a
            // WarehouseID on the first selected row, because
            // btnInventoryAddProductToShipment_Click casts that value to a Guid.
            this.btnInventoryEdit.Enabled = this.fgInventory.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("ProductAllowChangeInventory");
            this.btnInventoryAddProductToShipment.Enabled = this.fgInventory.Rows.Selected.Count > 0 && !Caltanex.Validation.Null(this.fgInventory.Rows.Selected[0]["WarehouseID"]) && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }
        private void fgSuppliers_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // A newly chosen supplier is added to the MemberID map together with the editor's
            // displayed text. The map only held members already linked to the product, so without
            // this the new cell would show no name.
            if (e.Col == this.fgSuppliers.Cols["MemberID"].Index)
            {
                ((Caltanex.SQL.DataTableDictionary)this.fgSuppliers.Cols["MemberID"].DataMap).Add(this.fgSuppliers[e.Row, e.Col], ((fgSearchCombo)this.fgSuppliers.Cols["MemberID"].Editor).Text);
            }
            this.Changed = true;
            // Checks the edited row itself, not the selection, so a supplier chosen by editing
            // immediately allows adding to a shipment when the permission is present.
            this.btnAddToShipment.Enabled = !Caltanex.Validation.Null(this.fgSuppliers[e.Row, "MemberID"]) && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }
        private void btnInventoryAddProductToShipment_Click(object sender, System.EventArgs e)
        {
            if (!this.ValidateRecord(this.tabs.SelectedTab)) return;
            // This wizard is opened with the product ID and the selected inventory row's warehouse
            // Guid; no cost is passed.
            frmWizardAddProductToShipment virtualDialog = new frmWizardAddProductToShipment(ID, (Guid)fgInventory.Rows.Selected[0]["WarehouseID"]);
            virtualDialog.ShowDialog(this);
        }

        private void clbTaxExemptions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // isFilling suppresses the dirty flag while the tax exemption list is being filled
            // from code, so only user checks count as changes.
            if (!isFilling)
                Changed = true;
        }

        private void txtModelNo_Validating(object sender, CancelEventArgs e)
        {
            // Counts other products with the same model number, leaving out this product's own ID.
            // A match only shows a warning; e.Cancel is never set, so the edit still goes through.
            if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Products WHERE Model = " + Caltanex.SQL.Utils.SQLSafeString(txtModelNo.Text, true) + " AND ID <> '" + ID + "'", con)) > 0)
                MessageBox.Show(this, "There is already a product in the database with the same model #. Are you sure you wish to create a duplicate item?");
        }
		#endregion
	}
}
