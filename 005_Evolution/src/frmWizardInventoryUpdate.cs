/*
 * Runs a multi-page wizard that changes one product's stock in one warehouse and writes matching
 * ledger rows. The constructor checks which ids it was given and decides whether the product or
 * the warehouse must be picked first. The Next and Back handlers move between pages by setting the
 * page themselves, and they validate each page's input. The page-change handler sets the buttons
 * and loads shipment lists and a default valuation. ProductID and WarehouseID stay Guid.Empty
 * until a pick is copied into them on entering the last page, and the Finish handler and its
 * helpers read only those fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Evolution.Windows;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// The pages sit in wizard.Pages in the order Welcome, SelectWarehouse, SelectProduct, Select,
	/// AddRemove, SerialNos, Valuation, Complete. Most navigation chooses a page by its name, but
	/// Back on AddRemove steps by index, so reordering the pages would change where that step
	/// lands.
	/// </summary>
	public class frmWizardInventoryUpdate : Evolution.Windows.frmDefaultWizard
	{
        private Caltanex.Panel pnlWelcome;
        private Caltanex.Panel pnlSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The four adjustment options on the Select page. As radio buttons in one panel, only one
        /// is checked at a time, and the first starts checked. The checked one decides which page
        /// follows Select and which branch the Finish handler runs.
        /// </summary>
        private System.Windows.Forms.RadioButton rQuantityAndAccounting;
        private System.Windows.Forms.RadioButton rDamaged;
        private System.Windows.Forms.RadioButton rWrongValuation;
        private System.Windows.Forms.RadioButton rQuantityNoAccounting;
        private Caltanex.Panel pnlAddRemove;
        private Caltanex.Panel pnlComplete;
        private System.Windows.Forms.Label lblAddRemove;
        /// <summary>
        /// Page where the user enters how many units are adjusted and one grid line per unit with
        /// an optional serial number.
        /// </summary>
        private Caltanex.Panel pnlSerialNos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Number of units being adjusted, with a minimum of 1. Its ValueChanged handler resizes
        /// fgItems so there is one data row per unit.
        /// </summary>
        private Caltanex.NumberEditor txtQuantity;
        /// <summary>
        /// Holds one row per unit below a single header row, with columns ID (hidden), Product and
        /// SerialNo. Only SerialNo is read back, by the removal checks and by UpdateQuantity.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid fgItems;
        private Caltanex.Panel pnlValuation;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Shipment list for the valuation page, filled each time that page is entered. Its value
        /// drives txtCurrentValuation and the items that UpdateValuation rewrites.
        /// </summary>
        private Caltanex.ComboBoxEx cboShipment;
        private System.Windows.Forms.Label label6;
        private Caltanex.TextBoxEx txtCurrentValuation;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Sets the direction of a quantity change on the AddRemove page, and rAdding starts
        /// checked. rRemoving is also read by the Select page validation and by the Finish
        /// branches.
        /// </summary>
        private System.Windows.Forms.RadioButton rRemoving;
        private System.Windows.Forms.RadioButton rAdding;
        private System.Windows.Forms.Label lblSelectShipment;
        private System.Windows.Forms.Label lblCheckValuation;
        /// <summary>
        /// Per-unit valuation stored on each added item. Both accounting helpers multiply it by the
        /// quantity, so it also prices removals and damaged goods.
        /// </summary>
        private Caltanex.NumberEditor txtAddProductValuation;
        private Caltanex.Panel pnlSelectWarehouse;
        private Caltanex.Panel pnlSelectProduct;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Caltanex.ComboBoxEx cboWarehouse;
        /// <summary>
        /// Optional shipment a quantity change belongs to. It narrows which items are checked and
        /// deleted on removal, tags added items, and switches the journal rows to point at the
        /// shipment.
        /// </summary>
        private Caltanex.ComboBoxEx cboQuantityShipment;
        /// <summary>
        /// Free-text reason of up to 255 characters, escaped and stored on the adjustment header.
        /// </summary>
        private Caltanex.TextBoxEx txtReason;
        private System.Windows.Forms.Label label10;
        private Caltanex.NumberEditor txtNewValuation;
        /// <summary>
        /// Used only when no product id was passed in. The public constructor then gives it a
        /// product search drop-down.
        /// </summary>
        private Caltanex.SearchCombo cboProduct;
        /// <summary>
        /// Guid.Empty means the product is still to be chosen on the SelectProduct page. It is set
        /// from cboProduct when the Complete page is entered.
        /// </summary>
        private Guid ProductID = Guid.Empty;
        /// <summary>
        /// Guid.Empty means the warehouse is unknown. It is set from cboWarehouse on entering the
        /// Complete page, but only when ProductID was passed in.
        /// </summary>
        private Guid WarehouseID = Guid.Empty;

		/// <summary>
		/// Designer component container, released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only. Both ids stay Guid.Empty, every option stays enabled, and
		/// cboProduct gets no search drop-down.
		/// </summary>
		private frmWizardInventoryUpdate()
		{
			InitializeComponent();
		}

        /// <summary>
        /// With both ids, Next on Welcome goes straight to Select and all four options are
        /// available. With no product, cboProduct gets a search form, and the damaged and valuation
        /// options are disabled. With a product but no warehouse, the warehouse list is loaded and
        /// the same two options are disabled. In both of those cases only quantity changes can be
        /// made.
        /// </summary>
        public frmWizardInventoryUpdate(Guid ProductID, Guid WarehouseID)
        {
            InitializeComponent();
            this.ProductID = ProductID;
            this.WarehouseID = WarehouseID;
            if (ProductID == Guid.Empty)
            {
                this.cboProduct.DropDownControl = new frmSearchProducts(false);
                this.rWrongValuation.Enabled = false;
                this.rDamaged.Enabled = false;
            }
            else
            {
                if (WarehouseID == Guid.Empty)
                {
                    // Lists warehouses owned by the user's division or with no owner, sorted by
                    // name, for the SelectWarehouse page.
                    Common.FillDropDownList("SELECT ID, Name FROM Warehouses WHERE OwnerID = '" + User.CompanyDivisionID + "' OR OwnerID IS NULL ORDER BY Name", ref cboWarehouse, "ID", "Name");
                    this.rWrongValuation.Enabled = false;
                    this.rDamaged.Enabled = false;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the container; the base call runs in both cases.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardInventoryUpdate));
            this.pnlWelcome = new Caltanex.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSelect = new Caltanex.Panel();
            this.rQuantityNoAccounting = new System.Windows.Forms.RadioButton();
            this.rWrongValuation = new System.Windows.Forms.RadioButton();
            this.rDamaged = new System.Windows.Forms.RadioButton();
            this.rQuantityAndAccounting = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlAddRemove = new Caltanex.Panel();
            this.cboQuantityShipment = new Caltanex.ComboBoxEx();
            this.txtAddProductValuation = new Caltanex.NumberEditor();
            this.lblCheckValuation = new System.Windows.Forms.Label();
            this.lblSelectShipment = new System.Windows.Forms.Label();
            this.rRemoving = new System.Windows.Forms.RadioButton();
            this.rAdding = new System.Windows.Forms.RadioButton();
            this.lblAddRemove = new System.Windows.Forms.Label();
            this.pnlComplete = new Caltanex.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtReason = new Caltanex.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlSerialNos = new Caltanex.Panel();
            this.fgItems = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtQuantity = new Caltanex.NumberEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlValuation = new Caltanex.Panel();
            this.txtCurrentValuation = new Caltanex.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.cboShipment = new Caltanex.ComboBoxEx();
            this.txtNewValuation = new Caltanex.NumberEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlSelectWarehouse = new Caltanex.Panel();
            this.cboWarehouse = new Caltanex.ComboBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlSelectProduct = new Caltanex.Panel();
            this.cboProduct = new Caltanex.SearchCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.wizard.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlAddRemove.SuspendLayout();
            this.pnlComplete.SuspendLayout();
            this.pnlSerialNos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgItems)).BeginInit();
            this.pnlValuation.SuspendLayout();
            this.pnlSelectWarehouse.SuspendLayout();
            this.pnlSelectProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.pnlWelcome);
            this.wizard.Controls.Add(this.pnlSelectWarehouse);
            this.wizard.Controls.Add(this.pnlSelectProduct);
            this.wizard.Controls.Add(this.pnlSelect);
            this.wizard.Controls.Add(this.pnlAddRemove);
            this.wizard.Controls.Add(this.pnlSerialNos);
            this.wizard.Controls.Add(this.pnlValuation);
            this.wizard.Controls.Add(this.pnlComplete);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new Caltanex.Panel[] {
            this.pnlWelcome,
            this.pnlSelectWarehouse,
            this.pnlSelectProduct,
            this.pnlSelect,
            this.pnlAddRemove,
            this.pnlSerialNos,
            this.pnlValuation,
            this.pnlComplete});
            this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
            this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
            this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
            this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
            this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
            // 
            // pnlWelcome
            // 
            this.pnlWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWelcome.Controls.Add(this.label1);
            this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new System.Drawing.Size(554, 285);
            this.pnlWelcome.TabIndex = 4;
            this.pnlWelcome.Text = "Welcome";
            this.pnlWelcome.ThemeAware = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label1.Location = new System.Drawing.Point(7, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(537, 111);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the Inventory Update Wizard. This wizard will allow you to update your " +
                "inventory and will automatically adjust your accounting as is necessary. Please " +
                "click next to continue.";
            // 
            // pnlSelect
            // 
            this.pnlSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelect.Controls.Add(this.rQuantityNoAccounting);
            this.pnlSelect.Controls.Add(this.rWrongValuation);
            this.pnlSelect.Controls.Add(this.rDamaged);
            this.pnlSelect.Controls.Add(this.rQuantityAndAccounting);
            this.pnlSelect.Controls.Add(this.label2);
            this.pnlSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(554, 285);
            this.pnlSelect.TabIndex = 5;
            this.pnlSelect.Text = "Select";
            this.pnlSelect.ThemeAware = true;
            // 
            // rQuantityNoAccounting
            // 
            this.rQuantityNoAccounting.BackColor = System.Drawing.Color.Transparent;
            this.rQuantityNoAccounting.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rQuantityNoAccounting.Location = new System.Drawing.Point(156, 162);
            this.rQuantityNoAccounting.Name = "rQuantityNoAccounting";
            this.rQuantityNoAccounting.Size = new System.Drawing.Size(317, 24);
            this.rQuantityNoAccounting.TabIndex = 5;
            this.rQuantityNoAccounting.Text = "Change Quantity. Accounting is Correct";
            // 
            // rWrongValuation
            // 
            this.rWrongValuation.BackColor = System.Drawing.Color.Transparent;
            this.rWrongValuation.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rWrongValuation.Location = new System.Drawing.Point(156, 134);
            this.rWrongValuation.Name = "rWrongValuation";
            this.rWrongValuation.Size = new System.Drawing.Size(317, 24);
            this.rWrongValuation.TabIndex = 4;
            this.rWrongValuation.Text = "Update Incorrect Valuation(s)";
            // 
            // rDamaged
            // 
            this.rDamaged.BackColor = System.Drawing.Color.Transparent;
            this.rDamaged.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rDamaged.Location = new System.Drawing.Point(156, 106);
            this.rDamaged.Name = "rDamaged";
            this.rDamaged.Size = new System.Drawing.Size(317, 24);
            this.rDamaged.TabIndex = 3;
            this.rDamaged.Text = "Remove Damaged Goods from Inventory";
            // 
            // rQuantityAndAccounting
            // 
            this.rQuantityAndAccounting.BackColor = System.Drawing.Color.Transparent;
            this.rQuantityAndAccounting.Checked = true;
            this.rQuantityAndAccounting.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rQuantityAndAccounting.Location = new System.Drawing.Point(156, 78);
            this.rQuantityAndAccounting.Name = "rQuantityAndAccounting";
            this.rQuantityAndAccounting.Size = new System.Drawing.Size(317, 24);
            this.rQuantityAndAccounting.TabIndex = 2;
            this.rQuantityAndAccounting.TabStop = true;
            this.rQuantityAndAccounting.Text = "Update Quantity and Associated Accounting";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(463, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Please select the type of inventory adjustment that you would like to make.";
            // 
            // pnlAddRemove
            // 
            this.pnlAddRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAddRemove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAddRemove.Controls.Add(this.cboQuantityShipment);
            this.pnlAddRemove.Controls.Add(this.txtAddProductValuation);
            this.pnlAddRemove.Controls.Add(this.lblCheckValuation);
            this.pnlAddRemove.Controls.Add(this.lblSelectShipment);
            this.pnlAddRemove.Controls.Add(this.rRemoving);
            this.pnlAddRemove.Controls.Add(this.rAdding);
            this.pnlAddRemove.Controls.Add(this.lblAddRemove);
            this.pnlAddRemove.Location = new System.Drawing.Point(0, 0);
            this.pnlAddRemove.Name = "pnlAddRemove";
            this.pnlAddRemove.Size = new System.Drawing.Size(554, 285);
            this.pnlAddRemove.TabIndex = 6;
            this.pnlAddRemove.Text = "panel1";
            this.pnlAddRemove.ThemeAware = true;
            // 
            // cboQuantityShipment
            // 
            this.cboQuantityShipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboQuantityShipment.Caption = "Shipment";
            this.cboQuantityShipment.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboQuantityShipment.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboQuantityShipment.Location = new System.Drawing.Point(102, 144);
            this.cboQuantityShipment.Name = "cboQuantityShipment";
            this.cboQuantityShipment.NullValue = ((object)(resources.GetObject("cboQuantityShipment.NullValue")));
            this.cboQuantityShipment.SelectedItem = null;
            this.cboQuantityShipment.Size = new System.Drawing.Size(377, 24);
            this.cboQuantityShipment.TabIndex = 9;
            this.cboQuantityShipment.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboQuantityShipment.ValueChanged += new System.EventHandler(this.cboQuantityShipment_ValueChanged);
            // 
            // txtAddProductValuation
            // 
            this.txtAddProductValuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddProductValuation.Caption = "Product Valuation";
            this.txtAddProductValuation.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtAddProductValuation.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtAddProductValuation.FormatString = "c";
            this.txtAddProductValuation.Location = new System.Drawing.Point(184, 230);
            this.txtAddProductValuation.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtAddProductValuation.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddProductValuation.Name = "txtAddProductValuation";
            this.txtAddProductValuation.Size = new System.Drawing.Size(176, 24);
            this.txtAddProductValuation.TabIndex = 8;
            // 
            // lblCheckValuation
            // 
            this.lblCheckValuation.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckValuation.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCheckValuation.Location = new System.Drawing.Point(10, 187);
            this.lblCheckValuation.Name = "lblCheckValuation";
            this.lblCheckValuation.Size = new System.Drawing.Size(526, 39);
            this.lblCheckValuation.TabIndex = 7;
            this.lblCheckValuation.Text = "Please ensure that the valuation that was automatically filled in for you below " +
                "is correct before continuing:";
            // 
            // lblSelectShipment
            // 
            this.lblSelectShipment.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectShipment.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSelectShipment.Location = new System.Drawing.Point(15, 96);
            this.lblSelectShipment.Name = "lblSelectShipment";
            this.lblSelectShipment.Size = new System.Drawing.Size(526, 45);
            this.lblSelectShipment.TabIndex = 6;
            this.lblSelectShipment.Text = "If you are correcting a mistake in a shipment, please select the shipment that yo" +
                "u are correcting from the list below:";
            // 
            // rRemoving
            // 
            this.rRemoving.BackColor = System.Drawing.Color.Transparent;
            this.rRemoving.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rRemoving.Location = new System.Drawing.Point(274, 46);
            this.rRemoving.Name = "rRemoving";
            this.rRemoving.Size = new System.Drawing.Size(92, 24);
            this.rRemoving.TabIndex = 5;
            this.rRemoving.Text = "Removing";
            // 
            // rAdding
            // 
            this.rAdding.BackColor = System.Drawing.Color.Transparent;
            this.rAdding.Checked = true;
            this.rAdding.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rAdding.Location = new System.Drawing.Point(146, 46);
            this.rAdding.Name = "rAdding";
            this.rAdding.Size = new System.Drawing.Size(82, 24);
            this.rAdding.TabIndex = 4;
            this.rAdding.TabStop = true;
            this.rAdding.Text = "Adding";
            this.rAdding.CheckedChanged += new System.EventHandler(this.rAdding_CheckedChanged);
            // 
            // lblAddRemove
            // 
            this.lblAddRemove.AutoSize = true;
            this.lblAddRemove.BackColor = System.Drawing.Color.Transparent;
            this.lblAddRemove.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblAddRemove.Location = new System.Drawing.Point(15, 7);
            this.lblAddRemove.Name = "lblAddRemove";
            this.lblAddRemove.Size = new System.Drawing.Size(504, 20);
            this.lblAddRemove.TabIndex = 2;
            this.lblAddRemove.Text = "Please indicate whether you are adding or removing product from this warehouse:";
            // 
            // pnlComplete
            // 
            this.pnlComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComplete.Controls.Add(this.label10);
            this.pnlComplete.Controls.Add(this.txtReason);
            this.pnlComplete.Controls.Add(this.label7);
            this.pnlComplete.Location = new System.Drawing.Point(0, 0);
            this.pnlComplete.Name = "pnlComplete";
            this.pnlComplete.Size = new System.Drawing.Size(554, 285);
            this.pnlComplete.TabIndex = 7;
            this.pnlComplete.Text = "panel1";
            this.pnlComplete.ThemeAware = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label10.Location = new System.Drawing.Point(70, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 20);
            this.label10.TabIndex = 8;
            this.label10.Text = "Reason for Adjustment";
            // 
            // txtReason
            // 
            this.txtReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReason.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtReason.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtReason.Location = new System.Drawing.Point(71, 100);
            this.txtReason.MaxLength = 255;
            this.txtReason.Multiline = true;
            this.txtReason.Name = "txtReason";
            this.txtReason.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReason.Size = new System.Drawing.Size(416, 75);
            this.txtReason.TabIndex = 7;
            this.txtReason.Text = "";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label7.Location = new System.Drawing.Point(5, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(541, 52);
            this.label7.TabIndex = 6;
            this.label7.Text = "Congratulations, you have successfully entered all of the information required t" +
                "o adjust your inventory. Please click finish to complete this process and have y" +
                "our changes committed.";
            // 
            // pnlSerialNos
            // 
            this.pnlSerialNos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSerialNos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSerialNos.Controls.Add(this.fgItems);
            this.pnlSerialNos.Controls.Add(this.txtQuantity);
            this.pnlSerialNos.Controls.Add(this.label4);
            this.pnlSerialNos.Controls.Add(this.label3);
            this.pnlSerialNos.Location = new System.Drawing.Point(0, 0);
            this.pnlSerialNos.Name = "pnlSerialNos";
            this.pnlSerialNos.Size = new System.Drawing.Size(554, 285);
            this.pnlSerialNos.TabIndex = 8;
            this.pnlSerialNos.Text = "panel1";
            this.pnlSerialNos.ThemeAware = true;
            // 
            // fgItems
            // 
            this.fgItems.ColumnInfo = "3,2,0,0,0,85,Columns:0{Name:\"ID\";" +
                "Caption:\"ID\";Visible:False;}\t1{Width:272;Name:\"Product\";Caption:\"Product\";Data" +
                "Type:System.String;TextAlign:LeftCenter;}\t2{Width:125;Name:\"SerialNo\";Caption:" +
                "\"Serial #\";}\t";
            this.fgItems.ExtendLastCol = true;
            this.fgItems.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgItems.Location = new System.Drawing.Point(4, 118);
            this.fgItems.Name = "fgItems";
            this.fgItems.Rows.Count = 1;
            this.fgItems.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.fgItems.Size = new System.Drawing.Size(547, 163);
            this.fgItems.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bo" +
                "rder:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highligh" +
                "tText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:" +
                "Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGr" +
                "andTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;" +
                "ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                "al2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDark" +
                "Dark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSu" +
                "btotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgItems.TabIndex = 6;
            // 
            // txtQuantity
            // 
            this.txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantity.Caption = "Quantity";
            this.txtQuantity.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtQuantity.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtQuantity.Location = new System.Drawing.Point(221, 29);
            this.txtQuantity.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(113, 24);
            this.txtQuantity.TabIndex = 5;
            this.txtQuantity.ValueChanged += new System.EventHandler(this.txtQuantity_ValueChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(541, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "Please enter the number of inventory items that you are adjusting:";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label3.Location = new System.Drawing.Point(4, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(541, 53);
            this.label3.TabIndex = 3;
            this.label3.Text = "Please enter a line for every item and indicate the serial number if available. " +
                "If no serial number is available for this item, please add the line and leave th" +
                "e serial number field blank.";
            // 
            // pnlValuation
            // 
            this.pnlValuation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlValuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlValuation.Controls.Add(this.txtCurrentValuation);
            this.pnlValuation.Controls.Add(this.label6);
            this.pnlValuation.Controls.Add(this.cboShipment);
            this.pnlValuation.Controls.Add(this.txtNewValuation);
            this.pnlValuation.Controls.Add(this.label5);
            this.pnlValuation.Location = new System.Drawing.Point(0, 0);
            this.pnlValuation.Name = "pnlValuation";
            this.pnlValuation.Size = new System.Drawing.Size(554, 285);
            this.pnlValuation.TabIndex = 9;
            this.pnlValuation.Text = "panel1";
            this.pnlValuation.ThemeAware = true;
            // 
            // txtCurrentValuation
            // 
            this.txtCurrentValuation.BackColor = System.Drawing.Color.Gray;
            this.txtCurrentValuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentValuation.Caption = "Current Valuation";
            this.txtCurrentValuation.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtCurrentValuation.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCurrentValuation.ForeColor = System.Drawing.Color.White;
            this.txtCurrentValuation.Location = new System.Drawing.Point(230, 62);
            this.txtCurrentValuation.Name = "txtCurrentValuation";
            this.txtCurrentValuation.ReadOnly = true;
            this.txtCurrentValuation.Size = new System.Drawing.Size(152, 24);
            this.txtCurrentValuation.TabIndex = 10;
            this.txtCurrentValuation.Text = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label6.Location = new System.Drawing.Point(4, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(541, 18);
            this.label6.TabIndex = 8;
            this.label6.Text = "Please indicate the amount by which you wish to adjust the valuation:";
            // 
            // cboShipment
            // 
            this.cboShipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboShipment.Caption = "Shipment";
            this.cboShipment.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboShipment.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboShipment.Location = new System.Drawing.Point(90, 34);
            this.cboShipment.Name = "cboShipment";
            this.cboShipment.NullValue = ((object)(resources.GetObject("cboShipment.NullValue")));
            this.cboShipment.SelectedItem = null;
            this.cboShipment.Size = new System.Drawing.Size(409, 24);
            this.cboShipment.TabIndex = 7;
            this.cboShipment.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboShipment.ValueChanged += new System.EventHandler(this.cboShipment_ValueChanged);
            // 
            // txtNewValuation
            // 
            this.txtNewValuation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewValuation.Caption = "New Valuation";
            this.txtNewValuation.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtNewValuation.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtNewValuation.FormatString = "c";
            this.txtNewValuation.Location = new System.Drawing.Point(185, 186);
            this.txtNewValuation.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtNewValuation.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNewValuation.Name = "txtNewValuation";
            this.txtNewValuation.Size = new System.Drawing.Size(176, 24);
            this.txtNewValuation.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(541, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "Please indicate the received shipment for which you wish to adjust the valuation" +
                ":";
            // 
            // pnlSelectWarehouse
            // 
            this.pnlSelectWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectWarehouse.Controls.Add(this.cboWarehouse);
            this.pnlSelectWarehouse.Controls.Add(this.label9);
            this.pnlSelectWarehouse.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectWarehouse.Name = "pnlSelectWarehouse";
            this.pnlSelectWarehouse.Size = new System.Drawing.Size(554, 285);
            this.pnlSelectWarehouse.TabIndex = 10;
            this.pnlSelectWarehouse.Text = "pnlSelectWarehouse";
            this.pnlSelectWarehouse.ThemeAware = true;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboWarehouse.Caption = "Warehouse";
            this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboWarehouse.Location = new System.Drawing.Point(135, 136);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.NullValue = ((object)(resources.GetObject("cboWarehouse.NullValue")));
            this.cboWarehouse.SelectedItem = null;
            this.cboWarehouse.Size = new System.Drawing.Size(283, 24);
            this.cboWarehouse.TabIndex = 11;
            this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label9.Location = new System.Drawing.Point(51, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(438, 20);
            this.label9.TabIndex = 2;
            this.label9.Text = "Please select the Warehouse that you would like to add this product to:";
            // 
            // pnlSelectProduct
            // 
            this.pnlSelectProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectProduct.Controls.Add(this.cboProduct);
            this.pnlSelectProduct.Controls.Add(this.label8);
            this.pnlSelectProduct.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectProduct.Name = "pnlSelectProduct";
            this.pnlSelectProduct.Size = new System.Drawing.Size(554, 285);
            this.pnlSelectProduct.TabIndex = 11;
            this.pnlSelectProduct.Text = "Select Product";
            this.pnlSelectProduct.ThemeAware = true;
            // 
            // cboProduct
            // 
            this.cboProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboProduct.Caption = "Product";
            this.cboProduct.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboProduct, "Value");
            this.dataBinding.SetDataField(this.cboProduct, "ProductID");
            this.cboProduct.DropDownControl = null;
            this.cboProduct.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.Location = new System.Drawing.Point(139, 130);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(274, 23);
            this.cboProduct.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label8.Location = new System.Drawing.Point(55, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(425, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = "Please select the product that you would like to add to the inventory:";
            // 
            // frmWizardInventoryUpdate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(554, 327);
            this.Name = "frmWizardInventoryUpdate";
            this.Text = "Inventory Update Wizard";
            this.wizard.ResumeLayout(false);
            this.pnlWelcome.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.pnlAddRemove.ResumeLayout(false);
            this.pnlComplete.ResumeLayout(false);
            this.pnlSerialNos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgItems)).EndInit();
            this.pnlValuation.ResumeLayout(false);
            this.pnlSelectWarehouse.ResumeLayout(false);
            this.pnlSelectProduct.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Runs whenever a page becomes current and sets the Back, Next, Finish and Cancel buttons
        /// for it. Only Complete enables Finish and disables Next, and only Welcome disables Back.
        /// Some pages also load data here, so the work repeats each time the page is shown again,
        /// including after going back.
        /// </summary>
        private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (this.wizard.SelectedPage.Name)
            {
                case "pnlWelcome":
                    this.wizard.BackEnabled = false;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    break;

                case "pnlSelectProduct":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    break;

                case "pnlSelectWarehouse":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    break;

                case "pnlSelect":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    break;

                case "pnlAddRemove":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    // Removing is offered only when both ids were passed in. When the wizard was
                    // opened to pick a product or a warehouse, only adding is possible.
                    this.rRemoving.Enabled = (this.ProductID != Guid.Empty && this.WarehouseID != Guid.Empty);

                    // WarehouseID is still empty if the warehouse was picked on the
                    // SelectWarehouse page, so that case takes the combo's value. Both queries
                    // list the user's division's shipments received into that warehouse, newest
                    // first.
                    if (this.WarehouseID == Guid.Empty)
                    {
                        Common.FillDropDownList("SELECT Shipments.ID, 'PO#: ' + CAST(MemberPurchaseOrders.PONo AS VARCHAR) + ', Received On: ' + CONVERT(nvarchar, Shipments.ReceivedOn, 107) + CASE Shipments.ReferenceNo WHEN '' THEN '' ELSE ', Reference#: ' + Shipments.ReferenceNo END AS Name FROM MemberPurchaseOrders INNER JOIN Shipments ON MemberPurchaseOrders.ID = Shipments.MemberPurchaseOrderID WHERE MemberPurchaseOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Shipments.WarehouseID = '" + this.cboWarehouse.Value + "' ORDER BY Shipments.ReceivedOn DESC, Name", ref this.cboQuantityShipment, "ID", "Name");
                    }
                    else
                    {
                        Common.FillDropDownList("SELECT Shipments.ID, 'PO#: ' + CAST(MemberPurchaseOrders.PONo AS VARCHAR) + ', Received On: ' + CONVERT(nvarchar, Shipments.ReceivedOn, 107) + CASE Shipments.ReferenceNo WHEN '' THEN '' ELSE ', Reference#: ' + Shipments.ReferenceNo END AS Name FROM MemberPurchaseOrders INNER JOIN Shipments ON MemberPurchaseOrders.ID = Shipments.MemberPurchaseOrderID WHERE MemberPurchaseOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Shipments.WarehouseID = '" + this.WarehouseID + "' ORDER BY Shipments.ReceivedOn DESC, Name", ref this.cboQuantityShipment, "ID", "Name");
                    }

                    // The default valuation for today is fetched only while the box is empty. A
                    // value typed in, or loaded from a shipment, therefore survives going back and
                    // returning. The product comes from the combo when no id was passed, and the
                    // cast requires that one was chosen.
                    if (this.txtAddProductValuation.IsNull)
                    {
                        if (this.ProductID != Guid.Empty)
                        {
                            this.txtAddProductValuation.Value = clsEvolution.GetProductValuation(this.ProductID, User.CompanyDivisionID, DateTime.Today);
                        }
                        else
                        {
                            this.txtAddProductValuation.Value = clsEvolution.GetProductValuation((Guid)this.cboProduct.Value, User.CompanyDivisionID, DateTime.Today);
                        }
                    }
                    break;

                case "pnlSerialNos":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    break;

                case "pnlValuation":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = true;
                    this.wizard.FinishEnabled = false;
                    this.wizard.CancelEnabled = true;
                    // Lists shipments into WarehouseID for the division, newest first. This page
                    // is reached only through the valuation option, which the constructor leaves
                    // enabled only when both ids are passed.
                    Common.FillDropDownList("SELECT Shipments.ID, 'PO#: ' + CAST(MemberPurchaseOrders.PONo AS VARCHAR) + ', Received On: ' + CONVERT(nvarchar, Shipments.ReceivedOn, 107) + CASE Shipments.ReferenceNo WHEN '' THEN '' ELSE ', Reference#: ' + Shipments.ReferenceNo END AS Name FROM MemberPurchaseOrders INNER JOIN Shipments ON MemberPurchaseOrders.ID = Shipments.MemberPurchaseOrderID WHERE MemberPurchaseOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Shipments.WarehouseID = '" + this.WarehouseID + "' ORDER BY Shipments.ReceivedOn DESC, Name", ref this.cboShipment, "ID", "Name");
                    break;

                case "pnlComplete":
                    this.wizard.BackEnabled = true;
                    this.wizard.NextEnabled = false;
                    this.wizard.FinishEnabled = true;
                    this.wizard.CancelEnabled = true;

                    // Copies the picked product or warehouse into the fields so the Finish handler
                    // and its helpers, which read only the fields, see the full pair. The casts
                    // rely on the Next checks, which block leaving a selection page while its
                    // combo is empty.
                    if (this.ProductID == Guid.Empty)
                    {
                        this.ProductID = (Guid)this.cboProduct.Value;
                    }
                    else
                    {
                        if (this.WarehouseID == Guid.Empty)
                        {
                            this.WarehouseID = (Guid)this.cboWarehouse.Value;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Moves forward by setting SelectedPage itself. Each case first validates the current
        /// page; on bad input it returns or breaks without changing the page, marking the control
        /// with errorProvider or showing a message box. ErrorText gathers several account or serial
        /// problems into one message, and Error lets both valuation fields be flagged before
        /// returning.
        /// </summary>
        private void wizard_NextClick(object sender, System.EventArgs e)
        {
            bool Error = false;
            string ErrorText = string.Empty;

            switch (this.wizard.SelectedPage.Name)
            {
                case "pnlWelcome":
                    // Routes from Welcome to whichever selection page is still needed, or straight
                    // to Select when both ids are known.
                    if (this.ProductID == Guid.Empty)
                    {
                        this.wizard.SelectedPage = this.pnlSelectProduct;
                    }
                    else
                    {
                        if (this.WarehouseID == Guid.Empty)
                        {
                            this.wizard.SelectedPage = this.pnlSelectWarehouse;
                        }
                        else
                        {
                            this.wizard.SelectedPage = this.pnlSelect;
                        }
                    }
                    break;

                case "pnlSelectProduct":
                    if (this.cboProduct.IsNull)
                    {
                        this.errorProvider.SetError(this.cboProduct, "You must select a product before continuing.");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.cboProduct, String.Empty);

                        // A product that already has an Inventory row in WarehouseID is turned
                        // away with a message and the page stays put. Only a pairing with no
                        // Inventory row moves on to Select.
                        if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.cboProduct.Value + "'", this.con) > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(this, "This product already belongs to this warehouse. To adjust the quantity and or Valuation of the product please select it from the list and click the edit button.");
                        }
                        else
                        {
                            this.wizard.SelectedPage = this.pnlSelect;
                        }
                    }
                    break;

                case "pnlSelectWarehouse":
                    if (this.cboWarehouse.IsNull)
                    {
                        this.errorProvider.SetError(this.cboWarehouse, "You must select a warehouse before continuing.");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.cboWarehouse, String.Empty);

                        // Same test as the product page, but with the picked warehouse and the
                        // known product.
                        if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM Inventory WHERE WarehouseID = '" + this.cboWarehouse.Value + "' AND ProductID = '" + this.ProductID + "'", this.con) > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(this, "This product already belongs to this warehouse. To adjust the quantity and or Valuation of the product please select it from the list and click the edit button.");
                        }
                        else
                        {
                            this.wizard.SelectedPage = this.pnlSelect;
                        }
                    }
                    break;

                case "pnlSelect":
                    // Removal and damaged goods post journal rows to the product asset account and
                    // to either the inventory liability or the damaged goods account, so those
                    // accounts must exist before going on. rRemoving sits on the later AddRemove
                    // page, so here it holds whatever was left there on an earlier pass, and is
                    // unchecked on the first.
                    if (this.rRemoving.Checked || this.rDamaged.Checked)
                    {
                        // The product comes from the field when it was passed in, otherwise from
                        // the combo, which the product page requires to be filled.
                        if (this.ProductID != Guid.Empty)
                        {
                            if (clsEvolution.ProductAssetAccount(this.ProductID) == Guid.Empty)
                            {
                                ErrorText += "There is no Product Asset Account set up for this product. Please go to the accounting tab of this product and define an accounting profile including all G/L accounts for Inventory.";
                            }
                        }
                        else
                        {
                            if (clsEvolution.ProductAssetAccount((Guid)this.cboProduct.Value) == Guid.Empty)
                            {
                                ErrorText += "There is no Product Asset Account set up for this product. Please go to the accounting tab of this product and define an accounting profile including all G/L accounts for Inventory.";
                            }
                        }

                        if (this.rRemoving.Checked)
                        {
                            if (clsEvolution.InventoryLiabilityAccount() == Guid.Empty)
                            {
                                ErrorText += "There is no Inventory Liability Account setup for this Division. Please go to the Company Division/Accounting Preferences setup and set the Inventory Liability account before continuing.";
                            }
                        }
                        else
                        {
                            if (this.rDamaged.Checked)
                            {
                                if (clsEvolution.DamagedGoodsAccount(User.CompanyDivisionID) == Guid.Empty)
                                {
                                    ErrorText += "There is no Damaged Goods Account setup for this Division. Please go to the Company Division/Accounting Preferences setup and set the Inventory Liability account before continuing.";
                                }
                            }
                        }

                        // Shows every collected account message at once and stays on Select.
                        if (ErrorText != String.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(this, ErrorText);
                            return;
                        }
                    }

                    // Revaluation goes to its own page. Both quantity options and damaged goods go
                    // to AddRemove.
                    if (this.rWrongValuation.Checked)
                    {
                        this.wizard.SelectedPage = this.pnlValuation;
                    }
                    else
                    {
                        if (this.rDamaged.Checked)
                        {
                            this.wizard.SelectedPage = this.pnlAddRemove;
                        }
                        else
                        {
                            this.wizard.SelectedPage = this.pnlAddRemove;
                        }
                    }
                    break;

                case "pnlAddRemove":
                    // Adding needs a valuation because every new InventoryItems row stores it.
                    // When removing, the box is not checked here.
                    if (this.rAdding.Checked)
                    {
                        if (this.txtAddProductValuation.IsNull)
                        {
                            this.errorProvider.SetError(this.txtAddProductValuation, "You must enter a valid valuation for the product before it can be entered into inventory.");
                            return;
                        }

                        this.errorProvider.SetError(this.txtAddProductValuation, String.Empty);
                    }

                    this.wizard.SelectedPage = this.pnlSerialNos;
                    break;

                case "pnlSerialNos":
                    // A quantity is required. The grid has already been sized from it by
                    // txtQuantity_ValueChanged.
                    if (this.txtQuantity.IsNull)
                    {
                        this.errorProvider.SetError(this.txtQuantity, "You must enter a quantity and validate that the serial numbers are entered correctly.");
                        return;
                    }

                    this.errorProvider.SetError(this.txtQuantity, String.Empty);

                    // For removals, checks that the items to take out exist before allowing
                    // Complete. Additions skip these checks.
                    if (this.rDamaged.Checked || this.rRemoving.Checked)
                    {
                        int blankSerialNumbers = 0;
                        string currentInvalidSerialNumbers = string.Empty;

                        // Considers items of this warehouse and product that belong to the chosen
                        // shipment, or that have no shipment when none is chosen. This is the same
                        // filter UpdateQuantity deletes with.
                        string where = "Inventory.WarehouseID = '" + this.WarehouseID + "' AND Inventory.ProductID = '" + this.ProductID + "'";

                        if (!this.cboQuantityShipment.IsNull)
                        {
                            where += " AND InventoryItems.ShipmentID = '" + this.cboQuantityShipment.Value + "'";
                        }
                        else
                        {
                            where += " AND InventoryItems.ShipmentID IS NULL";
                        }

                        // Row 0 is the grid's header, so data rows start at 1. Blank serials are
                        // only counted here. Each filled serial must match at least one item under
                        // the filter, or it is added to the missing list.
                        for (int rowCount = 1; rowCount < this.fgItems.Rows.Count; rowCount++)
                        {
                            C1.Win.C1FlexGrid.Row row = this.fgItems.Rows[rowCount];

                            if (Caltanex.Validation.Empty(row["SerialNo"]))
                            {
                                blankSerialNumbers += 1;
                            }
                            else
                            {
                                if (Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) AS theCount FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE " + where + " AND InventoryItems.SerialNo = '" + Caltanex.SQL.Utils.SQLSafeString(row["SerialNo"]) + "'", this.con) == 0)
                                {
                                    currentInvalidSerialNumbers += "\r\n" + row["SerialNo"];
                                }
                            }
                        }

                        if (blankSerialNumbers > 0)
                        {
                            // Counts blank-serial items under the filter and reads the Inventory
                            // quantity, which serves as a second test when there are too few
                            // blank-serial items.
                            int blankSerialNumberTotal = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) AS theCount FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE " + where + " AND InventoryItems.SerialNo = ''", this.con);
                            int quantityTotal = Caltanex.SQL.Utils.IntValue("SELECT Quantity FROM Inventory WHERE Inventory.WarehouseID = '" + this.WarehouseID + "' AND Inventory.ProductID = '" + this.ProductID + "'", this.con);

                            bool ValidQuantity = false;

                            // Blank rows pass if the stock holds at least that many blank-serial
                            // items, or failing that if the Inventory quantity is at least that
                            // large. Example: 3 blank rows with 1 blank-serial item and quantity 5
                            // pass on the second test. With quantity 2 they fail, and the message
                            // reports 1.
                            if (blankSerialNumberTotal >= blankSerialNumbers) { ValidQuantity = true; }
                            else if (quantityTotal >= blankSerialNumbers) { ValidQuantity = true; }

                            if (ValidQuantity == false)
                            {
                                ErrorText += "There are only " + blankSerialNumberTotal + " products with no serial number in the database to be removed. Please adjust the quantity you are removing or enter the serial number for the products you are trying to remove.";
                            }
                        }

                        if (currentInvalidSerialNumbers != string.Empty)
                        {
                            // Adds the missing serials, one per line, to any blank-serial message,
                            // separated by a line break.
                            Caltanex.Text.StringEx.Append(ref ErrorText, "The following Serial #s could not be found in the current warehouse:\r\n" + currentInvalidSerialNumbers, "\r\n");
                        }

                        if (ErrorText != String.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(this, ErrorText);
                            return;
                        }
                    }

                    this.wizard.SelectedPage = this.pnlComplete;
                    break;

                case "pnlValuation":
                    // Both fields are checked before returning so that both error marks can show
                    // at once.
                    if (this.cboShipment.IsNull)
                    {
                        this.errorProvider.SetError(this.cboShipment, "You must first enter a shipment that needs to have it's Valuation adjusted.");
                        Error = true;
                    }
                    else
                    {
                        this.errorProvider.SetError(this.cboShipment, String.Empty);
                    }

                    if (this.txtNewValuation.IsNull)
                    {
                        this.errorProvider.SetError(this.txtNewValuation, "You must enter a valid new valuation before continuing.");
                        Error = true;
                    }
                    else
                    {
                        this.errorProvider.SetError(this.txtNewValuation, String.Empty);
                    }

                    if (Error) { return; }

                    this.wizard.SelectedPage = this.pnlComplete;
                    break;
            }
        }

        /// <summary>
        /// Moves back by page name, mirroring the routes NextClick takes. Pages not listed do
        /// nothing.
        /// </summary>
        private void wizard_BackClick(object sender, System.EventArgs e)
        {
            switch (this.wizard.SelectedPage.Name)
            {
                case "pnlComplete":
                    // Returns to whichever page led to Complete: Valuation for revaluation,
                    // SerialNos otherwise.
                    if (this.rWrongValuation.Checked)
                    {
                        this.wizard.SelectedPage = this.pnlValuation;
                    }
                    else
                    {
                        this.wizard.SelectedPage = this.pnlSerialNos;
                    }
                    break;

                case "pnlSelectProduct":
                case "pnlSelectWarehouse":
                    this.wizard.SelectedPage = this.pnlWelcome;
                    break;

                case "pnlSelect":
                    // Returns to the selection page that was shown on the way in, or to Welcome
                    // when both ids were passed.
                    if (this.ProductID == Guid.Empty)
                    {
                        this.wizard.SelectedPage = this.pnlSelectProduct;
                    }
                    else
                    {
                        if (this.WarehouseID == Guid.Empty)
                        {
                            this.wizard.SelectedPage = this.pnlSelectWarehouse;
                        }
                        else
                        {
                            this.wizard.SelectedPage = this.pnlWelcome;
                        }
                    }
                    break;

                case "pnlAddRemove":
                    // Steps back one index in wizard.Pages. AddRemove is at index 4, so this lands
                    // on Select at index 3.
                    this.wizard.SelectedPageIndex -= 1;
                    break;

                case "pnlSerialNos":
                    // Damaged goods go straight back to Select. Other options return to AddRemove.
                    if (this.rDamaged.Checked)
                    {
                        this.wizard.SelectedPage = this.pnlSelect;
                    }
                    else
                    {
                        this.wizard.SelectedPage = this.pnlAddRemove;
                    }
                    break;

                case "pnlValuation":
                    this.wizard.SelectedPage = this.pnlSelect;
                    break;
            }
        }

        private void wizard_CancelClick(object sender, System.EventArgs e)
        {
            // Closes without writing anything.
            Close();
        }

        /// <summary>
        /// Writes one InventoryAdjustments header under a new ID. It then applies the checked
        /// option and writes one InventoryAdjustmentDetails row that links the header to the
        /// Inventory row. ID is assigned first because both accounting helpers use it as the
        /// journal item id when no shipment is chosen.
        /// </summary>
        private void wizard_FinishClick(object sender, System.EventArgs e)
        {
            this.ID = Guid.NewGuid();

            // The header's ItemID is Guid.Empty, the same user fills both user columns, and the
            // reason is escaped before insertion.
            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryAdjustments (ID, ModifiedByID, UserID, ItemID, Reason) VALUES ('" + this.ID + "', '" + User.UserID + "', '" + User.UserID + "', '" + Guid.Empty +"', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtReason.Text) + "')", this.con);

            // Quantity is changed before the detail row is written, because adding a new pairing
            // inserts the Inventory row whose ID the detail lookup then reads. UnitChange and
            // ValueChange are signed and negative for removals, and decimals are written in the
            // invariant culture.
            if (this.rQuantityAndAccounting.Checked)
            {
                int UnitChange = UpdateQuantity(this.rRemoving.Checked);
                decimal ValueChange = UpdateAccounting();
                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryAdjustmentDetails (InventoryAdjustmentID, InventoryID, UnitChange, ValueChange) VALUES ('" + this.ID + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.ProductID + "'", this.con) + "', " + UnitChange + ", " + ValueChange.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);
            }
            else
            {
                if (this.rDamaged.Checked)
                {
                    // Damaged goods always deduct units, whatever was left in the add and remove
                    // choice.
                    int UnitChange = UpdateQuantity(true);
                    decimal ValueChange = RemoveDamagedAccounting();
                    Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryAdjustmentDetails (InventoryAdjustmentID, InventoryID, UnitChange, ValueChange) VALUES ('" + this.ID + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.ProductID + "'", this.con) + "', " + UnitChange + ", " + ValueChange.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);
                }
                else
                {
                    if (this.rWrongValuation.Checked)
                    {
                        // A revaluation changes no units, so its detail row has no UnitChange.
                        decimal ValueChange = UpdateValuation();
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryAdjustmentDetails (InventoryAdjustmentID, InventoryID, ValueChange) VALUES ('" + this.ID + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.ProductID + "'", this.con) + "', " + ValueChange.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);
                    }
                    else
                    {
                        if (this.rQuantityNoAccounting.Checked)
                        {
                            // Changes units only. No journal rows are posted and the detail row
                            // has no ValueChange.
                            int UnitChange = UpdateQuantity(this.rRemoving.Checked);
                            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryAdjustmentDetails (InventoryAdjustmentID, InventoryID, UnitChange) VALUES ('" + this.ID + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.ProductID + "'", this.con) + "', " + UnitChange + ")", this.con);
                        }
                    }
                }
            }

            // Closes the form once all rows are written.
            this.Close();
        }

        /// <summary>
        /// Applies txtQuantity to the Inventory row for WarehouseID and ProductID, and adds or
        /// deletes one InventoryItems row per grid row. It returns the signed unit change: for
        /// example, 4 units with Deduct true returns -4.
        /// </summary>
        private int UpdateQuantity(bool Deduct)
        {
            // Sort decides which item a blank-serial row removes. Ascending by Date takes the
            // earliest item, and a division InventoryClearing value of 1 switches to descending,
            // taking the latest.
            string Sort = "ASC";

            // Get the Inventory Clearing status
            if (Utils.IntValue("SELECT InventoryClearing FROM CompanyDivisions WHERE ID = '" + User.CompanyDivisionID + "'", this.con) == 1)
            {
                Sort = "DESC";
            }

            object currentInventoryID = Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + WarehouseID + "' AND ProductID = '" + this.ProductID + "'", this.con);

            // Deduction lowers the Inventory quantity by the full amount first, then deletes the
            // matching items row by row.
            if (Deduct)
            {
                // Deduct the quantity from the current inventory
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Quantity = Quantity - " + this.txtQuantity.Value + " WHERE ID = '" + currentInventoryID + "'", this.con);

                // Delete the products by serial #
                string inventoryWhere = "InventoryID = '" + currentInventoryID + "'";

                // The shipment filter matches the one used in the removal checks on the SerialNos
                // page.
                if (!this.cboQuantityShipment.IsNull)
                {
                    Caltanex.Text.StringEx.Append(ref inventoryWhere, "ShipmentID = '" + this.cboQuantityShipment.Value + "'", " AND " );
                }
                else
                {
                    Caltanex.Text.StringEx.Append(ref inventoryWhere, "ShipmentID IS NULL", " AND ");
                }

                for (int rowCount = 1; rowCount < this.fgItems.Rows.Count; rowCount++)
                {
                    C1.Win.C1FlexGrid.Row row = this.fgItems.Rows[rowCount];

                    // A blank-serial row deletes the single item that sorts first by Date under
                    // the filter, whatever its serial, or nothing if none is left. A filled serial
                    // deletes every item with that serial under the filter.
                    if (Caltanex.Validation.Empty(row["SerialNo"]))
                    {
                        object InventoryItemToDeleteID = Caltanex.SQL.Utils.Value("SELECT ID FROM InventoryItems WHERE " + inventoryWhere + " ORDER BY InventoryItems.Date " + Sort, this.con);

                        if (!Caltanex.Validation.Null(InventoryItemToDeleteID))
                        {
                            Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM InventoryItems WHERE ID = '" + InventoryItemToDeleteID + "'", this.con);
                        }
                    }
                    else
                    {
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM InventoryItems WHERE " + inventoryWhere + " AND SerialNo = '" + Caltanex.SQL.Utils.SQLSafeString(row["SerialNo"]) + "'", this.con);
                    }
                }
            }
            else
            {
                // When adding, a new Inventory row with the quantity is created if none exists;
                // otherwise the existing quantity is increased.
                if (Caltanex.Validation.Null(currentInventoryID))
                {
                    // Add Inventory Items
                    currentInventoryID = Guid.NewGuid();
                    Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Inventory (ID, ModifiedByID, WarehouseID, ProductID, Quantity) VALUES ('" + currentInventoryID + "', '" + User.UserID + "', '" + this.WarehouseID + "', '" + this.ProductID + "', " + this.txtQuantity.Value + ")", this.con);
                }
                else
                {
                    // Add the quantity from the current inventory
                    Caltanex.SQL.Utils.ExecuteCmd("UPDATE Inventory SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Quantity = Quantity + " + this.txtQuantity.Value + " WHERE ID = '" + currentInventoryID + "'", this.con);
                }

                // Inserts one item per grid row with that row's serial (blank is allowed), the
                // per-unit valuation and, when chosen, the shipment. Because the grid has one data
                // row per unit, the item count matches the quantity added.
                for (int rowCount = 1; rowCount < this.fgItems.Rows.Count; rowCount++)
                {
                    if (this.cboQuantityShipment.IsNull)
                        {
                            // Insert the Inventory Items
                            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryItems (ModifiedByID, InventoryID, SerialNo, Valuation) VALUES ('" + User.UserID + "', '" + currentInventoryID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.fgItems.Rows[rowCount]["SerialNo"]) + "', " + Convert.ToString(this.txtAddProductValuation.Value, System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);
                        }
                        else
                        {
                            // Insert the Inventory Items
                            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO InventoryItems (ModifiedByID, InventoryID, SerialNo, Valuation, ShipmentID) VALUES ('" + User.UserID + "', '" + currentInventoryID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.fgItems.Rows[rowCount]["SerialNo"]) + "', " + Convert.ToString(this.txtAddProductValuation.Value, System.Globalization.CultureInfo.InvariantCulture) + ", '" + this.cboQuantityShipment.Value + "')", this.con);
                        }
                    }
            }

            // Makes the quantity negative for a deduction, so the detail row records a signed
            // UnitChange.
            return Caltanex.ConvertEx.ToInt(this.txtQuantity.Value) * (Deduct ? -1 : 1);
        }

        /// <summary>
        /// Posts two journal rows of equal amount for a quantity change. Removing debits the
        /// product asset account and credits inventory liability, and adding does the reverse. The
        /// amount is per-unit valuation times quantity: 12.50 times 4 gives 50.00, returned as
        /// -50.00 for removing and 50.00 for adding.
        /// </summary>
        private decimal UpdateAccounting()
        {
            // Rows point at the adjustment with type 11 unless a shipment is chosen, in which case
            // they point at the shipment with type 2.
            Guid Recordid = this.ID;
            int Itemtype = 11;
            // The adjustment's value, written into the SQL in the invariant culture.
            string Amount = (Caltanex.ConvertEx.ToDecimal(this.txtAddProductValuation.Value) * Caltanex.ConvertEx.ToDecimal(this.txtQuantity.Value)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (this.rRemoving.Checked)
            {
                if (!this.cboQuantityShipment.IsNull)
                {
                    Recordid = (Guid)this.cboQuantityShipment.Value;
                    Itemtype = 2;
                }

                Guid ProductAssetGUID = clsEvolution.ProductAssetAccount(this.ProductID);

                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + ProductAssetGUID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

                Guid InventoryLiabAcctID = clsEvolution.InventoryLiabilityAccount();

                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Credit) VALUES ('" + User.UserID + "', '" + InventoryLiabAcctID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

                return Caltanex.ConvertEx.ToDecimal(this.txtAddProductValuation.Value) * Caltanex.ConvertEx.ToDecimal(this.txtQuantity.Value) * -1;
            }
            else
            {
                if (!this.cboQuantityShipment.IsNull)
                {
                    Recordid = (Guid)this.cboQuantityShipment.Value;
                    Itemtype = 2;
                }

                Guid ProductAssetGUID = clsEvolution.ProductAssetAccount(this.ProductID);

                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Credit) VALUES ('" + User.UserID + "', '" + ProductAssetGUID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

                Guid InventoryLiabAcctID = clsEvolution.InventoryLiabilityAccount();

                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + InventoryLiabAcctID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

                return Caltanex.ConvertEx.ToDecimal(this.txtAddProductValuation.Value) * Caltanex.ConvertEx.ToDecimal(this.txtQuantity.Value);
            }
        }

        /// <summary>
        /// Posts the damaged-goods write-off: a debit to the product asset account and a credit to
        /// the division's damaged goods account, both for valuation times quantity. It returns that
        /// amount negated, and item id and type follow the same shipment rule as UpdateAccounting.
        /// </summary>
        private decimal RemoveDamagedAccounting()
        {
            Guid Recordid = this.ID;
            int Itemtype = 11;
            // The adjustment's value, written into the SQL in the invariant culture.
            string Amount = (Caltanex.ConvertEx.ToDecimal(this.txtAddProductValuation.Value) * Caltanex.ConvertEx.ToDecimal(this.txtQuantity.Value)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (!this.cboQuantityShipment.IsNull)
            {
                Recordid = (Guid)this.cboQuantityShipment.Value;
                Itemtype = 2;
            }

            Guid ProductAssetGUID = clsEvolution.ProductAssetAccount(this.ProductID);

            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + ProductAssetGUID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

            Guid DamagedGoodsID = clsEvolution.DamagedGoodsAccount(User.CompanyDivisionID);

            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Credit) VALUES ('" + User.UserID + "', '" + DamagedGoodsID + "', '" + Recordid + "', " + Itemtype + ", " + Amount + ")", this.con);

            return Caltanex.ConvertEx.ToDecimal(this.txtAddProductValuation.Value) * Caltanex.ConvertEx.ToDecimal(this.txtQuantity.Value) * -1;
        }

        /// <summary>
        /// Revalues every item of the chosen shipment held for this product in this warehouse, then
        /// posts the difference. ValDifference is the new per-unit valuation minus the current one.
        /// The journal amount is its absolute value times the item count.
        /// </summary>
        private decimal UpdateValuation()
        {
            decimal ValDifference = Caltanex.ConvertEx.ToDecimal(this.txtNewValuation.Value) - Caltanex.ConvertEx.ToDecimal(this.txtCurrentValuation.Value);

            // Counts the shipment's items for this pairing, which the amount and the return value
            // multiply by.
            int Quantity = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM Inventory INNER JOIN InventoryItems ON Inventory.ID = InventoryItems.InventoryID WHERE InventoryItems.ShipmentID = '" + this.cboShipment.Value + "' AND Inventory.ProductID = '" + this.ProductID + "' AND Inventory.WarehouseID = '" + this.WarehouseID + "'", this.con);
            // Sets the new valuation on every item of the shipment whose Inventory row belongs to
            // this warehouse and product.
            Caltanex.SQL.Utils.ExecuteCmd("UPDATE InventoryItems SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Valuation = " + Convert.ToString(this.txtNewValuation.Value, System.Globalization.CultureInfo.InvariantCulture) + " WHERE ShipmentID = '" + this.cboShipment.Value + "' AND (SELECT COUNT(*) FROM Inventory WHERE Inventory.ID = InventoryItems.InventoryID AND WarehouseID = '" + this.WarehouseID + "' AND ProductID = '" + this.ProductID + "') > 0", this.con);

            Guid ProductAssetGUID = clsEvolution.ProductAssetAccount(this.ProductID);
            string DebitCredit = "Credit";
            // A rise credits the product asset and debits inventory liability, and a fall swaps
            // the sides. Example: going from 8.00 to 10.00 over 5 items posts 10.00 this way and
            // returns 10.00. Going from 8.00 to 6.00 posts 10.00 on the opposite sides and returns
            // -10.00.
            if (ValDifference < 0) { DebitCredit = "Debit"; }
            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, " + DebitCredit + ") VALUES ('" + User.UserID + "', '" + ProductAssetGUID + "', '" + this.cboShipment.Value + "', 2, " + System.Math.Abs(ValDifference * Caltanex.ConvertEx.ToDecimal(Quantity)).ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);

            Guid InventoryLiabAcctID = clsEvolution.InventoryLiabilityAccount();
            DebitCredit = "Debit";
            if (ValDifference < 0) { DebitCredit = "Credit"; }
            Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, " + DebitCredit + ") VALUES ('" + User.UserID + "', '" + InventoryLiabAcctID + "', '" + this.cboShipment.Value + "', 2, " + System.Math.Abs(ValDifference * Caltanex.ConvertEx.ToDecimal(Quantity)).ToString(System.Globalization.CultureInfo.InvariantCulture) + ")", this.con);

            return ValDifference * Caltanex.ConvertEx.ToDecimal(Quantity);
        }

        /// <summary>
        /// Keeps one grid data row per unit below the header row. A quantity of 3 sets Rows.Count
        /// to 4, and an empty value or one below 1 leaves only the header. Lowering the quantity
        /// drops trailing rows along with any serials typed in them.
        /// </summary>
        private void txtQuantity_ValueChanged(object sender, System.EventArgs e)
        {
            if ((this.txtQuantity.IsNull) || (Caltanex.ConvertEx.ToInt(this.txtQuantity.Value) < 1))
            {
                this.fgItems.Rows.Count = 1;
            }
            else
            {
                this.fgItems.Rows.Count = Caltanex.ConvertEx.ToInt(this.txtQuantity.Value) + 1;
            }
        }

        /// <summary>
        /// Shows, as currency text, the per-unit valuation stored on the picked shipment's items
        /// for this product and warehouse. UpdateValuation later reads this text as the current
        /// value, and clearing the shipment blanks it.
        /// </summary>
        private void cboShipment_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.cboShipment.IsNull)
            {
                this.txtCurrentValuation.Text = string.Empty;
            }
            else
            {
                this.txtCurrentValuation.Text = Caltanex.SQL.Utils.DecimalValue("SELECT InventoryItems.Valuation FROM Inventory INNER JOIN InventoryItems ON Inventory.ID = InventoryItems.InventoryID WHERE Inventory.ProductID = '" + this.ProductID + "' AND WarehouseID = '" + this.WarehouseID + "' AND InventoryItems.ShipmentID = '" + this.cboShipment.Value + "'", this.con).ToString("c");
            }
        }

        /// <summary>
        /// The valuation box and its note can be used only while adding. When removing, the amount
        /// stays as filled in and still prices the journal rows.
        /// </summary>
        private void rAdding_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtAddProductValuation.Enabled = this.rAdding.Checked;
            this.lblCheckValuation.Enabled = this.rAdding.Checked;
        }

        /// <summary>
        /// Picking a shipment replaces the valuation with that shipment's stored item valuation,
        /// when one exists, overriding the default loaded on entering the page. Clearing the
        /// shipment leaves the box unchanged. The combos supply product and warehouse while the
        /// fields are still empty, since the fields are only filled on the Complete page.
        /// </summary>
        private void cboQuantityShipment_ValueChanged(object sender, System.EventArgs e)
        {
            if (!this.cboQuantityShipment.IsNull)
            {
                Guid Product = this.ProductID;

                if (Product == Guid.Empty)
                {
                    Product = (Guid)this.cboProduct.Value;
                }

                Guid Warehouse = this.WarehouseID;

                if (Warehouse == Guid.Empty)
                {
                    Warehouse = (Guid)this.cboWarehouse.Value;
                }

                object Valuation = Caltanex.SQL.Utils.Value("SELECT InventoryItems.Valuation FROM InventoryItems INNER JOIN Inventory ON InventoryItems.InventoryID = Inventory.ID WHERE Inventory.ProductID = '" + Product + "' AND Inventory.WarehouseID = '" + Warehouse + "' AND InventoryItems.ShipmentID = '" + this.cboQuantityShipment.Value +"'", this.con);

                if (!Caltanex.Validation.Null(Valuation)) { this.txtAddProductValuation.Value = Valuation; }
            }
        }
	}
}
