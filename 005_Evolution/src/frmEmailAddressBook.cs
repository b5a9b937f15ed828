/*
 * Lets the user choose To, CC and BCC recipients for an email and returns them as
 * semicolon-separated strings. The constructor parses the caller's three address strings into
 * three identical in-memory tables, each bound to a list box. A search box fills a results grid
 * from four database queries. The To, CC and BCC buttons copy the selected grid rows into the
 * matching table, expanding distribution lists, and the Delete key removes an entry from a list.
 * Save walks the three tables, rebuilds the strings in the same "Name (address)" form the
 * constructor reads, and raises PlaintText when a recipient is flagged as plain-text only.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Evolution {
	/// <summary>
	/// Callers read the results from the public ToAddress, CCAddress, BCCAddress and PlaintText
	/// fields. Only Save fills them, so after Cancel they keep their initial empty and false
	/// values.
	/// </summary>
	public class frmEmailAddressBook : System.Windows.Forms.Form {
		#region Local Members
		private Caltanex.HiButton btnSearch;
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnTo;
		private Caltanex.HiButton btnCC;
		private Caltanex.HiButton btnBCC;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox lstTo;
		/// <summary>
		/// dsTo, dsCC and dsBCC each hold one table named Addresses with EmailAddress, EmailName
		/// and a non-null auto-incrementing integer ID key seeded at 1. The code reaches all three
		/// by that table name rather than by their field names.
		/// </summary>
		private System.Data.DataSet dsTo;
		private System.Data.DataTable Addresses;
		private System.Data.DataColumn EmailAddress;
		private System.Data.DataColumn EmailName;
		private System.Windows.Forms.ListBox lstCC;
		private System.Windows.Forms.ListBox lstBCC;
		private System.Data.DataColumn ID;
		private System.Data.DataSet dsCC;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataSet dsBCC;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		/// <summary>
		/// Search results bound to the grid. IDValue is a non-null Guid primary key, so every
		/// result row needs a distinct ID that converts to a Guid.
		/// </summary>
		private System.Data.DataSet dsSearch;
		private System.Data.DataTable Results;
		private System.Data.DataColumn Email;
		private System.Data.DataColumn IDValue;
		private System.Data.DataColumn theName;
		private System.Data.DataColumn Company;
		private Caltanex.TextBoxEx txtFind;
		/// <summary>
		/// Output strings, empty until Save appends each table's entries to them.
		/// </summary>
		public string ToAddress = "";
		public string CCAddress = "";
		public string BCCAddress = "";
		private C1.Win.C1FlexGrid.C1FlexGrid fgList;
		/// <summary>
		/// Set to true by CheckPlainText when a saved recipient is marked plain-text only; no code
		/// here sets it back to false.
		/// </summary>
		public bool PlaintText = false;

		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Each argument must be non-null, since Split is called outside the try blocks.
		/// </summary>
		public frmEmailAddressBook(string ToAddresses, string CCAddresses, string BCCAddresses) {
			InitializeComponent();

			DataRow dr;

			#region Setup Addresses

			string[] strSplit = ToAddresses.Split(";".ToCharArray());

			for (int i = 0; i < strSplit.Length; i++) {
				try {
					// Entries without '@' are ignored, including the empty entry left by a
					// trailing ';'.
					if (strSplit[i].IndexOf("@") != -1) {
						dr = dsTo.Tables["Addresses"].NewRow();

						// For "Desk (d@x)", '(' is at index 5, so the name is Substring(0, 4) =
						// "Desk", which drops the character just before '('. ')' is at index 9, so
						// the address is Substring(6, 3) = "d@x". An entry that starts with '(' or
						// lacks ')' gives a negative length, throws, and the catch skips that
						// entry.
						if (strSplit[i].IndexOf("(") != -1) {
							dr["EmailName"] = strSplit[i].Substring(0, strSplit[i].IndexOf("(") - 1).Trim();
							dr["EmailAddress"] = strSplit[i].Substring(strSplit[i].IndexOf("(") + 1, (strSplit[i].IndexOf(")")) - (strSplit[i].IndexOf("(") + 1)).Trim();
						} else {
							// A bare address serves as both name and address, which lets Save
							// write it back without parentheses.
							dr["EmailAddress"] = strSplit[i].Trim();
							dr["EmailName"] = strSplit[i].Trim();
						}

						dsTo.Tables["Addresses"].Rows.Add(dr);
					}
				} catch {
					// Parse errors
				}
			}

			// Same parsing as the To entries, into the CC table.
			strSplit = CCAddresses.Split(";".ToCharArray());

			for (int i = 0; i < strSplit.Length; i++) {
				try {
					if (strSplit[i].IndexOf("@") != -1) {
						dr = dsCC.Tables["Addresses"].NewRow();

						if (strSplit[i].IndexOf("(") != -1) {
							dr["EmailName"] = strSplit[i].Substring(0, strSplit[i].IndexOf("(") - 1).Trim();
							dr["EmailAddress"] = strSplit[i].Substring(strSplit[i].IndexOf("(") + 1, (strSplit[i].IndexOf(")")) - (strSplit[i].IndexOf("(") + 1)).Trim();
						} else {
							dr["EmailAddress"] = strSplit[i].Trim();
							dr["EmailName"] = strSplit[i].Trim();
						}

						dsCC.Tables["Addresses"].Rows.Add(dr);
					}
				} catch {
					// Parse errors
				}
			}

			// Same parsing again, into the BCC table.
			strSplit = BCCAddresses.Split(";".ToCharArray());

			for (int i = 0; i < strSplit.Length; i++) {
				try {
					if (strSplit[i].IndexOf("@") != -1) {
						dr = dsBCC.Tables["Addresses"].NewRow();

						if (strSplit[i].IndexOf("(") != -1) {
							dr["EmailName"] = strSplit[i].Substring(0, strSplit[i].IndexOf("(") - 1).Trim();
							dr["EmailAddress"] = strSplit[i].Substring(strSplit[i].IndexOf("(") + 1, (strSplit[i].IndexOf(")")) - (strSplit[i].IndexOf("(") + 1)).Trim();
						} else {
							dr["EmailAddress"] = strSplit[i].Trim();
							dr["EmailName"] = strSplit[i].Trim();
						}

						dsBCC.Tables["Addresses"].Rows.Add(dr);
					}
				} catch {
					// Parse errors
				}
			}

			#endregion
		}

		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the schemas of the four tables, binds each list box to its table showing
		/// EmailName, binds the grid to Results, and wires every event handler below.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmailAddressBook));
			this.btnSearch = new Caltanex.HiButton();
			this.dsSearch = new System.Data.DataSet();
			this.Results = new System.Data.DataTable();
			this.theName = new System.Data.DataColumn();
			this.Email = new System.Data.DataColumn();
			this.IDValue = new System.Data.DataColumn();
			this.Company = new System.Data.DataColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.lstTo = new System.Windows.Forms.ListBox();
			this.dsTo = new System.Data.DataSet();
			this.Addresses = new System.Data.DataTable();
			this.EmailAddress = new System.Data.DataColumn();
			this.EmailName = new System.Data.DataColumn();
			this.ID = new System.Data.DataColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBCC = new Caltanex.HiButton();
			this.btnCC = new Caltanex.HiButton();
			this.btnTo = new Caltanex.HiButton();
			this.lstCC = new System.Windows.Forms.ListBox();
			this.dsCC = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.lstBCC = new System.Windows.Forms.ListBox();
			this.dsBCC = new System.Data.DataSet();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.btnCancel = new Caltanex.HiButton();
			this.btnSave = new Caltanex.HiButton();
			this.txtFind = new Caltanex.TextBoxEx();
			this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.dsSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Results)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Addresses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBCC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.Location = new System.Drawing.Point(256, 8);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 29;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// dsSearch
			// 
			this.dsSearch.DataSetName = "dsSearch";
			this.dsSearch.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsSearch.Tables.AddRange(new System.Data.DataTable[] {
																		  this.Results});
			// 
			// Results
			// 
			this.Results.Columns.AddRange(new System.Data.DataColumn[] {
																		   this.theName,
																		   this.Email,
																		   this.IDValue,
																		   this.Company});
			this.Results.Constraints.AddRange(new System.Data.Constraint[] {
																			   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				"IDValue"}, true)});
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
			this.IDValue.ColumnName = "IDValue";
			this.IDValue.DataType = typeof(System.Guid);
			// 
			// Company
			// 
			this.Company.ColumnName = "Company";
			this.Company.DefaultValue = "";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(-1, 293);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(585, 1);
			this.label2.TabIndex = 31;
			// 
			// lstTo
			// 
			this.lstTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstTo.DataSource = this.Addresses;
			this.lstTo.DisplayMember = "EmailName";
			this.lstTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTo.ItemHeight = 16;
			this.lstTo.Location = new System.Drawing.Point(351, 30);
			this.lstTo.Name = "lstTo";
			this.lstTo.Size = new System.Drawing.Size(217, 82);
			this.lstTo.TabIndex = 32;
			this.lstTo.ValueMember = "ID";
			this.lstTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstTo_KeyUp);
			// 
			// dsTo
			// 
			this.dsTo.DataSetName = "NewDataSet";
			this.dsTo.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsTo.Tables.AddRange(new System.Data.DataTable[] {
																	  this.Addresses});
			// 
			// Addresses
			// 
			this.Addresses.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.EmailAddress,
																			 this.EmailName,
																			 this.ID});
			this.Addresses.Constraints.AddRange(new System.Data.Constraint[] {
																				 new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				  "ID"}, true)});
			this.Addresses.PrimaryKey = new System.Data.DataColumn[] {
																		 this.ID};
			this.Addresses.TableName = "Addresses";
			// 
			// EmailAddress
			// 
			this.EmailAddress.ColumnName = "EmailAddress";
			this.EmailAddress.DefaultValue = "";
			// 
			// EmailName
			// 
			this.EmailName.ColumnName = "EmailName";
			this.EmailName.DefaultValue = "";
			// 
			// ID
			// 
			this.ID.AllowDBNull = false;
			this.ID.AutoIncrement = true;
			this.ID.AutoIncrementSeed = 1;
			this.ID.ColumnName = "ID";
			this.ID.DataType = typeof(int);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(351, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 20);
			this.label4.TabIndex = 33;
			this.label4.Text = "Recipients";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBCC
			// 
			this.btnBCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBCC.Enabled = false;
			this.btnBCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBCC.Location = new System.Drawing.Point(285, 206);
			this.btnBCC.Name = "btnBCC";
			this.btnBCC.Size = new System.Drawing.Size(63, 23);
			this.btnBCC.TabIndex = 36;
			this.btnBCC.Text = "BCC...";
			this.btnBCC.Click += new System.EventHandler(this.btnBCC_Click);
			// 
			// btnCC
			// 
			this.btnCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCC.Enabled = false;
			this.btnCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCC.Location = new System.Drawing.Point(285, 118);
			this.btnCC.Name = "btnCC";
			this.btnCC.Size = new System.Drawing.Size(63, 23);
			this.btnCC.TabIndex = 35;
			this.btnCC.Text = "CC...";
			this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
			// 
			// btnTo
			// 
			this.btnTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTo.Enabled = false;
			this.btnTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTo.Location = new System.Drawing.Point(285, 30);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(63, 23);
			this.btnTo.TabIndex = 34;
			this.btnTo.Text = "To...";
			this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// lstCC
			// 
			this.lstCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstCC.DataSource = this.dataTable1;
			this.lstCC.DisplayMember = "EmailName";
			this.lstCC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstCC.ItemHeight = 16;
			this.lstCC.Location = new System.Drawing.Point(351, 118);
			this.lstCC.Name = "lstCC";
			this.lstCC.Size = new System.Drawing.Size(217, 82);
			this.lstCC.TabIndex = 37;
			this.lstCC.ValueMember = "EmailAddress";
			this.lstCC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstCC_KeyUp);
			// 
			// dsCC
			// 
			this.dsCC.DataSetName = "NewDataSet";
			this.dsCC.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsCC.Tables.AddRange(new System.Data.DataTable[] {
																	  this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3});
			this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
																				  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				   "ID"}, true)});
			this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
																		  this.dataColumn3};
			this.dataTable1.TableName = "Addresses";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "EmailAddress";
			this.dataColumn1.DefaultValue = "";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "EmailName";
			this.dataColumn2.DefaultValue = "";
			// 
			// dataColumn3
			// 
			this.dataColumn3.AllowDBNull = false;
			this.dataColumn3.AutoIncrement = true;
			this.dataColumn3.AutoIncrementSeed = 1;
			this.dataColumn3.ColumnName = "ID";
			this.dataColumn3.DataType = typeof(int);
			// 
			// lstBCC
			// 
			this.lstBCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstBCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstBCC.DataSource = this.dataTable2;
			this.lstBCC.DisplayMember = "EmailName";
			this.lstBCC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstBCC.ItemHeight = 16;
			this.lstBCC.Location = new System.Drawing.Point(351, 206);
			this.lstBCC.Name = "lstBCC";
			this.lstBCC.Size = new System.Drawing.Size(217, 82);
			this.lstBCC.TabIndex = 38;
			this.lstBCC.ValueMember = "EmailAddress";
			this.lstBCC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstBCC_KeyUp);
			// 
			// dsBCC
			// 
			this.dsBCC.DataSetName = "NewDataSet";
			this.dsBCC.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsBCC.Tables.AddRange(new System.Data.DataTable[] {
																	   this.dataTable2});
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6});
			this.dataTable2.Constraints.AddRange(new System.Data.Constraint[] {
																				  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				   "ID"}, true)});
			this.dataTable2.PrimaryKey = new System.Data.DataColumn[] {
																		  this.dataColumn6};
			this.dataTable2.TableName = "Addresses";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "EmailAddress";
			this.dataColumn4.DefaultValue = "";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "EmailName";
			this.dataColumn5.DefaultValue = "";
			// 
			// dataColumn6
			// 
			this.dataColumn6.AllowDBNull = false;
			this.dataColumn6.AutoIncrement = true;
			this.dataColumn6.AutoIncrementSeed = 1;
			this.dataColumn6.ColumnName = "ID";
			this.dataColumn6.DataType = typeof(int);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(496, 298);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 70;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(420, 298);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 38);
			this.btnSave.TabIndex = 69;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtFind
			// 
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(3, 7);
			this.txtFind.Margins = new Caltanex.Margins((short)(0), (short)(0));
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(249, 24);
			this.txtFind.TabIndex = 0;
			this.txtFind.Text = "";
			this.txtFind.Value = "";
			this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
			// 
			// fgList
			// 
			this.fgList.BackColor = System.Drawing.SystemColors.Window;
			this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgList.ColumnInfo = "5,1,0,0,0,90,Columns:0{Visible:False;}\t1{Width:51;Name:\"IDValue\";Caption:\"IDValu" +
				"e\";Visible:False;DataType:System.Guid;}\t2{Width:56;Name:\"theName\";Caption:\"Nam" +
				"e\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:38;Name:\"Email\";Captio" +
				"n:\"Email\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:58;Name:\"Compa" +
				"ny\";Caption:\"Company\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgList.DataSource = this.Results;
			this.fgList.ExtendLastCol = true;
			this.fgList.Location = new System.Drawing.Point(4, 36);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgList.Size = new System.Drawing.Size(275, 252);
			this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Cont" +
				"rol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:" +
				"Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highlig" +
				"htText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
				",ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
				"l3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgList.TabIndex = 71;
			this.fgList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_AfterSelChange);
			// 
			// frmEmailAddressBook
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(575, 340);
			this.Controls.Add(this.fgList);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lstBCC);
			this.Controls.Add(this.lstCC);
			this.Controls.Add(this.btnBCC);
			this.Controls.Add(this.btnCC);
			this.Controls.Add(this.btnTo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lstTo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSearch);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmailAddressBook";
			this.ShowInTaskbar = false;
			this.Text = "Address Book";
			this.Load += new System.EventHandler(this.frmEmailAddressBook_Load);
			this.Closed += new System.EventHandler(this.frmEmailAddressBook_Closed);
			((System.ComponentModel.ISupportInitialize)(this.dsSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Results)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Addresses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBCC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Check Plain Text
		/// <summary>
		/// Checks the address first among contact persons of non-individual members. Only if no
		/// such person exists does it fall back to a member whose type is not 7, or is 7 and owned
		/// by the current user. Only the first row read is examined, and the flag can only be
		/// raised.
		/// </summary>
		private void	CheckPlainText(string Address) {
			System.Data.SqlClient.SqlDataReader dr = SQLUtils.DataReader("SELECT MemberPersons.PlainTextOnly FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.Email = '" + Caltanex.SQL.Utils.SQLSafeString(Address.Trim()) + "' AND Members.Individual = 0");

			if (dr.Read()) {
				if (Caltanex.ConvertEx.ToBool(dr["PlainTextOnly"]) == true) {
					this.PlaintText = true;
				}

				dr.Close();
			} else {
				dr.Close();
				dr = SQLUtils.DataReader("SELECT PlainTextOnly FROM Members WHERE Email = '" + Caltanex.SQL.Utils.SQLSafeString(Address.Trim()) + "' AND ((MemberType <> 7) OR (MemberType = 7 AND OwnerID = '" + User.UserID + "'))");

				if (dr.Read() == true) {
					if (Caltanex.ConvertEx.ToBool(dr["PlainTextOnly"]) == true) {
						this.PlaintText = true;
					}
				}

				dr.Close();
			}
		}
		#endregion

		#region Cancel
		/// <summary>
		/// Closes with Cancel, leaving the output fields untouched.
		/// </summary>
		private void	btnCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region Form Load / Form Closing

		/// <summary>
		/// Applies the shared window icons and restores the saved position; the Closed handler
		/// stores the position again.
		/// </summary>
		private void frmEmailAddressBook_Load(object sender, System.EventArgs e) {
			Evolution.Windows.WindowLayout.SetIcons(this);
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
		}

		private void frmEmailAddressBook_Closed(object sender, System.EventArgs e) {
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
		}

		#endregion

		/// <summary>
		/// Calls CheckPlainText once per recipient across all three tables, which is one lookup per
		/// address, before closing with OK.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e) {
			foreach (DataRow dr in dsTo.Tables["Addresses"].Rows) {
				CheckPlainText(dr["EmailAddress"].ToString());

				// Reverses the constructor's parsing: a row whose name equals its address is
				// written bare, and any other row as "Name (address);". Rows (Desk, d@x) and (e@y,
				// e@y) give "Desk (d@x);e@y;".
				if (dr["EmailName"].ToString() == dr["EmailAddress"].ToString()) {
					this.ToAddress += dr["EmailAddress"].ToString() + ";";
				} else {
					this.ToAddress += dr["EmailName"].ToString() + " (" + dr["EmailAddress"].ToString() + ");";
				}
			}

			// Drops the trailing ';', turning "Desk (d@x);e@y;" into "Desk (d@x);e@y". An empty
			// table leaves the string empty.
			if (this.ToAddress.Length > 0) this.ToAddress = this.ToAddress.Substring(0, this.ToAddress.Length - 1);

			// Same formatting for the CC table.
			foreach (DataRow dr in dsCC.Tables["Addresses"].Rows) {
				CheckPlainText(dr["EmailAddress"].ToString());

				if (dr["EmailName"].ToString() == dr["EmailAddress"].ToString()) {
					this.CCAddress += dr["EmailAddress"].ToString() + ";";
				} else {
					this.CCAddress += dr["EmailName"].ToString() + " (" + dr["EmailAddress"].ToString() + ");";
				}
			}

			if (this.CCAddress.Length > 0) this.CCAddress = this.CCAddress.Substring(0, this.CCAddress.Length - 1);

			// Same formatting for the BCC table.
			foreach (DataRow dr in dsBCC.Tables["Addresses"].Rows) {
				CheckPlainText(dr["EmailAddress"].ToString());

				if (dr["EmailName"].ToString() == dr["EmailAddress"].ToString()) {
					this.BCCAddress += dr["EmailAddress"].ToString() + ";";
				} else {
					this.BCCAddress += dr["EmailName"].ToString() + " (" + dr["EmailAddress"].ToString() + ");";
				}
			}

			if (this.BCCAddress.Length > 0) this.BCCAddress = this.BCCAddress.Substring(0, this.BCCAddress.Length - 1);

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Replaces the grid contents with up to ten matches from each of four sources, in this
		/// order: the current user's distribution lists whose names start with the text, then
		/// users, active contact persons of non-individual members, and members. The last three
		/// match the text anywhere in the name and require a non-empty email. Redraw stays off
		/// while rows are added, so the grid repaints once after AutoSizeCols.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e) {
			Cursor = Cursors.WaitCursor;

			string	tempMemberType = "";

			fgList.Redraw = false;
			dsSearch.Clear();

			System.Data.SqlClient.SqlDataReader dr = SQLUtils.DataReader("SELECT TOP 10 ID, Name FROM DistributionLists WHERE UserID = '" + User.UserID + "' AND Name LIKE '" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%' ORDER BY Name");

			while (dr.Read()) {
				DataRow ndr = dsSearch.Tables["Results"].NewRow();

				ndr["theName"] = dr["Name"].ToString();
				ndr["Email"] = "";
				// The To, CC and BCC handlers test for this exact label to decide whether a row is
				// a list to expand, since a list row carries no email of its own.
				ndr["Company"] = "Distribution List";
				ndr["IDValue"] = dr["ID"].ToString();

				dsSearch.Tables["Results"].Rows.Add(ndr);
			}

			dr.Close();

			dr = SQLUtils.DataReader("SELECT TOP 10 ID, FullName, Email FROM Users WHERE FullName LIKE '%" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%' AND Users.Email <> '' ORDER BY FullName");

			while (dr.Read()) {
				DataRow ndr = dsSearch.Tables["Results"].NewRow();

				ndr["theName"] = dr["FullName"].ToString();
				ndr["Email"] = dr["Email"].ToString();
				ndr["Company"] = "Employee";
				ndr["IDValue"] = dr["ID"].ToString();

				dsSearch.Tables["Results"].Rows.Add(ndr);
			}

			dr.Close();

			dr = SQLUtils.DataReader("SELECT TOP 10 MemberPersons.ID, MemberPersons.Name, MemberPersons.Email, Members.MemberType, Members.Name AS Company FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE (MemberPersons.Name LIKE '%" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%') AND MemberPersons.Email <> '' AND Members.Individual = 0 AND MemberPersons.Active = 1 AND " + clsEvolution.ReturnMembersFilter() + " ORDER BY MemberPersons.Name");

			while (dr.Read()) {
				DataRow ndr = dsSearch.Tables["Results"].NewRow();

				ndr["theName"] = dr["Name"].ToString();
				ndr["Email"] = dr["Email"].ToString();

				// Maps member type codes 1 to 7 to display labels. For example, type 3 makes
				// Company "Dealer - " followed by the member's company name.
				switch (Caltanex.ConvertEx.ToByte(dr["MemberType"])) {
					case 1:
						tempMemberType = "Supplier";
						break;
					case 2:
						tempMemberType = "Manufacturer";
						break;
					case 3:
						tempMemberType = "Dealer";
						break;
					case 4:
						tempMemberType = "Customer";
						break;
					case 5:
						tempMemberType = "Lead";
						break;
					case 6:
						tempMemberType = "Contact";
						break;
					case 7:
						tempMemberType = "Personal Contact";
						break;
				}

				ndr["Company"] = tempMemberType + " - " + dr["Company"].ToString();
				ndr["IDValue"] = dr["ID"].ToString();

				dsSearch.Tables["Results"].Rows.Add(ndr);
			}

			dr.Close();

			dr = SQLUtils.DataReader("SELECT TOP 10 ID, Name, Email, MemberType FROM Members WHERE (Name LIKE '%" + Caltanex.SQL.Utils.SQLSafeString(txtFind.Text) + "%') AND " + clsEvolution.ReturnMembersFilter() + " AND Members.Email <> '' ORDER BY Name");

			while (dr.Read()) {
				DataRow ndr = dsSearch.Tables["Results"].NewRow();

				ndr["theName"] = dr["Name"].ToString();
				ndr["Email"] = dr["Email"].ToString();

				switch (Caltanex.ConvertEx.ToByte(dr["MemberType"])) {
					case 1:
						tempMemberType = "Supplier";
						break;
					case 2:
						tempMemberType = "Manufacturer";
						break;
					case 3:
						tempMemberType = "Dealer";
						break;
					case 4:
						tempMemberType = "Customer";
						break;
					case 5:
						tempMemberType = "Lead";
						break;
					case 6:
						tempMemberType = "Contact";
						break;
					case 7:
						tempMemberType = "Personal Contact";
						break;
				}

				// For a member row, the member's own name serves as the company part.
				ndr["Company"] = tempMemberType + " - " + dr["Name"].ToString();
				ndr["IDValue"] = dr["ID"].ToString();

				dsSearch.Tables["Results"].Rows.Add(ndr);
			}

			dr.Close();

			fgList.AutoSizeCols();
			fgList.Redraw = true;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Pressing Enter in the find box runs the search. Marking the key handled keeps the
		/// carriage return out of the text box.
		/// </summary>
		private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Copies every selected grid row into the To table and deselects it, so a second click
		/// does not add it again.
		/// </summary>
		private void btnTo_Click(object sender, System.EventArgs e) {
			foreach (C1.Win.C1FlexGrid.Row drv in fgList.Rows.Selected) {
				if (fgList[drv.Index, "Company"].ToString() == "Distribution List") {
					// Expands the list. For each detail row, Type 0 uses the name and address
					// stored on the detail, Type 1 reads them from MemberPersons and Type 2 from
					// Users, both by ItemID.
					using (System.Data.DataTable dtList = SQLUtils.DataTable("SELECT ID, CASE WHEN Type = 0 THEN Name WHEN Type = 1 THEN (SELECT Name FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT FullName FROM Users WHERE ID = DistributionListDetails.ItemID) END AS Name, CASE WHEN Type = 0 THEN EmailAddress WHEN Type = 1 THEN (SELECT Email FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT Email FROM Users WHERE ID = DistributionListDetails.ItemID) END AS EmailAddress FROM DistributionListDetails WHERE DistributionListID = '" + fgList[drv.Index, "IDValue"].ToString() + "' ORDER BY Name")) {
						foreach (System.Data.DataRow dr in dtList.Rows) {
							System.Data.DataRow	ndr = dsTo.Tables["Addresses"].NewRow();

							// The display name is rebuilt from the parsed first and last name
							// parts, so it usually differs from the address and Save writes the
							// entry in the "Name (address)" form.
							ndr["EmailName"] = Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.Last);
							ndr["EmailAddress"] = dr["EmailAddress"].ToString();

							dsTo.Tables["Addresses"].Rows.Add(ndr);

							// Unselect the item so that we dont keep adding
							drv.Selected = false;
						}
					}
				} else {
					System.Data.DataRow ndr = dsTo.Tables["Addresses"].NewRow();

					// A single person row adds one entry, using the grid's Name and Email cells.
					ndr["EmailName"] = Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.Last);
					ndr["EmailAddress"] = fgList[drv.Index, "Email"].ToString();

					dsTo.Tables["Addresses"].Rows.Add(ndr);

					// Unselect the item so that we dont keep adding
					drv.Selected = false;
				}
			}
		}

		/// <summary>
		/// Same as btnTo_Click, but fills the CC table.
		/// </summary>
		private void btnCC_Click(object sender, System.EventArgs e) {
			foreach (C1.Win.C1FlexGrid.Row drv in fgList.Rows.Selected) {
				if (fgList[drv.Index, "Company"].ToString() == "Distribution List") {
					using (System.Data.DataTable dtList = SQLUtils.DataTable("SELECT ID, CASE WHEN Type = 0 THEN Name WHEN Type = 1 THEN (SELECT Name FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT FullName FROM Users WHERE ID = DistributionListDetails.ItemID) END AS Name, CASE WHEN Type = 0 THEN EmailAddress WHEN Type = 1 THEN (SELECT Email FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT Email FROM Users WHERE ID = DistributionListDetails.ItemID) END AS EmailAddress FROM DistributionListDetails WHERE DistributionListID = '" + fgList[drv.Index, "IDValue"].ToString() + "' ORDER BY Name")) {
						foreach (System.Data.DataRow dr in dtList.Rows) {
							System.Data.DataRow	ndr = dsCC.Tables["Addresses"].NewRow();

							ndr["EmailName"] = Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.Last);
							ndr["EmailAddress"] = dr["EmailAddress"].ToString();

							dsCC.Tables["Addresses"].Rows.Add(ndr);

							// Unselect the item so that we dont keep adding
							drv.Selected = false;
						}
					}
				} else {
					System.Data.DataRow ndr = dsCC.Tables["Addresses"].NewRow();

					ndr["EmailName"] = Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.Last);
					ndr["EmailAddress"] = fgList[drv.Index, "Email"].ToString();

					dsCC.Tables["Addresses"].Rows.Add(ndr);

					// Unselect the item so that we dont keep adding
					drv.Selected = false;
				}
			}
		}

		/// <summary>
		/// Same as btnTo_Click, but fills the BCC table.
		/// </summary>
		private void btnBCC_Click(object sender, System.EventArgs e) {
			foreach (C1.Win.C1FlexGrid.Row drv in fgList.Rows.Selected) {
				if (fgList[drv.Index, "Company"].ToString() == "Distribution List") {
					using (System.Data.DataTable dtList = SQLUtils.DataTable("SELECT ID, CASE WHEN Type = 0 THEN Name WHEN Type = 1 THEN (SELECT Name FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT FullName FROM Users WHERE ID = DistributionListDetails.ItemID) END AS Name, CASE WHEN Type = 0 THEN EmailAddress WHEN Type = 1 THEN (SELECT Email FROM MemberPersons WHERE ID = DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT Email FROM Users WHERE ID = DistributionListDetails.ItemID) END AS EmailAddress FROM DistributionListDetails WHERE DistributionListID = '" + fgList[drv.Index, "IDValue"].ToString() + "' ORDER BY Name")) {
						foreach (System.Data.DataRow dr in dtList.Rows) {
							System.Data.DataRow	ndr = dsBCC.Tables["Addresses"].NewRow();

							ndr["EmailName"] = Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(dr["Name"].ToString(), Caltanex.NameParts.Last);
							ndr["EmailAddress"] = dr["EmailAddress"].ToString();

							dsBCC.Tables["Addresses"].Rows.Add(ndr);

							// Unselect the item so that we dont keep adding
							drv.Selected = false;
						}
					}
				} else {
					System.Data.DataRow ndr = dsBCC.Tables["Addresses"].NewRow();

					ndr["EmailName"] = Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.First) + " " + Caltanex.Text.Parse.Name(fgList[drv.Index, "theName"].ToString(), Caltanex.NameParts.Last);
					ndr["EmailAddress"] = fgList[drv.Index, "Email"].ToString();

					dsBCC.Tables["Addresses"].Rows.Add(ndr);

					// Unselect the item so that we dont keep adding
					drv.Selected = false;
				}
			}
		}

		/// <summary>
		/// KeyValue 46 is the Delete key. The selected list index is used as the row index in the
		/// bound table. Rows here are only ever added and never accepted, so Delete removes an
		/// added row from Rows outright instead of leaving it marked as deleted, and Save never
		/// sees it.
		/// </summary>
		private void lstTo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyValue == 46 && lstTo.SelectedIndex > -1) {
				dsTo.Tables[0].Rows[lstTo.SelectedIndex].Delete();
			}
		}

		/// <summary>
		/// Same Delete-key removal for the CC list.
		/// </summary>
		private void lstCC_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyValue == 46 && lstCC.SelectedIndex > -1) {
				dsCC.Tables[0].Rows[lstCC.SelectedIndex].Delete();
			}
		}

		/// <summary>
		/// Same Delete-key removal for the BCC list.
		/// </summary>
		private void lstBCC_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyValue == 46 && lstBCC.SelectedIndex > -1) {
				dsBCC.Tables[0].Rows[lstBCC.SelectedIndex].Delete();
			}
		}

		/// <summary>
		/// The three add buttons start disabled and are enabled only while at least one grid row is
		/// selected.
		/// </summary>
		private void fgList_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
			this.btnTo.Enabled = fgList.Rows.Selected.Count > 0;
			this.btnCC.Enabled = fgList.Rows.Selected.Count > 0;
			this.btnBCC.Enabled = fgList.Rows.Selected.Count > 0;
		}
	}
}
