/*
 * Adds or edits a supplier purchase order and its lines, then moves it through authorization and
 * placement. Either constructor fills the grid's lookup maps before loading lines by the order's
 * ID. The edit constructor takes an existing ID, while the add constructor creates a record with
 * today's date, the next PO number and zero totals. GiveTotal recomputes the estimate after every
 * line edit or delete and before each save. Authorize only stamps a date. Place Order saves,
 * copies the saved lines into a new shipment, and runs the placement wizard. It marks the order
 * ordered and closes the form only when the wizard returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Evolution.Windows.Forms
{
	/// <summary>
	/// A supplier's purchase order (MemberPurchaseOrders) with its product lines (MemberPurchaseOrderDetails), each
	/// going to a warehouse. It is authorized, then placed: placing sends its lines as a shipment in transit to their
	/// warehouses, which the warehouse's Receive takes in.
	/// </summary>
	public class frmAddMemberPurchaseOrder : frmDefaultDialog
	{
		private Caltanex.TextBoxEx txtPONo;
		private Caltanex.ComboBoxEx cboShippingMethod;
		private Caltanex.DateCombo dtCreatedOn;
		private Caltanex.DateCombo dtAuthorizedOn;
		private Caltanex.DateCombo dtOrderedOn;
		private Caltanex.TextBoxEx txtNotes;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		/// <summary>
		/// Holds the order's lines. It is bound to fgDetails, and daDetails fills it and writes it
		/// back.
		/// </summary>
		private System.Data.DataTable dtDetails;
		private Caltanex.NumberEditor txtGrandTotal;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnAuthorize;
		private Caltanex.HiButton btnPlaceOrder;
		/// <summary>
		/// Lines are selected by the order ID. Updates and deletes match on each row's original ID.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daDetails;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.ComponentModel.Container components = null;

		public frmAddMemberPurchaseOrder(Guid ID) : base(InitialStates.Edit, true, false)
		{
			InitializeComponent();
			FillLists();
			// ID is set before FillDetails because the select parameter reads it.
			this.ID = ID;
			dataBinding.ID = ID;
			FillDetails();
			this.Text = "Edit Purchase Order";
		}

		public frmAddMemberPurchaseOrder(Guid MemberID, bool isNew) : base(InitialStates.AddNew, true, false)
		{
			InitializeComponent();
			FillLists();
			dataBinding.AddNew(new Caltanex.FieldValuePair("MemberID", MemberID), new Caltanex.FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),
				new Caltanex.FieldValuePair("CreatedOn", DateTime.Today), new Caltanex.FieldValuePair("PONo", Company.returnPONo()),
				new Caltanex.FieldValuePair("GrandTotalEstCost", 0), new Caltanex.FieldValuePair("ProductEstCost", 0));
			// The new record's ID is read back from dataBinding so lines can be added and loaded
			// under it.
			this.ID = (Guid)dataBinding.ID;
			FillDetails();
			this.Text = "Add Purchase Order";
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref cboShippingMethod, "ShippingMethods", "ID", "Name");
			// Products are limited to the user's company and exclude deleted ones. Warehouses are
			// not filtered.
			fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary(Common.Table("SELECT ID, Name FROM Products WHERE CompanyID = @p0 AND Deleted = 0 ORDER BY Name", User.CompanyID), "ID", "Name");
			fgDetails.Cols["WarehouseID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, Name FROM Warehouses ORDER BY Name", "ID", "Name", con);
		}

		/// <summary>
		/// Loads the order's lines, and what the order's stage lets the user do next.
		/// </summary>
		private void FillDetails()
		{
			daDetails.SelectCommand.Parameters["@MemberPurchaseOrderID"].Value = ID;
			daDetails.Fill(dtDetails);
			// Loaded rows are marked unchanged so saving writes only the user's edits.
			dtDetails.AcceptChanges();
			// Authorize is offered only while the order is unauthorized. Place Order is offered
			// only once it is authorized and not yet ordered.
			btnAuthorize.Enabled = dtAuthorizedOn.IsNull;
			btnPlaceOrder.Enabled = !dtAuthorizedOn.IsNull && dtOrderedOn.IsNull;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		protected override void Print()
		{
			clsEvolution.PrintPreview(new Evolution.Reports.Shipments.rptPurchaseOrder(ID), this);
		}

		/// <summary>
		/// Saves the order with its lines.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// Totals are recomputed first so the saved estimates match the lines.
			GiveTotal();
			if (!UpdateRecord())
				return false;
			// The save reports success only if Changed is still false after UpdateTable runs.
			Changed = false;
			UpdateTable(daDetails, dtDetails, "Purchase Order Item", "ID");
			return !Changed;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddMemberPurchaseOrder));
			this.txtPONo = new Caltanex.TextBoxEx();
			this.cboShippingMethod = new Caltanex.ComboBoxEx();
			this.dtCreatedOn = new Caltanex.DateCombo();
			this.dtAuthorizedOn = new Caltanex.DateCombo();
			this.dtOrderedOn = new Caltanex.DateCombo();
			this.txtNotes = new Caltanex.TextBoxEx();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dtDetails = new System.Data.DataTable("MemberPurchaseOrderDetails");
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.btnAuthorize = new Caltanex.HiButton();
			this.btnPlaceOrder = new Caltanex.HiButton();
			this.daDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 369);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 364);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(582, 1);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberPurchaseOrders";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(428, 369);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(428, 369);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(504, 369);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(504, 369);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(367, 376);
			this.chkPrint.Name = "chkPrint";
			// 
			// txtPONo
			// 
			this.txtPONo.BackColor = System.Drawing.Color.Gray;
			this.txtPONo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPONo.Caption = "PO #";
			this.txtPONo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPONo, "Text");
			this.dataBinding.SetDataField(this.txtPONo, "PONo");
			this.txtPONo.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtPONo.ForeColor = System.Drawing.Color.White;
			this.txtPONo.Location = new System.Drawing.Point(60, 7);
			this.txtPONo.Name = "txtPONo";
			this.txtPONo.ReadOnly = true;
			this.txtPONo.Size = new System.Drawing.Size(116, 24);
			this.txtPONo.TabIndex = 1;
			this.txtPONo.Text = "";
			// 
			// cboShippingMethod
			// 
			this.cboShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboShippingMethod.Caption = "Shipping Method";
			this.cboShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboShippingMethod, "Value");
			this.dataBinding.SetDataField(this.cboShippingMethod, "ShippingMethodID");
			this.cboShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboShippingMethod.Location = new System.Drawing.Point(330, 7);
			this.cboShippingMethod.Name = "cboShippingMethod";
			this.cboShippingMethod.NullValue = ((object)(resources.GetObject("cboShippingMethod.NullValue")));
			this.cboShippingMethod.SelectedItem = null;
			this.cboShippingMethod.Size = new System.Drawing.Size(246, 24);
			this.cboShippingMethod.TabIndex = 2;
			this.cboShippingMethod.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtCreatedOn
			// 
			this.dtCreatedOn.BackColor = System.Drawing.Color.Gray;
			this.dtCreatedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtCreatedOn.Caption = "Created";
			this.dtCreatedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtCreatedOn, "Value");
			this.dataBinding.SetDataField(this.dtCreatedOn, "CreatedOn");
			this.dtCreatedOn.Font = new System.Drawing.Font("Tahoma", 10F);
			this.dtCreatedOn.ForeColor = System.Drawing.Color.White;
			this.dtCreatedOn.FormatString = "MMM/d/yyyy";
			this.dtCreatedOn.Location = new System.Drawing.Point(60, 34);
			this.dtCreatedOn.Name = "dtCreatedOn";
			this.dtCreatedOn.ReadOnly = true;
			this.dtCreatedOn.ShowButton = false;
			this.dtCreatedOn.Size = new System.Drawing.Size(116, 24);
			this.dtCreatedOn.TabIndex = 3;
			// 
			// dtAuthorizedOn
			// 
			this.dtAuthorizedOn.BackColor = System.Drawing.Color.Gray;
			this.dtAuthorizedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAuthorizedOn.Caption = "Authorized";
			this.dtAuthorizedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtAuthorizedOn, "Value");
			this.dataBinding.SetDataField(this.dtAuthorizedOn, "AuthorizedOn");
			this.dtAuthorizedOn.Font = new System.Drawing.Font("Tahoma", 10F);
			this.dtAuthorizedOn.ForeColor = System.Drawing.Color.White;
			this.dtAuthorizedOn.FormatString = "MMM/d/yyyy";
			this.dtAuthorizedOn.Location = new System.Drawing.Point(260, 34);
			this.dtAuthorizedOn.Name = "dtAuthorizedOn";
			this.dtAuthorizedOn.ReadOnly = true;
			this.dtAuthorizedOn.ShowButton = false;
			this.dtAuthorizedOn.Size = new System.Drawing.Size(116, 24);
			this.dtAuthorizedOn.TabIndex = 4;
			// 
			// dtOrderedOn
			// 
			this.dtOrderedOn.BackColor = System.Drawing.Color.Gray;
			this.dtOrderedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtOrderedOn.Caption = "Ordered";
			this.dtOrderedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtOrderedOn, "Value");
			this.dataBinding.SetDataField(this.dtOrderedOn, "OrderedOn");
			this.dtOrderedOn.Font = new System.Drawing.Font("Tahoma", 10F);
			this.dtOrderedOn.ForeColor = System.Drawing.Color.White;
			this.dtOrderedOn.FormatString = "MMM/d/yyyy";
			this.dtOrderedOn.Location = new System.Drawing.Point(460, 34);
			this.dtOrderedOn.Name = "dtOrderedOn";
			this.dtOrderedOn.ReadOnly = true;
			this.dtOrderedOn.ShowButton = false;
			this.dtOrderedOn.Size = new System.Drawing.Size(116, 24);
			this.dtOrderedOn.TabIndex = 5;
			// 
			// txtNotes
			// 
			this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNotes.Caption = "Notes";
			this.txtNotes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNotes, "Text");
			this.dataBinding.SetDataField(this.txtNotes, "Notes");
			this.txtNotes.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtNotes.Location = new System.Drawing.Point(60, 61);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(516, 24);
			this.txtNotes.TabIndex = 6;
			this.txtNotes.Text = "";
			// 
			// dtDetails
			// 
			this.dtDetails.Columns.AddRange(new System.Data.DataColumn[] {
				new System.Data.DataColumn("ID", typeof(System.Guid)),
				new System.Data.DataColumn("MemberPurchaseOrderID", typeof(System.Guid)),
				new System.Data.DataColumn("CompanyDivisionID", typeof(System.Guid)),
				new System.Data.DataColumn("ProductID", typeof(System.Guid)),
				new System.Data.DataColumn("WarehouseID", typeof(System.Guid)),
				new System.Data.DataColumn("Units", typeof(int)),
				new System.Data.DataColumn("Price", typeof(decimal)),
				new System.Data.DataColumn("ModifiedByID", typeof(System.Guid))});
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:15;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"MemberPu" +
				"rchaseOrderID\";Caption:\"MemberPurchaseOrderID\";Visible:False;DataType:System.Guid;}\t3{Name:\"CompanyDivisionID\";Caption:\"C" +
				"ompanyDivisionID\";Visible:False;DataType:System.Guid;}\t4{Width:230;Name:\"ProductID\";Caption:\"Product\";DataType:System.Gui" +
				"d;TextAlign:LeftCenter;}\t5{Width:150;Name:\"WarehouseID\";Caption:\"Warehouse\";DataType:System.Guid;TextAlign:LeftCenter;}\t6{W" +
				"idth:66;Name:\"Units\";Caption:\"Units\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:85;N" +
				"ame:\"Price\";Caption:\"Price\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t8{Name:\"M" +
				"odifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t";
			this.fgDetails.DataSource = this.dtDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fgDetails.Location = new System.Drawing.Point(3, 94);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.Size = new System.Drawing.Size(576, 237);
			this.fgDetails.TabIndex = 7;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Estimated Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "GrandTotalEstCost");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(390, 335);
			this.txtGrandTotal.Name = "txtGrandTotal";
			this.txtGrandTotal.ReadOnly = true;
			this.txtGrandTotal.ShowButton = false;
			this.txtGrandTotal.Size = new System.Drawing.Size(116, 24);
			this.txtGrandTotal.TabIndex = 10;
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Size32x32;
			this.btnNew.Location = new System.Drawing.Point(518, 333);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 11;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Size32x32;
			this.btnDelete.Location = new System.Drawing.Point(550, 333);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 12;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAuthorize
			// 
			this.btnAuthorize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAuthorize.Location = new System.Drawing.Point(3, 333);
			this.btnAuthorize.Name = "btnAuthorize";
			this.btnAuthorize.Size = new System.Drawing.Size(90, 28);
			this.btnAuthorize.TabIndex = 8;
			this.btnAuthorize.Text = "Authorize";
			this.btnAuthorize.Click += new System.EventHandler(this.btnAuthorize_Click);
			// 
			// btnPlaceOrder
			// 
			this.btnPlaceOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlaceOrder.Location = new System.Drawing.Point(97, 333);
			this.btnPlaceOrder.Name = "btnPlaceOrder";
			this.btnPlaceOrder.Size = new System.Drawing.Size(90, 28);
			this.btnPlaceOrder.TabIndex = 9;
			this.btnPlaceOrder.Text = "Place Order";
			this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
			// 
			// daDetails
			// 
			this.daDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daDetails.InsertCommand = this.sqlInsertCommand1;
			this.daDetails.SelectCommand = this.sqlSelectCommand1;
			this.daDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, MemberPurchaseOrderID, CompanyDivisionID, ProductID, WarehouseID, Units, Price, ModifiedByID FROM MemberP" +
				"urchaseOrderDetails WHERE (MemberPurchaseOrderID = @MemberPurchaseOrderID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPurchaseOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPurchaseOrderID"));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO MemberPurchaseOrderDetails (ID, MemberPurchaseOrderID, CompanyDivisionID, ProductID, WarehouseID, Units, " +
				"Price, ModifiedByID) VALUES (@ID, @MemberPurchaseOrderID, @CompanyDivisionID, @ProductID, @WarehouseID, @Units, @Price, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPurchaseOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPurchaseOrderID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE MemberPurchaseOrderDetails SET Modified = GETUTCDATE(), ProductID = @ProductID, WarehouseID = @WarehouseID, Un" +
				"its = @Units, Price = @Price, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberPurchaseOrderDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// frmAddMemberPurchaseOrder
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(581, 410);
			this.Controls.Add(this.txtPONo);
			this.Controls.Add(this.cboShippingMethod);
			this.Controls.Add(this.dtCreatedOn);
			this.Controls.Add(this.dtAuthorizedOn);
			this.Controls.Add(this.dtOrderedOn);
			this.Controls.Add(this.txtNotes);
			this.Controls.Add(this.fgDetails);
			this.Controls.Add(this.btnAuthorize);
			this.Controls.Add(this.btnPlaceOrder);
			this.Controls.Add(this.txtGrandTotal);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnDelete);
			this.Name = "frmAddMemberPurchaseOrder";
			this.Text = "Add/Edit Purchase Order";
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The order's estimated cost: each line's units at its price (the order carries no other costs).
		/// </summary>
		private void GiveTotal()
		{
			// Deleted rows are skipped because reading their fields throws. For example, 3 units
			// at 12.50 and 2 at 5 give 47.50.
			decimal total = 0;
			foreach (DataRow dr in dtDetails.Rows)
				if (dr.RowState != DataRowState.Deleted)
					total += Caltanex.ConvertEx.ToDecimal(dr["Price"]) * Caltanex.ConvertEx.ToInt(dr["Units"]);
			txtGrandTotal.Value = total;
			// ProductEstCost gets the same value as the estimated total.
			dataBinding["ProductEstCost"] = total;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgDetails, dtDetails, "MemberPurchaseOrderID", ID, "CompanyDivisionID", User.CompanyDivisionID, "Units", 1, "ProductID");
			Change();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// DeleteRows runs only after the user confirms, or straight away when no confirmation
			// is asked.
			if ((!User.ConfirmDeletions || MessageBox.Show(this, "Are you sure you wish to delete these item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) &&
				Common.DeleteRows(ref fgDetails))
			{
				Change();
				GiveTotal();
			}
		}

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
			GiveTotal();
		}

		private void btnAuthorize_Click(object sender, System.EventArgs e)
		{
			// This only changes the bound field, so the date is saved with the next save or order
			// placement. The buttons are switched to match the rules in FillDetails.
			dataBinding["AuthorizedOn"] = DateTime.Today;
			Change();
			btnAuthorize.Enabled = false;
			btnPlaceOrder.Enabled = true;
		}

		/// <summary>
		/// Saves the order, sends its lines as a shipment in transit to their warehouses, and places that shipment
		/// (frmWizardPlaceOrder); the order counts as ordered once the shipment is placed, and the shipment is dropped when
		/// it is not.
		/// </summary>
		private void btnPlaceOrder_Click(object sender, System.EventArgs e)
		{
			// The order is saved first because the manifest is copied from the stored lines, not
			// from the grid.
			if (!ValidateRecord())
				return;
			// The shipment ID is made here so the manifest rows and the wizard can refer to it.
			Guid ShipmentID = Guid.NewGuid();
			Common.Execute("INSERT INTO Shipments (ID, ModifiedByID, MemberPurchaseOrderID, ShippingMethodID, CreationDate) VALUES (@p0, @p1, @p2, @p3, GETDATE())",
				ShipmentID, User.UserID, ID, dataBinding["ShippingMethodID"]);
			Common.Execute("INSERT INTO ShipmentManifest (ShipmentID, ModifiedByID, ProductID, WarehouseID, Units, UnitPrice) " +
				"SELECT @p0, @p1, ProductID, WarehouseID, Units, Price FROM MemberPurchaseOrderDetails WHERE MemberPurchaseOrderID = @p2", ShipmentID, User.UserID, ID);
			if (new frmWizardPlaceOrder(ShipmentID).ShowDialog(this) != DialogResult.OK)
			{
				// If the wizard does not return OK, the manifest rows are removed before their
				// shipment, leaving the order unplaced.
				Common.Execute("DELETE FROM ShipmentManifest WHERE ShipmentID = @p0", ShipmentID);
				Common.Execute("DELETE FROM Shipments WHERE ID = @p0", ShipmentID);
				return;
			}
			// The ordered date needs a second save. The form closes with OK only if that save
			// succeeds.
			dataBinding["OrderedOn"] = DateTime.Today;
			if (UpdateRecord())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
