/*
 * Windows form that creates or edits one quote for a member. Header fields are bound through
 * dataBinding to the MemberQuotes record, and the line items are held in
 * dsQuotes.MemberQuoteDetails, filled through daQuoteDetails and shown in the fgDetails grid. One
 * constructor loads an existing quote and the other inserts a new one. Grid edits, row deletions,
 * division changes, tax checkbox clicks and the discount dialog all call GiveTotal, which rewrites
 * the Sub Total and Grand Total boxes. The chosen division (cboFrom) sets the product editor and
 * the rep lists, and selected grid rows can be passed on to an order form or a discount dialog.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;
using System.Globalization;

namespace Evolution {
	/// <summary>
	/// Summary description for frmAddQuote.
	/// </summary>
	public partial class frmAddQuote : Evolution.Windows.frmDefaultDialog {
		/// <summary>
		/// Tax identifiers that chkTax1_Click and chkTax2_Click put into their MemberTaxExemptions
		/// lookups.
		/// </summary>
		Guid		Tax1ID = Guid.Empty;
		Guid		Tax2ID = Guid.Empty;
		#region Designer Object Declarations

		private System.Windows.Forms.Label label7;
		private Caltanex.GroupBoxXP gbItems;
		private Caltanex.GroupBoxXP gbAllocation;
		private System.Windows.Forms.Label lblInvoiceNo;
		private System.Windows.Forms.Label lblEnteredBy;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private System.Data.SqlClient.SqlDataAdapter daQuoteDetails;
		private dsQuotes dsQuotes;
		private Caltanex.DateCombo dtQuote;
		private Caltanex.DateCombo dtExpiry;
		private Caltanex.SearchCombo cboTo;
		private Caltanex.ComboBoxEx cboFrom;
		private Caltanex.DateCombo dtEntry;
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.TextBoxEx txtMessage;
		private Caltanex.NumberEditor txtGrandTotal;
		private Caltanex.NumberEditor txtTax1;
		private Caltanex.NumberEditor txtSubTotal;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.HiButton btnToOrder;
		private Caltanex.NumberEditor txtTax2;
		private Caltanex.CheckBoxXP chkTax2;
		private Caltanex.CheckBoxXP chkTax1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.HiButton btnDiscount;
		private Caltanex.ComboBoxEx cboSalesRep;
		private Caltanex.ComboBoxEx cboBDCRep;
		private System.ComponentModel.Container components = null;

		#endregion
		#region Create / Dispose

		/// <summary>
		/// Edit mode: binds to the existing quote ID and loads that quote's detail rows into the
		/// grid.
		/// </summary>
		public frmAddQuote(System.Guid ID) : base(Evolution.Windows.frmBaseForm.InitialStates.ReadWrite, true, false) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ID = ID;
			dataBinding.ID = ID;
			// The detail adapter's select is filtered by @MemberQuoteID, so the grid only gets
			// rows for this quote.
			daQuoteDetails.SelectCommand.Parameters["@MemberQuoteID"].Value = ID;
			daQuoteDetails.Fill(dsQuotes.MemberQuoteDetails);
			// Marks every loaded row Unchanged, so a later adapter update only sends rows edited
			// after this point.
			dsQuotes.MemberQuoteDetails.AcceptChanges();
			lblEnteredBy.Text = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users", "UserName", dataBinding.GetField("EnteredBy")));
			this.Text = "Edit Quotation";
			// The status combo holds a byte value. Any status other than 0 or 4 locks the header
			// fields and stops grid editing.
			if ((byte)cboStatus.Value != 0 && (byte)cboStatus.Value != 4) {
				LockDialog();
				fgDetails.AllowEditing = false;
			}
			FillLists();
			FillProductDropDowns();
		}

		/// <summary>
		/// New mode: adds a MemberQuotes record with defaults for the given member, the user's
		/// division, today's dates and the current user. The expiry date is set 30 days out, so a
		/// quote made on the 1st expires on the 31st.
		/// </summary>
		public frmAddQuote(System.Guid MemberID, bool isNew) : base(Evolution.Windows.frmBaseForm.InitialStates.ReadWrite, true, false) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			dataBinding.AddNew(
				new FieldValuePair("MemberID", MemberID),
				new FieldValuePair("DivisionID", User.CompanyDivisionID),
				new FieldValuePair("Date", DateTime.Today),
				new FieldValuePair("DateOfEntry", DateTime.Today),
				new FieldValuePair("ExpiryDate", DateTime.Today.AddDays(30)),
				new FieldValuePair("EnteredBy", User.UserID)
			);
			// Takes the ID that dataBinding created for the new record. btnNew_Click and
			// FillProductDropDowns rely on ID for MemberQuoteID.
			ID = (Guid)dataBinding.ID;
			lblEnteredBy.Text = User.UserName;
			lblInvoiceNo.Text = "New";
			// Starts the rep combos with the member's stored OwnerID and BDCRepID.
			cboSalesRep.Value = SQLUtils.Value("Members", "OwnerID", MemberID);
			cboBDCRep.Value = SQLUtils.Value("Members", "BDCRepID", MemberID);
			this.Text = "Add Quotation";
			FillLists();
			btnToOrder.Visible = false;
		}

		/// <summary>
		/// Fills the division list with divisions of the user's company, attaches the member search
		/// to cboTo, and gives the Date column a date-picker editor.
		/// </summary>
		private void FillLists() {
			Common.FillDropDownList(ref cboFrom, "CompanyDivisions", "ID", "Name", "CompanyID = '" + User.CompanyID + "'");
			cboTo.DropDownControl = new frmSearchMembers();
			this.fgDetails.Cols["Date"].Editor = new Evolution.User_Controls.fgDateCombo();
		}

		/// <summary>
		/// Builds the ProductID display map from products already on this quote, so saved rows show
		/// names instead of GUIDs. It does nothing when no division is chosen.
		/// </summary>
		private void FillProductDropDowns() {
			if (!cboFrom.IsNull) {
				object regionID = SQLUtils.Value(
					"SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + cboFrom.Value +
					"') AND (isDefault = 1)"
				);

				// If the division has a default region, the per-division ProductDivisionInfo model
				// and name are used where present. Otherwise it falls back to the plain Products
				// "Model - Name".
				if(!Validation.Null(regionID)) {
					this.fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary(
						"SELECT DISTINCT Products.ID, Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM MemberQuoteDetails INNER JOIN Products ON MemberQuoteDetails.ProductID = Products.ID LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" +
						cboFrom.Value +
						"') AND ProductDivisionInfo.RegionID = " + regionID.ToString() +
						" WHERE (MemberQuoteDetails.MemberQuoteID = '" + ID + "') ORDER BY Name", "ID", "Name", con
					);
				} else {
					this.fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary(
						"SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM MemberQuoteDetails INNER JOIN Products ON MemberQuoteDetails.ProductID = Products.ID WHERE MemberQuoteDetails.MemberQuoteID = '" +
						ID + "' ORDER BY Name", "ID", "Name", con
					);
				}
			}
		}
		/// <summary>
		/// Disposes designer components before the base form releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Print

		/// <summary>
		/// Shows a print preview of the quote report for this quote's ID.
		/// </summary>
		protected override void Print() {
			clsEvolution.PrintPreview(new Evolution.Reports.Accounting.rptQuote(ID), this);
		}

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddQuote));
			this.label7 = new System.Windows.Forms.Label();
			this.gbItems = new Caltanex.GroupBoxXP();
			this.btnDiscount = new Caltanex.HiButton();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dsQuotes = new dsQuotes();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.btnToOrder = new Caltanex.HiButton();
			this.gbAllocation = new Caltanex.GroupBoxXP();
			this.cboSalesRep = new Caltanex.ComboBoxEx();
			this.cboBDCRep = new Caltanex.ComboBoxEx();
			this.txtNote = new Caltanex.TextBoxEx();
			this.dtEntry = new Caltanex.DateCombo();
			this.cboTo = new Caltanex.SearchCombo();
			this.cboFrom = new Caltanex.ComboBoxEx();
			this.dtExpiry = new Caltanex.DateCombo();
			this.dtQuote = new Caltanex.DateCombo();
			this.lblInvoiceNo = new System.Windows.Forms.Label();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.daQuoteDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.txtMessage = new Caltanex.TextBoxEx();
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.txtTax1 = new Caltanex.NumberEditor();
			this.txtSubTotal = new Caltanex.NumberEditor();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.txtTax2 = new Caltanex.NumberEditor();
			this.chkTax2 = new Caltanex.CheckBoxXP();
			this.chkTax1 = new Caltanex.CheckBoxXP();
			this.gbItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsQuotes)).BeginInit();
			this.gbAllocation.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(4, 512);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.TabIndex = 9;
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-1, 509);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(800, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(612, 512);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 14;
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(612, 512);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 12;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(688, 512);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 15;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(688, 512);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 13;
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(552, 519);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.TabIndex = 11;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberQuotes";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// label7
			// 
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 406);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(46, 41);
			this.label7.TabIndex = 23;
			this.label7.Text = "Message to Customer";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbItems
			// 
			this.gbItems.Controls.Add(this.btnDiscount);
			this.gbItems.Controls.Add(this.fgDetails);
			this.gbItems.Controls.Add(this.btnDelete);
			this.gbItems.Controls.Add(this.btnNew);
			this.gbItems.Controls.Add(this.btnToOrder);
			this.gbItems.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbItems.Location = new System.Drawing.Point(3, 116);
			this.gbItems.Name = "gbItems";
			this.gbItems.Size = new System.Drawing.Size(760, 281);
			this.gbItems.TabIndex = 11;
			this.gbItems.TabStop = false;
			this.gbItems.Text = "Quote Items";
			// 
			// btnDiscount
			// 
			this.btnDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDiscount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnDiscount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDiscount.Location = new System.Drawing.Point(341, 243);
			this.btnDiscount.Name = "btnDiscount";
			this.btnDiscount.Size = new System.Drawing.Size(80, 28);
			this.btnDiscount.TabIndex = 21;
			this.btnDiscount.Tag = "Edit24";
			this.btnDiscount.Text = "Discount";
			this.balloonTooltip.SetToolTipText(this.btnDiscount, "Displays the discount pricing options for the selected products.");
			this.balloonTooltip.SetToolTipTitle(this.btnDiscount, "Apply Discount Pricing");
			this.btnDiscount.Visible = false;
			this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.AutoClipboard = true;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "11,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fals" +
				"e;DataType:System.Guid;}\t2{Width:91;Name:\"MemberQuoteID\";Caption:\"MemberQuoteID" +
				"\";Visible:False;DataType:System.Guid;}\t3{Width:159;Name:\"ProductID\";Caption:" +
				"\"Product\";DataType:System.Guid;}\t4{Width:66;Name:\"Date\";Caption:\"Date\";" +
				"DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t5{Width:66;Na" +
				"me:\"Units\";Caption:\"Units\";DataType:System.Single;TextAlign:RightCenter;TextAlig" +
				"nFixed:CenterCenter;}\t6{Width:79;Name:\"Discount\";Caption:\"Discount\";DataType:Syste" +
				"m.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;ComboList:" +
				"\"...\";}\t7{Width:88;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\"" +
				";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t8{Width:34;Name:\"Note\";Capt" +
				"ion:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t9{Width:75;Name:\"Modifie" +
				"dByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t10{Width:52;Na" +
				"me:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d" +
				"\";TextAlign:LeftCenter;}\t";
			this.fgDetails.DataSource = this.dsQuotes.MemberQuoteDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDetails.Location = new System.Drawing.Point(8, 20);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(746, 222);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Contro" +
				"l;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Hi" +
				"ghlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highligh" +
				"tText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Con" +
				"trolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;Fo" +
				"reColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDetails.TabIndex = 5;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			this.fgDetails.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_CellButtonClick);
			this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
			// 
			// dsQuotes
			// 
			this.dsQuotes.DataSetName = "dsQuotes";
			this.dsQuotes.EnforceConstraints = false;
			this.dsQuotes.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnDelete.Location = new System.Drawing.Point(724, 245);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnNew.Location = new System.Drawing.Point(692, 245);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 6;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnToOrder
			// 
			this.btnToOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnToOrder.Enabled = false;
			this.btnToOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnToOrder, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnToOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnToOrder.Location = new System.Drawing.Point(8, 243);
			this.btnToOrder.Name = "btnToOrder";
			this.btnToOrder.Size = new System.Drawing.Size(61, 28);
			this.btnToOrder.TabIndex = 6;
			this.btnToOrder.Tag = "New24";
			this.btnToOrder.Text = "New Order";
			this.balloonTooltip.SetToolTipText(this.btnToOrder, "Takes the selected items from this Quote and generates a new order.");
			this.balloonTooltip.SetToolTipTitle(this.btnToOrder, "Create Order from Quote");
			this.btnToOrder.Click += new System.EventHandler(this.btnToOrder_Click);
			// 
			// gbAllocation
			// 
			this.gbAllocation.Controls.Add(this.cboSalesRep);
			this.gbAllocation.Controls.Add(this.cboBDCRep);
			this.gbAllocation.Controls.Add(this.txtNote);
			this.gbAllocation.Controls.Add(this.dtEntry);
			this.gbAllocation.Controls.Add(this.cboTo);
			this.gbAllocation.Controls.Add(this.cboFrom);
			this.gbAllocation.Controls.Add(this.dtExpiry);
			this.gbAllocation.Controls.Add(this.dtQuote);
			this.gbAllocation.Controls.Add(this.lblInvoiceNo);
			this.gbAllocation.Controls.Add(this.lblEnteredBy);
			this.gbAllocation.Controls.Add(this.label10);
			this.gbAllocation.Controls.Add(this.label11);
			this.gbAllocation.Controls.Add(this.label9);
			this.gbAllocation.Controls.Add(this.label8);
			this.gbAllocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbAllocation.Location = new System.Drawing.Point(4, 3);
			this.gbAllocation.Name = "gbAllocation";
			this.gbAllocation.Size = new System.Drawing.Size(760, 106);
			this.gbAllocation.TabIndex = 0;
			this.gbAllocation.TabStop = false;
			this.gbAllocation.Text = "Quote Information";
			// 
			// cboSalesRep
			// 
			this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSalesRep.Caption = "Sales Rep";
			this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboSalesRep, "Value");
			this.dataBinding.SetDataField(this.cboSalesRep, "SalesRepID");
			this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboSalesRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboSalesRep.Location = new System.Drawing.Point(404, 47);
			this.cboSalesRep.Name = "cboSalesRep";
			this.cboSalesRep.NullValue = ((object)(resources.GetObject("cboSalesRep.NullValue")));
			this.cboSalesRep.SelectedItem = null;
			this.cboSalesRep.Size = new System.Drawing.Size(145, 24);
			this.cboSalesRep.TabIndex = 331;
			this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboSalesRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboBDCRep
			// 
			this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBDCRep.Caption = "BDC Rep";
			this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboBDCRep, "Value");
			this.dataBinding.SetDataField(this.cboBDCRep, "BDCRepID");
			this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboBDCRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboBDCRep.Location = new System.Drawing.Point(606, 47);
			this.cboBDCRep.Name = "cboBDCRep";
			this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
			this.cboBDCRep.SelectedItem = null;
			this.cboBDCRep.Size = new System.Drawing.Size(145, 24);
			this.cboBDCRep.TabIndex = 330;
			this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboBDCRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtNote
			// 
			this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Note";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Note");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtNote.Location = new System.Drawing.Point(72, 74);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(340, 24);
			this.txtNote.TabIndex = 4;
			this.txtNote.Text = "";
			// 
			// dtEntry
			// 
			this.dtEntry.BackColor = System.Drawing.Color.Gray;
			this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEntry.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtEntry, "Value");
			this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
			this.dtEntry.Date = new System.DateTime(0);
			this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEntry.ForeColor = System.Drawing.Color.White;
			this.dtEntry.FormatString = "MMM/d/yyyy";
			this.dtEntry.Location = new System.Drawing.Point(488, 74);
			this.dtEntry.Name = "dtEntry";
			this.dtEntry.ReadOnly = true;
			this.dtEntry.ShowButton = false;
			this.dtEntry.Size = new System.Drawing.Size(92, 24);
			this.dtEntry.TabIndex = 329;
			this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cboTo
			// 
			this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTo.Caption = "To";
			this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboTo.DropDownControl = null;
			this.dataBinding.SetControlProperty(this.cboTo, "Value");
			this.dataBinding.SetDataField(this.cboTo, "MemberID");
			this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboTo.Location = new System.Drawing.Point(318, 20);
			this.cboTo.Name = "cboTo";
			this.cboTo.Size = new System.Drawing.Size(231, 24);
			this.cboTo.TabIndex = 1;
			this.cboTo.ValueChanged += new System.EventHandler(this.cboTo_ValueChanged);
			this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFrom
			// 
			this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFrom.Caption = "From";
			this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboFrom, "Value");
			this.dataBinding.SetDataField(this.cboFrom, "DivisionID");
			this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboFrom.Location = new System.Drawing.Point(72, 20);
			this.cboFrom.Name = "cboFrom";
			this.cboFrom.NullValue = ((object)(resources.GetObject("cboFrom.NullValue")));
			this.cboFrom.SelectedItem = null;
			this.cboFrom.Size = new System.Drawing.Size(201, 24);
			this.cboFrom.TabIndex = 0;
			this.cboFrom.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboFrom.ValueChanged += new System.EventHandler(this.cboFrom_ValueChanged);
			this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtExpiry
			// 
			this.dtExpiry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtExpiry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtExpiry.Caption = "Expiry Date";
			this.dtExpiry.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtExpiry, "Value");
			this.dataBinding.SetDataField(this.dtExpiry, "ExpiryDate");
			this.dtExpiry.Date = new System.DateTime(0);
			this.dtExpiry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtExpiry.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtExpiry, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtExpiry.Location = new System.Drawing.Point(638, 20);
			this.dtExpiry.Name = "dtExpiry";
			this.dtExpiry.Size = new System.Drawing.Size(113, 24);
			this.dtExpiry.TabIndex = 2;
			this.dtExpiry.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtQuote
			// 
			this.dtQuote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtQuote.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtQuote.Caption = "Quote Date";
			this.dtQuote.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtQuote, "Value");
			this.dataBinding.SetDataField(this.dtQuote, "Date");
			this.dtQuote.Date = new System.DateTime(0);
			this.dtQuote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtQuote.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtQuote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtQuote.Location = new System.Drawing.Point(72, 47);
			this.dtQuote.Name = "dtQuote";
			this.dtQuote.Size = new System.Drawing.Size(105, 24);
			this.dtQuote.TabIndex = 3;
			this.dtQuote.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// lblInvoiceNo
			// 
			this.lblInvoiceNo.BackColor = System.Drawing.Color.Gray;
			this.lblInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.lblInvoiceNo, "Text");
			this.dataBinding.SetDataField(this.lblInvoiceNo, "QuoteNo");
			this.lblInvoiceNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInvoiceNo.ForeColor = System.Drawing.Color.White;
			this.lblInvoiceNo.Location = new System.Drawing.Point(638, 74);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Size = new System.Drawing.Size(113, 24);
			this.lblInvoiceNo.TabIndex = 69;
			this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(244, 47);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(100, 24);
			this.lblEnteredBy.TabIndex = 67;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(412, 78);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(71, 17);
			this.label10.TabIndex = 66;
			this.label10.Text = "Date of Entry";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(180, 52);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 17);
			this.label11.TabIndex = 64;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(42, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 17);
			this.label9.TabIndex = 60;
			this.label9.Text = "Note";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(588, 78);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(46, 17);
			this.label8.TabIndex = 58;
			this.label8.Text = "Quote #";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// daQuoteDetails
			// 
			this.daQuoteDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daQuoteDetails.InsertCommand = this.sqlInsertCommand1;
			this.daQuoteDetails.SelectCommand = this.sqlSelectCommand1;
			this.daQuoteDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "MemberQuoteDetails", new System.Data.Common.DataColumnMapping[] {
																																																					  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					  new System.Data.Common.DataColumnMapping("MemberQuoteID", "MemberQuoteID"),
																																																					  new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																					  new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																					  new System.Data.Common.DataColumnMapping("Units", "Units"),
																																																					  new System.Data.Common.DataColumnMapping("Cost", "Cost"),
																																																					  new System.Data.Common.DataColumnMapping("Discount", "Discount"),
																																																					  new System.Data.Common.DataColumnMapping("Note", "Note"),
																																																					  new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																					  new System.Data.Common.DataColumnMapping("Modified", "Modified")})});
			this.daQuoteDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = @"DELETE FROM MemberQuoteDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO MemberQuoteDetails (ID, MemberQuoteID, ProductID, Date, Units, Cost, Discount, Note, ModifiedByID) VALUES (@ID, @MemberQuoteID, @ProductID, @Date, @Units, @Cost, @Discount, @Note, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberQuoteID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberQuoteID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 4, "Discount"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, MemberQuoteID, ProductID, Date, Units, Cost, Discount, Note, ModifiedB" +
				"yID, Modified FROM MemberQuoteDetails WHERE (MemberQuoteID = @MemberQuoteID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberQuoteID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberQuoteID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE MemberQuoteDetails SET ID = @ID, MemberQuoteID = @MemberQuoteID, ProductID = @ProductID, Date = @Date, Units = @Units, Cost = @Cost, Discount = @Discount, Note = @Note, ModifiedByID = @ModifiedByID, Modified = GETUTCDATE() WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberQuoteID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberQuoteID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 4, "Discount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// txtMessage
			// 
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMessage.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtMessage, "Text");
			this.dataBinding.SetDataField(this.txtMessage, "Message");
			this.txtMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtMessage, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtMessage.Location = new System.Drawing.Point(58, 410);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(203, 88);
			this.txtMessage.TabIndex = 8;
			this.txtMessage.Text = "";
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Grand Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "GrandTotal");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(645, 478);
			this.txtGrandTotal.Maximum = new decimal(new int[] {
																   -1,
																   -1,
																   -1,
																   0});
			this.txtGrandTotal.Minimum = new decimal(new int[] {
																   -1,
																   -1,
																   -1,
																   -2147483648});
			this.txtGrandTotal.Name = "txtGrandTotal";
			this.txtGrandTotal.ReadOnly = true;
			this.txtGrandTotal.ShowButton = false;
			this.txtGrandTotal.Size = new System.Drawing.Size(116, 24);
			this.txtGrandTotal.TabIndex = 342;
			// 
			// txtTax1
			// 
			this.txtTax1.BackColor = System.Drawing.Color.Gray;
			this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtTax1, "Value");
			this.dataBinding.SetDataField(this.txtTax1, "Tax1");
			this.txtTax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTax1.ForeColor = System.Drawing.Color.White;
			this.txtTax1.FormatString = "c";
			this.txtTax1.Location = new System.Drawing.Point(645, 426);
			this.txtTax1.Maximum = new decimal(new int[] {
															 -1,
															 -1,
															 -1,
															 0});
			this.txtTax1.Minimum = new decimal(new int[] {
															 -1,
															 -1,
															 -1,
															 -2147483648});
			this.txtTax1.Name = "txtTax1";
			this.txtTax1.ReadOnly = true;
			this.txtTax1.ShowButton = false;
			this.txtTax1.Size = new System.Drawing.Size(116, 24);
			this.txtTax1.TabIndex = 340;
			// 
			// txtSubTotal
			// 
			this.txtSubTotal.BackColor = System.Drawing.Color.Gray;
			this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubTotal.Caption = "Sub Total";
			this.txtSubTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSubTotal, "Value");
			this.dataBinding.SetDataField(this.txtSubTotal, "SubTotal");
			this.txtSubTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSubTotal.ForeColor = System.Drawing.Color.White;
			this.txtSubTotal.FormatString = "c";
			this.txtSubTotal.Location = new System.Drawing.Point(645, 400);
			this.txtSubTotal.Maximum = new decimal(new int[] {
																 -1,
																 -1,
																 -1,
																 0});
			this.txtSubTotal.Minimum = new decimal(new int[] {
																 -1,
																 -1,
																 -1,
																 -2147483648});
			this.txtSubTotal.Name = "txtSubTotal";
			this.txtSubTotal.ReadOnly = true;
			this.txtSubTotal.ShowButton = false;
			this.txtSubTotal.Size = new System.Drawing.Size(116, 24);
			this.txtSubTotal.TabIndex = 339;
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
																	 ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource4")))});
			this.cboStatus.Location = new System.Drawing.Point(331, 521);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(134, 24);
			this.cboStatus.TabIndex = 10;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Byte;
			this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtTax2
			// 
			this.txtTax2.BackColor = System.Drawing.Color.Gray;
			this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax2.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtTax2, "Value");
			this.dataBinding.SetDataField(this.txtTax2, "Tax2");
			this.txtTax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTax2.ForeColor = System.Drawing.Color.White;
			this.txtTax2.FormatString = "c";
			this.txtTax2.Location = new System.Drawing.Point(645, 452);
			this.txtTax2.Maximum = new decimal(new int[] {
															 -1,
															 -1,
															 -1,
															 0});
			this.txtTax2.Minimum = new decimal(new int[] {
															 -1,
															 -1,
															 -1,
															 -2147483648});
			this.txtTax2.Name = "txtTax2";
			this.txtTax2.ReadOnly = true;
			this.txtTax2.ShowButton = false;
			this.txtTax2.Size = new System.Drawing.Size(116, 24);
			this.txtTax2.TabIndex = 343;
			// 
			// chkTax2
			// 
			this.chkTax2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax2.Checked = true;
			this.chkTax2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTax2.Location = new System.Drawing.Point(499, 453);
			this.chkTax2.Name = "chkTax2";
			this.chkTax2.Size = new System.Drawing.Size(145, 22);
			this.chkTax2.TabIndex = 345;
			this.chkTax2.Text = "Tax 2";
			this.chkTax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax2.Click += new System.EventHandler(this.chkTax2_Click);
			// 
			// chkTax1
			// 
			this.chkTax1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax1.Checked = true;
			this.chkTax1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTax1.Location = new System.Drawing.Point(499, 427);
			this.chkTax1.Name = "chkTax1";
			this.chkTax1.Size = new System.Drawing.Size(145, 22);
			this.chkTax1.TabIndex = 344;
			this.chkTax1.Text = "Tax 1";
			this.chkTax1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax1.Click += new System.EventHandler(this.chkTax1_Click);
			// 
			// frmAddQuote
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(769, 554);
			this.ControlBox = false;
			this.Controls.Add(this.chkTax2);
			this.Controls.Add(this.chkTax1);
			this.Controls.Add(this.txtTax2);
			this.Controls.Add(this.cboStatus);
			this.Controls.Add(this.txtGrandTotal);
			this.Controls.Add(this.txtTax1);
			this.Controls.Add(this.txtSubTotal);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.gbItems);
			this.Controls.Add(this.gbAllocation);
			this.MinimizeBox = false;
			this.Name = "frmAddQuote";
			this.Text = "Add/Edit Quotation";
			this.Controls.SetChildIndex(this.gbAllocation, 0);
			this.Controls.SetChildIndex(this.gbItems, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.txtMessage, 0);
			this.Controls.SetChildIndex(this.txtSubTotal, 0);
			this.Controls.SetChildIndex(this.txtTax1, 0);
			this.Controls.SetChildIndex(this.txtGrandTotal, 0);
			this.Controls.SetChildIndex(this.cboStatus, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.txtTax2, 0);
			this.Controls.SetChildIndex(this.chkTax1, 0);
			this.Controls.SetChildIndex(this.chkTax2, 0);
			this.gbItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsQuotes)).EndInit();
			this.gbAllocation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Calculations

		/// <summary>
		/// Sums (Cost - Discount) * Units over the live detail rows. For example, Cost 10, Discount
		/// 2 and Units 3 add 24. Tax from CalculateTax is then added for the chosen division.
		/// </summary>
		private void GiveTotal() {
			decimal dcSubTotal = 0;
			decimal dcTaxTotal = 0;
			foreach(dsQuotes.MemberQuoteDetailsRow row in this.dsQuotes.MemberQuoteDetails.Rows) {
				// Deleted rows are skipped because reading fields of a deleted DataRow throws.
				if (row.RowState == DataRowState.Deleted)
					continue;
				dcSubTotal += (row.Cost - Caltanex.ConvertEx.ToDecimal(row["Discount"])) * Caltanex.ConvertEx.ToDecimal(row.Units);
			}
			// With no division chosen, no tax is computed and the grand total equals the subtotal.
			if(!cboFrom.IsNull)
				dcTaxTotal = CalculateTax((Guid)cboFrom.Value);

			txtSubTotal.Value = dcSubTotal;
			txtGrandTotal.Value = dcSubTotal + dcTaxTotal;
		}

		#endregion
		#region Buttons

		/// <summary>
		/// Deletes the selected grid rows when confirmations are off, or when the user answers Yes.
		/// Totals are recomputed and Change is called only if Common.DeleteRows reports success.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e) {
			if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) ||
				!User.ConfirmDeletions) && Common.DeleteRows(ref this.fgDetails)) {
				GiveTotal();
				Change();
			}
		}

		/// <summary>
		/// Recomputes totals for the new division, then rebuilds everything scoped to it.
		/// </summary>
		private void cboFrom_ValueChanged(object sender, System.EventArgs e) {
			GiveTotal();
			if (!cboFrom.IsNull) {
				//Products combo
				Evolution.User_Controls.fgSearchCombo searchCombo = new Evolution.User_Controls.fgSearchCombo();
				// The product picker searches within the chosen division.
				searchCombo.DropDownControl = new frmSearchProducts((Guid)cboFrom.Value, false);
				this.fgDetails.Cols["ProductID"].Editor = searchCombo;
				// Resets the ProductID map to an empty dictionary. fgDetails_AfterEdit then adds
				// each product as it is picked.
				this.fgDetails.Cols["ProductID"].DataMap = new DataTableDictionary();

				// Sales reps are users linked to the division through CompanyDivisionUsers.
				Common.FillDropDownList("SELECT ID, FullName FROM Users WHERE (SELECT COUNT(*) FROM CompanyDivisionUsers WHERE CompanyDivisionUsers.UserID = Users.ID AND CompanyDivisionUsers.CompanyDivisionID = '" + cboFrom.Value + "') > 0 ORDER BY FullName", ref this.cboSalesRep, "ID", "FullName");
				// The BDC rep combo is given the same item collection as the sales rep combo.
				cboBDCRep.Items = cboSalesRep.Items;
			} else {
				cboSalesRep.Items.Clear();
				cboBDCRep.Items.Clear();
			}
			// New Order needs a selected row plus both a member and a division.
			btnToOrder.Enabled = fgDetails.Rows.Selected.Count > 0 && !cboTo.IsNull && !cboFrom.IsNull;
		}

		/// <summary>
		/// Adds a detail row tied to this quote ID, with its date taken from the quote date.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e) {
			Common.AddDataTableRow(ref this.fgDetails, this.dsQuotes.MemberQuoteDetails,
				"MemberQuoteID", ID,
				"Date", dtQuote.Value,
				"ProductID");
		}

		/// <summary>
		/// After a cell edit, refreshes pricing or totals according to the column, then calls
		/// Change.
		/// </summary>
		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
			switch (this.fgDetails.Cols[e.Col].Name) {
				// This branch casts the column's DataMap to DataTableDictionary and its Editor to
				// fgSearchCombo, as cboFrom_ValueChanged sets them. The picked product's text is
				// added so the cell shows its name.
				case "ProductID":
					((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(this.fgDetails[e.Row, e.Col], ((Evolution.User_Controls.fgSearchCombo)fgDetails.Cols["ProductID"].Editor).Text);
					try {
						// Looks up two prices for the product, division and member: a cost price
						// (false) and a sale price (true).
						decimal dcCost = Common.ProductPrice((Guid)cboFrom.Value, (Guid)this.fgDetails[e.Row, "ProductID"], (Guid)cboTo.Value, false);
						decimal dcSale = Common.ProductPrice((Guid)cboFrom.Value, (Guid)this.fgDetails[e.Row, "ProductID"], (Guid)cboTo.Value, true);
						fgDetails[e.Row, "Cost"] = dcCost;
						// A positive sale price below cost becomes a discount. For example, cost
						// 50 and sale 40 give Discount 10. In every other case the discount is 0.
						if(dcSale > 0 && dcSale < dcCost)
							fgDetails[e.Row, "Discount"] = dcCost - dcSale;
						else
							fgDetails[e.Row, "Discount"] = 0m;
					}
					catch {}
					// Any exception in the price lookup or the casts, for example when no member
					// is chosen, is caught. Cost and Discount are then left unchanged.
					GiveTotal();
					break;
				case "Cost":
				case "Units":
					GiveTotal();
					break;

			}
			Change();
		}

		/// <summary>
		/// Discount is shown whenever rows are selected. New Order also needs both combos set.
		/// </summary>
		private void fgDetails_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
			btnToOrder.Enabled = fgDetails.Rows.Selected.Count > 0 && !cboTo.IsNull && !cboFrom.IsNull;
			btnDiscount.Visible = fgDetails.Rows.Selected.Count > 0;
		}

		/// <summary>
		/// Passes the values in the "ID" column of the selected rows to a new order form. These are
		/// detail row IDs, not ProductID. The order form opens as a non-modal MDI child.
		/// </summary>
		private void btnToOrder_Click(object sender, System.EventArgs e) {
			Guid[] products = new Guid[fgDetails.Rows.Selected.Count];
			for (int i = 0; i < fgDetails.Rows.Selected.Count; i++)
				products[i] = (Guid)fgDetails.Rows.Selected[i]["ID"];
			frmAddOrder order = new frmAddOrder((Guid)cboTo.Value, (Guid)cboFrom.Value, ID, products);
			order.MdiParent = this.MdiParent;
			order.Show();
		}

		/// <summary>
		/// Re-evaluates New Order when the member changes.
		/// </summary>
		private void cboTo_ValueChanged(object sender, System.EventArgs e) {
			btnToOrder.Enabled = fgDetails.Rows.Selected.Count > 0 && !cboTo.IsNull && !cboFrom.IsNull;
		}

		/// <summary>
		/// When the box is checked and the member has an exemption for this tax, the reason is
		/// shown and the box is unchecked again. When it is unchecked and no exemption exists, the
		/// user is offered a non-modal exemption form.
		/// </summary>
		private void chkTax1_Click(object sender, System.EventArgs e) {
			if (chkTax1.Checked) {
				if (Caltanex.ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')")) != 0)) {
					MessageBox.Show(this, "You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: " + SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')").ToString());
					chkTax1.Checked = false;
				}
			}
			else {
				if (Caltanex.ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax1ID + "')")) == 0) && MessageBox.Show(this, "This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?", "Confirm Tax Exemption", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					frmAddTaxExemption ox = new frmAddTaxExemption(new Guid(dataBinding.GetField("MemberID").ToString()), new Guid(dataBinding.GetField("DivisionID").ToString()), true);
					ox.MdiParent = this.MdiParent;
					ox.Show();
				}
			}

			// Totals are recomputed after either branch.
			GiveTotal();
		}

		/// <summary>
		/// Same rules as chkTax1_Click, but for Tax2ID. Here the exemption form opens modally, so
		/// the code after it waits until it closes.
		/// </summary>
		private void chkTax2_Click(object sender, System.EventArgs e) {
			if (chkTax2.Checked) {
				if (Caltanex.ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')")) != 0)) {
					MessageBox.Show(this, "You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: " + SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')").ToString());
					chkTax2.Checked = false;
				}
			}
			else {
				if (Caltanex.ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + dataBinding.GetField("MemberID").ToString() + "') AND (CompanyDivisionTaxID = '" + Tax2ID + "')")) == 0) && MessageBox.Show(this, "This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?", "Confirm Tax Exemption", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					frmAddTaxExemption ox2 = new frmAddTaxExemption(new Guid(dataBinding.GetField("MemberID").ToString()), new Guid(dataBinding.GetField("DivisionID").ToString()), true);
					ox2.ShowDialog(this);
				}
			}
				
			GiveTotal();
		}

		/// <summary>
		/// Opens the markup dialog modally on the detail table with the selected row IDs. Totals
		/// are recomputed afterwards because the dialog works on the same table.
		/// </summary>
		private void btnDiscount_Click(object sender, System.EventArgs e) {
			Guid[] products = new Guid[fgDetails.Rows.Selected.Count];
			for (int i = 0; i < fgDetails.Rows.Selected.Count; i++)
				products[i] = (Guid)fgDetails.Rows.Selected[i]["ID"];
			frmPriceListMarkup discount = new frmPriceListMarkup(dsQuotes.MemberQuoteDetails, products);
			discount.ShowDialog(this);
			GiveTotal();
		}

		/// <summary>
		/// The Discount column's "..." ComboList gives it a cell button. Clicking it opens the same
		/// discount dialog as the button.
		/// </summary>
		private void fgDetails_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
			if (this.fgDetails.Cols[e.Col].Name == "Discount")
				btnDiscount_Click(sender, EventArgs.Empty);
		}
		#endregion
	}
}
