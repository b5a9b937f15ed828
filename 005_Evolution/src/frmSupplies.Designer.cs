using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.User_Controls;
namespace Evolution
{
    public class frmSupplies : Evolution.Windows.frmDefaultForm
    {
        private Caltanex.TextBoxEx txtFind;
        private Caltanex.HiButton btnSearch;
        private Caltanex.TextBoxEx txtModelNo;
        private Caltanex.TextBoxEx txtName;
        private Caltanex.ComboBoxEx cboSubCategory;
        private Caltanex.ComboBoxEx cboCategory;
        private Caltanex.HiButton btnCategoryNew;
        private Caltanex.HiButton btnSubCategoryNew;
        private Caltanex.Panel pnlSuppliers;
        private Caltanex.Panel pnlValuation;
        private Caltanex.TextBoxEx txtStockWeight;
        private Caltanex.TextBoxEx txtStockVolume;
        private C1.Win.C1FlexGrid.C1FlexGrid fgSuppliers;
        private Caltanex.HiButton btnSupplierNew;
        private Caltanex.HiButton btnSupplierDelete;
        private Caltanex.HiButton btnAddToShipment;
        private Caltanex.HiButton btnValuationEdit;
        private Caltanex.HiButton btnValuationNew;
        private Caltanex.HiButton btnValuationDelete;
        private C1.Win.C1FlexGrid.C1FlexGrid fgValuation;
        private Caltanex.Panel pnlInventory;
        private Caltanex.HiButton btnInventoryAddProductToShipment;
        private C1.Win.C1FlexGrid.C1FlexGrid fgInventory;
        private Caltanex.Panel pnlNotes;
        private Caltanex.HTMLEditor hNotes;
        private System.Data.SqlClient.SqlDataAdapter daResults;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private frmSuppliesDS frmSuppliesDS;

        private Caltanex.Panel pnlSpecifications;
        private Caltanex.PropertyBrowser pbSpecifications;
        private System.Data.SqlClient.SqlDataAdapter daSpecifications;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;

        private System.Data.SqlClient.SqlDataAdapter daValuations;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
        private System.Data.SqlClient.SqlDataAdapter daProductSuppliers;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
        private System.Data.SqlClient.SqlDataAdapter daSpecificationListEnums;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
        private System.Data.SqlClient.SqlDataAdapter daProductInventory;
        private System.Data.SqlClient.SqlDataAdapter daSpecificationList;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private Caltanex.HiButton btnInventoryEdit;
        private Caltanex.HiButton btnInventoryNew;
        
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public frmSupplies()
        {
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void GetData()
        {
            FillData();
        }

        protected override void SetSecurity()
        {
            SetSecurity(true);
        }

        protected override void SetSecurity(bool FirstTime)
        {
            SuspendLayout();
            btnNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAdd");
            btnDelete.Enabled = Common.ReturnSecurityPermission("ProductAllowDelete");
            fgSuppliers.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeSuppliers");
            fgInventory.AllowEditing = Common.ReturnSecurityPermission("ProductAllowChangeInventory");

            if (FirstTime)
            {
                if (!Common.ReturnSecurityPermission("ProductAllowViewSpecifications"))
                {
                    tabs.TabPages.Remove(pnlSpecifications);
                }
                if (!Common.ReturnSecurityPermission("ProductAllowViewSuppliers"))
                {
                    tabs.TabPages.Remove(pnlSuppliers);
                }
                if (!Common.ReturnSecurityPermission("ProductAllowViewValuations"))
                {
                    tabs.TabPages.Remove(pnlValuation);
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Saves the changed supply, then the suppliers or specifications of the tab it was changed on, as frmProducts
        /// saves a product; with nothing to save the window goes on.
        /// </summary>
        protected override bool ValidateRecord(Caltanex.Panel curTabPage)
        {
            if (!base.ValidateRecord(curTabPage))
            {
                Changed = false;
                return true;
            }

            if (!UpdateRecord())
                return false;

            string tab = curTabPage == null ? null : curTabPage.Name;
            if ((tab == "pnlSuppliers" && !SQLUtils.UpdateTable(daProductSuppliers, frmSuppliesDS.ProductSuppliers, curTabPage.Text, "ID"))
                || (tab == "pnlSpecifications" && !SQLUtils.UpdateTable(daSpecifications, frmSuppliesDS.ProductSpecs, curTabPage.Text, "ID")))
                return false;

            Changed = false;
            return true;
        }

        protected override void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Visible || fgList.Row < 1 || tabs.SelectedTab == null) return;

            if (dataBinding.GetField("CategoryID") != DBNull.Value)
            {
                Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + dataBinding.GetField("CategoryID").ToString() + "'");
                cboSubCategory.Value = dataBinding.GetField("SecondaryCategoryID");
            }

            switch (tabs.SelectedTab.Name)
            {
                case "pnlValuation":
                    
                    btnValuationDelete.Enabled = false;
                    btnValuationEdit.Enabled = false;
                    btnValuationNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddRemoveValuations");

                    frmSuppliesDS.ProductValuations.Clear();
                    daValuations.SelectCommand.Parameters["@ProductID"].Value = ID;
                    daValuations.SelectCommand.Parameters["@CompanyDivisionID"].Value = User.CompanyDivisionID;
                    daValuations.Fill(frmSuppliesDS.ProductValuations);
                    break;

                case "pnlInventory":
                    btnInventoryAddProductToShipment.Enabled = false;
                    btnInventoryEdit.Enabled = false;
                    btnInventoryNew.Enabled = Common.ReturnSecurityPermission("ProductAllowChangeInventory");

                    frmSuppliesDS.Inventory.Clear();
                    daProductInventory.SelectCommand.Parameters["@ProductID"].Value = ID;
                    daProductInventory.Fill(frmSuppliesDS.Inventory);
                    fgInventory.Cols["WarehouseID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, Name FROM Warehouses WHERE OwnerID IS NULL OR OwnerID = '" + User.CompanyDivisionID + "' ORDER BY Name", "ID", "Name", con);

                    break;
            }

            if (sender == null) return;
            switch (tabs.SelectedTab.Name)
            {
                case "pnlSpecifications":
                    frmSuppliesDS.Specifications.Clear();
                    frmSuppliesDS.SpecificationDetails.Clear();
                    daSpecificationList.Fill(frmSuppliesDS.Specifications);
                    daSpecificationListEnums.Fill(frmSuppliesDS.SpecificationDetails);

                    frmSuppliesDS.ProductSpecs.Clear();
                    daSpecifications.SelectCommand.Parameters["@ProductID"].Value = ID;
                    daSpecifications.Fill(frmSuppliesDS.ProductSpecs);
                    pbSpecifications.FillProperties();
                    break;

                case "pnlSuppliers":
                    btnAddToShipment.Enabled = false;
                    btnSupplierDelete.Enabled = false;
                    btnSupplierNew.Enabled = Common.ReturnSecurityPermission("ProductAllowAddRemoveSuppliers");

                    frmSuppliesDS.ProductSuppliers.Clear();
                    daProductSuppliers.SelectCommand.Parameters["@ProductID"].Value = ID;
                    daProductSuppliers.Fill(frmSuppliesDS.ProductSuppliers);
                    fgSuppliers.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Members.ID, Members.Name FROM ProductSuppliers INNER JOIN Members ON ProductSuppliers.MemberID = Members.ID WHERE ProductSuppliers.ProductID = '" + ID + "' ORDER BY Name", "ID", "Name", con);

                    break;
            }
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSupplies));
            this.txtFind = new Caltanex.TextBoxEx();
            this.btnSearch = new Caltanex.HiButton();
            this.txtModelNo = new Caltanex.TextBoxEx();
            this.txtName = new Caltanex.TextBoxEx();
            this.cboSubCategory = new Caltanex.ComboBoxEx();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.btnCategoryNew = new Caltanex.HiButton();
            this.btnSubCategoryNew = new Caltanex.HiButton();
            this.pnlSuppliers = new Caltanex.Panel();
            this.fgSuppliers = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmSuppliesDS = new frmSuppliesDS();
            this.btnSupplierNew = new Caltanex.HiButton();
            this.btnSupplierDelete = new Caltanex.HiButton();
            this.btnAddToShipment = new Caltanex.HiButton();
            this.pnlValuation = new Caltanex.Panel();
            this.btnValuationEdit = new Caltanex.HiButton();
            this.btnValuationNew = new Caltanex.HiButton();
            this.btnValuationDelete = new Caltanex.HiButton();
            this.fgValuation = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtStockWeight = new Caltanex.TextBoxEx();
            this.txtStockVolume = new Caltanex.TextBoxEx();
            this.pnlInventory = new Caltanex.Panel();
            this.btnInventoryAddProductToShipment = new Caltanex.HiButton();
            this.btnInventoryEdit = new Caltanex.HiButton();
            this.fgInventory = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnInventoryNew = new Caltanex.HiButton();
            this.pnlNotes = new Caltanex.Panel();
            this.hNotes = new Caltanex.HTMLEditor();
            this.daResults = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.pnlSpecifications = new Caltanex.Panel();
            this.pbSpecifications = new Caltanex.PropertyBrowser();
            this.daSpecifications = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.daValuations = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.daProductSuppliers = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.daSpecificationListEnums = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.daProductInventory = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.daSpecificationList = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.tabs.SuspendLayout();
            this.pnlSuppliers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgSuppliers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmSuppliesDS)).BeginInit();
            this.pnlValuation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgValuation)).BeginInit();
            this.pnlInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgInventory)).BeginInit();
            this.pnlNotes.SuspendLayout();
            this.pnlSpecifications.SuspendLayout();
            this.SuspendLayout(); 
            //
            // fgList
            //
            this.fgList.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType" + ":System.Guid;}\t1{Width:77;Name:\"Model\";Caption:\"Model\";DataType:System.String;Te" + "xtAlign:LeftCenter;}\t2{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAl" + "ign:LeftCenter;}" + "\t";
            this.fgList.DataSource = this.frmSuppliesDS.Products;
            this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgList.Location = new System.Drawing.Point(3, 30);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new System.Drawing.Size(249, 336);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" + "e to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");           
            //
            // tabs
            //
            this.tabs.Controls.Add(this.pnlSuppliers);
            this.tabs.Controls.Add(this.pnlSpecifications);
            this.tabs.Controls.Add(this.pnlValuation);
            this.tabs.Controls.Add(this.pnlInventory);
            this.tabs.Controls.Add(this.pnlNotes);
            this.tabs.Location = new System.Drawing.Point(257, 118);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.SelectedTab = this.pnlSuppliers;
            this.tabs.Size = new System.Drawing.Size(524, 286);
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlSuppliers,
            this.pnlSpecifications,
            this.pnlValuation,
            this.pnlInventory,
            this.pnlNotes}); 
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Products";
            this.dataBinding.TimeStampField = "Modified"; 
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Location = new System.Drawing.Point(3, 3);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(221, 24);
            this.txtFind.TabIndex = 12;
            this.txtFind.Text = "";
            this.txtFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(228, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(24, 24);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Tag = "Search16";
            this.balloonTooltip.SetToolTipText(this.btnSearch, "Searches the available Items for the text that you entered in the quick search bo" + "x.");
            this.balloonTooltip.SetToolTipTitle(this.btnSearch, "Quick Search");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtModelNo
            // 
            this.txtModelNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtModelNo.Caption = "Model Number";
            this.txtModelNo.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtModelNo, "Text");
            this.dataBinding.SetDataField(this.txtModelNo, "Model");
            this.txtModelNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtModelNo.Location = new System.Drawing.Point(350, 32);
            this.txtModelNo.MaxLength = 50;
            this.txtModelNo.Name = "txtModelNo";
            this.txtModelNo.Size = new System.Drawing.Size(134, 24);
            this.txtModelNo.TabIndex = 15;
            this.txtModelNo.Text = "";  
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Caption = "Name";
            this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtName, "Text");
            this.dataBinding.SetDataField(this.txtName, "Name");
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(350, 6);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(429, 24);
            this.txtName.TabIndex = 14;
            this.txtName.Text = ""; 
            // 
            // cboSubCategory
            // 
            this.cboSubCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSubCategory.Caption = "Sub Category";
            this.cboSubCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboSubCategory, "Value");
            this.dataBinding.SetDataField(this.cboSubCategory, "SecondaryCategoryID");
            this.cboSubCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSubCategory.Location = new System.Drawing.Point(350, 84);
            this.cboSubCategory.Name = "cboSubCategory";
            this.cboSubCategory.NullValue = ((object)(resources.GetObject("cboSubCategory.NullValue")));
            this.cboSubCategory.SelectedItem = null;
            this.cboSubCategory.Size = new System.Drawing.Size(178, 24);
            this.cboSubCategory.TabIndex = 19;
            this.cboSubCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboSubCategory.CloseUp += new System.EventHandler(this.ChangeEvent); 
            // 
            // cboCategory
            // 
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCategory.Location = new System.Drawing.Point(350, 58);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(178, 24);
            this.cboCategory.TabIndex = 16;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
            this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent); 
            // 
            // btnCategoryNew
            // 
            this.btnCategoryNew.Location = new System.Drawing.Point(531, 58);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnCategoryNew.TabIndex = 18;
            this.btnCategoryNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnCategoryNew, "Adds a new category to the system");
            this.balloonTooltip.SetToolTipTitle(this.btnCategoryNew, "Create New Category");
            this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
            // 
            // btnSubCategoryNew
            // 
            this.btnSubCategoryNew.Location = new System.Drawing.Point(531, 85);
            this.btnSubCategoryNew.Name = "btnSubCategoryNew";
            this.btnSubCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnSubCategoryNew.TabIndex = 17;
            this.btnSubCategoryNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnSubCategoryNew, "Adds a new category to the system");
            this.balloonTooltip.SetToolTipTitle(this.btnSubCategoryNew, "Create New Category");
            this.btnSubCategoryNew.Click += new System.EventHandler(this.btnSubCategoryNew_Click);
            // 
            // pnlSuppliers
            // 
            this.pnlSuppliers.Controls.Add(this.fgSuppliers);
            this.pnlSuppliers.Controls.Add(this.btnSupplierNew);
            this.pnlSuppliers.Controls.Add(this.btnSupplierDelete);
            this.pnlSuppliers.Controls.Add(this.btnAddToShipment);
            this.pnlSuppliers.Location = new System.Drawing.Point(2, 20);
            this.pnlSuppliers.Name = "pnlSuppliers";
            this.pnlSuppliers.Size = new System.Drawing.Size(520, 264);
            this.pnlSuppliers.TabIndex = 1;
            this.pnlSuppliers.Text = "Suppliers";
            this.pnlSuppliers.ThemeAware = true;
            // 
            // fgSuppliers
            // 
            this.fgSuppliers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSuppliers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSuppliers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fgSuppliers.AutoResize = false;
            this.fgSuppliers.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" + "pe:System.Guid;}\t2{Name:\"ProductID\";Caption:\"ProductID\";Visible:False;DataTy" + "pe:System.Guid;}\t3{Width:212;Name:\"MemberID\";Caption:\"Supplier\";DataType:Syste" + "m.Guid;}\t4{Width:100;Name:\"Model\";Caption:\"Model\";DataType:System.String;TextAl" + "ign:LeftCenter;}\t5{Name:\"DaysToReorder\";Caption:\"Days To Reorder\";DataType:Syste" + "m.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Name:\"Cost\";Captio" + "n:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixe" + "d:RightCenter;}\t7{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataT" + "ype:System.Guid;}\t8{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:Sy" + "stem.DateTime;Format:\"d\";TextAlign:LeftCenter;}" + "\t";
            this.fgSuppliers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fgSuppliers.DataSource = this.frmSuppliesDS.ProductSuppliers;
            this.fgSuppliers.ExtendLastCol = true;
            this.fgSuppliers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgSuppliers.Location = new System.Drawing.Point(0, 0);
            this.fgSuppliers.Name = "fgSuppliers";
            this.fgSuppliers.Rows.Count = 1;
            this.fgSuppliers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgSuppliers.ScrollTips = true;
            this.fgSuppliers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgSuppliers.ShowCursor = true;
            this.fgSuppliers.ShowErrors = true;
            this.fgSuppliers.Size = new System.Drawing.Size(520, 226);
            this.fgSuppliers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" + ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" + ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" + "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTota" + "l{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" + "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" + "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" + "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" + "ackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgSuppliers.TabIndex = 354;
            this.fgSuppliers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSuppliers_AfterEdit);
            this.fgSuppliers.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgSuppliers_AfterSelChange);
            // 
            // frmSuppliesDS
            // 
            this.frmSuppliesDS.DataSetName = "frmSuppliesDS";
            this.frmSuppliesDS.EnforceConstraints = false;
            this.frmSuppliesDS.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // btnSupplierNew
            // 
            this.btnSupplierNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupplierNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnSupplierNew.ImageIndex = 0;
            this.btnSupplierNew.Location = new System.Drawing.Point(444, 228);
            this.btnSupplierNew.Name = "btnSupplierNew";
            this.btnSupplierNew.Size = new System.Drawing.Size(36, 36);
            this.btnSupplierNew.TabIndex = 352;
            this.btnSupplierNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnSupplierNew, "Adds a Supplier to the current Product");
            this.balloonTooltip.SetToolTipTitle(this.btnSupplierNew, "Add Supplier");
            this.btnSupplierNew.Click += new System.EventHandler(this.btnSupplierNew_Click);
            // 
            // btnSupplierDelete
            // 
            this.btnSupplierDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupplierDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnSupplierDelete.Enabled = false;
            this.btnSupplierDelete.ImageIndex = 1;
            this.btnSupplierDelete.Location = new System.Drawing.Point(484, 228);
            this.btnSupplierDelete.Name = "btnSupplierDelete";
            this.btnSupplierDelete.Size = new System.Drawing.Size(36, 36);
            this.btnSupplierDelete.TabIndex = 353;
            this.btnSupplierDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnSupplierDelete, "Deletes the current selected Supplier(s) from the product");
            this.balloonTooltip.SetToolTipTitle(this.btnSupplierDelete, "Delete Supplier");
            this.btnSupplierDelete.Click += new System.EventHandler(this.btnSupplierDelete_Click);
            // 
            // btnAddToShipment
            // 
            this.btnAddToShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddToShipment.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnAddToShipment.DisabledIcon")));
            this.btnAddToShipment.Enabled = false;
            this.btnAddToShipment.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAddToShipment.Icon")));
            this.btnAddToShipment.ImageIndex = 0;
            this.btnAddToShipment.Location = new System.Drawing.Point(0, 228);
            this.btnAddToShipment.Name = "btnAddToShipment";
            this.btnAddToShipment.Size = new System.Drawing.Size(36, 36);
            this.btnAddToShipment.TabIndex = 351;
            this.btnAddToShipment.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnAddToShipment, "Adds the currently selected item to a shipment from a supplier.");
            this.balloonTooltip.SetToolTipTitle(this.btnAddToShipment, "Add To Shipment");
            this.btnAddToShipment.Click += new System.EventHandler(this.btnAddToShipment_Click);
            // 
            // pnlValuation
            // 
            this.pnlValuation.Controls.Add(this.btnValuationEdit);
            this.pnlValuation.Controls.Add(this.btnValuationNew);
            this.pnlValuation.Controls.Add(this.btnValuationDelete);
            this.pnlValuation.Controls.Add(this.fgValuation);
            this.pnlValuation.Location = new System.Drawing.Point(2, 20);
            this.pnlValuation.Name = "pnlValuation";
            this.pnlValuation.Size = new System.Drawing.Size(520, 264);
            this.pnlValuation.TabIndex = 2;
            this.pnlValuation.Text = "Valuation";
            this.pnlValuation.ThemeAware = true;
            // 
            // btnValuationEdit
            // 
            this.btnValuationEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValuationEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnValuationEdit.Enabled = false;
            this.btnValuationEdit.ImageIndex = 2;
            this.btnValuationEdit.Location = new System.Drawing.Point(444, 229);
            this.btnValuationEdit.Name = "btnValuationEdit";
            this.btnValuationEdit.Size = new System.Drawing.Size(36, 36);
            this.btnValuationEdit.TabIndex = 387;
            this.btnValuationEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnValuationEdit, "Allows you to edit the information about the currently selected Division\'s Langua" + "ge");
            this.balloonTooltip.SetToolTipTitle(this.btnValuationEdit, "Edit Division Language");
            this.btnValuationEdit.Click += new System.EventHandler(this.btnValuationEdit_Click);
            // 
            // btnValuationNew
            // 
            this.btnValuationNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValuationNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnValuationNew.ImageIndex = 0;
            this.btnValuationNew.Location = new System.Drawing.Point(404, 229);
            this.btnValuationNew.Name = "btnValuationNew";
            this.btnValuationNew.Size = new System.Drawing.Size(36, 36);
            this.btnValuationNew.TabIndex = 385;
            this.btnValuationNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnValuationNew, "Adds a new language to a specific Division so that you may localize the product f" + "or other languages.");
            this.balloonTooltip.SetToolTipTitle(this.btnValuationNew, "Add Division Info");
            this.btnValuationNew.Click += new System.EventHandler(this.btnValuationNew_Click);
            // 
            // btnValuationDelete
            // 
            this.btnValuationDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValuationDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnValuationDelete.Enabled = false;
            this.btnValuationDelete.ImageIndex = 1;
            this.btnValuationDelete.Location = new System.Drawing.Point(484, 229);
            this.btnValuationDelete.Name = "btnValuationDelete";
            this.btnValuationDelete.Size = new System.Drawing.Size(36, 36);
            this.btnValuationDelete.TabIndex = 386;
            this.btnValuationDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnValuationDelete, "Allows you to delete the currently selected Division Language(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnValuationDelete, "Delete Division Language");
            this.btnValuationDelete.Click += new System.EventHandler(this.btnValuationDelete_Click);
            // 
            // fgValuation
            // 
            this.fgValuation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgValuation.AllowEditing = false;
            this.fgValuation.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.fgValuation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgValuation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgValuation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgValuation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgValuation.ColumnInfo = "5,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" + "pe:System.Guid;}\t1{Width:143;Name:\"StartDate\";Caption:\"Start Date\";DataType:Sy" + "stem.DateTime;Format:\"MMM/d/yyyy\";TextAlign:LeftCenter;}\t2{Width:135;Name:\"EndDa" + "te\";Caption:\"End Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:L" + "eftCenter;}\t3{Width:95;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format" + ":\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t4{Width:87;Name:\"Total\";" + "Caption:\"Total\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAl" + "ignFixed:RightCenter;}" + "\t";
            this.fgValuation.DataSource = this.frmSuppliesDS.ProductValuations;
            this.fgValuation.ExtendLastCol = true;
            this.fgValuation.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgValuation.Location = new System.Drawing.Point(0, 0);
            this.fgValuation.Name = "fgValuation";
            this.fgValuation.Rows.Count = 1;
            this.fgValuation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgValuation.ScrollTips = true;
            this.fgValuation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgValuation.Size = new System.Drawing.Size(520, 226);
            this.fgValuation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" + ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" + ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" + "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTota" + "l{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" + "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" + "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" + "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" + "ackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgValuation.TabIndex = 384;
            this.fgValuation.Tree.Column = 0;
            this.fgValuation.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.fgValuation.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgValuation_AfterSelChange);
            // 
            // txtStockWeight
            // 
            this.txtStockWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockWeight.Caption = "Stock Weight";
            this.txtStockWeight.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtStockWeight, "Text");
            this.dataBinding.SetDataField(this.txtStockWeight, "StockWeight");
            this.txtStockWeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockWeight.Location = new System.Drawing.Point(685, 32);
            this.txtStockWeight.MaxLength = 50;
            this.txtStockWeight.Name = "txtStockWeight";
            this.txtStockWeight.Size = new System.Drawing.Size(94, 24);
            this.txtStockWeight.TabIndex = 366;
            this.txtStockWeight.Text = ""; 
            // 
            // txtStockVolume
            // 
            this.txtStockVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStockVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockVolume.Caption = "Stock Volume";
            this.txtStockVolume.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtStockVolume, "Text");
            this.dataBinding.SetDataField(this.txtStockVolume, "StockVolume");
            this.txtStockVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockVolume.Location = new System.Drawing.Point(685, 58);
            this.txtStockVolume.MaxLength = 50;
            this.txtStockVolume.Name = "txtStockVolume";
            this.txtStockVolume.Size = new System.Drawing.Size(94, 24);
            this.txtStockVolume.TabIndex = 367;
            this.txtStockVolume.Text = ""; 
            // 
            // pnlInventory
            // 
            this.pnlInventory.Controls.Add(this.btnInventoryAddProductToShipment);
            this.pnlInventory.Controls.Add(this.btnInventoryEdit);
            this.pnlInventory.Controls.Add(this.fgInventory);
            this.pnlInventory.Controls.Add(this.btnInventoryNew);
            this.pnlInventory.Location = new System.Drawing.Point(2, 20);
            this.pnlInventory.Name = "pnlInventory";
            this.pnlInventory.Size = new System.Drawing.Size(520, 264);
            this.pnlInventory.TabIndex = 3;
            this.pnlInventory.Text = "Inventory";
            this.pnlInventory.ThemeAware = true;
            // 
            // btnInventoryAddProductToShipment
            // 
            this.btnInventoryAddProductToShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInventoryAddProductToShipment.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryAddProductToShipment.DisabledIcon")));
            this.btnInventoryAddProductToShipment.Icon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryAddProductToShipment.Icon")));
            this.btnInventoryAddProductToShipment.ImageIndex = 0;
            this.btnInventoryAddProductToShipment.Location = new System.Drawing.Point(0, 228);
            this.btnInventoryAddProductToShipment.Name = "btnInventoryAddProductToShipment";
            this.btnInventoryAddProductToShipment.Size = new System.Drawing.Size(36, 36);
            this.btnInventoryAddProductToShipment.TabIndex = 365;
            this.btnInventoryAddProductToShipment.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnInventoryAddProductToShipment, "Adds the currently selected item to a shipment from a supplier.");
            this.balloonTooltip.SetToolTipTitle(this.btnInventoryAddProductToShipment, "Add To Shipment");
            // 
            // btnInventoryEdit
            // 
            this.btnInventoryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInventoryEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnInventoryEdit.Enabled = false;
            this.btnInventoryEdit.ImageIndex = 1;
            this.btnInventoryEdit.Location = new System.Drawing.Point(484, 228);
            this.btnInventoryEdit.Name = "btnInventoryEdit";
            this.btnInventoryEdit.Size = new System.Drawing.Size(36, 36);
            this.btnInventoryEdit.TabIndex = 364;
            this.btnInventoryEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnInventoryEdit, "Deletes the currently selected competitor(s) from the product");
            this.balloonTooltip.SetToolTipTitle(this.btnInventoryEdit, "Delete Competitor");
            this.btnInventoryEdit.Click += new System.EventHandler(this.btnInventoryEdit_Click);
            // 
            // fgInventory
            // 
            this.fgInventory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgInventory.AllowEditing = false;
            this.fgInventory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgInventory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgInventory.AutoResize = false;
            this.fgInventory.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:16;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" + "pe:System.Guid;}\t2{Name:\"ProductID\";Caption:\"ProductID\";Visible:False;DataTy" + "pe:System.Guid;}\t3{Width:182;Name:\"WarehouseID\";Caption:\"Warehouse\";DataType:Sys" + "tem.Guid;}\t4{Width:99;Name:\"Quantity\";Caption:\"Quantity\";DataType:System.Int32;Te" + "xtAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"ModifiedByID\";Captio" + "n:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t6{Name:\"Modified\";Caption" + ":\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCen" + "ter;}\t7{Width:97;Name:\"MinQuantity\";Caption:\"Min Quantity\";DataType:System.Int3" + "2;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"MaxQuantity\";Capt" + "ion:\"Max Quantity\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:" + "CenterCenter;}" + "\t";
            this.fgInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fgInventory.DataSource = this.frmSuppliesDS.Inventory;
            this.fgInventory.ExtendLastCol = true;
            this.fgInventory.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgInventory.Location = new System.Drawing.Point(0, 0);
            this.fgInventory.Name = "fgInventory";
            this.fgInventory.Rows.Count = 1;
            this.fgInventory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgInventory.ScrollTips = true;
            this.fgInventory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgInventory.ShowCursor = true;
            this.fgInventory.ShowErrors = true;
            this.fgInventory.Size = new System.Drawing.Size(521, 226);
            this.fgInventory.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" + ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" + ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" + "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTota" + "l{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" + "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" + "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" + "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" + "ackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgInventory.TabIndex = 362;
            this.fgInventory.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgInventory_AfterSelChange);
            // 
            // btnInventoryNew
            // 
            this.btnInventoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInventoryNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnInventoryNew.Enabled = false;
            this.btnInventoryNew.ImageIndex = 1;
            this.btnInventoryNew.Location = new System.Drawing.Point(444, 228);
            this.btnInventoryNew.Name = "btnInventoryNew";
            this.btnInventoryNew.Size = new System.Drawing.Size(36, 36);
            this.btnInventoryNew.TabIndex = 364;
            this.btnInventoryNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnInventoryNew, "Deletes the currently selected competitor(s) from the product");
            this.balloonTooltip.SetToolTipTitle(this.btnInventoryNew, "Delete Competitor");
            this.btnInventoryNew.Click += new System.EventHandler(this.btnInventoryNew_Click);
            // 
            // pnlNotes
            // 
            this.pnlNotes.Controls.Add(this.hNotes);
            this.pnlNotes.Location = new System.Drawing.Point(2, 20);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new System.Drawing.Size(520, 264);
            this.pnlNotes.TabIndex = 4;
            this.pnlNotes.Text = "Notes";
            this.pnlNotes.ThemeAware = true;
            // 
            // hNotes
            // 
            this.dataBinding.SetControlProperty(this.hNotes, "HTML");
            this.dataBinding.SetDataField(this.hNotes, "Description");
            this.hNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hNotes.EditMode = true;
            this.hNotes.Location = new System.Drawing.Point(0, 0);
            this.hNotes.Name = "hNotes";
            this.hNotes.OpenLinksInNewWindow = true;
            this.hNotes.ShowToolbarInEditMode = true;
            this.hNotes.Size = new System.Drawing.Size(520, 264);
            this.hNotes.TabIndex = 0; 
            // 
            // daResults
            // 
            this.daResults.SelectCommand = this.sqlSelectCommand1;
            this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Products", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Model", "Model")})});
            this.sqlSelectCommand1.CommandText = "SELECT ID, Name, Model FROM Products WHERE (Product = 0) ORDER BY Name";
            this.sqlSelectCommand1.Connection = this.con;
            // 
            // pnlSpecifications
            // 
            this.pnlSpecifications.Controls.Add(this.pbSpecifications);
            this.pnlSpecifications.Location = new System.Drawing.Point(2, 20);
            this.pnlSpecifications.Name = "pnlSpecifications";
            this.pnlSpecifications.Size = new System.Drawing.Size(520, 264);
            this.pnlSpecifications.TabIndex = 5;
            this.pnlSpecifications.Text = "Specifications";
            this.pnlSpecifications.ThemeAware = true;
            // 
            // pbSpecifications
            // 
            this.pbSpecifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSpecifications.Location = new System.Drawing.Point(0, 0);
            this.pbSpecifications.Name = "pbSpecifications";
            this.pbSpecifications.PropertyCategoryNameField = "Category";
            this.pbSpecifications.PropertyDataTypeField = "Type";
            this.pbSpecifications.PropertyDescriptionField = "Description";
            this.pbSpecifications.PropertyDisplayField = "Name";
            this.pbSpecifications.PropertyEnumDisplayField = "ValueItem";
            this.pbSpecifications.PropertyEnumLinkField = "SpecificationID";
            this.pbSpecifications.PropertyEnumsTable = this.frmSuppliesDS.SpecificationDetails;
            this.pbSpecifications.PropertyIDField = "ID";
            this.pbSpecifications.PropertyListTable = this.frmSuppliesDS.Specifications;
            this.pbSpecifications.Size = new System.Drawing.Size(520, 264);
            this.pbSpecifications.TabIndex = 1;
            this.pbSpecifications.ValueField = "Value";
            this.pbSpecifications.ValueIDField = "ID";
            this.pbSpecifications.ValueReferenceField = "SpecDescID";
            this.pbSpecifications.ValuesTable = this.frmSuppliesDS.ProductSpecs;
            this.pbSpecifications.AddButtonClicked += new System.EventHandler(this.pbSpecifications_AddButtonClicked);
            this.pbSpecifications.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbSpecifications_PropertyValueChanged);
            // 
            // daSpecifications
            // 
            this.daSpecifications.DeleteCommand = this.sqlDeleteCommand2;
            this.daSpecifications.InsertCommand = this.sqlInsertCommand2;
            this.daSpecifications.SelectCommand = this.sqlSelectCommand2;
            this.daSpecifications.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ProductSpecs", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("SpecDescID", "SpecDescID"),
                        new System.Data.Common.DataColumnMapping("Value", "Value")})});
            this.daSpecifications.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = @"DELETE FROM ProductSpecs WHERE (ID = @Original_ID) AND (ProductID = @Original_ProductID) AND (SpecDescID = @Original_SpecDescID OR
                            @Original_SpecDescID IS NULL AND SpecDescID IS NULL) AND (Value = @Original_Value)";
            this.sqlDeleteCommand2.Connection = this.con;
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ProductID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SpecDescID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Value", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Value", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = @"INSERT INTO ProductSpecs (ID, ProductID, SpecDescID, Value, ModifiedByID)
                                                VALUES (@ID, @ProductID, @SpecDescID, @Value, @ModifiedByID);      
                              SELECT    ID, ProductID, SpecDescID, Value, ModifiedByID 
                              FROM         ProductSpecs
                              WHERE     (ID = @ID)";
            this.sqlInsertCommand2.Connection = this.con;
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT ID, ProductID, SpecDescID, Value, ModifiedByID FROM ProductSpecs WHERE (Pr" +
            "oductID = @ProductID)";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = @"UPDATE       ProductSpecs
                                                SET                  Modified = GETUTCDATE(), ID = @ID, ProductID = @ProductID, SpecDescID = @SpecDescID, Value = @Value, 
                                                                     ModifiedByID = @ModifiedByID
                                                WHERE         (ID = @Original_ID);
                                        SELECT        ID, ProductID, SpecDescID, Value, ModifiedByID 
                                        FROM             ProductSpecs
                                        WHERE         (ID = @ID)";
            this.sqlUpdateCommand2.Connection = this.con;
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // daValuations
            // 
            this.daValuations.SelectCommand = this.sqlSelectCommand8;
            this.daValuations.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ProductValuations", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                        new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                        new System.Data.Common.DataColumnMapping("Cost", "Cost"),
                        new System.Data.Common.DataColumnMapping("Total", "Total"),
                        new System.Data.Common.DataColumnMapping("Supplier", "Supplier")})});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = "SELECT ID, StartDate, EndDate, Cost, Total FROM ProductValuations WHERE (Product" +
            "ID = @ProductID) AND (CompanyDivisionID = @CompanyDivisionID) ORDER BY StartDate" +
            " DESC, EndDate DESC";
            this.sqlSelectCommand8.Connection = this.con;
            this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
            // 
            // daProductSuppliers
            // 
            this.daProductSuppliers.DeleteCommand = this.sqlDeleteCommand3;
            this.daProductSuppliers.InsertCommand = this.sqlInsertCommand3;
            this.daProductSuppliers.SelectCommand = this.sqlSelectCommand5;
            this.daProductSuppliers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ProductSuppliers", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                        new System.Data.Common.DataColumnMapping("Cost", "Cost"),
                        new System.Data.Common.DataColumnMapping("Model", "Model"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("DaysToReorder", "DaysToReorder"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified")})});
            this.daProductSuppliers.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "DELETE FROM ProductSuppliers WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand3.Connection = this.con;
            this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = @"INSERT INTO ProductSuppliers 
                             (ID, ProductID, MemberID, Cost, Model, ModifiedByID, DaysToReorder) VALUES (@ID, @ProductID, @MemberID, @Cost, @Model, @ModifiedByID, @DaysToReorder)";
            this.sqlInsertCommand3.Connection = this.con;
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 50, "Model"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DaysToReorder", System.Data.SqlDbType.Int, 4, "DaysToReorder"));
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "SELECT ID, ProductID, MemberID, Cost, Model, ModifiedByID, DaysToReorder, Modifie" +
            "d FROM ProductSuppliers WHERE (ProductID = @ProductID) ORDER BY Cost";
            this.sqlSelectCommand5.Connection = this.con;
            this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = @"UPDATE ProductSuppliers SET ID = @ID, ProductID = @ProductID, 
                                                MemberID = @MemberID, Cost = @Cost, Model = @Model, 
                                                ModifiedByID = @ModifiedByID, DaysToReorder = @DaysToReorder, Modified = GETUTCDATE() 
                                                WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand3.Connection = this.con;
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 50, "Model"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DaysToReorder", System.Data.SqlDbType.Int, 4, "DaysToReorder"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daSpecificationListEnums
            // 
            this.daSpecificationListEnums.SelectCommand = this.sqlSelectCommand7;
            this.daSpecificationListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SpecificationDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("SpecificationID", "SpecificationID"),
                        new System.Data.Common.DataColumnMapping("ValueItem", "ValueItem")})});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "SELECT ID, SpecificationID, ValueItem FROM SpecificationDetails";
            this.sqlSelectCommand7.Connection = this.con;
            // 
            // daProductInventory
            // 
            this.daProductInventory.SelectCommand = this.sqlSelectCommand4;
            this.daProductInventory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Inventory", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("WarehouseID", "WarehouseID"),
                        new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("MinQuantity", "MinQuantity"),
                        new System.Data.Common.DataColumnMapping("MaxQuantity", "MaxQuantity")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = @"SELECT        Inventory.ID, Inventory.ProductID, Inventory.WarehouseID, Inventory.Quantity, Inventory.ModifiedByID, 
                         Inventory.Modified, Inventory.MinQuantity, Inventory.MaxQuantity
FROM            Inventory INNER JOIN
                         Warehouses ON Inventory.WarehouseID = Warehouses.ID
WHERE        (Inventory.ProductID = @ProductID)
ORDER BY Warehouses.Name";
            this.sqlSelectCommand4.Connection = this.con;
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            // 
            // daSpecificationList
            // 
            this.daSpecificationList.SelectCommand = this.sqlSelectCommand3;
            this.daSpecificationList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Specifications", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("Type", "Type"),
                        new System.Data.Common.DataColumnMapping("Category", "Category")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT Specifications.ID, Specifications.Name, Specifications.Description, Specif" +
            "ications.Type, Categories.Name AS Category FROM Specifications LEFT OUTER JOIN " +
            "Categories ON Specifications.CategoryID = Categories.ID ORDER BY Specifications." +
            "Rank, Specifications.Name";
            this.sqlSelectCommand3.Connection = this.con; 
            // 
            // frmSupplies
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(783, 406);
            this.Controls.Add(this.txtStockVolume);
            this.Controls.Add(this.txtStockWeight);
            this.Controls.Add(this.cboSubCategory);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.btnCategoryNew);
            this.Controls.Add(this.btnSubCategoryNew);
            this.Controls.Add(this.txtModelNo);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtFind);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSupplies";
            this.Text = "Supplies";
            this.Load += new System.EventHandler(this.frmSupplies_Load);
            this.Controls.SetChildIndex(this.txtFind, 0);
            this.Controls.SetChildIndex(this.fgList, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtModelNo, 0);
            this.Controls.SetChildIndex(this.btnSubCategoryNew, 0);
            this.Controls.SetChildIndex(this.btnCategoryNew, 0);
            this.Controls.SetChildIndex(this.cboCategory, 0);
            this.Controls.SetChildIndex(this.cboSubCategory, 0);
            this.Controls.SetChildIndex(this.txtStockWeight, 0);
            this.Controls.SetChildIndex(this.txtStockVolume, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            this.tabs.ResumeLayout(false);
            this.pnlSuppliers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgSuppliers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmSuppliesDS)).EndInit();
            this.pnlValuation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgValuation)).EndInit();
            this.pnlInventory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgInventory)).EndInit();
            this.pnlNotes.ResumeLayout(false);
            this.pnlSpecifications.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!ValidateRecord(tabs.SelectedTab)) return;

            if (AddItem(new[] { new Caltanex.FieldValuePair("Name", "New"), new Caltanex.FieldValuePair("Product", false), new Caltanex.FieldValuePair("CompanyID", User.CompanyID), new Caltanex.FieldValuePair("Active", true)}, "Name"))
                txtName.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteItem("ProductAllowDelete");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!ValidateRecord(tabs.SelectedTab)) return;

            Searching = true;
            daResults.SelectCommand.Parameters.Clear();
            daResults.SelectCommand.Parameters.AddWithValue("@Find", txtFind.Text + "%");
            daResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.SELECT, daResults.SelectCommand.CommandText) + " WHERE ((Name LIKE @Find) OR (Model LIKE @Find)) AND CompanyID = '" + User.CompanyID + "' AND Product = 0 ORDER BY Name";
            frmSuppliesDS.Products.Clear();
            daResults.Fill(frmSuppliesDS.Products);
            Searching = false;
            SetSecurity(false);
            if (fgList.Row < 0 && fgList.Rows.Count > 1)
                fgList.Row = 1;
            GetData();
            UpdateCaption();
        }

        private void pbSpecifications_AddButtonClicked(object sender, EventArgs e)
        {
            using (frmOptions frmOptions = new frmOptions("Products\\Specifications\\Categories"))
            {
                frmOptions.ShowDialog(MdiParent);
                frmSuppliesDS.Specifications.Clear();
                frmSuppliesDS.SpecificationDetails.Clear();
                daSpecificationList.Fill(frmSuppliesDS.Specifications);
                daSpecificationListEnums.Fill(frmSuppliesDS.SpecificationDetails);
                pbSpecifications.FillProperties();
            }
        }

        private void pbSpecifications_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.Value != e.OldValue)
                Changed = true;
        }

        private void btnSupplierNew_Click(object sender, EventArgs e)
        {
            Common.AddDataTableRow(ref fgSuppliers, frmSuppliesDS.ProductSuppliers, "ProductID", ID, "MemberID");
        }

        private void btnSupplierDelete_Click(object sender, EventArgs e)
        {
            if (Common.ReturnSecurityPermission("ProductAllowAddRemoveSuppliers"))
            {
                if ((User.ConfirmDeletions == true && MessageBox.Show(this, "Are you sure you wish to delete these supplier(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
                {
                    Changed = Common.DeleteRows(ref fgSuppliers);
                }
            }
        }

        private void btnAddToShipment_Click(object sender, EventArgs e)
        {
            if (((RowColCollection)fgSuppliers.Rows.Selected).Count == 0) return;
            if (!ValidateRecord(tabs.SelectedTab)) return;
            frmWizardAddProductToShipment frmNewShipment = new frmWizardAddProductToShipment(ID, (Guid)fgSuppliers.Rows.Selected[0]["MemberID"], Caltanex.ConvertEx.ToDecimal(fgSuppliers.Rows.Selected[0]["Cost"]));
            frmNewShipment.ShowDialog(this);
        }

        private void btnValuationNew_Click(object sender, EventArgs e)
        {
            frmAddProductValuation frmAddProductValuation = new frmAddProductValuation(ID, true);
            frmAddProductValuation.MdiParent = MdiParent;
            frmAddProductValuation.Show(); 
        }

        private void btnValuationEdit_Click(object sender, EventArgs e)
        {
            frmAddProductValuation frmAddProductValuation = new frmAddProductValuation(Common.FGID(ref fgValuation));
            frmAddProductValuation.MdiParent = MdiParent;
            frmAddProductValuation.Show(); 
        }

        private void btnValuationDelete_Click(object sender, EventArgs e)
        {
            if (Common.ReturnSecurityPermission("ProductAllowAddRemoveValuations"))
            {
                if ((User.ConfirmDeletions == true && MessageBox.Show(this, "Are you sure you wish to delete these valuation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
                {
                    Common.DeleteRows(ref fgValuation, "ProductValuations");
                    tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
                }
            }
        }

        private void fgSuppliers_AfterSelChange(object sender, RangeEventArgs e)
        {
            btnSupplierDelete.Enabled = ((RowColCollection)fgSuppliers.Rows.Selected).Count > 0 && Common.ReturnSecurityPermission("ProductAllowAddRemoveSuppliers");
            btnAddToShipment.Enabled = ((RowColCollection)fgSuppliers.Rows.Selected).Count > 0 && Caltanex.Validation.Null(fgSuppliers.Rows.Selected[0]["MemberID"]) == false && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }

        private void fgSuppliers_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == fgSuppliers.Cols["MemberID"].Index)
                ((Caltanex.SQL.DataTableDictionary)fgSuppliers.Cols["MemberID"].DataMap).Add(fgSuppliers[e.Row, e.Col], ((fgSearchCombo)fgSuppliers.Cols["MemberID"].Editor).Text);

            Changed = true;
            btnAddToShipment.Enabled = Caltanex.Validation.Null(fgSuppliers[e.Row, "MemberID"]) == false && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }

        private void fgValuation_AfterSelChange(object sender, RangeEventArgs e)
        {
            btnValuationEdit.Enabled = ((RowColCollection)fgValuation.Rows.Selected).Count > 0 && Common.ReturnSecurityPermission("ProductAllowAddRemoveValuations");
            btnValuationDelete.Enabled = ((RowColCollection)fgValuation.Rows.Selected).Count > 0 && Common.ReturnSecurityPermission("ProductAllowAddRemoveValuations");
        }

        private void fgInventory_AfterSelChange(object sender, RangeEventArgs e)
        {
            btnInventoryEdit.Enabled = ((RowColCollection)fgInventory.Rows.Selected).Count > 0 && Common.ReturnSecurityPermission("ProductAllowChangeInventory");
            btnInventoryAddProductToShipment.Enabled = ((RowColCollection)fgInventory.Rows.Selected).Count > 0 && Caltanex.Validation.Null(fgInventory.Rows.Selected[0]["WarehouseID"]) == false && Common.ReturnSecurityPermission("ProductAllowAddOrder");
        }

        private void btnCategoryNew_Click(object sender, EventArgs e)
        {
            frmOptions frmOptions = null;
            frmOptions = new frmOptions("Products\\Categories");
            frmOptions.ShowDialog(this);
            Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 12 AND ParentCategoryID IS NULL");
            
            if (cboCategory.IsNull == false)
                Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + cboCategory.Value.ToString() + "'");
        }

        private void btnSubCategoryNew_Click(object sender, EventArgs e)
        {
            if (cboCategory.IsNull) return;
            frmOptions frmOptions = null;
            frmOptions = new frmOptions("Products\\Categories\\" + cboCategory.SelectedItem.Value);
            frmOptions.ShowDialog(this);
            Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + cboCategory.Value.ToString() + "'");
        }

        private void cboCategory_ValueChanged(object sender, System.EventArgs e)
        {
            if (cboCategory.Value != DBNull.Value)
            {
                Common.FillDropDownList(ref cboSubCategory, "Categories", "ID", "Name", "ParentCategoryID = '" + cboCategory.Value.ToString() + "'");
                cboSubCategory.Enabled = true;
                btnSubCategoryNew.Enabled = true;
            }
            else
            {
                cboSubCategory.Items.Clear();
                cboSubCategory.Value = DBNull.Value;
                cboSubCategory.Enabled = false;
                btnSubCategoryNew.Enabled = false;
            }
        }

        private void frmSupplies_Load(object sender, EventArgs e)
        {
            Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 12 AND ParentCategoryID IS NULL");
            fgSearchCombo memberSearch = new fgSearchCombo();
            memberSearch.DropDownControl = new frmSearchMembers("MemberType = 1");
            fgSuppliers.Cols["MemberID"].Editor = memberSearch;
            fgSuppliers.Cols["MemberID"].DataMap = new Caltanex.SQL.DataTableDictionary();
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnSearch_Click(btnSearch, EventArgs.Empty);
            }
        }

        private void btnInventoryEdit_Click(object sender, System.EventArgs e)
        {
            frmWizardInventoryUpdate dlg = new frmWizardInventoryUpdate(ID, (Guid)fgInventory.Rows.Selected[0]["WarehouseID"]);
            dlg.MdiParent = MdiParent;
            dlg.Show();
        }

        private void btnInventoryNew_Click(object sender, System.EventArgs e)
        {
            frmWizardInventoryUpdate dlg = new frmWizardInventoryUpdate(ID, Guid.Empty);
            dlg.MdiParent = MdiParent;
            dlg.Show();
        }
    }
}
