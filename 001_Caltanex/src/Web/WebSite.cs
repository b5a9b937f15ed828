/*
 * Represents one IIS web site as a metabase entry, either by wrapping an existing site or by
 * creating a new one. It exposes the site's name, bindings, connection limit, state and start and
 * stop commands. Properties read and write the entry's metabase values directly, so each get
 * reflects the server. Both constructors set the inherited pdeD field to the site's ROOT virtual
 * directory.
 */
using System;
using System.DirectoryServices;
using System.IO;

namespace Caltanex.Web
{
    public class WebSite : Directory, IDisposable
    {
        #region Members

        private DirectoryEntry pdeWebSite = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Called by IISServer.AddWebSite. The creation route depends on the server's major IIS
        /// version, which is read from the server here.
        /// </summary>
        internal WebSite(IISServer Server, string Name, string PhysicalPath)
        {
            using (DirectoryEntry deRoot = Server.pIISServer.Children.Find("W3SVC", "IIsWebService"))
            {
                try
                {
                    object[] oParams;
                    // From version 6 on, the service's CreateNewSite method takes the name, an
                    // array of bindings and the path, and returns the new site number, which is
                    // then looked up as a child entry. The binding ":80:" means any address, port
                    // 80 and no host header.
                    if (Server.IISVersion.Major >= 6)
                    {
                        // Param list for CreateNewSite
                        oParams = new object[3];
                        oParams[0] = Name;
                        oParams[1] = new object[] { ":80:" };
                        oParams[2] = PhysicalPath;

                        // Create the new site, get the newly created DirectoryEntry
                        // for that site
                        object oSiteNumber = deRoot.Invoke("CreateNewSite", oParams);
                        pdeWebSite = deRoot.Children.Find(oSiteNumber.ToString(), "IIsWebServer");

                        // Retrieve the newly created virtual directory for the site
                        pdeD = pdeWebSite.Children.Find("ROOT", "IIsWebVirtualDir");
                        // These inherited settings are applied only after pdeD points at the new
                        // ROOT directory.
                        ApplicationName = "Default Application";

                        // Set default host permissions
                        ExecutePermissions = ExecutePermissionTypes.AccessScript;
                        AllowClientDebugging = true;
                    }
                    else
                    {
                        // Need to create it manually
                        // Determine the new site number
                        int iSiteNum = 0;
                        // Before version 6 the site number is chosen by hand as the highest
                        // numeric suffix of the existing site paths plus one. With sites ending in
                        // 1 and 3 the new site gets 4, and with no sites it gets 1. A non-numeric
                        // suffix makes Convert throw, which lands in the catch below.
                        foreach (DirectoryEntry deWebSite in deRoot.Children)
                        {
                            if (deWebSite.SchemaClassName == "IIsWebServer")
                            {
                                int iVal = Convert.ToInt32(deWebSite.Path.Substring(deWebSite.Path.LastIndexOf("/") + 1));
                                if (iVal > iSiteNum)
                                {
                                    iSiteNum = iVal;
                                }
                            }
                        }

                        iSiteNum++;

                        // Create site
                        pdeWebSite = (DirectoryEntry)deRoot.Invoke("Create", new object[] { "IIsWebServer", iSiteNum });

                        // Name and Bindings go through their setters, which write to pdeWebSite,
                        // so the site entry must be created first. ROOT is added before
                        // PhysicalPath and CreateApplication run.
                        this.Name = Name;

                        BindingCollection bindings = new BindingCollection();
                        bindings.Add(new Binding("", 80));
                        this.Bindings = bindings;

                        // Root virtual dir
                        pdeD = pdeWebSite.Children.Add("ROOT", "IIsWebVirtualDir");
                        this.PhysicalPath = PhysicalPath;

                        // Create application
                        this.CreateApplication("DefaultApplication");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    // The original exception is only written to the console. Callers get a generic
                    // Exception with no inner exception.
                    throw new Exception("The Web site could not be created with the parameters that you passed.");
                }
            }
        }

        /// <summary>
        /// Wraps a site entry that already exists on the server, as IISServer does when it lists
        /// sites. The entry is released by Dispose.
        /// </summary>
        internal WebSite(DirectoryEntry deWebSite)
        {
            pdeWebSite = deWebSite;
            
            // Retrieve the virtual directory for the site
            pdeD = pdeWebSite.Children.Find("ROOT", "IIsWebVirtualDir");
        }

        #endregion

        #region Public Members

        public string Name
        {
            get
            {
                return pdeWebSite.Properties["ServerComment"].Value.ToString();
            }
            set
            {
                // The value is replaced when it is present and added otherwise, and either way the
                // change is committed at once.
                if (pdeWebSite.Properties.Contains("ServerComment"))
                {
                    pdeWebSite.Properties["ServerComment"].Value = value;
                    pdeWebSite.CommitChanges();
                }
                else
                {
                    pdeWebSite.Properties["ServerComment"].Add(value);
                    pdeWebSite.CommitChanges();
                }
            }
        }

        public BindingCollection Bindings
        {
            get
            {
                BindingCollection nsB = new BindingCollection();
                // The metabase returns a single binding as a string and several bindings as an
                // array. Each one is split on colons into address, port and host, so ":80:" gives
                // an empty address, port 80 and an empty host.
                if (pdeWebSite.Properties["ServerBindings"].Value.GetType() == typeof(string))
                {
                    string[] sNSVal = pdeWebSite.Properties["ServerBindings"].Value.ToString().Split(":".ToCharArray());
                    nsB.Add(new Binding(sNSVal[0], Convert.ToInt32(sNSVal[1]), sNSVal[2]));
                }
                else
                {
                    foreach (object oItem in (object[])(pdeWebSite.Properties["ServerBindings"].Value))
                    {
                        string[] sNSVal = oItem.ToString().Split(":".ToCharArray());
                        nsB.Add(new Binding(sNSVal[0], Convert.ToInt32(sNSVal[1]), sNSVal[2]));
                    }
                }
                return nsB;
            }
            set
            {
                // Each binding is stored in its ToString form. Unlike Name, this setter and the
                // MaxConnections setter do not call CommitChanges themselves.
                if (pdeWebSite.Properties.Contains("ServerBindings"))
                {
                    // Copy vals into array
                    object[] oVal = new string[value.Count];
                    for (int i = 0; i < value.Count; i++)
                    {
                        oVal[i] = value[i].ToString();
                    }

                    pdeWebSite.Properties["ServerBindings"].Value = oVal;
                }
                else
                {
                    // copy in new vals
                    object[] oVal = new string[value.Count];
                    for (int i = 0; i < value.Count; i++)
                    {
                        oVal[i] = value[i].ToString();
                    }

                    pdeWebSite.Properties["ServerBindings"].Add(oVal);
                }
            }
        }

        public int MaxConnections
        {
            get
            {
                // An unset value converts to 0.
                return Convert.ToInt32(pdeWebSite.Properties["MaxConnections"].Value);
            }
            set
            {
                if (pdeWebSite.Properties.Contains("MaxConnections"))
                {
                    pdeWebSite.Properties["MaxConnections"].Value = value;
                }
                else
                {
                    pdeWebSite.Properties["MaxConnections"].Add(value);
                }
            }
        }

        public WebSiteStatuses Status
        {
            get
            {
                // ServerState is read live from the entry and cast to the status enum.
                return (WebSiteStatuses)pdeWebSite.Properties["ServerState"].Value;
            }
        }

        public void Start()
        {
            // Start, Stop, Pause and Continue each invoke the metabase method of the same name on
            // the site, with no arguments.
            pdeWebSite.Invoke("Start", null);
        }

        public void Stop()
        {
            pdeWebSite.Invoke("Stop", null);
        }

        public void Pause()
        {
            pdeWebSite.Invoke("Pause", null);
        }

        public void Continue()
        {
            pdeWebSite.Invoke("Continue", null);
        }

        public override void Dispose()
        {
            // Releases the site entry before the inherited cleanup runs.
            if (pdeWebSite != null)
                pdeWebSite.Dispose();
            base.Dispose();
        }

        #endregion
    }
}
