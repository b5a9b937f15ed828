using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Mail;
using System.Net.Mime;
using System.Collections. Generic;


using Caltanex;


namespace Evolution
{
	public partial class frmMain
	{
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            // 
            // btnBDCRepSelectAll
            // 
            this.btnBDCRepSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBDCRepSelectAll.Location = new System.Drawing.Point(158, 88);
            this.btnBDCRepSelectAll.Name = "btnBDCRepSelectAll";
            this.btnBDCRepSelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnBDCRepSelectAll.TabIndex = 23;
            this.btnBDCRepSelectAll.Text = "Select All";
            this.btnBDCRepSelectAll.Click += new System.EventHandler(this.btnBDCRepSelectAll_Click);
            // 
            // clbBDCRep
            // 
            this.clbBDCRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbBDCRep.CheckOnClick = true;
            this.clbBDCRep.IntegralHeight = false;
            this.clbBDCRep.Location = new System.Drawing.Point(5, 21);
            this.clbBDCRep.Name = "clbBDCRep";
            this.clbBDCRep.Size = new System.Drawing.Size(235, 66);
            this.clbBDCRep.TabIndex = 21;
            this.clbBDCRep.Tag = "true";
            // 
            // btnBDCRepClear
            // 
            this.btnBDCRepClear.Location = new System.Drawing.Point(5, 88);
            this.btnBDCRepClear.Name = "btnBDCRepClear";
            this.btnBDCRepClear.Size = new System.Drawing.Size(82, 20);
            this.btnBDCRepClear.TabIndex = 22;
            this.btnBDCRepClear.Text = "Clear All";
            this.btnBDCRepClear.Click += new System.EventHandler(this.btnBDCRepClear_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(2, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 16);
            this.label12.TabIndex = 253;
            this.label12.Text = "BDC Representative";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboActivated
            // 
            this.cboActivated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboActivated.Caption = "Created";
            this.cboActivated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboActivated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboActivated.Items.AddRange(new Caltanex.ComboItem[] {
			((Caltanex.ComboItem)(resources.GetObject("resource14"))),
			((Caltanex.ComboItem)(resources.GetObject("resource15"))),
			((Caltanex.ComboItem)(resources.GetObject("resource16")))});
            this.cboActivated.Location = new System.Drawing.Point(68, 755);
            this.cboActivated.Name = "cboActivated";
            this.cboActivated.NullValue = null;
            this.cboActivated.SelectedItem = null;
            this.cboActivated.Size = new System.Drawing.Size(34, 24);
            this.cboActivated.TabIndex = 295;
            this.cboActivated.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // cboInactivated
            // 
            this.cboInactivated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboInactivated.Caption = "Inactivated";
            this.cboInactivated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboInactivated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInactivated.Items.AddRange(new Caltanex.ComboItem[] {
			((Caltanex.ComboItem)(resources.GetObject("resource17"))),
			((Caltanex.ComboItem)(resources.GetObject("resource18"))),
			((Caltanex.ComboItem)(resources.GetObject("resource19")))});
            this.cboInactivated.Location = new System.Drawing.Point(68, 783);
            this.cboInactivated.Name = "cboInactivated";
            this.cboInactivated.NullValue = null;
            this.cboInactivated.SelectedItem = null;
            this.cboInactivated.Size = new System.Drawing.Size(34, 24);
            this.cboInactivated.TabIndex = 295;
            this.cboInactivated.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // dtInactivated
            // 
            this.dtInactivated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtInactivated.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInactivated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtInactivated.Date = new System.DateTime(0);
            this.dtInactivated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInactivated.FormatString = "MMM/d/yy";
            this.dtInactivated.Location = new System.Drawing.Point(113, 783);
            this.dtInactivated.Name = "dtInactivated";
            this.dtInactivated.Size = new System.Drawing.Size(91, 24);
            this.dtInactivated.TabIndex = 298;
            // 
            // pnlLead
            // 
            this.pnlLead.AutoScroll = true;
            this.pnlLead.Controls.Add(this.btnProductsOwnedDelete);
            this.pnlLead.Controls.Add(this.btnProductsOwnedNew);
            this.pnlLead.Controls.Add(this.fgProductsOwned);
            this.pnlLead.Controls.Add(this.cboReferredTo);
            this.pnlLead.Controls.Add(this.cboRating);
            this.pnlLead.Controls.Add(this.txtContactSourceDetails);
            this.pnlLead.Controls.Add(this.txtContactLeadDetails);
            this.pnlLead.Controls.Add(this.label18);
            this.pnlLead.Controls.Add(this.btnEnquiryMethodSelectAll);
            this.pnlLead.Controls.Add(this.label16);
            this.pnlLead.Controls.Add(this.chkContactReadyToBeProcessed);
            this.pnlLead.Controls.Add(this.label20);
            this.pnlLead.Controls.Add(this.btnSourcesClearAll);
            this.pnlLead.Controls.Add(this.clbSources);
            this.pnlLead.Controls.Add(this.label19);
            this.pnlLead.Controls.Add(this.btnSourcesSelectAll);
            this.pnlLead.Controls.Add(this.btnEnquiryMethodClearAll);
            this.pnlLead.Controls.Add(this.clbEnquiryMethods);
            this.pnlLead.Controls.Add(this.btnProbabilityClear);
            this.pnlLead.Controls.Add(this.clbProbability);
            this.pnlLead.Controls.Add(this.label24);
            this.pnlLead.Controls.Add(this.btnProbabilitySelectAll);
            this.pnlLead.Controls.Add(this.label25);
            this.pnlLead.Location = new System.Drawing.Point(2, 20);
            this.pnlLead.Name = "pnlLead";
            this.pnlLead.Size = new System.Drawing.Size(243, 878);
            this.pnlLead.TabIndex = 3;
            this.pnlLead.Text = "Lead/Sales";
            this.pnlLead.ThemeAware = true;
            // 
            // btnProductsOwnedDelete
            // 
            this.btnProductsOwnedDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProductsOwnedDelete.Location = new System.Drawing.Point(216, 768);
            this.btnProductsOwnedDelete.Name = "btnProductsOwnedDelete";
            this.btnProductsOwnedDelete.Size = new System.Drawing.Size(24, 24);
            this.btnProductsOwnedDelete.TabIndex = 299;
            this.btnProductsOwnedDelete.Tag = "Delete24";
            this.btnProductsOwnedDelete.Click += new System.EventHandler(this.btnProductsOwnedDelete_Click);
            // 
            // btnProductsOwnedNew
            // 
            this.btnProductsOwnedNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProductsOwnedNew.Location = new System.Drawing.Point(186, 768);
            this.btnProductsOwnedNew.Name = "btnProductsOwnedNew";
            this.btnProductsOwnedNew.Size = new System.Drawing.Size(24, 24);
            this.btnProductsOwnedNew.TabIndex = 298;
            this.btnProductsOwnedNew.Tag = "New24";
            this.btnProductsOwnedNew.Click += new System.EventHandler(this.btnProductsOwnedNew_Click);
            // 
            // fgProductsOwned
            // 
            this.fgProductsOwned.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProductsOwned.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProductsOwned.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgProductsOwned.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fgProductsOwned.AutoClipboard = true;
            this.fgProductsOwned.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgProductsOwned.ColumnInfo = "1,0,0,0,0,85,Columns:0{Name:\"Product\";Caption:\"Product\";}\t";
            this.fgProductsOwned.ExtendLastCol = true;
            this.fgProductsOwned.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgProductsOwned.Location = new System.Drawing.Point(3, 593);
            this.fgProductsOwned.Name = "fgProductsOwned";
            this.fgProductsOwned.Rows.Count = 1;
            this.fgProductsOwned.Rows.DefaultSize = 17;
            this.fgProductsOwned.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgProductsOwned.Size = new System.Drawing.Size(237, 175);
            this.fgProductsOwned.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgProductsOwned.TabIndex = 297;
            this.fgProductsOwned.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgProductsOwned_AfterEdit);
            this.fgProductsOwned.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProductsOwned_AfterSelChange);
            // 
            // cboReferredTo
            // 
            this.cboReferredTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboReferredTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboReferredTo.Caption = "Ref. To";
            this.cboReferredTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboReferredTo.DropDownControl = null;
            this.cboReferredTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReferredTo.Location = new System.Drawing.Point(46, 398);
            this.cboReferredTo.Name = "cboReferredTo";
            this.cboReferredTo.Size = new System.Drawing.Size(194, 24);
            this.cboReferredTo.TabIndex = 45;
            // 
            // cboRating
            // 
            this.cboRating.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboRating.Caption = "Rating";
            this.cboRating.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboRating.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRating.Items.AddRange(new Caltanex.ComboItem[] {
			((Caltanex.ComboItem)(resources.GetObject("resource20"))),
			((Caltanex.ComboItem)(resources.GetObject("resource21"))),
			((Caltanex.ComboItem)(resources.GetObject("resource22"))),
			((Caltanex.ComboItem)(resources.GetObject("resource23"))),
			((Caltanex.ComboItem)(resources.GetObject("resource24")))});
            this.cboRating.Location = new System.Drawing.Point(42, 347);
            this.cboRating.Name = "cboRating";
            this.cboRating.NullValue = null;
            this.cboRating.SelectedItem = null;
            this.cboRating.Size = new System.Drawing.Size(118, 24);
            this.cboRating.TabIndex = 43;
            this.cboRating.ValueDataType = Caltanex.ValueDataTypes.Integer;
            // 
            // txtContactSourceDetails
            // 
            this.txtContactSourceDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContactSourceDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactSourceDetails.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactSourceDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactSourceDetails.Location = new System.Drawing.Point(1, 317);
            this.txtContactSourceDetails.MaxLength = 100;
            this.txtContactSourceDetails.Name = "txtContactSourceDetails";
            this.txtContactSourceDetails.Size = new System.Drawing.Size(239, 24);
            this.txtContactSourceDetails.TabIndex = 42;
            this.txtContactSourceDetails.Text = "";
            // 
            // txtContactLeadDetails
            // 
            this.txtContactLeadDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContactLeadDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactLeadDetails.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactLeadDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactLeadDetails.Location = new System.Drawing.Point(1, 269);
            this.txtContactLeadDetails.MaxLength = 255;
            this.txtContactLeadDetails.Name = "txtContactLeadDetails";
            this.txtContactLeadDetails.Size = new System.Drawing.Size(239, 24);
            this.txtContactLeadDetails.TabIndex = 41;
            this.txtContactLeadDetails.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 2);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 16);
            this.label18.TabIndex = 264;
            this.label18.Text = "Enquiry Method";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEnquiryMethodSelectAll
            // 
            this.btnEnquiryMethodSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnquiryMethodSelectAll.Location = new System.Drawing.Point(158, 98);
            this.btnEnquiryMethodSelectAll.Name = "btnEnquiryMethodSelectAll";
            this.btnEnquiryMethodSelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnEnquiryMethodSelectAll.TabIndex = 37;
            this.btnEnquiryMethodSelectAll.Text = "Select All";
            this.btnEnquiryMethodSelectAll.Click += new System.EventHandler(this.btnEnquiryMethodSelectAll_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(2, 253);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 17);
            this.label16.TabIndex = 209;
            this.label16.Text = "Lead Details";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkContactReadyToBeProcessed
            // 
            this.chkContactReadyToBeProcessed.BackColor = System.Drawing.Color.Transparent;
            this.chkContactReadyToBeProcessed.Checked = true;
            this.chkContactReadyToBeProcessed.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkContactReadyToBeProcessed.Location = new System.Drawing.Point(8, 375);
            this.chkContactReadyToBeProcessed.Name = "chkContactReadyToBeProcessed";
            this.chkContactReadyToBeProcessed.Size = new System.Drawing.Size(159, 19);
            this.chkContactReadyToBeProcessed.TabIndex = 44;
            this.chkContactReadyToBeProcessed.Text = "Ready to be Processed";
            this.chkContactReadyToBeProcessed.ThreeState = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(2, 298);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 17);
            this.label20.TabIndex = 296;
            this.label20.Text = "Source Details";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSourcesClearAll
            // 
            this.btnSourcesClearAll.Location = new System.Drawing.Point(3, 224);
            this.btnSourcesClearAll.Name = "btnSourcesClearAll";
            this.btnSourcesClearAll.Size = new System.Drawing.Size(82, 20);
            this.btnSourcesClearAll.TabIndex = 39;
            this.btnSourcesClearAll.Text = "Clear All";
            this.btnSourcesClearAll.Click += new System.EventHandler(this.btnSourcesClearAll_Click);
            // 
            // clbSources
            // 
            this.clbSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbSources.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbSources.CheckOnClick = true;
            this.clbSources.IntegralHeight = false;
            this.clbSources.Location = new System.Drawing.Point(3, 146);
            this.clbSources.Name = "clbSources";
            this.clbSources.Size = new System.Drawing.Size(237, 77);
            this.clbSources.TabIndex = 38;
            this.clbSources.Tag = "true";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 129);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(71, 16);
            this.label19.TabIndex = 268;
            this.label19.Text = "Lead Source";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSourcesSelectAll
            // 
            this.btnSourcesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSourcesSelectAll.Location = new System.Drawing.Point(158, 224);
            this.btnSourcesSelectAll.Name = "btnSourcesSelectAll";
            this.btnSourcesSelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnSourcesSelectAll.TabIndex = 40;
            this.btnSourcesSelectAll.Text = "Select All";
            this.btnSourcesSelectAll.Click += new System.EventHandler(this.btnSourcesSelectAll_Click);
            // 
            // btnEnquiryMethodClearAll
            // 
            this.btnEnquiryMethodClearAll.Location = new System.Drawing.Point(3, 98);
            this.btnEnquiryMethodClearAll.Name = "btnEnquiryMethodClearAll";
            this.btnEnquiryMethodClearAll.Size = new System.Drawing.Size(82, 20);
            this.btnEnquiryMethodClearAll.TabIndex = 36;
            this.btnEnquiryMethodClearAll.Text = "Clear All";
            this.btnEnquiryMethodClearAll.Click += new System.EventHandler(this.btnEnquiryMethodClearAll_Click);
            // 
            // clbEnquiryMethods
            // 
            this.clbEnquiryMethods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbEnquiryMethods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbEnquiryMethods.CheckOnClick = true;
            this.clbEnquiryMethods.IntegralHeight = false;
            this.clbEnquiryMethods.Location = new System.Drawing.Point(3, 19);
            this.clbEnquiryMethods.Name = "clbEnquiryMethods";
            this.clbEnquiryMethods.Size = new System.Drawing.Size(237, 77);
            this.clbEnquiryMethods.TabIndex = 35;
            this.clbEnquiryMethods.Tag = "true";
            // 
            // btnProbabilityClear
            // 
            this.btnProbabilityClear.Location = new System.Drawing.Point(3, 536);
            this.btnProbabilityClear.Name = "btnProbabilityClear";
            this.btnProbabilityClear.Size = new System.Drawing.Size(82, 20);
            this.btnProbabilityClear.TabIndex = 39;
            this.btnProbabilityClear.Text = "Clear All";
            this.btnProbabilityClear.Click += new System.EventHandler(this.btnProbabilityClear_Click);
            // 
            // clbProbability
            // 
            this.clbProbability.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbProbability.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbProbability.CheckOnClick = true;
            this.clbProbability.IntegralHeight = false;
            this.clbProbability.Location = new System.Drawing.Point(3, 459);
            this.clbProbability.Name = "clbProbability";
            this.clbProbability.Size = new System.Drawing.Size(237, 77);
            this.clbProbability.TabIndex = 38;
            this.clbProbability.Tag = "true";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(3, 441);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 16);
            this.label24.TabIndex = 268;
            this.label24.Text = "Probabilty";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnProbabilitySelectAll
            // 
            this.btnProbabilitySelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProbabilitySelectAll.Location = new System.Drawing.Point(158, 536);
            this.btnProbabilitySelectAll.Name = "btnProbabilitySelectAll";
            this.btnProbabilitySelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnProbabilitySelectAll.TabIndex = 40;
            this.btnProbabilitySelectAll.Text = "Select All";
            this.btnProbabilitySelectAll.Click += new System.EventHandler(this.btnProbabilitySelectAll_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(5, 574);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 16);
            this.label25.TabIndex = 268;
            this.label25.Text = "Products Owned";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.pbContactCustom);
            this.pnlData.Location = new System.Drawing.Point(2, 20);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(243, 878);
            this.pnlData.TabIndex = 4;
            this.pnlData.Text = "Custom";
            this.pnlData.ThemeAware = true;
            // 
            // pbContactCustom
            // 
            this.pbContactCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbContactCustom.Location = new System.Drawing.Point(0, 0);
            this.pbContactCustom.Name = "pbContactCustom";
            this.pbContactCustom.PropertyCategoryNameField = "CategoryName";
            this.pbContactCustom.PropertyDataTypeField = "DataType";
            this.pbContactCustom.PropertyDescriptionField = "Description";
            this.pbContactCustom.PropertyDisplayField = "Name";
            this.pbContactCustom.PropertyEnumDisplayField = "Value";
            this.pbContactCustom.PropertyEnumLinkField = "CustomDataID";
            this.pbContactCustom.PropertyEnumsTable = this.dsAdvancedSearch.CustomDataValues;
            this.pbContactCustom.PropertyIDField = "ID";
            this.pbContactCustom.PropertyListTable = this.dsAdvancedSearch.CustomData;
            this.pbContactCustom.Size = new System.Drawing.Size(243, 878);
            this.pbContactCustom.TabIndex = 45;
            this.pbContactCustom.ValueField = "Value";
            this.pbContactCustom.ValueIDField = "ID";
            this.pbContactCustom.ValueReferenceField = "CustomDataID";
            this.pbContactCustom.ValuesTable = this.CustomDataSearch;
            // 
            // dsAdvancedSearch
            // 
            this.dsAdvancedSearch.DataSetName = "dsAdvancedSearch";
            this.dsAdvancedSearch.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // CustomDataSearch
            // 
            this.CustomDataSearch.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn1,
			this.dataColumn2,
			this.dataColumn3});
            this.CustomDataSearch.Constraints.AddRange(new System.Data.Constraint[] {
			new System.Data.UniqueConstraint("Constraint1", new string[] {
							"ID"}, true)});
            this.CustomDataSearch.PrimaryKey = new System.Data.DataColumn[] {
			this.dataColumn3};
            this.CustomDataSearch.TableName = "CustomDataSearch";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "CustomDataID";
            this.dataColumn1.DataType = typeof(System.Guid);
            // 
            // dataColumn2
            // 
            this.dataColumn2.AllowDBNull = false;
            this.dataColumn2.ColumnName = "Value";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.AutoIncrement = true;
            this.dataColumn3.ColumnName = "ID";
            this.dataColumn3.DataType = typeof(int);
            // 
            // pnlPersonnel
            // 
            this.pnlPersonnel.AutoScroll = true;
            this.pnlPersonnel.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPersonnel.Controls.Add(this.cboPOLProduct);
            this.pnlPersonnel.Controls.Add(this.txtPOLSerial);
            this.pnlPersonnel.Controls.Add(this.btnRolesClearAll);
            this.pnlPersonnel.Controls.Add(this.clbRoles);
            this.pnlPersonnel.Controls.Add(this.btnRolesSelectAll);
            this.pnlPersonnel.Controls.Add(this.label3);
            this.pnlPersonnel.Controls.Add(this.txtStaffPhone);
            this.pnlPersonnel.Controls.Add(this.btnCommunicationTypesClearAll);
            this.pnlPersonnel.Controls.Add(this.clbCommunicationTypes);
            this.pnlPersonnel.Controls.Add(this.btnCommunicationTypesSelectAll);
            this.pnlPersonnel.Controls.Add(this.label46);
            this.pnlPersonnel.Controls.Add(this.optPersonnelCompany);
            this.pnlPersonnel.Controls.Add(this.txtStaffEmail);
            this.pnlPersonnel.Controls.Add(this.txtStaffCountry);
            this.pnlPersonnel.Controls.Add(this.txtStaffState);
            this.pnlPersonnel.Controls.Add(this.txtStaffZip);
            this.pnlPersonnel.Controls.Add(this.txtStaffCity);
            this.pnlPersonnel.Controls.Add(this.txtStaffStreet);
            this.pnlPersonnel.Controls.Add(this.txtStaffName);
            this.pnlPersonnel.Controls.Add(this.btnWebAccessTypesClearAll);
            this.pnlPersonnel.Controls.Add(this.clbWebAccessTypes);
            this.pnlPersonnel.Controls.Add(this.btnWebAccessTypesSelectAll);
            this.pnlPersonnel.Controls.Add(this.label43);
            this.pnlPersonnel.Controls.Add(this.chkHasWebLogin);
            this.pnlPersonnel.Controls.Add(this.label22);
            this.pnlPersonnel.Controls.Add(this.chkPrimaryContact);
            this.pnlPersonnel.Controls.Add(this.optPersonnelOnly);
            this.pnlPersonnel.Controls.Add(this.chkKeyPersonnel);
            this.pnlPersonnel.Controls.Add(this.label15);
            this.pnlPersonnel.Location = new System.Drawing.Point(2, 20);
            this.pnlPersonnel.Name = "pnlPersonnel";
            this.pnlPersonnel.Size = new System.Drawing.Size(243, 878);
            this.pnlPersonnel.TabIndex = 5;
            this.pnlPersonnel.Text = "Personnel";
            this.pnlPersonnel.ThemeAware = true;
            // 
            // cboPOLProduct
            // 
            this.cboPOLProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPOLProduct.Caption = "Product";
            this.cboPOLProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboPOLProduct.DropDownControl = null;
            this.cboPOLProduct.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPOLProduct.Location = new System.Drawing.Point(56, 662);
            this.cboPOLProduct.Name = "cboPOLProduct";
            this.cboPOLProduct.Size = new System.Drawing.Size(184, 24);
            this.cboPOLProduct.TabIndex = 618;
            this.tooltip.SetToolTipText(this.cboPOLProduct, "The Product that you\'re looking for");
            this.tooltip.SetToolTipTitle(this.cboPOLProduct, "Product");
            // 
            // txtPOLSerial
            // 
            this.txtPOLSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPOLSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPOLSerial.Caption = "Serial #";
            this.txtPOLSerial.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOLSerial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPOLSerial.Location = new System.Drawing.Point(56, 688);
            this.txtPOLSerial.MaxLength = 50;
            this.txtPOLSerial.Name = "txtPOLSerial";
            this.txtPOLSerial.Size = new System.Drawing.Size(184, 24);
            this.txtPOLSerial.TabIndex = 617;
            this.txtPOLSerial.Text = "";
            this.tooltip.SetToolTipText(this.txtPOLSerial, "The Serial # of the product on loan that you are looking for.");
            this.tooltip.SetToolTipTitle(this.txtPOLSerial, "Serial #");
            // 
            // btnRolesClearAll
            // 
            this.btnRolesClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnRolesClearAll.Location = new System.Drawing.Point(2, 591);
            this.btnRolesClearAll.Name = "btnRolesClearAll";
            this.btnRolesClearAll.Size = new System.Drawing.Size(82, 20);
            this.btnRolesClearAll.TabIndex = 615;
            this.btnRolesClearAll.Text = "Clear All";
            this.btnRolesClearAll.Click += new System.EventHandler(this.btnRolesClearAll_Click);
            // 
            // clbRoles
            // 
            this.clbRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbRoles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbRoles.CheckOnClick = true;
            this.clbRoles.IntegralHeight = false;
            this.clbRoles.Location = new System.Drawing.Point(2, 527);
            this.clbRoles.Name = "clbRoles";
            this.clbRoles.Size = new System.Drawing.Size(237, 59);
            this.clbRoles.TabIndex = 614;
            this.clbRoles.Tag = "true";
            // 
            // btnRolesSelectAll
            // 
            this.btnRolesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRolesSelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnRolesSelectAll.Location = new System.Drawing.Point(157, 591);
            this.btnRolesSelectAll.Name = "btnRolesSelectAll";
            this.btnRolesSelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnRolesSelectAll.TabIndex = 616;
            this.btnRolesSelectAll.Text = "Select All";
            this.btnRolesSelectAll.Click += new System.EventHandler(this.btnRolesSelectAll_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 511);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 16);
            this.label3.TabIndex = 613;
            this.label3.Text = "Roles";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStaffPhone
            // 
            this.txtStaffPhone.AcceptsTab = true;
            this.txtStaffPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffPhone.Caption = "Phone#";
            this.txtStaffPhone.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffPhone.Location = new System.Drawing.Point(60, 190);
            this.txtStaffPhone.Name = "txtStaffPhone";
            this.txtStaffPhone.Size = new System.Drawing.Size(180, 24);
            this.txtStaffPhone.TabIndex = 54;
            this.txtStaffPhone.Text = "";
            this.tooltip.SetToolTipText(this.txtStaffPhone, "You can enter some or all of a phone number in this field.\\r\\n Make sure that you format it in +999 (999) 999-9999 format (as many digits in every area as required).  Again the % acts as a wild card so that you can search on parts of a number.");
            this.tooltip.SetToolTipTitle(this.txtStaffPhone, "Search By Phone Number");
            this.txtStaffPhone.ValidationString = "( )-0123456789";
            this.txtStaffPhone.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
            this.txtStaffPhone.WordWrap = false;
            // 
            // btnCommunicationTypesClearAll
            // 
            this.btnCommunicationTypesClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommunicationTypesClearAll.Location = new System.Drawing.Point(2, 481);
            this.btnCommunicationTypesClearAll.Name = "btnCommunicationTypesClearAll";
            this.btnCommunicationTypesClearAll.Size = new System.Drawing.Size(82, 20);
            this.btnCommunicationTypesClearAll.TabIndex = 611;
            this.btnCommunicationTypesClearAll.Text = "Clear All";
            this.btnCommunicationTypesClearAll.Click += new System.EventHandler(this.btnCommunicationTypesClearAll_Click);
            // 
            // clbCommunicationTypes
            // 
            this.clbCommunicationTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbCommunicationTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbCommunicationTypes.CheckOnClick = true;
            this.clbCommunicationTypes.IntegralHeight = false;
            this.clbCommunicationTypes.Location = new System.Drawing.Point(2, 419);
            this.clbCommunicationTypes.Name = "clbCommunicationTypes";
            this.clbCommunicationTypes.Size = new System.Drawing.Size(237, 59);
            this.clbCommunicationTypes.TabIndex = 610;
            this.clbCommunicationTypes.Tag = "true";
            // 
            // btnCommunicationTypesSelectAll
            // 
            this.btnCommunicationTypesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommunicationTypesSelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommunicationTypesSelectAll.Location = new System.Drawing.Point(157, 481);
            this.btnCommunicationTypesSelectAll.Name = "btnCommunicationTypesSelectAll";
            this.btnCommunicationTypesSelectAll.Size = new System.Drawing.Size(82, 20);
            this.btnCommunicationTypesSelectAll.TabIndex = 612;
            this.btnCommunicationTypesSelectAll.Text = "Select All";
            this.btnCommunicationTypesSelectAll.Click += new System.EventHandler(this.btnCommunicationTypesSelectAll_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label46.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(0, 401);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 16);
            this.label46.TabIndex = 609;
            this.label46.Text = "Communications";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // optPersonnelCompany
            // 
            this.optPersonnelCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.optPersonnelCompany.BackColor = System.Drawing.Color.Transparent;
            this.optPersonnelCompany.Checked = true;
            this.optPersonnelCompany.Location = new System.Drawing.Point(10, 18);
            this.optPersonnelCompany.Name = "optPersonnelCompany";
            this.optPersonnelCompany.Size = new System.Drawing.Size(228, 25);
            this.optPersonnelCompany.TabIndex = 608;
            this.optPersonnelCompany.TabStop = true;
            this.optPersonnelCompany.Text = "Find Companies with Personnel matching criteria";
            // 
            // txtStaffEmail
            // 
            this.txtStaffEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffEmail.Caption = "Email";
            this.txtStaffEmail.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffEmail.Location = new System.Drawing.Point(60, 215);
            this.txtStaffEmail.MaxLength = 255;
            this.txtStaffEmail.Name = "txtStaffEmail";
            this.txtStaffEmail.Size = new System.Drawing.Size(180, 24);
            this.txtStaffEmail.TabIndex = 55;
            this.txtStaffEmail.Text = "";
            // 
            // txtStaffCountry
            // 
            this.txtStaffCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffCountry.Caption = "Country";
            this.txtStaffCountry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStaffCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffCountry.Location = new System.Drawing.Point(182, 140);
            this.txtStaffCountry.MaxLength = 2;
            this.txtStaffCountry.Name = "txtStaffCountry";
            this.txtStaffCountry.Size = new System.Drawing.Size(58, 24);
            this.txtStaffCountry.TabIndex = 52;
            this.txtStaffCountry.Text = "";
            // 
            // txtStaffState
            // 
            this.txtStaffState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffState.Caption = "Prov/State";
            this.txtStaffState.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStaffState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffState.Location = new System.Drawing.Point(60, 140);
            this.txtStaffState.MaxLength = 2;
            this.txtStaffState.Name = "txtStaffState";
            this.txtStaffState.Size = new System.Drawing.Size(41, 24);
            this.txtStaffState.TabIndex = 51;
            this.txtStaffState.Text = "";
            // 
            // txtStaffZip
            // 
            this.txtStaffZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffZip.Caption = "Postal/Zip";
            this.txtStaffZip.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStaffZip.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffZip.Location = new System.Drawing.Point(60, 165);
            this.txtStaffZip.MaxLength = 12;
            this.txtStaffZip.Name = "txtStaffZip";
            this.txtStaffZip.Size = new System.Drawing.Size(87, 24);
            this.txtStaffZip.TabIndex = 53;
            this.txtStaffZip.Text = "";
            // 
            // txtStaffCity
            // 
            this.txtStaffCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffCity.Caption = "City";
            this.txtStaffCity.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffCity.Location = new System.Drawing.Point(60, 115);
            this.txtStaffCity.MaxLength = 70;
            this.txtStaffCity.Name = "txtStaffCity";
            this.txtStaffCity.Size = new System.Drawing.Size(180, 24);
            this.txtStaffCity.TabIndex = 50;
            this.txtStaffCity.Text = "";
            // 
            // txtStaffStreet
            // 
            this.txtStaffStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffStreet.Caption = "Street";
            this.txtStaffStreet.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffStreet.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffStreet.Location = new System.Drawing.Point(60, 90);
            this.txtStaffStreet.MaxLength = 80;
            this.txtStaffStreet.Name = "txtStaffStreet";
            this.txtStaffStreet.Size = new System.Drawing.Size(180, 24);
            this.txtStaffStreet.TabIndex = 49;
            this.txtStaffStreet.Text = "";
            // 
            // txtStaffName
            // 
            this.txtStaffName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStaffName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStaffName.Caption = "Name";
            this.txtStaffName.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStaffName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStaffName.Location = new System.Drawing.Point(60, 64);
            this.txtStaffName.MaxLength = 255;
            this.txtStaffName.Name = "txtStaffName";
            this.txtStaffName.Size = new System.Drawing.Size(180, 24);
            this.txtStaffName.TabIndex = 48;
            this.txtStaffName.Text = "";
            this.tooltip.SetToolTipText(this.txtStaffName, "To Search by name, enter the name in this box. r\\nIf you wish to search by first n" +
        "ame enter it like this %, <FirstName> where <FirstName> is replaced by the name " +
        "(or part of it) that you wish to search on. \\r\\n The % symbol is a wild card so you" +
        " can use it to find partial matches in any position.");
            this.tooltip.SetToolTipTitle(this.txtStaffName, "Search By Name");
            // 
            // btnWebAccessTypesClearAll
            // 
            this.btnWebAccessTypesClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnWebAccessTypesClearAll.Location = new System.Drawing.Point(2, 373);
            this.btnWebAccessTypesClearAll.Name = "btnWebAccessTypesClearAll";
            this.btnWebAccessTypesClearAll.Size = new System.Drawing.Size(82, 20);
            this.btnWebAccessTypesClearAll.TabIndex = 61;
            this.btnWebAccessTypesClearAll.Text = "Clear All";
            this.btnWebAccessTypesClearAll.Click += new System.EventHandler(this.btnWebAccessTypesClearAll_Click);
            // 
            // clbWebAccessTypes
            // 
            this.clbWebAccessTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbWebAccessTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbWebAccessTypes.CheckOnClick = true;
            this.clbWebAccessTypes.IntegralHeight = false;
            this.clbWebAccessTypes.Location = new System.Drawing.Point(2, 311);
            this.clbWebAccessTypes.Name = "clbWebAccessTypes";
            this.clbWebAccessTypes.Size = new System.Drawing.Size(237, 59);
            this.clbWebAccessTypes.TabIndex = 60;
            this.clbWebAccessTypes.Tag = "true";
            // 
            // btnWebAccessTypesSelectAll
            // 
            this.btnWebAccessTypesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        }
	}
}
