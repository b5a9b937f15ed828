/*
 * Provides a Windows form for finding, editing and saving enquiry records, which are rows in the
 * Members table with MemberType 8. The constructor fills the look-up drop-downs. A search fills
 * the left-hand list through daEnquiryResults, and GetData then loads the selected record, its
 * optional MemberPersons row and its lead products. ValidateRecord is called before searching,
 * adding or moving a record, so pending edits are saved or dropped first. A save writes the
 * Members row, mirrors name, address and email into the person row, and records event items for
 * changed status, category, source and enquiry method.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Caltanex;
using Evolution.Windows;

namespace Evolution {
  public class frmEnquiry : Evolution.Windows.frmDefaultForm {
    
    private Caltanex.HiButton				btnSearch;
    private Caltanex.Panel				pnl;
    private HiButton					btnCreateLead;
    private TextBoxEx					txtAddress;
    private HiButton					btnName;
    private HiButton					btnAddress;
    private HiButton					btnCategoryNew;
    private CheckBoxXP					chkIndividual;
    private Label						label3;
    private CheckBoxXP					chkUseSecondary;
    private Label						label53;
    private HiButton					btnSecondaryAddress;
    private HiButton					btnEmail;
    private Label						label8;
    private HiButton					btnWWW;
    private TextBoxEx					txtSecondaryAddress;
    private Label						label34;
    private HiButton					btnOfficeTypeNew;
    private Label						label15;
    private HiButton					btnIndustryNew;
    private Label						label32;
    private CheckBoxXP					chkAcceptsLeads;
    private HiButton					btnEnquiryMethodNew;
    private CheckBoxXP					chkProcessed;
    private Label						label10;
    private dsEnquiries					dsEnquiries;
    private Label						lblBottom;
    private Label						label20;
    private Caltanex.HTMLEditor			htmlEditor;
    private Label						label36;
    private HiButton					btnProductDelete;
    private HiButton					btnProductNew;
    private TextBoxEx					txtPagerExt;
    private TextBoxEx					txtPhone2Ext;
    private TextBoxEx					txtPhone;
    private TextBoxEx					txtSecondaryPagerExt;
    private TextBoxEx					txtSecondaryPhone2Ext;
    private TextBoxEx					txtSecondaryPhone1Ext;
    private TextBoxEx					txtName;
    private TextBoxEx					txtWWW;
    private TextBoxEx					txtEmailAddress;
    private DateCombo					dtInactivationDate;
    private DateCombo					dtEntry;
    private DateCombo					dtOpen;
    private TextBoxEx					txtYearFounded;
    private SqlDataAdapter daEnquiryResults;
    private SqlCommand sqlSelectCommand1;
    private TextBoxEx					txtAlias;
    private TextBoxEx					txtTickerSymbol;
    private TextBoxEx					textBox1;
    private NumberEditor				txtAnualRevenue;
    private NumberEditor				txtNoEmployees;
    private TextBoxEx					txtSourceDetails;
    private TextBoxEx					txtLeadDetails;
    private C1.Win.C1FlexGrid.C1FlexGrid fgProducts;
    private ComboBoxEx					cboContactMethod;
    private ComboBoxEx					cboDivision;
    private ComboBoxEx					cboOwner;
    private ComboBoxEx					cboIndustry;
    private ComboBoxEx					cboOwnerShipType;
    private SearchCombo					cboParentCompany;
    private TextBoxEx					txtSiblings;
    private ComboBoxEx					cboEnquiryMethod;
    private ComboBoxEx					cboLeadSource;
    private ComboBoxEx					cboRating;
    private ComboBoxEx					cboCategory;
    private SearchCombo					cboReferredTo;
    private ComboBoxEx					cboOfficeType;
    private TextBoxEx					txtFind;
    private HiButton					btnAddressMapPoint;
    private HiButton					btnSecondaryAddressMapPoint;
    private TextBoxEx					textBoxEx7;
    private TextBoxEx					textBoxEx6;
    private TextBoxEx					textBoxEx5;
    private TextBoxEx					textBoxEx4;
    private TextBoxEx					textBoxEx3;
    private TextBoxEx					textBoxEx2;
    private TextBoxEx					txtPhone1;
    private TextBoxEx					textBoxEx8;
    private TextBoxEx					textBoxEx9;
    private TextBoxEx					textBoxEx10;
    private TextBoxEx					textBoxEx11;
    private TextBoxEx					textBoxEx12;
    private TextBoxEx					textBoxEx13;
    private TextBoxEx					textBoxEx14;
    private NumberEditor				numberEditor1;
    private HiButton					btnSourceNew;
    private ComboBoxEx					cboStatus;
    private HiButton					btnStatusNew;
    private SqlDataAdapter daProducts;
    private SqlCommand sqlSelectCommand2;
    private HiButton					btnProductEdit;
	/// <summary>
	/// Second binding, on the MemberPersons table. It is used only while chkIndividual is checked,
	/// and GetData sets its ID from the current member.
	/// </summary>
	private Caltanex.DataBinding			dbPersonal;
	private ComboBoxEx					cboBDCRep;
    private System.ComponentModel.IContainer components;
    
    /// <summary>
    /// Category value, as a string, last handled by cboCategory_ValueChanged. The status list is
    /// refilled only when the category really changes.
    /// </summary>
    private string tmpCategoryID = string.Empty;
    
    public frmEnquiry() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // With an empty connection string no look-ups run, so the drop-downs stay empty and the two
      // search combos get no pop-up.
      if (Program.ConnectionString == string.Empty) return;
      
	  // Only categories of type 32 are offered. The status list first shows only MemberType 8
	  // statuses with no category, and cboCategory_ValueChanged widens it once a category is
	  // chosen.
	  Common.FillDropDownList(ref cboCategory,"Categories","ID","Name","CategoryType = 32");
      Common.FillDropDownList(ref cboEnquiryMethod,"EnquiryMethods","ID","Name");
      Common.FillDropDownList(ref cboLeadSource,"Sources","ID","Name");
      // The divisions are limited to the current user's company by putting User.CompanyID directly
      // into the filter text.
      Common.FillDropDownList(ref cboDivision,"CompanyDivisions","ID","Name","CompanyID = '"+User.CompanyID+"'");
      Common.FillDropDownList(ref cboIndustry,"Industries","ID","Name");
      Common.FillDropDownList(ref cboOfficeType,"AddressType","ID","Type");
      Common.FillDropDownList(ref cboOwner,"Users","ID","FullName");
	  Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = 8 AND CategoryID IS NULL ORDER BY Name",ref cboStatus,"ID","Name");
      // The parent company pop-up lists members with no parent of their own, and the refer-to
      // pop-up lists members with AcceptLeads set.
      cboParentCompany.DropDownControl = new frmSearchMembers("ParentCompanyID IS NULL");
      cboReferredTo.DropDownControl = new frmSearchMembers("AcceptLeads = 1");
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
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
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEnquiry));
            this.btnSearch = new Caltanex.HiButton();
            this.dsEnquiries = new Evolution.dsEnquiries();
            this.pnl = new Caltanex.Panel();
            this.btnProductEdit = new Caltanex.HiButton();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.btnStatusNew = new Caltanex.HiButton();
            this.btnSourceNew = new Caltanex.HiButton();
            this.numberEditor1 = new Caltanex.NumberEditor();
            this.textBoxEx8 = new Caltanex.TextBoxEx();
            this.textBoxEx9 = new Caltanex.TextBoxEx();
            this.textBoxEx10 = new Caltanex.TextBoxEx();
            this.textBoxEx11 = new Caltanex.TextBoxEx();
            this.textBoxEx12 = new Caltanex.TextBoxEx();
            this.textBoxEx13 = new Caltanex.TextBoxEx();
            this.textBoxEx14 = new Caltanex.TextBoxEx();
            this.textBoxEx7 = new Caltanex.TextBoxEx();
            this.textBoxEx6 = new Caltanex.TextBoxEx();
            this.textBoxEx5 = new Caltanex.TextBoxEx();
            this.textBoxEx4 = new Caltanex.TextBoxEx();
            this.textBoxEx3 = new Caltanex.TextBoxEx();
            this.textBoxEx2 = new Caltanex.TextBoxEx();
            this.txtPhone1 = new Caltanex.TextBoxEx();
            this.btnSecondaryAddressMapPoint = new Caltanex.HiButton();
            this.btnAddressMapPoint = new Caltanex.HiButton();
            this.cboReferredTo = new Caltanex.SearchCombo();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.cboRating = new Caltanex.ComboBoxEx();
            this.cboLeadSource = new Caltanex.ComboBoxEx();
            this.cboEnquiryMethod = new Caltanex.ComboBoxEx();
            this.cboParentCompany = new Caltanex.SearchCombo();
            this.cboOwnerShipType = new Caltanex.ComboBoxEx();
            this.cboIndustry = new Caltanex.ComboBoxEx();
            this.cboOfficeType = new Caltanex.ComboBoxEx();
            this.cboContactMethod = new Caltanex.ComboBoxEx();
            this.cboDivision = new Caltanex.ComboBoxEx();
            this.cboOwner = new Caltanex.ComboBoxEx();
            this.fgProducts = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtLeadDetails = new Caltanex.TextBoxEx();
            this.txtSourceDetails = new Caltanex.TextBoxEx();
            this.txtNoEmployees = new Caltanex.NumberEditor();
            this.txtAnualRevenue = new Caltanex.NumberEditor();
            this.txtSiblings = new Caltanex.TextBoxEx();
            this.textBox1 = new Caltanex.TextBoxEx();
            this.txtTickerSymbol = new Caltanex.TextBoxEx();
            this.txtAlias = new Caltanex.TextBoxEx();
            this.txtYearFounded = new Caltanex.TextBoxEx();
            this.dtOpen = new Caltanex.DateCombo();
            this.dtInactivationDate = new Caltanex.DateCombo();
            this.dtEntry = new Caltanex.DateCombo();
            this.txtWWW = new Caltanex.TextBoxEx();
            this.txtEmailAddress = new Caltanex.TextBoxEx();
            this.txtName = new Caltanex.TextBoxEx();
            this.txtSecondaryPagerExt = new Caltanex.TextBoxEx();
            this.txtSecondaryPhone2Ext = new Caltanex.TextBoxEx();
            this.txtSecondaryPhone1Ext = new Caltanex.TextBoxEx();
            this.txtPagerExt = new Caltanex.TextBoxEx();
            this.txtPhone2Ext = new Caltanex.TextBoxEx();
            this.txtPhone = new Caltanex.TextBoxEx();
            this.label36 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAddress = new Caltanex.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSecondaryAddress = new Caltanex.TextBoxEx();
            this.label15 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.btnProductNew = new Caltanex.HiButton();
            this.btnProductDelete = new Caltanex.HiButton();
            this.htmlEditor = new Caltanex.HTMLEditor();
            this.lblBottom = new System.Windows.Forms.Label();
            this.btnName = new Caltanex.HiButton();
            this.btnAddress = new Caltanex.HiButton();
            this.btnCategoryNew = new Caltanex.HiButton();
            this.chkIndividual = new Caltanex.CheckBoxXP();
            this.chkUseSecondary = new Caltanex.CheckBoxXP();
            this.btnSecondaryAddress = new Caltanex.HiButton();
            this.btnEmail = new Caltanex.HiButton();
            this.btnWWW = new Caltanex.HiButton();
            this.label34 = new System.Windows.Forms.Label();
            this.btnOfficeTypeNew = new Caltanex.HiButton();
            this.btnIndustryNew = new Caltanex.HiButton();
            this.chkAcceptsLeads = new Caltanex.CheckBoxXP();
            this.btnEnquiryMethodNew = new Caltanex.HiButton();
            this.chkProcessed = new Caltanex.CheckBoxXP();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCreateLead = new Caltanex.HiButton();
            this.daEnquiryResults = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.txtFind = new Caltanex.TextBoxEx();
            this.daProducts = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.dbPersonal = new Caltanex.DataBinding(this.components);
            this.cboBDCRep = new Caltanex.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEnquiries)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // fgList
            // 
            this.fgList.ColumnInfo = "2,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}" +
    "\t1{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgList.DataSource = this.dsEnquiries.EnquiryResults;
            this.fgList.Location = new System.Drawing.Point(3, 30);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new System.Drawing.Size(194, 406);
            this.fgList.TabIndex = 2;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(41, 437);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 4;
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(2, 437);
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 3;
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(80, 437);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 5;
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would like" +
        " to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
            // 
            // tabs
            // 
            this.tabs.Name = "tabs";
            this.tabs.Size = new System.Drawing.Size(417, 400);
            this.tabs.Visible = false;
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Members";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(174, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dsEnquiries
            // 
            this.dsEnquiries.DataSetName = "dsEnquiries";
            this.dsEnquiries.EnforceConstraints = false;
            this.dsEnquiries.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // pnl
            // 
            this.pnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl.AutoScroll = true;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.btnProductEdit);
            this.pnl.Controls.Add(this.cboStatus);
            this.pnl.Controls.Add(this.btnStatusNew);
            this.pnl.Controls.Add(this.btnSourceNew);
            this.pnl.Controls.Add(this.numberEditor1);
            this.pnl.Controls.Add(this.textBoxEx8);
            this.pnl.Controls.Add(this.textBoxEx9);
            this.pnl.Controls.Add(this.textBoxEx10);
            this.pnl.Controls.Add(this.textBoxEx11);
            this.pnl.Controls.Add(this.textBoxEx12);
            this.pnl.Controls.Add(this.textBoxEx13);
            this.pnl.Controls.Add(this.textBoxEx14);
            this.pnl.Controls.Add(this.textBoxEx7);
            this.pnl.Controls.Add(this.textBoxEx6);
            this.pnl.Controls.Add(this.textBoxEx5);
            this.pnl.Controls.Add(this.textBoxEx4);
            this.pnl.Controls.Add(this.textBoxEx3);
            this.pnl.Controls.Add(this.textBoxEx2);
            this.pnl.Controls.Add(this.txtPhone1);
            this.pnl.Controls.Add(this.btnSecondaryAddressMapPoint);
            this.pnl.Controls.Add(this.btnAddressMapPoint);
            this.pnl.Controls.Add(this.cboReferredTo);
            this.pnl.Controls.Add(this.cboCategory);
            this.pnl.Controls.Add(this.cboRating);
            this.pnl.Controls.Add(this.cboLeadSource);
            this.pnl.Controls.Add(this.cboEnquiryMethod);
            this.pnl.Controls.Add(this.cboParentCompany);
            this.pnl.Controls.Add(this.cboOwnerShipType);
            this.pnl.Controls.Add(this.cboIndustry);
            this.pnl.Controls.Add(this.cboOfficeType);
            this.pnl.Controls.Add(this.cboContactMethod);
            this.pnl.Controls.Add(this.cboDivision);
            this.pnl.Controls.Add(this.cboOwner);
            this.pnl.Controls.Add(this.fgProducts);
            this.pnl.Controls.Add(this.txtLeadDetails);
            this.pnl.Controls.Add(this.txtSourceDetails);
            this.pnl.Controls.Add(this.txtNoEmployees);
            this.pnl.Controls.Add(this.txtAnualRevenue);
            this.pnl.Controls.Add(this.txtSiblings);
            this.pnl.Controls.Add(this.textBox1);
            this.pnl.Controls.Add(this.txtTickerSymbol);
            this.pnl.Controls.Add(this.txtAlias);
            this.pnl.Controls.Add(this.txtYearFounded);
            this.pnl.Controls.Add(this.dtOpen);
            this.pnl.Controls.Add(this.dtInactivationDate);
            this.pnl.Controls.Add(this.dtEntry);
            this.pnl.Controls.Add(this.txtWWW);
            this.pnl.Controls.Add(this.txtEmailAddress);
            this.pnl.Controls.Add(this.txtName);
            this.pnl.Controls.Add(this.txtSecondaryPagerExt);
            this.pnl.Controls.Add(this.txtSecondaryPhone2Ext);
            this.pnl.Controls.Add(this.txtSecondaryPhone1Ext);
            this.pnl.Controls.Add(this.txtPagerExt);
            this.pnl.Controls.Add(this.txtPhone2Ext);
            this.pnl.Controls.Add(this.txtPhone);
            this.pnl.Controls.Add(this.label36);
            this.pnl.Controls.Add(this.label10);
            this.pnl.Controls.Add(this.txtAddress);
            this.pnl.Controls.Add(this.label3);
            this.pnl.Controls.Add(this.label8);
            this.pnl.Controls.Add(this.txtSecondaryAddress);
            this.pnl.Controls.Add(this.label15);
            this.pnl.Controls.Add(this.label32);
            this.pnl.Controls.Add(this.btnProductNew);
            this.pnl.Controls.Add(this.btnProductDelete);
            this.pnl.Controls.Add(this.htmlEditor);
            this.pnl.Controls.Add(this.lblBottom);
            this.pnl.Controls.Add(this.btnName);
            this.pnl.Controls.Add(this.btnAddress);
            this.pnl.Controls.Add(this.btnCategoryNew);
            this.pnl.Controls.Add(this.chkIndividual);
            this.pnl.Controls.Add(this.chkUseSecondary);
            this.pnl.Controls.Add(this.btnSecondaryAddress);
            this.pnl.Controls.Add(this.btnEmail);
            this.pnl.Controls.Add(this.btnWWW);
            this.pnl.Controls.Add(this.label34);
            this.pnl.Controls.Add(this.btnOfficeTypeNew);
            this.pnl.Controls.Add(this.btnIndustryNew);
            this.pnl.Controls.Add(this.chkAcceptsLeads);
            this.pnl.Controls.Add(this.btnEnquiryMethodNew);
            this.pnl.Controls.Add(this.chkProcessed);
            this.pnl.Controls.Add(this.label20);
            this.pnl.Controls.Add(this.cboBDCRep);
            this.pnl.Controls.Add(this.label53);
            this.pnl.Location = new System.Drawing.Point(200, 5);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(572, 467);
            this.pnl.TabIndex = 7;
            this.pnl.ThemeAware = true;
            // 
            // btnProductEdit
            // 
            this.btnProductEdit.AutoSize = Caltanex.AutoSizeTypes.Icon16;
            this.btnProductEdit.Location = new System.Drawing.Point(489, 1200);
            this.btnProductEdit.Name = "btnProductEdit";
            this.btnProductEdit.Size = new System.Drawing.Size(28, 28);
            this.btnProductEdit.TabIndex = 72;
            this.btnProductEdit.Tag = "Edit24";
            this.btnProductEdit.Click += new System.EventHandler(this.btnProductEdit_Click);
            // 
            // cboStatus
            // 
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "ContactStatus");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Location = new System.Drawing.Point(351, 132);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
            this.cboStatus.SelectedItem = null;
            this.cboStatus.Size = new System.Drawing.Size(166, 24);
            this.cboStatus.TabIndex = 11;
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboStatus.Validated += new System.EventHandler(this.cboStatus_Validated);
            // 
            // btnStatusNew
            // 
            this.btnStatusNew.Location = new System.Drawing.Point(520, 132);
            this.btnStatusNew.Name = "btnStatusNew";
            this.btnStatusNew.Size = new System.Drawing.Size(24, 24);
            this.btnStatusNew.TabIndex = 12;
            this.btnStatusNew.Tag = "Plus16";
            this.btnStatusNew.Click += new System.EventHandler(this.btnStatusNew_Click);
            // 
            // btnSourceNew
            // 
            this.btnSourceNew.Location = new System.Drawing.Point(284, 855);
            this.btnSourceNew.Name = "btnSourceNew";
            this.btnSourceNew.Size = new System.Drawing.Size(23, 23);
            this.btnSourceNew.TabIndex = 64;
            this.btnSourceNew.Tag = "Plus16";
            this.btnSourceNew.Click += new System.EventHandler(this.btnSourceNew_Click);
            // 
            // numberEditor1
            // 
            this.numberEditor1.AllowDecimals = false;
            this.numberEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numberEditor1.Caption = "Prim. SIC Code";
            this.numberEditor1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.numberEditor1, "Value");
            this.dataBinding.SetDataField(this.numberEditor1, "SICCode");
            this.numberEditor1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor1.Location = new System.Drawing.Point(432, 649);
            this.numberEditor1.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numberEditor1.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.numberEditor1.Name = "numberEditor1";
            this.numberEditor1.ShowButton = false;
            this.numberEditor1.Size = new System.Drawing.Size(110, 24);
            this.numberEditor1.TabIndex = 56;
            this.numberEditor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEx8
            // 
            this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx8.Caption = "Toll Free";
            this.textBoxEx8.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
            this.dataBinding.SetDataField(this.textBoxEx8, "SecondaryTollFree");
            this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx8.Location = new System.Drawing.Point(341, 335);
            this.textBoxEx8.MaxLength = 20;
            this.textBoxEx8.Name = "textBoxEx8";
            this.textBoxEx8.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx8.TabIndex = 34;
            this.textBoxEx8.Text = "";
            this.textBoxEx8.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx8.WordWrap = false;
            // 
            // textBoxEx9
            // 
            this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx9.Caption = "Fax 2";
            this.textBoxEx9.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx9, "Text");
            this.dataBinding.SetDataField(this.textBoxEx9, "SecondaryFax2");
            this.textBoxEx9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx9.Location = new System.Drawing.Point(341, 310);
            this.textBoxEx9.MaxLength = 20;
            this.textBoxEx9.Name = "textBoxEx9";
            this.textBoxEx9.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx9.TabIndex = 33;
            this.textBoxEx9.Text = "";
            this.textBoxEx9.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx9.WordWrap = false;
            // 
            // textBoxEx10
            // 
            this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx10.Caption = "Fax 1";
            this.textBoxEx10.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx10, "Text");
            this.dataBinding.SetDataField(this.textBoxEx10, "SecondaryFax1");
            this.textBoxEx10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx10.Location = new System.Drawing.Point(341, 285);
            this.textBoxEx10.MaxLength = 20;
            this.textBoxEx10.Name = "textBoxEx10";
            this.textBoxEx10.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx10.TabIndex = 32;
            this.textBoxEx10.Text = "";
            this.textBoxEx10.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx10.WordWrap = false;
            // 
            // textBoxEx11
            // 
            this.textBoxEx11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx11.Caption = "Pager";
            this.textBoxEx11.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx11, "Text");
            this.dataBinding.SetDataField(this.textBoxEx11, "SecondaryPager");
            this.textBoxEx11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx11.Location = new System.Drawing.Point(341, 260);
            this.textBoxEx11.MaxLength = 20;
            this.textBoxEx11.Name = "textBoxEx11";
            this.textBoxEx11.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx11.TabIndex = 30;
            this.textBoxEx11.Text = "";
            this.textBoxEx11.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx11.WordWrap = false;
            // 
            // textBoxEx12
            // 
            this.textBoxEx12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx12.Caption = "Mobile";
            this.textBoxEx12.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx12, "Text");
            this.dataBinding.SetDataField(this.textBoxEx12, "SecondaryCell");
            this.textBoxEx12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx12.Location = new System.Drawing.Point(341, 235);
            this.textBoxEx12.MaxLength = 20;
            this.textBoxEx12.Name = "textBoxEx12";
            this.textBoxEx12.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx12.TabIndex = 29;
            this.textBoxEx12.Text = "";
            this.textBoxEx12.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx12.WordWrap = false;
            // 
            // textBoxEx13
            // 
            this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx13.Caption = "Phone 2";
            this.textBoxEx13.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx13, "Text");
            this.dataBinding.SetDataField(this.textBoxEx13, "SecondaryPhone2");
            this.textBoxEx13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx13.Location = new System.Drawing.Point(341, 210);
            this.textBoxEx13.MaxLength = 20;
            this.textBoxEx13.Name = "textBoxEx13";
            this.textBoxEx13.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx13.TabIndex = 27;
            this.textBoxEx13.Text = "";
            this.textBoxEx13.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx13.WordWrap = false;
            // 
            // textBoxEx14
            // 
            this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx14.Caption = "Phone 1";
            this.textBoxEx14.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx14, "Text");
            this.dataBinding.SetDataField(this.textBoxEx14, "SecondaryPhone1");
            this.textBoxEx14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx14.Location = new System.Drawing.Point(341, 185);
            this.textBoxEx14.MaxLength = 20;
            this.textBoxEx14.Name = "textBoxEx14";
            this.textBoxEx14.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx14.TabIndex = 25;
            this.textBoxEx14.Text = "";
            this.textBoxEx14.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx14.WordWrap = false;
            // 
            // textBoxEx7
            // 
            this.textBoxEx7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx7.Caption = "Toll Free";
            this.textBoxEx7.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx7, "Text");
            this.dataBinding.SetDataField(this.textBoxEx7, "TollFree");
            this.textBoxEx7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx7.Location = new System.Drawing.Point(60, 335);
            this.textBoxEx7.MaxLength = 20;
            this.textBoxEx7.Name = "textBoxEx7";
            this.textBoxEx7.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx7.TabIndex = 23;
            this.textBoxEx7.Text = "";
            this.textBoxEx7.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx7.WordWrap = false;
            // 
            // textBoxEx6
            // 
            this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx6.Caption = "Fax 2";
            this.textBoxEx6.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
            this.dataBinding.SetDataField(this.textBoxEx6, "Fax2");
            this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx6.Location = new System.Drawing.Point(60, 310);
            this.textBoxEx6.MaxLength = 20;
            this.textBoxEx6.Name = "textBoxEx6";
            this.textBoxEx6.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx6.TabIndex = 22;
            this.textBoxEx6.Text = "";
            this.textBoxEx6.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx6.WordWrap = false;
            // 
            // textBoxEx5
            // 
            this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx5.Caption = "Fax 1";
            this.textBoxEx5.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx5, "Text");
            this.dataBinding.SetDataField(this.textBoxEx5, "Fax1");
            this.textBoxEx5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx5.Location = new System.Drawing.Point(60, 285);
            this.textBoxEx5.MaxLength = 20;
            this.textBoxEx5.Name = "textBoxEx5";
            this.textBoxEx5.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx5.TabIndex = 21;
            this.textBoxEx5.Text = "";
            this.textBoxEx5.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx5.WordWrap = false;
            // 
            // textBoxEx4
            // 
            this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx4.Caption = "Pager";
            this.textBoxEx4.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx4, "Text");
            this.dataBinding.SetDataField(this.textBoxEx4, "Pager");
            this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx4.Location = new System.Drawing.Point(60, 260);
            this.textBoxEx4.MaxLength = 20;
            this.textBoxEx4.Name = "textBoxEx4";
            this.textBoxEx4.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx4.TabIndex = 19;
            this.textBoxEx4.Text = "";
            this.textBoxEx4.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx4.WordWrap = false;
            // 
            // textBoxEx3
            // 
            this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx3.Caption = "Mobile";
            this.textBoxEx3.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx3, "Text");
            this.dataBinding.SetDataField(this.textBoxEx3, "Cell");
            this.textBoxEx3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx3.Location = new System.Drawing.Point(60, 235);
            this.textBoxEx3.MaxLength = 20;
            this.textBoxEx3.Name = "textBoxEx3";
            this.textBoxEx3.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx3.TabIndex = 18;
            this.textBoxEx3.Text = "";
            this.textBoxEx3.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx3.WordWrap = false;
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx2.Caption = "Phone 2";
            this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
            this.dataBinding.SetDataField(this.textBoxEx2, "Phone2");
            this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx2.Location = new System.Drawing.Point(60, 210);
            this.textBoxEx2.MaxLength = 20;
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(150, 24);
            this.textBoxEx2.TabIndex = 16;
            this.textBoxEx2.Text = "";
            this.textBoxEx2.ValidationType = Caltanex.ValidationTypes.Text;
            this.textBoxEx2.WordWrap = false;
            // 
            // txtPhone1
            // 
            this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone1.Caption = "Phone 1";
            this.txtPhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
            this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
            this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone1.Location = new System.Drawing.Point(60, 185);
            this.txtPhone1.MaxLength = 20;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(150, 24);
            this.txtPhone1.TabIndex = 14;
            this.txtPhone1.Text = "";
            this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Text;
            this.txtPhone1.WordWrap = false;
            // 
            // btnSecondaryAddressMapPoint
            // 
            this.btnSecondaryAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.Icon24;
            this.btnSecondaryAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSecondaryAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnSecondaryAddressMapPoint.Image")));
            this.btnSecondaryAddressMapPoint.Location = new System.Drawing.Point(321, 100);
            this.btnSecondaryAddressMapPoint.Name = "btnSecondaryAddressMapPoint";
            this.btnSecondaryAddressMapPoint.Size = new System.Drawing.Size(28, 28);
            this.btnSecondaryAddressMapPoint.TabIndex = 8;
            this.btnSecondaryAddressMapPoint.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnSecondaryAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this computer.");
            this.balloonTooltip.SetToolTipTitle(this.btnSecondaryAddressMapPoint, "Show MapPoint Map");
            this.btnSecondaryAddressMapPoint.Click += new System.EventHandler(this.btnSecondaryAddressMapPoint_Click);
            // 
            // btnAddressMapPoint
            // 
            this.btnAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.Icon24;
            this.btnAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnAddressMapPoint.Image")));
            this.btnAddressMapPoint.Location = new System.Drawing.Point(36, 101);
            this.btnAddressMapPoint.Name = "btnAddressMapPoint";
            this.btnAddressMapPoint.Size = new System.Drawing.Size(28, 28);
            this.btnAddressMapPoint.TabIndex = 5;
            this.btnAddressMapPoint.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this computer.");
            this.balloonTooltip.SetToolTipTitle(this.btnAddressMapPoint, "Show MapPoint Map");
            this.btnAddressMapPoint.Click += new System.EventHandler(this.btnAddressMapPoint_Click);
            // 
            // cboReferredTo
            // 
            this.cboReferredTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboReferredTo.Caption = "Refer To";
            this.cboReferredTo.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboReferredTo, "Value");
            this.dataBinding.SetDataField(this.cboReferredTo, "ReferredToID");
            this.cboReferredTo.DropDownControl = null;
            this.cboReferredTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReferredTo.Location = new System.Drawing.Point(102, 1010);
            this.cboReferredTo.Name = "cboReferredTo";
            this.cboReferredTo.Size = new System.Drawing.Size(223, 24);
            this.cboReferredTo.TabIndex = 69;
            this.cboReferredTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboCategory
            // 
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCategory.Location = new System.Drawing.Point(69, 132);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(167, 24);
            this.cboCategory.TabIndex = 9;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
            this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboRating
            // 
            this.cboRating.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboRating.Caption = "Rating";
            this.cboRating.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboRating, "Value");
            this.dataBinding.SetDataField(this.cboRating, "LeadRating");
            this.cboRating.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRating.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource4")))});
            this.cboRating.Location = new System.Drawing.Point(102, 880);
            this.cboRating.Name = "cboRating";
            this.cboRating.NullValue = "0";
            this.cboRating.SelectedItem = null;
            this.cboRating.Size = new System.Drawing.Size(143, 24);
            this.cboRating.TabIndex = 65;
            this.cboRating.ValueDataType = Caltanex.ValueDataTypes.Text;
            this.cboRating.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboLeadSource
            // 
            this.cboLeadSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboLeadSource.Caption = "Source";
            this.cboLeadSource.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboLeadSource, "Value");
            this.dataBinding.SetDataField(this.cboLeadSource, "SourceID");
            this.cboLeadSource.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLeadSource.Location = new System.Drawing.Point(102, 854);
            this.cboLeadSource.Name = "cboLeadSource";
            this.cboLeadSource.NullValue = ((object)(resources.GetObject("cboLeadSource.NullValue")));
            this.cboLeadSource.SelectedItem = null;
            this.cboLeadSource.Size = new System.Drawing.Size(181, 24);
            this.cboLeadSource.TabIndex = 63;
            this.cboLeadSource.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboLeadSource.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboEnquiryMethod
            // 
            this.cboEnquiryMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboEnquiryMethod.Caption = "Enquiry Method";
            this.cboEnquiryMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboEnquiryMethod, "Value");
            this.dataBinding.SetDataField(this.cboEnquiryMethod, "EnquiryID");
            this.cboEnquiryMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnquiryMethod.Location = new System.Drawing.Point(102, 828);
            this.cboEnquiryMethod.Name = "cboEnquiryMethod";
            this.cboEnquiryMethod.NullValue = ((object)(resources.GetObject("cboEnquiryMethod.NullValue")));
            this.cboEnquiryMethod.SelectedItem = null;
            this.cboEnquiryMethod.Size = new System.Drawing.Size(157, 24);
            this.cboEnquiryMethod.TabIndex = 60;
            this.cboEnquiryMethod.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboEnquiryMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboParentCompany
            // 
            this.cboParentCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboParentCompany.Caption = "Parent Company";
            this.cboParentCompany.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboParentCompany, "Value");
            this.dataBinding.SetDataField(this.cboParentCompany, "ParentCompanyID");
            this.cboParentCompany.DropDownControl = null;
            this.cboParentCompany.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboParentCompany.Location = new System.Drawing.Point(100, 723);
            this.cboParentCompany.Name = "cboParentCompany";
            this.cboParentCompany.Size = new System.Drawing.Size(223, 24);
            this.cboParentCompany.TabIndex = 58;
            this.cboParentCompany.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboOwnerShipType
            // 
            this.cboOwnerShipType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboOwnerShipType.Caption = "Ownership Type";
            this.cboOwnerShipType.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboOwnerShipType, "Value");
            this.dataBinding.SetDataField(this.cboOwnerShipType, "OwnerShipType");
            this.cboOwnerShipType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwnerShipType.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource8"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource9")))});
            this.cboOwnerShipType.Location = new System.Drawing.Point(100, 623);
            this.cboOwnerShipType.Name = "cboOwnerShipType";
            this.cboOwnerShipType.NullValue = "0";
            this.cboOwnerShipType.SelectedItem = null;
            this.cboOwnerShipType.Size = new System.Drawing.Size(187, 24);
            this.cboOwnerShipType.TabIndex = 53;
            this.cboOwnerShipType.ValueDataType = Caltanex.ValueDataTypes.Text;
            this.cboOwnerShipType.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboIndustry
            // 
            this.cboIndustry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboIndustry.Caption = "Industry";
            this.cboIndustry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboIndustry, "Value");
            this.dataBinding.SetDataField(this.cboIndustry, "IndustryID");
            this.cboIndustry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIndustry.Location = new System.Drawing.Point(336, 548);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.NullValue = ((object)(resources.GetObject("cboIndustry.NullValue")));
            this.cboIndustry.SelectedItem = null;
            this.cboIndustry.Size = new System.Drawing.Size(185, 24);
            this.cboIndustry.TabIndex = 47;
            this.cboIndustry.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboIndustry.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboOfficeType
            // 
            this.cboOfficeType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboOfficeType.Caption = "Office Type";
            this.cboOfficeType.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboOfficeType, "Value");
            this.dataBinding.SetDataField(this.cboOfficeType, "OfficeTypeID");
            this.cboOfficeType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOfficeType.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource10"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource11"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource12"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource13"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource14")))});
            this.cboOfficeType.Location = new System.Drawing.Point(100, 548);
            this.cboOfficeType.Name = "cboOfficeType";
            this.cboOfficeType.NullValue = ((object)(resources.GetObject("cboOfficeType.NullValue")));
            this.cboOfficeType.SelectedItem = null;
            this.cboOfficeType.Size = new System.Drawing.Size(157, 24);
            this.cboOfficeType.TabIndex = 45;
            this.cboOfficeType.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboOfficeType.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboContactMethod
            // 
            this.cboContactMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboContactMethod.Caption = "Pref. Contact Method";
            this.cboContactMethod.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboContactMethod, "Value");
            this.dataBinding.SetDataField(this.cboContactMethod, "ContactMethod");
            this.cboContactMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboContactMethod.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource15"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource16"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource17"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource18"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource19")))});
            this.cboContactMethod.Location = new System.Drawing.Point(368, 473);
            this.cboContactMethod.Name = "cboContactMethod";
            this.cboContactMethod.NullValue = "0";
            this.cboContactMethod.SelectedItem = null;
            this.cboContactMethod.Size = new System.Drawing.Size(177, 24);
            this.cboContactMethod.TabIndex = 42;
            this.cboContactMethod.ValueDataType = Caltanex.ValueDataTypes.Text;
            this.cboContactMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboDivision
            // 
            this.cboDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDivision.Caption = "Contact Owner";
            this.cboDivision.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboDivision, "Value");
            this.dataBinding.SetDataField(this.cboDivision, "CompanyDivisionID");
            this.cboDivision.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDivision.Location = new System.Drawing.Point(368, 446);
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.NullValue = ((object)(resources.GetObject("cboDivision.NullValue")));
            this.cboDivision.SelectedItem = null;
            this.cboDivision.Size = new System.Drawing.Size(177, 24);
            this.cboDivision.TabIndex = 41;
            this.cboDivision.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboDivision.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboOwner
            // 
            this.cboOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboOwner.Caption = "Sales Rep";
            this.cboOwner.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboOwner, "Value");
            this.dataBinding.SetDataField(this.cboOwner, "OwnerID");
            this.cboOwner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwner.Location = new System.Drawing.Point(74, 473);
            this.cboOwner.Name = "cboOwner";
            this.cboOwner.NullValue = ((object)(resources.GetObject("cboOwner.NullValue")));
            this.cboOwner.SelectedItem = null;
            this.cboOwner.Size = new System.Drawing.Size(177, 24);
            this.cboOwner.TabIndex = 40;
            this.cboOwner.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboOwner.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // fgProducts
            // 
            this.fgProducts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProducts.AllowEditing = false;
            this.fgProducts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProducts.AutoResize = false;
            this.fgProducts.BackColor = System.Drawing.SystemColors.Window;
            this.fgProducts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgProducts.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:" +
    "System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System" +
    ".DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:112;Name:\"PurchaseDate\";Captio" +
    "n:\"Date\";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t4{Name:\"Name\"" +
    ";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgProducts.DataSource = this.dsEnquiries.MemberProducts;
            this.fgProducts.ExtendLastCol = true;
            this.fgProducts.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgProducts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgProducts.Location = new System.Drawing.Point(6, 1068);
            this.fgProducts.Name = "fgProducts";
            this.fgProducts.Rows.Count = 1;
            this.fgProducts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgProducts.ShowCursor = true;
            this.fgProducts.ShowErrors = true;
            this.fgProducts.Size = new System.Drawing.Size(541, 131);
            this.fgProducts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
    ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
    ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
    "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{" +
    "BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:" +
    "White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
    "or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCol" +
    "or:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackC" +
    "olor:ControlDarkDark;ForeColor:White;}\t");
            this.fgProducts.TabIndex = 70;
            this.fgProducts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProducts_AfterSelChange);
            // 
            // txtLeadDetails
            // 
            this.txtLeadDetails.AcceptsReturn = true;
            this.txtLeadDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLeadDetails.Caption = "Lead Details";
            this.txtLeadDetails.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtLeadDetails, "Text");
            this.dataBinding.SetDataField(this.txtLeadDetails, "LeadDetails");
            this.txtLeadDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLeadDetails.Location = new System.Drawing.Point(102, 932);
            this.txtLeadDetails.MaxLength = 255;
            this.txtLeadDetails.Multiline = true;
            this.txtLeadDetails.Name = "txtLeadDetails";
            this.txtLeadDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLeadDetails.Size = new System.Drawing.Size(272, 51);
            this.txtLeadDetails.TabIndex = 67;
            this.txtLeadDetails.Text = "";
            this.txtLeadDetails.WordWrap = false;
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
            this.txtSourceDetails.Location = new System.Drawing.Point(102, 906);
            this.txtSourceDetails.MaxLength = 250;
            this.txtSourceDetails.Name = "txtSourceDetails";
            this.txtSourceDetails.Size = new System.Drawing.Size(273, 24);
            this.txtSourceDetails.TabIndex = 66;
            this.txtSourceDetails.Text = "";
            // 
            // txtNoEmployees
            // 
            this.txtNoEmployees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNoEmployees.Caption = "# of Employees";
            this.txtNoEmployees.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtNoEmployees, "Value");
            this.dataBinding.SetDataField(this.txtNoEmployees, "NoOfEmployees");
            this.txtNoEmployees.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoEmployees.Location = new System.Drawing.Point(432, 675);
            this.txtNoEmployees.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNoEmployees.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtNoEmployees.Name = "txtNoEmployees";
            this.txtNoEmployees.Size = new System.Drawing.Size(110, 24);
            this.txtNoEmployees.TabIndex = 57;
            this.txtNoEmployees.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtAnualRevenue
            // 
            this.txtAnualRevenue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAnualRevenue.Caption = "Est. Anual Revenue";
            this.txtAnualRevenue.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtAnualRevenue, "Value");
            this.dataBinding.SetDataField(this.txtAnualRevenue, "EstAnualRevenue");
            this.txtAnualRevenue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnualRevenue.Location = new System.Drawing.Point(432, 623);
            this.txtAnualRevenue.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtAnualRevenue.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtAnualRevenue.Name = "txtAnualRevenue";
            this.txtAnualRevenue.Size = new System.Drawing.Size(110, 24);
            this.txtAnualRevenue.TabIndex = 55;
            this.txtAnualRevenue.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtSiblings
            // 
            this.txtSiblings.AcceptsReturn = true;
            this.txtSiblings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSiblings.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSiblings, "Text");
            this.dataBinding.SetDataField(this.txtSiblings, "Siblings");
            this.txtSiblings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSiblings.Location = new System.Drawing.Point(100, 749);
            this.txtSiblings.MaxLength = 255;
            this.txtSiblings.Multiline = true;
            this.txtSiblings.Name = "txtSiblings";
            this.txtSiblings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSiblings.Size = new System.Drawing.Size(223, 56);
            this.txtSiblings.TabIndex = 59;
            this.txtSiblings.Text = "";
            this.txtSiblings.WordWrap = false;
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Caption = "Owners";
            this.textBox1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.textBox1, "Text");
            this.dataBinding.SetDataField(this.textBox1, "Owners");
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(100, 649);
            this.textBox1.MaxLength = 255;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(188, 56);
            this.textBox1.TabIndex = 54;
            this.textBox1.Text = "";
            this.textBox1.WordWrap = false;
            // 
            // txtTickerSymbol
            // 
            this.txtTickerSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTickerSymbol.Caption = "Ticker Symbol";
            this.txtTickerSymbol.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTickerSymbol, "Text");
            this.dataBinding.SetDataField(this.txtTickerSymbol, "TickerSymbol");
            this.txtTickerSymbol.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTickerSymbol.Location = new System.Drawing.Point(449, 523);
            this.txtTickerSymbol.MaxLength = 10;
            this.txtTickerSymbol.Name = "txtTickerSymbol";
            this.txtTickerSymbol.Size = new System.Drawing.Size(93, 24);
            this.txtTickerSymbol.TabIndex = 44;
            this.txtTickerSymbol.Text = "";
            // 
            // txtAlias
            // 
            this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlias.Caption = "Alias/DBA";
            this.txtAlias.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtAlias, "Text");
            this.dataBinding.SetDataField(this.txtAlias, "Alias");
            this.txtAlias.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlias.Location = new System.Drawing.Point(100, 523);
            this.txtAlias.MaxLength = 50;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(212, 24);
            this.txtAlias.TabIndex = 43;
            this.txtAlias.Text = "";
            // 
            // txtYearFounded
            // 
            this.txtYearFounded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYearFounded.Caption = "Year Founded";
            this.txtYearFounded.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtYearFounded, "Text");
            this.dataBinding.SetDataField(this.txtYearFounded, "YearFounded");
            this.txtYearFounded.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYearFounded.Location = new System.Drawing.Point(100, 598);
            this.txtYearFounded.MaxLength = 4;
            this.txtYearFounded.Name = "txtYearFounded";
            this.txtYearFounded.Size = new System.Drawing.Size(58, 24);
            this.txtYearFounded.TabIndex = 51;
            this.txtYearFounded.Text = "";
            // 
            // dtOpen
            // 
            this.dtOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtOpen.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtOpen.Caption = "Open Date";
            this.dtOpen.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtOpen, "Value");
            this.dataBinding.SetDataField(this.dtOpen, "OpenDate");
            this.dtOpen.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtOpen.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtOpen.FormatString = "MMM/d/yy";
            this.dtOpen.Location = new System.Drawing.Point(435, 828);
            this.dtOpen.Name = "dtOpen";
            this.dtOpen.Size = new System.Drawing.Size(91, 24);
            this.dtOpen.TabIndex = 62;
            this.dtOpen.Text = "Mar/19/03";
            this.dtOpen.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtInactivationDate
            // 
            this.dtInactivationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtInactivationDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInactivationDate.Caption = "Inactivation Date";
            this.dtInactivationDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtInactivationDate, "Value");
            this.dataBinding.SetDataField(this.dtInactivationDate, "InactivationDate");
            this.dtInactivationDate.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtInactivationDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInactivationDate.FormatString = "MMM/d/yy";
            this.dtInactivationDate.Location = new System.Drawing.Point(336, 573);
            this.dtInactivationDate.Name = "dtInactivationDate";
            this.dtInactivationDate.Size = new System.Drawing.Size(91, 24);
            this.dtInactivationDate.TabIndex = 50;
            this.dtInactivationDate.Text = "Mar/19/03";
            this.dtInactivationDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtEntry
            // 
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.Caption = "Date of Entry";
            this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtEntry, "Value");
            this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
            this.dtEntry.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.FormatString = "MMM/d/yy";
            this.dtEntry.Location = new System.Drawing.Point(100, 573);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.Size = new System.Drawing.Size(91, 24);
            this.dtEntry.TabIndex = 49;
            this.dtEntry.Text = "Mar/19/03";
            this.dtEntry.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtWWW
            // 
            this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtWWW, "Text");
            this.dataBinding.SetDataField(this.txtWWW, "SiteURL");
            this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWWW.Location = new System.Drawing.Point(47, 402);
            this.txtWWW.MaxLength = 250;
            this.txtWWW.Name = "txtWWW";
            this.txtWWW.Size = new System.Drawing.Size(497, 24);
            this.txtWWW.TabIndex = 37;
            this.txtWWW.Text = "";
            this.txtWWW.ValidationType = Caltanex.ValidationTypes.Url;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
            this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
            this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailAddress.Location = new System.Drawing.Point(47, 376);
            this.txtEmailAddress.MaxLength = 250;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(497, 24);
            this.txtEmailAddress.TabIndex = 35;
            this.txtEmailAddress.Text = "";
            this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.Email;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtName, "Text");
            this.dataBinding.SetDataField(this.txtName, "Name");
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(69, 2);
            this.txtName.MaxLength = 150;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(379, 24);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "";
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // txtSecondaryPagerExt
            // 
            this.txtSecondaryPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSecondaryPagerExt, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPagerExt, "SecondaryPagerExt");
            this.txtSecondaryPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecondaryPagerExt.Location = new System.Drawing.Point(494, 260);
            this.txtSecondaryPagerExt.MaxLength = 6;
            this.txtSecondaryPagerExt.Name = "txtSecondaryPagerExt";
            this.txtSecondaryPagerExt.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPagerExt.TabIndex = 31;
            this.txtSecondaryPagerExt.Text = "";
            this.txtSecondaryPagerExt.WordWrap = false;
            // 
            // txtSecondaryPhone2Ext
            // 
            this.txtSecondaryPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSecondaryPhone2Ext, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPhone2Ext, "SecondaryPhone2Ext");
            this.txtSecondaryPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecondaryPhone2Ext.Location = new System.Drawing.Point(494, 210);
            this.txtSecondaryPhone2Ext.MaxLength = 6;
            this.txtSecondaryPhone2Ext.Name = "txtSecondaryPhone2Ext";
            this.txtSecondaryPhone2Ext.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPhone2Ext.TabIndex = 28;
            this.txtSecondaryPhone2Ext.Text = "";
            this.txtSecondaryPhone2Ext.WordWrap = false;
            // 
            // txtSecondaryPhone1Ext
            // 
            this.txtSecondaryPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPhone1Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSecondaryPhone1Ext, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPhone1Ext, "SecondaryPhone1Ext");
            this.txtSecondaryPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecondaryPhone1Ext.Location = new System.Drawing.Point(494, 184);
            this.txtSecondaryPhone1Ext.MaxLength = 6;
            this.txtSecondaryPhone1Ext.Name = "txtSecondaryPhone1Ext";
            this.txtSecondaryPhone1Ext.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPhone1Ext.TabIndex = 26;
            this.txtSecondaryPhone1Ext.Text = "";
            this.txtSecondaryPhone1Ext.WordWrap = false;
            // 
            // txtPagerExt
            // 
            this.txtPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtPagerExt, "Text");
            this.dataBinding.SetDataField(this.txtPagerExt, "PagerExt");
            this.txtPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPagerExt.Location = new System.Drawing.Point(213, 260);
            this.txtPagerExt.MaxLength = 6;
            this.txtPagerExt.Name = "txtPagerExt";
            this.txtPagerExt.Size = new System.Drawing.Size(49, 24);
            this.txtPagerExt.TabIndex = 20;
            this.txtPagerExt.Text = "";
            this.txtPagerExt.WordWrap = false;
            // 
            // txtPhone2Ext
            // 
            this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
            this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
            this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone2Ext.Location = new System.Drawing.Point(213, 210);
            this.txtPhone2Ext.MaxLength = 6;
            this.txtPhone2Ext.Name = "txtPhone2Ext";
            this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
            this.txtPhone2Ext.TabIndex = 17;
            this.txtPhone2Ext.Text = "";
            this.txtPhone2Ext.WordWrap = false;
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtPhone, "Text");
            this.dataBinding.SetDataField(this.txtPhone, "Phone1Ext");
            this.txtPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new System.Drawing.Point(213, 185);
            this.txtPhone.MaxLength = 6;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(49, 24);
            this.txtPhone.TabIndex = 15;
            this.txtPhone.Text = "";
            this.txtPhone.WordWrap = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(3, 1050);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(237, 20);
            this.label36.TabIndex = 357;
            this.label36.Text = "Products Enquiry Is Interested In";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 810);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 20);
            this.label10.TabIndex = 354;
            this.label10.Text = "Lead Information";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtAddress, "Text");
            this.dataBinding.SetDataField(this.txtAddress, "Address");
            this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress.Location = new System.Drawing.Point(69, 29);
            this.txtAddress.MaxLength = 200;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(192, 100);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.Text = "";
            this.txtAddress.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 20);
            this.label3.TabIndex = 13;
            this.label3.Text = "Primary Phone Numbers";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(2, 428);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(87, 20);
            this.label53.TabIndex = 54;
            this.label53.Text = "Preferences";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 358);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 20);
            this.label8.TabIndex = 49;
            this.label8.Text = "Internet";
            // 
            // txtSecondaryAddress
            // 
            this.txtSecondaryAddress.AcceptsReturn = true;
            this.txtSecondaryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSecondaryAddress, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryAddress, "SecondaryAddress");
            this.txtSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSecondaryAddress.Location = new System.Drawing.Point(351, 29);
            this.txtSecondaryAddress.MaxLength = 200;
            this.txtSecondaryAddress.Multiline = true;
            this.txtSecondaryAddress.Name = "txtSecondaryAddress";
            this.txtSecondaryAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSecondaryAddress.Size = new System.Drawing.Size(192, 100);
            this.txtSecondaryAddress.TabIndex = 7;
            this.txtSecondaryAddress.Text = "";
            this.txtSecondaryAddress.WordWrap = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(4, 504);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(121, 20);
            this.label15.TabIndex = 59;
            this.label15.Text = "Company Details";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(4, 707);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(138, 20);
            this.label32.TabIndex = 285;
            this.label32.Text = "Company Relations";
            // 
            // btnProductNew
            // 
            this.btnProductNew.AutoSize = Caltanex.AutoSizeTypes.Icon16;
            this.btnProductNew.Location = new System.Drawing.Point(459, 1200);
            this.btnProductNew.Name = "btnProductNew";
            this.btnProductNew.Size = new System.Drawing.Size(28, 28);
            this.btnProductNew.TabIndex = 71;
            this.btnProductNew.Tag = "New24";
            this.btnProductNew.Click += new System.EventHandler(this.btnProductNew_Click);
            // 
            // btnProductDelete
            // 
            this.btnProductDelete.AutoSize = Caltanex.AutoSizeTypes.Icon16;
            this.btnProductDelete.Enabled = false;
            this.btnProductDelete.Location = new System.Drawing.Point(519, 1200);
            this.btnProductDelete.Name = "btnProductDelete";
            this.btnProductDelete.Size = new System.Drawing.Size(28, 28);
            this.btnProductDelete.TabIndex = 73;
            this.btnProductDelete.Tag = "Delete24";
            this.btnProductDelete.Click += new System.EventHandler(this.btnProductDelete_Click);
            // 
            // htmlEditor
            // 
            this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
            this.dataBinding.SetDataField(this.htmlEditor, "Notes");
            this.htmlEditor.EditMode = true;
            this.htmlEditor.Location = new System.Drawing.Point(4, 1259);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.OpenLinksInNewWindow = true;
            this.htmlEditor.ShowToolbarInEditMode = true;
            this.htmlEditor.Size = new System.Drawing.Size(540, 198);
            this.htmlEditor.TabIndex = 74;
            this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
            // 
            // lblBottom
            // 
            this.lblBottom.Location = new System.Drawing.Point(486, 1264);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(42, 16);
            this.lblBottom.TabIndex = 355;
            // 
            // btnName
            // 
            this.btnName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnName.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnName.Location = new System.Drawing.Point(4, 3);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(60, 22);
            this.btnName.TabIndex = 0;
            this.btnName.Text = "Name";
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // btnAddress
            // 
            this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnAddress.Location = new System.Drawing.Point(4, 30);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(60, 22);
            this.btnAddress.TabIndex = 3;
            this.btnAddress.Text = "Address";
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // btnCategoryNew
            // 
            this.btnCategoryNew.Location = new System.Drawing.Point(238, 132);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnCategoryNew.TabIndex = 10;
            this.btnCategoryNew.Tag = "Plus16";
            this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
            // 
            // chkIndividual
            // 
            this.chkIndividual.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkIndividual, "Checked");
            this.dataBinding.SetDataField(this.chkIndividual, "Individual");
            this.chkIndividual.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIndividual.Location = new System.Drawing.Point(459, 8);
            this.chkIndividual.Name = "chkIndividual";
            this.chkIndividual.Size = new System.Drawing.Size(81, 18);
            this.chkIndividual.TabIndex = 2;
            this.chkIndividual.Text = "Individual";
            this.chkIndividual.Click += new System.EventHandler(this.chkIndividual_Click);
            // 
            // chkUseSecondary
            // 
            this.chkUseSecondary.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkUseSecondary, "Checked");
            this.dataBinding.SetDataField(this.chkUseSecondary, "UseSecondary");
            this.chkUseSecondary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkUseSecondary.Location = new System.Drawing.Point(303, 168);
            this.chkUseSecondary.Name = "chkUseSecondary";
            this.chkUseSecondary.Size = new System.Drawing.Size(244, 18);
            this.chkUseSecondary.TabIndex = 24;
            this.chkUseSecondary.Text = "Secondary Contact Information";
            this.chkUseSecondary.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // btnSecondaryAddress
            // 
            this.btnSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSecondaryAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSecondaryAddress.Location = new System.Drawing.Point(276, 29);
            this.btnSecondaryAddress.Name = "btnSecondaryAddress";
            this.btnSecondaryAddress.Size = new System.Drawing.Size(73, 31);
            this.btnSecondaryAddress.TabIndex = 6;
            this.btnSecondaryAddress.Text = "Secondary Address";
            this.btnSecondaryAddress.Click += new System.EventHandler(this.btnSecondaryAddress_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnEmail.Location = new System.Drawing.Point(3, 378);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(42, 22);
            this.btnEmail.TabIndex = 36;
            this.btnEmail.Text = "Email";
            // 
            // btnWWW
            // 
            this.btnWWW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWWW.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnWWW.Location = new System.Drawing.Point(3, 404);
            this.btnWWW.Name = "btnWWW";
            this.btnWWW.Size = new System.Drawing.Size(42, 22);
            this.btnWWW.TabIndex = 38;
            this.btnWWW.Text = "WWW";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label34.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(28, 749);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 42);
            this.label34.TabIndex = 289;
            this.label34.Text = "Siblings and Subsidiaries";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOfficeTypeNew
            // 
            this.btnOfficeTypeNew.Location = new System.Drawing.Point(260, 549);
            this.btnOfficeTypeNew.Name = "btnOfficeTypeNew";
            this.btnOfficeTypeNew.Size = new System.Drawing.Size(23, 23);
            this.btnOfficeTypeNew.TabIndex = 46;
            this.btnOfficeTypeNew.Tag = "Plus16";
            this.btnOfficeTypeNew.Click += new System.EventHandler(this.btnOfficeTypeNew_Click);
            // 
            // btnIndustryNew
            // 
            this.btnIndustryNew.Location = new System.Drawing.Point(522, 549);
            this.btnIndustryNew.Name = "btnIndustryNew";
            this.btnIndustryNew.Size = new System.Drawing.Size(23, 23);
            this.btnIndustryNew.TabIndex = 48;
            this.btnIndustryNew.Tag = "Plus16";
            this.btnIndustryNew.Click += new System.EventHandler(this.btnIndustryNew_Click);
            // 
            // chkAcceptsLeads
            // 
            this.chkAcceptsLeads.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkAcceptsLeads, "Checked");
            this.dataBinding.SetDataField(this.chkAcceptsLeads, "AcceptLeads");
            this.chkAcceptsLeads.Location = new System.Drawing.Point(172, 603);
            this.chkAcceptsLeads.Name = "chkAcceptsLeads";
            this.chkAcceptsLeads.Size = new System.Drawing.Size(104, 18);
            this.chkAcceptsLeads.TabIndex = 52;
            this.chkAcceptsLeads.Text = "Accept Leads";
            // 
            // btnEnquiryMethodNew
            // 
            this.btnEnquiryMethodNew.Location = new System.Drawing.Point(261, 829);
            this.btnEnquiryMethodNew.Name = "btnEnquiryMethodNew";
            this.btnEnquiryMethodNew.Size = new System.Drawing.Size(23, 23);
            this.btnEnquiryMethodNew.TabIndex = 61;
            this.btnEnquiryMethodNew.Tag = "Plus16";
            this.btnEnquiryMethodNew.Click += new System.EventHandler(this.btnEnquiryMethodNew_Click);
            // 
            // chkProcessed
            // 
            this.chkProcessed.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkProcessed, "Checked");
            this.dataBinding.SetDataField(this.chkProcessed, "MassConvert");
            this.chkProcessed.Location = new System.Drawing.Point(102, 988);
            this.chkProcessed.Name = "chkProcessed";
            this.chkProcessed.Size = new System.Drawing.Size(192, 18);
            this.chkProcessed.TabIndex = 68;
            this.chkProcessed.Text = "Ready to be Processed";
            this.chkProcessed.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 1240);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 20);
            this.label20.TabIndex = 356;
            this.label20.Text = "Notes";
            // 
            // btnCreateLead
            // 
            this.btnCreateLead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateLead.AutoSize = Caltanex.AutoSizeTypes.Icon16;
            this.btnCreateLead.Location = new System.Drawing.Point(161, 436);
            this.btnCreateLead.Name = "btnCreateLead";
            this.btnCreateLead.Size = new System.Drawing.Size(36, 36);
            this.btnCreateLead.TabIndex = 6;
            this.btnCreateLead.Tag = "MoveCopy32";
            this.btnCreateLead.Click += new System.EventHandler(this.btnCreateLead_Click);
            // 
            // daEnquiryResults
            // 
            this.daEnquiryResults.SelectCommand = this.sqlSelectCommand1;
            this.daEnquiryResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Members WHERE (MemberType = 8) ORDER BY Name";
            this.sqlSelectCommand1.Connection = this.con;
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.Location = new System.Drawing.Point(4, 4);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(167, 24);
            this.txtFind.TabIndex = 0;
            this.txtFind.Text = "";
            // 
            // daProducts
            // 
            this.daProducts.SelectCommand = this.sqlSelectCommand2;
            this.daProducts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberProducts", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("PurchaseDate", "PurchaseDate"),
                        new System.Data.Common.DataColumnMapping("Name", "Name")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT MemberProducts.ID, MemberProducts.PurchaseDate, Products.Name FROM MemberProducts INNER JOIN Products ON MemberProducts.ProductID = Products.ID WHERE (MemberProducts.MemberID = @MemberID) AND (MemberProducts.LeadProduct = 1) ORDER BY Products.Name";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
            // 
            // dbPersonal
            // 
            this.dbPersonal.Connection = this.con;
            this.dbPersonal.ID = null;
            this.dbPersonal.Table = "MemberPersons";
            this.dbPersonal.TimeStampField = "Modified";
            // 
            // cboBDCRep
            // 
            this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboBDCRep.Caption = "BDC Rep";
            this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboBDCRep, "Value");
            this.dataBinding.SetDataField(this.cboBDCRep, "BDCRepID");
            this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBDCRep.Location = new System.Drawing.Point(74, 446);
            this.cboBDCRep.Name = "cboBDCRep";
            this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
            this.cboBDCRep.SelectedItem = null;
            this.cboBDCRep.Size = new System.Drawing.Size(177, 24);
            this.cboBDCRep.TabIndex = 39;
            this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // frmEnquiry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(774, 474);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.btnCreateLead);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEnquiry";
            this.Text = "Enquiries";
            this.Controls.SetChildIndex(this.tabs, 0);
            this.Controls.SetChildIndex(this.pnl, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnCreateLead, 0);
            this.Controls.SetChildIndex(this.txtFind, 0);
            this.Controls.SetChildIndex(this.fgList, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEnquiries)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgProducts)).EndInit();
            this.ResumeLayout(false);
    }

    #endregion

    #region Security
    /// <summary>
    /// Maps each enquiry permission to one control. The six "+" buttons that open option lists are
    /// all disabled when the user lacks the Options permission.
    /// </summary>
    protected override void SetSecurity(bool FirstRun) {
      btnNew.Enabled = ReturnSecurityPermission("EnquiryAllowAdd");
      btnDelete.Enabled = ReturnSecurityPermission("EnquiryAllowDelete");
      cboCategory.ReadOnly = !ReturnSecurityPermission("EnquiryAllowChangeCategory");
      cboDivision.ReadOnly = !ReturnSecurityPermission("EnquiryAllowChangeContactOwner");
      cboOwner.ReadOnly = !ReturnSecurityPermission("EnquiryAllowChangeContactManager");
      chkProcessed.Enabled = ReturnSecurityPermission("EnquiryAllowChangeProcessFlag");
      htmlEditor.Enabled = ReturnSecurityPermission("EnquiryAllowChangeNotes");
      btnCreateLead.Enabled = ReturnSecurityPermission("EnquiryAllowMoveCopy");
      btnProductNew.Enabled = ReturnSecurityPermission("EnquiryAllowAddRemoveProducts");
      if (!ReturnSecurityPermission("Options")) {
        btnCategoryNew.Enabled = false;
        btnEnquiryMethodNew.Enabled = false;
        btnOfficeTypeNew.Enabled = false;
        btnIndustryNew.Enabled = false;
        btnSourceNew.Enabled = false;
        btnStatusNew.Enabled = false;
      }
      base.SetSecurity(FirstRun);
    }
    /// <summary>
    /// The parameterless overload always passes FirstRun as false.
    /// </summary>
    protected override void SetSecurity() {
      SetSecurity(false);
    }
    #endregion

    /// <summary>
    /// Stops when base.FillData reports no record. For an individual it looks up the person row by
    /// MemberID and adds one when none exists, so the later save always has a row to update.
    /// </summary>
    protected override void GetData() {
      if (!base.FillData()) return;
      if (this.chkIndividual.Checked) {
		dbPersonal.ID = SQLUtils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '"+ID+"'");
        if (dbPersonal.ID==null||dbPersonal.ID==DBNull.Value)
			dbPersonal.AddNew(new Caltanex.FieldValuePair("MemberID",ID));
      }
      // The table is cleared before the fill, so products of the previously shown enquiry do not
      // remain in the grid.
      dsEnquiries.MemberProducts.Clear();
      daProducts.SelectCommand.Parameters["@MemberID"].Value = ID;
      daProducts.Fill(dsEnquiries.MemberProducts);
    }
    /// <summary>
    /// A true result means the caller may move on. A failed base validation or a missing
    /// EnquiryAllowChange permission clears Changed and returns true, so those edits are discarded
    /// rather than blocking navigation.
    /// </summary>
    protected override bool ValidateRecord() {
      if (!base.ValidateRecord()) {
        Changed = false;
        return true;
      }
      if (!ReturnSecurityPermission("EnquiryAllowChange")) {
        MessageBox.Show(this,"You do not have permission to change records on Enquiries.");
        Changed = false;
        return true;
      }
      // These values are read before UpdateRecord, so HandleEvents can compare the combo values
      // with what the binding held before this save.
      object OldStatusID, OldCategoryID, OldLeadSourceID, OldEnquiryMethodID;
      OldStatusID = dataBinding["ContactStatus"];      
      OldCategoryID = dataBinding["CategoryID"];
      OldLeadSourceID = dataBinding["SourceID"];
      OldEnquiryMethodID = dataBinding["EnquiryID"];
      if (UpdateRecord()) {
        // The person row copies name, address and email from the member fields. If its update
        // fails, the method returns false before the history row and event items are written.
        if (chkIndividual.Checked) {
          dbPersonal.SetField("Name",txtName.Text);
          dbPersonal.SetField("Address",txtAddress.Text);
          dbPersonal.SetField("Email",txtEmailAddress.Text);
          dbPersonal.SetField("ModifiedByID",User.UserID);
          if (!dbPersonal.Update()) return false;
        }

        // Only the first save of a member inserts a HistoryMemberType row with type 8. Later saves
        // find a count above zero and skip the insert.
        if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM HistoryMemberType WHERE MemberID = '"+this.ID+"'",this.con)==0) {
          Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO HistoryMemberType (ModifiedByID, MemberID, MemberType) VALUES ('"+User.UserID+"', '"+this.ID+"', "+8+")",this.con);
        }
        HandleEvents(OldStatusID,OldCategoryID,OldLeadSourceID,OldEnquiryMethodID);
        Changed = false;
      }
      // When UpdateRecord fails and Changed is still set, this returns false and the caller stops.
      return !Changed;
    }
    /// <summary>
    /// Each of the four combos that holds a value different from its previous one creates event
    /// items of the matching type. For example, a status change from A to B gives one ContactStatus
    /// call, and clearing a combo gives none. isValidating is raised during these calls and lowered
    /// afterwards.
    /// </summary>
    private void HandleEvents(object OldStatusID, object OldCategoryID, object OldLeadSourceID, object OldEnquiryMethodID) {
      isValidating = true;
      if (!this.cboStatus.IsNull&&!object.Equals(cboStatus.Value,OldStatusID))
        clsEvolution.CreateEventItems(this.MdiParent,ID,(Guid)cboStatus.Value,EventItemTypes.ContactStatus);
      if (!this.cboCategory.IsNull&&!object.Equals(cboCategory.Value,OldCategoryID))
        clsEvolution.CreateEventItems(this.MdiParent,ID,(Guid)cboCategory.Value,EventItemTypes.ContactCategory);
      if (!this.cboLeadSource.IsNull&&!object.Equals(cboLeadSource.Value,OldLeadSourceID))
        clsEvolution.CreateEventItems(this.MdiParent,ID,(Guid)cboLeadSource.Value,EventItemTypes.ContactLeadSource);
      if (!this.cboEnquiryMethod.IsNull&&!object.Equals(cboEnquiryMethod.Value,OldEnquiryMethodID))
        clsEvolution.CreateEventItems(this.MdiParent,ID,(Guid)cboEnquiryMethod.Value,EventItemTypes.ContactEnquiryType);
      isValidating = false;
    }
    /// <summary>
    /// Saves or drops pending edits first. If ValidateRecord returns false the search does not run.
    /// </summary>
    private void btnSearch_Click(object sender, System.EventArgs e) {
      if (!ValidateRecord()) return;
      
      Searching = true;
      // Keeps the SELECT part of the current command and adds a prefix match on Name. For example,
      // "Ac" finds "Acme" and "Acton". The command text is rebuilt on every search.
      daEnquiryResults.SelectCommand.CommandText = Common.SQLPart(SQLParts.Select,daEnquiryResults.SelectCommand.CommandText)+" WHERE Name LIKE @Find + '%' AND MemberType = "+8+" ORDER BY Name";
      // Parameters are cleared because each search adds @Find again to the same command.
      daEnquiryResults.SelectCommand.Parameters.Clear();
      daEnquiryResults.SelectCommand.Parameters.Add("@Find",SqlDbType.NVarChar).Value = txtFind.Text;
      dsEnquiries.EnquiryResults.Clear();
      daEnquiryResults.Fill(dsEnquiries.EnquiryResults);
      Searching = false;
      
      SetSecurity();
      // Row 0 is the grid's header, so a count above 1 means at least one result. In that case the
      // first result is selected when nothing is, and GetData loads it.
      if (fgList.Row<0&&fgList.Rows.Count>1) fgList.Row = 1;
      GetData();
      UpdateCaption();
    }

    private void btnNew_Click(object sender, System.EventArgs e) {
      if (!ValidateRecord()) return;
      // New enquiries open today, are named "New", and are owned by the current user and division.
      // The name box gets focus only when AddItem succeeds.
      if (AddItem(new Caltanex.FieldValuePair[] {
        new Caltanex.FieldValuePair("OpenDate",DateTime.Today),
        new Caltanex.FieldValuePair("Name","New"),
        new Caltanex.FieldValuePair("DateOfEntry",DateTime.Today),
        new Caltanex.FieldValuePair("MemberType",8),
        new Caltanex.FieldValuePair("EnteredBy",User.UserID),
        new Caltanex.FieldValuePair("OwnerID",User.UserID),
        new Caltanex.FieldValuePair("CompanyDivisionID",User.CompanyDivisionID)},"Name")) {
          txtName.Focus();
        }
    }

    private void btnDelete_Click(object sender, System.EventArgs e) {
      // The delete permission is checked again here, in addition to SetSecurity disabling the
      // button.
      if (!ReturnSecurityPermission("EnquiryAllowDelete")) {
        MessageBox.Show(this,"You do not have permission to delete this contact.");
        return;
      }
      DeleteItem();
    }

    private void txtFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      // Pressing Enter in the find box runs the same search as the search button.
      if (e.KeyCode==Keys.Enter) btnSearch_Click(sender,EventArgs.Empty);
    }

    private void btnName_Click(object sender, System.EventArgs e) {
      Evolution.Windows.frmName dlg = new frmName(txtName.Text);
      // After OK, the new name also updates the list's Name cell through txtName_Validated and
      // marks the record changed. The dialog is disposed whether or not OK was chosen.
      if (dlg.ShowDialog(this)==DialogResult.OK) {
        txtName.Text = dlg.FullName;
        txtName_Validated(txtName,EventArgs.Empty);
        Changed = true;
      }
      dlg.Dispose();
    }

    private void btnAddress_Click(object sender, System.EventArgs e) {
      // EditAddress receives Changed by reference, so the address dialog decides whether the
      // record counts as edited.
      txtAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref Changed,txtAddress.Text);
    }

    private void btnCreateLead_Click(object sender, System.EventArgs e) {
      // The record must save, have a name, and have at least one of address, phone or email before
      // the move/copy wizard opens.
      if (!ValidateRecord()) return;
      if (txtName.Text=="") {
        MessageBox.Show(this,"You must have a valid name entered before continuing.");
        return;
      }
      // Formatting characters are stripped before the phone check. A Phone 1 of "( ) -" counts as
      // empty, while "+1 (555)" becomes "1555" and counts as filled.
      if (txtAddress.Text=="" && txtPhone1.Text.Replace("(","").Replace(")","").Replace("-","").Replace(" ","").Replace("+","")=="" && txtEmailAddress.Text=="") {
        MessageBox.Show(this,"You must have at least one of Address, Phone, or Email address correctly filled in before continuing.");
        return;
      }

      frmWizardMoveCopyMember dlg = new frmWizardMoveCopyMember(this.fgList,8);
      if (dlg.ShowDialog(this)==DialogResult.OK) {
        // After a successful move or copy the search runs again, so the list reflects the wizard's
        // changes.
        btnSearch_Click(sender,EventArgs.Empty);
      }
    }

    private void btnOfficeTypeNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Office Types");
      dlg.ShowDialog(this);
      // The list is refilled however the options dialog closes, so entries added there appear at
      // once.
      Common.FillDropDownList(ref cboOfficeType,"AddressType","ID","Type");
    }

    private void btnIndustryNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Industries");
      dlg.ShowDialog(this);
      Common.FillDropDownList(ref cboIndustry,"Industries","ID","Name");
    }

    private void btnEnquiryMethodNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Enquiries\\Methods");
      dlg.ShowDialog(this);
      Common.FillDropDownList(ref cboEnquiryMethod,"EnquiryMethods","ID","Name");
    }

    private void btnCategoryNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Enquiries\\Categories");
      dlg.ShowDialog(this);
	  // Uses the same category-type filter as the constructor.
	  Common.FillDropDownList(ref cboCategory,"Categories","ID","Name","CategoryType = 32");
    }
    
    private void btnProductNew_Click(object sender, System.EventArgs e) {
      // The new product is tied to the current member ID, and the grid reloads only when the
      // dialog returns OK.
      frmAddMemberProduct dlg = new frmAddMemberProduct(ID,true,true);
      if (dlg.ShowDialog(this)==DialogResult.OK) {
        dsEnquiries.MemberProducts.Clear();
        daProducts.SelectCommand.Parameters["@MemberID"].Value = ID;
        daProducts.Fill(dsEnquiries.MemberProducts);
      }
    }

    private void btnProductDelete_Click(object sender, System.EventArgs e) {
      // Deletes the selected rows directly when confirmations are off, otherwise only after the
      // user answers Yes.
      if ((User.ConfirmDeletions&&MessageBox.Show(this,"Are you sure you wish to delete these products?","Delete Confirmation",MessageBoxButtons.YesNo)==DialogResult.Yes)||!User.ConfirmDeletions) {
        Common.DeleteRows(ref fgProducts,"MemberProducts");
      }
    }

    private void fgProducts_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
      // Edit and delete are enabled only while at least one row is selected and the user may add
      // or remove products.
      btnProductEdit.Enabled = fgProducts.Rows.Selected.Count > 0 && ReturnSecurityPermission("EnquiryAllowAddRemoveProducts");
      btnProductDelete.Enabled = fgProducts.Rows.Selected.Count > 0 && ReturnSecurityPermission("EnquiryAllowAddRemoveProducts");
    }

    private void btnProductEdit_Click(object sender, System.EventArgs e) {
      // Opens the dialog on the ID of the selected product row rather than on the member.
      frmAddMemberProduct dlg = new frmAddMemberProduct(Common.FGID(ref fgProducts));
      if (dlg.ShowDialog(this)==DialogResult.OK) {
        dsEnquiries.MemberProducts.Clear();
        daProducts.SelectCommand.Parameters["@MemberID"].Value = ID;
        daProducts.Fill(dsEnquiries.MemberProducts);
      }
    }

    private void txtName_Validated(object sender, System.EventArgs e) {
      // The list's Name cell is kept in step with the name, when the list has an enquiry selected.
      if (fgList.Row > 0)
        fgList[fgList.Row,"Name"] = txtName.Text;
    }

    private void btnSecondaryAddress_Click(object sender, System.EventArgs e) {
      txtSecondaryAddress.Text = Evolution.Windows.frmAddress.EditAddress(ref Changed,txtSecondaryAddress.Text);
    }

    private void btnAddressMapPoint_Click(object sender, System.EventArgs e) {
      clsEvolution.MapPointAddress(this.txtAddress.Text,this.txtName.Text);
    }

    private void btnSecondaryAddressMapPoint_Click(object sender, System.EventArgs e) {
      clsEvolution.MapPointAddress(this.txtSecondaryAddress.Text,this.txtName.Text);
    }

    private void btnSourceNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Enquiries\\Sources");
      dlg.ShowDialog(this);
      Common.FillDropDownList(ref cboLeadSource,"Sources","ID","Name");
    }

    private void btnStatusNew_Click(object sender, System.EventArgs e) {
      frmOptions dlg = new frmOptions("Contacts\\Enquiries\\Status");
      dlg.ShowDialog(this);
      // This refill lists every MemberType 8 status, whatever its category.
      Common.FillDropDownList(ref cboStatus,"ContactStatuses","ID","Name","MemberType = "+8);
    }

    /// <summary>
    /// For example, choosing category C lists statuses with no category plus those tied to C.
    /// Choosing the same C again does nothing, because tmpCategoryID already matches.
    /// </summary>
    private void cboCategory_ValueChanged(object sender, System.EventArgs e) {
      if (ConvertEx.ToString(cboCategory.Value)!=tmpCategoryID) {
        tmpCategoryID = ConvertEx.ToString(cboCategory.Value);
        if (!cboCategory.IsNull) {
          Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = "+8+" AND (CategoryID IS NULL OR CategoryID = '"+this.cboCategory.Value+"') ORDER BY Name",ref cboStatus,"ID","Name");
        } else {
          Common.FillDropDownList("SELECT ID, Name FROM ContactStatuses WHERE MemberType = "+8+" AND CategoryID IS NULL ORDER BY Name",ref cboStatus,"ID","Name");
        }
        // The stored ContactStatus is put back after the refill. Clearing the combo first and then
        // setting the stored value makes it select that entry in the new list. If the stored value
        // is not a Guid, the cast throws and the status is left empty.
        if (!cboStatus.IsNull) {
          try {          
            Guid ID = (Guid)dataBinding["ContactStatus"];
            cboStatus.Value = DBNull.Value;
            cboStatus.Value = ID;
          } catch {
            cboStatus.Value = DBNull.Value;
          }
        }
      }
    }

    /// <summary>
    /// A status flagged ShouldInactivate stamps today on both the close and inactivation dates. One
    /// flagged ShouldActivate clears both dates. When a status has both flags, inactivation wins.
    /// </summary>
    private void cboStatus_Validated(object sender, System.EventArgs e) {
      if (!cboStatus.IsNull) {
        if (SQLUtils.BoolValue("ContactStatuses","ShouldInactivate",cboStatus.Value)) {
          dataBinding["CloseDate"] = DateTime.Today;
          dataBinding["InactivationDate"] = DateTime.Today;
        } else if (SQLUtils.BoolValue("ContactStatuses","ShouldActivate",cboStatus.Value)) {
          dataBinding["CloseDate"] = DBNull.Value;
          dataBinding["InactivationDate"] = DBNull.Value;
        }
      }
    }
    /// <summary>
    /// Checking Individual creates a person row only if the member has none yet. Unchecking marks
    /// the record changed but leaves any existing row in place.
    /// </summary>
    private void chkIndividual_Click(object sender, System.EventArgs e) {
      Changed = true;
      if ((chkIndividual.Checked)&&(ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM MemberPersons WHERE MemberID = '"+ID+"'"))==0)) {
        dbPersonal.AddNew(new FieldValuePair("MemberID",ID));
      }
    }
  }
}
