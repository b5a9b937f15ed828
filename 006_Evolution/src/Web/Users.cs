/*
 * Data-access component for the web side of the program. It reads and writes member companies
 * (Members), their people (MemberPersons), orders, requests for quotation, addresses and mailing
 * statistics by building SQL text and running it through the Utils helpers on one SqlConnection.
 * Each public method opens that shared connection, runs one or more queries, returns a DataTable,
 * bool or result object, and closes the connection in a finally block, wrapping any failure in a
 * new Exception whose message names the method. RegisterUser validates input and checks for
 * duplicates before handing the inserts to the private AddUser, which works on the connection
 * RegisterUser has already opened. The enums supply the numbers and flags the queries store or
 * test.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;
using System.Web;

namespace Evolution.Web
{
	/// <summary>
	/// Holds one connection for its whole lifetime. Every method opens and closes that same
	/// connection, so calls on one instance are made one at a time and not overlapped.
	/// </summary>
	public class Users : System.ComponentModel.Component
	{
        #region Enumerations

        /// <summary>
        /// These numbers are stored in Members.MemberType. UpdateContactType writes the number
        /// directly, AddUser stores it for new companies, and SaveOrder promotes 5 and 8 to 4.
        /// </summary>
        public enum ContactType
        {
            Suppliers = 1,
            Manufacturers = 2,
            Dealers = 3,
            Customers = 4,
            Leads = 5,
            OtherContacts = 6,
            PersonalContacts = 7,
            Enquiries = 8
        }

        public enum EmployeeTypes
        {
            All = 0,
            Sales = 1,
            Support = 2

        }

        /// <summary>
        /// Bit flags combined with | to choose the columns GetUserInfo selects. Each named value is
        /// a distinct power of two, so Name | Email is 34 and tests true for both. All (1) replaces
        /// the base column list with the full set.
        /// </summary>
        public enum Fields
        {
            All = 1,
            Name = 2,
            CompanyName = 4,
            CompanyID = 8,
            Address = 16,
            Email = 32,
            Website = 64,
            Username = 128,
            Password = 256,
            SecurityTypeName = 512,
            SecurityTypeID = 1024,
            Individual = 2048,
            ID = 4096,
            CompanyMemberType = 8192
        }

        /// <summary>
        /// The same flag scheme as Fields, used by ReturnCompanyInfo over Members columns, so Name
        /// | Email here is 10.
        /// </summary>
        public enum CompanyFields
        {
            All = 1,
            Name = 2,
            Address = 4,
            Email = 8,
            Website = 16
        }

        /// <summary>
        /// Implicit values 0 to 3 in declaration order. UserStatistics maps each one to that same
        /// number when saving the Type column.
        /// </summary>
        public enum StatType
        {
            FileDownload,
            PageVisit,
            ViewedEmail,
            Other

        }

        /// <summary>
        /// Chooses which stored address ReturnUserAddress reads and UpdateUserAddress writes. The
        /// company, second company and shipping addresses live on Members, the user and home
        /// addresses on MemberPersons, and billing resolves to one of the two company slots.
        /// </summary>
        public enum UserAddressTypes
        {
            CompanyAddress = 0,
            UserAddress = 1,
            CompanyAddress2 = 2,
            UserAddressHome = 3,
            ShippingAddress = 4,
            BillingAddress = 5
        }

        #endregion							
		/// <summary>
		/// Designer container. It stays null unless designer code fills it, which is why Dispose
		/// tests it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The one connection every method shares. InitializeComponent creates it, the constructors
		/// give it its connection string, each public method opens it at the start and closes it in
		/// its finally block.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		
		/// <summary>
		/// Constructor used when a container owns the component, so that disposing the container
		/// also disposes this object.
		/// </summary>
		public Users(System.ComponentModel.IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);
			InitializeComponent();

			// Replaces the designer-set connection string with the program-wide one, so the value
			// set in InitializeComponent never reaches a query.
			con.ConnectionString = Program.ConnectionString;
		}


        /// <summary>
        /// Finalizer that closes the connection when the component was never disposed.
        /// </summary>
        ~Users()
        {
            Config.CloseConnection(ref con);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed members are only touched on an explicit Dispose, not on the finalizer path.
            if (disposing)
            {
                Config.CloseConnection(ref con);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
		
		/// <summary>
		/// Stand-alone constructor with the same setup as the container one, minus the
		/// registration.
		/// </summary>
		public Users()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// This has to follow InitializeComponent, which creates con; before that call the
			// field is null.
			con.ConnectionString = Program.ConnectionString;
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.con = new System.Data.SqlClient.SqlConnection();
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=workstation.example;packet size=4096;integrated security=SSPI;data source=db" +
                "server.example;persist security info=False;initial catalog=Evolution";
        }
        #endregion								

        /// <summary>
        /// Saves a shopping cart as one order with its detail lines and returns true. An order ID
        /// already on file also returns true without writing anything, so a repeated submission
        /// does not create a duplicate. The person's company becomes the order's MemberID.
        /// SubTotal, Shipping and GrandTotal are stored exactly as passed, not recalculated.
        /// </summary>
        public bool SaveOrder(Guid OrderID, Guid UserID, Guid DivisionID, DataTable dtShoppingCart, string BillingAddress, string ShippingAddress, string ShippingType, string CreditCardNo, string CreditCardName, int CreditCardExpMonth, int CreditCardExpYear, decimal SubTotal, decimal Shipping, DataTable dtTaxes, decimal GrandTotal, int FulfillmentDirections)
        {
            string ShippingMethod;
            Guid CompanyID;
            decimal Tax1;
            decimal Tax2;
            int CompanyType;

            try
            {
                // Every query below uses con, so it is opened first. The finally block closes it
                // on every path, including the early return for an existing order.
                Config.OpenConnection(ref con);

                // If Order ID Exists in Database, Return 'True'
                if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM MemberOrders WHERE ID = '" + OrderID + "'", con)) > 0) return true;

                // ShippingType is the ID of a ShippingMethodBillingTables row, and the order
                // stores that row's ShipmentMethodID.
                ShippingMethod = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT ShipmentMethodID FROM ShippingMethodBillingTables WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(ShippingType) + "'", con));
                // The cast needs the query to yield a Guid. Anything else throws and is reported
                // as a SaveOrder Error before any order row is written.
                CompanyID = (Guid)Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con);

                // Variables
                Tax1 = 0;
                // Both tax columns are written as zero.
                Tax2 = 0;

                // Build Order
                using (Caltanex.SQL.SQLTransactionEx Transaction = new Caltanex.SQL.SQLTransactionEx(con))
                {
                    // The header and the detail inserts are added to one transaction so that they
                    // are committed together. Status 1 shows as 'Credit Cleared' in
                    // ReturnOrderList, and ModifiedByID is the empty Guid. CreditCardExpiry joins
                    // the month and year digits with no separator: month 3 and year 27 give "327",
                    // month 12 gives "1227".
                    Transaction.AddCommand("INSERT INTO MemberOrders (ModifiedByID, ID, CompanyDivisionID, MemberID, BillToAddress, ShipToAddress, SubTotal, Tax1, Tax2, GrandTotal, ShippingMethodID, CreditCardNo, CreditCardExpiry, NameOnCard, FullFillmentDirections, Status, ShippingCharges) VALUES ('" + Guid.Empty.ToString() + "', '" + OrderID.ToString() + "', '" + DivisionID + "', '" + CompanyID + "', '" + Caltanex.SQL.Utils.SQLSafeString(BillingAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ShippingAddress) + "', " + SubTotal + ", " + Tax1 + ", " + Tax2 + ", " + GrandTotal + ", '" + ShippingMethod + "', '" + Caltanex.SQL.Utils.SQLSafeString(CreditCardNo) + "', '" + CreditCardExpMonth + CreditCardExpYear + "', '" + Caltanex.SQL.Utils.SQLSafeString(CreditCardName) + "', " + FulfillmentDirections + ", 1, " + Shipping + ")");

                    // Loop Through ShoppingCart
                    foreach (DataRow drShoppingCart in dtShoppingCart.Rows)
                    {
                        // Attach order details info
                        Transaction.AddCommand("INSERT INTO MemberOrderDetails (ModifiedByID, MemberOrderID, ProductID, Units, Cost) VALUES ('" + Guid.Empty.ToString() + "', '" + OrderID.ToString() + "', '" + Caltanex.ConvertEx.ToString(drShoppingCart["ProductID"]) + "', " + Caltanex.ConvertEx.ToString(drShoppingCart["Units"]) + ", " + Caltanex.ConvertEx.ToDecimal(Caltanex.ConvertEx.ToDecimal(drShoppingCart["Price"])/Caltanex.ConvertEx.ToDecimal(drShoppingCart["Units"])) + ")");
                    } // Done Loop Through ShoppingCart

                    // By this point each cart row has added a detail line whose Cost is the unit
                    // price, Price divided by Units. For example, Price 30 over 3 Units stores 10,
                    // and Units of 0 throws a divide-by-zero before the commit.
                    Transaction.Commit();
                }

                // Update lead or enquiry to status of customer
                CompanyType = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT MemberType FROM Members WHERE ID = '" + CompanyID + "'", con));
                // This runs after the commit, outside the transaction. MemberType 5 (Leads) and 8
                // (Enquiries) become 4 (Customers) once an order is placed; other types are left
                // alone.
                if (CompanyType == 5 || CompanyType == 8)
                {
                    // Modified is stamped with the database's UTC time, as in the other updates
                    // here.
                    Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), MemberType = 4 WHERE ID = '" + CompanyID + "'", con);
                }

                return true;
            } 
			catch (Exception ex)
			{
				// Keeps only the inner message, so the caller sees which step failed only through
				// that text.
				throw new Exception("SaveOrder Error: " + ex.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Records a request for quotation on behalf of a third party: one MemberRFQs header under
        /// a new ID, plus one MemberRFQDetails row for each detail line that has an Item. The third
        /// party's address is joined with "\n" into three lines, "street", "city, prov", "postal",
        /// followed by "country". It returns false only when UserID has no MemberID; other failures
        /// throw. Each insert runs as its own command, so a failure part-way leaves the rows
        /// already written in place.
        /// </summary>
        public bool SaveRFQ(string CompanyDivisionID, string UserID, string SalesRepID, string ThirdPartyName, string ThirdPartyStreet, string ThirdPartyCity, string ThirdPartyProv, string ThirdPartyPostal, string ThirdPartyCountry, string ThirdPartyPhone, string ThirdPartyPurchaseHistory, string DeliveryRequirements, string DueDate, string HoldPrice, string Notes, string Fax, string Email, string WebSite, string ReferenceNo, DataTable RFQDetails)
        {
            decimal RequestTotal;
            string ThirdPartyAddress;
            DateTime ConvDueDate;
            DateTime ConvHoldPrice;
            string CompanyID;
            Guid MemberRFQID;

            try
            {
                Config.OpenConnection(ref con);

                // Collect Member ID 
                CompanyID = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + Caltanex.SQL.Utils.SQLSafeString(UserID) + "'", con));
                // An empty result from ConvertEx.ToString means no company was found for the
                // person.
                if (CompanyID == string.Empty) return false;

                // Variables
                MemberRFQID = Guid.NewGuid();

                // Format Data
                if (SalesRepID == null || SalesRepID == string.Empty)
                {
                    // The literal NULL goes into the SQL text unquoted, while a real value is
                    // wrapped in quotes, so the INSERT below splices SalesRepID in without adding
                    // quotes of its own.
                    SalesRepID = "NULL";
                }
                else
                {
                    SalesRepID = "'" + Caltanex.SQL.Utils.SQLSafeString(SalesRepID) + "'";
                }

                // The value is trimmed first, so a blank string is also stored as NULL.
                if (DeliveryRequirements == null || DeliveryRequirements.Trim() == string.Empty)
                {
                    DeliveryRequirements = "NULL";
                }
                else
                {
                    DeliveryRequirements = "'" + Caltanex.SQL.Utils.SQLSafeString(DeliveryRequirements.Trim()) + "'";
                }

                // Confirm Correct Format For DueDate
                try
                {
                    // An unparseable string falls back to today. A null string converts to
                    // DateTime.MinValue without throwing, so it never reaches that fallback.
                    ConvDueDate = System.Convert.ToDateTime(DueDate);
                }
                catch
                {
                    ConvDueDate = DateTime.Today;
                }

                // Confirm Correct Format For HoldPrice
                try
                {
                    // Same parsing and fallback rule as for DueDate.
                    ConvHoldPrice = System.Convert.ToDateTime(HoldPrice);
                }
                catch
                {
                    ConvHoldPrice = DateTime.Today;
                }

                // Collect RequestTotal
                RequestTotal = 0;
                // Sums every row, including rows with an empty Item that the save loop below
                // skips. For example, prices 100 and 50 with the second Item blank give a total of
                // 150, though only one detail row is saved.
                foreach (DataRow drRFQDetailsRow in RFQDetails.Rows)
                {
                    RequestTotal += Caltanex.ConvertEx.ToDecimal(drRFQDetailsRow["CompetitivePrice"]);
                }

                // ThirdPartyAddress
                ThirdPartyAddress = ThirdPartyStreet + "\n" + ThirdPartyCity + ", " + ThirdPartyProv + "\n" + ThirdPartyPostal + "\n" + ThirdPartyCountry;

                // Save MemberRFQ
                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberRFQs (ModifiedByID, ID, MemberID, [Date], DateOfEntry, CompanyDivisionID, SalesRepID, Organization, Address, Phone, ContactPersonID, DueDate, HoldPriceDays, DeliveryRequirements, PreviousPerchaseInfo, RequestTotal, Fax, Email, WebSite, ReferenceNo, Notes) VALUES ('" + Guid.Empty.ToString() + "', '" + MemberRFQID + "', '" + CompanyID + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + Caltanex.SQL.Utils.SQLSafeString(CompanyDivisionID) + "', " + SalesRepID + ", '" + Caltanex.SQL.Utils.SQLSafeString(ThirdPartyName) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ThirdPartyAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ThirdPartyPhone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(UserID) + "', '" + ConvDueDate.ToString("yyyy-MM-dd") + "', '" + ConvHoldPrice.ToString("yyyy-MM-dd") + "', " + DeliveryRequirements + ", '" + Caltanex.SQL.Utils.SQLSafeString(ThirdPartyPurchaseHistory) + "', " + RequestTotal + ", '" + Caltanex.SQL.Utils.SQLSafeString(Fax) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(WebSite) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ReferenceNo) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Notes) + "')", con);
                
                // Save MemberRFQDetails
                foreach (DataRow drRFQDetailsRow in RFQDetails.Rows)
                {
                    // Rows whose Item converts to an empty string are skipped. Units and
                    // CompetitivePrice are converted to int and decimal before they go into the
                    // SQL text.
                    if (Caltanex.ConvertEx.ToString(drRFQDetailsRow["Item"]) != string.Empty)
                    {
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberRFQDetails (ModifiedByID, MemberRFQID, Item, Units, CompetitivePrice) VALUES ('" + Guid.Empty.ToString() + "', '" + MemberRFQID + "', '" + Caltanex.SQL.Utils.SQLSafeString(Caltanex.ConvertEx.ToString(drRFQDetailsRow["Item"])) + "', " + Caltanex.ConvertEx.ToInt(drRFQDetailsRow["Units"]) + ", " + Caltanex.ConvertEx.ToDecimal(drRFQDetailsRow["CompetitivePrice"]) + ")", con);
                    }
                } // Done Save MemberRFQDetails
            
			    // Reached only after the header and every non-empty detail line have been
			    // inserted.
			    return true;
            } 
			catch (Exception ex)
			{
				throw new Exception("SaveRFQ Error: " + ex.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Returns the people whose WebLogin and WebPassword both match and who have a
        /// WebAccessTypeID. The inner joins also require a Members row and a WebAccessTypes row. No
        /// match gives an empty table, and several matches come back ordered by Name.
        /// </summary>
        public DataTable LoginUser(string Username, string Password)
        {
            DataTable dtUsers = null;

            try
			{
				Config.OpenConnection(ref con);

                dtUsers = Caltanex.SQL.Utils.DataTable("SELECT MemberPersons.ID, MemberPersons.Modified AS LastUpdated, MemberPersons.Name, MemberPersons.WebAccessTypeID AS SecurityTypeID FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID INNER JOIN WebAccessTypes ON MemberPersons.WebAccessTypeID = WebAccessTypes.ID Where WebLogin = '" + Caltanex.SQL.Utils.SQLSafeString(Username) + "' AND WebPassword = '" + Caltanex.SQL.Utils.SQLSafeString(Password) + "' AND NOT WebAccessTypeID IS NULL ORDER BY MemberPersons.Name", con);

                return dtUsers;
            } 
			catch (Exception ex)
			{
				throw new Exception("LoginUser Error: " + ex.Message);
			}
			finally
            {
                if (dtUsers != null) dtUsers.Dispose();

                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Lists ID and FullName of every user linked to the division through CompanyDivisionUsers.
        /// </summary>
        public DataTable ReturnEmployeeList(string DivisionID, EmployeeTypes EmployeeType)
        {
            DataTable dt = null;

            try
            {
				Config.OpenConnection(ref con);

                dt = Caltanex.SQL.Utils.DataTable("SELECT Users.ID, Users.FullName FROM Users INNER JOIN CompanyDivisionUsers ON Users.ID = CompanyDivisionUsers.UserID WHERE CompanyDivisionID = '" + Caltanex.SQL.Utils.SQLSafeString(DivisionID) + "'", con);
                return dt;

            }
            catch (Exception ex)
            {
				throw new Exception("ReturnEmployeeList Error: " + ex.Message);
			}
			finally
			{
                if (dt != null) dt.Dispose();

				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Looks up one person by MemberPersons.ID, with a column list built from the SelectFields
        /// flags. The list starts with ID and LastUpdated, and each set flag adds its column
        /// through StringEx.Append with a ", " separator. Columns are added in the order of the if
        /// blocks (Address, CompanyID, CompanyName, Email, Name, ...), not by flag value.
        /// </summary>
        public DataTable GetUserInfo(string UserID, Fields SelectFields)
        {
            DataTable dt = null;
            string strFields = "MemberPersons.ID, MemberPersons.Modified AS LastUpdated";

            try
            {
                Config.OpenConnection(ref con);

                // All swaps in the full column list. Other flags set alongside it still append
                // their columns after it.
                if ((SelectFields & Fields.All) == Fields.All)
                {
                    strFields = "MemberPersons.ID, MemberPersons.Modified AS LastUpdated, MemberPersons.Name, MemberPersons.Address, MemberPersons.Email, MemberPersons.SiteURL AS Website, MemberPersons.WebLogin AS Username, MemberPersons.WebPassword AS Password, MemberPersons.WebAccessTypeID AS SecurityTypeID, WebAccessTypes.Name AS SecurityTypeName, Members.Name AS CompanyName, MemberPersons.MemberID AS CompanyID, Members.Individual";
                }

                if ((SelectFields & Fields.Address) == Fields.Address)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Address", ", ");
                }

                if ((SelectFields & Fields.CompanyID) == Fields.CompanyID)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.MemberID AS CompanyID", ", ");
                }

                if ((SelectFields & Fields.CompanyName) == Fields.CompanyName)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.Name AS CompanyName", ", ");
                }

                if ((SelectFields & Fields.Email) == Fields.Email)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Email", ", ");
                }

                if ((SelectFields & Fields.Name) == Fields.Name)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Name", ", ");
                }

                if ((SelectFields & Fields.Password) == Fields.Password)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebPassword AS Password", ", ");
                }

                if ((SelectFields & Fields.SecurityTypeID) == Fields.SecurityTypeID)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebAccessTypeID AS SecurityTypeID", ", ");
                }

                if ((SelectFields & Fields.SecurityTypeName) == Fields.SecurityTypeName)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "WebAccessTypes.Name", ", ");
                }

                if ((SelectFields & Fields.Username) == Fields.Username)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebLogin AS Username", ", ");
                }

                if ((SelectFields & Fields.Website) == Fields.Website)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.SiteURL AS Website", ", ");
                }

                if ((SelectFields & Fields.Individual) == Fields.Individual)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Individual", ", ");
                }

                // The LEFT OUTER JOIN keeps people who have no access type; for them the
                // WebAccessTypes columns come back null.
                dt = Caltanex.SQL.Utils.DataTable("SELECT " + strFields + " FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID LEFT OUTER JOIN WebAccessTypes ON MemberPersons.WebAccessTypeID = WebAccessTypes.ID WHERE (MemberPersons.ID = '" + Caltanex.SQL.Utils.SQLSafeString(UserID) + "')", con);

                return dt;
            }

            catch (Exception ex)
            {
				throw new Exception("GetUserInfo Error: " + ex.Message);
			}

			finally
            {
                if (dt != null) dt.Dispose();

                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Lists the orders of one company, newest OrderDate first, with Status codes 0 to 4 turned
        /// into text. Any other code gives a null Status.
        /// </summary>
        public DataTable ReturnOrderList(Guid CompanyID)
        {
            try
            {
				Config.OpenConnection(ref con);

                return Caltanex.SQL.Utils.DataTable("SELECT ID AS OrderID, OrderDate AS Date, GrandTotal, CASE Status WHEN 0 THEN 'Submitted' WHEN 1 THEN 'Credit Cleared' WHEN 2 THEN 'In Production' WHEN 3 THEN 'Partially Shipped' WHEN 4 THEN 'Completed' END AS Status FROM MemberOrders WHERE MemberID = '" + CompanyID.ToString() + "' ORDER BY OrderDate DESC", con);
            } 

			catch (Exception ex)
			{
				throw new Exception("ReturnOrderList Error: " + ex.Message);
			}

			finally
			{
                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Returns one order's date, total, fulfillment value and Status text, using the same
        /// status mapping as ReturnOrderList. The table has no rows when the ID is not on file.
        /// </summary>
        public DataTable ReturnOrderInformation(Guid OrderID)
        {
            DataTable dt = null;

            try
			{
				Config.OpenConnection(ref con);

                dt = Caltanex.SQL.Utils.DataTable("SELECT ID, OrderDate, GrandTotal, FullFillmentDirections as FulfillmentDirections, CASE Status WHEN 0 THEN 'Submitted' WHEN 1 THEN 'Credit Cleared' WHEN 2 THEN 'In Production' WHEN 3 THEN 'Partially Shipped' WHEN 4 THEN 'Completed' END AS Status FROM MemberOrders WHERE ID = '" + OrderID.ToString() + "'", con);

                return dt;
            } 

			catch (Exception ex)
			{
				throw new Exception("ReturnOrderInformation Error: " + ex.Message);
			}

			finally
			{
				if (dt != null) dt.Dispose();

                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Overwrites FullFillmentDirections for one order and returns true whether or not a row
        /// matched; only an exception signals failure.
        /// </summary>
        public bool UpdateOrderFulfillmentDirections(Guid OrderID, int FulfillmentDirectionValue)
        {
            try
			{
				Config.OpenConnection(ref con);

                Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberOrders SET  FullFillmentDirections = " + FulfillmentDirectionValue + " WHERE ID = '" + OrderID.ToString() + "'", con);

                return true;
            } 

			catch (Exception ex)
			{
				throw new Exception("UpdateOrderFulfillmentDirections Error: " + ex.Message);
			}

			finally
			{
                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Returns the detail lines of one order with their product names. A line counts as
        /// 'Shipped' once it has a ShipmentID. The inner join drops lines whose ProductID has no
        /// Products row.
        /// </summary>
        public DataTable ReturnOrderDetails(Guid OrderID)
        {
            DataTable dtUserOrderDetails = null;

            try
            {
				Config.OpenConnection(ref con);

                dtUserOrderDetails = Caltanex.SQL.Utils.DataTable("SELECT MemberOrderDetails.ID, Products.Name, MemberOrderDetails.Units, MemberOrderDetails.Cost AS Price, CASE WHEN ShipmentID IS NULL THEN 'Pending' ELSE 'Shipped' END AS Status FROM MemberOrderDetails INNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID WHERE MemberOrderDetails.MemberOrderID = '" + OrderID.ToString() + "'", con);

                return dtUserOrderDetails;
            } 
			catch (Exception ex)
			{
				throw new Exception("ReturnOrderDetails Error: " + ex.Message);
			}
			finally
			{
                if (dtUserOrderDetails != null) dtUserOrderDetails.Dispose();

                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Builds its columns the same way as the other overload, but finds the person by WebLogin.
        /// It joins WebAccessTypes with an INNER JOIN, so unlike the ID overload, a person without
        /// a matching access type returns no row. Several rows come back if more than one person
        /// shares the login.
        /// </summary>
        public DataTable GetUserInfo(Fields SelectFields, string UserName)
        {
            DataTable dt = null;
            string strFields = "MemberPersons.ID, MemberPersons.Modified AS LastUpdated";

            try
            {
                Config.OpenConnection(ref con);

                if ((SelectFields & Fields.All) == Fields.All)
                {
                    strFields = "MemberPersons.ID, MemberPersons.Modified AS LastUpdated, MemberPersons.Name, MemberPersons.Address, MemberPersons.Email, MemberPersons.SiteURL AS Website, MemberPersons.WebLogin AS Username, MemberPersons.WebPassword AS Password, MemberPersons.WebAccessTypeID AS SecurityTypeID, WebAccessTypes.Name AS SecurityTypeName, Members.Name AS CompanyName, MemberPersons.MemberID AS CompanyID, Members.Individual";
                }

                if ((SelectFields & Fields.Address) == Fields.Address)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Address", ", ");
                }

                if ((SelectFields & Fields.CompanyID) == Fields.CompanyID)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.MemberID AS CompanyID", ", ");
                }

                if ((SelectFields & Fields.CompanyName) == Fields.CompanyName)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.Name AS CompanyName", ", ");
                }

                if ((SelectFields & Fields.Email) == Fields.Email)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Email", ", ");
                }

                if ((SelectFields & Fields.Name) == Fields.Name)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.Name", ", ");
                }

                if ((SelectFields & Fields.Password) == Fields.Password)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebPassword AS Password", ", ");
                }

                if ((SelectFields & Fields.SecurityTypeID) == Fields.SecurityTypeID)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebAccessTypeID AS SecurityTypeID", ", ");
                }

                if ((SelectFields & Fields.SecurityTypeName) == Fields.SecurityTypeName)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "WebAccessTypes.Name", ", ");
                }

                if ((SelectFields & Fields.Username) == Fields.Username)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.WebLogin AS Username", ", ");
                }

                if ((SelectFields & Fields.Website) == Fields.Website)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "MemberPersons.SiteURL AS Website", ", ");
                }

                if ((SelectFields & Fields.Individual) == Fields.Individual)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Individual", ", ");
                }

                dt = Caltanex.SQL.Utils.DataTable("SELECT " + strFields + " FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID INNER JOIN WebAccessTypes ON MemberPersons.WebAccessTypeID = WebAccessTypes.ID WHERE (MemberPersons.WebLogin = '" + Caltanex.SQL.Utils.SQLSafeString(UserName) + "')", con);

                return dt;
            }

            catch (Exception ex)
            {
				throw new Exception("GetUserInfo Error: " + ex.Message);
			}

			finally
            {
                if (dt != null) dt.Dispose();

                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Reads one stored address for a person and splits it into an Address object. The switch
        /// picks the column, and an empty result returns a new Address with no parts set.
        /// Parse.Address is then called once per part on the same full text.
        /// </summary>
        public Address ReturnUserAddress(Guid UserID, UserAddressTypes AddressType)
        {
            Address theAddress = new Address();
            string FullAddress = string.Empty;

            try
            {
                Config.OpenConnection(ref con);

				// Each of the six declared members has a case. A value outside them leaves
				// FullAddress empty, so a blank Address is returned.
				switch (AddressType)
				{
					case UserAddressTypes.CompanyAddress:
                        FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.Address FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
						break;

					case UserAddressTypes.CompanyAddress2:
                        FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.SecondaryAddress FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
						break;

					case UserAddressTypes.ShippingAddress:
                        FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.ShippingAddress FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
                        // An empty ShippingAddress falls back to the billing choice:
                        // SecondaryAddress when UseSecondary is true, otherwise the main Address.
                        if (FullAddress == string.Empty)
                        {
                            if (Caltanex.ConvertEx.ToBool(Caltanex.SQL.Utils.Value("SELECT Members.UseSecondary FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con)))
							{
                                FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.SecondaryAddress FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
							} 
							else 
							{
                                FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.Address FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
							}
						}
						break;

					case UserAddressTypes.UserAddress:
                        FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Address FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con));
						break;

					case UserAddressTypes.UserAddressHome:
                        FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT HomeAddress FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con));
						break;

					case UserAddressTypes.BillingAddress:
                        // Billing uses the same UseSecondary test, so it returns whichever company
                        // address the shipping fallback would use.
                        if (Caltanex.ConvertEx.ToBool(Caltanex.SQL.Utils.Value("SELECT Members.UseSecondary FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con)))
						{
                            FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.SecondaryAddress FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
						} 
						else 
						{
                            FullAddress = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Members.Address FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con));
						}
						break;
				}
			    
                // Parsing is skipped for an empty address, and the caller gets an Address with no
                // parts set.
                if (FullAddress == string.Empty) return theAddress;
			    
                theAddress.Street = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.Street1);
                theAddress.Street2 = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.Street2);
                theAddress.City = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.City);
                theAddress.Province = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.Province);
                // Spaces are removed from the postal code, so "A1A 1A1" becomes "A1A1A1".
                theAddress.PostalCode = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.PostalCode).Replace(" ", "");
                theAddress.Country = Caltanex.Text.Parse.Address(FullAddress, Caltanex.AddressParts.Country);

                return theAddress;
            } 
			catch (Exception ex)
			{
				throw new Exception("ReturnUserAddress Error: " + ex.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Joins an Address into multi-line text and writes it to the column that AddressType
        /// selects, returning true. Company-level columns are found through the person's MemberID.
        /// For example, Street "1 Main St", no Street2, City "Town", Province "Prov", PostalCode
        /// "A1A1A1" and Country "Land" give four lines: "1 Main St", "Town, Prov", "A1A1A1",
        /// "Land".
        /// </summary>
        public bool UpdateUserAddress(Guid UserID, Address theAddress, UserAddressTypes AddressType)
        {
            string Address;
            try
            {
                Config.OpenConnection(ref con);

                // Build Full Address
                Address = theAddress.Street;
                // ConvertEx.ToString lets a null Street2 count as blank. Only a non-blank value
                // adds a second street line.
                if (Caltanex.ConvertEx.ToString(theAddress.Street2).Trim() != string.Empty)
                {
                    Address = Address + "\r\n" + theAddress.Street2;
                }
                Address = Address + "\r\n" + theAddress.City + ", " + theAddress.Province + "\r\n" + theAddress.PostalCode + "\r\n" + theAddress.Country;

				switch (AddressType)
				{
					case UserAddressTypes.CompanyAddress:
                        // The MemberID lookup is embedded in each company case, so the update
                        // touches only the person's own Members row.
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), Address = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con).ToString() + "'", con);
						break;

					case UserAddressTypes.CompanyAddress2:
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), SecondaryAddress = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con).ToString() + "'", con);
						break;

					case UserAddressTypes.ShippingAddress:
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), ShippingAddress = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con).ToString() + "'", con);
						break;

					case UserAddressTypes.UserAddress:
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Modified = GETUTCDATE(), Address = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + UserID.ToString() + "'", con);
						break;

					case UserAddressTypes.UserAddressHome:
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Modified = GETUTCDATE(), HomeAddress = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + UserID.ToString() + "'", con);
						break;

					case UserAddressTypes.BillingAddress:
                        // Writes to the same slot that ReturnUserAddress reads for billing, chosen
                        // by the current UseSecondary value.
                        if (Caltanex.ConvertEx.ToBool(Caltanex.SQL.Utils.Value("SELECT Members.UseSecondary FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.ID = '" + UserID.ToString() + "'", con)))
						{
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), SecondaryAddress = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con).ToString() + "'", con);
						} 
						else 
						{
                            Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), Address = '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "' WHERE ID = '" + Caltanex.SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + UserID.ToString() + "'", con).ToString() + "'", con);
						}
						break;
				}

                // Returns true even when the WHERE clause matched no row.
                return true;
            } 

			catch (Exception ex)
			{
				throw new Exception("UpdateUserAddress Error: " + ex.Message);
			}

			finally
			{
                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Finds login credentials by email for a person whose WebLogin and WebPassword are both
        /// non-empty. It fills the ref strings from the first row and returns true, or sets both to
        /// null and returns false. With several matching people, the first row is not fixed,
        /// because the query has no ORDER BY.
        /// </summary>
        public bool ReturnUserLogonPassword(string EmailAddress,  ref string Logon, ref string Password)
        {
            DataTable dt = null;

            try
			{
				Config.OpenConnection(ref con);

                dt = Caltanex.SQL.Utils.DataTable("SELECT ID, MemberPersons.Modified AS LastUpdated, WebLogin as UserName, WebPassword as Password FROM MemberPersons WHERE Email = '" + Caltanex.SQL.Utils.SQLSafeString(EmailAddress) + "' AND NOT WebLogin IS NULL AND NOT WebPassword IS NULL AND WebLogin <> '' AND WebPassword <> ''", con);

                if (dt.Rows.Count == 0) 
				{
					//Not found
					Logon = null;
					Password = null;
					return false;
				}

                // The query already excludes null and empty values, so both strings here are
                // non-empty.
                Logon = dt.Rows[0]["UserName"].ToString();
                Password = dt.Rows[0]["Password"].ToString();

                return true;
            } 
			catch (Exception ex)
			{
				throw new Exception("ReturnUserLogonPassword Error: " + ex.Message);
			}
			finally
			{
                if (dt != null) dt.Dispose();

				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Records a mailing-statistics row for a contact, unless a row with the same ContactID and
        /// Details was recorded in the last 15 minutes; Type is not part of that check. Failures
        /// are wrapped and rethrown by the inner catch, and the outer finally still closes the
        /// connection.
        /// </summary>
        public void UserStatistics(string ContactID, string Details, StatType Type)
        {
            int stype = 0;
            try
            {
                try
                {
                    // Open Connection
                    Config.OpenConnection(ref con);

                    // Collect type as number
                    switch (Type)
                    {
                        case StatType.FileDownload:
                            stype = 0;
                            break;
                        case StatType.PageVisit:
                            stype = 1;
                            break;
                        case StatType.ViewedEmail:
                            stype = 2;
                            break;
                        case StatType.Other:
                            stype = 3;
                            break;
                    }

                    // Save stats unless the same entry was recorded in the last 15 minutes
                    if (System.Convert.ToInt32(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM MailingStatistics WHERE (ContactID = '" + Caltanex.SQL.Utils.SQLSafeString(ContactID) + "') AND (Details = '" + Caltanex.SQL.Utils.SQLSafeString(Details) + "') AND ([Date] >= '" + System.DateTime.UtcNow.AddMinutes(-15).ToString("yyyy-MM-dd hh:mm:ss tt") + "')", con)) == 0)
                    {
                        // The cutoff is UTC now minus 15 minutes, written in 12-hour form with
                        // AM/PM, so at 14:30 UTC the query compares Date against "... 02:15:00
                        // PM". The insert itself supplies no Date value.
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MailingStatistics (ID, ModifiedByID, ContactID, Details, Type) VALUES ('" + System.Guid.NewGuid() + "', '" + Guid.Empty.ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(ContactID) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Details) + "', " + stype + ")", con);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("UserStatistics Error: " + ex.Message);
                }
            } 
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Company counterpart of GetUserInfo. It starts from ID and LastUpdated, All swaps in the
        /// full Members list, and each other flag appends its column in if-block order.
        /// </summary>
        public DataTable ReturnCompanyInfo(Guid CompanyID, CompanyFields SelectFields)
        {
            DataTable dtCompany = null;
            string strFields = "Members.ID, Members.Modified AS LastUpdated";


            try
            {
                Config.OpenConnection(ref con);

                if ((SelectFields & CompanyFields.All) == CompanyFields.All)
                {
                    strFields = "Members.ID, Members.Modified AS LastUpdated, Members.Name, Members.Address, Members.Email, Members.SiteURL AS Website";
                }

                if ((SelectFields & CompanyFields.Name) == CompanyFields.Name)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.Name", ", ");
                }

                if ((SelectFields & CompanyFields.Address) == CompanyFields.Address)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.Address", ", ");
                }

                if ((SelectFields & CompanyFields.Email) == CompanyFields.Email)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.Email", ", ");
                }

                if ((SelectFields & CompanyFields.Website) == CompanyFields.Website)
                {
                    Caltanex.Text.StringEx.Append(ref strFields, "Members.SiteURL as WebSite", ", ");
                }

                dtCompany = Caltanex.SQL.Utils.DataTable("SELECT " + strFields + " FROM Members WHERE ID = '" + CompanyID.ToString() + "'", con);

                return dtCompany;
            } 
			catch (Exception ex)
			{
				throw new Exception("ReturnCompanyInfo Error: " + ex.Message);
			}
            finally
            {
                if (dtCompany != null) dtCompany.Dispose();

				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Returns the ID and Name of every person under a company, ordered by Name; the table is
        /// empty for an unknown company.
        /// </summary>
        public DataTable ReturnCompanyUsers(Guid CompanyID)
        {
            DataTable dtUsers = null;

            try
            {
                Config.OpenConnection(ref con);

                dtUsers = Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM MemberPersons WHERE MemberID = '" + CompanyID.ToString() + "' ORDER BY Name", con);

                return dtUsers;
            } 
			catch (Exception ex)
			{
				throw new Exception("ReturnCompanyUsers Error: " + ex.Message);
			}
            finally
            {
                if (dtUsers != null) dtUsers.Dispose();

				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Rebuilds the company address from Info's company fields and updates the Name and Address
        /// of the Members row. It returns false with ErrorMessages set when no such row exists, and
        /// leaves ErrorMessages untouched on success.
        /// </summary>
        public bool UpdateCompanyInfo(Guid ID, RegistrationInfo Info, ref string ErrorMessages)
        {
            string CompanyAddress;

            try
            {
                // Open Connection
                Config.OpenConnection(ref con);

                // Build Address
                CompanyAddress = Info.CompanyStreet1 + "\r\n";
                // A null or empty Street2 adds no line. For example, "1 Main St", City "Town",
                // Prov "Prov", postal "A1A1A1" and country "Land" give "1 Main St\r\nTown,
                // Prov\r\nA1A1A1\r\nLand".
                if (Info.CompanyStreet2 != null && Info.CompanyStreet2 != string.Empty)
                {
                    CompanyAddress = CompanyAddress + Info.CompanyStreet2 + "\r\n";
                }
                CompanyAddress = CompanyAddress + Info.CompanyCity + ", " + Info.CompanyProv + "\r\n" + Info.CompanyPostal + "\r\n" + Info.CompanyCountry;

                // Confirm Exists
                if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM Members WHERE ID = '" + ID.ToString() + "'", con)) == 0)
                {
                    ErrorMessages = "Could not find the company on file. Please try again.";

                    return false;
                }

                // Update Company
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), Name = '" + Caltanex.SQL.Utils.SQLSafeString(Info.CompanyName) + "', Address = '" + Caltanex.SQL.Utils.SQLSafeString(CompanyAddress) + "' WHERE ID = '" + ID.ToString() + "'", con);

                return true;
            } 
			catch (Exception ex)
			{
				throw new Exception("UpdateCompanyInfo Error: " + ex.Message);
			}
			finally
			{
                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Adds a person with web access under an existing company. The name is stored as "Last,
        /// First, MI, Title" with every separator present even when a part is empty, so a blank
        /// MiddleInitial and Title give "Last, First, , ". The new person gets the ID of the
        /// default WebAccessTypes row.
        /// </summary>
        public RegistrationResult AddUserToCompany(Guid CompanyID, RegistrationInfo Info)
        {
            RegistrationResult rRegistrationResult = new RegistrationResult();
            string Name;
            string ContactAddress;
            Guid AccessType;

            try
            {
                // Open Connection
                Config.OpenConnection(ref con);

                // Build Name
                Name = Info.LastName + ", " + Info.FirstName + ", " + Info.MiddleInitial + ", " + Info.Title;

                // Build Address
                ContactAddress = Info.Street1 + "\r\n";
                if (Info.Street2 != null && Info.Street2 != string.Empty)
                {
                    ContactAddress = ContactAddress + Info.Street2 + "\r\n";
                }
                ContactAddress = ContactAddress + Info.City + ", " + Info.Province + "\r\n" + Info.Postal + "\r\n" + Info.Country;

                // Collect Default Access Type
                AccessType = (Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM WebAccessTypes WHERE isDefault = 1", con);

                // Create User
                Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPersons (ModifiedByID, MemberID, Name, JobTitle, Address, Phone1, Phone1Ext, Email, SiteURL, WebLogin, WebPassword, WebAccessTypeID) VALUES ('" + Guid.Empty.ToString() + "', '" + CompanyID.ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.JobTitle) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Telephone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.TelephoneExtension) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Website) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Username) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Password) + "', '" + AccessType.ToString() + "')", con);

                // Reached only after the insert. If no default access type exists, the Guid cast
                // above throws instead, unlike AddUser, which falls back to the empty Guid.
                rRegistrationResult.Status = "Complete";
                return rRegistrationResult;
            } 
			catch (Exception ex)
			{
				throw new Exception("Failed to Add User To Company (AddUserToCompany)\r\nError: " + ex.Message, ex);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Public entry point for registration. It checks the required fields, then email
        /// uniqueness, then username uniqueness, and then calls AddUser on the connection opened
        /// here; AddUser does not close it, and the finally below does. Status ends as UserExists,
        /// UserNameError, OtherError or Complete, and stays unset when validation fails.
        /// </summary>
        public RegistrationResult RegisterUser(RegistrationInfo Info, ContactType ContactType)
        {
            RegistrationResult rRegistrationResult = new RegistrationResult();
            rRegistrationResult.Error = string.Empty;

            try
            {
                // Open Connection
                Config.OpenConnection(ref con);

                // Check For Correct Input
                if (Info.FullName == string.Empty)
                {
                    // A non-empty FullName satisfies the name check on its own; otherwise both
                    // FirstName and LastName are needed. A null value is not equal to
                    // string.Empty, so null fields pass these checks.
                    if (Info.FirstName == string.Empty || Info.LastName == string.Empty)
                    {
                        rRegistrationResult.Error += "Please enter your Full Name and try again.\r\n";
                    }
                }
                if (Info.Country == string.Empty)
                {
                    rRegistrationResult.Error += "Please ensure that the address that you entered contains a country.\r\n";
                }
                if (Info.Email == string.Empty)
                {
                    rRegistrationResult.Error += "Please enter a valid email address.\r\n";
                }
                // Errors accumulate, so several messages can be returned at once, each ending in
                // "\r\n".
                if (rRegistrationResult.Error != string.Empty)
                {
                    return rRegistrationResult;
                }

                // Confirm That Email Doesn't Already Exist
                if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM MemberPersons WHERE Email = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "'", con)) > 0)
                {
                    // A matching email ends registration before the username is checked.
                    rRegistrationResult.Status = "UserExists";
                    return rRegistrationResult;
                }

                // Confirm Username Doesn't Already Exists
                if (Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM MemberPersons WHERE WebLogin = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Username) + "'", con)) > 0)
                {
                    // When the username is taken, AddUser is not called and Error stays empty.
                    rRegistrationResult.Status = "UserNameError";
                }
                else if (this.AddUser(Info, ref rRegistrationResult, ContactType) == false)
                {
                    // AddUser has already appended its own message to Error, and this one is added
                    // directly after it.
                    rRegistrationResult.Error += "There was an error saving the entry. Please try again.";
                    rRegistrationResult.Status = "OtherError";
                }
                else rRegistrationResult.Status = "Complete";

                return rRegistrationResult;
            }
            catch (Exception ex)
            {
				throw new Exception("Failed to Register User (RegisterUser)\r\nError: " + ex.Message, ex);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Updates a person's name, address, email, login and password. When Info.Individual is
        /// true, it also copies the name, address and email onto the company row CompanyID, which
        /// AddUser creates under the person's name for individuals. Status ends as "NoUser" with an
        /// error message, or "Successfull" with an empty Error.
        /// </summary>
        public RegistrationResult UpdateUser(Guid ID, Guid CompanyID, RegistrationInfo Info)
        {
            RegistrationResult rRegistrationResult = new RegistrationResult();
            string Name;
            string ContactAddress;

            try
            {
                // Open Connection
                Config.OpenConnection(ref con);

                // Build Name
                Name = Info.LastName + ", " + Info.FirstName + ", " + Info.MiddleInitial + ", " + Info.Title;

                // Build Address
                ContactAddress = Info.Street1 + "\r\n";
                if (Info.Street2 != null && Info.Street2 != string.Empty)
                {
                    ContactAddress = ContactAddress + Info.Street2 + "\r\n";
                }
                ContactAddress = ContactAddress + Info.City + ", " + Info.Province + "\r\n" + Info.Postal + "\r\n" + Info.Country;

                // Confirm That User Exists
                if (Caltanex.ConvertEx.ToInt(Common.Command("SELECT COUNT(*) FROM MemberPersons WHERE ID = @p0", con, new object[] { ID }).ExecuteScalar()) == 0)
                {
                    // The existence check above passes ID as the parameter @p0 through
                    // Common.Command, rather than placing it in the SQL text.
                    rRegistrationResult.Status = "NoUser";
                    rRegistrationResult.Error = "There was an error finding the User in the database. Please try again.";
                }
                else
                {
                    // User Exists, Update Person
                    Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberPersons SET Modified = GETUTCDATE(), Name = '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', Address = '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', Email = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', WebLogin = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Username) + "', WebPassword = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Password) + "' WHERE ID = '" + ID.ToString() + "'", con);

                    // If Individual, Update Company
                    if (Info.Individual == true)
                    {
                        // CompanyID is used as passed; it is not checked against the person's
                        // MemberID.
                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET Modified = GETUTCDATE(), Name = '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', Address = '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', Email = '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "' WHERE ID = '" + CompanyID.ToString() + "'", con);
                    }
                    rRegistrationResult.Status = "Successfull";
                    rRegistrationResult.Error = string.Empty;
                }
                return rRegistrationResult;
            } 
			catch (Exception ex)
			{
				throw new Exception("Failed to Udate User (UpdateUser)\r\nError: " + ex.Message, ex);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Writes the enum's number into MemberType, so Customers stores 4. Unlike the other
        /// updates, it leaves Modified unchanged, and it returns true whether or not a row matched.
        /// </summary>
        public bool UpdateContactType(Guid ContactID, ContactType ContactType)
        {
            try
            {
                Config.OpenConnection(ref con);

                // Update Contact Type
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE Members SET MemberType = " + (System.Convert.ToInt32(ContactType)) + " WHERE ID = '" + ContactID + "'", con);

                return true;
            } 
			catch (Exception ex)
			{
				throw new Exception("UpdateContactType Error: " + ex.Message);
			}
			finally
			{
                Config.CloseConnection(ref con);
			}
        }

        /// <summary>
        /// Returns true when ExecuteCmd reports more than zero rows deleted; false means no person
        /// had that ID.
        /// </summary>
        public bool DeleteUser(Guid UserID)
        {
            try
			{
				Config.OpenConnection(ref con);

                return (Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM MemberPersons WHERE ID = '" + UserID + "'", con) > 0);
            } 
			catch (Exception ex)
			{
				throw new Exception("DeleteUser Error: " + ex.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
        }

        #region Private Code

        /// <summary>
        /// Creates a Members row and its first MemberPersons row for a registration, each with a
        /// fresh Guid, and fills r's CompanyID, UserID and Status. It relies on the caller's open
        /// connection and never opens or closes it. A failure inside either branch is written to
        /// the console, appended to r.Error and returned as false. The two inserts are separate
        /// commands, so a failure on the person insert leaves the company row already saved.
        /// </summary>
        private bool AddUser(RegistrationInfo Info, ref RegistrationResult r, ContactType ContactType)
        {
            string Name;
            string ContactAddress;
            string CompanyAddress;
            string CompanyName;
            int theContactType;
            int Individual = 0;
            Guid CompanyID;
            Guid UserID;
            Guid AccessType;
            object AccessTypeResult;
            try
            {
                // Variables
                theContactType = Convert.ToInt32(ContactType);
                // Stored as SourceDetails on every company created here.
                const String Source = "Registered on Website";

                // Build Name
                Name = Info.LastName + ", " + Info.FirstName + ", " + Info.MiddleInitial + ", " + Info.Title;

                // Build Address
                ContactAddress = Info.Street1 + "\r\n";
                if (Info.Street2 != null && Info.Street2 != string.Empty)
                {
                    ContactAddress = ContactAddress + Info.Street2 + "\r\n";
                }
                ContactAddress = ContactAddress + Info.City + ", " + Info.Province + "\r\n" + Info.Postal + "\r\n" + Info.Country;

                // Override Temporarily
                theContactType = (int)(ContactType);

                // Collect Default Access Type
                AccessType = Guid.Empty;
                // When there is no default access type, AccessType stays the empty Guid instead of
                // the method failing.
                AccessTypeResult = Caltanex.SQL.Utils.Value("SELECT ID FROM WebAccessTypes WHERE isDefault = 1", con);
                if (AccessTypeResult != null)
                {
                    AccessType = (Guid)AccessTypeResult;
                }

                // An individual gets a company entry named after the person
                if (Info.Individual)
                {
                    // Set CompanyName to Name
                    CompanyName = Name;
                    // Individual 1 marks the company row as a person's own entry: it takes the
                    // person's name and the person's address.
                    Individual = 1;

                    try
                    {
                        // Save Company
                        CompanyID = Guid.NewGuid();
                        // DateOfEntry is UTC in "yyyy/MM/dd hh:mm:ss tt", a 12-hour form with
                        // AM/PM.
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Members (ModifiedByID, EnteredBy, ID, MemberType, Name, Individual, Address, Phone1, Phone1Ext, Email, SiteURL, SourceDetails, DateOfEntry) VALUES ('" + Guid.Empty.ToString() + "', '" + Guid.Empty.ToString() + "', '" + CompanyID.ToString() + "', " + theContactType + ", '" + Caltanex.SQL.Utils.SQLSafeString(CompanyName) + "', " + Individual + ", '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Telephone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.TelephoneExtension) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Website) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Source) + "', '" + System.DateTime.UtcNow.ToString("yyyy/MM/dd hh:mm:ss tt") + "')", con);

                        // Save User
                        UserID = Guid.NewGuid();
                        // PersonType is 0 for an individual's own person row, and 1 in the branch
                        // below for a person under a named company.
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPersons (ModifiedByID, ID, MemberID, Name, JobTitle, Address, Phone1, Phone1Ext, Email, SiteURL, WebLogin, WebPassword, WebAccessTypeID, PersonType) VALUES ('" + Guid.Empty.ToString() + "', '" + UserID.ToString() + "', '" + CompanyID.ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.JobTitle) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Telephone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.TelephoneExtension) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Website) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Username) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Password) + "', '" + AccessType.ToString() + "', 0)", con);

                    }
                    catch (Exception ex)
                    {
                        // Goes only to the console; the caller sees the message added to r.Error.
                        Console.Write(ex.Message);
                        r.Error += "An error occurred while registering your information in our database. Please try again.";
                        return false;
                    }
                }
                // If Not Individual
                else
                {
                    // Separate Company Name
                    CompanyName = Info.CompanyName;

                    // Build Company Address
                    CompanyAddress = Info.CompanyStreet1 + "\r\n";
                    if (Info.CompanyStreet2 != null && Info.CompanyStreet2 != string.Empty)
                    {
                        CompanyAddress = CompanyAddress + Info.CompanyStreet2 + "\r\n";
                    }
                    // The company address uses the same layout as the person's, with a Street2
                    // line only when one is present.
                    CompanyAddress = CompanyAddress + Info.CompanyCity + ", " + Info.CompanyProv + "\r\n" + Info.CompanyPostal + "\r\n" + Info.CompanyCountry;

                    Individual = 0;

                    try
                    {
                        CompanyID = Guid.NewGuid();
                        // Save Company
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Members (ModifiedByID, EnteredBy, ID, MemberType, Name, Individual, Address, Phone1, Phone1Ext, Email, SiteURL, SourceDetails, DateOfEntry) VALUES ('" + Guid.Empty.ToString() + "', '" + Guid.Empty.ToString() + "', '" + CompanyID.ToString() + "', " + theContactType + ", '" + Caltanex.SQL.Utils.SQLSafeString(CompanyName) + "', " + Individual + ", '" + Caltanex.SQL.Utils.SQLSafeString(CompanyAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Telephone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.TelephoneExtension) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Website) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Source) + "', '" + System.DateTime.UtcNow.ToString("yyyy/MM/dd hh:mm:ss tt") + "')", con);

                        UserID = Guid.NewGuid();
                        // Save User
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberPersons (ModifiedByID, ID, MemberID, Name, JobTitle, Address, Phone1, Phone1Ext, Email, SiteURL, WebLogin, WebPassword, WebAccessTypeID, PersonType) VALUES ('" + Guid.Empty.ToString() + "', '" + UserID.ToString() + "', '" + CompanyID.ToString() + "', '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.JobTitle) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ContactAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Telephone) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.TelephoneExtension) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Email) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Website) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Username) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Info.Password) + "', '" + AccessType.ToString() + "', 1)", con);
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message);
                        r.Error += "An error occurred while registering your information in our database. Please try again.";
                        return false;
                        
                    }
                }
                // Both IDs are assigned here because each branch either sets them or has already
                // returned false.
                r.CompanyID = CompanyID;
                r.UserID = UserID;
                r.Status = "Complete";

                return true;
            } 
			catch (Exception ex)
			{
				// Only failures outside the two inner catches reach this point, for example while
				// building the name or address strings.
				throw new Exception("AddUser Error: " + ex.Message);
			}
        }

        #endregion		
	}
}
