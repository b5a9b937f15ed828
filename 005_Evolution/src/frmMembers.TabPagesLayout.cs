/*
 * Sets up the purchase-order grid and its buttons, adds the header controls to the form, then
 * closes grid initialization and resumes panel layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Each SetChildIndex call with index 0 brings that control to the front, so tabs, the last
		/// one set, ends up on top.
		/// </summary>
		private void InitializeComponentPart10()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
      // 
      // fgPO
      // 
      this.fgPO.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
      this.fgPO.AllowEditing = false;
      this.fgPO.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
      this.fgPO.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
      this.fgPO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.fgPO.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:142;Name:\"PONo\";Caption:\"PO #\";DataType:System.Int64;}\t3{Width:119;Name:\"ShippingMethod\";Caption:\"Shipping Method\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:91;Name:\"Status\";Caption:\"Status\";AllowEditing:False;DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Width:83;Name:\"StatusDate\";Caption:\"Status Date\";AllowEditing:False;DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:66;Name:\"GrandTotal\";Caption:\"Grand Total\";AllowEditing:False;DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
      this.fgPO.ExtendLastCol = true;
      this.fgPO.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      this.fgPO.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
      this.fgPO.Location = new System.Drawing.Point(0, 0);
      this.fgPO.Name = "fgPO";
      this.fgPO.Rows.Count = 1;
      this.fgPO.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgPO.ScrollTips = true;
      this.fgPO.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgPO.ShowCursor = true;
      this.fgPO.ShowErrors = true;
      this.fgPO.Size = new System.Drawing.Size(595, 323);
      this.fgPO.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgPO.TabIndex = 385;
      this.fgPO.Tree.Column = 2;
      this.fgPO.DoubleClick += new System.EventHandler(this.fgPO_DoubleClick);
      this.fgPO.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPO_AfterSelChange);
      // 
      // btnPONew
      // 
      this.btnPONew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPONew.AutoSize = Caltanex.AutoSizeTypes.Fit;
      this.btnPONew.Location = new System.Drawing.Point(476, 325);
      this.btnPONew.Name = "btnPONew";
      this.btnPONew.Size = new System.Drawing.Size(36, 36);
      this.btnPONew.TabIndex = 382;
      this.btnPONew.Tag = "New32";
      this.balloonTooltip.SetToolTipText(this.btnPONew, "Creates a new Purchase Order for this contact");
      this.balloonTooltip.SetToolTipTitle(this.btnPONew, "New Purchase Order");
      this.btnPONew.Click += new System.EventHandler(this.btnPONew_Click);
      // 
      // btnPOEdit
      // 
      this.btnPOEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPOEdit.AutoSize = Caltanex.AutoSizeTypes.Fit;
      this.btnPOEdit.Enabled = false;
      this.btnPOEdit.Location = new System.Drawing.Point(516, 325);
      this.btnPOEdit.Name = "btnPOEdit";
      this.btnPOEdit.Size = new System.Drawing.Size(36, 36);
      this.btnPOEdit.TabIndex = 384;
      this.btnPOEdit.Tag = "Edit32";
      this.balloonTooltip.SetToolTipText(this.btnPOEdit, "Edits the selected item");
      this.balloonTooltip.SetToolTipTitle(this.btnPOEdit, "Edit");
      this.btnPOEdit.Click += new System.EventHandler(this.btnPOEdit_Click);
      // 
      // btnPODelete
      // 
      this.btnPODelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPODelete.AutoSize = Caltanex.AutoSizeTypes.Fit;
      this.btnPODelete.Enabled = false;
      this.btnPODelete.Location = new System.Drawing.Point(556, 325);
      this.btnPODelete.Name = "btnPODelete";
      this.btnPODelete.Size = new System.Drawing.Size(36, 36);
      this.btnPODelete.TabIndex = 383;
      this.btnPODelete.Tag = "Delete32";
      this.balloonTooltip.SetToolTipText(this.btnPODelete, "Deletes the selected item(s)");
      this.balloonTooltip.SetToolTipTitle(this.btnPODelete, "Delete");
      this.btnPODelete.Click += new System.EventHandler(this.btnPODelete_Click);
      // 
      // frmMembers
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(849, 539);
      this.Controls.Add(this.cboTerritory);
      this.Controls.Add(this.cboCategory);
      this.Controls.Add(this.cboStatus);
      this.Controls.Add(this.txtFileNumber);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.btnMailMerge);
      this.Controls.Add(this.btnMoveCopyWizard);
      this.Controls.Add(this.btnSort);
      this.Controls.Add(this.btnSearch);
      this.Controls.Add(this.btnTerritoryNew);
      this.Controls.Add(this.btnCategoryNew);
      this.Controls.Add(this.btnName);
      this.Controls.Add(this.txtFind);
      this.Controls.Add(this.btnStatusNew);
      this.Controls.Add(this.lblMemberType);
      this.Controls.Add(this.chkIndividual);
      this.Controls.Add(this.cboOwner);
      this.Controls.Add(this.cboDivision);
      this.Controls.Add(this.cboContactMethod);
      this.Controls.Add(this.cboBDCRep);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmMembers";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "Members";
      this.Controls.SetChildIndex(this.cboBDCRep, 0);
      this.Controls.SetChildIndex(this.cboContactMethod, 0);
      this.Controls.SetChildIndex(this.cboDivision, 0);
      this.Controls.SetChildIndex(this.cboOwner, 0);
      this.Controls.SetChildIndex(this.chkIndividual, 0);
      this.Controls.SetChildIndex(this.lblMemberType, 0);
      this.Controls.SetChildIndex(this.btnStatusNew, 0);
      this.Controls.SetChildIndex(this.txtFind, 0);
      this.Controls.SetChildIndex(this.btnName, 0);
      this.Controls.SetChildIndex(this.btnCategoryNew, 0);
      this.Controls.SetChildIndex(this.btnTerritoryNew, 0);
      this.Controls.SetChildIndex(this.btnSearch, 0);
      this.Controls.SetChildIndex(this.btnSort, 0);
      this.Controls.SetChildIndex(this.btnMoveCopyWizard, 0);
      this.Controls.SetChildIndex(this.btnMailMerge, 0);
      this.Controls.SetChildIndex(this.txtName, 0);
      this.Controls.SetChildIndex(this.txtFileNumber, 0);
      this.Controls.SetChildIndex(this.cboStatus, 0);
      this.Controls.SetChildIndex(this.cboCategory, 0);
      this.Controls.SetChildIndex(this.cboTerritory, 0);
      this.Controls.SetChildIndex(this.fgList, 0);
      this.Controls.SetChildIndex(this.btnNew, 0);
      this.Controls.SetChildIndex(this.btnDelete, 0);
      this.Controls.SetChildIndex(this.btnPrint, 0);
      this.Controls.SetChildIndex(this.tabs, 0);
      ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
      this.tabs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dsMembers)).EndInit();
      this.pnlContact.ResumeLayout(false);
      this.pnlCompany.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgTaxNumbers)).EndInit();
      this.pnlLead.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgProducts)).EndInit();
      this.pnlAccount.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgAssignedStaff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgTaxExemptions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgBillingSchedules)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgCreditCards)).EndInit();
      this.pnlSales.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgSalesAnalysis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgSalesHistory)).EndInit();
      this.pnlCustom.ResumeLayout(false);
      this.pnlPersonnel.ResumeLayout(false);
      this.pnlPersonal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgPersonnel)).EndInit();
      this.pnlProductLines.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgCompetitors)).EndInit();
      this.pnlProjects.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).EndInit();
      this.pnlTasks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgTasks)).EndInit();
      this.pnlSupport.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgSupport)).EndInit();
      this.pnlEmail.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgEmail)).EndInit();
      this.pnlAppointments.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).EndInit();
      this.pnlQuotes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgQuotes)).EndInit();
      this.pnlOrders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgOrders)).EndInit();
      this.pnlAR.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgLedger)).EndInit();
      this.pnlAP.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgAP)).EndInit();
      this.pnlDocuments.ResumeLayout(false);
      this.pnlNotes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgNotes)).EndInit();
      this.pnlRFQs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgRFQ)).EndInit();
      this.pnlWorkOrders.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgWorkOrders)).EndInit();
      this.pnlProductsOwned.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgProductsOwned)).EndInit();
      this.pnlPO.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fgPO)).EndInit();
      this.ResumeLayout(false);

		}
	}
}
