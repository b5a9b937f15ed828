/*
 * Loads one member's sales figures into a dataset table bound to the grid, lets the user add,
 * delete and edit rows, and writes the table back through the adapter when the dialog saves. Each
 * add, successful delete or edit calls Change to mark the dialog dirty.
 */
namespace Evolution
{
	public class frmAddSalesFigures : Evolution.Windows.frmDefaultDialog
	{
		private System.ComponentModel.IContainer components = null;

		private System.Guid MemberID;
		private System.Data.SqlClient.SqlDataAdapter daSalesFigures;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private C1.Win.C1FlexGrid.C1FlexGrid fgSales;
		private Caltanex.HiButton btnAdd;
		private Caltanex.HiButton btnDelete;
		private frmAddSalesFiguresds frmAddSalesFiguresds;
		
		public frmAddSalesFigures(System.Guid MemberID)
			: base(default(Evolution.Windows.frmDefaultDialog.InitialStates), false, false)
		{
			InitializeComponent();
			this.MemberID = MemberID;
			// The select query filters on @MemberID, so it must be set before Fill; rows come back
			// newest month first.
			daSalesFigures.SelectCommand.Parameters["@MemberID"].Value=MemberID;
			
			daSalesFigures.Fill(frmAddSalesFiguresds.MemberSalesFigures);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.daSalesFigures = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.frmAddSalesFiguresds = new frmAddSalesFiguresds();
			this.fgSales = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDelete = new Caltanex.HiButton();
			this.btnAdd = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.frmAddSalesFiguresds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgSales)).BeginInit();
			this.SuspendLayout();
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 350);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 292);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(336, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(162, 298);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(162, 298);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(238, 298);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(238, 298);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(108, 305);
			this.chkPrint.Name = "chkPrint";
			// 
			// daSalesFigures
			// 
			this.daSalesFigures.DeleteCommand = this.sqlDeleteCommand1;
			this.daSalesFigures.InsertCommand = this.sqlInsertCommand1;
			this.daSalesFigures.SelectCommand = this.sqlSelectCommand1;
			this.daSalesFigures.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "MemberSalesFigures", new System.Data.Common.DataColumnMapping[] {
																																																							new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							new System.Data.Common.DataColumnMapping("MemberID", "MemberID"),
																																																							new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																							new System.Data.Common.DataColumnMapping("SalesMonth", "SalesMonth"),
																																																							new System.Data.Common.DataColumnMapping("Amount", "Amount"),
																																																							new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID")})});
			this.daSalesFigures.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberSalesFigures WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO MemberSalesFigures (ID, MemberID, SalesMonth, Amount, ModifiedByID) VALUE" +
				"S (@ID, @MemberID, @SalesMonth, @Amount, @ModifiedByID); SELECT ID, MemberID, Modifi" +
				"ed, SalesMonth, Amount, ModifiedByID FROM MemberSalesFigures WHERE (ID = @ID) ORD" +
				"ER BY SalesMonth DESC";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SalesMonth", System.Data.SqlDbType.DateTime, 8, "SalesMonth"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, MemberID, Modified, SalesMonth, Amount, ModifiedByID FROM MemberSalesFi" +
				"gures WHERE (MemberID = @MemberID) ORDER BY SalesMonth DESC";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE MemberSalesFigures SET ID = @ID, MemberID = @MemberID, Modified = GetUTCDat" +
				"e(), SalesMonth = @SalesMonth, Amount = @Amount, ModifiedByID = @ModifiedByID WH" +
				"ERE (ID = @Original_ID) AND (Modified = @Original_Modified); SELECT ID, MemberID" +
				", Modified, SalesMonth, Amount, ModifiedByID FROM MemberSalesFigures WHERE (ID =" +
				" @ID) ORDER BY SalesMonth DESC";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SalesMonth", System.Data.SqlDbType.DateTime, 8, "SalesMonth"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// frmAddSalesFiguresds
			// 
			this.frmAddSalesFiguresds.DataSetName = "frmAddSalesFiguresds";
			this.frmAddSalesFiguresds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// fgSales
			// 
            this.fgSales.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgSales.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgSales.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgSales.BackColor = System.Drawing.Color.Gainsboro;
            this.fgSales.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgSales.ColumnInfo = "6,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sys" +
                "tem.Guid;}\t1{Width:64;Name:\"MemberID\";Caption:\"MemberID\";Visible:False;DataType" +
                ":System.Guid;}\t2{Width:53;Name:\"Modified\";Caption:\"Modified\";Visible:False;Data" +
                "Type:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Width:144;Name:\"SalesM" +
                "onth\";Caption:\"Month\";DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter" +
                ";}\t4{Width:147;Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c" +
                "\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t5{Width:78;Name:\"ModifiedBy" +
                "ID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t";
            this.fgSales.DataSource = this.frmAddSalesFiguresds.MemberSalesFigures;
            this.fgSales.ExtendLastCol = true;
            this.fgSales.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgSales.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fgSales.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgSales.Location = new System.Drawing.Point(2, 2);
            this.fgSales.Name = "fgSales";
            this.fgSales.Rows.Count = 1;
            this.fgSales.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgSales.ScrollTips = true;
            this.fgSales.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgSales.ShowSort = false;
            this.fgSales.Size = new System.Drawing.Size(311, 249);
            this.fgSales.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tAlterna" +
                "te{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat," +
                "1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSea" +
                "rch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmpty" +
                "Area{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{Back" +
                "Color:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:Whi" +
                "te;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:" +
                "ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:" +
                "White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColo" +
                "r:ControlDarkDark;ForeColor:White;}\t");
            this.fgSales.TabIndex = 107;
            this.fgSales.Tree.Column = 0;
            this.fgSales.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgSales.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.DarkLines) 
            | C1.Win.C1FlexGrid.TreeStyleFlags.Lines));
            this.fgSales.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSales_AfterEdit);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.BothSmall;
            this.btnDelete.Location = new System.Drawing.Point(284, 255);
            this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 109;
            this.btnDelete.Tag = "Delete24";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.AutoSize = Caltanex.AutoSizeTypes.BothSmall;
            this.btnAdd.Location = new System.Drawing.Point(252, 255);
            this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(28, 28);
            this.btnAdd.TabIndex = 108;
            this.btnAdd.Tag = "New24";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmAddSalesFigures
            // 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(314, 339);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.fgSales);
            this.Name = "frmAddSalesFigures";
            this.Text = "Add/Edit Sales Figures";
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.fgSales, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.frmAddSalesFiguresds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgSales)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Saves the figures as the grid holds them.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// Changed is reset first so the result reflects only what happens in UpdateTable; the
			// method returns true only if Changed is still false afterwards.
			Changed = false;
			UpdateTable(daSalesFigures, frmAddSalesFiguresds.MemberSalesFigures, "Sales Figures", "ID");
			return !Changed;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Change is called only when DeleteRows returns true.
			if(Common.DeleteRows(ref fgSales))
				Change();
		}

		private void fgSales_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Change();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// New rows start with this member's ID, today's date and a zero amount.
			Common.AddDataTableRow(ref fgSales, frmAddSalesFiguresds.MemberSalesFigures
				, new Caltanex.FieldValuePair[] {
					new Caltanex.FieldValuePair("MemberID",MemberID)
					, new Caltanex.FieldValuePair("SalesMonth",System.DateTime.Today)
					, new Caltanex.FieldValuePair("Amount","0.00")}
				, "SalesMonth");
			Change();
		}
	}
}
