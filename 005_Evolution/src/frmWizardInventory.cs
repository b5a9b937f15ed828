/*
 * Runs a wizard that receives a purchase-order shipment into a warehouse and writes the resulting
 * inventory, manifest and journal records to SQL Server. One constructor starts from a warehouse
 * and lets the user pick an open order; the other starts from an order and lets the user pick one
 * of the warehouses on its lines; FromWarehouse records which path is active so Next and Back can
 * route around the unused selection page. The item page lists only the order lines that still have
 * units outstanding, either as counts to type in or, when the division requires serial numbers, as
 * one child row per expected unit. Finish reads that grid in one pass on the form's single open
 * connection, then marks manifests received and the order complete once nothing is outstanding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Evolution;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmWizardInventory.
	/// </summary>
	public class frmWizardInventory : System.Windows.Forms.Form
	{
		#region Code Behind Interface

		/// <summary>
		/// Warehouse receiving the goods; set by the first constructor or by the warehouse
		/// drop-down, and used in every item query and insert.
		/// </summary>
		private Guid WarehouseID = Guid.Empty;
		/// <summary>
		/// Purchase order being received; set by the second constructor or by the shipment
		/// drop-down, and used to pick the lines to show and to close the order on Finish.
		/// </summary>
		private Guid OrderID = Guid.Empty;

		#endregion

		/// <summary>
		/// Page order in its Pages collection matters, because Next and Back fall back to stepping
		/// SelectedPageIndex by one.
		/// </summary>
		private Wizard wizard;
		private Caltanex.Panel pnlWelcome;
		private Label label1;
		private Caltanex.Panel pnlSelectShipment;
		private Caltanex.Panel pnlCheckInItemsJustTotals;
		private Caltanex.Panel pnlCheckInItemsSerials;
		private Caltanex.Panel pnlFinished;
		private Label label2;
		/// <summary>
		/// Opened once in the constructor with Program.ConnectionString and shared by every query
		/// and command until the form closes.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private C1.Win.C1FlexGrid.C1FlexGrid fgJustTotals;
		private Label label4;
		private Label label5;
		private C1.Win.C1FlexGrid.C1FlexGrid fgSerials;
		private Label label6;
		private ComboBoxEx cboShipmentList;
		private Caltanex.Panel pnlSelectWarehouse;
		private ComboBoxEx cboWarehouse;
		private Label label3;
		private Label label7;
		private TextBoxEx txtReferenceNo;
		private HiButton btnAddItem;
		private HiButton btnDeleteItem;

		/// <summary>
		/// Chooses between the count grid and the serial grid, both for navigation and for which
		/// branch Finish runs.
		/// </summary>
		private bool UseSerials = false;
		/// <summary>
		/// True only for the warehouse-first constructor; makes Welcome lead to the shipment page
		/// and item pages go back to it, otherwise to the warehouse page.
		/// </summary>
		private bool FromWarehouse = false;
		/// <summary>
		/// True while Back moves from the finish page to an item page, so the grid keeps its entries.
		/// </summary>
		private bool ReturningFromFinished = false;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the six pages and wires the event handlers; the Pages order gives the indexes 0
		/// Welcome, 1 shipment, 2 warehouse, 3 counts, 4 serials, 5 finished.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardInventory));
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlSelectShipment = new Caltanex.Panel();
			this.cboShipmentList = new Caltanex.ComboBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSelectWarehouse = new Caltanex.Panel();
			this.cboWarehouse = new Caltanex.ComboBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlCheckInItemsJustTotals = new Caltanex.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.fgJustTotals = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlCheckInItemsSerials = new Caltanex.Panel();
			this.btnDeleteItem = new Caltanex.HiButton();
			this.btnAddItem = new Caltanex.HiButton();
			this.fgSerials = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlFinished = new Caltanex.Panel();
			this.txtReferenceNo = new Caltanex.TextBoxEx();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlSelectShipment.SuspendLayout();
			this.pnlSelectWarehouse.SuspendLayout();
			this.pnlCheckInItemsJustTotals.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgJustTotals)).BeginInit();
			this.pnlCheckInItemsSerials.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSerials)).BeginInit();
			this.pnlFinished.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlSelectWarehouse);
			this.wizard.Controls.Add(this.pnlSelectShipment);
			this.wizard.Controls.Add(this.pnlCheckInItemsJustTotals);
			this.wizard.Controls.Add(this.pnlCheckInItemsSerials);
			this.wizard.Controls.Add(this.pnlFinished);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
            this.pnlWelcome,
            this.pnlSelectShipment,
            this.pnlSelectWarehouse,
            this.pnlCheckInItemsJustTotals,
            this.pnlCheckInItemsSerials,
            this.pnlFinished});
			this.wizard.Size = new System.Drawing.Size(529, 351);
			this.wizard.TabIndex = 0;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(529, 309);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(7, 107);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(514, 70);
			this.label1.TabIndex = 2;
			this.label1.Text = "Welcome to the Inventory Wizard. This wizard will assist you in receiving a shipme" +
				"nt of new goods into a warehouse.  Please follow the instructions on the screen" +
				" to fill in the information required by your company so that they items may be" +
				" finalized.";
			// 
			// pnlSelectShipment
			// 
			this.pnlSelectShipment.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlSelectShipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectShipment.Controls.Add(this.cboShipmentList);
			this.pnlSelectShipment.Controls.Add(this.label2);
			this.pnlSelectShipment.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectShipment.Name = "pnlSelectShipment";
			this.pnlSelectShipment.Size = new System.Drawing.Size(529, 309);
			this.pnlSelectShipment.TabIndex = 5;
			this.pnlSelectShipment.ThemeAware = true;
			// 
			// cboShipmentList
			// 
			this.cboShipmentList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboShipmentList.Caption = "Pending Shipments";
			this.cboShipmentList.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboShipmentList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboShipmentList.Location = new System.Drawing.Point(174, 156);
			this.cboShipmentList.Name = "cboShipmentList";
			this.cboShipmentList.NullValue = ((object)(resources.GetObject("cboShipmentList.NullValue")));
			this.cboShipmentList.SelectedItem = null;
			this.cboShipmentList.Size = new System.Drawing.Size(262, 24);
			this.cboShipmentList.TabIndex = 6;
			this.cboShipmentList.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboShipmentList.ValueChanged += new System.EventHandler(this.cboShipmentList_ValueChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(514, 34);
			this.label2.TabIndex = 3;
			this.label2.Text = "Please select the order that you are receiving from the list of shipments that ar" +
				"e outstanding below:";
			// 
			// pnlSelectWarehouse
			// 
			this.pnlSelectWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlSelectWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectWarehouse.Controls.Add(this.cboWarehouse);
			this.pnlSelectWarehouse.Controls.Add(this.label3);
			this.pnlSelectWarehouse.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectWarehouse.Name = "pnlSelectWarehouse";
			this.pnlSelectWarehouse.Size = new System.Drawing.Size(529, 309);
			this.pnlSelectWarehouse.TabIndex = 9;
			this.pnlSelectWarehouse.Text = "pnlSelectWarehouse";
			this.pnlSelectWarehouse.ThemeAware = true;
			// 
			// cboWarehouse
			// 
			this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboWarehouse.Caption = "Warehouse";
			this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboWarehouse.Location = new System.Drawing.Point(174, 158);
			this.cboWarehouse.Name = "cboWarehouse";
			this.cboWarehouse.NullValue = ((object)(resources.GetObject("cboWarehouse.NullValue")));
			this.cboWarehouse.SelectedItem = null;
			this.cboWarehouse.Size = new System.Drawing.Size(262, 24);
			this.cboWarehouse.TabIndex = 8;
			this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboWarehouse.ValueChanged += new System.EventHandler(this.cboWarehouse_ValueChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(6, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(514, 34);
			this.label3.TabIndex = 7;
			this.label3.Text = "Please select the warehouse that will receive this order from the list below. Whe" +
				"n complete, click the next button below.";
			// 
			// pnlCheckInItemsJustTotals
			// 
			this.pnlCheckInItemsJustTotals.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlCheckInItemsJustTotals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCheckInItemsJustTotals.Controls.Add(this.label4);
			this.pnlCheckInItemsJustTotals.Controls.Add(this.fgJustTotals);
			this.pnlCheckInItemsJustTotals.Location = new System.Drawing.Point(0, 0);
			this.pnlCheckInItemsJustTotals.Name = "pnlCheckInItemsJustTotals";
			this.pnlCheckInItemsJustTotals.Size = new System.Drawing.Size(529, 309);
			this.pnlCheckInItemsJustTotals.TabIndex = 6;
			this.pnlCheckInItemsJustTotals.ThemeAware = true;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(7, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(514, 34);
			this.label4.TabIndex = 4;
			this.label4.Text = "Please enter the number of items received for each product listed below from the" +
				" Order Placed:";
			// 
			// fgJustTotals
			// 
			this.fgJustTotals.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgJustTotals.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgJustTotals.BackColor = System.Drawing.SystemColors.Window;
			this.fgJustTotals.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.fgJustTotals.ColumnInfo = "6,5,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"ProductID\"" +
				";Caption:\"ProductID\";Visible:False;}\t2{Name:\"Price\";Caption:\"Price\";Visible:" +
				"False;DataType:System.Decimal;}\t3{Width:301;Name:\"Product\";Caption:\"Product\";A" +
				"llowDragging:False;AllowResizing:False;AllowEditing:False;DataType:System.String" +
				";TextAlign:LeftCenter;}\t4{AllowSorting:False;Name:\"Units\";Caption:\"Units Expe" +
				"cted\";AllowDragging:False;AllowResizing:False;AllowEditing:False;DataType:Syste" +
				"m.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Width:110;Name:" +
				"\"NoReceived\";Caption:\"# Received\";DataType:System.Int32;TextAlign:RightCenter;T" +
				"extAlignFixed:RightCenter;}\t";
			this.fgJustTotals.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgJustTotals.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgJustTotals.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgJustTotals.Location = new System.Drawing.Point(6, 57);
			this.fgJustTotals.Name = "fgJustTotals";
			this.fgJustTotals.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgJustTotals.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.fgJustTotals.Size = new System.Drawing.Size(520, 247);
			this.fgJustTotals.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Cont" +
				"rol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:" +
				"Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat" +
				",1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal" +
				"0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDa" +
				"rkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgJustTotals.TabIndex = 0;
			// 
			// pnlCheckInItemsSerials
			// 
			this.pnlCheckInItemsSerials.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlCheckInItemsSerials.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCheckInItemsSerials.Controls.Add(this.btnDeleteItem);
			this.pnlCheckInItemsSerials.Controls.Add(this.btnAddItem);
			this.pnlCheckInItemsSerials.Controls.Add(this.fgSerials);
			this.pnlCheckInItemsSerials.Controls.Add(this.label5);
			this.pnlCheckInItemsSerials.Location = new System.Drawing.Point(0, 0);
			this.pnlCheckInItemsSerials.Name = "pnlCheckInItemsSerials";
			this.pnlCheckInItemsSerials.Size = new System.Drawing.Size(529, 309);
			this.pnlCheckInItemsSerials.TabIndex = 7;
			this.pnlCheckInItemsSerials.ThemeAware = true;
			// 
			// btnDeleteItem
			// 
			this.btnDeleteItem.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnDeleteItem.Location = new System.Drawing.Point(489, 269);
			this.btnDeleteItem.Name = "btnDeleteItem";
			this.btnDeleteItem.Size = new System.Drawing.Size(36, 36);
			this.btnDeleteItem.TabIndex = 8;
			this.btnDeleteItem.Tag = "Delete32";
			this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
			// 
			// btnAddItem
			// 
			this.btnAddItem.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnAddItem.Location = new System.Drawing.Point(449, 269);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(36, 36);
			this.btnAddItem.TabIndex = 7;
			this.btnAddItem.Tag = "New32";
			this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
			// 
			// fgSerials
			// 
			this.fgSerials.BackColor = System.Drawing.SystemColors.Window;
			this.fgSerials.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.fgSerials.ColumnInfo = "5,4,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"ProductID\"" +
				";Caption:\"ProductID\";Visible:False;}\t2{Name:\"Price\";Caption:\"Price\";Visible:" +
				"False;DataType:System.Decimal;}\t3{Width:351;Name:\"Product\";Caption:\"Product\";D" +
				"ataType:System.String;TextAlign:LeftCenter;}\t4{Width:148;Name:\"Serial\";Caption" +
				":\"Serial #\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgSerials.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgSerials.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgSerials.Location = new System.Drawing.Point(4, 82);
			this.fgSerials.Name = "fgSerials";
			this.fgSerials.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgSerials.ScrollTips = true;
			this.fgSerials.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.fgSerials.ShowErrors = true;
			this.fgSerials.Size = new System.Drawing.Size(520, 184);
			this.fgSerials.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Borde" +
				"r:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
				"}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
				"al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Bac" +
				"kColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fo" +
				"reColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal" +
				"5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgSerials.TabIndex = 6;
			this.fgSerials.Tree.Column = 3;
			this.fgSerials.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Dots | C1.Win.C1FlexGrid.TreeStyleFlags.Lines)
            | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols)));
			this.fgSerials.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSerials_BeforeEdit);
			this.fgSerials.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgSerials_AfterSelChange);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(7, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(514, 68);
			this.label5.TabIndex = 5;
			this.label5.Text = "Please enter the serial numbers for each of the items on each product that were r" +
				"eceived. Hitting enter will move you to the next item.  For any items that did n" +
				"ot arrive in this shipment select that item and hit the delete button below to r" +
				"emove it from the shipment so that it does not get entered into inventory.";
			// 
			// pnlFinished
			// 
			this.pnlFinished.Anchor = ((System.Windows.Forms.AnchorStyles)(0));
			this.pnlFinished.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFinished.Controls.Add(this.txtReferenceNo);
			this.pnlFinished.Controls.Add(this.label6);
			this.pnlFinished.Controls.Add(this.label7);
			this.pnlFinished.Location = new System.Drawing.Point(0, 0);
			this.pnlFinished.Name = "pnlFinished";
			this.pnlFinished.Size = new System.Drawing.Size(529, 309);
			this.pnlFinished.TabIndex = 8;
			this.pnlFinished.ThemeAware = true;
			// 
			// txtReferenceNo
			// 
			this.txtReferenceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtReferenceNo.Caption = "Reference #";
			this.txtReferenceNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtReferenceNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtReferenceNo.Location = new System.Drawing.Point(115, 122);
			this.txtReferenceNo.MaxLength = 50;
			this.txtReferenceNo.Name = "txtReferenceNo";
			this.txtReferenceNo.Size = new System.Drawing.Size(326, 24);
			this.txtReferenceNo.TabIndex = 7;
			this.txtReferenceNo.Text = "";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(4, 7);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(514, 38);
			this.label6.TabIndex = 6;
			this.label6.Text = "Congratuations, you have taken in this order successfully!  Please enter any refer" +
				"ence # or bill of laiding number that you might have for this order below:";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(6, 241);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(514, 38);
			this.label7.TabIndex = 6;
			this.label7.Text = "Click Finish to have all of your entries committed to the system, or click back t" +
				"o make corrections as necessary.";
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION;packet size=4096;integrated security=SSPI;data source=d" +
				"bserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// frmWizardInventory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(529, 351);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWizardInventory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Inventory Wizard";
			this.Load += new System.EventHandler(this.frmWizardInventory_Load);
			this.Closed += new System.EventHandler(this.frmWizardInventory_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlSelectShipment.ResumeLayout(false);
			this.pnlSelectWarehouse.ResumeLayout(false);
			this.pnlCheckInItemsJustTotals.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgJustTotals)).EndInit();
			this.pnlCheckInItemsSerials.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSerials)).EndInit();
			this.pnlFinished.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Warehouse-first entry: the warehouse is fixed and the user chooses which open order is
		/// arriving.
		/// </summary>
		public frmWizardInventory(Guid WarehouseID)
		{
			InitializeComponent();
			
			//	Check that connection string is not emtpy for security reasons
			if(Program.ConnectionString == string.Empty)
				return;
			
			//	Set the connection string that was passed
			this.con.ConnectionString = Program.ConnectionString;
			// If the connection string is empty the constructor returns before this, so the
			// connection stays closed and nothing is filled in.
			this.con.Open();

			this.WarehouseID = WarehouseID;

			// Lists orders of the user's division that have been placed (OrderedOn set) but not
			// completed, oldest first, labelled with the PO number, member name and order date.
			Common.FillDropDownList("SELECT " +
				"MemberPurchaseOrders.ID, " +
				"'PO#: ' + CAST(MemberPurchaseOrders.PONo AS NVARCHAR) + ' ' + Members.Name + ', Ordered On: ' + CONVERT(nvarchar, MemberPurchaseOrders.OrderedOn, 107) AS Name " +
				"FROM " +
				"MemberPurchaseOrders INNER JOIN Members ON MemberPurchaseOrders.MemberID = Members.ID " +
				"WHERE (NOT MemberPurchaseOrders.OrderedOn IS NULL AND MemberPurchaseOrders.CompletedOn IS NULL) AND MemberPurchaseOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' " +
				"ORDER BY MemberPurchaseOrders.OrderedOn", ref this.cboShipmentList, "ID", "Name");
			
			// Load reads this same setting again, so the order-first constructor also gets it.
			this.UseSerials = ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "RequireSerialNosIncoming", User.CompanyDivisionID));
			#region Bottom-Up Inventory
			// Starts on Welcome; FromWarehouse then routes Next to the shipment page.
			this.wizard.SelectedPageIndex = 0;
			this.FromWarehouse = true;
			#endregion
		}

		/// <summary>
		/// OrderID is a MemberPurchaseOrderID
		/// </summary>
		/// <param name="OrderID"></param>
		public frmWizardInventory(Guid OrderID, bool isOrder)
		{
			// Order-first entry: the order is fixed and the user chooses which of its warehouses
			// is receiving. FromWarehouse stays false.
			InitializeComponent();
			//	Check that connection string is not emtpy for security reasons
			if(Program.ConnectionString == string.Empty)
				return;
			
			//	Set the connection string that was passed
			this.con.ConnectionString = Program.ConnectionString;
			this.con.Open();

			this.OrderID = OrderID;

			// Offers only warehouses that appear on this order's detail lines, each once, sorted
			// by name.
			Common.FillDropDownList("SELECT DISTINCT " +
				"  Warehouses.ID " +
				", Warehouses.Name " +
				"FROM MemberPurchaseOrderDetails INNER JOIN Warehouses " +
				"  ON MemberPurchaseOrderDetails.WarehouseID = Warehouses.ID " +
				"WHERE MemberPurchaseOrderID = '" + OrderID + "' " +
				"ORDER BY Warehouses.Name", ref this.cboWarehouse, "ID", "Name");
		}
		
		/// <summary>
		/// Releases the container's components; the connection is closed separately in the Closed
		/// handler.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Rebuilds the count grid from the order lines for the current OrderID and WarehouseID,
		/// leaving the received column blank for the user to fill.
		/// </summary>
		private void DisplayItems()
		{
			//	Don't keep painting each time something is inserted
			this.fgJustTotals.Redraw = false;

			//	Clear the grid values
			this.fgJustTotals.Rows.Count = 1;

			// Product and Units are read-only in the column setup, and greying them leaves #
			// Received as the only cell that looks editable.
			this.fgJustTotals.Cols["Product"].StyleNew.BackColor = Color.Gray;
			this.fgJustTotals.Cols["Product"].StyleNew.ForeColor = Color.White;

			this.fgJustTotals.Cols["Units"].StyleNew.BackColor = Color.Gray;
			this.fgJustTotals.Cols["Units"].StyleNew.ForeColor = Color.White;

			// Units is what remains to arrive: ordered units minus everything already on
			// ShipmentManifest for that line. For example, 10 ordered with manifests of 3 and 2
			// shows 5, and a fully received line is left out.
			using(DataTable dt = Caltanex.SQL.Utils.DataTable(
				"SELECT " +
				  "MemberPurchaseOrderDetails.ID " +
				", Products.Name AS Product" +
				", MemberPurchaseOrderDetails.ProductID" +
				", MemberPurchaseOrderDetails.Price " +
				", MemberPurchaseOrderDetails.Units - ISNULL((SELECT SUM(Units) FROM ShipmentManifest WHERE ShipmentManifest.ItemID = MemberPurchaseOrderDetails.ID), 0) AS Units " +
				"FROM MemberPurchaseOrderDetails INNER JOIN Products " +
				"  ON MemberPurchaseOrderDetails.ProductID = Products.ID " +
				"WHERE (MemberPurchaseOrderDetails.Units > ISNULL((SELECT SUM(Units) FROM ShipmentManifest WHERE ShipmentManifest.ItemID = MemberPurchaseOrderDetails.ID), 0)) " +
				"  AND MemberPurchaseOrderDetails.MemberPurchaseOrderID = '" + this.OrderID + "' AND MemberPurchaseOrderDetails.WarehouseID = '" + this.WarehouseID + "' " +
				"ORDER BY Products.Name", this.con))
			{
				// ID, ProductID and Price go into hidden columns so Finish can write the manifest
				// and valuation without querying again.
				foreach(DataRow dr in dt.Rows)
				{
					Row row = this.fgJustTotals.Rows.Add();

					row["Product"] = dr["Product"];
					row["Units"] = dr["Units"];
					row["ID"] = dr["ID"];
					row["ProductID"] = dr["ProductID"];
					row["Price"] = dr["Price"];
				}
			}

			//	Paint the grid again now that all rows are in
			this.fgJustTotals.Redraw = true;
		}

		/// <summary>
		/// Rebuilds the serial grid as a two-level tree: a grey header per order line and one blank
		/// child row per outstanding unit for a serial number.
		/// </summary>
		private void DisplayItemSerials()
		{
			//	Don't keep painting each time something is inserted
			this.fgSerials.Redraw = false;

			//	Clear the grid values
			this.fgSerials.Rows.Count = 1;

			this.fgSerials.Cols["Product"].StyleNew.BackColor = Color.Gray;
			this.fgSerials.Cols["Product"].StyleNew.ForeColor = Color.White;

			// Same outstanding-units query as DisplayItems, so both grids offer the same lines.
			using(DataTable dt = Caltanex.SQL.Utils.DataTable(
				"SELECT " +
				  "MemberPurchaseOrderDetails.ID " +
				", Products.Name AS Product" +
				", MemberPurchaseOrderDetails.ProductID" +
				", MemberPurchaseOrderDetails.Price " +
				", MemberPurchaseOrderDetails.Units - ISNULL((SELECT SUM(Units) FROM ShipmentManifest WHERE ShipmentManifest.ItemID = MemberPurchaseOrderDetails.ID), 0) AS Units " +
				"FROM MemberPurchaseOrderDetails INNER JOIN Products " +
				"  ON MemberPurchaseOrderDetails.ProductID = Products.ID " +
				"WHERE (MemberPurchaseOrderDetails.Units > ISNULL((SELECT SUM(Units) FROM ShipmentManifest WHERE ShipmentManifest.ItemID = MemberPurchaseOrderDetails.ID), 0)) " +
				"  AND MemberPurchaseOrderDetails.MemberPurchaseOrderID = '" + this.OrderID + "' AND MemberPurchaseOrderDetails.WarehouseID = '" + this.WarehouseID + "' " +
				"ORDER BY Products.Name", this.con))
			{
				foreach(DataRow dr in dt.Rows)
				{
					Row row = this.fgSerials.Rows.Add();

					// The header shows the outstanding count, e.g. "Widget (3)"; btnAddItem strips
					// this suffix back off to get the product name.
					row["Product"] = dr["Product"] + " (" + dr["Units"] + ")";
					row["ID"] = dr["ID"];
					row["ProductID"] = dr["ProductID"];
					row["Price"] = dr["Price"];
					row.StyleNew.BackColor = Color.Gray;
					row.StyleNew.ForeColor = Color.White;
					// Level 0 marks the header; BeforeEdit refuses to edit it, and Finish uses it
					// as the start of each product group.
					row.IsNode = true;
					row.Node.Level = 0;
					
					// Three outstanding units give three level-1 rows, each carrying the line's
					// ID, ProductID and Price so added or deleted rows keep the group
					// self-contained.
					for(int i = 0; i < Convert.ToInt32(dr["Units"]); i++)
					{
						row = this.fgSerials.Rows.Add();

						row["Product"] = dr["Product"];
						row["ID"] = dr["ID"];
						row["ProductID"] = dr["ProductID"];
						row["Price"] = dr["Price"];
						row.IsNode = true;
						row.Node.Level = 1;
					}
				}

				//	Paint the grid again now that all rows are in
				this.fgSerials.Redraw = true;
			}
		}

		/// <summary>
		/// Leaves without writing anything; all database changes happen only in wizard_FinishClick.
		/// </summary>
		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Sets the Back, Next and Finish buttons for the page just shown. pnlSelectWarehouse has
		/// no case, so its buttons keep whatever the previous page set.
		/// </summary>
		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(this.wizard.SelectedPage.Name)
			{
				case "pnlWelcome":
					this.wizard.BackEnabled = false;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					break;

				case "pnlSelectShipment":
					this.wizard.BackEnabled = false;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					break;

				case "pnlCheckInItemsJustTotals":
					// The grid is rebuilt when this page is reached from an earlier page; returning
					// from the finish page keeps counts already typed.
					if(!this.ReturningFromFinished)
						this.DisplayItems();
					
					this.wizard.BackEnabled = true;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					break;

				case "pnlCheckInItemsSerials":
					if(!this.ReturningFromFinished)
						this.DisplayItemSerials();
					
					this.wizard.BackEnabled = true;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					break;

				// Only this page enables Finish, so records are written only after the item page
				// has been passed.
				case "pnlFinished":
					this.wizard.BackEnabled = true;
					this.wizard.NextEnabled = false;
					this.wizard.FinishEnabled = true;
					break;
			}
		}

		/// <summary>
		/// Writes the whole receipt: one Shipments row, then per product the inventory, item,
		/// manifest and asset journal rows, then a liability journal entry, the shipment total, and
		/// the received and completed flags. tot sums valuation and total sums purchase price.
		/// </summary>
		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			//	Get total of all serials for this shipment
			//	so that they can be rolled into the asset account
			double tot = 0;

			//	Total cost of all items in this shipment
			double total = 0;

			//	ID for shipment so that all inventory items can use the same number
			Guid ShipmentID = Guid.NewGuid();

			Row row;

			double Valuation;

			//	Create shipment entry
			Caltanex.SQL.Utils.ExecuteCmd(
				"INSERT INTO Shipments (ID, ModifiedByID, MemberPurchaseOrderID, ReceivedByID, WarehouseID, ReferenceNo, ReceivedOn, ProcessedOn) " +
					"VALUES ('" + ShipmentID + "', '" + User.UserID + "', '" + this.OrderID + "', '" + User.UserID + "', '" + this.WarehouseID + 
					"', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtReferenceNo.Text) + "', (convert(varchar,getdate(),111)), (convert(varchar,getdate(),111)))", this.con);

			// Count path: each grid row is one order line, and # Received decides how many units
			// are booked.
			if(this.UseSerials == false)
			{
				//	Step through each of the items to be receieved for this shipment and create them in inventory
				//	and associate them with this person, first flexgrid row is the colheader...
				for(int i = 1; i < this.fgJustTotals.Rows.Count; i++)
				{
					row = this.fgJustTotals.Rows[i];

					Guid InventoryID;

					Guid InventoryType = (Guid)row["ProductID"];

					#region Create Inventory Assets
					// Valuation is the product's value today for the division and is what goes
					// into InventoryItems and the journals, while Price from the order feeds the
					// shipment total.
					Valuation = ConvertEx.ToDouble(clsEvolution.GetProductValuation(InventoryType, User.CompanyDivisionID, DateTime.Today));

					// Finds the single Inventory record for this warehouse and product, creating
					// it with a new ID when none exists, so quantities accumulate on one record
					// per pair.
					if(ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + InventoryType + "'", this.con)) > 0)
					{
						InventoryID = (Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + InventoryType + "'", this.con);
					}
					else
					{
						//	Now create the actual inventory item(s) that we are receiving - here was well actually create the inventory asset that holds the item
						InventoryID = Guid.NewGuid();
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Inventory (ID, WarehouseID, ProductID, ModifiedByID) VALUES('" + InventoryID.ToString() + "', '" + WarehouseID + "', '" + InventoryType + "', '" + User.UserID + "')", this.con);
					}

					//	Increase inventory by amount received
					Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET Quantity = Quantity + " + Convert.ToInt32(row["NoReceived"]) + ", Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + InventoryID + "'", this.con);

					// One InventoryItems row per unit received, all sharing ShipmentID and the
					// same valuation.
					for(int x = 0; x < Convert.ToInt32(row["NoReceived"]); x++)
					{
						Caltanex.SQL.Utils.ExecuteCmd(
							"INSERT INTO InventoryItems (InventoryID, ShipmentID, ModifiedByID, Valuation) VALUES ('" + InventoryID.ToString() + "', '" + ShipmentID + "', '" + User.UserID + "', " + Valuation.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);
					}
					#endregion

					// Shipment total uses the order price: 4 received at 2.50 adds 10, while a
					// valuation of 2.00 adds 8 to tot below.
					total += ConvertEx.ToDouble(row["NoReceived"]) * ConvertEx.ToDouble(row["Price"]);

					#region Create In Transit Manifest Item
					// The manifest row records how many units of this order line arrived, which
					// lowers its outstanding count the next time the item grids or the completion
					// checks run.
					Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ShipmentManifest (" +
						"ShipmentID, " +
						"ModifiedByID, " +
						"ItemID, " +
						"ProductID, " +
						"Units, " +
						"UnitPrice" +
						") VALUES (" +
						"'" + ShipmentID + "', " +
						"'" + User.UserID + "', " +
						"'" + row["ID"] + "', " +
						"'" + InventoryType + "', " +
						Convert.ToInt32(row["NoReceived"]) + ", " +
						Convert.ToString(row["Price"], System.Globalization.CultureInfo.InvariantCulture) +

						")", this.con);
					#endregion



					#region Company Account Journal


					// Asset journal entry of Valuation times units, written to the Credit column
					// with ItemType 6, and skipped when the product has no asset account.
					Guid Id;

					// the id of the asset account for the product type

					Id = clsEvolution.ProductAssetAccount(InventoryType);

					// if there is an account debit this account 

					if(Id != Guid.Empty)
					{
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (" +
							"ModifiedByID, " +
							"CompanyDivisionAccountID, " +
							"ItemID, " +
							"ItemType, " +
							"Credit) VALUES (" +
							"'" + User.UserID + "', " +
							"'" + Id + "', " +
							"'" + ShipmentID + "', " +
							"6, " + // debit
							(Valuation * Convert.ToDouble(row["NoReceived"])).ToString(System.Globalization.CultureInfo.InvariantCulture) +
							")", this.con);
					}
                
					#endregion

					// tot collects valuation for every row, even when no asset account was found,
					// and becomes the liability entry after the loop.
					tot += (Valuation * Convert.ToDouble(row["NoReceived"]));
				}
			}
			else if(UseSerials == true)
			{
				//	Step through each of the items to be receieved for this shipment and create them in inventory
				//	and associate them with this person, first flexgrid row is the colheader...
				foreach(Row r1 in this.fgSerials.Rows)
				{
					// Only level-0 headers start a product group; their children are read by the
					// inner loop, and the foreach skips them.
					if(r1.IsNode == true && r1.Node.Level == 0)
					{
						Guid InventoryID;

						Guid InventoryType = (Guid)r1["ProductID"];

						Valuation = ConvertEx.ToDouble(clsEvolution.GetProductValuation(InventoryType, User.CompanyDivisionID, DateTime.Today));

						#region Create Inventory Assets
						if(ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + InventoryType + "'", this.con)) > 0)
						{
							InventoryID = (Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + InventoryType + "'", this.con);
						}
						else
						{
							//	Now create the actual inventory item(s) that we are receiving - here was well actually create the inventory asset that holds the item
							InventoryID = Guid.NewGuid();
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Inventory (ID, WarehouseID, ProductID, ModifiedByID) VALUES('" + InventoryID.ToString() + "', '" + WarehouseID + "', '" + InventoryType + "', '" + User.UserID + "')", this.con);
						}

						//	Increase inventory by amount received
						int count = 0;

						// Walks forward from the header through its children and stops at the next
						// header or a non-node row, so rows added or deleted by the user change
						// count.
						for(int i = r1.Index + 1; i < fgSerials.Rows.Count; i++)
						{
							row = fgSerials.Rows[i];

							// Each child is one unit, stored with its typed serial number; a blank
							// serial is still inserted.
							if(row.IsNode && row.Node.Level > 0)
							{
								count++;

								Caltanex.SQL.Utils.ExecuteCmd(
									"INSERT INTO InventoryItems (InventoryID, ShipmentID, SerialNo, ModifiedByID, Valuation) VALUES ('" + InventoryID.ToString() + "', '" + ShipmentID + "', '" + Caltanex.SQL.Utils.SQLSafeString(row["Serial"]) + "', '" + User.UserID + "', " + Valuation.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);

								// Children carry the line price, so the shipment total grows by
								// one price per unit present.
								total += ConvertEx.ToDouble(row["Price"]);
							}
							else if(!row.IsNode || row.Node.Level == 0)
								break;
						}

						// Quantity rises by the number of child rows actually present, which can
						// differ from the number expected.
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET Quantity = Quantity + " + count + ", Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + InventoryID + "'", this.con);
						#endregion
						#region Create In Transit Manifest Item
						// Manifest units equal count, so lines whose children were deleted stay
						// partly outstanding for a later shipment.
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ShipmentManifest (" +
							"ShipmentID, " +
							"ModifiedByID, " +
							"ItemID, " +
							"ProductID, " +
							"Units, " +
							"UnitPrice" +
							") VALUES (" +
							"'" + ShipmentID + "', " +
							"'" + User.UserID + "', " +
							"'" + r1["ID"] + "', " +
							"'" + InventoryType + "', " +
							count + ", " +
							Convert.ToString(r1["Price"], System.Globalization.CultureInfo.InvariantCulture) +
							")", this.con);
						#endregion




						#region Company Account Journal
						Guid Id;

						// the id of the asset account for the product type

						Id = clsEvolution.ProductAssetAccount(InventoryType);

						// if there is an account debit this account 

						if(Id != Guid.Empty)
						{
							// Same asset journal entry as the count path, using count in place of
							// # Received.
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (" +
								"ModifiedByID, " +
								"CompanyDivisionAccountID, " +
								"ItemID, " +
								"ItemType, " +
								"Credit) VALUES (" +
								"'" + User.UserID + "', " +
								"'" + Id + "', " +
								"'" + ShipmentID + "', " +
								"6, " + // debit
								(Valuation * Convert.ToDouble(count)).ToString(System.Globalization.CultureInfo.InvariantCulture) +
								")", this.con);
						}
                
						#endregion

						tot += (Valuation * count);
                        
					}
				}
			}
			{
                #region Journal account for inventory items in

                // get the inventory liability control account

                Guid Id = clsEvolution.InventoryLiabilityAccount();

                // if the id is not empty create a debit entry

                if (Id != Guid.Empty)
                {
                    // One entry for the whole shipment: the summed valuation tot goes to the Debit
                    // column with ItemType 2 against the inventory liability account, skipped when
                    // that account is not set.
                    Caltanex.SQL.Utils.ExecuteCmd(
                        "INSERT INTO CompanyDivisionAccountJournal (" +
                        "ModifiedByID, " +
                        "CompanyDivisionAccountID, " +
                        "ItemID, " +
                        "ItemType, " +
                        "Debit) VALUES (" +
                        "'" + User.UserID + "', " +
                        "'" + Id + "', " +
                        "'" + ShipmentID + "', " +
                        "2, " + // debit
                        tot.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        ")", this.con);
                }

                #endregion
            
                //	Update the shipping number with the updated total
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE Shipments SET Total = " + total.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE() WHERE ID = '" + ShipmentID + "'", this.con);

                //	What placing the order sent in transit to this warehouse is received once its lines here are all in,
                //	and the order is complete, at the total of its shipments, once none of its lines is outstanding
                string Outstanding = "SELECT ID FROM MemberPurchaseOrderDetails WHERE MemberPurchaseOrderID = @p0 AND Units > ISNULL((SELECT SUM(Units) FROM ShipmentManifest WHERE ItemID = MemberPurchaseOrderDetails.ID), 0)";
                // Outstanding lists order lines whose ordered units exceed their manifested units.
                // A manifest row of this order at this warehouse gets ReceivedOn only when no line
                // for its product at that warehouse is still outstanding.
                Common.Execute("UPDATE ShipmentManifest SET ReceivedOn = GETDATE() WHERE ReceivedOn IS NULL AND WarehouseID = @p1 AND ShipmentID IN (SELECT ID FROM Shipments WHERE MemberPurchaseOrderID = @p0) " +
                    "AND NOT EXISTS (" + Outstanding + " AND WarehouseID = @p1 AND ProductID = ShipmentManifest.ProductID)", this.OrderID, this.WarehouseID);
                // The order closes only when no line anywhere is outstanding; e.g. 10 units at
                // warehouse A and 5 at B stay open until B's 5 are manifested too. Its final cost
                // is the sum of all its shipments' totals.
                Common.Execute("UPDATE MemberPurchaseOrders SET CompletedOn = @p1, GrandTotalFinalCost = (SELECT SUM(Total) FROM Shipments WHERE MemberPurchaseOrderID = @p0), ModifiedByID = @p2, Modified = GETUTCDATE() " +
                    "WHERE ID = @p0 AND NOT EXISTS (" + Outstanding + ")", this.OrderID, DateTime.Today, User.UserID);

                // OK tells the caller the receipt was written; cancel returns Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
		}

		/// <summary>
		/// Mirrors wizard_NextClick so the unused selection page is skipped on the way back.
		/// </summary>
		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			if(this.wizard.SelectedPage == this.pnlCheckInItemsSerials)
			{
				if(this.FromWarehouse)
					this.wizard.SelectedPage = this.pnlSelectShipment;
				else
					this.wizard.SelectedPage = this.pnlSelectWarehouse;

				return;
			}

			if(this.wizard.SelectedPage == this.pnlCheckInItemsJustTotals)
			{
				if(this.FromWarehouse)
					this.wizard.SelectedPage = this.pnlSelectShipment;
				else
					this.wizard.SelectedPage = this.pnlSelectWarehouse;

				return;
			}

			if(this.wizard.SelectedPage == this.pnlFinished)
			{
				// Set only while this assignment raises the page change, so the item page keeps
				// the counts or serials already entered; it is cleared straight after so any later
				// arrival rebuilds the grid.
				this.ReturningFromFinished = true;
				if(this.UseSerials)
					this.wizard.SelectedPage = this.pnlCheckInItemsSerials;
				else
					this.wizard.SelectedPage = this.pnlCheckInItemsJustTotals;
				this.ReturningFromFinished = false;

				return;
			}

			// Back from the warehouse page goes to Welcome, skipping the shipment page.
			if(this.wizard.SelectedPage == this.pnlSelectWarehouse)
			{
				this.wizard.SelectedPage = this.pnlWelcome;
				return;
			}

			// Remaining case, the shipment page, steps back one index to Welcome.
			this.wizard.SelectedPageIndex--;
		}

		/// <summary>
		/// Validates the current page where needed and picks the next page from FromWarehouse and
		/// UseSerials, stepping one index otherwise.
		/// </summary>
		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			if(this.wizard.SelectedPage == this.pnlSelectShipment)
			{
				// An empty selection shows the error and stays on the page; a later valid Next
				// clears it.
				if(this.cboShipmentList.IsNull)
				{
					this.errorProvider.SetError(cboShipmentList, "You must select an order to receive before continuing.");
					return;
				}
				else
				{
					this.errorProvider.SetError(cboShipmentList, "");

					if(this.UseSerials == false)
						this.wizard.SelectedPage = pnlCheckInItemsJustTotals;
					else
						this.wizard.SelectedPage = pnlCheckInItemsSerials;

					// cboShipmentList_ValueChanged has already set OrderID, so the grid loaded by
					// the page change already uses the chosen order.
					this.OrderID = (Guid)this.cboShipmentList.Value;
				}

				return;
			}

			if(this.wizard.SelectedPage == this.pnlSelectWarehouse)
			{
				if(this.cboWarehouse.IsNull)
				{
					this.errorProvider.SetError(cboWarehouse, "You must select a warehouse  before continuing.");
					return;
				}
				else
				{
					this.errorProvider.SetError(cboWarehouse, "");
				
					if(this.UseSerials == false)
					{
						// Loads the grid here, and the page change that follows loads it again
						// with the same IDs.
						this.DisplayItems();
						this.wizard.SelectedPage = pnlCheckInItemsJustTotals;
					}
					else
					{
						this.DisplayItemSerials();
						this.wizard.SelectedPage = pnlCheckInItemsSerials;
					}

					// WarehouseID already holds this value from cboWarehouse_ValueChanged, which
					// DisplayItems relied on above.
					this.WarehouseID = (Guid)this.cboWarehouse.Value;
				}

				return;
			}

			// Needed because the next index after the count page is the serial page, which must be
			// skipped.
			if(this.wizard.SelectedPage == this.pnlCheckInItemsJustTotals)
			{
				this.wizard.SelectedPage = this.pnlFinished;
				return;
			}

			// The serial page uses the default step, since index 4 plus one is pnlFinished.
			if(this.wizard.SelectedPage == this.pnlWelcome)
			{
				if(this.FromWarehouse)
					this.wizard.SelectedPage = this.pnlSelectShipment;
				else
					this.wizard.SelectedPage = this.pnlSelectWarehouse;

				return;
			}

			this.wizard.SelectedPageIndex++;
		}

		/// <summary>
		/// Stops edits on product header rows, leaving only the serial cells of child rows
		/// editable.
		/// </summary>
		private void fgSerials_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			#region Ensure Redrawn
			// While the grid is being filled Redraw is false, and edits are let through without
			// the header check.
			if(this.fgSerials.Redraw == false)
				return;
			#endregion
			#region Don't Allow If Level 0
			if(this.fgSerials.Rows[e.Row].IsNode && this.fgSerials.Rows[e.Row].Node.Level == 0)
				e.Cancel = true;
			#endregion
		}

		/// <summary>
		/// Closes the shared connection if the constructor opened it, then stores the window
		/// position.
		/// </summary>
		private void frmWizardInventory_Closed(object sender, System.EventArgs e)
		{
			#region Close Connection
			if(this.con.State != ConnectionState.Closed)
				this.con.Close();
			#endregion
			#region Save Window Position
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
			#endregion
		}

		/// <summary>
		/// Runs after the constructor; besides layout it sets UseSerials, which the order-first
		/// constructor does not.
		/// </summary>
		private void frmWizardInventory_Load(object sender, System.EventArgs e)
		{
			#region Set Icons
			Evolution.Windows.WindowLayout.SetIcons(this);
			#endregion
			#region Resume Last Position
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			#endregion

			this.UseSerials = ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "RequireSerialNosIncoming", User.CompanyDivisionID));
		}

		/// <summary>
		/// Keeps OrderID in step with the drop-down; clearing the selection leaves the previous ID
		/// in place.
		/// </summary>
		private void cboShipmentList_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.cboShipmentList.IsNull)
				return;

			this.OrderID = (Guid)cboShipmentList.Value;
		}

		/// <summary>
		/// Keeps WarehouseID in step with the drop-down; a null selection keeps the previous ID.
		/// </summary>
		private void cboWarehouse_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.cboWarehouse.IsNull)
				return;

			this.WarehouseID = (Guid)cboWarehouse.Value;
		}

		private void btnDeleteItem_Click(object sender, System.EventArgs e)
		{
			// Asks for confirmation only when the user's setting requires it, otherwise deletes
			// straight away.
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this item from the shipment?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false)
			{
				// Removes the current row; AfterSelChange enables the button only on child rows,
				// so a header with its group is not removed here.
				this.fgSerials.Rows.Remove(this.fgSerials.Row);
				this.fgSerials.Focus();
			}
		}

		/// <summary>
		/// Adds one unit that was not on the order to the group of the current row, whether a
		/// header or one of its children is selected.
		/// </summary>
		private void btnAddItem_Click(object sender, System.EventArgs e)
		{
			Row row = fgSerials.Rows[fgSerials.Row];
			string product = ConvertEx.ToString(row["Product"]);

			// Cuts the " (N)" suffix from a header's text: "Widget (3)" has "(" at 7, so
			// Substring(0, 6) gives "Widget".
			if(product.IndexOf("(") > -1)
				product = product.Substring(0, product.IndexOf("(") - 1).Trim();

			if(MessageBox.Show(this, "Are you sure you wish to add another " + product + " to this shipment? It was not included in the original Purchase Order.", "Additional Item Receipt Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Row newRow = null;

				// Defaults to appending at the end when the current group is the last one.
				int index = fgSerials.Rows.Count;

				// The first level-0 row after the current row starts the next group, so the new
				// child is inserted just before it.
				for(int i = row.Index + 1; i < fgSerials.Rows.Count; i++)
				{
					if(fgSerials.Rows[i].Node.Level == 0)
					{
						index = i;
						break;
					}
				}

				newRow = fgSerials.Rows.Insert(index);

				newRow["Product"] = product;
				newRow["ID"] = row["ID"];
				newRow["ProductID"] = row["ProductID"];
				newRow["Price"] = row["Price"];
				newRow.IsNode = true;
				newRow.Node.Level = 1;
				newRow.Selected = true;
				// Puts the cursor on the new row's Serial cell so the serial can be typed at once.
				fgSerials.Select(newRow.Index, fgSerials.Cols["Serial"].Index);
				fgSerials.Focus();
			}
		}

		/// <summary>
		/// Enables delete only for a real data row (not the fixed header at 0, within the row
		/// count) that is a level-1 child, matching how Finish counts units.
		/// </summary>
		private void fgSerials_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			this.btnDeleteItem.Enabled = (this.fgSerials.Row > 0) && (this.fgSerials.Row < this.fgSerials.Rows.Count) && this.fgSerials.Rows[this.fgSerials.Row].IsNode && this.fgSerials.Rows[this.fgSerials.Row].Node.Level > 0;
		}
	}
}
