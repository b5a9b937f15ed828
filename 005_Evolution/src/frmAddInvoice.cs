/*
 * Creates and edits invoices in a dialog derived from frmDefaultDialog, holding the header in
 * dataBinding and the line, deduction and trade-in rows in the typed dataset frmAddInvoiceds. The
 * Guid-only constructor opens an existing invoice: it loads four child tables through adapters
 * keyed by @InvoiceID and locks the dialog when the invoice is complete. The other constructors
 * start a new record with dataBinding.AddNew and seed its header from the member, a member order
 * or a work order. The order and work-order constructors also copy source lines into
 * InvoiceDetails and build the grid's product-name map for them. Every constructor calls
 * InitializeComponent and then FillLists before touching controls, and all but the member-only one
 * end with GiveTotal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Windows;
using DataRow = System.Data.DataRow;

namespace Evolution
{
    public partial class frmAddInvoice : frmDefaultDialog
    {
        #region Fields

        private System.Guid Tax1ID;
        private System.Guid Tax2ID;
        private Caltanex.GroupBoxXP gbAllocation;
        private Caltanex.GroupBoxXP gbItems;
        private System.Data.SqlClient.SqlDataAdapter daInvoiceDetails;
        private Caltanex.HiButton btnDelete;
        private Caltanex.HiButton btnNew;
        private System.Windows.Forms.Label lblEnteredBy;
        private System.Windows.Forms.Label lblInvoiceNo;
        private Caltanex.CheckBoxXP chkComplete;
        private Caltanex.DateCombo dtEntry;
        private Caltanex.DateCombo dtInvoice;
        private Caltanex.TextBoxEx txtMessage;
        private frmAddInvoiceds frmAddInvoiceds;
        private Caltanex.ComboBoxEx cboFrom;
        private Caltanex.SearchCombo cboTo;
        private Caltanex.TextBoxEx txtNote;
        private Caltanex.NumberEditor txtSubTotal;
        private Caltanex.NumberEditor txtTax1;
        private Caltanex.NumberEditor txtGrandTotal;
        private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
        private Caltanex.NumberEditor txtTax2;
        private Caltanex.CheckBoxXP chkTax1;
        private Caltanex.CheckBoxXP chkTax2;
        private Caltanex.NumberEditor txtShippingCost;
        private Caltanex.ComboBoxEx cboWarehouse;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private Caltanex.TextBoxEx txtPO;
        private Caltanex.ComboBoxEx cboTerms;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private Caltanex.NumberEditor txtDeductionsPost;
        private Caltanex.NumberEditor txtDeductionsPre;
        private Caltanex.HiButton btnDiscount;
        private Caltanex.ComboBoxEx cboSalesRep;
        private Caltanex.ComboBoxEx cboBDCRep;
        private Caltanex.XPTabControl tabs;
        private Caltanex.Panel pnlInstructions;
        private Caltanex.Panel pnlPreTax;
        private Caltanex.Panel pnlPostTax;
        private Caltanex.Panel pnlTradeins;
        private System.Windows.Forms.Label label1;
        private Caltanex.NumberEditor txtTradeIns;
        private C1.Win.C1FlexGrid.C1FlexGrid fgPreTax;
        private Caltanex.HiButton btnPreDelete;
        private Caltanex.HiButton btnPreNew;
        private Caltanex.HiButton btnPostDelete;
        private Caltanex.HiButton btnPostNew;
        private C1.Win.C1FlexGrid.C1FlexGrid fgPostTax;
        private Caltanex.HiButton btnTradeInDelete;
        private Caltanex.HiButton btnTradeInNew;
        private C1.Win.C1FlexGrid.C1FlexGrid fgTradeIns;
        private System.Data.SqlClient.SqlDataAdapter daTradeIns;
        private System.Data.SqlClient.SqlDataAdapter daPreDeductions;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
        private System.Data.SqlClient.SqlDataAdapter daPostDeductions;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        private System.Data.SqlClient.SqlDataAdapter daSerialNos;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand5;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand5;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand5;
        /// <summary>
        /// Starts true and is cleared only when an existing invoice opens with chkComplete fully
        /// checked; the three order and work-order constructors set it to true again explicitly.
        /// </summary>
        private bool checkInventory = true;
        private System.ComponentModel.Container components = null;

        #endregion Fields

        #region Constructors & Destructors

        /// <summary>
        /// Edit constructor for an existing invoice: the base starts in the Editing state, and ID
        /// selects the header record and every child table.
        /// </summary>
        public frmAddInvoice(Guid ID) : base(InitialStates.Editing, true, false)
        {
            // Controls must exist before FillLists populates their lists and before any binding or
            // grid call below.
            InitializeComponent();
            FillLists();

            // The form and dataBinding get the same ID before any field is read, because the
            // entered-by lookup below calls dataBinding.GetField("UserID").
            this.ID = ID;
            dataBinding.ID = ID;

            // Each child adapter's select takes the invoice ID as @InvoiceID; AcceptChanges then
            // marks the fetched rows Unchanged, so a later Update on that adapter sends commands
            // only for rows the user adds, edits or deletes.
            daInvoiceDetails.SelectCommand.Parameters["@InvoiceID"].Value = ID;
            daInvoiceDetails.Fill(frmAddInvoiceds.InvoiceDetails);
            frmAddInvoiceds.InvoiceDetails.AcceptChanges();

            // Pre-tax deductions load the same way, into their own table for the pre-tax grid.
            this.daPreDeductions.SelectCommand.Parameters["@InvoiceID"].Value = ID;
            this.daPreDeductions.Fill(this.frmAddInvoiceds.InvoicePreDeductions);
            this.frmAddInvoiceds.InvoicePreDeductions.AcceptChanges();

            // Post-tax deductions load the same way, into their own table for the post-tax grid.
            this.daPostDeductions.SelectCommand.Parameters["@InvoiceID"].Value = ID;
            this.daPostDeductions.Fill(this.frmAddInvoiceds.InvoicePostDeductions);
            this.frmAddInvoiceds.InvoicePostDeductions.AcceptChanges();

            // Trade-ins load last, again keyed by the same invoice ID.
            this.daTradeIns.SelectCommand.Parameters["@InvoiceID"].Value = ID;
            this.daTradeIns.Fill(this.frmAddInvoiceds.InvoiceTradeIns);
            this.frmAddInvoiceds.InvoiceTradeIns.AcceptChanges();

            // Converts the stored user's UserName to a string for the label, so the label shows
            // who first entered the invoice rather than the current user.
            lblEnteredBy.Text = ConvertEx.ToString(SQLUtils.Value("Users","UserName", dataBinding.GetField("UserID")));
            
            this.Text = "Edit Invoice";

            // Only the Checked state locks the form; Unchecked and Indeterminate leave it
            // editable. A complete invoice also gets a read-only detail grid and stops inventory
            // checks.
            if (chkComplete.CheckState == CheckState.Checked)
            {

                LockDialog();
                fgDetails.AllowEditing = false;
                checkInventory = false;
            }
            // Product drop-downs are filled and totals computed from the child rows loaded above,
            // so these calls come after every Fill.
            FillProductDropDowns();
            GiveTotal();
        }

        /// <summary>
        /// New invoice for a member with no source lines. The bool is never read in the body;
        /// passing it selects this overload instead of the edit constructor.
        /// </summary>
        public frmAddInvoice(Guid MemberID, bool isNew) : base(InitialStates.Inserting, true, false)
        {
            InitializeComponent();
            FillLists();

            // Header defaults come from the current user (division, user) and today's date, while
            // the payment terms come from the member's PaymentTermsID.
            this.dataBinding.AddNew(
                new FieldValuePair("BillToMemberID", MemberID),
                new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),
                new FieldValuePair("InvoiceDate", DateTime.Today),
                new FieldValuePair("EntryDate", DateTime.Today),
                new FieldValuePair("UserID", User.UserID),
                new FieldValuePair("PaymentTermID", SQLUtils.Value("Members", "PaymentTermsID", MemberID)));

            // AddNew gives the new record its key, and the form takes ID back from dataBinding so
            // it can be used as the InvoiceID of child rows.
            ID = (Guid)dataBinding.ID;

            lblEnteredBy.Text = User.UserName;
            lblInvoiceNo.Text = "New";
            // The sales rep and the second rep combo default to the member's OwnerID and BDCRepID.
            cboSalesRep.Value = SQLUtils.Value("Members", "OwnerID", MemberID);
            cboBDCRep.Value = SQLUtils.Value("Members", "BDCRepID", MemberID);
            // A new invoice starts in the Indeterminate state, which the edit constructor treats
            // as not complete.
            chkComplete.CheckState = CheckState.Indeterminate;
            this.Text = "Add Invoice";
        }

        /// <summary>
        /// New invoice built from chosen lines of a member order; Items holds the
        /// MemberOrderDetails IDs to copy.
        /// </summary>
        public frmAddInvoice(Guid MemberID, Guid OrderID, Guid[] Items) : base(InitialStates.Inserting, true, false)
        {
            checkInventory = true;
            components = null;
            InitializeComponent();
            FillLists();

            // Unlike the member-only constructor, the division, PO, shipping cost, warehouse and
            // payment terms come from the MemberOrders row for OrderID.
            this.dataBinding.AddNew(
                new FieldValuePair("BillToMemberID", MemberID),
                new FieldValuePair("CompanyDivisionID", SQLUtils.Value("MemberOrders", "CompanyDivisionID", OrderID)),
                new FieldValuePair("InvoiceDate", DateTime.Today),
                new FieldValuePair("EntryDate", DateTime.Today),
                new FieldValuePair("UserID", User.UserID),
                new FieldValuePair("PO", SQLUtils.Value("MemberOrders", "PO", OrderID)),
                new FieldValuePair("ShippingCost", SQLUtils.Value("MemberOrders", "ShippingCharges", OrderID)),
                new FieldValuePair("WarehouseID", SQLUtils.StringValue("MemberOrders", "WarehouseID", OrderID)),
                new FieldValuePair("PaymentTermID", SQLUtils.Value("MemberOrders", "PaymentTermsID", OrderID)));

            ID = (Guid)dataBinding.ID;

            // Each selected detail ID adds an ID = '...' clause to the filter, joined with OR. For
            // two IDs a and b the filter reads ID = 'a' OR ID = 'b'.
            string Filter = string.Empty;
            foreach (Guid detailID in Items)
                Caltanex.Text.StringEx.Append(ref Filter, "ID = '" + detailID + "'", " OR ");
            // With an empty Items array the filter stays empty, so no query runs and no lines are
            // copied, but the header is still created and totaled.
            if (Filter != String.Empty)
            {
                using (DataTable detailtbl = Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberOrderDetails WHERE " + Filter, con))
                {

                    // A fresh dictionary replaces the product column's DataMap, so the grid can
                    // show names for the copied ProductIDs, which may not be in its lists.
                    fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
                    // Looks up the RegionID of the default language for the division currently in
                    // cboFrom, so it depends on the combo's value after AddNew. A null result
                    // selects the plain product-name query below.
                    object languageID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" +
                                                         this.cboFrom.Value +
                                                         "') AND (isDefault = 1)");
                    foreach (DataRow det in detailtbl.Rows)
                    {
                        // Each source line becomes a new invoice line with a fresh ID and today's
                        // Date. The direct casts need non-null Discount, Note, ProductID, Cost, ID
                        // and InventoryRemoved columns, because casting DBNull this way throws
                        // InvalidCastException.
                        frmAddInvoiceds.InvoiceDetailsRow ir = this.frmAddInvoiceds.InvoiceDetails.NewInvoiceDetailsRow();
                        ir.ID = Guid.NewGuid();
                        ir.Modified = DateTime.UtcNow;
                        ir.Date = DateTime.Today;
                        ir.Discount = (decimal)det["Discount"];
                        ir.InvoiceID = ID;
                        ir.Note = (string)det["Note"];
                        ir.ProductID = (Guid)det["ProductID"];
                        // Convert.ToSingle accepts any numeric Units type in the source column,
                        // while the other columns must already be the exact type cast to.
                        ir.Units = Convert.ToSingle(det["Units"]);
                        ir.Cost = (decimal)det["Cost"];
                        // OrderID stores the source MemberOrderDetails ID, linking the invoice
                        // line to the order line it came from.
                        ir.OrderID = (Guid)det["ID"];
                        ir.InventoryRemoved = (int)det["InventoryRemoved"];
                        this.frmAddInvoiceds.InvoiceDetails.AddInvoiceDetailsRow(ir);

                        // With a region, the name comes from ProductDivisionInfo for this division
                        // and region when that row has a Name, and otherwise from Products. Either
                        // way it is Model, a dash, then Name; for example, model X1 and name Pump
                        // give "X1 - Pump".
                        if (!Validation.Null(languageID))

                            ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                        SQLUtils.StringValue(
                                                                                                            "SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" +
                                                                                                            this.cboFrom.Value +
                                                                                                            "') AND ProductDivisionInfo.RegionID = " +
                                                                                                            languageID.ToString() +
                                                                                                            " WHERE (Products.ID = '" +
                                                                                                            det["ProductID"] +
                                                                                                            "')"));
                        else

                            ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                        SQLUtils.StringValue(
                                                                                                            "SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '" +
                                                                                                            det["ProductID"] +
                                                                                                            "'"));

                    }
                }
            }

            // The entered-by label shows the current user, and the invoice number reads New
            // because no number exists yet.
            lblEnteredBy.Text = User.UserName;
            lblInvoiceNo.Text = "New";

            this.Text = "Add Invoice";

            // Totals are computed after all copied lines are added; Change is then called on the
            // base, which the member-only constructor does not do.
            GiveTotal();
            this.Change();
        }

        /// <summary>
        /// New invoice that copies every line of a member order instead of a chosen subset.
        /// </summary>
        public frmAddInvoice(Guid MemberID, Guid OrderID) : base(InitialStates.Inserting, true, false)
        {
            checkInventory = true;
            components = null;
            InitializeComponent();
            FillLists();

            // Header seeding matches the selected-lines constructor: division, PO, shipping,
            // warehouse and terms all come from the MemberOrders row.
            this.dataBinding.AddNew(
                new FieldValuePair("BillToMemberID", MemberID),
                new FieldValuePair("CompanyDivisionID", SQLUtils.Value("MemberOrders", "CompanyDivisionID", OrderID)),
                new FieldValuePair("InvoiceDate", DateTime.Today),
                new FieldValuePair("EntryDate", DateTime.Today),
                new FieldValuePair("UserID", User.UserID),
                new FieldValuePair("PO", SQLUtils.Value("MemberOrders", "PO", OrderID)),
                new FieldValuePair("ShippingCost", SQLUtils.Value("MemberOrders", "ShippingCharges", OrderID)),
                new FieldValuePair("WarehouseID", SQLUtils.StringValue("MemberOrders", "WarehouseID", OrderID)),
                new FieldValuePair("PaymentTermID", SQLUtils.Value("MemberOrders", "PaymentTermsID", OrderID)));

            ID = (Guid)dataBinding.ID;

            // Lines are selected by MemberOrderID, so every detail of the order is copied; an
            // order with no details gives an invoice with no lines.
            using (DataTable detailtbl = Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberOrderDetails WHERE MemberOrderID = '" + OrderID + "'", con))
            {

                fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
                // The product-name region lookup works as in the selected-lines constructor and is
                // run once, before the loop, for the whole order.
                object languageID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" +
                                                     this.cboFrom.Value +
                                                     "') AND (isDefault = 1)");
                foreach (DataRow det in detailtbl.Rows)
                {

                    // Same field mapping as the selected-lines constructor, with OrderID again
                    // holding the source detail ID and the same non-null column needs.
                    frmAddInvoiceds.InvoiceDetailsRow ir = this.frmAddInvoiceds.InvoiceDetails.NewInvoiceDetailsRow();
                    ir.ID = Guid.NewGuid();
                    ir.Date = DateTime.Today;
                    ir.Discount = (decimal)det["Discount"];
                    ir.InvoiceID = ID;
                    ir.Note = (string)det["Note"];
                    ir.ProductID = (Guid)det["ProductID"];
                    ir.Units = Convert.ToSingle(det["Units"]);
                    ir.Cost = (decimal)det["Cost"];
                    ir.OrderID = (Guid)det["ID"];
                    ir.Modified = DateTime.UtcNow;
                    ir.InventoryRemoved = (int)det["InventoryRemoved"];
                    this.frmAddInvoiceds.InvoiceDetails.AddInvoiceDetailsRow(ir);
                    // The product-name choice matches the selected-lines constructor: division and
                    // region text when a region exists, otherwise Model and Name from Products.
                    if (!Validation.Null(languageID))

                        ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                    SQLUtils.StringValue(
                                                                                                        "SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" +
                                                                                                        this.cboFrom.Value +
                                                                                                        "') AND ProductDivisionInfo.RegionID = " +
                                                                                                        languageID.ToString() +
                                                                                                        " WHERE (Products.ID = '" +
                                                                                                        det["ProductID"] +
                                                                                                        "')"));
                    else

                        ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                    SQLUtils.StringValue(
                                                                                                        "SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '" +
                                                                                                        det["ProductID"] +
                                                                                                        "'"));

                }
            }

            // The labels and title are set the same way as for the other new invoices.
            lblEnteredBy.Text = User.UserName;
            lblInvoiceNo.Text = "New";

            this.Text = "Add Invoice";

            // Totals are computed from the copied lines before Change is called.
            GiveTotal();
            this.Change();
        }

        /// <summary>
        /// New invoice from a member work order. The trailing bool is never read; it only tells
        /// this overload apart from the full-order constructor, which takes the same two Guids.
        /// </summary>
        public frmAddInvoice(Guid MemberID, Guid WorkOrderID, bool isNew) : base(InitialStates.Inserting, true, false)
        {
            checkInventory = true;
            components = null;
            InitializeComponent();
            FillLists();

            // Division comes from the current user, not from the work order. Note takes the work
            // order's Description and PO takes its WorkOrderNo. No payment terms or shipping cost
            // are seeded.
            this.dataBinding.AddNew(
                new FieldValuePair("BillToMemberID", MemberID),
                new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),
                new FieldValuePair("InvoiceDate", DateTime.Today),
                new FieldValuePair("EntryDate", DateTime.Today),
                new FieldValuePair("UserID", User.UserID),
                new FieldValuePair("Note", SQLUtils.Value("MemberWorkOrders", "Description", WorkOrderID)),
                new FieldValuePair("WarehouseID", SQLUtils.StringValue("MemberWorkOrders", "WarehouseID", WorkOrderID)),
                new FieldValuePair("PO", SQLUtils.Value("MemberWorkOrders", "WorkOrderNo", WorkOrderID)));

            ID = (Guid)dataBinding.ID;

            // Copies every MemberWorkOrderDetails row of the work order; a work order without
            // details gives an invoice with no lines.
            using (DataTable detailtbl = Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberWorkOrderDetails WHERE MemberWorkOrderID = '" + WorkOrderID + "'", con))
            {

                fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
                // Region lookup for product names, done once for the whole work order.
                object languageID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" +
                                                     this.cboFrom.Value +
                                                     "') AND (isDefault = 1)");
                foreach (DataRow det in detailtbl.Rows)
                {

                    // Work-order lines set no Discount and no OrderID, and the line Note takes the
                    // detail's Description. Description, ProductID, Cost and InventoryRemoved must
                    // be non-null for the direct casts.
                    frmAddInvoiceds.InvoiceDetailsRow ir = this.frmAddInvoiceds.InvoiceDetails.NewInvoiceDetailsRow();
                    ir.ID = Guid.NewGuid();
                    ir.Date = DateTime.Today;
                    ir.InvoiceID = ID;
                    ir.Note = (string)det["Description"];
                    ir.ProductID = (Guid)det["ProductID"];
                    ir.Units = Convert.ToSingle(det["Units"]);
                    ir.Cost = (decimal)det["Cost"];
                    ir.Modified = DateTime.UtcNow;
                    ir.InventoryRemoved = (int)det["InventoryRemoved"];
                    this.frmAddInvoiceds.InvoiceDetails.AddInvoiceDetailsRow(ir);
                    // The product-name choice is the same as in the order constructors.
                    if (!Validation.Null(languageID))

                        ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                    SQLUtils.StringValue(
                                                                                                        "SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" +
                                                                                                        this.cboFrom.Value +
                                                                                                        "') AND ProductDivisionInfo.RegionID = " +
                                                                                                        languageID.ToString() +
                                                                                                        " WHERE (Products.ID = '" +
                                                                                                        det["ProductID"] +
                                                                                                        "')"));
                    else

                        ((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(((Guid)det["ProductID"]),
                                                                                                    SQLUtils.StringValue(
                                                                                                        "SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '" +
                                                                                                        det["ProductID"] +
                                                                                                        "'"));
                }
            }

            // The labels and title are set as for the other new invoices.
            lblEnteredBy.Text = User.UserName;
            lblInvoiceNo.Text = "New";

            this.Text = "Add Invoice";

            // Totals are computed from the copied work-order lines before Change is called.
            GiveTotal();
            this.Change();
        }

        #endregion Constructors & Destructors
    }
}
