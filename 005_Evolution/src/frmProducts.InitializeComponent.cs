/*
 * Builds the products form: creates its controls and tab pages, binds grids and fields to
 * dsProducts tables, and sets up SQL adapters whose commands run on con, mostly filtered by
 * @ProductID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Microsoft.Win32;

using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using DevExpress.XtraReports.UI;


namespace Evolution {
	/// <summary>
	/// Register new inventory
	/// </summary>
	
	public partial class frmProducts : Windows.frmDefaultForm	{
		/// <summary>
		/// Panels are suspended and grids held in BeginInit until the end, so a new panel or grid
		/// added here needs a matching SuspendLayout/ResumeLayout or BeginInit/EndInit pair.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProducts));
			this.chkActive = new Caltanex.CheckBoxXP();
			this.dsProducts = new Evolution.dsProducts();
			this.btnSearch = new Caltanex.HiButton();
			this.btnPriceListDelete = new Caltanex.HiButton();
			this.btnPriceListEdit = new Caltanex.HiButton();
			this.label5 = new System.Windows.Forms.Label();
			this.btnPriceListNew = new Caltanex.HiButton();
			this.label8 = new System.Windows.Forms.Label();
			this.btnSupplierNew = new Caltanex.HiButton();
			this.btnSupplierDelete = new Caltanex.HiButton();
			this.btnRelatedProductNew = new Caltanex.HiButton();
			this.btnRelatedProductDelete = new Caltanex.HiButton();
			this.btnCompetitorNew = new Caltanex.HiButton();
			this.btnCompetitorDelete = new Caltanex.HiButton();
			this.btnImageGalleryEdit = new Caltanex.HiButton();
			this.btnImageGalleryNew = new Caltanex.HiButton();
			this.btnImageGalleryDelete = new Caltanex.HiButton();
			this.igPhotos = new Caltanex.ImageGallery();
			this.daProductResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daProductSpecifications = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.daProductInventory = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.daProductSuppliers = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
			this.btnCategoryNew = new Caltanex.HiButton();
			this.daRelatedProducts = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
			this.daProductCompetitors = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand12 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
			this.btnOpenPhoto = new Caltanex.HiButton();
			this.btnPhotoDelete = new Caltanex.HiButton();
			this.btnPhotoNew = new Caltanex.HiButton();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.daProductPhotos = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand13 = new System.Data.SqlClient.SqlCommand();
			this.txtFind = new Caltanex.TextBoxEx();
			this.btnPackagingNew = new Caltanex.HiButton();
			this.btnPackagingDelete = new Caltanex.HiButton();
			this.daProductPackaging = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand15 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
			this.pnlGeneral = new Caltanex.Panel();
			this.chkNoInventoryRequired = new Caltanex.CheckBoxXP();
			this.dtDiscontinuation = new Caltanex.DateCombo();
			this.dtAvailable = new Caltanex.DateCombo();
			this.txtStockVolume = new Caltanex.TextBoxEx();
			this.txtStockWeight = new Caltanex.TextBoxEx();
			this.cboDefaultPriceList = new Caltanex.ComboBoxEx();
			this.txtListPrice = new Caltanex.NumberEditor();
			this.txtCost = new Caltanex.NumberEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.chkRequiresSerialNumber = new Caltanex.CheckBoxXP();
			this.pnlDescription = new Caltanex.Panel();
			this.txtShortDescription = new Evolution.User_Controls.HTMLSourceEditor();
			this.html = new Evolution.User_Controls.HTMLSourceEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSpecifications = new Caltanex.Panel();
			this.pbSpecifications = new Caltanex.PropertyBrowser();
			this.pnlSuppliers = new Caltanex.Panel();
			this.fgSuppliers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnAddToShipment = new Caltanex.HiButton();
			this.pnlPriceLists = new Caltanex.Panel();
			this.fgPriceLists = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlSimilarProducts = new Caltanex.Panel();
			this.fgRelatedProducts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlPackaging = new Caltanex.Panel();
			this.fgPackaging = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlInventory = new Caltanex.Panel();
			this.btnInventoryAddProductToShipment = new Caltanex.HiButton();
			this.btnInventoryEdit = new Caltanex.HiButton();
			this.fgInventory = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnInventoryNew = new Caltanex.HiButton();
			this.pnlCompetitors = new Caltanex.Panel();
			this.fgCompetitors = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlImageGallery = new Caltanex.Panel();
			this.btnImageGalleryEditCaption = new Caltanex.HiButton();
			this.pnlDocuments = new Caltanex.Panel();
			this.Documents = new Evolution.Documents();
			this.pnlDivisionInfo = new Caltanex.Panel();
			this.fgDivisionInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDivisionInfoEdit = new Caltanex.HiButton();
			this.btnDivisionInfoNew = new Caltanex.HiButton();
			this.btnDivisionInfoDelete = new Caltanex.HiButton();
			this.daDivisionInfo = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand16 = new System.Data.SqlClient.SqlCommand();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtModelNo = new Caltanex.TextBoxEx();
			this.daSpecificationList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daSpecificationListEnums = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.cboSubCategory = new Caltanex.ComboBoxEx();
			this.btnSpellCheck = new Caltanex.HiButton();
			this.pnlWebSiteSetup = new Caltanex.Panel();
			this.txtWebpageKeywords = new Caltanex.TextBoxEx();
			this.txtWebpageDescription = new Caltanex.TextBoxEx();
			this.txtWebpageTitle = new Caltanex.TextBoxEx();
			this.chkAllowWebSale = new Caltanex.CheckBoxXP();
			this.chkShowDocuments = new Caltanex.CheckBoxXP();
			this.chkShowSpecifications = new Caltanex.CheckBoxXP();
			this.chkShowAccessories = new Caltanex.CheckBoxXP();
			this.chkShowImageGallery = new Caltanex.CheckBoxXP();
			this.cboProductPageLayout = new Caltanex.ComboBoxEx();
			this.chkShowOnWebsite = new Caltanex.CheckBoxXP();
			this.pnlAccounting = new Caltanex.Panel();
			this.btnAccountingEdit = new Caltanex.HiButton();
			this.btnAccountingNew = new Caltanex.HiButton();
			this.btnAccountingDelete = new Caltanex.HiButton();
			this.fgAccounting = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label6 = new System.Windows.Forms.Label();
			this.daAccounts = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
			this.btnSubCategoryNew = new Caltanex.HiButton();
			this.pnlValuation = new Caltanex.Panel();
			this.btnValuationEdit = new Caltanex.HiButton();
			this.btnValuationNew = new Caltanex.HiButton();
			this.btnValuationDelete = new Caltanex.HiButton();
			this.fgValuation = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.daValuations = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
			this.wWebSite = new Caltanex.Wizard();
			this.wGeneral = new Caltanex.Panel();
			this.sideBar1 = new DevComponents.DotNetBar.SideBar();
			this.sideBarPanelItem1 = new DevComponents.DotNetBar.SideBarPanelItem();
			this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsProducts)).BeginInit();
			this.pnlGeneral.SuspendLayout();
			this.pnlDescription.SuspendLayout();
			this.pnlSpecifications.SuspendLayout();
			this.pnlSuppliers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSuppliers)).BeginInit();
			this.pnlPriceLists.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgPriceLists)).BeginInit();
			this.pnlSimilarProducts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgRelatedProducts)).BeginInit();
			this.pnlPackaging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgPackaging)).BeginInit();
			this.pnlInventory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgInventory)).BeginInit();
			this.pnlCompetitors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgCompetitors)).BeginInit();
			this.pnlImageGallery.SuspendLayout();
			this.pnlDocuments.SuspendLayout();
			this.pnlDivisionInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDivisionInfo)).BeginInit();
			this.pnlWebSiteSetup.SuspendLayout();
			this.pnlAccounting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgAccounting)).BeginInit();
			this.pnlValuation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgValuation)).BeginInit();
			this.wWebSite.SuspendLayout();
			this.wGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
			this.fgList.ColumnInfo = "3,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Syste" +
				"m.Guid;}\t1{Width:58;Name:\"Model\";Caption:\"Model\";DataType:System.String;TextAlig" +
				"n:LeftCenter;}\t2{Width:50;Name:\"Name\";Caption:\"Name\";AllowResizing:False;DataTyp" +
				"e:System.String;TextAlign:LeftCenter;}\t";
			this.fgList.DataSource = this.dsProducts.ProductResults;
			this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgList.Location = new System.Drawing.Point(1, 30);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Rows.DefaultSize = 17;
			this.fgList.Size = new System.Drawing.Size(283, 397);
			this.fgList.TabIndex = 2;
			this.fgList.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.fgList_AfterDataRefresh);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(41, 429);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 4;
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(1, 429);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 3;
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(79, 429);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 5;
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
				"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlDescription);
			this.tabs.Controls.Add(this.pnlWebSiteSetup);
			this.tabs.Controls.Add(this.pnlSpecifications);
			this.tabs.Controls.Add(this.pnlSuppliers);
			this.tabs.Controls.Add(this.pnlPriceLists);
			this.tabs.Controls.Add(this.pnlSimilarProducts);
			this.tabs.Controls.Add(this.pnlPackaging);
			this.tabs.Controls.Add(this.pnlInventory);
			this.tabs.Controls.Add(this.pnlCompetitors);
			this.tabs.Controls.Add(this.pnlImageGallery);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.Controls.Add(this.pnlDivisionInfo);
			this.tabs.Controls.Add(this.pnlAccounting);
			this.tabs.Controls.Add(this.pnlValuation);
			this.tabs.Location = new System.Drawing.Point(290, 162);
			this.tabs.Multiline = true;
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 2;
			this.tabs.SelectedTab = this.pnlWebSiteSetup;
			this.tabs.Size = new System.Drawing.Size(560, 302);
			this.tabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabs.TabIndex = 14;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																 this.pnlGeneral,
																 this.pnlDescription,
																 this.pnlWebSiteSetup,
																 this.pnlSpecifications,
																 this.pnlSuppliers,
																 this.pnlPriceLists,
																 this.pnlSimilarProducts,
																 this.pnlPackaging,
																 this.pnlInventory,
																 this.pnlCompetitors,
																 this.pnlImageGallery,
																 this.pnlDocuments,
																 this.pnlDivisionInfo,
																 this.pnlAccounting,
																 this.pnlValuation});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Products";
			this.dataBinding.TimeStampField = "Modified";
			this.dataBinding.SetControlProperty(this.chkActive, "Checked");
			this.dataBinding.SetDataField(this.chkActive, "Active");
			// 
			// chkActive
			// 
			this.chkActive.Location = new System.Drawing.Point(370, 104);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(60, 24);
			this.chkActive.TabIndex = 11;
			this.chkActive.Text = "Active";
			this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
			this.chkActive.Click += new System.EventHandler(this.chkActive_Click);
			// 
			// dsProducts
			// 
			this.dsProducts.DataSetName = "dsProducts";
			this.dsProducts.EnforceConstraints = false;
			this.dsProducts.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(260, 4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(24, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Tag = "Search16";
			this.balloonTooltip.SetToolTipText(this.btnSearch, "Searches the available Items for the text that you entered in the quick search bo" +
				"x.");
			this.balloonTooltip.SetToolTipTitle(this.btnSearch, "Quick Search");
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnPriceListDelete
			// 
			this.btnPriceListDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPriceListDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPriceListDelete.Enabled = false;
			this.btnPriceListDelete.ImageIndex = 1;
			this.btnPriceListDelete.Location = new System.Drawing.Point(518, 230);
			this.btnPriceListDelete.Name = "btnPriceListDelete";
			this.btnPriceListDelete.Size = new System.Drawing.Size(36, 36);
			this.btnPriceListDelete.TabIndex = 351;
			this.btnPriceListDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnPriceListDelete, "Deletes the currently selected price list(s) from the product");
			this.balloonTooltip.SetToolTipTitle(this.btnPriceListDelete, "Delete Price List");
			this.btnPriceListDelete.Click += new System.EventHandler(this.btnPriceListDelete_Click);
			// 
			// btnPriceListEdit
			// 
			this.btnPriceListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPriceListEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPriceListEdit.Enabled = false;
			this.btnPriceListEdit.ImageIndex = 2;
			this.btnPriceListEdit.Location = new System.Drawing.Point(60, 230);
			this.btnPriceListEdit.Name = "btnPriceListEdit";
			this.btnPriceListEdit.Size = new System.Drawing.Size(36, 36);
			this.btnPriceListEdit.TabIndex = 228;
			this.btnPriceListEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnPriceListEdit, "Edits the currently selected price list using the Options window.");
			this.balloonTooltip.SetToolTipTitle(this.btnPriceListEdit, "Edit Price List");
			this.btnPriceListEdit.Click += new System.EventHandler(this.btnPriceListEdit_Click);
			// 
			// label5
			// 
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(370, 3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(153, 20);
			this.label5.TabIndex = 364;
			this.label5.Text = "Shipping Information";
			// 
			// btnPriceListNew
			// 
			this.btnPriceListNew.Location = new System.Drawing.Point(256, 78);
			this.btnPriceListNew.Name = "btnPriceListNew";
			this.btnPriceListNew.Size = new System.Drawing.Size(24, 24);
			this.btnPriceListNew.TabIndex = 3;
			this.btnPriceListNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnPriceListNew, "Adds a new price list to the system");
			this.balloonTooltip.SetToolTipTitle(this.btnPriceListNew, "Create new Price List");
			this.btnPriceListNew.Click += new System.EventHandler(this.btnPriceListNew_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(4, 3);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(105, 20);
			this.label8.TabIndex = 294;
			this.label8.Text = "Pricing Details";
			// 
			// btnSupplierNew
			// 
			this.btnSupplierNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSupplierNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnSupplierNew.ImageIndex = 0;
			this.btnSupplierNew.Location = new System.Drawing.Point(480, 231);
			this.btnSupplierNew.Name = "btnSupplierNew";
			this.btnSupplierNew.Size = new System.Drawing.Size(36, 36);
			this.btnSupplierNew.TabIndex = 348;
			this.btnSupplierNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnSupplierNew, "Adds a Supplier to the current Product");
			this.balloonTooltip.SetToolTipTitle(this.btnSupplierNew, "Add Supplier");
			this.btnSupplierNew.Click += new System.EventHandler(this.btnSupplierNew_Click);
			// 
			// btnSupplierDelete
			// 
			this.btnSupplierDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSupplierDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnSupplierDelete.Enabled = false;
			this.btnSupplierDelete.ImageIndex = 1;
			this.btnSupplierDelete.Location = new System.Drawing.Point(520, 231);
			this.btnSupplierDelete.Name = "btnSupplierDelete";
			this.btnSupplierDelete.Size = new System.Drawing.Size(36, 36);
			this.btnSupplierDelete.TabIndex = 349;
			this.btnSupplierDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnSupplierDelete, "Deletes the current selected Supplier(s) from the product");
			this.balloonTooltip.SetToolTipTitle(this.btnSupplierDelete, "Delete Supplier");
			this.btnSupplierDelete.Click += new System.EventHandler(this.btnSupplierDelete_Click);
			// 
			// btnRelatedProductNew
			// 
			this.btnRelatedProductNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRelatedProductNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnRelatedProductNew.ImageIndex = 0;
			this.btnRelatedProductNew.Location = new System.Drawing.Point(480, 231);
			this.btnRelatedProductNew.Name = "btnRelatedProductNew";
			this.btnRelatedProductNew.Size = new System.Drawing.Size(36, 36);
			this.btnRelatedProductNew.TabIndex = 352;
			this.btnRelatedProductNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnRelatedProductNew, "Adds an Accessory to the current product. The accessory must be entered as a prod" +
				"uct first.");
			this.balloonTooltip.SetToolTipTitle(this.btnRelatedProductNew, "Add Accessory");
			this.btnRelatedProductNew.Click += new System.EventHandler(this.btnRelatedProductNew_Click);
			// 
			// btnRelatedProductDelete
			// 
			this.btnRelatedProductDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRelatedProductDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnRelatedProductDelete.Enabled = false;
			this.btnRelatedProductDelete.ImageIndex = 1;
			this.btnRelatedProductDelete.Location = new System.Drawing.Point(518, 231);
			this.btnRelatedProductDelete.Name = "btnRelatedProductDelete";
			this.btnRelatedProductDelete.Size = new System.Drawing.Size(36, 36);
			this.btnRelatedProductDelete.TabIndex = 353;
			this.btnRelatedProductDelete.Tag = "Delete32";
			this.btnRelatedProductDelete.Click += new System.EventHandler(this.btnRelatedProductDelete_Click);
			// 
			// btnCompetitorNew
			// 
			this.btnCompetitorNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCompetitorNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnCompetitorNew.ImageIndex = 0;
			this.btnCompetitorNew.Location = new System.Drawing.Point(478, 230);
			this.btnCompetitorNew.Name = "btnCompetitorNew";
			this.btnCompetitorNew.Size = new System.Drawing.Size(36, 36);
			this.btnCompetitorNew.TabIndex = 352;
			this.btnCompetitorNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnCompetitorNew, "Adds a competitor to the current product so that you can track your competition");
			this.balloonTooltip.SetToolTipTitle(this.btnCompetitorNew, "Add Competitor");
			this.btnCompetitorNew.Click += new System.EventHandler(this.btnCompetitorNew_Click);
			// 
			// btnCompetitorDelete
			// 
			this.btnCompetitorDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCompetitorDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnCompetitorDelete.Enabled = false;
			this.btnCompetitorDelete.ImageIndex = 1;
			this.btnCompetitorDelete.Location = new System.Drawing.Point(518, 230);
			this.btnCompetitorDelete.Name = "btnCompetitorDelete";
			this.btnCompetitorDelete.Size = new System.Drawing.Size(36, 36);
			this.btnCompetitorDelete.TabIndex = 353;
			this.btnCompetitorDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnCompetitorDelete, "Deletes the currently selected competitor(s) from the product");
			this.balloonTooltip.SetToolTipTitle(this.btnCompetitorDelete, "Delete Competitor");
			this.btnCompetitorDelete.Click += new System.EventHandler(this.btnCompetitorDelete_Click);
			// 
			// btnImageGalleryEdit
			// 
			this.btnImageGalleryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageGalleryEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnImageGalleryEdit.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnImageGalleryEdit.DisabledIcon")));
			this.btnImageGalleryEdit.Enabled = false;
			this.btnImageGalleryEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("btnImageGalleryEdit.Icon")));
			this.btnImageGalleryEdit.ImageIndex = 2;
			this.btnImageGalleryEdit.Location = new System.Drawing.Point(480, 230);
			this.btnImageGalleryEdit.Name = "btnImageGalleryEdit";
			this.btnImageGalleryEdit.Size = new System.Drawing.Size(36, 36);
			this.btnImageGalleryEdit.TabIndex = 356;
			this.btnImageGalleryEdit.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnImageGalleryEdit, "Allows you to view the image using the system\'s default image editor.");
			this.balloonTooltip.SetToolTipTitle(this.btnImageGalleryEdit, "View Image");
			this.btnImageGalleryEdit.Click += new System.EventHandler(this.btnImageGalleryEdit_Click);
			// 
			// btnImageGalleryNew
			// 
			this.btnImageGalleryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageGalleryNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnImageGalleryNew.ImageIndex = 0;
			this.btnImageGalleryNew.Location = new System.Drawing.Point(442, 230);
			this.btnImageGalleryNew.Name = "btnImageGalleryNew";
			this.btnImageGalleryNew.Size = new System.Drawing.Size(36, 36);
			this.btnImageGalleryNew.TabIndex = 354;
			this.btnImageGalleryNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnImageGalleryNew, "Allows you to add an image to the product\'s gallery");
			this.balloonTooltip.SetToolTipTitle(this.btnImageGalleryNew, "Add Image to Gallery");
			this.btnImageGalleryNew.Click += new System.EventHandler(this.btnImageGalleryNew_Click);
			// 
			// btnImageGalleryDelete
			// 
			this.btnImageGalleryDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageGalleryDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnImageGalleryDelete.Enabled = false;
			this.btnImageGalleryDelete.ImageIndex = 1;
			this.btnImageGalleryDelete.Location = new System.Drawing.Point(518, 230);
			this.btnImageGalleryDelete.Name = "btnImageGalleryDelete";
			this.btnImageGalleryDelete.Size = new System.Drawing.Size(36, 36);
			this.btnImageGalleryDelete.TabIndex = 355;
			this.btnImageGalleryDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnImageGalleryDelete, "Deletes the currently selected image(s) from the gallery");
			this.balloonTooltip.SetToolTipTitle(this.btnImageGalleryDelete, "Delete Image");
			this.btnImageGalleryDelete.Click += new System.EventHandler(this.btnImageGalleryDelete_Click);
			// 
			// igPhotos
			// 
			this.igPhotos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.igPhotos.AutoScroll = true;
			this.igPhotos.CaptionColumn = "Caption";
			this.igPhotos.DataSource = this.dsProducts.ProductPhotos;
			this.igPhotos.Font = new System.Drawing.Font("Tahoma", 8F);
			this.igPhotos.IDColumn = "ID";
			this.igPhotos.Location = new System.Drawing.Point(0, 0);
			this.igPhotos.Name = "igPhotos";
			this.igPhotos.Size = new System.Drawing.Size(556, 226);
			this.igPhotos.TabIndex = 0;
			this.igPhotos.ThumbColumn = "Thumbnail";
			this.igPhotos.ThumbnailSize = Caltanex.ThumbnailSizes.Photo;
			this.igPhotos.ImageDoubleClick += new Caltanex.OnImageDoubleClick(this.igPhotos_ImageDoubleClick);
			this.igPhotos.ImageSelected += new Caltanex.OnImageSelected(this.igPhotos_ImageSelected);
			// 
			// daProductResults
			// 
			this.daProductResults.SelectCommand = this.sqlSelectCommand1;
			this.daProductResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "Products", new System.Data.Common.DataColumnMapping[] {
																																																				   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				   new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name, Model FROM Products ORDER BY Model, Name";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// daProductSpecifications
			// 
			this.daProductSpecifications.DeleteCommand = this.sqlDeleteCommand2;
			this.daProductSpecifications.InsertCommand = this.sqlInsertCommand2;
			this.daProductSpecifications.SelectCommand = this.sqlSelectCommand2;
			this.daProductSpecifications.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											  new System.Data.Common.DataTableMapping("Table", "ProductSpecs", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							   new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																							   new System.Data.Common.DataColumnMapping("SpecDescID", "SpecDescID"),
																																																							   new System.Data.Common.DataColumnMapping("Value", "Value")})});
			this.daProductSpecifications.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = @"DELETE FROM ProductSpecs WHERE (ID = @Original_ID) AND (ProductID = @Original_ProductID) AND (SpecDescID = @Original_SpecDescID OR @Original_SpecDescID IS NULL AND SpecDescID IS NULL) AND (Value = @Original_Value)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProductID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SpecDescID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Value", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Value", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = "INSERT INTO ProductSpecs (ID, ProductID, SpecDescID, Value, ModifiedByID) VALUES " +
				"(@ID, @ProductID, @SpecDescID, @Value, @ModifiedByID); SELECT ID, ProductID, Spe" +
				"cDescID, Value, ModifiedByID FROM ProductSpecs WHERE (ID = @ID)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT ID, ProductID, SpecDescID, Value, ModifiedByID FROM ProductSpecs WHERE (P" +
				"roductID = @ProductID)";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = @"UPDATE ProductSpecs SET Modified = GETUTCDATE(), ID = @ID, ProductID = @ProductID, SpecDescID = @SpecDescID, Value = @Value, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID); SELECT ID, ProductID, SpecDescID, Value, ModifiedByID FROM ProductSpecs WHERE (ID = @ID)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SpecDescID", System.Data.SqlDbType.UniqueIdentifier, 16, "SpecDescID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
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
			this.sqlSelectCommand4.CommandText = "SELECT Inventory.ID, Inventory.ProductID, Inventory.WarehouseID, Inventory.Quantity, Inventory.ModifiedByID, Inventory.Modified, Inventory.MinQuantity, Inventory.MaxQuantity, ISNULL ((SELECT SUM(Units) FROM InventoryAllocated WHERE InventoryAllocated.InventoryID = Inventory.ID), 0) AS Allocated, ISNULL(Inventory.Quantity, 0) - ISNULL ((SELECT SUM(Units) FROM InventoryAllocated WHERE InventoryAllocated.InventoryID = Inventory.ID), 0) AS AdjustedQuantity FROM Inventory INNER JOIN Warehouses ON Inventory.WarehouseID = Warehouses.ID WHERE (Inventory.ProductID = @ProductID) ORDER BY Warehouses.Name";
			this.sqlSelectCommand4.Connection = this.con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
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
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand3
			// 
			this.sqlInsertCommand3.CommandText = @"INSERT INTO ProductSuppliers (ID, ProductID, MemberID, Cost, Model, ModifiedByID, DaysToReorder) VALUES (@ID, @ProductID, @MemberID, @Cost, @Model, @ModifiedByID, @DaysToReorder)";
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
			this.sqlUpdateCommand3.CommandText = @"UPDATE ProductSuppliers SET ID = @ID, ProductID = @ProductID, MemberID = @MemberID, Cost = @Cost, Model = @Model, ModifiedByID = @ModifiedByID, DaysToReorder = @DaysToReorder, Modified = GETUTCDATE() WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand3.Connection = this.con;
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 50, "Model"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DaysToReorder", System.Data.SqlDbType.Int, 4, "DaysToReorder"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// btnCategoryNew
			// 
			this.btnCategoryNew.Location = new System.Drawing.Point(550, 54);
			this.btnCategoryNew.Name = "btnCategoryNew";
			this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
			this.btnCategoryNew.TabIndex = 9;
			this.btnCategoryNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnCategoryNew, "Adds a new category to the system");
			this.balloonTooltip.SetToolTipTitle(this.btnCategoryNew, "Create New Category");
			this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
			// 
			// daRelatedProducts
			// 
			this.daRelatedProducts.DeleteCommand = this.sqlDeleteCommand4;
			this.daRelatedProducts.InsertCommand = this.sqlInsertCommand4;
			this.daRelatedProducts.SelectCommand = this.sqlSelectCommand10;
			this.daRelatedProducts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										 new System.Data.Common.DataTableMapping("Table", "ProductRelatedProducts", new System.Data.Common.DataColumnMapping[] {
																																																					  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					  new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																					  new System.Data.Common.DataColumnMapping("RelatedProductID", "RelatedProductID"),
																																																					  new System.Data.Common.DataColumnMapping("Description", "Description")})});
			this.daRelatedProducts.UpdateCommand = this.sqlUpdateCommand4;
			// 
			// sqlDeleteCommand4
			// 
			this.sqlDeleteCommand4.CommandText = @"DELETE FROM ProductRelatedProducts WHERE (ID = @Original_ID) AND (Description = @Original_Description) AND (ProductID = @Original_ProductID OR @Original_ProductID IS NULL AND ProductID IS NULL) AND (RelatedProductID = @Original_RelatedProductID OR @Original_RelatedProductID IS NULL AND RelatedProductID IS NULL)";
			this.sqlDeleteCommand4.Connection = this.con;
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Description", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProductID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_RelatedProductID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RelatedProductID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand4
			// 
			this.sqlInsertCommand4.CommandText = "INSERT INTO ProductRelatedProducts (ID, ProductID, RelatedProductID, Description" +
				", ModifiedByID) VALUES (@ID, @ProductID, @RelatedProductID, @Description, @Modif" +
				"iedByID); SELECT ID, ProductID, RelatedProductID, Description, ModifiedByID FRO" +
				"M ProductRelatedProducts WHERE (ID = @ID)";
			this.sqlInsertCommand4.Connection = this.con;
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RelatedProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "RelatedProductID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand10
			// 
			this.sqlSelectCommand10.CommandText = "SELECT ProductRelatedProducts.ID, ProductRelatedProducts.ProductID, ProductRelat" +
				"edProducts.RelatedProductID, ProductRelatedProducts.Description, ProductRelated" +
				"Products.ModifiedByID FROM ProductRelatedProducts INNER JOIN Products ON Product" +
				"RelatedProducts.RelatedProductID = Products.ID WHERE (ProductRelatedProducts.Pr" +
				"oductID = @ProductID) AND (Products.Product = 1) AND (Products.Deleted = 0) ORD" +
				"ER BY Products.Model, Products.Name";
			this.sqlSelectCommand10.Connection = this.con;
			this.sqlSelectCommand10.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// sqlUpdateCommand4
			// 
			this.sqlUpdateCommand4.CommandText = "UPDATE ProductRelatedProducts SET Modified = GETUTCDATE(), ID = @ID, ProductID =" +
				" @ProductID, RelatedProductID = @RelatedProductID, Description = @Description, " +
				"ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID); SELECT ID, ProductID, Re" +
				"latedProductID, Description, ModifiedByID FROM ProductRelatedProducts WHERE (ID" +
				" = @ID)";
			this.sqlUpdateCommand4.Connection = this.con;
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RelatedProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "RelatedProductID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daProductCompetitors
			// 
			this.daProductCompetitors.DeleteCommand = this.sqlDeleteCommand5;
			this.daProductCompetitors.InsertCommand = this.sqlInsertCommand5;
			this.daProductCompetitors.SelectCommand = this.sqlSelectCommand12;
			this.daProductCompetitors.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "ProductCompetitors", new System.Data.Common.DataColumnMapping[] {
																																																					new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																					new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
																																																					new System.Data.Common.DataColumnMapping("Model", "Model"),
																																																					new System.Data.Common.DataColumnMapping("Price", "Price")})});
			this.daProductCompetitors.UpdateCommand = this.sqlUpdateCommand5;
			// 
			// sqlDeleteCommand5
			// 
			this.sqlDeleteCommand5.CommandText = "DELETE FROM ProductCompetitors WHERE (ID = @Original_ID) AND (MemberID = @Origina" +
				"l_MemberID OR @Original_MemberID IS NULL AND MemberID IS NULL) AND (Model = @Ori" +
				"ginal_Model) AND (Price = @Original_Price) AND (ProductID = @Original_ProductID" +
				" OR @Original_ProductID IS NULL AND ProductID IS NULL)";
			this.sqlDeleteCommand5.Connection = this.con;
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MemberID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Model", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Model", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Price", System.Data.SqlDbType.Money, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Price", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProductID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand5
			// 
			this.sqlInsertCommand5.CommandText = @"INSERT INTO ProductCompetitors (ID, ProductID, MemberID, Model, Price, ModifiedByID) VALUES (@ID, @ProductID, @MemberID, @Model, @Price, @ModifiedByID); SELECT ID, ProductID, MemberID, Model, Price, ModifiedByID FROM ProductCompetitors WHERE (ID = @ID) ORDER BY Price";
			this.sqlInsertCommand5.Connection = this.con;
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 255, "Model"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
			this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand12
			// 
			this.sqlSelectCommand12.CommandText = "SELECT ID, ProductID, MemberID, Model, Price, ModifiedByID FROM ProductCompetitor" +
				"s WHERE (ProductID = @ProductID) ORDER BY Price";
			this.sqlSelectCommand12.Connection = this.con;
			this.sqlSelectCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// sqlUpdateCommand5
			// 
			this.sqlUpdateCommand5.CommandText = @"UPDATE ProductCompetitors SET Modified = GETUTCDATE(), ID = @ID, ProductID = @ProductID, MemberID = @MemberID, Model = @Model, Price = @Price, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID); SELECT ID, ProductID, MemberID, Model, Price, ModifiedByID FROM ProductCompetitors WHERE (ID = @ID) ORDER BY Price";
			this.sqlUpdateCommand5.Connection = this.con;
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 255, "Model"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// btnOpenPhoto
			// 
			this.btnOpenPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnOpenPhoto.Location = new System.Drawing.Point(756, 130);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.TabIndex = 12;
			this.btnOpenPhoto.Tag = "Open24";
			this.balloonTooltip.SetToolTipText(this.btnOpenPhoto, "Imports a photo from your computer or removable disk drive.");
			this.balloonTooltip.SetToolTipTitle(this.btnOpenPhoto, "Open Photo");
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			// 
			// btnPhotoDelete
			// 
			this.btnPhotoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPhotoDelete.Location = new System.Drawing.Point(820, 130);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.TabIndex = 14;
			this.btnPhotoDelete.Tag = "Delete24";
			this.balloonTooltip.SetToolTipText(this.btnPhotoDelete, "Deletes the current photo.");
			this.balloonTooltip.SetToolTipTitle(this.btnPhotoDelete, "Delete Photo");
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			// 
			// btnPhotoNew
			// 
			this.btnPhotoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPhotoNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnPhotoNew.Location = new System.Drawing.Point(786, 130);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.TabIndex = 13;
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.balloonTooltip.SetToolTipText(this.btnPhotoNew, "Captures a photo from a scanner or camera directly.");
			this.balloonTooltip.SetToolTipTitle(this.btnPhotoNew, "Capture Photo");
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			// 
			// picPhoto
			// 
			this.picPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhoto.Location = new System.Drawing.Point(720, 1);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(128, 128);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picPhoto.TabIndex = 383;
			this.picPhoto.TabStop = false;
			// 
			// daProductPhotos
			// 
			this.daProductPhotos.SelectCommand = this.sqlSelectCommand13;
			this.daProductPhotos.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "ProductPhotos", new System.Data.Common.DataColumnMapping[] {
																																																				   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				   new System.Data.Common.DataColumnMapping("Thumbnail", "Thumbnail"),
																																																				   new System.Data.Common.DataColumnMapping("Photo", "Photo"),
																																																				   new System.Data.Common.DataColumnMapping("Caption", "Caption"),
																																																				   new System.Data.Common.DataColumnMapping("FileName", "FileName")})});
			// 
			// sqlSelectCommand13
			// 
			this.sqlSelectCommand13.CommandText = "SELECT ID, Thumbnail, Caption, FileName FROM ProductPhotos WHERE (ProductID = @Pr" +
				"oductID) ORDER BY FileName";
			this.sqlSelectCommand13.Connection = this.con;
			this.sqlSelectCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// txtFind
			// 
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(4, 4);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(254, 24);
			this.txtFind.TabIndex = 0;
			this.txtFind.Text = "";
			this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
			// 
			// btnPackagingNew
			// 
			this.btnPackagingNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPackagingNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPackagingNew.ImageIndex = 0;
			this.btnPackagingNew.Location = new System.Drawing.Point(480, 231);
			this.btnPackagingNew.Name = "btnPackagingNew";
			this.btnPackagingNew.Size = new System.Drawing.Size(36, 36);
			this.btnPackagingNew.TabIndex = 355;
			this.btnPackagingNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnPackagingNew, "Adds a Packaging Description to the current product");
			this.balloonTooltip.SetToolTipTitle(this.btnPackagingNew, "Add Packaging Description");
			this.btnPackagingNew.Click += new System.EventHandler(this.btnPackagingNew_Click);
			// 
			// btnPackagingDelete
			// 
			this.btnPackagingDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPackagingDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnPackagingDelete.Enabled = false;
			this.btnPackagingDelete.ImageIndex = 1;
			this.btnPackagingDelete.Location = new System.Drawing.Point(520, 231);
			this.btnPackagingDelete.Name = "btnPackagingDelete";
			this.btnPackagingDelete.Size = new System.Drawing.Size(36, 36);
			this.btnPackagingDelete.TabIndex = 356;
			this.btnPackagingDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnPackagingDelete, "Deletes the currently selected packaging description(s) from the product");
			this.balloonTooltip.SetToolTipTitle(this.btnPackagingDelete, "Delete Packaging Description");
			this.btnPackagingDelete.Click += new System.EventHandler(this.btnPackagingDelete_Click);
			// 
			// daProductPackaging
			// 
			this.daProductPackaging.DeleteCommand = this.sqlDeleteCommand7;
			this.daProductPackaging.InsertCommand = this.sqlInsertCommand7;
			this.daProductPackaging.SelectCommand = this.sqlSelectCommand15;
			this.daProductPackaging.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "ProductPackaging", new System.Data.Common.DataColumnMapping[] {
																																																					   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					   new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																					   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																					   new System.Data.Common.DataColumnMapping("PackageID", "PackageID"),
																																																					   new System.Data.Common.DataColumnMapping("NoOfProducts", "NoOfProducts")})});
			this.daProductPackaging.UpdateCommand = this.sqlUpdateCommand7;
			// 
			// sqlDeleteCommand7
			// 
			this.sqlDeleteCommand7.CommandText = "DELETE FROM ProductPackaging WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand7.Connection = this.con;
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand7
			// 
			this.sqlInsertCommand7.CommandText = @"INSERT INTO ProductPackaging (ID, ProductID, Name, PackageID, NoOfProducts, ModifiedByID) VALUES (@ID, @ProductID, @Name, @PackageID, @NoOfProducts, @ModifiedByID)";
			this.sqlInsertCommand7.Connection = this.con;
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 75, "Name"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PackageID", System.Data.SqlDbType.NVarChar, 50, "PackageID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoOfProducts", System.Data.SqlDbType.Int, 4, "NoOfProducts"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand15
			// 
			this.sqlSelectCommand15.CommandText = "SELECT ID, ProductID, Name, PackageID, NoOfProducts, ModifiedByID FROM ProductPac" +
				"kaging WHERE (ProductID = @ProductID) ORDER BY Name";
			this.sqlSelectCommand15.Connection = this.con;
			this.sqlSelectCommand15.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// sqlUpdateCommand7
			// 
			this.sqlUpdateCommand7.CommandText = "UPDATE ProductPackaging SET Modified = GETUTCDATE(), Name = @Name, PackageID = @P" +
				"ackageID, NoOfProducts = @NoOfProducts, ModifiedByID = @ModifiedByID WHERE (ID =" +
				" @Original_ID)";
			this.sqlUpdateCommand7.Connection = this.con;
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 75, "Name"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PackageID", System.Data.SqlDbType.NVarChar, 50, "PackageID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NoOfProducts", System.Data.SqlDbType.Int, 4, "NoOfProducts"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.chkNoInventoryRequired);
			this.pnlGeneral.Controls.Add(this.dtDiscontinuation);
			this.pnlGeneral.Controls.Add(this.dtAvailable);
			this.pnlGeneral.Controls.Add(this.txtStockVolume);
			this.pnlGeneral.Controls.Add(this.txtStockWeight);
			this.pnlGeneral.Controls.Add(this.cboDefaultPriceList);
			this.pnlGeneral.Controls.Add(this.txtListPrice);
			this.pnlGeneral.Controls.Add(this.txtCost);
			this.pnlGeneral.Controls.Add(this.label5);
			this.pnlGeneral.Controls.Add(this.btnPriceListNew);
			this.pnlGeneral.Controls.Add(this.label8);
			this.pnlGeneral.Controls.Add(this.label1);
			this.pnlGeneral.Controls.Add(this.chkRequiresSerialNumber);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 34);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(556, 266);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// chkNoInventoryRequired
			// 
			this.chkNoInventoryRequired.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkNoInventoryRequired, "Checked");
			this.dataBinding.SetDataField(this.chkNoInventoryRequired, "CanSellWithoutInventory");
			this.chkNoInventoryRequired.Location = new System.Drawing.Point(10, 211);
			this.chkNoInventoryRequired.Name = "chkNoInventoryRequired";
			this.chkNoInventoryRequired.Size = new System.Drawing.Size(206, 16);
			this.chkNoInventoryRequired.TabIndex = 373;
			this.chkNoInventoryRequired.Text = "Does not require Inventory for Sale";
			this.chkNoInventoryRequired.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// dtDiscontinuation
			// 
			this.dtDiscontinuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDiscontinuation.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDiscontinuation.Caption = "Discontinuation Date";
			this.dtDiscontinuation.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtDiscontinuation, "Value");
			this.dataBinding.SetDataField(this.dtDiscontinuation, "DiscontinuationDate");
			this.dtDiscontinuation.Date = new System.DateTime(0);
			this.dtDiscontinuation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDiscontinuation.FormatString = "MMM/d/yyyy";
			this.dtDiscontinuation.Location = new System.Drawing.Point(112, 162);
			this.dtDiscontinuation.Name = "dtDiscontinuation";
			this.dtDiscontinuation.Size = new System.Drawing.Size(116, 24);
			this.dtDiscontinuation.TabIndex = 368;
			this.dtDiscontinuation.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtAvailable
			// 
			this.dtAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAvailable.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAvailable.Caption = "Availability Date";
			this.dtAvailable.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtAvailable, "Value");
			this.dataBinding.SetDataField(this.dtAvailable, "AvailableDate");
			this.dtAvailable.Date = new System.DateTime(0);
			this.dtAvailable.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAvailable.FormatString = "MMM/d/yyyy";
			this.dtAvailable.Location = new System.Drawing.Point(112, 136);
			this.dtAvailable.Name = "dtAvailable";
			this.dtAvailable.Size = new System.Drawing.Size(116, 24);
			this.dtAvailable.TabIndex = 367;
			this.dtAvailable.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtStockVolume
			// 
			this.txtStockVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtStockVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockVolume.Caption = "Stock Volume";
			this.txtStockVolume.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtStockVolume, "Text");
			this.dataBinding.SetDataField(this.txtStockVolume, "StockVolume");
			this.txtStockVolume.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtStockVolume.Location = new System.Drawing.Point(460, 52);
			this.txtStockVolume.MaxLength = 50;
			this.txtStockVolume.Name = "txtStockVolume";
			this.txtStockVolume.Size = new System.Drawing.Size(94, 24);
			this.txtStockVolume.TabIndex = 366;
			this.txtStockVolume.Text = "";
			// 
			// txtStockWeight
			// 
			this.txtStockWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtStockWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStockWeight.Caption = "Stock Weight";
			this.txtStockWeight.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtStockWeight, "Text");
			this.dataBinding.SetDataField(this.txtStockWeight, "StockWeight");
			this.txtStockWeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtStockWeight.Location = new System.Drawing.Point(460, 26);
			this.txtStockWeight.MaxLength = 50;
			this.txtStockWeight.Name = "txtStockWeight";
			this.txtStockWeight.Size = new System.Drawing.Size(94, 24);
			this.txtStockWeight.TabIndex = 365;
			this.txtStockWeight.Text = "";
			// 
			// cboDefaultPriceList
			// 
			this.cboDefaultPriceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDefaultPriceList.Caption = "Default Price List";
			this.cboDefaultPriceList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboDefaultPriceList, "Value");
			this.dataBinding.SetDataField(this.cboDefaultPriceList, "DefaultPriceList");
			this.cboDefaultPriceList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboDefaultPriceList.Location = new System.Drawing.Point(112, 78);
			this.cboDefaultPriceList.Name = "cboDefaultPriceList";
			this.cboDefaultPriceList.NullValue = ((object)(resources.GetObject("cboDefaultPriceList.NullValue")));
			this.cboDefaultPriceList.SelectedItem = null;
			this.cboDefaultPriceList.Size = new System.Drawing.Size(143, 24);
			this.cboDefaultPriceList.TabIndex = 2;
			this.cboDefaultPriceList.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboDefaultPriceList.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtListPrice
			// 
			this.txtListPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtListPrice.Caption = "List Price";
			this.txtListPrice.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtListPrice, "Value");
			this.dataBinding.SetDataField(this.txtListPrice, "ListPrice");
			this.txtListPrice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtListPrice.FormatString = "c";
			this.txtListPrice.Location = new System.Drawing.Point(112, 52);
			this.txtListPrice.Maximum = new System.Decimal(new int[] {
																		 -1,
																		 -1,
																		 -1,
																		 0});
			this.txtListPrice.Minimum = new System.Decimal(new int[] {
																		 -1,
																		 -1,
																		 -1,
																		 -2147483648});
			this.txtListPrice.Name = "txtListPrice";
			this.txtListPrice.Size = new System.Drawing.Size(110, 24);
			this.txtListPrice.TabIndex = 1;
			// 
			// txtCost
			// 
			this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCost.Caption = "Cost";
			this.txtCost.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtCost, "Value");
			this.dataBinding.SetDataField(this.txtCost, "Cost");
			this.txtCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCost.FormatString = "c";
			this.txtCost.Location = new System.Drawing.Point(112, 24);
			this.txtCost.Maximum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.txtCost.Minimum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	-2147483648});
			this.txtCost.Name = "txtCost";
			this.txtCost.Size = new System.Drawing.Size(110, 24);
			this.txtCost.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(2, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 20);
			this.label1.TabIndex = 369;
			this.label1.Text = "Availability Details";
			// 
			// chkRequiresSerialNumber
			// 
			this.chkRequiresSerialNumber.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkRequiresSerialNumber, "Checked");
			this.dataBinding.SetDataField(this.chkRequiresSerialNumber, "RequiresSerialNumber");
			this.chkRequiresSerialNumber.Location = new System.Drawing.Point(10, 230);
			this.chkRequiresSerialNumber.Name = "chkRequiresSerialNumber";
			this.chkRequiresSerialNumber.Size = new System.Drawing.Size(260, 16);
			this.chkRequiresSerialNumber.TabIndex = 373;
			this.chkRequiresSerialNumber.Text = "Requires Serial Number Entry on Invoice";
			this.chkRequiresSerialNumber.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlDescription
			// 
			this.pnlDescription.Controls.Add(this.txtShortDescription);
			this.pnlDescription.Controls.Add(this.html);
			this.pnlDescription.Controls.Add(this.label2);
			this.pnlDescription.Location = new System.Drawing.Point(2, 34);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Size = new System.Drawing.Size(556, 266);
			this.pnlDescription.TabIndex = 1;
			this.pnlDescription.Text = "Description";
			this.pnlDescription.ThemeAware = true;
			// 
			// txtShortDescription
			// 
			this.txtShortDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtShortDescription.Body = "";
			this.dataBinding.SetControlProperty(this.txtShortDescription, "Body");
			this.dataBinding.SetDataField(this.txtShortDescription, "ShortDescription");
			this.txtShortDescription.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META http" +
				"-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTM" +
				"L 6.00.2900.2668\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.txtShortDescription.Location = new System.Drawing.Point(2, 164);
			this.txtShortDescription.Name = "txtShortDescription";
			this.txtShortDescription.Size = new System.Drawing.Size(554, 102);
			this.txtShortDescription.TabIndex = 370;
			this.txtShortDescription.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// html
			// 
			this.html.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.html.Body = "";
			this.dataBinding.SetControlProperty(this.html, "Body");
			this.dataBinding.SetDataField(this.html, "Description");
			this.html.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META http" +
				"-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTM" +
				"L 6.00.2900.2668\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.html.Location = new System.Drawing.Point(2, 2);
			this.html.Name = "html";
			this.html.Size = new System.Drawing.Size(554, 134);
			this.html.TabIndex = 369;
			this.html.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 147);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(125, 20);
			this.label2.TabIndex = 368;
			this.label2.Text = "Short Description";
			// 
			// pnlSpecifications
			// 
			this.pnlSpecifications.Controls.Add(this.pbSpecifications);
			this.pnlSpecifications.Location = new System.Drawing.Point(2, 34);
			this.pnlSpecifications.Name = "pnlSpecifications";
			this.pnlSpecifications.Size = new System.Drawing.Size(556, 266);
			this.pnlSpecifications.TabIndex = 2;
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
			this.pbSpecifications.PropertyEnumsTable = this.dsProducts.SpecificationDetails;
			this.pbSpecifications.PropertyIDField = "ID";
			this.pbSpecifications.PropertyListTable = this.dsProducts.Specifications;
			this.pbSpecifications.Size = new System.Drawing.Size(556, 266);
			this.pbSpecifications.TabIndex = 0;
			this.pbSpecifications.ValueField = "Value";
			this.pbSpecifications.ValueIDField = "ID";
			this.pbSpecifications.ValueReferenceField = "SpecDescID";
			this.pbSpecifications.ValuesTable = this.dsProducts.ProductSpecs;
			this.pbSpecifications.AddButtonClicked += new System.EventHandler(this.pbSpecifications_AddButtonClicked);
			this.pbSpecifications.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbSpecifications_PropertyValueChanged);
			// 
			// pnlSuppliers
			// 
			this.pnlSuppliers.Controls.Add(this.fgSuppliers);
			this.pnlSuppliers.Controls.Add(this.btnSupplierNew);
			this.pnlSuppliers.Controls.Add(this.btnSupplierDelete);
			this.pnlSuppliers.Controls.Add(this.btnAddToShipment);
			this.pnlSuppliers.Location = new System.Drawing.Point(2, 34);
			this.pnlSuppliers.Name = "pnlSuppliers";
			this.pnlSuppliers.Size = new System.Drawing.Size(556, 266);
			this.pnlSuppliers.TabIndex = 3;
			this.pnlSuppliers.Text = "Suppliers";
			this.pnlSuppliers.ThemeAware = true;
			// 
			// fgSuppliers
			// 
			this.fgSuppliers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgSuppliers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgSuppliers.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgSuppliers.AutoResize = false;
			this.fgSuppliers.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
				":System.Guid;}\t2{Name:\"ProductID\";Caption:\"ProductID\";Visible:False;DataType:" +
				"System.Guid;}\t3{Width:162;Name:\"MemberID\";Caption:\"Supplier\";DataType:System.Gu" +
				"id;}\t4{Width:109;Name:\"DaysToReorder\";Caption:\"# Days To Reorder\";DataType:Syst" +
				"em.Int32;TextAlign:RightCenter;}\t5{Width:104;Name:\"Model\";Caption:\"Model\";DataTy" +
				"pe:System.String;TextAlign:LeftCenter;}\t6{Name:\"Cost\";Caption:\"Cost\";DataType:S" +
				"ystem.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t7{Na" +
				"me:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t8{" +
				"Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Forma" +
				"t:\"d\";TextAlign:LeftCenter;}\t";
			this.fgSuppliers.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgSuppliers.DataSource = this.dsProducts.ProductSuppliers;
			this.fgSuppliers.ExtendLastCol = true;
			this.fgSuppliers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgSuppliers.Location = new System.Drawing.Point(0, 0);
			this.fgSuppliers.Name = "fgSuppliers";
			this.fgSuppliers.Rows.Count = 1;
			this.fgSuppliers.Rows.DefaultSize = 18;
			this.fgSuppliers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgSuppliers.ScrollTips = true;
			this.fgSuppliers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgSuppliers.ShowCursor = true;
			this.fgSuppliers.ShowErrors = true;
			this.fgSuppliers.Size = new System.Drawing.Size(556, 228);
			this.fgSuppliers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgSuppliers.TabIndex = 350;
			this.fgSuppliers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSuppliers_AfterEdit);
			this.fgSuppliers.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgSuppliers_AfterSelChange);
			// 
			// btnAddToShipment
			// 
			this.btnAddToShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddToShipment.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnAddToShipment.DisabledIcon")));
			this.btnAddToShipment.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAddToShipment.Icon")));
			this.btnAddToShipment.ImageIndex = 0;
			this.btnAddToShipment.Location = new System.Drawing.Point(1, 231);
			this.btnAddToShipment.Name = "btnAddToShipment";
			this.btnAddToShipment.Size = new System.Drawing.Size(36, 36);
			this.btnAddToShipment.TabIndex = 348;
			this.btnAddToShipment.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnAddToShipment, "Adds the currently selected item to a shipment from a supplier.");
			this.balloonTooltip.SetToolTipTitle(this.btnAddToShipment, "Add To Shipment");
			this.btnAddToShipment.Click += new System.EventHandler(this.btnAddToShipment_Click);
			// 
			// pnlPriceLists
			// 
			this.pnlPriceLists.Controls.Add(this.fgPriceLists);
			this.pnlPriceLists.Controls.Add(this.btnPriceListEdit);
			this.pnlPriceLists.Controls.Add(this.btnPriceListDelete);
			this.pnlPriceLists.Location = new System.Drawing.Point(2, 34);
			this.pnlPriceLists.Name = "pnlPriceLists";
			this.pnlPriceLists.Size = new System.Drawing.Size(556, 266);
			this.pnlPriceLists.TabIndex = 4;
			this.pnlPriceLists.Text = "Price Lists";
			this.pnlPriceLists.ThemeAware = true;
			// 
			// fgPriceLists
			// 
			this.fgPriceLists.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgPriceLists.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgPriceLists.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgPriceLists.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgPriceLists.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgPriceLists.AutoResize = false;
			this.fgPriceLists.ColumnInfo = "6,1,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;" +
				"}\t1{Width:224;Name:\"Name\";Caption:\"Price List\";AllowEditing:False;DataType:Syste" +
				"m.String;TextAlign:LeftCenter;}\t2{Name:\"Description\";Caption:\"Description\";Visib" +
				"le:False;DataType:System.String;TextAlign:LeftCenter;}\t3{Width:73;Name:\"StartDate" +
				"\";Caption:\"Applies On\";AllowEditing:False;DataType:System.DateTime;Format:\"MMM/d/" +
				"yy\";TextAlign:LeftCenter;}\t4{Width:75;Name:\"EndDate\";Caption:\"Applies Until\";Allo" +
				"wEditing:False;DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}" +
				"\t5{Name:\"Price\";Caption:\"Price\";DataType:System.Decimal;Format:\"c\";TextAlign:Rig" +
				"htCenter;TextAlignFixed:RightCenter;}\t";
			this.fgPriceLists.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgPriceLists.ExtendLastCol = true;
			this.fgPriceLists.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgPriceLists.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgPriceLists.Location = new System.Drawing.Point(0, 0);
			this.fgPriceLists.Name = "fgPriceLists";
			this.fgPriceLists.Rows.Count = 1;
			this.fgPriceLists.Rows.DefaultSize = 18;
			this.fgPriceLists.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgPriceLists.ScrollTips = true;
			this.fgPriceLists.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgPriceLists.ShowCursor = true;
			this.fgPriceLists.ShowErrors = true;
			this.fgPriceLists.Size = new System.Drawing.Size(556, 228);
			this.fgPriceLists.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgPriceLists.TabIndex = 352;
			this.fgPriceLists.Tree.Column = 1;
			this.fgPriceLists.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Flat) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.XPStyle)));
			this.fgPriceLists.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgPriceLists_AfterEdit);
			this.fgPriceLists.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPriceLists_AfterSelChange);
			this.fgPriceLists.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgPriceLists_BeforeEdit);
			// 
			// pnlSimilarProducts
			// 
			this.pnlSimilarProducts.Controls.Add(this.fgRelatedProducts);
			this.pnlSimilarProducts.Controls.Add(this.btnRelatedProductNew);
			this.pnlSimilarProducts.Controls.Add(this.btnRelatedProductDelete);
			this.pnlSimilarProducts.Location = new System.Drawing.Point(2, 34);
			this.pnlSimilarProducts.Name = "pnlSimilarProducts";
			this.pnlSimilarProducts.Size = new System.Drawing.Size(556, 266);
			this.pnlSimilarProducts.TabIndex = 5;
			this.pnlSimilarProducts.Text = "Accessories";
			this.pnlSimilarProducts.ThemeAware = true;
			// 
			// fgRelatedProducts
			// 
			this.fgRelatedProducts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgRelatedProducts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgRelatedProducts.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgRelatedProducts.AutoResize = false;
			this.fgRelatedProducts.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:16;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;D" +
				"ataType:System.Guid;}\t2{Width:61;Name:\"ProductID\";Caption:\"ProductID\";Visible:F" +
				"alse;DataType:System.Guid;}\t3{Width:233;Name:\"RelatedProductID\";Caption:\"Accesso" +
				"ry\";DataType:System.Guid;}\t4{Width:132;Name:\"Description\";Caption:\"Supplemental" +
				" Information\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgRelatedProducts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgRelatedProducts.DataSource = this.dsProducts.ProductRelatedProducts;
			this.fgRelatedProducts.ExtendLastCol = true;
			this.fgRelatedProducts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgRelatedProducts.Location = new System.Drawing.Point(0, 0);
			this.fgRelatedProducts.Name = "fgRelatedProducts";
			this.fgRelatedProducts.Rows.Count = 1;
			this.fgRelatedProducts.Rows.DefaultSize = 18;
			this.fgRelatedProducts.ScrollTips = true;
			this.fgRelatedProducts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgRelatedProducts.ShowCursor = true;
			this.fgRelatedProducts.ShowErrors = true;
			this.fgRelatedProducts.Size = new System.Drawing.Size(556, 228);
			this.fgRelatedProducts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgRelatedProducts.TabIndex = 354;
			this.fgRelatedProducts.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgRelatedProducts_AfterEdit);
			this.fgRelatedProducts.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.fgRelatedProducts_AfterDataRefresh);
			this.fgRelatedProducts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgRelatedProducts_AfterSelChange);
			// 
			// pnlPackaging
			// 
			this.pnlPackaging.Controls.Add(this.fgPackaging);
			this.pnlPackaging.Controls.Add(this.btnPackagingNew);
			this.pnlPackaging.Controls.Add(this.btnPackagingDelete);
			this.pnlPackaging.Location = new System.Drawing.Point(2, 34);
			this.pnlPackaging.Name = "pnlPackaging";
			this.pnlPackaging.Size = new System.Drawing.Size(556, 266);
			this.pnlPackaging.TabIndex = 6;
			this.pnlPackaging.Text = "Packaging";
			this.pnlPackaging.ThemeAware = true;
			// 
			// fgPackaging
			// 
			this.fgPackaging.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgPackaging.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgPackaging.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgPackaging.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgPackaging.AutoResize = false;
			this.fgPackaging.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:16;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;D" +
				"ataType:System.Guid;}\t2{Width:61;Name:\"ProductID\";Caption:\"ProductID\";Visible:F" +
				"alse;DataType:System.Guid;}\t3{Width:198;Name:\"Name\";Caption:\"Name\";DataType:Syst" +
				"em.String;TextAlign:LeftCenter;}\t4{Width:112;Name:\"PackageID\";Caption:\"Package ID" +
				"\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:118;Name:\"NoOfProducts\";" +
				"Caption:\"# Product / Package\";DataType:System.Int32;TextAlign:RightCenter;TextAli" +
				"gnFixed:RightCenter;}\t";
			this.fgPackaging.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgPackaging.DataSource = this.dsProducts.ProductPackaging;
			this.fgPackaging.ExtendLastCol = true;
			this.fgPackaging.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgPackaging.Location = new System.Drawing.Point(0, 0);
			this.fgPackaging.Name = "fgPackaging";
			this.fgPackaging.Rows.Count = 1;
			this.fgPackaging.Rows.DefaultSize = 18;
			this.fgPackaging.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgPackaging.ScrollTips = true;
			this.fgPackaging.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgPackaging.ShowCursor = true;
			this.fgPackaging.ShowErrors = true;
			this.fgPackaging.Size = new System.Drawing.Size(556, 228);
			this.fgPackaging.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgPackaging.TabIndex = 357;
			this.fgPackaging.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgPackaging.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPackaging_AfterSelChange);
			// 
			// pnlInventory
			// 
			this.pnlInventory.Controls.Add(this.btnInventoryAddProductToShipment);
			this.pnlInventory.Controls.Add(this.btnInventoryEdit);
			this.pnlInventory.Controls.Add(this.fgInventory);
			this.pnlInventory.Controls.Add(this.btnInventoryNew);
			this.pnlInventory.Location = new System.Drawing.Point(2, 34);
			this.pnlInventory.Name = "pnlInventory";
			this.pnlInventory.Size = new System.Drawing.Size(556, 266);
			this.pnlInventory.TabIndex = 7;
			this.pnlInventory.Text = "Inventory";
			this.pnlInventory.ThemeAware = true;
			// 
			// btnInventoryAddProductToShipment
			// 
			this.btnInventoryAddProductToShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnInventoryAddProductToShipment.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryAddProductToShipment.DisabledIcon")));
			this.btnInventoryAddProductToShipment.Icon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryAddProductToShipment.Icon")));
			this.btnInventoryAddProductToShipment.ImageIndex = 0;
			this.btnInventoryAddProductToShipment.Location = new System.Drawing.Point(0, 230);
			this.btnInventoryAddProductToShipment.Name = "btnInventoryAddProductToShipment";
			this.btnInventoryAddProductToShipment.Size = new System.Drawing.Size(36, 36);
			this.btnInventoryAddProductToShipment.TabIndex = 361;
			this.btnInventoryAddProductToShipment.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnInventoryAddProductToShipment, "Adds the currently selected item to a shipment from a supplier.");
			this.balloonTooltip.SetToolTipTitle(this.btnInventoryAddProductToShipment, "Add To Shipment");
			this.btnInventoryAddProductToShipment.Click += new System.EventHandler(this.btnInventoryAddProductToShipment_Click);
			// 
			// btnInventoryEdit
			// 
			this.btnInventoryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInventoryEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnInventoryEdit.Enabled = false;
			this.btnInventoryEdit.ImageIndex = 1;
			this.btnInventoryEdit.Location = new System.Drawing.Point(518, 230);
			this.btnInventoryEdit.Name = "btnInventoryEdit";
			this.btnInventoryEdit.Size = new System.Drawing.Size(36, 36);
			this.btnInventoryEdit.TabIndex = 360;
			this.btnInventoryEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnInventoryEdit, "Update the selected Inventory item");
			this.balloonTooltip.SetToolTipTitle(this.btnInventoryEdit, "Update Inventory");
			this.btnInventoryEdit.Click += new System.EventHandler(this.btnInventoryEdit_Click);
			// 
			// fgInventory
			// 
			this.fgInventory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgInventory.AllowEditing = false;
			this.fgInventory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgInventory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgInventory.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgInventory.AutoResize = false;
			this.fgInventory.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:16;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"ProductID\";Caption:\"ProductID\";Visible:False;DataType:System.Guid;}\t3{Width:192;Name:\"WarehouseID\";Caption:\"Warehouse\";DataType:System.Guid;}\t4{Width:55;Name:\"MinQuantity\";Caption:\"Min Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Width:55;Name:\"MaxQuantity\";Caption:\"Max Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:55;Name:\"Quantity\";Caption:\"On-Hand\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:55;Name:\"Allocated\";Caption:\"Allocated\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Width:75;Name:\"AdjustedQuantity\";Caption:\"Adjusted Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t10{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t";
			this.fgInventory.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgInventory.DataSource = this.dsProducts.Inventory;
			this.fgInventory.ExtendLastCol = true;
			this.fgInventory.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgInventory.Location = new System.Drawing.Point(0, 0);
			this.fgInventory.Name = "fgInventory";
			this.fgInventory.Rows.Count = 1;
			this.fgInventory.Rows.DefaultSize = 18;
			this.fgInventory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgInventory.ScrollTips = true;
			this.fgInventory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgInventory.ShowCursor = true;
			this.fgInventory.ShowErrors = true;
			this.fgInventory.Size = new System.Drawing.Size(556, 228);
			this.fgInventory.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgInventory.TabIndex = 358;
			this.fgInventory.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgInventory_AfterSelChange);
			// 
			// btnInventoryNew
			// 
			this.btnInventoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInventoryNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnInventoryNew.Enabled = false;
			this.btnInventoryNew.ImageIndex = 1;
			this.btnInventoryNew.Location = new System.Drawing.Point(475, 230);
			this.btnInventoryNew.Name = "btnInventoryNew";
			this.btnInventoryNew.Size = new System.Drawing.Size(36, 36);
			this.btnInventoryNew.TabIndex = 360;
			this.btnInventoryNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnInventoryNew, "Add a new Inventory entry for this Product");
			this.balloonTooltip.SetToolTipTitle(this.btnInventoryNew, "Add Inventory");
			this.btnInventoryNew.Click += new System.EventHandler(this.btnInventoryNew_Click);
			// 
			// pnlCompetitors
			// 
			this.pnlCompetitors.Controls.Add(this.fgCompetitors);
			this.pnlCompetitors.Controls.Add(this.btnCompetitorNew);
			this.pnlCompetitors.Controls.Add(this.btnCompetitorDelete);
			this.pnlCompetitors.Location = new System.Drawing.Point(2, 34);
			this.pnlCompetitors.Name = "pnlCompetitors";
			this.pnlCompetitors.Size = new System.Drawing.Size(556, 266);
			this.pnlCompetitors.TabIndex = 8;
			this.pnlCompetitors.Text = "Competitors";
			this.pnlCompetitors.ThemeAware = true;
			// 
			// fgCompetitors
			// 
			this.fgCompetitors.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgCompetitors.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgCompetitors.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgCompetitors.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgCompetitors.AutoResize = false;
			this.fgCompetitors.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:16;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;D" +
				"ataType:System.Guid;}\t2{Width:61;Name:\"ProductID\";Caption:\"ProductID\";Visible:F" +
				"alse;DataType:System.Guid;}\t3{Width:220;Name:\"MemberID\";Caption:\"Competitor\";Dat" +
				"aType:System.Guid;}\t4{Width:113;Name:\"Model\";Caption:\"Model\";DataType:System.Strin" +
				"g;TextAlign:LeftCenter;}\t5{Width:35;Name:\"Price\";Caption:\"Price\";DataType:System.D" +
				"ecimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
			this.fgCompetitors.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgCompetitors.DataSource = this.dsProducts.ProductCompetitors;
			this.fgCompetitors.ExtendLastCol = true;
			this.fgCompetitors.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgCompetitors.Location = new System.Drawing.Point(0, 0);
			this.fgCompetitors.Name = "fgCompetitors";
			this.fgCompetitors.Rows.Count = 1;
			this.fgCompetitors.Rows.DefaultSize = 18;
			this.fgCompetitors.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgCompetitors.ScrollTips = true;
			this.fgCompetitors.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgCompetitors.ShowCursor = true;
			this.fgCompetitors.ShowErrors = true;
			this.fgCompetitors.Size = new System.Drawing.Size(556, 228);
			this.fgCompetitors.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgCompetitors.TabIndex = 358;
			this.fgCompetitors.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgCompetitors_AfterEdit);
			this.fgCompetitors.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgCompetitors_AfterSelChange);
			// 
			// pnlImageGallery
			// 
			this.pnlImageGallery.Controls.Add(this.btnImageGalleryEdit);
			this.pnlImageGallery.Controls.Add(this.btnImageGalleryNew);
			this.pnlImageGallery.Controls.Add(this.btnImageGalleryDelete);
			this.pnlImageGallery.Controls.Add(this.igPhotos);
			this.pnlImageGallery.Controls.Add(this.btnImageGalleryEditCaption);
			this.pnlImageGallery.Location = new System.Drawing.Point(2, 34);
			this.pnlImageGallery.Name = "pnlImageGallery";
			this.pnlImageGallery.Size = new System.Drawing.Size(556, 266);
			this.pnlImageGallery.TabIndex = 9;
			this.pnlImageGallery.Text = "Image Gallery";
			this.pnlImageGallery.ThemeAware = true;
			// 
			// btnImageGalleryEditCaption
			// 
			this.btnImageGalleryEditCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnImageGalleryEditCaption.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnImageGalleryEditCaption.Enabled = false;
			this.btnImageGalleryEditCaption.ImageIndex = 2;
			this.btnImageGalleryEditCaption.Location = new System.Drawing.Point(0, 230);
			this.btnImageGalleryEditCaption.Name = "btnImageGalleryEditCaption";
			this.btnImageGalleryEditCaption.Size = new System.Drawing.Size(36, 36);
			this.btnImageGalleryEditCaption.TabIndex = 356;
			this.btnImageGalleryEditCaption.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnImageGalleryEditCaption, "Edit the caption for the currently selected image");
			this.balloonTooltip.SetToolTipTitle(this.btnImageGalleryEditCaption, "Edit Caption");
			this.btnImageGalleryEditCaption.Click += new System.EventHandler(this.btnImageGalleryEditCaption_Click);
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.Documents);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 34);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(556, 266);
			this.pnlDocuments.TabIndex = 10;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// Documents
			// 
			this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.Documents.Location = new System.Drawing.Point(0, 0);
			this.Documents.Name = "Documents";
			this.Documents.Size = new System.Drawing.Size(556, 266);
			this.Documents.TabIndex = 0;
			// 
			// pnlDivisionInfo
			// 
			this.pnlDivisionInfo.Controls.Add(this.fgDivisionInfo);
			this.pnlDivisionInfo.Controls.Add(this.btnDivisionInfoEdit);
			this.pnlDivisionInfo.Controls.Add(this.btnDivisionInfoNew);
			this.pnlDivisionInfo.Controls.Add(this.btnDivisionInfoDelete);
			this.pnlDivisionInfo.Location = new System.Drawing.Point(2, 34);
			this.pnlDivisionInfo.Name = "pnlDivisionInfo";
			this.pnlDivisionInfo.Size = new System.Drawing.Size(556, 266);
			this.pnlDivisionInfo.TabIndex = 11;
			this.pnlDivisionInfo.Text = "Division Info";
			this.pnlDivisionInfo.ThemeAware = true;
			// 
			// fgDivisionInfo
			// 
			this.fgDivisionInfo.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDivisionInfo.AllowEditing = false;
			this.fgDivisionInfo.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgDivisionInfo.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDivisionInfo.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgDivisionInfo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgDivisionInfo.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDivisionInfo.ColumnInfo = "5,0,0,0,0,90,Columns:0{Width:125;Name:\"Language\";Caption:\"Language\";AllowMerging:T" +
				"rue;DataType:System.String;TextAlign:LeftCenter;}\t1{Width:157;Name:\"Name\";Caption" +
				":\"Name\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Width:1" +
				"26;Name:\"Model\";Caption:\"Model\";AllowMerging:True;DataType:System.String;TextAli" +
				"gn:LeftCenter;}\t3{Width:62;Name:\"ListPrice\";Caption:\"List Price\";AllowMerging:Tr" +
				"ue;DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightC" +
				"enter;}\t4{Name:\"Booked\";Caption:\"Booked\";Visible:False;DataType:System.Boolean;Im" +
				"ageAlign:CenterCenter;}\t";
			this.fgDivisionInfo.ExtendLastCol = true;
			this.fgDivisionInfo.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgDivisionInfo.Location = new System.Drawing.Point(1, 1);
			this.fgDivisionInfo.Name = "fgDivisionInfo";
			this.fgDivisionInfo.Rows.Count = 1;
			this.fgDivisionInfo.Rows.DefaultSize = 18;
			this.fgDivisionInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDivisionInfo.ScrollTips = true;
			this.fgDivisionInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDivisionInfo.Size = new System.Drawing.Size(557, 225);
			this.fgDivisionInfo.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgDivisionInfo.TabIndex = 231;
			this.fgDivisionInfo.Tree.Column = 0;
			this.fgDivisionInfo.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Flat) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.XPStyle)));
			this.fgDivisionInfo.DoubleClick += new System.EventHandler(this.fgDivisionInfo_DoubleClick);
			this.fgDivisionInfo.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDivisionInfo_AfterSelChange);
			// 
			// btnDivisionInfoEdit
			// 
			this.btnDivisionInfoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionInfoEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnDivisionInfoEdit.Enabled = false;
			this.btnDivisionInfoEdit.ImageIndex = 2;
			this.btnDivisionInfoEdit.Location = new System.Drawing.Point(479, 231);
			this.btnDivisionInfoEdit.Name = "btnDivisionInfoEdit";
			this.btnDivisionInfoEdit.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionInfoEdit.TabIndex = 230;
			this.btnDivisionInfoEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnDivisionInfoEdit, "Allows you to edit the information about the currently selected Division\'s Langua" +
				"ge");
			this.balloonTooltip.SetToolTipTitle(this.btnDivisionInfoEdit, "Edit Division Language");
			this.btnDivisionInfoEdit.Click += new System.EventHandler(this.btnDivisionInfoEdit_Click);
			// 
			// btnDivisionInfoNew
			// 
			this.btnDivisionInfoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionInfoNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnDivisionInfoNew.ImageIndex = 0;
			this.btnDivisionInfoNew.Location = new System.Drawing.Point(440, 231);
			this.btnDivisionInfoNew.Name = "btnDivisionInfoNew";
			this.btnDivisionInfoNew.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionInfoNew.TabIndex = 228;
			this.btnDivisionInfoNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnDivisionInfoNew, "Adds a new language to a specific Division so that you may localize the product f" +
				"or other languages.");
			this.balloonTooltip.SetToolTipTitle(this.btnDivisionInfoNew, "Add Division Info");
			this.btnDivisionInfoNew.Click += new System.EventHandler(this.btnDivisionInfoNew_Click);
			// 
			// btnDivisionInfoDelete
			// 
			this.btnDivisionInfoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionInfoDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnDivisionInfoDelete.Enabled = false;
			this.btnDivisionInfoDelete.ImageIndex = 1;
			this.btnDivisionInfoDelete.Location = new System.Drawing.Point(518, 231);
			this.btnDivisionInfoDelete.Name = "btnDivisionInfoDelete";
			this.btnDivisionInfoDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionInfoDelete.TabIndex = 229;
			this.btnDivisionInfoDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnDivisionInfoDelete, "Allows you to delete the currently selected Division Language(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnDivisionInfoDelete, "Delete Division Language");
			this.btnDivisionInfoDelete.Click += new System.EventHandler(this.btnDivisionInfoDelete_Click);
			// 
			// daDivisionInfo
			// 
			this.daDivisionInfo.SelectCommand = this.sqlSelectCommand16;
			this.daDivisionInfo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "ProductDivisionInfo", new System.Data.Common.DataColumnMapping[] {
																																																						   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																						   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																						   new System.Data.Common.DataColumnMapping("Model", "Model"),
																																																						   new System.Data.Common.DataColumnMapping("ListPrice", "ListPrice"),
																																																						   new System.Data.Common.DataColumnMapping("Division", "Division")})});
			// 
			// sqlSelectCommand16
			// 
			this.sqlSelectCommand16.CommandText = "SELECT ProductDivisionInfo.ID, ProductDivisionInfo.Name, ProductDivisionInfo.Mode" +
				"l, ProductDivisionInfo.ListPrice, CompanyDivisions.Name AS Division FROM Product" +
				"DivisionInfo INNER JOIN CompanyDivisions ON ProductDivisionInfo.CompanyDivisionI" +
				"D = CompanyDivisions.ID WHERE (ProductDivisionInfo.ProductID = @ProductID) ORDER" +
				" BY CompanyDivisions.Name, ProductDivisionInfo.Name";
			this.sqlSelectCommand16.Connection = this.con;
			this.sqlSelectCommand16.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtName.Location = new System.Drawing.Point(370, 2);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(296, 24);
			this.txtName.TabIndex = 6;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// txtModelNo
			// 
			this.txtModelNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtModelNo.Caption = "Model Number";
			this.txtModelNo.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtModelNo, "Text");
			this.dataBinding.SetDataField(this.txtModelNo, "Model");
			this.txtModelNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtModelNo.Location = new System.Drawing.Point(370, 28);
			this.txtModelNo.MaxLength = 50;
			this.txtModelNo.Name = "txtModelNo";
			this.txtModelNo.Size = new System.Drawing.Size(134, 24);
			this.txtModelNo.TabIndex = 7;
			this.txtModelNo.Text = "";
			this.txtModelNo.Validated += new System.EventHandler(this.txtModelNo_Validated);
			this.txtModelNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtModelNo_Validating);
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
			this.sqlSelectCommand3.CommandText = "SELECT Specifications.ID, Specifications.Name, Specifications.Description, Speci" +
				"fications.Type, Categories.Name AS Category FROM Specifications LEFT OUTER JOIN " +
				"Categories ON Specifications.CategoryID = Categories.ID ORDER BY Specifications." +
				"Rank, Specifications.Name";
			this.sqlSelectCommand3.Connection = this.con;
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
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCategory.Location = new System.Drawing.Point(370, 54);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(178, 24);
			this.cboCategory.TabIndex = 8;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
			this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboSubCategory
			// 
			this.cboSubCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSubCategory.Caption = "Sub Category";
			this.cboSubCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboSubCategory, "Value");
			this.dataBinding.SetDataField(this.cboSubCategory, "SecondaryCategoryID");
			this.cboSubCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSubCategory.Location = new System.Drawing.Point(370, 80);
			this.cboSubCategory.Name = "cboSubCategory";
			this.cboSubCategory.NullValue = ((object)(resources.GetObject("cboSubCategory.NullValue")));
			this.cboSubCategory.SelectedItem = null;
			this.cboSubCategory.Size = new System.Drawing.Size(178, 24);
			this.cboSubCategory.TabIndex = 10;
			this.cboSubCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboSubCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// btnSpellCheck
			// 
			this.btnSpellCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSpellCheck.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnSpellCheck.DisabledIcon")));
			this.btnSpellCheck.Icon = ((System.Drawing.Icon)(resources.GetObject("btnSpellCheck.Icon")));
			this.btnSpellCheck.Location = new System.Drawing.Point(244, 427);
			this.btnSpellCheck.Name = "btnSpellCheck";
			this.btnSpellCheck.Size = new System.Drawing.Size(40, 36);
			this.btnSpellCheck.TabIndex = 1;
			this.btnSpellCheck.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnSpellCheck, "Checks the spelling for the currently selected Product");
			this.balloonTooltip.SetToolTipTitle(this.btnSpellCheck, "Check Spelling");
			this.btnSpellCheck.Click += new System.EventHandler(this.btnSpellCheck_Click);
			// 
			// pnlWebSiteSetup
			// 
			this.pnlWebSiteSetup.Controls.Add(this.sideBar1);
			this.pnlWebSiteSetup.Controls.Add(this.wWebSite);
			this.pnlWebSiteSetup.Location = new System.Drawing.Point(2, 34);
			this.pnlWebSiteSetup.Name = "pnlWebSiteSetup";
			this.pnlWebSiteSetup.Size = new System.Drawing.Size(556, 266);
			this.pnlWebSiteSetup.TabIndex = 12;
			this.pnlWebSiteSetup.Text = "Website Setup";
			this.pnlWebSiteSetup.ThemeAware = true;
			// 
			// txtWebpageKeywords
			// 
			this.txtWebpageKeywords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageKeywords.Caption = "Keywords";
			this.txtWebpageKeywords.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageKeywords, "Text");
			this.dataBinding.SetDataField(this.txtWebpageKeywords, "WebKeywords");
			this.txtWebpageKeywords.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageKeywords.Location = new System.Drawing.Point(116, 198);
			this.txtWebpageKeywords.MaxLength = 255;
			this.txtWebpageKeywords.Multiline = true;
			this.txtWebpageKeywords.Name = "txtWebpageKeywords";
			this.txtWebpageKeywords.Size = new System.Drawing.Size(336, 42);
			this.txtWebpageKeywords.TabIndex = 403;
			this.txtWebpageKeywords.Text = "";
			// 
			// txtWebpageDescription
			// 
			this.txtWebpageDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageDescription.Caption = "Description";
			this.txtWebpageDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageDescription, "Text");
			this.dataBinding.SetDataField(this.txtWebpageDescription, "WebDescription");
			this.txtWebpageDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageDescription.Location = new System.Drawing.Point(116, 154);
			this.txtWebpageDescription.MaxLength = 255;
			this.txtWebpageDescription.Multiline = true;
			this.txtWebpageDescription.Name = "txtWebpageDescription";
			this.txtWebpageDescription.Size = new System.Drawing.Size(336, 42);
			this.txtWebpageDescription.TabIndex = 402;
			this.txtWebpageDescription.Text = "";
			// 
			// txtWebpageTitle
			// 
			this.txtWebpageTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebpageTitle.Caption = "Webpage Title";
			this.txtWebpageTitle.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWebpageTitle, "Text");
			this.dataBinding.SetDataField(this.txtWebpageTitle, "WebPageTitle");
			this.txtWebpageTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebpageTitle.Location = new System.Drawing.Point(116, 128);
			this.txtWebpageTitle.MaxLength = 255;
			this.txtWebpageTitle.Name = "txtWebpageTitle";
			this.txtWebpageTitle.Size = new System.Drawing.Size(336, 24);
			this.txtWebpageTitle.TabIndex = 401;
			this.txtWebpageTitle.Text = "";
			// 
			// chkAllowWebSale
			// 
			this.chkAllowWebSale.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkAllowWebSale, "Checked");
			this.dataBinding.SetDataField(this.chkAllowWebSale, "AllowSaleOnWebSite");
			this.chkAllowWebSale.Location = new System.Drawing.Point(256, 1);
			this.chkAllowWebSale.Name = "chkAllowWebSale";
			this.chkAllowWebSale.Size = new System.Drawing.Size(146, 24);
			this.chkAllowWebSale.TabIndex = 395;
			this.chkAllowWebSale.Text = "Allow Sale On Website";
			// 
			// chkShowDocuments
			// 
			this.chkShowDocuments.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowDocuments, "Checked");
			this.dataBinding.SetDataField(this.chkShowDocuments, "ShowDocuments");
			this.chkShowDocuments.Location = new System.Drawing.Point(256, 90);
			this.chkShowDocuments.Name = "chkShowDocuments";
			this.chkShowDocuments.Size = new System.Drawing.Size(147, 24);
			this.chkShowDocuments.TabIndex = 400;
			this.chkShowDocuments.Text = "Show Documents";
			this.chkShowDocuments.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowSpecifications
			// 
			this.chkShowSpecifications.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowSpecifications, "Checked");
			this.dataBinding.SetDataField(this.chkShowSpecifications, "ShowSpecifications");
			this.chkShowSpecifications.Location = new System.Drawing.Point(116, 65);
			this.chkShowSpecifications.Name = "chkShowSpecifications";
			this.chkShowSpecifications.Size = new System.Drawing.Size(126, 24);
			this.chkShowSpecifications.TabIndex = 397;
			this.chkShowSpecifications.Text = "Show Specifications";
			this.chkShowSpecifications.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowAccessories
			// 
			this.chkShowAccessories.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowAccessories, "Checked");
			this.dataBinding.SetDataField(this.chkShowAccessories, "ShowAccessories");
			this.chkShowAccessories.Location = new System.Drawing.Point(256, 65);
			this.chkShowAccessories.Name = "chkShowAccessories";
			this.chkShowAccessories.Size = new System.Drawing.Size(119, 24);
			this.chkShowAccessories.TabIndex = 398;
			this.chkShowAccessories.Text = "Show Accessories";
			this.chkShowAccessories.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowImageGallery
			// 
			this.chkShowImageGallery.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowImageGallery, "Checked");
			this.dataBinding.SetDataField(this.chkShowImageGallery, "ShowImageGallery");
			this.chkShowImageGallery.Location = new System.Drawing.Point(116, 90);
			this.chkShowImageGallery.Name = "chkShowImageGallery";
			this.chkShowImageGallery.Size = new System.Drawing.Size(132, 24);
			this.chkShowImageGallery.TabIndex = 399;
			this.chkShowImageGallery.Text = "Show Image Gallery";
			this.chkShowImageGallery.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// cboProductPageLayout
			// 
			this.cboProductPageLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProductPageLayout.Caption = "Product Page Layout";
			this.cboProductPageLayout.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboProductPageLayout, "Value");
			this.dataBinding.SetDataField(this.cboProductPageLayout, "ProductDisplayLayout");
			this.cboProductPageLayout.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboProductPageLayout.Items.AddRange(new Caltanex.ComboItem[] {
																				((Caltanex.ComboItem)(resources.GetObject("resource"))),
																				((Caltanex.ComboItem)(resources.GetObject("resource1")))});
			this.cboProductPageLayout.Location = new System.Drawing.Point(116, 30);
			this.cboProductPageLayout.Name = "cboProductPageLayout";
			this.cboProductPageLayout.NullValue = ((object)(resources.GetObject("cboProductPageLayout.NullValue")));
			this.cboProductPageLayout.SelectedItem = null;
			this.cboProductPageLayout.Size = new System.Drawing.Size(336, 24);
			this.cboProductPageLayout.TabIndex = 396;
			this.cboProductPageLayout.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboProductPageLayout.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowOnWebsite
			// 
			this.chkShowOnWebsite.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkShowOnWebsite, "Checked");
			this.dataBinding.SetDataField(this.chkShowOnWebsite, "ShowOnWebSite");
			this.chkShowOnWebsite.Location = new System.Drawing.Point(116, 1);
			this.chkShowOnWebsite.Name = "chkShowOnWebsite";
			this.chkShowOnWebsite.Size = new System.Drawing.Size(117, 24);
			this.chkShowOnWebsite.TabIndex = 394;
			this.chkShowOnWebsite.Text = "Show On Website";
			this.chkShowOnWebsite.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlAccounting
			// 
			this.pnlAccounting.Controls.Add(this.btnAccountingEdit);
			this.pnlAccounting.Controls.Add(this.btnAccountingNew);
			this.pnlAccounting.Controls.Add(this.btnAccountingDelete);
			this.pnlAccounting.Controls.Add(this.fgAccounting);
			this.pnlAccounting.Controls.Add(this.label6);
			this.pnlAccounting.Location = new System.Drawing.Point(2, 34);
			this.pnlAccounting.Name = "pnlAccounting";
			this.pnlAccounting.Size = new System.Drawing.Size(556, 266);
			this.pnlAccounting.TabIndex = 13;
			this.pnlAccounting.Text = "Accounting";
			this.pnlAccounting.ThemeAware = true;
			// 
			// btnAccountingEdit
			// 
			this.btnAccountingEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccountingEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnAccountingEdit.Enabled = false;
			this.btnAccountingEdit.ImageIndex = 2;
			this.btnAccountingEdit.Location = new System.Drawing.Point(480, 232);
			this.btnAccountingEdit.Name = "btnAccountingEdit";
			this.btnAccountingEdit.Size = new System.Drawing.Size(36, 36);
			this.btnAccountingEdit.TabIndex = 379;
			this.btnAccountingEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnAccountingEdit, "Allows you to edit the information about the currently selected Division\'s Langua" +
				"ge");
			this.balloonTooltip.SetToolTipTitle(this.btnAccountingEdit, "Edit Division Language");
			this.btnAccountingEdit.Click += new System.EventHandler(this.btnAccountingEdit_Click);
			// 
			// btnAccountingNew
			// 
			this.btnAccountingNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccountingNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnAccountingNew.ImageIndex = 0;
			this.btnAccountingNew.Location = new System.Drawing.Point(441, 232);
			this.btnAccountingNew.Name = "btnAccountingNew";
			this.btnAccountingNew.Size = new System.Drawing.Size(36, 36);
			this.btnAccountingNew.TabIndex = 377;
			this.btnAccountingNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnAccountingNew, "Adds a new language to a specific Division so that you may localize the product f" +
				"or other languages.");
			this.balloonTooltip.SetToolTipTitle(this.btnAccountingNew, "Add Division Info");
			this.btnAccountingNew.Click += new System.EventHandler(this.btnAccountingNew_Click);
			// 
			// btnAccountingDelete
			// 
			this.btnAccountingDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccountingDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnAccountingDelete.Enabled = false;
			this.btnAccountingDelete.ImageIndex = 1;
			this.btnAccountingDelete.Location = new System.Drawing.Point(519, 232);
			this.btnAccountingDelete.Name = "btnAccountingDelete";
			this.btnAccountingDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAccountingDelete.TabIndex = 378;
			this.btnAccountingDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnAccountingDelete, "Allows you to delete the currently selected Division Language(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnAccountingDelete, "Delete Division Language");
			this.btnAccountingDelete.Click += new System.EventHandler(this.btnAccountingDelete_Click);
			// 
			// fgAccounting
			// 
			this.fgAccounting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAccounting.AllowEditing = false;
			this.fgAccounting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgAccounting.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAccounting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgAccounting.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgAccounting.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAccounting.ColumnInfo = "3,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System" +
				".Guid;}\t1{Width:220;Name:\"Name\";Caption:\"Division\";DataType:System.String;TextAlig" +
				"n:LeftCenter;}\t2{Width:51;Name:\"Account\";Caption:\"Income Account\";AllowEditing:F" +
				"alse;DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgAccounting.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgAccounting.DataSource = this.dsProducts.ProductAccounting;
			this.fgAccounting.ExtendLastCol = true;
			this.fgAccounting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgAccounting.Location = new System.Drawing.Point(1, 21);
			this.fgAccounting.Name = "fgAccounting";
			this.fgAccounting.Rows.Count = 1;
			this.fgAccounting.Rows.DefaultSize = 18;
			this.fgAccounting.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAccounting.ScrollTips = true;
			this.fgAccounting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAccounting.Size = new System.Drawing.Size(555, 210);
			this.fgAccounting.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgAccounting.TabIndex = 376;
			this.fgAccounting.Tree.Column = 0;
			this.fgAccounting.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Flat) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.XPStyle)));
			this.fgAccounting.DoubleClick += new System.EventHandler(this.fgAccounting_DoubleClick);
			this.fgAccounting.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAccounting_AfterSelChange);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(1, 2);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(330, 20);
			this.label6.TabIndex = 373;
			this.label6.Text = "Assigned Income Account & Taxation Rules";
			this.label6.UseMnemonic = false;
			// 
			// daAccounts
			// 
			this.daAccounts.SelectCommand = this.sqlSelectCommand6;
			this.daAccounts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "ProductAccounting", new System.Data.Common.DataColumnMapping[] {
																																																					   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																					   new System.Data.Common.DataColumnMapping("Account", "Account")})});
			// 
			// sqlSelectCommand6
			// 
			this.sqlSelectCommand6.CommandText = "SELECT ProductAccounting.ID, CompanyDivisions.Name, CAST(CompanyDivisionAccounts" +
				".AccountNo AS NVARCHAR) + \' \' + CompanyDivisionAccounts.Name AS Account FROM Pro" +
				"ductAccounting INNER JOIN CompanyDivisions ON ProductAccounting.CompanyDivisionI" +
				"D = CompanyDivisions.ID INNER JOIN CompanyDivisionAccounts ON ProductAccounting.I" +
				"ncomeAccountID = CompanyDivisionAccounts.ID WHERE (ProductAccounting.ProductID =" +
				" @ProductID) ORDER BY CompanyDivisions.Name, Account";
			this.sqlSelectCommand6.Connection = this.con;
			this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			// 
			// btnSubCategoryNew
			// 
			this.btnSubCategoryNew.Location = new System.Drawing.Point(550, 80);
			this.btnSubCategoryNew.Name = "btnSubCategoryNew";
			this.btnSubCategoryNew.Size = new System.Drawing.Size(24, 24);
			this.btnSubCategoryNew.TabIndex = 9;
			this.btnSubCategoryNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnSubCategoryNew, "Adds a new category to the system");
			this.balloonTooltip.SetToolTipTitle(this.btnSubCategoryNew, "Create New Category");
			this.btnSubCategoryNew.Click += new System.EventHandler(this.btnSubCategoryNew_Click);
			// 
			// pnlValuation
			// 
			this.pnlValuation.Controls.Add(this.btnValuationEdit);
			this.pnlValuation.Controls.Add(this.btnValuationNew);
			this.pnlValuation.Controls.Add(this.btnValuationDelete);
			this.pnlValuation.Controls.Add(this.fgValuation);
			this.pnlValuation.Location = new System.Drawing.Point(2, 34);
			this.pnlValuation.Name = "pnlValuation";
			this.pnlValuation.Size = new System.Drawing.Size(556, 266);
			this.pnlValuation.TabIndex = 14;
			this.pnlValuation.Text = "Valuation";
			this.pnlValuation.ThemeAware = true;
			// 
			// btnValuationEdit
			// 
			this.btnValuationEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValuationEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnValuationEdit.Enabled = false;
			this.btnValuationEdit.ImageIndex = 2;
			this.btnValuationEdit.Location = new System.Drawing.Point(480, 231);
			this.btnValuationEdit.Name = "btnValuationEdit";
			this.btnValuationEdit.Size = new System.Drawing.Size(36, 36);
			this.btnValuationEdit.TabIndex = 383;
			this.btnValuationEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnValuationEdit, "Allows you to edit the information about the currently selected Division\'s Langua" +
				"ge");
			this.balloonTooltip.SetToolTipTitle(this.btnValuationEdit, "Edit Division Language");
			this.btnValuationEdit.Click += new System.EventHandler(this.btnValuationEdit_Click);
			// 
			// btnValuationNew
			// 
			this.btnValuationNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValuationNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnValuationNew.ImageIndex = 0;
			this.btnValuationNew.Location = new System.Drawing.Point(441, 231);
			this.btnValuationNew.Name = "btnValuationNew";
			this.btnValuationNew.Size = new System.Drawing.Size(36, 36);
			this.btnValuationNew.TabIndex = 381;
			this.btnValuationNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnValuationNew, "Adds a new language to a specific Division so that you may localize the product f" +
				"or other languages.");
			this.balloonTooltip.SetToolTipTitle(this.btnValuationNew, "Add Division Info");
			this.btnValuationNew.Click += new System.EventHandler(this.btnValuationNew_Click);
			// 
			// btnValuationDelete
			// 
			this.btnValuationDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValuationDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnValuationDelete.Enabled = false;
			this.btnValuationDelete.ImageIndex = 1;
			this.btnValuationDelete.Location = new System.Drawing.Point(519, 231);
			this.btnValuationDelete.Name = "btnValuationDelete";
			this.btnValuationDelete.Size = new System.Drawing.Size(36, 36);
			this.btnValuationDelete.TabIndex = 382;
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
			this.fgValuation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgValuation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgValuation.ColumnInfo = "5,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System" +
				".Guid;}\t1{Width:106;Name:\"StartDate\";Caption:\"Start Date\";DataType:System.DateTi" +
				"me;Format:\"MMM/d/yyyy\";TextAlign:LeftCenter;}\t2{Width:115;Name:\"EndDate\";Captio" +
				"n:\"End Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:LeftCenter;}" +
				"\t3{Width:127;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";}\t4" +
				"{Width:36;Name:\"Total\";Caption:\"Total\";DataType:System.Decimal;Format:\"c\";}\t";
			this.fgValuation.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgValuation.DataSource = this.dsProducts.ProductValuations;
			this.fgValuation.ExtendLastCol = true;
			this.fgValuation.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgValuation.Location = new System.Drawing.Point(1, 2);
			this.fgValuation.Name = "fgValuation";
			this.fgValuation.Rows.Count = 1;
			this.fgValuation.Rows.DefaultSize = 18;
			this.fgValuation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgValuation.ScrollTips = true;
			this.fgValuation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgValuation.Size = new System.Drawing.Size(555, 228);
			this.fgValuation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgValuation.TabIndex = 380;
			this.fgValuation.Tree.Column = 0;
			this.fgValuation.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Flat) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.XPStyle)));
			this.fgValuation.DoubleClick += new System.EventHandler(this.fgValuation_DoubleClick);
			this.fgValuation.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgValuation_AfterSelChange);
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
				"ID = @ProductID) AND (CompanyDivisionID = @CompanyDivisionID) ORDER BY StartDate " +
				"DESC, EndDate DESC";
			this.sqlSelectCommand8.Connection = this.con;
			this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlSelectCommand8.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			// 
			// wWebSite
			// 
			this.wWebSite.BackIcon = null;
			this.wWebSite.CancelIcon = null;
			this.wWebSite.Controls.Add(this.wGeneral);
			this.wWebSite.FinishIcon = null;
			this.wWebSite.Location = new System.Drawing.Point(96, 5);
			this.wWebSite.Name = "wWebSite";
			this.wWebSite.NextIcon = null;
			this.wWebSite.Pages.AddRange(new Caltanex.Panel[] {
																this.wGeneral});
			this.wWebSite.ShowButtons = false;
			this.wWebSite.ShowPageBorder = false;
			this.wWebSite.Size = new System.Drawing.Size(459, 260);
			this.wWebSite.TabIndex = 404;
			// 
			// wGeneral
			// 
			this.wGeneral.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.wGeneral.Controls.Add(this.chkShowOnWebsite);
			this.wGeneral.Controls.Add(this.txtWebpageTitle);
			this.wGeneral.Controls.Add(this.txtWebpageDescription);
			this.wGeneral.Controls.Add(this.chkAllowWebSale);
			this.wGeneral.Controls.Add(this.chkShowDocuments);
			this.wGeneral.Controls.Add(this.chkShowSpecifications);
			this.wGeneral.Controls.Add(this.chkShowAccessories);
			this.wGeneral.Controls.Add(this.chkShowImageGallery);
			this.wGeneral.Controls.Add(this.cboProductPageLayout);
			this.wGeneral.Controls.Add(this.txtWebpageKeywords);
			this.wGeneral.Location = new System.Drawing.Point(0, 0);
			this.wGeneral.Name = "wGeneral";
			this.wGeneral.Size = new System.Drawing.Size(459, 260);
			this.wGeneral.TabIndex = 4;
			this.wGeneral.Text = "General";
			this.wGeneral.ThemeAware = true;
			// 
			// sideBar1
			// 
			this.sideBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.sideBar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.Empty;
			this.sideBar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.sideBar1.ColorScheme.ItemCheckedText = System.Drawing.Color.Black;
			this.sideBar1.ColorScheme.ItemExpandedBackground = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
			this.sideBar1.ColorScheme.ItemExpandedBackground2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
			this.sideBar1.ColorScheme.ItemExpandedText = System.Drawing.Color.Black;
			this.sideBar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(244)), ((System.Byte)(204)));
			this.sideBar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(209)), ((System.Byte)(147)));
			this.sideBar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.sideBar1.ColorScheme.ItemHotText = System.Drawing.Color.Black;
			this.sideBar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
			this.sideBar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
			this.sideBar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.sideBar1.ColorScheme.ItemPressedText = System.Drawing.Color.Black;
			this.sideBar1.ColorScheme.ItemText = System.Drawing.Color.Black;
			this.sideBar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
			this.sideBar1.ColorScheme.MenuBackground2 = System.Drawing.Color.White;
			this.sideBar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(128)));
			this.sideBar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((System.Byte)(94)), ((System.Byte)(137)), ((System.Byte)(207)));
			this.sideBar1.ColorScheme.MenuSide2 = System.Drawing.Color.Empty;
			this.sideBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.sideBar1.ExpandedPanel = this.sideBarPanelItem1;
			this.sideBar1.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.sideBar1.Location = new System.Drawing.Point(0, 0);
			this.sideBar1.Name = "sideBar1";
			this.sideBar1.Panels.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																					 this.sideBarPanelItem1});
			this.sideBar1.Size = new System.Drawing.Size(103, 266);
			this.sideBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.sideBar1.TabIndex = 405;
			this.sideBar1.Text = "sideBar1";
			this.sideBar1.UsingSystemColors = true;
			// 
			// sideBarPanelItem1
			// 
			this.sideBarPanelItem1.Name = "sideBarPanelItem1";
			this.sideBarPanelItem1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.sideBarPanelItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																								this.buttonItem1});
			this.sideBarPanelItem1.Text = "New Panel";
			// 
			// buttonItem1
			// 
			this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.buttonItem1.Text = "New Button";
			// 
			// frmProducts
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(852, 466);
			this.Controls.Add(this.cboSubCategory);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.txtModelNo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnOpenPhoto);
			this.Controls.Add(this.btnPhotoDelete);
			this.Controls.Add(this.btnPhotoNew);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.btnCategoryNew);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnSpellCheck);
			this.Controls.Add(this.btnSubCategoryNew);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProducts";
			this.Text = "Products";
			this.Controls.SetChildIndex(this.btnSubCategoryNew, 0);
			this.Controls.SetChildIndex(this.btnSpellCheck, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.chkActive, 0);
			this.Controls.SetChildIndex(this.btnCategoryNew, 0);
			this.Controls.SetChildIndex(this.picPhoto, 0);
			this.Controls.SetChildIndex(this.btnPhotoNew, 0);
			this.Controls.SetChildIndex(this.btnPhotoDelete, 0);
			this.Controls.SetChildIndex(this.btnOpenPhoto, 0);
			this.Controls.SetChildIndex(this.txtFind, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.txtModelNo, 0);
			this.Controls.SetChildIndex(this.cboCategory, 0);
			this.Controls.SetChildIndex(this.cboSubCategory, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsProducts)).EndInit();
			this.pnlGeneral.ResumeLayout(false);
			this.pnlDescription.ResumeLayout(false);
			this.pnlSpecifications.ResumeLayout(false);
			this.pnlSuppliers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSuppliers)).EndInit();
			this.pnlPriceLists.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgPriceLists)).EndInit();
			this.pnlSimilarProducts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgRelatedProducts)).EndInit();
			this.pnlPackaging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgPackaging)).EndInit();
			this.pnlInventory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgInventory)).EndInit();
			this.pnlCompetitors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgCompetitors)).EndInit();
			this.pnlImageGallery.ResumeLayout(false);
			this.pnlDocuments.ResumeLayout(false);
			this.pnlDivisionInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDivisionInfo)).EndInit();
			this.pnlWebSiteSetup.ResumeLayout(false);
			this.pnlAccounting.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgAccounting)).EndInit();
			this.pnlValuation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgValuation)).EndInit();
			this.wWebSite.ResumeLayout(false);
			this.wGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
