/*
 * Shows, in a read-only dialog, the change history recorded for one item, newest first. The
 * constructor points the connection at the program's connection string, binds the item ID to the
 * query and fills the History table the grid is bound to. Rows therefore exist before Load sizes
 * the grid to them. The print button previews the grid, and the close button ends the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Evolution;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System.Drawing.Drawing2D;

namespace Evolution.Windows
{
	public class frmViewHistory : System.Windows.Forms.Form
	{
		private Guid ID;
		private System.Data.DataSet dsHistory;
		private System.Data.DataTable dtHistory;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcUserName;
		private System.Data.DataColumn dcDate;
		private System.Data.DataColumn dcDescription;
		private System.Data.SqlClient.SqlConnection con;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlDataAdapter daHistory;
		private Caltanex.HiButton btnClose;
		private Caltanex.HiButton btnPrint;
		private C1.Win.C1FlexGrid.C1FlexGrid fgHistory;
		private System.ComponentModel.Container components = null;

		public frmViewHistory(Guid ID)
		{
			InitializeComponent();
            // Replaces the designer's default connection string; it must happen before Fill opens
            // the connection.
            con.ConnectionString = Evolution.Program.ConnectionString;
			this.ID = ID;
			daHistory.SelectCommand.CommandText = "SELECT " +
				"History.ID, History.Modified AS [Date], History.Description, Users.FullName as UserName " +
				"FROM History INNER JOIN " +
				"Users ON History.UserID = Users.ID " +
				"WHERE History.ItemID = @ItemID " +
				"ORDER BY History.Modified DESC";
			// Clearing first keeps exactly one @ItemID parameter on the command.
			daHistory.SelectCommand.Parameters.Clear();
			daHistory.SelectCommand.Parameters.AddWithValue("@ItemID", ID);
			// ID is the table's primary key, so a repeated History.ID merges into one row.
			daHistory.Fill(dtHistory);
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


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.dsHistory = new System.Data.DataSet();
			this.dtHistory = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcUserName = new System.Data.DataColumn();
			this.dcDate = new System.Data.DataColumn();
			this.dcDescription = new System.Data.DataColumn();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daHistory = new System.Data.SqlClient.SqlDataAdapter();
			this.btnClose = new Caltanex.HiButton();
			this.btnPrint = new Caltanex.HiButton();
			this.fgHistory = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.dsHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// dsHistory
			// 
			this.dsHistory.DataSetName = "dsHistory";
			this.dsHistory.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsHistory.Tables.AddRange(new System.Data.DataTable[] {
																		   this.dtHistory});
			// 
			// dtHistory
			// 
			this.dtHistory.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dcID,
																			 this.dcUserName,
																			 this.dcDate,
																			 this.dcDescription});
			this.dtHistory.Constraints.AddRange(new System.Data.Constraint[] {
																				 new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				  "ID"}, true)});
			this.dtHistory.PrimaryKey = new System.Data.DataColumn[] {
																		 this.dcID};
			this.dtHistory.TableName = "History";
			// 
			// dcID
			// 
			this.dcID.AllowDBNull = false;
			this.dcID.Caption = "ID";
			this.dcID.ColumnName = "ID";
			this.dcID.DataType = typeof(System.Guid);
			// 
			// dcUserName
			// 
			this.dcUserName.ColumnName = "UserName";
			// 
			// dcDate
			// 
			this.dcDate.ColumnName = "Date";
			this.dcDate.DataType = typeof(System.DateTime);
			// 
			// dcDescription
			// 
			this.dcDescription.ColumnName = "Description";
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=sq" +
				"lhost.example;persist security info=False;initial catalog=Evolution";
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// daHistory
			// 
			this.daHistory.SelectCommand = this.sqlSelectCommand1;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(544, 306);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 38);
			this.btnClose.TabIndex = 280;
			this.btnClose.Tag = "Close32";
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.AutoSize = Caltanex.AutoSizeTypes.AutoSizingTable;
			this.btnPrint.Location = new System.Drawing.Point(4, 307);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(36, 36);
			this.btnPrint.TabIndex = 281;
			this.btnPrint.Tag = "Print32";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// fgHistory
			// 
			this.fgHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgHistory.AllowEditing = false;
			this.fgHistory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Rows;
			this.fgHistory.BackColor = System.Drawing.SystemColors.Window;
			this.fgHistory.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:13;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;" +
				"DataType:System.Guid;}\t2{Width:134;Name:\"UserName\";Caption:\"Name\";DataType:Sy" +
				"stem.String;TextAlign:LeftCenter;}\t3{Width:70;Name:\"Date\";Caption:\"Date\";DataTy" +
				"pe:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Width:85;Name:\"De" +
				"scription\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}" +
				"\t";
			this.fgHistory.DataSource = this.dtHistory;
			this.fgHistory.ExtendLastCol = true;
			this.fgHistory.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgHistory.Location = new System.Drawing.Point(2, 3);
			this.fgHistory.Name = "fgHistory";
			this.fgHistory.Rows.Count = 1;
			this.fgHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgHistory.Size = new System.Drawing.Size(616, 302);
			this.fgHistory.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tF" +
				"ixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHig" +
				"hlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;For" +
				"eColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;B" +
				"order:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;" +
				"}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White" +
				";}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contro" +
				"lDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgHistory.TabIndex = 282;
			// 
			// frmViewHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(620, 346);
			this.ControlBox = false;
			this.Controls.Add(this.fgHistory);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmViewHistory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "View History";
			this.Load += new System.EventHandler(this.frmViewHistory_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgHistory)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private void frmViewHistory_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
			// Sizing runs here, after the constructor's Fill, so the widths and wrapped heights
			// fit the loaded text.
			fgHistory.AutoSizeCols();
			fgHistory.AutoSizeRows();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			fgHistory.PrintGrid("Evolution History Listing", PrintGridFlags.FitToPageWidth|PrintGridFlags.ShowPreviewDialog);
			// Returns focus to this dialog after the preview closes.
			this.Select();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Overrides the button's designer-set OK, so ShowDialog returns Abort.
			DialogResult = DialogResult.Abort;
			Close();
		}
	}
}
