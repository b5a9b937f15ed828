/*
 * Sets layout, grid columns, tooltips and event handlers for the orders, A/R, A/P, documents and
 * notes tabs, plus some bound header fields.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using Evolution;
using DevComponents.DotNetBar;
using DevExpress.XtraReports.UI;
using Outlook = Microsoft.Office.Interop.Outlook;
using Evolution.Windows;

namespace Evolution {
    public partial class frmMembers : frmDefaultForm {

        #region ControlArray
        /// <summary>
        /// Only sets properties on existing control fields, so those controls must already be
        /// constructed before this runs.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMembers));
            this.fgOrders.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:" +
                "\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:66;Name:\"OrderDate\";Captio" +
                "n:\"Date\";Visible:False;DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:Le" +
                "ftCenter;}\t3{Name:\"FulFilledByID\";Caption:\"FulFilledByID\";Visible:False;}\t4{Wid" +
                "th:56;Name:\"OrderNo\";Caption:\"Order#\";DataType:System.Int64;}\t5{Width:76;Name:\"G" +
                "randTotal\";Caption:\"Total\";DataType:System.Decimal;Format:\"c\";TextAlign:RightC" +
                "enter;TextAlignFixed:RightCenter;}\t6{Width:103;Name:\"Status\";Caption:\"Status\";A" +
                "llowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t7{Width:112;Name" +
                ":\"FullFillmentDirections\";Caption:\"Directions\";AllowEditing:False;DataType:Syst" +
                "em.String;TextAlign:LeftCenter;}\t8{Width:91;Name:\"ShippingMethod\";Caption:\"Shipp" +
                "ing Method\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgOrders.ExtendLastCol = true;
            this.fgOrders.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgOrders.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgOrders.Location = new System.Drawing.Point(0, 0);
            this.fgOrders.Name = "fgOrders";
            this.fgOrders.Rows.Count = 1;
            this.fgOrders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgOrders.ScrollTips = true;
            this.fgOrders.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgOrders.ShowCursor = true;
            this.fgOrders.ShowErrors = true;
            this.fgOrders.Size = new System.Drawing.Size(595, 323);
            this.fgOrders.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{Bac" +
                "kColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight" +
                "{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeCo" +
                "lor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Bo" +
                "rder:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\t" +
                "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;" +
                "}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Cont" +
                "rolDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:Whit" +
                "e;}\t");
            this.fgOrders.TabIndex = 381;
            this.fgOrders.Tree.Column = 4;
            this.fgOrders.DoubleClick += new System.EventHandler(this.fgOrders_DoubleClick);
            this.fgOrders.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgOrders_AfterSelChange);
            this.btnOrderNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderNew.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnOrderNew.Location = new System.Drawing.Point(476, 325);
            this.btnOrderNew.Name = "btnOrderNew";
            this.btnOrderNew.Size = new System.Drawing.Size(36, 36);
            this.btnOrderNew.TabIndex = 222;
            this.btnOrderNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnOrderNew, "Creates a new Order for this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnOrderNew, "New Order");
            this.btnOrderNew.Click += new System.EventHandler(this.btnOrderNew_Click);
            this.btnOrderEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnOrderEdit.Enabled = false;
            this.btnOrderEdit.Location = new System.Drawing.Point(516, 325);
            this.btnOrderEdit.Name = "btnOrderEdit";
            this.btnOrderEdit.Size = new System.Drawing.Size(36, 36);
            this.btnOrderEdit.TabIndex = 224;
            this.btnOrderEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnOrderEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnOrderEdit, "Edit");
            this.btnOrderEdit.Click += new System.EventHandler(this.btnOrderEdit_Click);
            this.btnOrderDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnOrderDelete.Enabled = false;
            this.btnOrderDelete.Location = new System.Drawing.Point(556, 325);
            this.btnOrderDelete.Name = "btnOrderDelete";
            this.btnOrderDelete.Size = new System.Drawing.Size(36, 36);
            this.btnOrderDelete.TabIndex = 223;
            this.btnOrderDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnOrderDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnOrderDelete, "Delete");
            this.btnOrderDelete.Click += new System.EventHandler(this.btnOrderDelete_Click);
            this.pnlAR.Controls.Add(this.btnRefundNew);
            this.pnlAR.Controls.Add(this.txtPDBalance);
            this.pnlAR.Controls.Add(this.txtBalance);
            this.pnlAR.Controls.Add(this.cboLedgerFilter);
            this.pnlAR.Controls.Add(this.btnLedgeDelete);
            this.pnlAR.Controls.Add(this.fgLedger);
            this.pnlAR.Controls.Add(this.btnAdjustmentNew);
            this.pnlAR.Controls.Add(this.btnPaymentNew);
            this.pnlAR.Controls.Add(this.btnLedgerEdit);
            this.pnlAR.Controls.Add(this.btnInvoiceNew);
            this.pnlAR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAR.Location = new System.Drawing.Point(2, 34);
            this.pnlAR.Name = "pnlAR";
            this.pnlAR.Size = new System.Drawing.Size(594, 360);
            this.pnlAR.TabIndex = 17;
            this.pnlAR.Text = "A/R";
            this.pnlAR.ThemeAware = true;
            this.btnRefundNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefundNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnRefundNew.Image = ((System.Drawing.Image)(resources.GetObject("btnRefundNew.Image")));
            this.btnRefundNew.Location = new System.Drawing.Point(358, 325);
            this.btnRefundNew.Name = "btnRefundNew";
            this.btnRefundNew.Size = new System.Drawing.Size(36, 36);
            this.btnRefundNew.TabIndex = 284;
            this.balloonTooltip.SetToolTipText(this.btnRefundNew, "Creates a refund for the current Invoice selected");
            this.balloonTooltip.SetToolTipTitle(this.btnRefundNew, "Refund");
            this.btnRefundNew.Click += new System.EventHandler(this.btnRefundNew_Click);
            this.txtPDBalance.BackColor = System.Drawing.Color.Gray;
            this.txtPDBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPDBalance.Caption = "P/D Balance";
            this.txtPDBalance.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtPDBalance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPDBalance.ForeColor = System.Drawing.Color.White;
            this.txtPDBalance.FormatString = "c";
            this.txtPDBalance.Location = new System.Drawing.Point(228, 338);
            this.txtPDBalance.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtPDBalance.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtPDBalance.Name = "txtPDBalance";
            this.txtPDBalance.ReadOnly = true;
            this.txtPDBalance.ShowButton = false;
            this.txtPDBalance.Size = new System.Drawing.Size(109, 20);
            this.txtPDBalance.TabIndex = 283;
            this.txtBalance.BackColor = System.Drawing.Color.Gray;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBalance.Caption = "Balance";
            this.txtBalance.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtBalance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.White;
            this.txtBalance.FormatString = "c";
            this.txtBalance.Location = new System.Drawing.Point(228, 317);
            this.txtBalance.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtBalance.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.ShowButton = false;
            this.txtBalance.Size = new System.Drawing.Size(109, 20);
            this.txtBalance.TabIndex = 282;
            this.cboLedgerFilter.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cboLedgerFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboLedgerFilter.Caption = "Filter";
            this.cboLedgerFilter.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboLedgerFilter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLedgerFilter.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource30"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource31"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource32"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource33")))});
            this.cboLedgerFilter.Location = new System.Drawing.Point(41, 325);
            this.cboLedgerFilter.Name = "cboLedgerFilter";
            this.cboLedgerFilter.NullValue = (byte)1;
            this.cboLedgerFilter.SelectedIndex = 0;
            this.cboLedgerFilter.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboLedgerFilter.SelectedItem")));
            this.cboLedgerFilter.Size = new System.Drawing.Size(109, 24);
            this.cboLedgerFilter.TabIndex = 281;
            this.cboLedgerFilter.Text = "Last 1 Year";
            this.cboLedgerFilter.ValueDataType = Caltanex.ValueDataTypes.SelectedIndex;
            this.cboLedgerFilter.ValueChanged += new System.EventHandler(this.cboLedgerFilter_ValueChanged);
            this.btnLedgeDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLedgeDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnLedgeDelete.Enabled = false;
            this.btnLedgeDelete.Location = new System.Drawing.Point(556, 325);
            this.btnLedgeDelete.Name = "btnLedgeDelete";
            this.btnLedgeDelete.Size = new System.Drawing.Size(36, 36);
            this.btnLedgeDelete.TabIndex = 280;
            this.btnLedgeDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnLedgeDelete, "Deletes the selected item if possible.");
            this.balloonTooltip.SetToolTipTitle(this.btnLedgeDelete, "Delete");
            this.btnLedgeDelete.Click += new System.EventHandler(this.btnLedgeDelete_Click);
            this.fgLedger.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgLedger.AllowEditing = false;
            this.fgLedger.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgLedger.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgLedger.AutoClipboard = true;
            this.fgLedger.BackColor = System.Drawing.Color.Gainsboro;
            this.fgLedger.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgLedger.ColumnInfo = "8,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"LineType" +
                "\";Caption:\"LineType\";Visible:False;TextAlign:RightCenter;}\t2{Width:158;Name:\"Ty" +
                "pe\";Caption:\"Type\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:69;Nam" +
                "e:\"Trans#\";Caption:\"Trans #\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}" +
                "\t4{Width:63;Name:\"Date\";Caption:\"Date\";Format:\"MMM/d/yy\";TextAlign:CenterCenter" +
                ";TextAlignFixed:CenterCenter;}\t5{Width:65;Name:\"Billed\";Caption:\"Amount\";DataTy" +
                "pe:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}" +
                "\t6{Width:66;Name:\"Balance\";Caption:\"Balance\";DataType:System.Decimal;Format:\"c" +
                "\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t7{Name:\"PD Balance\";Caption" +
                ":\"P/D Balance \";Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
            this.fgLedger.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgLedger.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgLedger.Location = new System.Drawing.Point(2, 2);
            this.fgLedger.Name = "fgLedger";
            this.fgLedger.Rows.Count = 1;
            this.fgLedger.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgLedger.ScrollTips = true;
            this.fgLedger.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgLedger.ShowSort = false;
            this.fgLedger.Size = new System.Drawing.Size(593, 313);
            this.fgLedger.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;}\tAlternate{BackColor:White;}\tF" +
                "ixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHi" +
                "ghlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackCol" +
                "or:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackCol" +
                "or:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;F" +
                "oreColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1" +
                "{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark" +
                ";ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
                "l4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDar" +
                "k;ForeColor:White;}\t");
            this.fgLedger.TabIndex = 279;
            this.fgLedger.Tree.Column = 2;
            this.fgLedger.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgLedger.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.fgLedger.DoubleClick += new System.EventHandler(this.fgLedger_DoubleClick);
            this.fgLedger.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgLedger_AfterSelChange);
            this.btnAdjustmentNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdjustmentNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAdjustmentNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustmentNew.Image")));
            this.btnAdjustmentNew.Location = new System.Drawing.Point(396, 325);
            this.btnAdjustmentNew.Name = "btnAdjustmentNew";
            this.btnAdjustmentNew.Size = new System.Drawing.Size(36, 36);
            this.btnAdjustmentNew.TabIndex = 216;
            this.balloonTooltip.SetToolTipText(this.btnAdjustmentNew, "Creates an adjustment for the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnAdjustmentNew, "Adjustment");
            this.btnAdjustmentNew.Click += new System.EventHandler(this.btnAdjustmentNew_Click);
            this.btnPaymentNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaymentNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnPaymentNew.Image = ((System.Drawing.Image)(resources.GetObject("btnPaymentNew.Image")));
            this.btnPaymentNew.Location = new System.Drawing.Point(436, 325);
            this.btnPaymentNew.Name = "btnPaymentNew";
            this.btnPaymentNew.Size = new System.Drawing.Size(36, 36);
            this.btnPaymentNew.TabIndex = 215;
            this.balloonTooltip.SetToolTipText(this.btnPaymentNew, "Creates a new payment for the selected item(s).");
            this.balloonTooltip.SetToolTipTitle(this.btnPaymentNew, "New Payment");
            this.btnPaymentNew.Click += new System.EventHandler(this.btnPaymentNew_Click);
            this.btnLedgerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLedgerEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnLedgerEdit.Enabled = false;
            this.btnLedgerEdit.Location = new System.Drawing.Point(516, 325);
            this.btnLedgerEdit.Name = "btnLedgerEdit";
            this.btnLedgerEdit.Size = new System.Drawing.Size(36, 36);
            this.btnLedgerEdit.TabIndex = 214;
            this.btnLedgerEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnLedgerEdit, "Edits the currently selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnLedgerEdit, "Edit");
            this.btnLedgerEdit.Click += new System.EventHandler(this.btnLedgerEdit_Click);
            this.btnInvoiceNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvoiceNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnInvoiceNew.Image = ((System.Drawing.Image)(resources.GetObject("btnInvoiceNew.Image")));
            this.btnInvoiceNew.Location = new System.Drawing.Point(476, 325);
            this.btnInvoiceNew.Name = "btnInvoiceNew";
            this.btnInvoiceNew.Size = new System.Drawing.Size(36, 36);
            this.btnInvoiceNew.TabIndex = 212;
            this.balloonTooltip.SetToolTipText(this.btnInvoiceNew, "Creates a new invoice for this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnInvoiceNew, "New Invoice");
            this.btnInvoiceNew.Click += new System.EventHandler(this.btnInvoiceNew_Click);
            this.pnlAP.Controls.Add(this.btnBillNew);
            this.pnlAP.Controls.Add(this.cboAPLedgerFilter);
            this.pnlAP.Controls.Add(this.txtAPBalance);
            this.pnlAP.Controls.Add(this.btnAPNew);
            this.pnlAP.Controls.Add(this.btnAPAdjustment);
            this.pnlAP.Controls.Add(this.fgAP);
            this.pnlAP.Controls.Add(this.btnAPDelete);
            this.pnlAP.Controls.Add(this.btnAPEdit);
            this.pnlAP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAP.Location = new System.Drawing.Point(2, 34);
            this.pnlAP.Name = "pnlAP";
            this.pnlAP.Size = new System.Drawing.Size(594, 360);
            this.pnlAP.TabIndex = 18;
            this.pnlAP.Text = "A/P";
            this.pnlAP.ThemeAware = true;
            this.btnBillNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBillNew.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBillNew.Icon")));
            this.btnBillNew.Location = new System.Drawing.Point(477, 325);
            this.btnBillNew.Name = "btnBillNew";
            this.btnBillNew.Size = new System.Drawing.Size(36, 36);
            this.btnBillNew.TabIndex = 387;
            this.balloonTooltip.SetToolTipText(this.btnBillNew, "Creates a new bill from this contact");
            this.balloonTooltip.SetToolTipTitle(this.btnBillNew, "New Bill");
            this.btnBillNew.Click += new System.EventHandler(this.btnBillNew_Click);
            this.cboAPLedgerFilter.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cboAPLedgerFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboAPLedgerFilter.Caption = "Filter";
            this.cboAPLedgerFilter.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboAPLedgerFilter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAPLedgerFilter.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource34"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource35"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource36"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource37")))});
            this.cboAPLedgerFilter.Location = new System.Drawing.Point(42, 331);
            this.cboAPLedgerFilter.Name = "cboAPLedgerFilter";
            this.cboAPLedgerFilter.NullValue = (byte)1;
            this.cboAPLedgerFilter.SelectedIndex = 0;
            this.cboAPLedgerFilter.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboAPLedgerFilter.SelectedItem")));
            this.cboAPLedgerFilter.Size = new System.Drawing.Size(109, 24);
            this.cboAPLedgerFilter.TabIndex = 386;
            this.cboAPLedgerFilter.Text = "Last 1 Year";
            this.cboAPLedgerFilter.ValueDataType = Caltanex.ValueDataTypes.SelectedIndex;
            this.cboAPLedgerFilter.ValueChanged += new System.EventHandler(this.cboAPLedgerFilter_ValueChanged);
            this.txtAPBalance.BackColor = System.Drawing.Color.Gray;
            this.txtAPBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAPBalance.Caption = "Balance";
            this.txtAPBalance.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtAPBalance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAPBalance.ForeColor = System.Drawing.Color.White;
            this.txtAPBalance.FormatString = "c";
            this.txtAPBalance.Location = new System.Drawing.Point(232, 333);
            this.txtAPBalance.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtAPBalance.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtAPBalance.Name = "txtAPBalance";
            this.txtAPBalance.ReadOnly = true;
            this.txtAPBalance.ShowButton = false;
            this.txtAPBalance.Size = new System.Drawing.Size(109, 20);
            this.txtAPBalance.TabIndex = 385;
            this.btnAPNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAPNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAPNew.Image")));
            this.btnAPNew.Location = new System.Drawing.Point(438, 325);
            this.btnAPNew.Name = "btnAPNew";
            this.btnAPNew.Size = new System.Drawing.Size(36, 36);
            this.btnAPNew.TabIndex = 384;
            this.balloonTooltip.SetToolTipText(this.btnAPNew, "Creates a new payment for the selected item(s).");
            this.balloonTooltip.SetToolTipTitle(this.btnAPNew, "New Payment");
            this.btnAPNew.Click += new System.EventHandler(this.btnAPNew_Click);
            this.btnAPAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPAdjustment.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnAPAdjustment.Image = ((System.Drawing.Image)(resources.GetObject("btnAPAdjustment.Image")));
            this.btnAPAdjustment.Location = new System.Drawing.Point(399, 325);
            this.btnAPAdjustment.Name = "btnAPAdjustment";
            this.btnAPAdjustment.Size = new System.Drawing.Size(36, 36);
            this.btnAPAdjustment.TabIndex = 383;
            this.balloonTooltip.SetToolTipText(this.btnAPAdjustment, "Creates an adjustment for the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnAPAdjustment, "Adjustment");
            this.btnAPAdjustment.Click += new System.EventHandler(this.btnAPAdjustment_Click);
            this.fgAP.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAP.AllowEditing = false;
            this.fgAP.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAP.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgAP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAP.AutoClipboard = true;
            this.fgAP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.fgAP.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgAP.ColumnInfo = "8,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"LineType\"" +
                ";Caption:\"LineType\";Visible:False;}\t2{Width:108;Name:\"PaymentType\";Caption:\"Ty" +
                "pe\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:68;Name:\"CheckNo\";Capt" +
                "ion:\"Check #\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:62;Name:\"Da" +
                "teOfPayment\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlig" +
                "n:LeftCenter;}\t5{Width:100;Name:\"Credit\";Caption:\"Credit\";DataType:System.Decim" +
                "al;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t6{Width:100;Nam" +
                "e:\"Debit\";Caption:\"Debit\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCe" +
                "nter;TextAlignFixed:RightCenter;}\t7{Name:\"Balance\";Caption:\"Balance\";DataType:S" +
                "ystem.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
            this.fgAP.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgAP.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgAP.Location = new System.Drawing.Point(0, 0);
            this.fgAP.Name = "fgAP";
            this.fgAP.Rows.Count = 1;
            this.fgAP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAP.ScrollTips = true;
            this.fgAP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAP.ShowSort = false;
            this.fgAP.Size = new System.Drawing.Size(595, 323);
            this.fgAP.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:224, 224, 224;}\tFixed{BackColor:Control;For" +
                "eColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highligh" +
                "t;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}" +
                "\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDar" +
                "kDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Co" +
                "ntrolDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:Whi" +
                "te;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:C" +
                "ontrolDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:Wh" +
                "ite;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgAP.TabIndex = 382;
            this.fgAP.Tree.Column = 2;
            this.fgAP.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgAP.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.fgAP.DoubleClick += new System.EventHandler(this.fgAP_DoubleClick);
            this.fgAP.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAP_AfterSelChange);
            this.btnAPDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnAPDelete.Enabled = false;
            this.btnAPDelete.Location = new System.Drawing.Point(555, 325);
            this.btnAPDelete.Name = "btnAPDelete";
            this.btnAPDelete.Size = new System.Drawing.Size(36, 36);
            this.btnAPDelete.TabIndex = 223;
            this.btnAPDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnAPDelete, "Deletes the currently selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnAPDelete, "Delete");
            this.btnAPDelete.Click += new System.EventHandler(this.btnAPDelete_Click);
            this.btnAPEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnAPEdit.Enabled = false;
            this.btnAPEdit.Location = new System.Drawing.Point(516, 325);
            this.btnAPEdit.Name = "btnAPEdit";
            this.btnAPEdit.Size = new System.Drawing.Size(36, 36);
            this.btnAPEdit.TabIndex = 224;
            this.btnAPEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnAPEdit, "Edits the currently selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnAPEdit, "Edit");
            this.btnAPEdit.Click += new System.EventHandler(this.btnAPEdit_Click);
            this.pnlDocuments.Controls.Add(this.Documents);
            this.pnlDocuments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDocuments.Location = new System.Drawing.Point(2, 34);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(594, 360);
            this.pnlDocuments.TabIndex = 19;
            this.pnlDocuments.Text = "Documents";
            this.pnlDocuments.ThemeAware = true;
            this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.Documents.Location = new System.Drawing.Point(0, 0);
            this.Documents.Name = "Documents";
            this.Documents.Size = new System.Drawing.Size(594, 360);
            this.Documents.TabIndex = 0;
            this.pnlNotes.Controls.Add(this.lblSeparator);
            this.pnlNotes.Controls.Add(this.txtNote);
            this.pnlNotes.Controls.Add(this.btnNoteNew);
            this.pnlNotes.Controls.Add(this.fgNotes);
            this.pnlNotes.Controls.Add(this.lblModified);
            this.pnlNotes.Controls.Add(this.btnHistory);
            this.pnlNotes.Controls.Add(this.label52);
            this.pnlNotes.Controls.Add(this.lblModifiedBy);
            this.pnlNotes.Controls.Add(this.label51);
            this.pnlNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNotes.Location = new System.Drawing.Point(2, 34);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new System.Drawing.Size(594, 360);
            this.pnlNotes.TabIndex = 20;
            this.pnlNotes.Text = "Notes";
            this.pnlNotes.ThemeAware = true;
            this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator.BackColor = System.Drawing.Color.Black;
            this.lblSeparator.Location = new System.Drawing.Point(-13, 323);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(674, 1);
            this.lblSeparator.TabIndex = 288;
            this.lblSeparator.Text = "label1";
            this.txtNote.AcceptsReturn = true;
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNote.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Location = new System.Drawing.Point(1, 213);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(592, 78);
            this.txtNote.TabIndex = 286;
            this.txtNote.Text = "";
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            this.btnNoteNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNoteNew.Enabled = false;
            this.btnNoteNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNoteNew.Location = new System.Drawing.Point(511, 292);
            this.btnNoteNew.Name = "btnNoteNew";
            this.btnNoteNew.Size = new System.Drawing.Size(81, 28);
            this.btnNoteNew.TabIndex = 287;
            this.btnNoteNew.Tag = "New24";
            this.btnNoteNew.Text = "Add";
            this.balloonTooltip.SetToolTipText(this.btnNoteNew, "Adds a new note");
            this.balloonTooltip.SetToolTipTitle(this.btnNoteNew, "Add Note");
            this.btnNoteNew.Click += new System.EventHandler(this.btnNoteNew_Click);
            this.fgNotes.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgNotes.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Rows;
            this.fgNotes.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgNotes.AutoResize = false;
            this.fgNotes.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgNotes.ColumnInfo = "8,1,0,0,0,95,Columns:0{Width:18;Visible:False;}\t1{Width:23;Name:\"ID\";Caption:\"ID\"" +
                ";Visible:False;DataType:System.Guid;}\t2{Width:53;Name:\"Modified\";Caption:\"Modif" +
                "ied\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}" +
                "\t3{Width:130;Name:\"UserID\";Caption:\"Sent By\";DataType:System.Guid;TextAlign:Lef" +
                "tTop;TextAlignFixed:LeftTop;ImageAlign:LeftTop;}\t4{Width:75;Name:\"Date\";Caption:" +
                "\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftTop;TextAlignFix" +
                "ed:LeftTop;ImageAlign:LeftTop;}\t5{Width:64;Name:\"MemberID\";Caption:\"MemberID\";Vis" +
                "ible:False;DataType:System.Guid;}\t6{Width:54;Name:\"Message\";Caption:\"Message\";Da" +
                "taType:System.String;TextAlign:LeftTop;TextAlignFixed:LeftTop;ImageAlign:LeftTop;" +
                "}\t7{Width:78;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:S" +
                "ystem.Guid;}\t";
            this.fgNotes.DataSource = this.dsMembers.MemberNotes;
            this.fgNotes.ExtendLastCol = true;
            this.fgNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgNotes.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgNotes.Location = new System.Drawing.Point(0, 1);
            this.fgNotes.Name = "fgNotes";
            this.fgNotes.Rows.Count = 1;
            this.fgNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgNotes.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgNotes.ShowCursor = true;
            this.fgNotes.ShowErrors = true;
            this.fgNotes.ShowSort = false;
            this.fgNotes.Size = new System.Drawing.Size(595, 211);
            this.fgNotes.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 9pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixe" +
                "d{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighl" +
                "ight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fo" +
                "reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspac" +
                "e;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White" +
                ";}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Con" +
                "trolDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:Whit" +
                "e;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Co" +
                "ntrolDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:Whi" +
                "te;}\t");
            this.fgNotes.TabIndex = 285;
            this.fgNotes.TabStop = false;
            this.fgNotes.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgNotes_BeforeEdit);
            this.lblModified.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblModified.BackColor = System.Drawing.Color.Gray;
            this.lblModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModified.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblModified.ForeColor = System.Drawing.Color.White;
            this.lblModified.Location = new System.Drawing.Point(110, 333);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(153, 24);
            this.lblModified.TabIndex = 284;
            this.lblModified.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.Location = new System.Drawing.Point(556, 324);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(37, 37);
            this.btnHistory.TabIndex = 281;
            this.btnHistory.Tag = "History32";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "View history of changes to this record");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "View History");
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            this.label52.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label52.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(276, 337);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(16, 16);
            this.label52.TabIndex = 219;
            this.label52.Text = "By";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModifiedBy.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblModifiedBy.BackColor = System.Drawing.Color.Gray;
            this.lblModifiedBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModifiedBy.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblModifiedBy.ForeColor = System.Drawing.Color.White;
            this.lblModifiedBy.Location = new System.Drawing.Point(296, 333);
            this.lblModifiedBy.Name = "lblModifiedBy";
            this.lblModifiedBy.Size = new System.Drawing.Size(212, 24);
            this.lblModifiedBy.TabIndex = 218;
            this.lblModifiedBy.Text = "Doe, John, Q., Mr.";
            this.lblModifiedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label51.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label51.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(3, 337);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(103, 16);
            this.label51.TabIndex = 217;
            this.label51.Text = "Contact Modified On";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtFileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileNumber.Caption = "Account #";
            this.txtFileNumber.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtFileNumber, "Text");
            this.dataBinding.SetDataField(this.txtFileNumber, "IdentifierNo");
            this.txtFileNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtFileNumber, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtFileNumber.Location = new System.Drawing.Point(578, 110);
            this.txtFileNumber.MaxLength = 50;
            this.txtFileNumber.Name = "txtFileNumber";
            this.txtFileNumber.Size = new System.Drawing.Size(241, 24);
            this.txtFileNumber.TabIndex = 22;
            this.txtFileNumber.Text = "";
            this.txtFileNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileNumber_Validating);
            this.daCustomDataEnums.SelectCommand = this.sqlSelectCommand31;
            this.daCustomDataEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "CustomDataValues", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Value", "Value"),
                        new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID")})});
            this.sqlSelectCommand31.CommandText = "SELECT ID, Value, CustomDataID FROM CustomDataValues";
            this.sqlSelectCommand31.Connection = this.con;
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "ContactStatus");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboStatus.Location = new System.Drawing.Point(578, 58);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = resources.GetObject("cboStatus.NullValue");
            this.cboStatus.SelectedItem = null;
            this.cboStatus.Size = new System.Drawing.Size(143, 24);
            this.cboStatus.TabIndex = 18;
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.SelectedItem;
            this.cboStatus.Validated += new System.EventHandler(this.cboStatus_Validated);
            this.cboStatus.CloseUp += new System.EventHandler(base.ChangeEvent);
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboCategory.Location = new System.Drawing.Point(578, 32);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(241, 24);
            this.cboCategory.TabIndex = 16;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.SelectedItem;
            this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
            this.cboCategory.CloseUp += new System.EventHandler(base.ChangeEvent);
            this.cboTerritory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTerritory.Caption = "Territory";
            this.cboTerritory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboTerritory, "Value");
            this.dataBinding.SetDataField(this.cboTerritory, "TerritoryID");
            this.cboTerritory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTerritory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTerritory.Location = new System.Drawing.Point(578, 84);
            this.cboTerritory.Name = "cboTerritory";
            this.cboTerritory.NullValue = resources.GetObject("cboTerritory.NullValue");
            this.cboTerritory.SelectedItem = null;
            this.cboTerritory.Size = new System.Drawing.Size(241, 24);
            this.cboTerritory.TabIndex = 20;
            this.cboTerritory.ValueDataType = Caltanex.ValueDataTypes.SelectedItem;
        }
        #endregion
    }

}
