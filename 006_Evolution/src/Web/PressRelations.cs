/*
 * Reads press releases, their categories, related releases and related products from a SQL Server
 * database and returns them as DataTables; it also measures a release photo and checks whether a
 * user may read a release. Most methods follow one pattern: open the instance's single
 * SqlConnection, build SQL text by concatenation, pass each value through SqlText or SqlNumber,
 * run the text through the Caltanex.SQL helpers, and close the connection in a finally block. In
 * methods that take a RegionID, a non-empty value switches to joins on the localized tables
 * filtered by division and region; an empty value queries the base PressReleases or Categories
 * tables. Most methods rethrow a failure as a plain Exception whose text names the method and
 * carries the original message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.IO;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections;

using Caltanex;
using Caltanex.SQL;


namespace Evolution.Web
{
    /// <summary>
    /// Designer-style component that wraps the press release queries around one shared
    /// SqlConnection; create it through either constructor, then call the query methods one after
    /// another.
    /// </summary>
    public class PressRelations : System.ComponentModel.Component
    {
        #region Class Variables

        /// <summary>
        /// The connection every query method uses. Most methods open it on entry and close it in
        /// their finally block, so calls on one instance reuse this object instead of keeping it
        /// open between calls.
        /// </summary>
        private SqlConnection con;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion Class Variables

        #region Constructor and Destructor

        /// <summary>
        /// Required for designer support
        /// </summary>
        public PressRelations(System.ComponentModel.IContainer container)
        {
            // Registers the component with the designer container, which makes the container
            // responsible for disposing it.
            container.Add(this);
            // Must run before the connection string is assigned below, because it is what creates
            // con; without it the next statement would throw a NullReferenceException. The
            // designer connection string it sets is then overwritten with
            // Program.ConnectionString.
            InitializeComponent();

            //connection properties
            con.ConnectionString = Program.ConnectionString;

        }

        /// <summary>
        /// Same setup as the container constructor, without registering with a container; the
        /// connection string again comes from Program.ConnectionString.
        /// </summary>
        public PressRelations()
        {
            InitializeComponent();

            //connection properties
            con.ConnectionString = Program.ConnectionString;
        }

        /// <summary>
        /// Finalizer that hands the connection to Config.CloseConnection when the object is
        /// collected without an explicit Dispose.
        /// </summary>
        ~PressRelations()
        {
            Config.CloseConnection(ref con);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose closes the connection and disposes the designer container
            // here; the finalizer path closes the connection on its own.
            if (disposing)
            {
                Config.CloseConnection(ref con);
                if (components != null)
                    components.Dispose();
            }

            // The base Component dispose runs on both paths, after this class has released its own
            // resources.
            base.Dispose(disposing);
        }

        #endregion Constructor and Destructor

        #region Component Designer

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.con = new SqlConnection();
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=d" +
                "bserver.example;persist security info=False;initial catalog=Evolution";

        }

        #endregion Component Designer

        #region SQL helpers

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a SQL string literal.
        /// </summary>
        private static string SqlText(string value)
        {
            // Null stays null, and every single quote is doubled, so O'Brien becomes O''Brien and
            // stays inside the quoted literal the callers wrap around it.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a value as a quoted SQL literal for comparison with a numeric column.
        /// </summary>
        private static string SqlNumber(string value)
        {
            // Escapes the value and then wraps it in quotes, so "5" becomes '5' and SQL Server
            // converts it when comparing with the RegionID column. A null value becomes '' because
            // concatenating null adds nothing.
            return "'" + SqlText(value) + "'";
        }

        #endregion SQL helpers

        #region Execute SQL statements

        /// <summary>
        /// Returns the pixel size of a release photo, taken from the localized row when a region is
        /// given and from PressReleases otherwise. It returns 0 by 0 whenever no usable image can
        /// be read.
        /// </summary>
        public System.Drawing.Size ReleaseImageSize(Guid ID, string DivisionID, string RegionID)
        {
            Image header = null;
            MemoryStream strm = null;

            try
            {
                Byte[] photo;
                // Only an empty string selects the base table; a null RegionID is not equal to
                // string.Empty, so it takes the localized query.
                if (RegionID != string.Empty)
                    photo = (Byte[])Caltanex.SQL.Utils.Value("SELECT Photo FROM PressReleaseLocalized WHERE PressReleaseID = '" + ID + "' AND CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = " + SqlNumber(RegionID), con);
                else
                    photo = (Byte[])SQLUtils.Value("PressReleases", "Photo", ID);

                // A missing photo and any byte array shorter than 100 bytes are both treated as
                // having no image, so the decoder never sees them.
                if (photo == null || photo.Length < 100)
                    return new System.Drawing.Size(0, 0);

                // Image.FromStream needs its stream to remain open while the image is used, so the
                // stream is closed only in the finally block, after the Size value has been read.
                strm = new MemoryStream(photo);
                header = Image.FromStream(strm);

                // The Size struct is copied out before the finally block disposes the image, so
                // the caller keeps valid dimensions.
                return header.Size;

            }
            catch
            {
                // Any failure, including a query error or bytes that do not decode as an image,
                // gives 0 by 0. Callers cannot tell an error from a release without a photo.
                return new System.Drawing.Size(0, 0);
            }
            finally
            {

                //dispose of stream class
                if (strm != null)
                {
                    // Closed whether or not decoding succeeded, since both variables start as null
                    // and are only set once their object exists.
                    strm.Close();
                }

                //dispose of image class
                if (header != null)
                {
                    header.Dispose();
                }
            }

        }

        /// <summary>
        /// Returns the top-level categories of CategoryType 20, meaning rows with no
        /// ParentCategoryID, sorted by name. A region switches the names to CategoriesLocalized for
        /// that region.
        /// </summary>
        public DataTable ReturnCategories(string DivisionID, string RegionID)
        {
            try
            {
                Config.OpenConnection(ref con);

                // The localized branch joins Categories to CategoriesLocalized and filters on
                // RegionID, so a region with no localized names returns an empty table rather than
                // the base names.
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, CategoriesLocalized.Name FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE CategoryType = 20 AND ParentCategoryID IS NULL AND RegionID = " + SqlNumber(RegionID) + " ORDER BY CategoriesLocalized.Name", con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 20 AND ParentCategoryID IS NULL ORDER BY Name", con);
            }
            catch (Exception e)
            {
                // Only the original message is carried into the new exception.
                throw new Exception("There has been an error in PressRelations.ReturnCategories.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }

        /// <summary>
        /// Same as ReturnCategories, but it returns the children of CategoryID instead of the rows
        /// whose ParentCategoryID is NULL.
        /// </summary>
        public DataTable ReturnSubCategories(string CategoryID, string DivisionID, string RegionID)
        {

            try
            {
                Config.OpenConnection(ref con);

                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT Categories.ID, CategoriesLocalized.Name FROM Categories INNER JOIN CategoriesLocalized ON Categories.ID = CategoriesLocalized.CategoryID WHERE CategoryType = 20 AND ParentCategoryID = '" + SqlText(CategoryID) + "' AND RegionID = " + SqlNumber(RegionID)  + " ORDER BY CategoriesLocalized.Name", con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 20 AND ParentCategoryID = '" + SqlText(CategoryID) + "' ORDER BY Name", con);
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnSubCategories.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }

        /// <summary>
        /// Returns at most ten releases that are open to unregistered users, flagged for the press
        /// relation rotation and not dated in the future, newest first. HasImage is 1 when a photo
        /// exists and 0 otherwise.
        /// </summary>
        public DataTable Return10MostRecentReleases(string DivisionID, string RegionID)
        {
            try
            {

                Config.OpenConnection(ref con);

                // convert(varchar, getdate(), 111) produces the server date as yyyy/mm/dd without
                // a time, so the cutoff is midnight at the start of today. A release dated later
                // today is left out until the next day.
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT TOP 10 PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, PressReleaseLocalized.[Date], " +
                        "CASE WHEN PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " AND " +
                        "PressReleases.AllowUnregisteredUsers = 1 AND PressReleases.AddToPressRelationRotation = 1 AND PressReleaseLocalized.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleaseLocalized.[Date] DESC", con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT TOP 10 ID, Modified, Subject, ShortRelease, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE AllowUnregisteredUsers = 1  AND PressReleases.AddToPressRelationRotation = 1 AND PressReleases.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleases.[Date] DESC", con);
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.Return10MostRecentReleases.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }

        /// <summary>
        /// Convenience overload: -1 means no TOP clause and false means the newest-first order is
        /// kept, so every matching release is returned.
        /// </summary>
        public DataTable ReturnReleases6Months(string ID, string DivisionID, string RegionID)
        {
            return ReturnReleases6Months(ID, DivisionID, RegionID, -1, false);
        }

        /// <summary>
        /// Returns releases from the last six months whose SecondaryCategoryID equals ID and that
        /// are open to unregistered users. It can cap the count, and it can also pick a random
        /// subset of that size.
        /// </summary>
        public DataTable ReturnReleases6Months(string ID, string DivisionID, string RegionID, int NoToReturn, bool ReturnRandom)
        {
            DataTable dt = null;

            try
            {
                string Top = string.Empty;
                Config.OpenConnection(ref con);

                //create the top sql
                if (NoToReturn > -1)
                {
                    // Without random selection the cap is exact, so NoToReturn = 5 gives TOP 5. A
                    // NoToReturn of 0 gives TOP 0 and therefore no rows.
                    if (!ReturnRandom)
                    {
                        Top = "TOP " + NoToReturn;
                    }
                    else
                    {
                        // In random mode the query asks for 30% more rows than requested,
                        // truncated toward zero, so the random pick has a larger pool to draw
                        // from. For example, 10 becomes 10 + 3.0, giving TOP 13, and 5 becomes
                        // 6.5, giving TOP 6.
                        Top = "TOP " + System.Convert.ToString((int)(NoToReturn + (NoToReturn * 0.3)));
                    }

                }

                //retrieve the data
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    dt = Caltanex.SQL.Utils.DataTable("SELECT " + Top + " PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, PressReleaseLocalized.[Date], " +
                        "CASE WHEN PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE " +
                        "PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) AND SecondaryCategoryID = '" + SqlText(ID) + "' AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) +
                        " AND PressReleases.AllowUnregisteredUsers = 1 AND PressReleaseLocalized.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleaseLocalized.[Date] DESC", con);
                else
                    dt = Caltanex.SQL.Utils.DataTable("SELECT " + Top + " ID, Modified, Subject, ShortRelease, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE PressReleases.[Date] > " +
                        "DATEADD(Month, -6, GETUTCDATE()) AND SecondaryCategoryID = '" + SqlText(ID) + "' AND PressReleases.AllowUnregisteredUsers = 1 AND PressReleases.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleases.[Date] DESC", con);

                // dt.Clone copies only the schema, so dtNew starts empty with the same columns,
                // and rows are copied into it by column name.
                if (ReturnRandom)
                {
                    DataTable dtNew = dt.Clone();
                    try
                    {
                        // The number of picks is limited to the rows actually returned, which
                        // guarantees the loop below ends. With NoToReturn = -1 this minimum is -1,
                        // so random mode returns an empty table.
                        int max = Math.Min(dt.Rows.Count, NoToReturn);
                        ArrayList genarray = new ArrayList();
                        Random rnd = new Random();
                        // Rejection sampling: it draws random row indexes and skips any already
                        // used, so each source row appears at most once. Example: with 13 rows and
                        // NoToReturn 10, it keeps drawing until 10 distinct indexes have been
                        // copied.
                        while (genarray.Count < max)
                        {
                            // A new Random is created on every call and is seeded from the clock,
                            // so two calls made very close together can produce the same order.
                            int n = rnd.Next(dt.Rows.Count);
                            if (!genarray.Contains(n))
                            {
                                DataRow newRow = dtNew.NewRow();

                                foreach (DataColumn col in dt.Columns)
                                {
                                    newRow[col.ColumnName] = dt.Rows[n][col];
                                }

                                dtNew.Rows.Add(newRow);
                                // Records the index only after the row has been copied, so later
                                // draws of the same index are skipped.
                                genarray.Add(n);
                            }

                        }

                        return dtNew;
                    }
                    finally
                    {
                        if (dtNew != null) { dtNew.Dispose(); }
                    }
                }
                else
                {
                    // Without random mode the table comes back in the query's newest-first order.
                    return dt;
                }

            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnReleases6Months.\r\nError: " + e.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }

        }

        /// <summary>
        /// Returns releases from the last six months that are open to unregistered users and are
        /// linked to the given product in PressReleaseRelatedProducts. TOP and random selection
        /// work the same way as in ReturnReleases6Months.
        /// </summary>
        public DataTable ReturnRelatedReleases(string ProductID, string DivisionID, string RegionID, int NoToReturn, bool ReturnRandom)
        {
            DataTable dt = null;

            try
            {
                string Top = string.Empty;
                Config.OpenConnection(ref con);

                //create the top sql
                if (NoToReturn > -1)
                {
                    if (!ReturnRandom)
                    {
                        Top = "TOP " + NoToReturn;
                    }
                    else
                    {
                        Top = "TOP " + System.Convert.ToString((int)(NoToReturn + (NoToReturn * 0.3)));
                    }

                }

                //retrieve the data
                string ProductIDNew = ProductID;
                // If ProductID is not an ID in Products, it is looked up in ProductDivisionInfo
                // and the ProductID value found there is used instead. This lets callers pass
                // either kind of ID, matching the two ID kinds that ReturnRelatedProducts returns.
                if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM Products WHERE ID = '" + SqlText(ProductID) + "'", con) == 0)
                    ProductIDNew = SQLUtils.StringValue("ProductDivisionInfo", "ProductID", ProductID );
                
                // Both branches link releases to the product through an EXISTS subquery, so each
                // release appears once no matter how many link rows it has.
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    dt = Caltanex.SQL.Utils.DataTable("SELECT " + Top + " PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, " +
                        "CASE WHEN PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE " +
                        "PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " AND PressReleases.AllowUnregisteredUsers = 1 AND EXISTS(SELECT ID FROM PressReleaseRelatedProducts WHERE " +
                        "ProductID = '" + SqlText(ProductIDNew) + "' AND PressReleaseID = PressReleases.ID) AND PressReleaseLocalized.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleaseLocalized.[Date] DESC", con);
                else
                    dt = Caltanex.SQL.Utils.DataTable("SELECT " + Top + " ID, Modified, Subject, ShortRelease, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE PressReleases.[Date] > " +
                        "DATEADD(Month, -6, GETUTCDATE()) AND PressReleases.AllowUnregisteredUsers = 1 AND EXISTS(SELECT ID FROM PressReleaseRelatedProducts WHERE " +
                        "ProductID = '" + SqlText(ProductIDNew) + "' AND PressReleaseID = PressReleases.ID) AND PressReleases.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleases.[Date] DESC", con);
                
                if (ReturnRandom)
                {
                    DataTable dtNew = dt.Clone();
                    try
                    {
                        int max = Math.Min(dt.Rows.Count, NoToReturn);
                        ArrayList genarray = new ArrayList();
                        Random rnd = new Random();
                        while (genarray.Count < max)
                        {
                            int n = rnd.Next(dt.Rows.Count);
                            if (!genarray.Contains(n))
                            {
                                DataRow newRow = dtNew.NewRow();

                                foreach (DataColumn col in dt.Columns)
                                {
                                    newRow[col.ColumnName] = dt.Rows[n][col];
                                }

                                dtNew.Rows.Add(newRow);
                                genarray.Add(n);
                            }
                        }

                        return dtNew;
                    }
                    finally
                    {
                        if (dtNew != null) { dtNew.Dispose(); }
                    }
                }
                else
                {
                    return dt;
                }

            }
            catch (Exception e)
            {
                // The message names ReturnReleases6Months even though this is the related-product
                // method, so search logs under that name.
                throw new Exception("There has been an error in PressRelations.ReturnReleases6Months.\r\nError: " + e.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }
        }

        /// <summary>
        /// Returns one release by ID with its full Release text, using the localized row for the
        /// given division and region when a region is supplied.
        /// </summary>
        public DataTable ReturnRelease(string ID, string DivisionID, string RegionID)
        {
            try
            {
                Config.OpenConnection(ref con);

                // If there are several localized rows for the same division and region, all are
                // returned, newest first.
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, " +
                        "PressReleaseLocalized.Release, CASE WHEN PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = " +
                        "PressReleaseLocalized.PressReleaseID WHERE PressReleases.ID = '" + SqlText(ID.ToString()) + "' AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " ORDER BY PressReleaseLocalized.[Date] DESC", con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT ID, Modified, Subject, Release, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE ID = '" + SqlText(ID.ToString()) + "' " +
                        "ORDER BY PressReleases.[Date] DESC", con);
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnRelease.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }


        /// <summary>
        /// Returns one release picked at random from up to 25 recent releases in the welcome
        /// rotation, including releases the user is granted through web access entries.
        /// </summary>
        public DataTable ReturnRandomWebNewsRelease(string UserID, string DivisionID, string RegionID)
        {

            try
            {
                Config.OpenConnection(ref con);

                //this method returns a random press release...
                DataTable dt = null;
                if (ConvertEx.ToString(RegionID) != string.Empty)
                {
                    // A real user is a UserID that is neither empty nor the all-zero GUID. For
                    // such a user, LEFT OUTER JOINs keep releases that have no access entries, so
                    // a release matches when it is open to unregistered users or when one of its
                    // access types belongs to this member.
                    if (ConvertEx.ToString(UserID) != string.Empty && ConvertEx.ToString(UserID) != System.Guid.Empty.ToString())
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, CASE WHEN " +
                            "PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases LEFT OUTER JOIN PressReleaseWebAccess ON PressReleases.ID = PressReleaseWebAccess.PressReleaseID LEFT OUTER JOIN MemberPersons ON " +
                            "PressReleaseWebAccess.WebAccessTypeID = MemberPersons.WebAccessTypeID INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE AddToWelcomeRotation = 1 " +
                            " AND (AllowUnregisteredUsers = 1 OR MemberPersons.ID = '" + SqlText(UserID) + "') AND PressReleaseLocalized.[Date] > DATEADD(Month, -6, GETUTCDATE()) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' " +
                            "AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " ORDER BY PressReleaseLocalized.[Date] DESC", con);
                    else
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, CASE WHEN " +
                            "PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE AddToWelcomeRotation = 1 AND " +
                            "AllowUnregisteredUsers = 1 AND PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " ORDER BY PressReleases.[Date] DESC", con);
                    
                }
                else
                {
                    // Without a region the same rules apply to PressReleases alone; its Subject,
                    // ShortRelease and Date columns are named explicitly because the joined access
                    // tables are also in the query.
                    if (ConvertEx.ToString(UserID) != string.Empty && ConvertEx.ToString(UserID) != System.Guid.Empty.ToString())
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleases.Subject, PressReleases.ShortRelease, PressReleases.[Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases LEFT OUTER JOIN " +
                            "PressReleaseWebAccess ON PressReleases.ID = PressReleaseWebAccess.PressReleaseID LEFT OUTER JOIN MemberPersons ON PressReleaseWebAccess.WebAccessTypeID = MemberPersons.WebAccessTypeID WHERE " +
                            "AddToWelcomeRotation = 1 AND (AllowUnregisteredUsers = 1 OR MemberPersons.ID = '" + SqlText(UserID) + "') AND PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) ORDER BY PressReleases.[Date] DESC", con);
                    else
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 ID, Modified, Subject, ShortRelease, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE AddToWelcomeRotation = 1 AND AllowUnregisteredUsers = 1 " +
                            "AND PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) ORDER BY PressReleases.[Date] DESC", con);

                }
                
                // With no rows the empty table is returned as it is. Otherwise one index is
                // chosen; for example, with 25 rows Next(0, 25) gives a value from 0 to 24.
                if (dt.Rows.Count > 0)
                {
                    Random Ran = new Random();
                    int rndInteger = Ran.Next(0, dt.Rows.Count);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Every other row is passed to DataRow.Delete, which leaves the chosen row
                        // as the one release to show.
                        if (i != rndInteger)
                            dt.Rows[i].Delete();
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnRandomWebNewsRelease.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }


        /// <summary>
        /// Same idea as ReturnRandomWebNewsRelease, but for the member services rotation, with
        /// different join and time-window rules.
        /// </summary>
        public DataTable ReturnRandomMemberServicesNewsRelease(string UserID, string DivisionID, string RegionID)
        {

            try
            {
                Config.OpenConnection(ref con);

                //this method returns a random press release...
                DataTable dt = null;
                if (ConvertEx.ToString(RegionID) != string.Empty)
                {
                    // For a real user the joins are INNER, so only releases that have at least one
                    // web access entry matching one of the member's access types qualify, and the
                    // window is two months instead of six. Anonymous callers get six months of
                    // releases open to unregistered users.
                    if (ConvertEx.ToString(UserID) != string.Empty && ConvertEx.ToString(UserID) != System.Guid.Empty.ToString())
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, CASE WHEN " +
                            "PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseWebAccess ON PressReleases.ID = PressReleaseWebAccess.PressReleaseID INNER JOIN MemberPersons ON " +
                            "PressReleaseWebAccess.WebAccessTypeID = MemberPersons.WebAccessTypeID INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE AddToMemberServicesRotation = 1 " +
                            " AND (AllowUnregisteredUsers = 1 OR MemberPersons.ID = '" + SqlText(UserID) + "') AND PressReleaseLocalized.[Date] > DATEADD(Month, -2, GETUTCDATE()) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "'" +
                            " AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " ORDER BY PressReleaseLocalized.[Date] DESC", con);
                    else
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease, CASE WHEN " +
                            "PressReleaseLocalized.Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE AddToMemberServicesRotation = 1 AND " +
                            "AllowUnregisteredUsers = 1 AND PressReleases.[Date] > DATEADD(Month, -6, GETUTCDATE()) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " ORDER BY PressReleaseLocalized.[Date] DESC", con);
                    
                }
                else
                {
                    // Without a region the anonymous query also leaves out releases dated after
                    // the start of today, which the other three branches of this method do not.
                    if (ConvertEx.ToString(UserID) != string.Empty && ConvertEx.ToString(UserID) != System.Guid.Empty.ToString())
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 PressReleases.ID, PressReleases.Modified, PressReleases.[Date], PressReleases.Subject, PressReleases.ShortRelease, CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases INNER JOIN " +
                            "PressReleaseWebAccess ON PressReleases.ID = PressReleaseWebAccess.PressReleaseID INNER JOIN MemberPersons ON PressReleaseWebAccess.WebAccessTypeID = MemberPersons.WebAccessTypeID WHERE " +
                            "AddToMemberServicesRotation = 1  AND (AllowUnregisteredUsers = 1 OR MemberPersons.ID = '" + SqlText(UserID) + "') AND PressReleases.[Date] > DATEADD(Month, -2, GETUTCDATE()) ORDER BY PressReleases.[Date] DESC", con);
                    else
                        dt = Caltanex.SQL.Utils.DataTable("SELECT TOP 25 ID, Modified, Subject, ShortRelease, [Date], CASE WHEN Photo IS NULL THEN 0 ELSE 1 END AS HasImage FROM PressReleases WHERE AddToMemberServicesRotation = 1 AND " +
                            "AllowUnregisteredUsers = 1 AND [Date] > DATEADD(Month, -6, GETUTCDATE())  AND PressReleases.[Date] <= (convert(varchar,getdate(),111)) ORDER BY PressReleases.[Date] DESC", con);
                                    
                }
                
                if (dt.Rows.Count > 0)
                {
                    Random Ran = new Random();
                    int rndInteger = Ran.Next(0, dt.Rows.Count);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i != rndInteger)
                            dt.Rows[i].Delete();
                    }
                }

                return dt;
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnRandomMemberServicesNewsRelease.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }


        /// <summary>
        /// Returns the releases listed in PressReleaseRelated for ReleaseID, leaving out any
        /// related release dated after today.
        /// </summary>
        public DataTable ReturnRelatedReleases(string ReleaseID, string DivisionID, string RegionID)
        {
            try
            {
                Config.OpenConnection(ref con);

                // The two branches return Subject and Date in different column orders, so callers
                // should read columns by name.
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT PressReleases.ID, PressReleaseLocalized.[Date], PressReleaseLocalized.Subject FROM PressReleaseRelated INNER JOIN PressReleases ON " +
                        "PressReleaseRelated.RelatedReleaseID = PressReleases.ID INNER JOIN PressReleaseLocalized ON PressReleases.ID = PressReleaseLocalized.PressReleaseID WHERE PressReleaseRelated.PressReleaseID = '" + SqlText(ReleaseID) + "' " +
                        "AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " AND PressReleaseLocalized.[Date] <= (convert(varchar,getdate(),111))", con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT PressReleases.ID, PressReleases.Subject, PressReleases.[Date] FROM PressReleaseRelated INNER JOIN PressReleases ON PressReleaseRelated.RelatedReleaseID = PressReleases.ID " +
                        "WHERE PressReleaseRelated.PressReleaseID = '" + SqlText(ReleaseID) + "'  AND PressReleases.[Date] <= (convert(varchar,getdate(),111))", con);
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnRelatedReleases.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }

        /// <summary>
        /// Returns the products linked to a release. With a region, the IDs and names come from
        /// ProductDivisionInfo for that division and region; without one, they come from Products.
        /// </summary>
        public DataTable ReturnRelatedProducts(string ReleaseID, string DivisionID, string RegionID)
        {
            try
            {
                Config.OpenConnection(ref con);

                if (ConvertEx.ToString(RegionID) != string.Empty)
                    return Caltanex.SQL.Utils.DataTable("SELECT ProductDivisionInfo.ID, ProductDivisionInfo.Name FROM PressReleaseRelatedProducts INNER JOIN Products ON " +
                        "PressReleaseRelatedProducts.ProductID = Products.ID INNER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE PressReleaseRelatedProducts.PressReleaseID " +
                        "= '" + SqlText(ReleaseID) + "' AND ProductDivisionInfo.CompanyDivisionID = '" + SqlText(DivisionID) + "' AND ProductDivisionInfo.RegionID = " + SqlNumber(RegionID), con);
                else
                    return Caltanex.SQL.Utils.DataTable("SELECT Products.ID, Products.Name FROM PressReleaseRelatedProducts INNER JOIN Products ON PressReleaseRelatedProducts.ProductID = " +
                        "Products.ID WHERE PressReleaseRelatedProducts.PressReleaseID = '" + SqlText(ReleaseID) + "'", con);
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.ReturnRelatedProducts.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }


        /// <summary>
        /// Decides whether a user may read a release. Releases open to unregistered users are
        /// allowed for everyone; otherwise the user needs a web access entry on the release whose
        /// access type they share.
        /// </summary>
        public bool HasPermission(string UserID, string ReleaseID)
        {
            try
            {
                Config.OpenConnection(ref con);

                //check of the release is free, then return true
                if (Caltanex.SQL.Utils.BoolValue("SELECT AllowUnregisteredUsers FROM PressReleases WHERE ID = '" + SqlText(ReleaseID) + "'", con))
                    return true;

                // An empty UserID or the all-zero GUID means an anonymous user and is refused. A
                // UserID that is not a valid GUID makes the Guid constructor throw, and that
                // exception ends up in the catch below.
                if(ConvertEx.ToString(UserID) == string.Empty || new Guid(UserID) == Guid.Empty)
                    return false;

                //count the access entries that allow the user to read the release
                int Total = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) AS Total FROM PressReleaseWebAccess INNER JOIN MemberPersons ON PressReleaseWebAccess.WebAccessTypeID = MemberPersons.WebAccessTypeID INNER JOIN " +
                    "PressReleases ON PressReleaseWebAccess.PressReleaseID = PressReleases.ID WHERE PressReleases.ID = '" + SqlText(ReleaseID) + "' AND (MemberPersons.ID = '" + SqlText(UserID) + "' OR " +
                    "PressReleases.AllowUnregisteredUsers = 1)", con);

                // Any count of at least one grants access. This line is reached only when
                // AllowUnregisteredUsers was false, so in practice the count depends on the
                // MemberPersons match.
                return Total > 0;
            }
            catch (Exception e)
            {
                throw new Exception("There has been an error in PressRelations.HasPermission.\r\nError: " + e.Message);
            }
            finally
            {
                Config.CloseConnection(ref con);
            }

        }


        /// <summary>
        /// Builds a dynamic WHERE clause from AND keywords, OR keywords, a primary category and a
        /// product list. It returns matching releases that are not dated in the future, are visible
        /// at SecurityLevelID or to unregistered users, and belong to either rotation.
        /// </summary>
        public DataTable searchPressReleases(string KeywordAND, string KeywordOR, string CategoryID, string ProductList, string SecurityLevelID, string DivisionID, string RegionID)
        {

            DataTable dt = null;
            try
            {

                Config.OpenConnection(ref con);

                string sql = "", subSql = "";
                //separate the keywords
                string[] productAND = KeywordAND.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
                string[] productOR = KeywordOR.Replace(",", " ").Replace(";", " ").Split(" ".ToCharArray());
                // Spaces are removed before splitting on commas, so "A, B" gives "A" and "B". IDs
                // cannot contain separators, only commas.
                string[] products = ProductList.Replace(" ", "").Split(",".ToCharArray());

                //now set up the subcase statement for the product text searching
                string subCaseSql = String.Empty;
                string subCaseAndOr = "";
                // Each AND keyword adds a group that matches Subject, ShortRelease or Release,
                // joined with " AND ", so every keyword must appear somewhere in the release text.
                for (int i = 0; i < productAND.Length; i++)
                {
                    if (productAND[i] != "")
                    {
                        string keyword = SqlText(productAND[i]);
                        if (ConvertEx.ToString(RegionID) != string.Empty)
                            subCaseAndOr = Caltanex.Text.StringEx.Append(subCaseAndOr, "(PressReleaseLocalized.Subject LIKE '%" + keyword + "%' OR PressReleaseLocalized.ShortRelease LIKE '%" + keyword + "%' OR PressReleaseLocalized.Release LIKE '%" + keyword + "%')", " AND ");
                        else
                        {
                            subCaseAndOr = Caltanex.Text.StringEx.Append(subCaseAndOr, "(Subject LIKE '%" + keyword + "%' OR Release LIKE '%" + keyword + "%' OR ShortRelease LIKE '%" + keyword + "%')", " AND ");
                            // Without a region, each keyword also adds a product-name and
                            // product-model test, and these tests are joined with " OR " to build
                            // a related-product match.
                            Caltanex.Text.StringEx.Append(ref subCaseSql, "(Products.Name LIKE '%" + keyword + "%' OR Products.Model LIKE '%" + keyword + "%' OR ProductDivisionInfo.Name LIKE '%" + keyword + "%' OR ProductDivisionInfo.Model LIKE '%" + keyword + "%')", " OR ");
                        }
                    }
                }

                // The product match is attached with " OR " after the AND chain. Because AND binds
                // tighter in SQL, "pump valve" means: both words appear in the text, or any
                // related product matches either word.
                if (subCaseSql != String.Empty)
                    Caltanex.Text.StringEx.Append(ref subCaseAndOr, "EXISTS (SELECT PressReleaseRelatedProducts.ID FROM PressReleaseRelatedProducts INNER JOIN Products ON PressReleaseRelatedProducts.ProductID = Products.ID LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID WHERE (" + subCaseSql + ") AND PressReleaseRelatedProducts.PressReleaseID = PressReleases.ID)", " OR ");

                if (subCaseAndOr != "")
                    sql = Caltanex.Text.StringEx.Append(sql, "(" + subCaseAndOr + ")", " AND ");


                // The accumulator is reset so the OR keywords build their own group, which is then
                // required as a whole with " AND ". Any one OR keyword appearing in the text
                // satisfies it.
                subCaseAndOr = "";
                //for OR perform the statement slightly differently
                for (int i = 0; i < productOR.Length; i++)
                {
                    if (productOR[i] != "")
                    {
                        string keyword = SqlText(productOR[i]);
                        if (ConvertEx.ToString(RegionID) != string.Empty)
                            subCaseAndOr = Caltanex.Text.StringEx.Append(subCaseAndOr, "(PressReleaseLocalized.Subject LIKE '%" + keyword + "%' OR PressReleaseLocalized.Release LIKE '%" + keyword + "%' OR PressReleaseLocalized.ShortRelease LIKE '%" + keyword + "%')", " OR ");
                        else
                            subCaseAndOr = Caltanex.Text.StringEx.Append(subCaseAndOr, "(Subject LIKE '%" + keyword + "%' OR Release LIKE '%" + keyword + "%' OR ShortRelease LIKE '%" + keyword + "%')", " OR ");
                    }
                }
                // After this group comes the category filter. A non-empty CategoryID restricts the
                // results to that PrimaryCategoryID; a null CategoryID is not string.Empty, so it
                // adds a comparison with an empty string.
                if (subCaseAndOr != "")
                    sql = Caltanex.Text.StringEx.Append(sql, "(" + subCaseAndOr + ")", " AND ");

                //now for the category
                if (CategoryID != string.Empty)
                    Caltanex.Text.StringEx.Append(ref sql, "(PrimaryCategoryID = '" + SqlText(CategoryID) + "')", " AND ");

                //then the product list
                string productSql = string.Empty;
                // Each listed ID is translated through ProductDivisionInfo when it is not a
                // Products ID, the same way ReturnRelatedReleases does, and the IDs are joined
                // with " OR ".
                for (int i = 0; i < products.Length; i++)
                {
                    if (products[i] != "")
                    {
                        string ProductID = products[i];
                        if (Caltanex.SQL.Utils.IntValue("SELECT Count(*) FROM Products WHERE ID = '" + SqlText(products[i]) + "'", con) == 0)
                            ProductID = SQLUtils.StringValue("ProductDivisionInfo", "ProductID", products[i]);

                        productSql = Caltanex.Text.StringEx.Append(productSql, "ProductID = '" + SqlText(ProductID) + "'", " OR ");
                    }
                }

                if (productSql != "")
                {
                    // A single EXISTS subquery requires the release to be linked to at least one
                    // of the listed products.
                    subSql = "EXISTS(SELECT ID FROM PressReleaseRelatedProducts WHERE (" + productSql + ") AND PressReleaseRelatedProducts.PressReleaseID = PressReleases.ID)";
                    sql = Caltanex.Text.StringEx.Append(sql, subSql, " AND ");
                }

                // With no criteria at all, the placeholder keeps "WHERE ()" valid, so the search
                // returns everything the visibility filters allow.
                if (sql == string.Empty)
                    sql = "1 = 1";

                //build the query
                if (ConvertEx.ToString(RegionID) != string.Empty)
                    dt = Caltanex.SQL.Utils.DataTable("SELECT PressReleases.ID, PressReleaseLocalized.[Date], Categories.Name AS Category, PressReleaseLocalized.Subject, PressReleaseLocalized.ShortRelease " +
                        "FROM PressReleaseLocalized INNER JOIN PressReleases ON PressReleaseLocalized.PressReleaseID = PressReleases.ID INNER JOIN Categories ON Categories.ID = PressReleases.PrimaryCategoryID WHERE (" + sql + ") AND (PressReleaseLocalized.[Date] <= GETDATE()) " +
                        "AND (EXISTS (SELECT ID FROM PressReleaseWebAccess WHERE (WebAccessTypeID = '" + SqlText(SecurityLevelID) + "') AND PressReleaseWebAccess.PressReleaseID = PressReleases.ID) OR PressReleases.AllowUnregisteredUsers = 1) AND PressReleaseLocalized.CompanyDivisionID = '" + SqlText(DivisionID) + "' " +
                        "AND PressReleaseLocalized.RegionID = " + SqlNumber(RegionID) + " AND (PressReleases.AddToPressRelationRotation = 1 OR PressReleases.AddToMemberServicesRotation = 1) ORDER BY PressReleaseLocalized.[Date] DESC", con);
                else
                    dt = Caltanex.SQL.Utils.DataTable("SELECT PressReleases.ID, PressReleases.Subject, PressReleases.[Date], Categories.Name AS Category, PressReleases.ShortRelease FROM PressReleases INNER JOIN Categories ON Categories.ID = PressReleases.PrimaryCategoryID WHERE (" + sql + ") AND (PressReleases.[Date] <= GETDATE()) " +
                        "AND (EXISTS (SELECT ID FROM PressReleaseWebAccess WHERE (WebAccessTypeID = '" + SqlText(SecurityLevelID) + "') AND PressReleaseWebAccess.PressReleaseID = PressReleases.ID) OR PressReleases.AllowUnregisteredUsers = 1) AND (PressReleases.AddToPressRelationRotation = 1 OR PressReleases.AddToMemberServicesRotation = 1) ORDER BY PressReleases.[Date] DESC", con);
                
                // Unlike the other methods, the date filter here compares with GETDATE() including
                // the time, so a release dated earlier today is already included.
                return dt;
            }
            catch (Exception e)
            {
                throw new Exception("searchPressReleases Error: " + e.Message);
            }
            finally
            {
                if (dt != null) { dt.Dispose(); }
                Config.CloseConnection(ref con);
            }

        }

        #endregion Execute SQL statements

    }

}
