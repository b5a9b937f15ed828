using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using Evolution;

namespace Evolution
{
	public class Expenses : System.Windows.Forms.UserControl
	{
		#region Designer stuff
		private C1.Win.C1FlexGrid.C1FlexGrid fg;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnDelete;
		private Caltanex.NumberEditor txtTotal;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.HiButton btnEdit;
		private Caltanex.NumberEditor txtHours;
		private Caltanex.BalloonTooltip balloonTooltip;
		private System.ComponentModel.Container components = null;
		#endregion Designer stuff
        /// <summary>
        /// Creates the expenses control.
        /// </summary>
        public Expenses()
		{
			InitializeComponent();
			
			fg.Cols["EnteredOn"].StyleNew.BackColor = System.Drawing.SystemColors.AppWorkspace;
			fg.Cols["EnteredOn"].StyleNew.ForeColor = System.Drawing.Color.White;
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
	        if(disposing && (components != null)) 
			{
	            components.Dispose();
	        }

	        base.Dispose(disposing);
	    }
	    protected override void OnLoad(EventArgs e)
	    {
	        base.OnLoad(e);

	        //This hack is necessary so that the designer doesn't think we're running the app
	        if (Program.ConnectionString != string.Empty)
	        {
	            Windows.WindowLayout.SetIcons(this);
	        }
	    }
        #region Properties
        //AllowAdd property
        private bool pAllowAdd = false;
        [Description("Gets/Sets if the current user can add new expense items."), DefaultValue(false)] 
		public bool AllowAdd
		{
			get { return pAllowAdd; }
            set
            {
                pAllowAdd = value;
                btnNew.Enabled = pAllowAdd;
            }
		}
        //AllowDelete property
        private bool pAllowDelete = false;
        [Description("Gets/sets if the current user can delete items other than his/her own."), DefaultValue(false)]
        public bool AllowDelete
		{
			get { return pAllowDelete; }
            set
            {
                pAllowDelete = value;
                //we need to disable the setting here because this has to be assigned before the properties are set
                if ((value == false) && btnDelete.Enabled)
                    btnDelete.Enabled = false;
            }
		}
        //AllowChangeAllItems property
        private bool pAllowChange = false;
        [Description("Gets/sets if the current user can change items other than his/her own."), DefaultValue(false)]
        public bool AllowChangeAllItems
		{
			get { return pAllowChange; }
			set { pAllowChange = value; }
		}
        //ItemID property
        private System.Guid pItemID = Guid.Empty;
        [Description("Gets/Sets the item for which expenses will displayed."), DefaultValue("00000000-0000-0000-0000-000000000000")]
        public Guid ItemID
		{
			get { return pItemID; }
			set 
			{
				pItemID = value;
				
				double decTotal = 0.0;
                double decHours = 0.0;
				//freeze the grid
				fg.Redraw = false;
				// clear the current rows
				fg.Rows.Count = 1;
				
				//first get all the categories
				DataTable rsCategories = SQLUtils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 18 ORDER BY Name");
				//then get the current expenses
                DataTable rsExpenses = SQLUtils.DataTable("SELECT Expenses.ID, Expenses.EnteredByID, Expenses.EnteredOn, Expenses.Description, Expenses.Cost - Expenses.NonreimbursableAmount AS Cost, " + 
															"Expenses.Hours, Expenses.CategoryID, PaymentTypes.Name AS PaymentType " +
															  "FROM Expenses INNER JOIN PaymentTypes ON Expenses.PaymentTypeID = PaymentTypes.ID " +
                                                              "WHERE ItemID = '" + pItemID + "'");
				DataRow[] currExpenses;
                foreach (DataRow r in rsCategories.Rows)
                {
                    //first get those expenses of this category
                    currExpenses = rsExpenses.Select("CategoryID = '" + r["ID"].ToString() + "'");
                    if (currExpenses.Length > 0)
                    {
                        //add the category group item
                        fg.AddItem("\t\t" + r["Name"].ToString());
                        fg.Rows[fg.Rows.Count - 1].IsNode = true;
                        fg.Rows[fg.Rows.Count - 1].Node.Level = 0;
                        //now add the categorized items
                        foreach (DataRow r2 in currExpenses)
                        {
                            fg.AddItem(r2["ID"].ToString() + "\t" + r2["EnteredByID"].ToString() + "\t" + Caltanex.ConvertEx.ToDate(r2["EnteredOn"]).ToString("MMM/d/yy") + "\t" + r2["PaymentType"].ToString() + "\t" + r2["Cost"].ToString() + "\t" + r2["Hours"].ToString() + "\t" + r2["Description"].ToString());
                            fg.Rows[fg.Rows.Count - 1].IsNode = true;
                            fg.Rows[fg.Rows.Count - 1].Node.Level = 1;
                            decTotal += Caltanex.ConvertEx.ToDouble(r2["Cost"]);
                            decHours += Caltanex.ConvertEx.ToDouble(r2["Hours"]);
                        }
                    }
                }
                rsExpenses.Dispose();
                rsCategories.Dispose();
                
                fg.AutoSizeCols();
                fg.AutoSizeRows();
                fg.Redraw = true;
                txtTotal.Value = decTotal;
                txtHours.Value = decHours;	
			}
		}
		#endregion Properties

		#region Designer Stuff
        /// <summary>
        /// Designer support; do not edit.
        /// </summary>
        private void InitializeComponent()
		{
			this.fg = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.txtTotal = new Caltanex.NumberEditor();
			this.btnEdit = new Caltanex.HiButton();
			this.txtHours = new Caltanex.NumberEditor();
			this.balloonTooltip = new Caltanex.BalloonTooltip();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// fg
			// 
			this.fg.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fg.AllowEditing = false;
			this.fg.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fg.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.BackColor = System.Drawing.SystemColors.Window;
			this.fg.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fg.ColumnInfo = "7,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}\t1" +
				"{Width:15;Name:\"EnteredByID\";Visible:False;}\t2{Width:65;Name:\"EnteredOn\";Capti" +
				"on:\"Entered On\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:92;Name" +
				":\"PaymentType\";Caption:\"Payment Type\";DataType:System.String;TextAlign:LeftCen" +
				"ter;}\t4{Width:74;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\"" +
				";}\t5{Width:64;Name:\"Hours\";Caption:\"Hours\";DataType:System.String;TextAlign:Le" +
				"ftCenter;}\t6{Width:73;Name:\"Description\";Caption:\"Description\";DataType:System" +
				".String;TextAlign:LeftCenter;}\t";
			this.fg.ExtendLastCol = true;
			this.fg.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fg.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fg.Location = new System.Drawing.Point(0, 0);
			this.fg.Name = "fg";
			this.fg.Rows.Count = 1;
			this.fg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fg.ShowCursor = true;
			this.fg.ShowErrors = true;
			this.fg.Size = new System.Drawing.Size(534, 263);
			this.fg.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(@"Normal{Font:Tahoma, 8.25pt;}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	");
			this.fg.TabIndex = 0;
			this.fg.Tree.Column = 2;
			this.fg.DoubleClick += new System.EventHandler(this.fg_DoubleClick);
			this.fg.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fg_AfterSelChange);
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM Expenses WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO Expenses (ID, ItemID, EnteredByID, EnteredOn, ReferenceID, ReferenceT" +
				"ype, Description, PaymentTypeID, PersonallyPaid, ReemburseToID, Cost, Previously" +
				"Authorized, FinalAuthorizationID) VALUES (@ID, @ItemID, @EnteredByID, @EnteredOn" +
				", @ReferenceID, @ReferenceType, @Description, @PaymentTypeID, @PersonallyPaid, @" +
				"ReemburseToID, @Cost, @PreviouslyAuthorized, @FinalAuthorizationID)";
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnteredByID", System.Data.SqlDbType.UniqueIdentifier, 16, "EnteredByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnteredOn", System.Data.SqlDbType.DateTime, 8, "EnteredOn"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReferenceID", System.Data.SqlDbType.UniqueIdentifier, 16, "ReferenceID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReferenceType", System.Data.SqlDbType.TinyInt, 1, "ReferenceType"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 200, "Description"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentTypeID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PersonallyPaid", System.Data.SqlDbType.Bit, 1, "PersonallyPaid"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReemburseToID", System.Data.SqlDbType.UniqueIdentifier, 16, "ReemburseToID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PreviouslyAuthorized", System.Data.SqlDbType.Bit, 1, "PreviouslyAuthorized"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FinalAuthorizationID", System.Data.SqlDbType.UniqueIdentifier, 16, "FinalAuthorizationID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ItemID, EnteredByID, EnteredOn, ReferenceID, ReferenceType," +
				" Description, PaymentTypeID, PersonallyPaid, ReemburseToID, Cost, PreviouslyAut" +
				"horized, FinalAuthorizationID FROM Expenses WHERE (ItemID = @ItemID) ORDER BY D" +
				"escription";
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE Expenses SET Modified = GETUTCDATE(), ItemID = @ItemID, EnteredByID = @EnteredByID, EnteredOn = @EnteredOn, ReferenceID = @ReferenceID, ReferenceType = @ReferenceType, Description = @Description, PaymentTypeID = @PaymentTypeID, PersonallyPaid = @PersonallyPaid, ReemburseToID = @ReemburseToID, Cost = @Cost, PreviouslyAuthorized = @PreviouslyAuthorized, FinalAuthorizationID = @FinalAuthorizationID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnteredByID", System.Data.SqlDbType.UniqueIdentifier, 16, "EnteredByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EnteredOn", System.Data.SqlDbType.DateTime, 8, "EnteredOn"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReferenceID", System.Data.SqlDbType.UniqueIdentifier, 16, "ReferenceID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReferenceType", System.Data.SqlDbType.TinyInt, 1, "ReferenceType"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 200, "Description"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentTypeID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PersonallyPaid", System.Data.SqlDbType.Bit, 1, "PersonallyPaid"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReemburseToID", System.Data.SqlDbType.UniqueIdentifier, 16, "ReemburseToID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PreviouslyAuthorized", System.Data.SqlDbType.Bit, 1, "PreviouslyAuthorized"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FinalAuthorizationID", System.Data.SqlDbType.UniqueIdentifier, 16, "FinalAuthorizationID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(444, 265);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 14;
			this.btnNew.Tag = "New24";
			this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnNew, "Allows you to add an expense to the current item");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "New Expense");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(504, 265);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 15;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Allows you to delete the currently selected expense(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete Expense");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// txtTotal
			// 
			this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtTotal.BackColor = System.Drawing.Color.Gray;
			this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTotal.ForeColor = System.Drawing.Color.White;
			this.txtTotal.FormatString = "c";
			this.txtTotal.Location = new System.Drawing.Point(186, 267);
			this.txtTotal.Maximum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 0});
			this.txtTotal.Minimum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 -2147483648});
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.ShowButton = false;
			this.txtTotal.TabIndex = 16;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Location = new System.Drawing.Point(474, 265);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(28, 28);
			this.btnEdit.TabIndex = 17;
			this.btnEdit.Tag = "Edit24";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnEdit, "Allows you to edit the currently selected expense");
			this.balloonTooltip.SetToolTipTitle(this.btnEdit, "Edit Expense");
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// txtHours
			// 
			this.txtHours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtHours.BackColor = System.Drawing.Color.Gray;
			this.txtHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHours.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHours.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHours.ForeColor = System.Drawing.Color.White;
			this.txtHours.Location = new System.Drawing.Point(290, 267);
			this.txtHours.Maximum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 0});
			this.txtHours.Minimum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 -2147483648});
			this.txtHours.Name = "txtHours";
			this.txtHours.ReadOnly = true;
			this.txtHours.ShowButton = false;
			this.txtHours.Size = new System.Drawing.Size(85, 24);
			this.txtHours.TabIndex = 20;
			// 
			// Expenses
			// 
			this.Controls.Add(this.txtHours);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.fg);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "Expenses";
			this.Size = new System.Drawing.Size(535, 296);
			this.SizeChanged += new System.EventHandler(this.Budgeting_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer Stuff

		#region Events
        /// <summary>
        /// Method to add an expense
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
		{
			//Create the Add Expense Form
			frmAddExpense frmExpense = new frmAddExpense(pItemID, true);
		
			if (frmExpense.ShowDialog(this) == DialogResult.OK)
			{
				ItemID = pItemID;
			}
		}
        /// <summary>
        /// method to delete the selected expense
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(Parent, "Are you sure you wish to delete this item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (!User.ConfirmDeletions))
			{
				SQLUtils.ExecuteCmd("DELETE FROM Expenses WHERE ID = '" + fg[fg.Row, "ID"].ToString() + "'");
				ItemID = pItemID;
			}
		}
        private void fg_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			btnDelete.Enabled = (fg.Row > 0 && fg[fg.Row, "ID"] != null && pAllowDelete);
			btnEdit.Enabled = (fg.Row > 0 && fg[fg.Row, "ID"] != null && (pAllowChange || Caltanex.ConvertEx.ToString(fg[fg.Row, "EnteredByID"]) == User.UserID.ToString()));
		}

        private void Budgeting_SizeChanged(object sender, System.EventArgs e)
		{
			txtTotal.Top = fg.Bottom + 5;
			txtHours.Top = txtTotal.Top;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			//Create the Modify Expense Form
			frmAddExpense frmExpense = new frmAddExpense(Common.FGID(ref fg));
		
			//show the form
			if (frmExpense.ShowDialog(this) == DialogResult.OK)
			{
				ItemID = pItemID;
			}
		}
		private void fg_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnEdit.Enabled)
			{
				btnEdit.RaiseClick();
			}
		}
		#endregion Events
	}
}
