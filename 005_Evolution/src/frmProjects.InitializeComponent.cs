/*
 * Lays out the projects form, binds its editors to Projects columns, and sets up SQL adapters for
 * project users, members and memos.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using Microsoft.Office.Interop.Outlook;
	using C1.Win.C1FlexGrid;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	public partial class frmProjects : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Update commands also match the row's original Modified value, so a row changed elsewhere
		/// since it was loaded is not updated.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProjects));
			this.label10 = new System.Windows.Forms.Label();
			this.dsProjects = new dsProjects();
			this.btnSearch = new Caltanex.HiButton();
			this.label3 = new System.Windows.Forms.Label();
			this.lbldtStart = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnMemberDelete = new Caltanex.HiButton();
			this.btnMemberAdd = new Caltanex.HiButton();
			this.btnUserDelete = new Caltanex.HiButton();
			this.btnUserAdd = new Caltanex.HiButton();
			this.txtDescription = new Caltanex.HTMLEditor();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upLikelihood = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.btnNewTask = new Caltanex.HiButton();
			this.fgTasks = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnViewTask = new Caltanex.HiButton();
			this.btnNewAppointment = new Caltanex.HiButton();
			this.btnAddTask = new Caltanex.HiButton();
			this.btnDeleteTask = new Caltanex.HiButton();
			this.btnMemoNew = new Caltanex.HiButton();
			this.btnEmailReply = new Caltanex.HiButton();
			this.btnEmailEdit = new Caltanex.HiButton();
			this.btnEmailDelete = new Caltanex.HiButton();
			this.fgEmail = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtNotes = new Caltanex.HTMLEditor();
			this.daProjectUsers = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.daProjectMembers = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
			this.dtStart = new Caltanex.DateCombo();
			this.dtDueDate = new Caltanex.DateCombo();
			this.dtCompletedOn = new Caltanex.DateCombo();
			this.dtEstCompletionDate = new Caltanex.DateCombo();
			this.daProjectMemos = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCategoryNew = new Caltanex.HiButton();
			this.label21 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlGeneral = new Caltanex.Panel();
			this.cboLead = new Caltanex.SearchCombo();
			this.cboPotentialCustomer = new Caltanex.SearchCombo();
			this.txtProfit = new Caltanex.NumberEditor();
			this.pnlTasks = new Caltanex.Panel();
			this.btnTaskIn = new Caltanex.HiButton();
			this.btnTaskOut = new Caltanex.HiButton();
			this.btnTaskDown = new Caltanex.HiButton();
			this.btnTaskUp = new Caltanex.HiButton();
			this.pnlCommunication = new Caltanex.Panel();
			this.txtCommunicationNew = new Caltanex.TextBoxEx();
			this.fgCommunications = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlProjectTeam = new Caltanex.Panel();
			this.fgMemberPerson = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlEmail = new Caltanex.Panel();
			this.btnEmailMove = new Caltanex.HiButton();
			this.pnlDocuments = new Caltanex.Panel();
			this.Documents = new Documents();
			this.pnlNotes = new Caltanex.Panel();
			this.mnuAddItems = new System.Windows.Forms.ContextMenu();
			this.mnuNewTask = new System.Windows.Forms.MenuItem();
			this.mnuChildTask = new System.Windows.Forms.MenuItem();
			this.mnuNewAppointment = new System.Windows.Forms.MenuItem();
			this.mnuChildAppointment = new System.Windows.Forms.MenuItem();
			this.mnuNewExists = new System.Windows.Forms.MenuItem();
			this.mnuChildExists = new System.Windows.Forms.MenuItem();
			this.daProjectResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
			this.txtFind = new Caltanex.TextBoxEx();
			this.txtName = new Caltanex.TextBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.pnlBudget = new Caltanex.Panel();
			this.txtBudgetTotal = new Caltanex.NumberEditor();
			this.btnBudgetEdit = new Caltanex.HiButton();
			this.btnBudgetNew = new Caltanex.HiButton();
			this.btnBudgetDelete = new Caltanex.HiButton();
			this.fgBudget = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlExpenses = new Caltanex.Panel();
			this.txtExpensesTotal = new Caltanex.NumberEditor();
			this.btnExpensesEdit = new Caltanex.HiButton();
			this.btnExpensesNew = new Caltanex.HiButton();
			this.btnExpensesDelete = new Caltanex.HiButton();
			this.fgExpenses = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsProjects)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upLikelihood)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).BeginInit();
			this.pnlGeneral.SuspendLayout();
			this.pnlTasks.SuspendLayout();
			this.pnlCommunication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgCommunications)).BeginInit();
			this.pnlProjectTeam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgMemberPerson)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).BeginInit();
			this.pnlEmail.SuspendLayout();
			this.pnlDocuments.SuspendLayout();
			this.pnlNotes.SuspendLayout();
			this.pnlBudget.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgBudget)).BeginInit();
			this.pnlExpenses.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).BeginInit();
			this.SuspendLayout();
			//
			// fgList
			//
			this.fgList.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sy" +
				"stem.Guid;}\t1{Width:40;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextA" +
				"lign:LeftCenter;}\t";
			this.fgList.DataSource = this.dsProjects.ProjectResults;
			this.fgList.Location = new System.Drawing.Point(2, 31);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(210, 372);
			//
			// btnDelete
			//
			this.btnDelete.Location = new System.Drawing.Point(42, 406);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			//
			// btnNew
			//
			this.btnNew.Location = new System.Drawing.Point(3, 406);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			//
			// btnPrint
			//
			this.btnPrint.Location = new System.Drawing.Point(81, 406);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would l" +
				"ike to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			//
			// tabs
			//
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlTasks);
			this.tabs.Controls.Add(this.pnlCommunication);
			this.tabs.Controls.Add(this.pnlProjectTeam);
			this.tabs.Controls.Add(this.pnlEmail);
			this.tabs.Controls.Add(this.pnlBudget);
			this.tabs.Controls.Add(this.pnlExpenses);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(216, 107);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 1;
			this.tabs.SelectedTab = this.pnlTasks;
			this.tabs.Size = new System.Drawing.Size(573, 336);
			this.tabs.TabIndex = 360;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
									this.pnlGeneral,
									this.pnlTasks,
									this.pnlCommunication,
									this.pnlProjectTeam,
									this.pnlEmail,
									this.pnlBudget,
									this.pnlExpenses,
									this.pnlDocuments,
									this.pnlNotes});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			//
			// dataBinding
			//
			this.dataBinding.Table = "Projects";
			this.dataBinding.TimeStampField = "Modified";
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(252, 9);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 16);
			this.label10.TabIndex = 336;
			this.label10.Text = "Name";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// dsProjects
			//
			this.dsProjects.DataSetName = "dsProjects";
			this.dsProjects.EnforceConstraints = false;
			this.dsProjects.Locale = new System.Globalization.CultureInfo("en-CA");
			//
			// btnSearch
			//
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.Location = new System.Drawing.Point(190, 5);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 331;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(233, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 17);
			this.label3.TabIndex = 340;
			this.label3.Text = "Due Date";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lbldtStart
			//
			this.lbldtStart.AutoSize = true;
			this.lbldtStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbldtStart.Location = new System.Drawing.Point(229, 60);
			this.lbldtStart.Name = "lbldtStart";
			this.lbldtStart.Size = new System.Drawing.Size(55, 17);
			this.lbldtStart.TabIndex = 338;
			this.lbldtStart.Text = "Start Date";
			this.lbldtStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label6
			//
			this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(558, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(109, 17);
			this.label6.TabIndex = 342;
			this.label6.Text = "Est. Completion Date";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnMemberDelete
			//
			this.btnMemberDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMemberDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnMemberDelete.Enabled = false;
			this.btnMemberDelete.Location = new System.Drawing.Point(540, 287);
			this.btnMemberDelete.Name = "btnMemberDelete";
			this.btnMemberDelete.Size = new System.Drawing.Size(28, 28);
			this.btnMemberDelete.TabIndex = 354;
			this.btnMemberDelete.Tag = "Delete24";
			this.btnMemberDelete.Click += new System.EventHandler(this.btnMemberDelete_Click);
			//
			// btnMemberAdd
			//
			this.btnMemberAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMemberAdd.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnMemberAdd.Location = new System.Drawing.Point(510, 287);
			this.btnMemberAdd.Name = "btnMemberAdd";
			this.btnMemberAdd.Size = new System.Drawing.Size(28, 28);
			this.btnMemberAdd.TabIndex = 353;
			this.btnMemberAdd.Tag = "New24";
			this.btnMemberAdd.Click += new System.EventHandler(this.btnMemberAdd_Click);
			//
			// btnUserDelete
			//
			this.btnUserDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnUserDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnUserDelete.Enabled = false;
			this.btnUserDelete.Location = new System.Drawing.Point(540, 123);
			this.btnUserDelete.Name = "btnUserDelete";
			this.btnUserDelete.Size = new System.Drawing.Size(28, 28);
			this.btnUserDelete.TabIndex = 352;
			this.btnUserDelete.Tag = "Delete24";
			this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
			//
			// btnUserAdd
			//
			this.btnUserAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnUserAdd.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnUserAdd.Location = new System.Drawing.Point(510, 123);
			this.btnUserAdd.Name = "btnUserAdd";
			this.btnUserAdd.Size = new System.Drawing.Size(28, 28);
			this.btnUserAdd.TabIndex = 351;
			this.btnUserAdd.Tag = "New24";
			this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
			//
			// txtDescription
			//
			this.txtDescription.AllowActiveContent = false;
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataBinding.SetControlProperty(this.txtDescription, "HTML");
			this.dataBinding.SetDataField(this.txtDescription, "Description");
			this.txtDescription.EditMode = true;
			this.txtDescription.Location = new System.Drawing.Point(1, 26);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.OpenLinksInNewWindow = true;
			this.txtDescription.ShowToolbarInEditMode = true;
			this.txtDescription.Size = new System.Drawing.Size(567, 208);
			this.txtDescription.TabIndex = 363;
			this.txtDescription.UserChanged += new Caltanex.UserChangedEventHandler(base.ChangeEvent);
			//
			// label11
			//
			this.label11.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(14, 261);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(84, 16);
			this.label11.TabIndex = 362;
			this.label11.Text = "Originating Lead";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label9
			//
			this.label9.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(2, 287);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(96, 16);
			this.label9.TabIndex = 360;
			this.label9.Text = "Potential Customer";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label8
			//
			this.label8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(6, 236);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(51, 19);
			this.label8.TabIndex = 349;
			this.label8.Text = "Details";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 19);
			this.label2.TabIndex = 347;
			this.label2.Text = "Description";
			//
			// label1
			//
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(348, 261);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 17);
			this.label1.TabIndex = 345;
			this.label1.Text = "Anticipated Profit";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// upLikelihood
			//
			this.upLikelihood.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.upLikelihood.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.upLikelihood, "Value");
			this.dataBinding.SetDataField(this.upLikelihood, "Likelihood");
			this.upLikelihood.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.upLikelihood, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.upLikelihood.Increment = new System.Decimal(new int[] {
																		   5,
																		   0,
																		   0,
																		   0});
			this.upLikelihood.Location = new System.Drawing.Point(512, 282);
			this.upLikelihood.Name = "upLikelihood";
			this.upLikelihood.Size = new System.Drawing.Size(50, 24);
			this.upLikelihood.TabIndex = 343;
			this.upLikelihood.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.upLikelihood.Click += new System.EventHandler(base.ChangeEvent);
			//
			// label7
			//
			this.label7.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(370, 286);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(136, 17);
			this.label7.TabIndex = 342;
			this.label7.Text = "Probability of Success (%)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnNewTask
			//
			this.btnNewTask.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTask.Image")));
			this.btnNewTask.Location = new System.Drawing.Point(350, 278);
			this.btnNewTask.Name = "btnNewTask";
			this.btnNewTask.Size = new System.Drawing.Size(36, 36);
			this.btnNewTask.TabIndex = 282;
			this.btnNewTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnNewTask, "Allows you to create a new root task or create a child task for the currently sel" +
				"ected item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewTask, "New Task");
			this.btnNewTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNewTask_MouseUp);
			//
			// fgTasks
			//
			this.fgTasks.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
			this.fgTasks.AllowEditing = false;
			this.fgTasks.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTasks.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgTasks.BackColor = System.Drawing.Color.Gainsboro;
			this.fgTasks.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgTasks.ColumnInfo = "9,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"ItemID\";Cap" +
				"tion:\"ItemID\";Visible:False;}\t2{Name:\"ParentID\";Caption:\"ParentID\";Visible:Fa" +
				"lse;}\t3{Name:\"Rank\";Caption:\"Rank\";Visible:False;DataType:System.Int32;TextAli" +
				"gn:RightCenter;}\t4{Width:104;Name:\"DueDate\";Caption:\"Due Date\";DataType:System." +
				"DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{" +
				"Width:214;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:Le" +
				"ftCenter;TextAlignFixed:CenterCenter;}\t6{Width:96;Name:\"Type\";Caption:\"Type\";Dat" +
				"aType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"St" +
				"atus\";Caption:\"Status\";DataType:System.String;TextAlign:CenterCenter;TextAlignFi" +
				"xed:CenterCenter;}\t8{Width:41;Name:\"PercentComplete\";Caption:\"%\";DataType:System" +
				".Double;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.fgTasks.ExtendLastCol = true;
			this.fgTasks.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTasks.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgTasks.Location = new System.Drawing.Point(0, 0);
			this.fgTasks.Name = "fgTasks";
			this.fgTasks.Rows.Count = 1;
			this.fgTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTasks.ScrollTips = true;
			this.fgTasks.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTasks.ShowSort = false;
			this.fgTasks.Size = new System.Drawing.Size(541, 274);
			this.fgTasks.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tAlt" +
				"ernate{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:F" +
				"lat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}" +
				"\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tE" +
				"mptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{B" +
				"ackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:W" +
				"hite;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor" +
				":ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\t");
			this.fgTasks.TabIndex = 281;
			this.fgTasks.Tree.Column = 0;
			this.fgTasks.Tree.Indent = 9;
			this.fgTasks.Tree.LineColor = System.Drawing.Color.Gray;
			this.fgTasks.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			this.fgTasks.DoubleClick += new System.EventHandler(this.fgTasks_DoubleClick);
			this.fgTasks.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTasks_AfterSelChange);
			//
			// btnViewTask
			//
			this.btnViewTask.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnViewTask.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnViewTask.Enabled = false;
			this.btnViewTask.ImageIndex = 2;
			this.btnViewTask.Location = new System.Drawing.Point(466, 278);
			this.btnViewTask.Name = "btnViewTask";
			this.btnViewTask.Size = new System.Drawing.Size(36, 36);
			this.btnViewTask.TabIndex = 228;
			this.btnViewTask.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnViewTask, "Views the currently selected item.");
			this.balloonTooltip.SetToolTipTitle(this.btnViewTask, "View Item");
			this.btnViewTask.Click += new System.EventHandler(this.btnViewTask_Click);
			//
			// btnNewAppointment
			//
			this.btnNewAppointment.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnNewAppointment.Image")));
			this.btnNewAppointment.Location = new System.Drawing.Point(388, 278);
			this.btnNewAppointment.Name = "btnNewAppointment";
			this.btnNewAppointment.Size = new System.Drawing.Size(36, 36);
			this.btnNewAppointment.TabIndex = 227;
			this.btnNewAppointment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnNewAppointment, "Allows you to create a root appointment or a child appointment ofr the currently" +
				" selected Item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNewAppointment, "Create Appointment");
			this.btnNewAppointment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNewAppointment_MouseUp);
			//
			// btnAddTask
			//
			this.btnAddTask.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnAddTask.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTask.Image")));
			this.btnAddTask.Location = new System.Drawing.Point(426, 278);
			this.btnAddTask.Name = "btnAddTask";
			this.btnAddTask.Size = new System.Drawing.Size(36, 36);
			this.btnAddTask.TabIndex = 225;
			this.balloonTooltip.SetToolTipText(this.btnAddTask, "Allows you to import an already created task into the project");
			this.balloonTooltip.SetToolTipTitle(this.btnAddTask, "Import Task");
			this.btnAddTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAddTask_MouseUp);
			//
			// btnDeleteTask
			//
			this.btnDeleteTask.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeleteTask.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnDeleteTask.Enabled = false;
			this.btnDeleteTask.ImageIndex = 1;
			this.btnDeleteTask.Location = new System.Drawing.Point(505, 278);
			this.btnDeleteTask.Name = "btnDeleteTask";
			this.btnDeleteTask.Size = new System.Drawing.Size(36, 36);
			this.btnDeleteTask.TabIndex = 226;
			this.btnDeleteTask.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnDeleteTask, "Deletes the currently selected item.");
			this.balloonTooltip.SetToolTipTitle(this.btnDeleteTask, "Delete Item");
			this.btnDeleteTask.Click += new System.EventHandler(this.btnDeleteTask_Click);
			//
			// btnMemoNew
			//
			this.btnMemoNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMemoNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMemoNew.ImageIndex = 0;
			this.btnMemoNew.Location = new System.Drawing.Point(491, 290);
			this.btnMemoNew.Name = "btnMemoNew";
			this.btnMemoNew.Size = new System.Drawing.Size(78, 24);
			this.btnMemoNew.TabIndex = 216;
			this.btnMemoNew.Tag = "New24";
			this.btnMemoNew.Text = "Send";
			this.btnMemoNew.Click += new System.EventHandler(this.btnMemoNew_Click);
			//
			// btnEmailReply
			//
			this.btnEmailReply.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnEmailReply.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailReply.Image")));
			this.btnEmailReply.Location = new System.Drawing.Point(451, 278);
			this.btnEmailReply.Name = "btnEmailReply";
			this.btnEmailReply.Size = new System.Drawing.Size(36, 36);
			this.btnEmailReply.TabIndex = 221;
			this.btnEmailReply.Click += new System.EventHandler(this.btnEmailReply_Click);
			//
			// btnEmailEdit
			//
			this.btnEmailEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnEmailEdit.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnEmailEdit.Enabled = false;
			this.btnEmailEdit.ImageIndex = 2;
			this.btnEmailEdit.Location = new System.Drawing.Point(491, 278);
			this.btnEmailEdit.Name = "btnEmailEdit";
			this.btnEmailEdit.Size = new System.Drawing.Size(36, 36);
			this.btnEmailEdit.TabIndex = 223;
			this.btnEmailEdit.Tag = "Edit32";
			this.btnEmailEdit.Click += new System.EventHandler(this.btnEmailEdit_Click);
			//
			// btnEmailDelete
			//
			this.btnEmailDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnEmailDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnEmailDelete.Enabled = false;
			this.btnEmailDelete.ImageIndex = 1;
			this.btnEmailDelete.Location = new System.Drawing.Point(531, 278);
			this.btnEmailDelete.Name = "btnEmailDelete";
			this.btnEmailDelete.Size = new System.Drawing.Size(36, 36);
			this.btnEmailDelete.TabIndex = 222;
			this.btnEmailDelete.Tag = "Delete32";
			this.btnEmailDelete.Click += new System.EventHandler(this.btnEmailDelete_Click);
			//
			// fgEmail
			//
			this.fgEmail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgEmail.AllowEditing = false;
			this.fgEmail.AllowMerging = ((C1.Win.C1FlexGrid.AllowMergingEnum)((C1.Win.C1FlexGrid.AllowMergingEnum.Fixed | C1.Win.C1FlexGrid.AllowMergingEnum.Spill)));
			this.fgEmail.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgEmail.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgEmail.BackColor = System.Drawing.Color.Gainsboro;
			this.fgEmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgEmail.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:127;Name:\"From\";Caption:\"From\";AllowMerging:True;DataType" +
				":System.String;TextAlign:LeftCenter;}\t1{Width:252;Name:\"Subject\";Caption:\"Subject" +
				"\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Width:74;Name" +
				":\"Date\";Caption:\"Date\";AllowMerging:True;DataType:System.DateTime;Format:\"MMM/d/" +
				"yyyy\";TextAlign:LeftCenter;}\t3{Width:21;Name:\"Attachments\";Visible:False;AllowMer" +
				"ging:True;DataType:System.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCent" +
				"er;ImageAlign:CenterCenter;}\t";
			this.fgEmail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgEmail.ExtendLastCol = true;
			this.fgEmail.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgEmail.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this.fgEmail.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgEmail.Location = new System.Drawing.Point(0, 0);
			this.fgEmail.Name = "fgEmail";
			this.fgEmail.Rows.Count = 1;
			this.fgEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgEmail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEmail.Size = new System.Drawing.Size(568, 276);
			this.fgEmail.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Trimming:EllipsisCharacter;Borde" +
				"r:Flat,1,Black,Both;}\tAlternate{BackColor:White;}\tFixed{BackColor:Control;ForeCol" +
				"or:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;For" +
				"eColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFroz" +
				"en{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDa" +
				"rk,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Contro" +
				"lDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White" +
				";}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgEmail.TabIndex = 220;
			this.fgEmail.Tree.Column = 0;
			this.fgEmail.Tree.LineColor = System.Drawing.Color.Black;
			this.fgEmail.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			this.fgEmail.DoubleClick += new System.EventHandler(this.fgEmail_DoubleClick);
			this.fgEmail.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEmail_AfterSelChange);
			//
			// txtNotes
			//
			this.dataBinding.SetControlProperty(this.txtNotes, "HTML");
			this.dataBinding.SetDataField(this.txtNotes, "Notes");
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.EditMode = true;
			this.txtNotes.Location = new System.Drawing.Point(0, 0);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.OpenLinksInNewWindow = true;
			this.txtNotes.ShowToolbarInEditMode = true;
			this.txtNotes.Size = new System.Drawing.Size(569, 314);
			this.txtNotes.TabIndex = 0;
			this.txtNotes.UserChanged += new Caltanex.UserChangedEventHandler(base.ChangeEvent);
			//
			// daProjectUsers
			//
			this.daProjectUsers.DeleteCommand = this.sqlDeleteCommand2;
			this.daProjectUsers.InsertCommand = this.sqlInsertCommand2;
			this.daProjectUsers.SelectCommand = this.sqlSelectCommand4;
			this.daProjectUsers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "ProjectUsers", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																	   new System.Data.Common.DataColumnMapping("ProjectID", "ProjectID"),
																																																	   new System.Data.Common.DataColumnMapping("UserID", "UserID"),
																																																	   new System.Data.Common.DataColumnMapping("Type", "Type")})});
			this.daProjectUsers.UpdateCommand = this.sqlUpdateCommand2;
			//
			// sqlDeleteCommand2
			//
			this.sqlDeleteCommand2.CommandText = "DELETE FROM ProjectUsers WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			//
			// sqlInsertCommand2
			//
			this.sqlInsertCommand2.CommandText = @"INSERT INTO ProjectUsers (ID, ProjectID, UserID, Type, ModifiedByID) VALUES (@ID, @ProjectID, @UserID, @Type, @ModifiedByID); SELECT ID, Modified, ProjectID, UserID, Type, ModifiedByID FROM ProjectUsers WHERE (ID = @ID)";
			this.sqlInsertCommand2.Connection = con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			//
			// sqlSelectCommand4
			//
			this.sqlSelectCommand4.CommandText = "SELECT ID, Modified, ProjectID, UserID, Type, ModifiedByID FROM ProjectUsers WHER" +
				"E (ProjectID = @ProjectID)";
			this.sqlSelectCommand4.Connection = con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			//
			// sqlUpdateCommand2
			//
			this.sqlUpdateCommand2.CommandText = @"UPDATE ProjectUsers SET Modified = GETUTCDATE(), ID = @ID, ProjectID = @ProjectID, UserID = @UserID, Type = @Type, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified); SELECT ID, Modified, ProjectID, UserID, Type, ModifiedByID FROM ProjectUsers WHERE (ID = @ID)";
			this.sqlUpdateCommand2.Connection = con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			//
			// daProjectMembers
			//
			this.daProjectMembers.DeleteCommand = this.sqlDeleteCommand3;
			this.daProjectMembers.InsertCommand = this.sqlInsertCommand3;
			this.daProjectMembers.SelectCommand = this.sqlSelectCommand5;
			this.daProjectMembers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "ProjectMembers", new System.Data.Common.DataColumnMapping[] {
																																																		  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																		  new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
																																																		  new System.Data.Common.DataColumnMapping("ProjectiD", "ProjectiD"),
																																																		  new System.Data.Common.DataColumnMapping("Type", "Type")})});
			this.daProjectMembers.UpdateCommand = this.sqlUpdateCommand3;
			//
			// sqlDeleteCommand3
			//
			this.sqlDeleteCommand3.CommandText = "DELETE FROM ProjectMembers WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand3.Connection = con;
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			//
			// sqlInsertCommand3
			//
			this.sqlInsertCommand3.CommandText = "INSERT INTO ProjectMembers (ID, MemberID, ProjectiD, Type, ModifiedByID) VALUES " +
				"(@ID, @MemberID, @ProjectiD, @Type, @ModifiedByID); SELECT ID, Modified, MemberID" +
				", ProjectiD, Type, ModifiedByID FROM ProjectMembers WHERE (ID = @ID)";
			this.sqlInsertCommand3.Connection = con;
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectiD", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectiD"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			//
			// sqlSelectCommand5
			//
			this.sqlSelectCommand5.CommandText = "SELECT ID, Modified, MemberID, ProjectiD, Type, ModifiedByID FROM ProjectMembers " +
				"WHERE (ProjectiD = @ProjectID)";
			this.sqlSelectCommand5.Connection = con;
			this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectiD"));
			//
			// sqlUpdateCommand3
			//
			this.sqlUpdateCommand3.CommandText = "UPDATE ProjectMembers SET Modified = GETUTCDATE(), ID = @ID, MemberID = @MemberID" +
				", ProjectiD = @ProjectiD, Type = @Type, ModifiedByID = @ModifiedByID WHERE (ID =" +
				" @Original_ID) AND (Modified = @Original_Modified); SELECT ID, Modified, MemberID" +
				", ProjectiD, Type, ModifiedByID FROM ProjectMembers WHERE (ID = @ID)";
			this.sqlUpdateCommand3.Connection = con;
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectiD", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectiD"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			//
			// dtStart
			//
			this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtStart.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtStart.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtStart, "Value");
			this.dataBinding.SetDataField(this.dtStart, "StartDate");
			this.dtStart.Date = new System.DateTime(((long)(0)));
			this.dtStart.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtStart.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtStart, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtStart.Location = new System.Drawing.Point(288, 55);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(116, 24);
			this.dtStart.TabIndex = 361;
			this.dtStart.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// dtDueDate
			//
			this.dtDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDueDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDueDate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtDueDate, "Value");
			this.dataBinding.SetDataField(this.dtDueDate, "EndDate");
			this.dtDueDate.Date = new System.DateTime(((long)(0)));
			this.dtDueDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDueDate.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtDueDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtDueDate.Location = new System.Drawing.Point(288, 81);
			this.dtDueDate.Name = "dtDueDate";
			this.dtDueDate.Size = new System.Drawing.Size(116, 24);
			this.dtDueDate.TabIndex = 362;
			this.dtDueDate.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// dtCompletedOn
			//
			this.dtCompletedOn.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dtCompletedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtCompletedOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtCompletedOn.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtCompletedOn, "Value");
			this.dataBinding.SetDataField(this.dtCompletedOn, "CompleteDate");
			this.dtCompletedOn.Date = new System.DateTime(((long)(0)));
			this.dtCompletedOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtCompletedOn.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtCompletedOn, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtCompletedOn.Location = new System.Drawing.Point(671, 81);
			this.dtCompletedOn.Name = "dtCompletedOn";
			this.dtCompletedOn.Size = new System.Drawing.Size(116, 24);
			this.dtCompletedOn.TabIndex = 363;
			this.dtCompletedOn.Validated += new System.EventHandler(this.dtCompletedOn_Validated);
			this.dtCompletedOn.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// dtEstCompletionDate
			//
			this.dtEstCompletionDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dtEstCompletionDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEstCompletionDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEstCompletionDate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.dtEstCompletionDate, "Value");
			this.dataBinding.SetDataField(this.dtEstCompletionDate, "EstEndDate");
			this.dtEstCompletionDate.Date = new System.DateTime(((long)(0)));
			this.dtEstCompletionDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEstCompletionDate.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtEstCompletionDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtEstCompletionDate.Location = new System.Drawing.Point(671, 55);
			this.dtEstCompletionDate.Name = "dtEstCompletionDate";
			this.dtEstCompletionDate.Size = new System.Drawing.Size(116, 24);
			this.dtEstCompletionDate.TabIndex = 364;
			this.dtEstCompletionDate.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// daProjectMemos
			//
			this.daProjectMemos.DeleteCommand = this.sqlDeleteCommand4;
			this.daProjectMemos.InsertCommand = this.sqlInsertCommand4;
			this.daProjectMemos.SelectCommand = this.sqlSelectCommand7;
			this.daProjectMemos.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "ProjectMemos", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																	   new System.Data.Common.DataColumnMapping("UserID", "UserID"),
																																																	   new System.Data.Common.DataColumnMapping("ProjectID", "ProjectID"),
																																																	   new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																	   new System.Data.Common.DataColumnMapping("Message", "Message"),
																																																	   new System.Data.Common.DataColumnMapping("New", "New")})});
			this.daProjectMemos.UpdateCommand = this.sqlUpdateCommand4;
			//
			// sqlDeleteCommand4
			//
			this.sqlDeleteCommand4.CommandText = "DELETE FROM ProjectMemos WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand4.Connection = con;
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			//
			// sqlInsertCommand4
			//
			this.sqlInsertCommand4.CommandText = "INSERT INTO ProjectMemos (ID, UserID, ProjectID, Date, Message, New, ModifiedByID)" +
				" VALUES (@ID, @UserID, @ProjectID, @Date, @Message, @New, @ModifiedByID); SELECT" +
				" ID, Modified, UserID, ProjectID, Date, Message, New, ModifiedByID FROM ProjectM" +
				"emos WHERE (ID = @ID) ORDER BY Date";
			this.sqlInsertCommand4.Connection = con;
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.NVarChar, 1073741823, "Message"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@New", System.Data.SqlDbType.Bit, 1, "New"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			//
			// sqlSelectCommand7
			//
			this.sqlSelectCommand7.CommandText = "SELECT ID, Modified, UserID, ProjectID, Date, Message, New, ModifiedByID FROM Pro" +
				"jectMemos WHERE (ProjectID = @ProjectID) ORDER BY Date";
			this.sqlSelectCommand7.Connection = con;
			this.sqlSelectCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			//
			// sqlUpdateCommand4
			//
			this.sqlUpdateCommand4.CommandText = "UPDATE ProjectMemos SET Modified = GETUTCDATE(), ID = @ID, UserID = @UserID, Proj" +
				"ectID = @ProjectID, Date = @Date, Message = @Message, New = @New, ModifiedByID =" +
				" @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified); SE" +
				"LECT ID, Modified, UserID, ProjectID, Date, Message, New, ModifiedByID FROM Proje" +
				"ctMemos WHERE (ID = @ID) ORDER BY Date";
			this.sqlUpdateCommand4.Connection = con;
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProjectID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.NVarChar, 1073741823, "Message"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@New", System.Data.SqlDbType.Bit, 1, "New"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			//
			// label4
			//
			this.label4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(630, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 17);
			this.label4.TabIndex = 352;
			this.label4.Text = "Status";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnCategoryNew
			//
			this.btnCategoryNew.Location = new System.Drawing.Point(502, 30);
			this.btnCategoryNew.Name = "btnCategoryNew";
			this.btnCategoryNew.Size = new System.Drawing.Size(23, 23);
			this.btnCategoryNew.TabIndex = 355;
			this.btnCategoryNew.Tag = "Plus16";
			this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
			//
			// label21
			//
			this.label21.AutoSize = true;
			this.label21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(237, 35);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(47, 16);
			this.label21.TabIndex = 354;
			this.label21.Text = "Category";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label5
			//
			this.label5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(592, 85);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 17);
			this.label5.TabIndex = 357;
			this.label5.Text = "Completed On";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// pnlGeneral
			//
			this.pnlGeneral.Controls.Add(this.cboLead);
			this.pnlGeneral.Controls.Add(this.cboPotentialCustomer);
			this.pnlGeneral.Controls.Add(this.txtProfit);
			this.pnlGeneral.Controls.Add(this.label11);
			this.pnlGeneral.Controls.Add(this.txtDescription);
			this.pnlGeneral.Controls.Add(this.label8);
			this.pnlGeneral.Controls.Add(this.label7);
			this.pnlGeneral.Controls.Add(this.upLikelihood);
			this.pnlGeneral.Controls.Add(this.label1);
			this.pnlGeneral.Controls.Add(this.label2);
			this.pnlGeneral.Controls.Add(this.label9);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(569, 314);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			//
			// cboLead
			//
			this.cboLead.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cboLead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboLead.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboLead, "Value");
			this.dataBinding.SetDataField(this.cboLead, "LeadID");
			this.cboLead.DropDownControl = null;
			this.cboLead.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboLead, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboLead.Location = new System.Drawing.Point(100, 257);
			this.cboLead.Name = "cboLead";
			this.cboLead.Size = new System.Drawing.Size(170, 24);
			this.cboLead.TabIndex = 366;
			this.cboLead.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// cboPotentialCustomer
			//
			this.cboPotentialCustomer.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cboPotentialCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPotentialCustomer.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboPotentialCustomer, "Value");
			this.dataBinding.SetDataField(this.cboPotentialCustomer, "PotentialCustomerID");
			this.cboPotentialCustomer.DropDownControl = null;
			this.cboPotentialCustomer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboPotentialCustomer, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboPotentialCustomer.Location = new System.Drawing.Point(100, 282);
			this.cboPotentialCustomer.Name = "cboPotentialCustomer";
			this.cboPotentialCustomer.Size = new System.Drawing.Size(170, 24);
			this.cboPotentialCustomer.TabIndex = 365;
			this.cboPotentialCustomer.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// txtProfit
			//
			this.txtProfit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProfit.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtProfit, "Value");
			this.dataBinding.SetDataField(this.txtProfit, "Profit");
			this.txtProfit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtProfit.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtProfit, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtProfit.Location = new System.Drawing.Point(442, 257);
			this.txtProfit.Maximum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  0});
			this.txtProfit.Minimum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  -2147483648});
			this.txtProfit.Name = "txtProfit";
			this.txtProfit.Size = new System.Drawing.Size(120, 24);
			this.txtProfit.TabIndex = 364;
			this.txtProfit.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// pnlTasks
			//
			this.pnlTasks.Controls.Add(this.btnTaskIn);
			this.pnlTasks.Controls.Add(this.btnTaskOut);
			this.pnlTasks.Controls.Add(this.btnTaskDown);
			this.pnlTasks.Controls.Add(this.btnTaskUp);
			this.pnlTasks.Controls.Add(this.btnNewAppointment);
			this.pnlTasks.Controls.Add(this.btnViewTask);
			this.pnlTasks.Controls.Add(this.fgTasks);
			this.pnlTasks.Controls.Add(this.btnNewTask);
			this.pnlTasks.Controls.Add(this.btnDeleteTask);
			this.pnlTasks.Controls.Add(this.btnAddTask);
			this.pnlTasks.Location = new System.Drawing.Point(2, 20);
			this.pnlTasks.Name = "pnlTasks";
			this.pnlTasks.Size = new System.Drawing.Size(569, 314);
			this.pnlTasks.TabIndex = 1;
			this.pnlTasks.Text = "Tasks";
			this.pnlTasks.ThemeAware = true;
			//
			// btnTaskIn
			//
			this.btnTaskIn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTaskIn.Enabled = false;
			this.btnTaskIn.Image = ((System.Drawing.Image)(resources.GetObject("btnTaskIn.Image")));
			this.btnTaskIn.Location = new System.Drawing.Point(543, 148);
			this.btnTaskIn.Name = "btnTaskIn";
			this.btnTaskIn.Size = new System.Drawing.Size(24, 24);
			this.btnTaskIn.TabIndex = 286;
			this.balloonTooltip.SetToolTipText(this.btnTaskIn, "Makes this item a child of the item directly above it in the heirarchy.");
			this.balloonTooltip.SetToolTipTitle(this.btnTaskIn, "Make Child");
			this.btnTaskIn.Click += new System.EventHandler(this.btnTaskIn_Click);
			//
			// btnTaskOut
			//
			this.btnTaskOut.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTaskOut.Enabled = false;
			this.btnTaskOut.Image = ((System.Drawing.Image)(resources.GetObject("btnTaskOut.Image")));
			this.btnTaskOut.Location = new System.Drawing.Point(543, 118);
			this.btnTaskOut.Name = "btnTaskOut";
			this.btnTaskOut.Size = new System.Drawing.Size(24, 24);
			this.btnTaskOut.TabIndex = 285;
			this.balloonTooltip.SetToolTipText(this.btnTaskOut, "Removes any parent that may be attached to the currently selected item and attac" +
				"hes it to the next most root parent.");
			this.balloonTooltip.SetToolTipTitle(this.btnTaskOut, "Make Parent");
			this.btnTaskOut.Click += new System.EventHandler(this.btnTaskOut_Click);
			//
			// btnTaskDown
			//
			this.btnTaskDown.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTaskDown.Enabled = false;
			this.btnTaskDown.Image = ((System.Drawing.Image)(resources.GetObject("btnTaskDown.Image")));
			this.btnTaskDown.Location = new System.Drawing.Point(543, 250);
			this.btnTaskDown.Name = "btnTaskDown";
			this.btnTaskDown.Size = new System.Drawing.Size(24, 24);
			this.btnTaskDown.TabIndex = 284;
			this.balloonTooltip.SetToolTipText(this.btnTaskDown, "Moves the item down the hierarchy.");
			this.balloonTooltip.SetToolTipTitle(this.btnTaskDown, "Move Down");
			this.btnTaskDown.Click += new System.EventHandler(this.btnTaskDown_Click);
			//
			// btnTaskUp
			//
			this.btnTaskUp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTaskUp.Enabled = false;
			this.btnTaskUp.Image = ((System.Drawing.Image)(resources.GetObject("btnTaskUp.Image")));
			this.btnTaskUp.Location = new System.Drawing.Point(543, 0);
			this.btnTaskUp.Name = "btnTaskUp";
			this.btnTaskUp.Size = new System.Drawing.Size(24, 24);
			this.btnTaskUp.TabIndex = 283;
			this.balloonTooltip.SetToolTipText(this.btnTaskUp, "Moves the Item up the hierarchy");
			this.balloonTooltip.SetToolTipTitle(this.btnTaskUp, "Move Up");
			this.btnTaskUp.Click += new System.EventHandler(this.btnTaskUp_Click);
			//
			// pnlCommunication
			//
			this.pnlCommunication.Controls.Add(this.txtCommunicationNew);
			this.pnlCommunication.Controls.Add(this.fgCommunications);
			this.pnlCommunication.Controls.Add(this.btnMemoNew);
			this.pnlCommunication.Location = new System.Drawing.Point(2, 20);
			this.pnlCommunication.Name = "pnlCommunication";
			this.pnlCommunication.Size = new System.Drawing.Size(569, 314);
			this.pnlCommunication.TabIndex = 2;
			this.pnlCommunication.Text = "Communication";
			this.pnlCommunication.ThemeAware = true;
			//
			// txtCommunicationNew
			//
			this.txtCommunicationNew.AcceptsReturn = true;
			this.txtCommunicationNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtCommunicationNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCommunicationNew.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCommunicationNew.Location = new System.Drawing.Point(2, 186);
			this.txtCommunicationNew.Multiline = true;
			this.txtCommunicationNew.Name = "txtCommunicationNew";
			this.txtCommunicationNew.Size = new System.Drawing.Size(566, 99);
			this.txtCommunicationNew.TabIndex = 218;
			this.txtCommunicationNew.Text = "";
			this.txtCommunicationNew.TextChanged += new System.EventHandler(this.txtCommunicationNew_TextChanged);
			//
			// fgCommunications
			//
			this.fgCommunications.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgCommunications.AllowEditing = false;
			this.fgCommunications.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgCommunications.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgCommunications.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
			this.fgCommunications.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgCommunications.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:18;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;Da" +
				"taType:System.Guid;}\t2{Width:58;Name:\"ProjectID\";Caption:\"ProjectID\";Visible:Fal" +
				"se;DataType:System.Guid;}\t3{Width:71;Name:\"UserID\";Caption:\"Employee\";DataType:S" +
				"ystem.Guid;}\t4{Width:70;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Forma" +
				"t:\"MMM/d/yy\";TextAlign:LeftCenter;}\t5{Width:54;Name:\"Message\";Caption:\"Message\";" +
				"DataType:System.String;TextAlign:LeftCenter;}\t6{Width:33;Name:\"New\";Caption:\"New\";V" +
				"isible:False;DataType:System.Boolean;ImageAlign:CenterCenter;}\t";
			this.fgCommunications.DataSource = this.dsProjects.ProjectMemos;
			this.fgCommunications.ExtendLastCol = true;
			this.fgCommunications.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgCommunications.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgCommunications.Location = new System.Drawing.Point(0, 0);
			this.fgCommunications.Name = "fgCommunications";
			this.fgCommunications.Rows.Count = 1;
			this.fgCommunications.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgCommunications.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgCommunications.ShowCursor = true;
			this.fgCommunications.ShowErrors = true;
			this.fgCommunications.ShowSort = false;
			this.fgCommunications.Size = new System.Drawing.Size(570, 179);
			this.fgCommunications.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
				"ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both" +
				";}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:High" +
				"light;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
				"Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeCol" +
				"or:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgCommunications.TabIndex = 217;
			this.fgCommunications.TabStop = false;
			//
			// pnlProjectTeam
			//
			this.pnlProjectTeam.Controls.Add(this.fgMemberPerson);
			this.pnlProjectTeam.Controls.Add(this.fgUsers);
			this.pnlProjectTeam.Controls.Add(this.btnUserAdd);
			this.pnlProjectTeam.Controls.Add(this.btnUserDelete);
			this.pnlProjectTeam.Controls.Add(this.btnMemberAdd);
			this.pnlProjectTeam.Controls.Add(this.btnMemberDelete);
			this.pnlProjectTeam.Location = new System.Drawing.Point(2, 20);
			this.pnlProjectTeam.Name = "pnlProjectTeam";
			this.pnlProjectTeam.Size = new System.Drawing.Size(569, 314);
			this.pnlProjectTeam.TabIndex = 3;
			this.pnlProjectTeam.Text = "Project Team";
			this.pnlProjectTeam.ThemeAware = true;
			//
			// fgMemberPerson
			//
			this.fgMemberPerson.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgMemberPerson.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgMemberPerson.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgMemberPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgMemberPerson.AutoResize = false;
			this.fgMemberPerson.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
			this.fgMemberPerson.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgMemberPerson.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sy" +
				"stem.Guid;}\t2{Name:\"ProjectiD\";Caption:\"ProjectiD\";Visible:False;DataType:Syste" +
				"m.Guid;}\t3{Width:335;Name:\"MemberID\";Caption:\"Contact Personnel\";DataType:System" +
				".Guid;}\t4{Name:\"Type\";Caption:\"Project Role\";DataType:System.Byte;}\t";
			this.fgMemberPerson.DataSource = this.dsProjects.ProjectMembers;
			this.fgMemberPerson.ExtendLastCol = true;
			this.fgMemberPerson.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgMemberPerson.Location = new System.Drawing.Point(2, 153);
			this.fgMemberPerson.Name = "fgMemberPerson";
			this.fgMemberPerson.Rows.Count = 1;
			this.fgMemberPerson.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgMemberPerson.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgMemberPerson.ShowCursor = true;
			this.fgMemberPerson.ShowErrors = true;
			this.fgMemberPerson.ShowSort = false;
			this.fgMemberPerson.Size = new System.Drawing.Size(567, 130);
			this.fgMemberPerson.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
				"ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both" +
				";}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:High" +
				"light;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
				"Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeCol" +
				"or:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgMemberPerson.TabIndex = 356;
			this.fgMemberPerson.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgMemberPerson_AfterEdit);
			this.fgMemberPerson.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgMemberPerson_AfterSelChange);
			//
			// fgUsers
			//
			this.fgUsers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgUsers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgUsers.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgUsers.AutoResize = false;
			this.fgUsers.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
			this.fgUsers.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgUsers.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sy" +
				"stem.Guid;}\t2{Name:\"ProjectID\";Caption:\"ProjectID\";Visible:False;DataType:Syste" +
				"m.Guid;}\t3{Width:326;Name:\"UserID\";Caption:\"Employee\";DataType:System.Guid;}\t4{" +
				"Width:96;Name:\"Type\";Caption:\"Project Role\";DataType:System.Byte;}\t";
			this.fgUsers.DataSource = this.dsProjects.ProjectUsers;
			this.fgUsers.ExtendLastCol = true;
			this.fgUsers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgUsers.Location = new System.Drawing.Point(2, 2);
			this.fgUsers.Name = "fgUsers";
			this.fgUsers.Rows.Count = 1;
			this.fgUsers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgUsers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgUsers.ShowCursor = true;
			this.fgUsers.ShowErrors = true;
			this.fgUsers.ShowSort = false;
			this.fgUsers.Size = new System.Drawing.Size(565, 117);
			this.fgUsers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsbo" +
				"ro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both" +
				";}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:High" +
				"light;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
				"Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeCol" +
				"or:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgUsers.TabIndex = 355;
			this.fgUsers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgUsers_AfterEdit);
			this.fgUsers.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgUsers_AfterSelChange);
			//
			// pnlEmail
			//
			this.pnlEmail.Controls.Add(this.btnEmailMove);
			this.pnlEmail.Controls.Add(this.btnEmailReply);
			this.pnlEmail.Controls.Add(this.btnEmailEdit);
			this.pnlEmail.Controls.Add(this.btnEmailDelete);
			this.pnlEmail.Controls.Add(this.fgEmail);
			this.pnlEmail.Location = new System.Drawing.Point(2, 20);
			this.pnlEmail.Name = "pnlEmail";
			this.pnlEmail.Size = new System.Drawing.Size(569, 314);
			this.pnlEmail.TabIndex = 4;
			this.pnlEmail.Text = "Email";
			this.pnlEmail.ThemeAware = true;
			//
			// btnEmailMove
			//
			this.btnEmailMove.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnEmailMove.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnEmailMove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEmailMove.Location = new System.Drawing.Point(3, 278);
			this.btnEmailMove.Name = "btnEmailMove";
			this.btnEmailMove.Size = new System.Drawing.Size(36, 36);
			this.btnEmailMove.TabIndex = 224;
			this.btnEmailMove.Tag = "MoveCopy32";
			this.balloonTooltip.SetToolTipText(this.btnEmailMove, "Allows you to move an email to another contact, email folder or project.");
			this.balloonTooltip.SetToolTipTitle(this.btnEmailMove, "Move Emails");
			this.btnEmailMove.Click += new System.EventHandler(this.btnEmailMove_Click);
			//
			// pnlDocuments
			//
			this.pnlDocuments.Controls.Add(this.Documents);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(569, 314);
			this.pnlDocuments.TabIndex = 5;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			//
			// Documents
			//
			this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.Documents.Location = new System.Drawing.Point(0, 0);
			this.Documents.Name = "Documents";
			this.Documents.Size = new System.Drawing.Size(569, 314);
			this.Documents.TabIndex = 0;
			//
			// pnlNotes
			//
			this.pnlNotes.Controls.Add(this.txtNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(569, 314);
			this.pnlNotes.TabIndex = 6;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			//
			// mnuAddItems
			//
			this.mnuAddItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuNewTask,
																						this.mnuChildTask,
																						this.mnuNewAppointment,
																						this.mnuChildAppointment,
																						this.mnuNewExists,
																						this.mnuChildExists});
			//
			// mnuNewTask
			//
			this.mnuNewTask.Index = 0;
			this.mnuNewTask.Text = "New Task";
			this.mnuNewTask.Visible = false;
			this.mnuNewTask.Click += new System.EventHandler(this.mnuNewTask_Click);
			//
			// mnuChildTask
			//
			this.mnuChildTask.Index = 1;
			this.mnuChildTask.Text = "New Child Task";
			this.mnuChildTask.Visible = false;
			this.mnuChildTask.Click += new System.EventHandler(this.mnuChildTask_Click);
			//
			// mnuNewAppointment
			//
			this.mnuNewAppointment.Index = 2;
			this.mnuNewAppointment.Text = "New Appointment";
			this.mnuNewAppointment.Visible = false;
			this.mnuNewAppointment.Click += new System.EventHandler(this.mnuNewAppointment_Click);
			//
			// mnuChildAppointment
			//
			this.mnuChildAppointment.Index = 3;
			this.mnuChildAppointment.Text = "New Child Appointment";
			this.mnuChildAppointment.Visible = false;
			this.mnuChildAppointment.Click += new System.EventHandler(this.mnuChildAppointment_Click);
			//
			// mnuNewExists
			//
			this.mnuNewExists.Index = 4;
			this.mnuNewExists.Text = "Add Existing Item";
			this.mnuNewExists.Visible = false;
			this.mnuNewExists.Click += new System.EventHandler(this.mnuNewExists_Click);
			//
			// mnuChildExists
			//
			this.mnuChildExists.Index = 5;
			this.mnuChildExists.Text = "Add Existing Item as Child";
			this.mnuChildExists.Visible = false;
			this.mnuChildExists.Click += new System.EventHandler(this.mnuChildExists_Click);
			//
			// daProjectResults
			//
			this.daProjectResults.SelectCommand = this.sqlSelectCommand9;
			this.daProjectResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "Projects", new System.Data.Common.DataColumnMapping[] {
																																																   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																   new System.Data.Common.DataColumnMapping("Name", "Name")})});
			//
			// sqlSelectCommand9
			//
			this.sqlSelectCommand9.CommandText = @"SELECT DISTINCT Projects.ID, Projects.Name FROM Projects INNER JOIN ProjectUsers ON Projects.ID = ProjectUsers.ProjectID WHERE (Projects.ID <> '{00000000-0000-0000-0000-000000000000}') ORDER BY Projects.Name";
			this.sqlSelectCommand9.Connection = con;
			//
			// txtFind
			//
			this.txtFind.AutoSize = false;
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(3, 5);
			this.txtFind.MaxLength = 200;
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(185, 23);
			this.txtFind.TabIndex = 365;
			this.txtFind.Text = "";
			this.txtFind.WordWrap = false;
			this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
			//
			// txtName
			//
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtName.AutoSize = false;
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtName.Location = new System.Drawing.Point(288, 5);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(499, 23);
			this.txtName.TabIndex = 366;
			this.txtName.Text = "";
			this.txtName.WordWrap = false;
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			//
			// cboCategory
			//
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboCategory.Location = new System.Drawing.Point(288, 29);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(212, 24);
			this.cboCategory.TabIndex = 367;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// cboStatus
			//
			this.cboStatus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
																	 ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																	 ((Caltanex.ComboItem)(resources.GetObject("resource4")))});
			this.cboStatus.Location = new System.Drawing.Point(671, 29);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = resources.GetObject("cboStatus.NullValue");
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(116, 24);
			this.cboStatus.TabIndex = 368;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int;
			this.cboStatus.Validated += new System.EventHandler(this.cboStatus_Validated);
			this.cboStatus.CloseUp += new System.EventHandler(base.ChangeEvent);
			//
			// pnlBudget
			//
			this.pnlBudget.Controls.Add(this.txtBudgetTotal);
			this.pnlBudget.Controls.Add(this.btnBudgetEdit);
			this.pnlBudget.Controls.Add(this.btnBudgetNew);
			this.pnlBudget.Controls.Add(this.btnBudgetDelete);
			this.pnlBudget.Controls.Add(this.fgBudget);
			this.pnlBudget.Location = new System.Drawing.Point(2, 20);
			this.pnlBudget.Name = "pnlBudget";
			this.pnlBudget.Size = new System.Drawing.Size(569, 314);
			this.pnlBudget.TabIndex = 7;
			this.pnlBudget.Text = "Budget";
			this.pnlBudget.ThemeAware = true;
			//
			// txtBudgetTotal
			//
			this.txtBudgetTotal.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtBudgetTotal.BackColor = System.Drawing.Color.Gray;
			this.txtBudgetTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBudgetTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBudgetTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBudgetTotal.ForeColor = System.Drawing.Color.White;
			this.txtBudgetTotal.FormatString = "c";
			this.txtBudgetTotal.Location = new System.Drawing.Point(206, 287);
			this.txtBudgetTotal.Maximum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   0});
			this.txtBudgetTotal.Minimum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   -2147483648});
			this.txtBudgetTotal.Name = "txtBudgetTotal";
			this.txtBudgetTotal.ReadOnly = true;
			this.txtBudgetTotal.ShowButton = false;
			this.txtBudgetTotal.Size = new System.Drawing.Size(110, 24);
			this.txtBudgetTotal.TabIndex = 227;
			//
			// btnBudgetEdit
			//
			this.btnBudgetEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnBudgetEdit.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnBudgetEdit.Enabled = false;
			this.btnBudgetEdit.ImageIndex = 2;
			this.btnBudgetEdit.Location = new System.Drawing.Point(493, 279);
			this.btnBudgetEdit.Name = "btnBudgetEdit";
			this.btnBudgetEdit.Size = new System.Drawing.Size(36, 36);
			this.btnBudgetEdit.TabIndex = 226;
			this.btnBudgetEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnBudgetEdit, "Edits the currently selected budget item");
			this.balloonTooltip.SetToolTipTitle(this.btnBudgetEdit, "Edit Budget Item");
			this.btnBudgetEdit.Click += new System.EventHandler(this.btnBudgetEdit_Click);
			//
			// btnBudgetNew
			//
			this.btnBudgetNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnBudgetNew.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnBudgetNew.ImageIndex = 0;
			this.btnBudgetNew.Location = new System.Drawing.Point(453, 279);
			this.btnBudgetNew.Name = "btnBudgetNew";
			this.btnBudgetNew.Size = new System.Drawing.Size(36, 36);
			this.btnBudgetNew.TabIndex = 224;
			this.btnBudgetNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnBudgetNew, "Creates a new budget item linked to the root project.");
			this.balloonTooltip.SetToolTipTitle(this.btnBudgetNew, "New Budget Item");
			this.btnBudgetNew.Click += new System.EventHandler(this.btnBudgetNew_Click);
			//
			// btnBudgetDelete
			//
			this.btnBudgetDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnBudgetDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnBudgetDelete.Enabled = false;
			this.btnBudgetDelete.ImageIndex = 1;
			this.btnBudgetDelete.Location = new System.Drawing.Point(532, 279);
			this.btnBudgetDelete.Name = "btnBudgetDelete";
			this.btnBudgetDelete.Size = new System.Drawing.Size(36, 36);
			this.btnBudgetDelete.TabIndex = 225;
			this.btnBudgetDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnBudgetDelete, "Deletes the currently selected budget item");
			this.balloonTooltip.SetToolTipTitle(this.btnBudgetDelete, "Delete Budget Item");
			this.btnBudgetDelete.Click += new System.EventHandler(this.btnBudgetDelete_Click);
			//
			// fgBudget
			//
			this.fgBudget.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgBudget.AllowEditing = false;
			this.fgBudget.AllowMerging = ((C1.Win.C1FlexGrid.AllowMergingEnum)((C1.Win.C1FlexGrid.AllowMergingEnum.Fixed | C1.Win.C1FlexGrid.AllowMergingEnum.Spill)));
			this.fgBudget.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgBudget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgBudget.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgBudget.ColumnInfo = "6,0,0,0,0,90,Columns:0{Width:84;Caption:\"Entered By\";DataType:System.String;TextAlign" +
				":LeftCenter;}\t1{Width:66;Caption:\"Entered On\";DataType:System.DateTime;Format:\"MM" +
				"M/d/yy\";TextAlign:LeftCenter;}\t2{Caption:\"Priority\";DataType:System.String;TextA" +
				"lign:LeftCenter;}\t3{Width:71;Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";T" +
				"extAlign:RightCenter;TextAlignFixed:RightCenter;}\t4{Width:63;Caption:\"Authorized" +
				"\";DataType:System.Boolean;TextAlign:LeftCenter;ImageAlign:CenterCenter;}\t5{Captio" +
				"n:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgBudget.ExtendLastCol = true;
			this.fgBudget.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgBudget.Location = new System.Drawing.Point(0, 0);
			this.fgBudget.Name = "fgBudget";
			this.fgBudget.Rows.Count = 2;
			this.fgBudget.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgBudget.Size = new System.Drawing.Size(569, 275);
			this.fgBudget.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:C" +
				"ontrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Format:\"M" +
				"MM/d/yy\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight" +
				";ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorksp" +
				"ace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whi" +
				"te;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:C" +
				"ontrolDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:Wh" +
				"ite;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:C" +
				"ontrolDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:Wh" +
				"ite;}\t");
			this.fgBudget.TabIndex = 0;
			this.fgBudget.Tree.Column = 0;
			this.fgBudget.Tree.Indent = 11;
			this.fgBudget.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgBudget.DoubleClick += new System.EventHandler(this.fgBudget_DoubleClick);
			this.fgBudget.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgBudget_AfterSelChange);
			//
			// pnlExpenses
			//
			this.pnlExpenses.Controls.Add(this.txtExpensesTotal);
			this.pnlExpenses.Controls.Add(this.btnExpensesEdit);
			this.pnlExpenses.Controls.Add(this.btnExpensesNew);
			this.pnlExpenses.Controls.Add(this.btnExpensesDelete);
			this.pnlExpenses.Controls.Add(this.fgExpenses);
			this.pnlExpenses.Location = new System.Drawing.Point(2, 20);
			this.pnlExpenses.Name = "pnlExpenses";
			this.pnlExpenses.Size = new System.Drawing.Size(569, 314);
			this.pnlExpenses.TabIndex = 8;
			this.pnlExpenses.Text = "Expenses";
			this.pnlExpenses.ThemeAware = true;
			//
			// txtExpensesTotal
			//
			this.txtExpensesTotal.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtExpensesTotal.BackColor = System.Drawing.Color.Gray;
			this.txtExpensesTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtExpensesTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtExpensesTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtExpensesTotal.ForeColor = System.Drawing.Color.White;
			this.txtExpensesTotal.FormatString = "c";
			this.txtExpensesTotal.Location = new System.Drawing.Point(206, 287);
			this.txtExpensesTotal.Maximum = new System.Decimal(new int[] {
																			 -1,
																			 -1,
																			 -1,
																			 0});
			this.txtExpensesTotal.Minimum = new System.Decimal(new int[] {
																			 -1,
																			 -1,
																			 -1,
																			 -2147483648});
			this.txtExpensesTotal.Name = "txtExpensesTotal";
			this.txtExpensesTotal.ReadOnly = true;
			this.txtExpensesTotal.ShowButton = false;
			this.txtExpensesTotal.Size = new System.Drawing.Size(110, 24);
			this.txtExpensesTotal.TabIndex = 232;
			//
			// btnExpensesEdit
			//
			this.btnExpensesEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnExpensesEdit.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnExpensesEdit.Enabled = false;
			this.btnExpensesEdit.ImageIndex = 2;
			this.btnExpensesEdit.Location = new System.Drawing.Point(493, 279);
			this.btnExpensesEdit.Name = "btnExpensesEdit";
			this.btnExpensesEdit.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesEdit.TabIndex = 231;
			this.btnExpensesEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnExpensesEdit, "Edits the currently selected Expense");
			this.balloonTooltip.SetToolTipTitle(this.btnExpensesEdit, "Edit Expense");
			this.btnExpensesEdit.Click += new System.EventHandler(this.btnExpensesEdit_Click);
			//
			// btnExpensesNew
			//
			this.btnExpensesNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnExpensesNew.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnExpensesNew.ImageIndex = 0;
			this.btnExpensesNew.Location = new System.Drawing.Point(453, 279);
			this.btnExpensesNew.Name = "btnExpensesNew";
			this.btnExpensesNew.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesNew.TabIndex = 229;
			this.btnExpensesNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnExpensesNew, "Creates a new Expense");
			this.balloonTooltip.SetToolTipTitle(this.btnExpensesNew, "New Expense");
			this.btnExpensesNew.Click += new System.EventHandler(this.btnExpensesNew_Click);
			//
			// btnExpensesDelete
			//
			this.btnExpensesDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnExpensesDelete.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnExpensesDelete.Enabled = false;
			this.btnExpensesDelete.ImageIndex = 1;
			this.btnExpensesDelete.Location = new System.Drawing.Point(532, 279);
			this.btnExpensesDelete.Name = "btnExpensesDelete";
			this.btnExpensesDelete.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesDelete.TabIndex = 230;
			this.btnExpensesDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnExpensesDelete, "Deletes the currently selected expense");
			this.balloonTooltip.SetToolTipTitle(this.btnExpensesDelete, "Delete Expense");
			this.btnExpensesDelete.Click += new System.EventHandler(this.btnExpensesDelete_Click);
			//
			// fgExpenses
			//
			this.fgExpenses.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgExpenses.AllowEditing = false;
			this.fgExpenses.AllowMerging = ((C1.Win.C1FlexGrid.AllowMergingEnum)((C1.Win.C1FlexGrid.AllowMergingEnum.Fixed | C1.Win.C1FlexGrid.AllowMergingEnum.Spill)));
			this.fgExpenses.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgExpenses.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgExpenses.ColumnInfo = "6,0,0,0,0,90,Columns:0{Width:84;Caption:\"Entered By\";DataType:System.String;TextAlign" +
				":LeftCenter;}\t1{Width:66;Caption:\"Entered On\";DataType:System.DateTime;Format:\"MM" +
				"M/d/yy\";TextAlign:LeftCenter;}\t2{Caption:\"Personnally Paid\";DataType:System.Boolea" +
				"n;TextAlign:LeftCenter;ImageAlign:CenterCenter;}\t3{Width:71;Caption:\"Cost\";DataTyp" +
				"e:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t4{W" +
				"idth:63;Caption:\"Authorized\";DataType:System.Boolean;TextAlign:LeftCenter;ImageAl" +
				"ign:CenterCenter;}\t5{Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgExpenses.ExtendLastCol = true;
			this.fgExpenses.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgExpenses.Location = new System.Drawing.Point(0, 0);
			this.fgExpenses.Name = "fgExpenses";
			this.fgExpenses.Rows.Count = 2;
			this.fgExpenses.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgExpenses.Size = new System.Drawing.Size(567, 275);
			this.fgExpenses.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:C" +
				"ontrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Format:\"M" +
				"MM/d/yy\";BackColor:Highlight;ForeColor:HighlightText;TextAlign:LeftCenter;}\tSearc" +
				"h{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
				"a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor" +
				":Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDar" +
				"kDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkD" +
				"ark;ForeColor:White;}\t");
			this.fgExpenses.TabIndex = 228;
			this.fgExpenses.Tree.Column = 0;
			this.fgExpenses.Tree.Indent = 11;
			this.fgExpenses.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgExpenses.DoubleClick += new System.EventHandler(this.fgExpenses_DoubleClick);
			this.fgExpenses.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgExpenses_AfterSelChange);
			//
			// frmProjects
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(790, 445);
			this.Controls.Add(this.cboStatus);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.dtEstCompletionDate);
			this.Controls.Add(this.dtCompletedOn);
			this.Controls.Add(this.dtDueDate);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnCategoryNew);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbldtStart);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.btnSearch);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProjects";
			this.Text = "Projects";
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.lbldtStart, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label21, 0);
			this.Controls.SetChildIndex(this.btnCategoryNew, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.dtStart, 0);
			this.Controls.SetChildIndex(this.dtDueDate, 0);
			this.Controls.SetChildIndex(this.dtCompletedOn, 0);
			this.Controls.SetChildIndex(this.dtEstCompletionDate, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.txtFind, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.cboCategory, 0);
			this.Controls.SetChildIndex(this.cboStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsProjects)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upLikelihood)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).EndInit();
			this.pnlGeneral.ResumeLayout(false);
			this.pnlTasks.ResumeLayout(false);
			this.pnlCommunication.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgCommunications)).EndInit();
			this.pnlProjectTeam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgMemberPerson)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgUsers)).EndInit();
			this.pnlEmail.ResumeLayout(false);
			this.pnlDocuments.ResumeLayout(false);
			this.pnlNotes.ResumeLayout(false);
			this.pnlBudget.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgBudget)).EndInit();
			this.pnlExpenses.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
