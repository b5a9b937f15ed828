/*
 * Ships the outstanding items of one member order through a four-page wizard. The constructor
 * reads the order's division, shipping method, address and warehouse over a connection it opens
 * and keeps for the form's life. Entering the items page runs FillItems, which claims the order's
 * details for the current user and lists one grid row per unit. Next checks serial numbers and
 * shipping details before moving on. Finish writes the shipment, its manifest and inventory
 * changes, optionally an invoice with journal entries and taxes, and then sets the order's status,
 * reading the dtItems table that FillItems loaded.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Caltanex;
	using Caltanex.Text;
	using AddressParts = Caltanex.AddressParts;

	/// <summary>
	/// ControlBox is off and both Cancel and Finish set DialogResult before closing, so the caller
	/// can tell a completed fulfillment (OK) from an abandoned one (Cancel).
	/// </summary>
	public class frmWizardOrderFulfillment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Key of the MemberOrders row being fulfilled; almost every query in the form filters on
		/// it.
		/// </summary>
		private Guid OrderID						= Guid.Empty;
		/// <summary>
		/// Details loaded by FillItems; Finish trims it to the details with at least one ticked
		/// unit and then reads Cost, Discount, Units and the TotalValuation it adds up.
		/// </summary>
		private System.Data.DataTable dtItems		= null;
		/// <summary>
		/// Set after the grid is first loaded, so coming back to the items page with Back keeps the
		/// serial numbers and ticks already entered.
		/// </summary>
		private bool	ItemsFilled					= false;
		/// <summary>
		/// Ship-to address of the order, compared with the division's address in
		/// txtWeight_ValueChanged to pick a price band.
		/// </summary>
		private string ShippingAddress				= string.Empty;
		/// <summary>
		/// Division of the order; it decides whether Finish invoices and which accounts and taxes
		/// apply.
		/// </summary>
		private System.Guid DivisionID				= Guid.Empty;
		/// <summary>
		/// The order's warehouse or, when the order has none, the user's warehouse; Finish uses it
		/// for the shipment, inventory lookups and invoice lines.
		/// </summary>
		private System.Guid WarehouseID				= Guid.Empty;

		private Caltanex.Panel pnlWelcome;
		private System.Windows.Forms.Label label2;
		private Caltanex.Panel pnlFindOrder;
		private Caltanex.Panel pnlShipping;
		private System.Windows.Forms.Label label3;
		private C1.Win.C1FlexGrid.C1FlexGrid fgItems;
		private Caltanex.Wizard wizard;
		private System.Windows.Forms.Label label4;
		private Caltanex.NumberEditor txtWeight;
		private Caltanex.NumberEditor txtSize;
		private Caltanex.TextBoxEx txtTrackingNo;
		private System.Windows.Forms.Label label8;
		private Caltanex.CheckBoxXP chkPrintPackingSlip;
		private System.Windows.Forms.Label label9;
		private Caltanex.Panel pnlFinishOrder;
		private System.Windows.Forms.Label lblInvoiceMessage;
		private System.Data.SqlClient.SqlConnection con;
		private Caltanex.ComboBoxEx cboShippingMethod;
		private Caltanex.NumberEditor txtShippingCost;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// ID is the MemberOrders key. InitializeComponent must run first because it creates con,
		/// which is then opened before any lookup that is passed it.
		/// </summary>
		public frmWizardOrderFulfillment(Guid ID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The connection stays open and is shared by every query and command the form issues
			// afterwards.
			con.ConnectionString	= Program.ConnectionString;
			con.Open();

			OrderID					= ID;
			// Unboxing to Guid means an order with no CompanyDivisionID throws here, before the
			// form is shown.
			DivisionID				= (System.Guid)SQLUtils.Value("MemberOrders", "CompanyDivisionID", ID);

			//fill in the shipping items
			Common.FillDropDownList(ref cboShippingMethod, "ShippingMethods", "ID", "Name");
			// Preselects the method stored on the order, which may be null.
			cboShippingMethod.Value	= SQLUtils.Value("MemberOrders", "ShippingMethodID", ID);

			ShippingAddress			= SQLUtils.StringValue("MemberOrders", "ShipToAddress", ID);

			// A method already chosen on the order is locked: read-only, greyed and without its
			// drop-down button, so the weight-based price is always looked up for that method.
			if(!cboShippingMethod.IsNull)
			{
                cboShippingMethod.ReadOnly = true;
                cboShippingMethod.BackColor = Color.Gray;
				cboShippingMethod.ForeColor = Color.White;
				cboShippingMethod.ShowButton = false;
			}

			// The order's own warehouse wins; the user's row in UserWarehouses is read only when
			// the order has none.
			object warehouseID	= SQLUtils.Value("MemberOrders", "WarehouseID", ID);
			if(Validation.Null(warehouseID)) { warehouseID = Caltanex.SQL.Utils.Value("SELECT WarehouseID FROM UserWarehouses WHERE UserID = '" + User.UserID + "'", con); }

			// If neither source yields a value, the unboxing cast throws.
			WarehouseID	= (System.Guid)warehouseID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void FillItems()
		{
			// The guard makes the claiming updates and the grid load happen once per form.
			if(ItemsFilled) { return; }

			fgItems.Redraw			= false;
			// Keeps only header row 0, which is why every grid loop in the form starts at index 1.
			fgItems.Rows.Count		= 1;

			// Selects this order's details not yet attached to a shipment whose Units fit within
			// Inventory.Quantity at the warehouse named on the order itself; details short of
			// stock are left out and stay outstanding. TotalValuation starts at 0 and is summed in
			// Finish.
			dtItems					= Caltanex.SQL.Utils.DataTable("SELECT MemberOrderDetails.ID, Products.ID AS ProductID, Products.Name, CONVERT(money, 0) AS TotalValuation, Products.Model, MemberOrderDetails.FulFilledByID, MemberOrderDetails.Units, MemberOrderDetails.Cost, MemberOrderDetails.Discount FROM MemberOrderDetails INNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID INNER JOIN MemberOrders ON MemberOrderDetails.MemberOrderID = MemberOrders.ID INNER JOIN Inventory ON MemberOrders.WarehouseID = Inventory.WarehouseID AND MemberOrderDetails.ProductID = Inventory.ProductID WHERE MemberOrderDetails.MemberOrderID = '" + OrderID + "' AND MemberOrderDetails.ShipmentID IS NULL AND  MemberOrderDetails.Units <= Inventory.Quantity  ORDER BY Products.Name",  con);

			using(dtItems)
			{

				foreach(System.Data.DataRow dr in dtItems.Rows)
				{
					// Unclaimed details are assigned to the current user at once, before the
					// wizard is finished; Cancel does not reverse this.
					if(dr["FulFilledByID"] == System.DBNull.Value)
					{
						Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberOrderDetails SET FulFilledByID = '" + User.UserID + "' WHERE ID = '" + dr["ID"].ToString() + "'", con);
					}

					// One grid row per unit so each can carry its own serial number: a detail with
					// Units 3 gives three rows sharing that detail's ID and ProductID.
					for(int y=0; y<Caltanex.ConvertEx.ToInt(dr["Units"]); y++)
					{
						C1.Win.C1FlexGrid.Row r		= fgItems.Rows.Add();
						r["ID"]							= dr["ID"];
						r["ProductID"]					= dr["ProductID"];
						r["Product"]					= dr["Name"];
						r["Model"]						= dr["Model"];
					}
				}
			}


			// Redraw was off during the load so the grid is not repainted for every added row.
			fgItems.Redraw			= true;
			ItemsFilled				= true;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardOrderFulfillment));
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFindOrder = new Caltanex.Panel();
			this.fgItems = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlShipping = new Caltanex.Panel();
			this.txtShippingCost = new Caltanex.NumberEditor();
			this.cboShippingMethod = new Caltanex.ComboBoxEx();
			this.txtTrackingNo = new Caltanex.TextBoxEx();
			this.txtSize = new Caltanex.NumberEditor();
			this.txtWeight = new Caltanex.NumberEditor();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlFinishOrder = new Caltanex.Panel();
			this.lblInvoiceMessage = new System.Windows.Forms.Label();
			this.chkPrintPackingSlip = new Caltanex.CheckBoxXP();
			this.label8 = new System.Windows.Forms.Label();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlFindOrder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgItems)).BeginInit();
			this.pnlShipping.SuspendLayout();
			this.pnlFinishOrder.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlFindOrder);
			this.wizard.Controls.Add(this.pnlShipping);
			this.wizard.Controls.Add(this.pnlFinishOrder);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlWelcome,
															  this.pnlFindOrder,
															  this.pnlShipping,
															  this.pnlFinishOrder});
			this.wizard.Size = new System.Drawing.Size(491, 351);
			this.wizard.TabIndex = 0;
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
			this.pnlWelcome.Controls.Add(this.label5);
			this.pnlWelcome.Controls.Add(this.label9);
			this.pnlWelcome.Controls.Add(this.label2);
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(491, 309);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.ThemeAware = true;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(6, 273);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(471, 29);
			this.label5.TabIndex = 3;
			this.label5.Text = "Note: By clicking Next you will be assigning this order\'s outstanding items to you" +
				". If you do not wish to do this, click cancel now.";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(6, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(480, 38);
			this.label9.TabIndex = 2;
			this.label9.Text = "If this is a fulfillment of a partial order don\'t worry, the system will automatic" +
				"ally prompt for a new order when those items are available.";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(480, 69);
			this.label2.TabIndex = 1;
			this.label2.Text = "Before continuing remember that the order will be assigned to your user account a" +
				"utomatically so that if there are outstanding items or you do not finish the proc" +
				"ess you will be reminded (via your list on the right hand side of your screen) t" +
				"o finish this order.";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(5, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 38);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Order fulfillment wizard. This wizard will assist you in complete " +
				"the process of shipping an order to a customer.";
			// 
			// pnlFindOrder
			// 
			this.pnlFindOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFindOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFindOrder.Controls.Add(this.fgItems);
			this.pnlFindOrder.Controls.Add(this.label3);
			this.pnlFindOrder.Location = new System.Drawing.Point(0, 0);
			this.pnlFindOrder.Name = "pnlFindOrder";
			this.pnlFindOrder.Size = new System.Drawing.Size(491, 309);
			this.pnlFindOrder.TabIndex = 5;
			this.pnlFindOrder.ThemeAware = true;
			// 
			// fgItems
			// 
			this.fgItems.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgItems.AutoResize = false;
			this.fgItems.BackColor = System.Drawing.SystemColors.Window;
			this.fgItems.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
			this.fgItems.ColumnInfo = "7,5,0,0,0,90,Columns:0{Name:\"ProductID\";Caption:\"ProductID\";Visible:False;}\t1{Name" +
				":\"Price\";Caption:\"Price\";Visible:False;DataType:System.Decimal;}\t2{Name:\"ID\";C" +
				"aption:\"ID\";Visible:False;}\t3{Width:166;Name:\"Product\";Caption:\"Product\";DataT" +
				"ype:System.String;TextAlign:LeftCenter;}\t4{Width:117;Name:\"Model\";Caption:\"Mode" +
				"l #\";DataType:System.String;TextAlign:LeftCenter;}\t5{Width:56;Name:\"Included\";Ca" +
				"ption:\"Included\";DataType:System.Boolean;ImageAlign:CenterCenter;}\t6{Width:62;Nam" +
				"e:\"SerialNo\";Caption:\"Serial #\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgItems.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgItems.ExtendLastCol = true;
			this.fgItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgItems.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgItems.Location = new System.Drawing.Point(4, 76);
			this.fgItems.Name = "fgItems";
			this.fgItems.Rows.Count = 1;
			this.fgItems.Size = new System.Drawing.Size(483, 226);
			this.fgItems.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColo" +
				"r:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Back" +
				"Color:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:" +
				"HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border" +
				":Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubt" +
				"otal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDar" +
				"kDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tS" +
				"ubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Control" +
				"DarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgItems.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(4, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(480, 65);
			this.label3.TabIndex = 2;
			this.label3.Text = "The following is a list of items that have not been fulfilled yet and are availab" +
				"le for shipment.  If required by your company, the serial number will automatica" +
				"lly be validated based on the serial numbers entered when the item was shipped i" +
				"nto the warehouse.";
			// 
			// pnlShipping
			// 
			this.pnlShipping.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlShipping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlShipping.Controls.Add(this.txtShippingCost);
			this.pnlShipping.Controls.Add(this.cboShippingMethod);
			this.pnlShipping.Controls.Add(this.txtTrackingNo);
			this.pnlShipping.Controls.Add(this.txtSize);
			this.pnlShipping.Controls.Add(this.txtWeight);
			this.pnlShipping.Controls.Add(this.label4);
			this.pnlShipping.Location = new System.Drawing.Point(0, 0);
			this.pnlShipping.Name = "pnlShipping";
			this.pnlShipping.Size = new System.Drawing.Size(491, 309);
			this.pnlShipping.TabIndex = 7;
			this.pnlShipping.ThemeAware = true;
			// 
			// txtShippingCost
			// 
			this.txtShippingCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtShippingCost.Caption = "Shipping Cost";
			this.txtShippingCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtShippingCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtShippingCost.FormatString = "c";
			this.txtShippingCost.Location = new System.Drawing.Point(188, 208);
			this.txtShippingCost.Maximum = new System.Decimal(new int[] {
																			-1,
																			-1,
																			-1,
																			0});
			this.txtShippingCost.Minimum = new System.Decimal(new int[] {
																			-1,
																			-1,
																			-1,
																			-2147483648});
			this.txtShippingCost.Name = "txtShippingCost";
			this.txtShippingCost.TabIndex = 11;
			// 
			// cboShippingMethod
			// 
			this.cboShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboShippingMethod.Caption = "Shipping Method";
			this.cboShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboShippingMethod.ForeColor = System.Drawing.Color.Black;
			this.cboShippingMethod.Location = new System.Drawing.Point(188, 96);
			this.cboShippingMethod.Name = "cboShippingMethod";
			this.cboShippingMethod.NullValue = ((object)(resources.GetObject("cboShippingMethod.NullValue")));
			this.cboShippingMethod.SelectedItem = null;
			this.cboShippingMethod.Size = new System.Drawing.Size(167, 24);
			this.cboShippingMethod.TabIndex = 10;
			this.cboShippingMethod.ValueDataType = Caltanex.ValueDataTypes.String;
			// 
			// txtTrackingNo
			// 
			this.txtTrackingNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTrackingNo.Caption = "Tracking #";
			this.txtTrackingNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.txtTrackingNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTrackingNo.Location = new System.Drawing.Point(188, 180);
			this.txtTrackingNo.MaxLength = 100;
			this.txtTrackingNo.Name = "txtTrackingNo";
			this.txtTrackingNo.Size = new System.Drawing.Size(167, 24);
			this.txtTrackingNo.TabIndex = 9;
			this.txtTrackingNo.Text = "";
			// 
			// txtSize
			// 
			this.txtSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSize.Caption = "Size";
			this.txtSize.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtSize.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSize.Location = new System.Drawing.Point(188, 152);
			this.txtSize.Maximum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.txtSize.Minimum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	-2147483648});
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new System.Drawing.Size(111, 24);
			this.txtSize.TabIndex = 8;
			// 
			// txtWeight
			// 
			this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWeight.Caption = "Weight";
			this.txtWeight.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.txtWeight.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWeight.Location = new System.Drawing.Point(188, 124);
			this.txtWeight.Maximum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  0});
			this.txtWeight.Minimum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  -2147483648});
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size(111, 24);
			this.txtWeight.TabIndex = 7;
			this.txtWeight.ValueChanged += new System.EventHandler(this.txtWeight_ValueChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(5, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(480, 88);
			this.label4.TabIndex = 3;
			this.label4.Text = @"Now that the order items have been entered and the packaging has been selected, please finish the process of creating the shipping package. The information selected with the order has automatically been filled in. Simply enter the weight, size and tracking number assigned to the package by the shipping company.";
			// 
			// pnlFinishOrder
			// 
			this.pnlFinishOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFinishOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFinishOrder.Controls.Add(this.lblInvoiceMessage);
			this.pnlFinishOrder.Controls.Add(this.chkPrintPackingSlip);
			this.pnlFinishOrder.Controls.Add(this.label8);
			this.pnlFinishOrder.Location = new System.Drawing.Point(0, 0);
			this.pnlFinishOrder.Name = "pnlFinishOrder";
			this.pnlFinishOrder.Size = new System.Drawing.Size(491, 309);
			this.pnlFinishOrder.TabIndex = 8;
			this.pnlFinishOrder.ThemeAware = true;
			// 
			// lblInvoiceMessage
			// 
			this.lblInvoiceMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblInvoiceMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInvoiceMessage.Location = new System.Drawing.Point(6, 283);
			this.lblInvoiceMessage.Name = "lblInvoiceMessage";
			this.lblInvoiceMessage.Size = new System.Drawing.Size(480, 21);
			this.lblInvoiceMessage.TabIndex = 6;
			this.lblInvoiceMessage.Text = "Clicking Finish will result in the order items being invoiced.";
			this.lblInvoiceMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkPrintPackingSlip
			// 
			this.chkPrintPackingSlip.BackColor = System.Drawing.Color.Transparent;
			this.chkPrintPackingSlip.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPrintPackingSlip.Location = new System.Drawing.Point(189, 155);
			this.chkPrintPackingSlip.Name = "chkPrintPackingSlip";
			this.chkPrintPackingSlip.Size = new System.Drawing.Size(132, 19);
			this.chkPrintPackingSlip.TabIndex = 5;
			this.chkPrintPackingSlip.Text = "Print Packing Slip";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(480, 58);
			this.label8.TabIndex = 4;
			this.label8.Text = "Congratuations! The order has been successfully filled!  Please select from below" +
				" if you would like to print out a packing slip or other printed materials for th" +
				"is order.";
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;integrated security=SSPI;data sour" +
				"ce=dbserver.example;persist security info=False;initial catalog=Evolution";
			// 
			// frmWizardOrderFulfillment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(491, 351);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmWizardOrderFulfillment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Order Fulfillment Wizard";
			this.Load += new System.EventHandler(this.frmWizardOrderFulfillment_Load);
			this.Closed += new System.EventHandler(this.frmWizardOrderFulfillment_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlFindOrder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgItems)).EndInit();
			this.pnlShipping.ResumeLayout(false);
			this.pnlFinishOrder.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Restores the position saved by the Closed handler below.
		/// </summary>
		private void frmWizardOrderFulfillment_Load(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
		}

		private void frmWizardOrderFulfillment_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
		}

		/// <summary>
		/// Sets the wizard buttons from the Name of the page just shown.
		/// </summary>
		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(wizard.SelectedPage.Name)
			{
				case "pnlWelcome":
					wizard.BackEnabled	= false;
					wizard.NextEnabled	= true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled= true;
					break;

				// Back is off here, so the welcome page cannot be reached again once the items are
				// loaded and claimed.
				case "pnlFindOrder":
					wizard.BackEnabled	= false;
					wizard.NextEnabled	= true;
					wizard.FinishEnabled= false;
					wizard.CancelEnabled= true;

					FillItems();
					break;

				case "pnlNoNewOrders":
					wizard.BackEnabled	= false;
					wizard.NextEnabled	= false;
					wizard.FinishEnabled= false;
					wizard.CancelEnabled= true;
					break;
			
				// Back is on, returning to the items page, where ItemsFilled keeps the grid as it
				// was.
				case "pnlShipping":
					wizard.BackEnabled	= true;
					wizard.NextEnabled	= true;
					wizard.FinishEnabled= false;
					wizard.CancelEnabled= true;
					break;

				// Finish is offered only on the last page, so Finish always runs after FillItems
				// has filled dtItems.
				case "pnlFinishOrder":
					wizard.BackEnabled = true;
					wizard.NextEnabled = false;
					wizard.FinishEnabled = true;
					wizard.CancelEnabled = true;

					break;
			}
		}

		/// <summary>
		/// Checks the page being left; any failure shows a message and returns without advancing.
		/// </summary>
		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			if(wizard.SelectedPage == pnlFindOrder)
			{
				// Only the header row means nothing could be fulfilled, so the wizard cannot get
				// past this page.
				if(fgItems.Rows.Count == 1)
				{
					MessageBox.Show(this, "There are no items to fulfill at this time on this order. Sorry for the inconvienience.");
					return;
				}

				// Every unit row needs a serial number, ticked Included or not; text of only
				// spaces counts as empty.
				for(int x=1; x<fgItems.Rows.Count; x++)
				{
					if(Caltanex.ConvertEx.ToString(fgItems[x, "SerialNo"]).Trim().Length == 0)
					{
						MessageBox.Show(this, "One or more items does not have the Serial # filled in for the item. Please check to ensure that the serial # is filled in on each item before continuing.");
						return;
					}
				}
			}	
			else if(wizard.SelectedPage == pnlShipping)
			{
				// Cost, weight and tracking number are required; size and shipping method are not
				// checked.
				if(Caltanex.ConvertEx.ToString(txtShippingCost.Value) == string.Empty || Caltanex.ConvertEx.ToString(txtWeight.Value) == string.Empty || Caltanex.ConvertEx.ToString(txtTrackingNo.Value) == string.Empty)
				{
					MessageBox.Show(this, "Please complete the shipping details before continuing.");
					return;
				}
			}

			wizard.SelectedPageIndex += 1;
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			// Moves back with no checks; the earlier pages keep their values.
			wizard.SelectedPageIndex -= 1;
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			// Close also raises Closed, which saves the window position.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Writes in a fixed order: shipment, then manifest and inventory per ticked unit, then the
		/// details' ShipmentID, then the invoice when the division asks for one, then the order
		/// status. Statements run one by one on con with no transaction here, so an exception
		/// midway leaves the rows already written.
		/// </summary>
		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			// Generated here so the manifest, details, invoice lines and packing slip can all
			// refer to it.
			Guid ShipmentID	= Guid.NewGuid();
			// Used for the customer's tax lookup.
			Guid MemberID	= (System.Guid)SQLUtils.Value("MemberOrders", "MemberID", OrderID);

			// @p4 is used twice, making the current user both ModifiedBy and ReceivedBy; style 111
			// stores today's date as yyyy/mm/dd text with no time.
			using(System.Data.SqlClient.SqlCommand cmd = Command("INSERT INTO Shipments (ID, MemberOrderID, ShippingMethodID, Shipping, ModifiedByID, ReceivedByID, ReferenceNo, ProcessedOn, WarehouseID) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, (convert(varchar,getdate(),111)), @p6)", ShipmentID, OrderID, cboShippingMethod.Value, txtShippingCost.Value, User.UserID, Caltanex.ConvertEx.ToString(txtTrackingNo.Value), WarehouseID))
			{
				cmd.ExecuteNonQuery();
			}

			// A detail none of whose unit rows is ticked Included is not in this shipment, so it is
			// neither stamped nor invoiced below.
			foreach(System.Data.DataRow dr in dtItems.Select())
			{
				bool included	= false;
				for(int X=1; X<fgItems.Rows.Count; X++)
				{
					// A detail is kept if any of its unit rows, matched on the detail ID, is
					// ticked Included.
					if(dr["ID"].Equals(fgItems[X, "ID"]) && Caltanex.ConvertEx.ToBool(fgItems[X, "Included"])) { included = true; }
				}
				// Removing rows inside the loop is possible because Select() returned an array,
				// not the live row collection.
				if(!included) { dtItems.Rows.Remove(dr); }
			}
			
			for(int X=1; X<fgItems.Rows.Count; X++)
			{
				C1.Win.C1FlexGrid.Row	dr			= fgItems.Rows[X];
				if(Caltanex.ConvertEx.ToBool(dr["Included"]) == false) { continue; }

				string serialNo	= Caltanex.ConvertEx.ToString(dr["SerialNo"]);
				// Each ticked unit becomes one manifest line with Units 1 and the serial typed in
				// the grid.
				using(System.Data.SqlClient.SqlCommand cmd = Command("INSERT INTO ShipmentManifest (ShipmentID, ProductID, ItemID, SerialNo, ModifiedByID, Units) VALUES (@p0, @p1, @p2, @p3, @p4, 1)", ShipmentID, dr["ProductID"], dr["ID"], serialNo, User.UserID))
				{
					cmd.ExecuteNonQuery();
				}

				//now decrement the inventory item... and delete the item
				Guid iID		= (System.Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + WarehouseID + "' AND ProductID = '" + dr["ProductID"] + "'", con);
				// The Inventory row is found for this warehouse and product (the cast throws if
				// none); then the InventoryItems row with the typed serial is sought, and failing
				// that one stored with an empty serial.
				object item;
				using(System.Data.SqlClient.SqlCommand cmd = Command("SELECT ID FROM InventoryItems WHERE InventoryID = @p0 AND SerialNo = @p1", iID, serialNo))
				{
					item	= cmd.ExecuteScalar();
				}
				if(Caltanex.Validation.Null(item))
				{
					item	= Caltanex.SQL.Utils.Value("SELECT ID FROM InventoryItems WHERE InventoryID = '" + iID + "' AND SerialNo = ''", con);
				}

				//move the cost to the correct values
				if(!Caltanex.Validation.Null(item))
				{
					// The item's valuation is added to the first remaining detail with the same
					// ProductID; the break means two details of one product put it all on the
					// first. Ticked units valued 10 and 12 give TotalValuation 22.
					foreach(System.Data.DataRow dr2 in dtItems.Rows)
					{
						if(dr2["ProductID"].Equals(dr["ProductID"]))
						{
							dr2["TotalValuation"]		= Caltanex.ConvertEx.ToDecimal(dr2["TotalValuation"]) + Caltanex.SQL.Utils.DecimalValue("SELECT Valuation FROM InventoryItems WHERE ID = '" + item + "'", con);
							break;
						}
					}

					// The matched item is deleted once its valuation is taken. The Quantity
					// decrement after this block runs for every ticked unit, even when no item row
					// was found, and its Quantity > 0 condition keeps it from going below zero.
					Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM InventoryItems WHERE ID = '" + item + "'", con);
				}

				//update the quantities
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET Quantity = Quantity - 1 WHERE ID = '" + iID + "' AND Quantity > 0", con);
			}

			// Every detail left with a unit ticked Included is stamped with this shipment.
			foreach(System.Data.DataRow dr in dtItems.Rows)
			{
				// The stamp covers the whole detail, all its Units, even if only some of its unit
				// rows were ticked; the status check at the end counts only unstamped details.
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberOrderDetails SET ModifiedByID = '" + User.UserID + "', ShipmentID = '" + ShipmentID + "' WHERE ID = '" + dr["ID"] + "'", con);
			}

			// These stay 0 wherever no tax or subtotal is computed, and are passed as-is to the
			// report and the invoice.
			double subtotal			= 0;
			double t1				= 0;
			double t2				= 0;
			// Only divisions with InvoiceOnOrderComplete set are invoiced; otherwise nothing more
			// is written to the database and totals are worked out only for the packing slip.
			if(SQLUtils.BoolValue("CompanyDivisions", "InvoiceOnOrderComplete", DivisionID))
			{
				Guid InvoiceID	= Guid.NewGuid();

				object PaymentTermsID	= SQLUtils.Value("MemberOrders", "PaymentTermsID", OrderID);
				string payTerms			= "NULL";
				// payTerms is a SQL literal spliced into the insert: NULL when the order has no
				// terms, otherwise the quoted ID.
				if(!Caltanex.Validation.Null(PaymentTermsID)) { payTerms = "'" + PaymentTermsID + "'"; }

				// The invoice number is the text returned by Company.returnInvoiceNo(), placed
				// straight into the SQL. Totals are left for the UPDATE below, once taxes are
				// known.
				using(System.Data.SqlClient.SqlCommand cmd = Command("INSERT INTO Invoices (ID, CompanyDivisionID, BillToMemberID, UserID, [Invoice#], InvoiceDate, Complete, ModifiedByID, PO, PaymentTermID) VALUES (@p0, @p1, @p2, @p3, " + Company.returnInvoiceNo() + ", @p4, 1, @p3, @p5, " + payTerms + ")", InvoiceID, DivisionID, SQLUtils.Value("MemberOrders", "MemberID", OrderID), User.UserID, DateTime.Today, Caltanex.ConvertEx.ToString(SQLUtils.Value("MemberOrders", "PO", OrderID))))
				{
					cmd.ExecuteNonQuery();
				}

				foreach(System.Data.DataRow dr in dtItems.Rows)
				{
					// One invoice line per kept detail, billed for the detail's Units rather than
					// the number of ticked unit rows.
					Guid ID		= Guid.NewGuid();
					Guid product= (Guid)dr["ProductID"];
					double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
					double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
					double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

					Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InvoiceDetails (ID, InvoiceID, ProductID, WarehouseID, ShipDate, ShipmentID, [Date], Units, Cost, Discount, ModifiedByID) VALUES ('" + ID + "', '" + InvoiceID + "', '" + product + "', '" + WarehouseID + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + ShipmentID + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', " + dr["Units"] + ", " + cost + ", " + disc + ", '" + User.UserID + "')", con);

					//update the inventory valuations
					Guid assetAccount	= clsEvolution.ProductAssetAccount(product, DivisionID);
					// Guid.Empty means the product has no asset account in this division, and no
					// asset row is posted; otherwise the amount is the TotalValuation summed
					// above.
					if(assetAccount != Guid.Empty)
					{
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + assetAccount + "', '" + InvoiceID + "', 0," + dr["TotalValuation"] + ")", con);
					}

					object cogsAccount	= clsEvolution.ProductCOGSAccount(product, DivisionID);
					// The COGS row uses the same TotalValuation and is skipped when no account is
					// set.
					if(!Caltanex.Validation.Null(cogsAccount))
					{
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, Credit) VALUES ('" + User.UserID + "', '" + cogsAccount + "', '" + InvoiceID + "', " + dr["TotalValuation"] + ")", con);
					}

					//now process income account
					object incomeAccount	= Caltanex.SQL.Utils.Value("SELECT IncomeAccountID FROM ProductAccounting WHERE ProductID = '" + product + "' AND CompanyDivisionID = '" + DivisionID + "'", con);
					// The income amount is (cost - disc) * units, so the discount applies per
					// unit: cost 50, discount 5, units 2 posts 90.
					if(!Caltanex.Validation.Null(incomeAccount))
					{
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + InvoiceID + "', '" + incomeAccount + "', " + ((cost-disc) * units) + ")", con);
					}

					//do the subtotal tally
					subtotal					= subtotal + ((cost-disc) * units);
				}

				//now do the taxes
				System.Data.DataRow[] dtTax	= clsEvolution.ReturnCustomerTaxes(DivisionID, MemberID, true);
				string taxString		= string.Empty;
				// Only the first two taxes returned are used, index 0 for Tax1 and index 1 for
				// Tax2; any more are ignored.
				for(int X=0; X<dtTax.Length && X<2; X++)
				{
					if(X==0)
					{
						double t1Subtotal	= 0;

						//do the calculation
						foreach(System.Data.DataRow dr in dtItems.Rows)
						{
							double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
							double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
							double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

							if(Caltanex.ConvertEx.ToString(dr["ProductID"]) != string.Empty)
							{
								// A line counts toward this tax only if its product is linked to
								// the tax in ProductAccountTaxes. With lines of 90 and 40 and only
								// the first linked, the taxable base is 90.
								int test = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr["ProductID"] + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dtTax[X]["ID"] + "'", con);
								if(test != 0)
								{
									t1Subtotal	+= (cost-disc) * units;
								}
							}
						}

						// ReturnTaxAmount turns the taxable base into the tax; MemberID is read
						// again from the order for it.
						t1					= Caltanex.ConvertEx.ToDouble(clsEvolution.ReturnTaxAmount((System.Guid)dtTax[X]["ID"], DivisionID, new System.Guid(SQLUtils.Value("MemberOrders", "MemberID", OrderID).ToString()), Convert.ToDecimal(t1Subtotal)));

						// A zero tax adds no Tax1ID and no journal row, though Tax1 is still
						// written as 0.
						if(t1 != 0)
						{
							// The fragment starts with a comma because taxString is spliced
							// straight after the GrandTotal assignment in the UPDATE below; so
							// does Tax2's, which may come alone.
							StringEx.Append(ref taxString, ", Tax1ID = '" + dtTax[X]["ID"] + "'", ", ", false);

							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + InvoiceID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dtTax[X]["ID"]) + "', " + t1 + ")", con);
						}
					}
					else
					{
						double t2Subtotal	= 0;
						//do the calculation
						foreach(System.Data.DataRow dr in dtItems.Rows)
						{
							double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
							double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
							double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

							if(Caltanex.ConvertEx.ToString(dr["ProductID"]) != string.Empty)
							{
								int test = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr["ProductID"] + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dtTax[X]["ID"] + "'", con);
								if(test != 0)
								{
									t2Subtotal	+= (cost-disc) * units;
								}
							}
						}

						t2					= Caltanex.ConvertEx.ToDouble(clsEvolution.ReturnTaxAmount((System.Guid)dtTax[X]["ID"], DivisionID, new System.Guid(SQLUtils.Value("MemberOrders", "MemberID", OrderID).ToString()), Convert.ToDecimal(t2Subtotal)));

						// Same rule for the second tax: zero means no Tax2ID and no journal row.
						if(Convert.ToDecimal(t2) != 0)
						{
							StringEx.Append(ref taxString, ", Tax2ID = '" + dtTax[X]["ID"] + "'", string.Empty, false);

							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + InvoiceID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dtTax[X]["ID"]) + "', " + t2 + ")", con);
						}
					}
				}

				// Example: subtotal 90, t1 4.50, t2 0 and shipping 10 give 104.50.
				double grandTotal		= Convert.ToDouble(subtotal + t1 + t2 + Caltanex.ConvertEx.ToDouble(txtShippingCost.Value));

				// All totals are written in one update; taxString adds Tax1ID and Tax2ID only for
				// nonzero taxes.
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE Invoices SET ModifiedByID = '" + User.UserID + "', SubTotal = " + subtotal + ", Tax1 = " + t1 + ", Tax2 = " + t2 + ", ShippingCost = " + Caltanex.ConvertEx.ToDouble(txtShippingCost.Value) + ", GrandTotal = " + grandTotal + taxString + " WHERE ID = '" + InvoiceID + "'", con);

				//now update the AR
				object ARAccount	= SQLUtils.Value("CompanyDivisions", "ARAccountID", DivisionID);
				// Accounts receivable is credited with the grand total only when the division has
				// an AR account.
				if(!Caltanex.Validation.Null(ARAccount))
				{
					Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Credit, ItemID, ItemType) VALUES ('" + User.UserID + "', '" + ARAccount + "', '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today) + "', " + grandTotal + ", '" + InvoiceID + "', 0)", con);
				}

				// InvoicedOn uses the same date-only format as ProcessedOn.
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE Shipments SET InvoicedOn = (convert(varchar,getdate(),111)), Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + ShipmentID + "'", con);

				MessageBox.Show(this, "Note: This order has had an invoice created for it automatically.  At this stage you can now use whatever e-commerce tools to bill the customer's credit card if applicable.");

				//and finally we print if they want
				if(chkPrintPackingSlip.Checked)
				{
					// The slip gets the shipment and the taxes and total computed above.
					clsEvolution.PrintPreview(new Evolution.Reports.Orders.rptPackingSlip(ShipmentID, t1, t2, grandTotal), this);
				}
			}
			else
			{
				// Nothing is invoiced or posted in this branch.
				MessageBox.Show(this, "Note: This order has been fulfilled. It has NOT been invoiced and payment has not been taken. Please ensure that you invoice for this order as soon as possible to complete the process.");
																						
				//and finally we print if they want
				if(chkPrintPackingSlip.Checked)
				{
					if(chkPrintPackingSlip.Checked)
					{
						// The subtotal is recomputed only for the slip, with the same (cost -
						// disc) * units rule as the invoice.
						foreach(System.Data.DataRow dr in dtItems.Rows)
						{
							Guid product= (Guid)dr["ProductID"];
							double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
							double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
							double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

							subtotal	+= (cost-disc) * units;
						}
					}

					System.Data.DataRow[] dtTax	= clsEvolution.ReturnCustomerTaxes(DivisionID, MemberID, true);
					// Same two-tax calculation as the invoice branch, with no journal rows and no
					// tax IDs recorded.
					for(int X=0; X<dtTax.Length && X<2; X++)
					{
						if(X==0)
						{
							double t1Subtotal	= 0;

							//do the calculation
							foreach(System.Data.DataRow dr in dtItems.Rows)
							{
								double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
								double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
								double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

								if(Caltanex.ConvertEx.ToString(dr["ProductID"]) != string.Empty)
								{
									int test = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr["ProductID"] + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dtTax[X]["ID"] + "'", con);
									if(test != 0)
									{
										t1Subtotal	+= (cost-disc) * units;
									}
								}
							}

							t1					= Caltanex.ConvertEx.ToDouble(clsEvolution.ReturnTaxAmount((System.Guid)dtTax[X]["ID"], DivisionID, new System.Guid(SQLUtils.Value("MemberOrders", "MemberID", OrderID).ToString()), Convert.ToDecimal(t1Subtotal)));
						}
						else
						{
							double t2Subtotal	= 0;
							//do the calculation
							foreach(System.Data.DataRow dr in dtItems.Rows)
							{
								double cost = Caltanex.ConvertEx.ToDouble(dr["Cost"]);
								double disc	= Caltanex.ConvertEx.ToDouble(dr["Discount"]);
								double units= Caltanex.ConvertEx.ToDouble(dr["Units"]);

								if(Caltanex.ConvertEx.ToString(dr["ProductID"]) != string.Empty)
								{
									int test = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr["ProductID"] + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dtTax[X]["ID"] + "'", con);
									if(test != 0)
									{
										t2Subtotal	+= (cost-disc) * units;
									}
								}
							}

							t2					= Caltanex.ConvertEx.ToDouble(clsEvolution.ReturnTaxAmount((System.Guid)dtTax[X]["ID"], DivisionID, new System.Guid(SQLUtils.Value("MemberOrders", "MemberID", OrderID).ToString()), Convert.ToDecimal(t2Subtotal)));
						}
					}

					// Used only for the slip; no invoice holds this total.
					double grandTotal		= Convert.ToDouble(subtotal + t1 + t2 + Caltanex.ConvertEx.ToDouble(txtShippingCost.Value));

					clsEvolution.PrintPreview(new Evolution.Reports.Orders.rptPackingSlip(ShipmentID, t1, t2, grandTotal), this);
				}
		}

			//now update the order if needed
			if(Caltanex.ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM MemberOrderDetails WHERE ShipmentID IS NULL AND MemberOrderID = '" + OrderID + "'")) == 0)
			{
				// Runs in both branches: status 6 when no detail of the order is left without a
				// shipment, otherwise 5. Details that FillItems left out for lack of stock, and
				// details with no ticked unit, count as outstanding.
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberOrders SET Status = 6 WHERE ID = '" + OrderID + "'", con);
			}
			else
			{
				Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberOrders SET Status = 5 WHERE ID = '" + OrderID + "'", con);
			}

			// OK tells the caller the shipment was written.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private System.Data.SqlClient.SqlCommand Command(string sql, params object[] values)
		{
			System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, con);
			for(int i=0; i<values.Length; i++)
			{
				cmd.Parameters.AddWithValue("@p" + i, values[i] == null ? System.DBNull.Value : values[i]);
			}
			return cmd;
		}

		/// <summary>
		/// Reprices shipping whenever the weight changes, overwriting any cost typed earlier;
		/// clearing the weight sets the cost to 0.
		/// </summary>
		private void txtWeight_ValueChanged(object sender, System.EventArgs e)
		{
			if(txtWeight.IsNull) {txtShippingCost.Value = 0m; return; }

			// Despite its name, fromPostalCode holds the division's whole Address; Parse.Address
			// pulls out the parts, compared without regard to case through ToUpper.
			string fromPostalCode	= Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Address FROM CompanyDivisions WHERE ID = '" + DivisionID + "'", con));
			// Band choice: postal code, state and city all equal means any Location, lowest first;
			// a different city means Location >= 1; a different state means Location >= 2; a
			// different postal code means Location 3 only. Each query also needs WeightBottom <=
			// weight <= WeightTop for the selected method.
			if(Parse.Address(fromPostalCode, AddressParts.PostalCode).ToUpper() == Parse.Address(ShippingAddress, AddressParts.PostalCode).ToUpper())
			{
				if(Parse.Address(fromPostalCode, AddressParts.State).ToUpper() == Parse.Address(ShippingAddress, AddressParts.State).ToUpper())
				{
					if(Parse.Address(fromPostalCode, AddressParts.City).ToUpper() == Parse.Address(ShippingAddress, AddressParts.City).ToUpper())
					{
						//ex city
						txtShippingCost.Value	= Caltanex.ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = '" + cboShippingMethod.Value + "' AND WeightBottom <= " + txtWeight.Value + " AND WeightTop >= " + txtWeight.Value + " ORDER BY Location", con));
						return;
					}
					else
					{
						txtShippingCost.Value	= Caltanex.ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = '" + cboShippingMethod.Value + "' AND WeightBottom <= " + txtWeight.Value + " AND WeightTop >= " + txtWeight.Value + " AND Location >= 1 ORDER BY Location", con));
						return;
					}
				}
				else
				{
					txtShippingCost.Value	= Caltanex.ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = '" + cboShippingMethod.Value + "' AND WeightBottom <= " + txtWeight.Value + " AND WeightTop >= " + txtWeight.Value + " AND Location >= 2 ORDER BY Location", con));
					return;
				}
			}
			else
			{
				// The postal code is compared first, so a different postal code always lands here,
				// whatever the state or city.
				txtShippingCost.Value	= Caltanex.ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT EndUserCost FROM ShippingMethodBillingTables WHERE ShipmentMethodID = '" + cboShippingMethod.Value + "' AND WeightBottom <= " + txtWeight.Value + " AND WeightTop >= " + txtWeight.Value + " AND Location = 3 ORDER BY Location", con));
			}
		}

	}
}
