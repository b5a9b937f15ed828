using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

namespace Evolution
{
	public partial class frmEmployees : Evolution.Windows.frmDefaultForm
	{
		private void InitializeComponentPart3()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployees));
			this.sqlDeleteCommand6.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			
			//
			// sqlInsertCommand6
			// 
			
			this.sqlInsertCommand6.CommandText = "INSERT INTO UserEmailSettings (ID, UserID, Name, isDefault, ModifiedByID) VALUES (@" +
				"ID, @UserID, @Name, @isDefault, @ModifiedByID); SELECT ID, Modified, UserID, Name" +
				", isDefault, ModifiedByID FROM UserEmailSettings WHERE (ID = @ID) ORDER BY Name " +
				"DESC";
			this.sqlInsertCommand6.Connection = this.con;
			this.sqlInsertCommand6.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand6.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand6.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 50, "Name"));
			this.sqlInsertCommand6.Parameters.Add(new SqlParameter("@isDefault", SqlDbType.Bit, 1, "isDefault"));
			this.sqlInsertCommand6.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			
			//
			// sqlSelectCommand11
			// 
			
			this.sqlSelectCommand11.CommandText = "SELECT ID, Modified, UserID, Name, isDefault, ModifiedByID FROM UserEmailSettings" +
				" WHERE (UserID = @UserID) ORDER BY Name DESC";
			this.sqlSelectCommand11.Connection = this.con;
			this.sqlSelectCommand11.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			
			//
			// sqlUpdateCommand6
			// 
			
			this.sqlUpdateCommand6.CommandText = @"UPDATE UserEmailSettings SET Modified = GETUTCDATE(), UserID = @UserID, Name = @Name, isDefault = @isDefault, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID AND Modified = @Original_Modified); SELECT ID, Modified, UserID, Name, isDefault, ModifiedByID FROM UserEmailSettings WHERE (ID = @ID) ORDER BY Name DESC";
			this.sqlUpdateCommand6.Connection = this.con;
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 50, "Name"));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@isDefault", SqlDbType.Bit, 1, "isDefault"));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@Original_Modified", SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand6.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			
			//
			// daUserStreams
			// 
			
			this.daUserStreams.DeleteCommand = this.sqlDeleteCommand1;
			this.daUserStreams.InsertCommand = this.sqlInsertCommand1;
			this.daUserStreams.SelectCommand = this.sqlSelectCommand3;
			this.daUserStreams.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "UserStreams", new System.Data.Common.DataColumnMapping[] {
																																																										 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																										 new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																										 new System.Data.Common.DataColumnMapping("UserID", "UserID"),
																																																										 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																										 new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																										 new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																										 new System.Data.Common.DataColumnMapping("DefaultStream", "DefaultStream")})});
			this.daUserStreams.UpdateCommand = this.sqlUpdateCommand1;
			
			//
			// sqlDeleteCommand1
			// 
			
			this.sqlDeleteCommand1.CommandText = "DELETE FROM UserStreams WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			
			//
			// sqlInsertCommand1
			// 
			
			this.sqlInsertCommand1.CommandText = "INSERT INTO UserStreams (ID, UserID, Name, Description, ModifiedByID, DefaultStream" +
				") VALUES (@ID, @UserID, @Name, @Description, @ModifiedByID, @DefaultStream)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 20, "Name"));
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 255, "Description"));
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@DefaultStream", SqlDbType.Bit, 1, "DefaultStream"));
			
			//
			// sqlSelectCommand3
			// 
			
			this.sqlSelectCommand3.CommandText = "SELECT ID, Modified, UserID, Name, Description, ModifiedByID, DefaultStream FROM " +
				"UserStreams WHERE (UserID = @UserID) ORDER BY Name";
			this.sqlSelectCommand3.Connection = this.con;
			this.sqlSelectCommand3.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			
			//
			// sqlUpdateCommand1
			// 
			
			this.sqlUpdateCommand1.CommandText = @"UPDATE UserStreams SET ID = @ID, Modified = GETUTCDATE(), UserID = @UserID, Name = @Name, Description = @Description, ModifiedByID = @ModifiedByID, DefaultStream = @DefaultStream WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 20, "Name"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 255, "Description"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@DefaultStream", SqlDbType.Bit, 1, "DefaultStream"));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Original_Modified", SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			
			//
			// txtFind
			// 
			this.txtFind.AutoSize = false;
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(4, 6);
			this.txtFind.MaxLength = 200;
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(163, 23);
			this.txtFind.TabIndex = 0;
			this.txtFind.Text = "";
			this.txtFind.WordWrap = false;
			this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
			//
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(484, 88);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(39, 16);
			this.label13.TabIndex = 378;
			this.label13.Text = "Gender";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btnOpenPhoto
			//
			this.btnOpenPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnOpenPhoto.Location = new System.Drawing.Point(723, 92);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.TabIndex = 12;
			this.btnOpenPhoto.Tag = "Open24";
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			//
			// daProductsOnLoan
			// 
			
			this.daProductsOnLoan.SelectCommand = this.sqlSelectCommand8;
			this.daProductsOnLoan.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										new System.Data.Common.DataTableMapping("Table", "UserProductsOnLoan", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							   new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																							   new System.Data.Common.DataColumnMapping("UserID", "UserID"),
																																																							   new System.Data.Common.DataColumnMapping("SerialNumber", "SerialNumber"),
																																																							   new System.Data.Common.DataColumnMapping("LoanedOn", "LoanedOn"),
																																																							   new System.Data.Common.DataColumnMapping("ReturnedOn", "ReturnedOn"),
																																																							   new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																							   new System.Data.Common.DataColumnMapping("Product", "Product"),
																																																							   new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
																																																							   new System.Data.Common.DataColumnMapping("ReferenceNo", "ReferenceNo")})});
			// 
			// sqlSelectCommand8
			// 
			this.sqlSelectCommand8.CommandText = "SELECT UserProductsOnLoan.ID, UserProductsOnLoan.Modified, UserProductsOnLoan.Us" +
				"erID, UserProductsOnLoan.SerialNumber, UserProductsOnLoan.LoanedOn, UserProducts" +
				"OnLoan.ReturnedOn, UserProductsOnLoan.ModifiedByID, Products.Name AS Product, U" +
				"serProductsOnLoan.DueDate, UserProductsOnLoan.ReferenceNo FROM UserProductsOnLoa" +
				"n INNER JOIN Products ON UserProductsOnLoan.ProductID = Products.ID WHERE " +
				"(UserProductsOnLoan.UserID = @UserID) ORDER BY UserProductsOnLoan.ReturnedOn, Use" +
				"rProductsOnLoan.LoanedOn, Products.Name";
			this.sqlSelectCommand8.Connection = this.con;
			this.sqlSelectCommand8.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			
			this.pnlContact.Controls.Add(this.txtFax1);
			this.pnlContact.Controls.Add(this.txtPager);
			this.pnlContact.Controls.Add(this.txtMobile);
			this.pnlContact.Controls.Add(this.txtPhone2);
			this.pnlContact.Controls.Add(this.txtPhone1);
			this.pnlContact.Controls.Add(this.cboOwner);
			this.pnlContact.Controls.Add(this.cboRole);
			this.pnlContact.Controls.Add(this.txtSIN);
			this.pnlContact.Controls.Add(this.txtManager);
			this.pnlContact.Controls.Add(this.txtAssistant);
			this.pnlContact.Controls.Add(this.txtDepartment);
			this.pnlContact.Controls.Add(this.txtJobTitle);
			this.pnlContact.Controls.Add(this.txtEmailAddress);
			this.pnlContact.Controls.Add(this.txtPagerExt);
			this.pnlContact.Controls.Add(this.txtPhone2Ext);
			this.pnlContact.Controls.Add(this.label11);
			this.pnlContact.Controls.Add(this.label32);
			this.pnlContact.Controls.Add(this.label28);
			this.pnlContact.Controls.Add(this.label27);
			this.pnlContact.Controls.Add(this.label26);
			this.pnlContact.Controls.Add(this.label4);
			this.pnlContact.Controls.Add(this.label25);
			this.pnlContact.Controls.Add(this.label3);
			this.pnlContact.Controls.Add(this.label1);
			this.pnlContact.Controls.Add(this.label24);
			this.pnlContact.Controls.Add(this.btnEmail);
			this.pnlContact.Controls.Add(this.label2);
			this.pnlContact.Controls.Add(this.label7);
			this.pnlContact.Controls.Add(this.label6);
			this.pnlContact.Controls.Add(this.label5);
			this.pnlContact.Controls.Add(this.btnRoleNew);
			this.pnlContact.Controls.Add(this.label8);
			this.pnlContact.Location = new System.Drawing.Point(2, 34);
			this.pnlContact.Name = "pnlContact";
			this.pnlContact.Size = new System.Drawing.Size(612, 284);
			this.pnlContact.TabIndex = 0;
			this.pnlContact.Text = "Contact";
			this.pnlContact.ThemeAware = true;
			// 
			// txtFax1
			// 
			this.txtFax1.AcceptsTab = true;
			this.txtFax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtFax1, "Text");
			this.dataBinding.SetDataField(this.txtFax1, "Fax");
			this.txtFax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFax1.Location = new System.Drawing.Point(62, 126);
			this.txtFax1.MaxLength = 20;
			this.txtFax1.Name = "txtFax1";
			this.txtFax1.Size = new System.Drawing.Size(150, 24);
			this.txtFax1.TabIndex = 22;
			this.txtFax1.Text = "";
			this.txtFax1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtFax1.WordWrap = false;
			// 
			// txtPager
			// 
			this.txtPager.AcceptsTab = true;
			this.txtPager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPager.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPager, "Text");
			this.dataBinding.SetDataField(this.txtPager, "Pager");
			this.txtPager.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPager.Location = new System.Drawing.Point(62, 101);
			this.txtPager.MaxLength = 20;
			this.txtPager.Name = "txtPager";
			this.txtPager.Size = new System.Drawing.Size(150, 24);
			this.txtPager.TabIndex = 20;
			this.txtPager.Text = "";
			this.txtPager.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPager.WordWrap = false;
			// 
			// txtMobile
			// 
			this.txtMobile.AcceptsTab = true;
			this.txtMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMobile.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtMobile, "Text");
			this.dataBinding.SetDataField(this.txtMobile, "Cell");
			this.txtMobile.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMobile.Location = new System.Drawing.Point(62, 76);
			this.txtMobile.MaxLength = 20;
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(150, 24);
			this.txtMobile.TabIndex = 19;
			this.txtMobile.Text = "";
			this.txtMobile.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtMobile.WordWrap = false;
			// 
			// txtPhone2
			// 
			this.txtPhone2.AcceptsTab = true;
			this.txtPhone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone2.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone2, "Text");
			this.dataBinding.SetDataField(this.txtPhone2, "BusinessPhone");
			this.txtPhone2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone2.Location = new System.Drawing.Point(62, 51);
			this.txtPhone2.MaxLength = 20;
			this.txtPhone2.Name = "txtPhone2";
			this.txtPhone2.Size = new System.Drawing.Size(150, 24);
			this.txtPhone2.TabIndex = 17;
			this.txtPhone2.Text = "";
			this.txtPhone2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone2.WordWrap = false;
			// 
			// txtPhone1
			// 
			this.txtPhone1.AcceptsTab = true;
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "HomePhone");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone1.Location = new System.Drawing.Point(62, 26);
			this.txtPhone1.MaxLength = 20;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(150, 24);
			this.txtPhone1.TabIndex = 16;
			this.txtPhone1.Text = "";
			this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone1.WordWrap = false;
			// 
			// cboOwner
			// 
			this.cboOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboOwner.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboOwner, "Value");
			this.dataBinding.SetDataField(this.cboOwner, "OwnerID");
			this.cboOwner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboOwner, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboOwner.Location = new System.Drawing.Point(334, 181);
			this.cboOwner.Name = "cboOwner";
			this.cboOwner.NullValue = ((object)(resources.GetObject("cboOwner.NullValue")));
			this.cboOwner.SelectedItem = null;
			this.cboOwner.Size = new System.Drawing.Size(162, 24);
			this.cboOwner.TabIndex = 30;
			this.cboOwner.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboOwner.CloseUp += new System.EventHandler(this.ChangeEvent);
			this.cboOwner.Enter += new System.EventHandler(this.cboOwner_Enter);
			// 
			// cboRole
			// 
			this.cboRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboRole.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboRole, "Value");
			this.dataBinding.SetDataField(this.cboRole, "RoleID");
			this.cboRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboRole, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboRole.Location = new System.Drawing.Point(334, 24);
			this.cboRole.Name = "cboRole";
			this.cboRole.NullValue = ((object)(resources.GetObject("cboRole.NullValue")));
			this.cboRole.SelectedItem = null;
			this.cboRole.Size = new System.Drawing.Size(251, 24);
			this.cboRole.TabIndex = 23;
			this.cboRole.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboRole.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.cboFamilyStatus);
			this.pnlDetails.Controls.Add(this.txtHomeEmail);
			this.pnlDetails.Controls.Add(this.txtSpouse);
			this.pnlDetails.Controls.Add(this.dtAnniversary);
			this.pnlDetails.Controls.Add(this.dtBirthDate);
			this.pnlDetails.Controls.Add(this.label16);
			this.pnlDetails.Controls.Add(this.label29);
			this.pnlDetails.Controls.Add(this.label30);
			this.pnlDetails.Controls.Add(this.label31);
			this.pnlDetails.Controls.Add(this.label33);
			this.pnlDetails.Controls.Add(this.label15);
			this.pnlDetails.Location = new System.Drawing.Point(2, 34);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(612, 284);
			this.pnlDetails.TabIndex = 1;
			this.pnlDetails.Text = "Details";
			this.pnlDetails.ThemeAware = true;
			// 
			// cboFamilyStatus
			// 
			this.cboFamilyStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFamilyStatus.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboFamilyStatus, "Value");
			this.dataBinding.SetDataField(this.cboFamilyStatus, "FamilyStatus");
			this.cboFamilyStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboFamilyStatus.Items.AddRange(new Caltanex.ComboItem[] {
																		   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource4")))});
			this.cboFamilyStatus.Location = new System.Drawing.Point(79, 78);
			this.cboFamilyStatus.Name = "cboFamilyStatus";
			this.cboFamilyStatus.NullValue = ((object)(resources.GetObject("cboFamilyStatus.NullValue")));
			this.cboFamilyStatus.SelectedItem = null;
			this.cboFamilyStatus.Size = new System.Drawing.Size(116, 24);
			this.cboFamilyStatus.TabIndex = 3;
			this.cboFamilyStatus.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboFamilyStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlPreferences
			// 
			this.pnlPreferences.AutoScroll = true;
			this.pnlPreferences.Controls.Add(this.gpOutlookAppointments);
			this.pnlPreferences.Controls.Add(this.gpOutlookTasks);
			this.pnlPreferences.Controls.Add(this.gpOutlookContacts);
			this.pnlPreferences.Controls.Add(this.chkUseOutlook);
			this.pnlPreferences.Controls.Add(this.label41);
			this.pnlPreferences.Controls.Add(this.label40);
			this.pnlPreferences.Controls.Add(this.cboProfile);
			this.pnlPreferences.Controls.Add(this.cboBillingRateProduct);
			this.pnlPreferences.Controls.Add(this.checkBoxXP1);
			this.pnlPreferences.Controls.Add(this.checkBoxXP2);
			this.pnlPreferences.Controls.Add(this.label23);
			this.pnlPreferences.Controls.Add(this.btnTaskCategoryNew);
			this.pnlPreferences.Controls.Add(this.btnTerritoryNew);
			this.pnlPreferences.Controls.Add(this.btnAppointmentCategoryNew);
			this.pnlPreferences.Controls.Add(this.cboDefaultTerritory);
			this.pnlPreferences.Controls.Add(this.label39);
			this.pnlPreferences.Controls.Add(this.cboAppointmentView);
			this.pnlPreferences.Controls.Add(this.chkPromptUpdate);
			this.pnlPreferences.Controls.Add(this.chkPromptDelete);
			this.pnlPreferences.Controls.Add(this.chkPromptAddNew);
			this.pnlPreferences.Controls.Add(this.label38);
			this.pnlPreferences.Controls.Add(this.udPlanningDays);
			this.pnlPreferences.Controls.Add(this.label37);
			this.pnlPreferences.Controls.Add(this.label36);
			this.pnlPreferences.Controls.Add(this.label34);
			this.pnlPreferences.Controls.Add(this.upColabrativeDays);
			this.pnlPreferences.Controls.Add(this.cboAppointmentDefaultCategory);
			this.pnlPreferences.Controls.Add(this.cboTaskDefaultCategory);
			this.pnlPreferences.Controls.Add(this.label35);
			this.pnlPreferences.Controls.Add(this.label14);
			this.pnlPreferences.Controls.Add(this.chkShowToday);
			this.pnlPreferences.Controls.Add(this.checkBoxXP3);
			this.pnlPreferences.Controls.Add(this.checkBoxXP4);
			this.pnlPreferences.Location = new System.Drawing.Point(2, 34);
			this.pnlPreferences.Name = "pnlPreferences";
			this.pnlPreferences.Size = new System.Drawing.Size(612, 284);
			this.pnlPreferences.TabIndex = 2;
			this.pnlPreferences.Text = "Preferences";
			this.pnlPreferences.ThemeAware = true;
			// 
			// gpOutlookAppointments
			// 
			this.gpOutlookAppointments.BackColor = System.Drawing.Color.Transparent;
			this.gpOutlookAppointments.Controls.Add(this.chkOutlookImportAppointments);
			this.gpOutlookAppointments.Controls.Add(this.chkOutlookPushAppointments);
			this.gpOutlookAppointments.Enabled = false;
			this.gpOutlookAppointments.Location = new System.Drawing.Point(43, 554);
			this.gpOutlookAppointments.Name = "gpOutlookAppointments";
			this.gpOutlookAppointments.Size = new System.Drawing.Size(539, 49);
			this.gpOutlookAppointments.TabIndex = 398;
			this.gpOutlookAppointments.TabStop = false;
			this.gpOutlookAppointments.Text = "Appointments";
			// 
			// chkOutlookImportAppointments
			// 
			this.chkOutlookImportAppointments.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookImportAppointments, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookImportAppointments, "OutlookAppointmentsImport");
			this.chkOutlookImportAppointments.Location = new System.Drawing.Point(299, 16);
			this.chkOutlookImportAppointments.Name = "chkOutlookImportAppointments";
			this.chkOutlookImportAppointments.Size = new System.Drawing.Size(227, 26);
			this.chkOutlookImportAppointments.TabIndex = 399;
			this.chkOutlookImportAppointments.Text = "Import New Outlook Appointments to Evolution";
			this.chkOutlookImportAppointments.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkOutlookPushAppointments
			// 
			this.chkOutlookPushAppointments.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookPushAppointments, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookPushAppointments, "OutlookAppointmentsPush");
			this.chkOutlookPushAppointments.Location = new System.Drawing.Point(19, 20);
			this.chkOutlookPushAppointments.Name = "chkOutlookPushAppointments";
			this.chkOutlookPushAppointments.Size = new System.Drawing.Size(195, 18);
			this.chkOutlookPushAppointments.TabIndex = 398;
			this.chkOutlookPushAppointments.Text = "Push Appointments to Outlook";
			this.chkOutlookPushAppointments.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// gpOutlookTasks
			// 
			this.gpOutlookTasks.BackColor = System.Drawing.Color.Transparent;
			this.gpOutlookTasks.Controls.Add(this.chkOutlookImportTasks);
			this.gpOutlookTasks.Controls.Add(this.chkOutlookPushTasks);
			this.gpOutlookTasks.Enabled = false;
			this.gpOutlookTasks.Location = new System.Drawing.Point(43, 492);
			this.gpOutlookTasks.Name = "gpOutlookTasks";
			this.gpOutlookTasks.Size = new System.Drawing.Size(539, 52);
			this.gpOutlookTasks.TabIndex = 397;
			this.gpOutlookTasks.TabStop = false;
			this.gpOutlookTasks.Text = "Tasks";
			// 
			// chkOutlookImportTasks
			// 
			this.chkOutlookImportTasks.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookImportTasks, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookImportTasks, "OutlookTaskImport");
			this.chkOutlookImportTasks.Location = new System.Drawing.Point(300, 18);
			this.chkOutlookImportTasks.Name = "chkOutlookImportTasks";
			this.chkOutlookImportTasks.Size = new System.Drawing.Size(221, 24);
			this.chkOutlookImportTasks.TabIndex = 397;
			this.chkOutlookImportTasks.Text = "Import New Outlook Tasks to Evolution";
			this.chkOutlookImportTasks.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkOutlookPushTasks
			// 
			this.chkOutlookPushTasks.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookPushTasks, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookPushTasks, "OutlookTaskPush");
			this.chkOutlookPushTasks.Location = new System.Drawing.Point(20, 21);
			this.chkOutlookPushTasks.Name = "chkOutlookPushTasks";
			this.chkOutlookPushTasks.Size = new System.Drawing.Size(195, 18);
			this.chkOutlookPushTasks.TabIndex = 396;
			this.chkOutlookPushTasks.Text = "Push Tasks to Outlook";
			this.chkOutlookPushTasks.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// gpOutlookContacts
			// 
			this.gpOutlookContacts.BackColor = System.Drawing.Color.Transparent;
			this.gpOutlookContacts.Controls.Add(this.chkOutlookEmployeePush);
			this.gpOutlookContacts.Controls.Add(this.chkOutlookAddNew);
			this.gpOutlookContacts.Controls.Add(this.chkOutlookContactGetChanges);
			this.gpOutlookContacts.Controls.Add(this.pnlOutlookPushContacts);
			this.gpOutlookContacts.Enabled = false;
			this.gpOutlookContacts.Location = new System.Drawing.Point(43, 378);
			this.gpOutlookContacts.Name = "gpOutlookContacts";
			this.gpOutlookContacts.Size = new System.Drawing.Size(539, 112);
			this.gpOutlookContacts.TabIndex = 396;
			this.gpOutlookContacts.TabStop = false;
			this.gpOutlookContacts.Text = "Contacts";
			// 
			// chkOutlookEmployeePush
			// 
			this.chkOutlookEmployeePush.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookEmployeePush, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookEmployeePush, "OutlookEmployeePush");
			this.chkOutlookEmployeePush.Location = new System.Drawing.Point(301, 71);
			this.chkOutlookEmployeePush.Name = "chkOutlookEmployeePush";
			this.chkOutlookEmployeePush.Size = new System.Drawing.Size(195, 24);
			this.chkOutlookEmployeePush.TabIndex = 397;
			this.chkOutlookEmployeePush.Text = "Push Employees to Outlook";
			this.chkOutlookEmployeePush.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkOutlookAddNew
			// 
			this.chkOutlookAddNew.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookAddNew, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookAddNew, "OutlookContactSaveNew");
			this.chkOutlookAddNew.Location = new System.Drawing.Point(301, 39);
			this.chkOutlookAddNew.Name = "chkOutlookAddNew";
			this.chkOutlookAddNew.Size = new System.Drawing.Size(195, 31);
			this.chkOutlookAddNew.TabIndex = 396;
			this.chkOutlookAddNew.Text = "Save New Outlook Contacts In Personal Contacts";
			this.chkOutlookAddNew.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkOutlookContactGetChanges
			// 
			this.chkOutlookContactGetChanges.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkOutlookContactGetChanges, "Checked");
			this.dataBinding.SetDataField(this.chkOutlookContactGetChanges, "OutlookContactImport");
			this.chkOutlookContactGetChanges.Location = new System.Drawing.Point(301, 18);
			this.chkOutlookContactGetChanges.Name = "chkOutlookContactGetChanges";
			this.chkOutlookContactGetChanges.Size = new System.Drawing.Size(195, 24);
			this.chkOutlookContactGetChanges.TabIndex = 395;
			this.chkOutlookContactGetChanges.Text = "Get Changes from Outlook";
			this.chkOutlookContactGetChanges.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// pnlOutlookPushContacts
			// 
			this.pnlOutlookPushContacts.Controls.Add(this.rOutlookPushAllContacts);
			this.pnlOutlookPushContacts.Controls.Add(this.rOutlookPushOwnedContacts);
			this.pnlOutlookPushContacts.Controls.Add(this.rPushPersonalContacts);
			this.pnlOutlookPushContacts.Controls.Add(this.rOutlookContactNoPush);
			this.pnlOutlookPushContacts.Location = new System.Drawing.Point(15, 18);
			this.pnlOutlookPushContacts.Name = "pnlOutlookPushContacts";
			this.pnlOutlookPushContacts.Size = new System.Drawing.Size(226, 86);
			this.pnlOutlookPushContacts.TabIndex = 0;
			this.pnlOutlookPushContacts.Text = "panel1";
			this.pnlOutlookPushContacts.ThemeAware = true;
			// 
			// rOutlookPushAllContacts
			// 
			this.rOutlookPushAllContacts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rOutlookPushAllContacts.Location = new System.Drawing.Point(4, 65);
			this.rOutlookPushAllContacts.Name = "rOutlookPushAllContacts";
			this.rOutlookPushAllContacts.Size = new System.Drawing.Size(206, 24);
			this.rOutlookPushAllContacts.TabIndex = 2;
			this.rOutlookPushAllContacts.Text = "Push All Contacts to Outlook";
			this.rOutlookPushAllContacts.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// rOutlookPushOwnedContacts
			// 
			this.rOutlookPushOwnedContacts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rOutlookPushOwnedContacts.Location = new System.Drawing.Point(4, 44);
			this.rOutlookPushOwnedContacts.Name = "rOutlookPushOwnedContacts";
			this.rOutlookPushOwnedContacts.Size = new System.Drawing.Size(206, 24);
			this.rOutlookPushOwnedContacts.TabIndex = 1;
			this.rOutlookPushOwnedContacts.Text = "Push All Owned Contacts to Outlook";
			this.rOutlookPushOwnedContacts.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// rPushPersonalContacts
			// 
			this.rPushPersonalContacts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rPushPersonalContacts.Location = new System.Drawing.Point(4, 23);
			this.rPushPersonalContacts.Name = "rPushPersonalContacts";
			this.rPushPersonalContacts.Size = new System.Drawing.Size(196, 24);
			this.rPushPersonalContacts.TabIndex = 0;
			this.rPushPersonalContacts.Text = "Push Personal Contacts to Outlook";
			this.rPushPersonalContacts.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// rOutlookContactNoPush
			// 
			this.rOutlookContactNoPush.Checked = true;
			this.rOutlookContactNoPush.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rOutlookContactNoPush.Location = new System.Drawing.Point(4, 2);
			this.rOutlookContactNoPush.Name = "rOutlookContactNoPush";
			this.rOutlookContactNoPush.Size = new System.Drawing.Size(196, 24);
			this.rOutlookContactNoPush.TabIndex = 3;
			this.rOutlookContactNoPush.TabStop = true;
			this.rOutlookContactNoPush.Text = "Do not push Contacts";
			this.rOutlookContactNoPush.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkUseOutlook
			// 
			this.chkUseOutlook.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkUseOutlook, "Checked");
			this.dataBinding.SetDataField(this.chkUseOutlook, "UseOutlookSync");
			this.chkUseOutlook.Location = new System.Drawing.Point(22, 356);
			this.chkUseOutlook.Name = "chkUseOutlook";
			this.chkUseOutlook.Size = new System.Drawing.Size(250, 22);
			this.chkUseOutlook.TabIndex = 395;
			this.chkUseOutlook.Text = "Enable Outlook Sync for Smart Devices";
			this.chkUseOutlook.Click += new System.EventHandler(this.ChangeEvent);
			this.chkUseOutlook.CheckedChanged += new System.EventHandler(this.chkUseOutlook_CheckedChanged);
			// 
			// label41
			// 
			this.label41.BackColor = System.Drawing.Color.Transparent;
			this.label41.Location = new System.Drawing.Point(2, 308);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(580, 41);
			this.label41.TabIndex = 393;
			this.label41.Text = "So that you may sync with the most possible devices Evolution can sync items that" +
				" are key to using smart devices such as PDAs, SmartPhones and other devices that" +
				" synchronize with Microsoft Outlook.  Please use the options below to configure" +
				" which data will be sent and received between Evolution and Outlook:";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.BackColor = System.Drawing.Color.Transparent;
			this.label40.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label40.Location = new System.Drawing.Point(2, 290);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(223, 20);
			this.label40.TabIndex = 392;
			this.label40.Text = "Outlook Sync for Smart Devices";
			// 
			// cboProfile
			// 
			this.cboProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProfile.Caption = "Profile";
			this.cboProfile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboProfile, "Value");
			this.dataBinding.SetDataField(this.cboProfile, "ProfileID");
			this.cboProfile.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboProfile.Location = new System.Drawing.Point(372, 214);
			this.cboProfile.Name = "cboProfile";
			this.cboProfile.NullValue = ((object)(resources.GetObject("cboProfile.NullValue")));
			this.cboProfile.SelectedItem = null;
			this.cboProfile.Size = new System.Drawing.Size(154, 24);
			this.cboProfile.TabIndex = 16;
			this.cboProfile.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboBillingRateProduct
			// 
			this.cboBillingRateProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBillingRateProduct.Caption = "Billing Rate Product";
			this.cboBillingRateProduct.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboBillingRateProduct, "Value");
			this.dataBinding.SetDataField(this.cboBillingRateProduct, "BillingProductID");
			this.cboBillingRateProduct.DropDownControl = null;
			this.cboBillingRateProduct.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboBillingRateProduct.Location = new System.Drawing.Point(107, 175);
			this.cboBillingRateProduct.Name = "cboBillingRateProduct";
			this.cboBillingRateProduct.Size = new System.Drawing.Size(171, 23);
			this.cboBillingRateProduct.TabIndex = 7;
			this.cboBillingRateProduct.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// checkBoxXP1
			// 
			this.checkBoxXP1.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxXP1.Checked = true;
			this.checkBoxXP1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.checkBoxXP1, "Checked");
			this.dataBinding.SetDataField(this.checkBoxXP1, "NotifyNewOrder");
			this.checkBoxXP1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxXP1.Location = new System.Drawing.Point(345, 131);
			this.checkBoxXP1.Name = "checkBoxXP1";
			this.checkBoxXP1.Size = new System.Drawing.Size(207, 19);
			this.checkBoxXP1.TabIndex = 14;
			this.checkBoxXP1.Text = "Notify on New Order";
			this.checkBoxXP1.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// checkBoxXP2
			// 
			this.checkBoxXP2.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxXP2.Checked = true;
			this.checkBoxXP2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataBinding.SetControlProperty(this.checkBoxXP2, "Checked");
			this.dataBinding.SetDataField(this.checkBoxXP2, "NotifyNewIncident");
			this.checkBoxXP2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxXP2.Location = new System.Drawing.Point(345, 113);
			this.checkBoxXP2.Name = "checkBoxXP2";
			this.checkBoxXP2.Size = new System.Drawing.Size(247, 19);
			this.checkBoxXP2.TabIndex = 13;
			this.checkBoxXP2.Text = "Notify on New Support Incidents";
			this.checkBoxXP2.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(321, 93);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(93, 20);
			this.label23.TabIndex = 391;
			this.label23.Text = "Notifications";
			// 
			// btnTaskCategoryNew
			// 
			this.btnTaskCategoryNew.Location = new System.Drawing.Point(564, 259);
			this.btnTaskCategoryNew.Name = "btnTaskCategoryNew";
			this.btnTaskCategoryNew.Size = new System.Drawing.Size(23, 23);
			this.btnTaskCategoryNew.TabIndex = 18;
			this.btnTaskCategoryNew.Tag = "Plus16";
			this.btnTaskCategoryNew.Click += new System.EventHandler(this.btnTaskCategoryNew_Click);
			// 
			// btnTerritoryNew
			// 
			this.btnTerritoryNew.Location = new System.Drawing.Point(255, 248);
			this.btnTerritoryNew.Name = "btnTerritoryNew";
			this.btnTerritoryNew.Size = new System.Drawing.Size(23, 23);
			this.btnTerritoryNew.TabIndex = 9;
			this.btnTerritoryNew.Tag = "Plus16";
			this.btnTerritoryNew.Click += new System.EventHandler(this.btnTerritoryNew_Click);
			// 
			// btnAppointmentCategoryNew
			// 
			this.btnAppointmentCategoryNew.Location = new System.Drawing.Point(255, 149);
			this.btnAppointmentCategoryNew.Name = "btnAppointmentCategoryNew";
			this.btnAppointmentCategoryNew.Size = new System.Drawing.Size(23, 23);
			this.btnAppointmentCategoryNew.TabIndex = 6;
			this.btnAppointmentCategoryNew.Tag = "Plus16";
			this.btnAppointmentCategoryNew.Click += new System.EventHandler(this.btnAppointmentCategoryNew_Click);
			// 
			// cboDefaultTerritory
			// 
			this.cboDefaultTerritory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDefaultTerritory.Caption = "Default Territory";
			this.cboDefaultTerritory.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboDefaultTerritory, "Value");
			this.dataBinding.SetDataField(this.cboDefaultTerritory, "DefaultTerritoryID");
		}
	}
}
