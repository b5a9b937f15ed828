/*
 * Carries progress for an email operation to event handlers: a percentage and a label for the kind
 * of work. Both are set by the constructor and can only be read afterwards.
 */
using System;
using System.Windows.Forms;


namespace Evolution
{
    public class EmailProgressEventArgs : EventArgs
    {
        private int thePercentComplete = 0;
        private string theType = "Sending";
        private string StatusMessage = "Waiting";

        /// <summary>
        /// The percentage is stored as given, with no check that it lies between 0 and 100.
        /// </summary>
        public EmailProgressEventArgs(int PercentComplete, string Type)
        {
            thePercentComplete = PercentComplete;
            theType = Type;
            StatusMessage = StatusMessage;

        }
        public string ProgressType
        {
            get
            {
                return theType;
            }
        }
        public int PercentComplete
        {
            get
            {
                return thePercentComplete;
            }
        }
    }
    
}
