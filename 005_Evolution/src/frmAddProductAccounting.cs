/*
 * Shows a dialog that adds or edits one product's accounting row for a company division, holding
 * an income account, an optional inventory and COGS account pair, and a set of applicable taxes.
 * Both constructors build the controls and fill the division list before the record is bound.
 * Changing the division reloads the three account lists and the tax list for that division and
 * re-checks the taxes saved for this record. On save, ValidateRecord checks every field, writes
 * the bound record, then rewrites the tax links.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Dialog for editing the accounting rules of a product per division.
	/// </summary>
	public class frmAddProductAccounting : Windows.frmDefaultDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.CheckedListBox clbTaxes;
        private Caltanex.ComboBoxEx cboIncomeAccount;
		private System.Windows.Forms.Label label1;
		private Caltanex.ComboBoxEx cboDivision;
		private Caltanex.ComboBoxEx cboInventoryAccount;
        private Caltanex.ComboBoxEx cboCOGSAccount;
		/// <summary>
		/// Holds designer components; released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Class Methods
		/// <summary>
		/// Constructor to open an existing Product Accounting entry.
		/// </summary>
		/// <param name="ID">Product Accounting ID.</param>
		public frmAddProductAccounting(Guid ID)
            : base(InitialStates.Edit, false, false)
        {
			// Required for Windows Form Designer support.
			InitializeComponent();

			// The division list is filled before the ID is assigned, so the bound division value
			// has entries to select from.
			FillLists();

			// The same ID is given to the binding and to the form.
			dataBinding.ID = ID;
			this.ID        = ID;
		}

		/// <summary>
		/// Constructor to create a new product accounting entry.
		/// </summary>
		/// <param name="ProductID">Product ID.</param>
		public frmAddProductAccounting(Guid ProductID, bool isNew) : base (InitialStates.Add, false, false)
		{
			// Required for Windows Form Designer support.
			InitializeComponent();

			FillLists();

			// The new row gets the product and the current user's division; the division change
			// handler then fills the account and tax lists for it.
			dataBinding.AddNew(new FieldValuePair("ProductID", ProductID),
							   new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));

			// The ID comes back from the binding, so the form and the new row share one key.
			ID = (Guid)dataBinding.ID;
		}
	
		/// <summary>
		/// Fills listboxes etc.
		/// </summary>
		private void FillLists()
		{
			// Only divisions of the user's company are listed; account lists depend on the chosen
			// division and are filled in cboDivision_ValueChanged.
			Common.FillDropDownList(ref this.cboDivision, "CompanyDivisions", "ID", "Name", "CompanyID = '" + User.CompanyID + "'");
        }
        #endregion Class Methods

        #region Control Event Handlers (RelatedUser)
        protected override bool ValidateRecord()
        {
            // Every check runs before returning, so all failing fields show their errors at once.
            bool invalid = false;

            if (cboDivision.IsNull)
            {
                errorProvider.SetError(cboDivision, "You must enter a valid Division.");
                // Counts other rows with the same product and division, leaving out this row's ID,
                // so re-saving an existing row finds 0 and passes.
                invalid = true;
            }
            else if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting WHERE ProductID = '" + ConvertEx.ToString(dataBinding["ProductID"]).Replace("'", "''") + "' AND CompanyDivisionID = '" + ConvertEx.ToString(cboDivision.Value).Replace("'", "''") + "' AND ID <> '" + ConvertEx.ToString(dataBinding.ID).Replace("'", "''") + "'", con) > 0)
            {
                errorProvider.SetError(cboDivision, "There is already Account Information for the current product and the selected division. If you wish to make changes, please edit that item.");
                invalid = true;
            }
            else
            {
                // An empty string clears an earlier error icon.
                errorProvider.SetError(cboDivision, "");
            }

            if (cboIncomeAccount.IsNull)
            {
                errorProvider.SetError(cboIncomeAccount, "You must enter a valid Income Account.");
                invalid = true;
            }
            else
            {
                errorProvider.SetError(cboIncomeAccount, "");
            }

            // Inventory and COGS accounts must both be set or both be empty; for example,
            // Inventory set with COGS empty flags both fields.
            if ((cboInventoryAccount.IsNull && !cboCOGSAccount.IsNull) || (!cboInventoryAccount.IsNull && cboCOGSAccount.IsNull))
            {
                errorProvider.SetError(cboInventoryAccount, "You must enter a valid Inventory Valuation AND a valid Cost of Goods Sold Account.");
                errorProvider.SetError(cboCOGSAccount, "You must enter a valid Inventory Valuation AND a valid Cost of Goods Sold Account.");
                invalid = true;
            }
            else
            {
                errorProvider.SetError(cboInventoryAccount, "");
                errorProvider.SetError(cboCOGSAccount, "");
            }

            if (invalid)
            {
                return false;
            }
            else
            {
                // Tax links are saved only after the main record updates, keyed on this record's
                // ID.
                if (UpdateRecord())
                {
                    //Delete any existing tax records and replace with current data
                    Common.SaveCheckedListBox(ref clbTaxes, "ProductAccountTaxes", "CompanyDivisionTaxID", "ProductAccountingID", dataBinding.ID);

                    return true;
                }
                // A failed update leaves the tax links untouched.
                return false;
            }
        }
		#endregion Control Event Handlers (RelatedUser)

		#region CleanUp
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion CleanUp

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddProductAccounting));
            this.clbTaxes = new System.Windows.Forms.CheckedListBox();
            this.cboDivision = new Caltanex.ComboBoxEx();
            this.cboIncomeAccount = new Caltanex.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cboInventoryAccount = new Caltanex.ComboBoxEx();
            this.cboCOGSAccount = new Caltanex.ComboBoxEx();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 183);
            this.btnHistory.Name = "btnHistory";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
                    "his item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 178);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(382, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(208, 184);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(208, 184);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(284, 184);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(284, 184);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(154, 191);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "ProductAccounting";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // clbTaxes
            // 
            this.clbTaxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbTaxes.CheckOnClick = true;
            this.errorProvider.SetIconAlignment(this.clbTaxes, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.clbTaxes.Location = new System.Drawing.Point(138, 110);
            this.clbTaxes.Name = "clbTaxes";
            this.clbTaxes.Size = new System.Drawing.Size(218, 66);
            this.clbTaxes.TabIndex = 4;
            this.clbTaxes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbTaxes_ItemCheck);
            // 
            // cboDivision
            // 
            this.cboDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDivision.Caption = "Division";
            this.cboDivision.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboDivision, "Value");
            this.dataBinding.SetDataField(this.cboDivision, "CompanyDivisionID");
            this.cboDivision.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboDivision, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboDivision.Location = new System.Drawing.Point(138, 7);
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.NullValue = ((object)(resources.GetObject("cboDivision.NullValue")));
            this.cboDivision.SelectedItem = null;
            this.cboDivision.Size = new System.Drawing.Size(218, 24);
            this.cboDivision.TabIndex = 0;
            this.cboDivision.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboDivision.ValueChanged += new System.EventHandler(this.cboDivision_ValueChanged);
            this.cboDivision.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboIncomeAccount
            // 
            this.cboIncomeAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboIncomeAccount.Caption = "Apply To Income Account";
            this.cboIncomeAccount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboIncomeAccount, "Value");
            this.dataBinding.SetDataField(this.cboIncomeAccount, "IncomeAccountID");
            this.cboIncomeAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboIncomeAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboIncomeAccount.Location = new System.Drawing.Point(138, 32);
            this.cboIncomeAccount.Name = "cboIncomeAccount";
            this.cboIncomeAccount.NullValue = ((object)(resources.GetObject("cboIncomeAccount.NullValue")));
            this.cboIncomeAccount.SelectedItem = null;
            this.cboIncomeAccount.Size = new System.Drawing.Size(218, 24);
            this.cboIncomeAccount.TabIndex = 1;
            this.cboIncomeAccount.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboIncomeAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 17);
            this.label1.TabIndex = 108;
            this.label1.Text = "Applicable Taxes";
            // 
            // cboInventoryAccount
            // 
            this.cboInventoryAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboInventoryAccount.Caption = "Inventory Value Account";
            this.cboInventoryAccount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboInventoryAccount, "Value");
            this.dataBinding.SetDataField(this.cboInventoryAccount, "InventoryAccountID");
            this.cboInventoryAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboInventoryAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboInventoryAccount.Location = new System.Drawing.Point(138, 58);
            this.cboInventoryAccount.Name = "cboInventoryAccount";
            this.cboInventoryAccount.NullValue = ((object)(resources.GetObject("cboInventoryAccount.NullValue")));
            this.cboInventoryAccount.SelectedItem = null;
            this.cboInventoryAccount.Size = new System.Drawing.Size(218, 24);
            this.cboInventoryAccount.TabIndex = 2;
            this.cboInventoryAccount.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboInventoryAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboCOGSAccount
            // 
            this.cboCOGSAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCOGSAccount.Caption = "COGS Account";
            this.cboCOGSAccount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboCOGSAccount, "Value");
            this.dataBinding.SetDataField(this.cboCOGSAccount, "COGSAccountID");
            this.cboCOGSAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboCOGSAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboCOGSAccount.Location = new System.Drawing.Point(138, 84);
            this.cboCOGSAccount.Name = "cboCOGSAccount";
            this.cboCOGSAccount.NullValue = ((object)(resources.GetObject("cboCOGSAccount.NullValue")));
            this.cboCOGSAccount.SelectedItem = null;
            this.cboCOGSAccount.Size = new System.Drawing.Size(218, 24);
            this.cboCOGSAccount.TabIndex = 3;
            this.cboCOGSAccount.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboCOGSAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddProductAccounting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(360, 225);
            this.Controls.Add(this.cboInventoryAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboDivision);
            this.Controls.Add(this.clbTaxes);
            this.Controls.Add(this.cboIncomeAccount);
            this.Controls.Add(this.cboCOGSAccount);
            this.Name = "frmAddProductAccounting";
            this.Text = "Add Product Accounting Rules";
            this.Controls.SetChildIndex(this.cboCOGSAccount, 0);
            this.Controls.SetChildIndex(this.cboIncomeAccount, 0);
            this.Controls.SetChildIndex(this.clbTaxes, 0);
            this.Controls.SetChildIndex(this.cboDivision, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.cboInventoryAccount, 0);
            this.ResumeLayout(false);

		}
        #endregion

        private void cboDivision_ValueChanged(object sender, EventArgs e)
        {
            if (cboDivision.IsNull)
            {
                cboIncomeAccount.Items.Clear();
                cboIncomeAccount.IsNull = true;
                clbTaxes.Items.Clear();
            }
            else
            {
                string divisionID = ConvertEx.ToString(cboDivision.Value).Replace("'", "''");

                //Income
                isFilling = true;
                // isFilling stays true while the lists refill, so the item checks made by the
                // loading code do not mark the form changed.
                Common.FillDropDownList(ref cboIncomeAccount, "CompanyDivisionAccounts", "ID", "Name", "CompanyDivisionID = '" + divisionID + "' AND [Type] = 3");

                //Inventory
                Common.FillDropDownList(ref cboInventoryAccount, "CompanyDivisionAccounts", "ID", "Name", "CompanyDivisionID = '" + divisionID + "' AND [Type] = 0");

                //COGS
                Common.FillDropDownList(ref cboCOGSAccount, "CompanyDivisionAccounts", "ID", "Name", "CompanyDivisionID = '" + divisionID + "' AND [Type] = 4");

                //Taxes
                Common.FillCheckedListBox(ref clbTaxes, "SELECT ID, Name FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + divisionID + "'", "ID", "Name", CheckState.Unchecked);
                // Re-checks the taxes already linked to this record among the division's taxes,
                // which are all loaded unchecked first.
                Common.SetCheckedListBox(ref clbTaxes, "ProductAccountTaxes", "CompanyDivisionTaxID", "ProductAccountingID", dataBinding["ID"]);
                isFilling = false;
            }
        }

        private void clbTaxes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only checks made outside a refill mark the record as changed.
            if (!isFilling)
                Change();
        }
	}
}
