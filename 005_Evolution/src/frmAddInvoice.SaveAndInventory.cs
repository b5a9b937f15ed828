/*
 * Opens an invoice from an appointment attendee and adds one billable detail line priced from the
 * attendee's availability rate. If an incomplete invoice for the same bill-to member exists, the
 * user may reopen it. At save time, SaveAccounts and UpdateInventoryTradeIns queue journal and
 * inventory commands on a shared SQLTransactionEx. CheckInventory compares outstanding detail
 * units with warehouse stock and can offer a reorder. All of them read the same typed dataset,
 * data binding and ID.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RalbeZo;
using Caltanex.SQL;
using Caltanex;

namespace Evolution
{
	public partial class frmAddInvoice : Evolution.Windows.frmDefaultDialog
	{
		public frmAddInvoice(System.Guid AppointmentID, System.Guid MemberStaffID, System.Guid UserStreamID): base(Windows.frmBaseForm.InitialStates.Locked, true, false)
		{
			// The flag is set before anything else so that CheckInventory runs its stock checks
			// for invoices built through this constructor.
			checkInventory = true;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Fill datasets
			FillLists();

			// The bill-to member is the MemberID of the MemberPersons row keyed by MemberStaffID.
			System.Guid BillToMemberID = (System.Guid)SQLUtils.Value("MemberPersons", "MemberID", MemberStaffID);
			// The Yes/No question is asked only when the count is above zero, because &&
			// short-circuits. Answering No, or having no open invoice, takes the else branch and
			// creates a new invoice.
			if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Invoices WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Complete = 0 AND BillToMemberID = '" + BillToMemberID + "'", con)) > 0
				&& MessageBox.Show(this, "There is already an invoice that is in progress for this Company/Individual. Would you like to open that invoice? (Choosing no will create a new invoice)", "Create Invoice", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
			{
				// Create Data Binding
				dataBinding.ID = Caltanex.SQL.Utils.Value("SELECT ID FROM Invoices WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Complete = 0 AND BillToMemberID = '" + BillToMemberID + "'", con);	
			
				// Fill Details
				daInvoiceDetails.SelectCommand.Parameters["@InvoiceID"].Value = ID;
				daInvoiceDetails.Fill(frmAddInvoiceds.InvoiceDetails);
				// AcceptChanges leaves the loaded rows Unchanged, so a later update sends only the
				// user's own edits.
				frmAddInvoiceds.InvoiceDetails.AcceptChanges();

				// Fill Products drop down
				FillProductDropDowns();
			
				// Fill Details
				daInvoiceDetails.SelectCommand.Parameters["@InvoiceID"].Value = ID;
				daInvoiceDetails.Fill(frmAddInvoiceds.InvoiceDetails);
				frmAddInvoiceds.InvoiceDetails.AcceptChanges();

				// Fill Pre Deductions
				daPreDeductions.SelectCommand.Parameters["@InvoiceID"].Value = ID;
				daPreDeductions.Fill(frmAddInvoiceds.InvoicePreDeductions);
				frmAddInvoiceds.InvoicePreDeductions.AcceptChanges();

				// Fill Post Deductions
				daPostDeductions.SelectCommand.Parameters["@InvoiceID"].Value = ID;
				daPostDeductions.Fill(frmAddInvoiceds.InvoicePostDeductions);
				frmAddInvoiceds.InvoicePostDeductions.AcceptChanges();

				//fill trade ins
				daTradeIns.SelectCommand.Parameters["@InvoiceID"].Value = ID;
				daTradeIns.Fill(frmAddInvoiceds.InvoiceTradeIns);
				frmAddInvoiceds.InvoiceTradeIns.AcceptChanges();

				// Update Caption
				this.Text = "Edit Invoice";
				// For a reopened invoice, the entered-by label shows the user name of the UserID
				// stored on the invoice, not the current user.
				lblEnteredBy.Text = ConvertEx.ToString(SQLUtils.Value("Users", "UserName", dataBinding.GetField("UserID")));
			}
			else
			{
				// A new invoice is bound to the current user's division and dated today. Its
				// payment terms are copied from the bill-to member's PaymentTermsID.
				dataBinding.AddNew(	new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID)
					, new FieldValuePair("BillToMemberID", BillToMemberID)
					, new FieldValuePair("InvoiceDate", DateTime.Today)
					, new FieldValuePair("EntryDate", DateTime.Today)
					, new FieldValuePair("UserID",User.UserID)
					, new FieldValuePair("PaymentTermID", SQLUtils.Value("Members", "PaymentTermsID", BillToMemberID)));

				// ID is taken from the new binding so that the detail row added below points at
				// this invoice.
				ID = (System.Guid)dataBinding.ID;

				// Update Caption
				this.Text = "Add Invoice";
				lblEnteredBy.Text = User.UserName;
				lblInvoiceNo.Text = "New";
			}

			// Default Hours
			int End = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT TimeTo FROM AppointmentMemberStaffAttendees WHERE MemberStaffID = '" + MemberStaffID + "' AND AppointmentID = '" + AppointmentID + "'", con));
			// Time is the attendee's TimeTo minus TimeFrom. It is divided by 60 below, so each 60
			// of it counts as one unit.
			int Time = (End - Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT TimeFrom FROM AppointmentMemberStaffAttendees WHERE MemberStaffID = '" + MemberStaffID + "' AND AppointmentID = '" + AppointmentID + "'", con)));
			// With no matching availability row, or a rate of zero or less, the defaults stand:
			// cost 0 and one unit.
			decimal BillRate = 0;
			float Units = 1;
			// Finds the bill rate and billable increment of the user stream's availability period
			// covering the appointment date; a null ToDate leaves the period open-ended. Only the
			// first row is used.
			using (System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT UserAvailability.BillRate, UserAvailability.BillableIncrement FROM AppointmentAttendees INNER JOIN UserAvailability ON AppointmentAttendees.UserStreamID = UserAvailability.UserStreamID INNER JOIN Appointments ON AppointmentAttendees.AppointmentID = Appointments.ID WHERE (UserAvailability.ToDate IS NULL OR UserAvailability.ToDate >= Appointments.[Date]) AND UserAvailability.FromDate <= Appointments.[Date] AND AppointmentAttendees.UserStreamID = '" + UserStreamID + "' AND AppointmentAttendees.AppointmentID = '" + AppointmentID + "'", con))
			{
				if (dt.Rows.Count > 0)
				{
					BillRate = ConvertEx.ToDecimal(dt.Rows[0]["BillRate"]);
					if (BillRate > 0)
					{
						int BillableIncrement = ConvertEx.ToInt(dt.Rows[0]["BillableIncrement"]);

						// default units
						Units = Time / 60;
						if (BillableIncrement > 0)
						{
							// Minutes holds the remainder past whole hours. For Time = 95, this is
							// (1.583 - 1) * 60 = 35.
							int Minutes = (Convert.ToInt32((((float) Time / 60) - (Time / 60)) * 60));

							// The remainder is rounded up to the next multiple of
							// BillableIncrement. For 35 minutes with an increment of 15, (35 + 14)
							// / 15 = 3 gives 45 minutes, so Units = 1 + 0.75 = 1.75. With no
							// increment, Units keeps only the whole hours.
							Units = (float)(Units + (((Convert.ToSingle(((Minutes + BillableIncrement - 1) / BillableIncrement) * BillableIncrement) / 60))));
						}
					}
				}
			}

			// Round units to 2 decimals
			Units = Convert.ToSingle(Math.Round(Units, 2));

			// Billing product of the user
			object BillingProductID = Caltanex.SQL.Utils.Value("SELECT Users.BillingProductID FROM UserStreams INNER JOIN Users ON UserStreams.UserID = Users.ID WHERE UserStreams.ID = '" + UserStreamID + "'", con);
			// When the user has no billing product, the line is added with Guid.Empty as its
			// product.
			System.Guid ProductID = System.Guid.Empty;
			if (!Validation.Null(BillingProductID))
				ProductID = (System.Guid)BillingProductID;

			// A detail row is added in both branches, so a reopened invoice also gains a line for
			// this appointment, dated today and costed at BillRate per unit.
			frmAddInvoiceds.InvoiceDetailsRow row = frmAddInvoiceds.InvoiceDetails.NewInvoiceDetailsRow();
			row.ID = System.Guid.NewGuid();
			row.Date = DateTime.Today;
			row.InvoiceID = ID;
			row.ProductID = ProductID;
			row.Units = Units;
			row.Cost = BillRate;
			row.Modified = DateTime.UtcNow;
			row.AppointmentID = AppointmentID;
			frmAddInvoiceds.InvoiceDetails.AddInvoiceDetailsRow(row);

			// Product name in the grid
			fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary();
			// The region comes from the selected division's default language. When one exists, the
			// division-specific model and name are preferred over the product's own.
			object RegionID = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + cboFrom.Value + "') AND (isDefault = 1)");
			if (!Validation.Null(RegionID))
				((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(ProductID, SQLUtils.StringValue("SELECT Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" + cboFrom.Value + "') AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " WHERE (Products.ID = '" + ProductID + "')"));
			else
				((Caltanex.SQL.DataTableDictionary)fgDetails.Cols["ProductID"].DataMap).Add(ProductID, SQLUtils.StringValue("SELECT Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE Products.ID = '" + ProductID + "'"));

			// The totals are computed, then the form is marked changed so the new line is treated
			// as unsaved.
			GiveTotal();
			this.Change();
		}
	
		private void FillLists()
		{ 
			// The From list shows only divisions of the current user's company. The To field uses
			// the member search form as its drop-down.
			Common.FillDropDownList(ref cboFrom, "CompanyDivisions", "ID", "Name", "CompanyID = '" + User.CompanyID + "'");
			cboTo.DropDownControl = new frmSearchMembers();
			Common.FillDropDownList(ref cboTerms, "PaymentTerms", "ID", "Name");
			fgDetails.Cols["Date"].Editor = new Evolution.User_Controls.fgDateCombo();
		}

		private void FillProductDropDowns()
		{
			// Nothing is mapped until a division is selected in cboFrom.
			if (!cboFrom.IsNull)
			{
				object o = SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + cboFrom.Value + "') AND (isDefault = 1)");
				if(!Validation.Null(o))
				{
					// The map lists only products already stored on this invoice's detail rows,
					// using the same region-aware naming as the constructor.
					fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Name = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM InvoiceDetails INNER JOIN Products ON InvoiceDetails.ProductID = Products.ID LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND (ProductDivisionInfo.CompanyDivisionID = '" + cboFrom.Value + "') AND ProductDivisionInfo.RegionID = " + o.ToString() + " WHERE (InvoiceDetails.InvoiceID = '" + ID + "') ORDER BY Name", "ID", "Name", con);
				}
				else
				{
					fgDetails.Cols["ProductID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM InvoiceDetails INNER JOIN Products ON InvoiceDetails.ProductID = Products.ID WHERE InvoiceDetails.InvoiceID = '" + ID + "' ORDER BY Name", "ID", "Name", con);
				}
				// The trade-ins grid shares the same map object, so both grids show identical
				// product names.
				fgTradeIns.Cols["ProductID"].DataMap = fgDetails.Cols["ProductID"].DataMap;
			}
		}	
		#region Dispose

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
		#endregion

		#region Save
		private bool SaveAccounts(SQLTransactionEx sTrans)
		{
			// The total per income account is the sum of (Cost - Discount) * Units over the
			// invoice's stored details, with a null discount treated as zero. Each sum becomes one
			// debit journal line.
			using (System.Data.DataTable dt = SQLUtils.DataTable("SELECT SUM((InvoiceDetails.Cost - ISNULL(InvoiceDetails.Discount, 0)) * InvoiceDetails.Units) AS Total, ProductAccounting.IncomeAccountID FROM ProductAccounting INNER JOIN InvoiceDetails ON ProductAccounting.ProductID = InvoiceDetails.ProductID WHERE (InvoiceDetails.InvoiceID = '" + dataBinding.ID + "') GROUP BY ProductAccounting.IncomeAccountID"))
			{
				foreach (System.Data.DataRow dr in dt.Rows)
				{
					sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + ID + "', '" + dr["IncomeAccountID"] + "', " + dr["Total"] + ")");
				}
			}

			// Rows deleted in the grid are skipped, so only live pre-deductions and
			// post-deductions are journalled, each debiting its GL account by its amount.
			foreach (frmAddInvoiceds.InvoicePreDeductionsRow dr in frmAddInvoiceds.InvoicePreDeductions)
				if (dr.RowState != System.Data.DataRowState.Deleted)
					sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + ID + "', '" + dr.GLAccountID + "', " + dr.Amount + ")");
			
			foreach (frmAddInvoiceds.InvoicePostDeductionsRow dr in frmAddInvoiceds.InvoicePostDeductions)
				if (dr.RowState != System.Data.DataRowState.Deleted)
					sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + ID + "', '" + dr.GLAccountID + "', " + dr.Amount + ")");
			
			foreach (frmAddInvoiceds.InvoiceTradeInsRow dr in frmAddInvoiceds.InvoiceTradeIns)
				if (dr.RowState != System.Data.DataRowState.Deleted)
				{
					#region Trade In Asset
					// A trade-in with no asset account for this product and division gets no asset
					// credit, but its tax lines below are still checked.
					System.Guid AccountID = clsEvolution.ProductAssetAccount(dr.ProductID, (System.Guid)cboFrom.Value);

					if (AccountID != System.Guid.Empty)
						sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Credit) VALUES ('" + User.UserID + "', '" + AccountID + "', '" + dr.ID + "', 10," + dr.Price + ")");
					#endregion

					#region Taxes
					// A tax debit on a trade-in is queued only when the invoice has that tax and
					// the product's accounting includes it. The amount comes from ReturnTaxAmount
					// for the trade-in price.
					if (!Validation.Null(dataBinding["Tax1ID"])
						&& Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr.ProductID + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dataBinding["Tax1ID"] + "'", con) != 0)
						sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dataBinding["Tax1ID"]) + "', '" + dr.ID + "', 10," + clsEvolution.ReturnTaxAmount((System.Guid)dataBinding["Tax1ID"], (System.Guid)dataBinding["CompanyDivisionID"], (System.Guid)dataBinding["BillToMemberID"], dr.Price) + ")");

					if (!Validation.Null(dataBinding["Tax2ID"])
						&& Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = '" + dr.ProductID + "' AND ProductAccountTaxes.CompanyDivisionTaxID = '" + dataBinding["Tax2ID"] + "'", con) != 0)
						sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dataBinding["Tax2ID"]) + "', '" + dr.ID + "', 10," + clsEvolution.ReturnTaxAmount((System.Guid)dataBinding["Tax2ID"], (System.Guid)dataBinding["CompanyDivisionID"], (System.Guid)dataBinding["BillToMemberID"], dr.Price) + ")");
					#endregion
				}

			// The invoice-level tax totals are journalled only when nonzero, each against its
			// tax's account.
			if (Convert.ToDecimal(txtTax1.Value) != 0)
				sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + ID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dataBinding["Tax1ID"]) + "', " + txtTax1.Value + ")");
			if (Convert.ToDecimal(txtTax2.Value) != 0)
				sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, ItemID, CompanyDivisionAccountID, Debit) VALUES ('" + User.UserID + "', '" + ID + "', '" + SQLUtils.StringValue("CompanyDivisionTaxes", "AccountID", dataBinding["Tax2ID"]) + "', " + txtTax2.Value + ")");
									
			// Every entry is only added to sTrans, and the method returns true whether or not any
			// command was added.
			return true;
		}
		#endregion

		#region Inventory
		private bool UpdateInventoryTradeIns(SQLTransactionEx sTrans)
		{
			try
			{
				// The keys are "warehouse|product". An Inventory row created here is remembered,
				// so a later trade-in of the same pair reuses its ID instead of queuing a second
				// INSERT.
				System.Collections.Generic.Dictionary<string, System.Guid> NewInventory = new System.Collections.Generic.Dictionary<string, System.Guid>();
				foreach (Evolution.frmAddInvoiceds.InvoiceTradeInsRow dr in frmAddInvoiceds.InvoiceTradeIns)
					if (dr.RowState != DataRowState.Deleted)
					{
						System.Guid InventoryID = System.Guid.Empty;
						#region Inventory
						string InventoryKey = dr.WarehouseID + "|" + dr.ProductID;
						if (NewInventory.ContainsKey(InventoryKey))
							InventoryID = NewInventory[InventoryKey];
						else if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Inventory WHERE WarehouseID = '" + dr.WarehouseID + "' AND ProductID = '" + dr.ProductID + "'", con)) > 0)
							InventoryID = (System.Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + dr.WarehouseID + "' AND ProductID = '" + dr.ProductID + "'", con);
						else
						{
							InventoryID = System.Guid.NewGuid();
							NewInventory.Add(InventoryKey, InventoryID);
							sTrans.AddCommand("INSERT INTO Inventory (ID, WarehouseID, ProductID, ModifiedByID) VALUES('" + InventoryID + "', '" + dr.WarehouseID + "', '" + dr.ProductID + "', '" + User.UserID + "')");
						}
						#endregion

						#region InventoryItems
						// Each trade-in becomes one inventory item. The trade-in ID is stored as
						// the ShipmentID, the price as the valuation, and the serial number is
						// passed through SQLSafeString.
						sTrans.AddCommand("INSERT INTO InventoryItems (InventoryID, ShipmentID, ModifiedByID, Valuation, SerialNo) VALUES ('" + InventoryID + "', '" + dr.ID + "', '" + User.UserID + "', " + dr.Price + ", '" + Caltanex.SQL.Utils.SQLSafeString(dr.SerialNo) + "')");
						#endregion

						#region Inventory Quantity
						// Quantity rises by exactly one per trade-in row, whatever the row holds.
						sTrans.AddCommand("UPDATE Inventory SET Quantity = Quantity + 1, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + InventoryID + "'");
						#endregion
                    }
				return true;
			}
			catch (Exception exc)
			{
				// Any failure is rethrown with an invoice-specific message that wraps the original
				// exception.
				throw new Exception ("Error Updating Inventory on Invoice.", exc);
			}
		}

		private bool CheckInventory(bool AddToShipment)
		{
			bool Warning = false;

			// The checks run only when the flag is set, a division is selected and that division
			// uses inventory on invoices; otherwise the method returns true.
			if (checkInventory && cboFrom.Value != DBNull.Value && cboFrom.Value != null)
			{
				if (ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "UseInventoryOnInvoices", cboFrom.Value)))
				{
					#region Check Inventory
					foreach (System.Data.DataRow dr in frmAddInvoiceds.InvoiceDetails.Rows)
						if (dr.RowState != DataRowState.Deleted && ConvertEx.ToInt(dr["Units"]) > ConvertEx.ToInt(dr["InventoryRemoved"]))
						{
							// Rem is the number of units not yet taken from inventory. For
							// example, Units 5 with InventoryRemoved 2 gives Rem 3.
							int Rem = ConvertEx.ToInt(dr["Units"]) - ConvertEx.ToInt(dr["InventoryRemoved"]);

							// Products marked CanSellWithoutInventory, and rows without a product,
							// are not checked.
							if (!Validation.Null(dr["ProductID"]) && !ConvertEx.ToBool(SQLUtils.Value("Products", "CanSellWithoutInventory", dr["ProductID"])))
							{
								if (cboWarehouse.Value == DBNull.Value || cboWarehouse.Value == null)
								{
									MessageBox.Show(this, "Please select a Warehouse to check the availability of the Products.");
									// A missing warehouse stops the check at the first product
									// that needs stock, returning false without checking later
									// rows.
									return false;
								}
								else
								{
									// Available stock is the warehouse quantity minus units
									// allocated to other items. Allocations under this invoice's
									// own ID are excluded, so they are not counted against it.
									int Quantity = Caltanex.SQL.Utils.IntValue("SELECT ISNULL(Inventory.Quantity, 0) - ISNULL((SELECT SUM(Units) FROM InventoryAllocated WHERE InventoryAllocated.InventoryID = Inventory.ID AND InventoryAllocated.ItemID <> '" + ID + "'), 0) AS Quantity FROM Inventory LEFT OUTER JOIN InventoryAllocated ON Inventory.ID = InventoryAllocated.InventoryID WHERE Inventory.WarehouseID = '" + cboWarehouse.Value.ToString() + "' AND Inventory.ProductID = '" + dr["ProductID"].ToString() + "'", con);
                                    
									// With Rem 3 and 2 available, the row is flagged; rows with
									// enough stock have any earlier error cleared.
									if (Quantity < Rem)
									{
										dr.RowError = "The selected quantity is unavailable. There are currently " + Quantity.ToString() + " units available in the selected Warehouse.";
										Warning = true;

										// The reorder offer appears only when AddToShipment is
										// true, once per short row, and opens the shipment wizard
										// for that product and warehouse.
										if (AddToShipment && MessageBox.Show(this, "The selected quantity is greater than the number of items in the warehouse. (" + Quantity.ToString() + " items available)\r\nWould you like to re-order the product now?", "Order Product?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
										{
											frmWizardAddProductToShipment frmNew = new frmWizardAddProductToShipment((System.Guid)dr["ProductID"], (System.Guid)cboWarehouse.Value);
											frmNew.ShowDialog(this);
										}
									}
									else
										dr.RowError = string.Empty;
								}
							}
						}
					#endregion

					if (Warning)
					{
						// When AddToShipment is true the user has already been prompted per row,
						// so the summary message is shown only otherwise. In both cases any
						// shortage returns false.
						if (!AddToShipment)
							MessageBox.Show(this, "One or more of the selected Products are not available from the current Inventory of the selected Warehouse.\nPlease adjust the number units or selected a different Warehouse.");

						return false;
					}
				}
			}

			return true;
		}
		#endregion

		protected override void Print()
		{
			// The preview is built from the invoice ID and owned by this form.
			clsEvolution.PrintPreview(new Evolution.Reports.Accounting.rptInvoice(ID), (Form)this);
		}
	}
}
