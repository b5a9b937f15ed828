/*
 * Wraps the settings and database access for one named instance. Most properties read or write a
 * single key through Evolution.Web.Config, scoped to ConfigLocation.Instance and the instance name
 * held in pInstance; the static members use ConfigLocation.Application with an empty instance name
 * instead. ConnectionString is built from four of those keys, and every query helper opens its own
 * SqlConnection from it for a single call. SaveDBSetting and ReturnDBSetting keep values in the
 * database Settings table rather than in the config, and RemoteSyncServerAddress and NodeService
 * go through them. CreateInstance adds a new instance element to the program's config file before
 * returning a Server for it.
 */
namespace Evolution
{
    using System;
    using System.Collections.Specialized;

    public class Server
    {
        private string pClientUpdatesFolder = string.Empty;
        private string pInstance = string.Empty;
        private string pSyncServiceFolder = string.Empty;
        private string pUpdateServiceFolder = string.Empty;
        private string pWebSiteFolder = string.Empty;

        /// <summary>
        /// Stores the name without checking it, and every instance-scoped read and write below
        /// passes it on as the last argument.
        /// </summary>
        public Server(string Instance)
        {
            this.pInstance = Instance;
        }

        public string CurrentVersion
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "CurrentVersion", false, "1.0.0.0", this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "CurrentVersion", value,
                                                 false, this.pInstance);
            }
        }

        public string Instance
        {
            get
            {
                return this.pInstance;
            }
        }

        public string UpdateServiceFolder
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "UpdateServiceLocalPath", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "UpdateServiceLocalPath", value,
                                                 false, this.pInstance);
            }
        }

        public string ClientUpdatesFolder
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "ClientUpdatesLocalPath", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "ClientUpdatesLocalPath", value,
                                                 false, this.pInstance);
            }
        }

        public string SyncServiceFolder
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "SyncServerLocalPath", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "SyncServerLocalPath", value,
                                                 false, this.pInstance);
            }
        }

        public string WebSiteFolder
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "WebSiteLocalPath", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "WebSiteLocalPath", value,
                                                 false, this.pInstance);
            }
        }

        /// <summary>
        /// True when the WebSiteLocalPath key is non-empty. WebSiteFolder uses the same key, so
        /// saving an empty folder switches this off.
        /// </summary>
        public bool WebSite
        {
            get
            {
                return !(Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "WebSiteLocalPath", false, string.Empty, this.pInstance) == string.Empty);
            }
        }

        /// <summary>
        /// Returns Guid.Empty in three cases: no web site is configured, the WebCompanyID key is
        /// empty, or its text is not a valid Guid. The setter saves without checking WebSite.
        /// </summary>
        public Guid WebSiteCompanyID
        {
            get
            {
                if (!this.WebSite)
                {
                    return Guid.Empty;
                }
                string CompanyID = Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "WebCompanyID", false, string.Empty, this.pInstance);
                Guid _CompanyID;
                if (CompanyID != string.Empty)
                {
                    // The Guid constructor throws on malformed text such as "abc". The catch turns
                    // that into Guid.Empty instead of letting a bad config value escape the
                    // getter.
                    try
                    {
                        _CompanyID = new Guid(CompanyID);
                    }
                    catch
                    {
                        _CompanyID = Guid.Empty;
                    }
                }
                else
                {
                    return Guid.Empty;
                }
                return _CompanyID;
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "WebCompanyID", value, false,
                                                 this.pInstance);
            }
        }

        public string SendMailServer
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "SendMailServer", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "SendMailServer", value, false,
                                                 this.pInstance);
            }
        }

        public string SMTPLogin
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "SMTPLogin", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "SMTPLogin", value, false,
                                                 this.pInstance);
            }
        }

        public string SMTPPassword
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "SMTPPassword", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "SMTPPassword", value, false,
                                                 this.pInstance);
            }
        }

        /// <summary>
        /// Shares the SyncServerLocalPath key with SyncServiceFolder, so it is true exactly when
        /// that folder is set to a non-empty value.
        /// </summary>
        public bool SyncService
        {
            get
            {
                return !(Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "SyncServerLocalPath", false, string.Empty, this.pInstance) == string.Empty);
            }
        }

        /// <summary>
        /// The value is stored as text with "60" as the default and converted by ConvertEx.ToInt on
        /// each read.
        /// </summary>
        public int SyncInterval
        {
            get
            {
                return Caltanex.ConvertEx.ToInt(Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance,
                                                                                 "SyncInterval", false, "60",
                                                                                 this.pInstance));
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "SyncInterval", value, false,
                                                 this.pInstance);
            }
        }

        /// <summary>
        /// Lives in the database Settings table under SyncServiceLocation, not in the config, so
        /// reading it needs ConnectionString to reach a working database.
        /// </summary>
        public string RemoteSyncServerAddress
        {
            get
            {
                return this.ReturnDBSetting("SyncServiceLocation", false, string.Empty);
            }
            set
            {
                this.SaveDBSetting("SyncServiceLocation", value, false);
            }
        }

        /// <summary>
        /// ReturnDBSetting returns the empty default when the query throws, so an unreachable
        /// database reports false here rather than raising an error.
        /// </summary>
        public bool NodeService
        {
            get
            {
                return !(this.ReturnDBSetting("SyncServiceLocation", false, string.Empty) == string.Empty);
            }
        }

        /// <summary>
        /// Reads the same UpdateServiceLocalPath key as UpdateServiceFolder and is true when it is
        /// non-empty.
        /// </summary>
        public bool UpdateService
        {
            get
            {
                return !(Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "UpdateServiceLocalPath", false, string.Empty, this.pInstance) == string.Empty);
            }
        }

        /// <summary>
        /// Rebuilt on every read from four config lookups. Only the user and password keys are read
        /// with the encrypted flag set. With the defaults "(Local)" and "Evolution", the result
        /// begins "data source=(Local);initial catalog=Evolution;password=".
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string strDatabaseUser =
                    Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "DatabaseUser", true,
                                                       "EvolutionUser", this.pInstance);
                string strDatabasePassword =
                    Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "DatabasePassword", true,
                                                       "CHANGE_ME_PASSWORD", this.pInstance);
                return
                    String.Concat("data source=", this.ServerName, ";initial catalog=", this.DatabaseName, ";password=",
                                  strDatabasePassword, ";persist security info=True;user id=", strDatabaseUser,
                                  ";packet size=4096");
            }
        }

        public string ServerName
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "ServerName", false,
                                                          "(Local)", this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "ServerName", value, false,
                                                 this.pInstance);
            }
        }

        public string DatabaseName
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "DatabaseName", false,
                                                          "Evolution", this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "DatabaseName", value, false,
                                                 this.pInstance);
            }
        }

        /// <summary>
        /// Each call creates and disposes its own connection. The using releases it whether
        /// Utils.ExecuteCmd returns or throws.
        /// </summary>
        public int ExecuteCmd(string Command)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
                return Caltanex.SQL.Utils.ExecuteCmd(Command, cn);
        }

        /// <summary>
        /// Any exception from the one-argument overload is swallowed and reported as -1.
        /// </summary>
        public int ExecuteCmd(string Command, bool IgnoreErrors)
        {
            try
            {
                return this.ExecuteCmd(Command);
            }
            catch
            {
                return -1;
            }
        }

        public object Value(string Command)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
                return Caltanex.SQL.Utils.Value(Command, cn);
        }

        /// <summary>
        /// Runs the scalar query through Value and converts the result with ConvertEx.ToString.
        /// IntValue below does the same with ConvertEx.ToInt.
        /// </summary>
        public string StringValue(string Command)
        {
            return Caltanex.ConvertEx.ToString(this.Value(Command));
        }

        public int IntValue(string Command)
        {
            return Caltanex.ConvertEx.ToInt(this.Value(Command));
        }

        public System.Data.DataTable DataTable(string Command)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
                return Caltanex.SQL.Utils.DataTable(Command, cn);
        }

        /// <summary>
        /// Opens the connection itself and returns the rows-affected count from ExecuteNonQuery.
        /// The command and the connection are both disposed on exit.
        /// </summary>
        private int ExecuteParameterized(string Command, params System.Data.SqlClient.SqlParameter[] Parameters)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(Command, cn))
            {
                cmd.Parameters.AddRange(Parameters);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, or null when the query yields
        /// no rows.
        /// </summary>
        private object ParameterizedValue(string Command, params System.Data.SqlClient.SqlParameter[] Parameters)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(Command, cn))
            {
                cmd.Parameters.AddRange(Parameters);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A null key becomes an empty string because SqlClient treats a parameter with a null
        /// Value as not supplied. A new parameter is made for each call because a SqlParameter
        /// cannot belong to two commands' parameter collections at once.
        /// </summary>
        private static System.Data.SqlClient.SqlParameter KeyParameter(string Key)
        {
            return new System.Data.SqlClient.SqlParameter("@Key", (object)Key ?? string.Empty);
        }

        /// <summary>
        /// Instance-scoped pass-through to the config store, the write counterpart of
        /// ReturnSetting.
        /// </summary>
        public void SaveSetting(string Key, object Value, bool Encrypt)
        {
            Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, Key, Value, Encrypt, this.pInstance);
        }

        /// <summary>
        /// Upserts one row of the Settings table. Encryption happens first, so the stored text is
        /// ciphertext. A COUNT query then chooses between INSERT and UPDATE, and ModifiedByID is
        /// always written as the text of Guid.Empty.
        /// </summary>
        public void SaveDBSetting(string Key, object Value, bool Encrypt)
        {
            if (Encrypt)
            {
                Value = Common.EncryptString(Caltanex.ConvertEx.ToString(Value));
            }
            // A count of 0 means no row exists for the key yet. For example, saving
            // "SyncServiceLocation" for the first time takes the INSERT branch.
            if (Caltanex.ConvertEx.ToInt(this.ParameterizedValue("SELECT COUNT(*) FROM Settings WHERE Name = @Key", KeyParameter(Key))) == 0)
            {
                // When Validation.Null reports the value as null, SQL null is written literally
                // and no @Value parameter is added.
                if (Caltanex.Validation.Null(Value))
                {
                    this.ExecuteParameterized("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES (@Key, null, '" +
                                              Guid.Empty + "')", KeyParameter(Key));
                }
                else
                {
                    this.ExecuteParameterized("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES (@Key, @Value, '" +
                                              Guid.Empty + "')", KeyParameter(Key),
                                              new System.Data.SqlClient.SqlParameter("@Value", (object)Caltanex.ConvertEx.ToString(Value) ?? string.Empty));
                }
            }
            else if (Caltanex.Validation.Null(Value))
            {
                // An existing row is cleared to null rather than deleted, so it remains for later
                // updates.
                this.ExecuteParameterized("UPDATE Settings SET Value = null, ModifiedByID = '" + Guid.Empty +
                                          "' WHERE Name = @Key", KeyParameter(Key));
            }
            else
            {
                this.ExecuteParameterized("UPDATE Settings SET Value = @Value, ModifiedByID = '" + Guid.Empty +
                                          "' WHERE Name = @Key", KeyParameter(Key),
                                          new System.Data.SqlClient.SqlParameter("@Value", (object)Caltanex.ConvertEx.ToString(Value) ?? string.Empty));
            }
        }

        /// <summary>
        /// Reads one value from the Settings table. Any exception from the query, such as a missing
        /// table or a failed connection, returns DefaultValue.
        /// </summary>
        public string ReturnDBSetting(string Key, bool Encrypted, string DefaultValue)
        {
            string Value = string.Empty;
            try
            {
                Value = Caltanex.ConvertEx.ToString(this.ParameterizedValue("SELECT Value FROM Settings WHERE Name = @Key", KeyParameter(Key)));
            }
            catch
            {
                return DefaultValue;
            }
            // Empty converted text also falls back to DefaultValue, so an empty stored value
            // cannot be told apart from a missing one.
            if (Value == string.Empty)
            {
                return DefaultValue;
            }
            // Decryption runs only on stored text. A returned DefaultValue is never passed through
            // DecryptString.
            if (Encrypted)
            {
                return Common.DecryptString(Value);
            }
            return Value;
        }

        /// <summary>
        /// Instance-scoped read from the config store. Encrypt is forwarded as the flag marking the
        /// stored value as encrypted.
        /// </summary>
        public string ReturnSetting(string Key, bool Encrypt, string DefaultValue)
        {
            return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, Key, Encrypt, DefaultValue,
                                                      this.pInstance);
        }

        public string Status
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Instance, "Status", false, string.Empty, this.pInstance);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Instance, "Status", value, false,
                                                 this.pInstance);
            }
        }

        /// <summary>
        /// Static, and read from the config on each access rather than cached.
        /// </summary>
        public static StringCollection Instances
        {
            get
            {
                return Evolution.Web.Config.getInstalledInstances();
            }
        }

        /// <summary>
        /// Application-wide with an empty instance name and a default of "24", read back through
        /// ConvertEx.ToInt.
        /// </summary>
        public static int UpdateInterval
        {
            get
            {
                return Caltanex.ConvertEx.ToInt(Evolution.Web.Config.ReturnSetting(ConfigLocation.Application, "UpdateInterval", false, "24", string.Empty));
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Application, "UpdateInterval", value,
                                                 false, string.Empty);
            }
        }

        /// <summary>
        /// Returns null when the name already exists in the config file. Otherwise it appends the
        /// element, saves the file, and only then returns a new Server for that name.
        /// </summary>
        public static Server CreateInstance(string InstanceName)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            if (!System.IO.File.Exists(Evolution.Program.ConfigFile))
            {
                // A missing config file starts as an empty configuration root, so DocumentElement
                // is non-null for the AppendChild below and the Save creates the file.
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");
            }
            else
            {
                doc.Load(Evolution.Program.ConfigFile);
            }
            // GetElementsByTagName searches every depth, so an element with this name anywhere in
            // the file, not just directly under the root, counts as an existing instance.
            if (doc.GetElementsByTagName(InstanceName).Count == 0)
            {
                System.Xml.XmlNode NewInstance = doc.CreateNode(System.Xml.XmlNodeType.Element, InstanceName, string.Empty);
                doc.DocumentElement.AppendChild(NewInstance);
                doc.Save(Evolution.Program.ConfigFile);
            }
            else
            {
                return null;
            }
            return new Server(InstanceName);
        }

        /// <summary>
        /// Application-wide, shared by all instances, with "Waiting..." returned when nothing is
        /// stored.
        /// </summary>
        public static string ServiceStatus
        {
            get
            {
                return Evolution.Web.Config.ReturnSetting(ConfigLocation.Application, "ServiceStatus", false, "Waiting...", string.Empty);
            }
            set
            {
                Evolution.Web.Config.SaveSetting(ConfigLocation.Application, "ServiceStatus", value,
                                                 false, string.Empty);
            }
        }

        /// <summary>
        /// Four members, matching the four folder properties above.
        /// </summary>
        public enum Folders
        {
            UpdateService,
            ClientUpdates,
            SyncService,
            WebSite
        }
    }
}
