/*
 * Imports support and communication records from an Access database into the MemberContacts table
 * as a step-by-step wizard. A host wizard passes itself in through SetWizard, takes the page
 * panels and the import radio button, and then drives the flow by calling LoadWizard, NextClick
 * and BackClick, which switch pages by panel name. On the pages the user picks the file, category,
 * status and employee, then a table and a field caption for each of its columns, then a member for
 * each distinct source contact name. ImportSupport then reads the table, builds new rows from both
 * grids and saves them with one adapter update.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using System.IO;
using Microsoft.Win32;

namespace ImportExportProvider
{
	/// <summary>
	/// Summary description for frmImportSupport.
	/// </summary>
	public class frmImportSupport : System.Windows.Forms.Form, Evolution.Windows.IImportProvider
	{
		/// <summary>
		/// The single import choice that the host shows. It stays null when the constructor returns
		/// early.
		/// </summary>
		private System.Windows.Forms.RadioButton[] rButtons;
		/// <summary>
		/// Pages in wizard order, returned by WizardPages. Their Name values are the keys that
		/// BackClick and NextClick switch on.
		/// </summary>
		private Caltanex.Panel[] wPanels;
		/// <summary>
		/// The host's wizard, set by SetWizard. Every page switch and button state goes through it,
		/// so SetWizard must run before LoadWizard or any page event.
		/// </summary>
		private Wizard pWizard = null;
		/// <summary>
		/// The form's own wizard control, which holds the same six panels.
		/// </summary>
		private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlSelectSource;
		private Caltanex.Panel pnlSelectMapping;
		private Caltanex.Panel pnlSupportProgress;
		private Caltanex.Panel pnlSupportComplete;
		private Caltanex.Panel pnlSupportFailed;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private Caltanex.HiButton btnSupportFindAccess;
		public Caltanex.TextBoxEx txtSupportAccessFile;
		private Caltanex.ComboBoxEx cboSupportCategory;
		private Caltanex.ComboBoxEx cboSupportStatus;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private Caltanex.ComboBoxEx cboSupportEmployee;
		public C1.Win.C1FlexGrid.C1FlexGrid fgSupportAccessMap;
		public Caltanex.ComboBoxEx cboSupportTables;
		public C1.Win.C1FlexGrid.C1FlexGrid fgSupportMappedContacts;
		private System.Windows.Forms.Label label2;
		public Caltanex.ComboBoxEx cboSupportContactName;
		private Caltanex.Panel pnlSupportLinkContact;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ProgressBar pbSupport;
		private System.Windows.Forms.Label lblSupportProgress;
		private System.Windows.Forms.Label label7;
		private Caltanex.ComboBoxEx cboSupportContactType;
		private System.Windows.Forms.OpenFileDialog ofd;
		/// <summary>
		/// SQL Server connection used for member lookups on the contact-mapping page. Its
		/// connection string is set only in the constructor.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblSupportFailed;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmImportSupport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// With no connection string the form stops here, leaving con unconfigured and rButtons
			// and wPanels null.
			if(Evolution.Program.ConnectionString == string.Empty) return;
			con.ConnectionString = Evolution.Program.ConnectionString;
			this.rButtons = new RadioButton[] {new RadioButton()};
			this.rButtons[0].Text = "Import Communication/Support From an Access Database";
			this.rButtons[0].Font = new Font("Tahoma", 8F);
			this.rButtons[0].Width = 400;
			this.rButtons[0].Height = 22;
			this.rButtons[0].Name = "rImportSupport";
			this.wPanels = new Caltanex.Panel[] {
										   this.pnlSelectSource, 
										   this.pnlSelectMapping, 
										   this.pnlSupportLinkContact, 
										   this.pnlSupportProgress, 
										   this.pnlSupportComplete, 
										   this.pnlSupportFailed
									   };
			// The employee list holds only users of the current user's company division who have a
			// full name, sorted by that name.
			Evolution.Common.FillDropDownList("SELECT Users.ID, Users.FullName FROM Users INNER JOIN CompanyDivisionUsers ON Users.ID = CompanyDivisionUsers.UserID WHERE CompanyDivisionUsers.CompanyDivisionID = '" + Evolution.User.CompanyDivisionID + "' AND NOT Users.FullName IS NULL ORDER BY FullName", ref this.cboSupportEmployee, "ID", "FullName");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a Dispose call from code, not from the finalizer, releases the child
			// components.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImportSupport));
			this.wizard = new Caltanex.Wizard();
			this.pnlSelectSource = new Caltanex.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.cboSupportContactType = new Caltanex.ComboBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cboSupportCategory = new Caltanex.ComboBoxEx();
			this.cboSupportStatus = new Caltanex.ComboBoxEx();
			this.btnSupportFindAccess = new Caltanex.HiButton();
			this.txtSupportAccessFile = new Caltanex.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.cboSupportEmployee = new Caltanex.ComboBoxEx();
			this.pnlSelectMapping = new Caltanex.Panel();
			this.cboSupportContactName = new Caltanex.ComboBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.fgSupportAccessMap = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cboSupportTables = new Caltanex.ComboBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlSupportLinkContact = new Caltanex.Panel();
			this.fgSupportMappedContacts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSupportProgress = new Caltanex.Panel();
			this.lblSupportProgress = new System.Windows.Forms.Label();
			this.pbSupport = new System.Windows.Forms.ProgressBar();
			this.pnlSupportComplete = new Caltanex.Panel();
			this.pnlSupportFailed = new Caltanex.Panel();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.label8 = new System.Windows.Forms.Label();
			this.lblSupportFailed = new System.Windows.Forms.Label();
			this.wizard.SuspendLayout();
			this.pnlSelectSource.SuspendLayout();
			this.pnlSelectMapping.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSupportAccessMap)).BeginInit();
			this.pnlSupportLinkContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSupportMappedContacts)).BeginInit();
			this.pnlSupportProgress.SuspendLayout();
			this.pnlSupportComplete.SuspendLayout();
			this.pnlSupportFailed.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlSelectSource);
			this.wizard.Controls.Add(this.pnlSelectMapping);
			this.wizard.Controls.Add(this.pnlSupportLinkContact);
			this.wizard.Controls.Add(this.pnlSupportProgress);
			this.wizard.Controls.Add(this.pnlSupportComplete);
			this.wizard.Controls.Add(this.pnlSupportFailed);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlSelectSource,
															  this.pnlSelectMapping,
															  this.pnlSupportLinkContact,
															  this.pnlSupportProgress,
															  this.pnlSupportComplete,
															  this.pnlSupportFailed});
			this.wizard.Size = new System.Drawing.Size(497, 346);
			this.wizard.TabIndex = 0;
			// 
			// pnlSelectSource
			// 
			this.pnlSelectSource.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectSource.Controls.Add(this.label7);
			this.pnlSelectSource.Controls.Add(this.cboSupportContactType);
			this.pnlSelectSource.Controls.Add(this.label1);
			this.pnlSelectSource.Controls.Add(this.label9);
			this.pnlSelectSource.Controls.Add(this.cboSupportCategory);
			this.pnlSelectSource.Controls.Add(this.cboSupportStatus);
			this.pnlSelectSource.Controls.Add(this.btnSupportFindAccess);
			this.pnlSelectSource.Controls.Add(this.txtSupportAccessFile);
			this.pnlSelectSource.Controls.Add(this.label4);
			this.pnlSelectSource.Controls.Add(this.cboSupportEmployee);
			this.pnlSelectSource.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectSource.Name = "pnlSelectSource";
			this.pnlSelectSource.Size = new System.Drawing.Size(497, 304);
			this.pnlSelectSource.TabIndex = 4;
			this.pnlSelectSource.Text = "panel1";
			this.pnlSelectSource.ThemeAware = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label7.Location = new System.Drawing.Point(4, 60);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(333, 16);
			this.label7.TabIndex = 22;
			this.label7.Text = "Please select the type of contacts that these items are intended for:";
			// 
			// cboSupportContactType
			// 
			this.cboSupportContactType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportContactType.Caption = "Contact Type";
			this.cboSupportContactType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboSupportContactType.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboSupportContactType.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource8")))});
			this.cboSupportContactType.Location = new System.Drawing.Point(125, 85);
			this.cboSupportContactType.Name = "cboSupportContactType";
			this.cboSupportContactType.NullValue = resources.GetObject("cboSupportContactType.NullValue");
			this.cboSupportContactType.SelectedItem = null;
			this.cboSupportContactType.Size = new System.Drawing.Size(252, 24);
			this.cboSupportContactType.TabIndex = 21;
			this.cboSupportContactType.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboSupportContactType.Validated += new System.EventHandler(this.cboSupportContactType_Validated);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label1.Location = new System.Drawing.Point(9, 216);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(467, 19);
			this.label1.TabIndex = 20;
			this.label1.Text = "Please select the Employee to assign to these Communications:";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label9.Location = new System.Drawing.Point(6, 129);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(467, 19);
			this.label9.TabIndex = 19;
			this.label9.Text = "Please select the status and category that you wish to assign to these new commun" +
				"ications.";
			// 
			// cboSupportCategory
			// 
			this.cboSupportCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportCategory.Caption = "Category";
			this.cboSupportCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportCategory.Location = new System.Drawing.Point(127, 152);
			this.cboSupportCategory.Name = "cboSupportCategory";
			this.cboSupportCategory.NullValue = resources.GetObject("cboSupportCategory.NullValue");
			this.cboSupportCategory.SelectedItem = null;
			this.cboSupportCategory.Size = new System.Drawing.Size(241, 24);
			this.cboSupportCategory.TabIndex = 18;
			this.cboSupportCategory.ValueDataType = Caltanex.ValueDataTypes.GUID;
			this.cboSupportCategory.ValueChanged += new System.EventHandler(this.Support_SetupChanged);
			this.cboSupportCategory.Validated += new System.EventHandler(this.cboSupportCategory_Validated);
			// 
			// cboSupportStatus
			// 
			this.cboSupportStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportStatus.Caption = "Status";
			this.cboSupportStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportStatus.Location = new System.Drawing.Point(127, 179);
			this.cboSupportStatus.Name = "cboSupportStatus";
			this.cboSupportStatus.NullValue = resources.GetObject("cboSupportStatus.NullValue");
			this.cboSupportStatus.SelectedItem = null;
			this.cboSupportStatus.Size = new System.Drawing.Size(143, 24);
			this.cboSupportStatus.TabIndex = 17;
			this.cboSupportStatus.ValueDataType = Caltanex.ValueDataTypes.GUID;
			this.cboSupportStatus.ValueChanged += new System.EventHandler(this.Support_SetupChanged);
			// 
			// btnSupportFindAccess
			// 
			this.btnSupportFindAccess.Image = ((System.Drawing.Image)(resources.GetObject("btnSupportFindAccess.Image")));
			this.btnSupportFindAccess.Location = new System.Drawing.Point(461, 30);
			this.btnSupportFindAccess.Name = "btnSupportFindAccess";
			this.btnSupportFindAccess.Size = new System.Drawing.Size(24, 24);
			this.btnSupportFindAccess.TabIndex = 8;
			this.btnSupportFindAccess.Click += new System.EventHandler(this.btnSupportFindAccess_Click);
			// 
			// txtSupportAccessFile
			// 
			this.txtSupportAccessFile.BackColor = System.Drawing.Color.Gray;
			this.txtSupportAccessFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSupportAccessFile.Caption = "Database File Location";
			this.txtSupportAccessFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSupportAccessFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSupportAccessFile.ForeColor = System.Drawing.Color.White;
			this.txtSupportAccessFile.Location = new System.Drawing.Point(125, 30);
			this.txtSupportAccessFile.Name = "txtSupportAccessFile";
			this.txtSupportAccessFile.Size = new System.Drawing.Size(333, 24);
			this.txtSupportAccessFile.TabIndex = 7;
			this.txtSupportAccessFile.Text = "";
			this.txtSupportAccessFile.TextChanged += new System.EventHandler(this.Support_SetupChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label4.Location = new System.Drawing.Point(7, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(467, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "Please select the file that you would like to use to import support/communication" +
				"s.";
			// 
			// cboSupportEmployee
			// 
			this.cboSupportEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportEmployee.Caption = "Employee";
			this.cboSupportEmployee.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportEmployee.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSupportEmployee.Location = new System.Drawing.Point(127, 236);
			this.cboSupportEmployee.Name = "cboSupportEmployee";
			this.cboSupportEmployee.NullValue = resources.GetObject("cboSupportEmployee.NullValue");
			this.cboSupportEmployee.SelectedItem = null;
			this.cboSupportEmployee.Size = new System.Drawing.Size(241, 24);
			this.cboSupportEmployee.TabIndex = 18;
			this.cboSupportEmployee.ValueDataType = Caltanex.ValueDataTypes.GUID;
			this.cboSupportEmployee.ValueChanged += new System.EventHandler(this.Support_SetupChanged);
			// 
			// pnlSelectMapping
			// 
			this.pnlSelectMapping.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectMapping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectMapping.Controls.Add(this.cboSupportContactName);
			this.pnlSelectMapping.Controls.Add(this.label3);
			this.pnlSelectMapping.Controls.Add(this.fgSupportAccessMap);
			this.pnlSelectMapping.Controls.Add(this.cboSupportTables);
			this.pnlSelectMapping.Controls.Add(this.label5);
			this.pnlSelectMapping.Controls.Add(this.label6);
			this.pnlSelectMapping.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectMapping.Name = "pnlSelectMapping";
			this.pnlSelectMapping.Size = new System.Drawing.Size(497, 304);
			this.pnlSelectMapping.TabIndex = 5;
			this.pnlSelectMapping.Text = "panel1";
			this.pnlSelectMapping.ThemeAware = true;
			// 
			// cboSupportContactName
			// 
			this.cboSupportContactName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportContactName.Caption = "Contact Name Field";
			this.cboSupportContactName.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboSupportContactName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboSupportContactName.Location = new System.Drawing.Point(127, 260);
			this.cboSupportContactName.Name = "cboSupportContactName";
			this.cboSupportContactName.NullValue = resources.GetObject("cboSupportContactName.NullValue");
			this.cboSupportContactName.SelectedItem = null;
			this.cboSupportContactName.Size = new System.Drawing.Size(243, 24);
			this.cboSupportContactName.TabIndex = 12;
			this.cboSupportContactName.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboSupportContactName.ValueChanged += new System.EventHandler(this.cboSupportContactName_ValueChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label3.Location = new System.Drawing.Point(9, 228);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(472, 26);
			this.label3.TabIndex = 11;
			this.label3.Text = "Please select the Column that contains the name of the Contact that the support/c" +
				"ommunication will be imported into:";
			// 
			// fgSupportAccessMap
			// 
			this.fgSupportAccessMap.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgSupportAccessMap.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgSupportAccessMap.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgSupportAccessMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgSupportAccessMap.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:252;Name:\"Original\";Caption:\"Original Column\";DataTy" +
				"pe:System.String;TextAlign:LeftCenter;}\t1{Width:109;Name:\"Evolution\";Caption:\"" +
				"Evolution Column\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgSupportAccessMap.ExtendLastCol = true;
			this.fgSupportAccessMap.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgSupportAccessMap.Location = new System.Drawing.Point(4, 92);
			this.fgSupportAccessMap.Name = "fgSupportAccessMap";
			this.fgSupportAccessMap.Rows.Count = 1;
			this.fgSupportAccessMap.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgSupportAccessMap.ScrollTips = true;
			this.fgSupportAccessMap.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgSupportAccessMap.ShowCursor = true;
			this.fgSupportAccessMap.ShowErrors = true;
			this.fgSupportAccessMap.Size = new System.Drawing.Size(487, 132);
			this.fgSupportAccessMap.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;B" +
				"order:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColo" +
				"r:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandT" +
				"otal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
				"{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgSupportAccessMap.TabIndex = 10;
			// 
			// cboSupportTables
			// 
			this.cboSupportTables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupportTables.Caption = "Table";
			this.cboSupportTables.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboSupportTables.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboSupportTables.Location = new System.Drawing.Point(127, 24);
			this.cboSupportTables.Name = "cboSupportTables";
			this.cboSupportTables.NullValue = resources.GetObject("cboSupportTables.NullValue");
			this.cboSupportTables.SelectedItem = null;
			this.cboSupportTables.Size = new System.Drawing.Size(243, 24);
			this.cboSupportTables.TabIndex = 9;
			this.cboSupportTables.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboSupportTables.ValueChanged += new System.EventHandler(this.cboSupportTables_ValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label5.Location = new System.Drawing.Point(15, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(472, 21);
			this.label5.TabIndex = 7;
			this.label5.Text = "Please select the Table in the database to import from:";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label6.Location = new System.Drawing.Point(5, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(482, 31);
			this.label6.TabIndex = 8;
			this.label6.Text = "Below is a list of Columns found in the table that you chose.  Please fill in the" +
				" equivalent piece of information in Evolution using the Drop down on each item. " +
				"When complete, click Next.";
			// 
			// pnlSupportLinkContact
			// 
			this.pnlSupportLinkContact.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSupportLinkContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSupportLinkContact.Controls.Add(this.fgSupportMappedContacts);
			this.pnlSupportLinkContact.Controls.Add(this.label2);
			this.pnlSupportLinkContact.Location = new System.Drawing.Point(0, 0);
			this.pnlSupportLinkContact.Name = "pnlSupportLinkContact";
			this.pnlSupportLinkContact.Size = new System.Drawing.Size(497, 304);
			this.pnlSupportLinkContact.TabIndex = 9;
			this.pnlSupportLinkContact.Text = "panel1";
			this.pnlSupportLinkContact.ThemeAware = true;
			// 
			// fgSupportMappedContacts
			// 
			this.fgSupportMappedContacts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgSupportMappedContacts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgSupportMappedContacts.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgSupportMappedContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgSupportMappedContacts.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:252;Name:\"Original\";Caption:\"Source Name\";DataType:" +
				"System.String;TextAlign:LeftCenter;}\t1{Width:109;Name:\"Evolution\";Caption:\"Evo" +
				"lution Contact\";}\t";
			this.fgSupportMappedContacts.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgSupportMappedContacts.ExtendLastCol = true;
			this.fgSupportMappedContacts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgSupportMappedContacts.Location = new System.Drawing.Point(4, 35);
			this.fgSupportMappedContacts.Name = "fgSupportMappedContacts";
			this.fgSupportMappedContacts.Rows.Count = 1;
			this.fgSupportMappedContacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgSupportMappedContacts.ScrollTips = true;
			this.fgSupportMappedContacts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgSupportMappedContacts.ShowCursor = true;
			this.fgSupportMappedContacts.ShowErrors = true;
			this.fgSupportMappedContacts.Size = new System.Drawing.Size(487, 263);
			this.fgSupportMappedContacts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;B" +
				"order:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColo" +
				"r:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandT" +
				"otal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
				"{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgSupportMappedContacts.TabIndex = 12;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label2.Location = new System.Drawing.Point(5, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(482, 31);
			this.label2.TabIndex = 11;
			this.label2.Text = "Below is a list of all of the items found and the contact that they were mapped t" +
				"o. Please fill in any that have a blank mapping. If you leave them blank, they w" +
				"ill not be imported.";
			// 
			// pnlSupportProgress
			// 
			this.pnlSupportProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSupportProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSupportProgress.Controls.Add(this.lblSupportProgress);
			this.pnlSupportProgress.Controls.Add(this.pbSupport);
			this.pnlSupportProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlSupportProgress.Name = "pnlSupportProgress";
			this.pnlSupportProgress.Size = new System.Drawing.Size(497, 304);
			this.pnlSupportProgress.TabIndex = 6;
			this.pnlSupportProgress.Text = "panel1";
			this.pnlSupportProgress.ThemeAware = true;
			// 
			// lblSupportProgress
			// 
			this.lblSupportProgress.AutoSize = true;
			this.lblSupportProgress.BackColor = System.Drawing.Color.Transparent;
			this.lblSupportProgress.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblSupportProgress.Location = new System.Drawing.Point(7, 117);
			this.lblSupportProgress.Name = "lblSupportProgress";
			this.lblSupportProgress.Size = new System.Drawing.Size(50, 16);
			this.lblSupportProgress.TabIndex = 12;
			this.lblSupportProgress.Text = "Progress:";
			// 
			// pbSupport
			// 
			this.pbSupport.Location = new System.Drawing.Point(6, 135);
			this.pbSupport.Name = "pbSupport";
			this.pbSupport.Size = new System.Drawing.Size(484, 23);
			this.pbSupport.TabIndex = 0;
			// 
			// pnlSupportComplete
			// 
			this.pnlSupportComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSupportComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSupportComplete.Controls.Add(this.label8);
			this.pnlSupportComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlSupportComplete.Name = "pnlSupportComplete";
			this.pnlSupportComplete.Size = new System.Drawing.Size(497, 304);
			this.pnlSupportComplete.TabIndex = 7;
			this.pnlSupportComplete.Text = "panel1";
			this.pnlSupportComplete.ThemeAware = true;
			// 
			// pnlSupportFailed
			// 
			this.pnlSupportFailed.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSupportFailed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSupportFailed.Controls.Add(this.lblSupportFailed);
			this.pnlSupportFailed.Location = new System.Drawing.Point(0, 0);
			this.pnlSupportFailed.Name = "pnlSupportFailed";
			this.pnlSupportFailed.Size = new System.Drawing.Size(497, 304);
			this.pnlSupportFailed.TabIndex = 8;
			this.pnlSupportFailed.Text = "panel1";
			this.pnlSupportFailed.ThemeAware = true;
			// 
			// ofd
			// 
			this.ofd.Filter = "Access Databases (*.mdb)|*.mdb|All Files (*.*)|*.*";
			this.ofd.RestoreDirectory = true;
			this.ofd.Title = "Find Support/Communication Database";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label8.Location = new System.Drawing.Point(6, 136);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(482, 44);
			this.label8.TabIndex = 9;
			this.label8.Text = "Congratulations! Your import was finished successfully!  Please click finish to e" +
				"xit this wizard. Your Support/Communications will show up as soon as you open th" +
				"e Support/Communication tab again.";
			// 
			// lblSupportFailed
			// 
			this.lblSupportFailed.BackColor = System.Drawing.Color.Transparent;
			this.lblSupportFailed.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblSupportFailed.Location = new System.Drawing.Point(6, 48);
			this.lblSupportFailed.Name = "lblSupportFailed";
			this.lblSupportFailed.Size = new System.Drawing.Size(482, 225);
			this.lblSupportFailed.TabIndex = 10;
			this.lblSupportFailed.Text = "We\'re sorry but the import of your communications/Support failed because:";
			// 
			// frmImportSupport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(497, 346);
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmImportSupport";
			this.Text = "frmImportSupport";
			this.wizard.ResumeLayout(false);
			this.pnlSelectSource.ResumeLayout(false);
			this.pnlSelectMapping.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSupportAccessMap)).EndInit();
			this.pnlSupportLinkContact.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSupportMappedContacts)).EndInit();
			this.pnlSupportProgress.ResumeLayout(false);
			this.pnlSupportComplete.ResumeLayout(false);
			this.pnlSupportFailed.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Wizard Interface Stuff
		/// <summary>
		/// Starts the wizard on the source page. Next is on only when the file, category, status
		/// and employee are all set, which is the same test that Support_SetupChanged repeats as
		/// those values change.
		/// </summary>
		public void LoadWizard(RadioButton SelectedImport)
		{
			pWizard.SelectedPage = pWizard.Pages["pnlSelectSource"];
			pWizard.BackEnabled = false;
			pWizard.NextEnabled = 
				(
				txtSupportAccessFile.Text != string.Empty
				&& !cboSupportCategory.IsNull
				&& !cboSupportStatus.IsNull
				&& !cboSupportEmployee.IsNull
				);
			pWizard.FinishEnabled = false;
			pWizard.CancelEnabled = true;
		}

		/// <summary>
		/// Steps back one page from the mapping and contact-link pages. On any other page the call
		/// does nothing.
		/// </summary>
		public void BackClick()
		{
			switch(pWizard.SelectedPage.Name)
			{
				case "pnlSelectMapping":
					pWizard.SelectedPage = pnlSelectSource;
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					break;
				case "pnlSupportLinkContact":
					pWizard.SelectedPage = pnlSelectMapping;
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Moves forward from the current page. Each case loads the data the next page needs, then
		/// sets the four wizard buttons for that page.
		/// </summary>
		public void NextClick()
		{
			switch(pWizard.SelectedPage.Name)
			{
				case "pnlSelectSource":
					try
					{
						// Opens the chosen .mdb through the Jet OLE DB provider, using the path
						// from the file box.
						using(OleDbConnection cMDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.txtSupportAccessFile.Text +";"))
						{
							cMDB.Open();
							// Lists user tables sorted by name, then adds views after them. The
							// combo therefore shows sorted tables first and sorted views second.
							using(DataTable schemaTable = cMDB.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"}))
							{
								DataRow[] brow = schemaTable.Select("", "Table_Name");
								cboSupportTables.Items.Clear();
								foreach(DataRow row in brow)
								{
									cboSupportTables.Items.Add((object)row["Table_Name"]);
								}
							}
							using(DataTable schemaTable = cMDB.GetOleDbSchemaTable(OleDbSchemaGuid.Views, new object[] {null, null, null}))
							{
								DataRow[] brow = schemaTable.Select("", "Table_Name");
								foreach(DataRow row in brow)
								{
									cboSupportTables.Items.Add((object)row["Table_Name"]);
								}
							}
						}
					}
					catch
					{
						// Any failure to open or read the file leaves the wizard on the source
						// page.
						MessageBox.Show(this, "The file that you selected is either in use or is not a valid Access Database File. Please check to ensure that this is an Access Database and not in use by another application before continuing.");
						return;
					}
					((RowCol)this.fgSupportAccessMap.Cols["Evolution"]).ComboList = "|Short Description|Contact Name|Contact First Name|Contact Last Name|Contact Middle Initial|Contact Salutation|Contact Name Suffix|Date (Time)|Time|Priority|Direction|Contacted By|Detailed Information|Response/Resolution";
					pWizard.SelectedPage = pnlSelectMapping;
					pWizard.BackEnabled = true;
					// Next waits for a contact-name column, and cboSupportContactName_ValueChanged
					// keeps this updated.
					pWizard.NextEnabled = !this.cboSupportContactName.IsNull;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					break;
				case "pnlSelectMapping":
					// Both the cursor change and DoEvents come first, so the busy cursor shows
					// before the lookups, which run one query per name.
					Cursor.Current = Cursors.WaitCursor;
					Application.DoEvents();
					using(OleDbConnection cMDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.txtSupportAccessFile.Text +";"))
					{
						cMDB.Open();
						// One row for each distinct, non-null contact name in the chosen column,
						// sorted.
						using(OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT [" + this.cboSupportContactName.Text + "] FROM [" + this.cboSupportTables.Text+ "] WHERE NOT [" + this.cboSupportContactName.Text + "] IS NULL  ORDER BY [" + this.cboSupportContactName.Text + "]", cMDB))
						{
							// CloseConnection closes cMDB as soon as the reader is disposed.
							using(OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
							{
								((RowCol)this.fgSupportMappedContacts.Cols["Evolution"]).DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, Name FROM Members WHERE MemberType = " + this.cboSupportContactType.Value + " ORDER BY Name", "ID", "Name", this.con);
								// Setting the count to 1 clears earlier results and keeps the
								// header row.
								this.fgSupportMappedContacts.Rows.Count = 1;
								while(dr.Read())
								{
									Row r = this.fgSupportMappedContacts.Rows.Add();
									r["Original"] = dr[this.cboSupportContactName.Text];
									// Pre-fills the member whose name starts with the source name.
									// Apostrophes are doubled so that a name such as O'Neil stays
									// inside the quoted pattern. If the lookup returns nothing the
									// cell stays blank, and that name's rows are not imported.
									r["Evolution"] = Caltanex.SQL.Utils.Value("SELECT ID FROM Members WHERE MemberType = " + this.cboSupportContactType.Value + " AND Name LIKE '" + Caltanex.ConvertEx.ToString(dr[this.cboSupportContactName.Text]).Replace("'", "''") + "%'", this.con);
								}
							}
						}
					}
					pWizard.SelectedPage = pnlSupportLinkContact;
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = true;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = true;
					// Resets the cursor only after the switch to the link page.
					Cursor.Current = Cursors.Default;
					break;
				case "pnlSupportLinkContact":
					// Every button is turned off and the progress page is shown before the import
					// starts. DoEvents repaints the page first, because ImportSupport runs on this
					// thread and moves to the complete or failed page when it ends.
					pWizard.SelectedPage = pnlSupportProgress;
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = false;
					Application.DoEvents();
					ImportSupport();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Returns null when the constructor returned early.
		/// </summary>
		public Caltanex.Panel[] WizardPages()
		{
			return wPanels;
		}

		/// <summary>
		/// Keeps the host's wizard, which all later calls use.
		/// </summary>
		public void SetWizard(ref Wizard Wizard)
		{
			pWizard = Wizard;
		}

		public RadioButton[] ImportOptions()
		{
			return rButtons;
		}
		#endregion

		private void ImportSupport()
		{
			// The lookup tables are built once and then reused. SupportFieldIndex is filled only in the
			// same pass that fills ContactMethodIndex.
			if(LookupTables.ContactMethodIndex == null)
			{
				// Each key is a lower-case text or digit that may name a method of contact. Its
				// value is a slot number, and the ContactedBy switch below folds the slots into
				// codes.
				Hashtable contactHash = new Hashtable(44,.5F);
				contactHash.Add("n/a", 0);
				contactHash.Add("0", 1);
				contactHash.Add("phone", 2);
				contactHash.Add("telephone", 3);
				contactHash.Add("1", 4);
				contactHash.Add("fax", 5);
				contactHash.Add("faxcimilie", 6);
				contactHash.Add("2", 7);
				contactHash.Add("email", 8);
				contactHash.Add("e-mail", 9);
				contactHash.Add("3", 10);
				contactHash.Add("standard mail", 11);
				contactHash.Add("mail", 12);
				contactHash.Add("postal service", 13);
				contactHash.Add("4", 14);
				contactHash.Add("face to face", 15);
				contactHash.Add("face-to-face", 16);
				contactHash.Add("in person", 17);
				contactHash.Add("in-person", 18);
				contactHash.Add("5", 19);
				contactHash.Add("other", 20);
				contactHash.Add("6", 21);
				LookupTables.ContactMethodIndex = contactHash;
				if(LookupTables.SupportFieldIndex == null)
				{
					// Keys are the captions offered in the mapping grid. Values are the case
					// numbers of the field switch inside the row loop.
					Hashtable outsideHash = new Hashtable(28,.5F);
					outsideHash.Add("Short Description", 0);
					outsideHash.Add("Contact Name", 1);
					outsideHash.Add("Contact First Name", 2);
					outsideHash.Add("Contact Last Name", 3);
					outsideHash.Add("Contact Middle Initial", 4);
					outsideHash.Add("Contact Salutation", 5);
					outsideHash.Add("Contact Name Suffix", 6);
					outsideHash.Add("Priority", 7);
					outsideHash.Add("Direction", 8);
					outsideHash.Add("Contacted By", 9);
					outsideHash.Add("Detailed Information", 10);
					outsideHash.Add("Response/Resolution", 11);
					outsideHash.Add("Date (Time)", 12);
					outsideHash.Add("Time", 13);
					LookupTables.SupportFieldIndex = outsideHash;
				}
			}
			int rCount;
			int count = 0;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				this.lblSupportProgress.Text = "Importing Support/Communication information...";
				Application.DoEvents();
				using(OleDbConnection cMDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.txtSupportAccessFile.Text + ";"))
				{
					cMDB.Open();
					using(DataTable table = new DataTable())
					{
						// The one existing row that Fill loads gives the table its schema. That
						// row stays Unchanged, so da.Update inserts only the rows added below.
						using(SqlDataAdapter da = new SqlDataAdapter("SELECT TOP 1 * FROM MemberContacts", Evolution.Program.ConnectionString))
						{
							using(SqlCommandBuilder builder = new SqlCommandBuilder(da))
							{
								// Raises the timeout on the insert command that the builder
								// generates for da.Update, which sends all rows at the end.
								builder.GetInsertCommand().CommandTimeout = 999999;
								da.Fill(table);
								// The total, counted with the same filter as the read, is the
								// denominator for the progress bar.
								using(OleDbCommand cmd = new OleDbCommand("SELECT COUNT(*) FROM [" + this.cboSupportTables.Text + "] WHERE NOT [" + this.cboSupportContactName.Text + "] IS NULL", cMDB))
								{
									count = Caltanex.ConvertEx.ToInt(cmd.ExecuteScalar());
								}
								int i = 0;
								using(OleDbCommand cmd = new OleDbCommand("SELECT * FROM [" + this.cboSupportTables.Text + "] WHERE NOT [" + this.cboSupportContactName.Text + "] IS NULL ORDER BY [" + this.cboSupportContactName.Text + "]", cMDB))
								{
									using(OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
									{
										while(dr.Read())
										{
											i++;
											// Finds the row for this record's contact name in the
											// contact-link grid, searching from the first data
											// row. A missing name or a blank member cell skips the
											// record, as the link page tells the user.
											rCount = this.fgSupportMappedContacts.FindRow(dr[this.cboSupportContactName.Value.ToString()], 1, this.fgSupportMappedContacts.Cols["Original"].Index, false);
											if(rCount <= 0 || Caltanex.Validation.Null(this.fgSupportMappedContacts[rCount, "Evolution"])) continue;
											DataRow sRow = table.NewRow();
											// Each record gets a new ID and the user's choices
											// from the source page. Priority, Direction and
											// ContactedBy start at 0, and a mapped column may
											// replace them below.
											sRow["ID"] = Guid.NewGuid();
											sRow["ModifiedByID"] = Evolution.User.UserID;
											sRow["CategoryID"] = this.cboSupportCategory.Value;
											sRow["IncidentStatus"] = this.cboSupportStatus.Value;
											sRow["MemberID"] = this.fgSupportMappedContacts[rCount, "Evolution"];
											sRow["UserID"] = this.cboSupportEmployee.Value;
											sRow["Priority"] = 0;
											sRow["Direction"] = 0;
											sRow["ContactedBy"] = 0;
											sRow["Complete"] = true;
											string columnValue;
											string rowChange;
											string name = string.Empty;
											string fName = string.Empty;
											string lName = string.Empty;
											string mInit = string.Empty;
											string sal = string.Empty;
											string suff = string.Empty;
											DateTime dDate = DateTime.MinValue;
											DateTime tTime = DateTime.MinValue;
											for (int j = 0; j < dr.FieldCount; j++)
											{
												// Looks up the caption mapped to this source column
												// by its column name. Columns with no caption, or
												// with a blank caption, add nothing.
												rowChange = dr.GetName(j);
												rCount = this.fgSupportAccessMap.FindRow(rowChange, 1, this.fgSupportAccessMap.Cols["Original"].Index, false);
												if(rCount <= 0) continue;
												columnValue = Caltanex.ConvertEx.ToString(this.fgSupportAccessMap[rCount, "Evolution"]);
												if(columnValue.Trim() == string.Empty) continue;
												// The caption chosen in the mapping grid is the key
												// here. The SupportFieldIndex keys must match the ComboList
												// captions exactly, otherwise the column is silently
												// skipped.
												object fieldIndex = LookupTables.SupportFieldIndex[columnValue];
												if(fieldIndex == null) continue;
												switch((int)fieldIndex)
												{
													case 0:
														sRow["Description"]=dr[j];
														break;
													case 1:
														name = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 2:
														fName = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 3:
														lName = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 4:
														mInit = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 5:
														sal = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 6:
														suff = Caltanex.ConvertEx.ToString(dr[j]);
														break;
													case 7:
														// Priority text is matched in lower case. Any value
														// not listed, such as "normal", keeps the default of
														// 0.
														switch(Caltanex.ConvertEx.ToString(dr[j]).ToLower())
														{
															case "low":
															case "0":
																sRow["Priority"] = 0;
																break;
															case "medium":
															case "1":
																sRow["Priority"] = 1;
																break;
															case "high":
															case "2":
																sRow["Priority"] = 2;
																break;
															case "urgent":
															case "3":
																sRow["Priority"] = 3;
																break;
														}
														break;
													case 8:
														// "In", "incoming" and "1" all give 1. Anything not
														// listed keeps 0.
														switch(Caltanex.ConvertEx.ToString(dr[j]).ToLower())
														{
															case "n/a":
															case "0":
																sRow["Direction"] = 0;
																break;
															case "incoming":
															case "in":
															case "1":
																sRow["Direction"] = 1;
																break;
															case "outgoing":
															case "out":
															case "2":
																sRow["Direction"] = 2;
																break;
														}
														break;
													case 9:
														// The method of contact is matched in lower case
														// against ContactMethodIndex, and each slot group below
														// becomes one ContactedBy code from 0 to 6. For
														// example, "E-Mail" gives slot 9 and code 3, and the
														// digit "2" gives slot 7 and code 2, so digits keep
														// their own code. Text that is not in the table
														// leaves the default of 0.
														object contactIndex = LookupTables.ContactMethodIndex[Caltanex.ConvertEx.ToString(dr[j]).ToLower()];
														if(contactIndex == null) break;
														switch((int)contactIndex)
														{
															case 0:
															case 1:
																sRow["ContactedBy"] = 0;
																break;
															case 2:
															case 3:
															case 4:
																sRow["ContactedBy"] = 1;
																break;
															case 5:
															case 6:
															case 7:
																sRow["ContactedBy"] = 2;
																break;
															case 8:
															case 9:
															case 10:
																sRow["ContactedBy"] = 3;
																break;
															case 11:
															case 12:
															case 13:
															case 14:
																sRow["ContactedBy"] = 4;
																break;
															case 15:
															case 16:
															case 17:
															case 18:
															case 19:
																sRow["ContactedBy"] = 5;
																break;
															case 20:
															case 21:
																sRow["ContactedBy"] = 6;
																break;
														}
														break;
													case 10:
														sRow["Notes"] = dr[j];
														break;
													case 11:
														sRow["DeveloperComments"] = dr[j];
														break;
													case 12:
														// A date that cannot be converted becomes the
														// current time. It is not left unset.
														try
														{
															dDate = Convert.ToDateTime(dr[j]);
														}
														catch
														{
															dDate = DateTime.Now;
														}
														break;
													case 13:
														try
														{
															tTime = Convert.ToDateTime(dr[j]);
														}
														catch
														{
															tTime = DateTime.Now;
														}
														break;
												}
											}
											// A full-name column wins. Otherwise the parts are
											// joined as "last, first, initial, salutation,
											// suffix", with "?" for a missing last or first name.
											// For example, last "Smith" and initial "J" with
											// nothing else give "Smith, ?, J, ".
											if(name.Trim() != string.Empty) sRow["ContactName"] = name;
											else if(fName.Trim() != string.Empty || lName.Trim() != string.Empty)
												sRow["ContactName"] = (lName == string.Empty ? "?" : lName) + ", " + (fName == string.Empty ? "?" : fName) + ", " + (mInit == string.Empty ? "" : mInit + ", ") + (sal == string.Empty ? "" : sal + ", ") + (suff == string.Empty ? "" : suff);
											else sRow["ContactName"] = "Unknown";
											// With no date column, or an empty one, the record is
											// dated at import time.
											if(dDate == DateTime.MinValue)
											{
												dDate = DateTime.Now;
											}
											if(tTime > DateTime.MinValue)
											{
												// Keeps the date part of dDate and the time of day
												// of tTime. For example, a date of 5 Mar 2003 and a time
												// of 2:30 PM give 5 Mar 2003 2:30 PM.
												dDate = dDate.Date + tTime.TimeOfDay;
											}
											sRow["Date"] = dDate;
											table.Rows.Add(sRow);
											// Progress is i out of count as a percentage. For
											// example, record 3 of 12 gives 25.
											pbSupport.Value = Convert.ToInt32((Convert.ToDouble(i) / Convert.ToDouble(count)) * 100);
										}
									}
								}
								this.lblSupportProgress.Text = "Saving records to the database (This will take a while)...";
								Application.DoEvents();
								// No record reaches MemberContacts before this one call. Any
								// exception raised before it shows the failure page, and nothing
								// is saved.
								da.Update(table);
							}
						}
					}
				}
				this.pWizard.SelectedPage = this.pnlSupportComplete;
				pWizard.BackEnabled = false;
				pWizard.NextEnabled = false;
				pWizard.FinishEnabled = true;
				pWizard.CancelEnabled = false;
			}
			catch(Exception err)
			{
				// Shows the exception message on the failure page. Only Cancel stays available
				// there.
				this.lblSupportFailed.Text = "We're sorry but the import of your communications/Support failed because:\r\n" + err.Message + "\r\n" + "Please contact Technical support with this error message so that we may look at your data and find out what the problem is.";
				this.pWizard.SelectedPage = this.pnlSupportFailed;
				pWizard.BackEnabled = false;
				pWizard.NextEnabled = false;
				pWizard.FinishEnabled = false;
				pWizard.CancelEnabled = true;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void Support_SetupChanged(object sender, System.EventArgs e)
		{
			// Only the source page uses these inputs to decide whether Next is on.
			if(this.pWizard.SelectedPage == this.pnlSelectSource)
			{
				pWizard.NextEnabled = 
					(
					txtSupportAccessFile.Text != string.Empty
					&& !cboSupportCategory.IsNull
					&& !cboSupportStatus.IsNull
					&& !cboSupportEmployee.IsNull
					);
			}
		}

		private void cboSupportContactType_Validated(object sender, System.EventArgs e)
		{
			// Clearing the contact type empties both the status and the category lists.
			if(this.cboSupportContactType.IsNull)
			{
				this.cboSupportStatus.Items.Clear();
				this.cboSupportCategory.Items.Clear();
				return;
			}
			// Categories are filtered by a type of 24 plus the contact type value. For example, a
			// value of 2 selects CategoryType 26.
			Evolution.Common.FillDropDownList(ref this.cboSupportCategory, "Categories", "ID", "Name", "CategoryType = " + (24 + Caltanex.ConvertEx.ToInt(this.cboSupportContactType.Value)));
		}

		private void cboSupportCategory_Validated(object sender, System.EventArgs e)
		{
			if(this.cboSupportCategory.IsNull)
			{
				// A cleared category also clears the chosen status, because statuses belong to a
				// category.
				this.cboSupportStatus.Value = DBNull.Value;
				return;
			}
			// Lists only the statuses of the chosen category.
			Evolution.Common.FillDropDownList("SELECT ID, Name FROM IncidentStatuses WHERE CategoryID = '" + this.cboSupportCategory.Value.ToString() + "'", ref this.cboSupportStatus, "ID", "Name");
		}

		private void cboSupportTables_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the table empties the contact-name choices and the column map, keeping only
			// the header row.
			if(this.cboSupportTables.IsNull)
			{
				this.cboSupportContactName.Items.Clear();
				cboSupportContactName.Value = DBNull.Value;
				this.fgSupportAccessMap.Rows.Count = 1;
				return;
			}
			OleDbConnection cMDB = null;
			try
			{
				cMDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.txtSupportAccessFile.Text +";");
				cMDB.Open();
				// Reads the column schema of the chosen table. The column names, sorted, become
				// the grid rows and the contact-name choices.
				using(DataTable schemaTable = cMDB.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {null, null, this.cboSupportTables.Value.ToString(), null}))
				{
					DataRow[] brow = schemaTable.Select("", "Column_Name");
					this.cboSupportContactName.Items.Clear();
					// Redraw is off while rows are added, and the finally block turns it back on
					// even if the schema read fails.
					this.fgSupportAccessMap.Redraw = false;
					this.fgSupportAccessMap.Rows.Count = 1;
					foreach(DataRow row in brow)
					{
						Row r = this.fgSupportAccessMap.Rows.Add();
						r["Original"] = row["Column_Name"];
						this.cboSupportContactName.Items.Add(row["Column_Name"]);
					}
				}
			}
			finally
			{
				this.fgSupportAccessMap.Redraw = true;
				if(cMDB != null)
				{
					cMDB.Close();
					cMDB.Dispose();
				}
			}
		}
		private void cboSupportContactName_ValueChanged(object sender, System.EventArgs e)
		{
			// Only the mapping page sets Next from this value.
			if(this.pWizard.SelectedPage == this.pnlSelectMapping)
			{
				pWizard.NextEnabled = !this.cboSupportContactName.IsNull;
			}
		}

		private void btnSupportFindAccess_Click(object sender, System.EventArgs e)
		{
			if(this.ofd.ShowDialog(this) == DialogResult.OK)
			{
				// Setting the text raises TextChanged, which runs Support_SetupChanged and turns
				// Next on or off again.
				this.txtSupportAccessFile.Text = this.ofd.FileName;
			}
		}
	}
}
