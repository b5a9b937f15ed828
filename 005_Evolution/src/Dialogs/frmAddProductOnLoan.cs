/*
 * Adds or edits one row of MemberPersonProductsOnLoan, bound to controls through dataBinding, for
 * a product-on-loan record. The edit constructor loads an existing row by ID. The new-record
 * constructor creates a row seeded with the product-on-loan ID and today's date. Both then call
 * FillLists, which reads dataBinding["UserProductOnLoanID"], so the row must be loaded or created
 * first. ValidateRecord checks the required fields and rejects loan periods that overlap other
 * loans of the same product before calling UpdateRecord.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Caltanex;
using Caltanex.SQL;

using Evolution.Windows;

namespace Evolution.Dialogs
{
	public class frmAddProductOnLoan : frmDefaultDialog
	{
		private Caltanex.TextBoxEx txtSerialNo;
		private Caltanex.DateCombo dtLoanedOn;
        private Caltanex.DateCombo dtReturnedOn;
		private Caltanex.TextBoxEx txtLoanRef;
		private Caltanex.DateCombo dtDueBack;
		private Caltanex.ComboBoxEx cboOutShippingMethod;
		private Caltanex.TextBoxEx txtOutShippingRef;
		private Caltanex.TextBoxEx txtOutNotes;
		private Caltanex.TextBoxEx txtOutCondition;
		private Caltanex.TextBoxEx txtInCondition;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Caltanex.GroupBoxXP gbLoaned;
		private Caltanex.GroupBoxXP gbReturned;
		private Caltanex.ComboBoxEx cboInShippingMethod;
		private Caltanex.TextBoxEx txtInShippingRef;
		private Caltanex.SearchCombo cboMemberPerson;
		private Caltanex.TextBoxEx txtProduct;
		private System.ComponentModel.IContainer components = null;

		public frmAddProductOnLoan(Guid ID) : base(InitialStates.Edit, false, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Setting dataBinding.ID loads the row. The copy in this.ID lets ValidateRecord
			// exclude this row from the overlap query.
			dataBinding.ID = ID;
            this.ID = ID;

            // gbReturned starts disabled in the designer, so it is enabled only when a return date
            // is already stored.
            if (!Validation.Null(dataBinding["Returned"]))
            {
                gbReturned.Enabled = true;
                LockDialog();
            }

			// Runs after loading because the product and serial lookups read UserProductOnLoanID
			// from the bound row.
			FillLists();

			this.Text = "Edit Product On Loan";
		}

		public frmAddProductOnLoan(Guid UserProductOnLoanID, bool isNew) : base(InitialStates.New, false, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Seeds the new row with its product-on-loan link and a default loan date of today.
			dataBinding.AddNew(new FieldValuePair("UserProductOnLoanID", UserProductOnLoanID), new FieldValuePair("LoanedOn", DateTime.Today));
			// The ID is read back from the binding after AddNew, so the overlap check can exclude
			// the new row.
			ID = (Guid)dataBinding.ID;

			FillLists();

			this.Text = "Add Product On Loan";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region MultiForms Methods

		void FillLists()
		{
			// The contact search lists only persons with a name whose member type is below 8.
			cboMemberPerson.DropDownControl = new frmSearchMemberPersons("NOT MemberPersons.Name IS NULL AND Members.MemberType < 8");

			Common.FillDropDownList(ref cboOutShippingMethod, "ShippingMethods", "ID", "Name");
			// The return combo reuses the outbound combo's items instead of querying
			// ShippingMethods a second time.
			cboInShippingMethod.Items = cboOutShippingMethod.Items;

			// Shows the product as "Model - Name" from Products, joined through the loaned product
			// row.
			txtProduct.Text = Utils.StringValue("SELECT Model + ' - ' + Name FROM UserProductsOnLoan INNER JOIN Products ON UserProductsOnLoan.ProductID = Products.ID WHERE UserProductsOnLoan.ID = '" + dataBinding["UserProductOnLoanID"] + "'", con);
			txtSerialNo.Text = Utils.StringValue("SELECT SerialNumber FROM UserProductsOnLoan WHERE ID = '" + dataBinding["UserProductOnLoanID"] + "'", con);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddProductOnLoan));
            this.txtSerialNo = new Caltanex.TextBoxEx();
            this.cboMemberPerson = new Caltanex.SearchCombo();
            this.txtLoanRef = new Caltanex.TextBoxEx();
            this.dtLoanedOn = new Caltanex.DateCombo();
            this.dtReturnedOn = new Caltanex.DateCombo();
            this.dtDueBack = new Caltanex.DateCombo();
            this.txtOutNotes = new Caltanex.TextBoxEx();
            this.txtOutShippingRef = new Caltanex.TextBoxEx();
            this.cboOutShippingMethod = new Caltanex.ComboBoxEx();
            this.gbLoaned = new Caltanex.GroupBoxXP();
            this.txtOutCondition = new Caltanex.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.gbReturned = new Caltanex.GroupBoxXP();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInCondition = new Caltanex.TextBoxEx();
            this.cboInShippingMethod = new Caltanex.ComboBoxEx();
            this.txtInShippingRef = new Caltanex.TextBoxEx();
            this.txtProduct = new Caltanex.TextBoxEx();
            this.gbLoaned.SuspendLayout();
            this.gbReturned.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 334);
            this.btnHistory.Name = "btnHistory";
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 329);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(779, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(416, 334);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(416, 334);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(492, 334);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(492, 334);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(362, 341);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "MemberPersonProductsOnLoan";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSerialNo.Caption = "Serial #";
            this.txtSerialNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.Location = new System.Drawing.Point(375, 32);
            this.txtSerialNo.MaxLength = 50;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(192, 24);
            this.txtSerialNo.TabIndex = 3;
            this.txtSerialNo.Text = "";
            // 
            // cboMemberPerson
            // 
            this.cboMemberPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMemberPerson.Caption = "Loaned To";
            this.cboMemberPerson.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboMemberPerson, "Value");
            this.dataBinding.SetDataField(this.cboMemberPerson, "MemberPersonID");
            this.cboMemberPerson.DropDownControl = null;
            this.cboMemberPerson.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMemberPerson.Location = new System.Drawing.Point(62, 5);
            this.cboMemberPerson.Name = "cboMemberPerson";
            this.cboMemberPerson.Size = new System.Drawing.Size(259, 24);
            this.cboMemberPerson.TabIndex = 0;
            // 
            // txtLoanRef
            // 
            this.txtLoanRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoanRef.Caption = "Loan Ref #";
            this.txtLoanRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtLoanRef, "Text");
            this.dataBinding.SetDataField(this.txtLoanRef, "ReferenceNo");
            this.txtLoanRef.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoanRef.Location = new System.Drawing.Point(396, 5);
            this.txtLoanRef.MaxLength = 50;
            this.txtLoanRef.Name = "txtLoanRef";
            this.txtLoanRef.Size = new System.Drawing.Size(171, 24);
            this.txtLoanRef.TabIndex = 1;
            this.txtLoanRef.Text = "";
            // 
            // dtLoanedOn
            // 
            this.dtLoanedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtLoanedOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtLoanedOn.Caption = "Loaned On";
            this.dtLoanedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.dtLoanedOn, "Value");
            this.dataBinding.SetDataField(this.dtLoanedOn, "LoanedOn");
            this.dtLoanedOn.Date = new System.DateTime(((long)(0)));
            this.dtLoanedOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtLoanedOn.FormatString = "MMM/d/yyyy";
            this.dtLoanedOn.Location = new System.Drawing.Point(62, 59);
            this.dtLoanedOn.Name = "dtLoanedOn";
            this.dtLoanedOn.Size = new System.Drawing.Size(105, 24);
            this.dtLoanedOn.TabIndex = 4;
            this.dtLoanedOn.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtReturnedOn
            // 
            this.dtReturnedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtReturnedOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtReturnedOn.Caption = "Returned On";
            this.dtReturnedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtReturnedOn, "Value");
            this.dataBinding.SetDataField(this.dtReturnedOn, "Returned");
            this.dtReturnedOn.Date = new System.DateTime(((long)(0)));
            this.dtReturnedOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtReturnedOn.FormatString = "MMM/d/yyyy";
            this.dtReturnedOn.Location = new System.Drawing.Point(462, 59);
            this.dtReturnedOn.Name = "dtReturnedOn";
            this.dtReturnedOn.Size = new System.Drawing.Size(105, 24);
            this.dtReturnedOn.TabIndex = 6;
            this.dtReturnedOn.Validated += new System.EventHandler(this.dtReturnedOn_Validated);
            this.dtReturnedOn.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDueBack
            // 
            this.dtDueBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDueBack.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDueBack.Caption = "Due Back";
            this.dtDueBack.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtDueBack, "Value");
            this.dataBinding.SetDataField(this.dtDueBack, "DueDate");
            this.dtDueBack.Date = new System.DateTime(((long)(0)));
            this.dtDueBack.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDueBack.FormatString = "MMM/d/yyyy";
            this.dtDueBack.Location = new System.Drawing.Point(263, 59);
            this.dtDueBack.Name = "dtDueBack";
            this.dtDueBack.Size = new System.Drawing.Size(105, 24);
            this.dtDueBack.TabIndex = 5;
            this.dtDueBack.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtOutNotes
            // 
            this.txtOutNotes.AcceptsReturn = true;
            this.txtOutNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutNotes.Caption = "Notes";
            this.txtOutNotes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtOutNotes, "Text");
            this.dataBinding.SetDataField(this.txtOutNotes, "Notes");
            this.txtOutNotes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutNotes.Location = new System.Drawing.Point(39, 276);
            this.txtOutNotes.MaxLength = 255;
            this.txtOutNotes.Multiline = true;
            this.txtOutNotes.Name = "txtOutNotes";
            this.txtOutNotes.Size = new System.Drawing.Size(527, 48);
            this.txtOutNotes.TabIndex = 13;
            this.txtOutNotes.Text = "";
            // 
            // txtOutShippingRef
            // 
            this.txtOutShippingRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutShippingRef.Caption = "Tracking/Reference #";
            this.txtOutShippingRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtOutShippingRef, "Text");
            this.dataBinding.SetDataField(this.txtOutShippingRef, "LoanedShippingNo");
            this.txtOutShippingRef.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutShippingRef.Location = new System.Drawing.Point(131, 148);
            this.txtOutShippingRef.MaxLength = 50;
            this.txtOutShippingRef.Name = "txtOutShippingRef";
            this.txtOutShippingRef.Size = new System.Drawing.Size(144, 24);
            this.txtOutShippingRef.TabIndex = 9;
            this.txtOutShippingRef.Text = "";
            // 
            // cboOutShippingMethod
            // 
            this.cboOutShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboOutShippingMethod.Caption = "Shipping Method";
            this.cboOutShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboOutShippingMethod, "Value");
            this.dataBinding.SetDataField(this.cboOutShippingMethod, "LoanedShippingMethodID");
            this.cboOutShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboOutShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboOutShippingMethod.Location = new System.Drawing.Point(109, 122);
            this.cboOutShippingMethod.Name = "cboOutShippingMethod";
            this.cboOutShippingMethod.NullValue = ((object)(resources.GetObject("cboOutShippingMethod.NullValue")));
            this.cboOutShippingMethod.SelectedItem = null;
            this.cboOutShippingMethod.Size = new System.Drawing.Size(166, 24);
            this.cboOutShippingMethod.TabIndex = 8;
            this.cboOutShippingMethod.ValueDataType = Caltanex.ValueDataTypes.UniqueIdentifier;
            this.cboOutShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // gbLoaned
            // 
            this.gbLoaned.Controls.Add(this.txtOutCondition);
            this.gbLoaned.Controls.Add(this.cboOutShippingMethod);
            this.gbLoaned.Controls.Add(this.txtOutShippingRef);
            this.gbLoaned.Controls.Add(this.label1);
            this.gbLoaned.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLoaned.Location = new System.Drawing.Point(0, 92);
            this.gbLoaned.Name = "gbLoaned";
            this.gbLoaned.Size = new System.Drawing.Size(283, 181);
            this.gbLoaned.TabIndex = 114;
            this.gbLoaned.TabStop = false;
            this.gbLoaned.Text = "Loaned Product Details";
            // 
            // txtOutCondition
            // 
            this.txtOutCondition.AcceptsReturn = true;
            this.txtOutCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutCondition.Caption = "Condition of Product";
            this.txtOutCondition.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.txtOutCondition.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtOutCondition, "Text");
            this.dataBinding.SetDataField(this.txtOutCondition, "LoanedCondition");
            this.txtOutCondition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutCondition.Location = new System.Drawing.Point(8, 32);
            this.txtOutCondition.MaxLength = 255;
            this.txtOutCondition.Multiline = true;
            this.txtOutCondition.Name = "txtOutCondition";
            this.txtOutCondition.Size = new System.Drawing.Size(268, 63);
            this.txtOutCondition.TabIndex = 7;
            this.txtOutCondition.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 17);
            this.label1.TabIndex = 117;
            this.label1.Text = "Shipping Details";
            // 
            // gbReturned
            // 
            this.gbReturned.Controls.Add(this.label2);
            this.gbReturned.Controls.Add(this.txtInCondition);
            this.gbReturned.Controls.Add(this.cboInShippingMethod);
            this.gbReturned.Controls.Add(this.txtInShippingRef);
            this.gbReturned.Enabled = false;
            this.gbReturned.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbReturned.Location = new System.Drawing.Point(284, 92);
            this.gbReturned.Name = "gbReturned";
            this.gbReturned.Size = new System.Drawing.Size(283, 181);
            this.gbReturned.TabIndex = 115;
            this.gbReturned.TabStop = false;
            this.gbReturned.Text = "Returned Product Details";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 17);
            this.label2.TabIndex = 118;
            this.label2.Text = "Shipping Details";
            // 
            // txtInCondition
            // 
            this.txtInCondition.AcceptsReturn = true;
            this.txtInCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInCondition.Caption = "Condition of Product";
            this.txtInCondition.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.txtInCondition.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtInCondition, "Text");
            this.dataBinding.SetDataField(this.txtInCondition, "ReturnedCondition");
            this.txtInCondition.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInCondition.Location = new System.Drawing.Point(8, 32);
            this.txtInCondition.MaxLength = 255;
            this.txtInCondition.Multiline = true;
            this.txtInCondition.Name = "txtInCondition";
            this.txtInCondition.Size = new System.Drawing.Size(268, 63);
            this.txtInCondition.TabIndex = 10;
            this.txtInCondition.Text = "";
            // 
            // cboInShippingMethod
            // 
            this.cboInShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboInShippingMethod.Caption = "Shipping Method";
            this.cboInShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboInShippingMethod, "Value");
            this.dataBinding.SetDataField(this.cboInShippingMethod, "ReturnedShippingMethodID");
            this.cboInShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboInShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboInShippingMethod.Location = new System.Drawing.Point(109, 122);
            this.cboInShippingMethod.Name = "cboInShippingMethod";
            this.cboInShippingMethod.NullValue = ((object)(resources.GetObject("cboInShippingMethod.NullValue")));
            this.cboInShippingMethod.SelectedItem = null;
            this.cboInShippingMethod.Size = new System.Drawing.Size(166, 24);
            this.cboInShippingMethod.TabIndex = 11;
            this.cboInShippingMethod.ValueDataType = Caltanex.ValueDataTypes.UniqueIdentifier;
            this.cboInShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtInShippingRef
            // 
            this.txtInShippingRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInShippingRef.Caption = "Tracking/Reference #";
            this.txtInShippingRef.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtInShippingRef, "Text");
            this.dataBinding.SetDataField(this.txtInShippingRef, "ReturnedShippingNo");
            this.txtInShippingRef.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInShippingRef.Location = new System.Drawing.Point(131, 148);
            this.txtInShippingRef.MaxLength = 50;
            this.txtInShippingRef.Name = "txtInShippingRef";
            this.txtInShippingRef.Size = new System.Drawing.Size(144, 24);
            this.txtInShippingRef.TabIndex = 12;
            this.txtInShippingRef.Text = "";
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Caption = "Product";
            this.txtProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtProduct.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduct.Location = new System.Drawing.Point(62, 32);
            this.txtProduct.MaxLength = 50;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.ReadOnly = true;
            this.txtProduct.Size = new System.Drawing.Size(255, 24);
            this.txtProduct.TabIndex = 2;
            this.txtProduct.Text = "";
            // 
            // frmAddProductOnLoan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(569, 376);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.gbReturned);
            this.Controls.Add(this.gbLoaned);
            this.Controls.Add(this.dtDueBack);
            this.Controls.Add(this.dtReturnedOn);
            this.Controls.Add(this.dtLoanedOn);
            this.Controls.Add(this.txtLoanRef);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.cboMemberPerson);
            this.Controls.Add(this.txtOutNotes);
            this.Name = "frmAddProductOnLoan";
            this.Text = "Add/Edit Product On Loan";
            this.Controls.SetChildIndex(this.txtOutNotes, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.cboMemberPerson, 0);
            this.Controls.SetChildIndex(this.txtSerialNo, 0);
            this.Controls.SetChildIndex(this.txtLoanRef, 0);
            this.Controls.SetChildIndex(this.dtLoanedOn, 0);
            this.Controls.SetChildIndex(this.dtReturnedOn, 0);
            this.Controls.SetChildIndex(this.dtDueBack, 0);
            this.Controls.SetChildIndex(this.gbLoaned, 0);
            this.Controls.SetChildIndex(this.gbReturned, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.gbLoaned.ResumeLayout(false);
            this.gbReturned.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		protected override bool ValidateRecord()
		{
			// Missing required fields are all flagged before returning, but a date conflict
			// returns at once with a message box.
			bool error = false;

			if (cboMemberPerson.Value == DBNull.Value)
			{
				errorProvider.SetError(cboMemberPerson, "You must select a Contact.");
				error = true;
			}
			else
				errorProvider.SetError(cboMemberPerson, string.Empty);

			if (dtLoanedOn.IsNull)
			{
				errorProvider.SetError(dtLoanedOn, "You must enter a date for this loan.");
				error = true;
			}
			else
				errorProvider.SetError(dtLoanedOn, string.Empty);

            // Fetches the dates of every other loan of the same product.
            DataTable dt = Utils.DataTable("SELECT LoanedOn, DueDate FROM MemberPersonProductsOnLoan WHERE UserProductOnLoanID = '" + dataBinding["UserProductOnLoanID"] + "' AND ID <> '" + ID + "'", con);
            
            try
            {
                DateTime loanedOn = dtLoanedOn.Date;
                // Despite its name, this holds the Due Back date, which closes the new period.
                DateTime returnedOn = dtDueBack.Date;
                foreach (DataRow row in dt.Rows)
                {
                    DateTime _loanedOn = (DateTime)row["LoanedOn"];
                    if (row["DueDate"] != DBNull.Value)
                    {
                        DateTime _dueDate = (DateTime)row["DueDate"];
                        // For an existing loan from Jan 10 to Jan 20, a new loan is rejected if it
                        // starts Jan 15 (first test), is due Jan 12 (second test) or runs Jan 5 to
                        // Jan 25 (third test). A loan starting exactly Jan 20 passes, since the
                        // ranges are half-open.
                        if (((loanedOn >= _loanedOn) && (loanedOn < _dueDate)) || ((returnedOn > _loanedOn) && (returnedOn <= _dueDate)) || ((loanedOn < _loanedOn) && (returnedOn > _dueDate)))
                        {
                            MessageBox.Show(this, String.Format("The Loan period conflicts with an existing Loan for this product. Please adjust the Loan and Due dates accordingly."), "Loan Period Conflict");
                            return false;
                        }
                    }
                    else if (loanedOn == _loanedOn)
                    {
                        MessageBox.Show(this, String.Format("The Loan period conflicts with an existing Loan for this product. Please adjust the Loan and Due dates accordingly."), "Loan Period Conflict");
                        return false;
                    }
                }
            }
            finally { dt.Dispose(); }

			if (error) return false;

			// UpdateRecord runs only after every check has passed.
			return UpdateRecord();
		}

        private void dtReturnedOn_Validated(object sender, EventArgs e)
        {
            // Entering or clearing a return date turns the return-details group on or off.
            gbReturned.Enabled = !dtReturnedOn.IsNull;
        }
	}
}
