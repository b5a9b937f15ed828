/*
 * Dialog for adding or editing one row of ProductValuations through the inherited dataBinding,
 * with a supplier, start and end dates, five cost amounts, a currency exchange amount and a
 * computed grand total. Choosing a supplier checks for another valuation of the same product,
 * division and supplier that has no EndDate, and shows a note if one exists. On save,
 * ValidateRecord checks the fields and saves the row. It then closes that open valuation on the
 * day before the new start date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;
using System.Data.SqlClient;
using Caltanex.SQL;

namespace Evolution
{
	public class frmAddProductValuation : Windows.frmDefaultDialog
	{
		private Label lblNote;
		private System.Windows.Forms.Panel pnlInfo;
		private SearchCombo cboSupplier;
		private DateCombo dtEnd;
		private NumberEditor txtShipping;
		private NumberEditor txtCustoms;
		private NumberEditor txtDuties;
		private NumberEditor txtTaxes;
		private NumberEditor txtCost;
		private NumberEditor txtTotal;
		private DateCombo dtStart;
		private NumberEditor txtCurrency;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Edit constructor: the binding ID is set before the title is built, because the title
		/// reads ProductID from the loaded record.
		/// </summary>
		public frmAddProductValuation(Guid ID) : base(InitialStates.Edit, true, false)
		{
			InitializeComponent();
			FillLists();
			this.dataBinding.ID = ID;
			this.ID = ID;
			this.Text = "Edit Valuation: " + SQLUtils.StringValue("Products", "Name", this.dataBinding["ProductID"]);
			this.lblNote.Visible = false;
			this.pnlInfo.Top = 2;
			this.Height += lblNote.Height;
		}

		/// <summary>
		/// isNew is never read. AddNew seeds the new row with today's start date and zero amounts,
		/// and the form ID is then taken from the binding's new ID.
		/// </summary>
		public frmAddProductValuation(Guid ProductID, bool isNew) : base(InitialStates.Add, true, false)
		{
			InitializeComponent();
			FillLists();
			this.dataBinding.AddNew(new FieldValuePair("ModifiedByID", User.UserID),
				new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),
				new FieldValuePair("ProductID", ProductID),
				new FieldValuePair("StartDate", DateTime.Today),
				new FieldValuePair("Cost", 0),
				new FieldValuePair("Duties", 0),
				new FieldValuePair("Taxes", 0),
				new FieldValuePair("Total", 0),
				new FieldValuePair("Shipping", 0),
				new FieldValuePair("CurrencyExchange", 0),
				new FieldValuePair("Customs", 0)
			);
			this.ID = (Guid) this.dataBinding.ID;
			this.Text = "Add New Valuation: " + SQLUtils.StringValue("Products", "Name", ProductID);
			this.lblNote.Visible = false;
			this.pnlInfo.Top = 2;
			this.Height += lblNote.Height;
		}

		/// <summary>
		/// Limits supplier search to MemberType 1 members of the current user's division.
		/// </summary>
		private void FillLists()
		{
			cboSupplier.DropDownControl = new frmSearchMembers("MemberType = 1 AND CompanyDivisionID = '" + User.CompanyDivisionID + "'");
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs in three stages, and a false result means nothing was saved: required fields, then
		/// the overlap check, then the save. Every field is checked before returning, so all
		/// missing fields show errors at once, and a valid field has its old error cleared.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool flag = false;
			if(cboSupplier.IsNull)
			{
				this.errorProvider.SetError(cboSupplier, "You must enter a valid supplier.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(cboSupplier, "");
			}
			if(dtStart.IsNull)
			{
				this.errorProvider.SetError(dtStart, "You must enter a valid Start Date.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(dtStart, "");
			}
			if(txtCost.IsNull)
			{
				this.errorProvider.SetError(txtCost, "You must enter a valid cost.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtCost, "");
			}
			if(txtShipping.IsNull)
			{
				this.errorProvider.SetError(txtShipping, "You must enter valid shipping.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtShipping, "");
			}
			if(txtCustoms.IsNull)
			{
				this.errorProvider.SetError(txtCustoms, "You must enter valid customs charges.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtCustoms, "");
			}
			if(txtDuties.IsNull)
			{
				this.errorProvider.SetError(txtDuties, "You must enter valid duty charges.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtDuties, "");
			}
			if(txtTaxes.IsNull)
			{
				this.errorProvider.SetError(txtTaxes, "You must enter valid taxes.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtTaxes, "");
			}
			if(txtCurrency.IsNull)
			{
				this.errorProvider.SetError(txtCurrency, "You must enter valid currency exchange.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(txtCurrency, "");
			}
			if(flag)
			{
				return false;
			}
			// value holds the ID of another open valuation for this product, division and
			// supplier, or null. The current record is excluded so that editing it does not match
			// itself.
			object value;
			value = Caltanex.SQL.Utils.Value("SELECT ID FROM ProductValuations WHERE ProductID = '" + this.dataBinding["ProductID"] + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ID <> '" + this.ID + "' AND SupplierID = '" + cboSupplier.Value + "' AND EndDate IS NULL", con);
			if(!Validation.Null(value))
			{
				// The new start must be strictly later than the open valuation's start. An open
				// valuation starting on the 10th rejects a new start on the 10th; a start on the
				// 11th passes.
				if((DateTime) SQLUtils.Value("ProductValuations", "StartDate", value) >= this.dtStart.Date)
				{
					this.errorProvider.SetError(dtStart, "You must enter a Start Date that is after the previous valuations start date.");
					flag = true;
				}
				else
				{
					this.errorProvider.SetError(dtStart, "");
				}
			}
			if(flag)
			{
				return false;
			}
			// The open valuation's EndDate is only written after this record saves. For a start on
			// the 11th, it is set to the 10th in yyyy-MM-dd form.
			if(this.dataBinding.Update())
			{
				if(!Validation.Null(value))
				{
					Caltanex.SQL.Utils.ExecuteCmd("UPDATE Productvaluations SET EndDate = '" + this.dtStart.Date.AddDays(-1).ToString("yyyy-MM-dd") + "' WHERE ID = '" + value + "'", con);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each editor's Value is bound to a column. Every amount editor except the read-only total
		/// triggers num_ValueChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNote = new System.Windows.Forms.Label();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.txtCost = new Caltanex.NumberEditor();
			this.dtStart = new Caltanex.DateCombo();
			this.cboSupplier = new Caltanex.SearchCombo();
			this.dtEnd = new Caltanex.DateCombo();
			this.txtShipping = new Caltanex.NumberEditor();
			this.txtCustoms = new Caltanex.NumberEditor();
			this.txtDuties = new Caltanex.NumberEditor();
			this.txtTaxes = new Caltanex.NumberEditor();
			this.txtCurrency = new Caltanex.NumberEditor();
			this.txtTotal = new Caltanex.NumberEditor();
			this.pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Name = "lblSeparator";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(376, 345);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(376, 345);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(452, 345);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(452, 345);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(322, 352);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "ProductValuations";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// lblNote
			// 
			this.lblNote.BackColor = System.Drawing.SystemColors.Info;
			this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNote.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblNote.Location = new System.Drawing.Point(3, 4);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(522, 43);
			this.lblNote.TabIndex = 106;
			this.lblNote.Text = "Note: There is already a valuation that is open without an Ending Date for this Product and Supplier. As a result, the open valuation will be closed off the day previous to the start date of this valuation automatically when you click save.";
			// 
			// pnlInfo
			// 
			this.pnlInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlInfo.Controls.Add(this.txtCost);
			this.pnlInfo.Controls.Add(this.dtStart);
			this.pnlInfo.Controls.Add(this.cboSupplier);
			this.pnlInfo.Controls.Add(this.dtEnd);
			this.pnlInfo.Controls.Add(this.txtShipping);
			this.pnlInfo.Controls.Add(this.txtCustoms);
			this.pnlInfo.Controls.Add(this.txtDuties);
			this.pnlInfo.Controls.Add(this.txtTaxes);
			this.pnlInfo.Controls.Add(this.txtCurrency);
			this.pnlInfo.Controls.Add(this.txtTotal);
			this.pnlInfo.Location = new System.Drawing.Point(4, 48);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(521, 287);
			this.pnlInfo.TabIndex = 107;
			// 
			// txtCost
			// 
			this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCost.Caption = "Cost from Supplier";
			this.txtCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtCost, "Value");
			this.dataBinding.SetDataField(this.txtCost, "Cost");
			this.txtCost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCost.FormatString = "c";
			this.txtCost.Location = new System.Drawing.Point(149, 67);
			this.txtCost.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtCost.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCost.Name = "txtCost";
			this.txtCost.NullText = "$0.00";
			this.txtCost.Size = new System.Drawing.Size(132, 24);
			this.txtCost.TabIndex = 2;
			this.txtCost.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtCost.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtStart
			// 
			this.dtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtStart.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtStart.Caption = "Start Date";
			this.dtStart.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.dtStart, "Value");
			this.dataBinding.SetDataField(this.dtStart, "StartDate");
			this.dtStart.Date = new System.DateTime(0L);
			this.dtStart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtStart.FormatString = "MMM/d/yyyy";
			this.dtStart.Location = new System.Drawing.Point(149, 40);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(106, 24);
			this.dtStart.TabIndex = 1;
			this.dtStart.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboSupplier
			// 
			this.cboSupplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupplier.Caption = "Supplier";
			this.cboSupplier.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.cboSupplier, "Value");
			this.dataBinding.SetDataField(this.cboSupplier, "SupplierID");
			this.cboSupplier.DropDownControl = null;
			this.cboSupplier.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSupplier.Location = new System.Drawing.Point(149, 13);
			this.cboSupplier.Name = "cboSupplier";
			this.cboSupplier.Size = new System.Drawing.Size(279, 24);
			this.cboSupplier.TabIndex = 0;
			this.cboSupplier.ValueChanged += new System.EventHandler(this.cboSupplier_ValueChanged);
			this.cboSupplier.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtEnd
			// 
			this.dtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEnd.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtEnd.Caption = "End Date";
			this.dtEnd.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtEnd, "Value");
			this.dataBinding.SetDataField(this.dtEnd, "EndDate");
			this.dtEnd.Date = new System.DateTime(0L);
			this.dtEnd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtEnd.FormatString = "MMM/d/yyyy";
			this.dtEnd.Location = new System.Drawing.Point(322, 40);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new System.Drawing.Size(106, 24);
			this.dtEnd.TabIndex = 1;
			this.dtEnd.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtShipping
			// 
			this.txtShipping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtShipping.Caption = "Shipping Charges";
			this.txtShipping.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtShipping, "Value");
			this.dataBinding.SetDataField(this.txtShipping, "Shipping");
			this.txtShipping.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtShipping.FormatString = "c";
			this.txtShipping.Location = new System.Drawing.Point(149, 94);
			this.txtShipping.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtShipping.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtShipping.Name = "txtShipping";
			this.txtShipping.Size = new System.Drawing.Size(132, 24);
			this.txtShipping.TabIndex = 2;
			this.txtShipping.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtShipping.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtCustoms
			// 
			this.txtCustoms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustoms.Caption = "Customs";
			this.txtCustoms.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtCustoms, "Value");
			this.dataBinding.SetDataField(this.txtCustoms, "Customs");
			this.txtCustoms.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCustoms.FormatString = "c";
			this.txtCustoms.Location = new System.Drawing.Point(149, 120);
			this.txtCustoms.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtCustoms.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCustoms.Name = "txtCustoms";
			this.txtCustoms.Size = new System.Drawing.Size(132, 24);
			this.txtCustoms.TabIndex = 2;
			this.txtCustoms.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtCustoms.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtDuties
			// 
			this.txtDuties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDuties.Caption = "Duties";
			this.txtDuties.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtDuties, "Value");
			this.dataBinding.SetDataField(this.txtDuties, "Duties");
			this.txtDuties.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDuties.FormatString = "c";
			this.txtDuties.Location = new System.Drawing.Point(149, 146);
			this.txtDuties.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtDuties.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtDuties.Name = "txtDuties";
			this.txtDuties.Size = new System.Drawing.Size(132, 24);
			this.txtDuties.TabIndex = 2;
			this.txtDuties.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtDuties.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtTaxes
			// 
			this.txtTaxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTaxes.Caption = "Taxes";
			this.txtTaxes.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtTaxes, "Value");
			this.dataBinding.SetDataField(this.txtTaxes, "Taxes");
			this.txtTaxes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTaxes.FormatString = "c";
			this.txtTaxes.Location = new System.Drawing.Point(149, 172);
			this.txtTaxes.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtTaxes.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtTaxes.Name = "txtTaxes";
			this.txtTaxes.Size = new System.Drawing.Size(132, 24);
			this.txtTaxes.TabIndex = 2;
			this.txtTaxes.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtTaxes.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtCurrency
			// 
			this.txtCurrency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCurrency.Caption = "Currency Exchange";
			this.txtCurrency.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtCurrency, "Value");
			this.dataBinding.SetDataField(this.txtCurrency, "CurrencyExchange");
			this.txtCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCurrency.FormatString = "c";
			this.txtCurrency.Location = new System.Drawing.Point(149, 198);
			this.txtCurrency.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtCurrency.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCurrency.Name = "txtCurrency";
			this.txtCurrency.Size = new System.Drawing.Size(132, 24);
			this.txtCurrency.TabIndex = 2;
			this.txtCurrency.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			this.txtCurrency.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtTotal
			// 
			this.txtTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.txtTotal.BackColor = System.Drawing.Color.Gray;
			this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotal.Caption = "Grand Total";
			this.txtTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtTotal, "Value");
			this.dataBinding.SetDataField(this.txtTotal, "Total");
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotal.ForeColor = System.Drawing.Color.White;
			this.txtTotal.FormatString = "c";
			this.txtTotal.Location = new System.Drawing.Point(149, 257);
			this.txtTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.ShowButton = false;
			this.txtTotal.Size = new System.Drawing.Size(132, 24);
			this.txtTotal.TabIndex = 2;
			// 
			// frmAddProductValuation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 386);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.lblNote);
			this.Name = "frmAddProductValuation";
			this.Text = "Product Valuation";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.lblNote, 0);
			this.Controls.SetChildIndex(this.pnlInfo, 0);
			this.pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Once the note is shown, it is not hidden again here, even if the supplier changes to one
		/// without an open valuation.
		/// </summary>
		private void cboSupplier_ValueChanged(object sender, EventArgs e)
		{
			if(cboSupplier.IsNull)
			{
				return;
			}
			if(Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductValuations WHERE ProductID = '" + this.dataBinding["ProductID"] + "' AND CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ID <> '" + this.ID + "' AND SupplierID = '" + cboSupplier.Value + "' AND EndDate IS NULL", con) > 0 && !lblNote.Visible)
			{
				this.lblNote.Visible = true;
				this.pnlInfo.Top = lblNote.Bottom + 2;
				this.Height -= lblNote.Height + 2;
			}
		}

		/// <summary>
		/// The total sums all six editors, currency exchange included. For example, cost 100,
		/// shipping 10 and taxes 5 give 115.
		/// </summary>
		private void num_ValueChanged(object sender, EventArgs e)
		{
			this.txtTotal.Value = ConvertEx.ToDouble(this.txtCost.Value) + ConvertEx.ToDouble(this.txtShipping.Value) + ConvertEx.ToDouble(this.txtCustoms.Value) + ConvertEx.ToDouble(this.txtDuties.Value) + ConvertEx.ToDouble(this.txtTaxes.Value) + ConvertEx.ToDouble(this.txtCurrency.Value);
		}
	}
}
