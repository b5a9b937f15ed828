/*
 * Sets up member form controls, the sort and tools menus, and SQL adapters that load a member's
 * related rows by @MemberID and save assigned staff, custom data and competitors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;

using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Web.Services2;
using System.Security.Cryptography.X509Certificates;

using Evolution;
using DevExpress.XtraTreeList;

using TreeList = DevExpress.XtraTreeList.TreeList;
using TreeListNode = DevExpress.XtraTreeList.Nodes.TreeListNode;
using System.Drawing;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmMembers.
	/// </summary>
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
        /// <summary>
        /// Updates match the original ID and Modified values, so a row changed elsewhere since
        /// loading matches zero rows.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.txtTickerSymbol.Caption = "Ticker Symbol";
            this.txtTickerSymbol.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtTickerSymbol, "Text");
            this.dataBinding.SetDataField(this.txtTickerSymbol, "TickerSymbol");
            this.txtTickerSymbol.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTickerSymbol.Location = new System.Drawing.Point(476, 46);
            this.txtTickerSymbol.MaxLength = 10;
            this.txtTickerSymbol.Name = "txtTickerSymbol";
            this.txtTickerSymbol.Size = new System.Drawing.Size(92, 24);
            this.txtTickerSymbol.TabIndex = 2;
            this.txtTickerSymbol.Text = "";
            //
            // txtOwners
            //
            this.txtOwners.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOwners.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtOwners, "Text");
            this.dataBinding.SetDataField(this.txtOwners, "Owners");
            this.txtOwners.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOwners.Location = new System.Drawing.Point(99, 225);
            this.txtOwners.MaxLength = 255;
            this.txtOwners.Multiline = true;
            this.txtOwners.Name = "txtOwners";
            this.txtOwners.Size = new System.Drawing.Size(244, 54);
            this.txtOwners.TabIndex = 13;
            this.txtOwners.Text = "";
            //
            // txtSiblings
            //
            this.txtSiblings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSiblings.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSiblings, "Text");
            this.dataBinding.SetDataField(this.txtSiblings, "Siblings");
            this.txtSiblings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSiblings.Location = new System.Drawing.Point(99, 333);
            this.txtSiblings.MaxLength = 255;
            this.txtSiblings.Multiline = true;
            this.txtSiblings.Name = "txtSiblings";
            this.txtSiblings.Size = new System.Drawing.Size(244, 37);
            this.txtSiblings.TabIndex = 15;
            this.txtSiblings.Text = "";
            //
            // txtSourceDetails
            //
            this.txtSourceDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSourceDetails.Caption = "Source Details";
            this.txtSourceDetails.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSourceDetails, "Text");
            this.dataBinding.SetDataField(this.txtSourceDetails, "SourceDetails");
            this.txtSourceDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceDetails.Location = new System.Drawing.Point(89, 56);
            this.txtSourceDetails.MaxLength = 255;
            this.txtSourceDetails.Name = "txtSourceDetails";
            this.txtSourceDetails.Size = new System.Drawing.Size(503, 24);
            this.txtSourceDetails.TabIndex = 6;
            this.txtSourceDetails.Text = "";
            //
            // txtLeadDetails
            //
            this.txtLeadDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLeadDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadDetails.Caption = "Notes";
            this.txtLeadDetails.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtLeadDetails, "Text");
            this.dataBinding.SetDataField(this.txtLeadDetails, "LeadDetails");
            this.txtLeadDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLeadDetails.Location = new System.Drawing.Point(89, 134);
            this.txtLeadDetails.MaxLength = 255;
            this.txtLeadDetails.Multiline = true;
            this.txtLeadDetails.Name = "txtLeadDetails";
            this.txtLeadDetails.Size = new System.Drawing.Size(503, 38);
            this.txtLeadDetails.TabIndex = 12;
            this.txtLeadDetails.Text = "";
            //
            // txtShippingAccountNo
            //
            this.txtShippingAccountNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShippingAccountNo.Caption = "Account #";
            this.txtShippingAccountNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtShippingAccountNo, "Text");
            this.dataBinding.SetDataField(this.txtShippingAccountNo, "ShippingAccountNo");
            this.txtShippingAccountNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippingAccountNo.Location = new System.Drawing.Point(369, 77);
            this.txtShippingAccountNo.MaxLength = 50;
            this.txtShippingAccountNo.Name = "txtShippingAccountNo";
            this.txtShippingAccountNo.Size = new System.Drawing.Size(202, 24);
            this.txtShippingAccountNo.TabIndex = 7;
            this.txtShippingAccountNo.Text = "";
            //
            // contextMenu
            //
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuSortByName,
																						 this.mnuSortByAccountNo,
																						 this.mnuSortByStatus,
																						 this.mnuSortByCategory,
																						 this.mnuSortByTerritory,
																						 this.mnuSortByContactManager,
																						 this.mnuSortByContactOwner,
																						 this.mnuSortByContactMethod,
																						 this.mnuByContactType});
            //
            // mnuSortByName
            //
            this.mnuSortByName.Checked = true;
            this.mnuSortByName.Index = 0;
            this.mnuSortByName.Text = "By Name";
            this.mnuSortByName.Click += new System.EventHandler(this.mnuSortByName_Click);
            //
            // mnuSortByAccountNo
            //
            this.mnuSortByAccountNo.Index = 1;
            this.mnuSortByAccountNo.Text = "By Account #";
            this.mnuSortByAccountNo.Click += new System.EventHandler(this.mnuSortByAccountNo_Click);
            //
            // mnuSortByStatus
            //
            this.mnuSortByStatus.Index = 2;
            this.mnuSortByStatus.Text = "By Status";
            this.mnuSortByStatus.Click += new System.EventHandler(this.mnuSortByStatus_Click);
            //
            // mnuSortByCategory
            //
            this.mnuSortByCategory.Index = 3;
            this.mnuSortByCategory.Text = "By Category";
            this.mnuSortByCategory.Click += new System.EventHandler(this.mnuSortByCategory_Click);
            //
            // mnuSortByTerritory
            //
            this.mnuSortByTerritory.Index = 4;
            this.mnuSortByTerritory.Text = "By Territory";
            this.mnuSortByTerritory.Click += new System.EventHandler(this.mnuSortByTerritory_Click);
            //
            // mnuSortByContactManager
            //
            this.mnuSortByContactManager.Index = 5;
            this.mnuSortByContactManager.Text = "By Sales Representative";
            this.mnuSortByContactManager.Click += new System.EventHandler(this.mnuSortByContactManager_Click);
            //
            // mnuSortByContactOwner
            //
            this.mnuSortByContactOwner.Index = 6;
            this.mnuSortByContactOwner.Text = "By Contact Owner";
            this.mnuSortByContactOwner.Click += new System.EventHandler(this.mnuSortByContactOwner_Click);
            //
            // mnuSortByContactMethod
            //
            this.mnuSortByContactMethod.Index = 7;
            this.mnuSortByContactMethod.Text = "By Contact Method";
            this.mnuSortByContactMethod.Click += new System.EventHandler(this.mnuSortByContactMethod_Click);
            //
            // mnuByContactType
            //
            this.mnuByContactType.Index = 8;
            this.mnuByContactType.Text = "By Contact Type";
            this.mnuByContactType.Click += new System.EventHandler(this.mnuByContactType_Click);
            //
            // daStaff
            //
            this.daStaff.SelectCommand = this.sqlSelectCommand11;
            this.daStaff.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                              new System.Data.Common.DataTableMapping("Table", "MemberPersons", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Phone", "Phone"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Email", "Email"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Cell", "Cell"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("PrimaryContact", "PrimaryContact"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Role", "Role"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("OwnerID", "OwnerID")})});
            //
            // sqlSelectCommand11
            //
            this.sqlSelectCommand11.CommandText = "SELECT MemberPersons.ID, MemberPersons.Name, MemberPersons.Phone1, MemberPersons.P" +
                "hone1Ext AS Phone, MemberPersons.Email, MemberPersons.Cell, MemberPersons.Primary" +
                "Contact, Roles.Name AS Role, MemberPersons.OwnerID FROM MemberPersons LEFT OUTER" +
                " JOIN Roles ON MemberPersons.RoleID = Roles.ID WHERE (MemberPersons.PersonType =" +
                " 1) AND (MemberPersons.MemberID = @MemberID) ORDER BY MemberPersons.Name";
            this.sqlSelectCommand11.Connection = this.con;
            this.sqlSelectCommand11.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // daAssignedStaff
            //
            this.daAssignedStaff.DeleteCommand = this.sqlDeleteCommand5;
            this.daAssignedStaff.InsertCommand = this.sqlInsertCommand5;
            this.daAssignedStaff.SelectCommand = this.sqlSelectCommand13;
            this.daAssignedStaff.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "MemberAssignedStaff", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("UserID", "UserID"),
                                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                                              new System.Data.Common.DataColumnMapping("Note", "Note")})});
            this.daAssignedStaff.UpdateCommand = this.sqlUpdateCommand5;
            //
            // sqlDeleteCommand5
            //
            this.sqlDeleteCommand5.CommandText = "DELETE FROM MemberAssignedStaff WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand5.Connection = this.con;
            this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            //
            // sqlInsertCommand5
            //
            this.sqlInsertCommand5.CommandText = "INSERT INTO MemberAssignedStaff (ID, UserID, MemberID, Note, ModifiedByID) VALUES " +
                "(@ID, @UserID, @MemberID, @Note, @ModifiedByID); SELECT ID, Modified, UserID, M" +
                "emberID, Note, ModifiedByID FROM MemberAssignedStaff WHERE (ID = @ID)";
            this.sqlInsertCommand5.Connection = this.con;
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 150, "Note"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            //
            // sqlSelectCommand13
            //
            this.sqlSelectCommand13.CommandText = "SELECT ID, Modified, UserID, MemberID, Note, ModifiedByID FROM MemberAssi" +
                "gnedStaff WHERE (MemberID = @MemberID)";
            this.sqlSelectCommand13.Connection = this.con;
            this.sqlSelectCommand13.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // sqlUpdateCommand5
            //
            this.sqlUpdateCommand5.CommandText = @"UPDATE MemberAssignedStaff SET Modified = GETUTCDATE(), UserID = @UserID, MemberID = @MemberID, Note = @Note, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified); SELECT ID, Modified, UserID, MemberID, Note, ModifiedByID FROM MemberAssignedStaff WHERE (ID = @ID)";
            this.sqlUpdateCommand5.Connection = this.con;
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 150, "Note"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            //
            // daCustomData
            //
            this.daCustomData.DeleteCommand = this.sqlDeleteCommand4;
            this.daCustomData.InsertCommand = this.sqlInsertCommand4;
            this.daCustomData.SelectCommand = this.sqlSelectCommand17;
            this.daCustomData.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                   new System.Data.Common.DataTableMapping("Table", "MemberCustomData", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Value", "Value")})});
            this.daCustomData.UpdateCommand = this.sqlUpdateCommand4;
            //
            // sqlDeleteCommand4
            //
            this.sqlDeleteCommand4.CommandText = "DELETE FROM MemberCustomData WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand4.Connection = this.con;
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            //
            // sqlInsertCommand4
            //
            this.sqlInsertCommand4.CommandText = "INSERT INTO MemberCustomData (ID, CustomDataID, MemberID, Value, ModifiedByID) VA" +
                "LUES (@ID, @CustomDataID, @MemberID, @Value, @ModifiedByID); SELECT ID, Modified" +
                ", CustomDataID, MemberID, Value, ModifiedByID FROM MemberCustomData WHERE (ID = " +
                "@ID)";
            this.sqlInsertCommand4.Connection = this.con;
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            //
            // sqlSelectCommand17
            //
            this.sqlSelectCommand17.CommandText = "SELECT ID, Modified, CustomDataID, MemberID, Value, ModifiedByID FRO" +
                "M MemberCustomData WHERE (MemberID = @MemberID)";
            this.sqlSelectCommand17.Connection = this.con;
            this.sqlSelectCommand17.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // sqlUpdateCommand4
            //
            this.sqlUpdateCommand4.CommandText = @"UPDATE MemberCustomData SET Modified = GETUTCDATE(), CustomDataID = @CustomDataID, Value = @Value, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified); SELECT ID, Modified, CustomDataID, MemberID, Value, ModifiedByID FROM MemberCustomData WHERE (ID = @ID)";
            this.sqlUpdateCommand4.Connection = this.con;
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            //
            // daCustomDataItems
            //
            this.daCustomDataItems.SelectCommand = this.sqlSelectCommand2;
            this.daCustomDataItems.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                         new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("DataType", "DataType")})});
            //
            // sqlSelectCommand2
            //
            this.sqlSelectCommand2.CommandText = "SELECT Categories.Name AS CategoryName, CustomData.ID, CustomData.Nam" +
                "e, CustomData.Description, CustomData.DataType FROM CustomData LEFT OUTER JOIN C" +
                "ategories ON CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataT" +
                "ype = @CustomDataType) OR (CustomData.CustomDataType = 0) ORDER BY CustomData.Na" +
                "me";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataType", System.Data.SqlDbType.TinyInt, 1, "CustomDataType"));
            //
            // daCompetitors
            //
            this.daCompetitors.DeleteCommand = this.sqlDeleteCommand6;
            this.daCompetitors.InsertCommand = this.sqlInsertCommand6;
            this.daCompetitors.SelectCommand = this.sqlSelectCommand19;
            this.daCompetitors.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                    new System.Data.Common.DataTableMapping("Table", "MemberCompetitors", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("CompetitorID", "CompetitorID"),
                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("Notes", "Notes")})});
            this.daCompetitors.UpdateCommand = this.sqlUpdateCommand6;
            //
            // sqlDeleteCommand6
            //
            this.sqlDeleteCommand6.CommandText = "DELETE FROM MemberCompetitors WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand6.Connection = this.con;
            this.sqlDeleteCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            //
            // sqlInsertCommand6
            //
            this.sqlInsertCommand6.CommandText = "INSERT INTO MemberCompetitors (ID, MemberID, CompetitorID, Notes, ModifiedByID) VA" +
                "LUES (@ID, @MemberID, @CompetitorID, @Notes, @ModifiedByID); SELECT ID, Modified" +
                ", MemberID, CompetitorID, Notes FROM MemberCompetitors WHERE (ID = @ID)";
            this.sqlInsertCommand6.Connection = this.con;
            this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompetitorID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompetitorID"));
            this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 255, "Notes"));
            this.sqlInsertCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            //
            // sqlSelectCommand19
            //
            this.sqlSelectCommand19.CommandText = "SELECT ID, Modified, MemberID, CompetitorID, Notes, ModifiedByID FRO" +
                "M MemberCompetitors WHERE (MemberID = @MemberID)";
            this.sqlSelectCommand19.Connection = this.con;
            this.sqlSelectCommand19.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // sqlUpdateCommand6
            //
            this.sqlUpdateCommand6.CommandText = @"UPDATE MemberCompetitors SET Modified = GETUTCDATE(), MemberID = @MemberID, CompetitorID = @CompetitorID, Notes = @Notes, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified); SELECT ID, Modified, MemberID, CompetitorID, Notes, ModifiedByID FROM MemberCompetitors WHERE (ID = @ID)";
            this.sqlUpdateCommand6.Connection = this.con;
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompetitorID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompetitorID"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 255, "Notes"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            //
            // daMemberTasks
            //
            this.daMemberTasks.SelectCommand = this.sqlSelectCommand29;
            this.daMemberTasks.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                    new System.Data.Common.DataTableMapping("Table", "Tasks", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Subject", "Subject"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Status", "Status")})});
            //
            // sqlSelectCommand29
            //
            this.sqlSelectCommand29.CommandText = "SELECT Tasks.Subject, Tasks.DueDate, Tasks.ID, CASE Status WHEN" +
                " 0 THEN \'Not Started\' WHEN 1 THEN \'In Progress\' WHEN 2 THEN \'Waiting\' WHEN 3 T" +
                "HEN \'Complete\' WHEN 4 THEN \'Deferred\' END AS Status FROM Tasks INNER" +
                " JOIN TaskMembers ON Tasks.ID = TaskMembers.TaskID WHERE EXISTS (SELECT" +
                " ID FROM MemberPersons WHERE ID = TaskMembers.MemberID AN" +
                "D MemberID = @MemberID) OR EXISTS (SELECT ID FROM Members WHERE ID = TaskMembers.MemberID AND ID = @MemberID) ORDER BY Tasks.Status, Tasks.Subject";
            this.sqlSelectCommand29.Connection = this.con;
            this.sqlSelectCommand29.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier));
            //
            // daMemberProjects
            //
            this.daMemberProjects.SelectCommand = this.sqlSelectCommand28;
            this.daMemberProjects.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Projects", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                                                                                                                                                                                    new System.Data.Common.DataColumnMapping("EndDate", "EndDate")})});
            //
            // sqlSelectCommand28
            //
            this.sqlSelectCommand28.CommandText = "SELECT Projects.ID, Projects.Name, Projects.Description, Projects.S" +
                "tartDate, Projects.EndDate FROM Projects INNER JOIN ProjectMembers ON Projects.I" +
                "D = ProjectMembers.ProjectiD INNER JOIN MemberPersons ON ProjectMembers.MemberID" +
                " = MemberPersons.ID INNER JOIN Members ON MemberPersons.MemberID = Members.ID WH" +
                "ERE (Members.ID = @MemberID) OR (Projects.PotentialCustomerID = @MemberID)";
            this.sqlSelectCommand28.Connection = this.con;
            this.sqlSelectCommand28.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            //
            // txtAddress
            //
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtAddress, "Text");
            this.dataBinding.SetDataField(this.txtAddress, "Address");
            this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.txtAddress.Location = new System.Drawing.Point(58, 21);
            this.txtAddress.MaxLength = 200;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(203, 90);
            this.txtAddress.TabIndex = 0;
            this.txtAddress.Text = "";
            this.txtAddress.WordWrap = false;
            this.txtAddress.Validated += new System.EventHandler(this.txtAddress_Validated);
            //
            // txtShippingAddress
            //
            this.txtShippingAddress.AcceptsReturn = true;
            this.txtShippingAddress.BackColor = System.Drawing.Color.Gray;
            this.txtShippingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShippingAddress.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtShippingAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippingAddress.ForeColor = System.Drawing.Color.White;
            this.errorProvider.SetIconAlignment(this.txtShippingAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.txtShippingAddress.Location = new System.Drawing.Point(369, 133);
            this.txtShippingAddress.MaxLength = 200;
            this.txtShippingAddress.Multiline = true;
            this.txtShippingAddress.Name = "txtShippingAddress";
            this.txtShippingAddress.ReadOnly = true;
            this.txtShippingAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShippingAddress.Size = new System.Drawing.Size(204, 94);
            this.txtShippingAddress.TabIndex = 13;
            this.txtShippingAddress.Text = "";
            this.txtShippingAddress.WordWrap = false;
            //
            // daMemberPaymentsList
            //
            this.daMemberPaymentsList.SelectCommand = this.sqlSelectCommand38;
            this.daMemberPaymentsList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                            new System.Data.Common.DataTableMapping("Table", "Payments", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("PaymentType", "PaymentType"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("ItemType", "ItemType"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("AllocationDate", "AllocationDate"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("AllocatedAmount", "AllocatedAmount"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("EntryDate", "EntryDate"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("DateOfPayment", "DateOfPayment"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("CheckNo", "CheckNo"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("NameOnPayment", "NameOnPayment"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("PaymentTotal", "PaymentTotal"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("PaymentDetailID", "PaymentDetailID"),
                                                                                                                                                                                                         new System.Data.Common.DataColumnMapping("ItemID", "ItemID")})});
            //
            // sqlSelectCommand38
            //
            this.sqlSelectCommand38.CommandText = "SELECT Payments.ID, PaymentTypes.Name AS PaymentType, PaymentTypes.ItemTyp" +
                "e, PaymentDetails.Date AS AllocationDate, PaymentDetails.Amount AS AllocatedAmou" +
                "nt, Payments.EntryDate, Payments.DateOfPayment, Payments.CheckNo, Payments.NameO" +
                "nPayment, Payments.Amount AS PaymentTotal, PaymentDetails.ID AS PaymentDetailID," +
                " PaymentDetails.ItemID, PaymentTypes.ID AS Expr1 FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID LEFT OUTE" +
                "R JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID WHERE (Payment" +
                "s.MemberID = @MemberID)";
            this.sqlSelectCommand38.Connection = this.con;
            this.sqlSelectCommand38.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // daQuotes
            //
            this.daQuotes.SelectCommand = this.sqlSelectCommand25;
            this.daQuotes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                new System.Data.Common.DataTableMapping("Table", "MemberQuotes", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Date", "Date"),
                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Note", "Note"),
                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("GrandTotal", "GrandTotal")})});
            //
            // sqlSelectCommand25
            //
            this.sqlSelectCommand25.CommandText = "SELECT ID, Date, Note, GrandTotal FROM MemberQuotes WHERE (MemberID = " +
                "@MemberID) ORDER BY Date";
            this.sqlSelectCommand25.Connection = this.con;
            this.sqlSelectCommand25.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // daBillingCycles
            //
            this.daBillingCycles.SelectCommand = this.sqlSelectCommand26;
            this.daBillingCycles.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                      new System.Data.Common.DataTableMapping("Table", "MemberBillingCycles", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("PaymentAmount", "PaymentAmount"),
                                                                                                                                                                                                               new System.Data.Common.DataColumnMapping("Cycle", "Cycle")})});
            //
            // sqlSelectCommand26
            //
            this.sqlSelectCommand26.CommandText = @"SELECT ID, StartDate, EndDate, PaymentAmount, CASE Cycle WHEN 1 THEN 'Bi-Monthly' WHEN 2 THEN 'Monthly' WHEN 4 THEN 'Semi-Monthly' WHEN 8 THEN 'Quarterly' WHEN 12 THEN 'Bi-Yearly' WHEN 24 THEN 'Yearly' END AS Cycle FROM MemberBillingCycles WHERE (MemberID = @MemberID) ORDER BY StartDate, EndDate";
            this.sqlSelectCommand26.Connection = this.con;
            this.sqlSelectCommand26.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            //
            // mnuTools
            //
            this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuToolsMailMergeWizard,
																					  this.mnuToolsMassEmailWizard});
            //
            // mnuToolsMailMergeWizard
            //
            this.mnuToolsMailMergeWizard.Index = 0;
            this.mnuToolsMailMergeWizard.Text = "Mail Merge Wizard";
            this.mnuToolsMailMergeWizard.Click += new System.EventHandler(this.mnuToolsMailMergeWizard_Click);
            //
            // mnuToolsMassEmailWizard
            //
            this.mnuToolsMassEmailWizard.Index = 1;
            this.mnuToolsMassEmailWizard.Text = "Mass Email Wizard";
            this.mnuToolsMassEmailWizard.Click += new System.EventHandler(this.mnuToolsMassEmailWizard_Click);
            //
            // txtFind
            //
            this.txtFind.AutoSize = false;
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Location = new System.Drawing.Point(4, 6);
            this.txtFind.MaxLength = 200;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(215, 23);
            this.txtFind.TabIndex = 0;
            this.txtFind.Text = "";
            this.balloonTooltip.SetToolTipText(this.txtFind, "Allows you to quickly search the available items based on Name or Account #. \\n\\r" +
                    "\\n\\rTo search for account numbers, make sure that you type in the entire acco" +
                    "unt number. The search will not return results on partial Account #s.");
            this.balloonTooltip.SetToolTipTitle(this.txtFind, "Quick Search Box");
            this.txtFind.WordWrap = false;
            this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
            this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
            //
            // lblMemberType
            //
            this.lblMemberType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMemberType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMemberType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMemberType.Location = new System.Drawing.Point(761, 62);
            this.lblMemberType.Name = "lblMemberType";
            this.lblMemberType.Size = new System.Drawing.Size(81, 16);
            this.lblMemberType.TabIndex = 287;
            this.lblMemberType.Text = "Type";
            this.lblMemberType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMemberType.Visible = false;
            //
            // btnAddress
            //
            this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddress.Location = new System.Drawing.Point(0, 20);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(55, 22);
            this.btnAddress.TabIndex = 1;
            this.btnAddress.Text = "Address";
            this.balloonTooltip.SetToolTipText(this.btnAddress, "Brings up a window that will allow you to enter the address in parts and will ent" +
                    "er the address that you enter into the address box in the right format.\\r\\n\\r" +
                    "\\nThis function is provided so that you can become comfortable with the system" +
                    ". To speed up entry, enter the addresses directly into the address window in th" +
                    "e correct format. If the system doesn\'t understand what you typed, it will brin" +
                    "g up the formatted window asking you for addtional information.");
            this.balloonTooltip.SetToolTipTitle(this.btnAddress, "Enter Address");
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            //
            // btnName
            //
            this.btnName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnName.Location = new System.Drawing.Point(272, 6);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(55, 22);
            this.btnName.TabIndex = 9;
            this.btnName.Text = "Name";
            this.balloonTooltip.SetToolTipText(this.btnName, "Brings up a window that will allow you to enter a name in the proper format. \\r\\n" +
                    "\\r\\nThis function is provided while you are getting comfortable with the program" +
                    ". Once you understand the format of names in the name box, simply type it in in" +
                    " that order for faster entry.");
            this.balloonTooltip.SetToolTipTitle(this.btnName, "Enter Name");
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            //
            // btnCopyContact
            //
            this.btnCopyContact.AutoSize = Caltanex.AutoSizeTypes.AutoSizeWidth;
            this.btnCopyContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyContact.Location = new System.Drawing.Point(28, 83);
            this.btnCopyContact.Name = "btnCopyContact";
            this.btnCopyContact.Size = new System.Drawing.Size(28, 28);
            this.btnCopyContact.TabIndex = 3;
            this.btnCopyContact.Tag = "Copy24";
            this.balloonTooltip.SetToolTipText(this.btnCopyContact, "Copies the address information to the clipboard so that you may paste it into ot" +
                    "her programs.");
            this.balloonTooltip.SetToolTipTitle(this.btnCopyContact, "Copy To Clipboard");
            this.btnCopyContact.Click += new System.EventHandler(this.btnCopyContact_Click);
            //
            // btnCategoryNew
            //
            this.btnCategoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCategoryNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCategoryNew.Location = new System.Drawing.Point(821, 32);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnCategoryNew.TabIndex = 17;
            this.btnCategoryNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnCategoryNew, "Brings up the options window so that you may create new categories as necessary.");
            this.balloonTooltip.SetToolTipTitle(this.btnCategoryNew, "New Category");
            this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
            //
            // btnTerritoryNew
            //
            this.btnTerritoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerritoryNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTerritoryNew.Location = new System.Drawing.Point(821, 84);
            this.btnTerritoryNew.Name = "btnTerritoryNew";
            this.btnTerritoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnTerritoryNew.TabIndex = 21;
            this.btnTerritoryNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnTerritoryNew, "Brings up the options window so that you may enter new territories as necessary");
            this.balloonTooltip.SetToolTipTitle(this.btnTerritoryNew, "New Territory");
            this.btnTerritoryNew.Click += new System.EventHandler(this.btnTerritoryNew_Click);
            //
            // btnSearch
            //
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(221, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Tag = "Search16";
            this.balloonTooltip.SetToolTipText(this.btnSearch, "Searches the available Items for the text that you entered in the quick search bo" +
                    "x.");
            this.balloonTooltip.SetToolTipTitle(this.btnSearch, "Quick Search");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // btnSort
            //
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSort.AutoSize = Caltanex.AutoSizeTypes.AutoSizeWidth;
            this.btnSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSort.Location = new System.Drawing.Point(120, 502);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(36, 36);
            this.btnSort.TabIndex = 6;
            this.btnSort.Tag = "Sort32";
            this.balloonTooltip.SetToolTipText(this.btnSort, "Allows you to choose the way that the list will be sorted.");
            this.balloonTooltip.SetToolTipTitle(this.btnSort, "Sort");
            this.btnSort.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSort_MouseUp);
            //
            // btnMoveCopyWizard
            //
            this.btnMoveCopyWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMoveCopyWizard.AutoSize = Caltanex.AutoSizeTypes.AutoSizeWidth;
            this.btnMoveCopyWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveCopyWizard.Location = new System.Drawing.Point(159, 502);
            this.btnMoveCopyWizard.Name = "btnMoveCopyWizard";
            this.btnMoveCopyWizard.Size = new System.Drawing.Size(36, 36);
            this.btnMoveCopyWizard.TabIndex = 7;
            this.btnMoveCopyWizard.Tag = "MoveCopy32";
            this.balloonTooltip.SetToolTipText(this.btnMoveCopyWizard, "Allows you to move or copy this item to any other Item Type in the system quickly" +
                    " and easily. \\n\\r\\n\\rThis function will also allow you to change categories and" +
                    " status during the move/copy process.");
            this.balloonTooltip.SetToolTipTitle(this.btnMoveCopyWizard, "Move/Copy Item(s)");
            this.btnMoveCopyWizard.Click += new System.EventHandler(this.btnMoveCopyWizard_Click);
            //
            // btnMailMerge
            //
            this.btnMailMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMailMerge.AutoSize = Caltanex.AutoSizeTypes.AutoSizeWidth;
            this.btnMailMerge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMailMerge.Location = new System.Drawing.Point(208, 502);
            this.btnMailMerge.Name = "btnMailMerge";
            this.btnMailMerge.Size = new System.Drawing.Size(36, 36);
            this.btnMailMerge.TabIndex = 8;
            this.btnMailMerge.Tag = "MailMerge32";
            this.balloonTooltip.SetToolTipText(this.btnMailMerge, "This function will allow you to select if you wish to do a standard mail merge o" +
                    "r an email merge to send mass email.\\n\\r\\n\\rChoose from the list presented for" +
                    " the option that you wish to use.");
            this.balloonTooltip.SetToolTipTitle(this.btnMailMerge, "Tools");
            this.btnMailMerge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMailMerge_MouseUp);
            //
            // txtName
            //
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtName, "Text");
            this.dataBinding.SetDataField(this.txtName, "Name");
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtName.Location = new System.Drawing.Point(330, 5);
            this.txtName.MaxLength = 150;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(432, 24);
            this.txtName.TabIndex = 10;
            this.txtName.Text = "";
            this.balloonTooltip.SetToolTipText(this.txtName, "For Companies and organizations simply enter their name directly. If this is an " +
                    "individual, use the following format:\\n\\r\\n\\rLast Name, First Name, Middle Ini" +
                    "tial (optional), Salutation (optional), Suffix (optional)");
            this.balloonTooltip.SetToolTipTitle(this.txtName, "Name Entry");
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            //
            // pnlContact
            //
            this.pnlContact.Controls.Add(this.chkPlainText);
            this.pnlContact.Controls.Add(this.textBoxEx8);
            this.pnlContact.Controls.Add(this.textBoxEx9);
            this.pnlContact.Controls.Add(this.textBoxEx10);
            this.pnlContact.Controls.Add(this.textBoxEx11);
            this.pnlContact.Controls.Add(this.textBoxEx12);
            this.pnlContact.Controls.Add(this.textBoxEx13);
            this.pnlContact.Controls.Add(this.textBoxEx14);
            this.pnlContact.Controls.Add(this.txtTollFree);
            this.pnlContact.Controls.Add(this.textBoxEx6);
            this.pnlContact.Controls.Add(this.txtFax1);
            this.pnlContact.Controls.Add(this.textBoxEx4);
            this.pnlContact.Controls.Add(this.txtMobileNo);
            this.pnlContact.Controls.Add(this.textBoxEx2);
            this.pnlContact.Controls.Add(this.txtPhone1);
            this.pnlContact.Controls.Add(this.btnSecondaryAddressMapPoint);
            this.pnlContact.Controls.Add(this.txtWWW);
            this.pnlContact.Controls.Add(this.txtSecondaryPagerExt);
            this.pnlContact.Controls.Add(this.txtSecondaryPhone2Ext);
            this.pnlContact.Controls.Add(this.txtSecondaryPhone1Ext);
            this.pnlContact.Controls.Add(this.txtPagerExt);
            this.pnlContact.Controls.Add(this.txtPhone2Ext);
            this.pnlContact.Controls.Add(this.txtPhone);
            this.pnlContact.Controls.Add(this.txtEmailAddress);
            this.pnlContact.Controls.Add(this.btnWWW);
            this.pnlContact.Controls.Add(this.btnEmail);
            this.pnlContact.Controls.Add(this.btnSecondaryAddress);
            this.pnlContact.Controls.Add(this.chkUseSecondary);
            this.pnlContact.Controls.Add(this.txtSecondaryAddress);
            this.pnlContact.Controls.Add(this.txtAddress);
            this.pnlContact.Controls.Add(this.btnAddressMapPoint);
        }
    }
}
