/*
 * Configures the member form's credit, shipping, price-list, tax, card, billing and sales
 * controls, binding grids to dsMembers tables and combos to member fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Net.Mail;
using System.Resources;
using Caltanex;
using C1.Win.C1FlexGrid;
using SystemObject = System.Object;
using SystemString = System.String;
using Evolution.Windows;

namespace Evolution
{
    public partial class frmMembers : frmDefaultForm
    {
        /// <summary>
        /// Each lookup combo reads its NullValue from this form's resources.
        /// </summary>
        private void InitializeComponentPart5() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
            // 
            // fgAssignedStaff
            // 
            this.fgAssignedStaff.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
                    "r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
                    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
                    "}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                    "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                    "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgAssignedStaff.TabIndex = 23;
            this.fgAssignedStaff.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAssignedStaff_AfterSelChange);
            // 
            // btnAssignedStaffNew
            // 
            this.btnAssignedStaffNew.Location = new System.Drawing.Point(514, 708);
            this.btnAssignedStaffNew.Name = "btnAssignedStaffNew";
            this.btnAssignedStaffNew.Size = new System.Drawing.Size(28, 28);
            this.btnAssignedStaffNew.TabIndex = 24;
            this.btnAssignedStaffNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnAssignedStaffNew, "Adds a new Assigned Staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnAssignedStaffNew, "New Assigned Staff");
            this.btnAssignedStaffNew.Click += new System.EventHandler(this.btnAssignedStaffNew_Click);
            // 
            // btnAssignedStaffDelete
            // 
            this.btnAssignedStaffDelete.Enabled = false;
            this.btnAssignedStaffDelete.Location = new System.Drawing.Point(544, 708);
            this.btnAssignedStaffDelete.Name = "btnAssignedStaffDelete";
            this.btnAssignedStaffDelete.Size = new System.Drawing.Size(28, 28);
            this.btnAssignedStaffDelete.TabIndex = 25;
            this.btnAssignedStaffDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnAssignedStaffDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnAssignedStaffDelete, "Delete");
            this.btnAssignedStaffDelete.Click += new System.EventHandler(this.btnAssignedStaffDelete_Click);
            // 
            // fgTaxExemptions
            // 
            this.fgTaxExemptions.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgTaxExemptions.AllowEditing = false;
            this.fgTaxExemptions.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgTaxExemptions.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgTaxExemptions.AutoResize = false;
            this.fgTaxExemptions.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:15;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                    ":System.Guid;}\t2{Width:71;Name:\"Name\";Caption:\"Tax\";AllowEditing:False;DataTyp" +
                    "e:System.String;TextAlign:LeftCenter;}\t3{Name:\"Description\";Caption:\"Exemption" +
                    " Details\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t4{Na" +
                    "me:\"ExemptionNumber\";Caption:\"ExemptionNumber\";Visible:False;AllowEditing:False" +
                    ";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgTaxExemptions.DataSource = this.dsMembers.MemberTaxExemptions;
            this.fgTaxExemptions.ExtendLastCol = true;
            this.fgTaxExemptions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgTaxExemptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgTaxExemptions.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgTaxExemptions.Location = new System.Drawing.Point(5, 163);
            this.fgTaxExemptions.Name = "fgTaxExemptions";
            this.fgTaxExemptions.Rows.Count = 1;
            this.fgTaxExemptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgTaxExemptions.ScrollTips = true;
            this.fgTaxExemptions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgTaxExemptions.ShowCursor = true;
            this.fgTaxExemptions.ShowErrors = true;
            this.fgTaxExemptions.Size = new System.Drawing.Size(269, 95);
            this.fgTaxExemptions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
                    "r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
                    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
                    "}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                    "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                    "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgTaxExemptions.TabIndex = 15;
            this.fgTaxExemptions.DoubleClick += new System.EventHandler(this.fgTaxExemptions_DoubleClick);
            this.fgTaxExemptions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTaxExemptions_AfterSelChange);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 20);
            this.label5.TabIndex = 377;
            this.label5.Text = "Tax Exemptions";
            // 
            // btnTaxExemptEdit
            // 
            this.btnTaxExemptEdit.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnTaxExemptEdit.Enabled = false;
            this.btnTaxExemptEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaxExemptEdit.Location = new System.Drawing.Point(212, 259);
            this.btnTaxExemptEdit.Name = "btnTaxExemptEdit";
            this.btnTaxExemptEdit.Size = new System.Drawing.Size(28, 28);
            this.btnTaxExemptEdit.TabIndex = 17;
            this.btnTaxExemptEdit.Tag = "Edit24";
            this.balloonTooltip.SetToolTipText(this.btnTaxExemptEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnTaxExemptEdit, "Edit");
            this.btnTaxExemptEdit.Click += new System.EventHandler(this.btnTaxExemptEdit_Click);
            // 
            // btnTaxExemptNew
            // 
            this.btnTaxExemptNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnTaxExemptNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaxExemptNew.Location = new System.Drawing.Point(180, 259);
            this.btnTaxExemptNew.Name = "btnTaxExemptNew";
            this.btnTaxExemptNew.Size = new System.Drawing.Size(28, 28);
            this.btnTaxExemptNew.TabIndex = 16;
            this.btnTaxExemptNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnTaxExemptNew, "Creates a new Tax Exemption entry");
            this.balloonTooltip.SetToolTipTitle(this.btnTaxExemptNew, "New Tax Exemption");
            this.btnTaxExemptNew.Click += new System.EventHandler(this.btnTaxExemptNew_Click);
            // 
            // btnTaxExemptDelete
            // 
            this.btnTaxExemptDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnTaxExemptDelete.Enabled = false;
            this.btnTaxExemptDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaxExemptDelete.Location = new System.Drawing.Point(244, 259);
            this.btnTaxExemptDelete.Name = "btnTaxExemptDelete";
            this.btnTaxExemptDelete.Size = new System.Drawing.Size(28, 28);
            this.btnTaxExemptDelete.TabIndex = 18;
            this.btnTaxExemptDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnTaxExemptDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnTaxExemptDelete, "Delete");
            this.btnTaxExemptDelete.Click += new System.EventHandler(this.btnTaxExemptDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 588);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 20);
            this.label1.TabIndex = 368;
            this.label1.Text = "Assigned Staff";
            // 
            // cboDiscountList
            // 
            this.cboDiscountList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDiscountList.Caption = "Discount List";
            this.cboDiscountList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboDiscountList, "Value");
            this.dataBinding.SetDataField(this.cboDiscountList, "DiscountPriceListID");
            this.cboDiscountList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDiscountList.Location = new System.Drawing.Point(88, 115);
            this.cboDiscountList.Name = "cboDiscountList";
            this.cboDiscountList.NullValue = resources.GetObject("cboDiscountList.NullValue");
            this.cboDiscountList.SelectedItem = null;
            this.cboDiscountList.Size = new System.Drawing.Size(156, 24);
            this.cboDiscountList.TabIndex = 10;
            this.cboDiscountList.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboDiscountList.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboPriceList
            // 
            this.cboPriceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPriceList.Caption = "Price List";
            this.cboPriceList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboPriceList, "Value");
            this.dataBinding.SetDataField(this.cboPriceList, "PriceListID");
            this.cboPriceList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPriceList.Location = new System.Drawing.Point(88, 89);
            this.cboPriceList.Name = "cboPriceList";
            this.cboPriceList.NullValue = resources.GetObject("cboPriceList.NullValue");
            this.cboPriceList.SelectedItem = null;
            this.cboPriceList.Size = new System.Drawing.Size(156, 24);
            this.cboPriceList.TabIndex = 8;
            this.cboPriceList.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboPriceList.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboFrieghtTerms
            // 
            this.cboFrieghtTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboFrieghtTerms.Caption = "Freight Terms";
            this.cboFrieghtTerms.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboFrieghtTerms, "Value");
            this.dataBinding.SetDataField(this.cboFrieghtTerms, "FreightTermsID");
            this.cboFrieghtTerms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFrieghtTerms.Location = new System.Drawing.Point(369, 49);
            this.cboFrieghtTerms.Name = "cboFrieghtTerms";
            this.cboFrieghtTerms.NullValue = resources.GetObject("cboFrieghtTerms.NullValue");
            this.cboFrieghtTerms.SelectedItem = null;
            this.cboFrieghtTerms.Size = new System.Drawing.Size(177, 24);
            this.cboFrieghtTerms.TabIndex = 5;
            this.cboFrieghtTerms.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboFrieghtTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboShippingMethod
            // 
            this.cboShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboShippingMethod.Caption = "Shipping Method";
            this.cboShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboShippingMethod, "Value");
            this.dataBinding.SetDataField(this.cboShippingMethod, "ShippingMethodID");
            this.cboShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboShippingMethod.Location = new System.Drawing.Point(369, 22);
            this.cboShippingMethod.Name = "cboShippingMethod";
            this.cboShippingMethod.NullValue = resources.GetObject("cboShippingMethod.NullValue");
            this.cboShippingMethod.SelectedItem = null;
            this.cboShippingMethod.Size = new System.Drawing.Size(177, 24);
            this.cboShippingMethod.TabIndex = 3;
            this.cboShippingMethod.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboPaymentTerms
            // 
            this.cboPaymentTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPaymentTerms.Caption = "Payment Terms";
            this.cboPaymentTerms.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboPaymentTerms, "Value");
            this.dataBinding.SetDataField(this.cboPaymentTerms, "PaymentTermsID");
            this.cboPaymentTerms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPaymentTerms.Location = new System.Drawing.Point(88, 48);
            this.cboPaymentTerms.Name = "cboPaymentTerms";
            this.cboPaymentTerms.NullValue = resources.GetObject("cboPaymentTerms.NullValue");
            this.cboPaymentTerms.SelectedItem = null;
            this.cboPaymentTerms.Size = new System.Drawing.Size(156, 24);
            this.cboPaymentTerms.TabIndex = 1;
            this.cboPaymentTerms.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboPaymentTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // fgBillingSchedules
            // 
            this.fgBillingSchedules.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgBillingSchedules.AllowEditing = false;
            this.fgBillingSchedules.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgBillingSchedules.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgBillingSchedules.AutoResize = false;
            this.fgBillingSchedules.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:15;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                    ":System.Guid;}\t2{Width:96;Name:\"StartDate\";Caption:\"Start\";DataType:System.Dat" +
                    "eTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:101;Name:\"EndDate\";Captio" +
                    "n:\"End\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Wid" +
                    "th:190;Name:\"Cycle\";Caption:\"Cycle\";DataType:System.String;TextAlign:LeftCenter" +
                    ";}\t5{Width:78;Name:\"PaymentAmount\";Caption:\"Amount\";DataType:System.Decimal;For" +
                    "mat:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
            this.fgBillingSchedules.DataSource = this.dsMembers.MemberBillingCycles;
            this.fgBillingSchedules.ExtendLastCol = true;
            this.fgBillingSchedules.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgBillingSchedules.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgBillingSchedules.Location = new System.Drawing.Point(5, 444);
            this.fgBillingSchedules.Name = "fgBillingSchedules";
            this.fgBillingSchedules.Rows.Count = 1;
            this.fgBillingSchedules.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgBillingSchedules.ScrollTips = true;
            this.fgBillingSchedules.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgBillingSchedules.ShowCursor = true;
            this.fgBillingSchedules.ShowErrors = true;
            this.fgBillingSchedules.Size = new System.Drawing.Size(567, 115);
            this.fgBillingSchedules.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
                    "r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
                    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
                    "}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                    "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                    "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgBillingSchedules.TabIndex = 19;
            this.fgBillingSchedules.DoubleClick += new System.EventHandler(this.fgBillingSchedules_DoubleClick);
            this.fgBillingSchedules.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgBillingSchedules_AfterSelChange);
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditLimit.Caption = "Credit Limit";
            this.txtCreditLimit.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.txtCreditLimit, "Value");
            this.dataBinding.SetDataField(this.txtCreditLimit, "CreditLimit");
            this.txtCreditLimit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditLimit.FormatString = "c";
            this.txtCreditLimit.Location = new System.Drawing.Point(88, 22);
            this.txtCreditLimit.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtCreditLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Size = new System.Drawing.Size(115, 24);
            this.txtCreditLimit.TabIndex = 0;
            this.txtCreditLimit.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BackColor = System.Drawing.Color.Transparent;
            this.label69.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(2, 424);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(122, 20);
            this.label69.TabIndex = 360;
            this.label69.Text = "Billing Schedules";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(1, 73);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(75, 20);
            this.label64.TabIndex = 352;
            this.label64.Text = "Price Lists";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(292, 1);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(65, 20);
            this.label62.TabIndex = 349;
            this.label62.Text = "Shipping";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(2, 2);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(47, 20);
            this.label61.TabIndex = 348;
            this.label61.Text = "Credit";
            // 
            // btnBillingCycleEdit
            // 
            this.btnBillingCycleEdit.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnBillingCycleEdit.Enabled = false;
            this.btnBillingCycleEdit.Location = new System.Drawing.Point(514, 560);
            this.btnBillingCycleEdit.Name = "btnBillingCycleEdit";
            this.btnBillingCycleEdit.Size = new System.Drawing.Size(28, 28);
            this.btnBillingCycleEdit.TabIndex = 21;
            this.btnBillingCycleEdit.Tag = "Edit24";
            this.balloonTooltip.SetToolTipText(this.btnBillingCycleEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnBillingCycleEdit, "Edit");
            this.btnBillingCycleEdit.Click += new System.EventHandler(this.btnBillingCycleEdit_Click);
            // 
            // btnBillingCycleNew
            // 
            this.btnBillingCycleNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnBillingCycleNew.Location = new System.Drawing.Point(484, 560);
            this.btnBillingCycleNew.Name = "btnBillingCycleNew";
            this.btnBillingCycleNew.Size = new System.Drawing.Size(28, 28);
            this.btnBillingCycleNew.TabIndex = 20;
            this.btnBillingCycleNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnBillingCycleNew, "Creates a new Billing Cycle");
            this.balloonTooltip.SetToolTipTitle(this.btnBillingCycleNew, "New Billing Cycle");
            this.btnBillingCycleNew.Click += new System.EventHandler(this.btnBillingCycleNew_Click);
            // 
            // btnBillingCycleDelete
            // 
            this.btnBillingCycleDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnBillingCycleDelete.Enabled = false;
            this.btnBillingCycleDelete.Location = new System.Drawing.Point(544, 560);
            this.btnBillingCycleDelete.Name = "btnBillingCycleDelete";
            this.btnBillingCycleDelete.Size = new System.Drawing.Size(28, 28);
            this.btnBillingCycleDelete.TabIndex = 22;
            this.btnBillingCycleDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnBillingCycleDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnBillingCycleDelete, "Delete");
            this.btnBillingCycleDelete.Click += new System.EventHandler(this.btnBillingCycleDelete_Click);
            // 
            // btnDiscountListNew
            // 
            this.btnDiscountListNew.Location = new System.Drawing.Point(248, 115);
            this.btnDiscountListNew.Name = "btnDiscountListNew";
            this.btnDiscountListNew.Size = new System.Drawing.Size(24, 24);
            this.btnDiscountListNew.TabIndex = 11;
            this.btnDiscountListNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnDiscountListNew, "Brings up the price lists window so that you may create new price lists as necess" +
                    "ary.");
            this.balloonTooltip.SetToolTipTitle(this.btnDiscountListNew, "New Price List");
            this.btnDiscountListNew.Click += new System.EventHandler(this.btnPriceListNew_Click);
            // 
            // btnPriceListNew
            // 
            this.btnPriceListNew.Location = new System.Drawing.Point(248, 89);
            this.btnPriceListNew.Name = "btnPriceListNew";
            this.btnPriceListNew.Size = new System.Drawing.Size(24, 24);
            this.btnPriceListNew.TabIndex = 9;
            this.btnPriceListNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnPriceListNew, "Brings up the price lists window so that you may create new price lists as necess" +
                    "ary.");
            this.balloonTooltip.SetToolTipTitle(this.btnPriceListNew, "New Price List");
            this.btnPriceListNew.Click += new System.EventHandler(this.btnPriceListNew_Click);
            // 
            // btnPaymentTermsNew
            // 
            this.btnPaymentTermsNew.Location = new System.Drawing.Point(248, 48);
            this.btnPaymentTermsNew.Name = "btnPaymentTermsNew";
            this.btnPaymentTermsNew.Size = new System.Drawing.Size(24, 24);
            this.btnPaymentTermsNew.TabIndex = 2;
            this.btnPaymentTermsNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnPaymentTermsNew, "Brings up the options window so that you may create new payment terms as necessar" +
                    "y.");
            this.balloonTooltip.SetToolTipTitle(this.btnPaymentTermsNew, "New Payment Term");
            this.btnPaymentTermsNew.Click += new System.EventHandler(this.btnPaymentTermsNew_Click);
            // 
            // btnFrieghtTermsNew
            // 
            this.btnFrieghtTermsNew.Location = new System.Drawing.Point(549, 49);
            this.btnFrieghtTermsNew.Name = "btnFrieghtTermsNew";
            this.btnFrieghtTermsNew.Size = new System.Drawing.Size(24, 24);
            this.btnFrieghtTermsNew.TabIndex = 6;
            this.btnFrieghtTermsNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnFrieghtTermsNew, "Brings up the options window so that you may create new freight terms as necessar" +
                    "y.");
            this.balloonTooltip.SetToolTipTitle(this.btnFrieghtTermsNew, "New Freight Term");
            this.btnFrieghtTermsNew.Click += new System.EventHandler(this.btnFrieghtTermsNew_Click);
            // 
            // btnShippingMethodNew
            // 
            this.btnShippingMethodNew.Location = new System.Drawing.Point(549, 22);
            this.btnShippingMethodNew.Name = "btnShippingMethodNew";
            this.btnShippingMethodNew.Size = new System.Drawing.Size(24, 24);
            this.btnShippingMethodNew.TabIndex = 4;
            this.btnShippingMethodNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnShippingMethodNew, "Brings up the options window so that you may create new shipping methods as nece" +
                    "ssary.");
            this.balloonTooltip.SetToolTipTitle(this.btnShippingMethodNew, "New Shipping Method");
            this.btnShippingMethodNew.Click += new System.EventHandler(this.btnShippingMethodNew_Click);
            // 
            // btnShippingAddress
            // 
            this.btnShippingAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShippingAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnShippingAddress.Location = new System.Drawing.Point(301, 105);
            this.btnShippingAddress.Name = "btnShippingAddress";
            this.btnShippingAddress.Size = new System.Drawing.Size(63, 34);
            this.btnShippingAddress.TabIndex = 12;
            this.btnShippingAddress.Text = "Shipping Address";
            this.balloonTooltip.SetToolTipText(this.btnShippingAddress, "Allows you to select a shipping address or add a new one");
            this.balloonTooltip.SetToolTipTitle(this.btnShippingAddress, "Select Shipping Address");
            this.btnShippingAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnShippingAddress_MouseUp);
            // 
            // txtSAIdentifier
            // 
            this.txtSAIdentifier.BackColor = System.Drawing.Color.Gray;
            this.txtSAIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSAIdentifier.Caption = "Account #";
            this.txtSAIdentifier.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSAIdentifier, "Text");
            this.dataBinding.SetDataField(this.txtSAIdentifier, "ShippingAccountNo");
            this.txtSAIdentifier.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSAIdentifier.ForeColor = System.Drawing.Color.White;
            this.txtSAIdentifier.Location = new System.Drawing.Point(369, 105);
            this.txtSAIdentifier.MaxLength = 50;
            this.txtSAIdentifier.Name = "txtSAIdentifier";
            this.txtSAIdentifier.ReadOnly = true;
            this.txtSAIdentifier.Size = new System.Drawing.Size(202, 24);
            this.txtSAIdentifier.TabIndex = 7;
            this.txtSAIdentifier.Text = "";
            // 
            // btnShippingAddressDelete
            // 
            this.btnShippingAddressDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnShippingAddressDelete.Enabled = false;
            this.btnShippingAddressDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShippingAddressDelete.Location = new System.Drawing.Point(545, 229);
            this.btnShippingAddressDelete.Name = "btnShippingAddressDelete";
            this.btnShippingAddressDelete.Size = new System.Drawing.Size(28, 28);
            this.btnShippingAddressDelete.TabIndex = 14;
            this.btnShippingAddressDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnShippingAddressDelete, "Deletes the selected address");
            this.balloonTooltip.SetToolTipTitle(this.btnShippingAddressDelete, "Delete");
            this.btnShippingAddressDelete.Click += new System.EventHandler(this.btnShippingAddressDelete_Click);
            // 
            // txtShippingAddressEdit
            // 
            this.txtShippingAddressEdit.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.txtShippingAddressEdit.Enabled = false;
            this.txtShippingAddressEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippingAddressEdit.Location = new System.Drawing.Point(515, 229);
            this.txtShippingAddressEdit.Name = "txtShippingAddressEdit";
            this.txtShippingAddressEdit.Size = new System.Drawing.Size(28, 28);
            this.txtShippingAddressEdit.TabIndex = 13;
            this.txtShippingAddressEdit.Tag = "Edit24";
            this.balloonTooltip.SetToolTipText(this.txtShippingAddressEdit, "Edits the selected address");
            this.balloonTooltip.SetToolTipTitle(this.txtShippingAddressEdit, "Edit");
            this.txtShippingAddressEdit.Click += new System.EventHandler(this.txtShippingAddressEdit_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(1, 207);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 20);
            this.label8.TabIndex = 377;
            this.label8.Text = "Tax Exemptions";
            // 
            // btnCreditCardNew
            // 
            this.btnCreditCardNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnCreditCardNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreditCardNew.Location = new System.Drawing.Point(514, 393);
            this.btnCreditCardNew.Name = "btnCreditCardNew";
            this.btnCreditCardNew.Size = new System.Drawing.Size(28, 28);
            this.btnCreditCardNew.TabIndex = 16;
            this.btnCreditCardNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnCreditCardNew, "Creates a new Credit Card entry");
            this.balloonTooltip.SetToolTipTitle(this.btnCreditCardNew, "New Credit Card");
            this.btnCreditCardNew.Click += new System.EventHandler(this.btnCreditCardNew_Click);
            // 
            // btnCreditCardDelete
            // 
            this.btnCreditCardDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnCreditCardDelete.Enabled = false;
            this.btnCreditCardDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreditCardDelete.Location = new System.Drawing.Point(544, 393);
            this.btnCreditCardDelete.Name = "btnCreditCardDelete";
            this.btnCreditCardDelete.Size = new System.Drawing.Size(28, 28);
            this.btnCreditCardDelete.TabIndex = 18;
            this.btnCreditCardDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnCreditCardDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnCreditCardDelete, "Delete");
            this.btnCreditCardDelete.Click += new System.EventHandler(this.btnCreditCardDelete_Click);
            // 
            // fgCreditCards
            // 
            this.fgCreditCards.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgCreditCards.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgCreditCards.AutoResize = false;
            this.fgCreditCards.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:15;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                    ":System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:Sy" +
                    "stem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:" +
                    "\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"MemberID\";Caption" +
                    ":\"MemberID\";Visible:False;DataType:System.Guid;}\t5{Width:94;Name:\"CardTypeID\";" +
                    "Caption:\"Card Type\";DataType:System.Guid;}\t6{Width:146;Name:\"CardNo\";Caption:" +
                    "\"Card #\";DataType:System.String;TextAlign:LeftCenter;}\t7{Width:51;Name:\"Expiry" +
                    "\";Caption:\"Expiry\";DataType:System.String;EditMask:\"##/##\";TextAlign:LeftCenter" +
                    ";}\t8{Width:65;Name:\"CheckCode\";Caption:\"Check Code\";DataType:System.String;Text" +
                    "Align:LeftCenter;}\t9{Name:\"NameOnCard\";Caption:\"Name On Card\";DataType:System" +
                    ".String;TextAlign:LeftCenter;}\t";
            this.fgCreditCards.DataSource = this.dsMembers.MemberCreditCards;
            this.fgCreditCards.ExtendLastCol = true;
            this.fgCreditCards.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgCreditCards.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgCreditCards.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgCreditCards.Location = new System.Drawing.Point(5, 299);
            this.fgCreditCards.Name = "fgCreditCards";
            this.fgCreditCards.Rows.Count = 1;
            this.fgCreditCards.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgCreditCards.ScrollTips = true;
            this.fgCreditCards.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgCreditCards.ShowCursor = true;
            this.fgCreditCards.ShowErrors = true;
            this.fgCreditCards.Size = new System.Drawing.Size(567, 95);
            this.fgCreditCards.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
                    "r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
                    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
                    "}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                    "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                    "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgCreditCards.TabIndex = 15;
            this.fgCreditCards.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgCreditCards_AfterSelChange);
            // 
            // lblCreditCards
            // 
            this.lblCreditCards.AutoSize = true;
            this.lblCreditCards.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditCards.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditCards.Location = new System.Drawing.Point(6, 279);
            this.lblCreditCards.Name = "lblCreditCards";
            this.lblCreditCards.Size = new System.Drawing.Size(90, 20);
            this.lblCreditCards.TabIndex = 377;
            this.lblCreditCards.Text = "Credit Cards";
            // 
            // pnlSales
            // 
            this.pnlSales.Controls.Add(this.btnSalesFiguresEdit);
            this.pnlSales.Controls.Add(this.fgSalesAnalysis);
            this.pnlSales.Controls.Add(this.fgSalesHistory);
            this.pnlSales.Controls.Add(this.label42);
            this.pnlSales.Controls.Add(this.btnSalesForecastEdit);
            this.pnlSales.Controls.Add(this.label7);
            this.pnlSales.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSales.Location = new System.Drawing.Point(2, 34);
            this.pnlSales.Name = "pnlSales";
            this.pnlSales.Size = new System.Drawing.Size(594, 360);
            this.pnlSales.TabIndex = 4;
            this.pnlSales.Text = "Sales";
            this.pnlSales.ThemeAware = true;
            // 
            // btnSalesFiguresEdit
            // 
            this.btnSalesFiguresEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalesFiguresEdit.Enabled = false;
            this.btnSalesFiguresEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalesFiguresEdit.Location = new System.Drawing.Point(485, 321);
            this.btnSalesFiguresEdit.Name = "btnSalesFiguresEdit";
            this.btnSalesFiguresEdit.Size = new System.Drawing.Size(104, 39);
            this.btnSalesFiguresEdit.TabIndex = 381;
            this.btnSalesFiguresEdit.Tag = "Edit32";
            this.btnSalesFiguresEdit.Text = "Edit Sales Figures";
            this.btnSalesFiguresEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalesFiguresEdit.Click += new System.EventHandler(this.btnSalesFiguresEdit_Click);
            // 
            // fgSalesAnalysis
            // 
            this.fgSalesAnalysis.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSalesAnalysis.AllowEditing = false;
            this.fgSalesAnalysis.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSalesAnalysis.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgSalesAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgSalesAnalysis.BackColor = System.Drawing.Color.Gainsboro;
            this.fgSalesAnalysis.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgSalesAnalysis.ColumnInfo = "1,1,0,0,0,90,Columns:0{Width:90;AllowSorting:False;Name:\"Subject\";DataType:System" +
                    ".String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.fgSalesAnalysis.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgSalesAnalysis.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgSalesAnalysis.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgSalesAnalysis.Location = new System.Drawing.Point(4, 208);
            this.fgSalesAnalysis.Name = "fgSalesAnalysis";
            this.fgSalesAnalysis.Rows.Count = 5;
            this.fgSalesAnalysis.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.fgSalesAnalysis.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgSalesAnalysis.ShowSort = false;
            this.fgSalesAnalysis.Size = new System.Drawing.Size(586, 110);
            this.fgSalesAnalysis.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tA" +
                    "lternate{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
                    ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Transparent;}\tSearch{BackColor:Hi" +
                    "ghlight;ForeColor:HighlightText;}\tFrozen{BackColor:Transparent;}\tEmptyArea{Back" +
                    "Color:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Blac" +
                    "k;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                    "al1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkD" +
                    "ark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
                    "otal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkD" +
                    "ark;ForeColor:White;}\t");
            this.fgSalesAnalysis.TabIndex = 379;
            this.fgSalesAnalysis.Tree.Column = 0;
            this.fgSalesAnalysis.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgSalesAnalysis.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            // 
            // fgSalesHistory
            // 
            this.fgSalesHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSalesHistory.AllowEditing = false;
            this.fgSalesHistory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSalesHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgSalesHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgSalesHistory.BackColor = System.Drawing.Color.Gainsboro;
            this.fgSalesHistory.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgSalesHistory.ColumnInfo = "1,1,0,0,0,90,Columns:0{Width:90;AllowSorting:False;Name:\"Subject\";DataType:System" +
                    ".String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.fgSalesHistory.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgSalesHistory.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgSalesHistory.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgSalesHistory.Location = new System.Drawing.Point(4, 20);
            this.fgSalesHistory.Name = "fgSalesHistory";
            this.fgSalesHistory.Rows.Count = 14;
            this.fgSalesHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgSalesHistory.ShowSort = false;
            this.fgSalesHistory.Size = new System.Drawing.Size(586, 146);
            this.fgSalesHistory.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tA" +
                    "lternate{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
                    ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Transparent;}\tSearch{BackColor:Hi" +
                    "ghlight;ForeColor:HighlightText;}\tFrozen{BackColor:Transparent;}\tEmptyArea{Back" +
                    "Color:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Blac" +
                    "k;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                    "al1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkD" +
                    "ark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
                    "otal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkD" +
                    "ark;ForeColor:White;}\t");
            this.fgSalesHistory.TabIndex = 378;
            this.fgSalesHistory.Tree.Column = 0;
            this.fgSalesHistory.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgSalesHistory.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(4, 3);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(155, 20);
            this.label42.TabIndex = 310;
            this.label42.Text = "Monthly Sales History";
            // 
            // btnSalesForecastEdit
            // 
            this.btnSalesForecastEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalesForecastEdit.Enabled = false;
            this.btnSalesForecastEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalesForecastEdit.Location = new System.Drawing.Point(3, 321);
            this.btnSalesForecastEdit.Name = "btnSalesForecastEdit";
            this.btnSalesForecastEdit.Size = new System.Drawing.Size(104, 39);
            this.btnSalesForecastEdit.TabIndex = 4;
            this.btnSalesForecastEdit.Tag = "Edit32";
            this.btnSalesForecastEdit.Text = "Revise Sales Forecast";
            this.btnSalesForecastEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalesForecastEdit.Click += new System.EventHandler(this.btnSalesForecastEdit_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 20);
            this.label7.TabIndex = 380;
            this.label7.Text = "Sales Analysis";
            // 
            // pnlCustom
            // 
            this.pnlCustom.Controls.Add(this.pbCustom);
        }
    }
}
