/*
 * Wraps an IIS metabase root reached through directory services, and uses it to list the server's
 * web sites, create new ones and read the IIS version. The site list is loaded on the first access
 * to WebSites and reused after that, so sites added later through AddWebSite do not appear in it.
 */
using System;
using System.DirectoryServices;

namespace Caltanex.Web
{
    public class IISServer : IDisposable
    {

        #region Members

        private string pServerName = string.Empty;
        private WebSiteCollection pWebSites = null;

        internal DirectoryEntry pIISServer = null;

        #endregion

        #region Constructors

        public IISServer(string ServerName)
        {
            pServerName = ServerName;

            try
            {
                // Connect to IIS server
                pIISServer = new DirectoryEntry("IIS://" + pServerName);
            }
            catch (Exception e)
            {
                // A failure while creating the entry is rethrown as an ArgumentException that
                // names the server, with the original exception kept as the inner exception.
                throw new ArgumentException("Could not connect to: " + pServerName, e);
            }
        }

        #endregion

        #region Private Methods

        private void FillWebSites()
        {
            pWebSites = new WebSiteCollection();

            // Only children of schema class IIsWebServer become sites, and other entries under the
            // web service node are skipped. The service node is disposed afterwards, while each
            // site entry stays with its WebSite.
            using (DirectoryEntry deWebServices = pIISServer.Children.Find("W3SVC", "IIsWebService"))
            {
                foreach (DirectoryEntry deWebSite in deWebServices.Children)
                {
                    if (deWebSite.SchemaClassName == "IIsWebServer")
                    {
                        pWebSites.Add(new WebSite(deWebSite));
                    }
                }
            }
        }

        private void FillFTPSites()
        {
        }

        #endregion

        #region Public Methods

        public WebSiteCollection WebSites
        {
            get
            {
                if (pWebSites == null)
                {
                    FillWebSites();
                }
                return pWebSites;
            }
        }

        public WebSite AddWebSite(string Name, string PhysicalPath)
        {
            return new WebSite(this, Name, PhysicalPath);
        }

        public Version IISVersion
        {
            get
            {
                using (DirectoryEntry deServices = pIISServer.Children.Find("W3SVC/Info", "IIsWebInfo"))
                {
                    // Each read queries the server again. For a major number of 6 and a minor
                    // number of 0 the result is version 6.0, and a missing value converts to 0.
                    int iMajor = Convert.ToInt32(deServices.Properties["MajorIIsVersionNumber"].Value);
                    int iMinor = Convert.ToInt32(deServices.Properties["MinorIIsVersionNumber"].Value);

                    return new Version(iMajor, iMinor);
                }
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only the root entry is released here; entries held by WebSite objects are disposed
            // through their own Dispose.
            if (pIISServer != null)
                pIISServer.Dispose();
        }

        #endregion
    }
}
