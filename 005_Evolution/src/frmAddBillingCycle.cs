/*
 * A dialog for adding or editing one member billing-cycle row, bound through dataBinding to the
 * MemberBillingCycles table. The ID constructor opens an existing row in Edit state. The other
 * constructor adds a new row with defaults and reads back the binding's ID. Choosing a cycle
 * recomputes the end date from the start date. Saving goes through ValidateRecord, which marks
 * each missing field and calls dataBinding.Update only when every field passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddBillingCycle : frmDefaultDialog
	{
		private System.Windows.Forms.NumericUpDown udNoPayments;
		private Caltanex.DateCombo dtStart;
		private Caltanex.DateCombo dtEnd;
		private Caltanex.NumberEditor txtPaymentAmount;
		private Caltanex.ComboBoxEx cboCycle;
		private System.Windows.Forms.Label lblNoPayments;
		private System.ComponentModel.Container components = null;

		public frmAddBillingCycle(Guid ID): base(frmDefaultDialog.InitialStates.Edit, false, false)
		{
			this.InitializeComponent();

			this.ID = ID;
			this.dataBinding.ID = ID;

			// When an edited row already has an end date and a cycle, the number-of-payments
			// spinner and its label are hidden.
			if (!dtEnd.IsNull)
			{
				if (cboCycle.SelectedItem != null)
				{
					int bCycle = (int) cboCycle.Value;

					TimeSpan ts = ((DateTime) dtEnd.Value).Subtract((DateTime) dtStart.Value);

					udNoPayments.Visible = false;
					lblNoPayments.Visible = false;
				}
			}
		}

		public frmAddBillingCycle(Guid MemberID, bool isNew): base(frmDefaultDialog.InitialStates.New, false, false)
		{
			this.InitializeComponent();
			// The defaults for a new row are today as the start date, cycle value 2, and the
			// current user as the modifier.
			this.dataBinding.AddNew(new FieldValuePair("MemberID", MemberID), new FieldValuePair("StartDate", DateTime.Today), new FieldValuePair("Cycle", 2), new FieldValuePair("ModifiedByID", User.UserID));
			this.ID = (System.Guid) dataBinding.ID;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			
			base.Dispose( disposing );
		}

		protected override bool ValidateRecord()
		{
			bool bError = false;

			if (cboCycle.SelectedItem == null)
			{
				errorProvider.SetError(cboCycle, "You must enter a valid Cycle.");
				bError = true;
			}
			else
				errorProvider.SetError(cboCycle, "");

			if (dtStart.IsNull)
			{
				errorProvider.SetError(dtStart, "You must enter a valid Starting Date.");
				bError = true;
			}

			else
				errorProvider.SetError(dtStart, "");

			if (dtEnd.IsNull)
			{
				errorProvider.SetError(dtEnd, "You must enter a valid Ending Date or Number of Payments.");
				bError = true;
			}

			else
				errorProvider.SetError(dtEnd, "");

			if (txtPaymentAmount.Value == DBNull.Value || Convert.ToDouble(txtPaymentAmount.Value) == 0)
			{
				errorProvider.SetError(txtPaymentAmount, "You must enter a valid Payment Amount.");
				bError = true;
			}

			else
				errorProvider.SetError(txtPaymentAmount, "");

			// Every check runs before this return, so all invalid fields show their error at once.
			if (bError)
				return false;

			return dataBinding.Update();
		}
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddBillingCycle));
			this.dtStart = new Caltanex.DateCombo();
			this.dtEnd = new Caltanex.DateCombo();
			this.lblNoPayments = new System.Windows.Forms.Label();
			this.udNoPayments = new System.Windows.Forms.NumericUpDown();
			this.txtPaymentAmount = new Caltanex.NumberEditor();
			this.cboCycle = new Caltanex.ComboBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.udNoPayments)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnHistory.DisabledIcon")));
			this.btnHistory.Icon = ((System.Drawing.Icon)(resources.GetObject("btnHistory.Icon")));
			this.btnHistory.Location = new System.Drawing.Point(3, 335);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-11, 121);
			this.lblSeparator.Name = "lblSeparator";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(236, 124);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(236, 124);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 6;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(312, 124);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(312, 124);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 7;
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(179, 133);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.TabIndex = 5;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberBillingCycles";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// dtStart
			// 
			this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtStart.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtStart.Caption = "Starting Date";
			this.dtStart.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtStart, "Value");
			this.dataBinding.SetDataField(this.dtStart, "StartDate");
			this.dtStart.Date = new System.DateTime(0);
			this.dtStart.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtStart.FormatString = "MMM/d/yyyy";
			this.dtStart.Location = new System.Drawing.Point(100, 12);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(116, 24);
			this.dtStart.TabIndex = 0;
			this.dtStart.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtEnd
			// 
			this.dtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEnd.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEnd.Caption = "Ending Date";
			this.dtEnd.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtEnd, "Value");
			this.dataBinding.SetDataField(this.dtEnd, "EndDate");
			this.dtEnd.Date = new System.DateTime(0);
			this.dtEnd.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtEnd.FormatString = "MMM/d/yyyy";
			this.dtEnd.Location = new System.Drawing.Point(100, 38);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new System.Drawing.Size(116, 24);
			this.dtEnd.TabIndex = 1;
			this.dtEnd.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// lblNoPayments
			// 
			this.lblNoPayments.AutoSize = true;
			this.lblNoPayments.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoPayments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNoPayments.Location = new System.Drawing.Point(224, 42);
			this.lblNoPayments.Name = "lblNoPayments";
			this.lblNoPayments.Size = new System.Drawing.Size(93, 17);
			this.lblNoPayments.TabIndex = 61;
			this.lblNoPayments.Text = "Or # of Payments";
			this.lblNoPayments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// udNoPayments
			// 
			this.udNoPayments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.udNoPayments.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.udNoPayments.Location = new System.Drawing.Point(320, 38);
			this.udNoPayments.Maximum = new System.Decimal(new int[] {
                                                                  5000,
                                                                  0,
                                                                  0,
                                                                  0});
			this.udNoPayments.Name = "udNoPayments";
			this.udNoPayments.Size = new System.Drawing.Size(63, 24);
			this.udNoPayments.TabIndex = 2;
			this.udNoPayments.Validated += new System.EventHandler(this.udNoPayments_Validated);
			// 
			// txtPaymentAmount
			// 
			this.txtPaymentAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPaymentAmount.Caption = "Payment Amount";
			this.txtPaymentAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtPaymentAmount, "Value");
			this.dataBinding.SetDataField(this.txtPaymentAmount, "PaymentAmount");
			this.txtPaymentAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPaymentAmount.FormatString = "c";
			this.txtPaymentAmount.Location = new System.Drawing.Point(100, 90);
			this.txtPaymentAmount.Maximum = new decimal(new int[] {
                                                                  -1,
                                                                  -1,
                                                                  -1,
                                                                  0});
			this.txtPaymentAmount.Minimum = new decimal(new int[] {
                                                                  -1,
                                                                  -1,
                                                                  -1,
                                                                  -2147483648});
			this.txtPaymentAmount.Name = "txtPaymentAmount";
			this.txtPaymentAmount.Size = new System.Drawing.Size(116, 24);
			this.txtPaymentAmount.TabIndex = 4;
			this.txtPaymentAmount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboCycle
			// 
			this.cboCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCycle.Caption = "Cycle";
			this.cboCycle.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboCycle, "Value");
			this.dataBinding.SetDataField(this.cboCycle, "Cycle");
			this.cboCycle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCycle.Items.AddRange(new Caltanex.ComboItem[] {
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
                                                                            ((Caltanex.ComboItem)(resources.GetObject("resource5")))});
			this.cboCycle.Location = new System.Drawing.Point(100, 64);
			this.cboCycle.Name = "cboCycle";
			this.cboCycle.NullValue = resources.GetObject("cboCycle.NullValue");
			this.cboCycle.SelectedItem = null;
			this.cboCycle.Size = new System.Drawing.Size(116, 24);
			this.cboCycle.TabIndex = 3;
			this.cboCycle.ValueChanged += new System.EventHandler(this.cboCycle_ValueChanged);
			this.cboCycle.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// frmAddBillingCycle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(387, 165);
			this.ControlBox = false;
			this.Controls.Add(this.cboCycle);
			this.Controls.Add(this.txtPaymentAmount);
			this.Controls.Add(this.dtEnd);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this.lblNoPayments);
			this.Controls.Add(this.udNoPayments);
			this.MinimizeBox = false;
			this.Name = "frmAddBillingCycle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add/Edit Billing Cycle";
			this.Controls.SetChildIndex(this.udNoPayments, 0);
			this.Controls.SetChildIndex(this.lblNoPayments, 0);
			this.Controls.SetChildIndex(this.dtStart, 0);
			this.Controls.SetChildIndex(this.dtEnd, 0);
			this.Controls.SetChildIndex(this.txtPaymentAmount, 0);
			this.Controls.SetChildIndex(this.cboCycle, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			((System.ComponentModel.ISupportInitialize)(this.udNoPayments)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void udNoPayments_Validated(object sender, System.EventArgs e)
		{
			base.Reconcile();
			base.Change();
		}

		private void cboCycle_ValueChanged(object sender, System.EventArgs e)
		{
			int bCycle = (int) cboCycle.Value;

			// Cycle 1 ends 15 days after the start. Any other value adds bCycle / 2 whole months
			// by integer division: 2 gives 1 month and 6 gives 3 months. Both branches need
			// dtStart to hold a date.
			switch (bCycle)
			{
				case 1: dtEnd.Value = ((DateTime) dtStart.Value).AddDays(15); break;
				default: dtEnd.Value = ((DateTime) dtStart.Value).AddMonths(bCycle / 2); break;
			}
		}
	}
}
