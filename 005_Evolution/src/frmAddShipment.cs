/*
 * Shows one shipment read-only: the inherited dataBinding ties the date, method, total and notes
 * controls to Shipments fields, while daDetails loads that shipment's manifest lines, joined to
 * product names, into the table fgDetails displays.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

namespace Evolution {
	public class frmAddShipment : Evolution.Windows.frmDefaultDialog {
		private Caltanex.DateCombo dtInvoice;
		private Caltanex.ComboBoxEx cboShippingMethod;
		private System.Data.SqlClient.SqlDataAdapter daDetails;
		private Evolution.frmAddShipmentds frmAddShipmentds;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private Caltanex.NumberEditor txtGrandTotal;
		private Caltanex.DateCombo dtEntry;
		private Caltanex.DateCombo dateCombo1;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlNotes;
		private Caltanex.HTMLEditor hNotes;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.ComponentModel.Container components = null;

		public frmAddShipment(Guid ID) : base(Evolution.Windows.frmDefaultDialog.InitialStates.OpenInDesignMode, true, true){
			// Must run first, because it creates daDetails, its parameter and the dataset used
			// below.
			InitializeComponent();

			// Fill Lists
			FillLists();

			dataBinding.ID = ID;
			this.ID = ID;

			// The parameter is created in InitializeComponent, and setting it before Fill limits
			// the manifest rows to this shipment.
			daDetails.SelectCommand.Parameters["@ShipmentID"].Value = ID;
			daDetails.Fill(frmAddShipmentds.ShipmentManifest);

			LockDialog();
			// Overrides the designer title "Add/Edit Shipment" set in InitializeComponent.
			Text = "View Shipment";
		}
		/// <summary>
		/// The body is empty, so the constructor's call fills no lists.
		/// </summary>
		private void FillLists(){

		}

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> Required method for Designer support - do not modify
		/// the contents of this method with the code editor. </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddShipment));
			this.dtInvoice = new Caltanex.DateCombo();
			this.cboShippingMethod = new Caltanex.ComboBoxEx();
			this.daDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.frmAddShipmentds = new frmAddShipmentds();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.dtEntry = new Caltanex.DateCombo();
			this.dateCombo1 = new Caltanex.DateCombo();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.pnlNotes = new Caltanex.Panel();
			this.hNotes = new Caltanex.HTMLEditor();
			((System.ComponentModel.ISupportInitialize)(this.frmAddShipmentds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(4, 348);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
					"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(0, 344);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(658, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(495, 348);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(495, 348);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(581, 348);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(581, 348);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(438, 355);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Shipments";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// dtInvoice
			// 
			this.dtInvoice.BackColor = System.Drawing.Color.Gray;
			this.dtInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtInvoice.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtInvoice.Caption = "Received/Sent";
			this.dtInvoice.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtInvoice, "Value");
			this.dataBinding.SetDataField(this.dtInvoice, "ReceivedOn");
			this.dtInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtInvoice.ForeColor = System.Drawing.Color.White;
			this.dtInvoice.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtInvoice.Location = new System.Drawing.Point(320, 5);
			this.dtInvoice.Name = "dtInvoice";
			this.dtInvoice.ReadOnly = true;
			this.dtInvoice.ShowButton = false;
			this.dtInvoice.Sorted = false;
			this.dtInvoice.Size = new System.Drawing.Size(100, 20);
			this.dtInvoice.TabIndex = 331;
			// 
			// cboShippingMethod
			// 
			this.cboShippingMethod.BackColor = System.Drawing.Color.Gray;
			this.cboShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboShippingMethod.Caption = "Method";
			this.cboShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.cboShippingMethod, "Value");
			this.dataBinding.SetDataField(this.cboShippingMethod, "ShippingMethodID");
			this.cboShippingMethod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboShippingMethod.ForeColor = System.Drawing.Color.White;
			this.errorProvider.SetIconAlignment(this.cboShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboShippingMethod.Location = new System.Drawing.Point(86, 36);
			this.cboShippingMethod.Name = "cboShippingMethod";
			this.cboShippingMethod.NullValue = ((object)(resources.GetObject("cboShippingMethod.NullValue")));
			this.cboShippingMethod.ReadOnly = true;
			this.cboShippingMethod.SelectedItem = null;
			this.cboShippingMethod.ShowButton = false;
			this.cboShippingMethod.Size = new System.Drawing.Size(234, 20);
			this.cboShippingMethod.TabIndex = 333;
			this.cboShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// daDetails
			// 
			this.daDetails.SelectCommand = this.sqlSelectCommand1;
			this.daDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ShipmentManifest", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("ShipmentID", "ShipmentID"),
                        new System.Data.Common.DataColumnMapping("Units", "Units"),
                        new System.Data.Common.DataColumnMapping("UnitPrice", "UnitPrice"),
                        new System.Data.Common.DataColumnMapping("Product", "Product")})});
			this.sqlSelectCommand1.CommandText = "SELECT ShipmentManifest.ID, ShipmentManifest.ShipmentID, ShipmentManifest.Units, " +
					"ShipmentManifest.UnitPrice, Products.Name AS Product FROM ShipmentManifest INNE" +
					"R JOIN Products ON ShipmentManifest.ProductID = Products.ID WHERE (ShipmentManif" +
					"est.ShipmentID = @ShipmentID)";
			this.sqlSelectCommand1.Connection = con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ShipmentID", System.Data.SqlDbType.UniqueIdentifier, 16, "ShipmentID"));
			// 
			// frmAddShipmentds
			// 
			this.frmAddShipmentds.DataSetName = "frmAddShipmentds";
			this.frmAddShipmentds.EnforceConstraints = false;
			this.frmAddShipmentds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowEditing = false;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.BackColor = System.Drawing.SystemColors.Window;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.fgDetails.ColumnInfo = @"9,1,0,0,0,85,Columns:0{Width:15;}	1{Width:23;Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	2{Width:52;Name:""Modified"";Caption:""Modified"";Visible:False;DataType:System.DateTime;Format:""d"";TextAlign:LeftCenter;}	3{Width:68;Name:""ShipmentID"";Caption:""ShipmentID"";Visible:False;DataType:System.Guid;}	4{Width:359;Name:""Product"";Caption:""Product/Supply"";DataType:System.String;TextAlign:LeftCenter;}	5{Width:86;Name:""Units"";Caption:""Units"";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	6{Width:54;Name:""UnitPrice"";Caption:""Unit Price"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	7{Width:117;Name:""MemberOrderDetailID"";Caption:""MemberOrderDetailID"";Visible:False;DataType:System.Guid;}	8{Width:75;Name:""ModifiedByID"";Caption:""ModifiedByID"";Visible:False;DataType:System.Guid;}	";
			this.fgDetails.DataSource = this.frmAddShipmentds.ShipmentManifest;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fgDetails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDetails.Location = new System.Drawing.Point(3, 66);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(648, 245);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(@"Normal{Font:Tahoma, 8pt;}	Alternate{BackColor:Gainsboro;}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	");
			this.fgDetails.TabIndex = 344;
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "Total");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(532, 315);
			this.txtGrandTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtGrandTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtGrandTotal.Name = "txtGrandTotal";
			this.txtGrandTotal.ReadOnly = true;
			this.txtGrandTotal.ShowButton = false;
			this.txtGrandTotal.Size = new System.Drawing.Size(120, 20);
			this.txtGrandTotal.TabIndex = 343;
			// 
			// dtEntry
			// 
			this.dtEntry.BackColor = System.Drawing.Color.Gray;
			this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtEntry.Caption = "Date of Entry";
			this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtEntry, "Value");
			this.dataBinding.SetDataField(this.dtEntry, "CreationDate");
			this.dtEntry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtEntry.ForeColor = System.Drawing.Color.White;
			this.dtEntry.FormatString = "MMM/d/yyyy";
			this.dtEntry.Location = new System.Drawing.Point(86, 5);
			this.dtEntry.Name = "dtEntry";
			this.dtEntry.ReadOnly = true;
			this.dtEntry.ShowButton = false;
			this.dtEntry.Sorted = false;
			this.dtEntry.Size = new System.Drawing.Size(100, 20);
			this.dtEntry.TabIndex = 347;
			this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dateCombo1
			// 
			this.dateCombo1.BackColor = System.Drawing.Color.Gray;
			this.dateCombo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateCombo1.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateCombo1.Caption = "Processed On";
			this.dateCombo1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dateCombo1, "Value");
			this.dataBinding.SetDataField(this.dateCombo1, "ProcessedOn");
			this.dateCombo1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateCombo1.ForeColor = System.Drawing.Color.White;
			this.dateCombo1.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dateCombo1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dateCombo1.Location = new System.Drawing.Point(531, 5);
			this.dateCombo1.Name = "dateCombo1";
			this.dateCombo1.ReadOnly = true;
			this.dateCombo1.ShowButton = false;
			this.dateCombo1.Sorted = false;
			this.dateCombo1.Size = new System.Drawing.Size(100, 20);
			this.dateCombo1.TabIndex = 348;
			// 
			// tabs
			// 
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(0, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(657, 340);
			this.tabs.TabIndex = 349;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlGeneral,
            this.pnlNotes});
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.dtEntry);
			this.pnlGeneral.Controls.Add(this.fgDetails);
			this.pnlGeneral.Controls.Add(this.txtGrandTotal);
			this.pnlGeneral.Controls.Add(this.cboShippingMethod);
			this.pnlGeneral.Controls.Add(this.dtInvoice);
			this.pnlGeneral.Controls.Add(this.dateCombo1);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 24);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(653, 314);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.hNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 24);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(653, 314);
			this.pnlNotes.TabIndex = 1;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// hNotes
			// 
			this.dataBinding.SetControlProperty(this.hNotes, "HTML");
			this.dataBinding.SetDataField(this.hNotes, "Notes");
			this.hNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hNotes.Location = new System.Drawing.Point(0, 0);
			this.hNotes.Name = "hNotes";
			this.hNotes.OpenLinksInNewWindow = true;
			this.hNotes.Size = new System.Drawing.Size(653, 314);
			this.hNotes.TabIndex = 0;
			this.hNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddShipment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(657, 384);
			this.ControlBox = false;
			this.Controls.Add(this.tabs);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmAddShipment";
			this.Text = "Add/Edit Shipment";
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.frmAddShipmentds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
