/*
 * A dialog that asks the user to pick an account of their company division, limited to rows of
 * Type 2 or 0, which are loaded into a drop-down when the form is built. ValidateRecord demands a
 * selection and stores its ID, which AccountID then returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Evolution
{
	public class frmAPSelectAccount : Evolution.Windows.frmDefaultDialog
	{
		private System.Windows.Forms.Label label1;
		private Caltanex.ComboBoxEx cboAccounts;
		/// <summary>
		/// Stays Guid.Empty until ValidateRecord succeeds.
		/// </summary>
		private System.Guid pAccountID = Guid.Empty;

		private System.ComponentModel.Container components = null;

		public frmAPSelectAccount() : base( Windows.frmDefaultDialog.InitialStates.Insert, false, false ) {
			InitializeComponent();

			btnHistory.Visible = false;

			// An empty AccountNo shows the name alone, otherwise "AccountNo: Name"; single quotes
			// in the division ID are doubled before it goes into the SQL text.
			Common.FillDropDownList( "SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name FROM CompanyDivisionAccounts WHERE " +
				"CompanyDivisionID = '" + Convert.ToString( (object) User.CompanyDivisionID ).Replace( "'", "''" ) + "' AND ([Type] = 2 OR [Type] = 0) ORDER BY AccountNo, Name", ref cboAccounts, "ID", "Name" );
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		override protected bool ValidateRecord() {
			// Clearing the error on success removes any message left by an earlier failed attempt.
			if( cboAccounts.IsNull ) {
				errorProvider.SetError( this.cboAccounts, "You must select an account before continuing." );
				return false;
			} else
				errorProvider.SetError( this.cboAccounts, string.Empty );

			// The value comes from the query's ID column.
			pAccountID = (Guid) cboAccounts.Value;

			return true;
		}

		public Guid AccountID {
			get { return pAccountID; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAPSelectAccount));
			this.label1 = new System.Windows.Forms.Label();
			this.cboAccounts = new Caltanex.ComboBoxEx();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 97);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to " +
					"this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 92);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(383, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(209, 98);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(209, 98);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(285, 98);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(285, 98);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(155, 105);
			this.chkPrint.Name = "chkPrint";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(354, 32);
			this.label1.TabIndex = 106;
			this.label1.Text = "Please select the account to use for the transaction from the drop down below:";
			// 
			// cboAccounts
			// 
			this.cboAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAccounts.Caption = "Account";
			this.cboAccounts.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboAccounts.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.cboAccounts.Location = new System.Drawing.Point(72, 53);
			this.cboAccounts.Name = "cboAccounts";
			this.cboAccounts.NullValue = resources.GetObject("cboAccounts.NullValue");
			this.cboAccounts.SelectedItem = null;
			this.cboAccounts.Size = new System.Drawing.Size(279, 24);
			this.cboAccounts.TabIndex = 0;
			this.cboAccounts.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// frmAPSelectAccount
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(361, 139);
			this.Controls.Add(this.cboAccounts);
			this.Controls.Add(this.label1);
			this.Name = "frmAPSelectAccount";
			this.Text = "Select Account";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cboAccounts, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
