/*
 * Dialog for adding or editing a member's tax exemption in the MemberTaxExemptions table, with the
 * tax, reason and number controls bound to columns through dataBinding. One constructor starts a
 * new row seeded with the member ID, and the other loads an existing row by ID. Both then fill the
 * tax list for the division. ValidateRecord saves only when every field has a value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Evolution;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddTaxExemption : Evolution.Windows.frmDefaultDialog
	{
		private Guid DivisionID;
		private Caltanex.ComboBoxEx cboTax;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.TextBoxEx txtNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmAddTaxExemption(Guid MemberID, Guid CompanyDivisionID, bool isNew)
			: base(InitialStates.Insert, false, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// Initialize the databinding
			//
			dataBinding.AddNew(new Caltanex.FieldValuePair("MemberID",(object)MemberID));
			// The form's ID is taken from the row that AddNew has just created.
			this.ID = (Guid)dataBinding.ID;
			// This must be set before FillLists, because the tax list filter uses it.
			this.DivisionID = CompanyDivisionID;

			FillLists();
		}

        public frmAddTaxExemption(Guid ID, Guid CompanyDivisionID)
            : base(InitialStates.Update, false, false)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Initialize the databinding
            //
            dataBinding.ID = ID;
            this.DivisionID = CompanyDivisionID;

            FillLists();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddTaxExemption));
			this.cboTax = new Caltanex.ComboBoxEx();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.txtNumber = new Caltanex.TextBoxEx();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 200);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been" +
				" made to this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 90);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(486, 1);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberTaxExemptions";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(312, 96);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(312, 96);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(388, 96);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(388, 96);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(258, 103);
			this.chkPrint.Name = "chkPrint";
			// 
			// cboTax
			// 
			this.cboTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTax.Caption = "Tax";
			this.cboTax.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboTax, "Value");
			this.dataBinding.SetDataField(this.cboTax, "CompanyDivisionTaxID");
			this.cboTax.Location = new System.Drawing.Point(105, 7);
			this.cboTax.Name = "cboTax";
			this.cboTax.NullValue = ((object)(resources.GetObject("cboTax.NullValue")));
			this.cboTax.SelectedItem = null;
			this.cboTax.Size = new System.Drawing.Size(190, 21);
			this.cboTax.TabIndex = 106;
			this.cboTax.ValueDataType = Caltanex.ValueDataTypes.System_Guid;
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Exemption Reason";
			this.txtDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtDescription, "Text");
			this.dataBinding.SetDataField(this.txtDescription, "Description");
			this.txtDescription.Location = new System.Drawing.Point(105, 33);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(350, 21);
			this.txtDescription.TabIndex = 107;
			this.txtDescription.Text = "";
			// 
			// txtNumber
			// 
			this.txtNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumber.Caption = "Exemption Number";
			this.txtNumber.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtNumber, "Text");
			this.dataBinding.SetDataField(this.txtNumber, "ExemptionNumber");
			this.txtNumber.Location = new System.Drawing.Point(105, 59);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(350, 21);
			this.txtNumber.TabIndex = 108;
			this.txtNumber.Text = "";
			// 
			// frmAddTaxExemption
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(464, 137);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.cboTax);
			this.Name = "frmAddTaxExemption";
			this.Text = "Add/Edit Tax Exemption";
			this.Controls.SetChildIndex(this.cboTax, 0);
			this.Controls.SetChildIndex(this.txtDescription, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.txtNumber, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region Business Functions

		/// <summary>
		/// Every field is checked before returning, so all missing entries are flagged at once.
		/// Setting an empty error text clears a mark left by an earlier attempt.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Error = false;

			if(txtDescription.Text == "")
			{
				errorProvider.SetError(txtDescription, "You must enter an exemption reason.");
				Error = true;
			}
			else
				errorProvider.SetError(txtDescription, "");

			if(txtNumber.Text == "")
			{
				errorProvider.SetError(txtNumber, "You must enter an exemption number.");
				Error = true;
			}
			else
				errorProvider.SetError(txtNumber, "");

			if(cboTax.SelectedItem == null)
			{
				errorProvider.SetError(cboTax, "You must select a tax.");
				Error = true;
			}
			else
				errorProvider.SetError(cboTax, "");

			// When all checks pass, the result of UpdateRecord becomes the result of validation.
			if(Error)
				return false;
			else
				return this.UpdateRecord();
		}

		private void FillLists()
		{
			// Lists only this division's taxes, with ID as the stored value and Name as the shown
			// text.
			Common.FillDropDownList(ref cboTax, "CompanyDivisionTaxes", "ID", "Name", "CompanyDivisionID = '" + this.DivisionID + "'");
		}

		#endregion
	}
}
