/*
 * Edits company records: the fields are bound to the Companies table through dataBinding, the list
 * on the left comes from CompanyResults, and the tabs hold contact info, divisions, documents and
 * HTML notes. The constructor lets plugins rename tabs, loads the company list once and adds one
 * new-division menu item per division profile. GetData and ValidateRecord override the base form's
 * load and save hooks. Switching tabs reloads the divisions or points the documents control at the
 * current company. The logo lives in the Logo column and is changed directly in the database by
 * the photo buttons, outside the bound save.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;
using C1.Win.C1FlexGrid;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmCompanySetup.
	/// </summary>
	public class frmCompanySetup : Evolution.Windows.frmDefaultForm
	{
		#region System Variables
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private
			PictureBox picPhoto;
		private Caltanex.HiButton btnAddress;
		/// <summary>
		/// Typed dataset with two tables: CompanyResults, which feeds fgList, and CompanyDivisions,
		/// which feeds fgDivisions and is refilled whenever the divisions tab is selected.
		/// </summary>
		private dsCompanies dsCompanies;
		private
			System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private
			System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private
			System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label2;
		private
			System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label28;
		private
			System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private
			System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label11;
		private
			System.Windows.Forms.Label label8;
		private System.Data.SqlClient.SqlDataAdapter daDivisionsList;
		private
			System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private
			Caltanex.HiButton btnDivisionDelete;
		private Caltanex.HiButton btnDivisionNew;
		private
			Caltanex.HiButton btnDivisionEdit;
		private System.Windows.Forms.Label label6;
		private
			Caltanex.HiButton btnWWW;
		private Caltanex.HiButton btnEmail;
		private
			Caltanex.HTMLEditor htmlEditor;
		private Caltanex.HiButton btnOpenPhoto;
		private
			Caltanex.Panel pnlContactInfo;
		private
			Caltanex.Panel pnlDivisions;
		private Caltanex.Panel pnlNotes;
		private
			Caltanex.TextBoxEx txtPhone2Ext;
		private Caltanex.TextBoxEx txtPhone;
		private
			Caltanex.TextBoxEx SecondaryPhone2Ext;
		private Caltanex.TextBoxEx txtSecondaryPhone1Ext;
		private
			Caltanex.TextBoxEx txtAddress;
		private Caltanex.TextBoxEx txtName;
		private
			Caltanex.TextBoxEx txtSecondaryAddress;
		private Caltanex.TextBoxEx txtEmailAddress;
		private
			Caltanex.TextBoxEx txtWWW;
		private
			System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		/// <summary>
		/// Selects ID and Name of every company ordered by name; it is filled once, in the
		/// constructor.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daCompanyResults;
		private
			C1.Win.C1FlexGrid.C1FlexGrid fgDivisions;
		private Caltanex.HiButton btnSecondaryAddress;
		private Caltanex.TextBoxEx textBoxEx7;
		private Caltanex.TextBoxEx textBoxEx6;
		private Caltanex.TextBoxEx textBoxEx5;
		private Caltanex.TextBoxEx textBoxEx2;
		private Caltanex.TextBoxEx txtPhone1;
		private Caltanex.TextBoxEx textBoxEx8;
		private Caltanex.TextBoxEx textBoxEx9;
		private Caltanex.TextBoxEx textBoxEx10;
		private Caltanex.TextBoxEx textBoxEx13;
		private Caltanex.TextBoxEx textBoxEx14;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
/// <summary>
/// Shown by btnDivisionNew: the blank-division item, a separator, then one item per division
/// profile appended in the constructor.
/// </summary>
private System.Windows.Forms.ContextMenu cmNewDivision;
private System.Windows.Forms.MenuItem mnuNewBlankDivision;
private System.Windows.Forms.MenuItem menuItem1;
		private Caltanex.Panel pnlDocuments;
/// <summary>
/// Receives the current company ID as ItemID when the documents tab is selected.
/// </summary>
private Documents docs;
		#endregion

		public frmCompanySetup()
		{
			InitializeComponent();
			
			// Each plugin may rename the contact, divisions and notes tabs; a null answer keeps
			// the current caption, and with several plugins the last non-null answer wins.
			Type[] customers = PluginManager.PluginManager.GetPlugins(typeof(Evolution.Windows.ICompanySetupProvider));
			if (customers != null)
			{
				Evolution.Windows.ICompanySetupProvider plugin;
				foreach (Type customer in customers)
				{
					plugin = (Evolution.Windows.ICompanySetupProvider) PluginManager.PluginManager.CreateInstance(customer);
					string str;
					str = plugin.RenameTab(Evolution.Windows.CompanySetupTabs.AddressTab);
					if (str != null)
					{
						this.pnlContactInfo.Text = str;
					}
					str = plugin.RenameTab(Evolution.Windows.CompanySetupTabs.DivisionsTab);
					if (str != null)
					{
						this.pnlDivisions.Text = str;
					}
					str = plugin.RenameTab(Evolution.Windows.CompanySetupTabs.NotesTab);
					if (str != null)
					{
						this.pnlNotes.Text = str;
					}
				}
			}
			// Loads the company list once; later deletes and adds rely on the base form's list
			// handling.
			daCompanyResults.Fill(dsCompanies.CompanyResults);

			#region New Division C-Menu
			StringCollection profiles = clsEvolution.ReturnDivisionProfiles();
			MenuItem newMenuItem;
			foreach (string prof in profiles)
			{
				// All profile items share one handler, which passes the clicked item's Text to the
				// division form as the profile name.
				newMenuItem = new MenuItem(prof, new EventHandler(mnuNewDivision_Click));
				this.cmNewDivision.MenuItems.Add(newMenuItem);
			}
			#endregion
			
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

		/// <summary>
		/// The logo is loaded only when FillData succeeds, so a failed load leaves the previous
		/// picture in place.
		/// </summary>
		protected override void GetData()
		{
			if (!FillData())
			{ return; }	
			Common.DisplayImage (picPhoto, "Companies", "Logo", ID);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCompanySetup));
			this.btnPhotoDelete = new Caltanex.HiButton();
			this.btnPhotoNew = new Caltanex.HiButton();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.btnAddress = new Caltanex.HiButton();
			this.dsCompanies = new dsCompanies();
			this.daCompanyResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.txtPhone2Ext = new Caltanex.TextBoxEx();
			this.txtPhone = new Caltanex.TextBoxEx();
			this.SecondaryPhone2Ext = new Caltanex.TextBoxEx();
			this.txtSecondaryPhone1Ext = new Caltanex.TextBoxEx();
			this.txtAddress = new Caltanex.TextBoxEx();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtSecondaryAddress = new Caltanex.TextBoxEx();
			this.txtEmailAddress = new Caltanex.TextBoxEx();
			this.txtWWW = new Caltanex.TextBoxEx();
			this.btnEmail = new Caltanex.HiButton();
			this.btnWWW = new Caltanex.HiButton();
			this.label27 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.btnSecondaryAddress = new Caltanex.HiButton();
			this.label22 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnDivisionEdit = new Caltanex.HiButton();
			this.btnDivisionDelete = new Caltanex.HiButton();
			this.btnDivisionNew = new Caltanex.HiButton();
			this.daDivisionsList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.label6 = new System.Windows.Forms.Label();
			this.btnOpenPhoto = new Caltanex.HiButton();
			this.pnlContactInfo = new Caltanex.Panel();
			this.textBoxEx8 = new Caltanex.TextBoxEx();
			this.textBoxEx9 = new Caltanex.TextBoxEx();
			this.textBoxEx10 = new Caltanex.TextBoxEx();
			this.textBoxEx13 = new Caltanex.TextBoxEx();
			this.textBoxEx14 = new Caltanex.TextBoxEx();
			this.textBoxEx7 = new Caltanex.TextBoxEx();
			this.textBoxEx6 = new Caltanex.TextBoxEx();
			this.textBoxEx5 = new Caltanex.TextBoxEx();
			this.textBoxEx2 = new Caltanex.TextBoxEx();
			this.txtPhone1 = new Caltanex.TextBoxEx();
			this.pnlDivisions = new Caltanex.Panel();
			this.fgDivisions = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlNotes = new Caltanex.Panel();
			this.cmNewDivision = new System.Windows.Forms.ContextMenu();
			this.mnuNewBlankDivision = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.pnlDocuments = new Caltanex.Panel();
			this.docs = new Evolution.Documents();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsCompanies)).BeginInit();
			this.pnlContactInfo.SuspendLayout();
			this.pnlDivisions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDivisions)).BeginInit();
			this.pnlNotes.SuspendLayout();
			this.pnlDocuments.SuspendLayout();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{W" +
	"idth:40;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}" +
	"\t";
			this.fgList.DataSource = this.dsCompanies.CompanyResults;
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(220, 385);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(42, 392);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(3, 392);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(81, 392);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
		"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlContactInfo);
			this.tabs.Controls.Add(this.pnlDivisions);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(226, 147);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 2;
			this.tabs.SelectedTab = this.pnlDocuments;
			this.tabs.Size = new System.Drawing.Size(579, 280);
			this.tabs.TabIndex = 382;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																											this.pnlContactInfo,
																											this.pnlDivisions,
																											this.pnlDocuments,
																											this.pnlNotes});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Companies";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnPhotoDelete
			// 
			this.btnPhotoDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnPhotoDelete.Location = new System.Drawing.Point(754, 116);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.TabIndex = 10;
			this.btnPhotoDelete.Tag = "Delete24";
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			// 
			// btnPhotoNew
			// 
			this.btnPhotoNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnPhotoNew.Location = new System.Drawing.Point(722, 116);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.TabIndex = 9;
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			// 
			// picPhoto
			// 
			this.picPhoto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhoto.Location = new System.Drawing.Point(691, 5);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(110, 110);
			this.picPhoto.TabIndex = 236;
			this.picPhoto.TabStop = false;
			this.picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
			// 
			// btnAddress
			// 
			this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnAddress.Location = new System.Drawing.Point(228, 32);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(60, 22);
			this.btnAddress.TabIndex = 4;
			this.btnAddress.Text = "Address";
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// dsCompanies
			// 
			this.dsCompanies.DataSetName = "dsCompanies";
			this.dsCompanies.EnforceConstraints = false;
			this.dsCompanies.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// daCompanyResults
			// 
			this.daCompanyResults.SelectCommand = this.sqlSelectCommand1;
			this.daCompanyResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																															 new System.Data.Common.DataTableMapping("Table", "Companies", new System.Data.Common.DataColumnMapping[] {
																																																																																																							new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																																							new System.Data.Common.DataColumnMapping("Name", "Name")})});
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Companies ORDER BY Name";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// htmlEditor
			// 
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Notes");
			this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Location = new System.Drawing.Point(0, 0);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.OpenLinksInNewWindow = true;
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.Size = new System.Drawing.Size(575, 258);
			this.htmlEditor.TabIndex = 0;
			this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// txtPhone2Ext
			// 
			this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
			this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone2Ext.Location = new System.Drawing.Point(212, 55);
			this.txtPhone2Ext.MaxLength = 6;
			this.txtPhone2Ext.Name = "txtPhone2Ext";
			this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
			this.txtPhone2Ext.TabIndex = 15;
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
			this.txtPhone.Location = new System.Drawing.Point(212, 29);
			this.txtPhone.MaxLength = 6;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(49, 24);
			this.txtPhone.TabIndex = 13;
			this.txtPhone.Text = "";
			this.txtPhone.WordWrap = false;
			// 
			// SecondaryPhone2Ext
			// 
			this.SecondaryPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SecondaryPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.SecondaryPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.SecondaryPhone2Ext, "SecondaryPhone2Ext");
			this.SecondaryPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SecondaryPhone2Ext.Location = new System.Drawing.Point(484, 55);
			this.SecondaryPhone2Ext.MaxLength = 6;
			this.SecondaryPhone2Ext.Name = "SecondaryPhone2Ext";
			this.SecondaryPhone2Ext.Size = new System.Drawing.Size(49, 24);
			this.SecondaryPhone2Ext.TabIndex = 22;
			this.SecondaryPhone2Ext.Text = "";
			this.SecondaryPhone2Ext.WordWrap = false;
			// 
			// txtSecondaryPhone1Ext
			// 
			this.txtSecondaryPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryPhone1Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryPhone1Ext, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryPhone1Ext, "SecondaryPhone1Ext");
			this.txtSecondaryPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSecondaryPhone1Ext.Location = new System.Drawing.Point(484, 29);
			this.txtSecondaryPhone1Ext.MaxLength = 6;
			this.txtSecondaryPhone1Ext.Name = "txtSecondaryPhone1Ext";
			this.txtSecondaryPhone1Ext.Size = new System.Drawing.Size(49, 24);
			this.txtSecondaryPhone1Ext.TabIndex = 20;
			this.txtSecondaryPhone1Ext.Text = "";
			this.txtSecondaryPhone1Ext.WordWrap = false;
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAddress.Location = new System.Drawing.Point(292, 32);
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(158, 94);
			this.txtAddress.TabIndex = 5;
			this.txtAddress.Text = "";
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtName.Location = new System.Drawing.Point(292, 4);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(390, 24);
			this.txtName.TabIndex = 3;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// txtSecondaryAddress
			// 
			this.txtSecondaryAddress.AcceptsReturn = true;
			this.txtSecondaryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSecondaryAddress, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryAddress, "SecondaryAddress");
			this.txtSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSecondaryAddress.Location = new System.Drawing.Point(524, 32);
			this.txtSecondaryAddress.Multiline = true;
			this.txtSecondaryAddress.Name = "txtSecondaryAddress";
			this.txtSecondaryAddress.Size = new System.Drawing.Size(158, 94);
			this.txtSecondaryAddress.TabIndex = 7;
			this.txtSecondaryAddress.Text = "";
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
			this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
			this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEmailAddress.Location = new System.Drawing.Point(49, 204);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(486, 24);
			this.txtEmailAddress.TabIndex = 27;
			this.txtEmailAddress.Text = "";
			this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.EmailAddress;
			// 
			// txtWWW
			// 
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "WebSite");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWWW.Location = new System.Drawing.Point(49, 230);
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(486, 24);
			this.txtWWW.TabIndex = 29;
			this.txtWWW.Text = "";
			this.txtWWW.ValidationType = Caltanex.ValidationTypes.WebAddress;
			// 
			// btnEmail
			// 
			this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnEmail.Location = new System.Drawing.Point(6, 204);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(42, 22);
			this.btnEmail.TabIndex = 26;
			this.btnEmail.Text = "Email";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// btnWWW
			// 
			this.btnWWW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnWWW.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnWWW.Location = new System.Drawing.Point(6, 230);
			this.btnWWW.Name = "btnWWW";
			this.btnWWW.Size = new System.Drawing.Size(42, 22);
			this.btnWWW.TabIndex = 28;
			this.btnWWW.Text = "WWW";
			this.btnWWW.Click += new System.EventHandler(this.btnWWW_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(282, 59);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(44, 16);
			this.label27.TabIndex = 337;
			this.label27.Text = "Phone 2";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(282, 33);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(44, 16);
			this.label29.TabIndex = 336;
			this.label29.Text = "Phone 1";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(300, 111);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(30, 16);
			this.label23.TabIndex = 341;
			this.label23.Text = "Fax 2";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSecondaryAddress
			// 
			this.btnSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSecondaryAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnSecondaryAddress.Location = new System.Drawing.Point(456, 33);
			this.btnSecondaryAddress.Name = "btnSecondaryAddress";
			this.btnSecondaryAddress.Size = new System.Drawing.Size(67, 30);
			this.btnSecondaryAddress.TabIndex = 6;
			this.btnSecondaryAddress.Text = "Secondary Address";
			this.btnSecondaryAddress.Click += new System.EventHandler(this.btnSecondaryAddress_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(282, 137);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(46, 16);
			this.label22.TabIndex = 342;
			this.label22.Text = "Toll Free";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(300, 85);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(30, 16);
			this.label24.TabIndex = 340;
			this.label24.Text = "Fax 1";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(26, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 16);
			this.label2.TabIndex = 331;
			this.label2.Text = "Fax 1";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(26, 111);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 16);
			this.label1.TabIndex = 332;
			this.label1.Text = "Fax 2";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Location = new System.Drawing.Point(276, 2);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(191, 20);
			this.label28.TabIndex = 335;
			this.label28.Text = "Secondary Phone Numbers";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(10, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 16);
			this.label4.TabIndex = 334;
			this.label4.Text = "Toll Free";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(12, 59);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 16);
			this.label5.TabIndex = 328;
			this.label5.Text = "Phone 2";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(2, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(173, 20);
			this.label3.TabIndex = 326;
			this.label3.Text = "Primary Phone Numbers";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(12, 33);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 16);
			this.label11.TabIndex = 327;
			this.label11.Text = "Phone 1";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(1, 184);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 20);
			this.label8.TabIndex = 333;
			this.label8.Text = "Internet";
			// 
			// btnDivisionEdit
			// 
			this.btnDivisionEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnDivisionEdit.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnDivisionEdit.Enabled = false;
			this.btnDivisionEdit.Location = new System.Drawing.Point(499, 223);
			this.btnDivisionEdit.Name = "btnDivisionEdit";
			this.btnDivisionEdit.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionEdit.TabIndex = 219;
			this.btnDivisionEdit.Tag = "Edit32";
			this.btnDivisionEdit.Click += new System.EventHandler(this.btnDivisionEdit_Click);
			// 
			// btnDivisionDelete
			// 
			this.btnDivisionDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDivisionDelete.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnDivisionDelete.Enabled = false;
			this.btnDivisionDelete.Location = new System.Drawing.Point(537, 223);
			this.btnDivisionDelete.Name = "btnDivisionDelete";
			this.btnDivisionDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionDelete.TabIndex = 217;
			this.btnDivisionDelete.Tag = "Delete32";
			this.btnDivisionDelete.Click += new System.EventHandler(this.btnDivisionDelete_Click);
			// 
			// btnDivisionNew
			// 
			this.btnDivisionNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDivisionNew.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnDivisionNew.Location = new System.Drawing.Point(461, 223);
			this.btnDivisionNew.Name = "btnDivisionNew";
			this.btnDivisionNew.Size = new System.Drawing.Size(36, 36);
			this.btnDivisionNew.TabIndex = 216;
			this.btnDivisionNew.Tag = "New32";
			this.btnDivisionNew.Click += new System.EventHandler(this.btnDivisionNew_Click);
			// 
			// daDivisionsList
			// 
			this.daDivisionsList.SelectCommand = this.sqlSelectCommand2;
			this.daDivisionsList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																															new System.Data.Common.DataTableMapping("Table", "CompanyDivisions", new System.Data.Common.DataColumnMapping[] {
																																																																																																								new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																																								new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																																																																								new System.Data.Common.DataColumnMapping("Phone1", "Phone1"),
																																																																																																								new System.Data.Common.DataColumnMapping("Phone1Ext", "Phone1Ext"),
																																																																																																								new System.Data.Common.DataColumnMapping("Email", "Email")})});
			this.sqlSelectCommand2.CommandText = "SELECT ID, Name, Phone1, Phone1Ext, Email FROM CompanyDivisions WHERE (CompanyID " +
	"= @CompanyID) ORDER BY Name";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyID"));
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(255, 7);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 16);
			this.label6.TabIndex = 3;
			this.label6.Text = "Name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnOpenPhoto
			// 
			this.btnOpenPhoto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.Position;
			this.btnOpenPhoto.Location = new System.Drawing.Point(690, 116);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.TabIndex = 8;
			this.btnOpenPhoto.Tag = "Open24";
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			// 
			// pnlContactInfo
			// 
			this.pnlContactInfo.Controls.Add(this.textBoxEx8);
			this.pnlContactInfo.Controls.Add(this.textBoxEx9);
			this.pnlContactInfo.Controls.Add(this.textBoxEx10);
			this.pnlContactInfo.Controls.Add(this.textBoxEx13);
			this.pnlContactInfo.Controls.Add(this.textBoxEx14);
			this.pnlContactInfo.Controls.Add(this.textBoxEx7);
			this.pnlContactInfo.Controls.Add(this.textBoxEx6);
			this.pnlContactInfo.Controls.Add(this.textBoxEx5);
			this.pnlContactInfo.Controls.Add(this.textBoxEx2);
			this.pnlContactInfo.Controls.Add(this.txtPhone1);
			this.pnlContactInfo.Controls.Add(this.txtWWW);
			this.pnlContactInfo.Controls.Add(this.txtEmailAddress);
			this.pnlContactInfo.Controls.Add(this.SecondaryPhone2Ext);
			this.pnlContactInfo.Controls.Add(this.txtSecondaryPhone1Ext);
			this.pnlContactInfo.Controls.Add(this.txtPhone2Ext);
			this.pnlContactInfo.Controls.Add(this.txtPhone);
			this.pnlContactInfo.Controls.Add(this.label28);
			this.pnlContactInfo.Controls.Add(this.label5);
			this.pnlContactInfo.Controls.Add(this.label8);
			this.pnlContactInfo.Controls.Add(this.label11);
			this.pnlContactInfo.Controls.Add(this.label3);
			this.pnlContactInfo.Controls.Add(this.label4);
			this.pnlContactInfo.Controls.Add(this.label27);
			this.pnlContactInfo.Controls.Add(this.label24);
			this.pnlContactInfo.Controls.Add(this.label29);
			this.pnlContactInfo.Controls.Add(this.label23);
			this.pnlContactInfo.Controls.Add(this.label22);
			this.pnlContactInfo.Controls.Add(this.label2);
			this.pnlContactInfo.Controls.Add(this.label1);
			this.pnlContactInfo.Controls.Add(this.btnWWW);
			this.pnlContactInfo.Controls.Add(this.btnEmail);
			this.pnlContactInfo.Location = new System.Drawing.Point(2, 20);
			this.pnlContactInfo.Name = "pnlContactInfo";
			this.pnlContactInfo.Size = new System.Drawing.Size(575, 258);
			this.pnlContactInfo.TabIndex = 0;
			this.pnlContactInfo.Text = "Contact Info";
			this.pnlContactInfo.ThemeAware = true;
			// 
			// textBoxEx8
			// 
			this.textBoxEx8.AcceptsTab = true;
			this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx8.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
			this.dataBinding.SetDataField(this.textBoxEx8, "SecondaryTollFree");
			this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx8.Location = new System.Drawing.Point(332, 133);
			this.textBoxEx8.MaxLength = 20;
			this.textBoxEx8.Name = "textBoxEx8";
			this.textBoxEx8.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx8.TabIndex = 25;
			this.textBoxEx8.Text = "";
			this.textBoxEx8.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx8.WordWrap = false;
			// 
			// textBoxEx9
			// 
			this.textBoxEx9.AcceptsTab = true;
			this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx9.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx9, "Text");
			this.dataBinding.SetDataField(this.textBoxEx9, "SecondaryFax2");
			this.textBoxEx9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx9.Location = new System.Drawing.Point(332, 107);
			this.textBoxEx9.MaxLength = 20;
			this.textBoxEx9.Name = "textBoxEx9";
			this.textBoxEx9.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx9.TabIndex = 24;
			this.textBoxEx9.Text = "";
			this.textBoxEx9.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx9.WordWrap = false;
			// 
			// textBoxEx10
			// 
			this.textBoxEx10.AcceptsTab = true;
			this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx10.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx10, "Text");
			this.dataBinding.SetDataField(this.textBoxEx10, "SecondaryFax1");
			this.textBoxEx10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx10.Location = new System.Drawing.Point(332, 81);
			this.textBoxEx10.MaxLength = 20;
			this.textBoxEx10.Name = "textBoxEx10";
			this.textBoxEx10.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx10.TabIndex = 23;
			this.textBoxEx10.Text = "";
			this.textBoxEx10.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx10.WordWrap = false;
			// 
			// textBoxEx13
			// 
			this.textBoxEx13.AcceptsTab = true;
			this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx13.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx13, "Text");
			this.dataBinding.SetDataField(this.textBoxEx13, "SecondaryPhone2");
			this.textBoxEx13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx13.Location = new System.Drawing.Point(332, 55);
			this.textBoxEx13.MaxLength = 20;
			this.textBoxEx13.Name = "textBoxEx13";
			this.textBoxEx13.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx13.TabIndex = 21;
			this.textBoxEx13.Text = "";
			this.textBoxEx13.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx13.WordWrap = false;
			// 
			// textBoxEx14
			// 
			this.textBoxEx14.AcceptsTab = true;
			this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx14.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx14, "Text");
			this.dataBinding.SetDataField(this.textBoxEx14, "SecondaryPhone1");
			this.textBoxEx14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx14.Location = new System.Drawing.Point(332, 29);
			this.textBoxEx14.MaxLength = 20;
			this.textBoxEx14.Name = "textBoxEx14";
			this.textBoxEx14.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx14.TabIndex = 19;
			this.textBoxEx14.Text = "";
			this.textBoxEx14.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx14.WordWrap = false;
			// 
			// textBoxEx7
			// 
			this.textBoxEx7.AcceptsTab = true;
			this.textBoxEx7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx7.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx7, "Text");
			this.dataBinding.SetDataField(this.textBoxEx7, "TollFree");
			this.textBoxEx7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx7.Location = new System.Drawing.Point(58, 133);
			this.textBoxEx7.MaxLength = 20;
			this.textBoxEx7.Name = "textBoxEx7";
			this.textBoxEx7.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx7.TabIndex = 18;
			this.textBoxEx7.Text = "";
			this.textBoxEx7.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx7.WordWrap = false;
			// 
			// textBoxEx6
			// 
			this.textBoxEx6.AcceptsTab = true;
			this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx6.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
			this.dataBinding.SetDataField(this.textBoxEx6, "Fax2");
			this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx6.Location = new System.Drawing.Point(58, 107);
			this.textBoxEx6.MaxLength = 20;
			this.textBoxEx6.Name = "textBoxEx6";
			this.textBoxEx6.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx6.TabIndex = 17;
			this.textBoxEx6.Text = "";
			this.textBoxEx6.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx6.WordWrap = false;
			// 
			// textBoxEx5
			// 
			this.textBoxEx5.AcceptsTab = true;
			this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx5.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx5, "Text");
			this.dataBinding.SetDataField(this.textBoxEx5, "Fax1");
			this.textBoxEx5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx5.Location = new System.Drawing.Point(58, 81);
			this.textBoxEx5.MaxLength = 20;
			this.textBoxEx5.Name = "textBoxEx5";
			this.textBoxEx5.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx5.TabIndex = 16;
			this.textBoxEx5.Text = "";
			this.textBoxEx5.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx5.WordWrap = false;
			// 
			// textBoxEx2
			// 
			this.textBoxEx2.AcceptsTab = true;
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx2.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
			this.dataBinding.SetDataField(this.textBoxEx2, "Phone2");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx2.Location = new System.Drawing.Point(58, 55);
			this.textBoxEx2.MaxLength = 20;
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx2.TabIndex = 14;
			this.textBoxEx2.Text = "";
			this.textBoxEx2.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx2.WordWrap = false;
			// 
			// txtPhone1
			// 
			this.txtPhone1.AcceptsTab = true;
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone1.Location = new System.Drawing.Point(58, 29);
			this.txtPhone1.MaxLength = 20;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(150, 24);
			this.txtPhone1.TabIndex = 12;
			this.txtPhone1.Text = "";
			this.txtPhone1.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.txtPhone1.WordWrap = false;
			// 
			// pnlDivisions
			// 
			this.pnlDivisions.Controls.Add(this.fgDivisions);
			this.pnlDivisions.Controls.Add(this.btnDivisionEdit);
			this.pnlDivisions.Controls.Add(this.btnDivisionDelete);
			this.pnlDivisions.Controls.Add(this.btnDivisionNew);
			this.pnlDivisions.Location = new System.Drawing.Point(2, 20);
			this.pnlDivisions.Name = "pnlDivisions";
			this.pnlDivisions.Size = new System.Drawing.Size(575, 258);
			this.pnlDivisions.TabIndex = 1;
			this.pnlDivisions.Text = "Divisions";
			this.pnlDivisions.ThemeAware = true;
			// 
			// fgDivisions
			// 
			this.fgDivisions.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDivisions.AllowEditing = false;
			this.fgDivisions.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDivisions.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
			this.fgDivisions.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgDivisions.BackColor = System.Drawing.SystemColors.Window;
			this.fgDivisions.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.fgDivisions.ColumnInfo = "5,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sys" +
	"tem.Guid;}\t1{Width:184;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAli" +
	"gn:LeftCenter;}\t2{Width:160;Name:\"Phone1\";Caption:\"Phone\";DataType:System.Strin" +
	"g;TextAlign:LeftCenter;}\t3{Width:62;Name:\"Phone1Ext\";Caption:\"Ext\";DataType:Syst" +
	"em.String;TextAlign:LeftCenter;}\t4{Width:38;Name:\"Email\";Caption:\"Email\";DataTyp" +
	"e:System.String;TextAlign:LeftCenter;}\t";
			this.fgDivisions.DataSource = this.dsCompanies.CompanyDivisions;
			this.fgDivisions.ExtendLastCol = true;
			this.fgDivisions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgDivisions.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDivisions.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDivisions.Location = new System.Drawing.Point(0, 0);
			this.fgDivisions.Name = "fgDivisions";
			this.fgDivisions.Rows.Count = 1;
			this.fgDivisions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDivisions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDivisions.Size = new System.Drawing.Size(573, 220);
			this.fgDivisions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;B" +
	"order:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlig" +
	"htText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:B" +
	"eige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGra" +
	"ndTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fo" +
	"reColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
	"{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
	";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
	"l5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDivisions.TabIndex = 220;
			this.fgDivisions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDivisions_AfterSelChange);
			this.fgDivisions.DoubleClick += new System.EventHandler(this.fgDivisions_DoubleClick);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlEditor);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(575, 258);
			this.pnlNotes.TabIndex = 2;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// cmNewDivision
			// 
			this.cmNewDivision.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																									this.mnuNewBlankDivision,
																																									this.menuItem1});
			// 
			// mnuNewBlankDivision
			// 
			this.mnuNewBlankDivision.Index = 0;
			this.mnuNewBlankDivision.Text = "Blank Division (No Defaults)";
			this.mnuNewBlankDivision.Click += new System.EventHandler(this.mnuNewBlankDivision_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.docs);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(575, 258);
			this.pnlDocuments.TabIndex = 3;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// docs
			// 
			this.docs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.docs.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.docs.Location = new System.Drawing.Point(0, 0);
			this.docs.Name = "docs";
			this.docs.Size = new System.Drawing.Size(575, 258);
			this.docs.TabIndex = 0;
			// 
			// frmCompanySetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(806, 429);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOpenPhoto);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnPhotoDelete);
			this.Controls.Add(this.btnPhotoNew);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.btnAddress);
			this.Controls.Add(this.btnSecondaryAddress);
			this.Controls.Add(this.txtSecondaryAddress);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCompanySetup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Company Setup";
			this.Controls.SetChildIndex(this.txtSecondaryAddress, 0);
			this.Controls.SetChildIndex(this.btnSecondaryAddress, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnAddress, 0);
			this.Controls.SetChildIndex(this.picPhoto, 0);
			this.Controls.SetChildIndex(this.btnPhotoNew, 0);
			this.Controls.SetChildIndex(this.btnPhotoDelete, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.btnOpenPhoto, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.txtAddress, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsCompanies)).EndInit();
			this.pnlContactInfo.ResumeLayout(false);
			this.pnlDivisions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDivisions)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.pnlDocuments.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns true when the form may move away from the record. If base validation fails or
		/// the user lacks the change permission, the edits are dropped and true is returned.
		/// Otherwise name and address are required everywhere, and Primary Phone only while the
		/// contact tab is current; any missing field sets Changed and returns false. Example: name
		/// filled and address empty gives cancel true and a false result.
		/// </summary>
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			bool cancel = false;
			if(!base.ValidateRecord(curTabPage))
			{
				this.Changed = false;
				return true;
			}
			
			if(!Common.ReturnSecurityPermission("CompanySetupAllowChange"))
			{
				this.Changed = false;
				MessageBox.Show(this, "Your security permissions do not allow you to make changes. Your changes will be discarded.");
				return true;
			}
			
			//error check name
			if(this.txtName.Text == "")
			{
				errorProvider.SetError(this.txtName, "You must enter a valid company name.");
				cancel = true;
			}
			else
				errorProvider.SetError(this.txtName, "");

			//error check address
			if(this.txtAddress.Text == "")
			{
				errorProvider.SetError(this.txtAddress, "You must enter a valid address.");
				cancel = true;
			}
			else
				errorProvider.SetError(this.txtAddress, "");

			switch(curTabPage.Name)
			{
				case "pnlContactInfo":   
					if (this.txtPhone1.Text == "")
					{
						errorProvider.SetError(this.txtPhone1, "You must enter a valid Primary Phone Number.");
						cancel = true;
					}
					else
					{
						errorProvider.SetError(this.txtPhone1, "");
					}
					break;
				default:
					break;
			}
			
			if(cancel)
			{
				this.Changed = true;
				return false;
			}

			// isNew is read before UpdateRecord so that web tags are added only for a record that
			// was new when the save began.
			bool isItNew = this.isNew;
			if(this.UpdateRecord())
			{
				this.Changed = false;
				if(isItNew)
				{
					clsEvolution.AddWebTags(this.ID);
				}
			}
			
			// False only when UpdateRecord did not succeed and Changed is still set.
			return !this.Changed;
		}

		protected override void SetSecurity()
		{
			this.btnNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAdd");
			this.btnDelete.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowDelete");
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Loads the record after the base load has run.
			GetData();
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			Evolution.Windows.frmName frmName = new Evolution.Windows.frmName(this.txtName.Text);
			if (frmName.ShowDialog() == DialogResult.OK)
			{
				this.txtName.Text = frmName.FullName;
				// Calls the Validated handler directly so that the list row shows the new name at
				// once.
				txtName_Validated (this.txtName, EventArgs.Empty);
				this.Changed = true;
			}
			frmName.Dispose();
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			string address = this.txtAddress.Text;
			// Changed is passed by ref so the address dialog can mark the record as modified.
			this.txtAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref this.Changed, address);
		}

		private void btnDivisionEdit_Click(object sender, EventArgs e)
		{
			// Opens the division editor for the selected grid row's ID as a non-modal child of the
			// same MDI parent.
			Evolution.frmAddCompanyDivision frmDivision = new Evolution.frmAddCompanyDivision(Common.FGID(ref this.fgDivisions));
			frmDivision.MdiParent = this.MdiParent;
			frmDivision.Show();
		}

		private void btnDivisionNew_Click(object sender, System.EventArgs e)
		{
			// Opens the menu at the button's centre; a 36 by 36 button gives point (18, 18).
			this.cmNewDivision.Show(btnDivisionNew, new Point (btnDivisionNew.Width/2, btnDivisionNew.Height/2));
		}

		private void btnDivisionDelete_Click(object sender, System.EventArgs e)
		{
			// Counts user links on divisions other than the selected one; a count of zero means
			// this division holds every linked user, so the delete is refused.
			if(Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) AS Total FROM CompanyDivisionUsers INNER JOIN Users ON CompanyDivisionUsers.UserID = Users.ID WHERE CompanyDivisionUsers.CompanyDivisionID <> '" + Common.FGID(ref fgDivisions) + "'", this.con) == 0)
			{
				MessageBox.Show(this,"You cannot delete the last division in Evolution that has a user to login otherwise you would no longer be able to access the software. Please add another division and assign users to that division before continuing.");
				return;
			}

			// && binds tighter than ||, so rows are deleted when confirmations are off, or when
			// they are on and the user answers Yes.
			if(User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete these division(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref this.fgDivisions, "CompanyDivisions");
				// Re-runs the tab handler to reload the divisions from the database.
				tabs_SelectedIndexChanged (sender, EventArgs.Empty);
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The current record must pass validation and save before a new one named "New" is
			// added.
			if(!ValidateRecord(this.tabs.SelectedTab))
				return;
			if(AddItem(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("Name", "New") }, "Name"))
				this.txtName.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(!Common.ReturnSecurityPermission("CompanySetupAllowDelete"))
			{
				MessageBox.Show(this, "Your security permissions do not allow you to delete companies.");
				return;
			}

			// Counts companies other than this one; zero means it is the only company.
			if(Caltanex.ConvertEx.ToInt(clsEvolution.Value(this.con, "SELECT COUNT(*) AS Total FROM Companies WHERE ID <> @p0", this.ID)) == 0)
			{
				MessageBox.Show(this,"You cannot delete the last company in Evolution that has a user to login otherwise you would no longer be able to access the software. Please add another company and division, and assign users to that division before continuing.");
				return;
			}
			
			if(User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete this company?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions)
			{
				// The ID is captured before DeleteItem so the WebSiteText cleanup targets the
				// deleted company.
				Guid tagsID = this.ID; // save the ID before deleting
				if(this.DeleteItem())
				{
					// clean up web text manually
					Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM WebSiteText WHERE CompanyID = '" + tagsID + "'", this.con);
				}
			}
		}

		private void btnWWW_Click(object sender, System.EventArgs e)
		{
			if(this.txtWWW.Text != "")
			{
				// Trimmed text is normalized to an http or https address; a null result cancels
				// the launch.
				Uri site = WebSiteUri(this.txtWWW.Text.ToString().Trim());
				if(site == null)
					return;
				System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
				myprocess.StartInfo.FileName = site.AbsoluteUri;
				myprocess.Start();
			}
		}

		private static Uri WebSiteUri(string text)
		{
			Uri uri;
			if(Uri.TryCreate(text, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				return uri;
			if(Uri.TryCreate("http://" + text, UriKind.Absolute, out uri) && uri.Scheme == Uri.UriSchemeHttp)
				return uri;
			return null;
		}

		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			// Sending needs an email account on the current user.
			if(!User.canEmail)
			{
				MessageBox.Show(this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account" );
				return;
			}

			if(this.txtEmailAddress.Text != "")
			{
				frmEmailNew frm = new frmEmailNew(this.txtEmailAddress.Text.ToString(), null, null);
				frm.MdiParent = this.MdiParent;
				frm.Show();
			}
		}

		private void btnPhotoDelete_Click(object sender, System.EventArgs e)
		{
			// Clears the logo and stamps Modified and ModifiedByID in one direct update, outside
			// the bound save; the picture box is then emptied locally.
			SQLUtils.ExecuteCmd("UPDATE Companies SET Logo = null, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ID + "'");
			picPhoto.Image = null;
		}

		private void btnPhotoNew_Click(object sender, System.EventArgs e)
		{
			// The picture is redrawn only when the capture stored an image.
			if (clsEvolution.CaptureImageToDatabase ("Companies", this.ID, "Logo"))
			{
				Common.DisplayImage (this.picPhoto, "Companies", "Logo", this.ID);
			}
		}

		private void btnOpenPhoto_Click(object sender, System.EventArgs e)
		{
			// The record is validated and saved first, so the file is written to a stored row.
			if(!ValidateRecord(this.tabs.SelectedTab))
				return;
			
			System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Please Find the Picture You wish to Use";
			dlg.Filter = "All Image Files (*.jpg; *.png; *.tif; *.bmp; *.gif)|*.jpg;*.png;*.tif;*.bmp;*.gif";
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.Multiselect = false;
			dlg.ValidateNames = true;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				if(Common.LoadFileToDatabase(dlg.FileName, "Companies", "Logo", this.ID, false))
					Common.DisplayImage (this.picPhoto, "Companies", "Logo", this.ID);
			}
		}

		protected override void tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while the form is hidden, when no data row is selected in the list (row 0 is
			// the header), or when no tab is selected.
			if(!this.Visible || fgList.Row < 1 || tabs.SelectedTab == null)
				return;

			switch(tabs.SelectedTab.Name) 
			{
				case "pnlDivisions":
					// Edit and delete stay disabled until a grid selection is made; the grid is
					// cleared before the fill so rows from another company do not remain.
					this.btnDivisionDelete.Enabled = false;
					this.btnDivisionEdit.Enabled = false;
					this.btnDivisionNew.Enabled = Common.ReturnSecurityPermission("CompanySetupAllowAddDivision");
					this.dsCompanies.CompanyDivisions.Clear();
					this.daDivisionsList.SelectCommand.Parameters["@CompanyID"].Value = this.ID;
					this.daDivisionsList.Fill(this.dsCompanies.CompanyDivisions);
					break;
				case "pnlDocuments":
					this.docs.ItemID = this.ID;
					break;
			}
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			// Copies the edited name into the selected list row before the record is saved.
			fgList [fgList.Row, "Name"] = txtName.Text;
		}

		private void fgDivisions_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Each button needs at least one selected row plus its own division permission.
			this.btnDivisionDelete.Enabled = fgDivisions.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("CompanySetupAllowDeleteDivision");
			this.btnDivisionEdit.Enabled = fgDivisions.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("CompanySetupAllowChangeDivision");
		}

		private void fgDivisions_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click goes through the same selection and permission checks as the edit
			// button.
			if(btnDivisionEdit.Enabled)
				btnDivisionEdit_Click(sender, EventArgs.Empty);
		}

		private void btnSecondaryAddress_Click(object sender, System.EventArgs e)
		{
			string address = this.txtSecondaryAddress.Text;
			this.txtSecondaryAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref this.Changed, address);
		}

		private void mnuNewDivision_Click(object sender, System.EventArgs e)
		{
			// The sender is one of the profile items added in the constructor, and its Text is the
			// profile name.
			Evolution.frmAddCompanyDivision frmDivision = new Evolution.frmAddCompanyDivision(this.ID, ((MenuItem)sender).Text);
			frmDivision.MdiParent = this.MdiParent;
			frmDivision.Show();
		}

		private void mnuNewBlankDivision_Click(object sender, System.EventArgs e)
		{
			// Uses the constructor overload with a true flag; this handler belongs to the "Blank
			// Division (No Defaults)" item.
			Evolution.frmAddCompanyDivision frmDivision = new Evolution.frmAddCompanyDivision(this.ID, true);
			frmDivision.MdiParent = this.MdiParent;
			frmDivision.Show();
		}
	}
}
