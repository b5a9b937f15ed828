/*
 * Reports the outcome of a send/receive run to event handlers: whether it succeeded, whether new
 * items were received or sent, and an error message. All four values come from the constructor and
 * cannot change afterwards.
 */
using System;

namespace Evolution
{
    public class SendReceiveEventStatus : EventArgs
    {
        private bool newReceiveItems = false;
        private bool successfull = false;
        /// <summary>
        /// Starts as an empty string rather than null, but the constructor overwrites it with
        /// whatever the caller passes, null included.
        /// </summary>
        private string errorMessage = "";
        private bool newSendItems = false;
        /// <summary>
        /// The flags are stored independently, so a run marked unsuccessful can still report new
        /// items.
        /// </summary>
        public SendReceiveEventStatus(bool Successfull, bool NewReceiveItems, bool NewSendItems, string ErrorMessage)
        {
            newReceiveItems = NewReceiveItems;
            
            errorMessage = ErrorMessage;
            successfull = Successfull;
            newSendItems = NewSendItems;
        }
        public bool NewReceiveItems
        {
            get
            {
                return newReceiveItems;
            }
        }
         public bool NewSendItems
        {
            get
            {
                return newSendItems;
            }
        }
        
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }
        public bool Successfull
        {
            get
            {
                return successfull;
            }
        }

    }
}
