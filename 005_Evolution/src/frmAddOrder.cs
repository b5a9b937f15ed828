/*
 * Provides the dialog that creates or edits a member order: header fields bind through dataBinding
 * to the MemberOrders table, and the detail lines live in dsOrders.MemberOrderDetails, which feeds
 * the fgDetails grid and is loaded or saved by daOrderDetails. Each constructor fills the lookup
 * combos first and then loads or creates the record. New orders can be empty, copied from chosen
 * quote lines, or copied from a whole quote; all of them end by filling addresses and totals. Grid
 * edits, combo changes and address picks drive GiveTotal, CalculateShipping and CheckInventory.
 * Those three methods re-query the database and write their results into the total, shipping and
 * error fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	public partial class frmAddOrder : Evolution.Windows.frmDefaultDialog
	{
		private System.Guid Tax1ID;
		private System.Guid Tax2ID;
		/// <summary>
		/// Cleared only by the edit constructor when the status is 5 or higher; while false,
		/// CheckInventory returns true without querying stock.
		/// </summary>
		private bool checkInventory = true;
		private Caltanex.GroupBoxXP gbAllocation;
		private Caltanex.GroupBoxXP gbItems;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private System.Windows.Forms.Label lblEnteredBy;
		private System.Windows.Forms.Label lblInvoiceNo;
		/// <summary>
		/// Reads and writes detail rows; its update statement matches on the original ID and
		/// Modified values, so a row changed elsewhere since loading is not matched.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daOrderDetails;
		private Evolution.dsOrders dsOrders;
		private Caltanex.SearchCombo cboTo;
		private Caltanex.ComboBoxEx cboFrom;
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.TextBoxEx txtPO;
		private Caltanex.TextBoxEx txtMessage;
		private Caltanex.NumberEditor txtGrandTotal;
		private Caltanex.NumberEditor txtTax1;
		private Caltanex.NumberEditor txtSubTotal;
		private Caltanex.ComboBoxEx cboDirections;
		private Caltanex.ComboBoxEx cboWarehouse;
		private Caltanex.ComboBoxEx cboShippingMethod;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private Caltanex.DateCombo dtOrder;
		private Caltanex.HiButton btnToInvoice;
		private Caltanex.NumberEditor txtTax2;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.CheckBoxXP chkTax2;
		private Caltanex.CheckBoxXP chkTax1;
		private Caltanex.HiButton btnShippingMethodNew;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.TextBoxEx txtShippingAddress;
		private Caltanex.HiButton btnShippingAddress;
		private Caltanex.TextBoxEx txtBillingAddress;
		private Caltanex.HiButton btnBillingAddress;
		private Caltanex.DateCombo dtDue;
		private Caltanex.ComboBoxEx cboFreightTerms;
		/// <summary>
		/// Read from the logged-in user's division in FillLists, not from the division chosen in
		/// cboFrom; it gates the visibility of btnToInvoice.
		/// </summary>
		private bool allowDirectInvoicing = false;
		private Caltanex.HiButton btnFreightTermsNew;
		private System.Windows.Forms.ContextMenu mnuShippingAddresses;
		private System.Windows.Forms.MenuItem mnuShippingAddressAdd;
		private System.Windows.Forms.MenuItem menuItem2;
		private Caltanex.ComboBoxEx cboPaymentTerms;
		private Caltanex.HiButton btnPaymentTermsNew;
		private Caltanex.HiButton btnDiscount;
		private Caltanex.GroupBoxXP groupBoxXP1;
		private Caltanex.ComboBoxEx cboSalesRep;
		private Caltanex.ComboBoxEx cboBDCRep;
		private Caltanex.NumberEditor txtShippingCost;

		//Required by the windows form designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens an existing order. Combos must be filled before the record loads so that bound
		/// values find their items, and product names are mapped only after the division is bound.
		/// </summary>
		public frmAddOrder(System.Guid ID) : base(InitialStates.Maximized, true, false) 
		{
			//Required call for the Win Form designer
			InitializeComponent();

			//Fill combos
			FillLists();
            
			// Set up the ID and edit state
			this.ID=ID;
			// dataBinding gets the same ID, so the bound header fields come from this MemberOrders
			// row.
			dataBinding.ID=ID;

			//Fill the details
			daOrderDetails.SelectCommand.Parameters["@MemberOrderID"].Value=ID;
			// The adapter has AcceptChangesDuringFill turned off, so the fetched rows arrive
			// marked as added.
			daOrderDetails.Fill(dsOrders.MemberOrderDetails);
			// Marks the fetched rows unchanged. Without this, a later update would try to insert
			// them again.
			dsOrders.MemberOrderDetails.AcceptChanges();

			// If the EnteredBy lookup fails for any reason, the label is left blank and loading
			// goes on.
			try{this.lblEnteredBy.Text=ConvertEx.ToString(SQLUtils.Value("Users","UserName",dataBinding.GetField("EnteredBy")));}catch{}

			//What type of Window?
			this.Text="Edit Order";

			//Lock the order if completed
			if(ConvertEx.ToInt(this.cboStatus.Value)>=5)
			{
				// Orders at status 5 or above are read-only in the grid, and stock checks stop for
				// them.
				this.fgDetails.AllowEditing=false;
				checkInventory=false;
			}

			//Fill in the Billing / Shipping Addresses
			FillAddresses((System.Guid)dataBinding["MemberID"]);
			// Restores the saved addresses over the member defaults that FillAddresses just wrote.
			this.txtShippingAddress.Text=dataBinding["ShipToAddress"].ToString();
			this.txtBillingAddress.Text=dataBinding["BillToAddress"].ToString();

			//Fill the product dropdowns
			FillProductDropDowns();
			//Give a total
			GiveTotal();

			// Status 6 also locks the whole dialog through the base class LockDialog.
			if(ConvertEx.ToByte(cboStatus.Value)==6){LockDialog();}
		}

		/// <summary>
		/// Starts an empty order for a member. It seeds the division from the user and copies
		/// freight and payment terms from the member record.
		/// </summary>
		public frmAddOrder(System.Guid MemberID,bool isNew) : base(InitialStates.Normal, true, false)
		{
			//Required call for the Win Form designer
			InitializeComponent();

			//Fill combos
			FillLists();
            
			//Add the new data
			dataBinding.AddNew(
								new FieldValuePair("MemberID",MemberID),
								new FieldValuePair("CompanyDivisionID",User.CompanyDivisionID),
								new FieldValuePair("OrderDate",DateTime.Today),
								new FieldValuePair("EnteredBy",User.UserID),
								new FieldValuePair("FreightTermID",SQLUtils.Value("Members","FreightTermsID",MemberID)),
								new FieldValuePair("PaymentTermsID",SQLUtils.Value("Members","PaymentTermsID",MemberID))
								);
			
			//Now set the ID
			ID=(Guid)dataBinding.ID;

			// Sales rep and BDC rep default to the member's owner and BDC rep columns.
			this.cboSalesRep.Value=SQLUtils.Value("Members","OwnerID",MemberID);
			this.cboBDCRep.Value=SQLUtils.Value("Members","BDCRepID",MemberID);

			FillAddresses(MemberID);

			//Fill out a few fields
			this.lblEnteredBy.Text=User.UserName;
			// No order number exists until the order is saved, so "New" is shown.
			this.lblInvoiceNo.Text="New";

			//What type of Window?
			this.Text="Add Order";
		}
		/// <summary>
		/// Starts a new order from chosen quote lines. Items holds MemberQuoteDetails IDs, and
		/// QuoteID is not used in this body.
		/// </summary>
		public frmAddOrder(System.Guid MemberID,System.Guid CompanyDivisionID,System.Guid QuoteID,System.Guid[] Items) : base(InitialStates.Normal, true, false)
		{
			//Required call for the Win Form designer
			InitializeComponent();

			//Fill combos
			FillLists();
            
			//Add the new data
			dataBinding.AddNew(
				new FieldValuePair("MemberID",MemberID),
				new FieldValuePair("CompanyDivisionID",CompanyDivisionID),
				new FieldValuePair("OrderDate",DateTime.Today),
				new FieldValuePair("EnteredBy",User.UserID),
				new FieldValuePair("FreightTermID",SQLUtils.Value("Members","FreightTermsID",MemberID)),
				new FieldValuePair("PaymentTermsID",SQLUtils.Value("Members","PaymentTermsID",MemberID))
				);
			
			//Now set the ID
			ID=(Guid)dataBinding.ID;

			// Builds a WHERE clause with one ID match per item, passing " OR " as the separator.
			// For two items it yields "ID = 'a' OR ID = 'b'".
			string query=string.Empty;
			foreach(System.Guid I in Items)
			{
				Caltanex.Text.StringEx.Append(ref query,"ID = '"+I.ToString()+"'"," OR ");
			}
            
			// An empty Items array leaves the clause empty, and the order is created with no
			// lines.
			if(query!=string.Empty)
			{
				DataTable dtItems=Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberQuoteDetails WHERE "+query,con);
                
				try
				{
					// FillProductDropDowns only maps products already saved for this order, so
					// names for these unsaved lines are added to an empty map one by one.
					this.fgDetails.Cols["ProductID"].DataMap=new Caltanex.SQL.DataTableDictionary();
					// The default language region of the division decides whether names come from
					// the division-specific product info.
					object RegionID=SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '"+this.cboFrom.Value+"') AND (isDefault = 1)");

					foreach(DataRow R in dtItems.Rows)
					{
						dsOrders.MemberOrderDetailsRow nR=this.dsOrders.MemberOrderDetails.NewMemberOrderDetailsRow();

						// Each copied line gets a fresh ID and today's date. Discount, note,
						// product, units and cost come from the quote line.
						nR.ID=Guid.NewGuid();
						nR.Date=System.DateTime.Today;
						nR.Discount=(decimal)R["Discount"];
						nR.MemberOrderID=ID;
						nR.Note=ConvertEx.ToString(R["Note"]);
						nR.ProductID=(Guid)R["ProductID"];
						nR.Units=Convert.ToSingle(R["Units"]);
						nR.Cost=(decimal)R["Cost"];
						// QuoteID is set to the quote detail row's ID, which links the order line
						// back to that quote line.
						nR.QuoteID=(Guid)R["ID"];

						this.dsOrders.MemberOrderDetails.AddMemberOrderDetailsRow(nR);

						// With a region, the division-specific model and name are used when
						// present. Otherwise the map shows "Model - Name" from Products.
						if(!Validation.Null(RegionID))
						{
							((Caltanex.SQL.DataTableDictionary)this.fgDetails.Cols["ProductID"].DataMap).Add((Guid)R["ProductID"],SQLUtils.StringValue("SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '"+this.cboFrom.Value+"') AND ProductDivisionInfo.RegionID = "+RegionID.ToString()+" WHERE (Products.ID = '"+R["ProductID"]+"')"));
						}
						else
						{
							((Caltanex.SQL.DataTableDictionary)this.fgDetails.Cols["ProductID"].DataMap).Add((Guid)R["ProductID"],SQLUtils.StringValue("SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '"+R["ProductID"]+"'"));
						}
					}
				}
				finally{if(dtItems!=null){dtItems.Dispose();dtItems=null;}}
			}

			// Runs after the lines are added, so the addresses come from the member passed in.
			FillAddresses(MemberID);

			//Fill out a few fields
			this.lblEnteredBy.Text=User.UserName;
			this.lblInvoiceNo.Text="New";

			//What type of Window?
			this.Text="Add Order";

			// Totals include the copied lines right away.
			this.GiveTotal();

			// Change() is called here, as the grid edit handlers do after rows change.
			this.Change();
		}

		/// <summary>
		/// Starts a new order from every line of one quote. The division is taken from the quote's
		/// DivisionID rather than from the user.
		/// </summary>
		public frmAddOrder(System.Guid MemberID,System.Guid QuoteID) : base(InitialStates.Normal, true, false)
		{
			//Required call for the Win Form designer
			InitializeComponent();

			//Fill combos
			FillLists();
            
			//Add the new data
			dataBinding.AddNew(
								new FieldValuePair("MemberID",MemberID),
								new FieldValuePair("CompanyDivisionID",SQLUtils.Value("MemberQuotes","DivisionID",QuoteID)),
								new FieldValuePair("OrderDate",DateTime.Today),
								new FieldValuePair("EnteredBy",User.UserID),
								new FieldValuePair("FreightTermID",SQLUtils.Value("Members","FreightTermsID",MemberID)),
								new FieldValuePair("PaymentTermsID",SQLUtils.Value("Members","PaymentTermsID",MemberID))
								);
			
			//Now set the ID
			ID=(Guid)dataBinding.ID;

			// Selects all detail rows of the quote; a quote with no lines gives an order with no
			// lines.
			DataTable dtItems=Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberQuoteDetails WHERE MemberQuoteID = '"+QuoteID+"'",con);
                
			try
			{
				// Same line copy and name mapping as the item-list constructor, with no
				// empty-selection guard needed.
				this.fgDetails.Cols["ProductID"].DataMap=new Caltanex.SQL.DataTableDictionary();
				object RegionID=SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '"+this.cboFrom.Value+"') AND (isDefault = 1)");

				foreach(DataRow R in dtItems.Rows)
				{
					dsOrders.MemberOrderDetailsRow nR=this.dsOrders.MemberOrderDetails.NewMemberOrderDetailsRow();

					nR.ID=Guid.NewGuid();
					nR.Date=System.DateTime.Today;
					nR.Discount=(decimal)R["Discount"];
					nR.MemberOrderID=ID;
					nR.Note=ConvertEx.ToString(R["Note"]);
					nR.ProductID=(Guid)R["ProductID"];
					nR.Units=Convert.ToSingle(R["Units"]);
					nR.Cost=(decimal)R["Cost"];
					// QuoteID holds the quote detail row's ID, not the quote's ID.
					nR.QuoteID=(Guid)R["ID"];

					this.dsOrders.MemberOrderDetails.AddMemberOrderDetailsRow(nR);

					if(!Validation.Null(RegionID))
					{
						((Caltanex.SQL.DataTableDictionary)this.fgDetails.Cols["ProductID"].DataMap).Add((Guid)R["ProductID"],SQLUtils.StringValue("SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '"+this.cboFrom.Value+"') AND ProductDivisionInfo.RegionID = "+RegionID.ToString()+" WHERE (Products.ID = '"+R["ProductID"]+"')"));
					}
					else
					{
						((Caltanex.SQL.DataTableDictionary)this.fgDetails.Cols["ProductID"].DataMap).Add((Guid)R["ProductID"],SQLUtils.StringValue("SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '"+R["ProductID"]+"'"));
					}
				}
			}
			finally{if(dtItems!=null){dtItems.Dispose();dtItems=null;}}

			// Unlike the other constructors, the labels are set before addresses and totals, so
			// the order of these steps is not significant here.
			this.lblEnteredBy.Text=User.UserName;
			this.lblInvoiceNo.Text="New";
			this.Text="Add Order";

			FillAddresses(MemberID);
			GiveTotal();

			this.Change();
		}
        
		/// <summary>
		/// Loads the divisions of the user's company and the shipping, freight and payment lists.
		/// It must run before data binding so bound values can select items.
		/// </summary>
		private void FillLists()
		{
			//Combos
			Evolution.Common.FillDropDownList(ref cboFrom,"CompanyDivisions","ID","Name","CompanyID = '"+User.CompanyID+"'");
			// The To combo drops down a member search form instead of a fixed list.
			this.cboTo.DropDownControl=new Evolution.frmSearchMembers();
			Evolution.Common.FillDropDownList(ref cboShippingMethod,"ShippingMethods","ID","Name");
			Evolution.Common.FillDropDownList(ref cboFreightTerms,"FreightTerms","ID","Name");
			Evolution.Common.FillDropDownList(ref cboPaymentTerms,"PaymentTerms","ID","Name");
            
			//FlexGrids
			this.fgDetails.Cols["Date"].Editor=new Evolution.User_Controls.fgDateCombo();

			// Hides btnToInvoice unless the user's division allows direct invoicing.
			this.allowDirectInvoicing=Caltanex.ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions","AllowDirectInvoicing",User.CompanyDivisionID));
			this.btnToInvoice.Visible=this.allowDirectInvoicing;
		}

		/// <summary>
		/// Builds the grid's product ID-to-name map from products on this order's saved detail
		/// rows. Without a selected division it leaves the map untouched.
		/// </summary>
		private void FillProductDropDowns()
		{
			//Fill dropdowns
			if(!this.cboFrom.IsNull)
			{
				// Takes the region of the division's default language. A region lets
				// division-specific names replace the product name.
				object RegionID=SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '"+this.cboFrom.Value+"') AND (isDefault = 1)");
                
				if(!Validation.Null(RegionID))
				{
					// DISTINCT keeps one entry per product when several lines share it. Names are
					// ordered alphabetically.
					this.fgDetails.Cols["ProductID"].DataMap=new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM MemberOrderDetails INNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '"+this.cboFrom.Value+"') AND ProductDivisionInfo.RegionID = "+RegionID.ToString()+" WHERE (MemberOrderDetails.MemberOrderID = '"+ID+"') ORDER BY Name","ID","Name",con);
				}
				else
				{
					this.fgDetails.Cols["ProductID"].DataMap=new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM MemberOrderDetails INNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID WHERE MemberOrderDetails.MemberOrderID = '"+ID+"' ORDER BY Name","ID","Name",con);
				}
			}
		}
		/// <summary>
		/// Sets the billing address from the member and rebuilds the shipping-address menu. The
		/// member must exist, because Rows[0] is read without a count check.
		/// </summary>
		private void FillAddresses(System.Guid MemberID)
		{
			using(DataTable dtTemp=Caltanex.SQL.Utils.DataTable("SELECT Address, SecondaryAddress, UseSecondary FROM Members WHERE ID = '"+MemberID+"'",con))
			{
				// The secondary address wins only when UseSecondary is true and the address is
				// non-empty. Otherwise the primary address is used.
				if(Caltanex.ConvertEx.ToBool(dtTemp.Rows[0]["UseSecondary"])&&dtTemp.Rows[0]["SecondaryAddress"].ToString()!="")
				{
					this.txtBillingAddress.Text=dtTemp.Rows[0]["SecondaryAddress"].ToString();
				}
				else
				{
					this.txtBillingAddress.Text=dtTemp.Rows[0]["Address"].ToString();
				}
			}

			// Removes items from the end down to index 2, keeping "Add Address..." and the
			// separator at indexes 0 and 1.
			for(int i=this.mnuShippingAddresses.MenuItems.Count-1;i>1;i--)
			{
				this.mnuShippingAddresses.MenuItems.RemoveAt(i);
			}

			// The shipping addresses are selected by the member in cboTo, not by the MemberID
			// argument.
			using(DataTable dtShippingAdresses=Caltanex.SQL.Utils.DataTable("SELECT Address, Identifier FROM MemberShippingAddresses WHERE MemberID = '"+cboTo.Value+"' ORDER BY Identifier",con))
			{
				if(dtShippingAdresses.Rows.Count>0)
				{
					// The first address by Identifier becomes the default, and each address gets a
					// menu item named by its Identifier.
					this.txtShippingAddress.Text=Caltanex.ConvertEx.ToString(dtShippingAdresses.Rows[0]["Address"]);
					this.btnShippingAddress.Enabled=true;
					foreach(DataRow R in dtShippingAdresses.Rows)
					{
						MenuItem mnu=this.mnuShippingAddresses.MenuItems.Add(Caltanex.ConvertEx.ToString(R["Identifier"]));
						mnu.Click+=new EventHandler(mnuShippingAddress_Click);
					}
				}
				else
				{
					// With no shipping addresses on file, the shipping address copies the billing
					// address and the picker is disabled.
					this.btnShippingAddress.Enabled=false;
					this.txtShippingAddress.Text=this.txtBillingAddress.Text;
				}
			}
            
			// Lets pending UI messages run after the text and menu updates.
			Application.DoEvents();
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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddOrder));
			this.gbAllocation = new Caltanex.GroupBoxXP();
			this.cboSalesRep = new Caltanex.ComboBoxEx();
			this.cboBDCRep = new Caltanex.ComboBoxEx();
			this.txtBillingAddress = new Caltanex.TextBoxEx();
			this.btnBillingAddress = new Caltanex.HiButton();
			this.txtShippingAddress = new Caltanex.TextBoxEx();
			this.btnShippingAddress = new Caltanex.HiButton();
			this.txtPO = new Caltanex.TextBoxEx();
			this.txtNote = new Caltanex.TextBoxEx();
			this.cboTo = new Caltanex.SearchCombo();
			this.cboFrom = new Caltanex.ComboBoxEx();
			this.dtOrder = new Caltanex.DateCombo();
			this.lblInvoiceNo = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.dtDue = new Caltanex.DateCombo();
			this.label11 = new System.Windows.Forms.Label();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.cboPaymentTerms = new Caltanex.ComboBoxEx();
			this.btnPaymentTermsNew = new Caltanex.HiButton();
			this.btnShippingMethodNew = new Caltanex.HiButton();
			this.cboShippingMethod = new Caltanex.ComboBoxEx();
			this.cboWarehouse = new Caltanex.ComboBoxEx();
			this.cboDirections = new Caltanex.ComboBoxEx();
			this.cboFreightTerms = new Caltanex.ComboBoxEx();
			this.btnFreightTermsNew = new Caltanex.HiButton();
			this.dsOrders = new Evolution.dsOrders();
			this.gbItems = new Caltanex.GroupBoxXP();
			this.btnDiscount = new Caltanex.HiButton();
			this.btnToInvoice = new Caltanex.HiButton();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.daOrderDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.txtMessage = new Caltanex.TextBoxEx();
			this.txtGrandTotal = new Caltanex.NumberEditor();
			this.txtTax1 = new Caltanex.NumberEditor();
			this.txtSubTotal = new Caltanex.NumberEditor();
			this.txtTax2 = new Caltanex.NumberEditor();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.chkTax2 = new Caltanex.CheckBoxXP();
			this.chkTax1 = new Caltanex.CheckBoxXP();
			this.mnuShippingAddresses = new System.Windows.Forms.ContextMenu();
			this.mnuShippingAddressAdd = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.groupBoxXP1 = new Caltanex.GroupBoxXP();
			this.txtShippingCost = new Caltanex.NumberEditor();
			this.gbAllocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			this.gbItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			this.groupBoxXP1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 513);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 508);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(819, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(659, 513);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(659, 513);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(737, 513);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(737, 513);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(601, 520);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberOrders";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// gbAllocation
			// 
			this.gbAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbAllocation.Controls.Add(this.cboSalesRep);
			this.gbAllocation.Controls.Add(this.cboBDCRep);
			this.gbAllocation.Controls.Add(this.txtBillingAddress);
			this.gbAllocation.Controls.Add(this.btnBillingAddress);
			this.gbAllocation.Controls.Add(this.txtShippingAddress);
			this.gbAllocation.Controls.Add(this.btnShippingAddress);
			this.gbAllocation.Controls.Add(this.txtPO);
			this.gbAllocation.Controls.Add(this.txtNote);
			this.gbAllocation.Controls.Add(this.cboTo);
			this.gbAllocation.Controls.Add(this.cboFrom);
			this.gbAllocation.Controls.Add(this.dtOrder);
			this.gbAllocation.Controls.Add(this.lblInvoiceNo);
			this.gbAllocation.Controls.Add(this.label8);
			this.gbAllocation.Controls.Add(this.dtDue);
			this.gbAllocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbAllocation.Location = new System.Drawing.Point(3, 4);
			this.gbAllocation.Name = "gbAllocation";
			this.gbAllocation.Size = new System.Drawing.Size(811, 162);
			this.gbAllocation.TabIndex = 0;
			this.gbAllocation.TabStop = false;
			this.gbAllocation.Text = "Order Information";
			// 
			// cboSalesRep
			// 
			this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSalesRep.Caption = "Sales Rep";
			this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dataBinding.SetControlProperty(this.cboSalesRep, "Value");
			this.dataBinding.SetDataField(this.cboSalesRep, "SalesRepID");
			this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboSalesRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboSalesRep.Location = new System.Drawing.Point(650, 21);
			this.cboSalesRep.Name = "cboSalesRep";
			this.cboSalesRep.NullValue = ((object)(resources.GetObject("cboSalesRep.NullValue")));
			this.cboSalesRep.SelectedItem = null;
			this.cboSalesRep.Size = new System.Drawing.Size(154, 24);
			this.cboSalesRep.TabIndex = 2;
			this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboSalesRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboBDCRep
			// 
			this.cboBDCRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBDCRep.Caption = "BDC Rep";
			this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dataBinding.SetControlProperty(this.cboBDCRep, "Value");
			this.dataBinding.SetDataField(this.cboBDCRep, "BDCRepID");
			this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboBDCRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboBDCRep.Location = new System.Drawing.Point(650, 47);
			this.cboBDCRep.Name = "cboBDCRep";
			this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
			this.cboBDCRep.SelectedItem = null;
			this.cboBDCRep.Size = new System.Drawing.Size(154, 24);
			this.cboBDCRep.TabIndex = 6;
			this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboBDCRep.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtBillingAddress
			// 
			this.txtBillingAddress.AcceptsReturn = true;
			this.txtBillingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBillingAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtBillingAddress, "Text");
			this.dataBinding.SetDataField(this.txtBillingAddress, "BillToAddress");
			this.txtBillingAddress.Font = new System.Drawing.Font("Tahoma", 8F);
			this.errorProvider.SetIconAlignment(this.txtBillingAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.txtBillingAddress.Location = new System.Drawing.Point(72, 47);
			this.txtBillingAddress.MaxLength = 200;
			this.txtBillingAddress.Multiline = true;
			this.txtBillingAddress.Name = "txtBillingAddress";
			this.txtBillingAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBillingAddress.Size = new System.Drawing.Size(201, 77);
			this.txtBillingAddress.TabIndex = 4;
			this.txtBillingAddress.Text = "";
			this.txtBillingAddress.WordWrap = false;
			// 
			// btnBillingAddress
			// 
			this.btnBillingAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBillingAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnBillingAddress.Location = new System.Drawing.Point(10, 47);
			this.btnBillingAddress.Name = "btnBillingAddress";
			this.btnBillingAddress.Size = new System.Drawing.Size(60, 34);
			this.btnBillingAddress.TabIndex = 3;
			this.btnBillingAddress.Text = "Billing Address";
			this.btnBillingAddress.Click += new System.EventHandler(this.btnBillingAddress_Click);
			// 
			// txtShippingAddress
			// 
			this.txtShippingAddress.AcceptsReturn = true;
			this.txtShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtShippingAddress.BackColor = System.Drawing.Color.Gray;
			this.txtShippingAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtShippingAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtShippingAddress, "Text");
			this.dataBinding.SetDataField(this.txtShippingAddress, "ShipToAddress");
			this.txtShippingAddress.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtShippingAddress.ForeColor = System.Drawing.Color.White;
			this.errorProvider.SetIconAlignment(this.txtShippingAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.txtShippingAddress.Location = new System.Drawing.Point(384, 47);
			this.txtShippingAddress.MaxLength = 200;
			this.txtShippingAddress.Multiline = true;
			this.txtShippingAddress.Name = "txtShippingAddress";
			this.txtShippingAddress.ReadOnly = true;
			this.txtShippingAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtShippingAddress.Size = new System.Drawing.Size(201, 77);
			this.txtShippingAddress.TabIndex = 5;
			this.txtShippingAddress.Text = "";
			this.txtShippingAddress.WordWrap = false;
			// 
			// btnShippingAddress
			// 
			this.btnShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShippingAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnShippingAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnShippingAddress.Location = new System.Drawing.Point(322, 46);
			this.btnShippingAddress.Name = "btnShippingAddress";
			this.btnShippingAddress.Size = new System.Drawing.Size(60, 34);
			this.btnShippingAddress.TabIndex = 5;
			this.btnShippingAddress.Text = "Shipping Address";
			this.btnShippingAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnShippingAddress_MouseUp);
			// 
			// txtPO
			// 
			this.txtPO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPO.Caption = "P.O. #";
			this.txtPO.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPO, "Text");
			this.dataBinding.SetDataField(this.txtPO, "PO");
			this.txtPO.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.txtPO, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtPO.Location = new System.Drawing.Point(650, 74);
			this.txtPO.Name = "txtPO";
			this.txtPO.Size = new System.Drawing.Size(154, 24);
			this.txtPO.TabIndex = 7;
			this.txtPO.Text = "";
			// 
			// txtNote
			// 
			this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Note";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Note");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtNote.Location = new System.Drawing.Point(72, 126);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(342, 24);
			this.txtNote.TabIndex = 9;
			this.txtNote.Text = "";
			// 
			// cboTo
			// 
			this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTo.Caption = "To";
			this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboTo, "Value");
			this.dataBinding.SetDataField(this.cboTo, "MemberID");
			this.cboTo.DropDownControl = null;
			this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboTo.Location = new System.Drawing.Point(72, 21);
			this.cboTo.Name = "cboTo";
			this.cboTo.Size = new System.Drawing.Size(231, 24);
			this.cboTo.TabIndex = 0;
			this.cboTo.ValueChanged += new System.EventHandler(this.cboTo_ValueChanged);
			this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFrom
			// 
			this.cboFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFrom.Caption = "From";
			this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboFrom, "Value");
			this.dataBinding.SetDataField(this.cboFrom, "CompanyDivisionID");
			this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboFrom.Location = new System.Drawing.Point(366, 21);
			this.cboFrom.Name = "cboFrom";
			this.cboFrom.NullValue = ((object)(resources.GetObject("cboFrom.NullValue")));
			this.cboFrom.SelectedItem = null;
			this.cboFrom.Size = new System.Drawing.Size(219, 24);
			this.cboFrom.TabIndex = 1;
			this.cboFrom.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboFrom.ValueChanged += new System.EventHandler(this.cboFrom_ValueChanged);
			this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtOrder
			// 
			this.dtOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtOrder.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
			this.dtOrder.Caption = "Order Date";
			this.dtOrder.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtOrder, "Value");
			this.dataBinding.SetDataField(this.dtOrder, "OrderDate");
			this.dtOrder.Date = new System.DateTime(((long)(0)));
			this.dtOrder.Font = new System.Drawing.Font("Tahoma", 10F);
			this.dtOrder.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtOrder, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtOrder.Location = new System.Drawing.Point(688, 100);
			this.dtOrder.Name = "dtOrder";
			this.dtOrder.Size = new System.Drawing.Size(116, 24);
			this.dtOrder.TabIndex = 8;
			this.dtOrder.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// lblInvoiceNo
			// 
			this.lblInvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInvoiceNo.BackColor = System.Drawing.Color.Gray;
			this.lblInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.lblInvoiceNo, "Text");
			this.dataBinding.SetDataField(this.lblInvoiceNo, "OrderNo");
			this.lblInvoiceNo.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblInvoiceNo.ForeColor = System.Drawing.Color.White;
			this.lblInvoiceNo.Location = new System.Drawing.Point(688, 126);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Size = new System.Drawing.Size(116, 24);
			this.lblInvoiceNo.TabIndex = 69;
			this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label8.Location = new System.Drawing.Point(640, 130);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 17);
			this.label8.TabIndex = 58;
			this.label8.Text = "Order #";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtDue
			// 
			this.dtDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDue.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
			this.dtDue.Caption = "Due Date";
			this.dtDue.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDue, "Value");
			this.dataBinding.SetDataField(this.dtDue, "DueDate");
			this.dtDue.Date = new System.DateTime(((long)(0)));
			this.dtDue.Font = new System.Drawing.Font("Tahoma", 10F);
			this.dtDue.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtDue, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtDue.Location = new System.Drawing.Point(476, 127);
			this.dtDue.Name = "dtDue";
			this.dtDue.Size = new System.Drawing.Size(108, 24);
			this.dtDue.TabIndex = 10;
			this.dtDue.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label11.Location = new System.Drawing.Point(91, 526);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 17);
			this.label11.TabIndex = 64;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F);
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(156, 523);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(116, 24);
			this.lblEnteredBy.TabIndex = 67;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cboPaymentTerms
			// 
			this.cboPaymentTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPaymentTerms.Caption = "Payment Terms";
			this.cboPaymentTerms.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboPaymentTerms, "Value");
			this.dataBinding.SetDataField(this.cboPaymentTerms, "PaymentTermsID");
			this.cboPaymentTerms.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboPaymentTerms, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboPaymentTerms.Location = new System.Drawing.Point(116, 68);
			this.cboPaymentTerms.Name = "cboPaymentTerms";
			this.cboPaymentTerms.NullValue = ((object)(resources.GetObject("cboPaymentTerms.NullValue")));
			this.cboPaymentTerms.SelectedItem = null;
			this.cboPaymentTerms.Size = new System.Drawing.Size(415, 24);
			this.cboPaymentTerms.TabIndex = 5;
			this.cboPaymentTerms.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboPaymentTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// btnPaymentTermsNew
			// 
			this.btnPaymentTermsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPaymentTermsNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPaymentTermsNew.Location = new System.Drawing.Point(534, 68);
			this.btnPaymentTermsNew.Name = "btnPaymentTermsNew";
			this.btnPaymentTermsNew.Size = new System.Drawing.Size(23, 24);
			this.btnPaymentTermsNew.TabIndex = 6;
			this.btnPaymentTermsNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnPaymentTermsNew, "Brings up the options window so that you may create new categories as necessary.");
			this.balloonTooltip.SetToolTipTitle(this.btnPaymentTermsNew, "New Category");
			this.btnPaymentTermsNew.Click += new System.EventHandler(this.btnPaymentTermsNew_Click);
			// 
			// btnShippingMethodNew
			// 
			this.btnShippingMethodNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShippingMethodNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnShippingMethodNew.Location = new System.Drawing.Point(534, 16);
			this.btnShippingMethodNew.Name = "btnShippingMethodNew";
			this.btnShippingMethodNew.Size = new System.Drawing.Size(23, 24);
			this.btnShippingMethodNew.TabIndex = 2;
			this.btnShippingMethodNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnShippingMethodNew, "Brings up the options window so that you may create new categories as necessary.");
			this.balloonTooltip.SetToolTipTitle(this.btnShippingMethodNew, "New Category");
			this.btnShippingMethodNew.Click += new System.EventHandler(this.btnShippingMethodNew_Click);
			// 
			// cboShippingMethod
			// 
			this.cboShippingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboShippingMethod.Caption = "Method";
			this.cboShippingMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboShippingMethod, "Value");
			this.dataBinding.SetDataField(this.cboShippingMethod, "ShippingMethodID");
			this.cboShippingMethod.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboShippingMethod, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboShippingMethod.Location = new System.Drawing.Point(364, 16);
			this.cboShippingMethod.Name = "cboShippingMethod";
			this.cboShippingMethod.NullValue = ((object)(resources.GetObject("cboShippingMethod.NullValue")));
			this.cboShippingMethod.SelectedItem = null;
			this.cboShippingMethod.Size = new System.Drawing.Size(166, 24);
			this.cboShippingMethod.TabIndex = 1;
			this.cboShippingMethod.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboShippingMethod.ValueChanged += new System.EventHandler(this.cboShippingMethod_ValueChanged);
			this.cboShippingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboWarehouse
			// 
			this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboWarehouse.Caption = "Warehouse";
			this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboWarehouse, "Value");
			this.dataBinding.SetDataField(this.cboWarehouse, "WarehouseID");
			this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboWarehouse, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboWarehouse.Location = new System.Drawing.Point(116, 16);
			this.cboWarehouse.Name = "cboWarehouse";
			this.cboWarehouse.NullValue = ((object)(resources.GetObject("cboWarehouse.NullValue")));
			this.cboWarehouse.SelectedItem = null;
			this.cboWarehouse.Size = new System.Drawing.Size(190, 24);
			this.cboWarehouse.TabIndex = 0;
			this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboWarehouse.ValueChanged += new System.EventHandler(this.cboWarehouse_ValueChanged);
			this.cboWarehouse.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboDirections
			// 
			this.cboDirections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDirections.Caption = "Fulfillment Directions";
			this.cboDirections.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboDirections, "Value");
			this.dataBinding.SetDataField(this.cboDirections, "FullFillmentDirections");
			this.cboDirections.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboDirections, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboDirections.Items.AddRange(new Caltanex.ComboItem[] {
																															   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																															   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																															   ((Caltanex.ComboItem)(resources.GetObject("resource2")))});
			this.cboDirections.Location = new System.Drawing.Point(116, 94);
			this.cboDirections.Name = "cboDirections";
			this.cboDirections.NullValue = ((object)(resources.GetObject("cboDirections.NullValue")));
			this.cboDirections.SelectedItem = null;
			this.cboDirections.Size = new System.Drawing.Size(190, 24);
			this.cboDirections.TabIndex = 7;
			this.cboDirections.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboDirections.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFreightTerms
			// 
			this.cboFreightTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFreightTerms.Caption = "Freight Terms";
			this.cboFreightTerms.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboFreightTerms, "Value");
			this.dataBinding.SetDataField(this.cboFreightTerms, "FreightTermID");
			this.cboFreightTerms.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboFreightTerms, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboFreightTerms.Location = new System.Drawing.Point(116, 42);
			this.cboFreightTerms.Name = "cboFreightTerms";
			this.cboFreightTerms.NullValue = ((object)(resources.GetObject("cboFreightTerms.NullValue")));
			this.cboFreightTerms.SelectedItem = null;
			this.cboFreightTerms.Size = new System.Drawing.Size(415, 24);
			this.cboFreightTerms.TabIndex = 3;
			this.cboFreightTerms.ValueDataType = Caltanex.ValueDataTypes.Integer;
			this.cboFreightTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// btnFreightTermsNew
			// 
			this.btnFreightTermsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFreightTermsNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFreightTermsNew.Location = new System.Drawing.Point(534, 42);
			this.btnFreightTermsNew.Name = "btnFreightTermsNew";
			this.btnFreightTermsNew.Size = new System.Drawing.Size(23, 24);
			this.btnFreightTermsNew.TabIndex = 4;
			this.btnFreightTermsNew.Tag = "Plus16";
			this.balloonTooltip.SetToolTipText(this.btnFreightTermsNew, "Brings up the options window so that you may create new categories as necessary.");
			this.balloonTooltip.SetToolTipTitle(this.btnFreightTermsNew, "New Category");
			this.btnFreightTermsNew.Click += new System.EventHandler(this.btnFreightTermsNew_Click);
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "dsOrders";
			this.dsOrders.EnforceConstraints = false;
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// gbItems
			// 
			this.gbItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbItems.Controls.Add(this.btnDiscount);
			this.gbItems.Controls.Add(this.btnToInvoice);
			this.gbItems.Controls.Add(this.fgDetails);
			this.gbItems.Controls.Add(this.btnDelete);
			this.gbItems.Controls.Add(this.btnNew);
			this.gbItems.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbItems.Location = new System.Drawing.Point(2, 168);
			this.gbItems.Name = "gbItems";
			this.gbItems.Size = new System.Drawing.Size(811, 197);
			this.gbItems.TabIndex = 1;
			this.gbItems.TabStop = false;
			this.gbItems.Text = "Order Items";
			// 
			// btnDiscount
			// 
			this.btnDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDiscount.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.errorProvider.SetIconAlignment(this.btnDiscount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDiscount.Location = new System.Drawing.Point(347, 161);
			this.btnDiscount.Name = "btnDiscount";
			this.btnDiscount.Size = new System.Drawing.Size(80, 28);
			this.btnDiscount.TabIndex = 3;
			this.btnDiscount.Tag = "Edit24";
			this.btnDiscount.Text = "Discount";
			this.balloonTooltip.SetToolTipText(this.btnDiscount, "Displays the discount pricing options for the selected products.");
			this.balloonTooltip.SetToolTipTitle(this.btnDiscount, "Apply Discount Pricing");
			this.btnDiscount.Visible = false;
			this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
			// 
			// btnToInvoice
			// 
			this.btnToInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnToInvoice.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.errorProvider.SetIconAlignment(this.btnToInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.btnToInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnToInvoice.Location = new System.Drawing.Point(8, 161);
			this.btnToInvoice.Name = "btnToInvoice";
			this.btnToInvoice.Size = new System.Drawing.Size(78, 28);
			this.btnToInvoice.TabIndex = 1;
			this.btnToInvoice.Tag = "New24";
			this.btnToInvoice.Text = "New Invoice";
			this.balloonTooltip.SetToolTipText(this.btnToInvoice, "Takes the selected items on the order and creates an invoice.  Keep in mind that " +
				"you will have to manually create a shipment if you intend to ship this item and" +
				" you should check the availability of these products before continuing.");
			this.balloonTooltip.SetToolTipTitle(this.btnToInvoice, "Create Invoice from Order");
			this.btnToInvoice.Click += new System.EventHandler(this.btnToInvoice_Click);
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.AutoClipboard = true;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;Data" +
				"Type:System.Guid;}\t2{Width:89;Name:\"MemberOrderID\";Caption:\"MemberOrderID\";Visible:" +
				"False;DataType:System.Guid;}\t3{Width:156;Name:\"ProductID\";Caption:\"Product\";DataTy" +
				"pe:System.Guid;}\t4{Width:84;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;F" +
				"ormat:\"MMM/d/yy\";TextAlign:LeftCenter;}\t5{Width:59;Name:\"Units\";Caption:\"Units\";Dat" +
				"aType:System.Single;TextAlign:RightCenter;}\t6{Width:86;Name:\"Discount\";Caption:\"Disco" +
				"unt\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightC" +
				"enter;ComboList:\"...\";}\t7{Width:81;Name:\"Cost\";Caption:\"Cost\";DataType:System.Dec" +
				"imal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t8{Width:34;Name:\"" +
				"Note\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgDetails.DataSource = this.dsOrders.MemberOrderDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDetails.Location = new System.Drawing.Point(8, 17);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(797, 141);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;For" +
				"eColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlig" +
				"ht;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;" +
				"}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Contro" +
				"lDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColo" +
				"r:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgDetails.TabIndex = 0;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
			this.fgDetails.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_CellButtonClick);
			this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnDelete.Location = new System.Drawing.Point(775, 161);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnNew.Location = new System.Drawing.Point(743, 161);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 4;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// daOrderDetails
			// 
			this.daOrderDetails.AcceptChangesDuringFill = false;
			this.daOrderDetails.DeleteCommand = this.sqlDeleteCommand1;
			this.daOrderDetails.InsertCommand = this.sqlInsertCommand1;
			this.daOrderDetails.MissingMappingAction = System.Data.MissingMappingAction.Ignore;
			this.daOrderDetails.MissingSchemaAction = System.Data.MissingSchemaAction.Ignore;
			this.daOrderDetails.SelectCommand = this.sqlSelectCommand1;
			this.daOrderDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "MemberOrderDetails", new System.Data.Common.DataColumnMapping[] {
																																																															new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																															new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
																																																															new System.Data.Common.DataColumnMapping("MemberOrderID", "MemberOrderID"),
																																																															new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																															new System.Data.Common.DataColumnMapping("Cost", "Cost"),
																																																															new System.Data.Common.DataColumnMapping("Units", "Units"),
																																																															new System.Data.Common.DataColumnMapping("Discount", "Discount"),
																																																															new System.Data.Common.DataColumnMapping("Note", "Note"),
																																																															new System.Data.Common.DataColumnMapping("QuoteID", "QuoteID"),
																																																															new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																															new System.Data.Common.DataColumnMapping("Modified", "Modified")})});
			this.daOrderDetails.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberOrderDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO MemberOrderDetails (ID, ProductID, MemberOrderID, Date, Cost, Units, " +
				"Discount, Note, QuoteID, ModifiedByID) VALUES (@ID, @ProductID, @MemberOrderID, " +
				"@Date, @Cost, @Units, @Discount, @Note, @QuoteID, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberOrderID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 8, "Discount"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@QuoteID", System.Data.SqlDbType.UniqueIdentifier, 16, "QuoteID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, ProductID, MemberOrderID, Date, Cost, Units, Discount, Note, QuoteID, " +
				"ModifiedByID, Modified, InventoryRemoved FROM MemberOrderDetails WHERE (MemberOr" +
				"derID = @MemberOrderID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberOrderID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "UPDATE MemberOrderDetails SET ID = @ID, ProductID = @ProductID, MemberOrderID = " +
				"@MemberOrderID, Date = @Date, Cost = @Cost, Units = @Units, Discount = @Discount" +
				", Note = @Note, QuoteID = @QuoteID, ModifiedByID = @ModifiedByID, Modified = GET" +
				"UTCDATE() WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberOrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberOrderID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 8, "Cost"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 8, "Discount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@QuoteID", System.Data.SqlDbType.UniqueIdentifier, 16, "QuoteID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// txtMessage
			// 
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMessage.Caption = "Message";
			this.txtMessage.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtMessage, "Text");
			this.dataBinding.SetDataField(this.txtMessage, "Message");
			this.txtMessage.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtMessage.Location = new System.Drawing.Point(372, 94);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(184, 39);
			this.txtMessage.TabIndex = 8;
			this.txtMessage.Text = "";
			// 
			// txtGrandTotal
			// 
			this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
			this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGrandTotal.Caption = "Grand Total";
			this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
			this.dataBinding.SetDataField(this.txtGrandTotal, "GrandTotal");
			this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
			this.txtGrandTotal.FormatString = "c";
			this.txtGrandTotal.Location = new System.Drawing.Point(688, 478);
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
			this.txtGrandTotal.TabIndex = 342;
			// 
			// txtTax1
			// 
			this.txtTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTax1.BackColor = System.Drawing.Color.Gray;
			this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtTax1, "Value");
			this.dataBinding.SetDataField(this.txtTax1, "Tax1");
			this.txtTax1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtTax1.ForeColor = System.Drawing.Color.White;
			this.txtTax1.FormatString = "c";
			this.txtTax1.Location = new System.Drawing.Point(688, 426);
			this.txtTax1.Maximum = new System.Decimal(new int[] {
																									-1,
																									-1,
																									-1,
																									0});
			this.txtTax1.Minimum = new System.Decimal(new int[] {
																									-1,
																									-1,
																									-1,
																									-2147483648});
			this.txtTax1.Name = "txtTax1";
			this.txtTax1.ReadOnly = true;
			this.txtTax1.ShowButton = false;
			this.txtTax1.Size = new System.Drawing.Size(126, 24);
			this.txtTax1.TabIndex = 340;
			// 
			// txtSubTotal
			// 
			this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubTotal.BackColor = System.Drawing.Color.Gray;
			this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubTotal.Caption = "Sub Total";
			this.txtSubTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtSubTotal, "Value");
			this.dataBinding.SetDataField(this.txtSubTotal, "SubTotal");
			this.txtSubTotal.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSubTotal.ForeColor = System.Drawing.Color.White;
			this.txtSubTotal.FormatString = "c";
			this.txtSubTotal.Location = new System.Drawing.Point(688, 374);
			this.txtSubTotal.Maximum = new System.Decimal(new int[] {
																										-1,
																										-1,
																										-1,
																										0});
			this.txtSubTotal.Minimum = new System.Decimal(new int[] {
																										-1,
																										-1,
																										-1,
																										-2147483648});
			this.txtSubTotal.Name = "txtSubTotal";
			this.txtSubTotal.ReadOnly = true;
			this.txtSubTotal.ShowButton = false;
			this.txtSubTotal.Size = new System.Drawing.Size(126, 24);
			this.txtSubTotal.TabIndex = 339;
			// 
			// txtTax2
			// 
			this.txtTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTax2.BackColor = System.Drawing.Color.Gray;
			this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax2.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dataBinding.SetControlProperty(this.txtTax2, "Value");
			this.dataBinding.SetDataField(this.txtTax2, "Tax2");
			this.txtTax2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtTax2.ForeColor = System.Drawing.Color.White;
			this.txtTax2.FormatString = "c";
			this.txtTax2.Location = new System.Drawing.Point(688, 452);
			this.txtTax2.Maximum = new System.Decimal(new int[] {
																									-1,
																									-1,
																									-1,
																									0});
			this.txtTax2.Minimum = new System.Decimal(new int[] {
																									-1,
																									-1,
																									-1,
																									-2147483648});
			this.txtTax2.Name = "txtTax2";
			this.txtTax2.ReadOnly = true;
			this.txtTax2.ShowButton = false;
			this.txtTax2.Size = new System.Drawing.Size(126, 24);
			this.txtTax2.TabIndex = 343;
			// 
			// cboStatus
			// 
			this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboStatus, "Value");
			this.dataBinding.SetDataField(this.cboStatus, "Status");
			this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
														   ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
														   ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
														   ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
														   ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
														   ((Caltanex.ComboItem)(resources.GetObject("resource7")))});
			this.cboStatus.Location = new System.Drawing.Point(412, 522);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
			this.cboStatus.SelectedItem = null;
			this.cboStatus.Size = new System.Drawing.Size(134, 24);
			this.cboStatus.TabIndex = 21;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkTax2
			// 
			this.chkTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTax2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax2.Checked = true;
			this.chkTax2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTax2.Location = new System.Drawing.Point(626, 453);
			this.chkTax2.Name = "chkTax2";
			this.chkTax2.Size = new System.Drawing.Size(59, 22);
			this.chkTax2.TabIndex = 347;
			this.chkTax2.Text = "Tax 2";
			this.chkTax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax2.Click += new System.EventHandler(this.chkTax2_Click);
			// 
			// chkTax1
			// 
			this.chkTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTax1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax1.Checked = true;
			this.chkTax1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTax1.Location = new System.Drawing.Point(626, 427);
			this.chkTax1.Name = "chkTax1";
			this.chkTax1.Size = new System.Drawing.Size(59, 22);
			this.chkTax1.TabIndex = 346;
			this.chkTax1.Text = "Tax 1";
			this.chkTax1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTax1.Click += new System.EventHandler(this.chkTax1_Click);
			// 
			// mnuShippingAddresses
			// 
			this.mnuShippingAddresses.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.mnuShippingAddressAdd,
																								  this.menuItem2});
			// 
			// mnuShippingAddressAdd
			// 
			this.mnuShippingAddressAdd.Index = 0;
			this.mnuShippingAddressAdd.Text = "Add Address...";
			this.mnuShippingAddressAdd.Click += new System.EventHandler(this.mnuShippingAddressAdd_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// groupBoxXP1
			// 
			this.groupBoxXP1.Controls.Add(this.cboWarehouse);
			this.groupBoxXP1.Controls.Add(this.btnShippingMethodNew);
			this.groupBoxXP1.Controls.Add(this.cboShippingMethod);
			this.groupBoxXP1.Controls.Add(this.cboDirections);
			this.groupBoxXP1.Controls.Add(this.btnFreightTermsNew);
			this.groupBoxXP1.Controls.Add(this.cboFreightTerms);
			this.groupBoxXP1.Controls.Add(this.cboPaymentTerms);
			this.groupBoxXP1.Controls.Add(this.btnPaymentTermsNew);
			this.groupBoxXP1.Controls.Add(this.txtMessage);
			this.groupBoxXP1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxXP1.Location = new System.Drawing.Point(4, 364);
			this.groupBoxXP1.Name = "groupBoxXP1";
			this.groupBoxXP1.Size = new System.Drawing.Size(568, 141);
			this.groupBoxXP1.TabIndex = 2;
			this.groupBoxXP1.TabStop = false;
			this.groupBoxXP1.Text = "Shipping";
			// 
			// txtShippingCost
			// 
			this.txtShippingCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtShippingCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtShippingCost.Caption = "Shipping Cost";
			this.txtShippingCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtShippingCost, "Value");
			this.dataBinding.SetDataField(this.txtShippingCost, "ShippingCharges");
			this.txtShippingCost.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtShippingCost.FormatString = "c";
			this.txtShippingCost.Location = new System.Drawing.Point(688, 400);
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
			this.txtShippingCost.Size = new System.Drawing.Size(126, 24);
			this.txtShippingCost.TabIndex = 348;
			// 
			// frmAddOrder
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(817, 555);
			this.ControlBox = false;
			this.Controls.Add(this.txtShippingCost);
			this.Controls.Add(this.groupBoxXP1);
			this.Controls.Add(this.chkTax2);
			this.Controls.Add(this.chkTax1);
			this.Controls.Add(this.cboStatus);
			this.Controls.Add(this.txtTax2);
			this.Controls.Add(this.txtGrandTotal);
			this.Controls.Add(this.txtTax1);
			this.Controls.Add(this.txtSubTotal);
			this.Controls.Add(this.gbItems);
			this.Controls.Add(this.gbAllocation);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lblEnteredBy);
			this.Name = "frmAddOrder";
			this.Text = "Add/Edit Order";
			this.Activated += new System.EventHandler(this.frmAddOrder_Activated);
			this.Controls.SetChildIndex(this.lblEnteredBy, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.gbAllocation, 0);
			this.Controls.SetChildIndex(this.gbItems, 0);
			this.Controls.SetChildIndex(this.txtSubTotal, 0);
			this.Controls.SetChildIndex(this.txtTax1, 0);
			this.Controls.SetChildIndex(this.txtGrandTotal, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.txtTax2, 0);
			this.Controls.SetChildIndex(this.cboStatus, 0);
			this.Controls.SetChildIndex(this.chkTax1, 0);
			this.Controls.SetChildIndex(this.chkTax2, 0);
			this.Controls.SetChildIndex(this.groupBoxXP1, 0);
			this.Controls.SetChildIndex(this.txtShippingCost, 0);
			this.gbAllocation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			this.gbItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			this.groupBoxXP1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Totalling / Calculating

		/// <summary>
		/// Recomputes the subtotal and grand total from the live detail rows.
		/// </summary>
		private void GiveTotal()
		{
			decimal CurTotal=new decimal(0);
			decimal CurTax=new decimal(0);
			// Deleted rows are skipped because reading their current values throws.
			foreach(Evolution.dsOrders.MemberOrderDetailsRow R in dsOrders.MemberOrderDetails.Rows)
			{
				if(R.RowState!=DataRowState.Deleted)
				{
					// Each line adds (Cost - Discount) * Units. For cost 10, discount 2 and 3
					// units, the line adds 24; a null discount counts as 0.
					CurTotal+=(R.Cost-ConvertEx.ToDecimal(R["Discount"]))*Convert.ToDecimal(R.Units);
				}
			}

			// Tax is only asked of CalculateTax when a division is chosen; otherwise it stays 0.
			if(!this.cboFrom.IsNull)
			{
				CurTax=CalculateTax((Guid)cboFrom.Value);
			}
			
			this.txtSubTotal.Value=CurTotal;
			// Grand total is subtotal plus shipping plus tax. For example, 24 + 5 shipping + 3 tax
			// = 32.
			this.txtGrandTotal.Value=CurTotal+ConvertEx.ToDecimal(this.txtShippingCost.Value)+CurTax;
		}

		/// <summary>
		/// Sets the shipping cost from the billing table rows for the chosen method and division.
		/// It picks the zone by comparing the division's address with the shipping address.
		/// </summary>
		private void CalculateShipping()
		{
			// Without a division, a shipping address or a method there is nothing to price, so the
			// cost becomes 0.
			if(this.cboFrom.IsNull || this.txtShippingAddress.Text.Trim()=="" || this.cboShippingMethod.IsNull)
			{
				this.txtShippingCost.Text="0";
			}
			else
			{
				DataTable dt=null;

				try
				{
					string CDID=cboFrom.Value.ToString();
					string AD=Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Address FROM CompanyDivisions WHERE ID = '"+CDID+"'",con));
					string AD2=txtShippingAddress.Text;

					// Country, province and city are compared case-insensitively, one after
					// another. The first mismatch fixes the smallest zone allowed.
					if(Caltanex.Text.Parse.Address(AD,Caltanex.AddressParts.Country).ToUpper()==Caltanex.Text.Parse.Address(AD2,Caltanex.AddressParts.Country).ToUpper())
					{
						if(Caltanex.Text.Parse.Address(AD,Caltanex.AddressParts.Province).ToUpper()==Caltanex.Text.Parse.Address(AD2,Caltanex.AddressParts.Province).ToUpper())
						{
							if(Caltanex.Text.Parse.Address(AD,Caltanex.AddressParts.City).ToUpper()==Caltanex.Text.Parse.Address(AD2,Caltanex.AddressParts.City).ToUpper())
							{
								// Same city: every zone is eligible, and ordering by Location puts
								// Local (0) first when it exists.
								dt=Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name, Location FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = '"+this.cboShippingMethod.Value+"' AND CompanyDivisionID = '"+CDID+"' ORDER BY Location, ShippingMethods.Name",con);
							}
							else
							{
								// Same province but a different city: Location >= 1, so the
								// province zone is used before country or international.
								dt=Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name, Location FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = '"+this.cboShippingMethod.Value+"' AND CompanyDivisionID = '"+CDID+"' AND Location >= 1 ORDER BY Location, ShippingMethods.Name",con);
							}
						}
						else
						{
							// Same country but a different province: Location >= 2.
							dt=Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name, Location FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = '"+this.cboShippingMethod.Value+"' AND CompanyDivisionID = '"+CDID+"' AND Location >= 2 ORDER BY Location, ShippingMethods.Name",con);
						}
					}
					else
					{
						// Different country: only the international zone (3) applies.
						dt=Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name, Location FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = '"+this.cboShippingMethod.Value+"' AND CompanyDivisionID = '"+CDID+"' AND Location = 3 ORDER BY Location, ShippingMethods.Name",con);
					}

					// The first row after ordering gives the cost. If no table row matches, the
					// cost is 0.
					if(dt.Rows.Count>0)
					{
						this.txtShippingCost.Text=dt.Rows[0]["Cost"].ToString();
					}
					else
					{
						this.txtShippingCost.Text="0";
					}
				}
				finally
				{
					dt.Dispose();
					// Totals are refreshed even when a query throws, because this runs in the
					// finally block.
					GiveTotal();
				}
			}
		}
		#endregion
        
		#region Inventory Checking

		/// <summary>
		/// Returns false when any undeleted line asks for more stock than the chosen warehouse has;
		/// failing rows get a RowError that the grid shows.
		/// </summary>
		private bool CheckInventory(bool AddToShipment)
		{
			bool HasError=false;

			// Checks are skipped for locked orders and when no division is chosen.
			if(!checkInventory || (object)this.cboFrom.Value==DBNull.Value || this.cboFrom.Value==null)
			{
				return true;
			}

			// Divisions that do not use inventory on invoices always pass.
			if(!ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions","UseInventoryOnInvoices",this.cboFrom.Value)))
			{
				return true;
			}

			foreach(DataRow R in dsOrders.MemberOrderDetails.Rows)
			{
				// Make sure the row isn't deleted
				if(R.RowState!=DataRowState.Deleted)
				{
					// Only units not yet removed from inventory are checked. For 5 units with 2
					// removed, Left is 3.
					if(ConvertEx.ToInt(R["Units"])>ConvertEx.ToInt(R["InventoryRemoved"]))
					{
						int Left=ConvertEx.ToInt(R["Units"])-ConvertEx.ToInt(R["InventoryRemoved"]);

						// Products flagged as sellable without inventory, and lines without a
						// product, are not checked.
						if(!Validation.Null(R["ProductID"]) && !ConvertEx.ToBool(SQLUtils.Value("Products","CanSellWithoutInventory",R["ProductID"])))
						{
							// A missing warehouse stops the whole check at once with a prompt.
							if((object)this.cboWarehouse.Value==DBNull.Value || this.cboWarehouse.Value==null)
							{
								MessageBox.Show(this,"Please select a Warehouse to check the availability of the Products.");
								return false;
							}

							// Available stock is the warehouse quantity minus units allocated to
							// items other than this order's ID.
							int IsLeft=Caltanex.SQL.Utils.IntValue(@"SELECT ISNULL(Inventory.Quantity, 0) - ISNULL((SELECT SUM(Units) FROM InventoryAllocated WHERE InventoryAllocated.InventoryID = Inventory.ID AND InventoryAllocated.ItemID <> '"+ID+@"'), 0) AS Quantity FROM Inventory LEFT OUTER JOIN InventoryAllocated ON Inventory.ID = InventoryAllocated.InventoryID WHERE Inventory.WarehouseID = '"+this.cboWarehouse.Value+@"' AND Inventory.ProductID = '"+R["ProductID"]+"'",con);

							// With Left 3 and only 2 available, the row is marked and HasError is
							// set.
							if(IsLeft<Left)
							{
								R.RowError="The selected quantity is unavailable. There are currently "+IsLeft.ToString()+" units available in the selected Warehouse.";
								
								HasError=true;
								// When AddToShipment is true, the user may open a reorder wizard
								// for that product and warehouse, one row at a time.
								if(AddToShipment && MessageBox.Show(this,"The selected quantity is greater than the number of items in the warehouse. ("+IsLeft.ToString()+" items available)\r\nWould you like to re-order the product now?","Order Product?",MessageBoxButtons.YesNo)==DialogResult.Yes)
								{
									frmWizardAddProductToShipment NewOrder=new frmWizardAddProductToShipment((Guid)R["ProductID"],(Guid)this.cboWarehouse.Value);
									NewOrder.ShowDialog(this);
								}
							}
							else
							{
								// A row that now fits has its earlier error cleared.
								R.RowError=string.Empty;
							}
						}
					}
				}
			}

			if(HasError)
			{
				// The summary message is shown only when per-row prompts were not offered.
				if(!AddToShipment)
				{
					MessageBox.Show(this,"One or more of the selected Products are not available from the current Inventory of the selected Warehouse.\nPlease adjust the number units or selected a different Warehouse.");
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion

		protected override void Print()
		{
			// Previews the order report for this order's ID.
			clsEvolution.PrintPreview(new Evolution.Reports.Orders.rptOrder(ID),this);
		}

		#region Events

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Adds a grid line tied to this order with the order date and 1 unit.
			Common.AddDataTableRow(ref fgDetails,dsOrders.MemberOrderDetails,new FieldValuePair("MemberOrderID",this.ID),new FieldValuePair("Date",this.dtOrder.Value),new FieldValuePair("Units",1),"ProductID");
		}

		/// <summary>
		/// Resets everything that depends on the division: product search, product names,
		/// warehouses, reps, invoice button and shipping cost.
		/// </summary>
		private void cboFrom_ValueChanged(object sender, System.EventArgs e)
		{
			GiveTotal();

			if(!cboFrom.IsNull)
			{
				Evolution.User_Controls.fgSearchCombo NewCombo=new Evolution.User_Controls.fgSearchCombo();
				// The product editor searches only the chosen division's products.
				NewCombo.DropDownControl=new frmSearchProducts((Guid)cboFrom.Value,false);
				this.fgDetails.Cols["ProductID"].Editor=NewCombo;
				// The name map starts empty; names are added as products are picked in
				// fgDetails_AfterEdit.
				this.fgDetails.Cols["ProductID"].DataMap=new Caltanex.SQL.DataTableDictionary();

				//Fill the warehouses dropdown
				Evolution.Common.FillDropDownList("SELECT ID, Name FROM Warehouses WHERE OwnerID IS NULL OR OwnerID = '"+this.cboFrom.Value+"' ORDER BY Name",ref cboWarehouse,"ID","Name");
				// A single warehouse is selected automatically.
				if(cboWarehouse.Items.Count==1){cboWarehouse.SelectedIndex=0;}

				Application.DoEvents();
				
				//Fill Sales Rep
				Evolution.Common.FillDropDownList("SELECT ID, FullName FROM Users WHERE (SELECT COUNT(*) FROM CompanyDivisionUsers WHERE CompanyDivisionUsers.UserID = Users.ID AND CompanyDivisionUsers.CompanyDivisionID = '"+this.cboFrom.Value+@"') > 0 ORDER BY FullName",ref cboSalesRep,"ID","FullName");

				// BDC rep shares the same item collection as the sales rep.
				this.cboBDCRep.Items=this.cboSalesRep.Items;
			}
			else
			{
				this.cboWarehouse.Items.Clear();
								
				//Fill Sales Rep
				this.cboSalesRep.Items.Clear();
				this.cboBDCRep.Items.Clear();
			}

			// Invoice creation needs selected lines, a member, a division and direct invoicing
			// allowed.
			this.btnToInvoice.Visible=this.fgDetails.Rows.Selected.Count>0&&(!this.cboTo.IsNull && !this.cboFrom.IsNull && this.allowDirectInvoicing);
			
			CalculateShipping();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The confirmation appears only when the user's ConfirmDeletions setting is on. Totals
			// and Change() run only when DeleteRows reports success.
			if(((User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete these invoice item(s)?","Delete Confirmation",MessageBoxButtons.YesNo)==DialogResult.Yes) || !User.ConfirmDeletions) && Common.DeleteRows(ref fgDetails)){GiveTotal();Change();}
		}

		/// <summary>
		/// Reacts to a finished cell edit by column. Every edit, in any column, ends with Change().
		/// </summary>
		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			switch(this.fgDetails.Cols[e.Col].Name)
			{
				case "ProductID":

					// Save the product name
					((Caltanex.SQL.DataTableDictionary)this.fgDetails.Cols["ProductID"].DataMap).Add(fgDetails[e.Row,e.Col],((Evolution.User_Controls.fgSearchCombo)this.fgDetails.Cols["ProductID"].Editor).Text);

					// Get the product price
					try
					{
						// Price is the normal price and Discount is the discounted price for this
						// member and division. Missing From, To or product makes the casts throw,
						// and the catch keeps the old values.
						decimal Price=Common.ProductPrice((Guid)this.cboFrom.Value,(Guid)fgDetails[e.Row,"ProductID"],(Guid)cboTo.Value,false);
						decimal Discount=Common.ProductPrice((Guid)this.cboFrom.Value,(Guid)fgDetails[e.Row,"ProductID"],(Guid)cboTo.Value,true);

						fgDetails[e.Row,"Cost"]=Price;
						// The Discount column holds the reduction, not the discounted price. For
						// price 100 and discounted price 80 it stores 20; otherwise it stores 0.
						if(Discount>0 && Discount<Price)
						{
							fgDetails[e.Row,"Discount"]=Price-Discount;
						}
						else
						{
							fgDetails[e.Row,"Discount"]=new decimal(0);
						}
					}
					catch{}

					CheckInventory(true);
					GiveTotal();
					break;
				
				case "Cost":
					GiveTotal();
					break;
				
				case "Units":

					// Stock is checked only when the line has a product.
					if(!Validation.Null(fgDetails[e.Row,"ProductID"]) && ConvertEx.ToString(fgDetails[e.Row,"ProductID"])!=string.Empty)
					{
						CheckInventory(true);
					}

					GiveTotal();
					break;
			}

			Change();
		}

		/// <summary>
		/// Creates an invoice from the selected lines after checks.
		/// </summary>
		private void btnToInvoice_Click(object sender, System.EventArgs e)
		{
			// Status 6 is required before an invoice can be made.
			if(ConvertEx.ToByte(cboStatus.Value)!=6)
			{
				MessageBox.Show(this,"You must complete this Order before an Invoice can be created.","Incomplete Order");
				return;
			}
			
			// The record must pass the base class validation first.
			if(!this.ValidateRecord())return;

			Guid[] Items=new System.Guid[this.fgDetails.Rows.Selected.Count];

			for(int i=0;i<this.fgDetails.Rows.Selected.Count;i++)
			{
				// Collects the detail IDs of the selected rows for the invoice form.
				Items[i]=(Guid)this.fgDetails.Rows.Selected[i]["ID"];
			}
			// The invoice opens as a child of the same MDI parent and is not modal.
			frmAddInvoice NewAdd=new frmAddInvoice((Guid)cboTo.Value,ID,Items);
			NewAdd.MdiParent=this.MdiParent;
			NewAdd.Show();
		}

		private void fgDetails_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			this.btnToInvoice.Visible=this.fgDetails.Rows.Selected.Count>0&&(!this.cboTo.IsNull && !this.cboFrom.IsNull && this.allowDirectInvoicing);
			// Discount pricing is offered only while lines are selected.
			this.btnDiscount.Visible=this.fgDetails.Rows.Selected.Count>0;
		}

		private void cboTo_ValueChanged(object sender, System.EventArgs e)
		{
			this.btnToInvoice.Visible=this.fgDetails.Rows.Selected.Count>0&&(!this.cboTo.IsNull && !this.cboFrom.IsNull && this.allowDirectInvoicing);

			// Returns early while the form is not yet shown; the constructors fill the addresses
			// themselves.
			if(!this.Visible)
			{
				return;
			}
			if(!cboTo.IsNull)
			{
				// A new member brings its billing and shipping addresses, which may change the
				// shipping cost.
				FillAddresses((Guid)this.cboTo.Value);
			}
			else
			{
				this.btnShippingAddress.Enabled=false;
			}
			
			CalculateShipping();
		}

		/// <summary>
		/// Checking Tax 1 is refused when the member has an exemption for Tax1ID. Unchecking offers
		/// to record an exemption when none exists.
		/// </summary>
		private void chkTax1_Click(object sender, System.EventArgs e)
		{
			if(this.chkTax1.Checked)
			{
				// The test is true when the exemption count is not 0.
				if(ConvertEx.ToBool(!(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax1ID+"')"))==0)))
				{
					Evolution.frmAddOrder F=this;
					MessageBox.Show(F,"You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: "+((SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax1ID+"')"))).ToString());
					this.chkTax1.Checked=false;
				}
			}
			else
			{
				if(ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax1ID+"')"))==0))
				{
					if(MessageBox.Show(this,"This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?","Confirm Tax Exemption",MessageBoxButtons.YesNo)==DialogResult.Yes)
					{
						// The exemption form opens as a non-modal MDI child.
						frmAddTaxExemption F=new frmAddTaxExemption(new Guid(((object)this.dataBinding.GetField("MemberID")).ToString()),new Guid(((object)this.dataBinding.GetField("CompanyDivisionID")).ToString()),true);
						F.MdiParent=MdiParent;
						F.Show();
					}
				}
			}
			this.GiveTotal();
		}

		/// <summary>
		/// Same as chkTax1_Click for Tax2ID, except the exemption form opens modally.
		/// </summary>
		private void chkTax2_Click(object sender, System.EventArgs e)
		{
			if(this.chkTax2.Checked)
			{
				if(ConvertEx.ToBool(!(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax2ID+"')"))==0)))
				{
					Evolution.frmAddOrder F=this;
					MessageBox.Show(F,"You cannot apply this tax. The Contact has a tax exemption number on file.\nExemption Reason: "+((SQLUtils.Value("SELECT Description FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax2ID+"')"))).ToString());
					this.chkTax2.Checked=false;
				}
			}
			else
			{
				if(ConvertEx.ToBool(Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '"+((object)this.dataBinding.GetField("MemberID")).ToString()+"') AND (CompanyDivisionTaxID = '"+Tax2ID+"')"))==0))
				{
					if(MessageBox.Show(this,"This Contact does not have a tax exemption number on file. Do you want to enter a tax exemption number now?","Confirm Tax Exemption",MessageBoxButtons.YesNo)==DialogResult.Yes)
					{
						frmAddTaxExemption F=new frmAddTaxExemption(new Guid(((object)this.dataBinding.GetField("MemberID")).ToString()),new Guid(((object)this.dataBinding.GetField("CompanyDivisionID")).ToString()),true);
						F.ShowDialog(this);
					}
				}
			}
			this.GiveTotal();
		}

		private void btnShippingMethodNew_Click(object sender, System.EventArgs e)
		{
			// Opens the options window at the shipping methods page, then reloads the list so new
			// methods appear.
			Evolution.frmOptions NewFrm=new Evolution.frmOptions(@"Accounting\Shipping Methods");
			NewFrm.ShowDialog(this.MdiParent);
			Evolution.Common.FillDropDownList(ref cboShippingMethod,"ShippingMethods","ID","Name");
		}

		private void frmAddOrder_Activated(object sender, System.EventArgs e)
		{
							
		}
        
		private void btnBillingAddress_Click(object sender, System.EventArgs e)
		{
			// The form's Changed flag is passed by reference to the address editor along with the
			// current text.
			this.txtBillingAddress.Text=Evolution.Windows.frmAddress.EditAddress(ref this.Changed,this.txtBillingAddress.Text);
		}

		private void btnFreightTermsNew_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the shipping methods button, for freight terms.
			frmOptions NewFrm=new frmOptions(@"Accounting\Freight Terms");
			NewFrm.ShowDialog(this.MdiParent);
			Common.FillDropDownList(ref cboFreightTerms,"FreightTerms","ID","Name");
		}

		private void btnShippingAddress_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows the address menu at the click point, relative to the button.
			this.mnuShippingAddresses.Show(this.btnShippingAddress,new System.Drawing.Point(e.X,e.Y));
		}

		/// <summary>
		/// Saves a new shipping address for the member in cboTo and makes it the current shipping
		/// address.
		/// </summary>
		private void mnuShippingAddressAdd_Click(object sender, System.EventArgs e)
		{
			Evolution.Windows.frmAddress frmAddAddress=new Evolution.Windows.frmAddress(string.Empty,string.Empty);

			if(frmAddAddress.ShowDialog(this.MdiParent)==DialogResult.OK)
			{
				// Identifier and address go in as parameters; null values become DBNull.
				using(System.Data.SqlClient.SqlCommand cmdInsert=new System.Data.SqlClient.SqlCommand("INSERT INTO MemberShippingAddresses (ModifiedByID, MemberID, Identifier, Address) VALUES ('"+User.UserID+"', '"+this.cboTo.Value+"', @Identifier, @Address)",con))
				{
					cmdInsert.Parameters.Add("@Identifier",SqlDbType.NVarChar).Value=(object)frmAddAddress.Identifier ?? DBNull.Value;
					cmdInsert.Parameters.Add("@Address",SqlDbType.NVarChar).Value=(object)frmAddAddress.Address ?? DBNull.Value;

					// Opens the connection only if it was closed, and restores that state
					// afterwards.
					bool wasClosed=con.State==ConnectionState.Closed;
					if(wasClosed){con.Open();}
					try
					{
						cmdInsert.ExecuteNonQuery();
					}
					finally
					{
						if(wasClosed){con.Close();}
					}
				}
				
				this.txtShippingAddress.Text=frmAddAddress.Address;
				CalculateShipping();

				// Adds a menu item for the new address without re-querying the list.
				MenuItem mnu=this.mnuShippingAddresses.MenuItems.Add(frmAddAddress.Identifier);
				mnu.Click+=new EventHandler(this.mnuShippingAddress_Click);
				Change();
			}
		}

		/// <summary>
		/// Looks up the clicked address by the member on the record and the menu item's text, and
		/// uses the first match.
		/// </summary>
		private void mnuShippingAddress_Click(object sender, System.EventArgs e)
		{
			if(sender==null)
			{
				return;
			}

			using(System.Data.SqlClient.SqlDataAdapter daShippingAddresses=new System.Data.SqlClient.SqlDataAdapter("SELECT ID, Identifier, Address FROM MemberShippingAddresses WHERE MemberID = '"+this.dataBinding["MemberID"]+"' AND Identifier = @Identifier",con))
			using(DataTable dtShippingAddresses=new DataTable())
			{
				daShippingAddresses.SelectCommand.Parameters.Add("@Identifier",SqlDbType.NVarChar).Value=(object)((MenuItem)sender).Text ?? DBNull.Value;
				daShippingAddresses.Fill(dtShippingAddresses);

				// If no row matches, the current address and cost are kept.
				if(dtShippingAddresses.Rows.Count>0)
				{
					this.txtShippingAddress.Text=ConvertEx.ToString(dtShippingAddresses.Rows[0]["Address"]);
					CalculateShipping();
					Change();
				}
			}
		}

		private void btnPaymentTermsNew_Click(object sender, System.EventArgs e)
		{
			frmOptions NewFrm=new frmOptions(@"Accounting\Payment Terms");
			NewFrm.ShowDialog(this.MdiParent);
			Common.FillDropDownList(ref cboPaymentTerms,"PaymentTerms","ID","Name");
		}

		/// <summary>
		/// Passes the detail table and the selected line IDs to the markup dialog, which works on
		/// those rows; totals are recomputed after it closes.
		/// </summary>
		private void btnDiscount_Click(object sender, EventArgs e)
		{
			Guid[] Items=new System.Guid[this.fgDetails.Rows.Selected.Count];

			for(int i=0;i<this.fgDetails.Rows.Selected.Count;i++)
			{
				Items[i]=(Guid)this.fgDetails.Rows.Selected[i]["ID"];
			}

			frmPriceListMarkup NewFrm=new frmPriceListMarkup(this.dsOrders.MemberOrderDetails,Items);
			NewFrm.ShowDialog(this);


			this.GiveTotal();
		}

		#endregion

		/// <summary>
		/// The Discount column's "..." combo list gives it a cell button, which opens the same
		/// dialog as btnDiscount.
		/// </summary>
		private void fgDetails_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if(this.fgDetails.Cols[e.Col].Name=="Discount")
			{
				this.btnDiscount_Click(sender,System.EventArgs.Empty);
			}
		}

		private void cboWarehouse_ValueChanged(object sender, System.EventArgs e)
		{
			// A new warehouse re-runs the stock check with per-row reorder prompts.
			CheckInventory(true);
		}

		private void cboShippingMethod_ValueChanged(object sender, System.EventArgs e)
		{
			// A new method changes the shipping cost and, through GiveTotal, the grand total.
			CalculateShipping();
		}
        
	}
}
