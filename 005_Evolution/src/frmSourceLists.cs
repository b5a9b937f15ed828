/*
 * Searches source records (Members rows with MemberType 9) using the criteria typed into the
 * left-hand panel and lists them in a grid bound to the dataset's Members table. btnSearch_Click
 * turns each filled-in field into a parameterized condition, rewrites the adapter's SELECT with an
 * optional TOP limit and a WHERE clause, and fills the table. Selecting grid rows enables the
 * edit, delete and move/copy buttons; delete and the wizard rerun the search afterwards. The
 * constructor opens one SqlConnection, which stays open until the Closed handler closes and
 * disposes it. Column order and sort order are restored from the registry on Load and saved there
 * on Closed.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using Caltanex.Text;
using Caltanex.SQL;

#endregion

namespace Evolution
{
	public class frmSourceLists : System.Windows.Forms.Form
	{
		#region Class members

		#endregion

		#region Designer-initialized fields

		private DevComponents.DotNetBar.PanelEx pnlSearch;
		private C1.Win.C1FlexGrid.C1FlexGrid fgResults;
		private Caltanex.HiButton btnSearch;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnEdit;
		private Caltanex.HiButton btnDelete;
		private System.Windows.Forms.Label label1;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtStreet1;
		private Caltanex.TextBoxEx txtCity;
		private Caltanex.TextBoxEx txtPostal;
		private Caltanex.TextBoxEx txtCountry;
		private Caltanex.TextBoxEx txtPhone;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Caltanex.TextBoxEx txtGlobalSalesFrom;
		private Caltanex.TextBoxEx txtGlobalSalesTo;
		private Caltanex.TextBoxEx txtLocalSalesTo;
		private Caltanex.TextBoxEx txtLocalSalesFrom;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.TextBoxEx txtNotes;
		private Caltanex.TextBoxEx txtNoEmployeesFrom;
		private Caltanex.TextBoxEx txtNoOfficesFrom;
		private Caltanex.CheckBoxXP chkHeadOffice;
		private Caltanex.TextBoxEx txtNoOfficesTo;
		private Caltanex.TextBoxEx txtNoEmployeesTo;
		/// <summary>
		/// Opened in the constructor and used for every fill; it is only closed and disposed in
		/// frmSourceLists_Closed.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		/// <summary>
		/// Its SelectCommand text and parameters are rewritten on every search, so they carry state
		/// from one search to the next.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daSources;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		/// <summary>
		/// Typed dataset whose Members table is the grid's DataSource, so filling that table is
		/// what refreshes the grid.
		/// </summary>
		private Evolution.frmSourceListsDs frmSourceListsDs;
		private Caltanex.TextBoxEx txtProv;
		private Caltanex.TextBoxEx txtGeoCode;
		private Caltanex.TextBoxEx txtCountyGeoCode;
		private Caltanex.TextBoxEx txtPrimarySIC;
		private Caltanex.TextBoxEx txtPrimaryNAICS;
		private Caltanex.TextBoxEx txtSecondarySIC;
		private Caltanex.TextBoxEx txtSecondaryNAICS;
		private Caltanex.TextBoxEx txtThirdNAICS;
		private Caltanex.TextBoxEx txtThirdSIC;
		private Caltanex.TextBoxEx txtMetroData;
		private Caltanex.TextBoxEx txtFIPSCode;
		private Caltanex.TextBoxEx txtCounty;
		private Caltanex.TextBoxEx txtSqFootage;
		/// <summary>
		/// Read as an integer when searching; a value of -1 or less drops the TOP clause and
		/// returns every matching row.
		/// </summary>
		private Caltanex.ComboBoxEx cboMaxResults;
		private Caltanex.HiButton btnMoveCopyWizard;
		
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		/// <summary>
		/// When Program.ConnectionString is empty, the constructor returns early: the connection is
		/// never opened and the saved window location is not applied.
		/// </summary>
		public frmSourceLists()
		{
			InitializeComponent();
			if (Program.ConnectionString == string.Empty) return;
			con.ConnectionString = Program.ConnectionString;
			con.Open();

			// restore saved window location
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
		}

		#endregion

		#region Disposal

		/// <summary>
		/// Only the designer container is disposed here; the connection is released in the Closed
		/// handler instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		private string AddCriteriaParameter(string name, object value)
		{
			daSources.SelectCommand.Parameters.Add(new SqlParameter(name, value));
			return name;
		}

		/// <summary>
		/// Keeps the scroll position across a re-search. Example: if TopRow was 40 and the new
		/// search returns only 30 rows, the test fails and the grid keeps its default position.
		/// </summary>
		public void RefreshList()
		{
			int topRow = fgResults.TopRow;
			btnSearch_Click(btnSearch, EventArgs.Empty);
			if (fgResults.Rows.Count > topRow)
			{
				fgResults.TopRow = topRow;
			}
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// This method is required for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSourceLists));
			this.pnlSearch = new DevComponents.DotNetBar.PanelEx();
			this.txtSqFootage = new Caltanex.TextBoxEx();
			this.txtCounty = new Caltanex.TextBoxEx();
			this.txtMetroData = new Caltanex.TextBoxEx();
			this.txtFIPSCode = new Caltanex.TextBoxEx();
			this.chkHeadOffice = new Caltanex.CheckBoxXP();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.txtName = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.txtStreet1 = new Caltanex.TextBoxEx();
			this.txtCity = new Caltanex.TextBoxEx();
			this.txtPostal = new Caltanex.TextBoxEx();
			this.txtCountry = new Caltanex.TextBoxEx();
			this.txtPhone = new Caltanex.TextBoxEx();
			this.txtNoEmployeesFrom = new Caltanex.TextBoxEx();
			this.label9 = new System.Windows.Forms.Label();
			this.txtNoOfficesFrom = new Caltanex.TextBoxEx();
			this.txtGlobalSalesFrom = new Caltanex.TextBoxEx();
			this.txtGlobalSalesTo = new Caltanex.TextBoxEx();
			this.txtLocalSalesTo = new Caltanex.TextBoxEx();
			this.txtLocalSalesFrom = new Caltanex.TextBoxEx();
			this.txtGeoCode = new Caltanex.TextBoxEx();
			this.txtCountyGeoCode = new Caltanex.TextBoxEx();
			this.txtPrimarySIC = new Caltanex.TextBoxEx();
			this.txtPrimaryNAICS = new Caltanex.TextBoxEx();
			this.txtSecondarySIC = new Caltanex.TextBoxEx();
			this.txtSecondaryNAICS = new Caltanex.TextBoxEx();
			this.txtThirdNAICS = new Caltanex.TextBoxEx();
			this.txtThirdSIC = new Caltanex.TextBoxEx();
			this.txtNotes = new Caltanex.TextBoxEx();
			this.txtNoOfficesTo = new Caltanex.TextBoxEx();
			this.txtNoEmployeesTo = new Caltanex.TextBoxEx();
			this.txtProv = new Caltanex.TextBoxEx();
			this.fgResults = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmSourceListsDs = new Evolution.frmSourceListsDs();
			this.btnSearch = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.btnEdit = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.daSources = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.cboMaxResults = new Caltanex.ComboBoxEx();
			this.btnMoveCopyWizard = new Caltanex.HiButton();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmSourceListsDs)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSearch
			// 
			this.pnlSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.pnlSearch.AutoScroll = true;
			this.pnlSearch.AutoScrollMargin = new System.Drawing.Size(0, 2);
			this.pnlSearch.Controls.Add(this.txtSqFootage);
			this.pnlSearch.Controls.Add(this.txtCounty);
			this.pnlSearch.Controls.Add(this.txtMetroData);
			this.pnlSearch.Controls.Add(this.txtFIPSCode);
			this.pnlSearch.Controls.Add(this.chkHeadOffice);
			this.pnlSearch.Controls.Add(this.cboStatus);
			this.pnlSearch.Controls.Add(this.label8);
			this.pnlSearch.Controls.Add(this.txtName);
			this.pnlSearch.Controls.Add(this.label1);
			this.pnlSearch.Controls.Add(this.txtStreet1);
			this.pnlSearch.Controls.Add(this.txtCity);
			this.pnlSearch.Controls.Add(this.txtPostal);
			this.pnlSearch.Controls.Add(this.txtCountry);
			this.pnlSearch.Controls.Add(this.txtPhone);
			this.pnlSearch.Controls.Add(this.txtNoEmployeesFrom);
			this.pnlSearch.Controls.Add(this.label9);
			this.pnlSearch.Controls.Add(this.txtNoOfficesFrom);
			this.pnlSearch.Controls.Add(this.txtGlobalSalesFrom);
			this.pnlSearch.Controls.Add(this.txtGlobalSalesTo);
			this.pnlSearch.Controls.Add(this.txtLocalSalesTo);
			this.pnlSearch.Controls.Add(this.txtLocalSalesFrom);
			this.pnlSearch.Controls.Add(this.txtGeoCode);
			this.pnlSearch.Controls.Add(this.txtCountyGeoCode);
			this.pnlSearch.Controls.Add(this.txtPrimarySIC);
			this.pnlSearch.Controls.Add(this.txtPrimaryNAICS);
			this.pnlSearch.Controls.Add(this.txtSecondarySIC);
			this.pnlSearch.Controls.Add(this.txtSecondaryNAICS);
			this.pnlSearch.Controls.Add(this.txtThirdNAICS);
			this.pnlSearch.Controls.Add(this.txtThirdSIC);
			this.pnlSearch.Controls.Add(this.txtNotes);
			this.pnlSearch.Controls.Add(this.txtNoOfficesTo);
			this.pnlSearch.Controls.Add(this.txtNoEmployeesTo);
			this.pnlSearch.Controls.Add(this.txtProv);
			this.pnlSearch.Location = new System.Drawing.Point(0, 0);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(263, 417);
			this.pnlSearch.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlSearch.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(215)));
			this.pnlSearch.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(56)), ((System.Byte)(149)));
			this.pnlSearch.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pnlSearch.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlSearch.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlSearch.Style.GradientAngle = 90;
			this.pnlSearch.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlSearch.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlSearch.TabIndex = 0;
			// 
			// txtSqFootage
			// 
			this.txtSqFootage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqFootage.Caption = "Sq Footage";
			this.txtSqFootage.CaptionColor = System.Drawing.Color.White;
			this.txtSqFootage.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSqFootage.Location = new System.Drawing.Point(78, 596);
			this.txtSqFootage.Name = "txtSqFootage";
			this.txtSqFootage.Size = new System.Drawing.Size(133, 20);
			this.txtSqFootage.TabIndex = 30;
			this.txtSqFootage.Text = "";
			// 
			// txtCounty
			// 
			this.txtCounty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCounty.Caption = "County";
			this.txtCounty.CaptionColor = System.Drawing.Color.White;
			this.txtCounty.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtCounty.Location = new System.Drawing.Point(152, 268);
			this.txtCounty.Name = "txtCounty";
			this.txtCounty.Size = new System.Drawing.Size(89, 20);
			this.txtCounty.TabIndex = 12;
			this.txtCounty.Text = "";
			// 
			// txtMetroData
			// 
			this.txtMetroData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMetroData.Caption = "Metro Date";
			this.txtMetroData.CaptionColor = System.Drawing.Color.White;
			this.txtMetroData.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtMetroData.Location = new System.Drawing.Point(152, 227);
			this.txtMetroData.Name = "txtMetroData";
			this.txtMetroData.Size = new System.Drawing.Size(89, 20);
			this.txtMetroData.TabIndex = 10;
			this.txtMetroData.Text = "";
			this.txtMetroData.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtFIPSCode
			// 
			this.txtFIPSCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFIPSCode.Caption = "FIPS County Code";
			this.txtFIPSCode.CaptionColor = System.Drawing.Color.White;
			this.txtFIPSCode.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtFIPSCode.Location = new System.Drawing.Point(152, 247);
			this.txtFIPSCode.Name = "txtFIPSCode";
			this.txtFIPSCode.Size = new System.Drawing.Size(89, 20);
			this.txtFIPSCode.TabIndex = 11;
			this.txtFIPSCode.Text = "";
			this.txtFIPSCode.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// chkHeadOffice
			// 
			this.chkHeadOffice.BackColor = System.Drawing.Color.Transparent;
			this.chkHeadOffice.Checked = true;
			this.chkHeadOffice.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkHeadOffice.Font = new System.Drawing.Font("Tahoma", 9F);
			this.chkHeadOffice.ForeColor = System.Drawing.Color.White;
			this.chkHeadOffice.Location = new System.Drawing.Point(54, 333);
			this.chkHeadOffice.Name = "chkHeadOffice";
			this.chkHeadOffice.Size = new System.Drawing.Size(137, 20);
			this.chkHeadOffice.TabIndex = 15;
			this.chkHeadOffice.Text = "Head Office";
			this.chkHeadOffice.ThreeState = true;
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionColor = System.Drawing.Color.White;
			this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboStatus.Location = new System.Drawing.Point(54, 289);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(187, 20);
			this.cboStatus.TabIndex = 13;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.String;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point(4, 38);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 18);
			this.label8.TabIndex = 3;
			this.label8.Text = "Contact Info";
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionColor = System.Drawing.Color.White;
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtName.Location = new System.Drawing.Point(54, 57);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(187, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(2, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(218, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter the criteria you wish to search on and click Search to see the results.";
			// 
			// txtStreet1
			// 
			this.txtStreet1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStreet1.Caption = "Street";
			this.txtStreet1.CaptionColor = System.Drawing.Color.White;
			this.txtStreet1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtStreet1.Location = new System.Drawing.Point(54, 79);
			this.txtStreet1.Name = "txtStreet1";
			this.txtStreet1.Size = new System.Drawing.Size(187, 20);
			this.txtStreet1.TabIndex = 2;
			this.txtStreet1.Text = "";
			// 
			// txtCity
			// 
			this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCity.Caption = "City";
			this.txtCity.CaptionColor = System.Drawing.Color.White;
			this.txtCity.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtCity.Location = new System.Drawing.Point(54, 101);
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(187, 20);
			this.txtCity.TabIndex = 3;
			this.txtCity.Text = "";
			// 
			// txtPostal
			// 
			this.txtPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPostal.Caption = "Postal/Zip";
			this.txtPostal.CaptionColor = System.Drawing.Color.White;
			this.txtPostal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtPostal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtPostal.Location = new System.Drawing.Point(54, 123);
			this.txtPostal.Name = "txtPostal";
			this.txtPostal.Size = new System.Drawing.Size(89, 20);
			this.txtPostal.TabIndex = 4;
			this.txtPostal.Text = "";
			// 
			// txtCountry
			// 
			this.txtCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountry.Caption = "Country";
			this.txtCountry.CaptionColor = System.Drawing.Color.White;
			this.txtCountry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCountry.Location = new System.Drawing.Point(54, 145);
			this.txtCountry.MaxLength = 2;
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Size = new System.Drawing.Size(31, 20);
			this.txtCountry.TabIndex = 6;
			this.txtCountry.Text = "";
			// 
			// txtPhone
			// 
			this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone.Caption = "Phone #";
			this.txtPhone.CaptionColor = System.Drawing.Color.White;
			this.txtPhone.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtPhone.Location = new System.Drawing.Point(54, 166);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(146, 20);
			this.txtPhone.TabIndex = 7;
			this.txtPhone.Text = "";
			this.txtPhone.ValidationString = "0123456789-()";
			this.txtPhone.ValidationType = Caltanex.ValidationTypes.ValidIntegersAndString;
			// 
			// txtNoEmployeesFrom
			// 
			this.txtNoEmployeesFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNoEmployeesFrom.Caption = "# Employees";
			this.txtNoEmployeesFrom.CaptionColor = System.Drawing.Color.White;
			this.txtNoEmployeesFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtNoEmployeesFrom.Location = new System.Drawing.Point(78, 376);
			this.txtNoEmployeesFrom.Name = "txtNoEmployeesFrom";
			this.txtNoEmployeesFrom.Size = new System.Drawing.Size(76, 20);
			this.txtNoEmployeesFrom.TabIndex = 16;
			this.txtNoEmployeesFrom.Text = "";
			this.txtNoEmployeesFrom.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(5, 357);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(92, 18);
			this.label9.TabIndex = 3;
			this.label9.Text = "Company Info";
			// 
			// txtNoOfficesFrom
			// 
			this.txtNoOfficesFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNoOfficesFrom.Caption = "# Offices";
			this.txtNoOfficesFrom.CaptionColor = System.Drawing.Color.White;
			this.txtNoOfficesFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtNoOfficesFrom.Location = new System.Drawing.Point(78, 398);
			this.txtNoOfficesFrom.Name = "txtNoOfficesFrom";
			this.txtNoOfficesFrom.Size = new System.Drawing.Size(76, 20);
			this.txtNoOfficesFrom.TabIndex = 18;
			this.txtNoOfficesFrom.Text = "";
			this.txtNoOfficesFrom.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtGlobalSalesFrom
			// 
			this.txtGlobalSalesFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGlobalSalesFrom.Caption = "Global Sales";
			this.txtGlobalSalesFrom.CaptionColor = System.Drawing.Color.White;
			this.txtGlobalSalesFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtGlobalSalesFrom.Location = new System.Drawing.Point(78, 420);
			this.txtGlobalSalesFrom.Name = "txtGlobalSalesFrom";
			this.txtGlobalSalesFrom.Size = new System.Drawing.Size(76, 20);
			this.txtGlobalSalesFrom.TabIndex = 20;
			this.txtGlobalSalesFrom.Text = "";
			this.txtGlobalSalesFrom.ValidationType = Caltanex.ValidationTypes.ValidNumbersOnly;
			// 
			// txtGlobalSalesTo
			// 
			this.txtGlobalSalesTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGlobalSalesTo.Caption = "-";
			this.txtGlobalSalesTo.CaptionColor = System.Drawing.Color.White;
			this.txtGlobalSalesTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtGlobalSalesTo.Location = new System.Drawing.Point(166, 420);
			this.txtGlobalSalesTo.Name = "txtGlobalSalesTo";
			this.txtGlobalSalesTo.Size = new System.Drawing.Size(76, 20);
			this.txtGlobalSalesTo.TabIndex = 21;
			this.txtGlobalSalesTo.Text = "";
			this.txtGlobalSalesTo.ValidationType = Caltanex.ValidationTypes.ValidNumbersOnly;
			// 
			// txtLocalSalesTo
			// 
			this.txtLocalSalesTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalSalesTo.Caption = "-";
			this.txtLocalSalesTo.CaptionColor = System.Drawing.Color.White;
			this.txtLocalSalesTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtLocalSalesTo.Location = new System.Drawing.Point(166, 442);
			this.txtLocalSalesTo.Name = "txtLocalSalesTo";
			this.txtLocalSalesTo.Size = new System.Drawing.Size(76, 20);
			this.txtLocalSalesTo.TabIndex = 23;
			this.txtLocalSalesTo.Text = "";
			this.txtLocalSalesTo.ValidationType = Caltanex.ValidationTypes.ValidNumbersOnly;
			// 
			// txtLocalSalesFrom
			// 
			this.txtLocalSalesFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalSalesFrom.Caption = "Local Sales";
			this.txtLocalSalesFrom.CaptionColor = System.Drawing.Color.White;
			this.txtLocalSalesFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtLocalSalesFrom.Location = new System.Drawing.Point(78, 442);
			this.txtLocalSalesFrom.Name = "txtLocalSalesFrom";
			this.txtLocalSalesFrom.Size = new System.Drawing.Size(76, 20);
			this.txtLocalSalesFrom.TabIndex = 22;
			this.txtLocalSalesFrom.Text = "";
			this.txtLocalSalesFrom.ValidationType = Caltanex.ValidationTypes.ValidNumbersOnly;
			// 
			// txtGeoCode
			// 
			this.txtGeoCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGeoCode.Caption = "Geocode Index";
			this.txtGeoCode.CaptionColor = System.Drawing.Color.White;
			this.txtGeoCode.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtGeoCode.Location = new System.Drawing.Point(152, 187);
			this.txtGeoCode.Name = "txtGeoCode";
			this.txtGeoCode.Size = new System.Drawing.Size(89, 20);
			this.txtGeoCode.TabIndex = 8;
			this.txtGeoCode.Text = "";
			this.txtGeoCode.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtCountyGeoCode
			// 
			this.txtCountyGeoCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountyGeoCode.Caption = "County Geocode Index";
			this.txtCountyGeoCode.CaptionColor = System.Drawing.Color.White;
			this.txtCountyGeoCode.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtCountyGeoCode.Location = new System.Drawing.Point(152, 207);
			this.txtCountyGeoCode.Name = "txtCountyGeoCode";
			this.txtCountyGeoCode.Size = new System.Drawing.Size(89, 20);
			this.txtCountyGeoCode.TabIndex = 9;
			this.txtCountyGeoCode.Text = "";
			this.txtCountyGeoCode.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtPrimarySIC
			// 
			this.txtPrimarySIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPrimarySIC.Caption = "Primary SIC";
			this.txtPrimarySIC.CaptionColor = System.Drawing.Color.White;
			this.txtPrimarySIC.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtPrimarySIC.Location = new System.Drawing.Point(78, 464);
			this.txtPrimarySIC.Name = "txtPrimarySIC";
			this.txtPrimarySIC.Size = new System.Drawing.Size(133, 20);
			this.txtPrimarySIC.TabIndex = 24;
			this.txtPrimarySIC.Text = "";
			// 
			// txtPrimaryNAICS
			// 
			this.txtPrimaryNAICS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPrimaryNAICS.Caption = "Prim. NAICS";
			this.txtPrimaryNAICS.CaptionColor = System.Drawing.Color.White;
			this.txtPrimaryNAICS.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtPrimaryNAICS.Location = new System.Drawing.Point(78, 486);
			this.txtPrimaryNAICS.Name = "txtPrimaryNAICS";
			this.txtPrimaryNAICS.Size = new System.Drawing.Size(133, 20);
			this.txtPrimaryNAICS.TabIndex = 25;
			this.txtPrimaryNAICS.Text = "";
			// 
			// txtSecondarySIC
			// 
			this.txtSecondarySIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondarySIC.Caption = "Sec. SIC";
			this.txtSecondarySIC.CaptionColor = System.Drawing.Color.White;
			this.txtSecondarySIC.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSecondarySIC.Location = new System.Drawing.Point(78, 508);
			this.txtSecondarySIC.Name = "txtSecondarySIC";
			this.txtSecondarySIC.Size = new System.Drawing.Size(133, 20);
			this.txtSecondarySIC.TabIndex = 26;
			this.txtSecondarySIC.Text = "";
			// 
			// txtSecondaryNAICS
			// 
			this.txtSecondaryNAICS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSecondaryNAICS.Caption = "Sec. NAICS";
			this.txtSecondaryNAICS.CaptionColor = System.Drawing.Color.White;
			this.txtSecondaryNAICS.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSecondaryNAICS.Location = new System.Drawing.Point(78, 530);
			this.txtSecondaryNAICS.Name = "txtSecondaryNAICS";
			this.txtSecondaryNAICS.Size = new System.Drawing.Size(133, 20);
			this.txtSecondaryNAICS.TabIndex = 27;
			this.txtSecondaryNAICS.Text = "";
			// 
			// txtThirdNAICS
			// 
			this.txtThirdNAICS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtThirdNAICS.Caption = "Third NAICS";
			this.txtThirdNAICS.CaptionColor = System.Drawing.Color.White;
			this.txtThirdNAICS.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtThirdNAICS.Location = new System.Drawing.Point(78, 574);
			this.txtThirdNAICS.Name = "txtThirdNAICS";
			this.txtThirdNAICS.Size = new System.Drawing.Size(133, 20);
			this.txtThirdNAICS.TabIndex = 29;
			this.txtThirdNAICS.Text = "";
			// 
			// txtThirdSIC
			// 
			this.txtThirdSIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtThirdSIC.Caption = "Third SIC";
			this.txtThirdSIC.CaptionColor = System.Drawing.Color.White;
			this.txtThirdSIC.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtThirdSIC.Location = new System.Drawing.Point(78, 552);
			this.txtThirdSIC.Name = "txtThirdSIC";
			this.txtThirdSIC.Size = new System.Drawing.Size(133, 20);
			this.txtThirdSIC.TabIndex = 28;
			this.txtThirdSIC.Text = "";
			// 
			// txtNotes
			// 
			this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNotes.Caption = "Notes";
			this.txtNotes.CaptionColor = System.Drawing.Color.White;
			this.txtNotes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtNotes.Location = new System.Drawing.Point(54, 311);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(187, 20);
			this.txtNotes.TabIndex = 14;
			this.txtNotes.Text = "";
			// 
			// txtNoOfficesTo
			// 
			this.txtNoOfficesTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNoOfficesTo.Caption = "-";
			this.txtNoOfficesTo.CaptionColor = System.Drawing.Color.White;
			this.txtNoOfficesTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtNoOfficesTo.Location = new System.Drawing.Point(166, 398);
			this.txtNoOfficesTo.Name = "txtNoOfficesTo";
			this.txtNoOfficesTo.Size = new System.Drawing.Size(76, 20);
			this.txtNoOfficesTo.TabIndex = 19;
			this.txtNoOfficesTo.Text = "";
			this.txtNoOfficesTo.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtNoEmployeesTo
			// 
			this.txtNoEmployeesTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNoEmployeesTo.Caption = "-";
			this.txtNoEmployeesTo.CaptionColor = System.Drawing.Color.White;
			this.txtNoEmployeesTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtNoEmployeesTo.Location = new System.Drawing.Point(166, 376);
			this.txtNoEmployeesTo.Name = "txtNoEmployeesTo";
			this.txtNoEmployeesTo.Size = new System.Drawing.Size(76, 20);
			this.txtNoEmployeesTo.TabIndex = 17;
			this.txtNoEmployeesTo.Text = "";
			this.txtNoEmployeesTo.ValidationType = Caltanex.ValidationTypes.ValidIntegersOnly;
			// 
			// txtProv
			// 
			this.txtProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProv.Caption = "Prov/State";
			this.txtProv.CaptionColor = System.Drawing.Color.White;
			this.txtProv.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtProv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtProv.Location = new System.Drawing.Point(210, 123);
			this.txtProv.MaxLength = 2;
			this.txtProv.Name = "txtProv";
			this.txtProv.Size = new System.Drawing.Size(31, 20);
			this.txtProv.TabIndex = 5;
			this.txtProv.Text = "";
			// 
			// fgResults
			// 
			this.fgResults.AllowEditing = false;
			this.fgResults.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Columns;
			this.fgResults.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgResults.ColumnInfo = "58,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:39;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t2{Width:43;Name:\"Owner\";Caption:\"Owner\";Visible:False;DataType:System.String;TextAlign:LeftCenter;}\t3{Width:49;Name:\"Address\";Caption:\"Address\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:58;Name:\"Individual\";Caption:\"Individual\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}\t5{Width:39;Name:\"Notes\";Caption:\"Notes\";DataType:System.String;TextAlign:LeftCenter;}\t6{Width:47;Name:\"Phone1\";Caption:\"Phone1\";DataType:System.String;TextAlign:LeftCenter;}\t7{Width:62;Name:\"Phone1Ext\";Caption:\"Phone1Ext\";DataType:System.String;TextAlign:LeftCenter;}\t8{Width:47;Name:\"Phone2\";Caption:\"Phone2\";DataType:System.String;TextAlign:LeftCenter;}\t9{Width:62;Name:\"Phone2Ext\";Caption:\"Phone2Ext\";DataType:System.String;TextAlign:LeftCenter;}\t10{Width:34;Name:\"Fax1\";Caption:\"Fax1\";DataType:System.String;TextAlign:LeftCenter;}\t11{Width:34;Name:\"Fax2\";Caption:\"Fax2\";DataType:System.String;TextAlign:LeftCenter;}\t12{Width:28;Name:\"Cell\";Caption:\"Cell\";DataType:System.String;TextAlign:LeftCenter;}\t13{Width:39;Name:\"Pager\";Caption:\"Pager\";DataType:System.String;TextAlign:LeftCenter;}\t14{Width:54;Name:\"PagerExt\";Caption:\"PagerExt\";DataType:System.String;TextAlign:LeftCenter;}\t15{Width:37;Name:\"Email\";Caption:\"Email\";DataType:System.String;TextAlign:LeftCenter;}\t16{Width:49;Name:\"SiteURL\";Caption:\"SiteURL\";DataType:System.String;TextAlign:LeftCenter;ComboList:\"...\";}\t17{Width:50;Name:\"TollFree\";Caption:\"TollFree\";DataType:System.String;TextAlign:LeftCenter;}\t18{Width:41;Name:\"Status\";Caption:\"Status\";DataType:System.String;TextAlign:LeftCenter;}\t19{Width:100;Name:\"SecondaryAddress\";Caption:\"SecondaryAddress\";DataType:System.String;TextAlign:LeftCenter;}\t20{Width:97;Name:\"SecondaryPhone1\";Caption:\"SecondaryPhone1\";DataType:System.String;TextAlign:LeftCenter;}\t21{Width:113;Name:\"SecondaryPhone1Ext\";Caption:\"SecondaryPhone1Ext\";DataType:System.String;TextAlign:LeftCenter;}\t22{Width:97;Name:\"SecondaryPhone2\";Caption:\"SecondaryPhone2\";DataType:System.String;TextAlign:LeftCenter;}\t23{Width:113;Name:\"SecondaryPhone2Ext\";Caption:\"SecondaryPhone2Ext\";DataType:System.String;TextAlign:LeftCenter;}\t24{Width:84;Name:\"SecondaryFax1\";Caption:\"SecondaryFax1\";DataType:System.String;TextAlign:LeftCenter;}\t25{Width:84;Name:\"SecondaryFax2\";Caption:\"SecondaryFax2\";DataType:System.String;TextAlign:LeftCenter;}\t26{Width:79;Name:\"SecondaryCell\";Caption:\"SecondaryCell\";DataType:System.String;TextAlign:LeftCenter;}\t27{Width:89;Name:\"SecondaryPager\";Caption:\"SecondaryPager\";DataType:System.String;TextAlign:LeftCenter;}\t28{Width:104;Name:\"SecondaryPagerExt\";Caption:\"SecondaryPagerExt\";DataType:System.String;TextAlign:LeftCenter;}\t29{Width:100;Name:\"SecondaryTollFree\";Caption:\"SecondaryTollFree\";DataType:System.String;TextAlign:LeftCenter;}\t30{Width:59;Name:\"OpenDate\";Caption:\"OpenDate\";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t31{Width:77;Name:\"SourceDetails\";Caption:\"SourceDetails\";DataType:System.String;TextAlign:LeftCenter;}\t32{Width:67;Name:\"LeadDetails\";Caption:\"LeadDetails\";DataType:System.String;TextAlign:LeftCenter;}\t33{Width:33;Name:\"Alias\";Caption:\"Alias\";DataType:System.String;TextAlign:LeftCenter;}\t34{Width:75;Name:\"YearFounded\";Caption:\"YearFounded\";DataType:System.String;TextAlign:LeftCenter;}\t35{Width:48;Name:\"Owners\";Caption:\"Owners\";DataType:System.String;TextAlign:LeftCenter;}\t36{Width:48;Name:\"Siblings\";Caption:\"Siblings\";DataType:System.String;TextAlign:LeftCenter;}\t37{Width:38;Name:\"Goals\";Caption:\"Goals\";DataType:System.String;TextAlign:LeftCenter;}\t38{Width:65;Name:\"LeadRating\";Caption:\"LeadRating\";DataType:System.Byte;}\t39{Width:52;Name:\"SICCode\";Caption:\"SICCode\";DataType:System.Int32;TextAlign:RightCenter;}\t40{Width:87;Name:\"NoOfEmployees\";Caption:\"NoOfEmployees\";DataType:System.Int32;TextAlign:RightCenter;}\t41{Width:67;Name:\"SalesRange\";Caption:\"SalesRange\";DataType:System.String;TextAlign:LeftCenter;}\t42{Width:95;Name:\"EstAnualRevenue\";Caption:\"EstAnualRevenue\";DataType:System.Decimal;}\t43{Width:120;Name:\"EstAnualLocalRevenue\";Caption:\"EstAnualLocalRevenue\";DataType:System.Decimal;}\t44{Width:83;Name:\"CorrespondsAs\";Caption:\"CorrespondsAs\";DataType:System.String;TextAlign:LeftCenter;}\t45{Width:70;Name:\"NoLocations\";Caption:\"NoLocations\";DataType:System.Int32;TextAlign:RightCenter;}\t46{Width:103;Name:\"SecondarySICCode\";Caption:\"SecondarySICCode\";DataType:System.Int32;TextAlign:RightCenter;}\t47{Width:77;Name:\"ThirdSICCode\";Caption:\"ThirdSICCode\";DataType:System.Int32;TextAlign:RightCenter;}\t48{Width:42;Name:\"NAICS\";Caption:\"NAICS\";DataType:System.Int32;TextAlign:RightCenter;}\t49{Width:92;Name:\"SecondaryNAICS\";Caption:\"SecondaryNAICS\";DataType:System.Int32;TextAlign:RightCenter;}\t50{Width:55;Name:\"GeoCode\";Caption:\"GeoCode\";DataType:System.Int32;TextAlign:RightCenter;}\t51{Width:89;Name:\"CountyGeoCode\";Caption:\"CountyGeoCode\";DataType:System.Int32;TextAlign:RightCenter;}\t52{Width:68;Name:\"IdentifierNo\";Caption:\"IdentifierNo\";DataType:System.String;TextAlign:LeftCenter;}\t53{Width:62;Name:\"MetroData\";Caption:\"MetroData\";DataType:System.Int32;TextAlign:RightCenter;}\t54{Width:57;Name:\"FIPSCode\";Caption:\"FIPSCode\";DataType:System.Int32;TextAlign:RightCenter;}\t55{Width:45;Name:\"County\";Caption:\"County\";DataType:System.String;TextAlign:LeftCenter;}\t56{Width:62;Name:\"SqFootage\";Caption:\"SqFootage\";DataType:System.Int32;TextAlign:RightCenter;}\t57{Width:110;Name:\"CompanyDescription\";Caption:\"CompanyDescription\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgResults.DataSource = this.frmSourceListsDs.Members;
			this.fgResults.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgResults.Location = new System.Drawing.Point(268, 4);
			this.fgResults.Name = "fgResults";
			this.fgResults.Rows.Count = 1;
			this.fgResults.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgResults.Size = new System.Drawing.Size(426, 415);
			this.fgResults.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgResults.TabIndex = 2;
			this.fgResults.DoubleClick += new System.EventHandler(this.fgResults_DoubleClick);
			this.fgResults.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgResults_AfterSelChange);
			// 
			// frmSourceListsDs
			// 
			this.frmSourceListsDs.DataSetName = "frmSourceListsDs";
			this.frmSourceListsDs.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Location = new System.Drawing.Point(188, 420);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 36);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Tag = "Search32";
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(580, 420);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.TabIndex = 3;
			this.btnNew.Tag = "New32";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(618, 420);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(36, 36);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Tag = "Edit32";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(658, 420);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=EvolutionDb";
			// 
			// daSources
			// 
			this.daSources.SelectCommand = this.sqlSelectCommand1;
			this.daSources.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			 new System.Data.Common.DataColumnMapping("Owner", "Owner"),
																																																			 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																			 new System.Data.Common.DataColumnMapping("Address", "Address"),
																																																			 new System.Data.Common.DataColumnMapping("Individual", "Individual"),
																																																			 new System.Data.Common.DataColumnMapping("Notes", "Notes"),
																																																			 new System.Data.Common.DataColumnMapping("Phone1", "Phone1"),
																																																			 new System.Data.Common.DataColumnMapping("Phone1Ext", "Phone1Ext"),
																																																			 new System.Data.Common.DataColumnMapping("Phone2", "Phone2"),
																																																			 new System.Data.Common.DataColumnMapping("Phone2Ext", "Phone2Ext"),
																																																			 new System.Data.Common.DataColumnMapping("Fax1", "Fax1"),
																																																			 new System.Data.Common.DataColumnMapping("Fax2", "Fax2"),
																																																			 new System.Data.Common.DataColumnMapping("Cell", "Cell"),
																																																			 new System.Data.Common.DataColumnMapping("Pager", "Pager"),
																																																			 new System.Data.Common.DataColumnMapping("PagerExt", "PagerExt"),
																																																			 new System.Data.Common.DataColumnMapping("Email", "Email"),
																																																			 new System.Data.Common.DataColumnMapping("SiteURL", "SiteURL"),
																																																			 new System.Data.Common.DataColumnMapping("TollFree", "TollFree"),
																																																			 new System.Data.Common.DataColumnMapping("Status", "Status"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryAddress", "SecondaryAddress"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPhone1", "SecondaryPhone1"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPhone1Ext", "SecondaryPhone1Ext"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPhone2", "SecondaryPhone2"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPhone2Ext", "SecondaryPhone2Ext"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryFax1", "SecondaryFax1"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryFax2", "SecondaryFax2"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryCell", "SecondaryCell"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPager", "SecondaryPager"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryPagerExt", "SecondaryPagerExt"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryTollFree", "SecondaryTollFree"),
																																																			 new System.Data.Common.DataColumnMapping("OpenDate", "OpenDate"),
																																																			 new System.Data.Common.DataColumnMapping("SourceDetails", "SourceDetails"),
																																																			 new System.Data.Common.DataColumnMapping("LeadDetails", "LeadDetails"),
																																																			 new System.Data.Common.DataColumnMapping("Alias", "Alias"),
																																																			 new System.Data.Common.DataColumnMapping("YearFounded", "YearFounded"),
																																																			 new System.Data.Common.DataColumnMapping("Owners", "Owners"),
																																																			 new System.Data.Common.DataColumnMapping("Siblings", "Siblings"),
																																																			 new System.Data.Common.DataColumnMapping("Goals", "Goals"),
																																																			 new System.Data.Common.DataColumnMapping("LeadRating", "LeadRating"),
																																																			 new System.Data.Common.DataColumnMapping("SICCode", "SICCode"),
																																																			 new System.Data.Common.DataColumnMapping("NoOfEmployees", "NoOfEmployees"),
																																																			 new System.Data.Common.DataColumnMapping("EstAnualRevenue", "EstAnualRevenue"),
																																																			 new System.Data.Common.DataColumnMapping("EstAnualLocalRevenue", "EstAnualLocalRevenue"),
																																																			 new System.Data.Common.DataColumnMapping("CorrespondsAs", "CorrespondsAs"),
																																																			 new System.Data.Common.DataColumnMapping("NoLocations", "NoLocations"),
																																																			 new System.Data.Common.DataColumnMapping("SecondarySICCode", "SecondarySICCode"),
																																																			 new System.Data.Common.DataColumnMapping("ThirdSICCode", "ThirdSICCode"),
																																																			 new System.Data.Common.DataColumnMapping("NAICS", "NAICS"),
																																																			 new System.Data.Common.DataColumnMapping("SecondaryNAICS", "SecondaryNAICS"),
																																																			 new System.Data.Common.DataColumnMapping("GeoCode", "GeoCode"),
																																																			 new System.Data.Common.DataColumnMapping("CountyGeoCode", "CountyGeoCode"),
																																																			 new System.Data.Common.DataColumnMapping("IdentifierNo", "IdentifierNo")})});
			// 
			// sqlSelectCommand1
			// 
				this.sqlSelectCommand1.CommandText = "SELECT Members.ID, Users.FullName AS Owner, Members.Name, Members.Address, CASE Members.Individual WHEN 0 THEN \'No\' WHEN 1 THEN \'Yes\' END AS Individual, Members.Notes, " +
					"Members.Phone1, Members.Phone1Ext, Members.Phone2, Members.Phone2Ext, Members.Fax1, Members.Fax2, Members.Cell, Members.Pager, Members.PagerExt, Members.Email, Members.SiteURL, Members.TollFree, ContactStatuses.Name AS Status, Members.SecondaryAddress, Members.SecondaryPhone" +
					"1, Members.SecondaryPhone1Ext, Members.SecondaryPhone2, Members.SecondaryPhone2Ext, Members.SecondaryFax1, Members.SecondaryFax2, Members.SecondaryCell, Members.SecondaryPager, Members.SecondaryPagerExt, Members.SecondaryTollFree, Members.OpenDate, Members.SourceDeta" +
					"ils, Members.LeadDetails, Members.Alias, Members.YearFounded, Members.Owners, Members.Siblings, Members.Goals, Members.LeadRating, Members.SICCode, Members.NoOfEmployees, Members.SalesRange, Members.EstAnualRevenue, Members.EstAnualLocalRevenue, Members.CorrespondsAs" +
					", Members.NoLocations, Members.SecondarySICCode, Members.ThirdSICCode, Members.NAICS, Members.SecondaryNAICS, Members.GeoCode, Members.CountyGeoCode, Members.IdentifierNo, Members.MetroData, Members.FIPSCode, Members.County, Members.CompanyDescription, M" +
					"embers.SqFootage FROM Members LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID";
			this.sqlSelectCommand1.CommandTimeout = 99999;
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// cboMaxResults
			// 
			this.cboMaxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboMaxResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboMaxResults.Caption = "Max Results";
			this.cboMaxResults.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboMaxResults.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboMaxResults.Items.AddRange(new Caltanex.ComboItem[] {
																		 ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource6")))});
			this.cboMaxResults.Location = new System.Drawing.Point(70, 426);
			this.cboMaxResults.Name = "cboMaxResults";
			this.cboMaxResults.NullText = "100";
			this.cboMaxResults.NullValue = ((object)("100"));
			this.cboMaxResults.SelectedItem = null;
			this.cboMaxResults.TabIndex = 4;
			this.cboMaxResults.Text = "100";
			this.cboMaxResults.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnMoveCopyWizard
			// 
			this.btnMoveCopyWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMoveCopyWizard.AutoSize = Caltanex.AutoSizeTypes.AutoSizeImage;
			this.btnMoveCopyWizard.Enabled = false;
			this.btnMoveCopyWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMoveCopyWizard.Location = new System.Drawing.Point(272, 420);
			this.btnMoveCopyWizard.Name = "btnMoveCopyWizard";
			this.btnMoveCopyWizard.Size = new System.Drawing.Size(36, 36);
			this.btnMoveCopyWizard.TabIndex = 8;
			this.btnMoveCopyWizard.Tag = "MoveCopy32";
			this.btnMoveCopyWizard.Click += new System.EventHandler(this.btnMoveCopyWizard_Click);
			// 
			// frmSourceLists
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(699, 459);
			this.Controls.Add(this.btnMoveCopyWizard);
			this.Controls.Add(this.cboMaxResults);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.fgResults);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.pnlSearch);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmSourceLists";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Source Lists";
			this.Load += new System.EventHandler(this.frmSourceLists_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSourceLists_KeyUp);
			this.Closed += new System.EventHandler(this.frmSourceLists_Closed);
			this.pnlSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmSourceListsDs)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandlers

		/// <summary>
		/// The sort expression defaults to "Name" when no setting is stored.
		/// </summary>
		private void frmSourceLists_Load(object sender, System.EventArgs e)
		{
			// set the form's icon
			Evolution.Windows.WindowLayout.SetIcons(this);

			// set sort order
			((DataTable)fgResults.DataSource).DefaultView.Sort = Evolution.Windows.Config.ReturnSetting
				(ConfigLocation.Registry, "SourceListSortOrder", false, "Name");
			// restore column ordering
			string sColOrder = Evolution.Windows.Config.ReturnSetting
				(ConfigLocation.Registry, "SourceListColOrder", false, string.Empty);
			if (sColOrder != string.Empty)
			{
				// Splitting on the characters of ", " breaks "Name, Address" into "Name", "" and
				// "Address"; the empty pieces are skipped below and do not advance pos.
				string[] sOrder = sColOrder.Split(", ".ToCharArray());
				// Starts at 1 to match the save loop in frmSourceLists_Closed, which also skips
				// column 0.
				int pos = 1;
				foreach (string item in sOrder)
				{
					if (item.Trim() != string.Empty)
					{
						// A saved name that no longer matches a column throws and is ignored, but
						// pos still advances, so later columns keep their saved positions.
						try
						{
							fgResults.Cols[item].Move(pos);
						}
						catch (Exception) {}
						pos += 1;
					}
				}
			}
		}

		/// <summary>
		/// Saves the window location, closes the connection, then writes the column order and sort
		/// order that frmSourceLists_Load reads back.
		/// </summary>
		private void frmSourceLists_Closed(object sender, System.EventArgs e)
		{
			// save window location
			Windows.WindowLayout.SaveWindowLocation(this);
			// close connection to the database
			con.Close();
			con.Dispose();

			// save column ordering
			string sColOrder = string.Empty;
			for (int i = 1; i < fgResults.Cols.Count; i++)
			{
				// Joins the names of columns 1 onward with ", ", the format frmSourceLists_Load
				// splits.
				StringEx.Append(ref sColOrder, fgResults.Cols[i].Name, ", ", false);
			}
			Evolution.Windows.Config.SaveSetting(ConfigLocation.Registry, "SourceListColOrder", sColOrder, false);

			Evolution.Windows.Config.SaveSetting(ConfigLocation.Registry, "SourceListSortOrder",
				((DataTable)fgResults.DataSource).DefaultView.Sort, false);

		}

		/// <summary>
		/// Builds sCriteria by ANDing one condition for each non-empty field, each value bound
		/// through AddCriteriaParameter. It then rewrites the command text and fills Members.
		/// Emptiness is tested on trimmed text, but the untrimmed text goes into the parameter.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string sCriteria = string.Empty;
			try
			{
				btnSearch.Enabled = false;
				Cursor.Current = Cursors.WaitCursor;
				// Lets the disabled button and wait cursor paint before the long query blocks the
				// UI thread.
				Application.DoEvents();
				// Without this, parameters from the previous search would remain, and re-adding
				// the same names would duplicate them.
				daSources.SelectCommand.Parameters.Clear();
				
				if (txtName.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.Name LIKE " 
						+ AddCriteriaParameter("@Name", txtName.Text + "%"), " AND ", false);
				}
				if (txtStreet1.Text.Trim() != string.Empty)
				{
					// The address patterns expect Members.Address to hold lines separated by CRLF:
					// street, then "city, prov", then postal code, then country. For example, with
					// "1 Main St\r\nSpringfield, ON\r\nA1A 1A1\r\nCA", the street must begin the
					// first line or a later line and be followed by another line.
					StringEx.Append(ref sCriteria, "(" +
						"Members.Address LIKE " + AddCriteriaParameter("@Street1", txtStreet1.Text + "%\r\n%") + " " +
						"OR Members.Address LIKE " + AddCriteriaParameter("@Street1Line", "%\r\n" + txtStreet1.Text + "%\r\n%") + ")", " AND ", false);
				}
				if (txtCity.Text.Trim() != string.Empty)
				{
					// City must begin a line, with a comma after it on that line and at least one
					// more line following.
					StringEx.Append(ref sCriteria, "Members.Address LIKE " 
						+ AddCriteriaParameter("@City", "%\r\n" + txtCity.Text + "%,%\r\n%"), " AND ", false);
				}
				if (txtProv.Text.Trim() != string.Empty)
				{
					// Province must follow ", " on a line that comes after a line break and be
					// followed by another line.
					StringEx.Append(ref sCriteria, "Members.Address LIKE " 
						+ AddCriteriaParameter("@Prov", "%\r\n%, " + txtProv.Text + "%\r\n%"), " AND ", false);
				}
				if (txtPostal.Text.Trim() != string.Empty)
				{
					// Postal code must begin the line that follows a line containing ", ".
					StringEx.Append(ref sCriteria, "Members.Address LIKE " 
						+ AddCriteriaParameter("@Postal", "%, %\r\n" + txtPostal.Text + "%"), " AND ", false);
				}
				if (txtCountry.Text.Trim() != string.Empty)
				{
					// Country must begin the second line after the line containing ", ".
					StringEx.Append(ref sCriteria, "Members.Address LIKE " 
						+ AddCriteriaParameter("@Country", "%, %\r\n%\r\n" + txtCountry.Text + "%"), " AND ", false);
				}
				if (txtPhone.Text.Trim() != string.Empty)
				{
					// One parameter is matched against all fourteen phone-type columns, so a
					// number stored in any of them qualifies.
					string phone = AddCriteriaParameter("@Phone", "%" + txtPhone.Text + "%");
					StringEx.Append(ref sCriteria, "(" +
						"Members.Phone1 LIKE " + phone + " OR " +
						"Members.Phone2 LIKE " + phone + " OR " +
						"Members.Fax1 LIKE " + phone + " OR " +
						"Members.Fax2 LIKE " + phone + " OR " +
						"Members.Cell LIKE " + phone + " OR " +
						"Members.Pager LIKE " + phone + " OR " +
						"Members.TollFree LIKE " + phone + " OR " +
						"Members.SecondaryPhone1 LIKE " + phone + " OR " +
						"Members.SecondaryPhone2 LIKE " + phone + " OR " +
						"Members.SecondaryFax1 LIKE " + phone + " OR " +
						"Members.SecondaryFax2 LIKE " + phone + " OR " +
						"Members.SecondaryCell LIKE " + phone + " OR " +
						"Members.SecondaryPager LIKE " + phone + " OR " +
						"Members.SecondaryTollFree LIKE " + phone + ")", 
						" AND ", false);
				}
				if (txtGeoCode.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.GeoCode = "
						+ AddCriteriaParameter("@GeoCode", txtGeoCode.Text), " AND ", false);
				}
				if (txtCountyGeoCode.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.CountyGeoCode = " 
						+ AddCriteriaParameter("@CountyGeoCode", txtCountyGeoCode.Text), " AND ", false);
				}
				if (txtFIPSCode.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.FIPSCode = " 
						+ AddCriteriaParameter("@FIPSCode", txtFIPSCode.Text), " AND ", false);
				}
				if (txtMetroData.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.MetroData = " 
						+ AddCriteriaParameter("@MetroData", txtMetroData.Text), " AND ", false);
				}
				if (txtCounty.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.County LIKE " 
						+ AddCriteriaParameter("@County", "%" + txtCounty.Text + "%"), " AND ", false);
				}
				// The selected status value is converted to a string before it is bound.
				if (!cboStatus.IsNull)
				{
					StringEx.Append(ref sCriteria, "Members.ContactStatus = "
						+ AddCriteriaParameter("@ContactStatus", string.Empty + cboStatus.Value), " AND ", false);
				}
				if (txtNotes.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.Notes LIKE " 
						+ AddCriteriaParameter("@Notes", "%" + txtNotes.Text + "%"), " AND ", false);
				}
				// Three-state filter: Checked keeps only rows with no parent company, Unchecked
				// keeps only rows that have one, and Indeterminate (the designer default) adds no
				// condition.
				if (chkHeadOffice.CheckState == CheckState.Checked)
				{
					StringEx.Append(ref sCriteria, "Members.ParentCompanyID IS NULL",
						" AND ", false);
				}
				else if (chkHeadOffice.CheckState == CheckState.Unchecked)
				{
					StringEx.Append(ref sCriteria, "NOT Members.ParentCompanyID IS NULL",
						" AND ", false);
				}
				// Each range pair gives inclusive bounds. If only one side is filled, only that
				// bound applies; for example, From 10 with an empty To yields NoOfEmployees >=
				// @NoEmployeesFrom.
				if (txtNoEmployeesFrom.Text.Trim() != string.Empty 
					&& txtNoEmployeesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria,
						"Members.NoOfEmployees >= " + AddCriteriaParameter("@NoEmployeesFrom", txtNoEmployeesFrom.Text) 
						+ " AND Members.NoOfEmployees <= " + AddCriteriaParameter("@NoEmployeesTo", txtNoEmployeesTo.Text),
						" AND ", false);
				}
				else if (txtNoEmployeesFrom.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, 
						"Members.NoOfEmployees >= " + AddCriteriaParameter("@NoEmployeesFrom", txtNoEmployeesFrom.Text), " AND ", false);
				}
				else if (txtNoEmployeesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.NoOfEmployees <= "
						+ AddCriteriaParameter("@NoEmployeesTo", txtNoEmployeesTo.Text), " AND ", false);
				}

				if (txtNoOfficesFrom.Text.Trim() != string.Empty 
					&& txtNoOfficesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria,
						"Members.NoLocations >= " + AddCriteriaParameter("@NoOfficesFrom", txtNoOfficesFrom.Text) 
						+ " AND Members.NoLocations <= " + AddCriteriaParameter("@NoOfficesTo", txtNoOfficesTo.Text),
						" AND ", false);
				}
				else if (txtNoOfficesFrom.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, 
						"Members.NoLocations >= " + AddCriteriaParameter("@NoOfficesFrom", txtNoOfficesFrom.Text), " AND ", false);
				}
				else if (txtNoOfficesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.NoLocations <= "
						+ AddCriteriaParameter("@NoOfficesTo", txtNoOfficesTo.Text), " AND ", false);
				}

				if (txtGlobalSalesFrom.Text.Trim() != string.Empty 
					&& txtGlobalSalesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria,
						"Members.EstAnualRevenue >= " + AddCriteriaParameter("@GlobalSalesFrom", txtGlobalSalesFrom.Text) 
						+ " AND Members.EstAnualRevenue <= " + AddCriteriaParameter("@GlobalSalesTo", txtGlobalSalesTo.Text),
						" AND ", false);
				}
				else if (txtGlobalSalesFrom.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, 
						"Members.EstAnualRevenue >= " + AddCriteriaParameter("@GlobalSalesFrom", txtGlobalSalesFrom.Text), " AND ", false);
				}
				else if (txtGlobalSalesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.EstAnualRevenue <= "
						+ AddCriteriaParameter("@GlobalSalesTo", txtGlobalSalesTo.Text), " AND ", false);
				}

				if (txtLocalSalesFrom.Text.Trim() != string.Empty 
					&& txtLocalSalesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria,
						"Members.EstAnualLocalRevenue >= " + AddCriteriaParameter("@LocalSalesFrom", txtLocalSalesFrom.Text) 
						+ " AND Members.EstAnualLocalRevenue <= " + AddCriteriaParameter("@LocalSalesTo", txtLocalSalesTo.Text),
						" AND ", false);
				}
				else if (txtLocalSalesFrom.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, 
						"Members.EstAnualLocalRevenue >= " + AddCriteriaParameter("@LocalSalesFrom", txtLocalSalesFrom.Text), " AND ", false);
				}
				else if (txtLocalSalesTo.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.EstAnualLocalRevenue <= "
						+ AddCriteriaParameter("@LocalSalesTo", txtLocalSalesTo.Text), " AND ", false);
				}

				if (txtPrimarySIC.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.SICCode = " 
						+ AddCriteriaParameter("@PrimarySIC", txtPrimarySIC.Text), " AND ", false);
				}
				if (txtSecondarySIC.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.SecondarySICCode = " 
						+ AddCriteriaParameter("@SecondarySIC", txtSecondarySIC.Text), " AND ", false);
				}
				if (txtThirdSIC.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.ThirdSICCode = " 
						+ AddCriteriaParameter("@ThirdSIC", txtThirdSIC.Text), " AND ", false);
				}
				if (txtPrimaryNAICS.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.NAICS = " 
						+ AddCriteriaParameter("@PrimaryNAICS", txtPrimaryNAICS.Text), " AND ", false);
				}
				if (txtSecondaryNAICS.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.SecondaryNAICS = " 
						+ AddCriteriaParameter("@SecondaryNAICS", txtSecondaryNAICS.Text), " AND ", false);
				}
				if (txtThirdNAICS.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.ThirdNAICS = " 
						+ AddCriteriaParameter("@ThirdNAICS", txtThirdNAICS.Text), " AND ", false);
				}
				if (txtSqFootage.Text.Trim() != string.Empty)
				{
					StringEx.Append(ref sCriteria, "Members.SqFootage = " 
						+ AddCriteriaParameter("@SqFootage", txtSqFootage.Text), " AND ", false);
				}				

				// Returns before Members is cleared, so the previous results stay on screen; the
				// finally block still re-enables the button and resets the cursor.
				if (sCriteria == string.Empty)
				{
					MessageBox.Show(this, "You must enter at least one item to search on.");
					return;
				}

				// now, actually query the db
				fgResults.Redraw = false;
				daSources.SelectCommand.CommandTimeout = 0;
				this.frmSourceListsDs.Members.Clear();
				// Offset 7 is just after "SELECT ". An existing "TOP n" is removed first: for
				// "SELECT TOP 100 Members...", IndexOf(" ", 12) is 14, so Remove(7, 7) cuts "TOP
				// 100" and leaves an extra space that SQL ignores. The new TOP value is then
				// inserted.
				if (Caltanex.ConvertEx.ToInt(cboMaxResults.Value) > -1)
				{
					if (daSources.SelectCommand.CommandText.StartsWith("SELECT TOP "))
					{
						daSources.SelectCommand.CommandText = 
							daSources.SelectCommand.CommandText.Remove
							(7, daSources.SelectCommand.CommandText.IndexOf(" ", 12) - 7);
					}
					daSources.SelectCommand.CommandText = 
						daSources.SelectCommand.CommandText.Insert
						(7, "TOP " + Caltanex.ConvertEx.ToInt(cboMaxResults.Value) + " ");
				}
				else 
				{
					if (daSources.SelectCommand.CommandText.StartsWith("SELECT TOP "))
					{
						daSources.SelectCommand.CommandText =
							daSources.SelectCommand.CommandText.Remove
							(7, daSources.SelectCommand.CommandText.IndexOf(" ", 12) - 7);
					}
				}
				// The criteria are wrapped in parentheses so their ORs group before the fixed
				// conditions are ANDed on: MemberType 9, and the user's company division or no
				// division.
				daSources.SelectCommand.CommandText =
					Common.SQLPart(SQLParts.Select, daSources.SelectCommand.CommandText)
					+ " WHERE (" + sCriteria + ") AND Members.MemberType = 9 "
					+ "AND (Members.CompanyDivisionID = '" + User.CompanyDivisionID + "' OR "
					+ "Members.CompanyDivisionID IS NULL)";
				daSources.SelectCommand.CommandTimeout = 999999;
				// The adapter's table mapping sends the result set named "Table" into the Members
				// table bound to the grid.
				daSources.Fill(frmSourceListsDs.Members);
			}
			finally 
			{
				// Runs after success, an exception, or the early return for empty criteria, so the
				// grid always redraws and the button is re-enabled.
				fgResults.Redraw = true;
				fgResults.AutoSizeRows();
				btnSearch.Enabled = true;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens an empty member form for type 9, the same type the search filters on, as an MDI
		/// sibling. The list is not refreshed afterwards.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if (Common.ReturnSecurityPermission("SourceAllowAdd") == false)
			{
				MessageBox.Show(this, "You do not have permission to add a new contact.");
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			frmMembers newForm = new frmMembers((Byte)9, "New Source");
			newForm.MdiParent = this.MdiParent;
			newForm.Show();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Opens the member form for the id Common.FGID reads from the grid; the button is only
		/// enabled while rows are selected.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			frmMembers frm = new frmMembers(Common.FGID(ref fgResults));
			frm.MdiParent = this.MdiParent;
			frm.Show();
			Cursor.Current = Cursors.Default;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (Common.ReturnSecurityPermission("SourceAllowDelete") == false)
			{
				MessageBox.Show(this, "You do not have permission to delete this contact.");
				return;
			}

			// Deletes immediately when ConfirmDeletions is false; otherwise deletes only on a Yes
			// answer. The search is then rerun so removed rows disappear from the grid.
			if ((User.ConfirmDeletions == true
				&& MessageBox.Show(this, "Are you sure you wish to delete these Source(s)?",
				"Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				|| User.ConfirmDeletions == false)
			{
				Evolution.Common.DeleteRows(ref fgResults, "Members");
				btnSearch.RaiseClick();
			}
		}

		/// <summary>
		/// Permissions are rechecked on every selection change; delete and move/copy also require
		/// their permissions, while edit needs only a selection.
		/// </summary>
		private void fgResults_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnEdit.Enabled = fgResults.Rows.Selected.Count > 0;
			btnDelete.Enabled = fgResults.Rows.Selected.Count > 0
				&& Common.ReturnSecurityPermission("SourceAllowDelete");
			btnMoveCopyWizard.Enabled = fgResults.Rows.Selected.Count > 0
				&& Common.ReturnSecurityPermission("SourceAllowMoveCopy");
		}

		/// <summary>
		/// Going through btnEdit means a double-click does nothing while no row is selected.
		/// </summary>
		private void fgResults_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnEdit.Enabled)
				btnEdit.RaiseClick();
		}

		/// <summary>
		/// KeyPreview is set, so Ctrl+N reaches the form from any child control and takes the same
		/// permission path as the New button.
		/// </summary>
		private void frmSourceLists_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.N)	// New
				btnNew.RaiseClick();
		}	

		private void btnMoveCopyWizard_Click(object sender, System.EventArgs e)
		{
			// The wizard receives the grid and member type 9. When it returns OK, the search is
			// rerun to show the moved or copied records.
			frmWizardMoveCopyMember wiz = new frmWizardMoveCopyMember(this.fgResults, 9);
			
			if (wiz.ShowDialog(this) == DialogResult.OK)
			{
				btnSearch.RaiseClick();
			}
		}		
		#endregion	

	}
}
