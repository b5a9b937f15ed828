using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Caltanex;
using Caltanex.SQL;
using System.Collections.Specialized;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Web.Services2;
using System.Web.Services;

namespace Evolution.Web
{
    public class Config
    {


        public Config() // constructor
        {
        }

        /// <summary>
        /// Returns the first installed application data directory.
        /// </summary>
        public static string AppDataPath
        {
            get
            {

                // The folder is created on first read, so callers can build file paths from this
                // value without checking that it exists.
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PelsaTia\EvolutionServices\"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PelsaTia\EvolutionServices\");
                }
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PelsaTia\EvolutionServices\";
            }
        }

        /// <summary>
        /// Returns the requested config value from the first installed application config file.
        /// </summary>
        /// <param name="Key">Key to return value for.</param>
        /// <param name="Encrypted">Is the value encrypted.</param>
        /// <param name="DefaultValue">The default value to return if the Key cannot be found.</param>
        public static string ReturnSetting(string Key, bool Encrypted, string DefaultValue)
        {
            return ReturnSetting(ConfigLocation.Instance, Key, Encrypted, DefaultValue, Instance);
        }

        /// <summary>
        /// Returns the requested config value from the first installed application config file.
        /// </summary>
        /// <param name="Key">Key to return value for.</param>
        /// <param name="Encrypted">Is the value encrypted.</param>
        /// <param name="DefaultValue">The default value to return if the Key cannot be found.</param>
        public static string ReturnSetting(string Key, bool Encrypted, string DefaultValue, string InstanceName)
        {
            return ReturnSetting(ConfigLocation.Instance, Key, Encrypted, DefaultValue, InstanceName);
        }

        /// <summary>
        /// Returns the requested config value from the requested application config file.
        /// </summary>
        /// <param name="Key">Key to return value for.</param>
        /// <param name="Encrypted">Is the value encrypted.</param>
        /// <param name="DefaultValue">The default value to return if the Key cannot be found.</param>
        public static string ReturnSetting(ConfigLocation Location, string Key, bool Encrypted, string DefaultValue, string InstanceName)
        {
            XmlDocument x = new XmlDocument();

            // The User location has no meaning for a web process, so it is rejected before any
            // file or database access.
            if (Location == ConfigLocation.User)
            {
                throw new ArgumentOutOfRangeException("Location", Location, "The Location must be Instance or Database when working with web applications.");
            }

            if (Location == ConfigLocation.Database)
            {
                // Database settings ignore InstanceName and DefaultValue; a missing row or a NULL
                // value both come back as null, never as the default.
                object obj = SQLUtils.Value("SELECT Value FROM Settings WHERE Name = '" + EscapeSql(Key) + "'");
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                else
                {
                    // Decryption runs only when the stored value is not null, so a null setting
                    // never reaches DecryptString.
                    if (Encrypted)
                    {
                        return Common.DecryptString(ConvertEx.ToString(obj));
                    }
                    else
                    {
                        return ConvertEx.ToString(obj);
                    }
                }
            }
            else
            {
                try
                {
                    XmlElement xe;

                    // A missing config file is treated as an unregistered install and yields the
                    // default without creating the file.
                    if (File.Exists(Program.ConfigFile) == false)
                    {
                        return DefaultValue; //no config file so assume not registered
                    }

                    x.Load(Program.ConfigFile);

                    if (Location == ConfigLocation.Application) // application node
                    {
                        xe = x.DocumentElement;
                    }
                    else
                    {
                        // Only the first element with the instance name is used, wherever it sits
                        // in the document; no match leaves xe null and gives the default.
                        xe = (XmlElement)x.GetElementsByTagName(InstanceName)[0];
                    }

                    if (xe == null)
                    {
                        return DefaultValue;
                    }

                    // Keys are matched by tag name anywhere below the chosen node, and the first
                    // match wins when a key appears more than once.
                    if (xe.GetElementsByTagName(Key).Count == 0)
                    {
                        return DefaultValue;
                    }
                    else
                    {
                        if (Encrypted)
                        {
                            return Common.DecryptString(xe.GetElementsByTagName(Key)[0].InnerText);
                        }
                        else
                        {
                            return xe.GetElementsByTagName(Key)[0].InnerText;
                        }

                    }
                }
                catch
                {
                    // Any load, parse or decryption failure falls back to DefaultValue, which may
                    // itself be null, so callers cannot tell a failure from a missing key.
                    if (DefaultValue != null) // if there was a value to default to return that instead
                    {
                        return DefaultValue;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the requested config value to the first installed application config file.
        /// </summary>
        /// <param name="Key">Key to save value as.</param>
        /// <param name="Value">Value to save.</param>
        /// <param name="Encrypt">Whether or not to encrypt the value.</param>
        public static void SaveSetting(string Key, object Value, bool Encrypt)
        {
            SaveSetting(ConfigLocation.Instance, Key, Value, Encrypt, Instance);
        }

        /// <summary>
        /// Saves the requested config value to the first installed application config file.
        /// </summary>
        /// <param name="Key">Key to save value as.</param>
        /// <param name="Value">Value to save.</param>
        /// <param name="Encrypt">Whether or not to encrypt the value.</param>
        public static void SaveSetting(string Key, object Value, bool Encrypt, string InstanceName)
        {
            SaveSetting(ConfigLocation.Instance, Key, Value, Encrypt, InstanceName);
        }

        /// <summary>
        /// Saves the requested config value to the requested application config file.
        /// </summary>
        /// <param name="Key">Key to save value as.</param>
        /// <param name="Value">Value to save.</param>
        /// <param name="Encrypt">Whether or not to encrypt the value.</param>
        public static void SaveSetting(ConfigLocation Location, string Key, object Value, bool Encrypt, string InstanceName)
        {
            XmlDocument x = new XmlDocument();

            if (Location == ConfigLocation.User)
            {
                throw new ArgumentOutOfRangeException("Location", Location, "The Location must be Instance or Database when working with web applications.");
            }

            // The database branch writes ModifiedByID as the empty Guid on every insert and
            // update.
            if (Location == ConfigLocation.Database)
            {
                SqlConnection con = SQLUtils.Connection;

                try
                {
                    // Encryption happens before the null check, so an encrypted save stores the
                    // encrypted form of whatever ConvertEx.ToString returns for null.
                    if (Encrypt)
                    {
                        Value = Common.EncryptString(ConvertEx.ToString(Value));
                    }

                    // The row count decides insert or update, so at most one row per Name is
                    // created by this method.
                    if (Convert.ToInt32(Utils.Value("SELECT COUNT(*) FROM Settings WHERE Name = '" + EscapeSql(Key) + "'", con)) == 0)
                    {
                        if (Value == null || Value == DBNull.Value)
                        {
                            Utils.ExecuteCmd("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES ('" + EscapeSql(Key) + "', null, '" + Guid.Empty.ToString() + "')", con);
                        }
                        else
                        {
                            Utils.ExecuteCmd("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES ('" + EscapeSql(Key) + "', '" + EscapeSql(ConvertEx.ToString(Value)) + "', '" + Guid.Empty.ToString() + "')", con);
                        }
                    }
                    else
                    {
                        if (Value == null || Value == DBNull.Value)
                        {
                            Utils.ExecuteCmd("UPDATE Settings SET Value = null, ModifiedByID = '" + Guid.Empty.ToString() + "' WHERE Name = '" + EscapeSql(Key) + "'", con);
                        }
                        else
                        {
                            Utils.ExecuteCmd("UPDATE Settings SET Value = '" + EscapeSql(ConvertEx.ToString(Value)) + "', ModifiedByID = '" + Guid.Empty.ToString() + "' WHERE Name = '" + EscapeSql(Key) + "'", con);
                        }
                    }
                }
                finally
                {
                    // The connection is closed even when encryption or a command throws.
                    con.Close();
                }
            }
            else
            {
                if (File.Exists(Program.ConfigFile) == false)
                {
                    // Without a file, a new document with an empty configuration root is built and
                    // written out at the end, so the first save creates the file.
                    x.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");
                }
                else
                {
                    x.Load(Program.ConfigFile);
                }

                XmlNode xn;
                if (Location == ConfigLocation.Application) // application node
                {
                    xn = x.DocumentElement;
                }
                else if (x.GetElementsByTagName(InstanceName).Count == 0)
                {
                    xn = x.CreateNode(XmlNodeType.Element, InstanceName, string.Empty);
                    x.DocumentElement.AppendChild(xn);
                }
                else
                {
                    xn = x.GetElementsByTagName(InstanceName)[0];

                }
                XmlElement xe = (XmlElement)xn;

                if (xe.GetElementsByTagName(Key).Count == 0)
                {
                    XmlNode xnew;
                    xnew = x.CreateNode(XmlNodeType.Element, Key, "");
                    if (Encrypt)
                    {
                        xnew.InnerText = Common.EncryptString(ConvertEx.ToString(Value));
                    }
                    else
                    {
                        xnew.InnerText = ConvertEx.ToString(Value);
                    }
                    xn.AppendChild(xnew);
                }
                else
                {
                    if (Encrypt)
                    {
                        xe.GetElementsByTagName(Key)[0].InnerText = Common.EncryptString(ConvertEx.ToString(Value));
                    }
                    else
                    {
                        xe.GetElementsByTagName(Key)[0].InnerText = ConvertEx.ToString(Value);
                    }
                }
                // The whole document is rewritten on every save, including when only one value
                // changed.
                x.Save(Program.ConfigFile);
            }
        }

        /// <summary>
        /// Returns a StringCollection of all of the instances that have been installed on this machine.
        /// </summary>
        public static StringCollection getInstalledInstances()
        {
            XmlDocument x = new XmlDocument();
            StringCollection sl = new StringCollection();

            if (File.Exists(Program.ConfigFile) == true)
            {
                x.Load(Config.AppDataPath + "EvolutionServices.config");
                // ChildNodes[1] assumes the XML declaration is node 0 and the root element is node
                // 1.
                for (int i = 0; i < x.ChildNodes[1].ChildNodes.Count; i++)
                {
                    Console.WriteLine(x.ChildNodes[1].ChildNodes[i].InnerText);
                    // Only instance nodes with more than one child element count as installed
                    // instances.
                    if (x.ChildNodes[1].ChildNodes[i].ChildNodes.Count > 1)
                    {
                        sl.Add(x.ChildNodes[1].ChildNodes[i].Name);
                    }
                }
            }
            return sl;
        }

        internal static void OpenConnection(ref SqlConnection con)
        {
            // A Broken connection is reopened directly; any open failure is wrapped with the
            // original as inner exception.
            if (con.State == ConnectionState.Closed || con.State == ConnectionState.Broken)
            {
                try
                {
                    con.Open();
                }
                catch (Exception ex)
                {
                    throw new Exception("The connection could not be successfully opened in Press Relations.", ex);
                }
            }
        }

        internal static void CloseConnection(ref SqlConnection con)
        {
            // Errors from Close are swallowed so cleanup in finally blocks and the finalizer never
            // throws.
            if (con.State != ConnectionState.Closed && con.State != ConnectionState.Broken)
            {
                try
                {
                    con.Close();
                }
                catch
                {
                }
            }
        }

        // doubles single quotes so a value can be placed inside a quoted SQL literal
        internal static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        public static string ReturnContactEmail(string DivisionID)
        {
            SqlConnection myCon = null;
            string strReturnEmail;
            try
            {
                myCon = SQLUtils.Connection;
                strReturnEmail = ConvertEx.ToString(Utils.Value("SELECT ContactUsFormEmail FROM CompanyDivisions WHERE ID = '" + EscapeSql(DivisionID) + "'", myCon));
                // An empty address is treated as a configuration error; the thrown message is then
                // wrapped again by the catch below.
                if (strReturnEmail == string.Empty)
                {
                    throw new Exception("There is no Contact Us Email Address configured for this site. Please configure it under Website Setup.");
                }
                else
                {
                    return strReturnEmail;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error on ReturnProductInvalidRedirect. Error: " + ex.Message);
            }
            finally { if (myCon != null) { myCon.Close(); } }
        }

        //This method returns where to send a user if they try to access the products page without a category/productid
        //Three types exist: The Product List module, the Category module, and the Product Category Sub-Category module.
        //See the ProductCategorySubcategory.aspx file for more information.
        // this method is setup where the method will return the redirect page, but does not do the redirect.
        public static string ReturnProductInvalidRedirect(string CompanyID)
        {
            SqlConnection myCon = null;
            int intListType;
            try
            {
                myCon = SQLUtils.Connection;
                intListType = ConvertEx.ToInt(Utils.Value("SELECT ProductListDisplayLayout FROM Companies WHERE ID = '" + EscapeSql(CompanyID) + "'", myCon));
                // Layout 1 goes to the main category/subcategory page, 2 to the category list, and
                // any other value, including a missing company, to the main product page.
                switch (intListType)
                {
                    case 1:
                        return "/Products/MainCatSubCat.aspx";
                    case 2:
                        return "/Products/Categories.aspx";
                    default:
                        return "/Products/Main.aspx";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error on ReturnProductInvalidRedirect. Error: " + ex.Message);
            }
            finally
            {
                if (myCon != null) { myCon.Close(); }
            }
        }

        public enum ProductListTypes
        {
            AllProductsByCategory = 0,
            AllProductsCatSubCat = 1,
            CategoryList = 2,
            SubCategoryList = 3,
        }

        //Returns the Enum indicating which Pages are used in the Product Search/Sub-Search page listings.
        public static ProductListTypes ReturnProductPageListType(string CompanyID)
        {
            SqlConnection myCon = null;
            try
            {
                myCon = SQLUtils.Connection;
                int intListType = ConvertEx.ToInt(Utils.Value("SELECT ProductListDisplayLayout FROM Companies WHERE ID = '" + EscapeSql(CompanyID) + "'", myCon));
                // Layout values map to ProductListTypes one to one for 1 to 3; anything else,
                // including 0 or no row, is AllProductsByCategory.
                switch (intListType)
                {
                    case 1:
                        return ProductListTypes.AllProductsCatSubCat;
                    case 2:
                        return ProductListTypes.CategoryList;
                    case 3:
                        return ProductListTypes.SubCategoryList;
                    default:
                        return ProductListTypes.AllProductsByCategory;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ReturnProductPageListType Error: " + ex.Message);
            }
            finally { if (myCon != null) myCon.Close(); }
        }

        // Reads the instance name that has been set in the config file
        public static string Instance
        {
            get
            {
                // Several InstanceName entries are joined with no separator, for example "A" and
                // "B" give "AB".
                if (System.Configuration.ConfigurationSettings.AppSettings.GetValues("InstanceName") != null)
                {
                    return string.Join("", System.Configuration.ConfigurationSettings.AppSettings.GetValues("InstanceName"));
                }
                else
                {
                    return "Default";
                }
            }
        }

        // returns a single empty cookie with the instancename as the name of the cookie
        public static HttpCookie ReturnNewCookie()
        {
            return new HttpCookie(Program.Instance);
        }

        // return a HttpCookie of the present cookie class.
        public static HttpCookie ReturnCookie(Page CurrentPage)
        {
            // The cookie is keyed by the instance name, so each instance on the same host keeps
            // its own cookie.
            HttpCookie objCookie = CurrentPage.Request.Cookies[Instance];
            if (objCookie == null)
            {
                // there was no cookie so redirect the user to the main page and inform them of the redirection
                CurrentPage.Response.Redirect("/Default.aspx?main=" + HttpUtility.UrlEncode(CurrentPage.Request.RawUrl));
                return null;
            }
            else { return objCookie; }
        }

        // return an HttpCookie of the present cookie class.
        // overload method allows you to to pass a RedirectPage if there was no cookie
        // if your RedirectPage value is null - a new blank cookie will be returned.
        public static HttpCookie ReturnCookie(Page CurrentPage, string RedirectPage)
        {
            HttpCookie objCookie = CurrentPage.Request.Cookies[Instance];
            if (objCookie == null)
            {
                if (RedirectPage == null || RedirectPage == string.Empty)
                {
                    // A null or empty redirect page means a fresh unsaved cookie is returned
                    // instead of redirecting.
                    return new HttpCookie(Instance);
                }
                else
                {
                    CurrentPage.Response.Redirect(RedirectPage);
                    return null;
                }
            }
            else { return objCookie; }
        }


    }
}
