/*
 * Edits one work order. Header fields are bound through dataBinding to MemberWorkOrders, the parts
 * and labour grids to two tables of the typed dataset, and custom fields appear in a property
 * browser. FillLists loads the lookup lists and fills both detail tables from one adapter,
 * switching its @Labour parameter between 0 and 1. Grid edits to Cost, Units or ProductID
 * recompute row amounts and totals in GiveTotal. Parts edits also run CheckInventory, which
 * compares free warehouse stock with units not yet taken from inventory. Every edit handler ends
 * by calling Change().
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Caltanex.SQL;
using Evolution.Reports.WorkOrders;
using Evolution.User_Controls;
using Evolution.Windows;
using Label=System.Windows.Forms.Label;
using NumberEditor=Caltanex.NumberEditor;
using TextBox=System.Windows.Forms.TextBox;

#endregion

namespace Evolution
{
	public partial class frmAddWorkOrder : frmDefaultDialog
	{
		private CheckBoxXP chkComplete;
		private Label lblEnteredBy;

		#region Additonal Variables

		/// <summary>
		/// Division whose inventory setting, warehouses, product prices and tax apply to this work
		/// order; CheckInventory does nothing while it is Guid.Empty.
		/// </summary>
		private Guid DivisionID;
		private DateCombo dtEntry;
		private Label label11;
		private CheckBoxXP chkTax2;
		private CheckBoxXP chkTax1;
		private NumberEditor txtTax2;
		private NumberEditor txtGrandTotal;
		private NumberEditor txtTax1;
		private NumberEditor txtSubTotal;

		/// <summary>
		/// Gate for CheckInventory: while false the method returns true without querying anything.
		/// </summary>
		private bool checkInventory = false;
		private Guid Tax1ID = Guid.Empty;
		private Guid Tax2ID = Guid.Empty;

		#endregion

		/// <summary>
		/// Previews the work order report for the record currently identified by ID.
		/// </summary>
		protected override void Print()
		{
			clsEvolution.PrintPreview(new rptWorkOrder(ID), this);
		}

	    /// <summary>
	    /// Returns true when every parts row can be supplied, or when checks are off or the
	    /// division does not use inventory on invoices. It returns false on any shortfall or a
	    /// missing warehouse. With AddToShipment true, each short row offers a reorder wizard; with
	    /// it false, one summary message is shown after the loop.
	    /// </summary>
	    private bool CheckInventory(bool AddToShipment)
        {
            bool retVal = false;
            if (checkInventory && DivisionID != Guid.Empty)
            {
                if (ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "UseInventoryOnInvoices", DivisionID)))
                {
                    int quantity, available;

                    foreach (DataRow dr in frmAddWorkOrderds.MemberWorkOrderDetails.Rows)
                    {
                        // Only units not already taken out of inventory are checked. For example,
                        // Units 5 with InventoryRemoved 2 needs 3 more. Rows with nothing
                        // outstanding are skipped, and any earlier RowError on them stays.
                        if (dr.RowState != DataRowState.Deleted && ConvertEx.ToInt(dr["Units"]) > ConvertEx.ToInt(dr["InventoryRemoved"]))
                        {
                            quantity = ConvertEx.ToInt(dr["Units"]) - ConvertEx.ToInt(dr["InventoryRemoved"]);

                            // Rows without a product, and products allowed to sell without
                            // inventory, are skipped.
                            if (!Validation.Null(dr["ProductID"]) && !ConvertEx.ToBool(SQLUtils.Value("Products", "CanSellWithoutInventory", dr["ProductID"])))
                            {
                                // Returns at once without a warehouse, so rows later in the loop
                                // keep whatever RowError they had.
                                if (cboWarehouse.Value == DBNull.Value || cboWarehouse.Value == null)
                                {
                                    MessageBox.Show(this, "Please select a Warehouse to check the availability of the Products.");
                                    return false;
                                }

                                // Free stock is the warehouse quantity minus units allocated to
                                // other items (ItemID differs from this work order's ID), so this
                                // order's own allocation is not counted against it.
                                available =
                                    Caltanex.SQL.Utils.IntValue(
                                        "SELECT ISNULL(Inventory.Quantity, 0) - ISNULL((SELECT SUM(Units) FROM InventoryAllocated WHERE InventoryAllocated.InventoryID = Inventory.ID AND InventoryAllocated.ItemID <> '" + ID + "'), 0) AS Quantity FROM Inventory LEFT OUTER JOIN InventoryAllocated ON Inventory.ID = InventoryAllocated.InventoryID WHERE Inventory.WarehouseID = '" + cboWarehouse.Value.ToString() + "' AND Inventory.ProductID = '" + dr["ProductID"].ToString() + "'",
                                        con);

                                if (available < quantity)
                                {
                                    // The error is stored on the data row, and fgDetails has
                                    // ShowErrors set, so it shows in the grid. For example,
                                    // needing 3 with 1 available flags the row.
                                    dr.RowError = "The selected quantity is unavailable. There are currently " +
                                                           available + " units available in the selected Warehouse.";
                                    retVal = true;

                                    if (AddToShipment &&
                                        MessageBox.Show(this, "The selected quantity is greater than the number of items in the warehouse. (" + available + " items available)\r\nWould you like to re-order the product now?", "Order Product?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Opens the add-to-shipment wizard for this product and
                                        // the selected warehouse as a modal child of the form.
                                        Form frm = new frmWizardAddProductToShipment((Guid)dr["ProductID"], (Guid)cboWarehouse.Value);
                                        frm.ShowDialog(this);
                                    }

                                }
                                else
                                {
                                    // A row that now fits has its earlier error cleared.
                                    dr.RowError = string.Empty;
                                }
                            }
                        }
                    }

                    // Any shortfall makes the whole check fail.
                    if (retVal)
                    {
                        if (!AddToShipment)
                        {
                            MessageBox.Show(this, "One or more of the selected Products are not available from the current Inventory of the selected Warehouse.\nPlease adjust the number units or selected a different Warehouse.");
                        }
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

		#region Windows Code
		/// <summary> 
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code

        private Caltanex.SearchCombo cboMember;
        private Caltanex.ComboBoxEx cboUser;
        private Caltanex.ComboBoxEx cboSupervisor;
        private Caltanex.ComboBoxEx cboMemberPerson;
        private Label lblWorkOrderNo;
        private Label label8;
        private Caltanex.ComboBoxEx cboStatus;
        private Caltanex.ComboBoxEx cboPriority;
        private Caltanex.ComboBoxEx cboCategory;
        private HiButton btnCategoryNew;
        private DateCombo dtDueDate;
        private DateCombo dtEntryDate;
        private Caltanex.TextBoxEx txtDescription;
        private Caltanex.XPTabControl tabs;
        private Caltanex.Panel pnlDetails;
        private Caltanex.Panel pnlCustom;
        private Caltanex.ComboBoxEx cboProduct;
        private HTMLEditor htmlWorkDetails;
        private Caltanex.TextBoxEx txtProductDetails;
        private Caltanex.TextBoxEx txtProductSerial;
        private Caltanex.ComboBoxEx cboWarehouse;
        private Caltanex.PropertyBrowser pbCustom;
        private HiButton btnDelete;
        private HiButton btnNew;
        private Caltanex.Panel pnlParts;
        private Caltanex.Panel pnlLabour;
        private NumberEditor txtTotalLabour;
        private HiButton btnLabourDelete;
        private HiButton btnLabourNew;
        private C1.Win.C1FlexGrid.C1FlexGrid fgLabour;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
        private NumberEditor txtTotalParts;
        private System.Data.SqlClient.SqlDataAdapter daCustomData;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
        private System.Data.SqlClient.SqlDataAdapter daWorkOrderDetails;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
        private System.Data.SqlClient.SqlDataAdapter daCustomDataItemListEnums;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        private System.Data.SqlClient.SqlDataAdapter daCustomDataItemList;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private Evolution.frmAddWorkOrderds frmAddWorkOrderds;
		private GroupBoxXP groupBoxXP2;
		private GroupBoxXP gbDetails;
		private HTMLEditor txtNotes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Builds the form's controls and binds the header fields to MemberWorkOrders columns, with
		/// Modified as the timestamp field. It points fgDetails and fgLabour at the two detail
		/// tables and configures the adapters. The details adapter selects by work order and by the
		/// LabourItem bit. Both update commands match on the original Modified value, so a row
		/// changed elsewhere since loading is not overwritten.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddWorkOrder));
            this.chkComplete = new Caltanex.CheckBoxXP();
            this.lblEnteredBy = new System.Windows.Forms.Label();
            this.dtEntry = new Caltanex.DateCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.chkTax2 = new Caltanex.CheckBoxXP();
            this.chkTax1 = new Caltanex.CheckBoxXP();
            this.txtTax2 = new Caltanex.NumberEditor();
            this.txtGrandTotal = new Caltanex.NumberEditor();
            this.txtTax1 = new Caltanex.NumberEditor();
            this.txtSubTotal = new Caltanex.NumberEditor();
            this.cboMember = new Caltanex.SearchCombo();
            this.cboUser = new Caltanex.ComboBoxEx();
            this.cboSupervisor = new Caltanex.ComboBoxEx();
            this.cboMemberPerson = new Caltanex.ComboBoxEx();
            this.gbDetails = new Caltanex.GroupBoxXP();
            this.txtDescription = new Caltanex.TextBoxEx();
            this.dtDueDate = new Caltanex.DateCombo();
            this.dtEntryDate = new Caltanex.DateCombo();
            this.label8 = new System.Windows.Forms.Label();
            this.lblWorkOrderNo = new System.Windows.Forms.Label();
            this.btnCategoryNew = new Caltanex.HiButton();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.cboPriority = new Caltanex.ComboBoxEx();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.tabs = new Caltanex.XPTabControl();
            this.pnlParts = new Caltanex.Panel();
            this.txtTotalParts = new Caltanex.NumberEditor();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmAddWorkOrderds = new Evolution.frmAddWorkOrderds();
            this.cboWarehouse = new Caltanex.ComboBoxEx();
            this.pnlLabour = new Caltanex.Panel();
            this.txtTotalLabour = new Caltanex.NumberEditor();
            this.btnLabourDelete = new Caltanex.HiButton();
            this.btnLabourNew = new Caltanex.HiButton();
            this.fgLabour = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlDetails = new Caltanex.Panel();
            this.txtProductSerial = new Caltanex.TextBoxEx();
            this.htmlWorkDetails = new Caltanex.HTMLEditor();
            this.txtProductDetails = new Caltanex.TextBoxEx();
            this.cboProduct = new Caltanex.ComboBoxEx();
            this.pnlCustom = new Caltanex.Panel();
            this.pbCustom = new Caltanex.PropertyBrowser();
            this.daCustomData = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.daWorkOrderDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.daCustomDataItemListEnums = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.daCustomDataItemList = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.groupBoxXP2 = new Caltanex.GroupBoxXP();
            this.txtNotes = new Caltanex.HTMLEditor();
            this.gbDetails.SuspendLayout();
            this.tabs.SuspendLayout();
            this.pnlParts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddWorkOrderds)).BeginInit();
            this.pnlLabour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgLabour)).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.pnlCustom.SuspendLayout();
            this.groupBoxXP2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 536);
            this.btnHistory.Name = "btnHistory";
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 531);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(836, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(662, 537);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(662, 537);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(738, 537);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(738, 537);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(608, 544);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "MemberWorkOrders";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkComplete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dataBinding.SetControlProperty(this.chkComplete, "Checked");
            this.dataBinding.SetDataField(this.chkComplete, "Complete");
            this.chkComplete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkComplete.Location = new System.Drawing.Point(478, 548);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(89, 18);
            this.chkComplete.TabIndex = 24;
            this.chkComplete.Text = "Complete";
            this.chkComplete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkComplete.Click += new System.EventHandler(this.chkComplete_Click);
            // 
            // lblEnteredBy
            // 
            this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
            this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
            this.lblEnteredBy.Location = new System.Drawing.Point(168, 544);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new System.Drawing.Size(108, 24);
            this.lblEnteredBy.TabIndex = 330;
            this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtEntry
            // 
            this.dtEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtEntry.BackColor = System.Drawing.Color.Gray;
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntry.Caption = "Date of Entry";
            this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtEntry, "Value");
            this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
            this.dtEntry.Date = new System.DateTime(((long)(0)));
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntry.ForeColor = System.Drawing.Color.White;
            this.dtEntry.FormatString = "MMM/d/yyyy";
            this.dtEntry.Location = new System.Drawing.Point(362, 544);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.ReadOnly = true;
            this.dtEntry.ShowButton = false;
            this.dtEntry.Size = new System.Drawing.Size(108, 24);
            this.dtEntry.TabIndex = 331;
            this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.Location = new System.Drawing.Point(106, 550);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 17);
            this.label11.TabIndex = 332;
            this.label11.Text = "Entered By";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTax2
            // 
            this.chkTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax2.Checked = true;
            this.chkTax2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTax2.Location = new System.Drawing.Point(616, 480);
            this.chkTax2.Name = "chkTax2";
            this.chkTax2.Size = new System.Drawing.Size(63, 22);
            this.chkTax2.TabIndex = 341;
            this.chkTax2.Text = "Tax 2";
            this.chkTax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTax1
            // 
            this.chkTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax1.Checked = true;
            this.chkTax1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTax1.Location = new System.Drawing.Point(616, 454);
            this.chkTax1.Name = "chkTax1";
            this.chkTax1.Size = new System.Drawing.Size(63, 22);
            this.chkTax1.TabIndex = 340;
            this.chkTax1.Text = "Tax 1";
            this.chkTax1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTax2
            // 
            this.txtTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax2.BackColor = System.Drawing.Color.Gray;
            this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTax2, "Value");
            this.dataBinding.SetDataField(this.txtTax2, "Tax2");
            this.txtTax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTax2.ForeColor = System.Drawing.Color.White;
            this.txtTax2.FormatString = "c";
            this.txtTax2.Location = new System.Drawing.Point(684, 477);
            this.txtTax2.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTax2.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTax2.Name = "txtTax2";
            this.txtTax2.ReadOnly = true;
            this.txtTax2.ShowButton = false;
            this.txtTax2.Size = new System.Drawing.Size(126, 24);
            this.txtTax2.TabIndex = 345;
            this.balloonTooltip.SetToolTipText(this.txtTax2, "Taxes are based on the address of the individual. If you do not see taxes being ch" +
                    "arged, ensure that the account has a complete address with at least Prov/State a" +
                    "nd Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtTax2, "Tax Information");
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
            this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrandTotal.Caption = "Grand Total";
            this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
            this.dataBinding.SetDataField(this.txtGrandTotal, "QuotedCost");
            this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
            this.txtGrandTotal.FormatString = "c";
            this.txtGrandTotal.Location = new System.Drawing.Point(684, 503);
            this.txtGrandTotal.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtGrandTotal.Minimum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.ShowButton = false;
            this.txtGrandTotal.Size = new System.Drawing.Size(126, 24);
            this.txtGrandTotal.TabIndex = 344;
            // 
            // txtTax1
            // 
            this.txtTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax1.BackColor = System.Drawing.Color.Gray;
            this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTax1, "Value");
            this.dataBinding.SetDataField(this.txtTax1, "Tax1");
            this.txtTax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTax1.ForeColor = System.Drawing.Color.White;
            this.txtTax1.FormatString = "c";
            this.txtTax1.Location = new System.Drawing.Point(684, 451);
            this.txtTax1.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTax1.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTax1.Name = "txtTax1";
            this.txtTax1.ReadOnly = true;
            this.txtTax1.ShowButton = false;
            this.txtTax1.Size = new System.Drawing.Size(126, 24);
            this.txtTax1.TabIndex = 343;
            this.balloonTooltip.SetToolTipText(this.txtTax1, "Taxes are based on the address of the individual. If you do not see taxes being ch" +
                    "arged, ensure that the account has a complete address with at least Prov/State a" +
                    "nd Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtTax1, "Tax Information");
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubTotal.BackColor = System.Drawing.Color.Gray;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubTotal.Caption = "Sub Total";
            this.txtSubTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSubTotal, "Value");
            this.dataBinding.SetDataField(this.txtSubTotal, "SubTotal");
            this.txtSubTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtSubTotal.ForeColor = System.Drawing.Color.White;
            this.txtSubTotal.FormatString = "c";
            this.txtSubTotal.Location = new System.Drawing.Point(684, 425);
            this.txtSubTotal.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtSubTotal.Minimum = new System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.ShowButton = false;
            this.txtSubTotal.Size = new System.Drawing.Size(126, 24);
            this.txtSubTotal.TabIndex = 342;
            // 
            // cboMember
            // 
            this.cboMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMember.Caption = "Company";
            this.cboMember.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboMember, "Value");
            this.dataBinding.SetDataField(this.cboMember, "MemberID");
            this.cboMember.DropDownControl = null;
            this.cboMember.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboMember, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboMember.Location = new System.Drawing.Point(87, 18);
            this.cboMember.Name = "cboMember";
            this.cboMember.Size = new System.Drawing.Size(210, 24);
            this.cboMember.TabIndex = 0;
            this.cboMember.ValueChanged += new System.EventHandler(this.cboMember_ValueChanged);
            this.cboMember.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboUser
            // 
            this.cboUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboUser.Caption = "Assigned Employee";
            this.cboUser.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboUser, "Value");
            this.dataBinding.SetDataField(this.cboUser, "UserID");
            this.cboUser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboUser.Location = new System.Drawing.Point(414, 19);
            this.cboUser.Name = "cboUser";
            this.cboUser.NullValue = resources.GetObject("cboUser.NullValue");
            this.cboUser.SelectedItem = null;
            this.cboUser.Size = new System.Drawing.Size(200, 23);
            this.cboUser.TabIndex = 1;
            this.cboUser.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboUser.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboSupervisor
            // 
            this.cboSupervisor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSupervisor.Caption = "Supervisor";
            this.cboSupervisor.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboSupervisor, "Value");
            this.dataBinding.SetDataField(this.cboSupervisor, "SupervisorID");
            this.cboSupervisor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboSupervisor.Location = new System.Drawing.Point(414, 45);
            this.cboSupervisor.Name = "cboSupervisor";
            this.cboSupervisor.NullValue = resources.GetObject("cboSupervisor.NullValue");
            this.cboSupervisor.SelectedItem = null;
            this.cboSupervisor.Size = new System.Drawing.Size(200, 23);
            this.cboSupervisor.TabIndex = 3;
            this.cboSupervisor.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboSupervisor.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboMemberPerson
            // 
            this.cboMemberPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMemberPerson.Caption = "Contact Person";
            this.cboMemberPerson.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboMemberPerson, "Value");
            this.dataBinding.SetDataField(this.cboMemberPerson, "MemberPersonID");
            this.cboMemberPerson.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboMemberPerson.Location = new System.Drawing.Point(87, 45);
            this.cboMemberPerson.Name = "cboMemberPerson";
            this.cboMemberPerson.NullValue = resources.GetObject("cboMemberPerson.NullValue");
            this.cboMemberPerson.SelectedItem = null;
            this.cboMemberPerson.Size = new System.Drawing.Size(210, 23);
            this.cboMemberPerson.TabIndex = 2;
            this.cboMemberPerson.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboMemberPerson.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.txtDescription);
            this.gbDetails.Controls.Add(this.dtDueDate);
            this.gbDetails.Controls.Add(this.dtEntryDate);
            this.gbDetails.Controls.Add(this.label8);
            this.gbDetails.Controls.Add(this.lblWorkOrderNo);
            this.gbDetails.Controls.Add(this.cboMemberPerson);
            this.gbDetails.Controls.Add(this.cboMember);
            this.gbDetails.Controls.Add(this.cboSupervisor);
            this.gbDetails.Controls.Add(this.cboUser);
            this.gbDetails.Controls.Add(this.btnCategoryNew);
            this.gbDetails.Controls.Add(this.cboCategory);
            this.gbDetails.Controls.Add(this.cboPriority);
            this.gbDetails.Controls.Add(this.cboStatus);
            this.gbDetails.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbDetails.Location = new System.Drawing.Point(3, 0);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(808, 129);
            this.gbDetails.TabIndex = 0;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Work Order Information";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Caption = "Description";
            this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtDescription, "Text");
            this.dataBinding.SetDataField(this.txtDescription, "Description");
            this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtDescription.Location = new System.Drawing.Point(87, 98);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(716, 24);
            this.txtDescription.TabIndex = 10;
            this.txtDescription.Text = "";
            // 
            // dtDueDate
            // 
            this.dtDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDueDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtDueDate.Caption = "Due Date";
            this.dtDueDate.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.dtDueDate, "Value");
            this.dataBinding.SetDataField(this.dtDueDate, "DueDate");
            this.dtDueDate.Date = new System.DateTime(((long)(0)));
            this.dtDueDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtDueDate.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtDueDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtDueDate.Location = new System.Drawing.Point(699, 71);
            this.dtDueDate.Name = "dtDueDate";
            this.dtDueDate.Size = new System.Drawing.Size(104, 24);
            this.dtDueDate.TabIndex = 9;
            this.dtDueDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtEntryDate
            // 
            this.dtEntryDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntryDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryDate.Caption = "Start Date";
            this.dtEntryDate.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.dtEntryDate, "Value");
            this.dataBinding.SetDataField(this.dtEntryDate, "StartDate");
            this.dtEntryDate.Date = new System.DateTime(((long)(0)));
            this.dtEntryDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryDate.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtEntryDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtEntryDate.Location = new System.Drawing.Point(699, 45);
            this.dtEntryDate.Name = "dtEntryDate";
            this.dtEntryDate.Size = new System.Drawing.Size(104, 24);
            this.dtEntryDate.TabIndex = 4;
            this.dtEntryDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(624, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 17);
            this.label8.TabIndex = 370;
            this.label8.Text = "Work Order #";
            // 
            // lblWorkOrderNo
            // 
            this.lblWorkOrderNo.BackColor = System.Drawing.Color.Gray;
            this.lblWorkOrderNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBinding.SetControlProperty(this.lblWorkOrderNo, "Text");
            this.dataBinding.SetDataField(this.lblWorkOrderNo, "WorkOrderNo");
            this.lblWorkOrderNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblWorkOrderNo.ForeColor = System.Drawing.Color.White;
            this.lblWorkOrderNo.Location = new System.Drawing.Point(699, 20);
            this.lblWorkOrderNo.Name = "lblWorkOrderNo";
            this.lblWorkOrderNo.Size = new System.Drawing.Size(104, 23);
            this.lblWorkOrderNo.TabIndex = 369;
            this.lblWorkOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCategoryNew
            // 
            this.btnCategoryNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCategoryNew.Location = new System.Drawing.Point(275, 71);
            this.btnCategoryNew.Name = "btnCategoryNew";
            this.btnCategoryNew.Size = new System.Drawing.Size(24, 24);
            this.btnCategoryNew.TabIndex = 6;
            this.btnCategoryNew.Tag = "Plus16";
            this.btnCategoryNew.Click += new System.EventHandler(this.btnCategoryNew_Click);
            // 
            // cboCategory
            // 
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboCategory.Location = new System.Drawing.Point(87, 71);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(185, 24);
            this.cboCategory.TabIndex = 5;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboPriority
            // 
            this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPriority.Caption = "Priority";
            this.cboPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboPriority, "Value");
            this.dataBinding.SetDataField(this.cboPriority, "Priority");
            this.cboPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboPriority, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboPriority.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
            this.cboPriority.Location = new System.Drawing.Point(354, 71);
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.NullValue = "0";
            this.cboPriority.SelectedItem = null;
            this.cboPriority.Size = new System.Drawing.Size(91, 24);
            this.cboPriority.TabIndex = 7;
            this.cboPriority.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboStatus
            // 
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "Status");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource7")))});
            this.cboStatus.Location = new System.Drawing.Point(496, 71);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = "0";
            this.cboStatus.SelectedItem = null;
            this.cboStatus.Size = new System.Drawing.Size(135, 24);
            this.cboStatus.TabIndex = 8;
            this.cboStatus.Validated += new System.EventHandler(this.cboStatus_Validated);
            this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.pnlParts);
            this.tabs.Controls.Add(this.pnlLabour);
            this.tabs.Controls.Add(this.pnlDetails);
            this.tabs.Controls.Add(this.pnlCustom);
            this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
            this.tabs.Location = new System.Drawing.Point(3, 131);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 2;
            this.tabs.SelectedTab = this.pnlDetails;
            this.tabs.Size = new System.Drawing.Size(808, 289);
            this.tabs.TabIndex = 351;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlParts,
            this.pnlLabour,
            this.pnlDetails,
            this.pnlCustom});
            // 
            // pnlParts
            // 
            this.pnlParts.Controls.Add(this.txtTotalParts);
            this.pnlParts.Controls.Add(this.btnDelete);
            this.pnlParts.Controls.Add(this.btnNew);
            this.pnlParts.Controls.Add(this.fgDetails);
            this.pnlParts.Controls.Add(this.cboWarehouse);
            this.pnlParts.Location = new System.Drawing.Point(2, 20);
            this.pnlParts.Name = "pnlParts";
            this.pnlParts.Size = new System.Drawing.Size(804, 267);
            this.pnlParts.TabIndex = 1;
            this.pnlParts.Text = "Parts";
            this.pnlParts.ThemeAware = true;
            // 
            // txtTotalParts
            // 
            this.txtTotalParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalParts.BackColor = System.Drawing.Color.Gray;
            this.txtTotalParts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalParts.Caption = "Total Parts";
            this.txtTotalParts.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtTotalParts.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTotalParts.ForeColor = System.Drawing.Color.White;
            this.txtTotalParts.FormatString = "c";
            this.txtTotalParts.Location = new System.Drawing.Point(416, 239);
            this.txtTotalParts.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTotalParts.Minimum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTotalParts.Name = "txtTotalParts";
            this.txtTotalParts.ReadOnly = true;
            this.txtTotalParts.ShowButton = false;
            this.txtTotalParts.Size = new System.Drawing.Size(126, 24);
            this.txtTotalParts.TabIndex = 369;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.ByIcon;
            this.btnDelete.Location = new System.Drawing.Point(775, 237);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Tag = "Delete24";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.ByIcon;
            this.btnNew.Location = new System.Drawing.Point(743, 237);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 13;
            this.btnNew.Tag = "New24";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // fgDetails
            // 
            this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgDetails.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgDetails.AutoResize = false;
            this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgDetails.ColumnInfo = "12,1,0,0,0,85,Columns:0{Width:14;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"MemberWorkOrderID\";Caption:\"MemberWorkOrderID\";Visible:False;DataType:System.Guid;}\t5{Width:300;Name:\"ProductID\";Caption:\"Product\";DataType:System.Guid;}\t6{Width:93;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:RightCenter;}\t7{Width:38;Name:\"Units\";Caption:\"Units\";DataType:System.Single;TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:RightCenter;}\t8{Width:93;Name:\"Amount\";Caption:\"Amount\";AllowEditing:False;DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:RightCenter;}\t9{Name:\"Description\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t10{Name:\"LabourItem\";Caption:\"LabourItem\";Visible:False;DataType:System.Byte;}\t11{Name:\"InventoryRemoved\";Caption:\"InventoryRemoved\";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}\t";
            this.fgDetails.DataSource = this.frmAddWorkOrderds.MemberWorkOrderDetails;
            this.fgDetails.ExtendLastCol = true;
            this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgDetails.Location = new System.Drawing.Point(0, 0);
            this.fgDetails.Name = "fgDetails";
            this.fgDetails.Rows.Count = 1;
            this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgDetails.ShowCursor = true;
            this.fgDetails.ShowErrors = true;
            this.fgDetails.ShowSort = false;
            this.fgDetails.Size = new System.Drawing.Size(805, 236);
            this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgDetails.TabIndex = 11;
            this.fgDetails.TabStop = false;
            this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
            this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
            // 
            // frmAddWorkOrderds
            // 
            this.frmAddWorkOrderds.DataSetName = "frmAddWorkOrderds";
            this.frmAddWorkOrderds.EnforceConstraints = false;
            this.frmAddWorkOrderds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboWarehouse.Caption = "Warehouse";
            this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboWarehouse, "Value");
            this.dataBinding.SetDataField(this.cboWarehouse, "WarehouseID");
            this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboWarehouse, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboWarehouse.Location = new System.Drawing.Point(84, 239);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.NullValue = resources.GetObject("cboWarehouse.NullValue");
            this.cboWarehouse.SelectedItem = null;
            this.cboWarehouse.Size = new System.Drawing.Size(233, 24);
            this.cboWarehouse.TabIndex = 12;
            this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboWarehouse.ValueChanged += new System.EventHandler(this.cboWarehouse_ValueChanged);
            this.cboWarehouse.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // pnlLabour
            // 
            this.pnlLabour.Controls.Add(this.txtTotalLabour);
            this.pnlLabour.Controls.Add(this.btnLabourDelete);
            this.pnlLabour.Controls.Add(this.btnLabourNew);
            this.pnlLabour.Controls.Add(this.fgLabour);
            this.pnlLabour.Location = new System.Drawing.Point(2, 20);
            this.pnlLabour.Name = "pnlLabour";
            this.pnlLabour.Size = new System.Drawing.Size(804, 267);
            this.pnlLabour.TabIndex = 3;
            this.pnlLabour.Text = "Labour";
            this.pnlLabour.ThemeAware = true;
            // 
            // txtTotalLabour
            // 
            this.txtTotalLabour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalLabour.BackColor = System.Drawing.Color.Gray;
            this.txtTotalLabour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalLabour.Caption = "Total Labour";
            this.txtTotalLabour.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtTotalLabour.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTotalLabour.ForeColor = System.Drawing.Color.White;
            this.txtTotalLabour.FormatString = "c";
            this.txtTotalLabour.Location = new System.Drawing.Point(416, 239);
            this.txtTotalLabour.Maximum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTotalLabour.Minimum = new System.Decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTotalLabour.Name = "txtTotalLabour";
            this.txtTotalLabour.ReadOnly = true;
            this.txtTotalLabour.ShowButton = false;
            this.txtTotalLabour.Size = new System.Drawing.Size(126, 24);
            this.txtTotalLabour.TabIndex = 370;
            // 
            // btnLabourDelete
            // 
            this.btnLabourDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLabourDelete.AutoSize = Caltanex.AutoSizeTypes.ByIcon;
            this.btnLabourDelete.Location = new System.Drawing.Point(775, 237);
            this.btnLabourDelete.Name = "btnLabourDelete";
            this.btnLabourDelete.Size = new System.Drawing.Size(28, 28);
            this.btnLabourDelete.TabIndex = 17;
            this.btnLabourDelete.Tag = "Delete24";
            this.btnLabourDelete.Click += new System.EventHandler(this.btnLabourDelete_Click);
            // 
            // btnLabourNew
            // 
            this.btnLabourNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLabourNew.AutoSize = Caltanex.AutoSizeTypes.ByIcon;
            this.btnLabourNew.Location = new System.Drawing.Point(743, 237);
            this.btnLabourNew.Name = "btnLabourNew";
            this.btnLabourNew.Size = new System.Drawing.Size(28, 28);
            this.btnLabourNew.TabIndex = 16;
            this.btnLabourNew.Tag = "New24";
            this.btnLabourNew.Click += new System.EventHandler(this.btnLabourNew_Click);
            // 
            // fgLabour
            // 
            this.fgLabour.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgLabour.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgLabour.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgLabour.AutoResize = false;
            this.fgLabour.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgLabour.ColumnInfo = "12,1,0,0,0,85,Columns:0{Width:14;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"MemberWorkOrderID\";Caption:\"MemberWorkOrderID\";Visible:False;DataType:System.Guid;}\t5{Width:300;Name:\"ProductID\";Caption:\"Product\";DataType:System.Guid;}\t6{Width:93;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:RightCenter;}\t7{Width:38;Name:\"Units\";Caption:\"Units\";DataType:System.Single;TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:CenterCenter;}\t8{Width:93;Name:\"Amount\";Caption:\"Amount\";AllowEditing:False;DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;ImageAlign:RightCenter;ImageAlignFixed:RightCenter;}\t9{Name:\"Description\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t10{Name:\"LabourItem\";Caption:\"LabourItem\";Visible:False;DataType:System.Byte;}\t11{Name:\"InventoryRemoved\";Caption:\"InventoryRemoved\";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}\t";
            this.fgLabour.DataSource = this.frmAddWorkOrderds.MemberWorkOrderDetailsLabour;
            this.fgLabour.ExtendLastCol = true;
            this.fgLabour.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fgLabour.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgLabour.Location = new System.Drawing.Point(0, 0);
            this.fgLabour.Name = "fgLabour";
            this.fgLabour.Rows.Count = 1;
            this.fgLabour.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgLabour.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgLabour.ShowCursor = true;
            this.fgLabour.ShowErrors = true;
            this.fgLabour.ShowSort = false;
            this.fgLabour.Size = new System.Drawing.Size(805, 236);
            this.fgLabour.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgLabour.TabIndex = 15;
            this.fgLabour.TabStop = false;
            this.fgLabour.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgLabour_AfterEdit);
            this.fgLabour.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgLabour_AfterSelChange);
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.txtProductSerial);
            this.pnlDetails.Controls.Add(this.htmlWorkDetails);
            this.pnlDetails.Controls.Add(this.txtProductDetails);
            this.pnlDetails.Controls.Add(this.cboProduct);
            this.pnlDetails.Location = new System.Drawing.Point(2, 20);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(804, 267);
            this.pnlDetails.TabIndex = 0;
            this.pnlDetails.Text = "Work Order Details";
            this.pnlDetails.ThemeAware = true;
            // 
            // txtProductSerial
            // 
            this.txtProductSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductSerial.Caption = "Serial #";
            this.txtProductSerial.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtProductSerial, "Text");
            this.dataBinding.SetDataField(this.txtProductSerial, "ProductSerialNo");
            this.txtProductSerial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtProductSerial, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtProductSerial.Location = new System.Drawing.Point(584, 194);
            this.txtProductSerial.MaxLength = 255;
            this.txtProductSerial.Multiline = true;
            this.txtProductSerial.Name = "txtProductSerial";
            this.txtProductSerial.Size = new System.Drawing.Size(218, 24);
            this.txtProductSerial.TabIndex = 20;
            this.txtProductSerial.Text = "";
            // 
            // htmlWorkDetails
            // 
            this.dataBinding.SetControlProperty(this.htmlWorkDetails, "HTML");
            this.dataBinding.SetDataField(this.htmlWorkDetails, "WorkNotes");
            this.htmlWorkDetails.EditMode = true;
            this.htmlWorkDetails.Location = new System.Drawing.Point(1, 0);
            this.htmlWorkDetails.Name = "htmlWorkDetails";
            this.htmlWorkDetails.OpenLinksInNewWindow = true;
            this.htmlWorkDetails.ShowToolbarInEditMode = true;
            this.htmlWorkDetails.Size = new System.Drawing.Size(802, 191);
            this.htmlWorkDetails.TabIndex = 18;
            // 
            // txtProductDetails
            // 
            this.txtProductDetails.AcceptsReturn = true;
            this.txtProductDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductDetails.Caption = "Product Details";
            this.txtProductDetails.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtProductDetails, "Text");
            this.dataBinding.SetDataField(this.txtProductDetails, "ProductDetails");
            this.txtProductDetails.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtProductDetails, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtProductDetails.Location = new System.Drawing.Point(94, 220);
            this.txtProductDetails.MaxLength = 255;
            this.txtProductDetails.Multiline = true;
            this.txtProductDetails.Name = "txtProductDetails";
            this.txtProductDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductDetails.Size = new System.Drawing.Size(708, 45);
            this.txtProductDetails.TabIndex = 21;
            this.txtProductDetails.Text = "";
            // 
            // cboProduct
            // 
            this.cboProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboProduct.Caption = "Product Involved";
            this.cboProduct.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.cboProduct, "Value");
            this.dataBinding.SetDataField(this.cboProduct, "MemberProductID");
            this.cboProduct.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboProduct, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboProduct.Location = new System.Drawing.Point(94, 194);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.NullValue = resources.GetObject("cboProduct.NullValue");
            this.cboProduct.SelectedItem = null;
            this.cboProduct.Size = new System.Drawing.Size(422, 24);
            this.cboProduct.TabIndex = 19;
            this.cboProduct.ValueDataType = Caltanex.ValueDataTypes.GUID;
            this.cboProduct.ValueChanged += new System.EventHandler(this.cboProduct_ValueChanged);
            this.cboProduct.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // pnlCustom
            // 
            this.pnlCustom.Controls.Add(this.pbCustom);
            this.pnlCustom.Location = new System.Drawing.Point(2, 20);
            this.pnlCustom.Name = "pnlCustom";
            this.pnlCustom.Size = new System.Drawing.Size(804, 267);
            this.pnlCustom.TabIndex = 2;
            this.pnlCustom.Text = "Custom Info";
            this.pnlCustom.ThemeAware = true;
            // 
            // pbCustom
            // 
            this.pbCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCustom.Location = new System.Drawing.Point(0, 0);
            this.pbCustom.Name = "pbCustom";
            this.pbCustom.PropertyCategoryNameField = "CategoryName";
            this.pbCustom.PropertyDataTypeField = "DataType";
            this.pbCustom.PropertyDescriptionField = "Description";
            this.pbCustom.PropertyDisplayField = "Name";
            this.pbCustom.PropertyEnumDisplayField = "Value";
            this.pbCustom.PropertyEnumLinkField = "CustomDataID";
            this.pbCustom.PropertyEnumsTable = this.frmAddWorkOrderds.CustomDataValues;
            this.pbCustom.PropertyIDField = "ID";
            this.pbCustom.PropertyListTable = this.frmAddWorkOrderds.CustomData;
            this.pbCustom.Size = new System.Drawing.Size(804, 267);
            this.pbCustom.TabIndex = 22;
            this.pbCustom.ValueField = "Value";
            this.pbCustom.ValueIDField = "ID";
            this.pbCustom.ValueReferenceField = "CustomDataID";
            this.pbCustom.ValuesTable = this.frmAddWorkOrderds.MemberWorkOrderCustomData;
            this.pbCustom.AddButtonClicked += new System.EventHandler(this.pbCustom_AddButtonClicked);
            this.pbCustom.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbCustom_PropertyValueChanged);
            // 
            // daCustomData
            // 
            this.daCustomData.DeleteCommand = this.sqlDeleteCommand3;
            this.daCustomData.InsertCommand = this.sqlInsertCommand3;
            this.daCustomData.SelectCommand = this.sqlSelectCommand4;
            this.daCustomData.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberWorkOrderCustomData", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                        new System.Data.Common.DataColumnMapping("MemberWorkOrderID", "MemberWorkOrderID"),
                        new System.Data.Common.DataColumnMapping("Value", "Value")})});
            this.daCustomData.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "DELETE FROM MemberWorkOrderCustomData WHERE (ID = @Delete2_Original_ID)";
            this.sqlDeleteCommand3.Connection = this.con;
            this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Delete2_Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "INSERT INTO MemberWorkOrderCustomData (ID, ModifiedByID, CustomDataID, MemberWorkO" +
                "rderID, Value) VALUES (@ID, @ModifiedByID, @CustomDataID, @MemberWorkOrderID, @V" +
                "alue)";
            this.sqlInsertCommand3.Connection = this.con;
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT MemberWorkOrderCustomData.ID, MemberWorkOrderCustomData.Modified, MemberWo" +
                "rkOrderCustomData.ModifiedByID, MemberWorkOrderCustomData.CustomDataID, MemberWo" +
                "rkOrderCustomData.MemberWorkOrderID, MemberWorkOrderCustomData.Value FROM Custom" +
                "Data INNER JOIN MemberWorkOrderCustomData ON CustomData.ID = MemberWorkOrderCust" +
                "omData.CustomDataID WHERE (MemberWorkOrderCustomData.MemberWorkOrderID = @Member" +
                "WorkOrderID) ORDER BY CustomData.Name";
            this.sqlSelectCommand4.Connection = this.con;
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = @"UPDATE MemberWorkOrderCustomData SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID, CustomDataID = @CustomDataID, MemberWorkOrderID = @MemberWorkOrderID, Value = @Value WHERE (ID = @Update2_Original_ID) AND (@Update2_Original_Modified = Modified)";
            this.sqlUpdateCommand3.Connection = this.con;
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Update2_Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Update2_Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daWorkOrderDetails
            // 
            this.daWorkOrderDetails.DeleteCommand = this.sqlDeleteCommand2;
            this.daWorkOrderDetails.InsertCommand = this.sqlInsertCommand2;
            this.daWorkOrderDetails.SelectCommand = this.sqlSelectCommand3;
            this.daWorkOrderDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberWorkOrderDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("MemberWorkOrderID", "MemberWorkOrderID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("Cost", "Cost")})});
            this.daWorkOrderDetails.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = "DELETE FROM MemberWorkOrderDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand2.Connection = this.con;
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = "INSERT INTO MemberWorkOrderDetails (ModifiedByID, MemberWorkOrderID, ProductID, D" +
                "escription, Cost, Units, Amount, LabourItem) VALUES (@ModifiedByID, @MemberWorkO" +
                "rderID, @ProductID, @Description, @Cost, @Units, @Amount, @LabourItem)";
            this.sqlInsertCommand2.Connection = this.con;
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LabourItem", System.Data.SqlDbType.Bit, 1, "LabourItem"));
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = @"SELECT MemberWorkOrderDetails.ID, MemberWorkOrderDetails.Modified, MemberWorkOrderDetails.ModifiedByID, MemberWorkOrderDetails.MemberWorkOrderID, MemberWorkOrderDetails.ProductID, MemberWorkOrderDetails.Description, MemberWorkOrderDetails.Cost, MemberWorkOrderDetails.Units, MemberWorkOrderDetails.Amount, MemberWorkOrderDetails.LabourItem, MemberWorkOrderDetails.InventoryRemoved FROM MemberWorkOrderDetails INNER JOIN Products ON MemberWorkOrderDetails.ProductID = Products.ID WHERE (MemberWorkOrderDetails.MemberWorkOrderID = @MemberWorkOrderID) AND (MemberWorkOrderDetails.LabourItem = @Labour) ORDER BY Products.Name";
            this.sqlSelectCommand3.Connection = this.con;
            this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Labour", System.Data.SqlDbType.Bit, 1, "LabourItem"));
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = "UPDATE MemberWorkOrderDetails SET Modified = GETUTCDATE(), ModifiedByID = @Modifie" +
                "dByID, MemberWorkOrderID = @MemberWorkOrderID, ProductID = @ProductID, Descripti" +
                "on = @Description, Cost = @Cost, Units = @Units, Amount = @Amount, LabourItem = " +
                "@LabourItem WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand2.Connection = this.con;
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberWorkOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberWorkOrderID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LabourItem", System.Data.SqlDbType.Bit, 1, "LabourItem"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daCustomDataItemListEnums
            // 
            this.daCustomDataItemListEnums.SelectCommand = this.sqlSelectCommand6;
            this.daCustomDataItemListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "CustomDataValues", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
                        new System.Data.Common.DataColumnMapping("Value", "Value")})});
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "SELECT ID, CustomDataID, Value FROM CustomDataValues ORDER BY Value";
            this.sqlSelectCommand6.Connection = this.con;
            // 
            // daCustomDataItemList
            // 
            this.daCustomDataItemList.SelectCommand = this.sqlSelectCommand5;
            this.daCustomDataItemList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("DataType", "DataType")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "SELECT Categories.Name AS CategoryName, CustomData.ID, CustomData.Name, CustomDat" +
                "a.Description, CustomData.DataType FROM CustomData LEFT OUTER JOIN Categories ON" +
                " CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType = 0) OR" +
                " (CustomData.CustomDataType = 9) ORDER BY CustomData.Name";
            this.sqlSelectCommand5.Connection = this.con;
            // 
            // groupBoxXP2
            // 
            this.groupBoxXP2.Controls.Add(this.txtNotes);
            this.groupBoxXP2.Location = new System.Drawing.Point(3, 422);
            this.groupBoxXP2.Name = "groupBoxXP2";
            this.groupBoxXP2.Size = new System.Drawing.Size(405, 107);
            this.groupBoxXP2.TabIndex = 352;
            this.groupBoxXP2.TabStop = false;
            this.groupBoxXP2.Text = "Notes";
            // 
            // txtNotes
            // 
            this.dataBinding.SetControlProperty(this.txtNotes, "HTML");
            this.dataBinding.SetDataField(this.txtNotes, "Notes");
            this.txtNotes.EditMode = true;
            this.txtNotes.Location = new System.Drawing.Point(7, 14);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.OpenLinksInNewWindow = true;
            this.txtNotes.Size = new System.Drawing.Size(393, 88);
            this.txtNotes.TabIndex = 19;
            // 
            // frmAddWorkOrder
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(814, 578);
            this.Controls.Add(this.groupBoxXP2);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.gbDetails);
            this.Controls.Add(this.chkTax2);
            this.Controls.Add(this.chkTax1);
            this.Controls.Add(this.txtTax2);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.txtTax1);
            this.Controls.Add(this.txtSubTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chkComplete);
            this.Controls.Add(this.lblEnteredBy);
            this.Controls.Add(this.dtEntry);
            this.Name = "frmAddWorkOrder";
            this.Text = "Add Work Order";
            this.Load += new System.EventHandler(this.frmAddWorkOrder_Load);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.dtEntry, 0);
            this.Controls.SetChildIndex(this.lblEnteredBy, 0);
            this.Controls.SetChildIndex(this.chkComplete, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.txtSubTotal, 0);
            this.Controls.SetChildIndex(this.txtTax1, 0);
            this.Controls.SetChildIndex(this.txtGrandTotal, 0);
            this.Controls.SetChildIndex(this.txtTax2, 0);
            this.Controls.SetChildIndex(this.chkTax1, 0);
            this.Controls.SetChildIndex(this.chkTax2, 0);
            this.Controls.SetChildIndex(this.gbDetails, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.Controls.SetChildIndex(this.groupBoxXP2, 0);
            this.gbDetails.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.pnlParts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddWorkOrderds)).EndInit();
            this.pnlLabour.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgLabour)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlCustom.ResumeLayout(false);
            this.groupBoxXP2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Loads the lookup lists and both detail tables, then the custom-data definitions and the
		/// member's products and warehouses. The member product list uses the MemberID bound at the
		/// time this runs.
		/// </summary>
		private void FillLists()
		{
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 21");
			Common.FillDropDownList(ref cboUser, "Users", "ID", "FullName");
			Common.FillDropDownList(ref cboSupervisor, "Users", "ID", "FullName");

			cboMember.DropDownControl = new frmSearchMembers();
            // One search-combo editor is shared by the ProductID column of both grids.
            fgSearchCombo comboSearch = new fgSearchCombo();
            comboSearch.DropDownControl = new frmSearchProducts("Product = 1 AND NOT Products.Name IS NULL");
			fgDetails.Cols["ProductID"].Editor = comboSearch;
			// Starts with an empty product map; fgDetails_AfterEdit adds each newly picked
			// product's name to it.
			fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
            daWorkOrderDetails.SelectCommand.Parameters["@MemberWorkOrderID"].Value = ID;
            // @Labour 0 selects parts rows into MemberWorkOrderDetails.
            daWorkOrderDetails.SelectCommand.Parameters["@Labour"].Value = 0;
            daWorkOrderDetails.Fill(frmAddWorkOrderds.MemberWorkOrderDetails);
      

            fgLabour.Cols["ProductID"].Editor = comboSearch;
            fgLabour.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
            daWorkOrderDetails.SelectCommand.Parameters["@MemberWorkOrderID"].Value = ID;
            // The same adapter is reused with @Labour 1 to fill the labour table; the work order
            // parameter is set again before the fill.
            daWorkOrderDetails.SelectCommand.Parameters["@Labour"].Value = 1;
            daWorkOrderDetails.Fill(frmAddWorkOrderds.MemberWorkOrderDetailsLabour);


			daCustomDataItemList.Fill(frmAddWorkOrderds.CustomData);
			daCustomDataItemListEnums.Fill(frmAddWorkOrderds.CustomDataValues);
			// Rebuilds the property browser from the custom-data definitions and enum values just
			// loaded.
			pbCustom.FillProperties();

            Common.FillDropDownList("SELECT MemberProducts.ID, Name = (CASE WHEN MemberProducts.SerialNumber <> '' THEN Products.Name + ' - ' + MemberProducts.SerialNumber ELSE Products.Name END) COLLATE Latin1_General_CI_AS FROM MemberProducts LEFT OUTER JOIN Products ON MemberProducts.ProductID = Products.ID WHERE MemberProducts.MemberID = '" + dataBinding["MemberID"] + "'", ref cboProduct, "ID", "Name");

			// The warehouse picker is shown only when the division uses inventory on invoices.
			cboWarehouse.Visible = ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "UseInventoryOnInvoices", DivisionID));
			// Lists warehouses owned by this division plus those with no owner.
			Common.FillDropDownList("SELECT ID, Name FROM Warehouses WHERE OwnerID = '" + DivisionID + "' OR OwnerID IS NULL ORDER BY Name", ref cboWarehouse, "ID", "Name");
		}

        /// <summary>
        /// Replaces both grids' product maps with the "Model - Name" of every product already on
        /// this work order. Because the query does not filter on LabourItem, both grids receive the
        /// same list.
        /// </summary>
        private void FillProductDropDowns()
        {
            fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM MemberWorkOrderDetails INNER JOIN Products ON MemberWorkOrderDetails.ProductID = Products.ID WHERE MemberWorkOrderDetails.MemberWorkOrderID = '" + ID + "' ORDER BY Name", "ID", "Name", con);
            fgLabour.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM MemberWorkOrderDetails INNER JOIN Products ON MemberWorkOrderDetails.ProductID = Products.ID WHERE MemberWorkOrderDetails.MemberWorkOrderID = '" + ID + "' ORDER BY Name", "ID", "Name", con);
        }

		/// <summary>
		/// Recomputes each row's Amount and the parts, labour, sub and grand totals. For example,
		/// Cost 12.50 with Units 3 gives 37.50, while Units 0 or less gives 0. The grand total adds
		/// the result of CalculateTax for the division to the subtotal.
		/// </summary>
		private void GiveTotal()
		{
			decimal total_parts	= 0;
			decimal total_labour = 0;
			decimal sub_total = 0;
			decimal tax = 0;
            foreach(frmAddWorkOrderds.MemberWorkOrderDetailsRow row in frmAddWorkOrderds.MemberWorkOrderDetails.Rows)
            {
                // Deleted rows are skipped because reading their fields throws in ADO.NET.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.Units>0)
                    {
                        // Units is a floating-point column, so it is converted to decimal before
                        // multiplying by Cost.
                        row.Amount = row.Cost*Convert.ToDecimal(row.Units);
                    }
                    else
                    {
                        row.Amount=0;
                    }
                    total_parts = total_parts + row.Amount;
                }
            }
            txtTotalParts.Value = total_parts;

            sub_total = sub_total + total_parts;

            foreach (frmAddWorkOrderds.MemberWorkOrderDetailsLabourRow row in frmAddWorkOrderds.MemberWorkOrderDetailsLabour.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.Units>0)
                    {
                        row.Amount = row.Cost*Convert.ToDecimal(row.Units);
                    }
                    else
                    {
                        row.Amount=0;
                    }
                    total_labour = total_labour + row.Amount;
                }
            }
            txtTotalLabour.Value = total_labour;

            sub_total = sub_total + total_labour;
            
            // The tax amount is only added to the grand total here; the Tax1 and Tax2 boxes are
            // not set by this method.
            tax = CalculateTax(DivisionID);
            
            txtSubTotal.Value = sub_total;
			txtGrandTotal.Value = sub_total + tax;
		}

		/// <summary>
		/// Selects the warehouse automatically when exactly one is listed.
		/// </summary>
		private void frmAddWorkOrder_Load(object sender, EventArgs e)
		{
			if (cboWarehouse.Items.Count == 1)
			{
				cboWarehouse.SelectedIndex = 0;
			}
		}

		#region Events
		/// <summary>
		/// For an individual member, the contact combo is hidden and MemberPersonID is set from
		/// that member's MemberPersons row, ignoring any error. Otherwise the combo is shown and
		/// refilled with the member's contacts.
		/// </summary>
		private void cboMember_ValueChanged(object sender, EventArgs e)
		{
			if (cboMember.Value != null && cboMember.Value != DBNull.Value)
			{
				if (ConvertEx.ToBool(SQLUtils.Value("Members", "Individual", cboMember.Value)))
				{
					cboMemberPerson.Visible = false;
					try
					{
						dataBinding.SetField("MemberPersonID",
						                     SQLUtils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" +
						                                    cboMember.Value.ToString() + "'"));
					}
					catch
					{
					}
				}
				else
				{
					cboMemberPerson.Visible = true;
					Common.FillDropDownList(ref cboMemberPerson, "MemberPersons", "ID", "Name",
					                        "MemberID = '" + cboMember.Value.ToString() + "'");
				}
			}
		}

		#endregion

		#region Events
		/// <summary>
		/// After the category options dialog closes, the category list is reloaded so new entries
		/// can be chosen.
		/// </summary>
		private void btnCategoryNew_Click(object sender, EventArgs e)
		{
			var f = new frmOptions("Work Orders\\Categories");
			f.ShowDialog(this);
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 21");
		}

		private void chkComplete_Click(object sender, EventArgs e)
		{
			// Checking the box stamps today's date as the completion date and sets the status to
			// Complete; clearing it removes the date and puts the status back to In Progress.
			if (chkComplete.Checked)
			{
				dataBinding.SetField("CompletionDate", DateTime.Today);
			}
			else
			{
				dataBinding.SetField("CompletionDate", DBNull.Value);
			}
			cboStatus.Value = chkComplete.Checked ? 2 : 1;
			// Reports the edit to the dialog, as the other handlers do.
			Change();
		}
		#endregion

		#region Details
		/// <summary>
		/// Adds a parts row tied to this work order with LabourItem 0.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			Common.AddDataTableRow(ref fgDetails, frmAddWorkOrderds.MemberWorkOrderDetails, "MemberWorkOrderID", ID, "LabourItem", 0, "ProductID");
		}

		/// <summary>
		/// Asks for confirmation only when the user's ConfirmDeletions setting is on. Change is
		/// called only if DeleteRows reports success.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false))
			{
				if (Common.DeleteRows(ref fgDetails))
				{
					Change();
				}
			}
		}

        /// <summary>
        /// Cost edits recompute totals. Units edits also run the inventory check with the reorder
        /// prompt. A product pick records its display text in the column's map, prices the row,
        /// then checks inventory and recomputes totals. Change is called for any column.
        /// </summary>
        private void fgDetails_AfterEdit(object sender, RowColEventArgs e)
        {
            string col = fgDetails.Cols[e.Col].Name;
            switch (col)
			{
				case "Cost":
					GiveTotal();
					break;
				case "Units":
                    CheckInventory(true);
					GiveTotal();
					break;
				case "ProductID":
					if (!Validation.Null(fgDetails[e.Row, "ProductID"]) && ConvertEx.ToString(fgDetails[e.Row, "ProductID"]) != string.Empty)
					{
						((Caltanex.SQL.DataTableDictionary) fgDetails.Cols["ProductID"].DataMap).Add(
							fgDetails[e.Row, e.Col], (((fgSearchCombo) fgDetails.Cols["ProductID"].Editor).Text));
						try
						{
                            // The price depends on the division, the product and the selected
                            // member. Casting an empty member value throws, and the empty catch
                            // then leaves Cost as it was.
                            decimal cost = Common.ProductPrice(DivisionID, (Guid)fgDetails[e.Row, "ProductID"], (Guid)cboMember.Value, false);
							fgDetails[e.Row, "Cost"] = cost;
						}
						catch
						{
						}
						CheckInventory(true);
						GiveTotal();
					}
					break;
			}

			Change();
        }

		private void fgDetails_AfterSelChange(object sender, RangeEventArgs e)
		{
			// Delete is enabled only while at least one row is selected.
			btnDelete.Enabled = (fgDetails.Rows.Selected.Count > 0);
		}
		#endregion

		#region Labour
		/// <summary>
		/// Adds a labour row tied to this work order with LabourItem 1.
		/// </summary>
		private void btnLabourNew_Click(object sender, EventArgs e)
		{
			Common.AddDataTableRow(ref fgLabour, frmAddWorkOrderds.MemberWorkOrderDetailsLabour, "MemberWorkOrderID", ID, "LabourItem", 1, "ProductID");
		}

		private void fgLabour_AfterSelChange(object sender, RangeEventArgs e)
		{
			btnLabourDelete.Enabled = (fgLabour.Rows.Selected.Count > 0);
		}

		/// <summary>
		/// Works like fgDetails_AfterEdit, but labour rows get no inventory check.
		/// </summary>
		private void fgLabour_AfterEdit(object sender, RowColEventArgs e)
		{
            string col = fgLabour.Cols[e.Col].Name;
            switch (col)
			{
				case "Cost":
				case "Units":
					GiveTotal();
					break;
				case "ProductID":
					if (!Validation.Null(fgLabour[e.Row, "ProductID"]) && ConvertEx.ToString(fgLabour[e.Row, "ProductID"]) != string.Empty)
					{
						((Caltanex.SQL.DataTableDictionary) fgLabour.Cols["ProductID"].DataMap).Add(
							fgLabour[e.Row, e.Col], (((fgSearchCombo) fgLabour.Cols["ProductID"].Editor).Text));
						try
						{
							decimal cost = Common.ProductPrice(DivisionID, (Guid)fgLabour[e.Row, "ProductID"], (Guid)cboMember.Value, false);
							fgLabour[e.Row, "Cost"] = cost;
						}
						catch
						{
						}
						GiveTotal();
					}
					break;
			}

			Change();
		}

		/// <summary>
		/// Uses the same confirmation and Change rules as the parts delete.
		/// </summary>
		private void btnLabourDelete_Click(object sender, EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || (User.ConfirmDeletions == false))
			{
				if (Common.DeleteRows(ref fgLabour))
				{
					Change();
				}
			}
		}
		#endregion

		#region Custom Info
		private void pbCustom_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			Change();
		}

		/// <summary>
		/// The options dialog is owned by the MDI parent when there is one. Afterwards the
		/// custom-data definitions and enum values are reloaded and the browser rebuilt, so new
		/// fields appear.
		/// </summary>
		private void pbCustom_AddButtonClicked(object sender, EventArgs e)
		{
			using (var f = new frmOptions("Work Orders\\Custom Data\\Categories"))
			{
				if (MdiParent == null)
				{
					f.ShowDialog(this);
				}
				else
				{
					f.ShowDialog(MdiParent);
				}
				daCustomDataItemList.Fill(frmAddWorkOrderds.CustomData);
				daCustomDataItemListEnums.Fill(frmAddWorkOrderds.CustomDataValues);
				pbCustom.FillProperties();
			}
		}
		#endregion

		/// <summary>
		/// Choosing status 2 ticks the Complete box; other statuses leave the box unchanged.
		/// </summary>
		private void cboStatus_Validated(object sender, EventArgs e)
		{
			if (cboStatus.SelectedItem != null && ConvertEx.ToByte(cboStatus.Value) == 2)
			{
				chkComplete.Checked = true;
			}
		}

	    /// <summary>
	    /// Changing the warehouse rechecks all parts rows against its stock, offering reorders for
	    /// shortfalls.
	    /// </summary>
	    private void cboWarehouse_ValueChanged(object sender, EventArgs e)
	    {
	        CheckInventory(true);
	    }

	    /// <summary>
	    /// Picking a member product overwrites the serial box with that product's stored serial
	    /// number; clearing the pick leaves the text as it is.
	    /// </summary>
	    private void cboProduct_ValueChanged(object sender, EventArgs e)
		{
			if (!cboProduct.IsNull)
			{
                txtProductSerial.Text = Caltanex.SQL.Utils.StringValue("SELECT SerialNumber FROM MemberProducts WHERE MemberProducts.ID = '" + cboProduct.Value + "'", con);
			}
		}
	}
}
