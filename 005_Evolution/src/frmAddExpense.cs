/*
 * Edits one row of the Expenses table in a dialog, with each control bound to a column through
 * dataBinding in InitializeComponent. One constructor opens an existing row by ID; the other adds
 * a new row under a parent item with default values. Both fill the three drop-down lists first.
 * ValidateRecord saves through UpdateRecord only when every required field has a value. The two
 * plus buttons open an options editor and then reload their list.
 */
namespace Evolution {
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Caltanex;
  using Evolution.Windows;

  public class frmAddExpense : frmDefaultDialog {

    private Container components = null;

    private TextBoxEx txtDescription;
    private CheckBoxXP chkAuthorize;
    private NumberEditor txtCost;
    private CheckBoxXP checkBoxXP1;
    private ComboBoxEx cboAuthorizedBy;
    private ComboBoxEx cboPaymentType;
    private Label label6;
    private NumericUpDown udHours;
    private ComboBoxEx cboCategory;
    private Label label7;
    private NumberEditor txtNonreimbursableAmount;
    private TextBoxEx txtNonreimbursableReason;
    private Label label8;
    private NumberEditor numberEditor1;
    private TextBoxEx txtCompany;
    private HiButton btnCategoryNew;
    private HiButton btnPaymentTypeNew;

    public frmAddExpense(Guid ID) : base(InitialStates.Normal, false, false) {
      InitializeComponent();
      FillLists();
      this.ID                    = ID;
      this.dataBinding.ID        = ID;
      
      // Once a row is marked as previously authorized, the box is locked so it cannot be cleared
      // here. Only this constructor applies the lock.
      if (chkAuthorize.Checked) chkAuthorize.Enabled = false;
    }

    public frmAddExpense(Guid ParentID, bool isNew) : base(InitialStates.New, false, false) {
      InitializeComponent();
      FillLists();
      
      // A new row starts with the parent item, the current user, today's date, not authorized and
      // a cost of zero. Because of that zero cost, txtCost is not null at first.
      dataBinding.AddNew(
        new FieldValuePair("ItemID",              ParentID),
        new FieldValuePair("EnteredByID",         User.UserID),
        new FieldValuePair("EnteredOn",           DateTime.Today),
        new FieldValuePair("PreviouslyAuthorized", 0),
        new FieldValuePair("Cost",                0d)
        );
      // The key of the added row is read back from dataBinding, since AddNew assigns it.
      ID                          = (Guid)dataBinding.ID;
    }

    private void FillLists() {
      Common.FillDropDownList(ref cboAuthorizedBy,        "Users",         "ID", "FullName");
      // The payment type filter (ItemType = 1) and the category filter (CategoryType = 18) are
      // repeated in the click handlers below, so change them together.
      Common.FillDropDownList(ref cboPaymentType,         "PaymentTypes",  "ID", "Name", "ItemType = 1");
      Common.FillDropDownList(ref cboCategory,            "Categories",    "ID", "Name", "CategoryType = 18");
    }

    protected override bool ValidateRecord() {
      // Every check runs even after one fails, so all errors show at once. A field that passes has
      // its old error cleared.
      bool errors = false;

      if (txtDescription.Text.Trim() == string.Empty) {
        errorProvider.SetError(txtDescription, "You must enter a valid Description.");
        errors = true;
       }
      else errorProvider.SetError(txtDescription, "");

      if (cboPaymentType.SelectedItem == null) {
        errorProvider.SetError(cboPaymentType, "You must enter a valid Payment Type.");
        errors = true;
       }
      else errorProvider.SetError(cboPaymentType, "");
      
      if (cboCategory.SelectedItem == null) {
        errorProvider.SetError(cboCategory, "You must enter a valid Category.");
        errors = true;
       }
      else errorProvider.SetError(cboCategory, "");
      
      if (txtCost.IsNull) {
        errorProvider.SetError(txtCost, "You must enter a valid cost.");
        errors = true;
       }
      else errorProvider.SetError(txtCost, "");

      // Nothing is saved while any error remains.
      if (errors) return false;

      return UpdateRecord();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

  //*****************************************************************************
  #region Component Designer generated code
  //*****************************************************************************
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddExpense));
      this.txtDescription = new Caltanex.TextBoxEx();
      this.cboPaymentType = new Caltanex.ComboBoxEx();
      this.txtCost = new Caltanex.NumberEditor();
      this.chkAuthorize = new Caltanex.CheckBoxXP();
      this.checkBoxXP1 = new Caltanex.CheckBoxXP();
      this.cboAuthorizedBy = new Caltanex.ComboBoxEx();
      this.label6 = new System.Windows.Forms.Label();
      this.udHours = new System.Windows.Forms.NumericUpDown();
      this.cboCategory = new Caltanex.ComboBoxEx();
      this.label7 = new System.Windows.Forms.Label();
      this.txtNonreimbursableAmount = new Caltanex.NumberEditor();
      this.txtNonreimbursableReason = new Caltanex.TextBoxEx();
      this.label8 = new System.Windows.Forms.Label();
      this.numberEditor1 = new Caltanex.NumberEditor();
      this.txtCompany = new Caltanex.TextBoxEx();
      this.btnCategoryNew = new Caltanex.HiButton();
      this.btnPaymentTypeNew = new Caltanex.HiButton();
      ((System.ComponentModel.ISupportInitialize)(this.udHours)).BeginInit();
      this.SuspendLayout();
      // 
      // btnHistory
      // 
      this.btnHistory.Location = new System.Drawing.Point(3, 232);
      this.btnHistory.Name = "btnHistory";
      this.btnHistory.Size = new System.Drawing.Size(80, 42);
      this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
              "his item since it was created.");
      this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
      this.btnHistory.Visible = false;
      // 
      // lblSeparator
      // 
      this.lblSeparator.Location = new System.Drawing.Point(-2, 227);
      this.lblSeparator.Name = "lblSeparator";
      this.lblSeparator.Size = new System.Drawing.Size(482, 1);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(305, 232);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(74, 42);
      // 
      // btnPrint
      // 
      this.btnPrint.Location = new System.Drawing.Point(305, 232);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(74, 42);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(383, 232);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(74, 42);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(383, 232);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(74, 42);
      // 
      // chkPrint
      // 
      this.chkPrint.Location = new System.Drawing.Point(247, 242);
      this.chkPrint.Name = "chkPrint";
      this.chkPrint.Size = new System.Drawing.Size(52, 26);
      // 
      // dataBinding
      // 
      this.dataBinding.Table = "Expenses";
      this.dataBinding.TimeStampField = "Modified";
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDescription.Caption = "Description";
      this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.dataBinding.SetControlProperty(this.txtDescription, "Text");
      this.dataBinding.SetDataField(this.txtDescription, "Description");
      this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.txtDescription.Location = new System.Drawing.Point(100, 6);
      this.txtDescription.MaxLength = 200;
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new System.Drawing.Size(356, 24);
      this.txtDescription.TabIndex = 0;
      this.txtDescription.Text = "";
      // 
      // cboPaymentType
      // 
      this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboPaymentType.Caption = "Payment Type";
      this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.cboPaymentType, "Value");
      this.dataBinding.SetDataField(this.cboPaymentType, "PaymentTypeID");
      this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.errorProvider.SetIconAlignment(this.cboPaymentType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.cboPaymentType.Items.AddRange(new Caltanex.ComboItem[] {
                  ((Caltanex.ComboItem)(resources.GetObject("cboPaymentType.Items"))),
                  ((Caltanex.ComboItem)(resources.GetObject("cboPaymentType.Items1"))),
                  ((Caltanex.ComboItem)(resources.GetObject("cboPaymentType.Items2"))),
                  ((Caltanex.ComboItem)(resources.GetObject("cboPaymentType.Items3")))});
      this.cboPaymentType.Location = new System.Drawing.Point(100, 84);
      this.cboPaymentType.Name = "cboPaymentType";
      this.cboPaymentType.NullValue = resources.GetObject("cboPaymentType.NullValue");
      this.cboPaymentType.SelectedItem = null;
      this.cboPaymentType.Size = new System.Drawing.Size(174, 24);
      this.cboPaymentType.TabIndex = 3;
      this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.Int;
      this.cboPaymentType.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // txtCost
      // 
      this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCost.Caption = "Cost";
      this.txtCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.txtCost, "Value");
      this.dataBinding.SetDataField(this.txtCost, "Cost");
      this.txtCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtCost.FormatString = "c";
      this.errorProvider.SetIconAlignment(this.txtCost, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.txtCost.Location = new System.Drawing.Point(100, 110);
      this.txtCost.Maximum = decimal.MaxValue;
      this.txtCost.Minimum = 0;
      this.txtCost.Name = "txtCost";
      this.txtCost.TabIndex = 4;
      this.txtCost.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // chkAuthorize
      // 
      this.dataBinding.SetControlProperty(this.chkAuthorize, "Checked");
      this.dataBinding.SetDataField(this.chkAuthorize, "PreviouslyAuthorized");
      this.chkAuthorize.Location = new System.Drawing.Point(328, 34);
      this.chkAuthorize.Name = "chkAuthorize";
      this.chkAuthorize.Size = new System.Drawing.Size(137, 24);
      this.chkAuthorize.TabIndex = 9;
      this.chkAuthorize.Text = "Previously Authorized";
      this.chkAuthorize.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // checkBoxXP1
      // 
      this.dataBinding.SetControlProperty(this.checkBoxXP1, "Checked");
      this.dataBinding.SetDataField(this.checkBoxXP1, "PersonallyPaid");
      this.checkBoxXP1.Location = new System.Drawing.Point(328, 60);
      this.checkBoxXP1.Name = "checkBoxXP1";
      this.checkBoxXP1.Size = new System.Drawing.Size(137, 24);
      this.checkBoxXP1.TabIndex = 10;
      this.checkBoxXP1.Text = "Personally Paid";
      this.checkBoxXP1.Click += new System.EventHandler(this.ChangeEvent);
      // 
      // cboAuthorizedBy
      // 
      this.cboAuthorizedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cboAuthorizedBy.BackColor = System.Drawing.Color.Gray;
      this.cboAuthorizedBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboAuthorizedBy.Caption = "Final Authorization By";
      this.cboAuthorizedBy.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.cboAuthorizedBy.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.dataBinding.SetControlProperty(this.cboAuthorizedBy, "Value");
      this.dataBinding.SetDataField(this.cboAuthorizedBy, "FinalAuthorizationID");
      this.cboAuthorizedBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.cboAuthorizedBy.ForeColor = System.Drawing.Color.White;
      this.cboAuthorizedBy.Location = new System.Drawing.Point(328, 199);
      this.cboAuthorizedBy.Name = "cboAuthorizedBy";
      this.cboAuthorizedBy.NullValue = resources.GetObject("cboAuthorizedBy.NullValue");
      this.cboAuthorizedBy.ReadOnly = true;
      this.cboAuthorizedBy.SelectedItem = null;
      this.cboAuthorizedBy.ShowButton = false;
      this.cboAuthorizedBy.Size = new System.Drawing.Size(130, 24);
      this.cboAuthorizedBy.TabIndex = 19;
      this.cboAuthorizedBy.ValueDataType = Caltanex.ValueDataTypes.Int;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(338, 114);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(33, 17);
      this.label6.TabIndex = 25;
      this.label6.Text = "Hours";
      // 
      // udHours
      // 
      this.udHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dataBinding.SetControlProperty(this.udHours, "Value");
      this.dataBinding.SetDataField(this.udHours, "Hours");
      this.udHours.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.udHours.Location = new System.Drawing.Point(375, 110);
      this.udHours.Maximum = new System.Decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.udHours.Name = "udHours";
      this.udHours.Size = new System.Drawing.Size(56, 24);
      this.udHours.TabIndex = 6;
      this.udHours.ThousandsSeparator = true;
      this.udHours.Validated += new System.EventHandler(this.ChangeEvent);
      // 
      // cboCategory
      // 
      this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.cboCategory.Caption = "Category";
      this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
      this.dataBinding.SetControlProperty(this.cboCategory, "Value");
      this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
      this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.cboCategory.Location = new System.Drawing.Point(100, 58);
      this.cboCategory.Name = "cboCategory";
      this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
      this.cboCategory.SelectedItem = null;
      this.cboCategory.Size = new System.Drawing.Size(174, 24);
      this.cboCategory.TabIndex = 2;
      this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Int;
      this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // label7
      // 
      this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label7.Location = new System.Drawing.Point(1, 134);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(97, 30);
      this.label7.TabIndex = 27;
      this.label7.Text = "Non-reimbursable Amount";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtNonreimbursableAmount
      // 
      this.txtNonreimbursableAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNonreimbursableAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.dataBinding.SetControlProperty(this.txtNonreimbursableAmount, "Value");
      this.dataBinding.SetDataField(this.txtNonreimbursableAmount, "NonreimbursableAmount");
      this.txtNonreimbursableAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtNonreimbursableAmount.FormatString = "c";
      this.errorProvider.SetIconAlignment(this.txtNonreimbursableAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.txtNonreimbursableAmount.Location = new System.Drawing.Point(100, 136);
      this.txtNonreimbursableAmount.Maximum = decimal.MaxValue;
      this.txtNonreimbursableAmount.Minimum = 0;
      this.txtNonreimbursableAmount.Name = "txtNonreimbursableAmount";
      this.txtNonreimbursableAmount.TabIndex = 7;
      this.txtNonreimbursableAmount.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // txtNonreimbursableReason
      // 
      this.txtNonreimbursableReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNonreimbursableReason.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.dataBinding.SetControlProperty(this.txtNonreimbursableReason, "Text");
      this.dataBinding.SetDataField(this.txtNonreimbursableReason, "NonreimbursableReason");
      this.txtNonreimbursableReason.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtNonreimbursableReason.Location = new System.Drawing.Point(100, 162);
      this.txtNonreimbursableReason.MaxLength = 255;
      this.txtNonreimbursableReason.Multiline = true;
      this.txtNonreimbursableReason.Name = "txtNonreimbursableReason";
      this.txtNonreimbursableReason.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtNonreimbursableReason.Size = new System.Drawing.Size(212, 58);
      this.txtNonreimbursableReason.TabIndex = 8;
      this.txtNonreimbursableReason.Text = "";
      // 
      // label8
      // 
      this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label8.Location = new System.Drawing.Point(2, 164);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(97, 30);
      this.label8.TabIndex = 29;
      this.label8.Text = "Non-reimbursable Reason";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // numberEditor1
      // 
      this.numberEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.numberEditor1.Caption = "% Tax";
      this.numberEditor1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.dataBinding.SetControlProperty(this.numberEditor1, "Value");
      this.dataBinding.SetDataField(this.numberEditor1, "PercentTax");
      this.numberEditor1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.numberEditor1.FormatString = "p";
      this.errorProvider.SetIconAlignment(this.numberEditor1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.numberEditor1.Location = new System.Drawing.Point(242, 110);
      this.numberEditor1.Maximum = decimal.MaxValue;
      this.numberEditor1.Minimum = 0;
      this.numberEditor1.Name = "numberEditor1";
      this.numberEditor1.Size = new System.Drawing.Size(75, 24);
      this.numberEditor1.TabIndex = 5;
      this.numberEditor1.CloseUp += new System.EventHandler(this.ChangeEvent);
      // 
      // txtCompany
      // 
      this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCompany.Caption = "Company";
      this.txtCompany.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
      this.dataBinding.SetControlProperty(this.txtCompany, "Text");
      this.dataBinding.SetDataField(this.txtCompany, "Company");
      this.txtCompany.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.errorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
      this.txtCompany.Location = new System.Drawing.Point(100, 32);
      this.txtCompany.MaxLength = 150;
      this.txtCompany.Name = "txtCompany";
      this.txtCompany.Size = new System.Drawing.Size(219, 24);
      this.txtCompany.TabIndex = 1;
      this.txtCompany.Text = "";
      // 
      // btnCategoryNew
      // 
      this.btnCategoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCategoryNew.Location = new System.Drawing.Point(276, 58);
      this.btnCategoryNew.Name = "btnCategoryNew";
      this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
      this.btnCategoryNew.TabIndex = 106;
      this.btnCategoryNew.Tag = "Plus16";
      this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
      // 
      // btnPaymentTypeNew
      // 
      this.btnPaymentTypeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPaymentTypeNew.Location = new System.Drawing.Point(276, 84);
      this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
      this.btnPaymentTypeNew.Size = new System.Drawing.Size(24, 24);
      this.btnPaymentTypeNew.TabIndex = 107;
      this.btnPaymentTypeNew.Tag = "Plus16";
      this.btnPaymentTypeNew.Click += new System.EventHandler(this.btnPaymentTypeNew_Click);
      // 
      // frmAddExpense
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(460, 277);
      this.Controls.Add(this.btnPaymentTypeNew);
      this.Controls.Add(this.btnCategoryNew);
      this.Controls.Add(this.numberEditor1);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.txtNonreimbursableReason);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.txtNonreimbursableAmount);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.udHours);
      this.Controls.Add(this.cboCategory);
      this.Controls.Add(this.cboAuthorizedBy);
      this.Controls.Add(this.checkBoxXP1);
      this.Controls.Add(this.chkAuthorize);
      this.Controls.Add(this.txtCost);
      this.Controls.Add(this.cboPaymentType);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.txtCompany);
      this.Name = "frmAddExpense";
      this.Text = "Add Expense Item";
      this.Controls.SetChildIndex(this.txtCompany, 0);
      this.Controls.SetChildIndex(this.txtDescription, 0);
      this.Controls.SetChildIndex(this.cboPaymentType, 0);
      this.Controls.SetChildIndex(this.btnSave, 0);
      this.Controls.SetChildIndex(this.btnPrint, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      this.Controls.SetChildIndex(this.btnClose, 0);
      this.Controls.SetChildIndex(this.chkPrint, 0);
      this.Controls.SetChildIndex(this.lblSeparator, 0);
      this.Controls.SetChildIndex(this.btnHistory, 0);
      this.Controls.SetChildIndex(this.txtCost, 0);
      this.Controls.SetChildIndex(this.chkAuthorize, 0);
      this.Controls.SetChildIndex(this.checkBoxXP1, 0);
      this.Controls.SetChildIndex(this.cboAuthorizedBy, 0);
      this.Controls.SetChildIndex(this.cboCategory, 0);
      this.Controls.SetChildIndex(this.udHours, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.txtNonreimbursableAmount, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.txtNonreimbursableReason, 0);
      this.Controls.SetChildIndex(this.label8, 0);
      this.Controls.SetChildIndex(this.numberEditor1, 0);
      this.Controls.SetChildIndex(this.btnCategoryNew, 0);
      this.Controls.SetChildIndex(this.btnPaymentTypeNew, 0);
      ((System.ComponentModel.ISupportInitialize)(this.udHours)).EndInit();
      this.ResumeLayout(false);

    }
  #endregion
  //*****************************************************************************
    private void btnPaymentTypeNew_Click(object sender, System.EventArgs e) {
      Form frmOptionsPayment = new frmOptions("Accounting\\A/R\\Payment Types");
      frmOptionsPayment.ShowDialog(this);
      // The list is reloaded after the dialog closes, so entries added there can be chosen. It
      // uses the same filter as FillLists.
      Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 1");
    }

    private void btnCategoryNew_Click(object sender, System.EventArgs e) {
      Form frmOptionsCategory = new frmOptions("Budget/Expenses\\Categories");
      frmOptionsCategory.ShowDialog(this);
      Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 18");
    }
  }
}
