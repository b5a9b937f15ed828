/*
 * Serves product documents from the database: document category lists, per-product document lists,
 * keyword search, and the stored file bytes unpacked from a compressed stream. Each query method
 * opens the instance's single SqlConnection through Config.OpenConnection, runs its SQL through
 * Utils, and closes the connection again in its finally block through Config.CloseConnection. The
 * connection is therefore shared by all calls on one instance but is not held open between them. A
 * product key may be either a Products ID or a ProductDivisionInfo ID, and several methods resolve
 * the second kind to its product before querying. When a RegionID is given, queries switch to the
 * division- and region-specific document table and to localized category names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Microsoft.Web.Services2;
using System.Web.Services;
using C1.C1Zip;
using System.IO;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;

namespace Evolution.Web
{
	/// <summary>
	/// A designer-style component whose public methods each open and close the connection
	/// themselves, so callers only construct it and later dispose it.
	/// </summary>
	public class Documents : System.ComponentModel.Component
	{
		/// <summary>
		/// Designer container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created by InitializeComponent, then given Program.ConnectionString by whichever
		/// constructor ran.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;

		public Documents(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			// This must run after InitializeComponent, which creates con and sets its own
			// connection string; this assignment replaces that string.
			con.ConnectionString = Program.ConnectionString;
		}

		public Documents()
		{
			InitializeComponent();
  			con.ConnectionString = Program.ConnectionString;
		}

        /// <summary>
        /// Finalizer; it closes the connection through Config.CloseConnection, which skips
        /// connections that are already closed or broken.
        /// </summary>
        ~Documents()
        {
            Config.CloseConnection(ref con);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Closes the connection first, then the designer components.
                Config.CloseConnection(ref con);
				if(components != null)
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
			this.con = new System.Data.SqlClient.SqlConnection();
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=devpc.example;packet size=4096;user id=sa;integrated security=SSPI;data source=" +
				"devpc.example;persist security info=False;initial catalog=Evolution";

		}


		#endregion

		/// <summary>
		/// Copies the source into the destination in 32 KB chunks until Read returns 0. For
		/// example, 70000 bytes arrive as 32768, 32768 and 4464, then 0 ends the loop. Neither
		/// stream is closed or rewound here.
		/// </summary>
		private static void StreamCopy(Stream dstStream, Stream srcStream)
		{
			byte[] buffer = new byte[32768];
			int count;
			while((count = srcStream.Read(buffer, 0, buffer.Length))!=0)
			{
				dstStream.Write(buffer, 0, count);
			}
			dstStream.Flush();
		}

        /// <summary>
        /// Lists every document category (CategoryType 14) by name with columns ID, LastUpdated,
        /// Name and Description. These are the same columns as the unlocalized branch of
        /// returnProductDocumentCategories, so callers can bind either result the same way.
        /// </summary>
        public DataTable returnCategories()
        {
            DataTable dt = null;
            try
            {
                Config.OpenConnection(ref con);
                dt = Utils.DataTable("SELECT ID, Modified AS LastUpdated, Name, Description FROM Categories WHERE (CategoryType = 14) ORDER BY Name", con);
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception("returnCategories Error: " + ex.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Returns a list of document categories that have documents for the given product.
        /// </summary>
        public DataTable returnProductDocumentCategories(bool OnlyCategoriesWithDocuments, string ProductID)
        {
            return returnProductDocumentCategories(OnlyCategoriesWithDocuments, ProductID, null);
        }

        /// <summary>
        /// Returns the document categories for a product. Without a RegionID it returns base
        /// category names; with a RegionID it returns names localized for that region.
        /// </summary>
        public DataTable returnProductDocumentCategories(bool OnlyCategoriesWithDocuments, string ProductID, string RegionID)
        {
            string strProdKeyID;
            DataTable dt = null;

            // When false, ProductID and RegionID are ignored and every document category is
            // returned.
            if (OnlyCategoriesWithDocuments == false)
            {
                return returnCategories();
            }
            else
            {
                try
                {
                    Config.OpenConnection(ref con);
                    // Resolves the product key. If ProductID is a Products ID it is used as is;
                    // otherwise it is treated as a ProductDivisionInfo ID and replaced by that
                    // row's ProductID, because Documents.ItemID refers to Products.
                    if (Convert.ToInt32(Utils.Value("SELECT Count(*) FROM Products WHERE (ID = '" + Config.EscapeSql(ProductID) + "')", con)) > 0)
                    { strProdKeyID = ProductID; }
                    else
                    { strProdKeyID = Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE (ID = '" + Config.EscapeSql(ProductID) + "')", con).ToString(); }
                    if (RegionID == null || RegionID == String.Empty)
                    {
                        dt = Utils.DataTable("SELECT ID, Modified AS LastUpdated, Name, Description FROM Categories WHERE (CategoryType = 14) AND EXISTS (SELECT ID FROM Documents WHERE (Documents.ItemID = '" + Config.EscapeSql(strProdKeyID) + "') AND Documents.CategoryID = Categories.ID) ORDER BY Categories.Name", con);
                        return dt;
                    }
                    else
                    {
                        // The region is converted with ConvertEx.ToInt and inserted as an unquoted
                        // number. Only categories that have a localized row for that region
                        // appear.
                        dt = Utils.DataTable("SELECT DISTINCT Categories.ID, Categories.Modified AS LastUpdated, CategoriesLocalized.Name, CategoriesLocalized.Description FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (CategoriesLocalized.RegionID = " + ConvertEx.ToInt(RegionID) + ") AND (Categories.CategoryType = 14) AND EXISTS (SELECT ID FROM Documents WHERE (Documents.ItemID = '" + Config.EscapeSql(strProdKeyID) + "') AND Documents.CategoryID = Categories.ID) ORDER BY CategoriesLocalized.Name", con);
                        return dt;
                    }
                }
                catch (Exception ex)
                {
                    // Only the inner message is kept in the new exception; the original exception
                    // is not attached as its inner exception.
                    throw new Exception("returnProductDocumentCategories Error: " + ex.Message);
                }
                finally
                {
                    if (dt != null) { dt.Dispose(); }
                    Config.CloseConnection(ref con);
                }
            }
        }

        // THIS METHOD WOULD BE MAINLY FOR THE DOCUMENT.ASPX PAGE
        // Since the Documents.aspx is not sync'd with the SelectedCompany cookie
        // (the ProductIDOnly and ParentAndProductID are, and are using the DivisionID/Model)
        public DataTable returnProductDocumentList(string ProductID)
        {
            // Lists all documents attached to a product, resolving a ProductDivisionInfo ID to its
            // product the same way returnProductDocumentCategories does.
            string strProdKeyID;
            DataTable dt = null;
            try
            {
                Config.OpenConnection(ref con);
                if (Convert.ToInt32(Utils.Value("SELECT Count(*) FROM Products WHERE (ID = '" + Config.EscapeSql(ProductID) + "')", con)) > 0)
                { strProdKeyID = ProductID; }
                else
                { strProdKeyID = Utils.Value("SELECT ProductID FROM ProductDivisionInfo WHERE (ID = '" + Config.EscapeSql(ProductID) + "')", con).ToString(); }

                // The LEFT OUTER JOIN keeps documents whose CategoryID has no match in Categories;
                // those rows have a null Category.
                dt = Utils.DataTable("SELECT Documents.ID, Documents.Modified AS LastModified, Documents.FileName, Documents.Description, Documents.CreationDate, Categories.Name AS Category FROM Documents LEFT OUTER JOIN Categories ON Documents.CategoryID = Categories.ID WHERE (ItemID = '" + Config.EscapeSql(strProdKeyID) + "') ORDER BY Documents.FileName", con);
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception("returnProductDocumentList Error: " + ex.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Lists a product's documents in one category that are visible to SecurityTypeID or to
        /// Program.DefaultWebSecurityTypeID.
        /// </summary>
        public DataTable returnProductDocumentListInCategory(string ProductID, string CategoryID, string DivisionID, string RegionID, Guid SecurityTypeID)
        {
            DataTable dt = null;
            try
            {
                Config.OpenConnection(ref con);

                // Without a region, ProductID must be a Products ID and file names come from
                // Documents.
                if (RegionID == null || RegionID == String.Empty)
                {
                    dt = Utils.DataTable("SELECT DISTINCT Documents.ID, Documents.Modified AS LastModified, Documents.FileName, Documents.Description, Documents.CreationDate, Categories.Name AS Category FROM Documents INNER JOIN DocumentWebAccess ON Documents.ID = DocumentWebAccess.DocumentID INNER JOIN Categories ON Documents.CategoryID = Categories.ID INNER JOIN Products ON Documents.ItemID = Products.ID WHERE Products.ID = '" + Config.EscapeSql(ProductID) + "' AND Documents.CategoryID = '" + Config.EscapeSql(CategoryID) + "' AND (DocumentWebAccess.WebAccessTypeID = '" + SecurityTypeID + "' OR DocumentWebAccess.WebAccessTypeID = '" + Program.DefaultWebSecurityTypeID + "')  ORDER BY Documents.FileName", con);
                }
                else
                {
                    // With a region, FileName, Description and Modified come from
                    // ProductDivisionInfoDocuments, and ProductID may match either Products.ID or
                    // ProductDivisionInfo.ID. Rows are limited to the given division and region. A
                    // Show value of NULL counts as shown, just like 1.
                    dt = Utils.DataTable("SELECT DISTINCT Documents.CreationDate, Categories.Name AS Category, ProductDivisionInfoDocuments.FileName, ProductDivisionInfoDocuments.Description, Documents.ID, ProductDivisionInfoDocuments.Modified FROM ProductDivisionInfoDocuments INNER JOIN ProductDivisionInfo ON ProductDivisionInfoDocuments.ProductDivisionInfoID = ProductDivisionInfo.ID INNER JOIN Documents INNER JOIN DocumentWebAccess ON Documents.ID = DocumentWebAccess.DocumentID INNER JOIN Categories ON Documents.CategoryID = Categories.ID INNER JOIN Products ON Documents.ItemID = Products.ID ON ProductDivisionInfoDocuments.DocumentID = Documents.ID WHERE (Products.ID = '" + Config.EscapeSql(ProductID) + "' OR ProductDivisionInfo.ID = '" + Config.EscapeSql(ProductID) + "') AND ProductDivisionInfo.CompanyDivisionID = '" + Config.EscapeSql(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + ConvertEx.ToInt(RegionID) + " AND Documents.CategoryID = '" + Config.EscapeSql(CategoryID) + "' AND (ProductDivisionInfoDocuments.Show = 1 OR ProductDivisionInfoDocuments.Show IS NULL) AND (DocumentWebAccess.WebAccessTypeID = '" + SecurityTypeID + "' OR DocumentWebAccess.WebAccessTypeID = '" + Program.DefaultWebSecurityTypeID + "') ORDER BY ProductDivisionInfoDocuments.FileName", con);
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception("returnProductDocumentListInCategory Error: " + ex.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Returns the decompressed bytes of a stored document.
        /// </summary>
        public byte[] returnDocument(string DocumentID)
        {
            try
            {
                Config.OpenConnection(ref con);
                string strDocID = DocumentID;
                byte[] b;

                // A document of type 4 points to another row through its DocumentID column, and
                // the content is read from that row. Only one such hop is followed.
                if (Utils.IntValue("SELECT DocumentType FROM Documents WHERE (ID = '" + Config.EscapeSql(DocumentID) + "')", con) == 4)
                {
                    strDocID = Utils.StringValue("SELECT DocumentID FROM Documents WHERE ID = '" + Config.EscapeSql(DocumentID) + "'", con);
                }

                // The Document column holds a compressed stream. It is wrapped in a MemoryStream
                // and rewound so the reader starts at the first byte.
                MemoryStream msi = new MemoryStream((byte[])Utils.Value("SELECT Document FROM Documents WHERE (ID = '" + Config.EscapeSql(strDocID) + "')", con));
                msi.Position = 0;
                C1ZStreamReader zr = new C1ZStreamReader(msi, true);
                MemoryStream mso = new MemoryStream();
                // Decompresses the whole document into memory; the result is as large as the
                // uncompressed file.
                StreamCopy(mso, zr);
                b = mso.ToArray();
                mso.Close();
                zr.Close();
                msi.Close();
                return b;
            }
            catch (Exception ex)
            {
                throw new Exception("returnDocument Error: " + ex.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Returns documents whose file name, description, product name or model contain every
        /// keyword. Results are limited to one security level and, when a RegionID is given, to one
        /// division and region.
        /// </summary>
        public DataTable ReturnDocumentSearch(string Keywords, string DivisionID, string RegionID, string SecurityLevelID)
        {
            DataTable dt = null;
            string strCriteriaSet = string.Empty;
            // Commas become spaces and semicolons are removed rather than split on. For example,
            // "pump, valve;x" becomes "pump  valvex", which splits into "pump", "" and "valvex";
            // the empty entry is skipped below.
            string[] strKeys = Keywords.Replace(",", " ").Replace(";", "").Split(" ".ToCharArray());

            try
            {
                Config.OpenConnection(ref con);
                for (int x = 0; x < strKeys.Length; x++)
                {
                    if (strKeys[x] != "")
                    {
                        // Quotes are doubled, but % and _ inside a keyword still act as LIKE
                        // wildcards.
                        string strKey = Config.EscapeSql(strKeys[x]);
                        // The column set must match the query chosen below. The region form uses
                        // ProductDivisionInfoDocuments and ProductDivisionInfo, which only the
                        // region query joins.
                        if (ConvertEx.ToString(RegionID) != string.Empty)
                        {
                            // Each keyword becomes one OR group across four columns. The groups
                            // are joined with AND, so a row must match every keyword.
                            StringEx.Append(ref strCriteriaSet, "(ProductDivisionInfoDocuments.FileName LIKE '%" + strKey + "%' OR ProductDivisionInfoDocuments.Description LIKE '%" + strKey + "%' OR ProductDivisionInfo.Name LIKE '%" + strKey + "%' OR ProductDivisionInfo.Model LIKE '%" + strKey + "%')", " AND ");
                        }
                        else
                        {
                            StringEx.Append(ref strCriteriaSet, "(Documents.FileName LIKE '%" + strKey + "%' OR Documents.Description LIKE '%" + strKey + "%' OR Products.Name LIKE '%" + strKey + "%' OR Products.Model LIKE '%" + strKey + "%')", " AND ");
                        }
                    }
                }

                // With no usable keywords, the filter becomes "1 = 0". The query stays valid but
                // returns no rows instead of everything.
                if (strCriteriaSet == string.Empty) { strCriteriaSet = "1 = 0"; }

                if (RegionID == string.Empty)
                {
                    // Only documents with a DocumentWebAccess row for exactly SecurityLevelID
                    // match. Unlike returnProductDocumentListInCategory, the default web security
                    // type is not added.
                    dt = Utils.DataTable("SELECT DISTINCT Documents.ID, Documents.FileName, Documents.Description, Categories.Name AS Category FROM Documents INNER JOIN Categories ON Documents.CategoryID = Categories.ID INNER JOIN Products ON Documents.ItemID = Products.ID WHERE (" + strCriteriaSet + ") AND EXISTS (SELECT ID FROM DocumentWebAccess WHERE WebAccessTypeID = '" + Config.EscapeSql(SecurityLevelID) + "' AND DocumentWebAccess.DocumentID = Documents.ID) ORDER BY FileName", con);
                }
                else
                {
                    // The region branch also requires a localized category row for the same region
                    // and shows documents whose Show value is 1 or NULL.
                    dt = Utils.DataTable("SELECT DISTINCT Documents.ID, ProductDivisionInfoDocuments.FileName, ProductDivisionInfoDocuments.Description, CategoriesLocalized.Name AS Category FROM ProductDivisionInfoDocuments INNER JOIN ProductDivisionInfo ON ProductDivisionInfoDocuments.ProductDivisionInfoID = ProductDivisionInfo.ID INNER JOIN Documents INNER JOIN Categories ON Documents.CategoryID = Categories.ID ON ProductDivisionInfoDocuments.DocumentID = Documents.ID INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE (" + strCriteriaSet + ") AND EXISTS (SELECT ID FROM DocumentWebAccess WHERE WebAccessTypeID = '" + Config.EscapeSql(SecurityLevelID) + "' AND DocumentWebAccess.DocumentID = Documents.ID) AND ProductDivisionInfo.CompanyDivisionID = '" + Config.EscapeSql(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + ConvertEx.ToInt(RegionID) + " AND (ProductDivisionInfoDocuments.Show = 1 OR ProductDivisionInfoDocuments.Show IS NULL) AND CategoriesLocalized.RegionID = " + ConvertEx.ToInt(RegionID) + " ORDER BY ProductDivisionInfoDocuments.FileName", con);
                }
                return dt;
            }
            catch (Exception ex) { throw new Exception("returnDocumentSearch Error: " + ex.Message); }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }
        }
    }
}
