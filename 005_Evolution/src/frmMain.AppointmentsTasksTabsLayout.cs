using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Xml.XPath;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;

namespace Evolution
{
	public partial class frmMain : System.Windows.Forms.Form
	{

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart4()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.btnWebAccessTypesSelectAll.BackColor = System.Drawing.SystemColors.Control;
			this.btnWebAccessTypesSelectAll.Location = new System.Drawing.Point(157, 373);
			this.btnWebAccessTypesSelectAll.Name = "btnWebAccessTypesSelectAll";
			this.btnWebAccessTypesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnWebAccessTypesSelectAll.TabIndex = 62;
			this.btnWebAccessTypesSelectAll.Text = "Select All";
			this.btnWebAccessTypesSelectAll.Click += new System.EventHandler(this.btnWebAccessTypesSelectAll_Click);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.BackColor = System.Drawing.Color.Transparent;
			this.label43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label43.Location = new System.Drawing.Point(2, 293);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(104, 16);
			this.label43.TabIndex = 607;
			this.label43.Text = "Web Access Types";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkHasWebLogin
			// 
			this.chkHasWebLogin.BackColor = System.Drawing.Color.Transparent;
			this.chkHasWebLogin.Checked = true;
			this.chkHasWebLogin.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkHasWebLogin.Location = new System.Drawing.Point(60, 274);
			this.chkHasWebLogin.Name = "chkHasWebLogin";
			this.chkHasWebLogin.Size = new System.Drawing.Size(115, 15);
			this.chkHasWebLogin.TabIndex = 59;
			this.chkHasWebLogin.Text = "Has Website Login";
			this.chkHasWebLogin.ThreeState = true;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(1, 3);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(87, 16);
			this.label22.TabIndex = 257;
			this.label22.Text = "Search Method";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkPrimaryContact
			// 
			this.chkPrimaryContact.BackColor = System.Drawing.Color.Transparent;
			this.chkPrimaryContact.Checked = true;
			this.chkPrimaryContact.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkPrimaryContact.Location = new System.Drawing.Point(60, 258);
			this.chkPrimaryContact.Name = "chkPrimaryContact";
			this.chkPrimaryContact.Size = new System.Drawing.Size(102, 15);
			this.chkPrimaryContact.TabIndex = 57;
			this.chkPrimaryContact.Text = "PrimaryContact";
			this.chkPrimaryContact.ThreeState = true;
			// 
			// optPersonnelOnly
			// 
			this.optPersonnelOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.optPersonnelOnly.BackColor = System.Drawing.Color.Transparent;
			this.optPersonnelOnly.Location = new System.Drawing.Point(10, 41);
			this.optPersonnelOnly.Name = "optPersonnelOnly";
			this.optPersonnelOnly.Size = new System.Drawing.Size(228, 22);
			this.optPersonnelOnly.TabIndex = 608;
			this.optPersonnelOnly.Text = "Find Personnel matching criteria";
			// 
			// chkKeyPersonnel
			// 
			this.chkKeyPersonnel.BackColor = System.Drawing.Color.Transparent;
			this.chkKeyPersonnel.Checked = true;
			this.chkKeyPersonnel.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkKeyPersonnel.Location = new System.Drawing.Point(60, 242);
			this.chkKeyPersonnel.Name = "chkKeyPersonnel";
			this.chkKeyPersonnel.Size = new System.Drawing.Size(100, 15);
			this.chkKeyPersonnel.TabIndex = 56;
			this.chkKeyPersonnel.Text = "Key Personnel";
			this.chkKeyPersonnel.ThreeState = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(2, 641);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(101, 16);
			this.label15.TabIndex = 613;
			this.label15.Text = "Products On Loan";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlAttributes
			// 
			this.pnlAttributes.AutoScroll = true;
			this.pnlAttributes.BackColor = System.Drawing.SystemColors.Control;
			this.pnlAttributes.Controls.Add(this.pbAttributes);
			this.pnlAttributes.Location = new System.Drawing.Point(2, 20);
			this.pnlAttributes.Name = "pnlAttributes";
			this.pnlAttributes.Size = new System.Drawing.Size(243, 878);
			this.pnlAttributes.TabIndex = 7;
			this.pnlAttributes.Text = "Attributes";
			this.pnlAttributes.ThemeAware = true;
			// 
			// pbAttributes
			// 
			this.pbAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbAttributes.Location = new System.Drawing.Point(0, 0);
			this.pbAttributes.Name = "pbAttributes";
			this.pbAttributes.PropertyCategoryNameField = "CategoryName";
			this.pbAttributes.PropertyDataTypeField = "DataType";
			this.pbAttributes.PropertyDescriptionField = "Description";
			this.pbAttributes.PropertyDisplayField = "Name";
			this.pbAttributes.PropertyEnumDisplayField = "Value";
			this.pbAttributes.PropertyEnumLinkField = "CustomDataID";
			this.pbAttributes.PropertyEnumsTable = this.dsAdvancedSearch.CustomDataValues;
			this.pbAttributes.PropertyIDField = "ID";
			this.pbAttributes.PropertyListTable = this.dsAdvancedSearch.Attributes;
			this.pbAttributes.Size = new System.Drawing.Size(243, 878);
			this.pbAttributes.TabIndex = 46;
			this.pbAttributes.ValueField = "Value";
			this.pbAttributes.ValueIDField = "ID";
			this.pbAttributes.ValueReferenceField = "CustomDataID";
			this.pbAttributes.ValuesTable = this.AttributeSearch;
			// 
			// AttributeSearch
			// 
			this.AttributeSearch.Columns.AddRange(new System.Data.DataColumn[] {
																				   this.dataColumn4,
																				   this.dataColumn5,
																				   this.dataColumn6});
			this.AttributeSearch.Constraints.AddRange(new System.Data.Constraint[] {
																					   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																						"ID"}, true)});
			this.AttributeSearch.PrimaryKey = new System.Data.DataColumn[] {
																			   this.dataColumn6};
			this.AttributeSearch.TableName = "AttributeSearch";
			// 
			// dataColumn4
			// 
			this.dataColumn4.AllowDBNull = false;
			this.dataColumn4.ColumnName = "CustomDataID";
			this.dataColumn4.DataType = typeof(System.Guid);
			// 
			// dataColumn5
			// 
			this.dataColumn5.AllowDBNull = false;
			this.dataColumn5.ColumnName = "Value";
			// 
			// dataColumn6
			// 
			this.dataColumn6.AllowDBNull = false;
			this.dataColumn6.AutoIncrement = true;
			this.dataColumn6.ColumnName = "ID";
			this.dataColumn6.DataType = typeof(int);
			// 
			// pnlContactAppointments
			// 
			this.pnlContactAppointments.AutoScroll = true;
			this.pnlContactAppointments.Controls.Add(this.optCompanyAppointments);
			this.pnlContactAppointments.Controls.Add(this.optAppointmentsOnly);
			this.pnlContactAppointments.Controls.Add(this.txtAppointmentKeyword);
			this.pnlContactAppointments.Controls.Add(this.dtAppointmentDate);
			this.pnlContactAppointments.Controls.Add(this.chkPlannedAppointments);
			this.pnlContactAppointments.Controls.Add(this.label27);
			this.pnlContactAppointments.Controls.Add(this.label31);
			this.pnlContactAppointments.Controls.Add(this.chkAppointmentConfirmed);
			this.pnlContactAppointments.Controls.Add(this.btnAppointmentCategoriesClearAll);
			this.pnlContactAppointments.Controls.Add(this.clbAppointmentCategories);
			this.pnlContactAppointments.Controls.Add(this.btnAppointmentCategoriesSelectAll);
			this.pnlContactAppointments.Location = new System.Drawing.Point(2, 20);
			this.pnlContactAppointments.Name = "pnlContactAppointments";
			this.pnlContactAppointments.Size = new System.Drawing.Size(243, 878);
			this.pnlContactAppointments.TabIndex = 6;
			this.pnlContactAppointments.Text = "Appointments";
			this.pnlContactAppointments.ThemeAware = true;
			// 
			// optCompanyAppointments
			// 
			this.optCompanyAppointments.BackColor = System.Drawing.Color.Transparent;
			this.optCompanyAppointments.Checked = true;
			this.optCompanyAppointments.Location = new System.Drawing.Point(5, 16);
			this.optCompanyAppointments.Name = "optCompanyAppointments";
			this.optCompanyAppointments.Size = new System.Drawing.Size(207, 22);
			this.optCompanyAppointments.TabIndex = 63;
			this.optCompanyAppointments.TabStop = true;
			this.optCompanyAppointments.Text = "Include in Company Search Criteria";
			// 
			// optAppointmentsOnly
			// 
			this.optAppointmentsOnly.BackColor = System.Drawing.Color.Transparent;
			this.optAppointmentsOnly.Location = new System.Drawing.Point(5, 33);
			this.optAppointmentsOnly.Name = "optAppointmentsOnly";
			this.optAppointmentsOnly.Size = new System.Drawing.Size(207, 22);
			this.optAppointmentsOnly.TabIndex = 64;
			this.optAppointmentsOnly.Text = "Search for Appointments Only";
			// 
			// txtAppointmentKeyword
			// 
			this.txtAppointmentKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAppointmentKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAppointmentKeyword.Caption = "Keyword";
			this.txtAppointmentKeyword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtAppointmentKeyword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAppointmentKeyword.Location = new System.Drawing.Point(50, 66);
			this.txtAppointmentKeyword.MaxLength = 80;
			this.txtAppointmentKeyword.Name = "txtAppointmentKeyword";
			this.txtAppointmentKeyword.Size = new System.Drawing.Size(190, 24);
			this.txtAppointmentKeyword.TabIndex = 65;
			this.txtAppointmentKeyword.Text = "";
			// 
			// dtAppointmentDate
			// 
			this.dtAppointmentDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAppointmentDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAppointmentDate.Caption = "Date";
			this.dtAppointmentDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dtAppointmentDate.Date = new System.DateTime(((long)(0)));
			this.dtAppointmentDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAppointmentDate.FormatString = "MMM/d/yy";
			this.dtAppointmentDate.Location = new System.Drawing.Point(50, 92);
			this.dtAppointmentDate.Name = "dtAppointmentDate";
			this.dtAppointmentDate.Size = new System.Drawing.Size(91, 24);
			this.dtAppointmentDate.TabIndex = 66;
			// 
			// chkPlannedAppointments
			// 
			this.chkPlannedAppointments.BackColor = System.Drawing.Color.Transparent;
			this.chkPlannedAppointments.Checked = true;
			this.chkPlannedAppointments.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkPlannedAppointments.Location = new System.Drawing.Point(52, 139);
			this.chkPlannedAppointments.Name = "chkPlannedAppointments";
			this.chkPlannedAppointments.Size = new System.Drawing.Size(177, 19);
			this.chkPlannedAppointments.TabIndex = 68;
			this.chkPlannedAppointments.Text = "Include Planned Appointments";
			this.chkPlannedAppointments.ThreeState = true;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(3, 171);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(63, 16);
			this.label27.TabIndex = 318;
			this.label27.Text = "Categories";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label31.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Location = new System.Drawing.Point(2, 1);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(87, 16);
			this.label31.TabIndex = 307;
			this.label31.Text = "Search Method";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkAppointmentConfirmed
			// 
			this.chkAppointmentConfirmed.BackColor = System.Drawing.Color.Transparent;
			this.chkAppointmentConfirmed.Checked = true;
			this.chkAppointmentConfirmed.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkAppointmentConfirmed.Location = new System.Drawing.Point(52, 120);
			this.chkAppointmentConfirmed.Name = "chkAppointmentConfirmed";
			this.chkAppointmentConfirmed.Size = new System.Drawing.Size(159, 19);
			this.chkAppointmentConfirmed.TabIndex = 67;
			this.chkAppointmentConfirmed.Text = "Confirmed";
			this.chkAppointmentConfirmed.ThreeState = true;
			// 
			// btnAppointmentCategoriesClearAll
			// 
			this.btnAppointmentCategoriesClearAll.Location = new System.Drawing.Point(3, 300);
			this.btnAppointmentCategoriesClearAll.Name = "btnAppointmentCategoriesClearAll";
			this.btnAppointmentCategoriesClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnAppointmentCategoriesClearAll.TabIndex = 70;
			this.btnAppointmentCategoriesClearAll.Text = "Clear All";
			this.btnAppointmentCategoriesClearAll.Click += new System.EventHandler(this.btnAppointmentCategoriesClearAll_Click);
			// 
			// clbAppointmentCategories
			// 
			this.clbAppointmentCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbAppointmentCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbAppointmentCategories.CheckOnClick = true;
			this.clbAppointmentCategories.IntegralHeight = false;
			this.clbAppointmentCategories.Location = new System.Drawing.Point(3, 188);
			this.clbAppointmentCategories.Name = "clbAppointmentCategories";
			this.clbAppointmentCategories.Size = new System.Drawing.Size(236, 111);
			this.clbAppointmentCategories.TabIndex = 69;
			this.clbAppointmentCategories.Tag = "true";
			// 
			// btnAppointmentCategoriesSelectAll
			// 
			this.btnAppointmentCategoriesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentCategoriesSelectAll.Location = new System.Drawing.Point(157, 300);
			this.btnAppointmentCategoriesSelectAll.Name = "btnAppointmentCategoriesSelectAll";
			this.btnAppointmentCategoriesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnAppointmentCategoriesSelectAll.TabIndex = 71;
			this.btnAppointmentCategoriesSelectAll.Text = "Select All";
			this.btnAppointmentCategoriesSelectAll.Click += new System.EventHandler(this.btnAppointmentCategoriesSelectAll_Click);
			// 
			// pnlContactTasks
			// 
			this.pnlContactTasks.AutoScroll = true;
			this.pnlContactTasks.Controls.Add(this.cboTaskRole);
			this.pnlContactTasks.Controls.Add(this.cboTaskPriority);
			this.pnlContactTasks.Controls.Add(this.cboTaskStatus);
			this.pnlContactTasks.Controls.Add(this.optTasksCompany);
			this.pnlContactTasks.Controls.Add(this.optTasksOnly);
			this.pnlContactTasks.Controls.Add(this.txtTaskKeyword);
			this.pnlContactTasks.Controls.Add(this.dtTaskDate);
			this.pnlContactTasks.Controls.Add(this.clbTaskAssignedTo);
			this.pnlContactTasks.Controls.Add(this.label2);
			this.pnlContactTasks.Controls.Add(this.btnTaskAssignedToSelectAll);
			this.pnlContactTasks.Controls.Add(this.btnTaskCategoriesClearAll);
			this.pnlContactTasks.Controls.Add(this.clbTaskCategories);
			this.pnlContactTasks.Controls.Add(this.btnTaskCategoriesSelectAll);
			this.pnlContactTasks.Controls.Add(this.btnTaskAssignedToClearAll);
			this.pnlContactTasks.Controls.Add(this.label28);
			this.pnlContactTasks.Controls.Add(this.chkTaskComplete);
			this.pnlContactTasks.Controls.Add(this.label21);
			this.pnlContactTasks.Location = new System.Drawing.Point(2, 20);
			this.pnlContactTasks.Name = "pnlContactTasks";
			this.pnlContactTasks.Size = new System.Drawing.Size(243, 878);
			this.pnlContactTasks.TabIndex = 1;
			this.pnlContactTasks.Text = "Tasks";
			this.pnlContactTasks.ThemeAware = true;
			// 
			// cboTaskRole
			// 
			this.cboTaskRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTaskRole.Caption = "Role";
			this.cboTaskRole.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboTaskRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTaskRole.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource25"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource26"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource27")))});
			this.cboTaskRole.Location = new System.Drawing.Point(56, 168);
			this.cboTaskRole.Name = "cboTaskRole";
			this.cboTaskRole.NullValue = null;
			this.cboTaskRole.SelectedItem = null;
			this.cboTaskRole.Size = new System.Drawing.Size(116, 24);
			this.cboTaskRole.TabIndex = 78;
			// 
			// cboTaskPriority
			// 
			this.cboTaskPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTaskPriority.Caption = "Priority";
			this.cboTaskPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboTaskPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTaskPriority.Items.AddRange(new Caltanex.ComboItem[] {
																		   ((Caltanex.ComboItem)(resources.GetObject("resource28"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource29"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource30"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource31")))});
			this.cboTaskPriority.Location = new System.Drawing.Point(56, 142);
			this.cboTaskPriority.Name = "cboTaskPriority";
			this.cboTaskPriority.NullValue = null;
			this.cboTaskPriority.SelectedItem = null;
			this.cboTaskPriority.Size = new System.Drawing.Size(116, 24);
			this.cboTaskPriority.TabIndex = 77;
			// 
			// cboTaskStatus
			// 
			this.cboTaskStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTaskStatus.Caption = "Status";
			this.cboTaskStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboTaskStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTaskStatus.Items.AddRange(new Caltanex.ComboItem[] {
																		 ((Caltanex.ComboItem)(resources.GetObject("resource32"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource33"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource34"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource35"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource36")))});
			this.cboTaskStatus.Location = new System.Drawing.Point(56, 116);
			this.cboTaskStatus.Name = "cboTaskStatus";
			this.cboTaskStatus.NullValue = null;
			this.cboTaskStatus.SelectedItem = null;
			this.cboTaskStatus.Size = new System.Drawing.Size(116, 24);
			this.cboTaskStatus.TabIndex = 76;
			// 
			// optTasksCompany
			// 
			this.optTasksCompany.BackColor = System.Drawing.Color.Transparent;
			this.optTasksCompany.Checked = true;
			this.optTasksCompany.Location = new System.Drawing.Point(8, 18);
			this.optTasksCompany.Name = "optTasksCompany";
			this.optTasksCompany.Size = new System.Drawing.Size(207, 22);
			this.optTasksCompany.TabIndex = 72;
			this.optTasksCompany.TabStop = true;
			this.optTasksCompany.Text = "Include in Company Search Criteria";
			// 
			// optTasksOnly
			// 
			this.optTasksOnly.BackColor = System.Drawing.Color.Transparent;
			this.optTasksOnly.Location = new System.Drawing.Point(8, 35);
			this.optTasksOnly.Name = "optTasksOnly";
			this.optTasksOnly.Size = new System.Drawing.Size(207, 22);
			this.optTasksOnly.TabIndex = 73;
			this.optTasksOnly.Text = "Search for Tasks Only";
			// 
			// txtTaskKeyword
			// 
			this.txtTaskKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTaskKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTaskKeyword.Caption = "Keyword";
			this.txtTaskKeyword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtTaskKeyword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTaskKeyword.Location = new System.Drawing.Point(56, 63);
			this.txtTaskKeyword.MaxLength = 80;
			this.txtTaskKeyword.Name = "txtTaskKeyword";
			this.txtTaskKeyword.Size = new System.Drawing.Size(185, 24);
			this.txtTaskKeyword.TabIndex = 74;
			this.txtTaskKeyword.Text = "";
			// 
			// dtTaskDate
			// 
			this.dtTaskDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtTaskDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtTaskDate.Caption = "Due Date";
			this.dtTaskDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dtTaskDate.Date = new System.DateTime(((long)(0)));
			this.dtTaskDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtTaskDate.FormatString = "MMM/d/yy";
			this.dtTaskDate.Location = new System.Drawing.Point(56, 90);
			this.dtTaskDate.Name = "dtTaskDate";
			this.dtTaskDate.Size = new System.Drawing.Size(116, 24);
			this.dtTaskDate.TabIndex = 75;
			// 
			// clbTaskAssignedTo
			// 
			this.clbTaskAssignedTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbTaskAssignedTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbTaskAssignedTo.CheckOnClick = true;
			this.clbTaskAssignedTo.IntegralHeight = false;
			this.clbTaskAssignedTo.Location = new System.Drawing.Point(4, 350);
			this.clbTaskAssignedTo.Name = "clbTaskAssignedTo";
			this.clbTaskAssignedTo.Size = new System.Drawing.Size(236, 52);
			this.clbTaskAssignedTo.TabIndex = 709;
			this.clbTaskAssignedTo.Tag = "true";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 333);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 16);
			this.label2.TabIndex = 712;
			this.label2.Text = "Assigned To";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnTaskAssignedToSelectAll
			// 
			this.btnTaskAssignedToSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTaskAssignedToSelectAll.Location = new System.Drawing.Point(158, 403);
			this.btnTaskAssignedToSelectAll.Name = "btnTaskAssignedToSelectAll";
			this.btnTaskAssignedToSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnTaskAssignedToSelectAll.TabIndex = 711;
			this.btnTaskAssignedToSelectAll.Text = "Select All";
			this.btnTaskAssignedToSelectAll.Click += new System.EventHandler(this.btnTaskAssignedToSelectAll_Click);
			// 
			// btnTaskCategoriesClearAll
			// 
			this.btnTaskCategoriesClearAll.Location = new System.Drawing.Point(4, 301);
			this.btnTaskCategoriesClearAll.Name = "btnTaskCategoriesClearAll";
			this.btnTaskCategoriesClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnTaskCategoriesClearAll.TabIndex = 81;
			this.btnTaskCategoriesClearAll.Text = "Clear All";
			this.btnTaskCategoriesClearAll.Click += new System.EventHandler(this.btnTaskCategoriesClearAll_Click);
			// 
			// clbTaskCategories
			// 
			this.clbTaskCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbTaskCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbTaskCategories.CheckOnClick = true;
			this.clbTaskCategories.IntegralHeight = false;
			this.clbTaskCategories.Location = new System.Drawing.Point(4, 242);
			this.clbTaskCategories.Name = "clbTaskCategories";
			this.clbTaskCategories.Size = new System.Drawing.Size(236, 58);
			this.clbTaskCategories.TabIndex = 80;
			this.clbTaskCategories.Tag = "true";
			// 
			// btnTaskCategoriesSelectAll
			// 
			this.btnTaskCategoriesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnTaskCategoriesSelectAll.Location = new System.Drawing.Point(158, 301);
			this.btnTaskCategoriesSelectAll.Name = "btnTaskCategoriesSelectAll";
			this.btnTaskCategoriesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnTaskCategoriesSelectAll.TabIndex = 82;
			this.btnTaskCategoriesSelectAll.Text = "Select All";
			this.btnTaskCategoriesSelectAll.Click += new System.EventHandler(this.btnTaskCategoriesSelectAll_Click);
			// 
			// btnTaskAssignedToClearAll
			// 
			this.btnTaskAssignedToClearAll.Location = new System.Drawing.Point(4, 403);
			this.btnTaskAssignedToClearAll.Name = "btnTaskAssignedToClearAll";
			this.btnTaskAssignedToClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnTaskAssignedToClearAll.TabIndex = 710;
			this.btnTaskAssignedToClearAll.Text = "Clear All";
			this.btnTaskAssignedToClearAll.Click += new System.EventHandler(this.btnTaskAssignedToClearAll_Click);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Location = new System.Drawing.Point(2, 225);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(63, 16);
			this.label28.TabIndex = 322;
			this.label28.Text = "Categories";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkTaskComplete
			// 
			this.chkTaskComplete.BackColor = System.Drawing.Color.Transparent;
			this.chkTaskComplete.Checked = true;
			this.chkTaskComplete.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkTaskComplete.Location = new System.Drawing.Point(56, 196);
			this.chkTaskComplete.Name = "chkTaskComplete";
			this.chkTaskComplete.Size = new System.Drawing.Size(108, 19);
			this.chkTaskComplete.TabIndex = 79;
			this.chkTaskComplete.Text = "Complete";
			this.chkTaskComplete.ThreeState = true;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(1, 2);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(87, 16);
			this.label21.TabIndex = 255;
			this.label21.Text = "Search Method";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlContactCommunications
			// 
			this.pnlContactCommunications.AutoScroll = true;
			this.pnlContactCommunications.Controls.Add(this.cboIncidentType);
			this.pnlContactCommunications.Controls.Add(this.cboIncidentPriority);
			this.pnlContactCommunications.Controls.Add(this.txtIncidentKeyword);
			this.pnlContactCommunications.Controls.Add(this.dtIncidentDate);
			this.pnlContactCommunications.Controls.Add(this.btnIncidentCategoryClearAll);
			this.pnlContactCommunications.Controls.Add(this.clbIncidentCategory);
			this.pnlContactCommunications.Controls.Add(this.btnIncidentCategorySelectAll);
			this.pnlContactCommunications.Controls.Add(this.label6);
			this.pnlContactCommunications.Controls.Add(this.chkIncidentComplete);
			this.pnlContactCommunications.Controls.Add(this.optIncidentsCompany);
			this.pnlContactCommunications.Controls.Add(this.optIncidentsOnly);
			this.pnlContactCommunications.Controls.Add(this.label5);
			this.pnlContactCommunications.Location = new System.Drawing.Point(2, 20);
			this.pnlContactCommunications.Name = "pnlContactCommunications";
			this.pnlContactCommunications.Size = new System.Drawing.Size(243, 878);
			this.pnlContactCommunications.TabIndex = 8;
			this.pnlContactCommunications.Text = "Communications";
			this.pnlContactCommunications.ThemeAware = true;
			// 
			// cboIncidentType
			// 
			this.cboIncidentType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboIncidentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboIncidentType.Caption = "Contact Type";
			this.cboIncidentType.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboIncidentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboIncidentType.Items.AddRange(new Caltanex.ComboItem[] {
																		   ((Caltanex.ComboItem)(resources.GetObject("resource37"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource38"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource39"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource40"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource41"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource42")))});
			this.cboIncidentType.Location = new System.Drawing.Point(98, 123);
			this.cboIncidentType.Name = "cboIncidentType";
			this.cboIncidentType.NullValue = resources.GetObject("cboIncidentType.NullValue");
			this.cboIncidentType.SelectedItem = null;
			this.cboIncidentType.Size = new System.Drawing.Size(143, 24);
			this.cboIncidentType.TabIndex = 332;
			// 
			// cboIncidentPriority
			// 
			this.cboIncidentPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboIncidentPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboIncidentPriority.Caption = "Priority";
			this.cboIncidentPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboIncidentPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboIncidentPriority.Items.AddRange(new Caltanex.ComboItem[] {
																			   ((Caltanex.ComboItem)(resources.GetObject("resource43"))),
																			   ((Caltanex.ComboItem)(resources.GetObject("resource44"))),
																			   ((Caltanex.ComboItem)(resources.GetObject("resource45"))),
																			   ((Caltanex.ComboItem)(resources.GetObject("resource46")))});
			this.cboIncidentPriority.Location = new System.Drawing.Point(98, 149);
			this.cboIncidentPriority.Name = "cboIncidentPriority";
			this.cboIncidentPriority.NullValue = null;
			this.cboIncidentPriority.SelectedItem = null;
			this.cboIncidentPriority.Size = new System.Drawing.Size(143, 24);
			this.cboIncidentPriority.TabIndex = 326;
			// 
			// txtIncidentKeyword
			// 
			this.txtIncidentKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtIncidentKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIncidentKeyword.Caption = "Keyword";
			this.txtIncidentKeyword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtIncidentKeyword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtIncidentKeyword.Location = new System.Drawing.Point(51, 71);
			this.txtIncidentKeyword.MaxLength = 80;
			this.txtIncidentKeyword.Name = "txtIncidentKeyword";
			this.txtIncidentKeyword.Size = new System.Drawing.Size(190, 24);
			this.txtIncidentKeyword.TabIndex = 323;
			this.txtIncidentKeyword.Text = "";
			// 
			// dtIncidentDate
			// 
			this.dtIncidentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtIncidentDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtIncidentDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtIncidentDate.Caption = "Date";
			this.dtIncidentDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dtIncidentDate.Date = new System.DateTime(((long)(0)));
			this.dtIncidentDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtIncidentDate.FormatString = "MMM/d/yy";
			this.dtIncidentDate.Location = new System.Drawing.Point(125, 97);
			this.dtIncidentDate.Name = "dtIncidentDate";
			this.dtIncidentDate.Size = new System.Drawing.Size(116, 24);
			this.dtIncidentDate.TabIndex = 324;
			// 
			// btnIncidentCategoryClearAll
			// 
			this.btnIncidentCategoryClearAll.Location = new System.Drawing.Point(3, 284);
			this.btnIncidentCategoryClearAll.Name = "btnIncidentCategoryClearAll";
			this.btnIncidentCategoryClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnIncidentCategoryClearAll.TabIndex = 329;
			this.btnIncidentCategoryClearAll.Text = "Clear All";
			this.btnIncidentCategoryClearAll.Click += new System.EventHandler(this.btnIncidentCategoryClearAll_Click);
			// 
			// clbIncidentCategory
			// 
			this.clbIncidentCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbIncidentCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbIncidentCategory.CheckOnClick = true;
			this.clbIncidentCategory.IntegralHeight = false;
			this.clbIncidentCategory.Location = new System.Drawing.Point(3, 225);
			this.clbIncidentCategory.Name = "clbIncidentCategory";
			this.clbIncidentCategory.Size = new System.Drawing.Size(238, 58);
			this.clbIncidentCategory.TabIndex = 328;
			this.clbIncidentCategory.Tag = "true";
			// 
			// btnIncidentCategorySelectAll
			// 
			this.btnIncidentCategorySelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnIncidentCategorySelectAll.Location = new System.Drawing.Point(159, 284);
			this.btnIncidentCategorySelectAll.Name = "btnIncidentCategorySelectAll";
			this.btnIncidentCategorySelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnIncidentCategorySelectAll.TabIndex = 330;
			this.btnIncidentCategorySelectAll.Text = "Select All";
			this.btnIncidentCategorySelectAll.Click += new System.EventHandler(this.btnIncidentCategorySelectAll_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 208);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(63, 16);
			this.label6.TabIndex = 331;
			this.label6.Text = "Categories";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkIncidentComplete
			// 
			this.chkIncidentComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkIncidentComplete.BackColor = System.Drawing.Color.Transparent;
			this.chkIncidentComplete.Checked = true;
			this.chkIncidentComplete.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkIncidentComplete.Location = new System.Drawing.Point(98, 177);
			this.chkIncidentComplete.Name = "chkIncidentComplete";
			this.chkIncidentComplete.Size = new System.Drawing.Size(108, 19);
			this.chkIncidentComplete.TabIndex = 327;
			this.chkIncidentComplete.Text = "Complete";
			this.chkIncidentComplete.ThreeState = true;
			// 
			// optIncidentsCompany
			// 
			this.optIncidentsCompany.BackColor = System.Drawing.Color.Transparent;
			this.optIncidentsCompany.Checked = true;
			this.optIncidentsCompany.Location = new System.Drawing.Point(2, 18);
			this.optIncidentsCompany.Name = "optIncidentsCompany";
			this.optIncidentsCompany.Size = new System.Drawing.Size(207, 22);
			this.optIncidentsCompany.TabIndex = 256;
			this.optIncidentsCompany.TabStop = true;
			this.optIncidentsCompany.Text = "Include in Company Search Criteria";
			// 
			// optIncidentsOnly
			// 
			this.optIncidentsOnly.BackColor = System.Drawing.Color.Transparent;
			this.optIncidentsOnly.Location = new System.Drawing.Point(2, 35);
			this.optIncidentsOnly.Name = "optIncidentsOnly";
			this.optIncidentsOnly.Size = new System.Drawing.Size(229, 22);
			this.optIncidentsOnly.TabIndex = 257;
			this.optIncidentsOnly.Text = "Search for Communications/Incidents Only";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(1, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(87, 16);
			this.label5.TabIndex = 258;
			this.label5.Text = "Search Method";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkReuse
			// 
			this.chkReuse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkReuse.BackColor = System.Drawing.Color.Transparent;
			this.chkReuse.Location = new System.Drawing.Point(9, 964);
			this.chkReuse.Name = "chkReuse";
			this.chkReuse.Size = new System.Drawing.Size(108, 26);
			this.chkReuse.TabIndex = 217;
			this.chkReuse.Text = "Reuse Current Window";
			this.chkReuse.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(-6, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(257, 2);
			this.label1.TabIndex = 214;
			this.label1.Text = "label1";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(4, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 210;
			this.label7.Text = "Save/Load Search";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Enabled = false;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Location = new System.Drawing.Point(197, 18);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(23, 23);
			this.btnSave.TabIndex = 213;
			this.tooltip.SetToolTipText(this.btnSave, "Saves the search parameters that you currently have selected with the name that y" +
				"ou have typed in the box to the left.");
			this.tooltip.SetToolTipTitle(this.btnSave, "Save Search");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.Enabled = false;
			this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
			this.btnOpen.Location = new System.Drawing.Point(173, 18);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(23, 23);
			this.btnOpen.TabIndex = 212;
			this.tooltip.SetToolTipText(this.btnOpen, "Opens the search that you have selected from the list.");
			this.tooltip.SetToolTipTitle(this.btnOpen, "Open Search");
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Location = new System.Drawing.Point(168, 960);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(79, 36);
			this.btnSearch.TabIndex = 29;
			this.btnSearch.Tag = "Search32";
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnSearchDelete
			// 
			this.btnSearchDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearchDelete.Enabled = false;
			this.btnSearchDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDelete.Image")));
			this.btnSearchDelete.Location = new System.Drawing.Point(223, 18);
			this.btnSearchDelete.Name = "btnSearchDelete";
			this.btnSearchDelete.Size = new System.Drawing.Size(23, 23);
			this.btnSearchDelete.TabIndex = 213;
			this.tooltip.SetToolTipText(this.btnSearchDelete, "Deletes the currently selected search from the list to the left.");
			this.tooltip.SetToolTipTitle(this.btnSearchDelete, "Delete Search");
			this.btnSearchDelete.Click += new System.EventHandler(this.btnSearchDelete_Click);
			// 
			// dsDataSearch
			// 
			this.dsDataSearch.DataSetName = "dsDataSearch";
			this.dsDataSearch.EnforceConstraints = false;
			this.dsDataSearch.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsDataSearch.Tables.AddRange(new System.Data.DataTable[] {
																			  this.CustomDataSearch});
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=CaltanexEvolution";
			this.tSyncronize.Interval = 600000;
			this.tSyncronize.Tick += new System.EventHandler(this.tSyncronize_Tick);
        }
		#endregion
    }
}
