/*
 * Shows the trust (pre-payment) ledger rows for one payment in a grid with a running balance, and
 * lets the user deposit to or withdraw from that trust. The caller passes in a DataTable, and each
 * deposit or withdrawal appends a new row to that same table, which TrustTable hands back
 * afterwards. Each button handler checks its amount against a limit, adds the row, adjusts
 * MaxToAllocate, flags the form as changed and calls FillAccount to rebuild the grid and Balance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddTrustEntry : Evolution.Windows.frmDefaultDialog
	{
		private Label label1;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAllocations;
		private LabelEx lbl;
		private TextBoxEx txtDepositNote;
		private NumberEditor txtDepositAmount;
		private TextBoxEx txtWithdrawNote;
		private NumberEditor txtWithdrawAmount;
        private DataTable dtTrust;
        /// <summary>
        /// Credit minus Debit summed over the non-deleted rows; it is recomputed by each
        /// FillAccount call and caps withdrawals.
        /// </summary>
        private double Balance = 0;
        /// <summary>
        /// The part of the payment still free to put into trust; deposits lower it and withdrawals
        /// raise it, e.g. 100, deposit 40 leaves 60, then withdraw 10 gives 70.
        /// </summary>
        private double MaxToAllocate = 0;
        private Guid PaymentID;
        private HiButton btnAdd;
        private HiButton btnRemove;
        private NumberEditor txtBalance;
		System.ComponentModel.IContainer components = null;
        private LabelEx lbl2;
		private LabelEx lbl3;

        /// <summary>
        /// FillAccount must run after InitializeComponent because it writes into the grid.
        /// NoCredits disables only the deposit controls, so withdrawals stay possible.
        /// </summary>
        public frmAddTrustEntry( DataTable dtTrust, double MaximumAdditionalToAllocate, Guid PaymentID, bool NoCredits)
            : base(InitialStates.NoPost, false, true)
        {
            InitializeComponent();
            this.dtTrust = dtTrust;
            this.MaxToAllocate = MaximumAdditionalToAllocate;
            this.PaymentID = PaymentID;
            FillAccount();

            if (NoCredits)
            {
                lbl.Enabled = false;
                txtDepositNote.Enabled = false;
                txtDepositAmount.Enabled = false;
                btnAdd.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal DataTable TrustTable
        {
            get { return dtTrust; }
        }

        /// <summary>
        /// Rebuilds the grid from scratch: setting Rows.Count to 1 keeps only the header row, and
        /// the finally block turns redrawing back on even if a row fails to convert.
        /// </summary>
        private void FillAccount()
        {
            Balance = 0;

            fgAllocations.Redraw = false;
            fgAllocations.Rows.Count = 1;
            try
            {
                foreach (DataRow dr in dtTrust.Rows)
                {
                    // Reading fields of a deleted DataRow throws, so such rows are skipped and
                    // also left out of Balance.
                    if (dr.RowState == DataRowState.Deleted) continue;

                    Balance += Caltanex.ConvertEx.ToDouble(dr["Credit"]);
                    Balance -= Caltanex.ConvertEx.ToDouble(dr["Debit"]);

                    C1.Win.C1FlexGrid.Row r = fgAllocations.Rows.Add();
                    r["ID"] = dr["ID"];
                    r["Date"] = dr["Date"];

                    // A row with zero Credit falls to the debit branch; e.g. Debit 25 is shown as
                    // -25 in red.
                    if (Caltanex.ConvertEx.ToDouble(dr["Credit"]) > 0)
                    {
                        r["Amount"] = dr["Credit"];
                        r.StyleNew.ForeColor = Color.Black;
                    }
                    else
                    {
                        r["Amount"] = (Caltanex.ConvertEx.ToDouble(dr["Debit"]) * -1);
                        r.StyleNew.ForeColor = Color.Red;
                    }
                }
                txtBalance.Value = Balance;
            }
            finally
            {
                fgAllocations.Redraw = true;
            }
        }

		/// <summary>
		/// No checks are made on save; amounts are checked when the add and remove buttons are
		/// clicked.
		/// </summary>
		protected override bool ValidateRecord()
		{
			return true;
		}
			
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddTrustEntry));
			this.label1 = new System.Windows.Forms.Label();
			this.fgAllocations = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.lbl = new Caltanex.LabelEx();
			this.lbl2 = new Caltanex.LabelEx();
			this.txtDepositNote = new Caltanex.TextBoxEx();
			this.txtDepositAmount = new Caltanex.NumberEditor();
			this.txtWithdrawNote = new Caltanex.TextBoxEx();
			this.txtWithdrawAmount = new Caltanex.NumberEditor();
            this.btnAdd = new Caltanex.HiButton();
			this.btnRemove = new Caltanex.HiButton();
            this.txtBalance = new Caltanex.NumberEditor();
			this.lbl3 = new Caltanex.LabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.fgAllocations)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 472);
            this.btnHistory.Name = "btnHistory";
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 467);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(345, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(171, 473);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(171, 473);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(247, 473);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(247, 473);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(117, 480);
            this.chkPrint.Name = "chkPrint";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 118);
            this.label1.TabIndex = 106;
            this.label1.Text = "This window allows you to add any pre-payment (trust) information that you would" +
                " like to this payment. This allows you to partially allocate this payment to an " +
                "invoice and record the pre-payment or make the payment entirely a pre-payment.  " +
                "If you would like to remove some or all of the pre-payment so that you can alloc" +
                "ate it, simply enter that below.";
            // 
            // fgAllocations
            // 
            this.fgAllocations.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAllocations.AllowEditing = false;
            this.fgAllocations.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAllocations.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgAllocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAllocations.AutoResize = false;
            this.fgAllocations.BackColor = System.Drawing.SystemColors.Window;
            this.fgAllocations.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.fgAllocations.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:" +
                "System.Guid;}\t2{Name:\"PaymentID\";Caption:\"PaymentID\";Visible:False;DataType:S" +
                "ystem.Guid;}\t3{Width:112;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System." +
                "Guid;}\t4{Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy" +
                "\";TextAlign:LeftCenter;}\t5{Name:\"Amount\";Caption:\"Amount\";DataType:System.Dec" +
                "imal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t6{Name:\"Mod" +
                "ifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t7{Name:" +
                "\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d" +
                "\";TextAlign:LeftCenter;}\t8{Name:\"EntryDate\";Caption:\"EntryDate\";Visible:False" +
                ";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t";
            this.fgAllocations.ExtendLastCol = true;
            this.fgAllocations.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgAllocations.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgAllocations.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgAllocations.Location = new System.Drawing.Point(5, 148);
            this.fgAllocations.Name = "fgAllocations";
            this.fgAllocations.Rows.Count = 1;
            this.fgAllocations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAllocations.ScrollTips = true;
            this.fgAllocations.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAllocations.ShowCursor = true;
            this.fgAllocations.ShowErrors = true;
            this.fgAllocations.Size = new System.Drawing.Size(314, 114);
            this.fgAllocations.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
                "Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlig" +
                "htText;TextAlign:LeftCenter;Format:\"MMM/d/yy\";}\tSearch{BackColor:Highlight;Fore" +
                "Color:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;" +
                "Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;" +
                "}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Cont" +
                "rolDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:Whit" +
                "e;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Co" +
                "ntrolDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:Whi" +
                "te;}\t");
            this.fgAllocations.TabIndex = 0;
            // 
            // lbl
            // 
            this.lbl.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.Location = new System.Drawing.Point(5, 292);
            this.lbl.Name = "lbl";
            this.lbl.ShowLineSeparator = true;
            this.lbl.Size = new System.Drawing.Size(266, 20);
            this.lbl.TabIndex = 331;
            this.lbl.Text = "Add To Trust (Pre-Payment)";
            // 
            // lbl2
            // 
            this.lbl2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.Location = new System.Drawing.Point(2, 386);
            this.lbl2.Name = "lbl2";
            this.lbl2.ShowLineSeparator = true;
            this.lbl2.Size = new System.Drawing.Size(266, 20);
            this.lbl2.TabIndex = 331;
            this.lbl2.Text = "Withdraw from Trust (Pre-Payment)";
            // 
            // txtDepositNote
            // 
            this.txtDepositNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositNote.Caption = "Note";
            this.txtDepositNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtDepositNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepositNote.Location = new System.Drawing.Point(45, 321);
            this.txtDepositNote.Name = "txtDepositNote";
            this.txtDepositNote.Size = new System.Drawing.Size(230, 24);
            this.txtDepositNote.TabIndex = 2;
            this.txtDepositNote.Text = "";
            // 
            // txtDepositAmount
            // 
            this.txtDepositAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepositAmount.Caption = "Amount";
            this.txtDepositAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDepositAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepositAmount.FormatString = "c";
            this.txtDepositAmount.Location = new System.Drawing.Point(163, 348);
            this.txtDepositAmount.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtDepositAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDepositAmount.Name = "txtDepositAmount";
            this.txtDepositAmount.Size = new System.Drawing.Size(112, 24);
            this.txtDepositAmount.TabIndex = 3;
            // 
            // txtWithdrawNote
            // 
            this.txtWithdrawNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWithdrawNote.Caption = "Note";
            this.txtWithdrawNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtWithdrawNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithdrawNote.Location = new System.Drawing.Point(45, 410);
            this.txtWithdrawNote.Name = "txtWithdrawNote";
            this.txtWithdrawNote.Size = new System.Drawing.Size(230, 24);
            this.txtWithdrawNote.TabIndex = 5;
            this.txtWithdrawNote.Text = "";
            // 
            // txtWithdrawAmount
            // 
            this.txtWithdrawAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWithdrawAmount.Caption = "Amount";
            this.txtWithdrawAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtWithdrawAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithdrawAmount.FormatString = "c";
            this.txtWithdrawAmount.Location = new System.Drawing.Point(163, 437);
            this.txtWithdrawAmount.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtWithdrawAmount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWithdrawAmount.Name = "txtWithdrawAmount";
            this.txtWithdrawAmount.Size = new System.Drawing.Size(112, 24);
            this.txtWithdrawAmount.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = Caltanex.AutoSizeTypes.HorizontalAndVertical;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(281, 331);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 36);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = Caltanex.AutoSizeTypes.HorizontalAndVertical;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(281, 419);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(36, 36);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.Gray;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBalance.Caption = "Trust Balance";
            this.txtBalance.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtBalance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.White;
            this.txtBalance.FormatString = "c";
            this.txtBalance.Location = new System.Drawing.Point(207, 264);
            this.txtBalance.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtBalance.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.ShowButton = false;
            this.txtBalance.Size = new System.Drawing.Size(112, 24);
            this.txtBalance.TabIndex = 1;
            // 
            // lbl3
            // 
            this.lbl3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.Location = new System.Drawing.Point(5, 124);
            this.lbl3.Name = "lbl3";
            this.lbl3.ShowLineSeparator = true;
            this.lbl3.Size = new System.Drawing.Size(266, 20);
            this.lbl3.TabIndex = 331;
            this.lbl3.Text = "Pre-Payment Allocation History";
            // 
            // frmAddTrustEntry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(323, 514);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDepositAmount);
            this.Controls.Add(this.txtDepositNote);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.fgAllocations);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.txtWithdrawNote);
            this.Controls.Add(this.txtWithdrawAmount);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lbl3);
            this.Name = "frmAddTrustEntry";
            this.Text = "Add/Remove Pre-Payment";
            this.Controls.SetChildIndex(this.lbl3, 0);
            this.Controls.SetChildIndex(this.txtBalance, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.txtWithdrawAmount, 0);
            this.Controls.SetChildIndex(this.txtWithdrawNote, 0);
            this.Controls.SetChildIndex(this.lbl2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.fgAllocations, 0);
            this.Controls.SetChildIndex(this.lbl, 0);
            this.Controls.SetChildIndex(this.txtDepositNote, 0);
            this.Controls.SetChildIndex(this.txtDepositAmount, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgAllocations)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool bCancel = false;
            // An amount equal to MaxToAllocate passes. The else branch clears an error left by an
            // earlier failed attempt.
            if (Caltanex.ConvertEx.ToDouble(txtDepositAmount.Value) > MaxToAllocate)
            {
                txtDepositAmount.ShowError("The amount you entered is greater than that amount left to be allocated on the payment.");
                bCancel = true;
            }
            else
                txtDepositAmount.ShowError(string.Empty);

            if (bCancel)
                return;

            DataRow row = dtTrust.NewRow();
            row["ID"] = Guid.Empty;
            row["Modified"] = System.DateTime.UtcNow;
            row["Date"] = System.DateTime.Today;
            row["Credit"] = txtDepositAmount.Value;
            row["Debit"] = 0;
            row["ItemID"] = PaymentID;
            row["Itemtype"] = (int)InvoiceTypes.Payments;
            row["Note"] = txtDepositNote.Text;
            row["ModifiedByID"] = User.UserID;
            row["CompanyDivisionAccountID"] = clsEvolution.TrustAccount();
            row["LastCRC"] = string.Empty;

            dtTrust.Rows.Add(row);

            // Lowering the limit here stops repeated deposits from adding up past what is left on
            // the payment.
            MaxToAllocate -= Caltanex.ConvertEx.ToDouble(txtDepositAmount.Value);

            // The flag and change mark are set before FillAccount, which then refreshes Balance
            // and the grid so they include the new row.
            NoSaveAbility = false;
            Change();
            FillAccount();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            bool bCancel = false;
            // Balance comes from the last FillAccount, so it includes earlier additions in this
            // dialog; withdrawing exactly the balance is allowed and leaves zero.
            if (Caltanex.ConvertEx.ToDouble(txtWithdrawAmount.Value) > Balance)
            {
                txtWithdrawAmount.ShowError("The amount you entered is greater than that amount left in the trust.");
                bCancel = true;
            }
            else
                txtWithdrawAmount.ShowError(string.Empty);

            if (bCancel)
                return;

            DataRow row = dtTrust.NewRow();
            row["ID"] = Guid.Empty;
            row["Modified"] = System.DateTime.UtcNow;
            row["Date"] = System.DateTime.Today;
            row["Debit"] = txtWithdrawAmount.Value;
            row["Credit"] = 0;
            row["ItemID"] = PaymentID;
            row["Itemtype"] = (int)InvoiceTypes.Payments;
            row["Note"] = txtWithdrawNote.Text;
            row["ModifiedByID"] = User.UserID;
            row["CompanyDivisionAccountID"] = clsEvolution.TrustAccount();
            row["LastCRC"] = string.Empty;

            dtTrust.Rows.Add(row);

            // Withdrawn money becomes available for deposits again, raising the limit that
            // btnAdd_Click checks against.
            MaxToAllocate += Caltanex.ConvertEx.ToDouble(txtWithdrawAmount.Value);

            NoSaveAbility = false;
            Change();
            FillAccount();
        }
	}
}
