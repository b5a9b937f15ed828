/*
 * Lists the current user's synchronization conflicts from the SyncConflicts table, lets the user
 * pick the local or the remote value for each, and writes the chosen values back to the database.
 * Load calls DisplayConflicts, which fills the grid and sets HasRows; the Activated and Shown
 * handlers then close the form at once when HasRows is false. Each grid row keeps its
 * SyncConflicts ID in UserData, and btnSave_Click uses it to reload the record and build the
 * dsConflictPush table. PushChanges applies that table through the open connection opened in the
 * constructor, and when Program.Remote is set the same DataSet is also passed to clsUpdateSync.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
 
using Caltanex;
using Evolution;

using DevExpress.XtraEditors;

using C1.Win.C1FlexGrid;

namespace Evolution
{
	public class frmWizardConflicts : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opened in the constructor and used by every query here that takes an explicit
		/// connection; the SQLUtils.Value calls do not receive it.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		/// <summary>
		/// Set from the result of DisplayConflicts and read by the Activated handler, which closes
		/// the form when it is false.
		/// </summary>
		private bool HasRows = false;

		/// <summary>
		/// Created anew on each Save and used only when Program.Remote is set.
		/// </summary>
		private clsUpdateSync cUpdateSync;
		private Caltanex.Wizard wizard;
		/// <summary>
		/// Holds one row per resolved conflict: Direction is 1 when the local value was kept and 0
		/// when the remote value was taken, and NewValue is the chosen value as text.
		/// </summary>
		private System.Data.DataTable Conflicts;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcTableName;
		private System.Data.DataColumn dcItemID;
		private System.Data.DataColumn dcDirection;
		private System.Data.DataSet dsConflictPush;
		private System.Data.DataColumn dcFieldName;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dcServerCRC;
		private Caltanex.Panel pnlConflicts;
		protected Caltanex.HiButton btnSave;
		private System.Windows.Forms.Label label5;
		private C1.Win.C1FlexGrid.C1FlexGrid fgConflicts;
		private System.Windows.Forms.Label label1;
		private Caltanex.Panel pnlProgress;
		private System.Windows.Forms.ProgressBar pbSynchronize;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.IContainer components = null;

		public frmWizardConflicts()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Replaces the designer's connection string before opening, so the designer value is
			// never used.
			con.ConnectionString = Program.ConnectionString;

			// Must be open before Load, because DisplayConflicts queries through this connection.
			con.Open();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardConflicts));
			this.dsConflictPush = new System.Data.DataSet();
			this.Conflicts = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcTableName = new System.Data.DataColumn();
			this.dcItemID = new System.Data.DataColumn();
			this.dcDirection = new System.Data.DataColumn();
			this.dcFieldName = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dcServerCRC = new System.Data.DataColumn();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.wizard = new Caltanex.Wizard();
			this.pnlConflicts = new Caltanex.Panel();
			this.btnSave = new Caltanex.HiButton();
			this.label5 = new System.Windows.Forms.Label();
			this.fgConflicts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlProgress = new Caltanex.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pbSynchronize = new System.Windows.Forms.ProgressBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.dsConflictPush)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Conflicts)).BeginInit();
			this.wizard.SuspendLayout();
			this.pnlConflicts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgConflicts)).BeginInit();
			this.pnlProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// dsConflictPush
			// 
			this.dsConflictPush.DataSetName = "dsConflictPush";
			this.dsConflictPush.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsConflictPush.Tables.AddRange(new System.Data.DataTable[] {
																				this.Conflicts});
			// 
			// Conflicts
			// 
			this.Conflicts.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dcID,
																			 this.dcTableName,
																			 this.dcItemID,
																			 this.dcDirection,
																			 this.dcFieldName,
																			 this.dataColumn1,
																			 this.dcServerCRC});
			this.Conflicts.TableName = "Conflicts";
			// 
			// dcID
			// 
			this.dcID.ColumnName = "ID";
			this.dcID.DataType = typeof(System.Guid);
			// 
			// dcTableName
			// 
			this.dcTableName.ColumnName = "TableName";
			// 
			// dcItemID
			// 
			this.dcItemID.ColumnName = "ItemID";
			this.dcItemID.DataType = typeof(System.Guid);
			// 
			// dcDirection
			// 
			this.dcDirection.Caption = "Direction";
			this.dcDirection.ColumnName = "Direction";
			this.dcDirection.DataType = typeof(int);
			// 
			// dcFieldName
			// 
			this.dcFieldName.Caption = "FieldName";
			this.dcFieldName.ColumnName = "FieldName";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "NewValue";
			this.dataColumn1.ColumnName = "NewValue";
			// 
			// dcServerCRC
			// 
			this.dcServerCRC.Caption = "ServerCRC";
			this.dcServerCRC.ColumnName = "ServerCRC";
			this.dcServerCRC.MaxLength = 50;
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=DEVPC;packet size=4096;user id=sa;integrated security=SSPI;data sour" +
				"ce=dbserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// wizard
			// 
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlConflicts);
			this.wizard.Controls.Add(this.pnlProgress);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlConflicts,
															  this.pnlProgress});
			this.wizard.ShowButtons = false;
			this.wizard.Size = new System.Drawing.Size(778, 395);
			this.wizard.TabIndex = 294;
			// 
			// pnlConflicts
			//
			this.pnlConflicts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlConflicts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlConflicts.Controls.Add(this.pictureBox1);
			this.pnlConflicts.Controls.Add(this.btnSave);
			this.pnlConflicts.Controls.Add(this.label5);
			this.pnlConflicts.Controls.Add(this.fgConflicts);
			this.pnlConflicts.Controls.Add(this.label1);
			this.pnlConflicts.Location = new System.Drawing.Point(0, 0);
			this.pnlConflicts.Name = "pnlConflicts";
			this.pnlConflicts.Size = new System.Drawing.Size(778, 395);
			this.pnlConflicts.TabIndex = 4;
			this.pnlConflicts.Text = "Conflicts";
			this.pnlConflicts.ThemeAware = false;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(699, 351);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 297;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(5, 357);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(625, 19);
			this.label5.TabIndex = 295;
			this.label5.Text = "Note: To set all of the items to \"Accept Yours\" or \"Accept Theirs\" click the corr" +
				"esponding column header.";
			// 
			// fgConflicts
			// 
			this.fgConflicts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgConflicts.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgConflicts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgConflicts.BackColor = System.Drawing.Color.Gainsboro;
			this.fgConflicts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgConflicts.ColumnInfo = "6,0,0,0,0,90,Columns:0{Width:150;Name:\"Name\";Caption:\"Name\";AllowDragging:False;Al" +
				"lowEditing:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:Cent" +
				"erCenter;}\t1{Width:150;Name:\"Field\";Caption:\"Field\";AllowDragging:False;AllowEdit" +
				"ing:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCente" +
				"r;}\t2{Width:150;Name:\"Local Value\";Caption:\"Your Change\";AllowDragging:False;Allow" +
				"Editing:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterC" +
				"enter;}\t3{Width:150;Name:\"Server Value\";Caption:\"Their Change\";AllowDragging:False" +
				";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:C" +
				"enterCenter;}\t4{Width:75;AllowSorting:False;Caption:\"Accept Yours\";DataType:System." +
				"Boolean;TextAlign:CenterTop;TextAlignFixed:CenterTop;ImageAlign:CenterTop;ImageA" +
				"lignFixed:CenterTop;}\t5{Width:70;AllowSorting:False;Caption:\"Accept Theirs\";DataTyp" +
				"e:System.Boolean;TextAlign:CenterTop;TextAlignFixed:CenterTop;ImageAlign:CenterT" +
				"op;ImageAlignFixed:CenterTop;}\t";
			this.fgConflicts.ExtendLastCol = true;
			this.fgConflicts.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgConflicts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgConflicts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgConflicts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgConflicts.Location = new System.Drawing.Point(3, 109);
			this.fgConflicts.Name = "fgConflicts";
			this.fgConflicts.Rows.Count = 1;
			this.fgConflicts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgConflicts.ShowSort = false;
			this.fgConflicts.Size = new System.Drawing.Size(769, 239);
			this.fgConflicts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;TextAlign:LeftCenter;WordWrap:True;Borde" +
				"r:Flat,1,Black,Both;}\tAlternate{BackColor:White;}\tFixed{BackColor:Control;ForeCol" +
				"or:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;F" +
				"oreColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tF" +
				"rozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDa" +
				"rkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:" +
				"ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgConflicts.TabIndex = 294;
			this.fgConflicts.Tree.Column = 0;
			this.fgConflicts.Tree.LineColor = System.Drawing.Color.Gray;
			this.fgConflicts.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Flat)));
			this.fgConflicts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgConflicts_MouseDown);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(104, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(660, 94);
			this.label1.TabIndex = 296;
			this.label1.Text = "During the synchronization process there were conflicts between changes you have" +
				" made and changes that other users have made. If you are a Network User these co" +
				"nflicts occurred when your office database was synchronized with a database at an" +
				"other location. Below is a list of changes with what you have changed a given ite" +
				"m to and what the other user changed the item to.  You may select via the check " +
				"boxes beside each entry to either accept your changes or accept their changes.  W" +
				"hen complete click Save and the items will be updated.";
			// 
			// pnlProgress
			// 
			this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.label2);
			this.pnlProgress.Controls.Add(this.pbSynchronize);
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(778, 395);
			this.pnlProgress.TabIndex = 5;
			this.pnlProgress.Text = "Progress";
			this.pnlProgress.ThemeAware = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 154);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(759, 18);
			this.label2.TabIndex = 297;
			this.label2.Text = "Synchronizing changes...";
			// 
			// pbSynchronize
			// 
			this.pbSynchronize.Location = new System.Drawing.Point(9, 174);
			this.pbSynchronize.Name = "pbSynchronize";
			this.pbSynchronize.Size = new System.Drawing.Size(761, 33);
			this.pbSynchronize.TabIndex = 6;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(96, 96);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 298;
			this.pictureBox1.TabStop = false;
			// 
			// frmWizardConflicts
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(778, 395);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWizardConflicts";
			this.ShowInTaskbar = false;
			this.Text = "Synchronization Conflicts";
			this.Load += new System.EventHandler(this.frmWizardConflicts_Load);
			this.Closed += new System.EventHandler(this.frmWizardConflicts_Closed);
			this.Activated += new System.EventHandler(this.frmWizardConflicts_Activated);
			// Mono raises Activated for no top-level window when the window manager doesn't publish the active window: Shown does the first time.
			this.Shown += new System.EventHandler(this.frmWizardConflicts_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dsConflictPush)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Conflicts)).EndInit();
			this.wizard.ResumeLayout(false);
			this.pnlConflicts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgConflicts)).EndInit();
			this.pnlProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Conflicts
		/// <summary>
		/// For each SyncConflicts row of the current user, builds a readable item label and display
		/// values, then adds a grid row when the values differ. Returns true when at least one data
		/// row was added, hidden rows included.
		/// </summary>
		private bool DisplayConflicts()
		{
			string strCol = "";
			string strVal = "";
			string strTable = "";
			string strField = "";
			string strNewVal;
			string strSrvVal;

			this.Cursor = Cursors.WaitCursor;

			// Keeping only the header row lets the method be called again without duplicating
			// rows.
			fgConflicts.Rows.Count = 1;
			// Painting stays suspended while rows are added and is turned back on after
			// AutoSizeRows.
			fgConflicts.Redraw = false;

			using (DataTable dtCheck = Caltanex.SQL.Utils.DataTable("SELECT * FROM SyncConflicts WHERE LocalUserID = '" + User.UserID + "'", con))
			{
				foreach (DataRow dr in dtCheck.Rows)
				{
					try
					{
						// The table's nameField extended property names the column that labels the
						// item; if the query throws, the label stays empty.
						strCol = Caltanex.ConvertEx.ToString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('nameField', 'user', 'dbo', 'table', '" + dr["TableName"].ToString() + "', NULL, NULL)"));
					}
					catch
					{
						strCol = "";
					}

					if (strCol != null && strCol.Length > 0)
					{
						// A value such as "Members.Name" means the label lives in another table
						// reached through a key column, while a dot at position 0 falls through to
						// the direct lookup below.
						if (strCol.IndexOf(".") > 0)
						{
							strTable = strCol.Substring(0, strCol.IndexOf("."));
							strField = strCol.Substring(strCol.IndexOf(".") + 1);

							// For a plural table the key column is the singular name plus "ID":
							// "Members.Name" on table Orders reads MemberID from Orders and then
							// Name from Members for that ID.
							if (strTable.Substring(strTable.Length - 1).ToLower() == "s")
							{
								// Users first tries a UserID column; if that throws, it goes
								// through the row's UserStreamID to UserStreams.UserID.
								if (strTable == "Users")
								{
									try
									{
										strVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("Select " + strTable.Substring(0, strTable.Length - 1) + "ID from " + dr["TableName"].ToString() + " WHERE ID = '" + dr["ItemID"].ToString() + "'"));
									}
									catch
									{
										try
										{
											strVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("SELECT UserStreamID FROM " + dr["TableName"].ToString() + " WHERE (ID = '" + dr["ItemID"].ToString() + "')"));
											strVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("SELECT UserID FROM UserStreams WHERE (ID = '" + strVal + "')"));
										}
										catch
										{
											strVal = "";
										}
									}
								}
								else
								{
									strVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("Select " + strTable.Substring(0, strTable.Length - 1) + "ID from " + dr["TableName"].ToString() + " WHERE ID = '" + dr["ItemID"].ToString() + "'"));
								}
							}
							else
							{
								// A table name that does not end in "s" is used whole, so
								// "Staff.Name" reads StaffID.
								strVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("Select " + strTable.Substring(0, strTable.Length) + "ID from " + dr["TableName"].ToString() + " WHERE ID = '" + dr["ItemID"].ToString() + "'"));
							}

							// With no key value found, the label is left empty.
							if (strVal != "")
							{
								strCol = Caltanex.ConvertEx.ToString(SQLUtils.Value("Select " + strField + " from " + strTable + " WHERE ID = '" + strVal + "'"));
							}
							else
							{
								strCol = "";
							}
						}
						else
						{
							// Without a dot, the label column is read straight from the
							// conflicting row.
							strCol = Caltanex.ConvertEx.ToString(SQLUtils.Value("Select " + strCol + " from " + dr["TableName"].ToString() + " WHERE ID = '" + dr["ItemID"].ToString() + "'"));
						}
					}

					// These raw stored values are what the grid shows unless the column lookup
					// below replaces them.
					strNewVal = Caltanex.ConvertEx.ToString(dr["LocalValue"]);
					strSrvVal = Caltanex.ConvertEx.ToString(dr["RemoteValue"]);

					// sp_columns returns metadata for the conflicting column, and only columns
					// whose DATA_TYPE equals "-11" get their values replaced by a looked-up name.
					using (DataTable dtCheck2 = Caltanex.SQL.Utils.DataTable("sp_columns @table_name = '" + dr["TableName"].ToString() + "', @column_name = '" + dr["FieldName"].ToString() + "'", con))
					{

						if (dtCheck2 != null)
							if (dtCheck2.Rows.Count > 0)
								if (Caltanex.ConvertEx.ToString(dtCheck2.Rows[0]["DATA_TYPE"]) == "-11")
								{
									strNewVal = "";
									strSrvVal = "";

									// Maps the field name to the table that holds the referenced
									// record.
									switch (Caltanex.ConvertEx.ToString(dr["FieldName"]).ToUpper())
									{
										case "PARENTCOMPANYID":
										case "REFERREDTOID":
										case "LEADID":
										case "POTENTIALCUSTOMERID":
										case "BILLTOMEMBERID":
										case "COMPETITORID":
											strTable = "Members";
											break;
										case "OWNERID":
										case "ENTEREDBY":
										case "MODIFIEDBY":
										case "TAKENBYID":
										case "CREATEDBY":
										case "BYID":
											strTable = "Users";
											break;
										case "RELATEDPRODUCTID":
											strTable = "Products";
											break;
										case "SPECDESCID":
											strTable = "Specifications";
											break;
										case "ENQUIRYID":
											strTable = "EnquiryMethods";
											break;
										case "TERRITORYID":
											strTable = "Territories";
											break;
										case "CATEGORYID":
											strTable = "Categories";
											break;
										case "SECONDARYCATEGORYID":
											strTable = "Categories";
											break;
										case "OFFICETYPEID":
											strTable = "AddressType";
											break;
										case "INDUSTRYID":
											strTable = "Industries";
											break;
										case "DISCOUNTPRICELIST":
											strTable = "PriceLists";
											break;
										case "MEMBERSTAFFID":
											strTable = "MemberPersons";
											break;
										case "COMPANYID":
											strTable = "Companies";
											break;
										case "DIVISIONID":
											strTable = "CompanyDivisions";
											break;
										case "DEFAULTACCOUNTID":
											strTable = "Accounts";
											break;
										case "RELATEDKNOWLEDGEBASEID":
											strTable = "KnowledgeBase";
											break;
										case "FREIGHTTERMSID":
										case "CUSTOMDATAID":
										case "KNOWLEDGEBASEID":
											// Drops the last two characters, so "FreightTermsID"
											// becomes "FreightTerms".
											strTable = Caltanex.ConvertEx.ToString(dr["FieldName"]);
											strTable = strTable.Substring(0, strTable.Length - 2);
											break;
										case "INCIDENTSTATUS":
											strTable = "IncidentStatuses";
											break;
										case "USERSTREAMID":
										case "USERSTREAMVIEWID":
											// User stream IDs are shown as the owning user's
											// FullName through two lookups, and a non-empty result
											// skips the generic lookup below.
											if (Caltanex.ConvertEx.ToString(dr["LocalValue"]) != "")
											{
												strNewVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users", "FullName", SQLUtils.Value("UserStreams", "UserID", dr["LocalValue"].ToString()).ToString()));
											}
											if (Caltanex.ConvertEx.ToString(dr["RemoteValue"]) != "")
											{
												strSrvVal = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users", "FullName", SQLUtils.Value("UserStreams", "UserID", dr["RemoteValue"].ToString()).ToString()));
											}
											break;
										default:
											// Strips the trailing two characters and adds "s" when
											// missing: "RegionID" becomes "Regions", while
											// "StatusID" stays "Status"; names of two characters
											// or fewer are used unchanged.
											strTable = Caltanex.ConvertEx.ToString(dr["FieldName"]);
											if (strTable.Length > 2)
											{
												strTable = strTable.Substring(0, strTable.Length - 2);
												if (strTable.Substring(strTable.Length - 1).ToString().ToLower() != "s")
												{
													strTable = strTable + "s";
												}
											}
											break;
									}

									// The generic name lookup runs only when neither value was
									// resolved above.
									if (strNewVal == "" && strSrvVal == "")
									{
										try
										{
											// The referenced table's nameField property picks the
											// display column, with "Name" as the fallback when the
											// query throws.
											strField = Caltanex.ConvertEx.ToString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('nameField', 'user', 'dbo', 'table', '" + strTable + "', NULL, NULL)"));
										}
										catch
										{
											strField = "Name";
										}

										try
										{
											strNewVal = Caltanex.ConvertEx.ToString(SQLUtils.Value(strTable, strField, dr["LocalValue"].ToString()));
										}
										catch
										{
											// A failed lookup leaves that value empty and clears
											// the item label.
											strCol = "";
										}

										try
										{
											strSrvVal = Caltanex.ConvertEx.ToString(SQLUtils.Value(strTable, strField, dr["RemoteValue"].ToString()));
										}
										catch
										{
											strCol = "";
										}
									}
								}
					}

					// Conflicts whose values match after resolving, or that concern PHOTO,
					// DOCUMENT or LOGO fields, get no grid row, so Save neither applies nor
					// deletes them.
					if (Caltanex.ConvertEx.ToString(dr["TableName"]) != "" && Caltanex.ConvertEx.ToString(dr["ItemID"]) != "" &&
						strNewVal != strSrvVal && Caltanex.ConvertEx.ToString(dr["FieldName"]).ToUpper() != "PHOTO" &&
						Caltanex.ConvertEx.ToString(dr["FieldName"]).ToUpper() != "DOCUMENT" &&
						Caltanex.ConvertEx.ToString(dr["FieldName"]).ToUpper() != "LOGO")
					{
						// Tab-separated text fills columns 0 to 3 as "Table - label", field, local
						// value and remote value; the two checkbox columns start unset.
						fgConflicts.AddItem(Caltanex.ConvertEx.ToString(dr["TableName"]) + " - " +
							strCol + "\t" +
							Caltanex.ConvertEx.ToString(dr["FieldName"]) + "\t" +
							strNewVal + "\t" +
							strSrvVal);

						// btnSave_Click reads this ID to reload the full conflict record.
						fgConflicts.Rows[fgConflicts.Rows.Count - 1].UserData = dr["ID"];
						// For non-admins, UserTypes conflicts are hidden and preset to Accept
						// Theirs, so Save applies the remote value without showing them.
						if (Common.ReturnSecurityPermission("isAdmin") != true &&
							Caltanex.ConvertEx.ToString(dr["TableName"]).ToUpper() == "USERTYPES")
						{
							fgConflicts.Rows[fgConflicts.Rows.Count - 1].Visible = false;

							CellRange cr = fgConflicts.GetCellRange(fgConflicts.Rows.Count - 1, 5);
							cr.Checkbox = CheckEnum.Checked;
						}

						// The same rule hides conflicts on other users' records from non-admins;
						// the cast requires ItemID to hold a Guid.
						if (Common.ReturnSecurityPermission("isAdmin") != true && Caltanex.ConvertEx.ToString(dr["TableName"]).ToUpper() == "USERS" && ((Guid)dr["ItemID"]) != User.UserID)
						{
							fgConflicts.Rows[fgConflicts.Rows.Count - 1].Visible = false;

							CellRange cr = fgConflicts.GetCellRange(fgConflicts.Rows.Count - 1, 5);
							cr.Checkbox = CheckEnum.Checked;
						}
					}
				}
			}

			// Rows grow to fit wrapped text, since the Normal style sets WordWrap.
			fgConflicts.AutoSizeRows();
			// Clears the selection so no row starts highlighted.
			fgConflicts.Row = -1;
			fgConflicts.Redraw = true;

			this.Cursor = Cursors.Default;

			this.Focus();

			// A count of 1 means only the header row remains.
			if (fgConflicts.Rows.Count == 1)
			{
				HasRows = false;
				return false;
			}
			else
			{
				HasRows = true;
				return true;
			}
		}

		private void frmWizardConflicts_Load(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SetIcons(this);
			Evolution.Windows.WindowLayout.SetWindowLocation(this);

			// HasRows is already set inside DisplayConflicts; this assignment stores the same
			// value.
			HasRows = DisplayConflicts();
		}
		#endregion

		private void frmWizardConflicts_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
			this.Cursor = Cursors.Default;

			// Queries the conflict table again after closing, resetting the grid and HasRows to
			// whatever records remain.
			HasRows = DisplayConflicts();
		}

		/// <summary>
		/// A click on the header of column 4 or 5 checks that column and unchecks the other for
		/// every visible data row, while hidden rows keep their preset choice. On a data row the
		/// choice is swapped only when the other box is checked; any exception leaves the boxes
		/// unchanged.
		/// </summary>
		private void fgConflicts_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int Row = 0;
			int Col = 0;
			CellRange cr;
			CellRange crY;
			try
			{
				Row = fgConflicts.MouseRow;
				Col = fgConflicts.MouseCol;

				cr = fgConflicts.GetCellRange(Row, 4);
				crY = fgConflicts.GetCellRange(Row, 5);

				if (Row == 0)
				{
					foreach (C1.Win.C1FlexGrid.Row r in fgConflicts.Rows)
					{
						if (r.Index > 0 && r.Visible)
						{
							cr = fgConflicts.GetCellRange(r.Index, 4);
							crY = fgConflicts.GetCellRange(r.Index, 5);

							try
							{
								if (Col == 4)
								{
									if (crY.Checkbox == CheckEnum.Checked)
									{
										crY.Checkbox = CheckEnum.Unchecked;
									}

									cr.Checkbox = CheckEnum.Checked;
								}
								else if (Col == 5)
								{
									if (cr.Checkbox == CheckEnum.Checked)
									{
										cr.Checkbox = CheckEnum.Unchecked;
									}

									crY.Checkbox = CheckEnum.Checked;
								}
							} 
							catch 
							{}
						}
					}
				}
				else
				{
					try
					{
						if (Col == 4)
						{
							if (crY.Checkbox == CheckEnum.Checked)
							{
								crY.Checkbox = CheckEnum.Unchecked;

								cr.Checkbox = CheckEnum.Checked;
							}
						}
						else if (Col == 5)
						{
							if (cr.Checkbox == CheckEnum.Checked)
							{
								cr.Checkbox = CheckEnum.Unchecked;

								crY.Checkbox = CheckEnum.Checked;
							}
						}
					}
					catch{}
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Checks that every data row has a choice, builds one dsConflictPush row per checked row,
		/// applies the changes, and closes with OK.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			if (fgConflicts.Rows.Count == 1)
			{
				this.Cursor = Cursors.Default;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}

			cUpdateSync = new clsUpdateSync();

			int i;
			// Hidden rows are checked too, but they already hold their preset Accept Theirs.
			for (i = 1; i < fgConflicts.Rows.Count; i++)
			{
				if (fgConflicts.GetCellRange(i, 4).Checkbox == CheckEnum.Unchecked)
				{
					if (fgConflicts.GetCellRange(i, 5).Checkbox == CheckEnum.Unchecked)
					{
						MessageBox.Show("You must select either the Remote or Local value for all of the items on the list.");
						this.Cursor = Cursors.Default;
						return;
					}
				}
			}

			for (i = 1; i < fgConflicts.Rows.Count; i++)
			{
				if (fgConflicts.GetCellRange(i, 4).Checkbox == CheckEnum.Checked ||
					fgConflicts.GetCellRange(i, 5).Checkbox == CheckEnum.Checked)
				{
					System.Data.DataRow nr = dsConflictPush.Tables["Conflicts"].NewRow();

					// The record is reloaded because the grid shows resolved names, while the
					// update needs the stored values and ServerCRC.
					using (DataTable dtCheck = Caltanex.SQL.Utils.DataTable("SELECT * FROM SyncConflicts WHERE ID = '" + fgConflicts.Rows[i].UserData.ToString() + "'", con))
					{

						nr["ID"] = dtCheck.Rows[0]["ID"].ToString();
						nr["TableName"] = dtCheck.Rows[0]["TableName"].ToString();
						nr["ItemID"] = dtCheck.Rows[0]["ItemID"].ToString();
						nr["FieldName"] = dtCheck.Rows[0]["FieldName"].ToString();

						// When both boxes are checked, Accept Yours wins because it is tested
						// first.
						if (fgConflicts.GetCellRange(i, 4).Checkbox == CheckEnum.Checked)
						{
							nr["Direction"] = 1;
							nr["NewValue"] = dtCheck.Rows[0]["LocalValue"].ToString();
						}
						else if (fgConflicts.GetCellRange(i, 5).Checkbox == CheckEnum.Checked)
						{
							nr["Direction"] = 0;
							nr["NewValue"] = dtCheck.Rows[0]["RemoteValue"].ToString();
						}
						nr["ServerCRC"] = dtCheck.Rows[0]["ServerCRC"].ToString();

						dsConflictPush.Tables["Conflicts"].Rows.Add(nr);
					}
				}
			}

			// Local changes are written first; when Program.Remote is set a sync failure is only
			// shown, and the form still closes with OK.
			PushChanges(dsConflictPush);

			if (Program.Remote)
			{
				try
				{
					cUpdateSync.SyncronizeConflicts(dsConflictPush);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}

			this.Cursor = Cursors.Default;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// For each resolved conflict, reads the conflicting field from its item and, when exactly
		/// one record matches, updates that field along with Modified and ModifiedByID. The
		/// SyncConflicts record is then deleted, unless the UPDATE threw.
		/// </summary>
		private void PushChanges(System.Data.DataSet dsChanges)
		{
			int i;
			foreach (DataRow drr in dsChanges.Tables["Conflicts"].Rows)
			{
				using (DataTable dtCheck = Caltanex.SQL.Utils.DataTable("SELECT " + drr["FieldName"].ToString() + " FROM " + drr["TableName"].ToString() + " WHERE ID = '" + drr["ItemID"].ToString() + "'", con))
				{
					// When the item no longer exists, no update is made but the conflict record is
					// still deleted.
					if (dtCheck.Rows.Count == 1) //check existing record 
					{
						string StrSQl = "UPDATE " + drr["TableName"].ToString() + " SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', ";
						SqlCommand cmd = new SqlCommand();
						// The query selected only the conflicting field, so at most one assignment
						// is added; an auto-increment column adds none.
						for (i = 0; i < dtCheck.Columns.Count; i++)
						{
							if (dtCheck.Columns[i].AutoIncrement == false)
							{
								if (drr["NewValue"] == null | drr["NewValue"] == System.DBNull.Value)
								{
									StrSQl += dtCheck.Columns[i].ColumnName + " = NULL, ";
								}
								else
								{
									if (dtCheck.Columns[i].DataType == typeof(System.DateTime))
									{
										if (drr["NewValue"].ToString() == "")
										{
											StrSQl += dtCheck.Columns[i].ColumnName + " = NULL, ";
										}
										else
										{
											// An empty string becomes NULL, and any other date is
											// written as text in a 12-hour format with AM/PM.
											StrSQl += dtCheck.Columns[i].ColumnName + " = '" + Caltanex.ConvertEx.ToDate(drr["NewValue"]).ToString("yyyy/MM/dd hh:mm:ss tt") + "', ";
										}
									}
									else if (dtCheck.Columns[i].DataType == typeof(string) | dtCheck.Columns[i].DataType == typeof(Guid))
									{
										// Strings and Guids are quoted after SQLSafeString
										// processes the text.
										StrSQl += dtCheck.Columns[i].ColumnName + " = '" + Caltanex.SQL.Utils.SQLSafeString(drr["NewValue"].ToString()) + "', ";
									}
									else if (dtCheck.Columns[i].DataType == typeof(byte[]))
									{
										// Binary values go through a parameter typed as Image
										// instead of the SQL text.
										cmd.Parameters.Add("@" + dtCheck.Columns[i].ColumnName, System.Data.SqlDbType.Image);
										cmd.Parameters["@" + dtCheck.Columns[i].ColumnName].Value = drr["NewValue"];
										StrSQl += dtCheck.Columns[i].ColumnName + " = @" + dtCheck.Columns[i].ColumnName + ", ";
									}
									else if (dtCheck.Columns[i].DataType == typeof(bool))
									{
										// Booleans are written as the literals 1 or 0.
										if (Caltanex.ConvertEx.ToBool(drr["NewValue"]))
										{
											StrSQl += dtCheck.Columns[i].ColumnName + " = 1, ";
										}
										else
										{
											StrSQl += dtCheck.Columns[i].ColumnName + " = 0, ";
										}
									}
									else
									{
										// Other types go through a parameter, with a trailing
										// ",0000" removed first, so "12,0000" becomes "12".
										string strNumber = drr["NewValue"].ToString();
										if (strNumber.EndsWith(",0000"))
										{
											strNumber = strNumber.Replace(",0000", "");
										}
										cmd.Parameters.AddWithValue("@" + dtCheck.Columns[i].ColumnName, strNumber);
										StrSQl += dtCheck.Columns[i].ColumnName + " = @" + dtCheck.Columns[i].ColumnName + ", ";
									}
								}
							}
						}

						if (StrSQl.Length > 0)
						{
							cmd.Connection = con;
							// Removes the trailing ", " left by the last assignment.
							StrSQl = StrSQl.Substring(0, StrSQl.Length - 2);
							try
							{
								cmd.CommandText = StrSQl + " WHERE ID = '" + drr["ItemID"].ToString() + "'";
								cmd.ExecuteNonQuery();
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message);
								// Skipping the DELETE keeps the conflict record when the update
								// fails.
								continue;
							}
						}
					}
				}

				Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM SyncConflicts WHERE ID = '" + drr["ID"].ToString() + "'", con);
			}
		}

		/// <summary>
		/// Also wired to Shown; because Load has already run DisplayConflicts, an empty list closes
		/// the form with OK before the user sees it.
		/// </summary>
		private void frmWizardConflicts_Activated(object sender, System.EventArgs e)
		{
			if (HasRows == false)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
}
