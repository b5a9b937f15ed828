/*
 * Runs a dialog that adds or edits a purchase order. Header fields bind through dataBinding to the
 * PurchaseOrders table. Line items load through daDetails into frmAddPOds.PurchaseOrderDetails and
 * show in fgDetails. Each constructor fills the drop-down lists, settles the order ID, and then
 * loads the lines for that ID. New rows, deletions and grid edits recompute the read-only total.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using Caltanex;

namespace Evolution
{
	public partial class frmAddPO : Evolution.Windows.frmDefaultDialog
	{
		#region Fields...
		/// <summary>
		/// Stored on the order as a byte. The edit constructor compares the stored value against
		/// Incoming (0).
		/// </summary>
		public enum Directions
		{
			Incoming,
			Outgoing
		}
		private Caltanex.SearchCombo cboTo;
		private Caltanex.ComboBoxEx cboFrom;
		private Caltanex.DateCombo dtInvoice;
		private System.Windows.Forms.Label lblEnteredBy;
		private System.Windows.Forms.Label label11;
		private Caltanex.DateCombo dtEntry;
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.TextBoxEx txtPONo;
		private Caltanex.NumberEditor txtGrandTotal;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private System.Data.SqlClient.SqlDataAdapter daDetails;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private System.ComponentModel.Container components = null;
		private frmAddPOds frmAddPOds;
		#endregion

		#region Constructors, destructor etc....
		/// <summary>
		/// Opens an existing order in update mode. ID must be set on dataBinding before GetField
		/// can read Direction or UserID.
		/// </summary>
		public frmAddPO(Guid ID) : base(Evolution.Windows.frmDefaultDialog.InitialStates.UpdateMode, true, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FillLists();
			this.ID = ID;
			dataBinding.ID = ID;
			daDetails.SelectCommand.Parameters["@PurchaseOrderID"].Value = ID;
			// The select parameter must hold the order ID before Fill, or no lines match.
			daDetails.Fill(frmAddPOds.PurchaseOrderDetails);
			// Marks the loaded lines Unchanged, so a later update sends only rows the user
			// actually touched.
			frmAddPOds.PurchaseOrderDetails.AcceptChanges();
			if (Convert.ToInt32(dataBinding.GetField("Direction")) == (int)Directions.Incoming)
			{
				// For incoming orders the captions swap. cboFrom still binds CompanyDivisionID and
				// cboTo still binds MemberID.
				cboFrom.Caption = "To";
				cboTo.Caption = "From";
			}
			lblEnteredBy.Text = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users", "UserName", dataBinding.GetField("UserID")));
			this.Text = "Edit Purchase Order";
		}
		/// <summary>
		/// Starts a new order in add mode. AddNew seeds the member, direction, the user's division
		/// and user, and today's date for both date fields.
		/// </summary>
		public frmAddPO(Guid MemberID, Directions Direction) : base(Evolution.Windows.frmDefaultDialog.InitialStates.AddMode, true, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FillLists();
			dataBinding.AddNew(new FieldValuePair("MemberID", MemberID),new FieldValuePair("Direction", System.Convert.ToByte((int)Direction)),
				new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),new FieldValuePair("Date", System.DateTime.Today),
				new FieldValuePair("UserID", User.UserID),new FieldValuePair("DateOfEntry", System.DateTime.Today));
			// ID is read back after AddNew because the detail query and new lines need it.
			ID = (Guid)dataBinding.ID;
			lblEnteredBy.Text = User.UserName;
			daDetails.SelectCommand.Parameters["@PurchaseOrderID"].Value = ID;
			daDetails.Fill(frmAddPOds.PurchaseOrderDetails);
			frmAddPOds.PurchaseOrderDetails.AcceptChanges();
			if (Direction == Directions.Incoming)
			{
				cboFrom.Caption = "To";
				cboTo.Caption = "From";
			}
			this.Text = "Add Purchase Order";
		}
		void FillLists()
		{
			// Lists only the divisions of the current user's company.
			Common.FillDropDownList(ref cboFrom, "CompanyDivisions", "ID", "Name", "CompanyID = '" + User.CompanyID + "'");
			cboTo.DropDownControl = new frmSearchMembers();
		}
		#endregion

		#region Form methods...
		protected override void Print()
		{
			clsEvolution.PrintPreview(new Evolution.Reports.Shipments.rptPurchaseOrder(ID), this);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddPO));
			this.cboTo = new Caltanex.SearchCombo();
			this.cboFrom = new Caltanex.ComboBoxEx();
			this.dtInvoice = new Caltanex.DateCombo();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.dtEntry = new Caltanex.DateCombo();
			this.txtNote = new Caltanex.TextBoxEx();
			this.txtPONo = new Caltanex.TextBoxEx();
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddPOds = new frmAddPOds();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.daDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddPOds)).BeginInit();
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
			this.dataBinding.Table = "PurchaseOrders";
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
			// cboTo
			// 
			this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTo.Caption = "To";
			this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboTo, "Value");
			this.dataBinding.SetDataField(this.cboTo, "MemberID");
			this.cboTo.DropDownControl = null;
			this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboTo.Location = new System.Drawing.Point(337, 7);
			this.cboTo.Name = "cboTo";
			this.cboTo.Size = new System.Drawing.Size(238, 24);
			this.cboTo.TabIndex = 107;
			this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFrom
			// 
			this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFrom.Caption = "From";
			this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboFrom, "Value");
			this.dataBinding.SetDataField(this.cboFrom, "CompanyDivisionID");
			this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboFrom.Location = new System.Drawing.Point(46, 7);
			this.cboFrom.Name = "cboFrom";
			this.cboFrom.NullValue = ((object)(resources.GetObject("cboFrom.NullValue")));
			this.cboFrom.SelectedItem = null;
			this.cboFrom.Size = new System.Drawing.Size(247, 24);
			this.cboFrom.TabIndex = 106;
			this.cboFrom.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtInvoice
			// 
			this.dtInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtInvoice.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
			this.dtInvoice.Caption = "Date";
			this.dtInvoice.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtInvoice, "Value");
			this.dataBinding.SetDataField(this.dtInvoice, "Date");
			this.dtInvoice.Date = new System.DateTime(0);
			this.dtInvoice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtInvoice.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtInvoice.Location = new System.Drawing.Point(46, 34);
			this.dtInvoice.Name = "dtInvoice";
			this.dtInvoice.Size = new System.Drawing.Size(116, 24);
			this.dtInvoice.TabIndex = 110;
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.lblEnteredBy, "Width");
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(239, 34);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(116, 24);
			this.lblEnteredBy.TabIndex = 112;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(177, 38);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 17);
			this.label11.TabIndex = 111;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtEntry
			// 
			this.dtEntry.BackColor = System.Drawing.Color.Gray;
			this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
			this.dtEntry.Caption = "Date of Entry";
			this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtEntry, "Value");
			this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
			this.dtEntry.Date = new System.DateTime(0);
			this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEntry.ForeColor = System.Drawing.Color.White;
			this.dtEntry.FormatString = "MMM/d/yyyy";
			this.dtEntry.Location = new System.Drawing.Point(460, 34);
			this.dtEntry.Name = "dtEntry";
			this.dtEntry.ReadOnly = true;
			this.dtEntry.ShowButton = false;
			this.dtEntry.Size = new System.Drawing.Size(116, 24);
			this.dtEntry.TabIndex = 329;
			this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtNote
			// 
			this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Note";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Note");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtNote.Location = new System.Drawing.Point(289, 60);
			this.txtNote.MaxLength = 255;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(287, 24);
			this.txtNote.TabIndex = 330;
			this.txtNote.Text = "";
			// 
			// txtPONo
			// 
			this.txtPONo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtPONo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPONo.Caption = "PO #";
			this.txtPONo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPONo, "Text");
			this.dataBinding.SetDataField(this.txtPONo, "PONo");
			this.txtPONo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtPONo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtPONo.Location = new System.Drawing.Point(46, 60);
			this.txtPONo.MaxLength = 75;
			this.txtPONo.Name = "txtPONo";
			this.txtPONo.Size = new System.Drawing.Size(209, 24);
			this.txtPONo.TabIndex = 331;
			this.txtPONo.Text = "";
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "Total");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(340, 335);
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
			this.txtGrandTotal.TabIndex = 339;
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.BackColor = System.Drawing.SystemColors.Window;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "7,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataT" +
				"ype:System.Guid;}\t2{Width:52;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataTyp" +
				"e:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:94;Name:\"PurchaseO" +
				"rderID\";Caption:\"PurchaseOrderID\";Visible:False;DataType:System.Guid;}\t4{Width" +
				":393;Name:\"Item\";Caption:\"Item\";DataType:System.String;TextAlign:LeftCenter;}\t5" +
				"{Width:66;Name:\"Units\";Caption:\"Units\";DataType:System.Int32;TextAlign:CenterCe" +
				"nter;TextAlignFixed:CenterCenter;}\t6{Width:85;Name:\"Amount\";Caption:\"Amount\";Dat" +
				"aType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter" +
				";}\t";
			this.fgDetails.DataSource = this.frmAddPOds.PurchaseOrderDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgDetails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDetails.Location = new System.Drawing.Point(3, 94);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(576, 237);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Co" +
				"ntrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColo" +
				"r:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
				"lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
				"t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtota" +
				"l0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkD" +
				"ark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlD" +
				"arkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t");
			this.fgDetails.TabIndex = 340;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			// 
			// frmAddPOds
			// 
			this.frmAddPOds.DataSetName = "frmAddPOds";
			this.frmAddPOds.EnforceConstraints = false;
			this.frmAddPOds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Size32x32;
			this.btnDelete.Location = new System.Drawing.Point(550, 333);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 342;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Size32x32;
			this.btnNew.Location = new System.Drawing.Point(518, 333);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 341;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// daDetails
			// 
			this.daDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daDetails.InsertCommand = this.sqlInsertCommand1;
			this.daDetails.SelectCommand = this.sqlSelectCommand1;
			this.daDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "PurchaseOrderDetails", new System.Data.Common.DataColumnMapping[] {
																																																						   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																						   new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																						   new System.Data.Common.DataColumnMapping("PurchaseOrderID", "PurchaseOrderID"),
																																																						   new System.Data.Common.DataColumnMapping("Item", "Item"),
																																																						   new System.Data.Common.DataColumnMapping("Units", "Units"),
																																																						   new System.Data.Common.DataColumnMapping("Amount", "Amount")})});
			this.daDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM PurchaseOrderDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO PurchaseOrderDetails (ID, PurchaseOrderID, Item, Units, Amount, ModifiedByID) VALUES (@ID, @PurchaseOrderID, @Item, @Units, @Amount, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PurchaseOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "PurchaseOrderID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Item", System.Data.SqlDbType.NVarChar, 150, "Item"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, PurchaseOrderID, Item, Units, Amount, ModifiedByID FROM Pur" +
				"chaseOrderDetails WHERE (PurchaseOrderID = @PurchaseOrderID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PurchaseOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "PurchaseOrderID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE PurchaseOrderDetails SET ID = @ID, Modified = GETUTCDATE(), PurchaseOrderID = @PurchaseOrderID, Item = @Item, Units = @Units, Amount = @Amount, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PurchaseOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "PurchaseOrderID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Item", System.Data.SqlDbType.NVarChar, 150, "Item"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// frmAddPO
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(581, 410);
			this.Controls.Add(this.fgDetails);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.txtGrandTotal);
			this.Controls.Add(this.txtPONo);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.dtEntry);
			this.Controls.Add(this.lblEnteredBy);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.dtInvoice);
			this.Controls.Add(this.cboTo);
			this.Controls.Add(this.cboFrom);
			this.Name = "frmAddPO";
			this.Text = "Add/Edit Purchase Order";
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.cboFrom, 0);
			this.Controls.SetChildIndex(this.cboTo, 0);
			this.Controls.SetChildIndex(this.dtInvoice, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.lblEnteredBy, 0);
			this.Controls.SetChildIndex(this.dtEntry, 0);
			this.Controls.SetChildIndex(this.txtNote, 0);
			this.Controls.SetChildIndex(this.txtPONo, 0);
			this.Controls.SetChildIndex(this.txtGrandTotal, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.fgDetails, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddPOds)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Overridden events and methods for fgDetails etc...
		/// <summary>
		/// Sums Amount times Units over every row not marked deleted. For example, lines (2.50, 4)
		/// and (10.00, 1) give 20.00.
		/// </summary>
		void GiveTotal()
		{
			decimal total = 0;
			foreach (frmAddPOds.PurchaseOrderDetailsRow fd in frmAddPOds.PurchaseOrderDetails.Rows)
			{
				//Get Detail Total
				if (fd.RowState != DataRowState.Deleted)
				{
					total = total + Caltanex.ConvertEx.ToDecimal(fd["Amount"]) * Caltanex.ConvertEx.ToInt(fd["Units"]);
				}
			}
			txtGrandTotal.Value= total;
		}
		#endregion

		#region Utility events (fgDetails etc)
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Links the new line to this order through PurchaseOrderID. The total is recomputed
			// later, after the row is edited.
			Common.AddDataTableRow(ref fgDetails, frmAddPOds.PurchaseOrderDetails, "PurchaseOrderID", ID, "Item");
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only when ConfirmDeletions is set. Rows are deleted only after
			// Yes or when no prompt is needed. The form is marked changed and retotalled only when
			// DeleteRows returns true.
			if ((!User.ConfirmDeletions || MessageBox.Show(this, "Are you sure you wish to delete these item(s)?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) &&
				Common.DeleteRows(ref fgDetails) == true)
			{
				Change();
				GiveTotal();
			}
		}

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Any edit to a cell may change Units or Amount, so the total is recomputed after each
			// one.
			GiveTotal();
		}
		#endregion
	}
}
