/*
 * Configures the notes, attributes, expense, task and document tab panels with their grids,
 * buttons and SQL data adapters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		#region Component Designer generated code
		/// <summary>
		/// Ends with EndInit and ResumeLayout calls, so any new control settings belong above them.
		/// </summary>
		private void InitializeComponentPart5()
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Evolution.frmEmployees));
			Caltanex.ComboItem[] items;

			// 
			// fgPersonnelFile
			// 
			this.fgPersonnelFile.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPersonnelFile_AfterSelChange);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.txtNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 34);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(612, 284);
			this.pnlNotes.TabIndex = 11;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "FullName");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtName.Location = new System.Drawing.Point(264, 5);
			this.txtName.MaxLength = 150;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(449, 24);
			this.txtName.TabIndex = 6;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// cboSex
			// 
			this.cboSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSex.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboSex, "Value");
			this.dataBinding.SetDataField(this.cboSex, "Sex");
			this.cboSex.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboSex, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			items = new Caltanex.ComboItem[] {
			(Caltanex.ComboItem)resources.GetObject("resource8"),
			(Caltanex.ComboItem)resources.GetObject("resource9"),
			(Caltanex.ComboItem)resources.GetObject("resource10")};
			this.cboSex.Items.AddRange(items);
			this.cboSex.Location = new System.Drawing.Point(528, 84);
			this.cboSex.Name = "cboSex";
			this.cboSex.NullValue = "N";
			this.cboSex.SelectedIndex = 0;
			this.cboSex.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboSex.SelectedItem")));
			this.cboSex.Size = new System.Drawing.Size(107, 24);
			this.cboSex.TabIndex = 379;
			this.cboSex.Text = "Not Specified";
			this.cboSex.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboSex.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlAttributes
			// 
			this.pnlAttributes.Controls.Add(this.pbAttributes);
			this.pnlAttributes.Location = new System.Drawing.Point(2, 34);
			this.pnlAttributes.Name = "pnlAttributes";
			this.pnlAttributes.Size = new System.Drawing.Size(612, 284);
			this.pnlAttributes.TabIndex = 12;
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
			this.pbAttributes.PropertyEnumLinkField = "AttributeID";
			this.pbAttributes.PropertyEnumsTable = this.dsUsers.AttributeValues;
			this.pbAttributes.PropertyIDField = "ID";
			this.pbAttributes.PropertyListTable = this.dsUsers.Attributes;
			this.pbAttributes.Size = new System.Drawing.Size(612, 284);
			this.pbAttributes.TabIndex = 0;
			this.pbAttributes.ValueField = "Value";
			this.pbAttributes.ValueIDField = "ID";
			this.pbAttributes.ValueReferenceField = "AttributeID";
			this.pbAttributes.ValuesTable = this.dsUsers.UserAttributes;
			this.pbAttributes.AddButtonClicked += new System.EventHandler(this.pbAttributes_AddButtonClicked);
			this.pbAttributes.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbAttributes_PropertyValueChanged);
			// 
			// daAttributeList
			// 
			this.daAttributeList.SelectCommand = this.sqlSelectCommand4;
			this.daAttributeList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "Attributes", new System.Data.Common.DataColumnMapping[] {
																																																	new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																	new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																	new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																	new System.Data.Common.DataColumnMapping("DataType", "DataType")})});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = @"SELECT Categories.Name AS CategoryName, Attributes.ID, Attributes.Name, Attributes.Description, Attributes.DataType FROM Attributes LEFT OUTER JOIN Categories ON Attributes.CategoryID = Categories.ID ORDER BY Attributes.Name";
			this.sqlSelectCommand4.Connection = this.con;
			// 
			// daAttributeListValues
			// 
			this.daAttributeListValues.SelectCommand = this.sqlSelectCommand5;
			this.daAttributeListValues.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											 new System.Data.Common.DataTableMapping("Table", "AttributeValues", new System.Data.Common.DataColumnMapping[] {
																																																				   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				   new System.Data.Common.DataColumnMapping("AttributeID", "AttributeID"),
																																																				   new System.Data.Common.DataColumnMapping("Value", "Value")})});
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = "SELECT ID, AttributeID, Value FROM AttributeValues ORDER BY Value";
			this.sqlSelectCommand5.Connection = this.con;
			// 
			// daUserAttributes
			// 
			this.daUserAttributes.DeleteCommand = this.sqlDeleteCommand7;
			this.daUserAttributes.InsertCommand = this.sqlInsertCommand7;
			this.daUserAttributes.SelectCommand = this.sqlSelectCommand6;
			this.daUserAttributes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										new System.Data.Common.DataTableMapping("Table", "UserAttributes", new System.Data.Common.DataColumnMapping[] {
																																																			   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			   new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																			   new System.Data.Common.DataColumnMapping("AttributeID", "AttributeID"),
																																																			   new System.Data.Common.DataColumnMapping("Value", "Value"),
																																																			   new System.Data.Common.DataColumnMapping("UserID", "UserID")})});
			this.daUserAttributes.UpdateCommand = this.sqlUpdateCommand7;
			// 
			// sqlDeleteCommand7
			// 
			this.sqlDeleteCommand7.CommandText = "DELETE FROM UserAttributes WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand7.Connection = this.con;
			this.sqlDeleteCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand7
			// 
			this.sqlInsertCommand7.CommandText = @"INSERT INTO UserAttributes (ID, AttributeID, Value, UserID, ModifiedByID) VALUES (@ID, @AttributeID, @Value, @UserID, @ModifiedByID); SELECT ID, Modified, AttributeID, Value, UserID, ModifiedByID FROM UserAttributes WHERE (ID = @ID)";
			this.sqlInsertCommand7.Connection = this.con;
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AttributeID", System.Data.SqlDbType.UniqueIdentifier, 16, "AttributeID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand6
			// 
			this.sqlSelectCommand6.CommandText = "SELECT ID, Modified, AttributeID, Value, UserID, ModifiedByID FROM UserAttributes" +
				" WHERE (UserID = @UserID)";
			this.sqlSelectCommand6.Connection = this.con;
			this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// sqlUpdateCommand7
			// 
			this.sqlUpdateCommand7.CommandText = @"UPDATE UserAttributes SET Modified = GETUTCDATE(), AttributeID = @AttributeID, Value = @Value, UserID = @UserID, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); SELECT ID, Modified, AttributeID, Value, UserID, ModifiedByID FROM UserAttributes WHERE (ID = @ID)";
			this.sqlUpdateCommand7.Connection = this.con;
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AttributeID", System.Data.SqlDbType.UniqueIdentifier, 16, "AttributeID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			// 
			// pnlExpenseReports
			// 
			this.pnlExpenseReports.Controls.Add(this.btnExpenseReportEdit);
			this.pnlExpenseReports.Controls.Add(this.fgExpenseReports);
			this.pnlExpenseReports.Location = new System.Drawing.Point(2, 34);
			this.pnlExpenseReports.Name = "pnlExpenseReports";
			this.pnlExpenseReports.Size = new System.Drawing.Size(612, 284);
			this.pnlExpenseReports.TabIndex = 13;
			this.pnlExpenseReports.Text = "Expense Reports";
			this.pnlExpenseReports.ThemeAware = true;
			// 
			// btnExpenseReportEdit
			// 
			this.btnExpenseReportEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExpenseReportEdit.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnExpenseReportEdit.Enabled = false;
			this.btnExpenseReportEdit.Location = new System.Drawing.Point(575, 249);
			this.btnExpenseReportEdit.Name = "btnExpenseReportEdit";
			this.btnExpenseReportEdit.Size = new System.Drawing.Size(36, 36);
			this.btnExpenseReportEdit.TabIndex = 295;
			this.btnExpenseReportEdit.Tag = "Edit32";
			this.btnExpenseReportEdit.Click += new System.EventHandler(this.btnExpenseReportEdit_Click);
			// 
			// fgExpenseReports
			// 
			this.fgExpenseReports.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgExpenseReports.AllowEditing = false;
			this.fgExpenseReports.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgExpenseReports.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgExpenseReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgExpenseReports.AutoResize = false;
			this.fgExpenseReports.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:" +
				"System.Guid;}\t2{Width:78;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format" +
				":\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:79;Name:\"ApprovedBy\";Caption:\"Approv" +
				"ed By\";DataType:System.String;TextAlign:LeftCenter;}\t4{Name:\"Status\";Caption:\"S" +
				"tatus\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t5{Name:" +
				"\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter" +
				";}\t";
			this.fgExpenseReports.DataSource = this.dsUsers.UserExpenseReports;
			this.fgExpenseReports.ExtendLastCol = true;
			this.fgExpenseReports.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgExpenseReports.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgExpenseReports.Location = new System.Drawing.Point(0, 0);
			this.fgExpenseReports.Name = "fgExpenseReports";
			this.fgExpenseReports.Rows.Count = 1;
			this.fgExpenseReports.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgExpenseReports.ScrollTips = true;
			this.fgExpenseReports.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgExpenseReports.ShowCursor = true;
			this.fgExpenseReports.ShowErrors = true;
			this.fgExpenseReports.Size = new System.Drawing.Size(611, 246);
			this.fgExpenseReports.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
				"Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor" +
				":Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tG" +
				"randTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDark" +
				"Dark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgExpenseReports.TabIndex = 293;
			this.fgExpenseReports.DoubleClick += new System.EventHandler(this.fgExpenseReports_DoubleClick);
			this.fgExpenseReports.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgExpenseReports_AfterSelChange);
			// 
			// pnlOutstandingExpenses
			// 
			this.pnlOutstandingExpenses.Controls.Add(this.fgExpenses);
			this.pnlOutstandingExpenses.Controls.Add(this.btnExpensesDelete);
			this.pnlOutstandingExpenses.Controls.Add(this.btnExpensesNew);
			this.pnlOutstandingExpenses.Controls.Add(this.btnExpensesEdit);
			this.pnlOutstandingExpenses.Location = new System.Drawing.Point(2, 34);
			this.pnlOutstandingExpenses.Name = "pnlOutstandingExpenses";
			this.pnlOutstandingExpenses.Size = new System.Drawing.Size(612, 284);
			this.pnlOutstandingExpenses.TabIndex = 14;
			this.pnlOutstandingExpenses.Text = "Outstanding Expenses";
			this.pnlOutstandingExpenses.ThemeAware = true;
			// 
			// fgExpenses
			// 
			this.fgExpenses.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgExpenses.AllowEditing = false;
			this.fgExpenses.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgExpenses.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgExpenses.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgExpenses.ColumnInfo = "7,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{" +
				"Width:15;Name:\"EnteredByID\";Visible:False;}\t2{Width:65;Name:\"EnteredOn\";Captio" +
				"n:\"Entered On\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:92;Name:\"" +
				"PaymentType\";Caption:\"Payment Type\";DataType:System.String;TextAlign:LeftCenter" +
				";}\t4{Width:74;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";}\t" +
				"5{Width:64;Name:\"Hours\";Caption:\"Hours\";DataType:System.String;TextAlign:LeftCe" +
				"nter;}\t6{Width:73;Name:\"Description\";Caption:\"Description\";DataType:System.Stri" +
				"ng;TextAlign:LeftCenter;}\t";
			this.fgExpenses.ExtendLastCol = true;
			this.fgExpenses.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgExpenses.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgExpenses.Location = new System.Drawing.Point(0, 0);
			this.fgExpenses.Name = "fgExpenses";
			this.fgExpenses.Rows.Count = 1;
			this.fgExpenses.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgExpenses.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgExpenses.ShowCursor = true;
			this.fgExpenses.ShowErrors = true;
			this.fgExpenses.Size = new System.Drawing.Size(611, 245);
			this.fgExpenses.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
				"Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor" +
				":Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tG" +
				"randTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDark" +
				"Dark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgExpenses.TabIndex = 296;
			this.fgExpenses.Tree.Column = 2;
			this.fgExpenses.DoubleClick += new System.EventHandler(this.fgExpenses_DoubleClick);
			this.fgExpenses.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgExpenses_AfterSelChange);
			// 
			// btnExpensesDelete
			// 
			this.btnExpensesDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExpensesDelete.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnExpensesDelete.Enabled = false;
			this.btnExpensesDelete.Location = new System.Drawing.Point(575, 248);
			this.btnExpensesDelete.Name = "btnExpensesDelete";
			this.btnExpensesDelete.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesDelete.TabIndex = 295;
			this.btnExpensesDelete.Tag = "Delete32";
			this.btnExpensesDelete.Click += new System.EventHandler(this.btnExpensesDelete_Click);
			// 
			// btnExpensesNew
			// 
			this.btnExpensesNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExpensesNew.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnExpensesNew.Location = new System.Drawing.Point(498, 248);
			this.btnExpensesNew.Name = "btnExpensesNew";
			this.btnExpensesNew.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesNew.TabIndex = 293;
			this.btnExpensesNew.Tag = "New32";
			this.btnExpensesNew.Click += new System.EventHandler(this.btnExpensesNew_Click);
			// 
			// btnExpensesEdit
			// 
			this.btnExpensesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExpensesEdit.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnExpensesEdit.Enabled = false;
			this.btnExpensesEdit.Location = new System.Drawing.Point(536, 248);
			this.btnExpensesEdit.Name = "btnExpensesEdit";
			this.btnExpensesEdit.Size = new System.Drawing.Size(36, 36);
			this.btnExpensesEdit.TabIndex = 294;
			this.btnExpensesEdit.Tag = "Edit32";
			this.btnExpensesEdit.Click += new System.EventHandler(this.btnExpensesEdit_Click);
			// 
			// daExpenseReports
			// 
			this.daExpenseReports.SelectCommand = this.sqlSelectCommand9;
			this.daExpenseReports.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										new System.Data.Common.DataTableMapping("Table", "UserExpenseReports", new System.Data.Common.DataColumnMapping[] {
																																																				new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																				new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																				new System.Data.Common.DataColumnMapping("Status", "Status"),
																																																				new System.Data.Common.DataColumnMapping("ApprovedBy", "ApprovedBy")})});
			// 
			// sqlSelectCommand9
			// 
			this.sqlSelectCommand9.CommandText = @"SELECT UserExpenseReports.ID, UserExpenseReports.Date, UserExpenseReports.Description, CASE Status WHEN 0 THEN 'Created' WHEN 1 THEN 'Submitted' WHEN 2 THEN 'Partially Rejected' WHEN 3 THEN 'Rejected' WHEN 4 THEN 'Accepted' END AS Status, Users.FullName AS ApprovedBy FROM UserExpenseReports LEFT OUTER JOIN Users ON UserExpenseReports.ApprovedByID = Users.ID WHERE (UserExpenseReports.UserID = @UserID) ORDER BY UserExpenseReports.Date DESC";
			this.sqlSelectCommand9.Connection = this.con;
			this.sqlSelectCommand9.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// btnAddressMapPoint
			// 
			this.btnAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.Both;
			this.btnAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnAddressMapPoint.Image")));
			this.btnAddressMapPoint.Location = new System.Drawing.Point(234, 92);
			this.btnAddressMapPoint.Name = "btnAddressMapPoint";
			this.btnAddressMapPoint.Size = new System.Drawing.Size(28, 28);
			this.btnAddressMapPoint.TabIndex = 443;
			this.btnAddressMapPoint.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this comp" +
				"uter.");
			this.balloonTooltip.SetToolTipTitle(this.btnAddressMapPoint, "Show MapPoint Map");
			this.btnAddressMapPoint.Click += new System.EventHandler(this.btnAddressMapPoint_Click);
			// 
			// pnlTasks
			// 
			this.pnlTasks.Controls.Add(this.fgTasks);
			this.pnlTasks.Controls.Add(this.btnTasksEdit);
			this.pnlTasks.Controls.Add(this.btnTasksNew);
			this.pnlTasks.Controls.Add(this.btnTasksDelete);
			this.pnlTasks.Location = new System.Drawing.Point(2, 34);
			this.pnlTasks.Name = "pnlTasks";
			this.pnlTasks.Size = new System.Drawing.Size(612, 284);
			this.pnlTasks.TabIndex = 15;
			this.pnlTasks.Text = "Tasks";
			this.pnlTasks.ThemeAware = true;
			// 
			// fgTasks
			// 
			this.fgTasks.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTasks.AllowEditing = false;
			this.fgTasks.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgTasks.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;Da" +
				"taType:System.Guid;}\t2{Width:69;Name:\"DueDate\";Caption:\"Due Date\";DataType:Syst" +
				"em.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t3{Width:91;Name:\"Status\";C" +
				"aption:\"Status\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}" +
				"\t4{Width:48;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:Le" +
				"ftCenter;}\t";
			this.fgTasks.DataSource = this.dsUsers.Tasks;
			this.fgTasks.ExtendLastCol = true;
			this.fgTasks.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTasks.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgTasks.Location = new System.Drawing.Point(0, 3);
			this.fgTasks.Name = "fgTasks";
			this.fgTasks.Rows.Count = 1;
			this.fgTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTasks.ScrollTips = true;
			this.fgTasks.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTasks.ShowCursor = true;
			this.fgTasks.ShowErrors = true;
			this.fgTasks.Size = new System.Drawing.Size(612, 245);
			this.fgTasks.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bord" +
				"er:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTe" +
				"xt;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beig" +
				"e;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandT" +
				"otal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;F" +
				"oreColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal" +
				"5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgTasks.TabIndex = 383;
			this.fgTasks.DoubleClick += new System.EventHandler(this.fgTasks_DoubleClick);
			this.fgTasks.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTasks_AfterSelChange);
			// 
			// btnTasksEdit
			// 
			this.btnTasksEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTasksEdit.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnTasksEdit.Enabled = false;
			this.btnTasksEdit.Location = new System.Drawing.Point(531, 249);
			this.btnTasksEdit.Name = "btnTasksEdit";
			this.btnTasksEdit.Size = new System.Drawing.Size(36, 36);
			this.btnTasksEdit.TabIndex = 382;
			this.btnTasksEdit.Tag = "Edit32";
			this.btnTasksEdit.Click += new System.EventHandler(this.btnTasksEdit_Click);
			// 
			// btnTasksNew
			// 
			this.btnTasksNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTasksNew.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnTasksNew.Location = new System.Drawing.Point(491, 249);
			this.btnTasksNew.Name = "btnTasksNew";
			this.btnTasksNew.Size = new System.Drawing.Size(36, 36);
			this.btnTasksNew.TabIndex = 380;
			this.btnTasksNew.Tag = "New32";
			this.btnTasksNew.Click += new System.EventHandler(this.btnTasksNew_Click);
			// 
			// btnTasksDelete
			// 
			this.btnTasksDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTasksDelete.AutoSize = Caltanex.AutoSizeTypes.Grow;
			this.btnTasksDelete.Enabled = false;
			this.btnTasksDelete.Location = new System.Drawing.Point(571, 249);
			this.btnTasksDelete.Name = "btnTasksDelete";
			this.btnTasksDelete.Size = new System.Drawing.Size(36, 36);
			this.btnTasksDelete.TabIndex = 381;
			this.btnTasksDelete.Tag = "Delete32";
			this.btnTasksDelete.Click += new System.EventHandler(this.btnTasksDelete_Click);
			// 
			// daTasks
			// 
			this.daTasks.SelectCommand = this.sqlSelectCommand12;
			this.daTasks.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							  new System.Data.Common.DataTableMapping("Table", "Tasks", new System.Data.Common.DataColumnMapping[] {
																																																	   new System.Data.Common.DataColumnMapping("Subject", "Subject"),
																																																	   new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
																																																	   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																	   new System.Data.Common.DataColumnMapping("Status", "Status")})});
			// 
			// sqlSelectCommand12
			// 
			this.sqlSelectCommand12.CommandText = "SELECT Tasks.Subject, Tasks.DueDate, Tasks.ID, CASE Status WHEN 0 THEN \'Not Started" +
				"\' WHEN 1 THEN \'In Progress\' WHEN 2 THEN \'Waiting\' WHEN 3 THEN \'Complete\' WHEN 4 TH" +
				"EN \'Deferred\' END AS Status FROM Tasks INNER JOIN TaskUsers ON Tasks.ID = TaskUse" +
				"rs.TaskID WHERE (TaskUsers.UserID = @TaskUserID) ORDER BY Tasks.Status, Tasks.Subj" +
				"ect";
			this.sqlSelectCommand12.Connection = this.con;
			this.sqlSelectCommand12.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TaskUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.Documents);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 34);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(612, 284);
			this.pnlDocuments.TabIndex = 16;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// Documents
			// 
			this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.Documents.Location = new System.Drawing.Point(0, 0);
			this.Documents.Name = "Documents";
			this.Documents.Size = new System.Drawing.Size(612, 284);
			this.Documents.TabIndex = 1;
			// 
			// frmEmployees
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(812, 445);
			this.Controls.Add(this.btnAddressMapPoint);
			this.Controls.Add(this.cboSex);
			this.Controls.Add(this.dtDeActivation);
			this.Controls.Add(this.dtActivation);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.btnOpenPhoto);
			this.Controls.Add(this.btnPhotoDelete);
			this.Controls.Add(this.btnPhotoNew);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.btnAddress);
			this.Controls.Add(this.btnName);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.label13);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmployees";
			this.Text = "Employees";
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.btnName, 0);
			this.Controls.SetChildIndex(this.btnAddress, 0);
			this.Controls.SetChildIndex(this.picPhoto, 0);
			this.Controls.SetChildIndex(this.btnPhotoNew, 0);
			this.Controls.SetChildIndex(this.btnPhotoDelete, 0);
			this.Controls.SetChildIndex(this.btnOpenPhoto, 0);
			this.Controls.SetChildIndex(this.label18, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.txtFind, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.txtAddress, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.dtActivation, 0);
			this.Controls.SetChildIndex(this.dtDeActivation, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.cboSex, 0);
			this.Controls.SetChildIndex(this.btnAddressMapPoint, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upColabrativeDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udPlanningDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).EndInit();
			this.pnlContact.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlPreferences.ResumeLayout(false);
			this.gpOutlookAppointments.ResumeLayout(false);
			this.gpOutlookTasks.ResumeLayout(false);
			this.gpOutlookContacts.ResumeLayout(false);
			this.pnlOutlookPushContacts.ResumeLayout(false);
			this.pnlSecurity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDivisions)).EndInit();
			this.pnlEmailSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).EndInit();
			this.pnlAvailabilityStreams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgStreams)).EndInit();
			this.pnlAppointmentBookLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgUserViews)).EndInit();
			this.pnlAppointments.ResumeLayout(false);
			this.pnlProductsOnLoan.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgProducts)).EndInit();
			this.pnlPersonnelFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgPersonnelFile)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.pnlAttributes.ResumeLayout(false);
			this.pnlExpenseReports.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgExpenseReports)).EndInit();
			this.pnlOutstandingExpenses.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).EndInit();
			this.pnlTasks.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgTasks)).EndInit();
			this.pnlDocuments.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
