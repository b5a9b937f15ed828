/*
 * Edits one member's product record. The base dialog's dataBinding loads or creates the
 * MemberProducts row and binds the product search box, serial number, purchase date and HTML note.
 * Two data adapters load and save the accessories grid and the specification values shown in the
 * property browser. Both constructors set ID before FillLists, because FillLists selects
 * accessories by ID. Saving goes through ValidateRecord, and the incident and work-order buttons
 * save before opening their forms.
 */
using System;
using System.Globalization;

using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddMemberProduct: frmDefaultDialog
	{
		private XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlNotes;
		private HTMLEditor htmlEditor;
		private DateCombo dtPurchaseDate;
		private TextBoxEx txtSerialNo;
		private System.Data.SqlClient.SqlDataAdapter daCustomDataItemList;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter daCustomDataItemListEnums;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlDataAdapter daCustomData;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private frmAddMemberProductDS frmAddMemberProductDS;
		private HiButton btnIncidentNew;
		private HiButton btnWorkOrderNew;
		private Caltanex.Panel pnlCustom;
		private PropertyBrowser pbSpecs;
		private System.Windows.Forms.Label label6;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private C1FlexGrid fgAccessories;
		private System.Data.SqlClient.SqlDataAdapter daAccessories;
		private HiButton btnAccessoryDelete;
		private HiButton btnAccessoryNew;
		private SearchCombo cboProduct;
		private Guid MemberID;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Add mode creates a new row with the member, today's date and the LeadProduct flag; isNew
		/// is not read. ID is taken from the binding after AddNew so accessories and specifications
		/// attach to the new row, and no specification values are loaded since a new row has none.
		/// </summary>
		public frmAddMemberProduct(Guid MemberID, bool LeadProduct, bool isNew):
			base(frmDefaultDialog.InitialStates.AddMode,false,false)
		{
			InitializeComponent();

			dataBinding.AddNew(
				new FieldValuePair("MemberID", MemberID),
				new FieldValuePair("PurchaseDate", DateTime.Today),
				new FieldValuePair("LeadProduct", LeadProduct));

			ID = (Guid) dataBinding.ID;
			this.MemberID = MemberID;

			FillLists();
		}

		/// <summary>
		/// Edit mode loads the existing row by setting dataBinding.ID, reads MemberID from it, and
		/// loads this product's specification values before FillLists.
		/// </summary>
		public frmAddMemberProduct(Guid ID):
			base(frmDefaultDialog.InitialStates.EditMode,false,false)
		{
			InitializeComponent();

			this.ID = ID;
			dataBinding.ID = ID;

			MemberID = (Guid) dataBinding["MemberID"];

			daCustomData.SelectCommand.Parameters["@MemberProductID"].Value = ID;
			daCustomData.Fill(frmAddMemberProductDS.MemberProductsCustomData);

			FillLists();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.fgAccessories = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddMemberProductDS = new Evolution.frmAddMemberProductDS();
			this.btnAccessoryDelete = new Caltanex.HiButton();
			this.btnAccessoryNew = new Caltanex.HiButton();
			this.dtPurchaseDate = new Caltanex.DateCombo();
			this.txtSerialNo = new Caltanex.TextBoxEx();
			this.cboProduct = new Caltanex.SearchCombo();
			this.pnlCustom = new Caltanex.Panel();
			this.pbSpecs = new Caltanex.PropertyBrowser();
			this.pnlNotes = new Caltanex.Panel();
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.daCustomDataItemList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.daCustomDataItemListEnums = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daCustomData = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.btnIncidentNew = new Caltanex.HiButton();
			this.btnWorkOrderNew = new Caltanex.HiButton();
			this.daAccessories = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgAccessories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddMemberProductDS)).BeginInit();
			this.pnlCustom.SuspendLayout();
			this.pnlNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 436);
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 376);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(454, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(280, 382);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(280, 382);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(356, 382);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(356, 382);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(226, 389);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberProducts";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlCustom);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Location = new System.Drawing.Point(1, 1);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(430, 376);
			this.tabs.TabIndex = 109;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																											this.pnlGeneral,
																											this.pnlCustom,
																											this.pnlNotes});
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.label6);
			this.pnlGeneral.Controls.Add(this.fgAccessories);
			this.pnlGeneral.Controls.Add(this.btnAccessoryDelete);
			this.pnlGeneral.Controls.Add(this.btnAccessoryNew);
			this.pnlGeneral.Controls.Add(this.dtPurchaseDate);
			this.pnlGeneral.Controls.Add(this.txtSerialNo);
			this.pnlGeneral.Controls.Add(this.cboProduct);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 18);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(426, 356);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 20);
			this.label6.TabIndex = 366;
			this.label6.Text = "Accessories";
			// 
			// fgAccessories
			// 
			this.fgAccessories.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAccessories.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAccessories.AutoResize = false;
			this.fgAccessories.BackColor = System.Drawing.SystemColors.Window;
			this.fgAccessories.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAccessories.ColumnInfo = @"8,1,0,0,0,90,Columns:0{Width:10;}	1{Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	2{Name:""Modified"";Caption:""Modified"";Visible:False;DataType:System.DateTime;Format:""d"";TextAlign:LeftCenter;}	3{Name:""ModifiedByID"";Caption:""ModifiedByID"";Visible:False;DataType:System.Guid;}	4{Name:""MemberProductID"";Caption:""MemberProductID"";Visible:False;DataType:System.Guid;}	5{Width:112;Name:""ProductID"";Caption:""Product"";DataType:System.Guid;}	6{Width:80;Name:""SerialNumber"";Caption:""Serial Number"";DataType:System.String;TextAlign:LeftCenter;}	7{Name:""Note"";Caption:""Note"";DataType:System.String;TextAlign:LeftCenter;}	";
			this.fgAccessories.DataSource = this.frmAddMemberProductDS.MemberProductAccessories;
			this.fgAccessories.ExtendLastCol = true;
			this.fgAccessories.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgAccessories.Location = new System.Drawing.Point(1, 118);
			this.fgAccessories.Name = "fgAccessories";
			this.fgAccessories.Rows.Count = 1;
			this.fgAccessories.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAccessories.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAccessories.ShowCursor = true;
			this.fgAccessories.ShowErrors = true;
			this.fgAccessories.Size = new System.Drawing.Size(423, 194);
			this.fgAccessories.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(@"Normal{Font:Tahoma, 8.25pt;}	Alternate{BackColor:Gainsboro;}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	");
			this.fgAccessories.TabIndex = 365;
			this.fgAccessories.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAccessories_AfterSelChange);
			// 
			// frmAddMemberProductDS
			// 
			this.frmAddMemberProductDS.DataSetName = "frmAddMemberProductDS";
			this.frmAddMemberProductDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnAccessoryDelete
			// 
			this.btnAccessoryDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnAccessoryDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnAccessoryDelete.Enabled = false;
			this.btnAccessoryDelete.Location = new System.Drawing.Point(387, 313);
			this.btnAccessoryDelete.Name = "btnAccessoryDelete";
			this.btnAccessoryDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAccessoryDelete.TabIndex = 364;
			this.btnAccessoryDelete.Tag = "Delete32";
			this.btnAccessoryDelete.Click += new System.EventHandler(this.btnAccessoryDelete_Click);
			// 
			// btnAccessoryNew
			// 
			this.btnAccessoryNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnAccessoryNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnAccessoryNew.Location = new System.Drawing.Point(347, 313);
			this.btnAccessoryNew.Name = "btnAccessoryNew";
			this.btnAccessoryNew.Size = new System.Drawing.Size(36, 36);
			this.btnAccessoryNew.TabIndex = 363;
			this.btnAccessoryNew.Tag = "New32";
			this.btnAccessoryNew.Click += new System.EventHandler(this.btnAccessoryNew_Click);
			// 
			// dtPurchaseDate
			// 
			this.dtPurchaseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtPurchaseDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtPurchaseDate.Caption = "Purchase Date";
			this.dtPurchaseDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtPurchaseDate, "Value");
			this.dataBinding.SetDataField(this.dtPurchaseDate, "PurchaseDate");
			this.dtPurchaseDate.Date = new System.DateTime(((long)(0)));
			this.dtPurchaseDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtPurchaseDate.FormatString = "MMM/d/yyyy";
			this.dtPurchaseDate.Location = new System.Drawing.Point(78, 59);
			this.dtPurchaseDate.Name = "dtPurchaseDate";
			this.dtPurchaseDate.Size = new System.Drawing.Size(106, 24);
			this.dtPurchaseDate.TabIndex = 111;
			this.dtPurchaseDate.CloseUp += new System.EventHandler(this.dtPurchaseDate_CloseUp);
			// 
			// txtSerialNo
			// 
			this.txtSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSerialNo.Caption = "Serial Number";
			this.txtSerialNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtSerialNo, "Text");
			this.dataBinding.SetDataField(this.txtSerialNo, "SerialNumber");
			this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSerialNo.Location = new System.Drawing.Point(78, 31);
			this.txtSerialNo.MaxLength = 50;
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.Size = new System.Drawing.Size(220, 24);
			this.txtSerialNo.TabIndex = 110;
			this.txtSerialNo.Text = "";
			// 
			// cboProduct
			// 
			this.cboProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProduct.Caption = "Product";
			this.cboProduct.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboProduct, "Value");
			this.dataBinding.SetDataField(this.cboProduct, "ProductID");
			this.cboProduct.DropDownControl = null;
			this.cboProduct.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboProduct.Location = new System.Drawing.Point(78, 4);
			this.cboProduct.Name = "cboProduct";
			this.cboProduct.Size = new System.Drawing.Size(274, 23);
			this.cboProduct.TabIndex = 3;
			this.cboProduct.ValueChanged += new System.EventHandler(this.cboProduct_ValueChanged);
			this.cboProduct.CloseUp += new System.EventHandler(this.dtPurchaseDate_CloseUp);
			// 
			// pnlCustom
			// 
			this.pnlCustom.Controls.Add(this.pbSpecs);
			this.pnlCustom.Location = new System.Drawing.Point(2, 18);
			this.pnlCustom.Name = "pnlCustom";
			this.pnlCustom.Size = new System.Drawing.Size(426, 356);
			this.pnlCustom.TabIndex = 2;
			this.pnlCustom.Text = "Additional Information";
			this.pnlCustom.ThemeAware = true;
			// 
			// pbSpecs
			// 
			this.pbSpecs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbSpecs.Location = new System.Drawing.Point(0, 0);
			this.pbSpecs.Name = "pbSpecs";
			this.pbSpecs.PropertyCategoryNameField = "CategoryName";
			this.pbSpecs.PropertyDataTypeField = "DataType";
			this.pbSpecs.PropertyDescriptionField = "Description";
			this.pbSpecs.PropertyDisplayField = "Name";
			this.pbSpecs.PropertyEnumDisplayField = "Value";
			this.pbSpecs.PropertyEnumLinkField = "CustomDataID";
			this.pbSpecs.PropertyEnumsTable = this.frmAddMemberProductDS.CustomDataValues;
			this.pbSpecs.PropertyIDField = "ID";
			this.pbSpecs.PropertyListTable = this.frmAddMemberProductDS.CustomData;
			this.pbSpecs.Size = new System.Drawing.Size(426, 356);
			this.pbSpecs.TabIndex = 241;
			this.pbSpecs.ValueField = "Value";
			this.pbSpecs.ValueIDField = "ID";
			this.pbSpecs.ValueReferenceField = "CustomDataID";
			this.pbSpecs.ValuesTable = this.frmAddMemberProductDS.MemberProductsCustomData;
			this.pbSpecs.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbSpecs_PropertyValueChanged_1);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlEditor);
			this.pnlNotes.Location = new System.Drawing.Point(2, 18);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(426, 356);
			this.pnlNotes.TabIndex = 1;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// htmlEditor
			// 
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Note");
			this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Location = new System.Drawing.Point(0, 0);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.OpenLinksInNewWindow = true;
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.Size = new System.Drawing.Size(426, 356);
			this.htmlEditor.TabIndex = 1;
			// 
			// daCustomDataItemList
			// 
			this.daCustomDataItemList.SelectCommand = this.sqlSelectCommand2;
			this.daCustomDataItemList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                                                                new System.Data.Common.DataColumnMapping("DataType", "DataType")})});
			this.sqlSelectCommand2.CommandText = "SELECT Categories.Name AS CategoryName, CustomData.ID, CustomData.Name, CustomDa" +
				"ta.Description, CustomData.DataType FROM CustomData LEFT OUTER JOIN Categories O" +
				"N CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType = 10) O" +
				"RDER BY CustomData.Name";
			this.sqlSelectCommand2.Connection = this.con;
			// 
			// daCustomDataItemListEnums
			// 
			this.daCustomDataItemListEnums.SelectCommand = this.sqlSelectCommand3;
			this.daCustomDataItemListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                          new System.Data.Common.DataTableMapping("Table", "CustomDataValues", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Value", "Value")})});
			this.sqlSelectCommand3.CommandText = "SELECT ID, CustomDataID, Value FROM CustomDataValues ORDER BY Value";
			this.sqlSelectCommand3.Connection = this.con;
			// 
			// daCustomData
			// 
			this.daCustomData.DeleteCommand = this.sqlDeleteCommand1;
			this.daCustomData.InsertCommand = this.sqlInsertCommand1;
			this.daCustomData.SelectCommand = this.sqlSelectCommand1;
			this.daCustomData.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                             new System.Data.Common.DataTableMapping("Table", "MemberProductsCustomData", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("MemberProductID", "MemberProductID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("Value", "Value")})});
			this.daCustomData.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberProductsCustomData WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO MemberProductsCustomData(ID, ModifiedByID, CustomDataID, MemberProdu" +
				"ctID, Value) VALUES (@ID, @ModifiedByID, @CustomDataID, @MemberProductID, @Value" +
				")";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT MemberProductsCustomData.ID, MemberProductsCustomData.ModifiedByID, MemberProductsCustomData.CustomDataID, MemberProductsCustomData.MemberProductID, MemberProductsCustomData.Value FROM MemberProductsCustomData INNER JOIN CustomData ON MemberProductsCustomData.CustomDataID = CustomData.ID WHERE (MemberProductsCustomData.MemberProductID = @MemberProductID) ORDER BY CustomData.Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE MemberProductsCustomData SET Modified = GetUTCDate(), ModifiedByID = @Mod" +
				"ifiedByID, CustomDataID = @CustomDataID, MemberProductID = @MemberProductID, Val" +
				"ue = @Value WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// btnIncidentNew
			// 
			this.btnIncidentNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnIncidentNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnIncidentNew, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnIncidentNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnIncidentNew.Location = new System.Drawing.Point(2, 382);
			this.btnIncidentNew.Name = "btnIncidentNew";
			this.btnIncidentNew.Size = new System.Drawing.Size(106, 39);
			this.btnIncidentNew.TabIndex = 110;
			this.btnIncidentNew.Tag = "New32";
			this.btnIncidentNew.Text = "New Support Incident";
			this.balloonTooltip.SetToolTipText(this.btnIncidentNew, "Create a new support incident involving this product.");
			this.balloonTooltip.SetToolTipTitle(this.btnIncidentNew, "New Support Incident");
			this.btnIncidentNew.Click += new System.EventHandler(this.btnIncidentNew_Click);
			// 
			// btnWorkOrderNew
			// 
			this.btnWorkOrderNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnWorkOrderNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.btnWorkOrderNew, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnWorkOrderNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWorkOrderNew.Location = new System.Drawing.Point(112, 382);
			this.btnWorkOrderNew.Name = "btnWorkOrderNew";
			this.btnWorkOrderNew.Size = new System.Drawing.Size(106, 39);
			this.btnWorkOrderNew.TabIndex = 111;
			this.btnWorkOrderNew.Tag = "New32";
			this.btnWorkOrderNew.Text = "New Work Order";
			this.balloonTooltip.SetToolTipText(this.btnWorkOrderNew, "Create a new work order for this product.");
			this.balloonTooltip.SetToolTipTitle(this.btnWorkOrderNew, "New Work Order");
			this.btnWorkOrderNew.Click += new System.EventHandler(this.btnWorkOrderNew_Click);
			// 
			// daAccessories
			// 
			this.daAccessories.DeleteCommand = this.sqlDeleteCommand2;
			this.daAccessories.InsertCommand = this.sqlInsertCommand2;
			this.daAccessories.SelectCommand = this.sqlSelectCommand4;
			this.daAccessories.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                              new System.Data.Common.DataTableMapping("Table", "MemberProductAccessories", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("MemberProductID", "MemberProductID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("SerialNumber", "SerialNumber"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Note", "Note")})});
			this.daAccessories.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM MemberProductAccessories WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = "INSERT INTO MemberProductAccessories(ID, ModifiedByID, MemberProductID, ProductI" +
				"D, SerialNumber, Note) VALUES (@ID, @ModifiedByID, @MemberProductID, @ProductID" +
				", @SerialNumber, @Note)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNumber", System.Data.SqlDbType.NVarChar, 255, "SerialNumber"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = @"SELECT MemberProductAccessories.ID, MemberProductAccessories.Modified, MemberProductAccessories.ModifiedByID, MemberProductAccessories.MemberProductID, MemberProductAccessories.ProductID, MemberProductAccessories.SerialNumber, MemberProductAccessories.Note FROM MemberProductAccessories INNER JOIN Products ON MemberProductAccessories.ProductID = Products.ID WHERE (MemberProductAccessories.MemberProductID = @MemberProductID) ORDER BY Products.Name";
			this.sqlSelectCommand4.Connection = this.con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = "UPDATE MemberProductAccessories SET Modified = GetUTCDate(), ModifiedByID = @Mod" +
				"ifiedByID, MemberProductID = @MemberProductID, ProductID = @ProductID, SerialNu" +
				"mber = @SerialNumber, Note = @Note WHERE (ID = @Original_ID) AND (Modified = @Or" +
				"iginal_Modified)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberProductID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNumber", System.Data.SqlDbType.NVarChar, 255, "SerialNumber"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// frmAddMemberProduct
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(432, 423);
			this.Controls.Add(this.btnWorkOrderNew);
			this.Controls.Add(this.btnIncidentNew);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddMemberProduct";
			this.Text = "Add/Edit Product Details";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.btnIncidentNew, 0);
			this.Controls.SetChildIndex(this.btnWorkOrderNew, 0);
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgAccessories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddMemberProductDS)).EndInit();
			this.pnlCustom.ResumeLayout(false);
			this.pnlNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// Definitions of type 10 and their enum values must be in the data set before
		/// FillProperties so the browser can build its rows. Accessories are then selected by the
		/// current ID.
		/// </summary>
		private void FillLists()
		{
			cboProduct.DropDownControl = new frmSearchProducts(false);

			daCustomDataItemList.Fill(frmAddMemberProductDS.CustomData);
			daCustomDataItemListEnums.Fill(frmAddMemberProductDS.CustomDataValues);

			pbSpecs.FillProperties();

			daAccessories.SelectCommand.Parameters["@MemberProductID"].Value = ID;
			daAccessories.Fill(frmAddMemberProductDS.MemberProductAccessories);
		}

		/// <summary>
		/// Saves the product with its accessories and its specifications.
		/// </summary>
		protected override bool ValidateRecord()
		{
			if (!UpdateRecord())
				return false;
			// Changed is cleared here so the result reflects only what the two table saves leave
			// set; a false return stops the incident and work-order buttons.
			Changed = false;
			UpdateTable(daAccessories, frmAddMemberProductDS.MemberProductAccessories, "Accessories", "ID");
			// Specifications added before the product was saved carry no MemberProductID.
			foreach (System.Data.DataRow dr in frmAddMemberProductDS.MemberProductsCustomData.Rows)
				if (dr.RowState != System.Data.DataRowState.Deleted && Validation.Null(dr["MemberProductID"]))
					dr["MemberProductID"] = ID;
			// Runs after the loop above so every remaining specification row carries this
			// product's ID.
			UpdateTable(daCustomData, frmAddMemberProductDS.MemberProductsCustomData, "Specifications", "ID");
			return !Changed;
		}

		private void pbSpecs_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			Change();
		}

		private void dtPurchaseDate_CloseUp(object sender, System.EventArgs e)
		{
			// Also handles the product box's CloseUp, marking the record changed when either
			// drop-down closes.
			Change();
		}

		private void btnIncidentNew_Click(object sender, System.EventArgs e)
		{
			// Saving first gives the incident a stored product to refer to; if saving fails
			// nothing opens.
			if (!ValidateRecord()) return;
			frmAddIncident frm = new frmAddIncident((Guid) dataBinding["MemberID"], ID, true);
			frm.MdiParent = MdiParent;
			frm.Show();
		}

		private void btnWorkOrderNew_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord()) return;
			frmAddWorkOrder form = new frmAddWorkOrder((Guid) dataBinding["MemberID"], ID);
			form.MdiParent = this.MdiParent;
			form.Show();
		}

		private void fgAccessories_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Delete stays disabled unless at least one grid row is selected.
			btnAccessoryDelete.Enabled = (fgAccessories.Rows.Selected.Count > 0);
		}

		private void btnAccessoryNew_Click(object sender, System.EventArgs e)
		{
			// The new accessory row is linked to this record through MemberProductID, using ID,
			// which exists even before the first save.
			Common.AddDataTableRow(ref fgAccessories, frmAddMemberProductDS.MemberProductAccessories, "MemberProductID", ID, "ProductID");
		}

		private void btnAccessoryDelete_Click(object sender, System.EventArgs e)
		{
			// Asks only when the user's ConfirmDeletions setting is on, and marks the form changed
			// only when DeleteRows reports success.
			if (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this accessory?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions)
			{
				if (Common.DeleteRows(ref fgAccessories))
				{
					Change();
				}
			}
		}

		private void cboProduct_ValueChanged(object sender, System.EventArgs e)
		{
			// When the product is cleared, the previous list is kept.
			if (!cboProduct.IsNull)
			{
				try
				{
					// On the first selection the column may have no map yet, so a failing Clear is
					// ignored.
					fgAccessories.Cols["ProductID"].DataMap.Clear();
				}
				catch {}

				fgAccessories.Cols["ProductID"].DataType = typeof(System.Guid);
				// Maps related product IDs to names, so accessory cells show names and offer only
				// products related to the chosen one.
				fgAccessories.Cols["ProductID"].DataMap = new DataTableDictionary("SELECT Products.ID, Products.Name FROM ProductRelatedProducts INNER JOIN Products ON ProductRelatedProducts.RelatedProductID = Products.ID WHERE ProductRelatedProducts.ProductID = '" + Convert.ToString(cboProduct.Value).Replace("'", "''") + "' ORDER BY Products.Name", "ID", "Name", con);
			}
		}

		private void pbSpecs_PropertyValueChanged_1(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// Any specification edit marks the form as changed so saving includes it.
			this.Changed = true;
		}

	}
}
