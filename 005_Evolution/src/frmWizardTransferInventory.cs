/*
 * Runs a five-page wizard that moves stock from a source warehouse, given to the constructor, to a
 * destination chosen from a dropdown. It records the move as one InventoryTransfers header plus
 * InventoryTransferDetails rows. Navigation picks either a serial-number page or a
 * units-per-product page from the division's RequireSerialNosIncoming flag, and SaveTransfer reads
 * the same flag, so the grid that was filled is the one saved. Arriving at the finish page
 * triggers the save. AfterEdit handlers check each row against source stock as it is typed, and
 * ProductKey and SqlNumber turn cell values into SQL text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;

namespace Evolution{
	/// <summary>
	/// Pages are registered in the order welcome, destination, totals, serials, finish, and the
	/// index-based Back and default Next moves follow that order.
	/// </summary>
	public class frmWizardTransferInventory : Evolution.Windows.frmDefaultWizard{
		private Caltanex.Panel pnlWelcome;
		private Caltanex.Panel pnlSelectDestination;
		private Caltanex.Panel pnlFinish;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private Caltanex.ComboBoxEx cboDestWarehouse;
		private System.Windows.Forms.Label label3;
		private C1.Win.C1FlexGrid.C1FlexGrid fgTotals;
		private Caltanex.HiButton btnTotalsAdd;
		private Caltanex.HiButton btnTotalsDelete;
		private Caltanex.Panel pnlSelectInventoryTotals;
		private Caltanex.Panel pnlSelectInventorySerials;
		private System.Windows.Forms.Label label4;
		private Caltanex.HiButton btnSerialNew;
		private Caltanex.HiButton btnSerialDelete;
		private C1.Win.C1FlexGrid.C1FlexGrid fgSerials;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Source warehouse, set once in the constructor and used as the "from" side of every stock
		/// query and update.
		/// </summary>
		private System.Guid ParentWarehouseID=System.Guid.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmWizardTransferInventory(System.Guid ParentWarehouseID){
			InitializeComponent();
			// Stored after InitializeComponent; the dropdown filter below leaves this warehouse
			// out, so the destination can never equal the source.
			this.ParentWarehouseID=ParentWarehouseID;
			
			//load the dropdown for warehouses
			Common.FillDropDownList(ref cboDestWarehouse,"Warehouses","ID","Name","OwnerID = '"+User.CompanyDivisionID+"' AND ID <> '"+ParentWarehouseID+"'");

			//assign the products search
			Evolution.User_Controls.fgSearchCombo cb=new Evolution.User_Controls.fgSearchCombo();
			// One editor instance serves both grids' Product columns, but each column gets its own
			// DataTableDictionary map, filled by the AfterEdit handlers with key-to-text pairs so
			// a picked product shows its name.
			cb.DropDownControl=(Caltanex.IDropDownSearch)new frmSearchProducts(User.CompanyDivisionID,true);
			fgTotals.Cols["Product"].Editor=cb;
			fgTotals.Cols["Product"].DataMap=new Caltanex.SQL.DataTableDictionary();
	
			fgSerials.Cols["Product"].Editor=cb;
			fgSerials.Cols["Product"].DataMap=new Caltanex.SQL.DataTableDictionary();
		}

		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Inserts the header first so every detail row can reference NewID, then walks the grid
		/// for the current mode from row 1, since row 0 is the fixed header row. TotalValue is
		/// written by a final UPDATE once DollarAmount has been summed.
		/// </summary>
		private void SaveTransfer(){
			System.Guid NewID=System.Guid.NewGuid();
			double DollarAmount=0;
			
			//insert the transfer header record
			Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryTransfers (ID, ModifiedByID, SourceWarehouseID, DestinationWarehouseID) VALUES ('"+NewID+"', '"+User.UserID+"', '"+this.ParentWarehouseID+"', '"+cboDestWarehouse.Value+"')",con);

			//determine what type of record we are transfering
			if(SQLUtils.BoolValue("CompanyDivisions","RequireSerialNosIncoming",User.CompanyDivisionID)){
				//inventory is being transfered as singular serialized inventory items
				for(int i=1;i<fgSerials.Rows.Count;i++){
					// A row whose product and serial match no item in the source warehouse leaves
					// ObjID null and is skipped: nothing is written and nothing is added to the
					// total.
					System.Guid ProductID=ProductKey(fgSerials[i,"Product"]);
					//find the item id
					object ObjID=Caltanex.SQL.Utils.Value("SELECT InventoryItems.ID FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE Inventory.WarehouseID = '"+this.ParentWarehouseID+"' AND Inventory.ProductID = '"+ProductID+"' AND InventoryItems.SerialNo = '"+Caltanex.SQL.Utils.SQLSafeString(fgSerials[i,"SerialNo"])+"'",this.con);
					if(!Caltanex.Validation.Null(ObjID)){
						//insert the transfer detail record
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryTransferDetails (ModifiedByID, InventoryTransferID, ProductID, SerialNo, StockValue, Units) VALUES ('"+User.UserID+"', '"+NewID+"', '"+ProductID+"', '"+Caltanex.SQL.Utils.SQLSafeString(fgSerials[i,"SerialNo"])+"', "+SqlNumber(fgSerials[i,"Value"])+", 1)",this.con);
						//adjust the orginal inventory amount
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '"+User.UserID+"', Modified = GETUTCDATE(), Quantity = Quantity -1 WHERE WarehouseID = '"+this.ParentWarehouseID+"' AND ProductID = '"+ProductID+"'",this.con);
						//determine if there is a record for the inventory in the new warehouse
						object ObjInventoryID=Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE ProductID = '"+ProductID+"' AND WarehouseID = '"+cboDestWarehouse.Value+"'",this.con);
						// An existing destination stock row is reused, otherwise one is created
						// with Quantity 1; either way ObjInventoryID ends up as the row the item
						// is moved into.
						if(!Caltanex.Validation.Null(ObjInventoryID)){
							//inventory record exists, update the quantity in stock
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '"+User.UserID+"', Modified = GETUTCDATE(), Quantity = Quantity + 1 WHERE ID = '"+ObjInventoryID+"'",this.con);
						}else{
							//inventory record does not exist, create it
							ObjInventoryID=System.Guid.NewGuid();
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Inventory (ID, ModifiedByID, WarehouseID, ProductID, Quantity) VALUES ('"+ObjInventoryID+"', '"+User.UserID+"', '"+cboDestWarehouse.Value+"', '"+ProductID+"', 1)",this.con);
						}
						//move the item to the new inventory
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE InventoryItems SET ModifiedByID = '"+User.UserID+"', Modified = GETUTCDATE(), InventoryID = '"+ObjInventoryID+"' WHERE ID = '"+ObjID+"'",this.con);
						//add the items value to the grand total value of the transfer
						DollarAmount+=Caltanex.ConvertEx.ToDouble(fgSerials[i,"Value"]);
					}
				}

			}else{
				//inventory is being transfered in total
				for(int i=1;i<fgTotals.Rows.Count;i++){
					// Rows missing Product or Units are ignored. The detail row is inserted before
					// the source lookup, so it is written even when the source has no Inventory
					// row, but stock moves and value is counted only when that row is found.
					if(!Caltanex.Validation.Null(fgTotals[i,"Product"]) && !Caltanex.Validation.Null(fgTotals[i,"Units"])){
						System.Guid ProductID=ProductKey(fgTotals[i,"Product"]);
						// Value is per unit: Value 12.50 with Units 4 stores StockValue 12.50 and
						// Units 4 on the detail row and adds 50 to DollarAmount.
						int Units=Convert.ToInt32(fgTotals[i,"Units"]);
						//create the transfer detail record
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryTransferDetails (ModifiedByID, InventoryTransferID, ProductID, StockValue, Units) VALUES ('"+User.UserID+"', '"+NewID+"', '"+ProductID+"', "+SqlNumber(fgTotals[i,"Value"])+", "+Units+")",this.con);
						//move the inventory total from the source to the destination
						//deduct the quantities from the source
						object ObjInventoryID=Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '"+this.ParentWarehouseID+"' AND ProductID = '"+ProductID+"'",this.con);
						// Units leave the source twice: Quantity drops by Units, and up to Units
						// InventoryItems rows are deleted, chosen by TOP with no ORDER BY, so
						// whichever rows the server returns first.
						if(!Caltanex.Validation.Null(ObjInventoryID)){
							//deduct the units from the source warehouse
							Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '"+User.UserID+"', Modified = GETUTCDATE(), Quantity = Quantity - "+Units+" WHERE ID = '"+ObjInventoryID+"'",this.con);
							//delete the required number of items from the source
							using(System.Data.DataTable dtItems=Caltanex.SQL.Utils.DataTable("SELECT TOP "+Units+" ID FROM InventoryItems WHERE InventoryID = '"+ObjInventoryID+"'",this.con)){
								foreach(System.Data.DataRow dr in dtItems.Rows)Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM InventoryItems WHERE ID = '"+dr["ID"]+"'",this.con);
							}
							
							//find current inventory id in destination
							ObjInventoryID=Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE ProductID = '"+ProductID+"' AND WarehouseID = '"+cboDestWarehouse.Value+"'",this.con);
							// The destination then gets Quantity plus Units and Units new
							// InventoryItems rows without a SerialNo, e.g. Units 3 gives three new
							// item rows.
							if(!Caltanex.Validation.Null(ObjInventoryID)){
								//update the inventory quantity
								Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '"+User.UserID+"', Modified = GETUTCDATE(), Quantity = Quantity + "+Units+" WHERE ID = '"+ObjInventoryID+"'",this.con);
							}else{
								//inventory record doesn't exist, create it
								ObjInventoryID=System.Guid.NewGuid();
								Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Inventory (ID, ModifiedByID, WarehouseID, ProductID, Quantity) VALUES ('"+ObjInventoryID+"', '"+User.UserID+"', '"+cboDestWarehouse.Value+"', '"+ProductID+"', "+Units+")",this.con);
							}
							//create the required number of inventory items
							for(int j=0;j<Units;j++){
								//create the item
								Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryItems (InventoryID, ModifiedByID) VALUES ('"+ObjInventoryID+"', '"+User.UserID+"')",this.con);
							}
							//update the total
							DollarAmount+=Caltanex.ConvertEx.ToDouble(fgTotals[i,"Value"])*Caltanex.ConvertEx.ToDouble(fgTotals[i,"Units"]);
						}
					}
				}
			}
			//final update the total value of the transfer
			Caltanex.SQL.Utils.ExecuteCmd("UPDATE InventoryTransfers SET Modified = GETUTCDATE(), TotalValue = "+SqlNumber(DollarAmount)+" WHERE ID = '"+NewID+"'",this.con);
		}

		/// <summary>
		/// A picked product cell holds a Guid. Empty cells become Guid.Empty, so queries match
		/// nothing, and any other value is parsed from its text, which throws FormatException if it
		/// is not a Guid.
		/// </summary>
		private static System.Guid ProductKey(object value){
			if(value is System.Guid)return (System.Guid)value;
			if(Caltanex.Validation.Null(value))return System.Guid.Empty;
			return new System.Guid(value.ToString());
		}

		/// <summary>
		/// Uses the invariant culture so the decimal separator is always a period: 1234.5 becomes
		/// "1234.5" and not "1234,5", which inside a VALUES list would read as two values. "R"
		/// keeps enough digits for the double to round-trip.
		/// </summary>
		private static string SqlNumber(object value){
			return Caltanex.ConvertEx.ToDouble(value).ToString("R",System.Globalization.CultureInfo.InvariantCulture);
		}
	
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardTransferInventory));
			this.pnlWelcome = new Caltanex.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlSelectDestination = new Caltanex.Panel();
			this.cboDestWarehouse = new Caltanex.ComboBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSelectInventoryTotals = new Caltanex.Panel();
			this.btnTotalsAdd = new Caltanex.HiButton();
			this.btnTotalsDelete = new Caltanex.HiButton();
			this.fgTotals = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlFinish = new Caltanex.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlSelectInventorySerials = new Caltanex.Panel();
			this.btnSerialNew = new Caltanex.HiButton();
			this.btnSerialDelete = new Caltanex.HiButton();
			this.fgSerials = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label4 = new System.Windows.Forms.Label();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlSelectDestination.SuspendLayout();
			this.pnlSelectInventoryTotals.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgTotals)).BeginInit();
			this.pnlFinish.SuspendLayout();
			this.pnlSelectInventorySerials.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSerials)).BeginInit();
			this.SuspendLayout();
			//
			// wizard
			//
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlSelectDestination);
			this.wizard.Controls.Add(this.pnlSelectInventoryTotals);
			this.wizard.Controls.Add(this.pnlSelectInventorySerials);
			this.wizard.Controls.Add(this.pnlFinish);
			this.wizard.Name = "wizard";
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
																	this.pnlWelcome,
																	this.pnlSelectDestination,
																	this.pnlSelectInventoryTotals,
																	this.pnlSelectInventorySerials,
																	this.pnlFinish});
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
			//
			// pnlWelcome
			//
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.pictureBox1);
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(554, 285);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.Text = "Welcome";
			this.pnlWelcome.ThemeAware = true;
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 77);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			//
			// label1
			//
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label1.Location = new System.Drawing.Point(139, 106);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(409, 69);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Transfer Inventory Wizard. This wizard will walk you through transf" +
				"ering inventory from one location to another, keeping track of the transfer incl" +
				"uding the current valuation of the inventory.  To begin, click next.";
			//
			// pnlSelectDestination
			//
			this.pnlSelectDestination.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectDestination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectDestination.Controls.Add(this.cboDestWarehouse);
			this.pnlSelectDestination.Controls.Add(this.label2);
			this.pnlSelectDestination.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectDestination.Name = "pnlSelectDestination";
			this.pnlSelectDestination.Size = new System.Drawing.Size(554, 285);
			this.pnlSelectDestination.TabIndex = 5;
			this.pnlSelectDestination.Text = "panel1";
			this.pnlSelectDestination.ThemeAware = true;
			//
			// cboDestWarehouse
			//
			this.cboDestWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDestWarehouse.Caption = "Destination Warehouse";
			this.cboDestWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboDestWarehouse.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboDestWarehouse.Location = new System.Drawing.Point(162, 137);
			this.cboDestWarehouse.Name = "cboDestWarehouse";
			this.cboDestWarehouse.NullValue = ((object)(resources.GetObject("cboDestWarehouse.NullValue")));
			this.cboDestWarehouse.SelectedItem = null;
			this.cboDestWarehouse.Size = new System.Drawing.Size(268, 24);
			this.cboDestWarehouse.TabIndex = 2;
			this.cboDestWarehouse.ValueChanged += new System.EventHandler(this.cboDestWarehouse_ValueChanged);
			//
			// label2
			//
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label2.Location = new System.Drawing.Point(5, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(541, 37);
			this.label2.TabIndex = 1;
			this.label2.Text = "Please select the warehouse from the list below to which the inventory will be t" +
				"ransfered.  When complete, click next.";
			//
			// pnlSelectInventoryTotals
			//
			this.pnlSelectInventoryTotals.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectInventoryTotals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectInventoryTotals.Controls.Add(this.btnTotalsAdd);
			this.pnlSelectInventoryTotals.Controls.Add(this.btnTotalsDelete);
			this.pnlSelectInventoryTotals.Controls.Add(this.fgTotals);
			this.pnlSelectInventoryTotals.Controls.Add(this.label3);
			this.pnlSelectInventoryTotals.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectInventoryTotals.Name = "pnlSelectInventoryTotals";
			this.pnlSelectInventoryTotals.Size = new System.Drawing.Size(554, 285);
			this.pnlSelectInventoryTotals.TabIndex = 6;
			this.pnlSelectInventoryTotals.Text = "panel1";
			this.pnlSelectInventoryTotals.ThemeAware = true;
			//
			// btnTotalsAdd
			//
			this.btnTotalsAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTotalsAdd.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnTotalsAdd.ImageIndex = 0;
			this.btnTotalsAdd.Location = new System.Drawing.Point(476, 245);
			this.btnTotalsAdd.Name = "btnTotalsAdd";
			this.btnTotalsAdd.Size = new System.Drawing.Size(36, 36);
			this.btnTotalsAdd.TabIndex = 354;
			this.btnTotalsAdd.Tag = "New32";
			this.btnTotalsAdd.Click += new System.EventHandler(this.btnTotalsAdd_Click);
			//
			// btnTotalsDelete
			//
			this.btnTotalsDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnTotalsDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnTotalsDelete.Enabled = false;
			this.btnTotalsDelete.ImageIndex = 1;
			this.btnTotalsDelete.Location = new System.Drawing.Point(514, 245);
			this.btnTotalsDelete.Name = "btnTotalsDelete";
			this.btnTotalsDelete.Size = new System.Drawing.Size(36, 36);
			this.btnTotalsDelete.TabIndex = 355;
			this.btnTotalsDelete.Tag = "Delete32";
			this.btnTotalsDelete.Click += new System.EventHandler(this.btnTotalsDelete_Click);
			//
			// fgTotals
			//
			this.fgTotals.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTotals.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTotals.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgTotals.AutoClipboard = true;
			this.fgTotals.BackColor = System.Drawing.SystemColors.Window;
			this.fgTotals.ColumnInfo = @"3,0,0,0,0,85,Columns:0{Width:352;Name:""Product"";Caption:""Product"";}	1{Width:69;Name:""Units"";Caption:""Units"";DataType:System.Int32;TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	2{Width:101;Name:""Value"";Caption:""Value"";DataType:System.Double;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	";
			this.fgTotals.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgTotals.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgTotals.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.Cycle;
			this.fgTotals.Location = new System.Drawing.Point(6, 61);
			this.fgTotals.Name = "fgTotals";
			this.fgTotals.Rows.Count = 1;
			this.fgTotals.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTotals.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTotals.Size = new System.Drawing.Size(544, 181);
			this.fgTotals.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Cont" +
				"rol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor" +
				":Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
				"lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
				"t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtot" +
				"al0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDark" +
				"Dark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Control" +
				"DarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\t");
			this.fgTotals.TabIndex = 3;
			this.fgTotals.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgTotals_AfterEdit);
			//
			// label3
			//
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label3.Location = new System.Drawing.Point(4, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(541, 53);
			this.label3.TabIndex = 2;
			this.label3.Text = "Please select the inventory to move and update the inventory valuation as applica" +
				"ble from the list below.  Click next when you have selected all of the inventory" +
				" that you wish to move.";
			//
			// pnlFinish
			//
			this.pnlFinish.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFinish.Controls.Add(this.pictureBox2);
			this.pnlFinish.Controls.Add(this.label5);
			this.pnlFinish.Location = new System.Drawing.Point(0, 0);
			this.pnlFinish.Name = "pnlFinish";
			this.pnlFinish.Size = new System.Drawing.Size(554, 285);
			this.pnlFinish.TabIndex = 7;
			this.pnlFinish.Text = "panel1";
			this.pnlFinish.ThemeAware = true;
			//
			// pictureBox2
			//
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(4, 76);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(128, 128);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 358;
			this.pictureBox2.TabStop = false;
			//
			// label5
			//
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label5.Location = new System.Drawing.Point(146, 115);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(401, 70);
			this.label5.TabIndex = 357;
			this.label5.Text = "Congratulations! The inventory has been successfully transfered and the transfer " +
				"will show up immediately in the destination warehouse.  For complete reports abo" +
				"ut all Transfers, please see the Summary Reports window.";
			//
			// pnlSelectInventorySerials
			//
			this.pnlSelectInventorySerials.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectInventorySerials.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectInventorySerials.Controls.Add(this.btnSerialNew);
			this.pnlSelectInventorySerials.Controls.Add(this.btnSerialDelete);
			this.pnlSelectInventorySerials.Controls.Add(this.fgSerials);
			this.pnlSelectInventorySerials.Controls.Add(this.label4);
			this.pnlSelectInventorySerials.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectInventorySerials.Name = "pnlSelectInventorySerials";
			this.pnlSelectInventorySerials.Size = new System.Drawing.Size(554, 285);
			this.pnlSelectInventorySerials.TabIndex = 8;
			this.pnlSelectInventorySerials.Text = "panel1";
			this.pnlSelectInventorySerials.ThemeAware = true;
			//
			// btnSerialNew
			//
			this.btnSerialNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSerialNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnSerialNew.ImageIndex = 0;
			this.btnSerialNew.Location = new System.Drawing.Point(476, 244);
			this.btnSerialNew.Name = "btnSerialNew";
			this.btnSerialNew.Size = new System.Drawing.Size(36, 36);
			this.btnSerialNew.TabIndex = 358;
			this.btnSerialNew.Tag = "New32";
			this.btnSerialNew.Click += new System.EventHandler(this.btnSerialNew_Click);
			//
			// btnSerialDelete
			//
			this.btnSerialDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSerialDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnSerialDelete.Enabled = false;
			this.btnSerialDelete.ImageIndex = 1;
			this.btnSerialDelete.Location = new System.Drawing.Point(514, 244);
			this.btnSerialDelete.Name = "btnSerialDelete";
			this.btnSerialDelete.Size = new System.Drawing.Size(36, 36);
			this.btnSerialDelete.TabIndex = 359;
			this.btnSerialDelete.Tag = "Delete32";
			this.btnSerialDelete.Click += new System.EventHandler(this.btnSerialDelete_Click);
			//
			// fgSerials
			//
			this.fgSerials.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgSerials.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgSerials.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgSerials.AutoClipboard = true;
			this.fgSerials.BackColor = System.Drawing.SystemColors.Window;
			this.fgSerials.ColumnInfo = @"3,0,0,0,0,85,Columns:0{Width:182;Name:""Product"";Caption:""Product"";}	1{Width:239;Name:""SerialNo"";Caption:""Product Serial #"";DataType:System.String;TextAlign:LeftCenter;}	2{Width:101;Name:""Value"";Caption:""Value"";DataType:System.Double;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	";
			this.fgSerials.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fgSerials.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgSerials.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.Cycle;
			this.fgSerials.Location = new System.Drawing.Point(6, 60);
			this.fgSerials.Name = "fgSerials";
			this.fgSerials.Rows.Count = 1;
			this.fgSerials.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgSerials.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgSerials.Size = new System.Drawing.Size(544, 181);
			this.fgSerials.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Cont" +
				"rol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor" +
				":Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
				"lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
				"t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtot" +
				"al0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDark" +
				"Dark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
				"btotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Control" +
				"DarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\t");
			this.fgSerials.TabIndex = 357;
			this.fgSerials.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgSerials_AfterEdit);
			//
			// label4
			//
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label4.Location = new System.Drawing.Point(4, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(541, 53);
			this.label4.TabIndex = 356;
			this.label4.Text = "Please enter the serial numbers of the items that you wish to move.  The valuatio" +
				"n of the inventory will automatically be filled in for you from the originating" +
				" order if possible. You may update it as applicable.";
			//
			// frmWizardTransferInventory
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(554, 327);
			this.Name = "frmWizardTransferInventory";
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlSelectDestination.ResumeLayout(false);
			this.pnlSelectInventoryTotals.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgTotals)).EndInit();
			this.pnlFinish.ResumeLayout(false);
			this.pnlSelectInventorySerials.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSerials)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		#region events for the wizard

		/// <summary>
		/// Acts only while the destination page is showing, so a value change never enables Next on
		/// another page.
		/// </summary>
		private void cboDestWarehouse_ValueChanged(object sender, System.EventArgs e){
			if(wizard.SelectedPage==pnlSelectDestination)wizard.NextEnabled=!cboDestWarehouse.IsNull;
		}

		/// <summary>
		/// Pages are chosen by name so the item page that doesn't apply is skipped. Destination
		/// goes to serials or totals by the division flag, either item page jumps to finish, and
		/// welcome falls to default and advances one index to destination.
		/// </summary>
		private void wizard_NextClick(object sender, System.EventArgs e){
			switch(wizard.SelectedPage.Name){
				case "pnlSelectDestination":
					if(SQLUtils.BoolValue("CompanyDivisions","RequireSerialNosIncoming",User.CompanyDivisionID)){
						wizard.SelectedPage=pnlSelectInventorySerials;
					}else{
						wizard.SelectedPage=pnlSelectInventoryTotals;
					}
					break;
				case "pnlSelectInventoryTotals":case "pnlSelectInventorySerials":
					wizard.SelectedPage=pnlFinish;
					break;
				default:
					wizard.SelectedPageIndex++;
					break;
			}
		}

		/// <summary>
		/// Closing here before the finish page writes nothing, because the save only runs when
		/// pnlFinish is entered.
		/// </summary>
		private void wizard_CancelClick(object sender, System.EventArgs e){
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// SaveTransfer has already run by the time Finish is enabled, so this only closes the form
		/// with OK.
		/// </summary>
		private void wizard_FinishClick(object sender, System.EventArgs e){
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Steps back one index in page order; Back is disabled on the welcome and finish pages.
		/// </summary>
		private void wizard_BackClick(object sender, System.EventArgs e){
			wizard.SelectedPageIndex--;
		}

		/// <summary>
		/// Sets all four buttons for the page just shown. The item pages allow Next only when their
		/// grid has a row beyond the header row.
		/// </summary>
		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e){
			switch(wizard.SelectedPage.Name){
				case "pnlWelcome":
					wizard.BackEnabled=false;
					wizard.NextEnabled=true;
					wizard.CancelEnabled=true;
					wizard.FinishEnabled=false;
					break;
				case "pnlSelectDestination":
					wizard.BackEnabled=true;
					wizard.NextEnabled=!cboDestWarehouse.IsNull;
					wizard.CancelEnabled=true;
					wizard.FinishEnabled=false;
					break;
				case "pnlSelectInventoryTotals":
					wizard.BackEnabled=true;
					wizard.NextEnabled=(fgTotals.Rows.Count>1);
					wizard.CancelEnabled=true;
					wizard.FinishEnabled=false;
					break;
				case "pnlSelectInventorySerials":
					wizard.BackEnabled=true;
					wizard.NextEnabled=(fgSerials.Rows.Count>1);
					wizard.CancelEnabled=true;
					wizard.FinishEnabled=false;
					break;
				// The save runs on arrival, before the buttons change. Back and Cancel are then
				// disabled so the written transfer can't be revisited or abandoned, which leaves
				// Finish as the only exit.
				case "pnlFinish":
					//save the transfer
					SaveTransfer();
					wizard.BackEnabled=false;
					wizard.NextEnabled=false;
					wizard.CancelEnabled=false;
					wizard.FinishEnabled=true;
					break;
			}
		}
		#endregion
	
		#region events for the fgTotals inventory screens

		/// <summary>
		/// Adds a blank row, puts the cursor in its Product cell and enables Next, since the grid
		/// now has a data row.
		/// </summary>
		private void btnTotalsAdd_Click(object sender, System.EventArgs e){
			fgTotals.AddItem("");
			fgTotals.Select(fgTotals.Rows.Count-1,fgTotals.Cols["Product"].Index);
			wizard.NextEnabled=true;
		}

		/// <summary>
		/// Asks for confirmation only when the user's ConfirmDeletions setting is on. Selected rows
		/// are removed from last to first so each removal doesn't shift the indexes of those still
		/// to go, and Next is then re-evaluated.
		/// </summary>
		private void btnTotalsDelete_Click(object sender, System.EventArgs e){
			if(!User.ConfirmDeletions || MessageBox.Show(this,"Are you sure you wish to delete these Inventory Item(s)?","Delete Confirmation",MessageBoxButtons.YesNo)==DialogResult.Yes){
				for(int i=fgTotals.Rows.Selected.Count-1; i>=0 ;i--){
					fgTotals.Rows.Remove(fgTotals.Rows.Selected[i].Index);
				}
				wizard.NextEnabled=(fgTotals.Rows.Count>1);
			}
		}
		#endregion

		#region events for the fgSerials inventory screens

		/// <summary>
		/// Same as the totals add button, applied to the serial grid.
		/// </summary>
		private void btnSerialNew_Click(object sender, System.EventArgs e){
			fgSerials.AddItem("");
			fgSerials.Select(fgSerials.Rows.Count-1,fgSerials.Cols["Product"].Index);
			wizard.NextEnabled=true;
		}

		/// <summary>
		/// Same as the totals delete, applied to the serial grid.
		/// </summary>
		private void btnSerialDelete_Click(object sender, System.EventArgs e){
			if(!User.ConfirmDeletions || MessageBox.Show(this,"Are you sure you wish to delete these Inventory Item(s)?","Delete Confirmation",MessageBoxButtons.YesNo)==DialogResult.Yes){
				for(int i=fgSerials.Rows.Selected.Count-1; i>=0 ;i--){
					fgSerials.Rows.Remove(fgSerials.Rows.Selected[i].Index);
				}
				wizard.NextEnabled=(fgSerials.Rows.Count>1);
			}
		}
		#endregion

		#region shared events

		/// <summary>
		/// A product edit stores the chosen key with the editor's display text in the column's map,
		/// so the cell shows the product name.
		/// </summary>
		private void fgTotals_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e){
			if(e.Col==fgTotals.Cols["Product"].Index)((Caltanex.SQL.DataTableDictionary)fgTotals.Cols["Product"].DataMap).Add(fgTotals[e.Row,e.Col],((Evolution.User_Controls.fgSearchCombo)fgTotals.Cols["Product"].Editor).Text);
			if(e.Col==fgTotals.Cols["Units"].Index){
				// Checks the requested units against the source warehouse's Quantity. If there are
				// too few, the units are cleared.
				int AmountInStock=Caltanex.SQL.Utils.IntValue("SELECT Quantity FROM Inventory WHERE WarehouseID = '"+this.ParentWarehouseID+"' AND ProductID = '"+ProductKey(fgTotals[e.Row,"Product"])+"'",this.con);
				// For example, 3 in stock and 5 requested clears Units and cancels the edit, while
				// 3 requested passes.
				if(AmountInStock<Caltanex.ConvertEx.ToInt(fgTotals[e.Row,"Units"])){
					MessageBox.Show(this,"The doner warehouse does not have that many of the specified product in it's warehouse. Please check availablity and update your units.");
					fgTotals[e.Row,"Units"]=null;
					e.Cancel=true;
				}
			}
		}

		/// <summary>
		/// Checks a row only once it has both a Product and a non-blank SerialNo, whichever of the
		/// two is edited last. A count of 0 means no item with that serial sits under that product
		/// in the source warehouse. Unlike the Units check, the cell is not cleared, and
		/// SaveTransfer skips such a row.
		/// </summary>
		private void fgSerials_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e){
			if(e.Col==fgSerials.Cols["Product"].Index)((Caltanex.SQL.DataTableDictionary)fgSerials.Cols["Product"].DataMap).Add(fgSerials[e.Row,e.Col],((Evolution.User_Controls.fgSearchCombo)fgSerials.Cols["Product"].Editor).Text);
			if((e.Col==fgSerials.Cols["SerialNo"].Index||e.Col==fgSerials.Cols["Product"].Index) && !Caltanex.Validation.Null(fgSerials[e.Row,"Product"]) && !Caltanex.Validation.Null(fgSerials[e.Row,"SerialNo"]) && fgSerials[e.Row,"SerialNo"].ToString().Trim()!=string.Empty){
				int AmountInStock=Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE Inventory.WarehouseID = '"+this.ParentWarehouseID+"' AND ProductID = '"+ProductKey(fgSerials[e.Row,"Product"])+"' AND InventoryItems.SerialNo = '"+Caltanex.SQL.Utils.SQLSafeString(fgSerials[e.Row,"SerialNo"])+"'",this.con);
				if(AmountInStock==0){
					MessageBox.Show(this,"The doner warehouse does not have an item of the product type specified with that serial number in it. Please check that you have entered the product and serial number correctly and try again.");
					e.Cancel=true;
				}
			}
		}
		#endregion
	
	}
}
