/*
 * Creates or edits a price list revision: header fields (start and end date, description, markdown
 * percent, Type) are bound through dataBinding to the PriceListRevisions table, while per-product
 * prices live in a typed DataSet table that fgPrices displays and daPrices selects, inserts,
 * updates and deletes. The new-item constructor adds a header record and can copy product prices
 * from an earlier revision. The edit constructor loads the existing details and sets the pricing
 * strategy from Type. Type 1 marks every product down by a percentage and empties the detail
 * table. Type 0 enables the grid so selected products get fixed prices, and choosing a product
 * there fills in its list price.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Caltanex.SQL;
using Caltanex;

namespace Evolution {

    public partial class frmAddPriceListRevision : Evolution.Windows.frmDefaultDialog {
        private Caltanex.DateCombo dtStart;
        private Caltanex.DateCombo dateCombo1;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1FlexGrid.C1FlexGrid fgPrices;
        private System.Data.SqlClient.SqlDataAdapter daPrices;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private frmAddPriceListRevisionDs frmAddPriceListRevisionDs;
        private Caltanex.TextBoxEx txtDescription;
        private Caltanex.HiButton btnNew;
        private Caltanex.HiButton btnDelete;
        private Caltanex.HiButton btnSelectAll;
        private Caltanex.HiButton btnClearAll;
        private Caltanex.HiButton btnAddProducts;
        private Caltanex.HiButton btnMarkUpDown;
        private Caltanex.GroupBoxXP gpAllProduct;
        private System.Windows.Forms.RadioButton optAllProducts;
        private System.Windows.Forms.RadioButton optSelectedProducts;
        private System.Windows.Forms.Label label3;
        private Caltanex.GroupBoxXP gpSelectedProduct;
        private Caltanex.NumberEditor nePercent;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region NEW Constructor
        /// <summary>
        /// InitializeComponent must run before FillLists, which configures columns of fgPrices. The
        /// header row added by dataBinding supplies the ID used as the foreign key of every copied
        /// detail row.
        /// </summary>
        public frmAddPriceListRevision(Guid PriceListID, DateTime StartDate, Guid PreviousID)
            : base(InitialStates.NewItem, true, false) {

            InitializeComponent();
            FillLists();

            dataBinding.AddNew(new FieldValuePair("PriceListID", PriceListID), new FieldValuePair("StartDate", StartDate), new FieldValuePair("Description", "New Revision"));
            ID = (Guid)dataBinding.ID;

            //Copy the previous revision's details
            if (PreviousID != Guid.Empty) {
                // Guid.Empty means there is nothing to copy. Each copied row gets a fresh Guid, so
                // the new revision holds its own rows with the same products and prices as the
                // previous one.
                using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ProductID, Price FROM PriceListRevisionDetails WHERE PriceListRevisionID = '" + PreviousID + "'", this.con)) {
                    foreach (System.Data.DataRow row in dt.Rows) {
                        frmAddPriceListRevisionDs.PriceListRevisionDetailsRow dr = frmAddPriceListRevisionDs.PriceListRevisionDetails.NewPriceListRevisionDetailsRow();
                        dr.ID = Guid.NewGuid();
                        dr.Modified = DateTime.Now;
                        dr.ModifiedByID = User.UserID;
                        dr.PriceListRevisionID = ID;
                        dr.ProductID = (Guid)row["ProductID"];
                        dr.Price = ConvertEx.ToDecimal(row["Price"]);
                        frmAddPriceListRevisionDs.PriceListRevisionDetails.AddPriceListRevisionDetailsRow(dr);
                    }
                }
            }
        }

        #endregion

        #region EDIT Constructor

        public frmAddPriceListRevision(Guid ID)
            : base(InitialStates.EditItem, true, false) {
            InitializeComponent();
            FillLists();

            dataBinding.ID = ID;
            this.ID = ID;

            // Only details of this revision are loaded, joined to Products so they come back
            // ordered by product name. AcceptChanges leaves them Unchanged, so only later edits
            // count as changes.
            daPrices.SelectCommand.Parameters["@PriceListRevisionID"].Value = ID;
            daPrices.Fill(frmAddPriceListRevisionDs.PriceListRevisionDetails);
            frmAddPriceListRevisionDs.PriceListRevisionDetails.AcceptChanges();

            // Checking optSelectedProducts fires its CheckedChanged handler, which enables the
            // grid, writes Type 0 back and clears nePercent. For Type 1, or any other value, the
            // designer default leaves optAllProducts checked.
            switch (ConvertEx.ToByte(dataBinding["Type"])) {
                case 0: //marked up/down
                    this.optSelectedProducts.Checked = true;
                    break;

                case 1: //add all products            
                    this.optAllProducts.Checked = true;
                    break;

            }

            // Without this permission the dialog is locked after loading.
            if (!Common.ReturnSecurityPermission("PriceListRevisionChange")) {
                this.LockDialog();
            }
        }
        #endregion

        #region FillLists
        /// <summary>
        /// The product column edits through a product search drop-down. Its DataMap turns product
        /// IDs into "Model - Name" text for the current user's company.
        /// </summary>
        private void FillLists() {
            Evolution.User_Controls.fgSearchCombo searchCombo = new Evolution.User_Controls.fgSearchCombo();
            searchCombo.DropDownControl = new frmSearchProducts(false);

            fgPrices.Cols["ProductID"].Editor = searchCombo;
            fgPrices.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE CompanyID = '" + User.CompanyID + "' ORDER BY Name",
                                                                              "ID", "Name", con);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer InitializeComponent
        /// <summary>
        /// Defaults are optAllProducts checked and the grid group disabled. The update command
        /// matches both the original ID and the original Modified value and sets Modified on the
        /// server, so a row changed elsewhere since it was loaded is not overwritten. The insert
        /// command leaves Modified to the database.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddPriceListRevision));
            this.dtStart = new Caltanex.DateCombo();
            this.dateCombo1 = new Caltanex.DateCombo();
            this.lbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fgPrices = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmAddPriceListRevisionDs = new frmAddPriceListRevisionDs();
            this.daPrices = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.txtDescription = new Caltanex.TextBoxEx();
            this.btnNew = new Caltanex.HiButton();
            this.btnDelete = new Caltanex.HiButton();
            this.btnSelectAll = new Caltanex.HiButton();
            this.btnClearAll = new Caltanex.HiButton();
            this.btnAddProducts = new Caltanex.HiButton();
            this.btnMarkUpDown = new Caltanex.HiButton();
            this.gpAllProduct = new Caltanex.GroupBoxXP();
            nePercent = new Caltanex.NumberEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.optAllProducts = new System.Windows.Forms.RadioButton();
            this.gpSelectedProduct = new Caltanex.GroupBoxXP();
            this.optSelectedProducts = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.fgPrices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddPriceListRevisionDs)).BeginInit();
            this.gpAllProduct.SuspendLayout();
            this.gpSelectedProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 439);
            this.btnHistory.Name = "btnHistory";
            balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
                    "his item since it was created.");
            balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            this.btnHistory.Visible = false;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 434);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(575, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(401, 440);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(401, 440);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(477, 440);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(477, 440);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(347, 447);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "PriceListRevisions";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // dtStart
            // 
            this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtStart.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.Caption = "Start Date";
            this.dtStart.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.dtStart, "Value");
            this.dataBinding.SetDataField(this.dtStart, "StartDate");
            this.dtStart.Date = new System.DateTime(((long)(0)));
            this.dtStart.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.FormatString = "MMM/d/yyyy";
            this.dtStart.Location = new System.Drawing.Point(76, 10);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(120, 24);
            this.dtStart.TabIndex = 0;
            this.dtStart.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dateCombo1
            // 
            this.dateCombo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateCombo1.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCombo1.Caption = "End Date";
            this.dateCombo1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dateCombo1, "Value");
            this.dataBinding.SetDataField(this.dateCombo1, "EndDate");
            this.dateCombo1.Date = new System.DateTime(((long)(0)));
            this.dateCombo1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCombo1.FormatString = "MMM/d/yyyy";
            this.dateCombo1.Location = new System.Drawing.Point(256, 10);
            this.dateCombo1.Name = "dateCombo1";
            this.dateCombo1.Size = new System.Drawing.Size(120, 24);
            this.dateCombo1.TabIndex = 1;
            this.dateCombo1.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lbl
            // 
            this.lbl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.Location = new System.Drawing.Point(384, 6);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(157, 31);
            this.lbl.TabIndex = 107;
            this.lbl.Text = "TIP: Leave Ending Date blank for default Price List Revision";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(-3, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(575, 1);
            this.label1.TabIndex = 108;
            // 
            // fgPrices
            // 
            this.fgPrices.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgPrices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgPrices.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:21;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:53;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:78;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Width:393;Name:\"ProductID\";Caption:\"Product\";DataType:System.Guid;}\t5{Width:35;Name:\"Price\";Caption:\"Price\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t6{Width:106;Name:\"PriceListRevisionID\";Caption:\"PriceListRevisionID\";Visible:False;DataType:System.Guid;}\t";
            this.fgPrices.DataSource = this.frmAddPriceListRevisionDs.PriceListRevisionDetails;
            this.fgPrices.ExtendLastCol = true;
            this.fgPrices.Location = new System.Drawing.Point(7, 27);
            this.fgPrices.Name = "fgPrices";
            this.fgPrices.Rows.Count = 1;
            this.fgPrices.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgPrices.Size = new System.Drawing.Size(535, 224);
            this.fgPrices.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgPrices.TabIndex = 3;
            this.fgPrices.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgPrices_AfterEdit);
            // 
            // frmAddPriceListRevisionDs
            // 
            this.frmAddPriceListRevisionDs.DataSetName = "frmAddPriceListRevisionDs";
            this.frmAddPriceListRevisionDs.EnforceConstraints = false;
            this.frmAddPriceListRevisionDs.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // daPrices
            // 
            this.daPrices.DeleteCommand = this.sqlDeleteCommand1;
            this.daPrices.InsertCommand = this.sqlInsertCommand1;
            this.daPrices.SelectCommand = this.sqlSelectCommand1;
            this.daPrices.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PriceListRevisionDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("Price", "Price"),
                        new System.Data.Common.DataColumnMapping("PriceListRevisionID", "PriceListRevisionID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID")})});
            this.daPrices.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM PriceListRevisionDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO PriceListRevisionDetails (ID, ModifiedByID, Price, PriceListRevisionI" +
                "D, ProductID) VALUES (@ID, @ModifiedByID, @Price, @PriceListRevisionID, @Product" +
                "ID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceListRevisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "PriceListRevisionID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = @"SELECT PriceListRevisionDetails.ID, PriceListRevisionDetails.Modified, PriceListRevisionDetails.ModifiedByID, PriceListRevisionDetails.Price, PriceListRevisionDetails.PriceListRevisionID, PriceListRevisionDetails.ProductID FROM PriceListRevisionDetails INNER JOIN Products ON PriceListRevisionDetails.ProductID = Products.ID WHERE (PriceListRevisionDetails.PriceListRevisionID = @PriceListRevisionID) ORDER BY Products.Name";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceListRevisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "PriceListRevisionID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE PriceListRevisionDetails SET ID = @ID, Modified = GETUTCDATE(), ModifiedBy" +
                "ID = @ModifiedByID, Price = @Price, PriceListRevisionID = @PriceListRevisionID," +
                " ProductID = @ProductID WHERE (ID = @Original_ID) AND (Modified = @Original_Mo" +
                "dified)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceListRevisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "PriceListRevisionID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Caption = "Description";
            this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtDescription, "Text");
            this.dataBinding.SetDataField(this.txtDescription, "Description");
            this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(76, 36);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(463, 24);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.Text = "";
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(464, 252);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(36, 36);
            this.btnNew.TabIndex = 8;
            this.btnNew.Tag = "New32";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(504, 252);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Tag = "Delete32";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.Location = new System.Drawing.Point(291, 257);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(58, 26);
            this.btnSelectAll.TabIndex = 6;
            this.btnSelectAll.Tag = "";
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnClearAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearAll.Location = new System.Drawing.Point(353, 257);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(58, 26);
            this.btnClearAll.TabIndex = 7;
            this.btnClearAll.Tag = "";
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnAddProducts
            // 
            this.btnAddProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAddProducts.Image = ((System.Drawing.Image)(resources.GetObject("btnAddProducts.Image")));
            this.btnAddProducts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddProducts.Location = new System.Drawing.Point(6, 252);
            this.btnAddProducts.Name = "btnAddProducts";
            this.btnAddProducts.Size = new System.Drawing.Size(85, 36);
            this.btnAddProducts.TabIndex = 4;
            this.btnAddProducts.Tag = "";
            this.btnAddProducts.Text = "Add All Products";
            this.btnAddProducts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddProducts.Click += new System.EventHandler(this.btnAddProducts_Click);
            // 
            // btnMarkUpDown
            // 
            this.btnMarkUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnMarkUpDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMarkUpDown.Image")));
            this.btnMarkUpDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMarkUpDown.Location = new System.Drawing.Point(102, 252);
            this.btnMarkUpDown.Name = "btnMarkUpDown";
            this.btnMarkUpDown.Size = new System.Drawing.Size(121, 36);
            this.btnMarkUpDown.TabIndex = 5;
            this.btnMarkUpDown.Tag = "";
            this.btnMarkUpDown.Text = "Mark Up/Down Selected";
            this.btnMarkUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMarkUpDown.Click += new System.EventHandler(this.btnMarkUpDown_Click);
            // 
            // gpAllProduct
            // 
            this.gpAllProduct.Controls.Add(nePercent);
            this.gpAllProduct.Controls.Add(this.label3);
            this.gpAllProduct.Location = new System.Drawing.Point(3, 73);
            this.gpAllProduct.Name = "gpAllProduct";
            this.gpAllProduct.Size = new System.Drawing.Size(547, 59);
            this.gpAllProduct.TabIndex = 109;
            this.gpAllProduct.TabStop = false;
            this.gpAllProduct.Text = "f";
            // 
            // nePercent
            // 
            nePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nePercent.Caption = "Mark Down By:";
            nePercent.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(nePercent, "Value");
            this.dataBinding.SetDataField(nePercent, "MarkDownPercent");
            nePercent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nePercent.FormatString = "p";
            nePercent.Location = new System.Drawing.Point(108, 23);
            nePercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            nePercent.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            nePercent.Name = "nePercent";
            nePercent.Size = new System.Drawing.Size(81, 24);
            nePercent.TabIndex = 3;
            nePercent.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "%";
            // 
            // optAllProducts
            // 
            this.optAllProducts.Checked = true;
            this.optAllProducts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optAllProducts.Location = new System.Drawing.Point(12, 70);
            this.optAllProducts.Name = "optAllProducts";
            this.optAllProducts.Size = new System.Drawing.Size(248, 20);
            this.optAllProducts.TabIndex = 110;
            this.optAllProducts.TabStop = true;
            this.optAllProducts.Text = "Mark Down All Products By Percentage";
            this.optAllProducts.CheckedChanged += new System.EventHandler(this.optAllProducts_CheckedChanged);
            // 
            // gpSelectedProduct
            // 
            this.gpSelectedProduct.Controls.Add(this.btnSelectAll);
            this.gpSelectedProduct.Controls.Add(this.btnClearAll);
            this.gpSelectedProduct.Controls.Add(this.btnAddProducts);
            this.gpSelectedProduct.Controls.Add(this.btnMarkUpDown);
            this.gpSelectedProduct.Controls.Add(this.fgPrices);
            this.gpSelectedProduct.Controls.Add(this.btnDelete);
            this.gpSelectedProduct.Controls.Add(this.btnNew);
            this.gpSelectedProduct.Enabled = false;
            this.gpSelectedProduct.Location = new System.Drawing.Point(3, 136);
            this.gpSelectedProduct.Name = "gpSelectedProduct";
            this.gpSelectedProduct.Size = new System.Drawing.Size(547, 293);
            this.gpSelectedProduct.TabIndex = 111;
            this.gpSelectedProduct.TabStop = false;
            this.gpSelectedProduct.Text = "f";
            // 
            // optSelectedProducts
            // 
            this.optSelectedProducts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optSelectedProducts.Location = new System.Drawing.Point(12, 134);
            this.optSelectedProducts.Name = "optSelectedProducts";
            this.optSelectedProducts.Size = new System.Drawing.Size(315, 20);
            this.optSelectedProducts.TabIndex = 112;
            this.optSelectedProducts.Text = "Mark Up/Down Selected Products By Fixed Amount";
            this.optSelectedProducts.CheckedChanged += new System.EventHandler(this.optSelectedProducts_CheckedChanged);
            // 
            // frmAddPriceListRevision
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(553, 481);
            this.Controls.Add(this.optSelectedProducts);
            this.Controls.Add(this.gpSelectedProduct);
            this.Controls.Add(this.optAllProducts);
            this.Controls.Add(this.gpAllProduct);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.dateCombo1);
            this.Name = "frmAddPriceListRevision";
            this.Text = "Add/Edit Price List Revision";
            this.Controls.SetChildIndex(this.dateCombo1, 0);
            this.Controls.SetChildIndex(this.dtStart, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.gpAllProduct, 0);
            this.Controls.SetChildIndex(this.optAllProducts, 0);
            this.Controls.SetChildIndex(this.gpSelectedProduct, 0);
            this.Controls.SetChildIndex(this.optSelectedProducts, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgPrices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddPriceListRevisionDs)).EndInit();
            this.gpAllProduct.ResumeLayout(false);
            this.gpSelectedProduct.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Command Events

        private void btnNew_Click(object sender, System.EventArgs e) {
            Common.AddDataTableRow(ref fgPrices, this.frmAddPriceListRevisionDs.PriceListRevisionDetails, "PriceListRevisionID", ID, "ProductID");
        }

        /// <summary>
        /// With ConfirmDeletions off, no prompt is shown. Change is raised only when
        /// Common.DeleteRows reports that rows were removed.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e) {
            if (((User.ConfirmDeletions && MessageBox.Show(this,
                "Are you sure you wish to delete these product price(s)?", "Delete Confirmation",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
                || !User.ConfirmDeletions) && Common.DeleteRows(ref fgPrices)) {
                Change();
            }
        }

        /// <summary>
        /// Index 0 is the fixed header row (the grid has one fixed row), so the loop starts at 1.
        /// </summary>
        private void btnClearAll_Click(object sender, System.EventArgs e) {
            for (int i = 1; i < fgPrices.Rows.Count; i++)
                fgPrices.Rows[i].Selected = false;
        }

        private void btnSelectAll_Click(object sender, System.EventArgs e) {
            for (int i = 1; i < fgPrices.Rows.Count; i++)
                fgPrices.Rows[i].Selected = true;
        }

        private void btnMarkUpDown_Click(object sender, System.EventArgs e) {
            //base class always had 1 row/column so need to check and make sure they have actually selected one      
            ArrayList IDs = new ArrayList();

            // Rows without a product, such as a blank row just added, are skipped. The markup
            // dialog receives the detail table itself plus the chosen row IDs, and it opens only
            // if at least one such row is selected.
            foreach (Row row in fgPrices.Rows.Selected) {
                if (!Validation.Null(row["ProductID"])) {
                    IDs.Add(row["ID"]);
                }
            }

            if (IDs.Count > 0) {
                frmPriceListMarkup dialog = new frmPriceListMarkup(this.frmAddPriceListRevisionDs.PriceListRevisionDetails, (Guid[])IDs.ToArray(typeof(Guid)));
                dialog.ShowDialog(this);
            }
        }

        private void btnAddProducts_Click(object sender, System.EventArgs e) {
            if (MessageBox.Show(this, "This process may take a long time depending on the number of products. Please be patient.\r\nAre you sure you wish to continue?",
                "Add All Products Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            this.Cursor = Cursors.WaitCursor;
            // Every existing detail row is deleted before the full product list is reloaded, so
            // the load replaces the grid contents instead of adding to them.
            System.Data.DataTable details = frmAddPriceListRevisionDs.PriceListRevisionDetails;
            // The loop runs backwards because deleting an Added row removes it from the collection
            // and shifts later indices. Rows already marked Deleted are skipped.
            for (int i = details.Rows.Count - 1; i >= 0; i--)
                if (details.Rows[i].RowState != DataRowState.Deleted)
                    details.Rows[i].Delete();

            // Each product of the company gets a new detail row priced at its ListPrice. For
            // example, a company with 250 products ends up with 250 rows, whatever the grid held
            // before.
            using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, ListPrice FROM Products WHERE CompanyID = '" + User.CompanyID + "' ORDER BY Name",
                this.con)) {
                foreach (System.Data.DataRow row in dt.Rows) {
                    frmAddPriceListRevisionDs.PriceListRevisionDetailsRow dr = frmAddPriceListRevisionDs.PriceListRevisionDetails.NewPriceListRevisionDetailsRow();
                    dr.ID = Guid.NewGuid();
                    dr.Modified = DateTime.Now;
                    dr.ModifiedByID = User.UserID;
                    dr.PriceListRevisionID = this.ID;
                    dr.ProductID = (Guid)row["ID"];
                    dr.Price = ConvertEx.ToDecimal(row["ListPrice"]);
                    frmAddPriceListRevisionDs.PriceListRevisionDetails.AddPriceListRevisionDetailsRow(dr);
                }
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Grid Events

        /// <summary>
        /// A non-empty product cell has its ID and the search text added to the DataMap so the grid
        /// can show the name. Its Price is then replaced by the product's current ListPrice,
        /// overwriting any price typed earlier. Every edit, in any column, marks the dialog
        /// changed.
        /// </summary>
        private void fgPrices_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            if (e.Col == fgPrices.Cols["ProductID"].Index
                && !Caltanex.Validation.Empty(this.fgPrices[e.Row, e.Col])) {

                ((Caltanex.SQL.DataTableDictionary)fgPrices.Cols["ProductID"].DataMap).Add(this.fgPrices[e.Row, e.Col],
                    ((Evolution.User_Controls.fgSearchCombo)fgPrices.Cols["ProductID"].Editor).Text);

                fgPrices[e.Row, "Price"] = Caltanex.SQL.Utils.DecimalValue("SELECT ListPrice FROM Products WHERE ID = '" + fgPrices[e.Row, e.Col] + "'", con);
            }

            this.Changed = true;
        }

        #endregion

        #region Product Strategy Events
        /// <summary>
        /// Switching to all products empties the detail table with Clear, which drops the rows
        /// rather than marking them Deleted, and stores Type 1.
        /// </summary>
        private void optAllProducts_CheckedChanged(object sender, System.EventArgs e) {
            this.gpAllProduct.Enabled = optAllProducts.Checked;

            if (optAllProducts.Checked) {
                this.frmAddPriceListRevisionDs.PriceListRevisionDetails.Clear();
                this.dataBinding["Type"] = 1;
            }
        }
        /// <summary>
        /// Switching to selected products stores Type 0 and blanks the markdown percent, since that
        /// strategy does not use it.
        /// </summary>
        private void optSelectedProducts_CheckedChanged(object sender, System.EventArgs e) {
            this.gpSelectedProduct.Enabled = optSelectedProducts.Checked;
            if (optSelectedProducts.Checked) {
                this.dataBinding["Type"] = 0;
                nePercent.Value = null;
            }
        }
        #endregion
    }
}
