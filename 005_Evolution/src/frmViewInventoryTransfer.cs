/*
 * Shows one inventory transfer read-only. The constructor points dataBinding at the
 * InventoryTransfers record by ID, which feeds the date and total value controls. It then looks up
 * both warehouse names separately and fills the detail table that the grid displays. The ID is
 * assigned before any field is read from dataBinding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Caltanex.SQL;

namespace Evolution
{
	public class frmViewInventoryTransfer : Evolution.Windows.frmDefaultDialog
	{
		private Caltanex.DateCombo dtDate;
		private Caltanex.NumberEditor numberEditor1;
		private Caltanex.TextBoxEx txtSource;
		private Caltanex.TextBoxEx txtDestination;
		private C1.Win.C1FlexGrid.C1FlexGrid fgTransfers;
		private SqlDataAdapter daDetails;
		private SqlCommand sqlSelectCommand1;
		private frmViewInventoryTransferDS frmViewInventoryTransferDS;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Runs only the designer setup, so no transfer is loaded.
		/// </summary>
		private frmViewInventoryTransfer() { InitializeComponent(); }

		public frmViewInventoryTransfer(Guid ID) : base(InitialStates.Update, false, true)
		{
			InitializeComponent();

			dataBinding.ID = ID;
			this.ID        = ID;

			// Single quotes in the ID text are doubled so it stays inside the quoted SQL literal.
			txtSource.Text      = Utils.StringValue("SELECT Name FROM Warehouses WHERE ID = '" + Convert.ToString(dataBinding["SourceWarehouseID"]).Replace("'", "''")      + "'", con);
			txtDestination.Text = Utils.StringValue("SELECT Name FROM Warehouses WHERE ID = '" + Convert.ToString(dataBinding["DestinationWarehouseID"]).Replace("'", "''") + "'", con);

			// Must be set before Fill; the query returns this transfer's lines sorted by product
			// name.
			daDetails.SelectCommand.Parameters["@InventoryTransferID"].Value = ID;

			daDetails.Fill(frmViewInventoryTransferDS.InventoryTransferDetails);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtDate = new Caltanex.DateCombo();
			this.numberEditor1 = new Caltanex.NumberEditor();
			this.txtSource = new Caltanex.TextBoxEx();
			this.txtDestination = new Caltanex.TextBoxEx();
			this.fgTransfers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmViewInventoryTransferDS = new frmViewInventoryTransferDS();
			this.daDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgTransfers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmViewInventoryTransferDS)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 369);
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 364);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(498, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(324, 370);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(324, 370);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(400, 370);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(400, 370);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(270, 377);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "InventoryTransfers";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// dtDate
			// 
			this.dtDate.BackColor = System.Drawing.Color.Gray;
			this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtDate.Caption = "Date";
			this.dtDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDate, "Value");
			this.dataBinding.SetDataField(this.dtDate, "Date");
			this.dtDate.Date = new System.DateTime(((long)(0)));
			this.dtDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtDate.ForeColor = System.Drawing.Color.White;
			this.dtDate.FormatString = "MMM/d/yyyy";
			this.dtDate.Location = new System.Drawing.Point(129, 4);
			this.dtDate.Name = "dtDate";
			this.dtDate.ReadOnly = true;
			this.dtDate.ShowButton = false;
			this.dtDate.Size = new System.Drawing.Size(120, 24);
			this.dtDate.TabIndex = 106;
			// 
			// numberEditor1
			// 
			this.numberEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numberEditor1.BackColor = System.Drawing.Color.Gray;
			this.numberEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numberEditor1.Caption = "Total Value";
			this.numberEditor1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.numberEditor1, "Value");
			this.dataBinding.SetDataField(this.numberEditor1, "TotalValue");
			this.numberEditor1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numberEditor1.ForeColor = System.Drawing.Color.White;
			this.numberEditor1.FormatString = "c";
			this.numberEditor1.Location = new System.Drawing.Point(358, 4);
			this.numberEditor1.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.numberEditor1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numberEditor1.Name = "numberEditor1";
			this.numberEditor1.ReadOnly = true;
			this.numberEditor1.ShowButton = false;
			this.numberEditor1.Size = new System.Drawing.Size(114, 24);
			this.numberEditor1.TabIndex = 107;
			// 
			// txtSource
			// 
			this.txtSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSource.BackColor = System.Drawing.Color.Gray;
			this.txtSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSource.Caption = "Source Warehouse";
			this.txtSource.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSource.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSource.ForeColor = System.Drawing.Color.White;
			this.txtSource.Location = new System.Drawing.Point(129, 30);
			this.txtSource.Name = "txtSource";
			this.txtSource.ReadOnly = true;
			this.txtSource.Size = new System.Drawing.Size(343, 24);
			this.txtSource.TabIndex = 108;
			this.txtSource.Text = "";
			// 
			// txtDestination
			// 
			this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDestination.BackColor = System.Drawing.Color.Gray;
			this.txtDestination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDestination.Caption = "Destination Warehouse";
			this.txtDestination.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtDestination.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDestination.ForeColor = System.Drawing.Color.White;
			this.txtDestination.Location = new System.Drawing.Point(129, 56);
			this.txtDestination.Name = "txtDestination";
			this.txtDestination.ReadOnly = true;
			this.txtDestination.Size = new System.Drawing.Size(343, 24);
			this.txtDestination.TabIndex = 108;
			this.txtDestination.Text = "";
			// 
			// fgTransfers
			// 
			this.fgTransfers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTransfers.AllowEditing = false;
			this.fgTransfers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTransfers.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
			this.fgTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fgTransfers.BackColor = System.Drawing.SystemColors.Window;
			this.fgTransfers.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
				":System.Guid;}\t2{Width:164;Name:\"ProductName\";Caption:\"Product\";DataType:System.String;" +
				"TextAlign:LeftCenter;}\t3{Width:73;Name:\"Units\";Caption:\"Units\";DataType:System.Int" +
				"32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"SerialNo\";Captio" +
				"n:\"Serial #\";DataType:System.String;TextAlign:LeftCenter;}\t5{Name:\"StockValue\"" +
				";Caption:\"Value\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFi" +
				"xed:RightCenter;}\t";
			this.fgTransfers.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fgTransfers.DataSource = this.frmViewInventoryTransferDS.InventoryTransferDetails;
			this.fgTransfers.ExtendLastCol = true;
			this.fgTransfers.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTransfers.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgTransfers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgTransfers.Location = new System.Drawing.Point(4, 84);
			this.fgTransfers.Name = "fgTransfers";
			this.fgTransfers.Rows.Count = 1;
			this.fgTransfers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTransfers.ScrollTips = true;
			this.fgTransfers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTransfers.ShowCursor = true;
			this.fgTransfers.ShowErrors = true;
			this.fgTransfers.Size = new System.Drawing.Size(469, 276);
			this.fgTransfers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:" +
				"Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,Control" +
				"Dark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;Format:\"c\";}\t" +
				"Search{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tE" +
				"mptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{" +
				"BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.fgTransfers.TabIndex = 109;
			// 
			// frmViewInventoryTransferDS
			// 
			this.frmViewInventoryTransferDS.DataSetName = "frmViewInventoryTransferDS";
			this.frmViewInventoryTransferDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// daDetails
			// 
			this.daDetails.SelectCommand = this.sqlSelectCommand1;
			this.daDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InventoryTransferDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
                        new System.Data.Common.DataColumnMapping("Units", "Units"),
                        new System.Data.Common.DataColumnMapping("SerialNo", "SerialNo"),
                        new System.Data.Common.DataColumnMapping("StockValue", "StockValue")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT InventoryTransferDetails.ID, Products.Name AS ProductName, InventoryTransferDetails.Units, InventoryTransferDetails.SerialNo, InventoryTransferDetails.StockValue FROM InventoryTransferDetails INNER JOIN Products ON InventoryTransferDetails.ProductID = Products.ID WHERE (InventoryTransferDetails.InventoryTransferID = @InventoryTransferID) ORDER BY Products.Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InventoryTransferID", System.Data.SqlDbType.UniqueIdentifier, 16, "InventoryTransferID"));
			// 
			// frmViewInventoryTransfer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(476, 411);
			this.Controls.Add(this.fgTransfers);
			this.Controls.Add(this.txtSource);
			this.Controls.Add(this.numberEditor1);
			this.Controls.Add(this.dtDate);
			this.Controls.Add(this.txtDestination);
			this.Name = "frmViewInventoryTransfer";
			this.Text = "View Transfer Information";
			this.Controls.SetChildIndex(this.txtDestination, 0);
			this.Controls.SetChildIndex(this.dtDate, 0);
			this.Controls.SetChildIndex(this.numberEditor1, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.txtSource, 0);
			this.Controls.SetChildIndex(this.fgTransfers, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgTransfers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmViewInventoryTransferDS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
