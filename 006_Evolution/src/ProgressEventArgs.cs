/*
 * Carries one progress report for the UpdateProgress delegate: a percentage, a type label, a
 * message and an optional table name, all fixed at construction and exposed read-only.
 */
using System;

namespace Evolution
{
    public class ProgressEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both constructors overwrite the type and message defaults with whatever the caller
        /// passes, null included.
        /// </summary>
        private int thePercentComplete = 0;
        private string theType = "Update";
        private string theMessage = "Updating";
        private string theTable = string.Empty;

        public ProgressEventArgs(int thePercentComplete, string theType, string theMessage)
        {
            this.thePercentComplete = thePercentComplete;
            this.theType = theType;
            this.theMessage = theMessage;
        }

        /// <summary>
        /// Only this overload sets the table; the three-argument one leaves SyncTable as the empty
        /// string.
        /// </summary>
        public ProgressEventArgs(int thePercentComplete, string theType, string theMessage, string theTable)
        {
            this.thePercentComplete = thePercentComplete;
            this.theType = theType;
            this.theMessage = theMessage;
            this.theTable = theTable;
        }

        public string ProgressType { get { return theType; } }
        public int PercentComplete { get { return thePercentComplete; } }
        public string ProgressMessage { get { return theMessage; } }
        public string SyncTable { get { return theTable; } }
    }
}
