/*
 * Provides the editor for warehouse records (the form is titled "Locations/Store Fronts"), built
 * on a base form that supplies the list grid, tabs, data binding, connection and save logic. A
 * quick search fills the left-hand list, and GetData loads the selected record into the bound
 * controls. When a tab is selected, its inventory, adjustment, transfer or shipment data is loaded
 * on demand through SQL adapters keyed on the current record ID into the shared dsWarehouses
 * dataset. ValidateRecord decides whether pending edits may be left or saved. Search, new-record
 * and inventory-wizard actions call it first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Web.Services.Protocols;
using System.Data.OleDb;
using System.Data.SqlClient;

using Evolution.Windows;
using Evolution.User_Controls;

namespace Evolution
{
	/// <summary>
	/// Summary description for Warehouses.
	/// </summary>
	public class frmWarehouses : frmDefaultForm
	{
		Caltanex.HiButton btnSearch;
		Caltanex.HiButton btnAddress;
		Caltanex.CheckBoxXP chkActive;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Data.SqlClient.SqlDataAdapter daWarehouseInventory;
		/// <summary>
		/// Typed dataset shared by every grid on the form. Each adapter fills one of its tables,
		/// and EnforceConstraints is off so partial column sets can be loaded.
		/// </summary>
		private dsWarehouses dsWarehouses;
		private Caltanex.HiButton btnInventoryReceive;
		private Caltanex.CheckBoxXP chkUseSecondary;
		private Caltanex.TextBoxEx txtSecondaryAddress;
		private Caltanex.HiButton btnSecondaryAddress;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlDetails;
		private Caltanex.Panel pnlInventory;
		private Caltanex.Panel pnlNotes;
		private Caltanex.TextBoxEx txtPagerExt;
		private Caltanex.TextBoxEx txtPhone2Ext;
		private Caltanex.TextBoxEx txtPhone;
		private Caltanex.TextBoxEx txtSecondaryPagerExt;
		private Caltanex.TextBoxEx txtSecondaryPhone2Ext;
		private Caltanex.TextBoxEx txtSecondaryPhone1Ext;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtAddress;
		private Caltanex.TextBoxEx txtWWW;
		private Caltanex.TextBoxEx txtEmailAddress;
		/// <summary>
		/// Fills WarehouseResults for fgList. btnSearch_Click rewrites its command text and
		/// parameters on every search.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daWarehouseResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private Caltanex.NumberEditor txtCapacity;
		private Caltanex.NumberEditor txtDeliveryTime;
		private Caltanex.NumberEditor txtOverHeadYearly;
		private Caltanex.NumberEditor txtOverheadPerItem;
		private C1.Win.C1FlexGrid.C1FlexGrid fgInventory;
		private Caltanex.TextBoxEx txtFind;
		private Caltanex.TextBoxEx textBoxEx8;
		private Caltanex.TextBoxEx textBoxEx9;
		private Caltanex.TextBoxEx textBoxEx10;
		private Caltanex.TextBoxEx textBoxEx11;
		private Caltanex.TextBoxEx textBoxEx12;
		private Caltanex.TextBoxEx textBoxEx13;
		private Caltanex.TextBoxEx textBoxEx14;
		private Caltanex.TextBoxEx txtPhone1;
		private Caltanex.TextBoxEx txtPhone2;
		private Caltanex.TextBoxEx txtCell;
		private Caltanex.TextBoxEx txtPager;
		private Caltanex.TextBoxEx txtFax1;
		private Caltanex.TextBoxEx txtFax2;
		private Caltanex.TextBoxEx txtTollFree;
		private Caltanex.HiButton btnTransferInventory;
		private Caltanex.HTMLEditor hNotes;
		private Caltanex.HiButton btnInventoryEdit;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private Caltanex.HiButton btnInventoryNew;
		private Caltanex.Panel pnlTransfers;
		private Caltanex.Panel pnlAdjustments;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
		private System.Data.SqlClient.SqlDataAdapter daAdjustments;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private Caltanex.HiButton btnTransferNew;
		private Caltanex.HiButton btnTransferView;
		private System.Data.SqlClient.SqlDataAdapter daTransfers;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private C1.Win.C1FlexGrid.C1FlexGrid fgTransfers;
		private Caltanex.Panel pnlShipments;
		private Caltanex.HiButton btnShipmentEdit;
		private System.Data.SqlClient.SqlDataAdapter daShipments;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private C1.Win.C1FlexGrid.C1FlexGrid fgShipments;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmWarehouses()
		{
			InitializeComponent();

			// With no connection string the product search editor is not attached, so the
			// ProductID column keeps its plain editor.
			if(Program.ConnectionString != string.Empty)
			{
				User_Controls.fgSearchCombo fgInventoryEditor = new Evolution.User_Controls.fgSearchCombo();
				fgInventoryEditor.DropDownControl = new frmSearchProducts(User.CompanyDivisionID, true);

				fgInventory.Cols["ProductID"].Editor = fgInventoryEditor;
				// Placeholder map; tabs_SelectedIndexChanged replaces it with the products stocked
				// in the current warehouse.
				fgInventory.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWarehouses));
			this.btnSearch = new Caltanex.HiButton();
			this.dsWarehouses = new Evolution.dsWarehouses();
			this.btnAddress = new Caltanex.HiButton();
			this.daWarehouseResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.chkActive = new Caltanex.CheckBoxXP();
			this.btnInventoryReceive = new Caltanex.HiButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.chkUseSecondary = new Caltanex.CheckBoxXP();
			this.txtSecondaryAddress = new Caltanex.TextBoxEx();
			this.txtPagerExt = new Caltanex.TextBoxEx();
			this.txtPhone2Ext = new Caltanex.TextBoxEx();
			this.txtPhone = new Caltanex.TextBoxEx();
			this.txtSecondaryPagerExt = new Caltanex.TextBoxEx();
			this.txtSecondaryPhone2Ext = new Caltanex.TextBoxEx();
			this.txtSecondaryPhone1Ext = new Caltanex.TextBoxEx();
			this.txtWWW = new Caltanex.TextBoxEx();
			this.txtEmailAddress = new Caltanex.TextBoxEx();
			this.txtAddress = new Caltanex.TextBoxEx();
			this.daWarehouseInventory = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.btnSecondaryAddress = new Caltanex.HiButton();
			this.pnlGeneral = new Caltanex.Panel();
			this.txtTollFree = new Caltanex.TextBoxEx();
			this.txtFax2 = new Caltanex.TextBoxEx();
			this.txtFax1 = new Caltanex.TextBoxEx();
			this.txtPager = new Caltanex.TextBoxEx();
			this.txtCell = new Caltanex.TextBoxEx();
			this.txtPhone2 = new Caltanex.TextBoxEx();
			this.txtPhone1 = new Caltanex.TextBoxEx();
			this.textBoxEx8 = new Caltanex.TextBoxEx();
			this.textBoxEx9 = new Caltanex.TextBoxEx();
			this.textBoxEx10 = new Caltanex.TextBoxEx();
			this.textBoxEx11 = new Caltanex.TextBoxEx();
			this.textBoxEx12 = new Caltanex.TextBoxEx();
			this.textBoxEx13 = new Caltanex.TextBoxEx();
			this.textBoxEx14 = new Caltanex.TextBoxEx();
			this.pnlDetails = new Caltanex.Panel();
			this.txtOverheadPerItem = new Caltanex.NumberEditor();
			this.txtOverHeadYearly = new Caltanex.NumberEditor();
			this.txtDeliveryTime = new Caltanex.NumberEditor();
			this.txtCapacity = new Caltanex.NumberEditor();
			this.pnlInventory = new Caltanex.Panel();
			this.btnInventoryNew = new Caltanex.HiButton();
			this.btnInventoryEdit = new Caltanex.HiButton();
			this.fgInventory = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnTransferInventory = new Caltanex.HiButton();
			this.pnlNotes = new Caltanex.Panel();
			this.hNotes = new Caltanex.HTMLEditor();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtFind = new Caltanex.TextBoxEx();
			this.pnlTransfers = new Caltanex.Panel();
			this.btnTransferView = new Caltanex.HiButton();
			this.fgTransfers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnTransferNew = new Caltanex.HiButton();
			this.pnlAdjustments = new Caltanex.Panel();
			this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.daAdjustments = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daTransfers = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.pnlShipments = new Caltanex.Panel();
			this.btnShipmentEdit = new Caltanex.HiButton();
			this.fgShipments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.daShipments = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsWarehouses)).BeginInit();
			this.pnlGeneral.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.pnlInventory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgInventory)).BeginInit();
			this.pnlNotes.SuspendLayout();
			this.pnlTransfers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgTransfers)).BeginInit();
			this.pnlAdjustments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
			this.pnlShipments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgShipments)).BeginInit();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Syst" +
    "em.Guid;}\t1{Width:40;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign" +
    ":LeftCenter;}\t";
			this.fgList.DataSource = this.dsWarehouses.WarehouseResults;
			this.fgList.Location = new System.Drawing.Point(4, 34);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(209, 379);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(43, 415);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(4, 415);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(82, 415);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
    "e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlDetails);
			this.tabs.Controls.Add(this.pnlInventory);
			this.tabs.Controls.Add(this.pnlAdjustments);
			this.tabs.Controls.Add(this.pnlTransfers);
			this.tabs.Controls.Add(this.pnlShipments);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(216, 122);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 2;
			this.tabs.SelectedTab = this.pnlInventory;
			this.tabs.Size = new System.Drawing.Size(547, 328);
			this.tabs.TabIndex = 10;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																 this.pnlGeneral,
																 this.pnlDetails,
																 this.pnlInventory,
																 this.pnlAdjustments,
																 this.pnlTransfers,
																 this.pnlShipments,
																 this.pnlNotes});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Warehouses";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(190, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Tag = "Search16";
			this.balloonTooltip.SetToolTipText(this.btnSearch, "Searches the available Items for the text that you entered in the quick search bo" +
    "x.");
			this.balloonTooltip.SetToolTipTitle(this.btnSearch, "Quick Search");
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// dsWarehouses
			// 
			this.dsWarehouses.DataSetName = "dsWarehouses";
			this.dsWarehouses.EnforceConstraints = false;
			this.dsWarehouses.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnAddress
			// 
			this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnAddress.Location = new System.Drawing.Point(224, 32);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(60, 22);
			this.btnAddress.TabIndex = 6;
			this.btnAddress.Text = "Address";
			this.balloonTooltip.SetToolTipText(this.btnAddress, "Brings up a window that will allow you to enter the address in parts and will ent" +
    "er the address that you enter into the address box in the right format.\\r\\n\\r\\nTh" +
    "is function is provided so that you can become comfortable with the system. To s" +
    "peed up entry, enter the addresses directly into the address window in the corre" +
    "ct format. If the system doesn\'t understand what you typed, it will bring up the " +
    "formatted window asking you for addtional information.");
			this.balloonTooltip.SetToolTipTitle(this.btnAddress, "Enter Address");
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// daWarehouseResults
			// 
			this.daWarehouseResults.SelectCommand = this.sqlSelectCommand1;
			this.daWarehouseResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "Warehouses", new System.Data.Common.DataColumnMapping[] {
																																																		new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																		new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Warehouses ORDER BY Name";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// chkActive
			// 
			this.chkActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dataBinding.SetControlProperty(this.chkActive, "Checked");
			this.dataBinding.SetDataField(this.chkActive, "Active");
			this.chkActive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkActive.Location = new System.Drawing.Point(224, 66);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(60, 24);
			this.chkActive.TabIndex = 8;
			this.chkActive.Text = "Active";
			this.chkActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
			// 
			// btnInventoryReceive
			// 
			this.btnInventoryReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInventoryReceive.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryReceive.DisabledIcon")));
			this.btnInventoryReceive.Icon = ((System.Drawing.Icon)(resources.GetObject("btnInventoryReceive.Icon")));
			this.btnInventoryReceive.Location = new System.Drawing.Point(3, 269);
			this.btnInventoryReceive.Name = "btnInventoryReceive";
			this.btnInventoryReceive.Size = new System.Drawing.Size(38, 38);
			this.btnInventoryReceive.TabIndex = 1;
			this.balloonTooltip.SetToolTipText(this.btnInventoryReceive, "Use this function to receive an order into your warehouse.");
			this.balloonTooltip.SetToolTipTitle(this.btnInventoryReceive, "Receive Order");
			this.btnInventoryReceive.Click += new System.EventHandler(this.btnInventoryReceive_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(1, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(173, 20);
			this.label3.TabIndex = 284;
			this.label3.Text = "Primary Phone Numbers";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(1, 204);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 20);
			this.label8.TabIndex = 291;
			this.label8.Text = "Internet";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(254, 10);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(32, 16);
			this.label16.TabIndex = 239;
			this.label16.Text = "sq. ft.";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(206, 38);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(26, 16);
			this.label14.TabIndex = 236;
			this.label14.Text = "days";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkUseSecondary
			// 
			this.chkUseSecondary.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkUseSecondary, "Checked");
			this.dataBinding.SetDataField(this.chkUseSecondary, "UseSecondary");
			this.chkUseSecondary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkUseSecondary.Location = new System.Drawing.Point(285, 2);
			this.chkUseSecondary.Name = "chkUseSecondary";
			this.chkUseSecondary.Size = new System.Drawing.Size(250, 18);
			this.chkUseSecondary.TabIndex = 10;
			this.chkUseSecondary.Text = "Secondary Contact Information";
			this.chkUseSecondary.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// txtSecondaryAddress
			// 
			this.txtSecondaryAddress.AcceptsReturn = true;
			this.txtSecondaryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryAddress, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryAddress, "SecondaryAddress");
			this.txtSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtSecondaryAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.txtSecondaryAddress.Location = new System.Drawing.Point(568, 32);
			this.txtSecondaryAddress.MaxLength = 200;
			this.txtSecondaryAddress.Multiline = true;
			this.txtSecondaryAddress.Name = "txtSecondaryAddress";
			this.txtSecondaryAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSecondaryAddress.Size = new System.Drawing.Size(192, 88);
			this.txtSecondaryAddress.TabIndex = 9;
			this.txtSecondaryAddress.Text = "";
			this.txtSecondaryAddress.WordWrap = false;
			// 
			// txtPagerExt
			// 
			this.txtPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPagerExt, "Text");
			this.dataBinding.SetDataField(this.txtPagerExt, "PagerExt");
			this.txtPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPagerExt.Location = new System.Drawing.Point(207, 100);
			this.txtPagerExt.MaxLength = 6;
			this.txtPagerExt.Name = "txtPagerExt";
			this.txtPagerExt.Size = new System.Drawing.Size(49, 24);
			this.txtPagerExt.TabIndex = 6;
			this.txtPagerExt.Text = "";
			this.txtPagerExt.WordWrap = false;
			// 
			// txtPhone2Ext
			// 
			this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
			this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone2Ext.Location = new System.Drawing.Point(207, 50);
			this.txtPhone2Ext.MaxLength = 6;
			this.txtPhone2Ext.Name = "txtPhone2Ext";
			this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
			this.txtPhone2Ext.TabIndex = 3;
			this.txtPhone2Ext.Text = "";
			this.txtPhone2Ext.WordWrap = false;
			// 
			// txtPhone
			// 
			this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone, "Text");
			this.dataBinding.SetDataField(this.txtPhone, "Phone1Ext");
			this.txtPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone.Location = new System.Drawing.Point(207, 25);
			this.txtPhone.MaxLength = 6;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(49, 24);
			this.txtPhone.TabIndex = 1;
			this.txtPhone.Text = "";
			this.txtPhone.WordWrap = false;
			// 
			// txtSecondaryPagerExt
			// 
			this.txtSecondaryPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryPagerExt, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryPagerExt, "SecondaryPagerExt");
			this.txtSecondaryPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSecondaryPagerExt.Location = new System.Drawing.Point(473, 100);
			this.txtSecondaryPagerExt.MaxLength = 6;
			this.txtSecondaryPagerExt.Name = "txtSecondaryPagerExt";
			this.txtSecondaryPagerExt.Size = new System.Drawing.Size(49, 24);
			this.txtSecondaryPagerExt.TabIndex = 17;
			this.txtSecondaryPagerExt.Text = "";
			this.txtSecondaryPagerExt.WordWrap = false;
			// 
			// txtSecondaryPhone2Ext
			// 
			this.txtSecondaryPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryPhone2Ext, "SecondaryPhone2Ext");
			this.txtSecondaryPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSecondaryPhone2Ext.Location = new System.Drawing.Point(473, 50);
			this.txtSecondaryPhone2Ext.MaxLength = 6;
			this.txtSecondaryPhone2Ext.Name = "txtSecondaryPhone2Ext";
			this.txtSecondaryPhone2Ext.Size = new System.Drawing.Size(49, 24);
			this.txtSecondaryPhone2Ext.TabIndex = 14;
			this.txtSecondaryPhone2Ext.Text = "";
			this.txtSecondaryPhone2Ext.WordWrap = false;
			// 
			// txtSecondaryPhone1Ext
			// 
			this.txtSecondaryPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryPhone1Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryPhone1Ext, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryPhone1Ext, "SecondaryPhone1Ext");
			this.txtSecondaryPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSecondaryPhone1Ext.Location = new System.Drawing.Point(473, 25);
			this.txtSecondaryPhone1Ext.MaxLength = 6;
			this.txtSecondaryPhone1Ext.Name = "txtSecondaryPhone1Ext";
			this.txtSecondaryPhone1Ext.Size = new System.Drawing.Size(49, 24);
			this.txtSecondaryPhone1Ext.TabIndex = 12;
			this.txtSecondaryPhone1Ext.Text = "";
			this.txtSecondaryPhone1Ext.WordWrap = false;
			// 
			// txtWWW
			// 
			this.txtWWW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWWW.Caption = "WWW";
			this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "SiteURL");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWWW.Location = new System.Drawing.Point(46, 251);
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(493, 24);
			this.txtWWW.TabIndex = 22;
			this.txtWWW.Text = "";
			this.txtWWW.ValidationType = Caltanex.ValidationTypes.General;
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailAddress.Caption = "Email";
			this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
			this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
			this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEmailAddress.Location = new System.Drawing.Point(46, 225);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(493, 24);
			this.txtEmailAddress.TabIndex = 21;
			this.txtEmailAddress.Text = "";
			this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.Email;
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.txtAddress.Location = new System.Drawing.Point(286, 32);
			this.txtAddress.MaxLength = 200;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAddress.Size = new System.Drawing.Size(192, 88);
			this.txtAddress.TabIndex = 7;
			this.txtAddress.Text = "";
			this.txtAddress.WordWrap = false;
			// 
			// daWarehouseInventory
			// 
			this.daWarehouseInventory.SelectCommand = this.sqlSelectCommand2;
			this.daWarehouseInventory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										   new System.Data.Common.DataTableMapping("Table", "Inventory", new System.Data.Common.DataColumnMapping[] {
																																																						 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																						 new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																						 new System.Data.Common.DataColumnMapping("WarehouseID", "WarehouseID"),
																																																						 new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
																																																						 new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																						 new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																						 new System.Data.Common.DataColumnMapping("MinQuantity", "MinQuantity"),
																																																						 new System.Data.Common.DataColumnMapping("MaxQuantity", "MaxQuantity")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT Inventory.ID, Inventory.ProductID, Inventory.WarehouseID, Inventory.Quanti" +
    "ty, Inventory.Modified, Inventory.ModifiedByID, Inventory.MinQuantity, Inventory" +
    ".MaxQuantity, ISNULL\r\n((SELECT SUM(Units) \r\nFROM InventoryAllocated \r\nWHERE In" +
    "ventoryAllocated.InventoryID = Inventory.ID), 0) AS Allocated, \r\n              " +
    "   ISNULL(Inventory.Quantity, 0)- ISNULL \r\n((SELECT SUM(Units) \r\nFROM Invento" +
    "ryAllocated \r\nWHERE InventoryAllocated.InventoryID = Inventory.ID), 0) AS Adju" +
    "stedQuantity\r\nFROM Inventory INNER JOIN Products ON Inventory.ProductID = Prod" +
    "ucts.ID\r\nWHERE (Inventory.WarehouseID = @WarehouseID)\r\nORDER BY Products.Model" +
    ", Products.Name";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
			// 
			// btnSecondaryAddress
			// 
			this.btnSecondaryAddress.BackColor = System.Drawing.SystemColors.Control;
			this.btnSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSecondaryAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnSecondaryAddress.Location = new System.Drawing.Point(501, 32);
			this.btnSecondaryAddress.Name = "btnSecondaryAddress";
			this.btnSecondaryAddress.Size = new System.Drawing.Size(64, 33);
			this.btnSecondaryAddress.TabIndex = 8;
			this.btnSecondaryAddress.Text = "Secondary Address";
			this.balloonTooltip.SetToolTipText(this.btnSecondaryAddress, "Brings up a window that will allow you to enter the address in parts and will ent" +
    "er the address that you enter into the address box in the right format.\\r\\n\\r\\nTh" +
    "is function is provided so that you can become comfortable with the system. To s" +
    "peed up entry, enter the addresses directly into the address window in the corre" +
    "ct format. If the system doesn\'t understand what you typed, it will bring up the " +
    "formatted window asking you for addtional information.");
			this.balloonTooltip.SetToolTipTitle(this.btnSecondaryAddress, "Enter Address");
			this.btnSecondaryAddress.Click += new System.EventHandler(this.btnSecondaryAddress_Click);
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.txtTollFree);
			this.pnlGeneral.Controls.Add(this.txtFax2);
			this.pnlGeneral.Controls.Add(this.txtFax1);
			this.pnlGeneral.Controls.Add(this.txtPager);
			this.pnlGeneral.Controls.Add(this.txtCell);
			this.pnlGeneral.Controls.Add(this.txtPhone2);
			this.pnlGeneral.Controls.Add(this.txtPhone1);
			this.pnlGeneral.Controls.Add(this.textBoxEx8);
			this.pnlGeneral.Controls.Add(this.textBoxEx9);
			this.pnlGeneral.Controls.Add(this.textBoxEx10);
			this.pnlGeneral.Controls.Add(this.textBoxEx11);
			this.pnlGeneral.Controls.Add(this.textBoxEx12);
			this.pnlGeneral.Controls.Add(this.textBoxEx13);
			this.pnlGeneral.Controls.Add(this.textBoxEx14);
			this.pnlGeneral.Controls.Add(this.txtWWW);
			this.pnlGeneral.Controls.Add(this.txtEmailAddress);
			this.pnlGeneral.Controls.Add(this.txtSecondaryPagerExt);
			this.pnlGeneral.Controls.Add(this.txtSecondaryPhone2Ext);
			this.pnlGeneral.Controls.Add(this.txtSecondaryPhone1Ext);
			this.pnlGeneral.Controls.Add(this.txtPagerExt);
			this.pnlGeneral.Controls.Add(this.txtPhone2Ext);
			this.pnlGeneral.Controls.Add(this.txtPhone);
			this.pnlGeneral.Controls.Add(this.chkUseSecondary);
			this.pnlGeneral.Controls.Add(this.label3);
			this.pnlGeneral.Controls.Add(this.label8);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(543, 306);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// txtTollFree
			// 
			this.txtTollFree.AcceptsTab = true;
			this.txtTollFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTollFree.Caption = "Toll Free";
			this.txtTollFree.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtTollFree, "Text");
			this.dataBinding.SetDataField(this.txtTollFree, "TollFree");
			this.txtTollFree.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTollFree.Location = new System.Drawing.Point(54, 175);
			this.txtTollFree.MaxLength = 20;
			this.txtTollFree.Name = "txtTollFree";
			this.txtTollFree.Size = new System.Drawing.Size(150, 24);
			this.txtTollFree.TabIndex = 9;
			this.txtTollFree.Text = "";
			this.txtTollFree.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtTollFree.WordWrap = false;
			// 
			// txtFax2
			// 
			this.txtFax2.AcceptsTab = true;
			this.txtFax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax2.Caption = "Fax 2";
			this.txtFax2.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtFax2, "Text");
			this.dataBinding.SetDataField(this.txtFax2, "Fax2");
			this.txtFax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFax2.Location = new System.Drawing.Point(54, 150);
			this.txtFax2.MaxLength = 20;
			this.txtFax2.Name = "txtFax2";
			this.txtFax2.Size = new System.Drawing.Size(150, 24);
			this.txtFax2.TabIndex = 8;
			this.txtFax2.Text = "";
			this.txtFax2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtFax2.WordWrap = false;
			// 
			// txtFax1
			// 
			this.txtFax1.AcceptsTab = true;
			this.txtFax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax1.Caption = "Fax 1";
			this.txtFax1.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtFax1, "Text");
			this.dataBinding.SetDataField(this.txtFax1, "Fax1");
			this.txtFax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFax1.Location = new System.Drawing.Point(54, 125);
			this.txtFax1.MaxLength = 20;
			this.txtFax1.Name = "txtFax1";
			this.txtFax1.Size = new System.Drawing.Size(150, 24);
			this.txtFax1.TabIndex = 7;
			this.txtFax1.Text = "";
			this.txtFax1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtFax1.WordWrap = false;
			// 
			// txtPager
			// 
			this.txtPager.AcceptsTab = true;
			this.txtPager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPager.Caption = "Pager";
			this.txtPager.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPager, "Text");
			this.dataBinding.SetDataField(this.txtPager, "Pager");
			this.txtPager.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPager.Location = new System.Drawing.Point(54, 100);
			this.txtPager.MaxLength = 20;
			this.txtPager.Name = "txtPager";
			this.txtPager.Size = new System.Drawing.Size(150, 24);
			this.txtPager.TabIndex = 5;
			this.txtPager.Text = "";
			this.txtPager.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPager.WordWrap = false;
			// 
			// txtCell
			// 
			this.txtCell.AcceptsTab = true;
			this.txtCell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCell.Caption = "Mobile #";
			this.txtCell.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtCell, "Text");
			this.dataBinding.SetDataField(this.txtCell, "Cell");
			this.txtCell.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCell.Location = new System.Drawing.Point(54, 75);
			this.txtCell.MaxLength = 20;
			this.txtCell.Name = "txtCell";
			this.txtCell.Size = new System.Drawing.Size(150, 24);
			this.txtCell.TabIndex = 4;
			this.txtCell.Text = "";
			this.txtCell.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtCell.WordWrap = false;
			// 
			// txtPhone2
			// 
			this.txtPhone2.AcceptsTab = true;
			this.txtPhone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone2.Caption = "Phone 2";
			this.txtPhone2.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone2, "Text");
			this.dataBinding.SetDataField(this.txtPhone2, "Phone2");
			this.txtPhone2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone2.Location = new System.Drawing.Point(54, 50);
			this.txtPhone2.MaxLength = 20;
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(150, 24);
			this.txtPhone2.TabIndex = 2;
			this.txtPhone2.Text = "";
			this.txtPhone2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone2.WordWrap = false;
			// 
			// txtPhone1
			// 
			this.txtPhone1.AcceptsTab = true;
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1.Caption = "Phone 1";
			this.txtPhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone1.Location = new System.Drawing.Point(54, 25);
			this.txtPhone1.MaxLength = 20;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(150, 24);
			this.txtPhone1.TabIndex = 0;
			this.txtPhone1.Text = "";
			this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone1.WordWrap = false;
			// 
			// textBoxEx8
			// 
			this.textBoxEx8.AcceptsTab = true;
			this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx8.Caption = "Toll Free";
			this.textBoxEx8.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
			this.dataBinding.SetDataField(this.textBoxEx8, "SecondaryTollFree");
			this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx8.Location = new System.Drawing.Point(320, 175);
			this.textBoxEx8.MaxLength = 20;
			this.textBoxEx8.Name = "textBoxEx8";
			this.textBoxEx8.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx8.TabIndex = 20;
			this.textBoxEx8.Text = "";
			this.textBoxEx8.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx8.WordWrap = false;
			// 
			// textBoxEx9
			// 
			this.textBoxEx9.AcceptsTab = true;
			this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx9.Caption = "Fax 2";
			this.textBoxEx9.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx9, "Text");
			this.dataBinding.SetDataField(this.textBoxEx9, "SecondaryFax2");
			this.textBoxEx9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx9.Location = new System.Drawing.Point(320, 150);
			this.textBoxEx9.MaxLength = 20;
			this.textBoxEx9.Name = "textBoxEx9";
			this.textBoxEx9.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx9.TabIndex = 19;
			this.textBoxEx9.Text = "";
			this.textBoxEx9.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx9.WordWrap = false;
			// 
			// textBoxEx10
			// 
			this.textBoxEx10.AcceptsTab = true;
			this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx10.Caption = "Fax 1";
			this.textBoxEx10.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx10, "Text");
			this.dataBinding.SetDataField(this.textBoxEx10, "SecondaryFax1");
			this.textBoxEx10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx10.Location = new System.Drawing.Point(320, 125);
			this.textBoxEx10.MaxLength = 20;
			this.textBoxEx10.Name = "textBoxEx10";
			this.textBoxEx10.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx10.TabIndex = 18;
			this.textBoxEx10.Text = "";
			this.textBoxEx10.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx10.WordWrap = false;
			// 
			// textBoxEx11
			// 
			this.textBoxEx11.AcceptsTab = true;
			this.textBoxEx11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx11.Caption = "Pager";
			this.textBoxEx11.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx11, "Text");
			this.dataBinding.SetDataField(this.textBoxEx11, "SecondaryPager");
			this.textBoxEx11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx11.Location = new System.Drawing.Point(320, 100);
			this.textBoxEx11.MaxLength = 20;
			this.textBoxEx11.Name = "textBoxEx11";
			this.textBoxEx11.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx11.TabIndex = 16;
			this.textBoxEx11.Text = "";
			this.textBoxEx11.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx11.WordWrap = false;
			// 
			// textBoxEx12
			// 
			this.textBoxEx12.AcceptsTab = true;
			this.textBoxEx12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx12.Caption = "Mobile #";
			this.textBoxEx12.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx12, "Text");
			this.dataBinding.SetDataField(this.textBoxEx12, "SecondaryCell");
			this.textBoxEx12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx12.Location = new System.Drawing.Point(320, 75);
			this.textBoxEx12.MaxLength = 20;
			this.textBoxEx12.Name = "textBoxEx12";
			this.textBoxEx12.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx12.TabIndex = 15;
			this.textBoxEx12.Text = "";
			this.textBoxEx12.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx12.WordWrap = false;
			// 
			// textBoxEx13
			// 
			this.textBoxEx13.AcceptsTab = true;
			this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx13.Caption = "Phone 2";
			this.textBoxEx13.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx13, "Text");
			this.dataBinding.SetDataField(this.textBoxEx13, "SecondaryPhone2");
			this.textBoxEx13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx13.Location = new System.Drawing.Point(320, 50);
			this.textBoxEx13.MaxLength = 20;
			this.textBoxEx13.Name = "textBoxEx13";
			this.textBoxEx13.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx13.TabIndex = 13;
			this.textBoxEx13.Text = "";
			this.textBoxEx13.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx13.WordWrap = false;
			// 
			// textBoxEx14
			// 
			this.textBoxEx14.AcceptsTab = true;
			this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx14.Caption = "Phone 1";
			this.textBoxEx14.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx14, "Text");
			this.dataBinding.SetDataField(this.textBoxEx14, "SecondaryPhone1");
			this.textBoxEx14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx14.Location = new System.Drawing.Point(320, 25);
			this.textBoxEx14.MaxLength = 20;
			this.textBoxEx14.Name = "textBoxEx14";
			this.textBoxEx14.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx14.TabIndex = 11;
			this.textBoxEx14.Text = "";
			this.textBoxEx14.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx14.WordWrap = false;
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.txtOverheadPerItem);
			this.pnlDetails.Controls.Add(this.txtOverHeadYearly);
			this.pnlDetails.Controls.Add(this.txtDeliveryTime);
			this.pnlDetails.Controls.Add(this.txtCapacity);
			this.pnlDetails.Controls.Add(this.label16);
			this.pnlDetails.Controls.Add(this.label14);
			this.pnlDetails.Location = new System.Drawing.Point(2, 20);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(543, 306);
			this.pnlDetails.TabIndex = 1;
			this.pnlDetails.Text = "Details";
			this.pnlDetails.ThemeAware = true;
			// 
			// txtOverheadPerItem
			// 
			this.txtOverheadPerItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOverheadPerItem.Caption = "Overhead (per item)";
			this.txtOverheadPerItem.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtOverheadPerItem, "Value");
			this.dataBinding.SetDataField(this.txtOverheadPerItem, "OverheadPerItem");
			this.txtOverheadPerItem.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtOverheadPerItem.Location = new System.Drawing.Point(402, 34);
			this.txtOverheadPerItem.Maximum = new decimal(new int[] {
																		-1,
																		-1,
																		-1,
																		0});
			this.txtOverheadPerItem.Minimum = new decimal(new int[] {
																		-1,
																		-1,
																		-1,
																		-2147483648});
			this.txtOverheadPerItem.Name = "txtOverheadPerItem";
			this.txtOverheadPerItem.Size = new System.Drawing.Size(134, 24);
			this.txtOverheadPerItem.TabIndex = 3;
			this.txtOverheadPerItem.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtOverHeadYearly
			// 
			this.txtOverHeadYearly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOverHeadYearly.Caption = "Overhead (Yearly)";
			this.txtOverHeadYearly.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtOverHeadYearly, "Value");
			this.dataBinding.SetDataField(this.txtOverHeadYearly, "OverheadYearly");
			this.txtOverHeadYearly.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtOverHeadYearly.Location = new System.Drawing.Point(402, 7);
			this.txtOverHeadYearly.Maximum = new decimal(new int[] {
																	   -1,
																	   -1,
																	   -1,
																	   0});
			this.txtOverHeadYearly.Minimum = new decimal(new int[] {
																	   -1,
																	   -1,
																	   -1,
																	   -2147483648});
			this.txtOverHeadYearly.Name = "txtOverHeadYearly";
			this.txtOverHeadYearly.Size = new System.Drawing.Size(134, 24);
			this.txtOverHeadYearly.TabIndex = 1;
			this.txtOverHeadYearly.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtDeliveryTime
			// 
			this.txtDeliveryTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDeliveryTime.Caption = "Delivery Time";
			this.txtDeliveryTime.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtDeliveryTime, "Value");
			this.dataBinding.SetDataField(this.txtDeliveryTime, "DeliveryTime");
			this.txtDeliveryTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDeliveryTime.Location = new System.Drawing.Point(119, 34);
			this.txtDeliveryTime.Maximum = new decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 0});
			this.txtDeliveryTime.Minimum = new decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 -2147483648});
			this.txtDeliveryTime.Name = "txtDeliveryTime";
			this.txtDeliveryTime.Size = new System.Drawing.Size(86, 24);
			this.txtDeliveryTime.TabIndex = 2;
			this.txtDeliveryTime.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtCapacity
			// 
			this.txtCapacity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCapacity.Caption = "Warehosue Capacity";
			this.txtCapacity.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtCapacity, "Value");
			this.dataBinding.SetDataField(this.txtCapacity, "SqFootage");
			this.txtCapacity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCapacity.Location = new System.Drawing.Point(119, 6);
			this.txtCapacity.Maximum = new decimal(new int[] {
																 -1,
																 -1,
																 -1,
																 0});
			this.txtCapacity.Minimum = new decimal(new int[] {
																 -1,
																 -1,
																 -1,
																 -2147483648});
			this.txtCapacity.Name = "txtCapacity";
			this.txtCapacity.Size = new System.Drawing.Size(134, 24);
			this.txtCapacity.TabIndex = 0;
			this.txtCapacity.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlInventory
			// 
			this.pnlInventory.Controls.Add(this.btnInventoryNew);
			this.pnlInventory.Controls.Add(this.btnInventoryEdit);
			this.pnlInventory.Controls.Add(this.fgInventory);
			this.pnlInventory.Controls.Add(this.btnInventoryReceive);
			this.pnlInventory.Controls.Add(this.btnTransferInventory);
			this.pnlInventory.Location = new System.Drawing.Point(2, 20);
			this.pnlInventory.Name = "pnlInventory";
			this.pnlInventory.Size = new System.Drawing.Size(543, 306);
			this.pnlInventory.TabIndex = 2;
			this.pnlInventory.Text = "Current Inventory";
			this.pnlInventory.ThemeAware = true;
			// 
			// btnInventoryNew
			// 
			this.btnInventoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInventoryNew.AutoSize = Caltanex.AutoSizeTypes.HorizontalVertical;
			this.btnInventoryNew.Enabled = false;
			this.btnInventoryNew.ImageIndex = 1;
			this.btnInventoryNew.Location = new System.Drawing.Point(464, 270);
			this.btnInventoryNew.Name = "btnInventoryNew";
			this.btnInventoryNew.Size = new System.Drawing.Size(36, 36);
			this.btnInventoryNew.TabIndex = 5;
			this.btnInventoryNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnInventoryNew, "Add a new Product to the Inventory");
			this.balloonTooltip.SetToolTipTitle(this.btnInventoryNew, "Add Inventory");
			this.btnInventoryNew.Click += new System.EventHandler(this.btnInventoryNew_Click);
			// 
			// btnInventoryEdit
			// 
			this.btnInventoryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInventoryEdit.AutoSize = Caltanex.AutoSizeTypes.HorizontalVertical;
			this.btnInventoryEdit.Enabled = false;
			this.btnInventoryEdit.ImageIndex = 1;
			this.btnInventoryEdit.Location = new System.Drawing.Point(504, 270);
			this.btnInventoryEdit.Name = "btnInventoryEdit";
			this.btnInventoryEdit.Size = new System.Drawing.Size(36, 36);
			this.btnInventoryEdit.TabIndex = 4;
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
			this.fgInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgInventory.AutoResize = false;
			this.fgInventory.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:18;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t" +
    "2{Width:208;Name:\"ProductID\";Caption:\"Product\";DataType:System.Guid;}\t" +
    "3{Width:79;Name:\"WarehouseID\";Caption:\"WarehouseID\";Visible:False;DataType:System.Guid;}\t" +
    "4{Width:53;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t" +
    "5{Width:78;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t" +
    "6{Width:55;Name:\"MinQuantity\";Caption:\"Min Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
    "7{Width:55;Name:\"MaxQuantity\";Caption:\"Max Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
    "8{Width:55;Name:\"Quantity\";Caption:\"On-Hand\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
    "9{Width:55;Name:\"Allocated\";Caption:\"Allocated\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
    "10{Width:75;Name:\"AdjustedQuantity\";Caption:\"Adjusted Qty\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.fgInventory.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgInventory.DataSource = this.dsWarehouses.Inventory;
			this.fgInventory.ExtendLastCol = true;
			this.fgInventory.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgInventory.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgInventory.Location = new System.Drawing.Point(0, 0);
			this.fgInventory.Name = "fgInventory";
			this.fgInventory.Rows.Count = 1;
			this.fgInventory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgInventory.ScrollTips = true;
			this.fgInventory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgInventory.ShowCursor = true;
			this.fgInventory.ShowErrors = true;
			this.fgInventory.Size = new System.Drawing.Size(542, 268);
			this.fgInventory.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
    "ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
    "h;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{" +
    "BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
    "a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackCol" +
    "or:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;" +
    "}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Con" +
    "trolDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:Whi" +
    "te;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:" +
    "ControlDarkDark;ForeColor:White;}\t");
			this.fgInventory.TabIndex = 0;
			this.fgInventory.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgInventory_AfterSelChange);
			// 
			// btnTransferInventory
			// 
			this.btnTransferInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTransferInventory.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnTransferInventory.DisabledIcon")));
			this.btnTransferInventory.Image = ((System.Drawing.Image)(resources.GetObject("btnTransferInventory.Image")));
			this.btnTransferInventory.Location = new System.Drawing.Point(50, 269);
			this.btnTransferInventory.Name = "btnTransferInventory";
			this.btnTransferInventory.Size = new System.Drawing.Size(38, 38);
			this.btnTransferInventory.TabIndex = 2;
			this.balloonTooltip.SetToolTipText(this.btnTransferInventory, "Transfer inventory from one warehouse to another");
			this.balloonTooltip.SetToolTipTitle(this.btnTransferInventory, "Transfer Inventory");
			this.btnTransferInventory.Click += new System.EventHandler(this.btnTransferInventory_Click);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.hNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(543, 306);
			this.pnlNotes.TabIndex = 3;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// hNotes
			// 
			this.dataBinding.SetControlProperty(this.hNotes, "HTML");
			this.dataBinding.SetDataField(this.hNotes, "Notes");
			this.hNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hNotes.EditMode = true;
			this.hNotes.Location = new System.Drawing.Point(0, 0);
			this.hNotes.Name = "hNotes";
			this.hNotes.OpenLinksInNewWindow = true;
			this.hNotes.ShowToolbarInEditMode = true;
			this.hNotes.Size = new System.Drawing.Size(543, 306);
			this.hNotes.TabIndex = 0;
			this.hNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtName.Location = new System.Drawing.Point(286, 5);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(474, 24);
			this.txtName.TabIndex = 5;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// txtFind
			// 
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(4, 5);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(184, 24);
			this.txtFind.TabIndex = 0;
			this.txtFind.Text = "";
			this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
			// 
			// pnlTransfers
			// 
			this.pnlTransfers.Controls.Add(this.btnTransferView);
			this.pnlTransfers.Controls.Add(this.fgTransfers);
			this.pnlTransfers.Controls.Add(this.btnTransferNew);
			this.pnlTransfers.Location = new System.Drawing.Point(2, 20);
			this.pnlTransfers.Name = "pnlTransfers";
			this.pnlTransfers.Size = new System.Drawing.Size(543, 306);
			this.pnlTransfers.TabIndex = 4;
			this.pnlTransfers.Text = "Transfers";
			this.pnlTransfers.ThemeAware = true;
			// 
			// btnTransferView
			// 
			this.btnTransferView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTransferView.AutoSize = Caltanex.AutoSizeTypes.HorizontalVertical;
			this.btnTransferView.Enabled = false;
			this.btnTransferView.ImageIndex = 1;
			this.btnTransferView.Location = new System.Drawing.Point(504, 269);
			this.btnTransferView.Name = "btnTransferView";
			this.btnTransferView.Size = new System.Drawing.Size(36, 36);
			this.btnTransferView.TabIndex = 5;
			this.btnTransferView.Tag = "Edit32";
			this.btnTransferView.Click += new System.EventHandler(this.btnTransferView_Click);
			// 
			// fgTransfers
			// 
			this.fgTransfers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTransfers.AllowEditing = false;
			this.fgTransfers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTransfers.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgTransfers.AutoResize = false;
			this.fgTransfers.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
    ":System.Guid;}\t2{Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"M" +
    "MM/d/yyyy\";TextAlign:LeftCenter;}\t3{Width:96;Name:\"TotalValue\";Caption:\"Total V" +
    "alue\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:R" +
    "ightCenter;}\t4{Width:135;Name:\"Source\";Caption:\"Source Warehouse\";DataType:Syst" +
    "em.String;TextAlign:LeftCenter;}\t5{Name:\"Destination\";Caption:\"Destination Ware" +
    "house\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgTransfers.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgTransfers.DataSource = this.dsWarehouses.InventoryTransfers;
			this.fgTransfers.ExtendLastCol = true;
			this.fgTransfers.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTransfers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgTransfers.Location = new System.Drawing.Point(0, 0);
			this.fgTransfers.Name = "fgTransfers";
			this.fgTransfers.Rows.Count = 1;
			this.fgTransfers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTransfers.ScrollTips = true;
			this.fgTransfers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTransfers.ShowCursor = true;
			this.fgTransfers.ShowErrors = true;
			this.fgTransfers.Size = new System.Drawing.Size(542, 268);
			this.fgTransfers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
    "ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
    "h;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{" +
    "BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
    "a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackCol" +
    "or:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;" +
    "}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Con" +
    "trolDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:Whi" +
    "te;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:" +
    "ControlDarkDark;ForeColor:White;}\t");
			this.fgTransfers.TabIndex = 3;
			this.fgTransfers.DoubleClick += new System.EventHandler(this.fgTransfers_DoubleClick);
			this.fgTransfers.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTransfers_AfterSelChange);
			// 
			// btnTransferNew
			// 
			this.btnTransferNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTransferNew.Location = new System.Drawing.Point(463, 268);
			this.btnTransferNew.Name = "btnTransferNew";
			this.btnTransferNew.Size = new System.Drawing.Size(38, 38);
			this.btnTransferNew.TabIndex = 4;
			this.btnTransferNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnTransferNew, "Transfer inventory from one warehouse to another");
			this.balloonTooltip.SetToolTipTitle(this.btnTransferNew, "Transfer Inventory");
			this.btnTransferNew.Click += new System.EventHandler(this.btnTransferNew_Click);
			// 
			// pnlAdjustments
			// 
			this.pnlAdjustments.Controls.Add(this.c1FlexGrid1);
			this.pnlAdjustments.Location = new System.Drawing.Point(2, 20);
			this.pnlAdjustments.Name = "pnlAdjustments";
			this.pnlAdjustments.Size = new System.Drawing.Size(543, 306);
			this.pnlAdjustments.TabIndex = 5;
			this.pnlAdjustments.Text = "Adjustments";
			this.pnlAdjustments.ThemeAware = true;
			// 
			// c1FlexGrid1
			// 
			this.c1FlexGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.c1FlexGrid1.AllowEditing = false;
			this.c1FlexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.c1FlexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.c1FlexGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.c1FlexGrid1.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
    ":System.Guid;}\t2{Width:62;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Fo" +
    "rmat:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Name:\"FullName\";Caption:\"By\";Visible:" +
    "False;DataType:System.String;TextAlign:LeftCenter;}\t4{Width:75;Name:\"UnitChange" +
    "\";Caption:\"Unit Change\";DataType:System.Int32;TextAlign:CenterCenter;TextAlignF" +
    "ixed:CenterCenter;}\t5{Width:82;Name:\"ValueChange\";Caption:\"Value Change\";DataTy" +
    "pe:System.Decimal;Format:\"c\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;" +
    "}\t6{Name:\"ProductName\";Caption:\"Product\";DataType:System.String;TextAlign:Left" +
    "Center;}\t7{Name:\"Reason\";Caption:\"Reason\";DataType:System.String;TextAlign:Lef" +
    "tCenter;}\t";
			this.c1FlexGrid1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.c1FlexGrid1.DataSource = this.dsWarehouses.InventoryAdjustments;
			this.c1FlexGrid1.ExtendLastCol = true;
			this.c1FlexGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.c1FlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.c1FlexGrid1.Location = new System.Drawing.Point(2, 0);
			this.c1FlexGrid1.Name = "c1FlexGrid1";
			this.c1FlexGrid1.Rows.Count = 1;
			this.c1FlexGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.c1FlexGrid1.ScrollTips = true;
			this.c1FlexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.c1FlexGrid1.ShowCursor = true;
			this.c1FlexGrid1.ShowErrors = true;
			this.c1FlexGrid1.Size = new System.Drawing.Size(542, 306);
			this.c1FlexGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
    "ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
    "h;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{" +
    "BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
    "a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackCol" +
    "or:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;" +
    "}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Con" +
    "trolDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:Whi" +
    "te;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:" +
    "ControlDarkDark;ForeColor:White;}\t");
			this.c1FlexGrid1.TabIndex = 1;
			// 
			// daAdjustments
			// 
			this.daAdjustments.SelectCommand = this.sqlSelectCommand3;
			this.daAdjustments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "InventoryAdjustments", new System.Data.Common.DataColumnMapping[] {
																																																							  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							  new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																							  new System.Data.Common.DataColumnMapping("FullName", "FullName"),
																																																							  new System.Data.Common.DataColumnMapping("Reason", "Reason"),
																																																							  new System.Data.Common.DataColumnMapping("UnitChange", "UnitChange"),
																																																							  new System.Data.Common.DataColumnMapping("ValueChange", "ValueChange"),
																																																							  new System.Data.Common.DataColumnMapping("ProductName", "ProductName")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "SELECT InventoryAdjustments.ID, InventoryAdjustments.Date, Users.FullName, Inven" +
    "toryAdjustments.Reason, InventoryAdjustmentDetails.UnitChange, InventoryAdjustm" +
    "entDetails.ValueChange, Products.Name AS ProductName\r\nFROM InventoryAdjustments" +
    " INNER JOIN InventoryAdjustmentDetails ON InventoryAdjustments.ID = InventoryAdj" +
    "ustmentDetails.InventoryAdjustmentID INNER JOIN\r\nInventory ON InventoryAdjustme" +
    "ntDetails.InventoryID = Inventory.ID INNER JOIN\r\nUsers ON InventoryAdjustments." +
    "UserID = Users.ID INNER JOIN\r\nProducts ON Inventory.ProductID = Products.ID\r\nWH" +
    "ERE (Inventory.WarehouseID = @WarehouseID)\r\nORDER BY InventoryAdjustments.Date D" +
    "ESC";
			this.sqlSelectCommand3.Connection = this.con;
			this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
			// 
			// daTransfers
			// 
			this.daTransfers.SelectCommand = this.sqlSelectCommand4;
			this.daTransfers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "InventoryTransfers", new System.Data.Common.DataColumnMapping[] {
																																																						  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																						  new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																						  new System.Data.Common.DataColumnMapping("TotalValue", "TotalValue"),
																																																						  new System.Data.Common.DataColumnMapping("Source", "Source"),
																																																						  new System.Data.Common.DataColumnMapping("Destination", "Destination")})});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = @"SELECT InventoryTransfers.ID, InventoryTransfers.Date, InventoryTransfers.TotalValue, Warehouses.Name AS Source, Warehouses_1.Name AS Destination
FROM InventoryTransfers INNER JOIN
Warehouses ON InventoryTransfers.SourceWarehouseID = Warehouses.ID INNER JOIN
Warehouses Warehouses_1 ON InventoryTransfers.DestinationWarehouseID = Warehouses_1.ID
WHERE (Warehouses.ID = @WarehouseID) OR (Warehouses_1.ID = @WarehouseID)
ORDER BY InventoryTransfers.Date DESC";
			this.sqlSelectCommand4.Connection = this.con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			// 
			// pnlShipments
			// 
			this.pnlShipments.Controls.Add(this.btnShipmentEdit);
			this.pnlShipments.Controls.Add(this.fgShipments);
			this.pnlShipments.Location = new System.Drawing.Point(2, 20);
			this.pnlShipments.Name = "pnlShipments";
			this.pnlShipments.Size = new System.Drawing.Size(543, 306);
			this.pnlShipments.TabIndex = 6;
			this.pnlShipments.Text = "Incoming Shipments";
			this.pnlShipments.ThemeAware = true;
			// 
			// btnShipmentEdit
			// 
			this.btnShipmentEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShipmentEdit.AutoSize = Caltanex.AutoSizeTypes.HorizontalVertical;
			this.btnShipmentEdit.Enabled = false;
			this.btnShipmentEdit.ImageIndex = 1;
			this.btnShipmentEdit.Location = new System.Drawing.Point(505, 270);
			this.btnShipmentEdit.Name = "btnShipmentEdit";
			this.btnShipmentEdit.Size = new System.Drawing.Size(36, 36);
			this.btnShipmentEdit.TabIndex = 6;
			this.btnShipmentEdit.Tag = "Edit32";
			this.btnShipmentEdit.Click += new System.EventHandler(this.btnShipmentEdit_Click);
			// 
			// fgShipments
			// 
			this.fgShipments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgShipments.AllowEditing = false;
			this.fgShipments.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgShipments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgShipments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgShipments.AutoResize = false;
			this.fgShipments.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
    ":System.Guid;}\t2{Name:\"ShippingMethod\";Caption:\"ShippingMethod\";DataType:Syste" +
    "m.String;TextAlign:LeftCenter;}\t3{Name:\"Supplier\";Caption:\"Supplier\";DataType:S" +
    "ystem.String;TextAlign:LeftCenter;}\t4{Name:\"ReferenceNo\";Caption:\"Reference #\";" +
    "DataType:System.String;TextAlign:LeftCenter;}\t5{Width:79;Name:\"ReceivedOn\";Captio" +
    "n:\"Received\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}" +
    "\t6{Width:78;Name:\"ProcessedOn\";Caption:\"Processed\";DataType:System.DateTime;For" +
    "mat:\"MMM/d/yy\";TextAlign:LeftCenter;}\t7{Width:57;Name:\"Total\";Caption:\"Total\";Da" +
    "taType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCente" +
    "r;}\t";
			this.fgShipments.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgShipments.DataSource = this.dsWarehouses.Shipments;
			this.fgShipments.ExtendLastCol = true;
			this.fgShipments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgShipments.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgShipments.Location = new System.Drawing.Point(2, 0);
			this.fgShipments.Name = "fgShipments";
			this.fgShipments.Rows.Count = 1;
			this.fgShipments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgShipments.ScrollTips = true;
			this.fgShipments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgShipments.ShowCursor = true;
			this.fgShipments.ShowErrors = true;
			this.fgShipments.Size = new System.Drawing.Size(542, 268);
			this.fgShipments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
    "ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
    "h;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{" +
    "BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
    "a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackCol" +
    "or:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;" +
    "}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Con" +
    "trolDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:Whi" +
    "te;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:" +
    "ControlDarkDark;ForeColor:White;}\t");
			this.fgShipments.TabIndex = 4;
			this.fgShipments.DoubleClick += new System.EventHandler(this.fgShipments_DoubleClick);
			this.fgShipments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgShipments_AfterSelChange);
			// 
			// daShipments
			// 
			this.daShipments.SelectCommand = this.sqlSelectCommand5;
			this.daShipments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "Shipments", new System.Data.Common.DataColumnMapping[] {
																																																				new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				new System.Data.Common.DataColumnMapping("ShippingMethod", "ShippingMethod"),
																																																				new System.Data.Common.DataColumnMapping("Supplier", "Supplier"),
																																																				new System.Data.Common.DataColumnMapping("ReferenceNo", "ReferenceNo"),
																																																				new System.Data.Common.DataColumnMapping("ReceivedOn", "ReceivedOn"),
																																																				new System.Data.Common.DataColumnMapping("ProcessedOn", "ProcessedOn"),
																																																				new System.Data.Common.DataColumnMapping("Total", "Total")})});
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = "SELECT Shipments.ID, ShippingMethods.Name AS ShippingMethod, Members.Name AS Supp" +
    "lier, Shipments.ReferenceNo, Shipments.ReceivedOn, Shipments.ProcessedOn, Ship" +
    "ments.Total\r\nFROM Shipments INNER JOIN\r\nMemberPurchaseOrders ON Shipments.Memb" +
    "erPurchaseOrderID = MemberPurchaseOrders.ID INNER JOIN\r\nShippingMethods ON Shipmen" +
    "ts.ShippingMethodID = ShippingMethods.ID INNER JOIN\r\nMembers ON MemberPurchaseOr" +
    "ders.MemberID = Members.ID\r\nWHERE (Shipments.WarehouseID = @WarehouseID) AND (NOT" +
    " (Shipments.ReceivedOn IS NULL))\r\nORDER BY Shipments.ReceivedOn DESC";
			this.sqlSelectCommand5.Connection = this.con;
			this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
			// 
			// frmWarehouses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(764, 452);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.btnAddress);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSecondaryAddress);
			this.Controls.Add(this.btnSecondaryAddress);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmWarehouses";
			this.Text = "Locations/Store Fronts";
			this.Controls.SetChildIndex(this.btnSecondaryAddress, 0);
			this.Controls.SetChildIndex(this.txtSecondaryAddress, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.btnAddress, 0);
			this.Controls.SetChildIndex(this.chkActive, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.txtAddress, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.txtFind, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsWarehouses)).EndInit();
			this.pnlGeneral.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlInventory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgInventory)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.pnlTransfers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgTransfers)).EndInit();
			this.pnlAdjustments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
			this.pnlShipments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgShipments)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Overrides
		protected override void Print()
		{
			// The report is filtered to the current record by quoting its ID into the filter
			// expression.
			frmReports FillIn = new frmReports(frmReports.Locations.Warehouses, "Warehouses.ID = '" + ID + "'" )
			{	
				MdiParent = this.MdiParent
			}; 
			FillIn.Show();
		}

		protected override void GetData()
		{
			FillData();
		}

		/// <summary>
		/// Only the add and delete buttons are gated here; permission to change a record is checked
		/// at save time in ValidateRecord.
		/// </summary>
		protected override void SetSecurity(bool FirstRun)
		{
			btnNew.Enabled = Common.ReturnSecurityPermission("WarehousesAdd");
			btnDelete.Enabled = Common.ReturnSecurityPermission("WarehousesRemove");
		}

		/// <summary>
		/// Returns true when the caller may move on. A base failure or a missing change permission
		/// discards the edit (Changed cleared) and still returns true. Failed field checks leave
		/// Changed true and return false.
		/// </summary>
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			bool Cancel = false;
				
			if (!base.ValidateRecord(curTabPage))
			{
				Changed = false;
				return true;
			}

			if(!Common.ReturnSecurityPermission("WarehousesChange"))
			{
				MessageBox.Show(this, "You do not have permission to change records on locations/store fronts.");
				Changed = false;
				return true;
			}
	
			switch(curTabPage.Name)
			{
				case "pnlGeneral":
				{
					// The phone check runs only while the General tab is showing. "(555) 123-4567"
					// has exactly 14 characters, so any shorter text is rejected.
					if(txtPhone1.Text.Length < 14)
					{
						errorProvider.SetError(txtPhone1, "You must enter a valid Phone Number.");
						Cancel = true;
					}
					else
					{
						errorProvider.SetError(txtPhone1, "");
					}
					break;
				}
			}
	
			// Name and address are checked whatever tab is showing.
			if(txtName.Text == "")
			{
				errorProvider.SetError(txtName, "You must enter a valid Full Name in the correct format: (Last Name, First Name, Middle Initial, Title, <suffix>)");
				Cancel = true;
			}
			else
			{
				errorProvider.SetError(txtName, "");
			}

			if(txtAddress.Text == "")
			{
				errorProvider.SetError(txtAddress, "You must enter a valid address.");
				Cancel = true;
			}
			else
			{
				errorProvider.SetError(txtAddress, "");
			}

			if(Cancel)
			{
				Changed = true;
				return false;
			}

			if(UpdateRecord())
			{
				Changed = false;
			}

			// True when UpdateRecord succeeded or Changed was already false; a failed save with
			// pending changes returns false.
			return !Changed;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// The designer leaves the Inventory tab selected, so this brings General to the front
			// when the form opens.
			tabs.SelectedTab = pnlGeneral;
		}

		#endregion
		
		#region Form Controls
		private void chkActive_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables or disables the form's controls according to the Active box.
			Evolution.Windows.WindowLayout.EnableDisable(this, ((CheckBox)chkActive).Checked);
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{	
			// Pending edits must validate or save before a new record is added; otherwise nothing
			// happens.
			if (!ValidateRecord(tabs.SelectedTab))
			{
				return;
			}

			// New records start named "New", active, and owned by the user's company division;
			// focus moves to the name box only if AddItem succeeds.
			if(AddItem(new Caltanex.FieldValuePair[] {
				new Caltanex.FieldValuePair("Name", "New"),
				new Caltanex.FieldValuePair("Active", true),
				new Caltanex.FieldValuePair("OwnerID", User.CompanyDivisionID)
				}, "Name"))
			{
				txtName.Focus();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteItem();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab))
			{
				return;
			}

			// Keeps the SELECT part of the existing command and appends the filter and ordering,
			// so repeated searches don't stack clauses. Parameters are cleared because the same
			// command is reused.
			daWarehouseResults.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, daWarehouseResults.SelectCommand.CommandText), "Name LIKE @Find AND OwnerID = @OwnerID", "Name");
			daWarehouseResults.SelectCommand.Parameters.Clear();
			// Prefix match: typing "Ma" searches for "Ma%".
			daWarehouseResults.SelectCommand.Parameters.Add(new SqlParameter("@Find", txtFind.Text + "%"));
			daWarehouseResults.SelectCommand.Parameters.Add(new SqlParameter("@OwnerID", User.CompanyDivisionID));

			dsWarehouses.WarehouseResults.Clear();
			daWarehouseResults.Fill(dsWarehouses.WarehouseResults);

			UpdateCaption();

			// Row 0 is the header, so when nothing is selected and at least one result exists, the
			// first result is selected.
			if ((fgList.Row < 0) && (fgList.Rows.Count > 1))
			{
				fgList.Row = 1;
			}
		
			GetData();
		}

		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				// Enter runs the same search as the button.
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
				return;
			}
	
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			((Control)txtAddress).Text = Evolution.Windows.frmAddress.EditAddress(ref Changed, ((Control)txtAddress).Text);
		}

		private void btnInventoryReceive_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab))
			{
				return;
			}
			// If the count of ShipmentManifest rows with no ReceivedOn is zero, a message is shown
			// and the receive wizard is not opened.
			if(Caltanex.ConvertEx.ToInt(SQLUtils.Value("SELECT DISTINCT COUNT(*) FROM ShipmentManifest INNER JOIN Warehouses ON ShipmentManifest.WarehouseID = Warehouses.ID WHERE ShipmentManifest.ReceivedOn IS NULL")) == 0)
			{
				MessageBox.Show(this, "There are no placed orders that are ready to be received at this time.");
				return;
			}
			frmWizardInventory FillIn = new frmWizardInventory(ID)
			{
				MdiParent = this.MdiParent
			};
			FillIn.Show();
		}

		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipped while the form is hidden, when no record row is selected (row 0 is the
			// header), or when no tab is selected. General, Details and Notes need no loading.
			// Each data tab's table is cleared before Fill so reloads don't add duplicate rows.
			// The transfer wizards also call this to refresh the current tab.
			if ((!Visible) || ((fgList.Row < 1) || (tabs.SelectedTab == null)))
			{
				return;
			}

			switch(tabs.SelectedTab.Name)
			{
				case "pnlInventory":
				{
					btnInventoryNew.Enabled = Common.ReturnSecurityPermission("WarehouseChangeInventory");

					// Maps ProductID values to "Model - Name" text for products held in this
					// warehouse, so the grid shows readable names.
					fgInventory.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM Inventory INNER JOIN Products ON Inventory.ProductID = Products.ID WHERE Inventory.WarehouseID = '" + ID + "' ORDER BY Name", "ID", "Name", con);

					dsWarehouses.Inventory.Clear();
					daWarehouseInventory.SelectCommand.Parameters["@WarehouseID"].Value = ID;
					daWarehouseInventory.Fill(dsWarehouses.Inventory);
					return;
				}
				case "pnlAdjustments":
				{
					daAdjustments.SelectCommand.Parameters["@WarehouseID"].Value = ID;
					dsWarehouses.InventoryAdjustments.Clear();
					daAdjustments.Fill(dsWarehouses.InventoryAdjustments);
					return;
				}
				case "pnlTransfers":
				{
					btnTransferNew.Enabled = Common.ReturnSecurityPermission("WarehouseChangeInventory");
					// Viewing stays disabled until fgTransfers_AfterSelChange sees exactly one
					// selected row.
					btnTransferView.Enabled = false;

					daTransfers.SelectCommand.Parameters["@WarehouseID"].Value = ID;
					dsWarehouses.InventoryTransfers.Clear();
					daTransfers.Fill(dsWarehouses.InventoryTransfers);
					return;
				}
				case "pnlShipments":
				{
					// Editing stays disabled until fgShipments_AfterSelChange sees exactly one
					// selected row.
					btnShipmentEdit.Enabled = false;

					daShipments.SelectCommand.Parameters["@WarehouseID"].Value = ID;
					dsWarehouses.Shipments.Clear();
					daShipments.Fill(dsWarehouses.Shipments);
					return;
				}
			}
		}

		private void btnSecondaryAddress_Click(object sender, System.EventArgs e)
		{
			txtSecondaryAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref Changed, txtSecondaryAddress.Text);
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			if(fgList.Row > 1)
			{
				// Copies the edited name into the list grid so it shows without another search.
				fgList[fgList.Row, "Name"] = txtName.Text;
			}
		}

		private void fgInventory_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Both buttons need at least one selected row plus the inventory-change permission.
			btnInventoryEdit.Enabled = (fgInventory.Rows.Selected.Count > 0) && Common.ReturnSecurityPermission("WarehouseChangeInventory");
			btnTransferInventory.Enabled = (fgInventory.Rows.Selected.Count > 0) && Common.ReturnSecurityPermission("WarehouseChangeInventory");
		}

		private void btnTransferInventory_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab))
			{
				return;
			}

			frmWizardTransferInventory FillIn = new frmWizardTransferInventory(ID);

			// The wizard is modal; only on OK is the current tab reloaded to show the transfer.
			if(FillIn.ShowDialog(this) == DialogResult.OK)
			{
				tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
			}
		}

		private void btnInventoryEdit_Click(object sender, System.EventArgs e)
		{
			// Uses the first selected row's product; the button is only enabled when a row is
			// selected.
			frmWizardInventoryUpdate FillIn = new frmWizardInventoryUpdate((Guid)fgInventory.Rows.Selected[0]["ProductID"], ID)
			{
				MdiParent = this.MdiParent
			};

			FillIn.Show();
		}

		private void btnInventoryNew_Click(object sender, System.EventArgs e)
		{
			// Guid.Empty tells the update wizard no product is chosen yet.
			frmWizardInventoryUpdate FillIn = new frmWizardInventoryUpdate(Guid.Empty, ID)
			{
				MdiParent = this.MdiParent
			};

			FillIn.Show();
		}

		private void fgTransfers_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnTransferView.Enabled = (fgTransfers.Rows.Selected.Count == 1);
		}

		private void fgTransfers_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnTransferView.Enabled)
			{
				// Routing the double-click through the button keeps the same enable rule.
				btnTransferView.RaiseClick();
			}
		}

		private void btnTransferNew_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord(tabs.SelectedTab))
			{
				return;
			}

			frmWizardTransferInventory FillIn = new frmWizardTransferInventory(ID);

			if(FillIn.ShowDialog(this) == DialogResult.OK)
			{
				// Same flow as btnTransferInventory_Click: validate, run the modal wizard, refresh
				// on OK.
				tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
			}
		}

		private void btnTransferView_Click(object sender, System.EventArgs e)
		{
			// Opens the selected transfer's ID in the view form under the same MDI parent.
			frmBaseForm FillIn = frmBaseForm.CreateInstance(typeof(frmViewInventoryTransfer), Common.FGID(ref fgTransfers));
			FillIn.MdiParent = this.MdiParent;
			FillIn.Show();
		}

		private void fgShipments_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnShipmentEdit.Enabled = (fgShipments.Rows.Selected.Count == 1);
		}

		private void fgShipments_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnShipmentEdit.Enabled)
				btnShipmentEdit.RaiseClick();
		}

		private void btnShipmentEdit_Click(object sender, System.EventArgs e)
		{
			// Opens the selected shipment's ID in the shipment form under the same MDI parent.
			frmBaseForm FillIn = frmBaseForm.CreateInstance(typeof(frmAddShipment), Common.FGID(ref fgShipments));
			FillIn.MdiParent = this.MdiParent;
			FillIn.Show();
		}
		#endregion
	}
}
