/*
 * Event data pairing an email ID with a folder ID, both set once in the constructor and exposed
 * only through read-only properties.
 */
using System;
using System.Windows.Forms;


namespace Evolution
{
    public class NewEmailEventArgs : EventArgs
    {
        private Guid pFolderID;
        private Guid pEmailID;
        /// <summary>
        /// Any Guid is accepted, including Guid.Empty.
        /// </summary>
        public NewEmailEventArgs(Guid FolderID, Guid EmailID)
        {
            pFolderID = FolderID;
            pEmailID = EmailID;
        }
        public Guid FolderID
        {
            get
            {
                return pFolderID;
            }
        }
        public Guid EmailID
        {
            get
            {
                return pEmailID;
            }
        }
    }
}
