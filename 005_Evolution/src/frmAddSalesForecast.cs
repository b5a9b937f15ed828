/*
 * Shows one member's sales forecast history in a read-only grid and lets the user add a new
 * forecast revision. The constructor binds the member ID into the history query and fills the
 * dataset table that the grid is bound to. Revising inserts a row dated today and then reloads the
 * history. When the member already has rows, the new row copies the purchase figures from the
 * newest one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddSalesForecast : frmDefaultDialog
	{
		System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only when a connection string exists. Both the first load and each revision use it.
		/// </summary>
		Guid MemberID;
		C1FlexGrid fgForecasts;
		private SqlDataAdapter daForecastHistory;
		private SqlCommand sqlSelectCommand1;
		private frmAddSalesForecastds frmAddSalesForecastds;
		private Caltanex.NumberEditor txtForecast;
		private Caltanex.HiButton btnRevise;

		public frmAddSalesForecast(Guid MemberID) : base(InitialStates.Add, false, true)
		{
			InitializeComponent();

			// With no connection string the form stays empty: no member ID is stored and no
			// history is loaded.
			if(Program.ConnectionString == string.Empty) { return ; }

			this.MemberID = MemberID;

			daForecastHistory.SelectCommand.Parameters["@MemberID"].Value = MemberID;
			daForecastHistory.Fill(frmAddSalesForecastds.MemberSalesForecasts);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			this.fgForecasts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddSalesForecastds = new Evolution.frmAddSalesForecastds();
			this.daForecastHistory = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.txtForecast = new Caltanex.NumberEditor();
			this.btnRevise = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.fgForecasts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddSalesForecastds)).BeginInit();
			this.SuspendLayout();
			// 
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
			this.lblSeparator.Location = new System.Drawing.Point(-2, 265);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(483, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(309, 271);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(309, 271);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(385, 271);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(385, 271);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(255, 278);
			this.chkPrint.Name = "chkPrint";
			// 
			// fgForecasts
			// 
			this.fgForecasts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgForecasts.AllowEditing = false;
			this.fgForecasts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgForecasts.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgForecasts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgForecasts.BackColor = System.Drawing.Color.Gainsboro;
			this.fgForecasts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgForecasts.ColumnInfo = @"3,0,0,0,0,90,Columns:0{Width:103;Name:""RevisionDate"";Caption:""Revised"";DataType:System.DateTime;Format:""MMM/dd/yyyy"";TextAlign:LeftCenter;}	1{Width:183;Name:""FullName"";Caption:""Revised By"";DataType:System.String;TextAlign:LeftCenter;}	2{Width:66;Name:""Forcast"";Caption:""Forecast"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	";
			this.fgForecasts.DataSource = this.frmAddSalesForecastds.MemberSalesForecasts;
			this.fgForecasts.ExtendLastCol = true;
			this.fgForecasts.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgForecasts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgForecasts.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.fgForecasts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgForecasts.Location = new System.Drawing.Point(2, 66);
			this.fgForecasts.Name = "fgForecasts";
			this.fgForecasts.Rows.Count = 1;
			this.fgForecasts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgForecasts.ScrollTips = true;
			this.fgForecasts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgForecasts.ShowSort = false;
			this.fgForecasts.Size = new System.Drawing.Size(457, 198);
			this.fgForecasts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}	Alt" +
		"ernate{BackColor:White;}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1" +
		",ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Sea" +
		"rch{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	Empty" +
		"Area{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}	GrandTotal{B" +
		"ackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:" +
		"White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{Back" +
		"Color:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;Fo" +
		"reColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{" +
		"BackColor:ControlDarkDark;ForeColor:White;}	");
			this.fgForecasts.TabIndex = 106;
			this.fgForecasts.Tree.Column = 0;
			this.fgForecasts.Tree.LineColor = System.Drawing.Color.Gray;
			this.fgForecasts.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			// 
			// frmAddSalesForecastds
			// 
			this.frmAddSalesForecastds.DataSetName = "frmAddSalesForecastds";
			this.frmAddSalesForecastds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// daForecastHistory
			// 
			this.daForecastHistory.SelectCommand = this.sqlSelectCommand1;
			this.daForecastHistory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberSalesForecasts", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Forcast", "Forcast"),
                        new System.Data.Common.DataColumnMapping("RevisionDate", "RevisionDate"),
                        new System.Data.Common.DataColumnMapping("FullName", "FullName")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT MemberSalesForecasts.Forcast, MemberSalesForecasts.RevisionDate, Users.FullName FROM MemberSalesForecasts LEFT OUTER JOIN Users ON MemberSalesForecasts.UserID = Users.ID WHERE (MemberSalesForecasts.MemberID = @MemberID) ORDER BY MemberSalesForecasts.RevisionDate DESC, MemberSalesForecasts.Modified DESC";
			this.sqlSelectCommand1.Connection = base.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberID"));
			// 
			// txtForecast
			// 
			this.txtForecast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtForecast.Caption = "New Forecast";
			this.txtForecast.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtForecast.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtForecast.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtForecast, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtForecast.Location = new System.Drawing.Point(82, 17);
			this.txtForecast.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.txtForecast.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
			this.txtForecast.Name = "txtForecast";
			this.txtForecast.Size = new System.Drawing.Size(115, 24);
			this.txtForecast.TabIndex = 107;
			// 
			// btnRevise
			// 
			this.btnRevise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRevise.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnRevise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRevise.Location = new System.Drawing.Point(210, 12);
			this.btnRevise.Name = "btnRevise";
			this.btnRevise.Size = new System.Drawing.Size(84, 38);
			this.btnRevise.TabIndex = 108;
			this.btnRevise.Tag = "Save32";
			this.btnRevise.Text = "Revise Forecast";
			this.btnRevise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRevise.Click += new System.EventHandler(this.btnRevise_Click);
			// 
			// frmAddSalesForecast
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(461, 312);
			this.Controls.Add(this.btnRevise);
			this.Controls.Add(this.txtForecast);
			this.Controls.Add(this.fgForecasts);
			this.Name = "frmAddSalesForecast";
			this.Text = "Sales Forecast";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.fgForecasts, 0);
			this.Controls.SetChildIndex(this.txtForecast, 0);
			this.Controls.SetChildIndex(this.btnRevise, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgForecasts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddSalesForecastds)).EndInit();
			this.ResumeLayout(false);

		}

		private void btnRevise_Click(object sender, System.EventArgs e)
		{
			// If the editor is empty, nothing is inserted and the grid is left as it is.
			if(txtForecast.Value == null || txtForecast.Value == DBNull.Value) { return; }

			using(System.Data.DataTable data=Utils.DataTable("SELECT * FROM MemberSalesForecasts WHERE MemberID = '" + MemberID.ToString() + "' ORDER BY RevisionDate DESC, Modified DESC", con))
			{
				using(SqlCommand cmd = new SqlCommand())
				{
					cmd.Connection = con;
					cmd.Parameters.Add("@MemberID", SqlDbType.UniqueIdentifier).Value = MemberID;
					cmd.Parameters.AddWithValue("@UserID", User.UserID);
					cmd.Parameters.AddWithValue("@Forcast", txtForecast.Value);
					cmd.Parameters.Add("@RevisionDate", SqlDbType.DateTime).Value = DateTime.Today;

					// The rows are sorted newest first, so Rows[0] is the latest revision. Its
					// purchase figures and fiscal month carry over to the new row.
					if(data.Rows.Count > 0)
					{
						cmd.CommandText = "INSERT INTO MemberSalesForecasts (MemberID, UserID, YTDPurchases, LYTDPurchases, YTDAsOf, FiscalMonth, Forcast, RevisionDate, ModifiedByID) VALUES (@MemberID, @UserID, @YTDPurchases, @LYTDPurchases, @YTDAsOf, @FiscalMonth, @Forcast, @RevisionDate, @UserID)";
						cmd.Parameters.AddWithValue("@YTDPurchases", data.Rows[0]["YTDPurchases"]);
						cmd.Parameters.AddWithValue("@LYTDPurchases", data.Rows[0]["LYTDPurchases"]);
						cmd.Parameters.AddWithValue("@YTDAsOf", data.Rows[0]["YTDAsOf"]);
						cmd.Parameters.AddWithValue("@FiscalMonth", data.Rows[0]["FiscalMonth"]);
					}
					else
					{
						cmd.CommandText = "INSERT INTO MemberSalesForecasts (MemberID, UserID, Forcast, RevisionDate, ModifiedByID) VALUES (@MemberID, @UserID, @Forcast, @RevisionDate, @UserID)";
					}

					// The connection is opened only if it was closed, and the finally block closes
					// it again even if the insert throws. A connection that was already open stays
					// open.
					bool wasClosed = con.State == ConnectionState.Closed;
					if(wasClosed) { con.Open(); }
					try
					{
						cmd.ExecuteNonQuery();
					}
					finally
					{
						if(wasClosed) { con.Close(); }
					}
				}
			}

			// The table is emptied and then filled again, so the grid shows the full history from
			// the database, including the new row.
			frmAddSalesForecastds.MemberSalesForecasts.Clear();

			daForecastHistory.SelectCommand.Parameters["@MemberID"].Value = MemberID;
			daForecastHistory.Fill(frmAddSalesForecastds.MemberSalesForecasts);
		}
	}
}
