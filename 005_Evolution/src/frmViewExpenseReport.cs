/*
 * Shows one expense report for viewing or review and saves it back. The report header is bound to
 * UserExpenseReports through dataBinding, expense items come from a join query into fgItems, and
 * deductions are filled by daDeductions into a dataset table that fgDeductions shows. The
 * constructor chooses view or review mode; review mode unlocks the Authorized column and status
 * fields and freezes deductions and odometers. ValidateRecord saves in order: the header, then
 * each item row, then the deduction table. DisplayItems derives AtRate, which Mileage_ValueChanged
 * later reuses to recompute the total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltanex.Text;
using Evolution.Windows;

namespace Evolution
{
	public class frmViewExpenseReport : frmDefaultDialog
	{
		// Methods
		public frmViewExpenseReport(Guid ID) : base(frmDefaultDialog.InitialStates.Modify, true, false)
		{
			this.Reviewing = false;
			this.AtRate = 0;
			this.InitializeComponent();
			this.FillLists();
			// The record ID has to be on dataBinding before GetField can read ApprovedByID from
			// the loaded record.
			this.dataBinding.ID = ID;
			this.ID = ID;
			// In view mode the authorization fields stay disabled; the review constructor leaves
			// them enabled.
			this.gbAuthorization.Enabled = false;
			if (this.dataBinding.GetField("ApprovedByID") != DBNull.Value)
			{
				this.LockDialog();
			}
			// Runs last because the mileage rate is read from odometer and total values that
			// dataBinding has already loaded.
			this.DisplayItems();
		}

		public frmViewExpenseReport(Guid ID, bool Reviewing) : base(frmDefaultDialog.InitialStates.Modify, true, false)
		{
			this.Reviewing = false;
			this.AtRate = 0;
			this.InitializeComponent();
			this.FillLists();
			// Set only after InitializeComponent and FillLists. BeforeEdit, the deduction delete
			// button and ValidateRecord all read this flag.
			this.Reviewing = true;
			this.dataBinding.ID = ID;
			this.ID = ID;
			if (this.dataBinding.GetField("ApprovedByID") != DBNull.Value)
			{
				this.LockDialog();
			}
			// A reviewer cannot change deductions or odometers; grey with white text marks these
			// fields as read-only, like txtDescription.
			this.fgDeductions.AllowEditing = false;
			this.btnDeductionNew.Enabled = false;
			this.txtStartingOdometer.ReadOnly = true;
			this.txtStartingOdometer.BackColor = Color.Gray;
			this.txtStartingOdometer.ForeColor = Color.White;
			this.txtStartingOdometer.ShowButton = false;
			this.txtEndingOdometer.ReadOnly = true;
			this.txtEndingOdometer.BackColor = Color.Gray;
			this.txtEndingOdometer.ForeColor = Color.White;
			this.txtEndingOdometer.ShowButton = false;
			this.DisplayItems();
		}

		private void FillLists()
		{
			// The combo holds user IDs and shows FullName. It is filled before the bound
			// ApprovedByID value is applied.
			Common.FillDropDownList(ref this.cboAuthorizedBy, "Users", "ID", "FullName");
		}

		private void DisplayItems()
		{
			this.fgItems.Redraw = false;
			// Keeps only the header row, so calling this again after an edit or delete does not
			// duplicate items.
			this.fgItems.Rows.Count = 1;
			// Cost is net of NonreimbursableAmount, e.g. 50.00 with 10.00 nonreimbursable is shown
			// as $40.00.
			using (DataTable table = Caltanex.SQL.Utils.DataTable("SELECT UserExpenseReportDetails.ID, UserExpenseReportDetails.Authorized, UserExpenseReportDetails.Note, Expenses.Description, Expenses.Cost - Expenses.NonreimbursableAmount AS COST FROM UserExpenseReportDetails INNER JOIN Expenses ON UserExpenseReportDetails.ExpenseID = Expenses.ID WHERE UserExpenseReportID = '" + this.ID.ToString() + "' ORDER BY Description", con))
			{
				foreach (DataRow row in table.Rows)
				{
					// The tab-separated values fill the four columns in order: Description, Cost,
					// Authorized, Note.
					this.fgItems.AddItem(row["Description"].ToString() + "\t" + Caltanex.ConvertEx.ToDecimal(row["Cost"]).ToString("c") + "\t" + row["Authorized"].ToString() + "\t" + row["Note"].ToString());
					// The detail row ID kept here is what ValidateRecord, Edit and Delete use to
					// reach the database row.
					this.fgItems.Rows[this.fgItems.Rows.Count - 1].UserData = row["ID"];
				}
			}
			this.fgItems.AutoSizeCols(0, 1, 0);
			this.fgItems.AutoSizeRows();
			this.fgItems.Redraw = true;
			this.daDeductions.SelectCommand.Parameters["@UserExpenseReportID"].Value = this.ID;
			this.daDeductions.Fill(this.frmViewExpenseReportds.UserExpenseReportDeductions);
			double mileageTotal = Caltanex.ConvertEx.ToDouble(this.txtMileageTotal.Value);
			double distance = Caltanex.ConvertEx.ToDouble(this.txtEndingOdometer.Value) - Caltanex.ConvertEx.ToDouble(this.txtStartingOdometer.Value);
			// The rate is derived backwards from the stored total and the odometer distance, e.g.
			// 30.00 over 100 km gives 0.30. Equal readings make the distance zero, so the current
			// rate is kept instead.
			if (distance != 0)
			{
				this.AtRate = mileageTotal / distance;
			}
			// Shows the rate found above, e.g. "@ $0.30".
			this.lblReemburseAmount.Text = "@ " + this.AtRate.ToString("c");
		}

		protected override bool ValidateRecord()
		{
			int row;
			if (this.Reviewing)
			{
				// A reviewer must choose a status before anything is saved.
				if (this.cboStatus.IsNull)
				{
					this.errorProvider.SetError(this.cboStatus, "You must select a valid status from the list before continuing.");
					return false;
				}
				this.errorProvider.SetError(this.cboStatus, "");
			}
			else
			{
				// Outside review mode, each save resets Status to 1, the "Submitted" item in
				// cboStatus.
				this.dataBinding["Status"] = 1;
				if (!Caltanex.Validation.DataTable(this.frmViewExpenseReportds.UserExpenseReportDeductions,
					new Caltanex.FieldValuePair("Description", "Description"),
					new Caltanex.FieldValuePair("Amount", "Amount"),
					new Caltanex.FieldValuePair("Date", "Date")))
				{
					// Switches to the Deductions tab so the missing Description, Amount or Date
					// can be seen.
					this.tabs.SelectedTab = pnlDeductions;
					return false;
				}
			}
			// The header is saved first; if it fails, item rows and deductions are left untouched.
			if (this.UpdateRecord() == false)
			{
				return false;
			}
			// Starts at 1 to skip the header row.
			for (row = 1; row < this.fgItems.Rows.Count; row++)
			{
				try
				{	
					SQLUtils.ExecuteCmd("UPDATE UserExpenseReportDetails SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Authorized = " + Caltanex.ConvertEx.ToInt(this.fgItems[row, "Authorized"]).ToString() + ", Note = '" + Caltanex.SQL.Utils.SQLSafeString(this.fgItems[row, "Note"].ToString()) + "' WHERE ID = '" + this.fgItems.Rows[row].UserData.ToString() + "'");
				}
				catch
				{
					// Returns false on the first failing row, but the header and earlier rows are
					// already written.
					return false;
				}
			}
			// Deductions are written last. The adapter's update command matches on ID and on the
			// original Modified value.
			SQLUtils.UpdateTable(this.daDeductions, this.frmViewExpenseReportds.UserExpenseReportDeductions, "Deduction", "UserExpenseReportID");
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(frmViewExpenseReport));
			this.txtDescription = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.fgItems = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.gbAuthorization = new Caltanex.GroupBoxXP();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRejectionReason = new Caltanex.TextBoxEx();
			this.cboAuthorizedBy = new Caltanex.ComboBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.dtAuthorizationDate = new Caltanex.DateCombo();
			this.cboDate = new Caltanex.DateCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.btnEdit = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlExpenses = new Caltanex.Panel();
			this.pnlDeductions = new Caltanex.Panel();
			this.btnDeductionNew = new Caltanex.HiButton();
			this.fgDeductions = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmViewExpenseReportds = new Evolution.frmViewExpenseReportds();
			this.btnDeductionDelete = new Caltanex.HiButton();
			this.groupBoxXP1 = new Caltanex.GroupBoxXP();
			this.lblReemburseAmount = new System.Windows.Forms.Label();
			this.txtStartingOdometer = new Caltanex.NumberEditor();
			this.txtEndingOdometer = new Caltanex.NumberEditor();
			this.txtMileageTotal = new Caltanex.NumberEditor();
			this.daDeductions = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize) (this.fgItems)).BeginInit();
			this.gbAuthorization.SuspendLayout();
			this.tabs.SuspendLayout();
			this.pnlExpenses.SuspendLayout();
			this.pnlDeductions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.fgDeductions)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.frmViewExpenseReportds)).BeginInit();
			this.groupBoxXP1.SuspendLayout();
			base.SuspendLayout();
			this.btnHistory.Location = new System.Drawing.Point(3, 0x1f7);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Size = new System.Drawing.Size(80, 0x2a);
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			this.lblSeparator.Location = new System.Drawing.Point(-2, 0x1f1);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(0x311, 1);
			this.btnSave.Location = new System.Drawing.Point(0x260, 0x1f7);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(0x4a, 0x2a);
			this.btnPrint.Location = new System.Drawing.Point(0x260, 0x1f7);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(0x4a, 0x2a);
			this.btnCancel.Location = new System.Drawing.Point(0x2ae, 0x1f7);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(0x4a, 0x2a);
			this.btnClose.Location = new System.Drawing.Point(0x2ae, 0x1f7);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(0x4a, 0x2a);
			this.chkPrint.Location = new System.Drawing.Point(550, 0x200);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.Size = new System.Drawing.Size(0x34, 0x1a);
			this.dataBinding.Table = "UserExpenseReports";
			this.dataBinding.TimeStampField = "Modified";
			this.txtDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right| AnchorStyles.Top;
			this.txtDescription.BackColor = System.Drawing.Color.Gray;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.txtDescription, "Text");
			this.dataBinding.SetDataField(this.txtDescription, "Description");
			this.txtDescription.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDescription.ForeColor = Color.White;
			this.txtDescription.Location = new System.Drawing.Point(70, 7);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size(0x21d, 0x18);
			this.txtDescription.TabIndex = 9;
			this.txtDescription.Text = "";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 0x11);
			this.label1.TabIndex = 10;
			this.label1.Text = "Description";
			this.fgItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left| AnchorStyles.Right | AnchorStyles.Top;
			this.fgItems.BackColor = SystemColors.Window;
			this.fgItems.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgItems.ColumnInfo = "4,2,0,0,0,90,Columns:0{Width:213;Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t1{Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t2{Width:68;Name:\"Authorized\";Caption:\"Authorized\";DataType:System.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t3{Name:\"Note\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCenter;ComboList:\"...\";}\t";
			this.fgItems.ExtendLastCol = true;
			this.fgItems.ForeColor = SystemColors.WindowText;
			this.fgItems.Location = new System.Drawing.Point(1, 3);
			this.fgItems.Name = "fgItems";
			this.fgItems.Rows.Count = 2;
			this.fgItems.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgItems.ShowErrors = true;
			this.fgItems.Size = new System.Drawing.Size(750, 240);
			this.fgItems.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgItems.TabIndex = 11;
			this.fgItems.DoubleClick += new System.EventHandler(this.fgItems_DoubleClick);
			this.fgItems.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgItems_AfterEdit);
			this.fgItems.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgItems_BeforeEdit);
			this.fgItems.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(fgItems_CellButtonClick);
			this.fgItems.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgItems_AfterSelChange);
			this.gbAuthorization.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gbAuthorization.Controls.Add(this.label6);
			this.gbAuthorization.Controls.Add(this.label5);
			this.gbAuthorization.Controls.Add(this.txtRejectionReason);
			this.gbAuthorization.Controls.Add(this.cboAuthorizedBy);
			this.gbAuthorization.Controls.Add(this.label4);
			this.gbAuthorization.Controls.Add(this.cboStatus);
			this.gbAuthorization.Controls.Add(this.label3);
			this.gbAuthorization.Controls.Add(this.dtAuthorizationDate);
			this.gbAuthorization.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.gbAuthorization.Location = new System.Drawing.Point(4, 0x196);
			this.gbAuthorization.Name = "gbAuthorization";
			this.gbAuthorization.Size = new System.Drawing.Size(0x2f5, 0x59);
			this.gbAuthorization.TabIndex = 12;
			this.gbAuthorization.TabStop = false;
			this.gbAuthorization.Text = "Authorization Information";
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.Location = new System.Drawing.Point(12, 0x35);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(0x58, 0x10);
			this.label6.TabIndex = 0x15;
			this.label6.Text = "Rejection Reason";
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(0x1b4, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0x47, 0x10);
			this.label5.TabIndex = 20;
			this.label5.Text = "Authorized By";
			this.txtRejectionReason.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			this.txtRejectionReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRejectionReason.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.txtRejectionReason, "Text");
			this.dataBinding.SetDataField(this.txtRejectionReason, "RejectionReason");
			this.txtRejectionReason.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtRejectionReason.Location = new System.Drawing.Point(0x6a, 0x31);
			this.txtRejectionReason.Name = "txtRejectionReason";
			this.txtRejectionReason.Size = new System.Drawing.Size(0x259, 0x18);
			this.txtRejectionReason.TabIndex = 0x13;
			this.txtRejectionReason.Text = "";
			this.cboAuthorizedBy.BackColor = System.Drawing.Color.Gray;
			this.cboAuthorizedBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAuthorizedBy.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.cboAuthorizedBy, "Value");
			this.dataBinding.SetDataField(this.cboAuthorizedBy, "ApprovedByID");
			this.cboAuthorizedBy.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboAuthorizedBy.ForeColor = Color.White;
			this.cboAuthorizedBy.Location = new System.Drawing.Point(0x1ff, 0x16);
			this.cboAuthorizedBy.Name = "cboAuthorizedBy";
			this.cboAuthorizedBy.NullValue = manager.GetObject("cboAuthorizedBy.NullValue");
			this.cboAuthorizedBy.ReadOnly = true;
			this.cboAuthorizedBy.SelectedItem = null;
			this.cboAuthorizedBy.ShowButton = false;
			this.cboAuthorizedBy.Size = new System.Drawing.Size(0xc4, 0x18);
			this.cboAuthorizedBy.TabIndex = 0x12;
			this.cboAuthorizedBy.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.Location = new System.Drawing.Point(240, 0x1a);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(0x22, 0x10);
			this.label4.TabIndex = 0x11;
			this.label4.Text = "Status";
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] { new Caltanex.ComboItem((byte)1, "Submitted"), ((Caltanex.ComboItem) manager.GetObject("resource")), ((Caltanex.ComboItem) manager.GetObject("resource1")), ((Caltanex.ComboItem) manager.GetObject("resource2")) });
			this.cboStatus.Location = new System.Drawing.Point(0x117, 0x16);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = manager.GetObject("cboStatus.NullValue");
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(0x8e, 0x18);
			this.cboStatus.TabIndex = 0x10;
			this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			this.cboStatus.Validated += new System.EventHandler(this.cboStatus_Validated);
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new System.Drawing.Point(0x49, 0x19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0x1b, 0x10);
			this.label3.TabIndex = 15;
			this.label3.Text = "Date";
			this.dtAuthorizationDate.BackColor = System.Drawing.Color.Gray;
			this.dtAuthorizationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAuthorizationDate.CalendarFont = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtAuthorizationDate.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.dtAuthorizationDate, "Value");
			this.dataBinding.SetDataField(this.dtAuthorizationDate, "AuthorizationDate");
			this.dtAuthorizationDate.Date = new DateTime(0L);
			this.dtAuthorizationDate.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtAuthorizationDate.ForeColor = Color.White;
			this.dtAuthorizationDate.FormatString = "MMM/d/yy";
			this.dtAuthorizationDate.Location = new System.Drawing.Point(0x6a, 0x16);
			this.dtAuthorizationDate.Name = "dtAuthorizationDate";
			this.dtAuthorizationDate.ReadOnly = true;
			this.dtAuthorizationDate.ShowButton = false;
			this.dtAuthorizationDate.Size = new System.Drawing.Size(0x6f, 0x18);
			this.dtAuthorizationDate.TabIndex = 14;
			this.cboDate.BackColor = System.Drawing.Color.Gray;
			this.cboDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDate.CalendarFont = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboDate.CaptionFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dataBinding.SetControlProperty(this.cboDate, "Value");
			this.dataBinding.SetDataField(this.cboDate, "Date");
			this.cboDate.Date = new DateTime(0L);
			this.cboDate.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cboDate.ForeColor = Color.White;
			this.cboDate.FormatString = "MMM/d/yy";
			this.cboDate.Location = new System.Drawing.Point(0x288, 7);
			this.cboDate.Name = "cboDate";
			this.cboDate.ReadOnly = true;
			this.cboDate.ShowButton = false;
			this.cboDate.Size = new System.Drawing.Size(0x6f, 0x18);
			this.cboDate.TabIndex = 13;
			this.cboDate.TabStop = false;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0x268, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0x1c, 0x11);
			this.label2.TabIndex = 14;
			this.label2.Text = "Date";
			this.btnEdit.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.btnEdit.AutoSize = Caltanex.AutoSizeTypes.DisableAutoSizing;
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(690, 0xf6);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(0x1c, 0x1c);
			this.btnEdit.TabIndex = 15;
			this.btnEdit.Tag = "Edit24";
			this.balloonTooltip.SetToolTipText(this.btnEdit, "Allows you to view the full details of the Expense Item");
			this.balloonTooltip.SetToolTipTitle(this.btnEdit, "Edit");
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnDelete.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.DisableAutoSizing;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(720, 0xf6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(0x1c, 0x1c);
			this.btnDelete.TabIndex = 0x10;
			this.btnDelete.Tag = "Delete24";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Allows you to view the full details of the Expense Item");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Edit");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.tabs.Controls.Add(this.pnlExpenses);
			this.tabs.Controls.Add(this.pnlDeductions);
			this.tabs.FixedTabSize = new System.Drawing.Size(0x30, 0x10);
			this.tabs.Location = new System.Drawing.Point(4, 0x26);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlExpenses;
			this.tabs.Size = new System.Drawing.Size(0x2f3, 0x129);
			this.tabs.TabIndex = 0x6a;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] { this.pnlExpenses, this.pnlDeductions });
			this.pnlExpenses.Controls.Add(this.btnEdit);
			this.pnlExpenses.Controls.Add(this.fgItems);
			this.pnlExpenses.Controls.Add(this.btnDelete);
			this.pnlExpenses.Location = new System.Drawing.Point(2, 0x12);
			this.pnlExpenses.Name = "pnlExpenses";
			this.pnlExpenses.Size = new System.Drawing.Size(0x2ef, 0x115);
			this.pnlExpenses.TabIndex = 0;
			this.pnlExpenses.Text = "Expenses";
			this.pnlExpenses.ThemeAware = true;
			this.pnlDeductions.Controls.Add(this.btnDeductionNew);
			this.pnlDeductions.Controls.Add(this.fgDeductions);
			this.pnlDeductions.Controls.Add(this.btnDeductionDelete);
			this.pnlDeductions.Location = new System.Drawing.Point(2, 0x12);
			this.pnlDeductions.Name = "pnlDeductions";
			this.pnlDeductions.Size = new System.Drawing.Size(0x2ef, 0x115);
			this.pnlDeductions.TabIndex = 1;
			this.pnlDeductions.Text = "Deductions";
			this.pnlDeductions.ThemeAware = true;
			this.btnDeductionNew.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.btnDeductionNew.AutoSize = Caltanex.AutoSizeTypes.DisableAutoSizing;
			this.btnDeductionNew.Location = new System.Drawing.Point(0x2b1, 0xf6);
			this.btnDeductionNew.Name = "btnDeductionNew";
			this.btnDeductionNew.Size = new System.Drawing.Size(0x1c, 0x1c);
			this.btnDeductionNew.TabIndex = 0x12;
			this.btnDeductionNew.Tag = "New24";
			this.balloonTooltip.SetToolTipText(this.btnDeductionNew, "Allows you to view the full details of the Expense Item");
			this.balloonTooltip.SetToolTipTitle(this.btnDeductionNew, "Edit");
			this.btnDeductionNew.Click += new System.EventHandler(this.btnDeductionNew_Click);
			this.fgDeductions.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgDeductions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left| AnchorStyles.Right | AnchorStyles.Top;
			this.fgDeductions.BackColor = SystemColors.Window;
			this.fgDeductions.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgDeductions.ColumnInfo = "8,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:53;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t2{Width:78;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t3{Width:52;Name:\"LastCRC\";Caption:\"LastCRC\";Visible:False;DataType:System.String;TextAlign:LeftCenter;}\t4{Width:120;Name:\"UserExpenseReportID\";Caption:\"UserExpenseReportID\";Visible:False;DataType:System.Guid;}\t5{Width:577;Name:\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t6{Width:60;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t7{Width:95;Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
			this.fgDeductions.DataSource = this.frmViewExpenseReportds.UserExpenseReportDeductions;
			this.fgDeductions.ExtendLastCol = true;
			this.fgDeductions.ForeColor = SystemColors.WindowText;
			this.fgDeductions.Location = new System.Drawing.Point(0, 3);
			this.fgDeductions.Name = "fgDeductions";
			this.fgDeductions.Rows.Count = 1;
			this.fgDeductions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDeductions.ShowErrors = true;
			this.fgDeductions.Size = new System.Drawing.Size(750, 240);
			this.fgDeductions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDeductions.TabIndex = 0x11;
			this.fgDeductions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDeductions_AfterSelChange);
			this.frmViewExpenseReportds.DataSetName = "frmViewExpenseReportds";
			this.frmViewExpenseReportds.EnforceConstraints = false;
			this.frmViewExpenseReportds.Locale = new System.Globalization.CultureInfo("en-CA");
			this.btnDeductionDelete.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.btnDeductionDelete.AutoSize = Caltanex.AutoSizeTypes.DisableAutoSizing;
			this.btnDeductionDelete.Enabled = false;
			this.btnDeductionDelete.Location = new System.Drawing.Point(0x2cf, 0xf6);
			this.btnDeductionDelete.Name = "btnDeductionDelete";
			this.btnDeductionDelete.Size = new System.Drawing.Size(0x1c, 0x1c);
			this.btnDeductionDelete.TabIndex = 0x13;
			this.btnDeductionDelete.Tag = "Delete24";
			this.balloonTooltip.SetToolTipText(this.btnDeductionDelete, "Allows you to view the full details of the Expense Item");
			this.balloonTooltip.SetToolTipTitle(this.btnDeductionDelete, "Edit");
			this.btnDeductionDelete.Click += new System.EventHandler(this.btnDeductionDelete_Click);
			this.groupBoxXP1.Controls.Add(this.lblReemburseAmount);
			this.groupBoxXP1.Controls.Add(this.txtStartingOdometer);
			this.groupBoxXP1.Controls.Add(this.txtEndingOdometer);
			this.groupBoxXP1.Controls.Add(this.txtMileageTotal);
			this.groupBoxXP1.Location = new System.Drawing.Point(5, 0x159);
			this.groupBoxXP1.Name = "groupBoxXP1";
			this.groupBoxXP1.Size = new System.Drawing.Size(0x2f3, 0x2f);
			this.groupBoxXP1.TabIndex = 0x6b;
			this.groupBoxXP1.TabStop = false;
			this.groupBoxXP1.Text = "Mileage";
			this.lblReemburseAmount.Location = new System.Drawing.Point(0x1e8, 14);
			this.lblReemburseAmount.Name = "lblReemburseAmount";
			this.lblReemburseAmount.TabIndex = 1;
			this.lblReemburseAmount.Text = "@ $0.30";
			this.lblReemburseAmount.TextAlign = ContentAlignment.MiddleCenter;
			this.txtStartingOdometer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStartingOdometer.Caption = "Starting Odometer";
			this.txtStartingOdometer.CaptionFont = new Font("Tahoma", 8f);
			this.dataBinding.SetControlProperty(this.txtStartingOdometer, "Value");
			this.dataBinding.SetDataField(this.txtStartingOdometer, "StartOdometer");
			this.txtStartingOdometer.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtStartingOdometer.Location = new System.Drawing.Point(0x71, 14);
			this.txtStartingOdometer.Maximum = 5000000M;
			this.txtStartingOdometer.Minimum = 0M;
			this.txtStartingOdometer.Name = "txtStartingOdometer";
			this.txtStartingOdometer.Size = new System.Drawing.Size(0x75, 0x18);
			this.txtStartingOdometer.TabIndex = 0;
			this.txtStartingOdometer.ValueChanged += new System.EventHandler(this.Mileage_ValueChanged);
			this.txtEndingOdometer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEndingOdometer.Caption = "Ending Odometer";
			this.txtEndingOdometer.CaptionFont = new Font("Tahoma", 8f);
			this.dataBinding.SetControlProperty(this.txtEndingOdometer, "Value");
			this.dataBinding.SetDataField(this.txtEndingOdometer, "EndOdometer");
			this.txtEndingOdometer.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtEndingOdometer.Location = new System.Drawing.Point(0x14c, 14);
			this.txtEndingOdometer.Maximum = 5000000M;
			this.txtEndingOdometer.Minimum = 0M;
			this.txtEndingOdometer.Name = "txtEndingOdometer";
			this.txtEndingOdometer.Size = new System.Drawing.Size(0x75, 0x18);
			this.txtEndingOdometer.TabIndex = 0;
			this.txtEndingOdometer.ValueChanged += new System.EventHandler(this.Mileage_ValueChanged);
			this.txtMileageTotal.BackColor = System.Drawing.Color.Gray;
			this.txtMileageTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMileageTotal.Caption = "Total";
			this.txtMileageTotal.CaptionFont = new Font("Tahoma", 8f);
			this.dataBinding.SetControlProperty(this.txtMileageTotal, "Value");
			this.dataBinding.SetDataField(this.txtMileageTotal, "MileageTotal");
			this.txtMileageTotal.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtMileageTotal.ForeColor = Color.White;
			this.txtMileageTotal.FormatString = "c";
			this.txtMileageTotal.Location = new System.Drawing.Point(0x27e, 13);
			this.txtMileageTotal.Maximum = 5000000M;
			this.txtMileageTotal.Minimum = 0M;
			this.txtMileageTotal.Name = "txtMileageTotal";
			this.txtMileageTotal.ReadOnly = true;
			this.txtMileageTotal.ShowButton = false;
			this.txtMileageTotal.Size = new System.Drawing.Size(0x6b, 0x18);
			this.txtMileageTotal.TabIndex = 0;
			this.daDeductions.DeleteCommand = this.sqlDeleteCommand1;
			this.daDeductions.InsertCommand = this.sqlInsertCommand1;
			this.daDeductions.SelectCommand = this.sqlSelectCommand1;
			this.daDeductions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] { new System.Data.Common.DataTableMapping("Table", "UserExpenseReportDeductions", new System.Data.Common.DataColumnMapping[] { new System.Data.Common.DataColumnMapping("ID", "ID"), new System.Data.Common.DataColumnMapping("Modified", "Modified"), new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"), new System.Data.Common.DataColumnMapping("LastCRC", "LastCRC"), new System.Data.Common.DataColumnMapping("UserExpenseReportID", "UserExpenseReportID"), new System.Data.Common.DataColumnMapping("Description", "Description"), new System.Data.Common.DataColumnMapping("Date", "Date"), new System.Data.Common.DataColumnMapping("Amount", "Amount") }) });
			this.daDeductions.UpdateCommand = this.sqlUpdateCommand1;
			this.sqlDeleteCommand1.CommandText = "DELETE FROM UserExpenseReportDeductions WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 0x10, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null));
			this.sqlInsertCommand1.CommandText = "INSERT INTO UserExpenseReportDeductions (ID, ModifiedByID, LastCRC, UserExpenseReportID, Description, Date, Amount) VALUES (@ID, @ModifiedByID, @LastCRC, @UserExpenseReportID, @Description, @Date, @Amount)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastCRC", System.Data.SqlDbType.NVarChar, 50, "LastCRC"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserExpenseReportID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "UserExpenseReportID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ModifiedByID, LastCRC, UserExpenseReportID, Description, Date, Amount FROM UserExpenseReportDeductions WHERE (UserExpenseReportID = @UserExpenseReportID) ORDER BY Description";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserExpenseReportID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "UserExpenseReportID"));
			this.sqlUpdateCommand1.CommandText = "UPDATE UserExpenseReportDeductions SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID, LastCRC = @LastCRC, UserExpenseReportID = @UserExpenseReportID, Description = @Description, Date = @Date, Amount = @Amount WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastCRC", System.Data.SqlDbType.NVarChar, 50, "LastCRC"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserExpenseReportID", System.Data.SqlDbType.UniqueIdentifier, 0x10, "UserExpenseReportID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 0x10, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Modified", System.Data.DataRowVersion.Original, null));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			base.ClientSize = new System.Drawing.Size(0x2fb, 0x223);
			base.Controls.Add(this.tabs);
			base.Controls.Add(this.groupBoxXP1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.cboDate);
			base.Controls.Add(this.gbAuthorization);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.txtDescription);
			base.Name = "frmViewExpenseReport";
			this.Text = "View Expense Report";
			base.Controls.SetChildIndex(this.txtDescription, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.gbAuthorization, 0);
			base.Controls.SetChildIndex(this.cboDate, 0);
			base.Controls.SetChildIndex(this.btnSave, 0);
			base.Controls.SetChildIndex(this.btnPrint, 0);
			base.Controls.SetChildIndex(this.btnCancel, 0);
			base.Controls.SetChildIndex(this.btnClose, 0);
			base.Controls.SetChildIndex(this.chkPrint, 0);
			base.Controls.SetChildIndex(this.lblSeparator, 0);
			base.Controls.SetChildIndex(this.btnHistory, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.groupBoxXP1, 0);
			base.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize) (this.fgItems)).EndInit();
			this.gbAuthorization.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			this.pnlExpenses.ResumeLayout(false);
			this.pnlDeductions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.fgDeductions)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.frmViewExpenseReportds)).EndInit();
			this.groupBoxXP1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Any item edit marks the dialog as changed.
		/// </summary>
		private void fgItems_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
		}

		private void fgItems_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			using (var dlg = new frmAddExpenseNote())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The new note is added to the existing cell text on a new line; rows are then
					// resized to fit the extra lines.
					this.fgItems[e.Row, e.Col] = StringEx.Append(this.fgItems[e.Row, e.Col].ToString(), dlg.Note, "\r\n");
					fgItems.AutoSizeRows();
					Change();
				}
			}
		}

		private void fgItems_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit and Delete work on the selected row, so both need at least one selection.
			this.btnEdit.Enabled = this.fgItems.Rows.Selected.Count > 0;
			this.btnDelete.Enabled = this.fgItems.Rows.Selected.Count > 0;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Reads the ExpenseID of the selected detail row and opens it; the grid is reloaded
			// only on OK.
			frmAddExpense expense = new frmAddExpense((Guid) SQLUtils.Value("UserExpenseReportDetails", "ExpenseID", Common.FGID(ref this.fgItems)));
			if (expense.ShowDialog(this) == DialogResult.OK)
			{
				this.DisplayItems();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Asks first only when the user's ConfirmDeletions setting is on; otherwise deletes at
			// once.
			if ((User.ConfirmDeletions && (MessageBox.Show(this, "Are you sure you wish to delete the selected expense from this expense report?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref this.fgItems, "UserExpenseReportDetails");
				this.DisplayItems();
			}
		}

		private void fgItems_DoubleClick(object sender, EventArgs e)
		{
			if (this.btnEdit.Enabled)
			{
				this.btnEdit.RaiseClick();
			}
		}

		private void cboStatus_Validated(object sender, EventArgs e)
		{
			// The Visible check skips this before the form is shown. Status 4 stamps the current
			// user and today's date and clears the rejection reason; any other status clears the
			// authorizer and date.
			if (base.Visible)
			{
				if ((this.cboStatus.Value != DBNull.Value) && (Caltanex.ConvertEx.ToByte(this.cboStatus.Value) == 4))
				{
					this.cboAuthorizedBy.Value = User.UserID;
					this.dtAuthorizationDate.Value = DateTime.Today;
					this.txtRejectionReason.Enabled = false;
					this.txtRejectionReason.Text = string.Empty;
				}
				else
				{
					this.cboAuthorizedBy.Value = DBNull.Value;
					this.dtAuthorizationDate.Value = DBNull.Value;
					this.txtRejectionReason.Enabled = true;
				}
			}
		}

		private void fgItems_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (this.fgItems.Cols[e.Col].Name == "Authorized")
			{
				// Only the Authorized column is guarded, and it can be edited only while
				// reviewing.
				e.Cancel = !this.Reviewing;
			}
		}

		private void fgDeductions_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Deductions can be deleted only with a selection and outside review mode.
			this.btnDeductionDelete.Enabled = (this.fgDeductions.Rows.Selected.Count > 0) && !this.Reviewing;
		}

		private void btnDeductionNew_Click(object sender, EventArgs e)
		{
			// The new row gets this report's ID and today's date; it is saved by ValidateRecord.
			Common.AddDataTableRow(ref this.fgDeductions, this.frmViewExpenseReportds.UserExpenseReportDeductions, "UserExpenseReportID", this.ID, "Date", DateTime.Today, "Description");
		}

		private void btnDeductionDelete_Click(object sender, EventArgs e)
		{
			if ((User.ConfirmDeletions && (MessageBox.Show(this, "Are you sure you wish to delete these Deduction(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)) || !User.ConfirmDeletions)
			{
				// Removes the rows from the bound table; the database delete happens in
				// UpdateTable on save.
				Common.DeleteRows(ref this.fgDeductions);
			}
		}

		private void Mileage_ValueChanged(object sender, EventArgs e)
		{
			if (base.Visible)
			{
				// Total is distance times AtRate, e.g. 1200 − 1100 = 100 at 0.30 gives 30.00. The
				// Visible check keeps the stored total from being recomputed while bound values
				// load.
				this.txtMileageTotal.Value = (Caltanex.ConvertEx.ToDouble(this.txtEndingOdometer.Value) - Caltanex.ConvertEx.ToDouble(this.txtStartingOdometer.Value)) * this.AtRate;
			}
		}

		// Fields
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Caltanex.GroupBoxXP gbAuthorization;
		private Caltanex.GroupBoxXP groupBoxXP1;
		private Caltanex.ComboBoxEx cboAuthorizedBy;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.DateCombo cboDate;
		private Caltanex.DateCombo dtAuthorizationDate;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnEdit;
		private Caltanex.HiButton btnDeductionDelete;
		private Caltanex.HiButton btnDeductionNew;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDeductions;
		private C1.Win.C1FlexGrid.C1FlexGrid fgItems;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		/// <summary>
		/// Chooses review mode; set only by the two-argument constructor.
		/// </summary>
		private bool Reviewing;
		/// <summary>
		/// Rate per odometer unit, derived in DisplayItems and used by Mileage_ValueChanged.
		/// </summary>
		private double AtRate;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlDataAdapter daDeductions;
		private frmViewExpenseReportds frmViewExpenseReportds;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlExpenses;
		private Caltanex.Panel pnlDeductions;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.TextBoxEx txtRejectionReason;
		private System.Windows.Forms.Label lblReemburseAmount;
		private Caltanex.NumberEditor txtStartingOdometer;
		private Caltanex.NumberEditor txtEndingOdometer;
		private Caltanex.NumberEditor txtMileageTotal;
		private System.ComponentModel.Container components = null;
	}
}
