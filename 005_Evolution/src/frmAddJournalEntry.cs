/*
 * Edits a journal entry, titled a transfer, made of a header record bound through dataBinding and
 * a grid of detail lines, each holding an account with debit and credit amounts. A constructor
 * either creates a new header row or loads the existing detail rows for an ID, then fills the
 * account lookups. An opened entry is locked. Grid edits recompute the totals and extend the
 * account display map. ValidateRecord needs a date and balanced, nonzero totals, saves the header
 * and then the details, and finally writes one journal row per line in a single transaction.
 */
#region Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Evolution.User_Controls;
using Evolution.Windows;

#endregion

namespace Evolution
{
	public class frmAddJournalEntry : frmDefaultDialog
	{
		#region Control Declarations

		private TextBoxEx txtNote;
		private DateCombo dtDateOfPayment;
		private SqlDataAdapter daDetails;
		private C1FlexGrid fgDetails;
		private frmAddJournalEntryDS frmAddJournalEntryDS;
		private HiButton btnNew;
		private HiButton btnDelete;
		private TextBoxEx txtNo;
		private SqlCommand sqlSelectCommand1;
		private SqlCommand sqlInsertCommand1;
		private SqlCommand sqlUpdateCommand1;
		private SqlCommand sqlDeleteCommand1;
		private NumberEditor txtDebitTotal;
		private NumberEditor txtCreditTotal;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#endregion Control Declarations

		#region Constructor

		public frmAddJournalEntry() : base ( InitialStates.New, true, false )
		{
			InitializeComponent();

			// Creates the header row with the user's division, today's date and the user as
			// modifier. Its ID is read next and must be set before FillLists, whose query filters
			// by ID.
			dataBinding.AddNew( new FieldValuePair( "CompanyDivisionID", User.CompanyDivisionID ),
				new FieldValuePair( "Date", DateTime.Today ), new FieldValuePair( "ModifiedByID", User.UserID ) );

			this.ID = ( Guid ) dataBinding.ID;

			FillLists();

			this.Text = "New Transfer";
		}

		/// <param name="ID"></param>
		public frmAddJournalEntry( Guid ID ) : base ( InitialStates.Open, true, false )
		{
			InitializeComponent();

			this.ID = ID;

			dataBinding.ID = ID;

			daDetails.SelectCommand.Parameters[ "@JournalEntryID" ].Value = ID;
			daDetails.Fill( frmAddJournalEntryDS.JournalEntryDetails );
			// Marks the loaded rows Unchanged, so only later edits count as changes.
			frmAddJournalEntryDS.JournalEntryDetails.AcceptChanges();

			FillLists();

			// Must follow the fill, since UpdateTotals reads the grid rows.
			UpdateTotals();

			this.Text = "View Transfer";

			LockDialog();
		}

		#endregion Constructor

		#region Methods

		private void FillLists()
		{
			// The display map holds only accounts already used by this entry's lines, so a new
			// entry starts with an empty map and AfterEdit adds each account that is picked.
			fgDetails.Cols[ "AccountID" ].DataMap =
				new DataTableDictionary( "SELECT CompanyDivisionAccounts.ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + '-' + Name END AS Name FROM JournalEntryDetails " +
					"INNER JOIN CompanyDivisionAccounts ON JournalEntryDetails.AccountID = CompanyDivisionAccounts.ID WHERE (JournalEntryID = '" + ID + "')", "ID", "Name", con );

			fgTreeCombo cbo = new fgTreeCombo();

			// The editor instead offers every account of the user's division as a tree built from
			// ParentAccountID.
			Common.FillTreeCombo( cbo,
				"SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.ParentAccountID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + '-' + Name END AS Name FROM CompanyDivisionAccounts" +
					" WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' ORDER BY Name", "ID", "Name", "ParentAccountID" );

			fgDetails.Cols[ "AccountID" ].Editor = cbo;
		}

		private void UpdateTotals()
		{
			decimal debit = 0;
			decimal credit = 0;

			// Starts at 1 to skip the grid's single fixed header row. For example, lines with
			// Debit 50 and 30 give a debit total of 80.
			for ( int i = 1; i < fgDetails.Rows.Count; i++ )
			{
				debit += ConvertEx.ToDecimal( fgDetails[ i, "Debit" ] );
				credit += ConvertEx.ToDecimal( fgDetails[ i, "Credit" ] );
			}

			// The Credit sum goes to txtCreditTotal, which is captioned "Debit Total". This
			// matches the grid, where the Credit column is captioned "Debit".
			txtCreditTotal.Value = credit;
			txtDebitTotal.Value = debit;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The update command matches on the original ID and Modified, so a row changed elsewhere
		/// since loading is not overwritten. The server then resets Modified with GETUTCDATE.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtNote = new Caltanex.TextBoxEx();
			this.dtDateOfPayment = new Caltanex.DateCombo();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddJournalEntryDS = new Evolution.frmAddJournalEntryDS();
			this.daDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.txtNo = new Caltanex.TextBoxEx();
			this.txtDebitTotal = new Caltanex.NumberEditor();
			this.txtCreditTotal = new Caltanex.NumberEditor();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddJournalEntryDS)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 412);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
        "his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 407);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(467, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(293, 413);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(293, 413);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(369, 413);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(369, 413);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(239, 420);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "JournalEntries";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// txtNote
			// 
			this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Note";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Note");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtNote.Location = new System.Drawing.Point(107, 37);
			this.txtNote.MaxLength = 255;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(332, 34);
			this.txtNote.TabIndex = 1;
			this.txtNote.Text = "";
			// 
			// dtDateOfPayment
			// 
			this.dtDateOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtDateOfPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateOfPayment.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.dtDateOfPayment.Caption = "Date of Transfer";
			this.dtDateOfPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.dtDateOfPayment, "Value");
			this.dataBinding.SetDataField(this.dtDateOfPayment, "Date");
			this.dtDateOfPayment.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
			this.dtDateOfPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.dtDateOfPayment.FormatString = "MMM/d/yyyy";
			this.dtDateOfPayment.Location = new System.Drawing.Point(107, 11);
			this.dtDateOfPayment.Name = "dtDateOfPayment";
			this.dtDateOfPayment.Size = new System.Drawing.Size(115, 24);
			this.dtDateOfPayment.TabIndex = 0;
			this.dtDateOfPayment.Text = "Mar/19/2003";
			this.dtDateOfPayment.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// fgDetails
			// 
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:19;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fals" +
        "e;DataType:System.Guid;}\t2{Width:53;Name:\"Modified\";Caption:\"Modified\";Visible:F" +
        "alse;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:78;Name:" +
        "\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{W" +
        "idth:85;Name:\"JournalEntryID\";Caption:\"JournalEntryID\";Visible:False;DataType:S" +
        "ystem.Guid;}\t5{Width:199;Name:\"AccountID\";Caption:\"G/L Account\";DataType:System" +
        ".Guid;}\t6{Width:105;Name:\"Credit\";Caption:\"Debit\";DataType:System.Decimal;Format" +
        ":\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t7{Width:58;Name:\"Debit\"" +
        ";Caption:\"Credit\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextA" +
        "lignFixed:RightCenter;}\t";
			this.fgDetails.DataSource = this.frmAddJournalEntryDS.JournalEntryDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDetails.Location = new System.Drawing.Point(5, 80);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(435, 288);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:C" +
        "ontrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor" +
        ":Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highlig" +
        "htText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1," +
        "ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Ba" +
        "ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;For" +
        "eColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{Ba" +
        "ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;For" +
        "eColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDetails.TabIndex = 2;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
			// 
			// frmAddJournalEntryDS
			// 
			this.frmAddJournalEntryDS.DataSetName = "frmAddJournalEntryDS";
			this.frmAddJournalEntryDS.EnforceConstraints = false;
			this.frmAddJournalEntryDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// daDetails
			// 
			this.daDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daDetails.InsertCommand = this.sqlInsertCommand1;
			this.daDetails.SelectCommand = this.sqlSelectCommand1;
			this.daDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "JournalEntryDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("JournalEntryID", "JournalEntryID"),
                        new System.Data.Common.DataColumnMapping("AccountID", "AccountID"),
                        new System.Data.Common.DataColumnMapping("Debit", "Debit"),
                        new System.Data.Common.DataColumnMapping("Credit", "Credit")})});
			this.daDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM JournalEntryDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO JournalEntryDetails (ID, ModifiedByID, JournalEntryID, AccountID, Deb" +
        "it, Credit) VALUES (@ID, @ModifiedByID, @JournalEntryID, @AccountID, @Debit, @Cre" +
        "dit)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JournalEntryID", System.Data.SqlDbType.UniqueIdentifier, 16, "JournalEntryID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "AccountID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money, 8, "Debit"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money, 8, "Credit"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT JournalEntryDetails.ID, JournalEntryDetails.Modified, JournalEntryDetails" +
        ".ModifiedByID, JournalEntryDetails.JournalEntryID, JournalEntryDetails.AccountID," +
        " JournalEntryDetails.Debit, JournalEntryDetails.Credit FROM JournalEntryDetails I" +
        "NNER JOIN CompanyDivisionAccounts ON JournalEntryDetails.AccountID = CompanyDivi" +
        "sionAccounts.ID WHERE (JournalEntryDetails.JournalEntryID = @JournalEntryID) ORDER" +
        " BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JournalEntryID", System.Data.SqlDbType.UniqueIdentifier, 16, "JournalEntryID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE JournalEntryDetails SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = " +
        "@ModifiedByID, JournalEntryID = @JournalEntryID, AccountID = @AccountID, Debit = " +
        "@Debit, Credit = @Credit WHERE (ID = @Original_ID) AND (Modified = @Original_Modif" +
        "ied)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JournalEntryID", System.Data.SqlDbType.UniqueIdentifier, 16, "JournalEntryID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "AccountID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money, 8, "Debit"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money, 8, "Credit"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(371, 372);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 3;
			this.btnNew.Tag = "New32";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(407, 372);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// txtNo
			// 
			this.txtNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNo.BackColor = System.Drawing.Color.Gray;
			this.txtNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNo.Caption = "Entry #";
			this.txtNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNo, "Text");
			this.dataBinding.SetDataField(this.txtNo, "EntryNo");
			this.txtNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtNo.ForeColor = System.Drawing.Color.White;
			this.txtNo.Location = new System.Drawing.Point(294, 11);
			this.txtNo.Name = "txtNo";
			this.txtNo.ReadOnly = true;
			this.txtNo.Size = new System.Drawing.Size(145, 24);
			this.txtNo.TabIndex = 109;
			this.txtNo.Text = "";
			// 
			// txtDebitTotal
			// 
			this.txtDebitTotal.BackColor = System.Drawing.Color.Gray;
			this.txtDebitTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDebitTotal.Caption = "Credit Total";
			this.txtDebitTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtDebitTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtDebitTotal.ForeColor = System.Drawing.Color.White;
			this.txtDebitTotal.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtDebitTotal, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtDebitTotal.Location = new System.Drawing.Point(246, 376);
			this.txtDebitTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtDebitTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtDebitTotal.Name = "txtDebitTotal";
			this.txtDebitTotal.ReadOnly = true;
			this.txtDebitTotal.ShowButton = false;
			this.txtDebitTotal.Size = new System.Drawing.Size(114, 24);
			this.txtDebitTotal.TabIndex = 110;
			// 
			// txtCreditTotal
			// 
			this.txtCreditTotal.BackColor = System.Drawing.Color.Gray;
			this.txtCreditTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditTotal.Caption = "Debit Total";
			this.txtCreditTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtCreditTotal, "Value");
			this.txtCreditTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtCreditTotal.ForeColor = System.Drawing.Color.White;
			this.txtCreditTotal.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtCreditTotal, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCreditTotal.Location = new System.Drawing.Point(66, 376);
			this.txtCreditTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtCreditTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCreditTotal.Name = "txtCreditTotal";
			this.txtCreditTotal.ReadOnly = true;
			this.txtCreditTotal.ShowButton = false;
			this.txtCreditTotal.Size = new System.Drawing.Size(114, 24);
			this.txtCreditTotal.TabIndex = 111;
			// 
			// frmAddJournalEntry
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(445, 454);
			this.ControlBox = false;
			this.Controls.Add(this.txtCreditTotal);
			this.Controls.Add(this.txtDebitTotal);
			this.Controls.Add(this.txtNo);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.fgDetails);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.dtDateOfPayment);
			this.MinimizeBox = false;
			this.Name = "frmAddJournalEntry";
			this.Text = "Add/Edit Transfer";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.dtDateOfPayment, 0);
			this.Controls.SetChildIndex(this.txtNote, 0);
			this.Controls.SetChildIndex(this.fgDetails, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.txtNo, 0);
			this.Controls.SetChildIndex(this.txtDebitTotal, 0);
			this.Controls.SetChildIndex(this.txtCreditTotal, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddJournalEntryDS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnNew_Click( object sender, EventArgs e )
		{
			Common.AddDataTableRow( ref fgDetails, frmAddJournalEntryDS.JournalEntryDetails, "JournalEntryID", ID, "AccountID" );
		}
		
		private void btnDelete_Click( object sender, EventArgs e )
		{
			// The confirmation appears only when the user's ConfirmDeletions setting is on. Totals
			// and Change run only if DeleteRows reports success.
			if ( ( !User.ConfirmDeletions || MessageBox.Show( this, "Are you sure you wish to delete these journal entrie(s)?",
				"Delete Confirmation", MessageBoxButtons.YesNo ) == DialogResult.Yes ) && Common.DeleteRows( ref fgDetails ) )
			{
				UpdateTotals();
				Change();
			}
		}
		/// <summary>
		/// Saves a new entry once its lines balance, and posts each line to its account.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Errors = false;
			decimal debit = 0;
			decimal credit = 0;

			foreach ( DataRow row in frmAddJournalEntryDS.JournalEntryDetails.Rows )
			{
				// Deleted rows are skipped because their current values cannot be read.
				if ( row.RowState != DataRowState.Deleted )
				{
					debit += ConvertEx.ToDecimal( row[ "Debit" ] );
					credit += ConvertEx.ToDecimal( row[ "Credit" ] );
				}
			}

			if ( dtDateOfPayment.IsNull )
			{
				errorProvider.SetError( dtDateOfPayment, "You must enter a valid Date of Transfer." );
				Errors = true;
			}
			else
			{
				errorProvider.SetError( dtDateOfPayment, "" );
			}

			// A zero debit total rejects an empty or all-zero entry. Debits of 100 against credits
			// of 100 pass, while 100 against 90 fails.
			if ( debit == 0 || debit != credit )
			{
				errorProvider.SetError( fgDetails, "The debits and credits must balance before you can save this transfer." );
				Errors = true;
			}
			else
			{
				errorProvider.SetError( fgDetails, "" );
			}

			if ( !Validation.DataTable( frmAddJournalEntryDS.JournalEntryDetails, new FieldValuePair( "AccountID", "G/L Account" ) ) )
				Errors = true;

			// Short-circuit order: the header is saved through UpdateRecord before the details,
			// and the details are saved only if the header succeeded. Any failure returns false
			// before anything is posted.
			if ( Errors || !UpdateRecord() || !SQLUtils.UpdateTable( daDetails, frmAddJournalEntryDS.JournalEntryDetails, "Transfer", "AccountID" ) )
				return false;

			// Queues one journal insert per detail line, carrying the entry ID as ItemID plus the
			// header's date and note, and commits them all together.
			using ( SQLTransactionEx sTrans = new SQLTransactionEx( con ) )
			{
				foreach ( DataRow row in frmAddJournalEntryDS.JournalEntryDetails.Rows )
				{
					SqlCommand cmd = new SqlCommand( "INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Debit, Credit, ItemID, ItemType, Note) VALUES (@ModifiedByID, @AccountID, @Date, @Debit, @Credit, @ItemID, 5, @Note)" );
					cmd.Parameters.AddWithValue( "@ModifiedByID", User.UserID );
					cmd.Parameters.AddWithValue( "@AccountID", row[ "AccountID" ] );
					cmd.Parameters.AddWithValue( "@Date", dtDateOfPayment.Date );
					cmd.Parameters.AddWithValue( "@Debit", ConvertEx.ToDecimal( row[ "Debit" ] ) );
					cmd.Parameters.AddWithValue( "@Credit", ConvertEx.ToDecimal( row[ "Credit" ] ) );
					cmd.Parameters.AddWithValue( "@ItemID", ID );
					cmd.Parameters.AddWithValue( "@Note", txtNote.Text );
					sTrans.AddCommand( cmd );
				}
				sTrans.Commit();
			}

			return true;
		}
		#endregion Methods

		#region EventHandlers

		private void fgDetails_AfterSelChange( object sender, RangeEventArgs e )
		{
			// Delete is enabled only while at least one row is selected.
			btnDelete.Enabled = fgDetails.Rows.Selected.Count > 0;
		}

		private void fgDetails_AfterEdit( object sender, RowColEventArgs e )
		{
			if ( e.Col == fgDetails.Cols[ "Debit" ].Index || e.Col == fgDetails.Cols[ "Credit" ].Index )
			{
				// A negative amount is reset to zero and the totals are recomputed.
				if ( ConvertEx.ToDecimal( fgDetails[ e.Row, e.Col ] ) < 0 )
				{
					MessageBox.Show( this, "You may not enter a negative value in either the debit or credit fields." );
					// A negative amount becomes zero here, before the totals are recomputed.
					fgDetails[ e.Row, e.Col ] = 0m;
				}
				UpdateTotals();
			}
			else if ( e.Col == fgDetails.Cols[ "AccountID" ].Index )
			{
				( ( DataTableDictionary ) fgDetails.Cols[ "AccountID" ].DataMap ).Add( fgDetails[ e.Row, e.Col ], ( ( fgTreeCombo ) fgDetails.Cols[ "AccountID" ].Editor ).Text );
			}

			// Runs after every grid edit, whatever the column.
			Change();
		}
		#endregion EventHandlers
	}
}
