/*
 * Lists product loans for the current company, edits the selected loan through the base form's
 * data binding, and shows that loan's contact loans on a second tab. The constructors build the
 * controls and attach the search drop-downs. A search saves any pending edit, rebuilds the WHERE
 * clause of the results query, refills the list and then refreshes security, data and caption. The
 * permission keys "ProductsOnLoanAdd", "ProductsOnLoanChange" and "ProductsOnLoanRemove" gate the
 * add, edit and delete actions. Contact loans are loaded only when the Contact Loans tab is
 * selected.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using System.Resources;


	// Begin Class Definition
	public class frmProductsOnLoan : Evolution.Windows.frmDefaultForm
	{
		public frmProductsOnLoan()
		{
			InitializeComponent();

			FillLists();
		}

		/// <summary>
		/// Opens filtered to one employee. FillLists runs first so the find combo has its employee
		/// drop-down attached before its value is set, and the search then runs straight away.
		/// </summary>
		public frmProductsOnLoan(Guid UserID)
		{
			InitializeComponent();

			FillLists();

			cboFindUser.Value = UserID;

			btnSearch_Click(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Returning true lets the caller go on. If the base check fails, or the user lacks change
		/// permission, the change flag is cleared and true is returned, so nothing is saved.
		/// Otherwise a product and an employee are both required, and each error icon is set or
		/// cleared. The record is saved only when both are present.
		/// </summary>
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			bool errors = false;

			if(!base.ValidateRecord(curTabPage))
			{
				this.Changed = false;
				return true;
			}
			else
			{
				if(!Evolution.Common.ReturnSecurityPermission("ProductsOnLoanChange"))
				{
					MessageBox.Show(this, "You do not have permission to change Product On Loan records.\r\nThe changes will not be saved.");
					this.Changed = false;
					return true;
				}
			}

			if(cboProduct.Value == System.DBNull.Value)
			{
				this.errorProvider.SetError(cboProduct, "You must select a Product.");
				errors = true;
			}
			else
			{
				this.errorProvider.SetError(cboProduct, string.Empty);
			}

			if(cboUser.Value == System.DBNull.Value)
			{
				this.errorProvider.SetError(cboUser, "You must select an Employee.");
				errors = true;
			}
			else
			{
				this.errorProvider.SetError(cboUser, string.Empty);
			}

			// A false result stops callers such as search and New, so the user stays on the
			// invalid record.
			if(errors) return false;

			return this.UpdateRecord();
		}

		protected override void GetData()
		{
			base.FillData();

			// Row 0 is the grid's header row, so Row > 0 means a record is selected.
			btnDelete.Enabled = (fgList.Row > 0 && Evolution.Common.ReturnSecurityPermission("ProductsOnLoanRemove"));
			btnNew.Enabled = Evolution.Common.ReturnSecurityPermission("ProductsOnLoanAdd");
		}

		private void FillLists()
		{
			// The edit and search combos each get their own picker instance, and the product
			// pickers are limited to the user's company division.
			this.cboProduct.DropDownControl = new frmSearchProducts(User.CompanyDivisionID, true);
			this.cboUser.DropDownControl = new frmSearchEmployees();

			this.cboFindProduct.DropDownControl = new frmSearchProducts(User.CompanyDivisionID, true);
			this.cboFindUser.DropDownControl = new frmSearchEmployees();

			Common.FillDropDownList(ref cboOutShippingMethod, "ShippingMethods", "ID", "Name");
			// The return combo reuses the item list loaded for the loan combo, so one query fills
			// both.
			cboInShippingMethod.Items = cboOutShippingMethod.Items;
		}

		protected override void Print()
		{
			// Only the WHERE part of the current results query goes to the report, so it covers
			// the same filter as the list.
			frmReports reports = new frmReports(Evolution.frmReports.Locations.ProductsOnLoan, Common.SQLPart(SQLParts.Where, this.daResults.SelectCommand.CommandText));
			reports.MdiParent = this.MdiParent;
			reports.Show();
		}

		protected override void SetSecurity(bool FirstTime)
		{
			SuspendLayout();

			btnNew.Enabled = Evolution.Common.ReturnSecurityPermission("ProductsOnLoanAdd");
			// On the first call Delete stays disabled whatever the permissions are.
			btnDelete.Enabled = (!FirstTime && Evolution.Common.ReturnSecurityPermission("ProductsOnLoanRemove"));

			// Without change permission, all three tab panels are locked.
			if(!Evolution.Common.ReturnSecurityPermission("ProductsOnLoanChange"))
			{
				LockControls(this.pnlGeneral);
				LockControls(this.pnlDetails);
				LockControls(this.pnlNotes);
			}

			ResumeLayout();
		}

		protected override void UpdateCaption()
		{
			base.UpdateCaption();

			// The search controls are re-enabled each time, and New and Delete are recomputed with
			// the same rules as GetData.
			gbSearch.Enabled = true;
			txtFind.Enabled = true;
			cboFindProduct.Enabled = true;
			cboFindUser.Enabled = true;
			chkFindReturned.Enabled = true;
			btnSearch.Enabled = true;
			btnNew.Enabled = Evolution.Common.ReturnSecurityPermission("ProductsOnLoanAdd");
			btnDelete.Enabled = (fgList.Row > 0 && Evolution.Common.ReturnSecurityPermission("ProductsOnLoanRemove"));
		}

		// Begin Constants, Enums and Variables
		private System.Data.SqlClient.SqlDataAdapter daResults;

		private System.ComponentModel.IContainer components = null;
		// End Constants, Enums and Variables
		private frmProductsOnLoanDS frmProductsOnLoanDS;
		private Caltanex.TextBoxEx txtFind;
		private Caltanex.HiButton btnSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Caltanex.TextBoxEx txtOutCondition;
		private Caltanex.ComboBoxEx cboOutShippingMethod;
		private Caltanex.TextBoxEx txtOutShippingRef;
		private Caltanex.GroupBoxXP gbLoaned;
		private Caltanex.DateCombo dtDueBack;
		private Caltanex.DateCombo dtReturnedOn;
		private Caltanex.DateCombo dtLoanedOn;
		private Caltanex.GroupBoxXP gbReturned;
		private System.Windows.Forms.Label label3;
		private Caltanex.TextBoxEx txtInCondition;
		private Caltanex.ComboBoxEx cboInShippingMethod;
		private Caltanex.TextBoxEx txtInShippingRef;
		private System.Data.SqlClient.SqlDataAdapter daContactLoans;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private Caltanex.HiButton btnContactLoanNew;
		private Caltanex.HiButton btnContactLoanDelete;
		private Caltanex.HiButton btnContactLoanEdit;
		private C1.Win.C1FlexGrid.C1FlexGrid fgContactLoans;
		private Caltanex.TextBoxEx txtNotes;
		private Caltanex.GroupBoxXP gbSearch;
		private Caltanex.SearchCombo cboFindProduct;
		private Caltanex.SearchCombo cboFindUser;
		private Caltanex.CheckBoxXP chkFindReturned;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlDetails;
		private Caltanex.Panel pnlNotes;
		private Caltanex.TextBoxEx txtLoanRef;

		#region Windows Forms Designer generated code
		private Caltanex.TextBoxEx txtSerialNo;
		private Caltanex.SearchCombo cboProduct;
		private Caltanex.SearchCombo cboUser;
		// Allocates objects required for the form and database connections

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProductsOnLoan));
			this.daResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.frmProductsOnLoanDS = new Evolution.frmProductsOnLoanDS();
			this.txtFind = new Caltanex.TextBoxEx();
			this.btnSearch = new Caltanex.HiButton();
			this.txtSerialNo = new Caltanex.TextBoxEx();
			this.cboProduct = new Caltanex.SearchCombo();
			this.cboUser = new Caltanex.SearchCombo();
			this.txtLoanRef = new Caltanex.TextBoxEx();
			this.pnlGeneral = new Caltanex.Panel();
			this.gbReturned = new Caltanex.GroupBoxXP();
			this.label3 = new System.Windows.Forms.Label();
			this.txtInCondition = new Caltanex.TextBoxEx();
			this.cboInShippingMethod = new Caltanex.ComboBoxEx();
			this.txtInShippingRef = new Caltanex.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.gbLoaned = new Caltanex.GroupBoxXP();
			this.txtOutCondition = new Caltanex.TextBoxEx();
			this.cboOutShippingMethod = new Caltanex.ComboBoxEx();
			this.txtOutShippingRef = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.dtDueBack = new Caltanex.DateCombo();
			this.dtReturnedOn = new Caltanex.DateCombo();
			this.dtLoanedOn = new Caltanex.DateCombo();
			this.pnlDetails = new Caltanex.Panel();
			this.fgContactLoans = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnContactLoanNew = new Caltanex.HiButton();
			this.btnContactLoanDelete = new Caltanex.HiButton();
			this.btnContactLoanEdit = new Caltanex.HiButton();
			this.pnlNotes = new Caltanex.Panel();
			this.txtNotes = new Caltanex.TextBoxEx();
			this.daContactLoans = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.gbSearch = new Caltanex.GroupBoxXP();
			this.cboFindUser = new Caltanex.SearchCombo();
			this.cboFindProduct = new Caltanex.SearchCombo();
			this.chkFindReturned = new Caltanex.CheckBoxXP();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.frmProductsOnLoanDS)).BeginInit();
			this.pnlGeneral.SuspendLayout();
			this.gbReturned.SuspendLayout();
			this.gbLoaned.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgContactLoans)).BeginInit();
			this.pnlNotes.SuspendLayout();
			this.gbSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "3,0,0,0,0,105,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataTyp" +
				"e:System.Guid;}\t1{Name:\"ProductName\";Caption:\"Product\";AllowEditing:False;DataT" +
				"ype:System.String;TextAlign:LeftCenter;}\t2{Name:\"SerialNumber\";Caption:\"Serial" +
				"#\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgList.DataSource = this.frmProductsOnLoanDS.UserProductsOnLoan;
			this.fgList.Location = new System.Drawing.Point(3, 130);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(233, 256);
			this.fgList.TabIndex = 2;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(42, 388);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 4;
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(3, 388);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 3;
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new Product On Loan entry.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(81, 388);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 5;
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would li" +
				"ke to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlDetails);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(238, 61);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(505, 363);
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
																											 this.pnlGeneral,
																											 this.pnlDetails,
																											 this.pnlNotes});
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "UserProductsOnLoan";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// daResults
			// 
			this.daResults.SelectCommand = this.sqlSelectCommand1;
			this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																												 new System.Data.Common.DataTableMapping("Table", "UserProductsOnLoan", new System.Data.Common.DataColumnMapping[] {
																																																																																												 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																												 new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
																																																																																												 new System.Data.Common.DataColumnMapping("SerialNumber", "SerialNumber")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT UserProductsOnLoan.ID, Products.Model + \' - \' + Products.Name AS ProductN" +
				"ame, UserProductsOnLoan.SerialNumber FROM UserProductsOnLoan INNER JOIN Products" +
				" ON UserProductsOnLoan.ProductID = Products.ID ORDER BY ProductName, UserProduc" +
				"tsOnLoan.SerialNumber";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// frmProductsOnLoanDS
			// 
			this.frmProductsOnLoanDS.DataSetName = "frmProductsOnLoanDS";
			this.frmProductsOnLoanDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// txtFind
			// 
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.Caption = "Serial/Ref #";
			this.txtFind.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtFind.Location = new System.Drawing.Point(69, 16);
			this.txtFind.MaxLength = 255;
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(163, 24);
			this.txtFind.TabIndex = 0;
			this.txtFind.Text = "";
			this.balloonTooltip.SetToolTipText(this.txtFind, "Allows you to quickly search the available items based on Serial # or Loan Refere" +
				"nce #.");
			this.balloonTooltip.SetToolTipTitle(this.txtFind, "Quick Search Box");
			this.txtFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyUp);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(208, 102);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(24, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Tag = "Search16";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtSerialNo
			// 
			this.txtSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSerialNo.Caption = "Serial #";
			this.txtSerialNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtSerialNo, "Text");
			this.dataBinding.SetDataField(this.txtSerialNo, "SerialNumber");
			this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtSerialNo.Location = new System.Drawing.Point(582, 4);
			this.txtSerialNo.MaxLength = 50;
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.Size = new System.Drawing.Size(160, 24);
			this.txtSerialNo.TabIndex = 7;
			this.txtSerialNo.Text = "";
			this.txtSerialNo.Validated += new System.EventHandler(this.cboProduct_Validated);
			// 
			// cboProduct
			// 
			this.cboProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboProduct.Caption = "Product";
			this.cboProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dataBinding.SetControlProperty(this.cboProduct, "Value");
			this.dataBinding.SetDataField(this.cboProduct, "ProductID");
			this.cboProduct.DropDownControl = null;
			this.cboProduct.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cboProduct.Location = new System.Drawing.Point(314, 4);
			this.cboProduct.Name = "cboProduct";
			this.cboProduct.Size = new System.Drawing.Size(204, 24);
			this.cboProduct.TabIndex = 6;
			this.cboProduct.Validated += new System.EventHandler(this.cboProduct_Validated);
			this.cboProduct.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// cboUser
			// 
			this.cboUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboUser.Caption = "Loaned To";
			this.cboUser.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dataBinding.SetControlProperty(this.cboUser, "Value");
			this.dataBinding.SetDataField(this.cboUser, "UserID");
			this.cboUser.DropDownControl = null;
			this.cboUser.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cboUser.Location = new System.Drawing.Point(314, 30);
			this.cboUser.Name = "cboUser";
			this.cboUser.Size = new System.Drawing.Size(204, 24);
			this.cboUser.TabIndex = 8;

			this.cboUser.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// txtLoanRef
			// 
			this.txtLoanRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLoanRef.Caption = "Loan Ref #";
			this.txtLoanRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtLoanRef, "Text");
			this.dataBinding.SetDataField(this.txtLoanRef, "ReferenceNo");
			this.txtLoanRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtLoanRef.Location = new System.Drawing.Point(596, 30);
			this.txtLoanRef.MaxLength = 50;
			this.txtLoanRef.Name = "txtLoanRef";
			this.txtLoanRef.Size = new System.Drawing.Size(146, 24);
			this.txtLoanRef.TabIndex = 9;
			this.txtLoanRef.Text = "";
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.gbReturned);
			this.pnlGeneral.Controls.Add(this.label2);
			this.pnlGeneral.Controls.Add(this.gbLoaned);
			this.pnlGeneral.Controls.Add(this.dtDueBack);
			this.pnlGeneral.Controls.Add(this.dtReturnedOn);
			this.pnlGeneral.Controls.Add(this.dtLoanedOn);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(501, 341);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "Loan Details";
			this.pnlGeneral.ThemeAware = true;
			// 
			// gbReturned
			// 
			this.gbReturned.BackColor = System.Drawing.Color.Transparent;
			this.gbReturned.Controls.Add(this.label3);
			this.gbReturned.Controls.Add(this.txtInCondition);
			this.gbReturned.Controls.Add(this.cboInShippingMethod);
			this.gbReturned.Controls.Add(this.txtInShippingRef);
			this.gbReturned.Enabled = false;
			this.gbReturned.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.gbReturned.Location = new System.Drawing.Point(252, 59);
			this.gbReturned.Name = "gbReturned";
			this.gbReturned.Size = new System.Drawing.Size(247, 277);
			this.gbReturned.TabIndex = 119;
			this.gbReturned.TabStop = false;
			this.gbReturned.Text = "Returned Product Details";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(6, 185);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 17);
			this.label3.TabIndex = 118;
			this.label3.Text = "Shipping Details";
			// 
			// txtInCondition
			// 
			this.txtInCondition.AcceptsReturn = true;
			this.txtInCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtInCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInCondition.Caption = "Condition of Product";
			this.txtInCondition.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtInCondition.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtInCondition, "Text");
			this.dataBinding.SetDataField(this.txtInCondition, "ReturnedCondition");
			this.txtInCondition.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtInCondition.Location = new System.Drawing.Point(8, 32);
			this.txtInCondition.MaxLength = 255;
			this.txtInCondition.Multiline = true;
			this.txtInCondition.Name = "txtInCondition";
			this.txtInCondition.Size = new System.Drawing.Size(232, 139);
			this.txtInCondition.TabIndex = 16;
			this.txtInCondition.Text = "";
			// 
			// cboInShippingMethod
			// 
			this.cboInShippingMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboInShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboInShippingMethod.Caption = "Shipping Method";
			this.cboInShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dataBinding.SetControlProperty(this.cboInShippingMethod, "Value");
			this.dataBinding.SetDataField(this.cboInShippingMethod, "ReturnedShippingMethodID");
			this.cboInShippingMethod.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.errorProvider.SetIconAlignment(this.cboInShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.cboInShippingMethod.Location = new System.Drawing.Point(109, 202);
			this.cboInShippingMethod.Name = "cboInShippingMethod";
			this.cboInShippingMethod.NullValue = ((object)(resources.GetObject("cboInShippingMethod.NullValue")));
			this.cboInShippingMethod.SelectedItem = null;
			this.cboInShippingMethod.Size = new System.Drawing.Size(130, 24);
			this.cboInShippingMethod.TabIndex = 17;
			this.cboInShippingMethod.ValueDataType = Caltanex.ValueDataTypes.GUIDType;
			this.cboInShippingMethod.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// txtInShippingRef
			// 
			this.txtInShippingRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtInShippingRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInShippingRef.Caption = "Tracking/Reference #";
			this.txtInShippingRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtInShippingRef, "Text");
			this.dataBinding.SetDataField(this.txtInShippingRef, "ReturnedShippingNo");
			this.txtInShippingRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtInShippingRef.Location = new System.Drawing.Point(131, 228);
			this.txtInShippingRef.MaxLength = 50;
			this.txtInShippingRef.Name = "txtInShippingRef";
			this.txtInShippingRef.Size = new System.Drawing.Size(108, 24);
			this.txtInShippingRef.TabIndex = 18;
			this.txtInShippingRef.Text = "";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 17);
			this.label2.TabIndex = 118;
			this.label2.Text = "Loan Period";
			// 
			// gbLoaned
			// 
			this.gbLoaned.BackColor = System.Drawing.Color.Transparent;
			this.gbLoaned.Controls.Add(this.txtOutCondition);
			this.gbLoaned.Controls.Add(this.cboOutShippingMethod);
			this.gbLoaned.Controls.Add(this.txtOutShippingRef);
			this.gbLoaned.Controls.Add(this.label1);
			this.gbLoaned.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.gbLoaned.Location = new System.Drawing.Point(1, 59);
			this.gbLoaned.Name = "gbLoaned";
			this.gbLoaned.Size = new System.Drawing.Size(247, 277);
			this.gbLoaned.TabIndex = 115;
			this.gbLoaned.TabStop = false;
			this.gbLoaned.Text = "Loaned Product Details";
			// 
			// txtOutCondition
			// 
			this.txtOutCondition.AcceptsReturn = true;
			this.txtOutCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOutCondition.Caption = "Condition of Product";
			this.txtOutCondition.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtOutCondition.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtOutCondition, "Text");
			this.dataBinding.SetDataField(this.txtOutCondition, "LoanedCondition");
			this.txtOutCondition.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtOutCondition.Location = new System.Drawing.Point(8, 32);
			this.txtOutCondition.MaxLength = 255;
			this.txtOutCondition.Multiline = true;
			this.txtOutCondition.Name = "txtOutCondition";
			this.txtOutCondition.Size = new System.Drawing.Size(232, 139);
			this.txtOutCondition.TabIndex = 13;
			this.txtOutCondition.Text = "";
			// 
			// cboOutShippingMethod
			// 
			this.cboOutShippingMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboOutShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboOutShippingMethod.Caption = "Shipping Method";
			this.cboOutShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dataBinding.SetControlProperty(this.cboOutShippingMethod, "Value");
			this.dataBinding.SetDataField(this.cboOutShippingMethod, "LoanedShippingMethodID");
			this.cboOutShippingMethod.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.errorProvider.SetIconAlignment(this.cboOutShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.cboOutShippingMethod.Location = new System.Drawing.Point(109, 202);
			this.cboOutShippingMethod.Name = "cboOutShippingMethod";
			this.cboOutShippingMethod.NullValue = ((object)(resources.GetObject("cboOutShippingMethod.NullValue")));
			this.cboOutShippingMethod.SelectedItem = null;
			this.cboOutShippingMethod.Size = new System.Drawing.Size(130, 24);
			this.cboOutShippingMethod.TabIndex = 14;
			this.cboOutShippingMethod.ValueDataType = Caltanex.ValueDataTypes.GUIDType;
			this.cboOutShippingMethod.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// txtOutShippingRef
			// 
			this.txtOutShippingRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOutShippingRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOutShippingRef.Caption = "Tracking/Reference #";
			this.txtOutShippingRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtOutShippingRef, "Text");
			this.dataBinding.SetDataField(this.txtOutShippingRef, "LoanedShippingNo");
			this.txtOutShippingRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtOutShippingRef.Location = new System.Drawing.Point(131, 228);
			this.txtOutShippingRef.MaxLength = 50;
			this.txtOutShippingRef.Name = "txtOutShippingRef";
			this.txtOutShippingRef.Size = new System.Drawing.Size(108, 24);
			this.txtOutShippingRef.TabIndex = 15;
			this.txtOutShippingRef.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 185);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 17);
			this.label1.TabIndex = 117;
			this.label1.Text = "Shipping Details";
			// 
			// dtDueBack
			// 
			this.dtDueBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDueBack.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtDueBack.Caption = "Due Back";
			this.dtDueBack.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDueBack, "Value");
			this.dataBinding.SetDataField(this.dtDueBack, "DueDate");
			this.dtDueBack.Date = new System.DateTime(((long)(0)));
			this.dtDueBack.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtDueBack.FormatString = "MMM/d/yyyy";
			this.dtDueBack.Location = new System.Drawing.Point(220, 24);
			this.dtDueBack.Name = "dtDueBack";
			this.dtDueBack.Size = new System.Drawing.Size(105, 24);
			this.dtDueBack.TabIndex = 11;

			this.dtDueBack.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// dtReturnedOn
			// 
			this.dtReturnedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtReturnedOn.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtReturnedOn.Caption = "Returned";
			this.dtReturnedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtReturnedOn, "Value");
			this.dataBinding.SetDataField(this.dtReturnedOn, "ReturnedOn");
			this.dtReturnedOn.Date = new System.DateTime(((long)(0)));
			this.dtReturnedOn.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtReturnedOn.FormatString = "MMM/d/yyyy";
			this.dtReturnedOn.Location = new System.Drawing.Point(393, 24);
			this.dtReturnedOn.Name = "dtReturnedOn";
			this.dtReturnedOn.Size = new System.Drawing.Size(105, 24);
			this.dtReturnedOn.TabIndex = 12;
			this.dtReturnedOn.Validated += new System.EventHandler(this.dtReturnedOn_Validated);

			this.dtReturnedOn.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// dtLoanedOn
			// 
			this.dtLoanedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtLoanedOn.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtLoanedOn.Caption = "Loaned";
			this.dtLoanedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dataBinding.SetControlProperty(this.dtLoanedOn, "Value");
			this.dataBinding.SetDataField(this.dtLoanedOn, "LoanedOn");
			this.dtLoanedOn.Date = new System.DateTime(((long)(0)));
			this.dtLoanedOn.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.dtLoanedOn.FormatString = "MMM/d/yyyy";
			this.dtLoanedOn.Location = new System.Drawing.Point(48, 24);
			this.dtLoanedOn.Name = "dtLoanedOn";
			this.dtLoanedOn.Size = new System.Drawing.Size(105, 24);
			this.dtLoanedOn.TabIndex = 10;

			this.dtLoanedOn.CloseUp += new EventHandler(this.ChangeEvent);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.fgContactLoans);
			this.pnlDetails.Controls.Add(this.btnContactLoanNew);
			this.pnlDetails.Controls.Add(this.btnContactLoanDelete);
			this.pnlDetails.Controls.Add(this.btnContactLoanEdit);
			this.pnlDetails.Location = new System.Drawing.Point(2, 20);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(501, 341);
			this.pnlDetails.TabIndex = 1;
			this.pnlDetails.Text = "Contact Loans";
			this.pnlDetails.ThemeAware = true;
			// 
			// fgContactLoans
			// 
			this.fgContactLoans.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgContactLoans.AllowEditing = false;
			this.fgContactLoans.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgContactLoans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgContactLoans.AutoResize = false;
			this.fgContactLoans.ColumnInfo = @"7,1,0,0,0,90,Columns:0{Width:15;}	1{Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	2{Width:190;Name:""Name"";Caption:""Name"";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}	3{Width:65;Name:""LoanedOn"";Caption:""Loaned"";DataType:System.DateTime;Format:""MMM/d/yy"";TextAlign:LeftCenter;}	4{Width:65;Name:""DueDate"";Caption:""Due Back"";DataType:System.DateTime;Format:""MMM/d/yy"";TextAlign:LeftCenter;}	5{Width:65;Name:""Returned"";Caption:""Returned"";DataType:System.DateTime;Format:""MMM/d/yy"";TextAlign:LeftCenter;}	6{Name:""ReferenceNo"";Caption:""Ref #"";DataType:System.String;TextAlign:LeftCenter;}	";
			this.fgContactLoans.DataSource = this.frmProductsOnLoanDS.MemberPersonProductsOnLoan;
			this.fgContactLoans.ExtendLastCol = true;
			this.fgContactLoans.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgContactLoans.Location = new System.Drawing.Point(0, 0);
			this.fgContactLoans.Name = "fgContactLoans";
			this.fgContactLoans.Rows.Count = 1;
			this.fgContactLoans.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgContactLoans.ScrollTips = true;
			this.fgContactLoans.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgContactLoans.ShowCursor = true;
			this.fgContactLoans.ShowErrors = true;
			this.fgContactLoans.Size = new System.Drawing.Size(503, 304);
			this.fgContactLoans.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:224, 224, 224;" +
				"}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both" +
				";}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:High" +
				"light;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:Ap" +
				"pWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
				"Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
				"l4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\t");
			this.fgContactLoans.TabIndex = 19;
			this.fgContactLoans.DoubleClick += new System.EventHandler(this.fgContactLoans_DoubleClick);
			this.fgContactLoans.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgContactLoans_AfterSelChange);
			// 
			// btnContactLoanNew
			// 
			this.btnContactLoanNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnContactLoanNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnContactLoanNew.Location = new System.Drawing.Point(388, 304);
			this.btnContactLoanNew.Name = "btnContactLoanNew";
			this.btnContactLoanNew.Size = new System.Drawing.Size(36, 36);
			this.btnContactLoanNew.TabIndex = 20;
			this.btnContactLoanNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnContactLoanNew, "Create a new Loan of this Product to a Contact.");
			this.balloonTooltip.SetToolTipTitle(this.btnContactLoanNew, "Add");
			this.btnContactLoanNew.Click += new System.EventHandler(this.btnContactLoanNew_Click);
			// 
			// btnContactLoanDelete
			// 
			this.btnContactLoanDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnContactLoanDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnContactLoanDelete.Enabled = false;
			this.btnContactLoanDelete.Location = new System.Drawing.Point(464, 304);
			this.btnContactLoanDelete.Name = "btnContactLoanDelete";
			this.btnContactLoanDelete.Size = new System.Drawing.Size(36, 36);
			this.btnContactLoanDelete.TabIndex = 22;
			this.btnContactLoanDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnContactLoanDelete, "Deletes the selected Loan entry from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnContactLoanDelete, "Delete");
			this.btnContactLoanDelete.Click += new System.EventHandler(this.btnContactLoanDelete_Click);
			// 
			// btnContactLoanEdit
			// 
			this.btnContactLoanEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnContactLoanEdit.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnContactLoanEdit.Location = new System.Drawing.Point(426, 304);
			this.btnContactLoanEdit.Name = "btnContactLoanEdit";
			this.btnContactLoanEdit.Size = new System.Drawing.Size(36, 36);
			this.btnContactLoanEdit.TabIndex = 21;
			this.btnContactLoanEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnContactLoanEdit, "Edits the selected Loan entry from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnContactLoanEdit, "Edit");
			this.btnContactLoanEdit.Click += new System.EventHandler(this.btnContactLoanEdit_Click);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.txtNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(501, 341);
			this.pnlNotes.TabIndex = 2;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNotes.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtNotes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNotes, "Text");
			this.dataBinding.SetDataField(this.txtNotes, "Notes");
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtNotes.Location = new System.Drawing.Point(0, 0);
			this.txtNotes.MaxLength = 255;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(501, 341);
			this.txtNotes.TabIndex = 14;
			this.txtNotes.Text = "";
			// 
			// daContactLoans
			// 
			this.daContactLoans.SelectCommand = this.sqlSelectCommand2;
			this.daContactLoans.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																																														new System.Data.Common.DataTableMapping("Table", "MemberPersonProductsOnLoan", new System.Data.Common.DataColumnMapping[] {
																																																																																																																						new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																																																																						new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																																																																																						new System.Data.Common.DataColumnMapping("LoanedOn", "LoanedOn"),
																																																																																																																						new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
																																																																																																																						new System.Data.Common.DataColumnMapping("Returned", "Returned"),
																																																																																																																						new System.Data.Common.DataColumnMapping("ReferenceNo", "ReferenceNo")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT MemberPersonProductsOnLoan.ID, MemberPersons.Name + \' - \' + Members.Name " +
				"AS Name, MemberPersonProductsOnLoan.LoanedOn, MemberPersonProductsOnLoan.DueDate" +
				", MemberPersonProductsOnLoan.Returned, MemberPersonProductsOnLoan.ReferenceNo FR" +
				"OM MemberPersonProductsOnLoan INNER JOIN MemberPersons ON MemberPersonProductsOn" +
				"Loan.MemberPersonID = MemberPersons.ID INNER JOIN Members ON MemberPersons.Membe" +
				"rID = Members.ID WHERE (MemberPersonProductsOnLoan.UserProductOnLoanID = @UserPr" +
				"oductOnLoanID) ORDER BY MemberPersonProductsOnLoan.Returned, MemberPersonProducts" +
				"OnLoan.LoanedOn";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserProductOnLoanID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserProductOnLoanID"));
			// 
			// gbSearch
			// 
			this.gbSearch.Controls.Add(this.cboFindUser);
			this.gbSearch.Controls.Add(this.cboFindProduct);
			this.gbSearch.Controls.Add(this.btnSearch);
			this.gbSearch.Controls.Add(this.txtFind);
			this.gbSearch.Controls.Add(this.chkFindReturned);
			this.gbSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.gbSearch.Location = new System.Drawing.Point(0, 0);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(237, 130);
			this.gbSearch.TabIndex = 13;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Search";
			// 
			// cboFindUser
			// 
			this.cboFindUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFindUser.Caption = "Loaned To";
			this.cboFindUser.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.cboFindUser.DropDownControl = null;
			this.cboFindUser.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cboFindUser.Location = new System.Drawing.Point(69, 68);
			this.cboFindUser.Name = "cboFindUser";
			this.cboFindUser.Size = new System.Drawing.Size(163, 24);
			this.cboFindUser.TabIndex = 9;
			// 
			// cboFindProduct
			// 
			this.cboFindProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFindProduct.Caption = "Product";
			this.cboFindProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.cboFindProduct.DropDownControl = null;
			this.cboFindProduct.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cboFindProduct.Location = new System.Drawing.Point(69, 42);
			this.cboFindProduct.Name = "cboFindProduct";
			this.cboFindProduct.Size = new System.Drawing.Size(163, 24);
			this.cboFindProduct.TabIndex = 7;
			// 
			// chkFindReturned
			// 
			this.chkFindReturned.Checked = true;
			this.chkFindReturned.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFindReturned.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.chkFindReturned.Location = new System.Drawing.Point(69, 93);
			this.chkFindReturned.Name = "chkFindReturned";
			this.chkFindReturned.Size = new System.Drawing.Size(143, 16);
			this.chkFindReturned.TabIndex = 14;
			this.chkFindReturned.Text = "Show Returned Items";
			this.chkFindReturned.ThreeState = true;
			// 
			// frmProductsOnLoan
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(745, 426);
			this.Controls.Add(this.gbSearch);
			this.Controls.Add(this.txtLoanRef);
			this.Controls.Add(this.cboUser);
			this.Controls.Add(this.txtSerialNo);
			this.Controls.Add(this.cboProduct);
			this.Name = "frmProductsOnLoan";
			this.Text = "Products On Loan";
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.cboProduct, 0);
			this.Controls.SetChildIndex(this.txtSerialNo, 0);
			this.Controls.SetChildIndex(this.cboUser, 0);
			this.Controls.SetChildIndex(this.txtLoanRef, 0);
			this.Controls.SetChildIndex(this.gbSearch, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.frmProductsOnLoanDS)).EndInit();
			this.pnlGeneral.ResumeLayout(false);
			this.gbReturned.ResumeLayout(false);
			this.gbLoaned.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgContactLoans)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.gbSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Make sure any changes are first validated and then saved
			if(!this.ValidateRecord(this.tabs.SelectedTab)) return;

			// The filter always starts with the company restriction, and each further condition is
			// appended with " AND ". For example, a chosen product plus the text "ab" gives the
			// company condition AND the ProductID condition AND (SerialNumber LIKE 'ab%' OR
			// ReferenceNo LIKE 'ab%').
			string where = "(Products.CompanyID = '" + User.CompanyID + "')";

			if(!cboFindProduct.IsNull)			
			{
				Caltanex.Text.StringEx.Append(
					ref where, 
					"(UserProductsOnLoan.ProductID = '" + cboFindProduct.Value + "')",
					" AND ");
			}

			if(!cboFindUser.IsNull)			
			{
				Caltanex.Text.StringEx.Append(
					ref where, 
					"(UserProductsOnLoan.UserID = '" + cboFindUser.Value + "')",
					" AND ");
			}

			if(txtFind.Text != "")
			{
				// Single quotes are doubled so the text stays inside the SQL literal (O'Neil
				// becomes O''Neil). The trailing % makes this a prefix match.
				string find = txtFind.Text.Replace("'", "''");
				Caltanex.Text.StringEx.Append(
					ref where,
					"(UserProductsOnLoan.SerialNumber LIKE '" + find + "%' OR UserProductsOnLoan.ReferenceNo LIKE '" + find + "%')",
					" AND ");
			}

			// Three-state filter: Checked keeps only rows with a ReturnedOn date, Unchecked keeps
			// only rows without one, and Indeterminate adds no condition.
			if(chkFindReturned.CheckState == CheckState.Checked)
			{
				Caltanex.Text.StringEx.Append(
					ref where,
					"(NOT (UserProductsOnLoan.ReturnedOn IS NULL))",
					" AND ");
			}
			else if(chkFindReturned.CheckState == CheckState.Unchecked)
			{
				Caltanex.Text.StringEx.Append(
					ref where,
					"(UserProductsOnLoan.ReturnedOn IS NULL)",
					" AND ");
			}

			// The SELECT and ORDER BY parts are taken from the existing command text, and the new
			// WHERE clause is placed between them.
			daResults.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.Select,daResults.SelectCommand.CommandText),
				where, Common.SQLPart(SQLParts.Order, daResults.SelectCommand.CommandText)
				);

			// The table is cleared before the fill so rows from the previous search do not remain.
			this.frmProductsOnLoanDS.UserProductsOnLoan.Clear();
			this.daResults.Fill(this.frmProductsOnLoanDS.UserProductsOnLoan);

			SetSecurity();

			GetData();

			UpdateCaption();
		}

		/// <summary>
		/// Shared by the product combo and the serial box. It copies their text into the current
		/// list row so the list shows edits right away. It is skipped while the grid holds only its
		/// header row.
		/// </summary>
		private void cboProduct_Validated(object sender, System.EventArgs e)
		{
			if(fgList.Rows.Count > 1)
			{
				fgList[fgList.Row, "ProductName"] = cboProduct.Text;
				fgList[fgList.Row, "SerialNumber"] = txtSerialNo.Text;
			}
		}

		private void dtReturnedOn_Validated(object sender, System.EventArgs e)
		{
			// The return details can be edited only once a returned date is entered.
			gbReturned.Enabled = !dtReturnedOn.IsNull;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Make sure any changes are first validated and then saved
			if(!this.ValidateRecord(this.tabs.SelectedTab)) return;
						
			this.tabs.SelectedTab = pnlGeneral;
			
			// The new record defaults to today's loan date and the current user. isNew is set, and
			// focus moves, only when AddItem succeeds.
			if(base.AddItem(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("LoanedOn", DateTime.Today), new Caltanex.FieldValuePair("UserID", User.UserID) }, "ProductName"))
			{
				isNew	 = true;

				cboProduct.Focus();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			base.DeleteItem("ProductsOnLoanRemove");
		}

		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Does nothing while the form is hidden, when no record is selected or when no tab is
			// selected.
			if(!base.Visible || fgList.Row < 1 || this.tabs.SelectedTab == null) return;
		
			switch(this.tabs.SelectedTab.Name)
			{
				case "pnlGeneral":
					gbReturned.Enabled = !dtReturnedOn.IsNull;
					break;
				case "pnlDetails":			
					// Contact loans are reloaded for the current record each time this tab is
					// shown.
					this.frmProductsOnLoanDS.MemberPersonProductsOnLoan.Clear();
					this.daContactLoans.SelectCommand.Parameters["@UserProductOnLoanID"].Value = ID;
					this.daContactLoans.Fill(this.frmProductsOnLoanDS.MemberPersonProductsOnLoan);

					// New contact loans are allowed only while the product has no returned date.
					btnContactLoanNew.Enabled = (Evolution.Common.ReturnSecurityPermission("ProductsOnLoanAdd") && dtReturnedOn.IsNull);

					break;
			}
		}

		private void btnContactLoanNew_Click(object sender, System.EventArgs e)
		{
			// The dialog is shown modeless, so this grid is not refreshed when the dialog closes.
			Evolution.Dialogs.frmAddProductOnLoan frmNew = new Evolution.Dialogs.frmAddProductOnLoan(this.ID, true);
			frmNew.MdiParent = this.MdiParent;
			frmNew.Show();
		}

		private void fgContactLoans_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{	
			// Delete and Edit each need at least one selected row plus the matching permission.
			btnContactLoanDelete.Enabled = (fgContactLoans.Rows.Selected.Count > 0 && Evolution.Common.ReturnSecurityPermission("ProductsOnLoanRemove"));
			btnContactLoanEdit.Enabled = (fgContactLoans.Rows.Selected.Count > 0 && Evolution.Common.ReturnSecurityPermission("ProductsOnLoanChange"));
		}

		private void btnContactLoanEdit_Click(object sender, System.EventArgs e)
		{
			Evolution.Dialogs.frmAddProductOnLoan frmNew = new Evolution.Dialogs.frmAddProductOnLoan(Common.FGID(ref fgContactLoans));
			frmNew.MdiParent = this.MdiParent;
			frmNew.Show();
		}

		private void btnContactLoanDelete_Click(object sender, System.EventArgs e)
		{
			// The confirmation is asked only when the user has ConfirmDeletions set. Otherwise the
			// selected rows are deleted at once.
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these product(s) on loan?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (!User.ConfirmDeletions))
			{
				Common.DeleteRows(ref fgContactLoans, "MemberPersonProductsOnLoan");
			}
		}

		private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter) 
			{
				// Enter in the search box runs the same search as the button.
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		private void fgContactLoans_DoubleClick(object sender, System.EventArgs e)
		{
			// A double click edits only under the same selection and permission rules as the Edit
			// button.
			if(btnContactLoanEdit.Enabled)
				btnContactLoanEdit.RaiseClick();
		}
	}
}
