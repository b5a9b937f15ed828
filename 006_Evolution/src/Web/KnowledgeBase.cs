/*
 * Builds SQL text for the knowledge base tables and returns articles, categories and products as
 * DataTables for the web layer. Every public query method opens the shared connection field
 * through Config.OpenConnection, builds one statement by concatenation, runs it through the Utils
 * helpers and closes the connection again in a finally block. Text values pass through SqlString,
 * which doubles quotes, and region numbers pass through SqlInteger, which parses them. A non-empty
 * RegionID moves each query from the base KnowledgeBase, Categories and Products columns to their
 * localized tables, filtered by division and region. Overloads that take a security or web-access
 * ID add an EXISTS test on KnowledgeBaseWebAccess, and any failure is rethrown as a plain
 * Exception whose message starts with a method name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;

namespace Evolution.Web {
	/// <summary>
	/// Component around one SqlConnection that every query method opens and closes in turn. The
	/// enums below pick the columns, the sort key and direction, and the table for getLastModified.
	/// </summary>
	public class KnowledgeBase : System.ComponentModel.Component	{
		#region Enums
		
		/// <summary>
		/// Column selector whose members are separate bits, so callers combine them with | and each
		/// method tests a bit with (flags &amp; X) == X. All replaces the whole select list before
		/// the remaining bits append their own columns. The same type also names the sort column,
		/// because a member's name is written into ORDER BY.
		/// </summary>
		public enum Fields {
			/// <summary>
			/// Value 1, tested before the others, so its fixed list is in place before any single
			/// column is appended.
			/// </summary>
			All         = 0x0001,
			Subject     = 0x0002,
			Article     = 0x0004,
			Date        = 0x0008,
			Author      = 0x0010,
			Category    = 0x0020,
			Description = 0x0040
		};
		
		/// <summary>
		/// Sort keys for the category listing. The member name is pasted into ORDER BY, so Name and
		/// Description must stay equal to real column names.
		/// </summary>
		public enum CategoryFields {
			All         = 0x0001,
			Name        = 0x0002,
			Description = 0x0004
		};
		
		/// <summary>
		/// Read as bits. When a value carries both bits, Descending wins because its check runs
		/// second. A value with neither bit leaves the direction empty, so SQL Server falls back to
		/// ascending.
		/// </summary>
		public enum SortOrder {
			Ascending  = 0x0001,
			Descending = 0x0002
		};
		
		/// <summary>
		/// Plain sequential values, not bits, picked by the switch in getLastModified. ProductList
		/// is 3, which is the same number as Articles | Categories.
		/// </summary>
		public enum Tables {
			Articles    = 0x0001,
			Categories  = 0x0002,
			ProductList = 0x0003
		};
		

		#endregion

		
		/// <summary>
		/// The one connection shared by all methods. Each public query opens it at its start and
		/// closes it in its finally block, and Dispose closes it if it is still open.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con ;
		/// <summary>
		/// Designer container. Dispose releases it when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer constructor. Adding this component to the container lets the container dispose
		/// it together with its other members.
		/// </summary>
		public KnowledgeBase(System.ComponentModel.IContainer container)	{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// InitializeComponent creates con. It must run before the next line, or con is still
			// null when ConnectionString is set.
			InitializeComponent();
			// Overwrites the connection string set in InitializeComponent with
			// Program.ConnectionString, so every instance talks to the configured database.
			con.ConnectionString = Program.ConnectionString;
		}
		
		/// <summary>
		/// Constructor for use without a designer container. The setup order is the same as above:
		/// create con first, then set its connection string.
		/// </summary>
		public KnowledgeBase()	{
			InitializeComponent();
			con.ConnectionString = Program.ConnectionString;
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only when disposing is true. A finalizer call passes false and
			// leaves con and components untouched.
			if( disposing ) {
				// Errors while closing are swallowed so that components are still disposed and
				// base.Dispose still runs.
				try {
					if (con.State == ConnectionState.Open) {
						con.Close();
					}
				} catch { }
				if(components != null) {
					components.Dispose();
				}
			}
			// Runs on both paths so the Component base raises its Disposed event and releases its
			// own state.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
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
			this.con.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;data source=\"(local)\\LiveCRM\";" +
				"persist security info=True;initial catalog=Evolution;password=<password>";
		}
		#endregion

		/// <summary>
		/// Doubles every single quote so a value stays inside one SQL string literal; O'Brien
		/// becomes O''Brien. A null value stays null, and concatenating null into the query adds
		/// nothing, so the literal becomes ''.
		/// </summary>
		private static string SqlString(string value) {
			return (value == null) ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Parses the text as a 64-bit integer and prints it back, so only a number reaches the
		/// unquoted RegionID comparisons. "42" and " 42 " both give "42", while "4a" or an empty
		/// string throws FormatException, which the calling method wraps. A null string converts to
		/// 0 and gives "0".
		/// </summary>
		private static string SqlInteger(string value) {
			return Convert.ToInt64(value).ToString();
		}

		/// <summary>
		/// Loads one article and its links into a DataSet with a fixed table order. Table 0 is the
		/// full KnowledgeBase row, table 1 holds linked product names, table 2 linked category
		/// names, and table 3 related articles with ID, Subject and Date. returnArticle reads these
		/// tables by position, so the order of the Merge calls below must not change.
		/// </summary>
		private DataSet returnKnowledgeBaseItem(string ArticleID)	{

			// This empty DataSet is replaced straight away by the result of the first query.
			DataSet ds = new DataSet();
			
			// SELECT * brings the base Subject and Date columns that returnArticle uses to fill
			// its placeholders.
			ds = Caltanex.SQL.Utils.DataSet("SELECT * FROM KnowledgeBase WHERE ID = '" + SqlString(ArticleID) + "'",con);
			
			// Each merged result carries its own table name, so Merge adds it as a new table after
			// the article row instead of merging it into table 0.
			ds.Merge(Caltanex.SQL.Utils.DataSet("SELECT Products.Name FROM KnowledgeBaseProducts INNER JOIN Products ON KnowledgeBaseProducts.ProductID = Products.ID WHERE KnowledgeBaseID = '" + SqlString(ArticleID) + "'","KnowledgeBaseProdcuts",con));
			
			// Only category names are needed; returnArticle joins them into one string.
			ds.Merge(Caltanex.SQL.Utils.DataSet("SELECT Categories.Name FROM KnowledgeBaseCategories INNER JOIN Categories ON KnowledgeBaseCategories.CategoryID = Categories.ID WHERE KnowledgeBaseID = '" + SqlString(ArticleID) + "'","KnowledgeBaseCategories",con));

			// Follows the KnowledgeBaseRelatedArticles links from this article to the related
			// rows. Only ID, Subject and Date come back, which is what the link text in
			// returnArticle needs.
			ds.Merge(Caltanex.SQL.Utils.DataSet("SELECT KnowledgeBase.ID, KnowledgeBase.Subject, KnowledgeBase.[Date] FROM KnowledgeBaseRelatedArticles INNER JOIN KnowledgeBase ON KnowledgeBaseRelatedArticles.RelatedKnowledgeBaseID = KnowledgeBase.ID WHERE KnowledgeBaseID = '" + SqlString(ArticleID) + "'","KnowledgeBaseRelatedArticles",con));

			// The caller receives all four tables whether or not the link tables matched any rows.
			// Empty link tables later turn into "N/A".
			return ds;
		}
		
		/// <summary>
		/// Contents that are OPEN
		/// </summary>
		public DataTable returnContents(Fields SelectFields, Fields OrderBy, SortOrder SortDirection, string DivisionID, string RegionID)	{
			
			// Declare variables.
			DataTable dataTable = null;
			// Minimum column list: ID and LastUpdated are in every result whatever flags are
			// passed, and Fields.All overwrites the list with a longer one that begins with the
			// same two columns.
			string sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated";
			string sqlOrder = "";
			
			// Every failure from opening, building or querying is caught below and rethrown with
			// the method prefix.
			try {
				// Opens the shared con by reference. The finally block closes it on every path,
				// exceptions included.
				Config.OpenConnection(ref con);
				
				// Build SELECT fields
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					if ((SelectFields & Fields.All) == Fields.All) {
						// The full list for All draws Subject, Article and ShortDescription from
						// KnowledgeBaseLocalized and the date, author and category from the base,
						// Users and Categories tables.
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						// Subject, Article and Description are the only columns whose source table
						// differs between the two branches. The Date, Author and Category tests
						// after this block are shared.
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.ShortDescription", ", ");
					}
				} else {
					if ((SelectFields & Fields.All) == Fields.All) {
						// Same full list as the localized branch, with the three text columns read
						// from KnowledgeBase itself.
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.ShortDescription", ", ");
					}
				}
				// Date, Author and Category come from KnowledgeBase, Users and Categories in both
				// branches, so these tests sit outside the region split.
				if ((SelectFields & Fields.Date) == Fields.Date) {
					StringEx.Append(ref sqlSelect, "KnowledgeBase.ArticleDate AS [Date]", ", ");
				}
				if ((SelectFields & Fields.Author) == Fields.Author) {
					StringEx.Append(ref sqlSelect, "Users.FullName AS Author", ", ");
				}
				if ((SelectFields & Fields.Category) == Fields.Category) {
					StringEx.Append(ref sqlSelect, "Categories.Name AS Category", ", ");
				}
				
				// Build SORT order
				string sortDirection = "";
				// The direction comes from the SortOrder bits. See SortOrder for the cases where
				// both bits or neither bit are set.
				if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending) {
					sortDirection = "ASC";
				}
				if ((SortDirection & SortOrder.Descending) == SortOrder.Descending) {
					sortDirection = "DESC";
				}
				// The enum member name becomes the sort column. Fields.Date with Descending gives
				// " Order By Date DESC", which SQL Server resolves to the [Date] alias.
				// Fields.Subject with Ascending gives " Order By Subject ASC".
				sqlOrder = " Order By " + OrderBy.ToString() + " " + sortDirection;
				
				// Return articles
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// Localized path: each article is joined to its localized row and author, and
					// categories are joined by LEFT OUTER so an article without a category still
					// appears with a null Category. Only rows that are not private, are dated up
					// to now, and belong to the given division and region are kept. An article in
					// several categories yields one row per category.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlSelect + " FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID LEFT OUTER JOIN Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID ON KnowledgeBase.ID = KnowledgeBaseCategories.KnowledgeBaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrder, con);
				} else {
					// Base path: the RIGHT OUTER join keeps every public, already dated article
					// with its author, even one with no category link. In that case Category is
					// null.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlSelect + " FROM Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID RIGHT OUTER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE())" + sqlOrder, con);
				}

				return dataTable;
			} catch (Exception ex) {
				// Only the message text is carried over. Callers see a plain Exception whose
				// message starts with the method name followed by the original message.
				throw new Exception("returnContents Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Contents that are WEB-ONLY
		/// </summary>
		public DataTable returnContents(Fields SelectFields, Fields OrderBy, SortOrder SortDirection, string SecurityTypeID, string DivisionID, string RegionID)	{
			
			// Declare variables.
			DataTable dataTable = null;
			// Same column, sort and region handling as the open overload. The only addition is the
			// web-access EXISTS in both queries below.
			string sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated";
			string sqlOrder = "";
			
			try {
				// Opened the same way as in the open overload and closed in this method's own
				// finally block.
				Config.OpenConnection(ref con);
				
				// Build SELECT fields
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.ShortDescription", ", ");
					}
				} else {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.ShortDescription", ", ");
					}			
				}
				if ((SelectFields & Fields.Date) == Fields.Date) {
					StringEx.Append(ref sqlSelect, "KnowledgeBase.ArticleDate AS [Date]", ", ");
				}
				if ((SelectFields & Fields.Author) == Fields.Author) {
					StringEx.Append(ref sqlSelect, "Users.FullName AS Author", ", ");
				}
				if ((SelectFields & Fields.Category) == Fields.Category) {
					StringEx.Append(ref sqlSelect, "Categories.Name AS Category", ", ");
				}
				
				// Build SORT order
				string sortDirection = "";
				if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending) {
					sortDirection = "ASC";
				}
				if ((SortDirection & SortOrder.Descending) == SortOrder.Descending) {
					sortDirection = "DESC";
				}
				// Built exactly as in the open overload, so the same member names are valid sort
				// keys here.
				sqlOrder = " Order By " + OrderBy.ToString() + " " + sortDirection;
				
				// Return articles
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// An article is kept only when some KnowledgeBaseWebAccess row links it to
					// SecurityTypeID. Using EXISTS instead of a join means several access rows for
					// one article do not multiply its result rows.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlSelect + " FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID LEFT OUTER JOIN Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID ON KnowledgeBase.ID = KnowledgeBaseCategories.KnowledgeBaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrder, con);
				} else {
					// Like the open overload, this path reads only the non-localized tables.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlSelect + " FROM Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID RIGHT OUTER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID)" + sqlOrder, con);
				}

				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnContents Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Contents of a Category that are OPEN
		/// </summary>
		public DataTable returnContentsOfCategory(string CategoryID, Fields SelectFields, Fields OrderBy, SortOrder SortDirection, string DivisionID, string RegionID) {
			// Open category listing without a row limit. It forwards NumberToReturn 0, which
			// leaves out the TOP clause.
			return returnContentsOfCategory(CategoryID, SelectFields, OrderBy, SortDirection, 0, DivisionID, RegionID); 
		}
		/// <summary>
		/// Contents of a Category that are WEB-ONLY
		/// </summary>
		public DataTable returnContentsOfCategory(string CategoryID, Fields SelectFields, Fields OrderBy, SortOrder SortDirection, string SecurityTypeID, string DivisionID, string RegionID) {
			// Web-only listing without a limit. It forwards 0 and the security ID to the
			// eight-argument overload, which in turn switches ReturnRandom off.
			return returnContentsOfCategory(CategoryID, SelectFields, OrderBy, SortDirection, 0, SecurityTypeID, DivisionID, RegionID); 
		}
		/// <summary>
		/// Contents of a Category that are OPEN
		/// </summary>
		public DataTable returnContentsOfCategory(string CategoryID, Fields SelectFields, Fields OrderBy, SortOrder SortDirection, int NumberToReturn, string DivisionID, string RegionID)	{
			
			// Declare variables.
			DataTable dataTable = null;
			// Date is already in the base list here, so unlike returnContents there is no
			// Fields.Date test; passing Fields.Date adds nothing.
			string sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.ArticleDate AS [Date]";
			string sqlOrder = "";
			string sqlTop = "";
			
			try {
				Config.OpenConnection(ref con);
				
				// Build SELECT fields
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.ShortDescription", ", ");
					}
				} else {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.ShortDescription", ", ");
					}
				}
				if ((SelectFields & Fields.Author) == Fields.Author) {
					StringEx.Append(ref sqlSelect, "Users.FullName AS Author", ", ");
				}
				if ((SelectFields & Fields.Category) == Fields.Category) {
					StringEx.Append(ref sqlSelect, "Categories.Name AS Category", ", ");
				}
				
				// Build SORT order
				string sortDirection = "";
				if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending) {
					sortDirection = "ASC";
				}
				if ((SortDirection & SortOrder.Descending) == SortOrder.Descending) {
					sortDirection = "DESC";
				}
				// With DISTINCT in the query, SQL Server requires every ORDER BY item to appear in
				// the select list, so the chosen OrderBy member needs its column selected. The
				// base list covers ID and Date.
				sqlOrder = " Order By " + OrderBy.ToString() + " " + sortDirection;
				
				// Zero means no limit. A value of 5 gives "TOP 5", placed right after DISTINCT in
				// the statement.
				if (NumberToReturn != 0) {
					sqlTop = "TOP " + NumberToReturn.ToString();
				}
				
				// Return articles
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// DISTINCT merges identical rows that the category join produces when Category
					// is not selected and an article has several categories. The EXISTS keeps
					// articles linked to CategoryID, but when Category is selected each of the
					// article's categories still gives its own row.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID LEFT OUTER JOIN Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID ON KnowledgeBase.ID = KnowledgeBaseCategories.KnowledgeBaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrder, con);
				} else {
					// Base path with the same category EXISTS. The RIGHT OUTER join still supplies
					// the Category column, which holds every category of each matching article.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID RIGHT OUTER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID)" + sqlOrder, con);
				}
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnContentsOfCategory Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Contents of a Category that are WEB-ONLY
		/// </summary>
		public DataTable returnContentsOfCategory(string CategoryID, Fields SelectFields, Fields OrderBy, SortOrder SortDirection, int NumberToReturn, string SecurityLevelID, string DivisionID, string RegionID) {
			// Forwards with ReturnRandom false, so rows come back in the requested sort order and
			// limited by a plain TOP.
			return returnContentsOfCategory(CategoryID, SelectFields, OrderBy, SortDirection, NumberToReturn, SecurityLevelID, DivisionID, RegionID, false); 
		}
		/// <summary>
		/// Contents of a Category that are WEB-ONLY
		/// </summary>
		public DataTable returnContentsOfCategory(string CategoryID, Fields SelectFields, Fields OrderBy, SortOrder SortDirection, int NumberToReturn, string SecurityLevelID, string DivisionID, string RegionID, bool ReturnRandom)	{

			// Declare variables.
			DataTable dataTable		= null;
			// ID is aliased explicitly here; the Fields.All list below replaces this text with its
			// own ID column.
			string sqlSelect		= "KnowledgeBase.ID AS ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.ArticleDate AS [Date]";
			string sqlOrder			= "";
			string sqlTop			= "";
			
			try {
				// From here on the column logic matches the seven-argument open overload; only the
				// TOP and security handling differ.
				Config.OpenConnection(ref con);

				// Build SELECT fields
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.ShortDescription", ", ");
					}
				} else {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, Categories.Name AS Category";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.ShortDescription", ", ");
					}
				}
				if ((SelectFields & Fields.Author) == Fields.Author) {
					StringEx.Append(ref sqlSelect, "Users.FullName AS Author", ", ");
				}
				if ((SelectFields & Fields.Category) == Fields.Category) {
					StringEx.Append(ref sqlSelect, "Categories.Name AS Category", ", ");
				}
				
				// Build SORT order
				string sortDirection = "";
				if ((SortDirection & SortOrder.Ascending) == SortOrder.Ascending) {
					sortDirection = "ASC";
				}
				if ((SortDirection & SortOrder.Descending) == SortOrder.Descending) {
					sortDirection = "DESC";
				}
				sqlOrder = " Order By " + OrderBy.ToString() + " " + sortDirection;
				
				// Build TOP clause
				if (NumberToReturn != 0) {
					// Random mode fetches about 30% more rows so the random draw has spare
					// candidates. A request for 10 gives 10 + Convert.ToInt32(3.0), so TOP 13.
					// Convert.ToInt32 rounds halves to even, so a request for 5 gives 5 + 2, so
					// TOP 7.
					if (ReturnRandom) sqlTop = "TOP " + Convert.ToString(NumberToReturn + Convert.ToInt32(NumberToReturn * 0.3));
					else sqlTop = "TOP " + NumberToReturn.ToString();
				}
				
				// Return Open articles
				if ((SecurityLevelID == "100000") || (SecurityLevelID == "")) {
					if (ConvertEx.ToString(RegionID) != String.Empty) {
						// Same statement as the open seven-argument overload, now with the TOP
						// computed above.
						dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID LEFT OUTER JOIN Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID ON KnowledgeBase.ID = KnowledgeBaseCategories.KnowledgeBaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrder, con);
					} else {
						dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID RIGHT OUTER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID)" + sqlOrder, con);
					}
				} else {
					// Return Open & Web-Only articles
					if (ConvertEx.ToString(RegionID) != String.Empty) {
						// Both EXISTS tests must hold: the article is linked to CategoryID, and it
						// has an access row for SecurityLevelID.
						dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID LEFT OUTER JOIN Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID ON KnowledgeBase.ID = KnowledgeBaseCategories.KnowledgeBaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrder, con);
					} else {
						dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT " + sqlTop + " " + sqlSelect + " FROM Categories INNER JOIN KnowledgeBaseCategories ON Categories.ID = KnowledgeBaseCategories.CategoryID RIGHT OUTER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (CategoryID = '" + SqlString(CategoryID) + "') AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID)" + sqlOrder, con);
					}
				}
				
				// Return random articles if requested
				if (ReturnRandom) {
					// Clone copies the column layout without any rows. Chosen rows are then copied
					// in one value at a time, matched by column name.
					using (DataTable randomContentTable = dataTable.Clone()) {
						// Never more picks than fetched rows, so the loop below always ends. With
						// 13 rows fetched and NumberToReturn 10 there are 10 picks; with 4 rows
						// fetched there are 4. With NumberToReturn 0 there is no TOP and
						// articleMax is 0, so the result has columns but no rows.
						int articleMax = Math.Min(dataTable.Rows.Count, NumberToReturn);
						ArrayList articleIndex = new ArrayList();
						// A new Random with a time-dependent seed is made on each call.
						Random rnd = new Random();
						while (articleIndex.Count < articleMax) {
							// Indexes are drawn from all fetched rows and repeats are skipped,
							// so each chosen row appears once. The result order is random.
							int index = rnd.Next(dataTable.Rows.Count);
							// articleIndex remembers the fetched positions already copied.
							// Contains scans the list each time, which is cheap for counts of this
							// size.
							if (!articleIndex.Contains(index)) {
								DataRow row = randomContentTable.NewRow();
								foreach (DataColumn column in dataTable.Columns) {
									row[column.ColumnName] = dataTable.Rows[index][column];
								}
								randomContentTable.Rows.Add(row);
								articleIndex.Add(index);
							}
						}
						
						return randomContentTable;
					}
				}  else {
					// Without random mode the query result is returned in its SQL order.
					return dataTable;
				}
			} catch (Exception ex) {
				throw new Exception("returnContentsOfCategory Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Contents of a Product that are WEB-ONLY
		/// </summary>
		public DataTable returnContentsOfProduct(string ProductID, Fields SelectFields, int NumberToReturn, string SecurityLevelID, string DivisionID, string RegionID, bool ReturnRandom)	{
			
			// Declare variables.
			DataTable dataTable		= null;
			// Start list used when All is not set; Date is already present, as in the category
			// listings.
			string sqlSelect		= "KnowledgeBase.ID AS ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.ArticleDate AS [Date]";
			string sqlOrder			= "";
			string sqlTop			= "";

			// prodID starts as the caller's ID and is replaced only when no Products row has that
			// ID.
			string prodID = ProductID;
			// This lookup runs before the try block, so its failures reach the caller without the
			// method's message prefix. It uses con directly, before Config.OpenConnection is
			// called below.
			if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM Products WHERE ID = '" + SqlString(ProductID) + "'", con) == 0) {
				// The replacement comes from SQLUtils.StringValue over the ProductDivisionInfo
				// table and its ProductID column, keyed by the ID that was passed in.
				prodID = SQLUtils.StringValue("ProductDivisionInfo", "ProductID", ProductID);
			}
			
			try {
				Config.OpenConnection(ref con);

				// Build SELECT fields
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// Category cannot be selected here. All leaves it out, there is no
					// Fields.Category test, and neither query joins Categories.
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBaseLocalized.ShortDescription", ", ");
					}			
					// The sort is fixed to newest article first, then by subject; this method has
					// no OrderBy or SortOrder parameter.
					sqlOrder = "ORDER BY KnowledgeBase.ArticleDate DESC, KnowledgeBaseLocalized.Subject";
				} else {
					if ((SelectFields & Fields.All) == Fields.All) {
						sqlSelect = "KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ShortDescription, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author";
					}
					if ((SelectFields & Fields.Subject) == Fields.Subject) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Subject", ", ");
					}
					if ((SelectFields & Fields.Article) == Fields.Article) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.Article", ", ");
					}
					if ((SelectFields & Fields.Description) == Fields.Description) {
						StringEx.Append(ref sqlSelect, "KnowledgeBase.ShortDescription", ", ");
					} 			
					sqlOrder = "ORDER BY KnowledgeBase.ArticleDate DESC, KnowledgeBase.Subject";
				}
				// There is no Fields.Date test either, because Date is already in the start list.
				if ((SelectFields & Fields.Author) == Fields.Author) {
					StringEx.Append(ref sqlSelect, "Users.FullName AS Author", ", ");
				}
				
				// Build TOP clause
				if (NumberToReturn != 0) {
					// Same oversized TOP as the category listing: a request for 10 fetches up to
					// 13 rows when ReturnRandom is set.
					if (ReturnRandom) sqlTop = "TOP " + Convert.ToString(NumberToReturn + Convert.ToInt32(NumberToReturn * 0.3));
					else sqlTop = "TOP " + NumberToReturn.ToString();
				}
				
				// Return articles
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The localized path uses an INNER JOIN to KnowledgeBaseLocalized, so an
					// article without a localized row for this division and region is dropped.
					// Both EXISTS tests must hold: the web access type and a KnowledgeBaseProducts
					// link to prodID. No DISTINCT is used, and none of the joins here multiply
					// rows per article.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlTop + " " + sqlSelect + " FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID INNER JOIN KnowledgeBaseLocalized ON KnowledgeBase.ID = KnowledgeBaseLocalized.KnowledgebaseID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " AND EXISTS(SELECT ID FROM KnowledgeBaseProducts WHERE ProductID = '" + SqlString(prodID) + "' AND KnowledgeBaseID = KnowledgeBase.ID) " + sqlOrder, con);
				} else {
					// The base path reads only KnowledgeBase and Users with the same two EXISTS
					// tests, so each matching article appears once.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT " + sqlTop + " " + sqlSelect + " FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID WHERE (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) AND EXISTS(SELECT ID FROM KnowledgeBaseProducts WHERE ProductID = '" + SqlString(prodID) + "' AND KnowledgeBaseID = KnowledgeBase.ID) " + sqlOrder, con);
				}
				
				// Return random articles if requested
				if (ReturnRandom) {
					using (DataTable randomContentTable = dataTable.Clone()) {
						// As in the category listing, picks are capped by the rows actually
						// fetched, so a product with 3 matching articles returns 3 even when 10
						// were asked for.
						int articleMax = Math.Min(dataTable.Rows.Count, NumberToReturn);
						ArrayList articleIndex = new ArrayList();
						Random rnd = new Random();
						while (articleIndex.Count < articleMax) {
							int index = rnd.Next(dataTable.Rows.Count);
							if (!articleIndex.Contains(index)) {
								DataRow row = randomContentTable.NewRow();
								foreach (DataColumn column in dataTable.Columns) {
									row[column.ColumnName] = dataTable.Rows[index][column];
								}
								randomContentTable.Rows.Add(row);
								articleIndex.Add(index);
							}
						}
						
						return randomContentTable;
					}
				}  else {
					return dataTable;
				}
			} catch (Exception ex) {
				// Failures here carry the returnContentsOfCategory prefix, so log searches for
				// product errors must look for that text.
				throw new Exception("returnContentsOfCategory Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		
		/// <summary>
		/// Returns one article row whose Article text has its placeholder tokens filled in. It also
		/// adds RelatedArticles, Products and Categories columns that hold the same HTML fragments
		/// used to fill the tokens.
		/// </summary>
		public DataTable returnArticle(string ArticleID, string DivisionID, string RegionID)	{
			
			DataTable dataTable = null;
			
			try {
				Config.OpenConnection(ref con);

				// Return article.
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// Localized row for the given division and region. No Private or date filter
					// is applied here, so any existing article ID is returned.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, KnowledgeBaseLocalized.Subject, KnowledgeBaseLocalized.Article, KnowledgeBaseLocalized.ShortDescription FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID INNER JOIN KnowledgeBaseLocalized ON KnowledgeBase.ID = KnowledgeBaseLocalized.KnowledgebaseID WHERE (KnowledgeBase.ID = '" + SqlString(ArticleID) + "') AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID), con);
				} else {
					// Base row read straight from KnowledgeBase, with the same column names as the
					// localized query so later code handles both alike.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT KnowledgeBase.ID, KnowledgeBase.Modified AS LastUpdated, KnowledgeBase.Subject, KnowledgeBase.Article, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, KnowledgeBase.ShortDescription FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID WHERE (KnowledgeBase.ID = '" + SqlString(ArticleID) + "')", con);
				}
				// Added after the query as text columns so the single row can carry the formatted
				// lists next to the article.
				dataTable.Columns.Add("RelatedArticles");
				dataTable.Columns.Add("Products");
				dataTable.Columns.Add("Categories");

				// Return related articles, products and categories.
				DataSet dataSet = new DataSet();
				// Table 0 of this set comes from a separate SELECT * on KnowledgeBase, so the
				// Subject and Date used for placeholders are the base values even on the localized
				// path. If the ID matches no article, Rows[0] throws and the catch turns it into a
				// returnArticle error.
				dataSet = returnKnowledgeBaseItem(ArticleID);
				
				// Format the article
				string ArticleNew = ConvertEx.ToString(dataTable.Rows[0]["Article"]);
				// Templates store placeholders HTML-encoded, so both &lt; and &gt; are matched
				// literally. Only the upper, capitalised and lower spellings are replaced; mixed
				// case such as &lt;SubJect&gt; stays.
				ArticleNew = ArticleNew.Replace("&lt;SUBJECT&gt;", dataSet.Tables[0].Rows[0]["Subject"].ToString());
				ArticleNew = ArticleNew.Replace("&lt;Subject&gt;", dataSet.Tables[0].Rows[0]["Subject"].ToString());
				ArticleNew = ArticleNew.Replace("&lt;subject&gt;", dataSet.Tables[0].Rows[0]["Subject"].ToString());
				// Date tokens use the "MMM/d/yy" format: abbreviated month name, day without a
				// leading zero, two-digit year, and the current culture's date separator in place
				// of each slash.
				ArticleNew = ArticleNew.Replace("&lt;DATE&gt;", Convert.ToDateTime(dataSet.Tables[0].Rows[0]["Date"]).ToString("MMM/d/yy"));
				ArticleNew = ArticleNew.Replace("&lt;Date&gt;", Convert.ToDateTime(dataSet.Tables[0].Rows[0]["Date"]).ToString("MMM/d/yy"));
				ArticleNew = ArticleNew.Replace("&lt;date&gt;", Convert.ToDateTime(dataSet.Tables[0].Rows[0]["Date"]).ToString("MMM/d/yy"));
				
				// Format related products
				string relatedProductsString = "";
				// Table 1 holds product names, joined with "<BR>", so Alpha and Beta give
				// "Alpha<BR>Beta" and render on separate lines.
				DataTable productsDataTable = dataSet.Tables[1];
				foreach (DataRow row in productsDataTable.Rows) {
					StringEx.Append(ref relatedProductsString, row["Name"].ToString(), "<BR>");
				}
				// When no product is linked, "N/A" appears both in the article text and in the
				// Products column.
				if (relatedProductsString == "") relatedProductsString = "N/A";
				ArticleNew = ArticleNew.Replace("&lt;PRODUCTS&gt;", relatedProductsString);
				ArticleNew = ArticleNew.Replace("&lt;Products&gt;", relatedProductsString);
				ArticleNew = ArticleNew.Replace("&lt;products&gt;", relatedProductsString);
				
				// Format related categories
				string relatedCategoryString = "";
				// Table 2 holds category names, joined with "<BR>" and defaulting to "N/A" in the
				// same way as products.
				DataTable categoriesDataTable = dataSet.Tables[2];
				foreach (DataRow row in categoriesDataTable.Rows) {
					StringEx.Append(ref relatedCategoryString, row["Name"].ToString(), "<BR>");
				}
				if (relatedCategoryString == "") relatedCategoryString = "N/A";
				ArticleNew = ArticleNew.Replace("&lt;CATEGORIES&gt;", relatedCategoryString);
				ArticleNew = ArticleNew.Replace("&lt;Categories&gt;", relatedCategoryString);
				ArticleNew = ArticleNew.Replace("&lt;categories&gt;", relatedCategoryString);
				
				// Format related articles
				string relatedArticleString = "";
				// Table 3 holds related articles. Each entry becomes its formatted date, a colon,
				// and a link to viewArticle.aspx carrying the ID in the query string, with the
				// subject as the link text.
				DataTable articlesDataTable = dataSet.Tables[3];
				foreach (DataRow row in articlesDataTable.Rows) {
					StringEx.Append(ref relatedArticleString, Convert.ToDateTime(row["Date"]).ToString("MMM/d/yy") + ": <a href=viewArticle.aspx?ID=" + row["ID"] + ">" + row["Subject"].ToString() + "</a>", "<BR>");
				}
				if (relatedArticleString == "") relatedArticleString = "N/A";
				// The RELATED and ARTICLES tokens, each in three spellings, all receive the same
				// related-article list.
				ArticleNew = ArticleNew.Replace("&lt;RELATED&gt;", relatedArticleString);
				ArticleNew = ArticleNew.Replace("&lt;Related&gt;", relatedArticleString);
				ArticleNew = ArticleNew.Replace("&lt;related&gt;", relatedArticleString);
				ArticleNew = ArticleNew.Replace("&lt;ARTICLES&gt;", relatedArticleString);
				ArticleNew = ArticleNew.Replace("&lt;Articles&gt;", relatedArticleString);
				ArticleNew = ArticleNew.Replace("&lt;articles&gt;", relatedArticleString);				
				
				// Only an Article that is still empty after every replacement gets this text. A
				// template made only of tokens is filled in and then kept.
				if (ArticleNew == "") ArticleNew = "No Article to Display";
				
				// Save changes and return value
				dataTable.Rows[0]["Article"]			= ArticleNew;
				dataTable.Rows[0]["RelatedArticles"]	= relatedArticleString;
				dataTable.Rows[0]["Products"]			= relatedProductsString;
				dataTable.Rows[0]["Categories"]			= relatedCategoryString;
				// AcceptChanges marks the edited row as Unchanged, so the filled-in values do not
				// count as pending edits for any later update through a DataAdapter.
				dataTable.Rows[0].AcceptChanges();
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnArticle Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		
		/// <summary>
		/// Search the Knowledge base
		/// </summary>
		public DataTable searchKnowledgeBase(string KeywordAND, string KeywordOR, string CategoryList, string ProductList, string DivisionID, string RegionID)	{
			
			// Declare variables
			DataTable dataTable	   = null;
			// strWhere gathers every criteria group joined with AND. sqlWhere1 and sqlWhere2 hold
			// the category and product EXISTS clauses.
			string strWhere		= "";
			string sqlWhere1	= "";
			string sqlWhere2	= "";
			
			// Get a list of keywords and categories		
			string [] ANDVals	= KeywordAND.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
			string [] ORVals	= KeywordOR.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
			// Category and product lists are split on commas after all spaces are removed, so " 3,
			// 4 " gives "3" and "4".
			string [] catVals	= CategoryList.Replace(" ", "").Split(",".ToCharArray());
			string [] prodVals	= ProductList.Replace(" ", "").Split(",".ToCharArray());
			
			try {	
				Config.OpenConnection(ref con);
				
				// Build the search criteria
				string sqlWhere = "";
				// Each AND keyword must appear in the subject, the article or the short
				// description. Two keywords give (match on first) AND (match on second).
				for (int i = 0; i < ANDVals.Length; i++) {
					if (ANDVals[i] != "") {
						if (ConvertEx.ToString(RegionID) != String.Empty) {
							// The localized branch names the columns through
							// KnowledgeBaseLocalized; the base branch leaves them unqualified.
							sqlWhere = StringEx.Append(sqlWhere, "(KnowledgeBaseLocalized.Subject LIKE '%" + SqlString(ANDVals[i]) + "%' OR KnowledgeBaseLocalized.Article LIKE '%" + SqlString(ANDVals[i]) + "%' OR KnowledgeBaseLocalized.ShortDescription LIKE '%" + SqlString(ANDVals[i]) + "%')", " AND ");
						} else {
							sqlWhere = StringEx.Append(sqlWhere, "(Subject LIKE '%" + SqlString(ANDVals[i]) + "%' OR Article LIKE '%" + SqlString(ANDVals[i]) + "%' OR ShortDescription LIKE '%" + SqlString(ANDVals[i]) + "%')", " AND ");
						}
					}
				}
				// The whole AND group is wrapped in parentheses so it joins the later groups as a
				// single term.
				if (sqlWhere != "") strWhere = StringEx.Append(strWhere, "(" + sqlWhere + ")", " AND ");
				
				// Build the search criteria
				sqlWhere = "";
				// At least one OR keyword must match. The terms are joined with OR inside one pair
				// of parentheses, which then joins strWhere with AND.
				for (int i = 0; i < ORVals.Length; i++) {
					if (ORVals[i] != "") {
						if (ConvertEx.ToString(RegionID) != String.Empty) {
							sqlWhere = StringEx.Append(sqlWhere, "(KnowledgeBaseLocalized.Subject LIKE '%" + SqlString(ORVals[i]) + "%' OR KnowledgeBaseLocalized.Article LIKE '%" + SqlString(ORVals[i]) + "%' OR KnowledgeBaseLocalized.ShortDescription LIKE '%" + SqlString(ORVals[i]) + "%')", " OR ");
						} else {
							sqlWhere = StringEx.Append(sqlWhere, "(Subject LIKE '%" + SqlString(ORVals[i]) + "%' OR Article LIKE '%" + SqlString(ORVals[i]) + "%' OR ShortDescription LIKE '%" + SqlString(ORVals[i]) + "%')", " OR ");
						}
					}
				}
				if (sqlWhere != "") strWhere = StringEx.Append(strWhere, "(" + sqlWhere + ")", " AND ");
				
				
				// Build the category criteria
				sqlWhere = "";
				// Categories combine with OR: an article linked to any of the listed categories
				// passes.
				for (int i = 0; i < catVals.Length; i++) {
					if (catVals[i] != "") {
						sqlWhere = StringEx.Append(sqlWhere, "CategoryID = '" + SqlString(catVals[i]) + "'", " OR ");
					}
				}
				if (sqlWhere != "") {
					// EXISTS on the link table keeps one row per article even when several of the
					// listed categories match it.
					sqlWhere1 = "EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (" + sqlWhere + ") AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID)";
					strWhere = StringEx.Append(strWhere, sqlWhere1, " AND ");
				}

				// Build the product criteria
				sqlWhere = "";
				// Products combine with OR, like categories. Each ID is first checked against
				// Products.
				for (int i = 0; i < prodVals.Length; i++) {
					if (prodVals[i] != "") {
						string prodID = prodVals[i];
						// An ID with no Products row is replaced by the SQLUtils.StringValue
						// result from ProductDivisionInfo's ProductID column, as in
						// returnContentsOfProduct. Each listed product therefore costs one or two
						// extra queries before the search runs.
						if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM Products WHERE ID = '" + SqlString(prodVals[i]) + "'", con) == 0) {
							prodID = SQLUtils.StringValue("ProductDivisionInfo", "ProductID", prodVals[i]);
						} 
						sqlWhere = StringEx.Append(sqlWhere, "ProductID = '" + SqlString(prodID) + "'", " OR ");
					}
				}
				if (sqlWhere != "") {
					sqlWhere2 = "EXISTS(SELECT ID FROM KnowledgeBaseProducts WHERE (" + sqlWhere + ") AND KnowledgeBaseProducts.KnowledgeBaseID = KnowledgeBase.ID)";
					strWhere = StringEx.Append(strWhere, sqlWhere2, " AND ");
				}
				// With no criteria at all, the search lists every article.
				if (strWhere == "") strWhere = "1 = 1";
				
				// Perform the search
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// Localized search: the criteria plus the public, dated, division and region
					// filters, with DISTINCT and the oldest article first.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT KnowledgeBase.ID, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, KnowledgeBaseLocalized.Subject FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID WHERE (" + strWhere + ") AND (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " ORDER BY KnowledgeBase.ArticleDate", con);
					// ShortDescription is not selected with the search. It is added as a string
					// column and filled one row at a time, with one query per result row.
					dataTable.Columns.Add("ShortDescription", System.Type.GetType("System.String"));
					for (int i = 0; i < dataTable.Rows.Count; i++) {
						// The ID is taken from the row as read from the database. DivisionID is
						// quoted and RegionID parsed, as in the main query.
						dataTable.Rows[i]["ShortDescription"] = Caltanex.SQL.Utils.StringValue("SELECT ShortDescription FROM KnowledgeBaseLocalized WHERE KnowledgeBaseLocalized.KnowledgeBaseID = '" + dataTable.Rows[i]["ID"].ToString() + "' AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID), con);
					}
				} else {
					// Base search over KnowledgeBase and Users, keeping public articles dated up
					// to now, oldest first.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT KnowledgeBase.ID, KnowledgeBase.Subject, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID WHERE (" + strWhere + ") AND (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) ORDER BY KnowledgeBase.ArticleDate", con);
					dataTable.Columns.Add("ShortDescription", System.Type.GetType("System.String"));
					for (int i = 0; i < dataTable.Rows.Count; i++) {
						// The base description is read through SQLUtils.StringValue from the
						// KnowledgeBase table, keyed by the row's ID.
						dataTable.Rows[i]["ShortDescription"] = SQLUtils.StringValue("KnowledgeBase", "ShortDescription", dataTable.Rows[i]["ID"]);
					}
				}
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("searchKnowledgeBase Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Search the Knowledge base
		/// </summary>
		public DataTable searchKnowledgeBase(string KeywordAND, string KeywordOR, string CategoryList, string ProductList, string SecurityLevelID, string DivisionID, string RegionID)	{
			
			// Declare variables.
			DataTable dataTable	= null;
			// Builds the same criteria as the open search. Here the keyword splitting runs inside
			// the try, so null arguments are wrapped too, and the results are limited by web
			// access and sorted newest first.
			string sqlWhere1		= "";
			string sqlWhere2		= "";
			string strWhere		= "";
			
			try {	
				Config.OpenConnection(ref con);

				// Split string by space.
				string [] ANDVals	= KeywordAND.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
				string [] ORVals	= KeywordOR.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
				string [] catVals	= CategoryList.Replace(" ", "").Split(",".ToCharArray());
				string [] prodVals	= ProductList.Replace(" ", "").Split(",".ToCharArray());

				// Construct the AND SQL
				string sqlWhereAND = string.Empty;
				for (int i = 0; i < ANDVals.Length; i++) {
					if (ANDVals[i] != "") {
						if (ConvertEx.ToString(RegionID) != String.Empty) {
							StringEx.Append(ref sqlWhereAND, "(KnowledgeBaseLocalized.Subject LIKE '%" + SqlString(ANDVals[i]) + "%' OR KnowledgeBaseLocalized.Article LIKE '%" + SqlString(ANDVals[i]) + "%' OR KnowledgeBaseLocalized.ShortDescription LIKE '%" + SqlString(ANDVals[i]) + "%')", " AND ");
						} else {
							StringEx.Append(ref sqlWhereAND, "(Subject LIKE '%" + SqlString(ANDVals[i]) + "%' OR Article LIKE '%" + SqlString(ANDVals[i]) + "%' OR ShortDescription LIKE '%" + SqlString(ANDVals[i]) + "%')", " AND ");
						}
					}
				}
				// An empty AND group adds nothing, so a search with only OR keywords is not
				// blocked by an empty condition.
				if (sqlWhereAND != string.Empty) {
					StringEx.Append(ref strWhere, "(" + sqlWhereAND + ")", " AND ");
				}

				// Construct the OR search
				string sqlWhereOR = string.Empty;
				for (int i = 0; i < ORVals.Length; i++) {
					if (ORVals[i] != "") {
						if (ConvertEx.ToString(RegionID) != String.Empty) {
							StringEx.Append(ref sqlWhereOR, "(KnowledgeBaseLocalized.Subject LIKE '%" + SqlString(ORVals[i]) + "%' OR KnowledgeBaseLocalized.Article LIKE '%" + SqlString(ORVals[i]) + "%' OR KnowledgeBaseLocalized.ShortDescription LIKE '%" + SqlString(ORVals[i]) + "%')", " OR ");
						} else {
							StringEx.Append(ref sqlWhereOR, "(Subject LIKE '%" + SqlString(ORVals[i]) + "%' OR Article LIKE '%" + SqlString(ORVals[i]) + "%' OR ShortDescription LIKE '%" + SqlString(ORVals[i]) + "%')", " OR ");
						}
					}
				}
				if (sqlWhereOR != string.Empty) {
					StringEx.Append(ref strWhere, "(" + sqlWhereOR + ")", " AND ");
				}
				

				// SQL for Categorys
				string sqlWhereCategory = string.Empty;
				for (int i = 0; i < catVals.Length; i++) {
					if (catVals[i] != "") {
						StringEx.Append(ref sqlWhereCategory, "CategoryID = '" + SqlString(catVals[i]) + "'", " OR ");
					}
				}
				// EXISTS keeps one row per article however many of the listed categories match.
				if (sqlWhereCategory != string.Empty) {
					sqlWhere1 = "EXISTS(SELECT ID FROM KnowledgeBaseCategories WHERE (" + sqlWhereCategory + ") AND KnowledgeBaseCategories.KnowledgeBaseID = KnowledgeBase.ID)";
					StringEx.Append(ref strWhere, sqlWhere1, " AND ");
				}
				

				// SQL for Products
				string sqlWhereProduct = string.Empty;
				for (int i = 0; i < prodVals.Length; i++) {
					if (prodVals[i] != "") {
						string prodID = prodVals[i];
						// Same Products check and ProductDivisionInfo fallback as in the open
						// search.
						if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM Products WHERE ID = '" + SqlString(prodVals[i]) + "'", con) == 0) {
							prodID = SQLUtils.StringValue("ProductDivisionInfo", "ProductID", prodVals[i]);
						} 
						StringEx.Append(ref sqlWhereProduct, "ProductID = '" + SqlString(prodID) + "'", " OR ");
					}
				}
				if (sqlWhereProduct != string.Empty) {
					sqlWhere2 = "EXISTS(SELECT ID FROM KnowledgeBaseProducts WHERE (" + sqlWhereProduct + ") AND KnowledgeBaseProducts.KnowledgeBaseID = KnowledgeBase.ID)";
					StringEx.Append(ref strWhere, sqlWhere2, " AND ");
				}
				// With no criteria at all, the search lists every article.
				if (strWhere == string.Empty) strWhere = "1 = 1";
				
				// Perform the search
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The web-access EXISTS joins the other filters. Results are sorted by
					// ArticleDate DESC, the reverse of the open search.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT KnowledgeBase.ID, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author, KnowledgeBaseLocalized.Subject FROM KnowledgeBaseLocalized INNER JOIN KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID ON KnowledgeBaseLocalized.KnowledgebaseID = KnowledgeBase.ID WHERE (" + strWhere + ") AND (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS (SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID) + " ORDER BY KnowledgeBase.ArticleDate DESC", con);
					// ShortDescription is filled per row after the query, as in the open overload.
					dataTable.Columns.Add("ShortDescription", System.Type.GetType("System.String"));
					for (int i = 0; i < dataTable.Rows.Count; i++) {
						dataTable.Rows[i]["ShortDescription"] = Caltanex.SQL.Utils.StringValue("SELECT ShortDescription FROM KnowledgeBaseLocalized WHERE KnowledgeBaseLocalized.KnowledgeBaseID = '" + dataTable.Rows[i]["ID"].ToString() + "' AND KnowledgeBaseLocalized.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND KnowledgeBaseLocalized.RegionID = " + SqlInteger(RegionID), con);
					}
				} else {
					// Base path with the same web-access test and the newest article first.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT KnowledgeBase.ID, KnowledgeBase.Subject, KnowledgeBase.ArticleDate AS [Date], Users.FullName AS Author FROM KnowledgeBase INNER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID WHERE (" + strWhere + ") AND (KnowledgeBase.Private = 0) AND (KnowledgeBase.[Date] <= GETDATE()) AND EXISTS (SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityLevelID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBase.ID) ORDER BY KnowledgeBase.ArticleDate DESC", con);
					dataTable.Columns.Add("ShortDescription", System.Type.GetType("System.String"));
					for (int i = 0; i < dataTable.Rows.Count; i++) {
						dataTable.Rows[i]["ShortDescription"] = SQLUtils.StringValue("KnowledgeBase", "ShortDescription", dataTable.Rows[i]["ID"]);
					}
				}
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("searchKnowledgeBase Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Lists every category of CategoryType 16, sorted by name. With a region it reads names
		/// and descriptions from CategoriesLocalized; otherwise it reads them from Categories.
		/// </summary>
		public DataTable returnCategories(string RegionID) {
			DataTable dataTable = null;
			try {
				Config.OpenConnection(ref con);
				
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The INNER JOIN drops categories that have no CategoriesLocalized row for the
					// given region.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoryType = 16) AND CategoriesLocalized.RegionID = " + SqlInteger(RegionID) + " ORDER BY CategoriesLocalized.Name", con);
				} else {
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 16) ORDER BY Name", con);
				}
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnCategories Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// false falls back to the plain list. true keeps only categories with at least one
		/// KnowledgeBaseCategories link.
		/// </summary>
		public DataTable returnCategories(bool OnlyCategoriesWithContent, string RegionID) {
			if (!OnlyCategoriesWithContent) return returnCategories(RegionID); 
			
			DataTable dataTable = null;
			try {
				Config.OpenConnection(ref con);
				
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The EXISTS counts any link, whatever the linked article's Private flag or
					// date.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID) AND CategoriesLocalized.RegionID = " + SqlInteger(RegionID) + " ORDER BY CategoriesLocalized.Name", con);
				} else {
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID) ORDER BY Name", con);
				}
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnCategories Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Returns a datatable of all categories of a specific type that contains
		/// content matching a specific security type.
		/// </summary>
		public DataTable returnCategories(bool OnlyCategoriesWithContent, string SecurityTypeID, string RegionID) {
			// false falls back to returnCategories(RegionID), so SecurityTypeID is then not
			// applied.
			if (!OnlyCategoriesWithContent) return returnCategories(RegionID); 
			
			DataTable dataTable = null;
			try {
				Config.OpenConnection(ref con);
				
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// Nested EXISTS: a category passes when at least one of its linked articles
					// has a KnowledgeBaseWebAccess row for SecurityTypeID.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBaseCategories.KnowledgeBaseID)) AND CategoriesLocalized.RegionID = " + SqlInteger(RegionID) + " ORDER BY CategoriesLocalized.Name", con);
				} else {
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBaseCategories.KnowledgeBaseID)) ORDER BY Name", con);
				}
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnCategories Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// false ignores the sort key, the exclusion and the security ID, and returns the plain
		/// name-sorted list.
		/// </summary>
		public DataTable returnCategories(CategoryFields OrderBy, bool OnlyCategoriesWithContent, string SecurityTypeID, string ExcludeCategoryName, string RegionID) {
			if (!OnlyCategoriesWithContent) return returnCategories(RegionID); 
			
			DataTable dataTable		= null;
			string sqlOrderBy;
			
			try {
				Config.OpenConnection(ref con);
				
				// Sort order
				sqlOrderBy				= " Order By " + OrderBy.ToString();

				// The CategoryFields member name becomes the sort column: Name gives " Order By
				// Name", and Description gives " Order By Description".
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The localized path rewrites Name to Categories.Name, so it sorts by the base
					// name, not the localized one. The exclusion always compares the base
					// Categories.Name with ExcludeCategoryName as an N'' literal, so a null name
					// becomes Name <> N''.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, Categories.Modified, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (Categories.Name <> N'" + SqlString(ExcludeCategoryName) + "') AND (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBaseCategories.KnowledgeBaseID)) AND CategoriesLocalized.RegionID = " + SqlInteger(RegionID) + " " + sqlOrderBy.Replace("Name", "Categories.Name"), con);
				} else {
					// Base path with the same exclusion and security tests and the unchanged ORDER
					// BY text.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Categories WHERE (Categories.Name <> N'" + SqlString(ExcludeCategoryName) + "') AND (CategoryType = 16) AND EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseCategories.CategoryID = Categories.ID AND EXISTS(SELECT ID FROM KnowledgeBaseWebAccess WHERE (WebAccessTypeID = '" + SqlString(SecurityTypeID) + "') AND KnowledgeBaseWebAccess.KnowledgeBaseID = KnowledgeBaseCategories.KnowledgeBaseID))" + sqlOrderBy, con);
				}
				
				return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnCategories Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Lists products sorted by name. With a region it reads names and descriptions from
		/// ProductDivisionInfo for the given division and region; without one it reads every
		/// product from Products.
		/// </summary>
		public DataTable returnProductList(string DivisionID, string RegionID) {
			
			DataTable dataTable = null;
			
			try {
				Config.OpenConnection(ref con);
				
				if (ConvertEx.ToString(RegionID) != String.Empty) {
					// The INNER JOIN drops products that have no ProductDivisionInfo row for this
					// division and region.
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT Products.ID, Products.Modified, ProductDivisionInfo.Name, ProductDivisionInfo.Description FROM Products INNER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE ProductDivisionInfo.CompanyDivisionID = '" + SqlString(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + SqlInteger(RegionID) + " ORDER BY ProductDivisionInfo.Name", con);
				} else {
					dataTable = Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Name, Description FROM Products ORDER BY Name", con);
				}
					
					return dataTable;
			} catch (Exception ex) {
				throw new Exception("returnProductList Error: " + ex.Message);
			} finally {
				if (dataTable != null) dataTable.Dispose();
				Config.CloseConnection(ref con);
			}
		}

		/// <summary>
		/// Returns the date of the last modified item from a table of the Knowledgebase.
		/// </summary>
		public DateTime getLastModified(Tables table) {
			// Holds the query text, not a date. It stays empty if table is none of the three
			// members.
			string returnValue = "";

			try {
				Config.OpenConnection(ref con);
				
				// Each query sorts Modified newest first, so the first value read back is the
				// latest change.
				switch (table) {
					case Tables.Articles:
						returnValue = "SELECT Modified FROM KnowledgeBase ORDER BY Modified DESC";
						break;
					case Tables.Categories:
						// Uses the same CategoryType 16 filter as the category listings, so only
						// the categories they show are counted.
						returnValue = "SELECT Modified FROM Categories WHERE (CategoryType = 16) ORDER BY Modified DESC";
						break;
					case Tables.ProductList:
						returnValue = "SELECT Modified FROM Products ORDER BY Modified DESC";
						break;
				}
				// Convert.ToDateTime turns the value read back by Utils.Value into the returned
				// DateTime.
				return Convert.ToDateTime(Caltanex.SQL.Utils.Value(returnValue, con));
			} catch (Exception ex) {
				// Failures here carry the returnProductList prefix whichever table was asked for.
				throw new Exception("returnProductList Error: " + ex.Message);
			} finally {
				Config.CloseConnection(ref con);
			}
		}

	}
}
