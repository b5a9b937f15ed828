/*
 * Windows Forms screen for editing web-site settings across a company, division and language
 * hierarchy. The left tree is built from three tables. The toolbar buttons pick one of five wizard
 * pages, and each page change reloads that page's data for the CompanyID, DivisionID and
 * LanguageID fields. Edit events set the Changed flag, and Filling stops that flag from being set
 * while the warehouse list is being filled. Before the page, the tree node or the text row
 * changes, ValidateRecord is called, and a false result cancels the move.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Collections.Specialized;


namespace Evolution 
{
	public partial class frmWebSiteManagement : System.Windows.Forms.Form
	{
		 /// <summary>
		 /// Key of the WebSiteText row selected in fgList; reset to Guid.Empty after that row is
		 /// deleted.
		 /// </summary>
		 private Guid ID = System.Guid.Empty;
		 /// <summary>
		 /// These three keys scope every page query; Guid.Empty means no node of that level is in
		 /// scope, and an empty LanguageID hides the localized editor.
		 /// </summary>
		 private Guid CompanyID = System.Guid.Empty;
		 private Guid DivisionID = System.Guid.Empty;
		 private Guid LanguageID = System.Guid.Empty;

		 /// <summary>
		 /// Set true by edit, click and key events; btnLanguageDelete_Click overwrites it with the
		 /// result of DeleteRows.
		 /// </summary>
		 private bool Changed = false;
		 /// <summary>
		 /// True only while clbWarehouses is being refilled, so the ItemCheck events raised by that
		 /// setup do not mark the form as changed.
		 /// </summary>
		 private bool Filling = false;

		private System.Windows.Forms.TreeView tvCompanies;
		private DevComponents.DotNetBar.Bar Toolbar;
		private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlLanguages;
		private DevComponents.DotNetBar.ButtonItem mnuLanguages;
		private DevComponents.DotNetBar.ButtonItem mnuWebSiteText;
		private DevComponents.DotNetBar.ButtonItem mnuConfiguration;
		private Caltanex.Panel pnlWebSiteText;
		private Caltanex.Panel pnlConfigurationCompany;
		private Caltanex.Panel pnlConfigurationDivision;
		private Caltanex.Panel pnlConfigurationLanguages;
		private Caltanex.HiButton btnLanguageNew;
		private Caltanex.HiButton btnLanguageDelete;
		private C1.Win.C1FlexGrid.C1FlexGrid fgLanguages;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label1;
		private System.Data.SqlClient.SqlDataAdapter daLanguages;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private frmWebSiteManagementds frmWebSiteManagementds;
		protected Caltanex.HiButton btnDelete;
		protected Caltanex.HiButton btnNew;
		private C1.Win.C1FlexGrid.C1FlexGrid fgList;
		private Caltanex.TextBoxEx txtKeyTag;
		private System.Windows.Forms.Label label2;
		private Caltanex.DataBinding dbText;
		private System.Data.SqlClient.SqlDataAdapter daTextResults;
		private Caltanex.DataBinding dbCompanyConfiguration;
		private Caltanex.NumberEditor neIGIMaxHeight;
		private Caltanex.NumberEditor neIGIMaxWidth;
		private Caltanex.NumberEditor neMainPicMaxHeight;
		private Caltanex.NumberEditor neMainPicMaxWidth;
		private Caltanex.NumberEditor txtReleaseMaxHeight;
		private Caltanex.NumberEditor txtReleaseMaxWidth;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label18;
		private Caltanex.TextBoxEx txtMailingResourcesWebsite;
		private System.Windows.Forms.Label label16;
		private Caltanex.TextBoxEx txtContactUSEmailAddress;
		private Caltanex.DataBinding dbDivisionConfiguration;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Windows.Forms.Label lblLocalizedText;
		private Caltanex.DataBinding dbLanguageConfiguration;
		private System.Windows.Forms.Label label5;
		private Caltanex.TextBoxEx txtLanguageCallText;
		private Caltanex.TextBoxEx textBoxEx1;
		private System.Windows.Forms.Label label6;
		private Caltanex.CheckBoxXP chkShowDocuments;
		private Caltanex.CheckBoxXP chkShowSpecifications;
		private System.Windows.Forms.Label label7;
		private Caltanex.CheckBoxXP chkShowAccessories;
		private Caltanex.CheckBoxXP chkShowImageGallery;
		private Caltanex.ComboBoxEx cboProductPageLayout;
		private Caltanex.ComboBoxEx cboProductListDisplay;
		private Caltanex.NumberEditor txtCategoryMaxHeight;
		private Caltanex.NumberEditor txtCatgoryMaxWidth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private Caltanex.ComboBoxEx cboAvailabilityType;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckedListBox clbWarehouses;
		private Caltanex.TextBoxEx txtLanguageYes;
		private Caltanex.TextBoxEx textBoxEx2;
		private Caltanex.TextBoxEx textBoxEx3;
		private Caltanex.TextBoxEx textBoxEx4;
		private Caltanex.TextBoxEx textBoxEx5;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private Caltanex.CheckBoxXP chkLanguageDefault;
		private Evolution.User_Controls.HTMLSourceEditor htmlGeneralDescription;
		private Evolution.User_Controls.HTMLSourceEditor htmlLocalizedVersion;
		private Caltanex.CheckBoxXP chkShowOnWeb;
		private System.Windows.Forms.Label label17;
		private Caltanex.TextBoxEx txtDivisionWebsiteTitle;
		private Caltanex.TextBoxEx txtLanguageWebsiteTitle;

		private System.ComponentModel.IContainer components;

		public frmWebSiteManagement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The connection stays open for the form's whole lifetime and is closed in the Closed
			// handler. It must be open before DisplayCompanies and the adapters run.
			con.ConnectionString = Program.ConnectionString;
			con.Open();

			// Setting SelectedNode inside DisplayCompanies raises AfterSelect, so the first node
			// is already in scope when the form appears.
			DisplayCompanies();
			FillLists();
		}

		private void FillLists()
		{
			// Maps each specific culture's LCID to its English name, for example 1033 to "English
			// (United States)", so the Int32 RegionID column shows names and offers them as
			// choices.
			ListDictionary aList = new ListDictionary();

			foreach(CultureInfo aCulture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
				aList[aCulture.LCID] = aCulture.EnglishName;

			fgLanguages.Cols["RegionID"].DataMap = aList;

		}

		private void DisplayCompanies()
		{
			// All three levels are loaded once and matched in memory, rather than queried once per
			// node. The "CompanyID", "DivisionID" or "RegionID" tag prefix is what
			// mnuConfiguration_Click later uses to tell the node's level.
			using(DataTable dtCompany = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM Companies ORDER BY Name", this.con))
			using(DataTable dtDivision = Caltanex.SQL.Utils.DataTable("SELECT ID, CompanyID, Name FROM CompanyDivisions ORDER BY Name", this.con))
			using(DataTable dtLanguage = Caltanex.SQL.Utils.DataTable("SELECT ID, CompanyDivisionID, RegionID FROM CompanyDivisionLanguages ORDER BY RegionID", this.con))
			{
				tvCompanies.Nodes.Clear();

				foreach(DataRow drCompany in dtCompany.Rows)
				{
					// Create the company nodes

					TreeNode newTreeNode4 = Common.AddNode(ref tvCompanies, drCompany["Name"].ToString(), "CompanyID = " + drCompany["ID"].ToString(), null);

					// DataTable.Select compares against the parent GUID written as a quoted
					// string.
					DataRow[] drDivisions = dtDivision.Select("CompanyID = '" + drCompany["ID"].ToString() + "'");

					foreach(DataRow drDivision in drDivisions)
					{
						// Create the Division Nodes

						TreeNode newTreeNode3 = Common.AddNode(ref tvCompanies, drDivision["Name"].ToString(), "DivisionID = " + drDivision["ID"].ToString(), newTreeNode4);

						DataRow[] drLanguages = dtLanguage.Select("CompanyDivisionID = '" + drDivision["ID"].ToString() + "'");

						foreach(DataRow drLanguage in drLanguages)
						{
							// Create the Language Nodes

							CultureInfo ci = new CultureInfo(Convert.ToInt32(drLanguage["RegionID"]));

							// The tag carries the CompanyDivisionLanguages row ID, not the LCID,
							// even though its prefix is "RegionID".
							Common.AddNode(ref tvCompanies, ci.EnglishName, "RegionID = " + drLanguage["ID"].ToString(), newTreeNode3);


						}
					}
					
				}
			}
			
			tvCompanies.ExpandAll();

			// With no companies there is nothing to scope the pages to, so the wizard is hidden.
			if(tvCompanies.Nodes.Count > 0)
			{
				tvCompanies.SelectedNode = tvCompanies.Nodes[0];
				wizard.Visible = true;
			}
			else
				wizard.Visible = false;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//designer-generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWebSiteManagement));
			this.tvCompanies = new System.Windows.Forms.TreeView();
			this.Toolbar = new DevComponents.DotNetBar.Bar();
			this.mnuLanguages = new DevComponents.DotNetBar.ButtonItem();
			this.mnuWebSiteText = new DevComponents.DotNetBar.ButtonItem();
			this.mnuConfiguration = new DevComponents.DotNetBar.ButtonItem();
			this.wizard = new Caltanex.Wizard();
			this.pnlLanguages = new Caltanex.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.btnLanguageNew = new Caltanex.HiButton();
			this.btnLanguageDelete = new Caltanex.HiButton();
			this.fgLanguages = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmWebSiteManagementds = new Evolution.frmWebSiteManagementds();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlWebSiteText = new Caltanex.Panel();
			this.htmlLocalizedVersion = new Evolution.User_Controls.HTMLSourceEditor();
			this.htmlGeneralDescription = new Evolution.User_Controls.HTMLSourceEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.txtKeyTag = new Caltanex.TextBoxEx();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lblLocalizedText = new System.Windows.Forms.Label();
			this.pnlConfigurationCompany = new Caltanex.Panel();
			this.textBoxEx3 = new Caltanex.TextBoxEx();
			this.textBoxEx4 = new Caltanex.TextBoxEx();
			this.txtCategoryMaxHeight = new Caltanex.NumberEditor();
			this.txtCatgoryMaxWidth = new Caltanex.NumberEditor();
			this.cboProductListDisplay = new Caltanex.ComboBoxEx();
			this.cboProductPageLayout = new Caltanex.ComboBoxEx();
			this.chkShowDocuments = new Caltanex.CheckBoxXP();
			this.chkShowSpecifications = new Caltanex.CheckBoxXP();
			this.label7 = new System.Windows.Forms.Label();
			this.chkShowAccessories = new Caltanex.CheckBoxXP();
			this.chkShowImageGallery = new Caltanex.CheckBoxXP();
			this.textBoxEx1 = new Caltanex.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.neIGIMaxHeight = new Caltanex.NumberEditor();
			this.neIGIMaxWidth = new Caltanex.NumberEditor();
			this.neMainPicMaxHeight = new Caltanex.NumberEditor();
			this.neMainPicMaxWidth = new Caltanex.NumberEditor();
			this.txtReleaseMaxHeight = new Caltanex.NumberEditor();
			this.txtReleaseMaxWidth = new Caltanex.NumberEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlConfigurationDivision = new Caltanex.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.txtDivisionWebsiteTitle = new Caltanex.TextBoxEx();
			this.cboAvailabilityType = new Caltanex.ComboBoxEx();
			this.clbWarehouses = new System.Windows.Forms.CheckedListBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtMailingResourcesWebsite = new Caltanex.TextBoxEx();
			this.label16 = new System.Windows.Forms.Label();
			this.txtContactUSEmailAddress = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.pnlConfigurationLanguages = new Caltanex.Panel();
			this.txtLanguageWebsiteTitle = new Caltanex.TextBoxEx();
			this.chkShowOnWeb = new Caltanex.CheckBoxXP();
			this.chkLanguageDefault = new Caltanex.CheckBoxXP();
			this.label15 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtLanguageCallText = new Caltanex.TextBoxEx();
			this.txtLanguageYes = new Caltanex.TextBoxEx();
			this.textBoxEx2 = new Caltanex.TextBoxEx();
			this.textBoxEx5 = new Caltanex.TextBoxEx();
			this.label14 = new System.Windows.Forms.Label();
			this.daLanguages = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.dbText = new Caltanex.DataBinding(this.components);
			this.daTextResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.dbCompanyConfiguration = new Caltanex.DataBinding(this.components);
			this.dbDivisionConfiguration = new Caltanex.DataBinding(this.components);
			this.dbLanguageConfiguration = new Caltanex.DataBinding(this.components);
			this.wizard.SuspendLayout();
			this.pnlLanguages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgLanguages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmWebSiteManagementds)).BeginInit();
			this.pnlWebSiteText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.pnlConfigurationCompany.SuspendLayout();
			this.pnlConfigurationDivision.SuspendLayout();
			this.pnlConfigurationLanguages.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvCompanies
			// 
			this.tvCompanies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvCompanies.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvCompanies.FullRowSelect = true;
			this.tvCompanies.HideSelection = false;
			this.tvCompanies.ImageIndex = -1;
			this.tvCompanies.Location = new System.Drawing.Point(0, 0);
			this.tvCompanies.Name = "tvCompanies";
			this.tvCompanies.SelectedImageIndex = -1;
			this.tvCompanies.Size = new System.Drawing.Size(204, 525);
			this.tvCompanies.TabIndex = 0;
			this.tvCompanies.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCompanies_AfterSelect);
			this.tvCompanies.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCompanies_BeforeSelect);
			// 
			// Toolbar
			// 
			this.Toolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			// 
			// 
			// 
			this.Toolbar.BackgroundImageAlpha = ((byte)(255));
			this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.Toolbar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																				   this.mnuLanguages,
																				   this.mnuWebSiteText,
																				   this.mnuConfiguration});
			this.Toolbar.Location = new System.Drawing.Point(204, 0);
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(657, 32);
			this.Toolbar.Stretch = true;
			this.Toolbar.TabIndex = 1;
			this.Toolbar.TabStop = false;
			this.Toolbar.Text = "DotNetBarBar";
			this.Toolbar.RecalcSize();
			// 
			// mnuLanguages
			// 
			this.mnuLanguages.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.mnuLanguages.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuLanguages.Icon")));
			this.mnuLanguages.Name = "mnuLanguages";
			this.mnuLanguages.OptionGroup = "Selection";
			this.mnuLanguages.Text = "Languages";
			this.mnuLanguages.Click += new System.EventHandler(this.mnuLanguages_Click);
			// 
			// mnuWebSiteText
			// 
			this.mnuWebSiteText.BeginGroup = true;
			this.mnuWebSiteText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.mnuWebSiteText.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuWebSiteText.Icon")));
			this.mnuWebSiteText.Name = "mnuWebSiteText";
			this.mnuWebSiteText.OptionGroup = "Selection";
			this.mnuWebSiteText.Text = "Web Site Text";
			this.mnuWebSiteText.Click += new System.EventHandler(this.mnuWebSiteText_Click);
			// 
			// mnuConfiguration
			// 
			this.mnuConfiguration.BeginGroup = true;
			this.mnuConfiguration.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.mnuConfiguration.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuConfiguration.Icon")));
			this.mnuConfiguration.Name = "mnuConfiguration";
			this.mnuConfiguration.OptionGroup = "Selection";
			this.mnuConfiguration.Text = "Configuration";
			this.mnuConfiguration.Click += new System.EventHandler(this.mnuConfiguration_Click);
			// 
			// wizard
			// 
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlLanguages);
			this.wizard.Controls.Add(this.pnlWebSiteText);
			this.wizard.Controls.Add(this.pnlConfigurationCompany);
			this.wizard.Controls.Add(this.pnlConfigurationDivision);
			this.wizard.Controls.Add(this.pnlConfigurationLanguages);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(204, 32);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlLanguages,
															  this.pnlWebSiteText,
															  this.pnlConfigurationCompany,
															  this.pnlConfigurationDivision,
															  this.pnlConfigurationLanguages});
			this.wizard.ShowButtons = false;
			this.wizard.Size = new System.Drawing.Size(657, 493);
			this.wizard.TabIndex = 0;
			this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
			// 
			// pnlLanguages
			// 
			this.pnlLanguages.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlLanguages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlLanguages.Controls.Add(this.label19);
			this.pnlLanguages.Controls.Add(this.btnLanguageNew);
			this.pnlLanguages.Controls.Add(this.btnLanguageDelete);
			this.pnlLanguages.Controls.Add(this.fgLanguages);
			this.pnlLanguages.Controls.Add(this.label1);
			this.pnlLanguages.Location = new System.Drawing.Point(0, 0);
			this.pnlLanguages.Name = "pnlLanguages";
			this.pnlLanguages.Size = new System.Drawing.Size(657, 493);
			this.pnlLanguages.TabIndex = 4;
			this.pnlLanguages.Text = "Languages";
			this.pnlLanguages.ThemeAware = false;
			this.pnlLanguages.Validating += new System.ComponentModel.CancelEventHandler(this.pnlLanguages_Validating);
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Location = new System.Drawing.Point(9, 8);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(623, 27);
			this.label19.TabIndex = 396;
			this.label19.Text = "Please add all of the languages that are associated with this Company Division. T" +
				"hese languages will be used when creating the Product website.";
			// 
			// btnLanguageNew
			// 
			this.btnLanguageNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnLanguageNew.Location = new System.Drawing.Point(392, 210);
			this.btnLanguageNew.Name = "btnLanguageNew";
			this.btnLanguageNew.Size = new System.Drawing.Size(36, 36);
			this.btnLanguageNew.TabIndex = 394;
			this.btnLanguageNew.Tag = "New32";
			this.btnLanguageNew.Click += new System.EventHandler(this.btnLanguageNew_Click);
			// 
			// btnLanguageDelete
			// 
			this.btnLanguageDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnLanguageDelete.Enabled = false;
			this.btnLanguageDelete.Location = new System.Drawing.Point(432, 210);
			this.btnLanguageDelete.Name = "btnLanguageDelete";
			this.btnLanguageDelete.Size = new System.Drawing.Size(36, 36);
			this.btnLanguageDelete.TabIndex = 395;
			this.btnLanguageDelete.Tag = "Delete32";
			this.btnLanguageDelete.Click += new System.EventHandler(this.btnLanguageDelete_Click);
			// 
			// fgLanguages
			// 
			this.fgLanguages.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgLanguages.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgLanguages.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgLanguages.AutoResize = false;
			this.fgLanguages.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
			this.fgLanguages.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgLanguages.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
				":System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:Sy" +
				"stem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"CompanyDivisionID\";Cap" +
				"tion:\"CompanyDivisionID\";Visible:False;DataType:System.Guid;}\t4{Width:294;Name:" +
				"\"RegionID\";Caption:\"Region\\Language\";DataType:System.Int32;TextAlign:LeftCenter" +
				";}\t5{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System." +
				"Guid;}\t6{Width:43;Name:\"isDefault\";Caption:\"Default\";DataType:System.Boolean;Im" +
				"ageAlign:CenterCenter;}\t";
			this.fgLanguages.DataSource = this.frmWebSiteManagementds.CompanyDivisionLanguages;
			this.fgLanguages.ExtendLastCol = true;
			this.fgLanguages.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgLanguages.Location = new System.Drawing.Point(102, 44);
			this.fgLanguages.Name = "fgLanguages";
			this.fgLanguages.Rows.Count = 1;
			this.fgLanguages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgLanguages.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgLanguages.ShowCursor = true;
			this.fgLanguages.ShowErrors = true;
			this.fgLanguages.ShowSort = false;
			this.fgLanguages.Size = new System.Drawing.Size(367, 164);
			this.fgLanguages.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Ga" +
				"insboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDa" +
				"rk,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackCo" +
				"lor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{Back" +
				"Color:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Bla" +
				"ck;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDar" +
				"kDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDa" +
				"rkDark;ForeColor:White;}\t");
			this.fgLanguages.TabIndex = 393;
			this.fgLanguages.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgLanguages_AfterEdit);
			this.fgLanguages.ComboCloseUp += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgLanguages_ComboCloseUp);
			this.fgLanguages.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgLanguages_AfterSelChange);
			// 
			// frmWebSiteManagementds
			// 
			this.frmWebSiteManagementds.DataSetName = "frmWebSiteManagementds";
			this.frmWebSiteManagementds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(23, 287);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(547, 16);
			this.label1.TabIndex = 396;
			this.label1.Text = "NOTE: If you do not wish to have multiple language support on your web site, leav" +
				"e this list blank.";
			// 
			// pnlWebSiteText
			// 
			this.pnlWebSiteText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWebSiteText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWebSiteText.Controls.Add(this.htmlLocalizedVersion);
			this.pnlWebSiteText.Controls.Add(this.htmlGeneralDescription);
			this.pnlWebSiteText.Controls.Add(this.label2);
			this.pnlWebSiteText.Controls.Add(this.txtKeyTag);
			this.pnlWebSiteText.Controls.Add(this.btnDelete);
			this.pnlWebSiteText.Controls.Add(this.btnNew);
			this.pnlWebSiteText.Controls.Add(this.fgList);
			this.pnlWebSiteText.Controls.Add(this.lblLocalizedText);
			this.pnlWebSiteText.Location = new System.Drawing.Point(0, 0);
			this.pnlWebSiteText.Name = "pnlWebSiteText";
			this.pnlWebSiteText.Size = new System.Drawing.Size(657, 493);
			this.pnlWebSiteText.TabIndex = 5;
			this.pnlWebSiteText.Text = "WebSiteText";
			this.pnlWebSiteText.ThemeAware = false;
			this.pnlWebSiteText.Validating += new System.ComponentModel.CancelEventHandler(this.pnlWebSiteText_Validating);
			// 
			// htmlLocalizedVersion
			// 
			this.htmlLocalizedVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.htmlLocalizedVersion.Body = "";
			this.htmlLocalizedVersion.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n" +
				"<META http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META conte" +
				"nt=\"MSHTML 6.00.2900.2604\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.htmlLocalizedVersion.Location = new System.Drawing.Point(222, 314);
			this.htmlLocalizedVersion.Name = "htmlLocalizedVersion";
			this.htmlLocalizedVersion.Size = new System.Drawing.Size(429, 173);
			this.htmlLocalizedVersion.TabIndex = 19;
			this.htmlLocalizedVersion.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// htmlGeneralDescription
			// 
			this.htmlGeneralDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.htmlGeneralDescription.Body = "";
			this.dbText.SetControlProperty(this.htmlGeneralDescription, "Body");
			this.dbText.SetDataField(this.htmlGeneralDescription, "Text");
			this.htmlGeneralDescription.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n" +
				"<META http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META conte" +
				"nt=\"MSHTML 6.00.2900.2604\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.htmlGeneralDescription.Location = new System.Drawing.Point(221, 60);
			this.htmlGeneralDescription.Name = "htmlGeneralDescription";
			this.htmlGeneralDescription.Size = new System.Drawing.Size(430, 231);
			this.htmlGeneralDescription.TabIndex = 18;
			this.htmlGeneralDescription.UserChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(221, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 17;
			this.label2.Text = "Non-Localized Text";
			// 
			// txtKeyTag
			// 
			this.txtKeyTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtKeyTag.Caption = "Web Key";
			this.txtKeyTag.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbText.SetControlProperty(this.txtKeyTag, "Text");
			this.dbText.SetDataField(this.txtKeyTag, "WebKey");
			this.txtKeyTag.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.txtKeyTag, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtKeyTag.Location = new System.Drawing.Point(275, 13);
			this.txtKeyTag.MaxLength = 50;
			this.txtKeyTag.Name = "txtKeyTag";
			this.txtKeyTag.Size = new System.Drawing.Size(184, 24);
			this.txtKeyTag.TabIndex = 3;
			this.txtKeyTag.Text = "";
			this.txtKeyTag.Validated += new System.EventHandler(this.txtKeyTag_Validated);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnDelete.Location = new System.Drawing.Point(45, 452);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnNew.Location = new System.Drawing.Point(6, 452);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.TabIndex = 1;
			this.btnNew.Tag = "New32";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// fgList
			// 
			this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgList.AllowEditing = false;
			this.fgList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.fgList.AutoGenerateColumns = false;
			this.fgList.AutoResize = false;
			this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgList.ColumnInfo = "2,0,0,0,0,105,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid" +
				";}\t1{Width:72;Name:\"WebKey\";Caption:\"Web Key\";DataType:System.String;TextAlign:" +
				"LeftCenter;}\t";
			this.fgList.DataMember = "WebSiteText";
			this.fgList.DataSource = this.frmWebSiteManagementds;
			this.fgList.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
			this.fgList.ExtendLastCol = true;
			this.fgList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
			this.fgList.Location = new System.Drawing.Point(6, 6);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgList.ShowErrors = true;
			this.fgList.ShowSort = false;
			this.fgList.Size = new System.Drawing.Size(205, 443);
			this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 10pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Co" +
				"ntrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor" +
				":Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;F" +
				"oreColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal" +
				"3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgList.TabIndex = 0;
			this.fgList.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_BeforeRowColChange);
			this.fgList.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_AfterRowColChange);
			// 
			// lblLocalizedText
			// 
			this.lblLocalizedText.AutoSize = true;
			this.lblLocalizedText.Location = new System.Drawing.Point(222, 298);
			this.lblLocalizedText.Name = "lblLocalizedText";
			this.lblLocalizedText.Size = new System.Drawing.Size(229, 16);
			this.lblLocalizedText.TabIndex = 17;
			this.lblLocalizedText.Text = "Localized Text (To Language Selected on Left)";
			// 
			// pnlConfigurationCompany
			// 
			this.pnlConfigurationCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlConfigurationCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConfigurationCompany.Controls.Add(this.textBoxEx3);
			this.pnlConfigurationCompany.Controls.Add(this.textBoxEx4);
			this.pnlConfigurationCompany.Controls.Add(this.txtCategoryMaxHeight);
			this.pnlConfigurationCompany.Controls.Add(this.txtCatgoryMaxWidth);
			this.pnlConfigurationCompany.Controls.Add(this.cboProductListDisplay);
			this.pnlConfigurationCompany.Controls.Add(this.cboProductPageLayout);
			this.pnlConfigurationCompany.Controls.Add(this.chkShowDocuments);
			this.pnlConfigurationCompany.Controls.Add(this.chkShowSpecifications);
			this.pnlConfigurationCompany.Controls.Add(this.label7);
			this.pnlConfigurationCompany.Controls.Add(this.chkShowAccessories);
			this.pnlConfigurationCompany.Controls.Add(this.chkShowImageGallery);
			this.pnlConfigurationCompany.Controls.Add(this.textBoxEx1);
			this.pnlConfigurationCompany.Controls.Add(this.label4);
			this.pnlConfigurationCompany.Controls.Add(this.neIGIMaxHeight);
			this.pnlConfigurationCompany.Controls.Add(this.neIGIMaxWidth);
			this.pnlConfigurationCompany.Controls.Add(this.neMainPicMaxHeight);
			this.pnlConfigurationCompany.Controls.Add(this.neMainPicMaxWidth);
			this.pnlConfigurationCompany.Controls.Add(this.txtReleaseMaxHeight);
			this.pnlConfigurationCompany.Controls.Add(this.txtReleaseMaxWidth);
			this.pnlConfigurationCompany.Controls.Add(this.label6);
			this.pnlConfigurationCompany.Location = new System.Drawing.Point(0, 0);
			this.pnlConfigurationCompany.Name = "pnlConfigurationCompany";
			this.pnlConfigurationCompany.Size = new System.Drawing.Size(657, 493);
			this.pnlConfigurationCompany.TabIndex = 6;
			this.pnlConfigurationCompany.Text = "Configuration";
			this.pnlConfigurationCompany.ThemeAware = false;
			this.pnlConfigurationCompany.Validating += new System.ComponentModel.CancelEventHandler(this.pnlConfigurationCompany_Validating);
			// 
			// textBoxEx3
			// 
			this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx3.Caption = "Yes";
			this.textBoxEx3.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.textBoxEx3, "Text");
			this.dbCompanyConfiguration.SetDataField(this.textBoxEx3, "YesText");
			this.textBoxEx3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx3.Location = new System.Drawing.Point(143, 213);
			this.textBoxEx3.MaxLength = 255;
			this.textBoxEx3.Name = "textBoxEx3";
			this.textBoxEx3.Size = new System.Drawing.Size(109, 24);
			this.textBoxEx3.TabIndex = 397;
			this.textBoxEx3.Text = "";
			// 
			// textBoxEx4
			// 
			this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx4.Caption = "No";
			this.textBoxEx4.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.textBoxEx4, "Text");
			this.dbCompanyConfiguration.SetDataField(this.textBoxEx4, "NoText");
			this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx4, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx4.Location = new System.Drawing.Point(143, 240);
			this.textBoxEx4.MaxLength = 255;
			this.textBoxEx4.Name = "textBoxEx4";
			this.textBoxEx4.Size = new System.Drawing.Size(109, 24);
			this.textBoxEx4.TabIndex = 396;
			this.textBoxEx4.Text = "";
			// 
			// txtCategoryMaxHeight
			// 
			this.txtCategoryMaxHeight.AllowDecimals = false;
			this.txtCategoryMaxHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCategoryMaxHeight.Caption = "X ";
			this.txtCategoryMaxHeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.txtCategoryMaxHeight, "Value");
			this.dbCompanyConfiguration.SetDataField(this.txtCategoryMaxHeight, "CategoryImageMaxHeight");
			this.txtCategoryMaxHeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCategoryMaxHeight.Location = new System.Drawing.Point(281, 115);
			this.txtCategoryMaxHeight.Maximum = new System.Decimal(new int[] {
																				 -1,
																				 -1,
																				 -1,
																				 0});
			this.txtCategoryMaxHeight.MaxLength = 4;
			this.txtCategoryMaxHeight.Minimum = new System.Decimal(new int[] {
																				 -1,
																				 -1,
																				 -1,
																				 -2147483648});
			this.txtCategoryMaxHeight.Name = "txtCategoryMaxHeight";
			this.txtCategoryMaxHeight.ShowButton = false;
			this.txtCategoryMaxHeight.Size = new System.Drawing.Size(55, 24);
			this.txtCategoryMaxHeight.TabIndex = 395;
			// 
			// txtCatgoryMaxWidth
			// 
			this.txtCatgoryMaxWidth.AllowDecimals = false;
			this.txtCatgoryMaxWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCatgoryMaxWidth.Caption = "Maximum Size for Category Images";
			this.txtCatgoryMaxWidth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.txtCatgoryMaxWidth, "Value");
			this.dbCompanyConfiguration.SetDataField(this.txtCatgoryMaxWidth, "CategoryImageMaxWidth");
			this.txtCatgoryMaxWidth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCatgoryMaxWidth.Location = new System.Drawing.Point(209, 115);
			this.txtCatgoryMaxWidth.Maximum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   0});
			this.txtCatgoryMaxWidth.MaxLength = 4;
			this.txtCatgoryMaxWidth.Minimum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   -2147483648});
			this.txtCatgoryMaxWidth.Name = "txtCatgoryMaxWidth";
			this.txtCatgoryMaxWidth.ShowButton = false;
			this.txtCatgoryMaxWidth.Size = new System.Drawing.Size(55, 24);
			this.txtCatgoryMaxWidth.TabIndex = 394;
			// 
			// cboProductListDisplay
			// 
			this.cboProductListDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProductListDisplay.Caption = "Product List Display Layout";
			this.cboProductListDisplay.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbCompanyConfiguration.SetControlProperty(this.cboProductListDisplay, "Value");
			this.dbCompanyConfiguration.SetDataField(this.cboProductListDisplay, "ProductListDisplayLayout");
			this.cboProductListDisplay.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboProductListDisplay.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
			this.cboProductListDisplay.Location = new System.Drawing.Point(174, 360);
			this.cboProductListDisplay.Name = "cboProductListDisplay";
			this.cboProductListDisplay.NullValue = resources.GetObject("cboProductListDisplay.NullValue");
			this.cboProductListDisplay.SelectedItem = null;
			this.cboProductListDisplay.Size = new System.Drawing.Size(444, 24);
			this.cboProductListDisplay.TabIndex = 12;
			this.cboProductListDisplay.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboProductListDisplay.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboProductPageLayout
			// 
			this.cboProductPageLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProductPageLayout.Caption = "Product Page Layout";
			this.cboProductPageLayout.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbCompanyConfiguration.SetControlProperty(this.cboProductPageLayout, "Value");
			this.dbCompanyConfiguration.SetDataField(this.cboProductPageLayout, "ProductDisplayLayout");
			this.cboProductPageLayout.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboProductPageLayout.Items.AddRange(new Caltanex.ComboItem[] {
																	  ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																	  ((Caltanex.ComboItem)(resources.GetObject("resource5")))});
			this.cboProductPageLayout.Location = new System.Drawing.Point(174, 332);
			this.cboProductPageLayout.Name = "cboProductPageLayout";
			this.cboProductPageLayout.NullValue = resources.GetObject("cboProductPageLayout.NullValue");
			this.cboProductPageLayout.SelectedItem = null;
			this.cboProductPageLayout.Size = new System.Drawing.Size(336, 24);
			this.cboProductPageLayout.TabIndex = 11;
			this.cboProductPageLayout.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboProductPageLayout.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowDocuments
			// 
			this.dbCompanyConfiguration.SetControlProperty(this.chkShowDocuments, "Checked");
			this.dbCompanyConfiguration.SetDataField(this.chkShowDocuments, "ShowDocuments");
			this.chkShowDocuments.Location = new System.Drawing.Point(484, 302);
			this.chkShowDocuments.Name = "chkShowDocuments";
			this.chkShowDocuments.Size = new System.Drawing.Size(147, 24);
			this.chkShowDocuments.TabIndex = 10;
			this.chkShowDocuments.Text = "Show Documents";
			this.chkShowDocuments.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowSpecifications
			// 
			this.dbCompanyConfiguration.SetControlProperty(this.chkShowSpecifications, "Checked");
			this.dbCompanyConfiguration.SetDataField(this.chkShowSpecifications, "ShowSpecifications");
			this.chkShowSpecifications.Location = new System.Drawing.Point(66, 302);
			this.chkShowSpecifications.Name = "chkShowSpecifications";
			this.chkShowSpecifications.Size = new System.Drawing.Size(126, 24);
			this.chkShowSpecifications.TabIndex = 7;
			this.chkShowSpecifications.Text = "Show Specifications";
			this.chkShowSpecifications.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(9, 274);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(121, 20);
			this.label7.TabIndex = 393;
			this.label7.Text = "Product Defaults";
			// 
			// chkShowAccessories
			// 
			this.dbCompanyConfiguration.SetControlProperty(this.chkShowAccessories, "Checked");
			this.dbCompanyConfiguration.SetDataField(this.chkShowAccessories, "ShowAccessories");
			this.chkShowAccessories.Location = new System.Drawing.Point(206, 302);
			this.chkShowAccessories.Name = "chkShowAccessories";
			this.chkShowAccessories.Size = new System.Drawing.Size(119, 24);
			this.chkShowAccessories.TabIndex = 8;
			this.chkShowAccessories.Text = "Show Accessories";
			this.chkShowAccessories.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkShowImageGallery
			// 
			this.dbCompanyConfiguration.SetControlProperty(this.chkShowImageGallery, "Checked");
			this.dbCompanyConfiguration.SetDataField(this.chkShowImageGallery, "ShowImageGallery");
			this.chkShowImageGallery.Location = new System.Drawing.Point(342, 302);
			this.chkShowImageGallery.Name = "chkShowImageGallery";
			this.chkShowImageGallery.Size = new System.Drawing.Size(132, 24);
			this.chkShowImageGallery.TabIndex = 9;
			this.chkShowImageGallery.Text = "Show Image Gallery";
			this.chkShowImageGallery.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// textBoxEx1
			// 
			this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx1.Caption = "$0.00 Price Label";
			this.textBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.textBoxEx1, "Text");
			this.dbCompanyConfiguration.SetDataField(this.textBoxEx1, "CallText");
			this.textBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx1.Location = new System.Drawing.Point(143, 185);
			this.textBoxEx1.MaxLength = 255;
			this.textBoxEx1.Name = "textBoxEx1";
			this.textBoxEx1.Size = new System.Drawing.Size(363, 24);
			this.textBoxEx1.TabIndex = 6;
			this.textBoxEx1.Text = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(9, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 18);
			this.label4.TabIndex = 33;
			this.label4.Text = "Image Auto-Sizing";
			// 
			// neIGIMaxHeight
			// 
			this.neIGIMaxHeight.AllowDecimals = false;
			this.neIGIMaxHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.neIGIMaxHeight.Caption = "X ";
			this.neIGIMaxHeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.neIGIMaxHeight, "Value");
			this.dbCompanyConfiguration.SetDataField(this.neIGIMaxHeight, "IGIMaxHeight");
			this.neIGIMaxHeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.neIGIMaxHeight.Location = new System.Drawing.Point(281, 59);
			this.neIGIMaxHeight.Maximum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   0});
			this.neIGIMaxHeight.MaxLength = 4;
			this.neIGIMaxHeight.Minimum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   -2147483648});
			this.neIGIMaxHeight.Name = "neIGIMaxHeight";
			this.neIGIMaxHeight.ShowButton = false;
			this.neIGIMaxHeight.Size = new System.Drawing.Size(55, 24);
			this.neIGIMaxHeight.TabIndex = 3;
			// 
			// neIGIMaxWidth
			// 
			this.neIGIMaxWidth.AllowDecimals = false;
			this.neIGIMaxWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.neIGIMaxWidth.Caption = "Maximum Size for Image Gallery Images";
			this.neIGIMaxWidth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.neIGIMaxWidth, "Value");
			this.dbCompanyConfiguration.SetDataField(this.neIGIMaxWidth, "IGIMaxWidth");
			this.neIGIMaxWidth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.neIGIMaxWidth.Location = new System.Drawing.Point(209, 59);
			this.neIGIMaxWidth.Maximum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  0});
			this.neIGIMaxWidth.MaxLength = 4;
			this.neIGIMaxWidth.Minimum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  -2147483648});
			this.neIGIMaxWidth.Name = "neIGIMaxWidth";
			this.neIGIMaxWidth.ShowButton = false;
			this.neIGIMaxWidth.Size = new System.Drawing.Size(55, 24);
			this.neIGIMaxWidth.TabIndex = 2;
			// 
			// neMainPicMaxHeight
			// 
			this.neMainPicMaxHeight.AllowDecimals = false;
			this.neMainPicMaxHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.neMainPicMaxHeight.Caption = "X ";
			this.neMainPicMaxHeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.neMainPicMaxHeight, "Value");
			this.dbCompanyConfiguration.SetDataField(this.neMainPicMaxHeight, "MainImageMaxHeight");
			this.neMainPicMaxHeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.neMainPicMaxHeight.Location = new System.Drawing.Point(281, 31);
			this.neMainPicMaxHeight.Maximum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   0});
			this.neMainPicMaxHeight.MaxLength = 4;
			this.neMainPicMaxHeight.Minimum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   -2147483648});
			this.neMainPicMaxHeight.Name = "neMainPicMaxHeight";
			this.neMainPicMaxHeight.ShowButton = false;
			this.neMainPicMaxHeight.Size = new System.Drawing.Size(55, 24);
			this.neMainPicMaxHeight.TabIndex = 1;
			// 
			// neMainPicMaxWidth
			// 
			this.neMainPicMaxWidth.AllowDecimals = false;
			this.neMainPicMaxWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.neMainPicMaxWidth.Caption = "Maximum Size for Main Image";
			this.neMainPicMaxWidth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.neMainPicMaxWidth, "Value");
			this.dbCompanyConfiguration.SetDataField(this.neMainPicMaxWidth, "MainImageMaxWidth");
			this.neMainPicMaxWidth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.neMainPicMaxWidth.Location = new System.Drawing.Point(209, 31);
			this.neMainPicMaxWidth.Maximum = new System.Decimal(new int[] {
																			  -1,
																			  -1,
																			  -1,
																			  0});
			this.neMainPicMaxWidth.MaxLength = 4;
			this.neMainPicMaxWidth.Minimum = new System.Decimal(new int[] {
																			  -1,
																			  -1,
																			  -1,
																			  -2147483648});
			this.neMainPicMaxWidth.Name = "neMainPicMaxWidth";
			this.neMainPicMaxWidth.ShowButton = false;
			this.neMainPicMaxWidth.Size = new System.Drawing.Size(55, 24);
			this.neMainPicMaxWidth.TabIndex = 0;
			// 
			// txtReleaseMaxHeight
			// 
			this.txtReleaseMaxHeight.AllowDecimals = false;
			this.txtReleaseMaxHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtReleaseMaxHeight.Caption = "X ";
			this.txtReleaseMaxHeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.txtReleaseMaxHeight, "Value");
			this.dbCompanyConfiguration.SetDataField(this.txtReleaseMaxHeight, "ReleaseImageMaxHeight");
			this.txtReleaseMaxHeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtReleaseMaxHeight.Location = new System.Drawing.Point(281, 87);
			this.txtReleaseMaxHeight.Maximum = new System.Decimal(new int[] {
																				-1,
																				-1,
																				-1,
																				0});
			this.txtReleaseMaxHeight.MaxLength = 4;
			this.txtReleaseMaxHeight.Minimum = new System.Decimal(new int[] {
																				-1,
																				-1,
																				-1,
																				-2147483648});
			this.txtReleaseMaxHeight.Name = "txtReleaseMaxHeight";
			this.txtReleaseMaxHeight.ShowButton = false;
			this.txtReleaseMaxHeight.Size = new System.Drawing.Size(55, 24);
			this.txtReleaseMaxHeight.TabIndex = 5;
			// 
			// txtReleaseMaxWidth
			// 
			this.txtReleaseMaxWidth.AllowDecimals = false;
			this.txtReleaseMaxWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtReleaseMaxWidth.Caption = "Maximum Size for Press Release Images";
			this.txtReleaseMaxWidth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbCompanyConfiguration.SetControlProperty(this.txtReleaseMaxWidth, "Value");
			this.dbCompanyConfiguration.SetDataField(this.txtReleaseMaxWidth, "ReleaseImageMaxWidth");
			this.txtReleaseMaxWidth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtReleaseMaxWidth.Location = new System.Drawing.Point(209, 87);
			this.txtReleaseMaxWidth.Maximum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   0});
			this.txtReleaseMaxWidth.MaxLength = 4;
			this.txtReleaseMaxWidth.Minimum = new System.Decimal(new int[] {
																			   -1,
																			   -1,
																			   -1,
																			   -2147483648});
			this.txtReleaseMaxWidth.Name = "txtReleaseMaxWidth";
			this.txtReleaseMaxWidth.ShowButton = false;
			this.txtReleaseMaxWidth.Size = new System.Drawing.Size(55, 24);
			this.txtReleaseMaxWidth.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(9, 161);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 18);
			this.label6.TabIndex = 33;
			this.label6.Text = "Default Text Elements";
			// 
			// pnlConfigurationDivision
			// 
			this.pnlConfigurationDivision.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlConfigurationDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConfigurationDivision.Controls.Add(this.label17);
			this.pnlConfigurationDivision.Controls.Add(this.txtDivisionWebsiteTitle);
			this.pnlConfigurationDivision.Controls.Add(this.cboAvailabilityType);
			this.pnlConfigurationDivision.Controls.Add(this.clbWarehouses);
			this.pnlConfigurationDivision.Controls.Add(this.label8);
			this.pnlConfigurationDivision.Controls.Add(this.label18);
			this.pnlConfigurationDivision.Controls.Add(this.txtMailingResourcesWebsite);
			this.pnlConfigurationDivision.Controls.Add(this.label16);
			this.pnlConfigurationDivision.Controls.Add(this.txtContactUSEmailAddress);
			this.pnlConfigurationDivision.Controls.Add(this.label3);
			this.pnlConfigurationDivision.Controls.Add(this.label9);
			this.pnlConfigurationDivision.Controls.Add(this.label10);
			this.pnlConfigurationDivision.Controls.Add(this.label11);
			this.pnlConfigurationDivision.Controls.Add(this.label12);
			this.pnlConfigurationDivision.Controls.Add(this.label13);
			this.pnlConfigurationDivision.Location = new System.Drawing.Point(0, 0);
			this.pnlConfigurationDivision.Name = "pnlConfigurationDivision";
			this.pnlConfigurationDivision.Size = new System.Drawing.Size(657, 493);
			this.pnlConfigurationDivision.TabIndex = 7;
			this.pnlConfigurationDivision.Text = "panel1";
			this.pnlConfigurationDivision.ThemeAware = false;
			this.pnlConfigurationDivision.Validating += new System.ComponentModel.CancelEventHandler(this.pnlConfigurationDivision_Validating);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(5, 4);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(96, 20);
			this.label17.TabIndex = 395;
			this.label17.Text = "Website Title";
			// 
			// txtDivisionWebsiteTitle
			// 
			this.txtDivisionWebsiteTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDivisionWebsiteTitle.Caption = "Website Title (Note: This is overriden per language)";
			this.txtDivisionWebsiteTitle.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtDivisionWebsiteTitle.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbDivisionConfiguration.SetControlProperty(this.txtDivisionWebsiteTitle, "Text");
			this.dbDivisionConfiguration.SetDataField(this.txtDivisionWebsiteTitle, "WebsiteTitle");
			this.txtDivisionWebsiteTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtDivisionWebsiteTitle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtDivisionWebsiteTitle.Location = new System.Drawing.Point(27, 34);
			this.txtDivisionWebsiteTitle.MaxLength = 255;
			this.txtDivisionWebsiteTitle.Name = "txtDivisionWebsiteTitle";
			this.txtDivisionWebsiteTitle.Size = new System.Drawing.Size(363, 24);
			this.txtDivisionWebsiteTitle.TabIndex = 394;
			this.txtDivisionWebsiteTitle.Text = "";
			// 
			// cboAvailabilityType
			// 
			this.cboAvailabilityType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAvailabilityType.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dbDivisionConfiguration.SetControlProperty(this.cboAvailabilityType, "Value");
			this.dbDivisionConfiguration.SetDataField(this.cboAvailabilityType, "OrderAssignment");
			this.cboAvailabilityType.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboAvailabilityType.Items.AddRange(new Caltanex.ComboItem[] {
																	 ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource8")))});
			this.cboAvailabilityType.Location = new System.Drawing.Point(28, 346);
			this.cboAvailabilityType.Name = "cboAvailabilityType";
			this.cboAvailabilityType.NullValue = resources.GetObject("cboAvailabilityType.NullValue");
			this.cboAvailabilityType.SelectedItem = null;
			this.cboAvailabilityType.Size = new System.Drawing.Size(349, 24);
			this.cboAvailabilityType.TabIndex = 393;
			this.cboAvailabilityType.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// clbWarehouses
			// 
			this.clbWarehouses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbWarehouses.CheckOnClick = true;
			this.clbWarehouses.Location = new System.Drawing.Point(28, 216);
			this.clbWarehouses.Name = "clbWarehouses";
			this.clbWarehouses.Size = new System.Drawing.Size(300, 77);
			this.clbWarehouses.TabIndex = 392;
			this.clbWarehouses.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbWarehouses_ItemCheck);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(28, 196);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(351, 16);
			this.label8.TabIndex = 391;
			this.label8.Text = "Please select the warehouses that will be used for reporting availability.";
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(510, 94);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(77, 22);
			this.label18.TabIndex = 389;
			this.label18.Text = "/files.aspx";
			// 
			// txtMailingResourcesWebsite
			// 
			this.txtMailingResourcesWebsite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMailingResourcesWebsite.Caption = "Mass Emailing Resources Webpage URL";
			this.txtMailingResourcesWebsite.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtMailingResourcesWebsite.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dbDivisionConfiguration.SetControlProperty(this.txtMailingResourcesWebsite, "Text");
			this.dbDivisionConfiguration.SetDataField(this.txtMailingResourcesWebsite, "MailingWebsite");
			this.txtMailingResourcesWebsite.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtMailingResourcesWebsite, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtMailingResourcesWebsite.Location = new System.Drawing.Point(27, 94);
			this.txtMailingResourcesWebsite.MaxLength = 255;
			this.txtMailingResourcesWebsite.Name = "txtMailingResourcesWebsite";
			this.txtMailingResourcesWebsite.Size = new System.Drawing.Size(483, 24);
			this.txtMailingResourcesWebsite.TabIndex = 0;
			this.txtMailingResourcesWebsite.Text = "";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(5, 66);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(43, 20);
			this.label16.TabIndex = 390;
			this.label16.Text = "Email";
			// 
			// txtContactUSEmailAddress
			// 
			this.txtContactUSEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtContactUSEmailAddress.Caption = "Contact Us Form Email Address (Note: This is overriden per language)";
			this.txtContactUSEmailAddress.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtContactUSEmailAddress.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbDivisionConfiguration.SetControlProperty(this.txtContactUSEmailAddress, "Text");
			this.dbDivisionConfiguration.SetDataField(this.txtContactUSEmailAddress, "ContactUsFormEmail");
			this.txtContactUSEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtContactUSEmailAddress, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtContactUSEmailAddress.Location = new System.Drawing.Point(27, 138);
			this.txtContactUSEmailAddress.MaxLength = 255;
			this.txtContactUSEmailAddress.Name = "txtContactUSEmailAddress";
			this.txtContactUSEmailAddress.Size = new System.Drawing.Size(363, 24);
			this.txtContactUSEmailAddress.TabIndex = 1;
			this.txtContactUSEmailAddress.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(5, 176);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(222, 20);
			this.label3.TabIndex = 390;
			this.label3.Text = "Warehousing/Order Fulfillment";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(28, 328);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(325, 16);
			this.label9.TabIndex = 391;
			this.label9.Text = "Please select the type of warehouse assignment that will be done.";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(28, 382);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(494, 16);
			this.label10.TabIndex = 391;
			this.label10.Text = "One Warehouse only:  All orders will be fulfilled by the single warehouse that yo" +
				"u selected in the list.";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(28, 406);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(620, 31);
			this.label11.TabIndex = 391;
			this.label11.Text = "Multiple Warehouses:  Availability will not be shown on the product pages until t" +
				"he user logs in and an address is available. The closest warehouse to the user w" +
				"ill be used for availaibity and orders will be assigned to that warehouse.";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(28, 442);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(620, 45);
			this.label12.TabIndex = 391;
			this.label12.Text = "Multiple With Group Availabilty: Availability will be show from the closest wareh" +
				"ouse if it has it in stock. If not, the next closest warehouse with stock will be" +
				" shown etc. If the user is not logged in, then the warehouse with the greatest a" +
				"vailability will be shown.";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(5, 306);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(286, 20);
			this.label13.TabIndex = 390;
			this.label13.Text = "Availability Reporting/Order Assignment";
			// 
			// pnlConfigurationLanguages
			// 
			this.pnlConfigurationLanguages.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlConfigurationLanguages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConfigurationLanguages.Controls.Add(this.txtLanguageWebsiteTitle);
			this.pnlConfigurationLanguages.Controls.Add(this.chkShowOnWeb);
			this.pnlConfigurationLanguages.Controls.Add(this.chkLanguageDefault);
			this.pnlConfigurationLanguages.Controls.Add(this.label15);
			this.pnlConfigurationLanguages.Controls.Add(this.label5);
			this.pnlConfigurationLanguages.Controls.Add(this.txtLanguageCallText);
			this.pnlConfigurationLanguages.Controls.Add(this.txtLanguageYes);
			this.pnlConfigurationLanguages.Controls.Add(this.textBoxEx2);
			this.pnlConfigurationLanguages.Controls.Add(this.textBoxEx5);
			this.pnlConfigurationLanguages.Controls.Add(this.label14);
			this.pnlConfigurationLanguages.Location = new System.Drawing.Point(0, 0);
			this.pnlConfigurationLanguages.Name = "pnlConfigurationLanguages";
			this.pnlConfigurationLanguages.Size = new System.Drawing.Size(657, 493);
			this.pnlConfigurationLanguages.TabIndex = 8;
			this.pnlConfigurationLanguages.Text = "panel1";
			this.pnlConfigurationLanguages.ThemeAware = false;
			// 
			// txtLanguageWebsiteTitle
			// 
			this.txtLanguageWebsiteTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLanguageWebsiteTitle.Caption = "Website Title";
			this.txtLanguageWebsiteTitle.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.txtLanguageWebsiteTitle, "Text");
			this.dbLanguageConfiguration.SetDataField(this.txtLanguageWebsiteTitle, "WebsiteTitle");
			this.txtLanguageWebsiteTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtLanguageWebsiteTitle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtLanguageWebsiteTitle.Location = new System.Drawing.Point(126, 64);
			this.txtLanguageWebsiteTitle.MaxLength = 255;
			this.txtLanguageWebsiteTitle.Name = "txtLanguageWebsiteTitle";
			this.txtLanguageWebsiteTitle.Size = new System.Drawing.Size(363, 24);
			this.txtLanguageWebsiteTitle.TabIndex = 396;
			this.txtLanguageWebsiteTitle.Text = "";
			// 
			// chkShowOnWeb
			// 
			this.dbLanguageConfiguration.SetControlProperty(this.chkShowOnWeb, "Checked");
			this.dbLanguageConfiguration.SetDataField(this.chkShowOnWeb, "ShowOnWeb");
			this.chkShowOnWeb.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.chkShowOnWeb.Location = new System.Drawing.Point(12, 8);
			this.chkShowOnWeb.Name = "chkShowOnWeb";
			this.chkShowOnWeb.Size = new System.Drawing.Size(331, 24);
			this.chkShowOnWeb.TabIndex = 395;
			this.chkShowOnWeb.Text = "Show this Language on Web Site";
			this.chkShowOnWeb.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkLanguageDefault
			// 
			this.dbLanguageConfiguration.SetControlProperty(this.chkLanguageDefault, "Checked");
			this.dbLanguageConfiguration.SetDataField(this.chkLanguageDefault, "isDefault");
			this.chkLanguageDefault.Location = new System.Drawing.Point(125, 282);
			this.chkLanguageDefault.Name = "chkLanguageDefault";
			this.chkLanguageDefault.Size = new System.Drawing.Size(187, 24);
			this.chkLanguageDefault.TabIndex = 393;
			this.chkLanguageDefault.Text = "This is the default Language";
			this.chkLanguageDefault.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(123, 252);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(241, 35);
			this.label15.TabIndex = 392;
			this.label15.Text = "This is relative to the Images directory on the server.  No /s etc. are needed";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(11, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(171, 20);
			this.label5.TabIndex = 391;
			this.label5.Text = "Localized Text Elements";
			// 
			// txtLanguageCallText
			// 
			this.txtLanguageCallText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLanguageCallText.Caption = "Localized $Call Text";
			this.txtLanguageCallText.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.txtLanguageCallText, "Text");
			this.dbLanguageConfiguration.SetDataField(this.txtLanguageCallText, "CallText");
			this.txtLanguageCallText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtLanguageCallText, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtLanguageCallText.Location = new System.Drawing.Point(126, 90);
			this.txtLanguageCallText.MaxLength = 255;
			this.txtLanguageCallText.Name = "txtLanguageCallText";
			this.txtLanguageCallText.Size = new System.Drawing.Size(363, 24);
			this.txtLanguageCallText.TabIndex = 0;
			this.txtLanguageCallText.Text = "";
			// 
			// txtLanguageYes
			// 
			this.txtLanguageYes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLanguageYes.Caption = "Yes";
			this.txtLanguageYes.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.txtLanguageYes, "Text");
			this.dbLanguageConfiguration.SetDataField(this.txtLanguageYes, "YesText");
			this.txtLanguageYes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtLanguageYes, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtLanguageYes.Location = new System.Drawing.Point(126, 116);
			this.txtLanguageYes.MaxLength = 255;
			this.txtLanguageYes.Name = "txtLanguageYes";
			this.txtLanguageYes.Size = new System.Drawing.Size(109, 24);
			this.txtLanguageYes.TabIndex = 0;
			this.txtLanguageYes.Text = "";
			// 
			// textBoxEx2
			// 
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx2.Caption = "No";
			this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.textBoxEx2, "Text");
			this.dbLanguageConfiguration.SetDataField(this.textBoxEx2, "NoText");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx2.Location = new System.Drawing.Point(126, 142);
			this.textBoxEx2.MaxLength = 255;
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.Size = new System.Drawing.Size(109, 24);
			this.textBoxEx2.TabIndex = 0;
			this.textBoxEx2.Text = "";
			// 
			// textBoxEx5
			// 
			this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx5.Caption = "Web Image Path";
			this.textBoxEx5.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dbLanguageConfiguration.SetControlProperty(this.textBoxEx5, "Text");
			this.dbLanguageConfiguration.SetDataField(this.textBoxEx5, "WebImagePath");
			this.textBoxEx5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx5, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx5.Location = new System.Drawing.Point(124, 226);
			this.textBoxEx5.MaxLength = 100;
			this.textBoxEx5.Name = "textBoxEx5";
			this.textBoxEx5.Size = new System.Drawing.Size(216, 24);
			this.textBoxEx5.TabIndex = 0;
			this.textBoxEx5.Text = "";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(6, 196);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(149, 20);
			this.label14.TabIndex = 391;
			this.label14.Text = "Static Element Setup";
			// 
			// daLanguages
			// 
			this.daLanguages.DeleteCommand = this.sqlDeleteCommand1;
			this.daLanguages.InsertCommand = this.sqlInsertCommand1;
			this.daLanguages.SelectCommand = this.sqlSelectCommand1;
			this.daLanguages.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "CompanyDivisionLanguages", new System.Data.Common.DataColumnMapping[] {
																																																																											 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																											 new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																																											 new System.Data.Common.DataColumnMapping("CompanyDivisionID", "CompanyDivisionID"),
																																																																											 new System.Data.Common.DataColumnMapping("RegionID", "RegionID")})});
			this.daLanguages.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM CompanyDivisionLanguages WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=devhost.example;packet size=4096;user id=sa;integrated security=SSPI;data sour" +
				"ce=dbhost.example;persist security info=False;initial catalog=Evolution";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO CompanyDivisionLanguages (ID, CompanyDivisionID, RegionID, ModifiedByID, isDefault) VALUES (@ID, @CompanyDivisionID, @RegionID, @ModifiedByID, @isDefault)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									 new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"),
																									 new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"),
																									 new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"),
																									 new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"),
																									 new System.Data.SqlClient.SqlParameter("@isDefault", System.Data.SqlDbType.Bit, 1, "isDefault")});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT ID, Modified, CompanyDivisionID, RegionID, ModifiedByID, isDefault FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = @CompanyDivisionID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE CompanyDivisionLanguages SET ID = @ID, Modified = GETUTCDATE(), CompanyDivisionID = @CompanyDivisionID, RegionID = @RegionID, ModifiedByID = @ModifiedByID, isDefault = @isDefault WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"),
																									new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"),
																									new System.Data.SqlClient.SqlParameter("@RegionID", System.Data.SqlDbType.Int, 4, "RegionID"),
																									new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"),
																									new System.Data.SqlClient.SqlParameter("@isDefault", System.Data.SqlDbType.Bit, 1, "isDefault"),
																									new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
																									new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null)});
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// dbText
			// 
			this.dbText.Connection = this.con;
			this.dbText.ID = null;
			this.dbText.Table = "WebSiteText";
			this.dbText.TimeStampField = "Modified";
			// 
			// daTextResults
			// 
			this.daTextResults.SelectCommand = this.sqlSelectCommand2;
			this.daTextResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									new System.Data.Common.DataTableMapping("Table", "WebSiteText", new System.Data.Common.DataColumnMapping[] {
																																																				   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				   new System.Data.Common.DataColumnMapping("WebKey", "WebKey")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT ID, WebKey FROM WebSiteText WHERE (CompanyID = @CompanyID) ORDER BY WebKey" +
				"";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
																									 new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyID")});
			// 
			// dbCompanyConfiguration
			// 
			this.dbCompanyConfiguration.Connection = this.con;
			this.dbCompanyConfiguration.ID = null;
			this.dbCompanyConfiguration.Table = "Companies";
			this.dbCompanyConfiguration.TimeStampField = "Modified";
			// 
			// dbDivisionConfiguration
			// 
			this.dbDivisionConfiguration.Connection = this.con;
			this.dbDivisionConfiguration.ID = null;
			this.dbDivisionConfiguration.Table = "CompanyDivisions";
			this.dbDivisionConfiguration.TimeStampField = "Modified";
			// 
			// dbLanguageConfiguration
			// 
			this.dbLanguageConfiguration.Connection = this.con;
			this.dbLanguageConfiguration.ID = null;
			this.dbLanguageConfiguration.Table = "CompanyDivisionLanguages";
			this.dbLanguageConfiguration.TimeStampField = "Modified";
			// 
			// frmWebSiteManagement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(861, 525);
			this.Controls.Add(this.wizard);
			this.Controls.Add(this.Toolbar);
			this.Controls.Add(this.tvCompanies);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmWebSiteManagement";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Web Site Management";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmWebSiteManagement_KeyDown);
			this.Load += new System.EventHandler(this.frmWebSiteManagement_Load);
			this.Closed += new System.EventHandler(this.frmWebSiteManagement_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlLanguages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgLanguages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmWebSiteManagementds)).EndInit();
			this.pnlWebSiteText.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.pnlConfigurationCompany.ResumeLayout(false);
			this.pnlConfigurationDivision.ResumeLayout(false);
			this.pnlConfigurationLanguages.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void mnuLanguages_Click(object sender, System.EventArgs e)
		{
			// If the current page fails validation, the user stays on it.
			if(!ValidateRecord(wizard.SelectedPage))
				return;

			if(wizard.SelectedPage != pnlLanguages)
				wizard.SelectedPage = pnlLanguages;
			else
			{
				// Selecting the page that is already shown raises no page-change event, so the
				// reload is called directly. A call whose sender is the Wizard skips this reload.
				if(!(sender is Wizard))
					wizard_SelectedIndexChanged(this.wizard, System.EventArgs.Empty);
			}
		}

		private void mnuWebSiteText_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(wizard.SelectedPage))
				return;

			if(wizard.SelectedPage != pnlWebSiteText)
				wizard.SelectedPage = pnlWebSiteText;
			else
			{
				if(!(sender is Wizard))
					wizard_SelectedIndexChanged(this.wizard, System.EventArgs.Empty);
			}
		}

		private void mnuConfiguration_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(wizard.SelectedPage))
				return;
			
			// The node level is chosen from its tag prefix. "CompanyID" opens the company page,
			// "DivisionID" opens the division page, and any other node (a language node) opens the
			// language page.
			if(tvCompanies.SelectedNode.Tag.ToString().IndexOf("CompanyID") > -1)
			{
				if(wizard.SelectedPage != pnlConfigurationCompany)
				{
					wizard.SelectedPage = pnlConfigurationCompany;
				}
				else
				{
					if(!(sender is Wizard))
						wizard_SelectedIndexChanged(this.wizard, System.EventArgs.Empty);
				}
			}
			else if(tvCompanies.SelectedNode.Tag.ToString().IndexOf("DivisionID") > -1)
			{
				if(wizard.SelectedPage != pnlConfigurationDivision)
				{
					wizard.SelectedPage = pnlConfigurationDivision;
				}
				else
				{
					if(!(sender is Wizard))
						wizard_SelectedIndexChanged(this.wizard, System.EventArgs.Empty);
				}
			}
			else
			{
				if(wizard.SelectedPage != pnlConfigurationLanguages)
				{
					wizard.SelectedPage = pnlConfigurationLanguages;
				}
				else
				{
					if(!(sender is Wizard))
						wizard_SelectedIndexChanged(this.wizard, System.EventArgs.Empty);
				}

			}
		}

		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The tree-select handler runs again first, so the scope fields match the current node
			// before any query uses them.
			this.tvCompanies_AfterSelect(this.wizard, new TreeViewEventArgs(this.tvCompanies.SelectedNode, TreeViewAction.Unknown));

			switch(wizard.SelectedPage.Name)
			{
				case "pnlLanguages":

					// Without Clear, Fill would leave the previous division's rows in the table
					// alongside the new ones.
					this.frmWebSiteManagementds.CompanyDivisionLanguages.Clear();
					daLanguages.SelectCommand.Parameters["@CompanyDivisionID"].Value = DivisionID;
					daLanguages.Fill(frmWebSiteManagementds.CompanyDivisionLanguages);
					break;

				case "pnlWebSiteText":

					this.frmWebSiteManagementds.WebSiteText.Clear();
					daTextResults.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
					daTextResults.Fill(frmWebSiteManagementds.WebSiteText);

					this.fgList.Cols["ID"].Visible = false;

					// Re-creates the WebKey column at index 1 if it is absent, so later code can
					// address it by name.
					if(!this.fgList.Cols.Contains("WebKey"))
					{
						this.fgList.Cols.Add();
						this.fgList.Cols[1].Name = "WebKey";
						this.fgList.Cols["WebKey"].Caption = "Web Key";
					}

					// Localized text is kept per language row, so the editor is shown only when a
					// language node is in scope.
					if(this.LanguageID == System.Guid.Empty)
					{
						this.htmlLocalizedVersion.Visible = false;
						this.lblLocalizedText.Visible = false;
					}
					else
					{
						this.htmlLocalizedVersion.Visible = true;
						this.lblLocalizedText.Visible = true;
					}

					break;

				case "pnlConfigurationCompany":

					// The company page's bound controls follow the DataBinding whose ID is set
					// here.
					this.dbCompanyConfiguration.ID = this.CompanyID;

					break;

				case "pnlConfigurationDivision":

					this.dbDivisionConfiguration.ID = this.DivisionID;

					// The fill and check-setting calls fire ItemCheck; Filling makes
					// clbWarehouses_ItemCheck ignore them.
					Filling = true;

					// Lists warehouses owned by this division or by no one, all unchecked. The
					// next call then checks those linked to the division in
					// CompanyDivisionWarehouses.
					Common.FillCheckedListBox(ref this.clbWarehouses, "SELECT ID, Name FROM Warehouses WHERE OwnerID = '" + this.DivisionID + "' OR OwnerID IS NULL ORDER BY Name", "ID", "Name", CheckState.Unchecked);
					Common.SetCheckedListBox(ref this.clbWarehouses, "CompanyDivisionWarehouses", "WarehouseID", "CompanyDivisionID", DivisionID);

					Filling = false;
					break;

				case "pnlConfigurationLanguages":

					this.dbLanguageConfiguration.ID = this.LanguageID;

					break;
			}

		}

		private void btnLanguageDelete_Click(object sender, System.EventArgs e)
		{
			if(User.ConfirmDeletions)
			{
				if(MessageBox.Show(this, "Are you sure you wish to remove these language(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
			}

			// Changed takes the return value of DeleteRows, so it can become false here as well as
			// true.
			this.Changed = Common.DeleteRows(ref this.fgLanguages);
		}

		private void btnLanguageNew_Click(object sender, System.EventArgs e)
		{
			// The new row is pre-filled with the current division's ID.
			Common.AddDataTableRow(ref this.fgLanguages, this.frmWebSiteManagementds.CompanyDivisionLanguages, "CompanyDivisionID", (object) this.DivisionID, "RegionID");
		}

		private void pnlLanguages_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Each page's Validating handler cancels focus leaving the page when ValidateRecord
			// returns false for that page.
			e.Cancel = !ValidateRecord((Caltanex.Panel) sender);		
		}

		private void pnlWebSiteText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !ValidateRecord((Caltanex.Panel) sender);		
		}

		private void pnlConfigurationCompany_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !ValidateRecord((Caltanex.Panel) sender);		
		}

		private void pnlConfigurationDivision_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !ValidateRecord((Caltanex.Panel) sender);		
		}

		private void frmWebSiteManagement_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// With KeyPreview on, any key pressed outside the list, the tree and the toolbar marks
			// the form as changed, including navigation keys.
			if(this.ActiveControl != this.fgList && this.ActiveControl != this.tvCompanies && this.ActiveControl != this.Toolbar)
				this.Changed = true;
		}

		private void fgList_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Cancelling keeps the current text row selected when the record fails validation.
			e.Cancel = !ValidateRecord(this.wizard.SelectedPage);
		}

		private void fgList_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Row 0 is the fixed header row, so a value below 1 means no data row is selected.
			if(this.fgList.Row < 1)
				return;

			try
			{
				// If the cast or the query throws, the exception is swallowed. When the query
				// fails after dbText.ID is set, the editor keeps showing the previous row's
				// localized body.
				this.ID = (Guid) this.fgList[this.fgList.Row, "ID"];
				this.dbText.ID = this.ID;

				// Reads the localized text for this key in the selected language;
				// ConvertEx.ToString turns the query result into the editor's body string.
				this.htmlLocalizedVersion.Body = Caltanex.ConvertEx.ToString(SQLUtils.Value("SELECT LocalizedText FROM WebSiteTextLocalized WHERE WebSiteTextID = '" + this.dbText.ID + "' AND CompanyDivisionLanguageID = '" + LanguageID + "'"));
			}
			catch
			{
				return;
			}
		}

		private void frmWebSiteManagement_Load(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			Evolution.Windows.WindowLayout.SetIcons(this);		
		}

		private void frmWebSiteManagement_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);

			// Closes the connection that was opened in the constructor.
			if(this.con.State == ConnectionState.Open)
				con.Close();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if(!ValidateRecord(this.wizard.SelectedPage))
				return;

			// The new record starts with the key "New". When AddNew succeeds, a matching grid row
			// is appended by hand instead of reloading the list, then selected, and focus moves to
			// the key box for renaming.
			if(this.dbText.AddNew(new FieldValuePair("CompanyID", this.CompanyID), new FieldValuePair("ModifiedByID", User.UserID), new FieldValuePair("WebKey", "New")))
			{
				ID = (Guid) this.dbText.ID;
						
				this.fgList.Rows.Add();
				this.fgList[this.fgList.Rows.Count - 1, "ID"] = (Guid) this.dbText.ID;

				this.fgList.Row = this.fgList.Rows.Count-1;

				this.fgList[this.fgList.Row, "WebKey"] = "New";
				this.txtKeyTag.Focus();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(this.fgList.Row < 1)
				return;

			// When confirmations are off, the condition short-circuits and the record is deleted
			// without a dialog.
			if(!User.ConfirmDeletions || MessageBox.Show(this, "Are you sure you wish to delete this Web Key?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// The bound record is deleted first. The grid row is removed only afterwards, so
				// fgList.Row still points at it when it is removed.
				this.dbText.Delete();				
				this.ID = System.Guid.Empty;
				this.fgList.Rows.Remove(this.fgList.Row);
			}
		}

		private void txtKeyTag_Validated(object sender, System.EventArgs e)
		{
            // Copies the edited key into the selected grid row so the list shows the new name. A
            // count above 1 means at least one data row exists below the header.
            if (this.fgList.Rows.Count > 1)
				this.fgList[this.fgList.Row, "WebKey"] = this.txtKeyTag.Text;
		}

		private void tvCompanies_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// A failed validation keeps the tree on its current node, so the scope fields do not
			// move away from unsaved edits.
			e.Cancel = !ValidateRecord(this.wizard.SelectedPage);
		}

		private void ChangeEvent(object sender, System.EventArgs e)
		{
			this.Changed = true;
		}

		private void fgLanguages_ComboCloseUp(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Marks the form changed on every close-up, even when the same region is chosen again.
			this.Changed = true;
		}

		private void fgLanguages_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Delete is enabled only while at least one language row is selected.
			this.btnLanguageDelete.Enabled = this.fgLanguages.Rows.Selected.Count > 0;
		}

		private void clbWarehouses_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if(!Filling)
				this.Changed = true;
		}

		private void fgLanguages_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			this.Changed = true;

			// Keeps a single default language. For example, with data rows 1 to 3, checking row 2
			// sets rows 1 and 3 to false. Unchecking a row leaves the other rows as they are.
			if(this.fgLanguages.Cols[e.Col].Name == "isDefault" && ConvertEx.ToBool(this.fgLanguages[e.Row, e.Col]))
			{
				for(int iIndex = 1; iIndex < this.fgLanguages.Rows.Count; iIndex++)
				{
					if(iIndex != e.Row)
					{
						this.fgLanguages[iIndex, "isDefault"] = false;
					}
				}
			}
		}
	}
}
