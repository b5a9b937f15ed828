/*
 * A modal dialog that moves a set of email records to one destination: a folder from the current
 * user's folder tree, a person or company found by search, or a project the user is assigned to.
 * The constructor opens the form's single SqlConnection and loads the folder tree. That connection
 * is shared by every search and update until the form closes. Each radio button enables its group
 * box and sets Save from that group's current selection, and the selection events keep Save in
 * step. On Save, each email ID gets one UPDATE on Email and one on EmailAttachments, and the
 * dialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;

using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmWizardEmailMoveTo.
	/// </summary>
	public class frmWizardEmailMoveTo : System.Windows.Forms.Form
	{
		private System.Array Emails;
		private Caltanex.GroupBoxXP gbMailFolder;
		/// <summary>
		/// Flat copy of the user's folders; RefreshFolderHelper filters it by ParentID to build the
		/// tree level by level.
		/// </summary>
		private System.Data.DataTable dtEmailFolders = new DataTable();
		private System.Windows.Forms.RadioButton optMailFolder;
		private System.Windows.Forms.RadioButton optMemberPerson;
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private Caltanex.GroupBoxXP gbPerson;
		private Caltanex.HiButton btnFolderNew;
		private System.Data.DataSet dsSearch;
		/// <summary>
		/// Bound to fgList. ID is its primary key, so each GUID can appear only once and Rows.Add
		/// throws on a duplicate.
		/// </summary>
		private System.Data.DataTable Results;
		private System.Data.DataColumn theName;
		private System.Data.DataColumn Email;
		private System.Data.DataColumn IDValue;
		private System.Data.DataColumn Company;
		private Caltanex.HiButton btnSearch;
		/// <summary>
		/// One connection used by every query on the form; the design-time string is replaced with
		/// Program.ConnectionString before it is opened.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private System.Data.DataColumn theType;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ImageList ilFolders;
        private System.Data.DataSet dsProjects;
        /// <summary>
        /// Bound to fgProjects; its type column defaults to 3, the LocationType used for projects.
        /// </summary>
        private System.Data.DataTable Projects;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private Caltanex.HiButton btnProjectSearch;
        private Caltanex.GroupBoxXP gbProject;
        private System.Windows.Forms.RadioButton optProject;
        private System.Windows.Forms.TreeView tFolders;
        private Caltanex.TextBoxEx txtFind;
        private Caltanex.TextBoxEx txtFindProject;
        private C1.Win.C1FlexGrid.C1FlexGrid fgList;
        private C1.Win.C1FlexGrid.C1FlexGrid fgProjects;
        private Caltanex.CheckBoxXP chkPersonal;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters here: InitializeComponent creates con, the connection string must be set
		/// before Open, and RefreshFolders needs the open connection.
		/// </summary>
		public frmWizardEmailMoveTo(System.Array Emails)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.con.ConnectionString = Program.ConnectionString;
            this.con.Open();
			this.Emails = Emails;   
			this.RefreshFolders();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardEmailMoveTo));
            this.gbMailFolder = new Caltanex.GroupBoxXP();
            this.tFolders = new System.Windows.Forms.TreeView();
            this.ilFolders = new System.Windows.Forms.ImageList(this.components);
            this.btnFolderNew = new Caltanex.HiButton();
            this.gbPerson = new Caltanex.GroupBoxXP();
            this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.Results = new System.Data.DataTable();
            this.theName = new System.Data.DataColumn();
            this.Email = new System.Data.DataColumn();
            this.IDValue = new System.Data.DataColumn();
            this.Company = new System.Data.DataColumn();
            this.theType = new System.Data.DataColumn();
            this.txtFind = new Caltanex.TextBoxEx();
            this.btnSearch = new Caltanex.HiButton();
            this.dsSearch = new System.Data.DataSet();
            this.optMailFolder = new System.Windows.Forms.RadioButton();
            this.optMemberPerson = new System.Windows.Forms.RadioButton();
            this.btnCancel = new Caltanex.HiButton();
            this.btnSave = new Caltanex.HiButton();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.dsProjects = new System.Data.DataSet();
            this.Projects = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.gbProject = new Caltanex.GroupBoxXP();
            this.fgProjects = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtFindProject = new Caltanex.TextBoxEx();
            this.btnProjectSearch = new Caltanex.HiButton();
            this.optProject = new System.Windows.Forms.RadioButton();
            this.chkPersonal = new Caltanex.CheckBoxXP();
            this.gbMailFolder.SuspendLayout();
            this.gbPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Projects)).BeginInit();
            this.gbProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMailFolder
            // 
            this.gbMailFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMailFolder.Controls.Add(this.tFolders);
            this.gbMailFolder.Controls.Add(this.btnFolderNew);
            this.gbMailFolder.Location = new System.Drawing.Point(5, 6);
            this.gbMailFolder.Name = "gbMailFolder";
            this.gbMailFolder.Size = new System.Drawing.Size(370, 130);
            this.gbMailFolder.TabIndex = 0;
            this.gbMailFolder.TabStop = false;
            this.gbMailFolder.EnabledChanged += new System.EventHandler(this.gbMailFolder_EnabledChanged);
            // 
            // tFolders
            // 
            this.tFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tFolders.ImageList = this.ilFolders;
            this.tFolders.Location = new System.Drawing.Point(7, 17);
            this.tFolders.Name = "tFolders";
            this.tFolders.Size = new System.Drawing.Size(265, 106);
            this.tFolders.TabIndex = 6;
            this.tFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tFolders_AfterSelect);
            // 
            // ilFolders
            // 
            this.ilFolders.ImageSize = new System.Drawing.Size(16, 16);
            this.ilFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFolders.ImageStream")));
            this.ilFolders.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnFolderNew
            // 
            this.btnFolderNew.Location = new System.Drawing.Point(280, 21);
            this.btnFolderNew.Name = "btnFolderNew";
            this.btnFolderNew.Size = new System.Drawing.Size(84, 23);
            this.btnFolderNew.TabIndex = 5;
            this.btnFolderNew.Text = "New Folder...";
            this.btnFolderNew.Click += new System.EventHandler(this.btnFolderNew_Click);
            // 
            // gbPerson
            // 
            this.gbPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPerson.Controls.Add(this.fgList);
            this.gbPerson.Controls.Add(this.txtFind);
            this.gbPerson.Controls.Add(this.btnSearch);
            this.gbPerson.Enabled = false;
            this.gbPerson.Location = new System.Drawing.Point(5, 138);
            this.gbPerson.Name = "gbPerson";
            this.gbPerson.Size = new System.Drawing.Size(370, 167);
            this.gbPerson.TabIndex = 1;
            this.gbPerson.TabStop = false;
            this.gbPerson.EnabledChanged += new System.EventHandler(this.gbPerson_EnabledChanged);
            // 
            // fgList
            // 
            this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgList.AllowEditing = false;
            this.fgList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgList.BackColor = System.Drawing.SystemColors.Window;
            this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgList.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:116;Name:\"theName\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:80;Name:\"Email\";Caption:\"Email\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:58;Name:\"Company\";Caption:\"Company\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:73;Name:\"type\";Caption:\"Type\";Visible:False;DataType:System.Byte;}\t";
            this.fgList.DataSource = this.Results;
            this.fgList.ExtendLastCol = true;
            this.fgList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgList.Location = new System.Drawing.Point(8, 51);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgList.Size = new System.Drawing.Size(355, 105);
            this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgList.TabIndex = 34;
            this.fgList.SelChange += new System.EventHandler(this.fgList_SelChange);
            // 
            // Results
            // 
            this.Results.Columns.AddRange(new System.Data.DataColumn[] {
            this.theName,
            this.Email,
            this.IDValue,
            this.Company,
            this.theType});
            this.Results.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
            this.Results.PrimaryKey = new System.Data.DataColumn[] {
        this.IDValue};
            this.Results.TableName = "Results";
            // 
            // theName
            // 
            this.theName.ColumnName = "theName";
            this.theName.DefaultValue = "";
            // 
            // Email
            // 
            this.Email.ColumnName = "Email";
            this.Email.DefaultValue = "";
            // 
            // IDValue
            // 
            this.IDValue.AllowDBNull = false;
            this.IDValue.ColumnName = "ID";
            this.IDValue.DataType = typeof(System.Guid);
            // 
            // Company
            // 
            this.Company.ColumnName = "Company";
            this.Company.DefaultValue = "";
            // 
            // theType
            // 
            this.theType.ColumnName = "type";
            this.theType.DataType = typeof(byte);
            this.theType.DefaultValue = ((byte)(2));
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Location = new System.Drawing.Point(7, 23);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(280, 24);
            this.txtFind.TabIndex = 0;
            this.txtFind.Text = "";
            this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(292, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 32;
            this.btnSearch.Tag = "Search16";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dsSearch
            // 
            this.dsSearch.DataSetName = "dsSearch";
            this.dsSearch.Locale = new System.Globalization.CultureInfo("en-CA");
            this.dsSearch.Tables.AddRange(new System.Data.DataTable[] {
            this.Results});
            // 
            // optMailFolder
            // 
            this.optMailFolder.Checked = true;
            this.optMailFolder.Location = new System.Drawing.Point(16, 4);
            this.optMailFolder.Name = "optMailFolder";
            this.optMailFolder.Size = new System.Drawing.Size(79, 18);
            this.optMailFolder.TabIndex = 2;
            this.optMailFolder.TabStop = true;
            this.optMailFolder.Text = "Mail Folder";
            this.optMailFolder.CheckedChanged += new System.EventHandler(this.optMailFolder_CheckedChanged);
            // 
            // optMemberPerson
            // 
            this.optMemberPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optMemberPerson.Location = new System.Drawing.Point(16, 138);
            this.optMemberPerson.Name = "optMemberPerson";
            this.optMemberPerson.Size = new System.Drawing.Size(107, 18);
            this.optMemberPerson.TabIndex = 3;
            this.optMemberPerson.Text = "Person/Company";
            this.optMemberPerson.CheckedChanged += new System.EventHandler(this.optMemberPerson_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Location = new System.Drawing.Point(300, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Tag = "Cancel32";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(220, 458);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 38);
            this.btnSave.TabIndex = 67;
            this.btnSave.Tag = "Save32";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=WORKSTATION;packet size=4096;integrated security=SSPI;data source=d" +
                "bserver.example;persist security info=False;initial catalog=Evolution";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // dsProjects
            // 
            this.dsProjects.DataSetName = "dsProjects";
            this.dsProjects.Locale = new System.Globalization.CultureInfo("en-CA");
            this.dsProjects.Tables.AddRange(new System.Data.DataTable[] {
            this.Projects});
            // 
            // Projects
            // 
            this.Projects.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.Projects.TableName = "Projects";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "theName";
            this.dataColumn1.ColumnName = "theName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ID";
            this.dataColumn2.DataType = typeof(System.Guid);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "DueDate";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "type";
            this.dataColumn4.DataType = typeof(byte);
            this.dataColumn4.DefaultValue = ((byte)(3));
            // 
            // gbProject
            // 
            this.gbProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProject.Controls.Add(this.fgProjects);
            this.gbProject.Controls.Add(this.txtFindProject);
            this.gbProject.Controls.Add(this.btnProjectSearch);
            this.gbProject.Enabled = false;
            this.gbProject.Location = new System.Drawing.Point(5, 310);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(370, 147);
            this.gbProject.TabIndex = 69;
            this.gbProject.TabStop = false;
            // 
            // fgProjects
            // 
            this.fgProjects.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProjects.AllowEditing = false;
            this.fgProjects.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProjects.BackColor = System.Drawing.SystemColors.Window;
            this.fgProjects.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgProjects.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:56;Name:\"theName\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:55;Name:\"DueDate\";Caption:\"DueDate\";DataType:System.String;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Width:33;Name:\"type\";Caption:\"Type\";Visible:False;DataType:System.Byte;}\t";
            this.fgProjects.DataSource = this.Projects;
            this.fgProjects.ExtendLastCol = true;
            this.fgProjects.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgProjects.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgProjects.Location = new System.Drawing.Point(7, 53);
            this.fgProjects.Name = "fgProjects";
            this.fgProjects.Rows.Count = 1;
            this.fgProjects.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgProjects.Size = new System.Drawing.Size(355, 87);
            this.fgProjects.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgProjects.TabIndex = 35;
            this.fgProjects.SelChange += new System.EventHandler(this.fgProjects_SelChange);
            // 
            // txtFindProject
            // 
            this.txtFindProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFindProject.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFindProject.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFindProject.Location = new System.Drawing.Point(7, 23);
            this.txtFindProject.Name = "txtFindProject";
            this.txtFindProject.Size = new System.Drawing.Size(280, 24);
            this.txtFindProject.TabIndex = 34;
            this.txtFindProject.Text = "";
            this.txtFindProject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFindProject_KeyPress);
            // 
            // btnProjectSearch
            // 
            this.btnProjectSearch.Location = new System.Drawing.Point(292, 24);
            this.btnProjectSearch.Name = "btnProjectSearch";
            this.btnProjectSearch.Size = new System.Drawing.Size(23, 23);
            this.btnProjectSearch.TabIndex = 32;
            this.btnProjectSearch.Tag = "Search16";
            this.btnProjectSearch.Click += new System.EventHandler(this.btnProjectSearch_Click);
            // 
            // optProject
            // 
            this.optProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optProject.Location = new System.Drawing.Point(16, 310);
            this.optProject.Name = "optProject";
            this.optProject.Size = new System.Drawing.Size(107, 18);
            this.optProject.TabIndex = 71;
            this.optProject.Text = "Project";
            this.optProject.CheckedChanged += new System.EventHandler(this.optProject_CheckedChanged);
            // 
            // chkPersonal
            // 
            this.chkPersonal.Location = new System.Drawing.Point(7, 466);
            this.chkPersonal.Name = "chkPersonal";
            this.chkPersonal.Size = new System.Drawing.Size(137, 24);
            this.chkPersonal.TabIndex = 72;
            this.chkPersonal.Text = "Mark Item As Personal";
            // 
            // frmWizardEmailMoveTo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(377, 499);
            this.Controls.Add(this.chkPersonal);
            this.Controls.Add(this.optProject);
            this.Controls.Add(this.gbProject);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.optMemberPerson);
            this.Controls.Add(this.optMailFolder);
            this.Controls.Add(this.gbPerson);
            this.Controls.Add(this.gbMailFolder);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWizardEmailMoveTo";
            this.ShowInTaskbar = false;
            this.Text = "Move Email To...";
            this.Load += new System.EventHandler(this.frmWizardEmailMoveTo_Load);
            this.Closed += new System.EventHandler(this.frmWizardEmailMoveTo_Closed);
            this.gbMailFolder.ResumeLayout(false);
            this.gbPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Projects)).EndInit();
            this.gbProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Refresh Email Folders

		/// <summary>
		/// Clears both the tree and the table first, because Fill appends rows; without this, a
		/// reload after creating a folder would duplicate every node.
		/// </summary>
		private void RefreshFolders()
		{
			tFolders.Nodes.Clear();
			dtEmailFolders.Clear();

			SqlDataAdapter da = new SqlDataAdapter("SELECT ID, UserID, ParentID, Name, Description, isStartUpFolder, Type FROM EmailFolders WHERE (UserID = @UserID) ORDER BY Name", con);
			da.SelectCommand.Parameters.AddWithValue("@UserID", User.UserID.ToString());
			da.Fill(dtEmailFolders);
			da.Dispose();
			RefreshFolderHelper(null);
		}

		/// <summary>
		/// Builds the tree depth-first. A null parent selects root rows (ParentID IS NULL);
		/// otherwise it selects rows whose ParentID equals the parent node's Tag, read back as the
		/// folder ID. Each child's subtree is finished before its next sibling is added. A folder
		/// whose ParentID matches no loaded row never appears.
		/// </summary>
		private void RefreshFolderHelper(TreeNode Parent)
		{
			DataRow[] drows;
			TreeNode node = null;
			
			if(Parent == null)
			{
				drows = dtEmailFolders.Select("ParentID IS NULL", "Name");
			}
			else
			{
				drows = dtEmailFolders.Select("ParentID = '" + Parent.Tag.ToString()+"'", "Name");
			}
			foreach(DataRow drow in drows)
			{
				node = Common.AddNode(ref tFolders, drow["Name"].ToString(), drow["ID"].ToString(), Parent);
				// Maps the folder Type to an image in ilFolders; for example, type 0 uses image 2
				// and type 4 uses image 1. Types outside 0–5 keep the node's default image.
				switch(Caltanex.ConvertEx.ToByte(drow["Type"]))
				{
					case 0:
						node.ImageIndex=2;
						node.SelectedImageIndex=2;
						break;

					case 1:
						node.ImageIndex=0;
						node.SelectedImageIndex=0;
						break;

					case 2:
						node.ImageIndex=5;
						node.SelectedImageIndex=5;
						break;

					case 3:
						node.ImageIndex=3;
						node.SelectedImageIndex=3;
						break;

					case 4:
						node.ImageIndex=1;
						node.SelectedImageIndex=1;
						break;

					case 5:
						node.ImageIndex=4;
						node.SelectedImageIndex=4;
						break;

				}
				// Recursive
				RefreshFolderHelper(node);
			}
		}

		#endregion

		/// <summary>
		/// Applies the shared icons and restores the saved window position; Closed stores the
		/// position again.
		/// </summary>
		private void frmWizardEmailMoveTo_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
			WindowLayout.SetWindowLocation(this);
		}

		/// <summary>
		/// Closes the shared connection when the dialog closes, whether it was saved or cancelled.
		/// </summary>
		private void frmWizardEmailMoveTo_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
			if (this.con.State == ConnectionState.Open) { this.con.Close(); }
		}

        private void gbPerson_EnabledChanged(object sender, System.EventArgs e)
        {

        }

		private void gbMailFolder_EnabledChanged(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Fills Results from two queries. The first returns up to 10 people whose name contains
        /// the text and whose member is not an individual. The second returns up to 10 members
        /// whose name starts with the text. Both are narrowed by clsEvolution.ReturnMembersFilter.
        /// People get type 2 and members get type 1, and Save later writes this type as
        /// LocationType.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Declared once outside both loops, so a row whose MemberType matches no case keeps
            // the previous row's label, or an empty label if it is the first row.
            string Company = "";
            dsSearch.Clear();

            //Search for member persons
            SqlCommand cmdPersons = new SqlCommand("SELECT TOP 10 MemberPersons.ID, MemberPersons.Name, MemberPersons.Email, Members.MemberType, Members.Name AS Company FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberType < 8 AND (MemberPersons.Name LIKE @Find) AND (Members.Individual = 0) AND ("+clsEvolution.ReturnMembersFilter()+") ORDER BY MemberPersons.Name", con);
            // Contains-match: typing "ann" searches for "%ann%".
            cmdPersons.Parameters.AddWithValue("@Find", "%" + txtFind.Text + "%");
            SqlDataReader dr = cmdPersons.ExecuteReader();
            while (dr.Read())
            {
                DataRow drow = dsSearch.Tables["Results"].NewRow();
                drow["theName"] = dr["Name"];
                drow["Email"] = dr["Email"];
                switch (Caltanex.ConvertEx.ToByte(dr["MemberType"]))
                {
                    case 1:
                        Company = "Supplier";
                        break;

                    case 2:
                        Company = "Manufacturer";
                        break;

                    case 3:
                        Company = "Dealer";
                        break;

                    case 4:
                        Company = "Customer";
                        break;

                    case 5:
                        Company = "Lead";
                        break;

                    case 6:
                        Company = "Contact";
                        break;

                    case 7:
                        Company = "Personal Contact";
                        break;
                }
                // Shows the member type label and the member's name, for example "Dealer - "
                // followed by the company name.
                drow["Company"] = Company + " - " + dr["Company"].ToString();
                drow["ID"] = dr["ID"];
                drow["Type"] = 2;
                dsSearch.Tables["Results"].Rows.Add(drow);
            }
            dr.Close();
            cmdPersons.Dispose();

            //Search for members
            SqlCommand cmdMembers = new SqlCommand("SELECT TOP 10 ID, Name, Email, MemberType FROM Members WHERE (Name LIKE @Find) AND "+ clsEvolution.ReturnMembersFilter()+" ORDER BY Name", con);
            // Prefix match only: "ann" becomes "ann%", unlike the person search above.
            cmdMembers.Parameters.AddWithValue("@Find", txtFind.Text + "%");
            dr = cmdMembers.ExecuteReader();
            while (dr.Read())
            {
                DataRow drow = dsSearch.Tables["Results"].NewRow();
                drow["theName"] = dr["Name"];
                drow["Email"] = dr["Email"];
                switch (Caltanex.ConvertEx.ToByte(dr["MemberType"]))
                {
                    case 1:
                        Company = "Supplier";
                        break;

                    case 2:
                        Company = "Manufacturer";
                        break;

                    case 3:
                        Company = "Dealer";
                        break;

                    case 4:
                        Company = "Customer";
                        break;

                    case 5:
                        Company = "Lead";
                        break;

                    case 6:
                        Company = "Contact";
                        break;

                    case 7:
                        Company = "Personal Contact";
                        break;
                }
                // Members have no parent company, so the member's own name follows the type label.
                drow["Company"] = Company + " - " + dr["Name"].ToString();
                drow["ID"] = dr["ID"];
                drow["Type"] = 1;
                dsSearch.Tables["Results"].Rows.Add(drow);
            }
            dr.Close();
            cmdMembers.Dispose();

            fgList.AutoSizeCols();

            // Rows.Count includes the header row, so a value above 1 means at least one result;
            // the first data row is then selected.
            if (fgList.Rows.Count > 1)
            {
                fgList.Row = 1;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enter (character 13) runs the search; Handled stops the key from reaching the text box.
        /// </summary>
        private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btnSearch_Click(sender, System.EventArgs.Empty);
            }
        }

		/// <summary>
		/// The new folder is placed under the selected folder only when that folder's Type is 0;
		/// any other type, or no selection, passes null. On OK the tree is rebuilt from the
		/// database.
		/// </summary>
		private void btnFolderNew_Click(object sender, System.EventArgs e)
		{
			frmEmailNewFolder frm = null;
			if (tFolders.SelectedNode != null)
			{
				if (Caltanex.ConvertEx.ToByte(SQLUtils.Value("EmailFolders", "Type", tFolders.SelectedNode.Tag.ToString()))==0)
				{
					frm = new frmEmailNewFolder(tFolders.SelectedNode.Tag.ToString());
				}
				else
				{
					frm = new frmEmailNewFolder(null);
				}
			}
			else
			{
				frm = new frmEmailNewFolder(null);
			}

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				RefreshFolders();
			}
		}

		/// <summary>
		/// Personal is written as 1 when the box is checked and 0 otherwise. Only the branch of the
		/// checked option runs, and each branch validates its own selection before touching any
		/// email.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			bool error = false;

			int bTypePersonal = 0;

			//Check if Personal must be set...
			if(chkPersonal.Checked)
				bTypePersonal = 1;

			if (optMailFolder.Checked)
			{
				if (tFolders.SelectedNode == null) {errorProvider.SetError(tFolders, "You must select a folder before continuing."); error = true;} else {errorProvider.SetError(tFolders,"");}
				// Save carries no DialogResult, so returning keeps the dialog open while the error shows.
				if (error) return;

				for (int i=0; i<Emails.Length; i++)
				{
					string emailID = Emails.GetValue(i).ToString();
					int folderType;
					using (SqlCommand cmd = new SqlCommand("SELECT EmailFolders.Type FROM EmailFolders INNER JOIN Email ON EmailFolders.ID = Email.FolderID WHERE Email.ID = @EmailID", con))
					{
						cmd.Parameters.AddWithValue("@EmailID", emailID);
						// Reads the Type of the folder the email is currently in, so the emails
						// can be treated differently when that type is 4.
						folderType = Caltanex.ConvertEx.ToInt(cmd.ExecuteScalar());
					}
					if (folderType==4)
					{
						// For type 4 the address fields are rewritten: FromName becomes "Sent To:
						// " plus the old ToAddress, and ToAddress becomes "Sent From: " plus the
						// old FromName. Both old values are read before the UPDATE runs. The
						// folder branches also reassign UserID to the current user and set
						// LocationType to 0.
						ExecuteEmailCommand("UPDATE Email SET Modified = GETUTCDATE(), ModifiedByID = @UserID, UserID = @UserID, FromName = @FromName, ToAddress = @ToAddress, Personal = @Personal, FolderID = @FolderID, LocationType = 0 WHERE ID = @EmailID", emailID,
							new SqlParameter("@FromName", "Sent To: " + SQLUtils.Value("Email", "ToAddress", emailID).ToString()),
							new SqlParameter("@ToAddress", "Sent From: " + SQLUtils.Value("Email", "FromName", emailID).ToString()),
							new SqlParameter("@Personal", bTypePersonal),
							new SqlParameter("@FolderID", tFolders.SelectedNode.Tag.ToString()));
					}
					else
					{
						ExecuteEmailCommand("UPDATE Email SET Modified = GETUTCDATE(), ModifiedByID = @UserID, UserID = @UserID, Personal = @Personal, FolderID = @FolderID, LocationType = 0 WHERE ID = @EmailID", emailID,
							new SqlParameter("@Personal", bTypePersonal),
							new SqlParameter("@FolderID", tFolders.SelectedNode.Tag.ToString()));
					}
					// Touches the attachments' Modified stamp so they carry the same change time
					// and user as their email.
					ExecuteEmailCommand("UPDATE EmailAttachments SET Modified = GETUTCDATE(), ModifiedByID = @UserID WHERE EmailID = @EmailID", emailID);
				}
			}
			else if (optMemberPerson.Checked)
			{
				// Row below 1 means either the header row or no selection (-1).
				if (fgList.Row < 1) {errorProvider.SetError(fgList, "You must select a Person/Company before continuing."); error = true;} else {errorProvider.SetError(fgList,"");}
				if (error) return;

				for (int i=0; i<Emails.Length; i++)
				{
					string emailID = Emails.GetValue(i).ToString();
					// FolderID receives the selected person's or member's ID. LocationType comes
					// from the hidden type column, 2 for a person and 1 for a member. Unlike the
					// folder branch, UserID is left unchanged.
					ExecuteEmailCommand("UPDATE Email SET Modified = GETUTCDATE(), ModifiedByID = @UserID, Personal = @Personal, FolderID = @FolderID, LocationType = @LocationType WHERE ID = @EmailID", emailID,
						new SqlParameter("@Personal", bTypePersonal),
						new SqlParameter("@FolderID", fgList[fgList.Row, "ID"].ToString()),
						new SqlParameter("@LocationType", fgList[fgList.Row,"type"]));
					ExecuteEmailCommand("UPDATE EmailAttachments SET Modified = GETUTCDATE(), ModifiedByID = @UserID WHERE EmailID = @EmailID", emailID);
				}
			}
			else if (optProject.Checked)
			{
				if (fgProjects.Row < 1) {errorProvider.SetError(fgProjects, "You must select a Project before continuing."); error = true;} else {errorProvider.SetError(fgProjects,"");}
				if (error) return;

				for (int i=0; i<Emails.Length; i++)
				{
					string emailID = Emails.GetValue(i).ToString();
					// FolderID receives the project ID, and LocationType comes from the project
					// row's type, 3.
					ExecuteEmailCommand("UPDATE Email SET Modified = GETUTCDATE(), ModifiedByID = @UserID, Personal = @Personal, FolderID = @FolderID, LocationType = @LocationType WHERE ID = @EmailID", emailID,
						new SqlParameter("@Personal", bTypePersonal),
						new SqlParameter("@FolderID", fgProjects[fgProjects.Row, "ID"].ToString()),
						new SqlParameter("@LocationType", fgProjects[fgProjects.Row,"Type"]));
					ExecuteEmailCommand("UPDATE EmailAttachments SET Modified = GETUTCDATE(), ModifiedByID = @UserID WHERE EmailID = @EmailID", emailID);
				}
			}

			// Return and Close
			DialogResult = DialogResult.OK;
			// Setting DialogResult to OK lets the caller read the outcome after Close.
			Close();
		}

		private void ExecuteEmailCommand(string sql, string emailID, params SqlParameter[] parameters)
		{
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				cmd.Parameters.AddWithValue("@EmailID", emailID);
				cmd.Parameters.AddWithValue("@UserID", User.UserID.ToString());
				cmd.Parameters.AddRange(parameters);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Matches the CancelButton setting; the caller sees Cancel and nothing is written.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Switching options keeps the earlier selection in each group; Save is enabled from
		/// whatever that group already has selected.
		/// </summary>
		private void optMemberPerson_CheckedChanged(object sender, System.EventArgs e)
		{
			gbPerson.Enabled = optMemberPerson.Checked;
			btnSave.Enabled = (fgList.Row > 0);
		}

		private void optMailFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			gbMailFolder.Enabled = optMailFolder.Checked;
			btnSave.Enabled = (tFolders.SelectedNode != null);
		}

        private void optProject_CheckedChanged(object sender, EventArgs e)
        {
            gbProject.Enabled = optProject.Checked;
            btnSave.Enabled = (fgProjects.Row > 0);
        }

        private void txtFindProject_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btnProjectSearch_Click(sender, System.EventArgs.Empty);
            }
        }


        /// <summary>
        /// Returns up to 30 projects linked to the current user through ProjectUsers whose name
        /// contains the text. EndDate is formatted as MMM/d/yy text before it is stored, so the
        /// DueDate column holds a string rather than a date.
        /// </summary>
        private void btnProjectSearch_Click(object sender, EventArgs e)
        {

            Cursor = Cursors.WaitCursor;


            dsProjects.Clear();
            
            SqlCommand cmdProjects = new SqlCommand("SELECT TOP 30 Projects.ID, Projects.Name, Projects.EndDate FROM Projects INNER JOIN ProjectUsers ON Projects.ID = ProjectUsers.ProjectID WHERE (ProjectUsers.UserID = @UserID) AND (Projects.Name LIKE @Find) ORDER BY Projects.Name", con);
            cmdProjects.Parameters.AddWithValue("@UserID", User.UserID.ToString());
            cmdProjects.Parameters.AddWithValue("@Find", "%" + txtFindProject.Text + "%");
            SqlDataReader dr = cmdProjects.ExecuteReader();
            while (dr.Read())
            {
                DataRow drow = dsProjects.Tables["Projects"].NewRow();
                drow["theName"] = dr["Name"];
                drow["DueDate"] = Caltanex.ConvertEx.ToDate(dr["EndDate"]).ToString("MMM/d/yy");
                drow["ID"] = dr["ID"];
                // Type 3 becomes the LocationType written for a project on Save.
                drow["Type"] = 3;
                dsProjects.Tables["Projects"].Rows.Add(drow);
            }
            dr.Close();
            cmdProjects.Dispose();

            fgProjects.AutoSizeCols();
            
            if (fgProjects.Rows.Count > 1)
            {
                fgProjects.Row = 1;
            }
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Save follows the folder selection while the folder option is active.
        /// </summary>
        private void tFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            btnSave.Enabled = (tFolders.SelectedNode != null);
        }

        /// <summary>
        /// Row 0 is the header, so only a data row enables Save.
        /// </summary>
        private void fgList_SelChange(object sender, EventArgs e)
        {
            btnSave.Enabled = (fgList.Row > 0);
        }

        /// <summary>
        /// Same rule as fgList: only a selected data row enables Save.
        /// </summary>
        private void fgProjects_SelChange(object sender, EventArgs e)
        {
            btnSave.Enabled = (fgProjects.Row > 0);
        }



	}
}
