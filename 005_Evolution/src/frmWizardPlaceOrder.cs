/*
 * Places the order for one shipment. On save, it marks the shipment row as ordered and, if the
 * print option is chosen, previews its purchase order. The B2B option starts disabled, so printing
 * is the only choice available.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using Evolution.Windows;
using Evolution;
using DevExpress.XtraEditors;
using Evolution.Reports.Shipments;

namespace Evolution {
	public class frmWizardPlaceOrder : frmDefaultDialog {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton optPrint;
		private System.Windows.Forms.RadioButton optB2b;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens in edit state for the given shipment ID, which both the update and the report use.
		/// </summary>
		public frmWizardPlaceOrder(Guid ID) :base(InitialStates.Edit, false, false) {
			InitializeComponent();
			this.ID = ID;
		}
		

		protected override void Dispose( bool disposing ) {
			if(disposing && components != null)
				components.Dispose();

			base.Dispose( disposing );
		}
		#region Save Record
		protected override bool ValidateRecord() {
			// Runs before the print branch, so the shipment's order date and status are already
			// stored when the report is built.
			Caltanex.SQL.Utils.ExecuteCmd("UPDATE Shipments SET DateOrdered = GETDATE(), Status = 1 WHERE ID = '" + this.ID + "'", this.con);

			if(optPrint.Checked)
				clsEvolution.PrintPreview(new Evolution.Reports.Shipments.rptPurchaseOrder(this.ID), this);
			return true;
		}
		#endregion

		/// <summary>
		/// Also wired to Shown, so Change runs on first display.
		/// </summary>
		private void frmWizardPlaceOrder_Activated(object sender, System.EventArgs e){
			this.Change();
		}

		#region Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.optPrint = new System.Windows.Forms.RadioButton();
			this.optB2b = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 410);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, @"Brings up a window listing all of the historical changes that have been made to this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, @"History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 405);
			this.lblSeparator.Name = "lblSeparator";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(340, 198);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(376, 411);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(417, 198);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(417, 198);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(322, 418);
			this.chkPrint.Name = "chkPrint";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(258, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select how you would like to place this order:";
			// 
			// optPrint
			// 
			this.optPrint.Checked = true;
			this.optPrint.Font = new System.Drawing.Font("Tahoma", 10F);
			this.optPrint.Location = new System.Drawing.Point(78, 52);
			this.optPrint.Name = "optPrint";
			this.optPrint.Size = new System.Drawing.Size(269, 21);
			this.optPrint.TabIndex = 1;
			this.optPrint.TabStop = true;
			this.optPrint.Text = "Print Out A Purchase Order";
			// 
			// optB2b
			// 
			this.optB2b.Enabled = false;
			this.optB2b.Font = new System.Drawing.Font("Tahoma", 10F);
			this.optB2b.Location = new System.Drawing.Point(78, 73);
			this.optB2b.Name = "optB2b";
			this.optB2b.Size = new System.Drawing.Size(401, 21);
			this.optB2b.TabIndex = 1;
			this.optB2b.Text = "Place the Order using B2B (must be setup under the supplier)";
			// 
			// frmWizardPlaceOrder
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(493, 239);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.optPrint);
			this.Controls.Add(this.optB2b);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmWizardPlaceOrder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Place Order";
			this.Activated += new System.EventHandler(this.frmWizardPlaceOrder_Activated);
			// Mono raises Activated for no top-level window when the window manager doesn't publish the active window: Shown does the first time.
			this.Shown += new System.EventHandler(this.frmWizardPlaceOrder_Activated);
			this.Controls.SetChildIndex(this.optB2b, 0);
			this.Controls.SetChildIndex(this.optPrint, 0);
			this.Controls.SetChildIndex(this.label1, 0);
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
