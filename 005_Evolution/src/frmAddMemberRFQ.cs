/*
 * Edits one request for quotation. The header fields are bound through the inherited dataBinding
 * to the MemberRFQs table, and its item rows are loaded by daRFQDetails into a typed dataset that
 * fgDetails displays. One constructor opens an existing record by key and the other creates a new
 * one with defaults for a given member. Editing or deleting grid rows recomputes the total into a
 * read-only box bound to RequestTotal. Saving writes the header first, then the items. Picking a
 * division reloads the sales reps, and picking a member reloads the contact persons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Evolution
{
    /// <summary>
    /// Dialog for adding or editing a member's request for quotation.
    /// </summary>
    public class frmAddMemberRFQ : Windows.frmDefaultDialog
    {
        /// <summary>
        /// Bound directly to the MemberRFQDetails table, so grid edits change dataset rows, which
        /// the adapter later writes back.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
        private Caltanex.HiButton btnDelete;
        private Caltanex.HiButton btnNew;
        private Caltanex.NumberEditor txtGrandTotal;
        private Caltanex.TextBoxEx txtNote;
		private Caltanex.DateCombo dtEntry;
		private System.Windows.Forms.Label lblEnteredBy;
		private Caltanex.DateCombo dtInvoice;
		private Caltanex.SearchCombo cboTo;
		private Caltanex.ComboBoxEx cboFrom;
		private Caltanex.TextBoxEx txtPONo;
		private Caltanex.TextBoxEx textBoxEx4;
		private Caltanex.DateCombo dtDueDate;
		private Caltanex.TextBoxEx textBoxEx2;
		/// <summary>
		/// The update only matches a row whose Modified value is unchanged since it was loaded, so
		/// a row changed elsewhere in the meantime affects zero rows instead of being overwritten.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daRFQDetails;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private frmAddMemberRFQds frmAddMemberRFQds;
		private Caltanex.ComboBoxEx cboSalesRep;
		private Caltanex.ComboBoxEx cboContactPerson;
		private Caltanex.ComboBoxEx cboDeliveryReqs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Caltanex.TextBoxEx textBoxEx3;
		private System.Windows.Forms.Label label3;
		private Caltanex.TextBoxEx txtBidReference;
		private Caltanex.TextBoxEx txtWWW;
		private Caltanex.TextBoxEx txtEmailAddress;
		private Caltanex.HiButton btnEmail;
		private Caltanex.HiButton btnWWW;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlBidItems;
		private System.Windows.Forms.Label label4;
		private Caltanex.HiButton btnAddress;
		private Caltanex.TextBoxEx txtAddress;
		private Caltanex.DateCombo dateCombo1;
		private Caltanex.TextBoxEx textBoxEx1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Opens an existing request in read state; the dataBinding and the form both keep ID so
        /// that saving and printing use the same key.
        /// </summary>
        public frmAddMemberRFQ(Guid ID) : base(InitialStates.Read, true, false)
        {
            this.InitializeComponent();

			FillLists();

            // Assigns the primary key to be used in a saved state
            this.dataBinding.ID = ID;
            this.ID = ID;
			
			//Load the details
			daRFQDetails.SelectCommand.Parameters["@MemberRFQID"].Value = ID;
			daRFQDetails.Fill(frmAddMemberRFQds.MemberRFQDetails);
			// Leaves every loaded row Unchanged, so the adapter later writes only rows added,
			// edited or deleted after this point.
			frmAddMemberRFQds.MemberRFQDetails.AcceptChanges();
			
			// When no user is recorded, the label is left empty instead of looking up a null key.
			if (dataBinding.GetField("EnteredByID") != DBNull.Value)
			{
				lblEnteredBy.Text = Caltanex.ConvertEx.ToString(SQLUtils.Value("Users","UserName",dataBinding.GetField("EnteredByID")));
			}

			this.Text = "Edit/View Request for Quotation";
		}

        /// <summary>
        /// The isNew argument is never read; the overload only tells this constructor apart from
        /// the one that opens by key.
        /// </summary>
        public frmAddMemberRFQ(Guid MemberID,bool isNew) : base(InitialStates.AddNew, true, false)
        {
            this.InitializeComponent();

			FillLists();

			// Defaults: the current user as both entering user and sales rep, the user's division,
			// today for both dates, a due date fifteen days after today, and zero for delivery
			// requirements and the total.
			dataBinding.AddNew(
				new Caltanex.FieldValuePair("MemberID",MemberID),
				new Caltanex.FieldValuePair("CompanyDivisionID",User.CompanyDivisionID),
				new Caltanex.FieldValuePair("Date",DateTime.Today),
				new Caltanex.FieldValuePair("DateOfEntry",DateTime.Today),
				new Caltanex.FieldValuePair("EnteredByID",User.UserID),
				new Caltanex.FieldValuePair("SalesRepID",User.UserID),
				new Caltanex.FieldValuePair("DueDate",DateTime.Today.AddDays(15)),
				new Caltanex.FieldValuePair("DeliveryRequirements",0),
				new Caltanex.FieldValuePair("RequestTotal",0)
				);
			// The new record's key is read back from the binding so that items added later carry
			// it as MemberRFQID.
			this.ID = (Guid)dataBinding.ID;

			//GetAddress
			dataBinding["Address"] = SQLUtils.StringValue("Members","Address",MemberID);

			lblEnteredBy.Text = User.UserName;
			this.Text = "Add Request for Quotation";
		}
		
		#region FillLists
		private void FillLists()
		{
			// Only divisions of the current user's company are offered.
			Common.FillDropDownList(ref cboFrom,"CompanyDivisions","ID","Name","CompanyID = '" + User.CompanyID + "'");

			cboTo.DropDownControl = new frmSearchMembers();
		}
		#endregion

        /// <summary>
        /// Disposes of the form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region GiveTotal
        /// <summary>
        /// Totals up
        /// </summary>
        private void GiveTotal()
        {
            // Sums CompetitivePrice times Units over the rows that are not deleted, because a
            // deleted row's current values cannot be read. Example: 3 units at 10.50 and 1 unit at
            // 4.00 give 35.50. Units are converted to a whole number before multiplying.
            decimal dclTotal = 0;
			
			foreach(frmAddMemberRFQds.MemberRFQDetailsRow row in frmAddMemberRFQds.MemberRFQDetails.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					dclTotal += Caltanex.ConvertEx.ToDecimal(row["CompetitivePrice"]) * Caltanex.ConvertEx.ToInt(row["Units"]);
				}
			}

			// Because this box is bound to RequestTotal, the computed total is saved with the
			// header.
			txtGrandTotal.Value = dclTotal;
        }
        #endregion

        /// <summary>
        /// Prints a report
        /// </summary>
        protected override void Print()
        {
            clsEvolution.PrintPreview(new Reports.Contacts.rptRFQ(this.ID), this);
        }

        #region Code Generated By The Forms Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddMemberRFQ));
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddMemberRFQds = new frmAddMemberRFQds();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.txtNote = new Caltanex.TextBoxEx();
			this.dtEntry = new Caltanex.DateCombo();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.dtInvoice = new Caltanex.DateCombo();
			this.cboTo = new Caltanex.SearchCombo();
			this.cboFrom = new Caltanex.ComboBoxEx();
			this.cboSalesRep = new Caltanex.ComboBoxEx();
			this.cboContactPerson = new Caltanex.ComboBoxEx();
			this.txtPONo = new Caltanex.TextBoxEx();
			this.txtAddress = new Caltanex.TextBoxEx();
			this.textBoxEx4 = new Caltanex.TextBoxEx();
			this.dtDueDate = new Caltanex.DateCombo();
			this.textBoxEx2 = new Caltanex.TextBoxEx();
			this.cboDeliveryReqs = new Caltanex.ComboBoxEx();
			this.daRFQDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxEx3 = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBidReference = new Caltanex.TextBoxEx();
			this.txtWWW = new Caltanex.TextBoxEx();
			this.txtEmailAddress = new Caltanex.TextBoxEx();
			this.btnEmail = new Caltanex.HiButton();
			this.btnWWW = new Caltanex.HiButton();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.btnAddress = new Caltanex.HiButton();
			this.label4 = new System.Windows.Forms.Label();
			this.dateCombo1 = new Caltanex.DateCombo();
			this.textBoxEx1 = new Caltanex.TextBoxEx();
			this.pnlBidItems = new Caltanex.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddMemberRFQds)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlBidItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberRFQs";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 472);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Size = new System.Drawing.Size(80, 42);
			this.btnHistory.TabIndex = 24;
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 463);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(644, 1);
			this.lblSeparator.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(470, 473);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 42);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(470, 473);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 42);
			this.btnPrint.TabIndex = 26;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(546, 473);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 42);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(546, 473);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 42);
			this.btnClose.TabIndex = 27;
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(416, 480);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.Size = new System.Drawing.Size(52, 26);
			this.chkPrint.TabIndex = 25;
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.fgDetails.BackColor = System.Drawing.SystemColors.Window;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "7,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:82;Name:\"MemberRFQID\";Caption:\"MemberRFQID\";Visible:False;DataType:System.Guid;}\t3{Width:52;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t4{Width:441;Name:\"Item\";Caption:\"Item\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:48;Name:\"Units\";Caption:\"Units\";DataType:System.Int32;TextAlign:RightCenter;}\t6{Width:92;Name:\"CompetitivePrice\";Caption:\"Competitive Price\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t";
			this.fgDetails.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgDetails.DataSource = this.frmAddMemberRFQds.MemberRFQDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.fgDetails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDetails.Location = new System.Drawing.Point(2, 3);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(609, 412);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDetails.TabIndex = 21;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			// 
			// frmAddMemberRFQds
			// 
			this.frmAddMemberRFQds.DataSetName = "frmAddMemberRFQds";
			this.frmAddMemberRFQds.EnforceConstraints = false;
			this.frmAddMemberRFQds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnDelete.Location = new System.Drawing.Point(581, 416);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 23;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnNew.Location = new System.Drawing.Point(549, 416);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 22;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "RequestTotal");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(397, 418);
			this.txtGrandTotal.Maximum = new decimal(new int[] {
																  -1,
																  -1,
																  -1,
																  0});
			this.txtGrandTotal.Minimum = new decimal(new int[] {
																   -1,
																   -1,
																   -1,
																   -2147483648});
			this.txtGrandTotal.Name = "txtGrandTotal";
			this.txtGrandTotal.ReadOnly = true;
			this.txtGrandTotal.ShowButton = false;
			this.txtGrandTotal.Size = new System.Drawing.Size(116, 24);
			this.txtGrandTotal.TabIndex = 350;
			// 
			// txtNote
			// 
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Notes";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Notes");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtNote.Location = new System.Drawing.Point(324, 342);
			this.txtNote.MaxLength = 255;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(283, 103);
			this.txtNote.TabIndex = 20;
			this.txtNote.Text = "";
			// 
			// dtEntry
			// 
			this.dtEntry.BackColor = System.Drawing.Color.Gray;
			this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtEntry.Caption = "Date of Entry";
			this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtEntry, "Value");
			this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
			this.dtEntry.Date = new System.DateTime(0);
			this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtEntry.ForeColor = System.Drawing.Color.White;
			this.dtEntry.FormatString = "MMM/d/yyyy";
			this.dtEntry.Location = new System.Drawing.Point(493, 49);
			this.dtEntry.Name = "dtEntry";
			this.dtEntry.ReadOnly = true;
			this.dtEntry.ShowButton = false;
			this.dtEntry.Size = new System.Drawing.Size(116, 24);
			this.dtEntry.TabIndex = 348;
			this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.lblEnteredBy, "Width");
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(288, 50);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(116, 24);
			this.lblEnteredBy.TabIndex = 347;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtInvoice
			// 
			this.dtInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtInvoice.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtInvoice.Caption = "Date";
			this.dtInvoice.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.dtInvoice, "Value");
			this.dataBinding.SetDataField(this.dtInvoice, "Date");
			this.dtInvoice.Date = new System.DateTime(0);
			this.dtInvoice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtInvoice.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtInvoice.Location = new System.Drawing.Point(61, 49);
			this.dtInvoice.Name = "dtInvoice";
			this.dtInvoice.Size = new System.Drawing.Size(116, 24);
			this.dtInvoice.TabIndex = 2;
			this.dtInvoice.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboTo
			// 
			this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTo.Caption = "From";
			this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.cboTo, "Value");
			this.dataBinding.SetDataField(this.cboTo, "MemberID");
			this.cboTo.DropDownControl = null;
			this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboTo.Location = new System.Drawing.Point(379, 21);
			this.cboTo.Name = "cboTo";
			this.cboTo.Size = new System.Drawing.Size(230, 24);
			this.cboTo.TabIndex = 1;
			this.cboTo.ValueChanged += new System.EventHandler(this.cboTo_ValueChanged);
			this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFrom
			// 
			this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFrom.Caption = "Company";
			this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.cboFrom, "Value");
			this.dataBinding.SetDataField(this.cboFrom, "CompanyDivisionID");
			this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboFrom.Location = new System.Drawing.Point(61, 21);
			this.cboFrom.Name = "cboFrom";
			this.cboFrom.NullValue = ((object)(resources.GetObject("cboFrom.NullValue")));
			this.cboFrom.SelectedItem = null;
			this.cboFrom.Size = new System.Drawing.Size(247, 24);
			this.cboFrom.TabIndex = 0;
			this.cboFrom.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboFrom.SelectedItemChanged += new System.EventHandler(this.cboFrom_SelectedItemChanged);
			this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboSalesRep
			// 
			this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSalesRep.Caption = "Sales Rep";
			this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboSalesRep, "Value");
			this.dataBinding.SetDataField(this.cboSalesRep, "SalesRepID");
			this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboSalesRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboSalesRep.Location = new System.Drawing.Point(61, 75);
			this.cboSalesRep.Name = "cboSalesRep";
			this.cboSalesRep.NullValue = ((object)(resources.GetObject("cboSalesRep.NullValue")));
			this.cboSalesRep.SelectedItem = null;
			this.cboSalesRep.Size = new System.Drawing.Size(211, 24);
			this.cboSalesRep.TabIndex = 3;
			this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboSalesRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboContactPerson
			// 
			this.cboContactPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboContactPerson.Caption = "Contact Person";
			this.cboContactPerson.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboContactPerson, "Value");
			this.dataBinding.SetDataField(this.cboContactPerson, "ContactPersonID");
			this.cboContactPerson.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboContactPerson, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboContactPerson.Location = new System.Drawing.Point(422, 75);
			this.cboContactPerson.Name = "cboContactPerson";
			this.cboContactPerson.NullValue = ((object)(resources.GetObject("cboContactPerson.NullValue")));
			this.cboContactPerson.SelectedItem = null;
			this.cboContactPerson.Size = new System.Drawing.Size(187, 24);
			this.cboContactPerson.TabIndex = 4;
			this.cboContactPerson.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboContactPerson.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtPONo
			// 
			this.txtPONo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPONo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPONo.Caption = "Name";
			this.txtPONo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPONo, "Text");
			this.dataBinding.SetDataField(this.txtPONo, "Organization");
			this.txtPONo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtPONo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtPONo.Location = new System.Drawing.Point(61, 125);
			this.txtPONo.MaxLength = 75;
			this.txtPONo.Name = "txtPONo";
			this.txtPONo.Size = new System.Drawing.Size(307, 24);
			this.txtPONo.TabIndex = 5;
			this.txtPONo.Text = "";
			// 
			// txtAddress
			// 
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAddress.Location = new System.Drawing.Point(61, 180);
			this.txtAddress.MaxLength = 255;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAddress.Size = new System.Drawing.Size(195, 79);
			this.txtAddress.TabIndex = 10;
			this.txtAddress.Text = "";
			// 
			// textBoxEx4
			// 
			this.textBoxEx4.AcceptsTab = true;
			this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx4.Caption = "Phone #";
			this.textBoxEx4.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx4, "Text");
			this.dataBinding.SetDataField(this.textBoxEx4, "Phone");
			this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBoxEx4.Location = new System.Drawing.Point(459, 125);
			this.textBoxEx4.MaxLength = 20;
			this.textBoxEx4.Name = "textBoxEx4";
			this.textBoxEx4.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx4.TabIndex = 6;
			this.textBoxEx4.Text = "";
			this.textBoxEx4.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx4.WordWrap = false;
			// 
			// dtDueDate
			// 
			this.dtDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDueDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtDueDate.Caption = "Due Date";
			this.dtDueDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDueDate, "Value");
			this.dataBinding.SetDataField(this.dtDueDate, "DueDate");
			this.dtDueDate.Date = new System.DateTime(0);
			this.dtDueDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dtDueDate.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtDueDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtDueDate.Location = new System.Drawing.Point(88, 368);
			this.dtDueDate.Name = "dtDueDate";
			this.dtDueDate.Size = new System.Drawing.Size(116, 24);
			this.dtDueDate.TabIndex = 17;
			this.dtDueDate.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// textBoxEx2
			// 
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx2.Caption = "Purchase History";
			this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
			this.dataBinding.SetDataField(this.textBoxEx2, "PreviousPerchaseInfo");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx2.Location = new System.Drawing.Point(391, 180);
			this.textBoxEx2.MaxLength = 255;
			this.textBoxEx2.Multiline = true;
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxEx2.Size = new System.Drawing.Size(218, 79);
			this.textBoxEx2.TabIndex = 11;
			this.textBoxEx2.Text = "";
			// 
			// cboDeliveryReqs
			// 
			this.cboDeliveryReqs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDeliveryReqs.Caption = "Delivery Reqs";
			this.cboDeliveryReqs.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.cboDeliveryReqs, "Value");
			this.dataBinding.SetDataField(this.cboDeliveryReqs, "DeliveryRequirements");
			this.cboDeliveryReqs.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboDeliveryReqs, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboDeliveryReqs.Items.AddRange(new Caltanex.ComboItem[] {
																		   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
			this.cboDeliveryReqs.Location = new System.Drawing.Point(88, 420);
			this.cboDeliveryReqs.Name = "cboDeliveryReqs";
			this.cboDeliveryReqs.NullValue = "0";
			this.cboDeliveryReqs.SelectedItem = null;
			this.cboDeliveryReqs.Size = new System.Drawing.Size(195, 24);
			this.cboDeliveryReqs.TabIndex = 19;
			this.cboDeliveryReqs.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboDeliveryReqs.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// daRFQDetails
			// 
			this.daRFQDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daRFQDetails.InsertCommand = this.sqlInsertCommand1;
			this.daRFQDetails.SelectCommand = this.sqlSelectCommand1;
			this.daRFQDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "MemberRFQDetails", new System.Data.Common.DataColumnMapping[] {
																																																						 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																						 new System.Data.Common.DataColumnMapping("MemberRFQID", "MemberRFQID"),
																																																						 new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																						 new System.Data.Common.DataColumnMapping("Item", "Item"),
																																																						 new System.Data.Common.DataColumnMapping("Units", "Units"),
																																																						 new System.Data.Common.DataColumnMapping("CompetitivePrice", "CompetitivePrice")})});
			this.daRFQDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberRFQDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO MemberRFQDetails (ID, MemberRFQID, Item, Units, CompetitivePrice, ModifiedByID) VALUES (@ID, @MemberRFQID, @Item, @Units, @CompetitivePrice, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberRFQID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberRFQID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Item", System.Data.SqlDbType.NVarChar, 255, "Item"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompetitivePrice", System.Data.SqlDbType.Money, 8, "CompetitivePrice"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT ID, MemberRFQID, Modified, Item, Units, CompetitivePrice, ModifiedByID FROM MemberRFQDetails WHERE (MemberRFQID = @MemberRFQID) ORDER BY Item";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberRFQID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberRFQID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE MemberRFQDetails SET ID = @ID, MemberRFQID = @MemberRFQID, Modified = GETUTCDATE(), Item = @Item, Units = @Units, CompetitivePrice = @CompetitivePrice, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberRFQID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberRFQID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Item", System.Data.SqlDbType.NVarChar, 255, "Item"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Int, 4, "Units"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompetitivePrice", System.Data.SqlDbType.Money, 8, "CompetitivePrice"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(163, 20);
			this.label1.TabIndex = 358;
			this.label1.Text = "Requestor Information";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 103);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(157, 20);
			this.label2.TabIndex = 359;
			this.label2.Text = "3rd Party Information";
			// 
			// textBoxEx3
			// 
			this.textBoxEx3.AcceptsTab = true;
			this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx3.Caption = "Fax #";
			this.textBoxEx3.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.textBoxEx3, "Text");
			this.dataBinding.SetDataField(this.textBoxEx3, "Fax");
			this.textBoxEx3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBoxEx3.Location = new System.Drawing.Point(459, 152);
			this.textBoxEx3.MaxLength = 20;
			this.textBoxEx3.Name = "textBoxEx3";
			this.textBoxEx3.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx3.TabIndex = 8;
			this.textBoxEx3.Text = "";
			this.textBoxEx3.ValidationType = Caltanex.ValidationTypes.PhoneNumber;
			this.textBoxEx3.WordWrap = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(-1, 322);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 20);
			this.label3.TabIndex = 359;
			this.label3.Text = "Bid Information";
			// 
			// txtBidReference
			// 
			this.txtBidReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBidReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBidReference.Caption = "#/Reference";
			this.txtBidReference.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtBidReference, "Text");
			this.dataBinding.SetDataField(this.txtBidReference, "ReferenceNo");
			this.txtBidReference.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtBidReference, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtBidReference.Location = new System.Drawing.Point(88, 342);
			this.txtBidReference.MaxLength = 75;
			this.txtBidReference.Name = "txtBidReference";
			this.txtBidReference.Size = new System.Drawing.Size(203, 24);
			this.txtBidReference.TabIndex = 16;
			this.txtBidReference.Text = "";
			// 
			// txtWWW
			// 
			this.txtWWW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "WebSite");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.txtWWW.Location = new System.Drawing.Point(61, 292);
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(549, 24);
			this.txtWWW.TabIndex = 15;
			this.txtWWW.Text = "";
			this.txtWWW.ValidationType = Caltanex.ValidationTypes.WebsiteAddress;
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
			this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
			this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.txtEmailAddress.Location = new System.Drawing.Point(61, 264);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(549, 24);
			this.txtEmailAddress.TabIndex = 13;
			this.txtEmailAddress.Text = "";
			this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.EmailAddress;
			// 
			// btnEmail
			// 
			this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnEmail.Location = new System.Drawing.Point(8, 266);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(51, 22);
			this.btnEmail.TabIndex = 12;
			this.btnEmail.Text = "Email";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// btnWWW
			// 
			this.btnWWW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnWWW.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnWWW.Location = new System.Drawing.Point(8, 292);
			this.btnWWW.Name = "btnWWW";
			this.btnWWW.Size = new System.Drawing.Size(51, 22);
			this.btnWWW.TabIndex = 14;
			this.btnWWW.Text = "WWW";
			this.btnWWW.Click += new System.EventHandler(this.btnWWW_Click);
			// 
			// tabs
			// 
			this.tabs.Controls.AddRange(new System.Windows.Forms.Control[] {
																			   this.pnlGeneral,
																			   this.pnlBidItems});
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Location = new System.Drawing.Point(4, 2);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 1;
			this.tabs.SelectedTab = this.pnlBidItems;
			this.tabs.Size = new System.Drawing.Size(616, 468);
			this.tabs.TabIndex = 0;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
															   this.pnlGeneral,
															   this.pnlBidItems});
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnAddress,
																					 this.label4,
																					 this.dtDueDate,
																					 this.dtInvoice,
																					 this.txtEmailAddress,
																					 this.txtPONo,
																					 this.txtAddress,
																					 this.cboTo,
																					 this.btnEmail,
																					 this.btnWWW,
																					 this.textBoxEx4,
																					 this.label2,
																					 this.cboFrom,
																					 this.txtNote,
																					 this.cboDeliveryReqs,
																					 this.textBoxEx3,
																					 this.cboSalesRep,
																					 this.dtEntry,
																					 this.textBoxEx2,
																					 this.txtBidReference,
																					 this.label3,
																					 this.lblEnteredBy,
																					 this.cboContactPerson,
																					 this.txtWWW,
																					 this.label1,
																					 this.dateCombo1,
																					 this.textBoxEx1});
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(612, 446);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// btnAddress
			// 
			this.btnAddress.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnAddress.Location = new System.Drawing.Point(8, 180);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(51, 22);
			this.btnAddress.TabIndex = 9;
			this.btnAddress.Text = "Address";
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(225, 54);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 17);
			this.label4.TabIndex = 364;
			this.label4.Text = "Entered By";
			// 
			// dateCombo1
			// 
			this.dateCombo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateCombo1.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dateCombo1.Caption = "Hold Price Until";
			this.dateCombo1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dateCombo1, "Value");
			this.dataBinding.SetDataField(this.dateCombo1, "HoldPriceUntil");
			this.dateCombo1.Date = new System.DateTime(0);
			this.dateCombo1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.dateCombo1.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dateCombo1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dateCombo1.Location = new System.Drawing.Point(88, 394);
			this.dateCombo1.Name = "dateCombo1";
			this.dateCombo1.Size = new System.Drawing.Size(116, 24);
			this.dateCombo1.TabIndex = 18;
			this.dateCombo1.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// textBoxEx1
			// 
			this.textBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx1.Caption = "Contact";
			this.textBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx1, "Text");
			this.dataBinding.SetDataField(this.textBoxEx1, "ContactName");
			this.textBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.textBoxEx1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.textBoxEx1.Location = new System.Drawing.Point(61, 152);
			this.textBoxEx1.MaxLength = 75;
			this.textBoxEx1.Name = "textBoxEx1";
			this.textBoxEx1.Size = new System.Drawing.Size(307, 24);
			this.textBoxEx1.TabIndex = 7;
			this.textBoxEx1.Text = "";
			// 
			// pnlBidItems
			// 
			this.pnlBidItems.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.fgDetails,
																					  this.btnNew,
																					  this.txtGrandTotal,
																					  this.btnDelete});
			this.pnlBidItems.Location = new System.Drawing.Point(2, 20);
			this.pnlBidItems.Name = "pnlBidItems";
			this.pnlBidItems.Size = new System.Drawing.Size(612, 446);
			this.pnlBidItems.TabIndex = 1;
			this.pnlBidItems.Text = "Bid Items";
			this.pnlBidItems.ThemeAware = true;
			// 
			// frmAddMemberRFQ
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(622, 516);
			this.Controls.Add(this.tabs);
			this.Name = "frmAddMemberRFQ";
			this.Text = "Request for Quotation";
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddMemberRFQds)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlBidItems.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
		
		#region btnNew_Click
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The new row is linked to this request and starts with 1 unit.
			Common.AddDataTableRow(ref fgDetails,frmAddMemberRFQds.MemberRFQDetails,"MemberRFQID",dataBinding.ID,"Units",1,"Item");
		}
		#endregion

        /// <summary>
        /// Saves the request with its items.
        /// </summary>
        protected override bool ValidateRecord()
        {
            // If the header cannot be saved, the items are not sent at all.
            if (!UpdateRecord())
                return false;
            // Changed is cleared before the item update, so the return value depends only on
            // whether UpdateTable leaves it set.
            Changed = false;
            UpdateTable(daRFQDetails, frmAddMemberRFQds.MemberRFQDetails, "Items", "ID");
            return !Changed;
        }

        #region btnDelete_Click
        /// <summary>
        /// Confirms and deletes the selected row from the grid
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
			// With confirmation on, rows are deleted only after the user answers Yes; otherwise
			// deletion runs at once. Short-circuiting means DeleteRows runs only after that check
			// passes.
			if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions) && Common.DeleteRows(ref fgDetails))
			{
				// The form is marked changed and the total is recomputed only when DeleteRows
				// reports success.
				Change();
				GiveTotal();
			}
        }
        #endregion

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			GiveTotal();
		}

		private void cboFrom_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// With no division selected, the previous sales rep list is kept.
			if (cboFrom.SelectedItem != null)
			{
				Common.FillDropDownList("SELECT Users.ID, Users.FullName FROM Users INNER JOIN CompanyDivisionUsers ON Users.ID = CompanyDivisionUsers.UserID WHERE CompanyDivisionID = '" + cboFrom.Value.ToString() + "' ORDER BY FullName",ref cboSalesRep,"ID","FullName");
			}
		}

		private void cboTo_ValueChanged(object sender, System.EventArgs e)
		{
			// Both null and DBNull mean no member is chosen, and in that case the contact list is
			// left as it is.
			if (cboTo.Value != null && cboTo.Value != DBNull.Value)
			{
				Common.FillDropDownList(ref cboContactPerson,"MemberPersons","ID","Name","MemberID = '" + cboTo.Value.ToString() + "'");
			}
		}

		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			// Changed is passed by reference so the address dialog can mark the form as edited.
			txtAddress.Text = Windows.frmAddress.EditAddress(ref Changed,txtAddress.Text); 
		}

		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			// With an empty address, no email window opens.
			if (txtEmailAddress.Text != "")
			{
				frmEmailNew emailForm = new frmEmailNew(txtEmailAddress.Text.ToString(),null,null);
				emailForm.MdiParent = this.MdiParent;
				emailForm.Show();
			}
		}

		private void btnWWW_Click(object sender, System.EventArgs e)
		{
			if (txtWWW.Text != "")
			{
				string address = txtWWW.Text;
				if (!address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !address.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				{
					address = "http://" + address;
				}
				System.Diagnostics.Process proc = new System.Diagnostics.Process();
				proc.StartInfo.FileName = address;
				proc.Start();
			}
		}
	}
}
