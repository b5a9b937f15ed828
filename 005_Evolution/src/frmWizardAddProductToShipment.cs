/*
 * Shows a dialog that adds a chosen number of units of one product to a supplier's pending
 * purchase order, meaning one whose OrderedOn is null. If no such order exists, it creates one.
 * The two constructors set up two modes. In one, the supplier is known and the user picks a
 * warehouse. In the other, the warehouse is known and the user searches for a supplier. The combo
 * change handlers copy the picked ID into the shared ProductID, SupplierID and WarehouseID fields
 * and show how many units are already on order. ValidateRecord then checks the input and writes
 * order and line rows through the shared connection con.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Resources;

namespace Evolution
{
	/// <summary>
	/// This form adds a number of units of a product to a pending supplier purchase order.
	/// </summary>
	public class frmWizardAddProductToShipment : Evolution.Windows.frmDefaultDialog
	{
		#region Class Level Declarations
        /// <summary>
        /// Per-unit cost used for the estimated order totals. It is passed in or read from
        /// Products.Cost, and ValidateRecord replaces it with the stored line price when adding to
        /// an existing order.
        /// </summary>
        decimal UnitCost = 0;
		/// <summary>
		/// Text put back into lblNote whenever the visible combo is cleared.
		/// </summary>
		private string PreviousNote  =string.Empty;
        /// <summary>
        /// These IDs are spliced into every query and command here, so each must be set before
        /// save, either by a constructor or by a combo handler.
        /// </summary>
        Guid ProductID;
        Guid SupplierID;
        Guid WarehouseID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown txtUnits;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblNote;
		private Caltanex.ComboBoxEx cboWarehouse;
		private Caltanex.SearchCombo cboSupplier;
		private System.ComponentModel.Container components = null;
		#endregion Class Level Declarations
		#region Constructor
        /// <summary>
        /// Supplier-known mode: the caller supplies supplier and cost, and the user must choose the
        /// destination warehouse.
        /// </summary>
        public frmWizardAddProductToShipment(Guid ProductID, Guid SupplierID, decimal UnitCost)
            : base(Windows.frmDefaultDialog.InitialStates.Normal,false, false)
		{
			InitializeComponent();

            // This form is called when adding products to a supplier order. 

            this.ProductID  = ProductID;
            this.SupplierID = SupplierID;
            this.UnitCost   = UnitCost;

            // Counts this supplier's pending orders. Zero means ValidateRecord will insert a new
            // order, so the user is warned up front.
            if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM MemberPurchaseOrders WHERE MemberID = '" + SupplierID.ToString() + "' AND  OrderedOn IS NULL",con)) == 0)
            {
                lblNote.Text = "NOTE: There is no pending order to this supplier. As a result, a new order will be created when you click save.";
                lblNote.Visible = true;
            } else {
                lblNote.Text = string.Empty;
            }

            // WarehouseID is set only when the user picks from this list, through
            // cboWarehouse_ValueChanged.
            Common.FillDropDownList(ref cboWarehouse,"Warehouses","ID","Name");

            // Both combos sit at the same location with tab index 2, so exactly one is shown per
            // mode.
            cboSupplier.Visible = false;
            cboWarehouse.Visible = true;
		}

		/// <summary>
		/// Warehouse-known mode: the unit cost comes from the product record and the supplier is
		/// picked through a search.
		/// </summary>
		public frmWizardAddProductToShipment(Guid ProductID, Guid WarehouseID)
            : base(Windows.frmDefaultDialog.InitialStates.Normal, false, false)
        {
			InitializeComponent();

            this.ProductID              = ProductID;
            this.WarehouseID            = WarehouseID;
			// Reads the Cost column of the Products row for ProductID.
			this.UnitCost = Caltanex.ConvertEx.ToDecimal(SQLUtils.Value("Products", "Cost", ProductID));
            lblNote.Text                = string.Empty;

            Common.FillDropDownList(ref cboWarehouse, "Warehouses", "ID", "Name");

            cboSupplier.Visible = true;
			// The search form is given the filter "MemberType = 1" to limit which members it
			// lists.
			cboSupplier.DropDownControl = new frmSearchMembers("MemberType = 1");
            cboWarehouse.Visible = false;
		}

		#endregion Constructor
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardAddProductToShipment));
			this.label1 = new System.Windows.Forms.Label();
			this.txtUnits = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.cboWarehouse = new Caltanex.ComboBoxEx();
			this.cboSupplier = new Caltanex.SearchCombo();
			((System.ComponentModel.ISupportInitialize)(this.txtUnits)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 374);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-3, 189);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(557, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(217, 192);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 3;
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(383, 375);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(296, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(296, 192);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(329, 382);
			this.chkPrint.Name = "chkPrint";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(350, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please enter the number of Units that you would like to order with the selected provider.";
			// 
			// txtUnits
			// 
			this.txtUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUnits.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtUnits.Location = new System.Drawing.Point(186, 46);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(52, 24);
			this.txtUnits.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.label2.Location = new System.Drawing.Point(62, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(119, 16);
			this.label2.TabIndex = 107;
			this.label2.Text = "Number of Units to Add";
			// 
			// lblNote
			// 
			this.lblNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblNote.Location = new System.Drawing.Point(14, 112);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(348, 66);
			this.lblNote.TabIndex = 106;
			this.lblNote.Text = "Note:";
			this.lblNote.Visible = false;
			// 
			// cboWarehouse
			// 
			this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboWarehouse.Caption = "Warehouse Item Will Be Shipped To";
			this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboWarehouse.Location = new System.Drawing.Point(186, 73);
			this.cboWarehouse.Name = "cboWarehouse";
			this.cboWarehouse.NullValue = resources.GetObject("cboWarehouse.NullValue");
			this.cboWarehouse.SelectedItem = null;
			this.cboWarehouse.Size = new System.Drawing.Size(180, 24);
			this.cboWarehouse.TabIndex = 2;
			this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboWarehouse.ValueChanged += new System.EventHandler(this.cboWarehouse_ValueChanged);
			this.cboWarehouse.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboSupplier
			// 
			this.cboSupplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSupplier.Caption = "Supplier To Order From";
			this.cboSupplier.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.cboSupplier.DropDownControl = null;
			this.cboSupplier.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboSupplier.Location = new System.Drawing.Point(186, 73);
			this.cboSupplier.Name = "cboSupplier";
			this.cboSupplier.Size = new System.Drawing.Size(180, 24);
			this.cboSupplier.TabIndex = 2;
			this.cboSupplier.ValueChanged += new System.EventHandler(this.cboSupplier_ValueChanged);
			this.cboSupplier.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// frmWizardAddProductToShipment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(373, 234);
			this.ControlBox = false;
			this.Controls.Add(this.cboSupplier);
			this.Controls.Add(this.cboWarehouse);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmWizardAddProductToShipment";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Product to Order";
			this.Load += new System.EventHandler(this.frmWizardAddProductToShipment_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtUnits, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblNote, 0);
			this.Controls.SetChildIndex(this.cboWarehouse, 0);
			this.Controls.SetChildIndex(this.cboSupplier, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtUnits)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

        #region Form Functions
		/// <summary>
		/// Checks for mandatory fields have been completed and other validation checks, then adds the product to the supplier's pending order.
		/// </summary>
		/// <returns>True if validation checks pass or false if any fail.</returns>
		protected override bool ValidateRecord()
		{
			// Every check runs before returning, so each control's error icon is set or cleared on
			// every save attempt.
			bool Failed = false;

            // Only the combo visible in the current mode is required, because the hidden one's ID
            // came from the constructor.
            if (cboWarehouse.Visible == true && cboWarehouse.IsNull)
            {
                errorProvider.SetError(cboWarehouse, "You must enter a valid warehouse.");
                Failed = true;
            }
            else
                errorProvider.SetError(cboWarehouse, "");

            if (cboSupplier.Visible == true && cboSupplier.IsNull)
            {
                errorProvider.SetError(cboSupplier, "You must enter a valid Supplier.");
                Failed = true;
            }
            else
                errorProvider.SetError(cboSupplier, "");

            // No Minimum is set on txtUnits, so NumericUpDown's default 0 to 100 range applies and
            // zero is the value rejected here.
            if (txtUnits.Value == 0)
            {
                errorProvider.SetError(txtUnits, "You must enter a valid number of units to add to the order.");
                Failed = true;
            } else
                errorProvider.SetError(txtUnits, "");

            if (Failed)
                return false;

            object o;

            // Finds the ID of the supplier's pending order. A null result means none exists yet.
            o = Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPurchaseOrders WHERE MemberID = '" + SupplierID.ToString() + "' AND OrderedOn IS NULL", con);

            if (Caltanex.Validation.Null(o))
            {
                // The new order's ID is generated here so the detail row below can reference it.
                o = Guid.NewGuid();

                // Both estimated totals start at UnitCost times units. For example, 12.50 × 4
                // gives 50.00 for ProductEstCost and GrandTotalEstCost. The PO number comes from
                // Company.returnPONo().
                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPurchaseOrders (ID, ModifiedByID, Notes, GrandTotalEstCost, MemberID, ProductEstCost, CompanyDivisionID, PONo) VALUES ('" + o.ToString() + "', '" + User.UserID.ToString() + "', 'New PO automatically added', " + Convert.ToDecimal(UnitCost * txtUnits.Value).ToString() + ", '" + SupplierID.ToString() + "', " + Convert.ToDecimal(UnitCost * txtUnits.Value).ToString() + ", '" + User.CompanyDivisionID.ToString() + "', " + Company.returnPONo() + ")", con);

                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPurchaseOrderDetails (MemberPurchaseOrderID, ModifiedByID, ProductID, Units, WarehouseID, Price) VALUES ('" + o.ToString() + "', '" + User.UserID.ToString() + "', '" + ProductID.ToString() + "', " + txtUnits.Value + ", '" + WarehouseID.ToString() + "', " + UnitCost.ToString() + ")", con);
            }
            else {
                // Counts existing lines for this supplier and product in the user's division. Zero
                // inserts a new line on the pending order. Otherwise the units are added to the
                // line matching this order, warehouse and product.
                if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrders.MemberID = '" + SupplierID.ToString() + "' AND MemberPurchaseOrderDetails.ProductID = '" + ProductID.ToString() + "' AND MemberPurchaseOrderDetails.CompanyDivisionID = '" + User.CompanyDivisionID.ToString() + "'", con) == 0) {
                    Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPurchaseOrderDetails (MemberPurchaseOrderID, ModifiedByID, ProductID, Units, WarehouseID, Price) VALUES ('" + o.ToString() + "', '" + User.UserID.ToString() + "', '" + ProductID.ToString() + "', " + txtUnits.Value + ", '" + WarehouseID.ToString() + "', " + UnitCost.ToString() + ")", con);
                }
                else {
                    Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPurchaseOrderDetails SET Units = Units + " + txtUnits.Value + " WHERE MemberPurchaseOrderID = '" + o.ToString() + "' AND WarehouseID = '" + WarehouseID.ToString() + "' AND ProductID = '" + ProductID.ToString() + "'", con);
                }

                // Re-reads the line's stored price so the totals grow by that price rather than
                // the constructor's cost. For example, a price of 10 with 3 units added raises
                // each total by 30.
                UnitCost = Caltanex.ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT Price FROM MemberPurchaseOrderDetails WHERE MemberPurchaseOrderID = '" + o.ToString() + "' AND ProductID = '" + ProductID.ToString() + "' AND WarehouseID = '" + WarehouseID.ToString() + "'", con));

                Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPurchaseOrders SET ProductEstCost = ProductEstCost + " + Convert.ToDecimal(UnitCost * txtUnits.Value).ToString() + ", GrandTotalEstCost = GrandTotalEstCost + " + Convert.ToDecimal(UnitCost * txtUnits.Value).ToString() + " WHERE ID = '" + o.ToString() + "'", con);
            }

            // Only product cost and grand total are adjusted above, so other cost fields on the
            // order must be edited separately.
            MessageBox.Show(this, "Note:  While the product totals and grand total have been updated automatically, any additional landing costs, duties etc. will need to be updated before this order is completed.");

			return true;
		}
        #endregion Form Functions

        #region Control Events
		private void cboWarehouse_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the combo restores the note and leaves WarehouseID at its last value.
			if (cboWarehouse.IsNull)
			{
				lblNote.Text = this.PreviousNote;
				return;
			}

			Object o;

            // Stores the pick for the preview query below and for the writes in ValidateRecord.
            WarehouseID = (Guid)cboWarehouse.Value;

            // Looks up units already on order for this supplier, product and warehouse. This query
            // has no OrderedOn condition.
            o = Caltanex.SQL.Utils.Value("SELECT MemberPurchaseOrderDetails.Units FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrders.MemberID = '" + SupplierID.ToString() + "' AND MemberPurchaseOrderDetails.ProductID = '" + ProductID.ToString() + "' AND MemberPurchaseOrderDetails.WarehouseID = '" + WarehouseID.ToString() + "'", con);

            // A non-null result becomes the count shown in the note. Otherwise the note says the
            // product will be added as a new line.
            if (!Caltanex.Validation.Null(o))
			{
				lblNote.Text = "NOTE: There is " + o.ToString() + " of this product on order.  You will be adding to this total if you continue.";
				lblNote.Visible = true;
			}
			else
			{
				lblNote.Text = "NOTE:  This product is not currently part of the available shipment and will be added if you continue.";
				lblNote.Visible = true;
			}
		}

		private void cboSupplier_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the combo restores the note and keeps the last SupplierID.
			if (cboSupplier.IsNull)
			{
				lblNote.Text = this.PreviousNote;
				return;
			}

            Object o;

            // In this mode WarehouseID was fixed by the constructor, so only SupplierID changes
            // here.
            SupplierID = (Guid)cboSupplier.Value;

            o = Caltanex.SQL.Utils.Value("SELECT MemberPurchaseOrderDetails.Units FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrders.MemberID = '" + SupplierID.ToString() + "' AND MemberPurchaseOrderDetails.ProductID = '" + ProductID.ToString() + "' AND MemberPurchaseOrderDetails.WarehouseID = '" + WarehouseID.ToString() + "'", con);

			if (!Caltanex.Validation.Null(o))
			{
				lblNote.Text = "NOTE: There is " + o.ToString() + " of this product on order.  You will be adding to this total if you continue.";
				lblNote.Visible = true;
			}
			else
			{
				lblNote.Text = "NOTE:  This product is not currently part of the available shipment and will be added if you continue.";
				lblNote.Visible = true;
			}
		}

        private void frmWizardAddProductToShipment_Load(object sender, EventArgs e)
        {
            // Selects the whole initial value so the first keystroke replaces it instead of
            // appending.
            txtUnits.Select(0, txtUnits.Value.ToString().Length);
        }
        #endregion Control Events
    }
}
