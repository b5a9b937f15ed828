/*
 * Serves product catalog data for a web front end as DataTables, each built by concatenating SQL
 * text and running it through SQL.Utils on the single shared SqlConnection held in con. Each
 * method that queries opens con through Config.OpenConnection, builds and runs its SELECT, and
 * closes con in a finally block, rethrowing any error as a new Exception whose message starts with
 * the method name. Most methods have two data paths. With an empty RegionID they read
 * product-level tables such as Products, Categories and Companies. With a RegionID they read
 * per-division localized tables such as ProductDivisionInfo, CategoriesLocalized,
 * SpecificationsLocalized and CompanyDivisionLanguages, and product IDs are then
 * ProductDivisionInfo IDs. Listing methods rewrite ListPrice row by row through ReturnPrice, which
 * must run while con is still open, and substitute call-for-price text for a zero price.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using SQL = Caltanex.SQL;
using StringEx = Caltanex.Text.StringEx;
using ConvertEx = Caltanex.ConvertEx;

namespace Evolution.Web
{
	/// <summary>
	/// Designer-style Component around one SqlConnection; all calls on an instance share con,
	/// opening it at their start and closing it in their finally block.
	/// </summary>
	public class Products : System.ComponentModel.Component
	{
		/// <summary>
		/// Created by InitializeComponent, then given Program.ConnectionString by either
		/// constructor. Config opens and closes it around each query, while ReturnPrice runs
		/// lookups on it as the caller left it.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		/// <summary>
		/// Designer container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Registering with the container lets the container's disposal reach Dispose below. The
		/// connection is then built and pointed at the program-wide connection string.
		/// </summary>
		public Products(IContainer container)
		{
			/// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
			// Must follow InitializeComponent, which creates con and assigns a designer connection
			// string. Reversing the two lines would hit a null con, and skipping this one would
			// leave the designer string in use.
			con.ConnectionString = Program.ConnectionString;
		}
		/// <summary>
		/// Parameterless form for use outside a designer container, with the same setup order as
		/// the other constructor.
		/// </summary>
		public Products()
		{
			/// This call is required by the Component Designer.
			InitializeComponent();
			con.ConnectionString = Program.ConnectionString;
		}
		/// <summary>
		/// With disposing true, con goes to Config.CloseConnection and the designer container is
		/// released. With false, nothing here runs before base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Close the connection right away rather than waiting for the finalizer.
			if(disposing)
			{
				Config.CloseConnection(ref con);
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs last so Component's own cleanup, including the Disposed event, follows the
			// connection release.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Reached only when Dispose was never called, because Component.Dispose() suppresses
		/// finalization; it hands con to Config.CloseConnection as well.
		/// </summary>
		~Products() 
		{
			Config.CloseConnection(ref con);
		}		
		/// <summary>
		/// Both constructors overwrite the connection string set here right after this call
		/// returns, so it is in effect only during construction.
		/// </summary>
		private void InitializeComponent()
		{
			this.con = new System.Data.SqlClient.SqlConnection();
            con.ConnectionString = "workstation id=WORKSTATION;packet size=4096;user id=sa;integrated security=SSPI;data source=dbserver.example;persist security info=False;initial catalog=Evolution";
        }
		/// <summary>
		/// Escapes text for a single-quoted SQL literal by doubling every apostrophe, so it's
		/// becomes it''s and the callers' surrounding quotes stay balanced. A null input returns
		/// null, which concatenates into the SQL as nothing.
		/// </summary>
		private static string SqlText(string Value)
		{
			return Value == null ? null : Value.Replace("'", "''");
		}
		/// <summary>
		/// Normalizes a RegionID before it is spliced unquoted into SQL. A value that
		/// ConvertEx.ToString reduces to an empty string comes back unchanged, so callers can still
		/// test for no region. Anything else is parsed as Int32 under the invariant culture and
		/// rewritten, so " +1033 " becomes "1033". Non-numeric text throws FormatException, and
		/// out-of-range text throws OverflowException, inside the caller's try.
		/// </summary>
		private static string SqlNumber(string Value)
		{
			if(ConvertEx.ToString(Value) == string.Empty)
				return Value;
			return Convert.ToInt32(Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Values are combined with | to pick product-level columns and are tested with bitwise
		/// AND. A single value also names the sort column. All replaces the column list with a
		/// fixed full list.
		/// </summary>
		public enum MainProductFields
		{
			All = 1,
			Name = 2,
			Description = 4,
			Model = 8,
			ListPrice = 16,
			Cost = 32,
			Category = 64,
			StockWeight = 128,
			StockVolume = 256,
			DefaultPriceList = 512,
			ShortDescription = 1028,
			PageLayout = 2048,
			AvailableDate = 4096,
		}
		/// <summary>
		/// Same role for the division-aware overload of returnProductsInCategory. The Label members
		/// pick ProductDivisionInfo label columns, which are selected only when a RegionID is
		/// given.
		/// </summary>
		public enum ProductDivisionFields
		{
			All = 1,
			ModelLabel = 2,
			StockVolumeLabel = 4,
			Cost = 8,
			Name = 16,
			Description = 32,
			ListPrice = 64,
			AvailableDate = 128,
			StockVolume = 256,
			NameLabel = 512,
			DiscontinuationDate = 1028,	
			StockWeight = 2048,
			ListPriceLabel = 4096,
			DescriptionLabel = 8192,
			StockWeightLabel = 16384,
			AvailableDateLabel = 32768,
			Model = 65536,
			DiscontinuationDateLabel = 131072,
			Category = 262144,
			DefaultPriceList = 524288,
			ShortDescription = 1048576,
			PageLayout = 2097152			
		}
		/// <summary>
		/// Tested as bits. A value with both bits set ends as DESC because the Descending test runs
		/// second. A value with neither bit leaves the direction blank, so SQL sorts ascending.
		/// </summary>
		public enum SortOrder
		{
			Ascending = 1,
			Descending = 2,
		}
		/// <summary>
		/// Picks the ORDER BY column for specifications and specification categories. It is
		/// compared with ==, so a combined value matches nothing and the method's default order
		/// stays.
		/// </summary>
		public enum SortField
		{
			Rank = 1,
			Name = 2,
			Description = 4,
		}

		/// <summary>
		/// Lists every web-visible, non-deleted, non-discontinued product with the requested
		/// columns, across all companies since no CompanyID filter is applied. The base list always
		/// carries ID and Modified as LastUpdated. Unlike the category listings, it applies no
		/// AvailableDate test and leaves ListPrice as stored.
		/// </summary>
		public DataTable returnProductList(MainProductFields SelectFields, MainProductFields OrderBy, SortOrder SortDirection)
		{
			string SelQry = "Products.ID, Products.Modified AS LastUpdated";
			string OrderByQry = "";			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				

				// Tested first because it overwrites SelQry outright; every test after it appends
				// a column to whatever list is then in place.
				if((SelectFields & MainProductFields.All) == MainProductFields.All)
					SelQry = "Products.ID, Products.Modified AS LastUpdated, Products.Name, Products.Description, Products.Model, Products.ListPrice, Products.Cost, Categories.Name AS Category, Products.StockWeight, Products.StockVolume, PriceLists.Name AS DefaultPriceList";
				if((SelectFields & MainProductFields.Category) == MainProductFields.Category)
					StringEx.Append(ref SelQry, "Categories.Name AS Category", ", ");						
				if((SelectFields & MainProductFields.Cost) == MainProductFields.Cost)
					StringEx.Append(ref SelQry, "Products.Cost", ", ");				
				if((SelectFields & MainProductFields.Description) == MainProductFields.Description)
					StringEx.Append(ref SelQry, "Products.Description", ", ");				
				if((SelectFields & MainProductFields.ListPrice) == MainProductFields.ListPrice)
					StringEx.Append(ref SelQry, "Products.ListPrice", ", ");				
				if((SelectFields & MainProductFields.Model) == MainProductFields.Model)
					StringEx.Append(ref SelQry, "Products.Model", ", ");				
				if((SelectFields & MainProductFields.Name) == MainProductFields.Name)
					StringEx.Append(ref SelQry, "Products.Name", ", ");				
				if((SelectFields & MainProductFields.StockVolume) == MainProductFields.StockVolume)
					StringEx.Append(ref SelQry, "Products.StockVolume", ", ");				
				if((SelectFields & MainProductFields.StockWeight) == MainProductFields.StockWeight)
					StringEx.Append(ref SelQry, "Products.StockWeight", ", ");				
				if((SelectFields & MainProductFields.DefaultPriceList) == MainProductFields.DefaultPriceList)
					StringEx.Append(ref SelQry, "PriceLists.Name AS DefaultPriceList", ", ");			
				
				string SortDirQry = "";
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirQry = "DESC";				
				// The enum member's name goes straight into the ORDER BY, so
				// MainProductFields.Name with SortOrder.Descending yields " Order By Name DESC",
				// which SQL resolves against the select list or the joined tables.
				OrderByQry = " Order By " + OrderBy.ToString() + " " + SortDirQry;								
				
				// PriceLists and Categories are left-joined, so products without a default price
				// list or category still appear, with NULL in those name columns. Discontinuation
				// is compared with GETDATE, time of day included.
				oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " + 
					"PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " + 
					"Categories ON Products.CategoryID = Categories.ID WHERE (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND (Products.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + OrderByQry, con);
				return oData;								
			}
			catch(Exception Ex)
			{
				// Callers get a plain Exception whose message is the method name followed by the
				// original message; the original exception itself is not attached.
				throw new Exception("returnProductList Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}

        /// <summary>
        /// Lists the current company's visible, available, non-discontinued products whose primary
        /// category is CategoryID. When ListPrice is selected, each row's ListPrice is rewritten as
        /// a formatted price or the company's call-for-price text. Rows sort by Products.Name
        /// ascending unless OrderBy names a single supported field.
        /// </summary>
        public DataTable returnProductsInCategory(string UserID, MainProductFields SelectFields, MainProductFields OrderBy, SortOrder SortDirection, string CategoryID)
        {            
            DataTable oData = null;
            string SelQry = "Products.ID, Products.Modified AS LastUpdated";
            string OrderByQry = "";

            try
            {
                Config.OpenConnection(ref con);

                if ((SelectFields & MainProductFields.All) == MainProductFields.All)
                    SelQry = "Products.ID, Products.Modified AS LastUpdated, Products.Name, Products.Description, Products.Model, Products.ListPrice, Products.Cost, Categories.Name AS Category, Products.StockWeight, Products.StockVolume, PriceLists.Name AS DefaultPriceList";
                if ((SelectFields & MainProductFields.Category) == MainProductFields.Category)
                    StringEx.Append(ref SelQry, "Categories.Name AS Category", ", ");
                if ((SelectFields & MainProductFields.Cost) == MainProductFields.Cost)
                    StringEx.Append(ref SelQry, "Products.Cost", ", ");
                if ((SelectFields & MainProductFields.Description) == MainProductFields.Description)
                    StringEx.Append(ref SelQry, "Products.Description", ", ");
                // Cast to nvarchar(50) so the column comes back as text and the pricing loop below
                // can store either a currency string or call-for-price text in it.
                if ((SelectFields & MainProductFields.ListPrice) == MainProductFields.ListPrice)
                    StringEx.Append(ref SelQry, "CAST (Products.ListPrice AS nvarchar(50)) AS ListPrice", ", ");
                if ((SelectFields & MainProductFields.Model) == MainProductFields.Model)
                    StringEx.Append(ref SelQry, "Products.Model", ", ");
                if ((SelectFields & MainProductFields.Name) == MainProductFields.Name)
                    StringEx.Append(ref SelQry, "Products.Name", ", ");
                if ((SelectFields & MainProductFields.StockVolume) == MainProductFields.StockVolume)
                    StringEx.Append(ref SelQry, "Products.StockVolume", ", ");
                if ((SelectFields & MainProductFields.StockWeight) == MainProductFields.StockWeight)
                    StringEx.Append(ref SelQry, "Products.StockWeight", ", ");
                if ((SelectFields & MainProductFields.DefaultPriceList) == MainProductFields.DefaultPriceList)
                    StringEx.Append(ref SelQry, "PriceLists.Name AS DefaultPriceList", ", ");
                if ((SelectFields & MainProductFields.ShortDescription) == MainProductFields.ShortDescription)
                    StringEx.Append(ref SelQry, "Products.ShortDescription", ", ");
                if ((SelectFields & MainProductFields.AvailableDate) == MainProductFields.AvailableDate)
                    StringEx.Append(ref SelQry, "Products.AvailableDate", ", ");

                // This default survives whenever OrderBy matches none of the single-field tests
                // below. Because those tests use ==, this includes All and any combined value such
                // as Name | Model.
                OrderByQry = " Order By Products.Name ASC";
                string SortDirQry = "";
                if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
                    SortDirQry = "ASC";
                if ((SortDirection & SortOrder.Descending) == SortOrder.Descending)
                    SortDirQry = "DESC";
                // Sorts by the Category alias from the select list rather than by a table column.
                if (OrderBy == MainProductFields.Category)
                    OrderByQry = " Order By Category " + SortDirQry;
                if (OrderBy == MainProductFields.Cost)
                    OrderByQry = " Order By Products.Cost " + SortDirQry;
                if (OrderBy == MainProductFields.Description)
                    OrderByQry = " Order By Products.Description " + SortDirQry;
                if (OrderBy == MainProductFields.ShortDescription)
                    OrderByQry = " Order By Products.ShortDescription " + SortDirQry;
                if (OrderBy == MainProductFields.ListPrice)
                    OrderByQry = " Order By Products.ListPrice " + SortDirQry;
                if (OrderBy == MainProductFields.Model)
                    OrderByQry = " Order By Products.Model " + SortDirQry;
                if (OrderBy == MainProductFields.Name)
                    OrderByQry = " Order By Products.Name " + SortDirQry;
                if (OrderBy == MainProductFields.StockVolume)
                    OrderByQry = " Order By Products.StockVolume " + SortDirQry;
                if (OrderBy == MainProductFields.StockWeight)
                    OrderByQry = " Order By Products.StockWeight " + SortDirQry;
                if (OrderBy == MainProductFields.AvailableDate)
                    OrderByQry = " Order By Products.AvailableDate " + SortDirQry;

                // The company ID from Companies both limits the product rows and selects the
                // CallText shown for zero prices. The helper is disposed as soon as both values
                // are read.
                Companies oCompanies = new Companies();
                Guid CompanyID = oCompanies.ReturnCompanyID();
                string CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + CompanyID.ToString() + "'", con));
                oCompanies.Dispose();

                // AvailableDate is compared with convert(varchar,getdate(),111), which is today's
                // date with no time, that is midnight today. A product whose AvailableDate is
                // today but later than midnight is therefore left out until the next day.
                oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " +
                        "PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
                        "Categories ON Products.CategoryID = Categories.ID WHERE (Products.CategoryID = '" + SqlText(CategoryID) + "') AND (Products.CompanyID = '" + CompanyID.ToString() + "') AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND AvailableDate <= (convert(varchar,getdate(),111)) AND (Products.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + OrderByQry, con);
                // Pricing runs only when ListPrice was requested, since it writes into that
                // column. It must run before the finally block closes con, because ReturnPrice
                // issues its own lookups on con.
                if ((SelectFields & MainProductFields.ListPrice) == MainProductFields.ListPrice)
                    for (int i = 0; i < oData.Rows.Count; i++)
                    {
                        // Division and region are passed as null, the row ID is a Products.ID, and
                        // DiscountPrice is false.
                        decimal Price = ReturnPrice(UserID, oData.Rows[i]["ID"].ToString(), null, null, false);
                        // A zero price shows the company's CallText. Any other price is formatted
                        // with "c" in the thread's current culture, so 12.5 under en-US becomes
                        // "$12.50".
                        if (Price == 0)
                            oData.Rows[i]["ListPrice"] = CallForPrice;
                        else
                            oData.Rows[i]["ListPrice"] = Price.ToString("c");
                    }
                return oData;
            }
            catch (Exception Ex)
            {
                throw new Exception("returnProductsInCategory Error: " + Ex.Message);
            }
            finally 
            {
                if (oData != null) oData.Dispose();
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Division-aware listing without a subcategory; forwards with SubCategoryID null.
        /// </summary>
        public DataTable returnProductsInCategory(string UserID, ProductDivisionFields SelectFields, ProductDivisionFields OrderBy, SortOrder SortDirection, string CategoryID, string CompanyDivisionID, string RegionID)
		{			
			return returnProductsInCategory(UserID, SelectFields, OrderBy, SortDirection, CategoryID, null, CompanyDivisionID, RegionID);
		}
		/// <summary>
		/// Forwards with NoSubCat false, so products that have a secondary category are kept.
		/// </summary>
		public DataTable returnProductsInCategory(string UserID, ProductDivisionFields SelectFields, ProductDivisionFields OrderBy, SortOrder SortDirection, string CategoryID, string SubCategoryID, string CompanyDivisionID, string RegionID)
		{			
			return returnProductsInCategory(UserID, SelectFields, OrderBy, SortDirection, CategoryID, SubCategoryID, CompanyDivisionID, RegionID, false);
        }
        /// <summary>
        /// Lists products in a category, either at product level for the current company when
        /// RegionID is empty or as a division's localized ProductDivisionInfo rows for that region.
        /// The list can be narrowed to a subcategory, or to products that have no secondary
        /// category. Columns and sort are built once with ProductDivisionInfo names and renamed to
        /// Products for the product-level query. ListPrice is then filled with prices or
        /// call-for-price text.
        /// </summary>
        public DataTable returnProductsInCategory(string UserID, ProductDivisionFields SelectFields, ProductDivisionFields OrderBy, SortOrder SortDirection, string CategoryID, string SubCategoryID, string CompanyDivisionID, string RegionID, bool NoSubCat)
        {
            string NoSubCatQry = string.Empty;
            DataTable oData = null;
            CultureInfo OldCI;
            // RegionID is used as a culture LCID so the "c" formatting below follows the region.
            // This runs before the try, so a non-numeric RegionID throws without the method-name
            // prefix. The culture stays set on the thread after the method returns.
            if (RegionID != string.Empty)
            {                
                OldCI = new CultureInfo(Convert.ToInt32(RegionID));
                Thread.CurrentThread.CurrentCulture = OldCI;
            }
            string SelQry = "ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated";
            string OrderByQry = "";
            // The filter keeps only products whose SecondaryCategoryID is NULL, and it is appended
            // to whichever of the four queries below runs.
            if (NoSubCat)
                NoSubCatQry = " AND Products.SecondaryCategoryID IS NULL ";

            try
            {
                Config.OpenConnection(ref con);
                if ((SelectFields & ProductDivisionFields.All) == ProductDivisionFields.All)
                    SelQry = "ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated, ProductDivisionInfo.ModelLabel, ProductDivisionInfo.StockVolumeLabel, ProductDivisionInfo.Cost, ProductDivisionInfo.Name, ProductDivisionInfo.Description, ProductDivisionInfo.ListPrice, ProductDivisionInfo.AvailableDate, ProductDivisionInfo.StockVolume, ProductDivisionInfo.NameLabel, ProductDivisionInfo.DiscontinuationDate, ProductDivisionInfo.StockWeight, ProductDivisionInfo.ListPriceLabel, ProductDivisionInfo.DescriptionLabel, ProductDivisionInfo.StockWeightLabel, ProductDivisionInfo.AvailableDateLabel, ProductDivisionInfo.Model, ProductDivisionInfo.DiscontinuationDateLabel, Categories.Name AS Category, PriceLists.Name AS DefaultPriceList";
                if ((SelectFields & ProductDivisionFields.Category) == ProductDivisionFields.Category)
                    StringEx.Append(ref SelQry, "Categories.Name AS Category", ", ");
                if ((SelectFields & ProductDivisionFields.Cost) == ProductDivisionFields.Cost)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.Cost", ", ");
                if ((SelectFields & ProductDivisionFields.Description) == ProductDivisionFields.Description)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.Description", ", ");
                if ((SelectFields & ProductDivisionFields.ShortDescription) == ProductDivisionFields.ShortDescription)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.ShortDescription", ", ");
                // Cast to text for the same reason as in the product-level overload: the pricing
                // loop overwrites it with strings.
                if ((SelectFields & ProductDivisionFields.ListPrice) == ProductDivisionFields.ListPrice)
                    StringEx.Append(ref SelQry, "CAST (ProductDivisionInfo.ListPrice AS nvarchar(50)) AS ListPrice", ", ");
                if ((SelectFields & ProductDivisionFields.Model) == ProductDivisionFields.Model)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.Model", ", ");
                if ((SelectFields & ProductDivisionFields.Name) == ProductDivisionFields.Name)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.Name", ", ");
                if ((SelectFields & ProductDivisionFields.StockVolume) == ProductDivisionFields.StockVolume)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.StockVolume", ", ");
                if ((SelectFields & ProductDivisionFields.StockWeight) == ProductDivisionFields.StockWeight)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.StockWeight", ", ");
                if ((SelectFields & ProductDivisionFields.DefaultPriceList) == ProductDivisionFields.DefaultPriceList)
                    StringEx.Append(ref SelQry, "PriceLists.Name AS DefaultPriceList", ", ");
                if ((SelectFields & ProductDivisionFields.AvailableDate) == ProductDivisionFields.AvailableDate)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.AvailableDate", ", ");
                if ((SelectFields & ProductDivisionFields.DiscontinuationDate) == ProductDivisionFields.DiscontinuationDate)
                    StringEx.Append(ref SelQry, "ProductDivisionInfo.DiscontinuationDate", ", ");
                if ((SelectFields & ProductDivisionFields.PageLayout) == ProductDivisionFields.PageLayout)
                    StringEx.Append(ref SelQry, "Products.ProductDisplayLayout AS PageLayout", ", ");
                // Label columns exist only on ProductDivisionInfo, so they are selected only on
                // the region path, where that table is in the FROM clause.
                if (RegionID != string.Empty)
                {
                    if ((SelectFields & ProductDivisionFields.DiscontinuationDateLabel) == ProductDivisionFields.DiscontinuationDateLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.DiscontinuationDateLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.AvailableDateLabel) == ProductDivisionFields.AvailableDateLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.AvailableDateLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.StockWeightLabel) == ProductDivisionFields.StockWeightLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.StockWeightLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.StockVolumeLabel) == ProductDivisionFields.StockVolumeLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.StockVolumeLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.NameLabel) == ProductDivisionFields.NameLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.NameLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.ModelLabel) == ProductDivisionFields.ModelLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.ModelLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.ListPriceLabel) == ProductDivisionFields.ListPriceLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.ListPriceLabel", ", ");
                    if ((SelectFields & ProductDivisionFields.DescriptionLabel) == ProductDivisionFields.DescriptionLabel)
                        StringEx.Append(ref SelQry, "ProductDivisionInfo.DescriptionLabel", ", ");
                }
                OrderByQry = " Order By ProductDivisionInfo.Name ASC";
                string SortDirQry = "";
                if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
                    SortDirQry = "ASC";
                if ((SortDirection & SortOrder.Descending) == SortOrder.Descending)
                    SortDirQry = "DESC";
                if (OrderBy == ProductDivisionFields.Category)
                    OrderByQry = " Order By Category " + SortDirQry;
                if (OrderBy == ProductDivisionFields.Cost)
                    OrderByQry = " Order By ProductDivisionInfo.Cost " + SortDirQry;
                if (OrderBy == ProductDivisionFields.Description)
                    OrderByQry = " Order By ProductDivisionInfo.Description " + SortDirQry;
                if (OrderBy == ProductDivisionFields.ShortDescription)
                    OrderByQry = " Order By ProductDivisionInfo.ShortDescription " + SortDirQry;
                if (OrderBy == ProductDivisionFields.ListPrice)
                    OrderByQry = " Order By ProductDivisionInfo.ListPrice " + SortDirQry;
                if (OrderBy == ProductDivisionFields.Model)
                    OrderByQry = " Order By ProductDivisionInfo.Model " + SortDirQry;
                if (OrderBy == ProductDivisionFields.Name)
                    OrderByQry = " Order By ProductDivisionInfo.Name " + SortDirQry;
                if (OrderBy == ProductDivisionFields.StockVolume)
                    OrderByQry = " Order By ProductDivisionInfo.StockVolume " + SortDirQry;
                if (OrderBy == ProductDivisionFields.StockWeight)
                    OrderByQry = " Order By ProductDivisionInfo.StockWeight " + SortDirQry;
                if (OrderBy == ProductDivisionFields.DiscontinuationDate)
                    OrderByQry = " Order By ProductDivisionInfo.DiscontinuationDate " + SortDirQry;
                if (OrderBy == ProductDivisionFields.AvailableDate)
                    OrderByQry = " Order By ProductDivisionInfo.AvailableDate " + SortDirQry;

                string CallForPrice = string.Empty;

                // With no region, every ProductDivisionInfo column name is rewritten to the
                // matching Products column. For example, ProductDivisionInfo.Cost becomes
                // Products.Cost, and the default order becomes Products.Name ASC. Products for the
                // current company are then queried.
                if (RegionID == string.Empty)
                {
                    SelQry = SelQry.Replace("ProductDivisionInfo", "Products");
                    OrderByQry = OrderByQry.Replace("ProductDivisionInfo", "Products");

                    Companies oCompanies = new Companies();
                    Guid CompanyID = oCompanies.ReturnCompanyID();
                    CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + CompanyID.ToString() + "'", con));
                    oCompanies.Dispose();

                    // A SubCategoryID that is missing or equals Guid.Empty's text matches products
                    // having CategoryID as either primary or secondary category; Guid.Empty is the
                    // ID of the placeholder row that returnSubCategories can add. Any other value
                    // requires CategoryID as the primary and SubCategoryID as the secondary
                    // category.
                    if (ConvertEx.ToString(SubCategoryID) == string.Empty || ConvertEx.ToString(SubCategoryID) == System.Guid.Empty.ToString())
                        oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " +
                            "PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
                            "Categories ON Products.CategoryID = Categories.ID WHERE (Products.CompanyID = '" + CompanyID.ToString() + "') AND (Products.CategoryID = '" + SqlText(CategoryID) + "' OR Products.SecondaryCategoryID = '" + SqlText(CategoryID) + "') AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND AvailableDate <= (convert(varchar,getdate(),111)) AND (Products.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + NoSubCatQry + OrderByQry, con);
                    else
                        oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " +
                            "PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
                            "Categories ON Products.CategoryID = Categories.ID WHERE (Products.CompanyID = '" + CompanyID.ToString() + "') AND (Products.CategoryID = '" + SqlText(CategoryID) + "') AND (Products.SecondaryCategoryID = '" + SqlText(SubCategoryID) + "') AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND AvailableDate <= (convert(varchar,getdate(),111)) AND (Products.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + NoSubCatQry + OrderByQry, con);
                }
                else            
                {
                    // On the region path, call-for-price text comes from the division's language
                    // row for this region instead of the company row.
                    CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "' AND RegionID = " + RegionID, con));
                    // Products in this category show a blank instead of the call-for-price text
                    if (CategoryID.ToUpper() == "C0973AD7-F916-442F-88A7-2FA129FEDC8C")
                        CallForPrice = "";
                    
                    // Same subcategory rule as the product-level path. Here ProductDivisionInfo is
                    // inner-joined to Products, so only products with a row for this division and
                    // region appear. Visibility, availability and discontinuation are read from
                    // that division row.
                    if (ConvertEx.ToString(SubCategoryID) == string.Empty || ConvertEx.ToString(SubCategoryID) == System.Guid.Empty.ToString())
                        oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM ProductDivisionInfo INNER JOIN " +
                            "Products ON ProductDivisionInfo.ProductID = Products.ID LEFT OUTER JOIN " +
                            "Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
                            "PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID WHERE (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "') AND (ProductDivisionInfo.RegionID = " + RegionID + ") AND (Products.CategoryID = '" + SqlText(CategoryID) + "' OR Products.SecondaryCategoryID = '" + SqlText(CategoryID) + "') AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND ProductDivisionInfo.AvailableDate <= (convert(varchar,getdate(),111)) AND (ProductDivisionInfo.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + NoSubCatQry + OrderByQry, con);
                    else
                        oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM ProductDivisionInfo INNER JOIN " +
                            "Products ON ProductDivisionInfo.ProductID = Products.ID LEFT OUTER JOIN " +
                            "Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
                            "PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID WHERE (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "') AND (ProductDivisionInfo.RegionID = " + RegionID + ") AND (Products.CategoryID = '" + SqlText(CategoryID) + "') AND (Products.SecondaryCategoryID = '" + SqlText(SubCategoryID) + "') AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND ProductDivisionInfo.AvailableDate <= (convert(varchar,getdate(),111)) AND (ProductDivisionInfo.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + NoSubCatQry + OrderByQry, con);
                }
                // The row ID is a ProductDivisionInfo.ID on the region path and a Products.ID
                // otherwise. Given a division, ReturnPrice maps a division row ID back to its
                // product before pricing.
                if ((SelectFields & ProductDivisionFields.ListPrice) == ProductDivisionFields.ListPrice)
                    for (int i = 0; i < oData.Rows.Count; i++)
                    {
                        decimal Price = ReturnPrice(UserID, oData.Rows[i]["ID"].ToString(), CompanyDivisionID, RegionID);
                        if (Price == 0)
                            oData.Rows[i]["ListPrice"] = CallForPrice;
                        else                        
                            oData.Rows[i]["ListPrice"] = Price.ToString("c");
                    }
                return oData;
            }
            catch (Exception Ex)
            {
                throw new Exception("returnProductsInCategory Error: " + Ex.Message);
            }
            finally 
            {
                if (oData != null) oData.Dispose();
                Config.CloseConnection(ref con);
            }
        }
		/// <summary>
		/// All categories of type 12 with no product filter, ordered by Rank, then Name.
		/// </summary>
		public DataTable returnCategories()
		{			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				

                oData = SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 12) ORDER BY Rank, Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// False returns the unfiltered list. True keeps only categories with at least one
		/// web-visible, non-deleted product that is available and not discontinued. Both date tests
		/// here compare with GETDATE, time of day included.
		/// </summary>
		public DataTable returnCategories(bool OnlyCategoriesWithProducts)
		{			
			if(!OnlyCategoriesWithProducts)
				return returnCategories();
			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				

                oData = SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 12) AND EXISTS (SELECT ID FROM Products WHERE Products.CategoryID = Categories.ID AND Products.ShowOnWebSite = 1 AND Products.Product = 1 AND Products.Deleted = 0 AND AvailableDate <= GETDATE() AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE())) ORDER BY Rank, Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// The false case ignores division and region and returns the unfiltered, non-localized
		/// list.
		/// </summary>
		public DataTable returnCategories(bool OnlyCategoriesWithProducts, string CompanyDivisionID, string RegionID)
		{			
			if(!OnlyCategoriesWithProducts)
				return returnCategories();
			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);
                // Without a region, this is the same query as the one-flag overload. With a
                // region, Name and Description come from CategoriesLocalized for that region. A
                // category then qualifies only if one of its products has a visible, available,
                // non-discontinued ProductDivisionInfo row for this division and region.
                if (ConvertEx.ToString(RegionID) == string.Empty)
                    oData = SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 12) AND EXISTS (SELECT ID FROM Products WHERE Products.CategoryID = Categories.ID AND Products.ShowOnWebSite = 1 AND Products.Product = 1 AND Products.Deleted = 0 AND AvailableDate <= GETDATE() AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE())) ORDER BY Rank, Name", con);
                else                
                    oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description FROM Categories INNER JOIN " +
                        "CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 12) AND (CategoriesLocalized.RegionID = " + RegionID + ") AND EXISTS (SELECT ID FROM Products WHERE EXISTS (SELECT ID FROM ProductDivisionInfo WHERE ProductDivisionInfo.ProductID = Products.ID AND ProductDivisionInfo.CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "' AND ProductDivisionInfo.RegionID = " + RegionID + " AND ProductDivisionInfo.AvailableDate <= GETDATE() AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND ProductDivisionInfo.ShowOnWebSite = 1) AND Products.CategoryID = Categories.ID AND Products.Product = 1 AND Products.Deleted = 0) ORDER BY Categories.Rank, CategoriesLocalized.Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
        /// <summary>
        /// Returns top-level categories of type 12 (no ParentCategoryID), localized when a RegionID
        /// is given and optionally limited to categories holding an available visible product.
        /// HasPhoto is 1 when a photo exists; in the localized form either the localized or the
        /// base photo counts. The sort direction applies to both keys, so Descending yields "ORDER
        /// BY Rank DESC, Name DESC".
        /// </summary>
        public DataTable returnMainCategories(string DivisionID, string RegionID, SortOrder SortDirection, bool HasProductsOnly)
		{			
			DataTable oData = null;			
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);

				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = " ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = " DESC";			
					
				// Availability here is judged against midnight today through the date-only
				// conversion, not against GETDATE as in returnCategories.
				if(HasProductsOnly)
				{
					if(ConvertEx.ToString(RegionID) == string.Empty)
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Name AS Name, Categories.Description AS Description, Categories.Modified, CASE WHEN Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories WHERE (Categories.CategoryType = 12) AND (Categories.ParentCategoryID IS NULL) AND Exists(SELECT ID FROM Products WHERE Products.CategoryID = Categories.ID AND Products.ShowOnWebSite = 1 AND Products.Product = 1 AND Products.Deleted = 0 AND AvailableDate <= (convert(varchar,getdate(),111)) AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE())) ORDER BY Rank " + SortDirOrderQry + ", Name " + SortDirOrderQry, con);
					else
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description, CASE WHEN CategoriesLocalized.Photo IS NULL AND Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories INNER JOIN " +
							"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 12) AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (Categories.ParentCategoryID IS NULL) AND " +
							"EXISTS(SELECT Products.ID FROM Products INNER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE Products.CategoryID = Categories.ID AND ProductDivisionInfo.ShowOnWebSite = 1 AND Products.Product = 1 AND Products.Deleted = 0 AND ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + RegionID + " AND ProductDivisionInfo.AvailableDate " +
							"<= (convert(varchar,getdate(),111)) AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE())) ORDER BY Rank " + SortDirOrderQry + ", Name " + SortDirOrderQry, con);
				}
				else
				{
					if(ConvertEx.ToString(RegionID) == string.Empty)
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Name AS Name, Categories.Description AS Description, Categories.Modified, CASE WHEN Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories WHERE (Categories.CategoryType = 12) AND (Categories.ParentCategoryID IS NULL) ORDER BY Rank " + SortDirOrderQry + ", Name " + SortDirOrderQry, con);
					else
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description, CASE WHEN CategoriesLocalized.Photo IS NULL AND Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories INNER JOIN " +
							"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 12) AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (Categories.ParentCategoryID IS NULL) ORDER BY Rank " + SortDirOrderQry + ", Name " + SortDirOrderQry, con);
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Fetches one category by ID, with HasPhoto, localized when a region is given. No
		/// CategoryType test is applied. Because of the inner join, a region without a localized
		/// row for the category returns an empty table.
		/// </summary>
		public DataTable returnCategory(string CategoryID, string DivisionID, string RegionID)
		{			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);
					if(ConvertEx.ToString(RegionID) == string.Empty)
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Name AS Name, Categories.Description AS Description, Categories.Modified, CASE WHEN Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories WHERE (Categories.ID = '" + SqlText(CategoryID) + "') ORDER BY Rank, Name" , con);
					else
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description, CASE WHEN CategoriesLocalized.Photo IS NULL AND Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories INNER JOIN " +
							"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.ID = '" + SqlText(CategoryID) + "') AND (CategoriesLocalized.RegionID = " + RegionID + ") ORDER BY Rank, Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// No division or region, only subcategories that hold products, and a placeholder row when
		/// none qualify.
		/// </summary>
		public DataTable returnSubCategories(string CategoryID)        
		{
			return returnSubCategories(CategoryID, string.Empty, string.Empty, true, true);
        }
		/// <summary>
		/// Lists the child categories of CategoryID. With OnlyWithProducts, a child qualifies only
		/// when some product has CategoryID as primary and the child as SecondaryCategoryID. That
		/// product must also pass the visibility and date tests, read from Products or, with a
		/// region, from the ProductDivisionInfo row for DivisionID.
		/// </summary>
		public DataTable returnSubCategories(string CategoryID, string DivisionID, string RegionID, bool OnlyWithProducts, bool AddDefault)
		{			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);

				if(OnlyWithProducts)
				{
					if(ConvertEx.ToString(RegionID) == string.Empty)
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, Name, Description, CASE WHEN Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories WHERE (Categories.CategoryType = 12) AND (Categories.ParentCategoryID = '" + SqlText(CategoryID) + "') AND EXISTS " +
							"(SELECT ID FROM Products WHERE CategoryID = '" + SqlText(CategoryID) + "' AND SecondaryCategoryID = Categories.ID  AND (Products.DiscontinuationDate IS NULL OR Products.DiscontinuationDate > GETDATE()) AND (Products.AvailableDate <= CONVERT(varchar, GETDATE(), 111)) AND (Products.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0)) ORDER BY Rank, Name", con);
					else
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description, CASE WHEN CategoriesLocalized.Photo IS NULL AND Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories INNER JOIN " +
							"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 12) AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (Categories.ParentCategoryID = '" + SqlText(CategoryID) + "') AND EXISTS " +
							"(SELECT Products.ID FROM Products INNER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE CategoryID = '" + SqlText(CategoryID) + "' AND (Products.Product = 1) AND (Products.Deleted = 0) AND SecondaryCategoryID = Categories.ID AND ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + RegionID + " AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND (ProductDivisionInfo.AvailableDate <= CONVERT(varchar, GETDATE(), 111)) AND ProductDivisionInfo.ShowOnWebSite = 1) ORDER BY Categories.Rank, CategoriesLocalized.Name", con);
				}
				else
				{
					if(ConvertEx.ToString(RegionID) == string.Empty)
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, Name, Description, CASE WHEN Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories WHERE (Categories.CategoryType = 12) AND (Categories.ParentCategoryID = '" + SqlText(CategoryID) + "') ORDER BY Rank, Name", con);
					else
						oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name AS Name, CategoriesLocalized.Description AS Description, CASE WHEN CategoriesLocalized.Photo IS NULL AND Categories.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto FROM Categories INNER JOIN " +
							"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 12) AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (Categories.ParentCategoryID = '" + SqlText(CategoryID) + "') ORDER BY Categories.Rank, CategoriesLocalized.Name", con);
				}
                // With AddDefault, an empty result gets one placeholder row so callers always have
                // an entry to show. Its ID is Guid.Empty, Name and Description are empty, Modified
                // is the current UTC time and HasPhoto stays null. Passing this ID back to
                // returnProductsInCategory is treated the same as passing no subcategory.
                if(AddDefault && oData.Rows.Count == 0)
                {
                    DataRow dr = oData.NewRow();
                    dr["ID"] = System.Guid.Empty;
                    dr["Name"] = string.Empty;
                    dr["Description"] = string.Empty;
                    dr["Modified"] = DateTime.UtcNow;
                    oData.Rows.Add(dr);
                }
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSubCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Returns one product's detail row with a string ListPrice column added. Without a region
		/// it reads Products by Products.ID and uses the company's call-for-price text. With a
		/// region it sets the thread culture, reads ProductDivisionInfo by its own ID and uses the
		/// division's text. A zero price also sets AllowSaleOnWebSite to false on the returned row.
		/// </summary>
		public DataTable returnProduct(string UserID, string ProductID, string DivisionID, string RegionID)
		{			
			DataTable oData = null;			
			decimal Price = 0;
			string CallForPrice = string.Empty;
			try
			{
				Config.OpenConnection(ref con);				
				
				if(ConvertEx.ToString(RegionID) == string.Empty)
				{
					Companies oCompanies = new Companies();
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + oCompanies.ReturnCompanyID().ToString() + "'", con));
					oCompanies.Dispose();
					
					oData = SQL.Utils.DataTable("SELECT Products.ID, Products.Modified AS LastUpdated, Products.Name, Products.Description, Products.Model, Categories.Name AS Category, Products.StockWeight, Products.StockVolume, PriceLists.Name AS DefaultPriceList, CASE WHEN Products.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto, Products.AllowSaleOnWebSite, ShowSpecifications, ShowAccessories, ShowDocuments, ShowImageGallery FROM Products LEFT OUTER JOIN PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
						"Categories ON Products.CategoryID = Categories.ID WHERE (Products.ID = '" + SqlText(ProductID) + "')", con);
					// ListPrice is not in the select list, so it is added as text to hold either
					// the formatted price or the call-for-price text.
					oData.Columns.Add("ListPrice", typeof(string));
					// Only the first row is priced; an unknown ProductID leaves the table empty
					// and skips ReturnPrice.
					if(oData.Rows.Count > 0)
					{
						Price = ReturnPrice(UserID, ProductID, DivisionID, RegionID);
						if(Price == 0)
						{
							oData.Rows[0]["ListPrice"] = CallForPrice;
							oData.Rows[0]["AllowSaleOnWebSite"] = false;
						}
						else
						{
							oData.Rows[0]["ListPrice"] = Price.ToString("c");
						}
					}
				}
				else
				{
					// The region doubles as the culture LCID so "c" below formats for that region.
					// It is not restored afterwards.
					CultureInfo OldCI = new CultureInfo(Convert.ToInt32(RegionID));
					Thread.CurrentThread.CurrentCulture = OldCI;
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + RegionID, con));

					// ProductID here is a ProductDivisionInfo.ID. The inner join to Products still
					// supplies the Show flags and the photo test.
					oData = SQL.Utils.DataTable("SELECT Products.ShowSpecifications, Products.ShowAccessories, Products.ShowDocuments, Products.ShowImageGallery, CASE WHEN Products.Photo IS NULL THEN 0 ELSE 1 END AS HasPhoto, ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated, ProductDivisionInfo.ModelLabel, ProductDivisionInfo.StockVolumeLabel, ProductDivisionInfo.Name, " +
						"ProductDivisionInfo.Description, ProductDivisionInfo.AvailableDate, ProductDivisionInfo.StockVolume, " +
						"ProductDivisionInfo.NameLabel, ProductDivisionInfo.DiscontinuationDate, ProductDivisionInfo.StockWeight, ProductDivisionInfo.ListPriceLabel, " +
						"ProductDivisionInfo.DescriptionLabel, ProductDivisionInfo.StockWeightLabel, ProductDivisionInfo.AvailableDateLabel, " +
						"ProductDivisionInfo.Model, ProductDivisionInfo.DiscontinuationDateLabel, Categories.Name AS Category, PriceLists.Name AS DefaultPriceList, ProductDivisionInfo.AllowSaleOnWebSite " +						
						"FROM ProductDivisionInfo INNER JOIN " + 
						"Products ON ProductDivisionInfo.ProductID = Products.ID LEFT OUTER JOIN " +
						"Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
						"PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID WHERE (ProductDivisionInfo.ID = '" + SqlText(ProductID) + "') ORDER BY ProductDivisionInfo.Name", con);

					oData.Columns.Add("ListPrice", typeof(string));
					if(oData.Rows.Count > 0)
					{
						Price = ReturnPrice(UserID, ProductID, DivisionID, RegionID);
						if(Price == 0)
						{
							oData.Rows[0]["ListPrice"] = CallForPrice;
							oData.Rows[0]["AllowSaleOnWebSite"] = false;
						}
						else
						{
							oData.Rows[0]["ListPrice"] = Price.ToString("c");
						}
					}
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnProduct Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
        /// <summary>
        /// Regular, non-discount price.
        /// </summary>
        public decimal ReturnPrice(string UserID, string ProductID, string DivisionID, string RegionID)
        {
            return ReturnPrice(UserID, ProductID, DivisionID, RegionID, false);
        }
		/// <summary>
		/// Computes a price through one of four Common.ProductPrice overloads, chosen by whether a
		/// real user and a division are given. A UserID that is present and not Guid.Empty's text
		/// is mapped to its MemberID so the member's price applies; otherwise the anonymous
		/// overloads run. With a DivisionID, ProductID is taken as a ProductDivisionInfo.ID and
		/// mapped to its Products.ID first. Lookups run on con without opening it, and every caller
		/// in this class calls it between Config.OpenConnection and its finally block.
		/// </summary>
		public decimal ReturnPrice(string UserID, string ProductID, string DivisionID, string RegionID, bool DiscountPrice)
		{
			if(ConvertEx.ToString(UserID) != string.Empty)
			{
				if(UserID != System.Guid.Empty.ToString())
				{
					// The lookup result is unboxed to Guid, so a UserID for which the lookup
					// yields no Guid throws here.
					Guid MemberID = (Guid)SQL.Utils.Value("SELECT MemberID FROM MemberPersons WHERE ID = '" + SqlText(UserID) + "'", con);
					if(ConvertEx.ToString(DivisionID) == string.Empty)
					{
						// new Guid throws FormatException when ProductID is not Guid text.
						return Common.ProductPrice(new Guid(ProductID), DiscountPrice, MemberID);
					}
					else
					{
						// Division path: the division row ID is resolved to the underlying
						// product, and RegionID is converted with ConvertEx.ToInt for the regional
						// overload.
						Guid ProductGuid = (Guid)SQL.Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE ID = '" + SqlText(ProductID) + "'", con);
						return Common.ProductPrice(new Guid(DivisionID), ConvertEx.ToInt(RegionID), ProductGuid, MemberID, DiscountPrice, true);
					}
				}
			}
			// Reached for an empty UserID or Guid.Empty's text, and by no other path since the
			// member branches return. The same division test then picks the anonymous overload.
			if(ConvertEx.ToString(DivisionID) == string.Empty)
			{
				return Common.ProductPrice(new Guid(ProductID), DiscountPrice);
			}
			else
			{
				Guid ProductGuid = (Guid)SQL.Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE ID = '" + SqlText(ProductID) + "'", con);
				return Common.ProductPrice(new Guid(DivisionID), ConvertEx.ToInt(RegionID), ProductGuid, DiscountPrice, true);
			}
		}

		/// <summary>
		/// All specifications of the product, with no category filter.
		/// </summary>
		public DataTable returnProductSpecs(string ProductID, string RegionID, SortField OrderBy, SortOrder SortDirection)
		{
			return returnSpecs(ProductID, RegionID, "", OrderBy, SortDirection);
		}
		/// <summary>
		/// The fragment starts with AND because returnSpecs appends it directly after the product
		/// filter.
		/// </summary>
		public DataTable returnProductSpecsInCategory(string ProductID, string RegionID, string CategoryID, SortField OrderBy, SortOrder SortDirection)
		{
			return returnSpecs(ProductID, RegionID, "AND (Specifications.CategoryID = '" + SqlText(CategoryID) + "')", OrderBy, SortDirection);
		}
		/// <summary>
		/// NoCategory keeps only specifications without a specification category; false applies no
		/// category filter.
		/// </summary>
		public DataTable returnProductSpecsInCategory(string ProductID, string RegionID, bool NoCategory, SortField OrderBy, SortOrder SortDirection)
		{			
			if(NoCategory)
				return returnSpecs(ProductID, RegionID, "AND (Specifications.CategoryID IS NULL)", OrderBy, SortDirection);
			else
				return returnSpecs(ProductID, RegionID, "", OrderBy, SortDirection);
		}
		/// <summary>
		/// Returns a product's specification rows with Value rewritten as display text. Without a
		/// region it reads ProductSpecs with the company's yes/no text. With a region it reads
		/// ProductDivisionInfoSpecs with localized names and the division's yes/no text for that
		/// region. A second query loads the raw values, and each display row takes the first raw
		/// row with the same SpecDescID.
		/// </summary>
		private DataTable returnSpecs(string ProductID, string RegionID, string Where, SortField OrderBy, SortOrder SortDirection)
		{			
			DataTable oData = null;
			DataTable oValues = null;
			// Kept unless OrderBy is Name, Description or Rank. Name and Description sort by
			// SpecificationsLocalized columns, Rank by Specifications.Rank.
			string OrderByQry = " Order By CategoriesLocalized.Name ASC";
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);
				RegionID = SqlNumber(RegionID);
				
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = "DESC";
				if(OrderBy == SortField.Name)
					OrderByQry = " Order By SpecificationsLocalized.Name " +  SortDirOrderQry;
				if(OrderBy == SortField.Description)
					OrderByQry = " Order By SpecificationsLocalized.Description " +  SortDirOrderQry;
				if(OrderBy == SortField.Rank)
					OrderByQry = " Order By Specifications.Rank " +  SortDirOrderQry;

				if(RegionID == null || RegionID == string.Empty)
				{
					oData = SQL.Utils.DataTable("SELECT ProductSpecs.SpecDescID, Specifications.Type, ProductSpecs.[Value], Specifications.Name, Specifications.Description, Companies.YesText, Companies.NoText FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID INNER JOIN " +
						"Products ON ProductSpecs.ProductID = Products.ID INNER JOIN Companies ON Products.CompanyID = Companies.ID WHERE (ProductSpecs.ProductID = '" + SqlText(ProductID) + "') " + Where + " " + OrderByQry, con);
					oValues = SQL.Utils.DataTable("SELECT ProductSpecs.ID, ProductSpecs.ProductID, ProductSpecs.SpecDescID, ProductSpecs.Value, ProductSpecs.ModifiedByID FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID WHERE (ProductSpecs.ProductID = '" + SqlText(ProductID) + "') ORDER BY Specifications.Name", con);
				}
				else
				{
					oData = SQL.Utils.DataTable("SELECT ProductDivisionInfoSpecs.SpecDescID, SpecificationsLocalized.Name, SpecificationsLocalized.Description, Specifications.Type, ProductDivisionInfoSpecs.[Value], CompanyDivisionLanguages.YesText, CompanyDivisionLanguages.NoText FROM ProductDivisionInfoSpecs INNER JOIN " +
						"Specifications ON ProductDivisionInfoSpecs.SpecDescID = Specifications.ID INNER JOIN SpecificationsLocalized ON Specifications.ID = SpecificationsLocalized.SpecID INNER JOIN " +
						"ProductDivisionInfo ON ProductDivisionInfoSpecs.ProductDivisionInfoID = ProductDivisionInfo.ID INNER JOIN CompanyDivisionLanguages ON ProductDivisionInfo.CompanyDivisionID = CompanyDivisionLanguages.CompanyDivisionID WHERE (ProductDivisionInfoSpecs.ProductDivisionInfoID = '" + SqlText(ProductID) + "') AND (SpecificationsLocalized.RegionID = " + RegionID + ") AND (CompanyDivisionLanguages.RegionID = " + RegionID + ") " + Where + " " + OrderByQry, con);
					oValues = SQL.Utils.DataTable("SELECT ProductDivisionInfoSpecs.ID, ProductDivisionInfoSpecs.ProductDivisionInfoID, ProductDivisionInfoSpecs.SpecDescID, ProductDivisionInfoSpecs.Label, ProductDivisionInfoSpecs.Value, ProductDivisionInfoSpecs.ModifiedByID FROM ProductDivisionInfoSpecs INNER JOIN Specifications ON ProductDivisionInfoSpecs.SpecDescID = Specifications.ID WHERE (ProductDivisionInfoSpecs.ProductDivisionInfoID = '" + SqlText(ProductID) + "') ORDER BY Specifications.Name", con);
				}
				// The raw values are formatted according to the specification's Type, written
				// back, and rows left empty are marked deleted.
				foreach(DataRow dr in oData.Rows)
				{
					// The filter selects the raw rows for this specification, and rows[0] requires
					// at least one. With no match, IndexOutOfRangeException is thrown and wrapped
					// by the catch below.
					DataRow[] rows = oValues.Select("SpecDescID = '" + dr["SpecDescID"] + "'");
					string Value;
					// Type is unboxed as byte, so the column must arrive as tinyint; any other
					// type throws InvalidCastException.
					byte DataType = (byte)dr["Type"];
				
					switch(DataType)
					{
						// Abbreviated month, two-digit day and four-digit year; month names follow
						// the thread's current culture.
						case (byte)Common.DataType.Date:
							Value = Convert.ToDateTime(rows[0]["Value"]).ToString("MMM dd, yyyy");
							break;
						// Adds a 12-hour clock time with an AM or PM marker.
						case (byte)Common.DataType.DateTime:
							Value = Convert.ToDateTime(rows[0]["Value"]).ToString("MMM dd, yyyy hh:mm tt");
							break;
						// The stored fraction is scaled to a percentage, so 0.15 becomes 15.00 and
						// displays as "15.00%", with the decimal separator of the current culture.
						case (byte)Common.DataType.Percentage:
							decimal Temp = Convert.ToDecimal(rows[0]["Value"]) * 100;
							Value = Temp.ToString() + "%";
							break;
						// Prefixes the raw stored text with "$" without rounding or culture
						// formatting, so a stored 12.5 shows as "$12.5".
						case (byte)Common.DataType.Currency:
							Value = "$" + rows[0]["Value"].ToString();
							break;
						default:
							Value = rows[0]["Value"].ToString();
							break;
					}

					dr["Value"] = Value;
					// AcceptChanges first makes the row Unchanged, so Delete below marks it
					// Deleted instead of removing it from Rows, which keeps the foreach over Rows
					// valid. Deleted rows stay in the returned table with RowState Deleted, and
					// reading their columns throws.
					dr.AcceptChanges();
					if(ConvertEx.ToString(dr["Value"]) == string.Empty) 
						dr.Delete();
				}
                return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecs Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Product-level specifications for ProductID, ordered by Specifications.Name.
		/// </summary>
		public DataTable returnProductSpecs(string ProductID)
		{
			return returnSpecs(ProductID, "");
		}
		/// <summary>
		/// Same, limited to one specification category through the appended fragment.
		/// </summary>
		public DataTable returnProductSpecsInCategory(string ProductID, string CategoryID)
		{
			return returnSpecs(ProductID, "AND (Specifications.CategoryID = '" + SqlText(CategoryID) + "')");
		}
		/// <summary>
		/// Product-level only, always ordered by Specifications.Name; there is no region or sort
		/// choice.
		/// </summary>
		private DataTable returnSpecs(string ProductID, string Where)
		{			
			DataTable oData = null;			
			DataTable oValues = null;			
			try
			{
				Config.OpenConnection(ref con);				
				
				oData = SQL.Utils.DataTable("SELECT ProductSpecs.SpecDescID, Specifications.Type, ProductSpecs.[Value], Specifications.Name, Specifications.Description, Companies.YesText, Companies.NoText FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID INNER JOIN " +
					"Products ON ProductSpecs.ProductID = Products.ID INNER JOIN Companies ON Products.CompanyID = Companies.ID WHERE (ProductSpecs.ProductID = '" + SqlText(ProductID) + "') " + Where + " ORDER BY Specifications.Name", con);
				oValues = SQL.Utils.DataTable("SELECT ProductSpecs.ID, ProductSpecs.ProductID, ProductSpecs.SpecDescID, ProductSpecs.Value, ProductSpecs.ModifiedByID FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID WHERE (ProductSpecs.ProductID = '" + SqlText(ProductID) + "') ORDER BY Specifications.Name", con);
				// Same per-row formatting and delete-marking as the five-argument returnSpecs.
				foreach(DataRow dr in oData.Rows)
				{
					DataRow[] rows = oValues.Select("SpecDescID = '" + dr["SpecDescID"] + "'");
					string Value;
					byte DataType = (byte)dr["Type"];
				
					switch(DataType)
					{
						case (byte)Common.DataType.Date:
							Value = Convert.ToDateTime(rows[0]["Value"]).ToString("MMM dd, yyyy");
							break;
						case (byte)Common.DataType.DateTime:
							Value = Convert.ToDateTime(rows[0]["Value"]).ToString("MMM dd, yyyy hh:mm tt");
							break;
						case (byte)Common.DataType.Percentage:
							decimal Temp = Convert.ToDecimal(rows[0]["Value"]) * 100;
							Value = Temp.ToString() + "%";
							break;
						case (byte)Common.DataType.Currency:
							Value = "$" + rows[0]["Value"].ToString();
							break;
						default:
							Value = rows[0]["Value"].ToString();
							break;
					}

					dr["Value"] = Value;
					dr.AcceptChanges();
					if(ConvertEx.ToString(dr["Value"]) == string.Empty) 
						dr.Delete();
				}
                return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecs Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		
		
		
		/// <summary>
		/// Lists every type-12 category with its localized name and its parent's localized name as
		/// Description. The parent join is an inner join, so top-level categories produce no rows.
		/// With no region filter, a category appears once for each pairing of its own localized row
		/// and its parent's localized row.
		/// </summary>
		public DataTable returnRelatedProductCategories()
		{			
			DataTable oData = null;			
			try
			{
				Config.OpenConnection(ref con);				

                oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized_1.Name AS Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID INNER JOIN CategoriesLocalized CategoriesLocalized_1 ON Categories.ParentCategoryID = CategoriesLocalized_1.CategoryID WHERE (Categories.CategoryType = 12) ORDER BY CategoriesLocalized_1.Name, CategoriesLocalized.Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnRelatedProductCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}		
		}
		/// <summary>
		/// Lists the categories under which a product's related products can be browsed, localized
		/// when a region is given.
		/// </summary>
		public DataTable returnRelatedProductCategories(string ProductID, string CompanyDivisionID, string RegionID)
		{			
			DataTable oData = null;
			string ID = ProductID;
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);
				
				#region Get ID of product
					// On the region path, the division row ID is resolved to its Products.ID,
					// since ProductRelatedProducts links products. A null lookup result throws
					// when ToString is called on it.
					if(ConvertEx.ToString(RegionID) != string.Empty)
						ID = SQL.Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE (ID = '" + SqlText(ProductID) + "')", con).ToString();
					else
						ID = ProductID;
				#endregion
				// Without a region, a category counts when a related product's secondary category
				// is it, or when the product has no secondary category and its primary is it. The
				// region form joins only on SecondaryCategoryID, so related products without a
				// secondary category add nothing there. DISTINCT collapses categories reached by
				// several related products.
				if(ConvertEx.ToString(RegionID) == string.Empty)
					oData = SQL.Utils.DataTable("SELECT DISTINCT ID, Modified, Name, Description FROM Categories WHERE EXISTS (SELECT ProductRelatedProducts.ID FROM ProductRelatedProducts INNER JOIN Products ON ProductRelatedProducts.RelatedProductID = Products.ID WHERE (Products.Product = 1) AND (Products.Deleted = 0) AND ProductRelatedProducts.ProductID = '" + SqlText(ID) + "' AND AvailableDate <= (convert(varchar,getdate(),111)) AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND (Products.ShowOnWebSite = 1) AND (Products.SecondaryCategoryID = Categories.ID OR " +
						"(Products.SecondaryCategoryID IS NULL AND Products.CategoryID = Categories.ID))) ORDER BY Name", con);
				else
					oData = SQL.Utils.DataTable("SELECT DISTINCT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Products INNER JOIN " +
						"ProductRelatedProducts ON Products.ID = ProductRelatedProducts.RelatedProductID INNER JOIN " +
						"ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID INNER JOIN Categories ON Products.SecondaryCategoryID = Categories.ID INNER JOIN " +
						"CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (ProductRelatedProducts.ProductID = '" + SqlText(ID) + "') AND (Products.Product = 1) AND (Products.Deleted = 0) AND " +
						"(ProductDivisionInfo.RegionID = " + RegionID + ") AND ProductDivisionInfo.AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND (ProductDivisionInfo.ShowOnWebSite = 1) AND (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "') " +
						"AND (CategoriesLocalized.RegionID = " + RegionID + ") ORDER BY CategoriesLocalized.Name", con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnRelatedProductCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Lists a product's related products that fall in CategoryID, each with a ListPrice text
		/// column. With a region, rows are ProductDivisionInfo rows for the division, localized and
		/// culture-formatted, and the product's division ID is first mapped to its Products.ID.
		/// Without a region, rows come from the current company's Products, with the category
		/// matched on the secondary category or, when that is empty, the primary.
		/// </summary>
		public DataTable returnRelatedProductsInCategory(string UserID, string ProductID, string CompanyDivisionID, string RegionID, string CategoryID)
		{			
			DataTable oData = null;			
			string ID = ProductID;
			string CallForPrice;
			try
			{
				Config.OpenConnection(ref con);				
				CallForPrice = string.Empty;

				if(ConvertEx.ToString(RegionID) != string.Empty)
				{
					CultureInfo OldCI = new CultureInfo(Convert.ToInt32(RegionID));
					Thread.CurrentThread.CurrentCulture = OldCI;
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "' AND RegionID = " + RegionID, con));
					ID = SQL.Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE (ID = '" + SqlText(ProductID) + "')", con).ToString();

					oData = SQL.Utils.DataTable("SELECT ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated, Products.AllowSaleOnWebsite, ProductDivisionInfo.Name, ProductDivisionInfo.Description, ProductDivisionInfo.Model, " +
						"Categories.Name AS Category, PriceLists.Name AS DefaultPriceList, ProductDivisionInfo.ShortDescription " +
						"FROM ProductDivisionInfo INNER JOIN Products ON ProductDivisionInfo.ProductID = Products.ID INNER JOIN " +
						"ProductRelatedProducts ON Products.ID = ProductRelatedProducts.RelatedProductID LEFT OUTER JOIN " +
						"Categories ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
						"PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID " +
						"WHERE (ProductRelatedProducts.ProductID = '" + SqlText(ID) + "') AND (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "') AND (ProductDivisionInfo.RegionID = " + RegionID + ") " +
						"AND ((Products.SecondaryCategoryID = '" + SqlText(CategoryID) + "') OR (Products.CategoryID = '" + SqlText(CategoryID) + "')) AND (ProductDivisionInfo.DiscontinuationDate IS NULL OR ProductDivisionInfo.DiscontinuationDate > GETDATE()) AND ProductDivisionInfo.AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND ProductDivisionInfo.ShowOnWebSite = 1 AND (Products.Product = 1) AND (Products.Deleted = 0) " +
						"ORDER BY ProductDivisionInfo.Name", con);
				}
				else
				{
					Companies oCompanies = new Companies();
					Guid CompanyID = oCompanies.ReturnCompanyID();
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + CompanyID.ToString() + "'", con));
					oCompanies.Dispose();

					ID = ProductID;
					oData = SQL.Utils.DataTable("SELECT Products.ID, Products.Modified AS LastUpdated, Products.Model, " +
						"Products.Name, Products.ShortDescription, Products.Description, Products.AllowSaleOnWebsite " +						
						"FROM Products INNER JOIN ProductRelatedProducts ON Products.ID = ProductRelatedProducts.RelatedProductID " +						
						"WHERE ProductRelatedProducts.ProductID = '" + SqlText(ProductID) + "' AND (Products.CompanyID = '" + CompanyID.ToString() + "') AND (SecondaryCategoryID = '" + SqlText(CategoryID) + "' OR (SecondaryCategoryID IS NULL AND CategoryID = '" + SqlText(CategoryID) + "')) AND (DiscontinuationDate IS NULL OR DiscontinuationDate > GETDATE()) AND AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND Products.ShowOnWebSite = 1 AND (Products.Product = 1) AND (Products.Deleted = 0) " +
						"ORDER BY Name", con);
				}
				// ListPrice is not selected, so it is added here as text to hold either the
				// formatted price or the call-for-price text.
				oData.Columns.Add("ListPrice", typeof(string));
				foreach(DataRow dr in oData.Rows)
				{
					decimal Price = ReturnPrice(UserID, dr["ID"].ToString(), CompanyDivisionID, RegionID);
					if(Price == 0)
					{
						dr["ListPrice"] = CallForPrice;
						// The query's column is spelled AllowSaleOnWebsite. Column lookup falls
						// back to a case-insensitive match when there is no exact one, so this
						// assignment reaches it.
						dr["AllowSaleOnWebSite"] = false;
					}
					else
					{
						dr["ListPrice"] = Price.ToString("c");
					}
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnRelatedProductsInCategory Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		
		
		/// <summary>
		/// Lists all specification categories (type 19), sorted by Name, Description or Rank. Any
		/// other OrderBy keeps Categories.Name ascending.
		/// </summary>
		public DataTable returnSpecificationCategories(SortField OrderBy, SortOrder SortDirection)
		{
			DataTable oData = null;			
			string OrderByQry = " Order By Categories.Name ASC";
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);				
				
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = "DESC";
				if(OrderBy == SortField.Name)
					OrderByQry = " Order By Categories.Name " +  SortDirOrderQry;
				if(OrderBy == SortField.Description)
					OrderByQry = " Order By Categories.Description " +  SortDirOrderQry;
				if(OrderBy == SortField.Rank)
					OrderByQry = " Order By Categories.Rank " +  SortDirOrderQry;

				oData = SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 19)" + OrderByQry, con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecificationCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Same sort rules, limited to categories holding at least one specification recorded for
		/// ProductID in ProductSpecs.
		/// </summary>
		public DataTable returnSpecificationCategories(SortField OrderBy, string ProductID, SortOrder SortDirection)
		{
			DataTable oData = null;			
			string OrderByQry = " Order By Categories.Name ASC";
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);				
				
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = "DESC";
				if(OrderBy == SortField.Name)
					OrderByQry = " Order By Categories.Name " +  SortDirOrderQry;
				if(OrderBy == SortField.Description)
					OrderByQry = " Order By Categories.Description " +  SortDirOrderQry;
				if(OrderBy == SortField.Rank)
					OrderByQry = " Order By Categories.Rank " +  SortDirOrderQry;

				oData = SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 19) AND " +
					"EXISTS (SELECT ProductSpecs.ID FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID WHERE ProductSpecs.ProductID = '" + SqlText(ProductID) + "' AND Specifications.CategoryID = Categories.ID) " + 
					OrderByQry, con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecificationCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Localized specification categories for one region. RegionID is normalized by SqlNumber
		/// before being spliced unquoted into the query.
		/// </summary>
		public DataTable returnSpecificationCategories(string RegionID, SortField OrderBy, SortOrder SortDirection)
		{
			DataTable oData = null;			
			string OrderByQry = " Order By CategoriesLocalized.Name ASC";
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);
				
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = "DESC";

				if(OrderBy == SortField.Name)
					OrderByQry = " Order By CategoriesLocalized.Name " +  SortDirOrderQry;
				if(OrderBy == SortField.Description)
					OrderByQry = " Order By CategoriesLocalized.Description " +  SortDirOrderQry;
				// Rank has no localized copy, so it sorts by the base Categories column.
				if(OrderBy == SortField.Rank)
					OrderByQry = " Order By Categories.Rank " +  SortDirOrderQry;

				oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description, CategoriesLocalized.RegionID FROM " +
					"Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.CategoryType = 19) AND (CategoriesLocalized.RegionID = " + RegionID + ")" +
					OrderByQry, con);
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecificationCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Specification categories used by one division product, localized for the region. An
		/// empty region falls back to the product-level overload.
		/// </summary>
		public DataTable returnSpecificationCategories(string ProductID, string RegionID, SortField OrderBy, SortOrder SortDirection)
		{
			DataTable oData = null;			
			string OrderByQry = " Order By CategoriesLocalized.Name ASC";
			string SortDirOrderQry = "";
			try
			{
				Config.OpenConnection(ref con);				
				RegionID = SqlNumber(RegionID);
				
				if((SortDirection & SortOrder.Ascending) == SortOrder.Ascending)
					SortDirOrderQry = "ASC";
				if((SortDirection & SortOrder.Descending) == SortOrder.Descending)
					SortDirOrderQry = "DESC";

				if(OrderBy == SortField.Name)
					OrderByQry = " Order By CategoriesLocalized.Name " +  SortDirOrderQry;
				if(OrderBy == SortField.Description)
					OrderByQry = " Order By CategoriesLocalized.Description " +  SortDirOrderQry;
				if(OrderBy == SortField.Rank)
					OrderByQry = " Order By Categories.Rank " +  SortDirOrderQry;

				if(RegionID == string.Empty)
					return returnSpecificationCategories(OrderBy, ProductID, SortDirection);
				if(ConvertEx.ToString(RegionID) != string.Empty)
				{
					// ProductID here is a ProductDivisionInfo.ID, matched against
					// ProductDivisionInfoSpecs.
					oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description, CategoriesLocalized.RegionID FROM " +
						"Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoriesLocalized.RegionID = " + RegionID + ") AND (CategoryType = 19) " +
						"AND EXISTS (SELECT Specifications.ID FROM ProductDivisionInfoSpecs INNER JOIN Specifications ON ProductDivisionInfoSpecs.SpecDescID = Specifications.ID WHERE (ProductDivisionInfoSpecs.ProductDivisionInfoID = '" + SqlText(ProductID) + "') AND (Specifications.CategoryID = Categories.ID))" + OrderByQry, con);
				}
				else
				{
					oData = SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description, CategoriesLocalized.RegionID FROM " +
						"Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoriesLocalized.RegionID = " + RegionID + ") AND (CategoryType = 19) " +
						"AND EXISTS (SELECT Specifications.ID FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID WHERE (Product.ProductID = '" + SqlText(ProductID) + "') AND (Specifications.CategoryID = Categories.ID))" + OrderByQry, con);
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("returnSpecificationCategories Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Builds a comparison grid with one row per specification flagged ShowInProductComparison
		/// that any listed product has. It then adds one text column per product, named after the
		/// product, holding that product's value. With a region, names come from the localized and
		/// division tables for DivisionID.
		/// </summary>
		public DataTable ReturnProductComparison(Guid[] IDs, string DivisionID, string RegionID)
		{			
			DataTable oData = null;			
			DataTable oValues = null;			
			try
			{
				Config.OpenConnection(ref con);
				RegionID = SqlNumber(RegionID);
				string sID = string.Empty;
				
				// The ID filter is a chain of ORs; two IDs give "ProductID = '<id1>' OR ProductID
				// = '<id2>'". An empty IDs array leaves the parentheses empty, the query fails,
				// and the error is rethrown wrapped.
				if(RegionID == string.Empty)
				{
					foreach(Guid ID in IDs)
					{
						StringEx.Append(ref sID, "ProductID = '" + ID + "'", " OR ");
					}
					oData = SQL.Utils.DataTable("SELECT DISTINCT ID, Name AS [Specification Name] FROM Specifications WHERE EXISTS(SELECT ID FROM ProductSpecs WHERE SpecDescID = Specifications.ID AND (" + sID + ")) AND ShowInProductComparison = 1 ORDER BY Name", con);
				}
				else
				{
					foreach(Guid ID in IDs)
					{
						StringEx.Append(ref sID, "ProductDivisionInfo.ID = '" + ID + "'", " OR ");
					}
					oData = SQL.Utils.DataTable("SELECT DISTINCT Specifications.ID, SpecificationsLocalized.Name AS [Specification Name] FROM Specifications INNER JOIN SpecificationsLocalized ON Specifications.ID = SpecificationsLocalized.SpecID WHERE " +
						"EXISTS(SELECT ProductDivisionInfoSpecs.ID FROM ProductDivisionInfoSpecs INNER JOIN ProductDivisionInfo ON ProductDivisionInfoSpecs.ProductDivisionInfoID = ProductDivisionInfo.ID " +
						"WHERE SpecDescID = Specifications.ID AND (" + sID + ")) AND SpecificationsLocalized.RegionID = " + RegionID + " AND Specifications.ShowInProductComparison = 1 ORDER BY SpecificationsLocalized.Name", con);
				}
				// Keying on the specification ID lets Rows.Find below place each product's value
				// on its specification's row.
				oData.PrimaryKey = new DataColumn[] {oData.Columns["ID"]};
				foreach(Guid ID in IDs)
				{
					string ColName = string.Empty;
					// The region lookup accepts either a Products.ID or a ProductDivisionInfo.ID,
					// as does the value query below.
					if(RegionID == string.Empty)
						ColName = SQL.Utils.StringValue("SELECT Name FROM Products WHERE ID = '" + ID + "'", con);
					else
						ColName = SQL.Utils.StringValue("SELECT ProductDivisionInfo.Name FROM Products INNER JOIN " +
						"ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE " +
						"(Products.ID = '" + ID + "' OR ProductDivisionInfo.ID = '" + ID + "') AND CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + RegionID, con);
					// Each product becomes a string column named by its name. Two products with
					// the same name make Columns.Add throw DuplicateNameException.
					oData.Columns.Add(ColName, typeof(string));
					if(RegionID == string.Empty)
						oValues = SQL.Utils.DataTable("SELECT SpecDescID AS ID, [Value] FROM ProductSpecs INNER JOIN Specifications ON ProductSpecs.SpecDescID = Specifications.ID INNER JOIN " +
							"Products ON ProductSpecs.ProductID = Products.ID WHERE ProductSpecs.ProductID = '" + ID + "' ORDER BY Specifications.Name", con);
					else
						oValues = SQL.Utils.DataTable("SELECT ProductDivisionInfoSpecs.SpecDescID AS ID, ProductDivisionInfoSpecs.[Value] FROM Specifications INNER JOIN " +
							"ProductDivisionInfoSpecs ON Specifications.ID = ProductDivisionInfoSpecs.SpecDescID INNER JOIN " +
							"ProductDivisionInfo ON ProductDivisionInfoSpecs.ProductDivisionInfoID = ProductDivisionInfo.ID WHERE (ProductDivisionInfo.ProductID = '" + ID + "' OR ProductDivisionInfo.ID = '" + ID + "') AND CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + RegionID + " ORDER BY Specifications.Name", con);
					
					// Values for specifications absent from the grid, such as those not shown in
					// comparisons or without a localized name, find no row and are skipped.
					foreach(DataRow dr in oValues.Rows)
					{
						DataRow row = oData.Rows.Find(dr["ID"]);
						if(row != null)
						{
							row[ColName] = dr["Value"];
						}
					}
					// The per-product value table is released on each pass; the next product loads
					// a fresh one.
					oValues.Clear();
					oValues.Dispose();
				}
				return oData;
			}
			catch(Exception Ex)
			{
				// Unlike the other methods, this one keeps the original exception as
				// InnerException.
				throw new Exception("ReturnProductComparison Error: " + Ex.Message, Ex);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Searches the catalog by category list, product name and comma-separated keywords. All
		/// given criteria are ANDed onto the fixed visibility and availability conditions. Without
		/// a region it searches the current company's Products; with a region it searches the
		/// division's localized rows. Every hit gets a ListPrice of formatted price or
		/// call-for-price text. No DiscontinuationDate test is applied.
		/// </summary>
		public DataTable ReturnProductSearch(string UserID, Guid[] CategoryIDs, string ProductName, string Keywords, string DivisionID, string RegionID)
		{			
			DataTable oData = null;
			string CatString = string.Empty;
			
			// Keywords are escaped first because each piece goes into a quoted LIKE pattern. The
			// split is on commas, with ", " collapsed first, so "red, blue" gives "red" and
			// "blue". This runs before the try, so a null Keywords throws unwrapped.
			string[] KeyChars = SqlText(Keywords).Replace(", ", ",").Split(",".ToCharArray());
			CultureInfo OldCI;
			// The region is used as the culture LCID for price formatting, before the try and
			// without later restore.
			if(RegionID != string.Empty)
			{
				OldCI = new CultureInfo(Convert.ToInt32(RegionID));
				Thread.CurrentThread.CurrentCulture = OldCI;
			}
			string SelQry = string.Empty;
			// Category is primary name, " - ", secondary name. A product without a secondary
			// category gets a NULL secondary name from the outer join, which under SQL Server's
			// default null handling makes the whole Category value NULL.
			if(ConvertEx.ToString(RegionID) != string.Empty)
				SelQry = "ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated, CategoriesLocalized.Name + ' - ' + CategoriesLocalized_1.Name AS Category, ProductDivisionInfo.ShortDescription, ProductDivisionInfo.Name, " +
					"ProductDivisionInfo.Model, CAST (ProductDivisionInfo.ListPrice AS nvarchar(50)) AS ListPrice, Products.ProductDisplayLayout AS PageLayout";
			else
				SelQry = "Products.ID, Products.Modified AS LastUpdated, Categories.Name + ' - ' + Categories_1.Name AS Category, Products.ShortDescription, Products.Name, Products.Model, " + 
					"CAST (Products.ListPrice AS nvarchar(50)) AS ListPrice, Products.ProductDisplayLayout AS PageLayout";
			try
			{
				Config.OpenConnection(ref con);				

				// Categories are ORed together and wrapped in parentheses, e.g.
				// "((Products.CategoryID = '<a>' OR Products.SecondaryCategoryID = '<a>') OR
				// (...))". An empty array adds no category filter.
				foreach(Guid ID in CategoryIDs)
				{
					StringEx.Append(ref CatString, "(Products.CategoryID = '" + ID + "' OR Products.SecondaryCategoryID = '" + ID + "')", " OR ");
				}
				if(CatString != string.Empty)
					CatString = "(" + CatString + ")";

				// The name text must appear in either Name or Model; this clause is ANDed after
				// the category group.
				if(ProductName != "" && ProductName != string.Empty)
				{
					if(ConvertEx.ToString(RegionID) != string.Empty)
						StringEx.Append(ref CatString, "(ProductDivisionInfo.Name LIKE '%" + SqlText(ProductName) + "%' OR " +
							"ProductDivisionInfo.Model LIKE '%" + SqlText(ProductName) + "%')", " AND ");
					else
						StringEx.Append(ref CatString, "(Products.Name LIKE '%" + SqlText(ProductName) + "%' OR " +
							"Products.Model LIKE '%" + SqlText(ProductName) + "%')", " AND ");
				}
				// Each keyword must appear in at least one of Name, Model, Description or
				// ShortDescription, and every keyword must match. Empty pieces, e.g. from a
				// trailing comma, are skipped.
				for(int i = 0;i<KeyChars.Length;i++)
				{
					if(KeyChars[i] != "")
					{
						if(ConvertEx.ToString(RegionID) != string.Empty)
							StringEx.Append(ref CatString, "(ProductDivisionInfo.Name LIKE '%" + KeyChars[i] + "%' OR " +
							"ProductDivisionInfo.Model LIKE '%" + KeyChars[i] + "%' OR ProductDivisionInfo.Description LIKE '%" + KeyChars[i] + "%' OR ProductDivisionInfo.ShortDescription LIKE '%" + KeyChars[i] + "%')", " AND ");
						else
							StringEx.Append(ref CatString, "(Products.Name LIKE '%" + KeyChars[i] + "%' OR " +
							"Products.Model LIKE '%" + KeyChars[i] + "%' OR Products.Description LIKE '%" + KeyChars[i] + "%' OR Products.ShortDescription LIKE '%" + KeyChars[i] + "%')", " AND ");
					}
				}
				// The leading AND lets the built clause follow the fixed WHERE conditions. With no
				// criteria at all, every visible available product is returned.
				if(CatString != string.Empty)
					CatString = " AND " + CatString;
				
				string OrderByQry = " Order By ProductDivisionInfo.Name ASC";
				string CallForPrice = string.Empty;

				// The product-level path renames the sort to Products.Name, reads the company's
				// CallText, and limits rows to the current company.
				if(RegionID == string.Empty)
				{
					SelQry = SelQry.Replace("ProductDivisionInfo", "Products");
					OrderByQry = OrderByQry.Replace("ProductDivisionInfo", "Products");
					
					Companies oCompanies = new Companies();
					Guid CompanyID = oCompanies.ReturnCompanyID();
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + CompanyID.ToString() + "'", con));
					oCompanies.Dispose();

					oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " +
						"Categories Categories_1 ON Products.SecondaryCategoryID = Categories_1.ID LEFT OUTER JOIN " +
						"PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
						"Categories ON Products.CategoryID = Categories.ID WHERE (Products.CompanyID = '" + CompanyID.ToString() + "') AND AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND Products.ShowOnWebSite = 1 AND (Products.Product = 1) AND (Products.Deleted = 0) " + CatString + OrderByQry, con);
				}
				else
				{
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + RegionID, con));
					// Each localized category pair is inner-joined before being left-joined to the
					// product. The WHERE then requires both localized rows for the region, so
					// products without a secondary category, or without localized names for either
					// category, drop out.
					oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM ProductDivisionInfo INNER JOIN " +
						"Products ON ProductDivisionInfo.ProductID = Products.ID LEFT OUTER JOIN " +
						"Categories Categories_1 INNER JOIN CategoriesLocalized CategoriesLocalized_1 ON Categories_1.ID = CategoriesLocalized_1.CategoryID ON Products.SecondaryCategoryID = Categories_1.ID LEFT OUTER JOIN " +
						"CategoriesLocalized INNER JOIN Categories ON CategoriesLocalized.CategoryID = Categories.ID ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
						"PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID WHERE (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "') AND (ProductDivisionInfo.RegionID = " + RegionID + ") " +
						"AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (CategoriesLocalized_1.RegionID = " + RegionID + ") AND ProductDivisionInfo.AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND (ProductDivisionInfo.ShowOnWebSite = 1) AND (Products.Product = 1) AND (Products.Deleted = 0) " + CatString + OrderByQry, con);
				}
				// ListPrice was selected as text, so every row can be overwritten with either a
				// formatted price or the call-for-price text.
				for(int i = 0;i<oData.Rows.Count;i++)
				{
					decimal Price = ReturnPrice(UserID, oData.Rows[i]["ID"].ToString(), DivisionID, RegionID);
					if(Price == 0)
						oData.Rows[i]["ListPrice"] = CallForPrice;
					else
						oData.Rows[i]["ListPrice"] = Price.ToString("c");
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("ReturnProductSearch Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Free-text search on whitespace-separated keywords, over Name and Model, or also over
		/// both descriptions when searchDescriptions is true. Every keyword must match some
		/// searched field. It shares the region, pricing and join rules of the other search, has no
		/// category or separate name filter, and applies no DiscontinuationDate test.
		/// </summary>
		public DataTable ReturnProductSearch(string UserID, string Keywords, string DivisionID, string RegionID, bool searchDescriptions)
		{			
			DataTable oData = null;
			string CatString = string.Empty;
			
			// Commas become spaces and semicolons are removed before splitting on spaces. "red,
			// blue" becomes "red  blue", which splits into "red", "", "blue", and the empty piece
			// is skipped below. A null Keywords throws here, outside the try.
			string[] KeyChars = SqlText(Keywords).Replace(",", " ").Replace(";", "").Split(" ".ToCharArray());
			CultureInfo OldCI;
			if(RegionID != string.Empty)
			{
				OldCI = new CultureInfo(Convert.ToInt32(RegionID));
				Thread.CurrentThread.CurrentCulture = OldCI;
			}
			string SelQry = string.Empty;
			if(ConvertEx.ToString(RegionID) != string.Empty)
				SelQry = "ProductDivisionInfo.ID, ProductDivisionInfo.Modified AS LastUpdated, CategoriesLocalized.Name + ' - ' + CategoriesLocalized_1.Name AS Category, ProductDivisionInfo.ShortDescription, ProductDivisionInfo.Name, " +
					"ProductDivisionInfo.Model, CAST (ProductDivisionInfo.ListPrice AS nvarchar(50)) AS ListPrice, Products.ProductDisplayLayout AS PageLayout";
			else
				SelQry = "Products.ID, Products.Modified AS LastUpdated, Categories.Name + ' - ' + Categories_1.Name AS Category, Products.ShortDescription, Products.Name, Products.Model, " + 
					"CAST (Products.ListPrice AS nvarchar(50)) AS ListPrice, Products.ProductDisplayLayout AS PageLayout";
			try
			{
				Config.OpenConnection(ref con);

				for(int i = 0;i<KeyChars.Length;i++)
				{
					if(KeyChars[i] != "")
					{
						// Without description search, each keyword is matched only against Name
						// and Model.
						if(!searchDescriptions)
						{
							if(ConvertEx.ToString(RegionID) != string.Empty)
								StringEx.Append(ref CatString, "(ProductDivisionInfo.Name LIKE '%" + KeyChars[i] + "%' OR " +
									"ProductDivisionInfo.Model LIKE '%" + KeyChars[i] + "%')", " AND ");
							else
								StringEx.Append(ref CatString, "(Products.Name LIKE '%" + KeyChars[i] + "%' OR " +
									"Products.Model LIKE '%" + KeyChars[i] + "%')", " AND ");
						}
						else
						{
							if(ConvertEx.ToString(RegionID) != string.Empty)
								StringEx.Append(ref CatString, "(ProductDivisionInfo.Name LIKE '%" + KeyChars[i] + "%' OR " +
									"ProductDivisionInfo.Model LIKE '%" + KeyChars[i] + "%' OR ProductDivisionInfo.Description LIKE '%" + KeyChars[i] + "%' OR ProductDivisionInfo.ShortDescription LIKE '%" + KeyChars[i] + "%')", " AND ");
							else
								StringEx.Append(ref CatString, "(Products.Name LIKE '%" + KeyChars[i] + "%' OR " +
									"Products.Model LIKE '%" + KeyChars[i] + "%' OR Products.Description LIKE '%" + KeyChars[i] + "%' OR Products.ShortDescription LIKE '%" + KeyChars[i] + "%')", " AND ");
						}
					}
				}
				// Same leading-AND rule as the other search; no keywords means no extra filter.
				if(CatString != string.Empty)
					CatString = " AND " + CatString;
				
				string OrderByQry = " Order By ProductDivisionInfo.Name ASC";
				string CallForPrice = string.Empty;

				if(RegionID == string.Empty)
				{
					SelQry = SelQry.Replace("ProductDivisionInfo", "Products");
					OrderByQry = OrderByQry.Replace("ProductDivisionInfo", "Products");
					
					Companies oCompanies = new Companies();
					Guid CompanyID = oCompanies.ReturnCompanyID();
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM Companies WHERE ID = '" + CompanyID.ToString() + "'", con));
					oCompanies.Dispose();

					oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM Products LEFT OUTER JOIN " +
						"Categories Categories_1 ON Products.SecondaryCategoryID = Categories_1.ID LEFT OUTER JOIN " +
						"PriceLists ON Products.DefaultPriceList = PriceLists.ID LEFT OUTER JOIN " +
						"Categories ON Products.CategoryID = Categories.ID WHERE (Products.CompanyID = '" + CompanyID.ToString() + "') AND AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND Products.ShowOnWebSite = 1 AND (Products.Product = 1) AND (Products.Deleted = 0) " + CatString + OrderByQry, con);
				}
				else
				{
					CallForPrice = ConvertEx.ToString(SQL.Utils.Value("SELECT CallText FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + RegionID, con));
					// Same localized-category join and region filters as the other search, so rows
					// need localized names for both categories.
					oData = SQL.Utils.DataTable("SELECT " + SelQry + " FROM ProductDivisionInfo INNER JOIN " +
						"Products ON ProductDivisionInfo.ProductID = Products.ID LEFT OUTER JOIN " +
						"Categories Categories_1 INNER JOIN CategoriesLocalized CategoriesLocalized_1 ON Categories_1.ID = CategoriesLocalized_1.CategoryID ON Products.SecondaryCategoryID = Categories_1.ID LEFT OUTER JOIN " +
						"CategoriesLocalized INNER JOIN Categories ON CategoriesLocalized.CategoryID = Categories.ID ON Products.CategoryID = Categories.ID LEFT OUTER JOIN " +
						"PriceLists ON ProductDivisionInfo.DefaultPriceList = PriceLists.ID WHERE (ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "') AND (ProductDivisionInfo.RegionID = " + RegionID + ") " +
						"AND (CategoriesLocalized.RegionID = " + RegionID + ") AND (CategoriesLocalized_1.RegionID = " + RegionID + ") AND ProductDivisionInfo.AvailableDate " +
						"<= (convert(varchar,getdate(),111)) AND ProductDivisionInfo.ShowOnWebSite = 1 AND (Products.Product = 1) AND (Products.Deleted = 0) " + CatString + OrderByQry, con);
				}
				// Rows are priced with the division and region passed through, so ReturnPrice maps
				// division row IDs back to their products.
				for(int i = 0;i<oData.Rows.Count;i++)
				{
					decimal Price = ReturnPrice(UserID, oData.Rows[i]["ID"].ToString(), DivisionID, RegionID);
					if(Price == 0)
						oData.Rows[i]["ListPrice"] = CallForPrice;
					else
						oData.Rows[i]["ListPrice"] = Price.ToString("c");
				}
				return oData;
			}
			catch(Exception Ex)
			{
				throw new Exception("ReturnProductSearch Error: " + Ex.Message);
			}
			finally
			{
				if(oData != null) oData.Dispose();
				Config.CloseConnection(ref con);
			}
		}
	}
}
