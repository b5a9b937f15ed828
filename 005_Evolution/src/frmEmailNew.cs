/*
 * A compose window for email messages stored in the Email table. Each constructor picks a mode
 * (blank new message, prefilled message, reply, reply to all, forward, or editing a stored draft).
 * It then creates or binds an Email row through dataBinding and stages attachment rows in
 * dsEmailAttachments under that row's ID. Typed recipients are rewritten by FixEmailAddresses into
 * "First Last (address)" form, and ValidateAddresses checks them before a send or a draft save.
 * Sending writes the row with the OutBox folder, marks the original message, stores local images
 * as inline attachments and asks a parent frmEmail to send. Closing an unsent message saves it as
 * a draft or offers to. The SQL connection opened by the constructors is shared by every query and
 * closed when the form closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Evolution;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using RalbeZo.Net.Mail;

namespace Evolution
{
    public partial class frmEmailNew : System.Windows.Forms.Form
    {
        #region "Form Controls"
        private DevComponents.DotNetBar.DotNetBarManager Toolbar;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private System.Windows.Forms.Label lblSubject;
        private Caltanex.HiButton btnCC;
        private Caltanex.HiButton btnAttach;
        private Caltanex.TextBoxEx txtBCC;
        private Caltanex.HiButton btnBCC;
        private Caltanex.TextBoxEx txtCC;
        private Caltanex.HiButton btnTo;
        private Caltanex.TextBoxEx txtSubject;
        
        private Caltanex.TextBoxList lstAttachments;
        private Caltanex.DataBinding dataBinding;

        private Caltanex.ComboBoxEx cboSMTPServer;

        private Caltanex.ComboBoxEx cboTemplate;
        private Caltanex.TextBoxEx txtTo;
        private System.ComponentModel.IContainer components;
        #endregion

        #region "Private Member Variables"
        /// <summary>
        /// The received message passed to the MailMessage constructor. It is read there for the
        /// body, recipients, attachments and quoted header, and is only set by that constructor.
        /// </summary>
        private RalbeZo.Net.Mail.MailMessage msg = null;
        /// <summary>
        /// Key of the Email row being composed. It is taken from dataBinding.ID after AddNew, or
        /// set to the draft's own key in Edit mode. Every attachment row and every inline image row
        /// is stored with this value as EmailID, so it must be set before any attachment is added.
        /// </summary>
        private System.Guid ID;
        private System.Guid OutBox;
        private System.Guid Drafts;
        private System.Data.SqlClient.SqlDataAdapter daAttachments;
        private System.Data.SqlClient.SqlConnection con;
        private dsEmailAttachments dsEmailAttachments;
        private System.Windows.Forms.OpenFileDialog ofDAttachment;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private Caltanex.HTMLEditor html;
        /// <summary>
        /// Set once the "plain text only" prompt has been shown, whatever the answer.
        /// FixEmailAddresses and btnAddressBook_Click check it, so the prompt appears at most once
        /// for the life of the form even when many plain-text recipients are resolved.
        /// </summary>
        private bool AlreadyAsked = false;
        /// <summary>
        /// Body copied from the original message by the reply/forward constructors and passed into
        /// the new row's Message field.
        /// </summary>
        private string txt = string.Empty;
        /// <summary>
        /// Body format the form starts with: copied from the source message in reply/forward modes,
        /// or switched to HTML in new-message modes when the user's DefaultSendPlainText setting is
        /// false.
        /// </summary>
        private byte OriginalMessageType = (byte)MessageTypes.Text;
        /// <summary>
        /// Maps a content ID to an upper-cased local image path for pictures referenced by the HTML
        /// body. Send adds keys that start with "New". The same key, minus that prefix, becomes
        /// both the CID in the HTML and the ContentID of the stored attachment. Closed deletes the
        /// files of keys that do not start with "New".
        /// </summary>
        private Hashtable htImageFiles = new Hashtable();
        /// <summary>
        /// Read by html_ReadyStateChanged once the editor has loaded. True puts the cursor in the
        /// body, false in the To box. Set where the recipients are already filled in.
        /// </summary>
        private bool SendFocusToHTML = false;
        // Used to resolve addresses.
        private string Addresses = string.Empty;

        #endregion

        #region "Enums"
        /// <summary>
        /// How the form was opened. Send uses Reply/ReplyToAll/Forward to update the original
        /// message's status, and Closing uses Edit to save a draft without asking.
        /// </summary>
        public enum StateTypes
        {
            New = 1,
            Reply = 2,
            Forward = 3,
            ReplyToAll = 4,
            Edit = 5
        }
        #endregion

        #region "Private Member Variables"
        private StateTypes State = StateTypes.New;

        /// <summary>
        /// Key of the message being replied to, forwarded or edited. Send uses it in the status
        /// UPDATE. It stays Guid.Empty in the new-message modes and when the form was built from a
        /// MailMessage.
        /// </summary>
        private System.Guid OriginalID = System.Guid.Empty;

        /// <summary>
        /// Set right before the form closes itself after a send, so frmEmailNew_Closing skips the
        /// draft save and the prompt.
        /// </summary>
        private bool Sent = false;

        /// <summary>
        /// Window that opened the form. After a successful save during send, its SendEmail method
        /// is called, but only if it is a frmEmail.
        /// </summary>
        private System.Windows.Forms.Form theParent = null;

        /// <summary>
        /// Opening of the quoted header block. The reply and forward constructors append From,
        /// Sent, To, Cc and Subject lines and the closing FONT and DIV tags to it.
        /// </summary>
        private string originalHeader = @"<div id=""OriginalHeader""><BR><FONT FACE=Arial>-----Original Message-----<BR>";

        /// <summary>
        /// Address written to FromAddress on send. It starts as the user's main address, and
        /// cboSMTPServer_ValueChanged replaces it with the chosen account's address.
        /// </summary>
        private string SendEmailAddress = User.EmailAddress;
        #endregion

        #region "Constructors"

        // New Email (no recipient).
        public frmEmailNew(System.Windows.Forms.Form theParent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Without a connection string the form is left unbound: the connection is not opened,
            // no Email row is added and ID stays empty.
            if (Program.ConnectionString == string.Empty) { return; }

            // The connection opened here stays open for the whole life of the form. It serves
            // dataBinding, daAttachments and the direct queries, and frmEmailNew_Closed closes it.
            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);

            this.theParent = theParent;

            // Adds a fresh Email row through the binding. Its generated key becomes ID so that
            // attachments added later link to this message.
            dataBinding.AddNew();
            this.ID = (System.Guid)dataBinding.ID;
            // Reads the current user's DefaultSendPlainText flag. When it is false the message
            // starts in HTML form; otherwise OriginalMessageType keeps its Text default.
            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }
            this.State = StateTypes.New;
        }

        /// <summary>
        /// Builds a reply, reply to all or forward from a received MailMessage rather than a stored
        /// row. Unlike the Guid constructor, theParent, State and msg are stored before the
        /// connection check, so they are set even when the form is left unbound.
        /// </summary>
        public frmEmailNew(MailMessage msg, StateTypes State, System.Windows.Forms.Form theParentForm)
        {
            string Subject = string.Empty;

            char[] Separator = ";".ToCharArray();
            byte MessageType = 0;

            InitializeComponent();

            this.theParent = theParentForm;
            this.State = State;
            this.msg = msg;

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);

            // An HTML body that is blank after trimming counts as absent. A message with both
            // parts uses the HTML part; a message with only text uses BodyText and is marked Text.
            if (msg.BodyHtml.Trim() == string.Empty)
            {
                txt = msg.BodyText;
                MessageType = (byte)MessageTypes.Text;
            }
            else
            {
                txt = msg.BodyHtml;
                MessageType = (byte)MessageTypes.HTML;
            }			

            this.OriginalID = System.Guid.Empty;
            // Keeps the original To and CC addresses as one string. ReturnAddressString turns each
            // address collection into text.
            this.Addresses = clsEmail.ReturnAddressString(this.msg.To);
            Addresses += clsEmail.ReturnAddressString(this.msg.Cc);

            if (State == StateTypes.Reply)
            {
                // The prefix test is case-insensitive through ToUpper. "re: lunch" is kept as it
                // is, while "Lunch" becomes "Re: Lunch". Only "RE:" at the very start counts, so
                // "Fw: x" becomes "Re: Fw: x".
                if (msg.Subject.ToUpper().StartsWith("RE:"))
                {
                    Subject = msg.Subject;
                }
                else
                {
                    Subject = @"Re: " + msg.Subject;
                }

                // A reply goes to the original sender only. The address is run through
                // FixEmailAddresses first, so a known sender appears as "First Last (address)".
                dataBinding.AddNew(
                    new FieldValuePair("ToAddress", FixEmailAddresses(this.msg.From.Address)), 
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("MessageType", MessageType));
                // The new row's key, not the received message's, identifies the draft from here
                // on.
                ID = (System.Guid)dataBinding.ID;

                // Re-resolves the To box, which the binding filled from ToAddress, and clears CC
                // and BCC so a plain reply never copies other recipients.
                txtTo.Text = FixEmailAddresses(txtTo.Text);
                txtCC.Text = string.Empty;
                txtBCC.Text = string.Empty;
                // Add header
                originalHeader += @"From: "
                    + this.msg.From.Name.Replace("<", "").Replace(">", "")
                                + @" (" 
                                + this.msg.From.Address.Replace("<", "").Replace(">", "") + @")<BR>"
                                + @"Sent: " 
                                + this.msg.ReceivedDate.ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";
                                						
                originalHeader += @"To: " 
                                + clsEmail.ReturnAddressString(this.msg.To)  + @"<BR>"; 
								
                originalHeader += @"Cc: " 
                                + clsEmail.ReturnAddressString(this.msg.Cc)  + @"<BR>"; 

                originalHeader += @"Subject: "
                                + this.msg.Subject.Replace("<", "").Replace(">", "");

                // Closes the FONT and DIV opened in originalHeader's initial value, then adds two
                // breaks between the quoted header and the body.
                originalHeader += @"</FONT></DIV><BR><BR>";

                // The recipient is already known, so once the editor loads the cursor goes to the
                // body instead of the To box.
                SendFocusToHTML = true;
                // Text the user types into the editor is shown in blue.
                html.DefaultForeColor = System.Drawing.Color.Blue;
            }
            else if (State == StateTypes.Edit)
            {
                // Editing needs a stored Email row. Drafts are opened through the constructor that
                // takes a Guid.
                throw (new ArgumentException("You may not edit a MailMessage message. Only drafts may be edited."));
            }
            else if (State == StateTypes.Forward)
            {
                // Same prefix rule as for replies, for "FW:". A forward starts with no recipients,
                // because ToAddress, CC and BCC are not seeded.
                if (msg.Subject.ToUpper().StartsWith("FW:"))
                {
                    Subject = msg.Subject;
                }
                else
                {
                    Subject = @"Fw: " + msg.Subject;
                }

                dataBinding.AddNew(
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("MessageType", MessageType));
                // Attachment rows below use this new key as EmailID, so it must be read before the
                // loop.
                ID = (System.Guid) dataBinding.ID;

                
                // Copies each received attachment whose file name passes
                // Caltanex.Validation.Attachment into the staging table; other files are skipped.
                // The rows reach the database only when daAttachments.Update runs on send or draft
                // save.
                foreach(RalbeZo.Net.Mail.Attachment attach in this.msg.Attachments)
                {
                    if (Caltanex.Validation.Attachment(attach.FileName))
                    {
                        DataRow drEmailAttachment = dsEmailAttachments.EmailAttachments.NewRow();
                        // Each copy gets its own new row key. The list item is keyed by the same
                        // Guid, so deleting the item from the list finds this row through
                        // FindByID.
                        drEmailAttachment["ID"] = System.Guid.NewGuid();
                        drEmailAttachment["EmailID"] = ID;
                        drEmailAttachment["Attachment"] = attach.Data.ToArray();
                        drEmailAttachment["FileName"] = attach.FileName;
                        drEmailAttachment["ModifiedByID"] = User.UserID;
                        dsEmailAttachments.EmailAttachments.Rows.Add(drEmailAttachment);
                    
                        lstAttachments.Items.Add(drEmailAttachment["ID"], attach.FileName);
                    }
                }

                // Add header
                originalHeader += @"From: "
                                + this.msg.From.Name.Replace("<", "").Replace(">", "")
                                + @" (" 
                                + this.msg.From.Address.Replace("<", "").Replace(">", "") + @")<BR>"
                                + @"Sent: " 
                                + this.msg.ReceivedDate.ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";

                originalHeader += @"To: " 
                                + clsEmail.ReturnAddressString(this.msg.To)  + @"<BR>";

                originalHeader += @"Cc: " 
                                + clsEmail.ReturnAddressString(this.msg.Cc)  + @"<BR>";

                originalHeader += @"Subject: "
                                + this.msg.Subject.Replace("<", "").Replace(">", "");

                originalHeader += @"</FONT></DIV><BR><BR>";

                // The forwarded body keeps the same blue typing colour as replies; focus is left
                // for the To box because the recipients are still empty.
                html.DefaultForeColor = System.Drawing.Color.Blue;
            }
            else if (State == StateTypes.ReplyToAll)
            {
                // Reply to all uses the same "RE:" prefix rule as a single reply.
                if (msg.Subject.ToUpper().StartsWith("RE:"))
                {
                    Subject = msg.Subject;
                }
                else
                {
                    Subject = @"Re: " + msg.Subject;
                }

                // The original To and CC lists become the reply's To and CC. The sender is
                // appended to To below.
                string toAddresses = clsEmail.ReturnAddressString(this.msg.To);
                string ccAddresses = clsEmail.ReturnAddressString(this.msg.Cc);

                dataBinding.AddNew(
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("ToAddress", toAddresses),
                    new FieldValuePair("CC", ccAddresses),
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("MessageType", MessageType));
                ID = (System.Guid) dataBinding.ID;


                ConvertEx.ToString(this.msg.From.Address);

                txtTo.Text = Caltanex.Text.StringEx.Append(txtTo.Text, this.msg.From.Address, "; ");
                string[] items = txtTo.Text.Split(Separator);
                string toList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        toList = Caltanex.Text.StringEx.Append(toList,  items[j], ";");
                    }
                }
                // Strips a quote followed by ';' first, then any remaining quotes, so quoted
                // display names lose their quotation marks before FixEmailAddresses tries to
                // resolve them.
                txtTo.Text = FixEmailAddresses(toList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));
									
                // The CC list gets the same self-removal filter and clean-up as To.
                items =txtCC.Text.Split(Separator);
                string ccList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        ccList = Caltanex.Text.StringEx.Append(ccList, items[j], ";");
                    }
                }
                txtCC.Text = FixEmailAddresses(ccList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));
							
                // BCC goes through the same filter as well, so the user's own address never stays
                // in any recipient box.
                items =txtBCC.Text.Split(Separator);
                string bccList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        bccList = Caltanex.Text.StringEx.Append(bccList, items[j], ";");
                    }
                }
                txtBCC.Text = FixEmailAddresses(bccList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));
                
                // Add header
                originalHeader += @"From: "
                               	+ this.msg.From.Name.Replace("<", "").Replace(">", "")
								+ @" (" 
								+ this.msg.From.Address.Replace("<", "").Replace(">", "") + @")<BR>"
								+ @"Sent: " 
								+ this.msg.ReceivedDate.ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";
								
                originalHeader += @"To: " 
                               	+ clsEmail.ReturnAddressString(this.msg.To)  + @"<BR>"; 
								
                originalHeader += @"Cc: " 
                                + clsEmail.ReturnAddressString(this.msg.Cc)  + @"<BR>"; 

                originalHeader += @"Subject: "
                                + this.msg.Subject.Replace("<", "").Replace(">", "");

                originalHeader += @"</FONT></DIV><BR><BR>";

                // Recipients are filled in, so focus goes to the body once the editor loads.
                SendFocusToHTML = true;
                html.DefaultForeColor = System.Drawing.Color.Blue;
            }

            // Remembers the format of the original body (HTML or Text) for the new message.
            this.OriginalMessageType = MessageType;

        }

        // Reply, or reply to all, or forward from an original message.
        public frmEmailNew(System.Guid OriginalID, StateTypes State, System.Windows.Forms.Form theForm)
        {
            DataRow dr = null;
            string Subject = string.Empty;
            char[] Separator = ";".ToCharArray();
            byte MessageType = 0;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.theParent = theForm;

            this.State = State;

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);

            // The original row must exist. Rows[0] of an empty result throws, and the form is then
            // never created.
            dr = Utils.DataTable("SELECT * FROM Email WHERE ID = '" + OriginalID + "'", con).Rows[0];

            this.Addresses = ConvertEx.ToString(dr["ToAddress"]);
            this.Addresses += ConvertEx.ToString(dr["CC"]);

            // Picks the body to quote. For a row stored as Text, a non-empty Plaintext column
            // wins. Otherwise Message is sniffed: it counts as HTML when it starts, ignoring case,
            // with "<html", "<body" or "<!doctype", so "<html><body>hi" gives HTML and "hi there"
            // gives Text. A row not stored as Text always uses Message as HTML.
            if (ConvertEx.ToInt(dr["MessageType"]) == (int) MessageTypes.Text)
            {
                if (!Validation.Empty(dr["Plaintext"]))
                {
                    txt = ConvertEx.ToString(dr["Plaintext"]);
                    MessageType = (byte)MessageTypes.Text;
                }
                else
                {
                    txt = ConvertEx.ToString(dr["Message"]);
                    if (txt.ToUpper().StartsWith("<HTML") || txt.ToUpper().StartsWith("<BODY") || txt.ToUpper().StartsWith("<!DOCTYPE"))
                    {
                        MessageType = (byte)MessageTypes.HTML;
                    }
                    else
                    {
                        MessageType = (byte)MessageTypes.Text;
                    }
                }
            }
            else
            {
                // Any stored type other than Text is treated as HTML.
                txt = ConvertEx.ToString(dr["Message"]);
                MessageType = (byte)MessageTypes.HTML;
            }
            if (State == StateTypes.Reply)
            {
                if (ConvertEx.ToString(dr["Subject"]).ToUpper().StartsWith("RE:"))
                {
                    Subject = ConvertEx.ToString(dr["Subject"]);
                }
                else
                {
                    Subject = @"Re: " + ConvertEx.ToString(dr["Subject"]);
                }

                // The reply goes to the stored sender address, resolved by FixEmailAddresses into
                // display form when it is known.
                dataBinding.AddNew(
                    new FieldValuePair("ToAddress", FixEmailAddresses(ConvertEx.ToString(dr["FromAddress"]))), 
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("MessageType", MessageType));
                // OriginalID is set only in the reply, forward and edit branches. Send needs it to
                // mark the original as replied or forwarded.
                this.OriginalID = OriginalID;
                ID = (System.Guid)dataBinding.ID;

                // Re-resolves the bound To value and clears CC and BCC, matching the MailMessage
                // reply path.
                txtTo.Text = FixEmailAddresses(txtTo.Text);
                txtCC.Text = string.Empty;
                txtBCC.Text = string.Empty;

                // Add header
                originalHeader += @"From: " 
                               + ConvertEx.ToString(dr["FromName"]).Replace("<", "").Replace(">", "")
                               + @" (" 
                               + ConvertEx.ToString(dr["FromAddress"]).Replace("<", "").Replace(">", "") + @")<BR>";
                // The stored Date is shown in the header as abbreviated month, day, two-digit year
                // and 12-hour time, with angle brackets removed.
                originalHeader += @"Sent: " 
                               + ConvertEx.ToDate(dr["Date"]).ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"To: " 
                               + ConvertEx.ToString(dr["ToAddress"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Cc: " 
                               + ConvertEx.ToString(dr["CC"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Subject: "
                               + ConvertEx.ToString(dr["Subject"]).Replace("<", "").Replace(">", "");
                originalHeader += @"</FONT></DIV><BR><BR>";

                // Recipient known, so the body gets focus once the editor is ready.
                SendFocusToHTML = true;

                html.DefaultForeColor = System.Drawing.Color.Blue;
            }
            else if (State == StateTypes.Edit)
            {
                // Edit works on the draft row itself: no row is added, and the binding is pointed
                // at the existing key, so later Update calls write back to the same draft.
                ID = OriginalID;
                this.OriginalID = OriginalID;
                dataBinding.ID = ID;

                // Loads the draft's saved attachments. The select skips rows with HTMLAttachment =
                // 1, so inline images stored at send time do not appear in the attachment list.
                daAttachments.SelectCommand.Parameters["@EmailID"].Value = OriginalID;
                daAttachments.Fill(dsEmailAttachments.EmailAttachments);

                // Each list item is keyed by the attachment row's ID, which mnuAttachmentDelete
                // passes to FindByID.
                foreach (dsEmailAttachments.EmailAttachmentsRow row in dsEmailAttachments.EmailAttachments.Rows)
                {
                    lstAttachments.Items.Add(row.ID, row.FileName);
                }
            }
            else if (State == StateTypes.Forward)
            {
                // Same "FW:" prefix rule as the MailMessage path.
                if (ConvertEx.ToString(dr["Subject"]).ToUpper().StartsWith("FW:"))
                {
                    Subject = ConvertEx.ToString(dr["Subject"]);
                }
                else
                {
                    Subject = @"Fw: " + ConvertEx.ToString(dr["Subject"]);
                }

                dataBinding.AddNew(
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("MessageType", MessageType));
                this.OriginalID = OriginalID;
                ID = (System.Guid)dataBinding.ID;

                // Load attachments
                using (DataTable dt = Utils.DataTable("SELECT * FROM EmailAttachments WHERE EmailID = '" + OriginalID + "'", con)) 
                {
                    foreach (DataRow drattach in dt.Rows)
                    {
                        DataRow drEmailAttachment = dsEmailAttachments.EmailAttachments.NewRow();
                        
                        drEmailAttachment["ID"] = System.Guid.NewGuid();
                        drEmailAttachment["EmailID"] = ID;

                        drEmailAttachment["Attachment"] = drattach["Attachment"];
                        drEmailAttachment["FileName"] = drattach["FileName"];
                        drEmailAttachment["ModifiedByID"] = User.UserID;
                        dsEmailAttachments.EmailAttachments.Rows.Add(drEmailAttachment);
                    
                        lstAttachments.Items.Add(drEmailAttachment["ID"], ConvertEx.ToString(drattach["FileName"]));
                    }
                }

                // Add header
                originalHeader += @"From: " 
                               + ConvertEx.ToString(dr["FromName"]).Replace("<", "").Replace(">", "")
                               + @" (" 
                               + ConvertEx.ToString(dr["FromAddress"]).Replace("<", "").Replace(">", "") + @")<BR>";
                originalHeader += @"Sent: " 
                               + ConvertEx.ToDate(dr["Date"]).ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"To: " 
                               + ConvertEx.ToString(dr["ToAddress"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Cc: " 
                               + ConvertEx.ToString(dr["CC"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Subject: "
                               + ConvertEx.ToString(dr["Subject"]).Replace("<", "").Replace(">", "");
                originalHeader += @"</FONT></DIV><BR><BR>";

                html.DefaultForeColor = System.Drawing.Color.Blue;
            }
            else if (State == StateTypes.ReplyToAll)
            {
                if (ConvertEx.ToString(dr["Subject"]).ToUpper().StartsWith("RE:"))
                {
                    Subject = ConvertEx.ToString(dr["Subject"]);
                }
                else
                {
                    Subject = @"Re: " + ConvertEx.ToString(dr["Subject"]);
                }

                // Reply to all keeps the original To (with trailing semicolons trimmed), CC and
                // BCC. The sender is then appended and the user's own addresses are filtered out
                // of all three boxes.
                dataBinding.AddNew(
                    new FieldValuePair("Message", txt),
                    new FieldValuePair("ToAddress", ConvertEx.ToString(dr["ToAddress"]).TrimEnd(";".ToCharArray())),
                    new FieldValuePair("CC", ConvertEx.ToString(dr["CC"])),
                    new FieldValuePair("BCC", ConvertEx.ToString(dr["BCC"])),
                    new FieldValuePair("Subject", Subject),
                    new FieldValuePair("MessageType", MessageType));
                this.OriginalID = OriginalID;
                ID = (System.Guid)dataBinding.ID;

                ConvertEx.ToString(dr["FromAddress"]);
                // Joins the sender onto the bound To text with "; ". If To was empty, the result
                // is just the sender.
                txtTo.Text = Caltanex.Text.StringEx.Append(txtTo.Text, ConvertEx.ToString(dr["FromAddress"]), "; ");
                string[] items = txtTo.Text.Split(Separator);
                string toList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        toList = Caltanex.Text.StringEx.Append(toList, items[j], ";");
                    }
                }
                // Same quote stripping and resolving as in the MailMessage reply to all.
                txtTo.Text = FixEmailAddresses(toList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));
									
                items =txtCC.Text.Split(Separator);
                string ccList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        ccList = Caltanex.Text.StringEx.Append(ccList, items[j], ";");
                    }
                }
                txtCC.Text = FixEmailAddresses(ccList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));
							
                items =txtBCC.Text.Split(Separator);
                string bccList = "";
                for (int j = 0; j < items.Length; j++)
                {
                    if (!isCurrentUser(items[j]))
                    {
                        bccList = Caltanex.Text.StringEx.Append(bccList, items[j], ";");
                    }
                }
                txtBCC.Text = FixEmailAddresses(bccList.Replace(@""";", String.Empty).Replace(@"""", String.Empty));

                // Add header
                originalHeader += @"From: " 
                               + ConvertEx.ToString(dr["FromName"]).Replace("<", "").Replace(">", "")
                               + @" (" 
                               + ConvertEx.ToString(dr["FromAddress"]).Replace("<", "").Replace(">", "") + @")<BR>";
                originalHeader += @"Sent: " 
                               + ConvertEx.ToDate(dr["Date"]).ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"To: " 
                               + ConvertEx.ToString(dr["ToAddress"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Cc: " 
                               + ConvertEx.ToString(dr["CC"]).Replace("<", "").Replace(">", "") + @"<BR>";
                originalHeader += @"Subject: "
                               + ConvertEx.ToString(dr["Subject"]).Replace("<", "").Replace(">", "");
                originalHeader += @"</FONT></DIV><BR><BR>";

                SendFocusToHTML = true;

                html.DefaultForeColor = System.Drawing.Color.Blue;
            }
            // Releases the table that the original row came from, after every branch has finished
            // reading dr.
            dr.Table.Dispose();
            this.OriginalMessageType = MessageType;
        }

        private bool isCurrentUser(string initEmailAddress) 
        {
            string theaddress = ConvertEx.ToString(initEmailAddress).ToUpper();
            if(theaddress.Trim() == String.Empty) 
                return false;

            if (theaddress.IndexOf(User.EmailAddress.ToUpper()) >= 0) 
                return true;

            using(DataTable dtNames = Utils.DataTable("SELECT EmailAddress FROM UserEmailSettings WHERE UserID = '" + User.UserID + "' AND EmailAddress LIKE '%@%.%'", con))
            {
                foreach(DataRow name in dtNames.Rows) 
                {
                    //the check below also matches when the address in the field carries a display name, e.g. "Name <address>", while the stored setting holds only the address
                    if(theaddress.IndexOf(ConvertEx.ToString(name["EmailAddress"]).ToUpper()) >= 0) 
                        return true;
                }
            }
            // No stored address of the user appears in the entry.
            return false;
        }

        // Standalone mode - passed in address.
        public frmEmailNew(string ToAddress, string CCAddress, string BCCAddress)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.State = this.State;

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);
            // The caller's address strings are stored as given; FixEmailAddresses only runs on
            // them when a box is validated.
            dataBinding.AddNew(
                new FieldValuePair("ToAddress", ToAddress), 
                new FieldValuePair("CC", CCAddress),
                new FieldValuePair("BCC", BCCAddress));

            ID = (System.Guid) dataBinding.ID;

            this.State = StateTypes.New;
            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }

            SendFocusToHTML = true;
        }

        // Standalone mode - passed in subject and body.
        public frmEmailNew(string Subject, string Body, string ToAddress, string CCAddress)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.State = this.State;

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);
            dataBinding.AddNew(
                new FieldValuePair("ToAddress", ToAddress), 
                new FieldValuePair("CC", CCAddress),
                new FieldValuePair("Subject", Subject),
                new FieldValuePair("Message", Body));

            ID = (System.Guid) dataBinding.ID;

            this.State = StateTypes.New;
            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }

            SendFocusToHTML = true;
        }

        // Standalone mode - passed in subject and body ONLY (no "To", "CC" or "BCC").
        public frmEmailNew(string Subject, string Body)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);
            this.State = StateTypes.New;
            // Wraps the plain body in HTML and turns each CRLF into a break: "a\r\nb" becomes
            // "<HTML><BODY>a<BR>b</BODY></HTML>". A lone LF is left unchanged.
            dataBinding.AddNew(
                new FieldValuePair("Subject", Subject), 
                new FieldValuePair("Message", "<HTML><BODY>" + Body.Replace("\r\n", "<BR>") + "</BODY></HTML>"));

            ID = (System.Guid) dataBinding.ID;

            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }
        }

        // Standalone mode - passed in address.
        public frmEmailNew(string To)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);

            this.State = StateTypes.New;
            dataBinding.AddNew(new FieldValuePair("ToAddress", To));

            ID = (System.Guid) dataBinding.ID;

            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }

            SendFocusToHTML = true;
        }

        // Standalone mode - passed in subject and body, and attachments to add.
        public frmEmailNew(string Subject, string Body, string[] Attachments, string[] FileNames, bool DeleteFiles)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (Program.ConnectionString == string.Empty) { return; }

            con.ConnectionString = Program.ConnectionString;
            con.Open();

            Evolution.Windows.WindowLayout.SetWindowLocation(this);
            this.State = StateTypes.New;

            // Bind data.
            dataBinding.AddNew(
                new FieldValuePair("Subject", Subject), 
                new FieldValuePair("Message", "<HTML><BODY>" + Body.Replace("\r\n", "<BR>") + "</BODY></HTML>"));

            ID = (System.Guid) dataBinding.ID;

            // Add attachments if any.
            daAttachments.SelectCommand.Parameters["@EmailID"].Value = ID;
            // Fill loads any rows already stored for this ID into the staging table. The adapter's
            // table mapping directs them to EmailAttachments.
            daAttachments.Fill(dsEmailAttachments);

            for(int i = 0; i < Attachments.Length;i++)
            {

                string aFileName = Attachments[i];
                //attachment upload-- make sure that the file gets closed after opened, so that it can be deleted later
                FileStream fs = new FileStream(aFileName, FileMode.Open);
                Byte[] aFile;
                aFile = new Byte[Convert.ToInt32(fs.Length)];
                fs.Read(aFile, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                Guid tmpID = System.Guid.NewGuid();
                // Keeps only the part of the name after the last backslash: "C:\tmp\a.pdf" gives
                // "a.pdf". A name with no backslash has LastIndexOf -1, so Remove(0, 0) keeps it
                // whole.
                this.dsEmailAttachments.EmailAttachments.AddEmailAttachmentsRow(tmpID, ID, aFile, FileNames[i].Remove(0, FileNames[i].LastIndexOf(@"\") + 1), User.UserID);
                lstAttachments.Items.Add(tmpID, FileNames[i].Remove(0, FileNames[i].LastIndexOf(@"\") + 1));  
                try
                {
                    if (DeleteFiles)
                    	File.Delete(aFileName);
                }
                catch
                {
                   //don't do anything.
                }
            }

            if (!SQLUtils.BoolValue("Users", "DefaultSendPlainText", User.UserID))
            {
                this.OriginalMessageType = (byte)MessageTypes.HTML;
            }

            // Grows the attachment box if the added files need more than one line.
            ResizeAttachments();

        }

        private frmEmailNew()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Sizes the attachment box to its content and moves the editor beneath it without moving
        /// the editor's bottom edge. More than one line of items gives two lines of height;
        /// otherwise it takes the To box's height. For example, with the editor bottom at 608 and
        /// the list bottom at 186, the editor's Top becomes 188 and its Height 420.
        /// </summary>
        private void ResizeAttachments()
        {
            // Suspends layout so the three size changes are applied as one.
            this.SuspendLayout();

            if (lstAttachments.Lines > 1)
            {
                lstAttachments.Height = lstAttachments.LineHeight * 2;
            }
            else
            {
                lstAttachments.Height = this.txtTo.Height;
            }

            int bottom = html.Bottom;
            html.Top = lstAttachments.Bottom + 2;
            html.Height = bottom - html.Top;
            this.ResumeLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container only for an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmailNew));
            this.dsEmailAttachments = new Evolution.dsEmailAttachments();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.html = new Caltanex.HTMLEditor();
            this.daAttachments = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.ofDAttachment = new System.Windows.Forms.OpenFileDialog();
            this.Toolbar = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.lblSubject = new System.Windows.Forms.Label();
            this.btnCC = new Caltanex.HiButton();
            this.btnAttach = new Caltanex.HiButton();
            this.txtBCC = new Caltanex.TextBoxEx();
            this.btnBCC = new Caltanex.HiButton();
            this.txtCC = new Caltanex.TextBoxEx();
            this.btnTo = new Caltanex.HiButton();
            this.txtSubject = new Caltanex.TextBoxEx();
            this.lstAttachments = new Caltanex.TextBoxList();
            this.dataBinding = new Caltanex.DataBinding(this.components);
            this.txtTo = new Caltanex.TextBoxEx();
            this.cboSMTPServer = new Caltanex.ComboBoxEx();
            this.cboTemplate = new Caltanex.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmailAttachments)).BeginInit();
            this.SuspendLayout();
            // 
            // dsEmailAttachments
            // 
            this.dsEmailAttachments.DataSetName = "dsEmailAttachments";
            this.dsEmailAttachments.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=devpc.example;packet size=4096;integrated security=SSPI;data source=d" +
                "bserver.example;persist security info=False;initial catalog=Evolution";
            // 
            // html
            // 
            this.html.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataBinding.SetControlProperty(this.html, "HTML");
            this.dataBinding.SetDataField(this.html, "Message");
            this.html.DocumentEncoding = Caltanex.EncodingType.Latin2;
            this.html.EditMode = true;
            this.html.Location = new System.Drawing.Point(3, 194);
            this.html.Name = "html";
            this.html.OpenLinksInNewWindow = true;
            this.html.ShowToolbarInEditMode = true;
            this.html.Size = new System.Drawing.Size(781, 414);
            this.html.TabIndex = 9;
            this.html.ReadyStateChanged += new Caltanex.ReadyStateChangedHandler(this.html_ReadyStateChanged);
            // 
            // daAttachments
            // 
            this.daAttachments.DeleteCommand = this.sqlDeleteCommand1;
            this.daAttachments.InsertCommand = this.sqlInsertCommand1;
            this.daAttachments.SelectCommand = this.sqlSelectCommand1;
            this.daAttachments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                    new System.Data.Common.DataTableMapping("Table", "EmailAttachments", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("EmailID", "EmailID"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("Attachment", "Attachment"),
                                                                                                                                                                                                                        new System.Data.Common.DataColumnMapping("FileName", "FileName")})});
            this.daAttachments.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM EmailAttachments WHERE (ID = @Original_ID) AND (EmailID = @Original_E" +
                "mailID) AND (FileName = @Original_FileName)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmailID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmailID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_FileName", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FileName", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO EmailAttachments (ID, EmailID, Attachment, FileName, ModifiedByID) VA" +
                "LUES (@ID, @EmailID, @Attachment, @FileName, @ModifiedByID); SELECT ID, EmailID" +
                ", Attachment, FileName, ModifiedByID FROM EmailAttachments WHERE (ID = @ID) ORD" +
                "ER BY FileName";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmailID", System.Data.SqlDbType.UniqueIdentifier, 16, "EmailID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Attachment", System.Data.SqlDbType.Image, 2147483647, "Attachment"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FileName", System.Data.SqlDbType.NVarChar, 255, "FileName"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, EmailID, Attachment, FileName, ModifiedByID FROM EmailAttachments WHE" +
                "RE (EmailID = @EmailID) AND (HTMLAttachment = 0) ORDER BY FileName";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmailID", System.Data.SqlDbType.UniqueIdentifier, 16, "EmailID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE EmailAttachments SET ID = @ID, EmailID = @EmailID, Attachment = @Attachment, FileName = @FileName, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (EmailID = @Original_EmailID) AND (FileName = @Original_FileName); SELECT ID, EmailID, Attachment, FileName, ModifiedByID FROM EmailAttachments WHERE (ID = @ID) ORDER BY FileName";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmailID", System.Data.SqlDbType.UniqueIdentifier, 16, "EmailID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Attachment", System.Data.SqlDbType.Image, 16, "Attachment"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FileName", System.Data.SqlDbType.NVarChar, 255, "FileName"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmailID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EmailID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_FileName", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FileName", System.Data.DataRowVersion.Original, null));
            // 
            // ofDAttachment
            // 
            this.ofDAttachment.Multiselect = true;
            this.ofDAttachment.RestoreDirectory = true;
            this.ofDAttachment.Title = "Attach File...";
            // 
            // Toolbar
            // 
            this.Toolbar.AllowUserBarCustomize = false;
            this.Toolbar.AlwaysShowFullMenus = true;
            this.Toolbar.BottomDockSite = this.barBottomDockSite;
            this.Toolbar.DefinitionName = "frmEmailNew.Toolbar.xml";
            this.Toolbar.LeftDockSite = this.barLeftDockSite;
            this.Toolbar.ParentForm = this;
            this.Toolbar.RightDockSite = this.barRightDockSite;
            this.Toolbar.ShowCustomizeContextMenu = false;
            this.Toolbar.ShowFullMenusOnHover = false;
            this.Toolbar.ShowShortcutKeysInToolTips = true;
            this.Toolbar.TopDockSite = this.barTopDockSite;
            this.Toolbar.ContainerLoadControl += new System.EventHandler(this.Toolbar_ContainerLoadControl);
            this.Toolbar.ItemClick += new System.EventHandler(this.Toolbar_ItemClick);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 610);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(786, 0);
            this.barBottomDockSite.TabIndex = 29;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 57);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 553);
            this.barLeftDockSite.TabIndex = 26;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(786, 57);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 553);
            this.barRightDockSite.TabIndex = 27;
            this.barRightDockSite.TabStop = false;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(786, 57);
            this.barTopDockSite.TabIndex = 28;
            this.barTopDockSite.TabStop = false;
            // 
            // lblSubject
            // 
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(5, 139);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(63, 19);
            this.lblSubject.TabIndex = 99;
            this.lblSubject.Text = "Subject";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCC
            // 
            this.btnCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCC.Image = ((System.Drawing.Image)(resources.GetObject("btnCC.Image")));
            this.btnCC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCC.Location = new System.Drawing.Point(4, 86);
            this.btnCC.Name = "btnCC";
            this.btnCC.Size = new System.Drawing.Size(67, 23);
            this.btnCC.TabIndex = 3;
            this.btnCC.Text = "CC...";
            this.btnCC.Click += new System.EventHandler(this.btnAddressBook_Click);
            // 
            // btnAttach
            // 
            this.btnAttach.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAttach.Image = ((System.Drawing.Image)(resources.GetObject("btnAttach.Image")));
            this.btnAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttach.Location = new System.Drawing.Point(4, 162);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(67, 23);
            this.btnAttach.TabIndex = 7;
            this.btnAttach.Text = "Attach...";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // txtBCC
            // 
            this.txtBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBCC.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtBCC, "Text");
            this.dataBinding.SetDataField(this.txtBCC, "BCC");
            this.txtBCC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtBCC.Location = new System.Drawing.Point(73, 112);
            this.txtBCC.Name = "txtBCC";
            this.txtBCC.Size = new System.Drawing.Size(709, 24);
            this.txtBCC.TabIndex = 4;
            this.txtBCC.Text = "";
            this.txtBCC.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // btnBCC
            // 
            this.btnBCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnBCC.Image = ((System.Drawing.Image)(resources.GetObject("btnBCC.Image")));
            this.btnBCC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBCC.Location = new System.Drawing.Point(4, 111);
            this.btnBCC.Name = "btnBCC";
            this.btnBCC.Size = new System.Drawing.Size(67, 23);
            this.btnBCC.TabIndex = 5;
            this.btnBCC.Text = "BCC...";
            this.btnBCC.Click += new System.EventHandler(this.btnAddressBook_Click);
            // 
            // txtCC
            // 
            this.txtCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCC.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtCC, "Text");
            this.dataBinding.SetDataField(this.txtCC, "CC");
            this.txtCC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtCC.Location = new System.Drawing.Point(73, 87);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(709, 24);
            this.txtCC.TabIndex = 2;
            this.txtCC.Text = "";
            this.txtCC.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // btnTo
            // 
            this.btnTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnTo.Image = ((System.Drawing.Image)(resources.GetObject("btnTo.Image")));
            this.btnTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTo.Location = new System.Drawing.Point(4, 61);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(67, 23);
            this.btnTo.TabIndex = 1;
            this.btnTo.Text = "To...";
            this.btnTo.Click += new System.EventHandler(this.btnAddressBook_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubject.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSubject, "Text");
            this.dataBinding.SetDataField(this.txtSubject, "Subject");
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(73, 137);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(709, 24);
            this.txtSubject.TabIndex = 6;
            this.txtSubject.Text = "";
            // 
            // lstAttachments
            // 
            this.lstAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAttachments.AutoScroll = true;
            this.lstAttachments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstAttachments.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstAttachments.Location = new System.Drawing.Point(73, 162);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.SelectedItem = null;
            this.lstAttachments.SelectedItemIndex = -1;
            this.lstAttachments.Separator = ";";
            this.lstAttachments.Size = new System.Drawing.Size(709, 24);
            this.lstAttachments.TabIndex = 100;
            this.lstAttachments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstAttachments_MouseUp);
            // 
            // dataBinding
            // 
            this.dataBinding.Connection = this.con;
            this.dataBinding.ID = null;
            this.dataBinding.Table = "Email";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtTo
            // 
            this.txtTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTo.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dataBinding.SetControlProperty(this.txtTo, "Text");
            this.dataBinding.SetDataField(this.txtTo, "ToAddress");
            this.txtTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTo.Location = new System.Drawing.Point(73, 61);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(709, 24);
            this.txtTo.TabIndex = 0;
            this.txtTo.Text = "";
            this.txtTo.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // cboSMTPServer
            // 
            this.cboSMTPServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSMTPServer.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboSMTPServer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboSMTPServer.Location = new System.Drawing.Point(525, 29);
            this.cboSMTPServer.Name = "cboSMTPServer";
            this.cboSMTPServer.NullValue = null;
            this.cboSMTPServer.SelectedItem = null;
            this.cboSMTPServer.Size = new System.Drawing.Size(114, 24);
            this.cboSMTPServer.TabIndex = 101;
            this.cboSMTPServer.ValueDataType = Caltanex.ValueDataTypes.UnsignedInt;
            this.cboSMTPServer.ValueChanged += new System.EventHandler(this.cboSMTPServer_ValueChanged);
            // 
            // cboTemplate
            // 
            this.cboTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTemplate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboTemplate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboTemplate.Location = new System.Drawing.Point(240, 4);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.NullValue = null;
            this.cboTemplate.SelectedItem = null;
            this.cboTemplate.Size = new System.Drawing.Size(192, 20);
            this.cboTemplate.TabIndex = 101;
            this.cboTemplate.ValueDataType = Caltanex.ValueDataTypes.UnsignedInt;
            this.cboTemplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboTemplate_KeyPress);
            this.cboTemplate.CloseUp += new System.EventHandler(this.cboTemplate_CloseUp);
            // 
            // frmEmailNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(786, 610);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.cboTemplate);
            this.Controls.Add(this.cboSMTPServer);
            this.Controls.Add(this.lstAttachments);
            this.Controls.Add(this.html);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.btnCC);
            this.Controls.Add(this.txtBCC);
            this.Controls.Add(this.btnBCC);
            this.Controls.Add(this.btnAttach);
            this.Controls.Add(this.btnTo);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.lblSubject);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmailNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "New Email Message";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEmailNew_Closing);
            this.Load += new System.EventHandler(this.frmEmailNew_Load);
            this.Closed += new System.EventHandler(this.frmEmailNew_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dsEmailAttachments)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region "Private Functions"
        /// <summary>
        /// Checks one recipient box before sending or saving. The string is split on ';'. An entry
        /// with neither "(" nor "@" is taken as a name and must match a MemberPersons name (type-7
        /// members count only for their owner). An entry with "(" but no "@" fails. Any exception
        /// fails the whole check. An empty string passes.
        /// </summary>
        private bool ValidateAddresses(string Addresses)
        {
            // Validate addresses here.
            string[] Address = Addresses.Split(";".ToCharArray());

            // An empty box is valid; Send checks separately that at least one box is filled.
            if (Addresses.Length == 0)
            {
                return true;
            }

            for(int i = 0; i < Address.Length; i++)
            {
                try
                {

                    if (Address[i].IndexOf("(") == -1 && Address[i].IndexOf("@") == -1)
                    {
                        // The name is embedded in a LIKE '%...%' pattern after
                        // Utils.SQLSafeString, so "Smith" matches any name containing Smith. The
                        // first row read is enough to pass.
                        using(SqlDataReader drAddress = SQLUtils.DataReader("SELECT MemberPersons.Name, MemberPersons.Email FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.Name Like '%" + Utils.SQLSafeString(Address[i]) + "%' AND ((Members.MemberType <> 7) OR (Members.MemberType = 7 AND Members.OwnerID = '" + User.UserID + "'))"))
                        {
                            if (drAddress.Read())
                            {
                                // The resolved form is only written into the local array; the text
                                // box is not changed here.
                                Address[i] = drAddress["Name"].ToString() + " (" + drAddress["Email"].ToString() + ")";
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // An entry with "(" is expected to be "Name (address)", so it must also
                        // contain "@".
                        if (Address[i].IndexOf("@") == -1)
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region "Eventhandlers"
        /// <summary>
        /// Saves the window position, closes the shared connection, and deletes the image files
        /// recorded in htImageFiles whose keys do not start with "New". Deletion errors are ignored
        /// so that closing always completes.
        /// </summary>
        private void frmEmailNew_Closed(object sender, System.EventArgs e)
        {
            Evolution.Windows.WindowLayout.SaveWindowLocation(this);
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }

            IDictionaryEnumerator keys = htImageFiles.GetEnumerator();
            while (keys.MoveNext())
            {
                try
                {
                    if (!keys.Key.ToString().StartsWith("New"))
                    {
                        System.IO.File.Delete(ConvertEx.ToString(keys.Value));
                    }
                }
                catch
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Runs only for a message that was not sent. A draft in Edit mode is saved silently. Any
        /// other mode asks Yes/No/Cancel: Yes validates all three boxes and saves the message to
        /// the Drafts folder, No closes without saving, and Cancel or any other answer keeps the
        /// form open.
        /// </summary>
        private void frmEmailNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Sent)
            {
                if (State == StateTypes.Edit)
                {
                    // The checked format menu item decides the stored MessageType, and the
                    // editor's plain text is saved alongside the HTML.
                    if (((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuHTML")).Checked)
                    {
                        dataBinding.SetField("MessageType", (byte)MessageTypes.HTML);
                    }
                    else
                    {
                        dataBinding.SetField("MessageType", (byte)MessageTypes.Text);
                    }
                    dataBinding.SetField("PlainText", ConvertEx.ToString(html.Text)); 
                    dataBinding.SetField("FolderID", Drafts);
                    dataBinding.SetField("ModifiedByID", User.UserID);
                    dataBinding.SetField("Attachments", lstAttachments.Items.Count > 0);
                    // Writes the Email row first, then the staged attachment rows that carry its
                    // ID, including deletions marked from the list.
                    dataBinding.Update();
                    daAttachments.Update(dsEmailAttachments);
                }
                else
                {
                    switch(System.Windows.Forms.MessageBox.Show(this, "This message has not been sent. Would you like to save it as a draft?", "Close Confirmation", MessageBoxButtons.YesNoCancel))
                    {
                        case System.Windows.Forms.DialogResult.Yes:

                            // A failed check cancels the close so the user can correct the
                            // addresses; nothing is saved.
                            if (!ValidateAddresses(txtTo.Text))
                            {
                                System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the To box were not recognized. Please correct these before continuing.", "Warning");
                                e.Cancel = true;
                                return;
                            }

                            if (!ValidateAddresses(txtCC.Text))
                            {
                                System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the CC box were not recognized. Please correct these before continuing.", "Warning");
                                e.Cancel = true;
                                return;
                            }

                            if (!ValidateAddresses(txtBCC.Text))
                            {
                                System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the BCC box were not recognized. Please correct these before continuing.", "Warning");
                                e.Cancel = true;
                                return;
                            }

                            // Same field writes as the silent Edit save above, with ModifiedByID
                            // set first.
                            if (((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuHTML")).Checked)
                            {
                                dataBinding.SetField("MessageType", (byte)MessageTypes.HTML);
                            }
                            else
                            {
                                dataBinding.SetField("MessageType", (byte)MessageTypes.Text);
                            }
                            dataBinding.SetField("ModifiedByID", User.UserID);
                            dataBinding.SetField("PlainText", ConvertEx.ToString(html.Text));
                            dataBinding.SetField("FolderID", Drafts);
                            dataBinding.SetField("Attachments", lstAttachments.Items.Count > 0);
                            dataBinding.Update();
                            daAttachments.Update(dsEmailAttachments);
                            break;
                        case System.Windows.Forms.DialogResult.No:
                            break;
                        default:
                            // Cancel (or closing the message box) sets e.Cancel, so the form stays
                            // open.
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the To, CC and BCC buttons. It opens the address book with all three current
        /// lists and, on OK, replaces all three boxes with its results. If a chosen recipient
        /// accepts only plain text and the message is still HTML, it asks once whether to switch.
        /// </summary>
        private void btnAddressBook_Click(object sender, System.EventArgs e)
        {
            frmEmailAddressBook frm = new frmEmailAddressBook(txtTo.Text, txtCC.Text, txtBCC.Text);
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txtTo.Text = frm.ToAddress;
                FixEmailAddresses(txtTo.Text);

                txtCC.Text = frm.CCAddress;
                FixEmailAddresses(txtCC.Text);

                txtBCC.Text = frm.BCCAddress;
                FixEmailAddresses(txtBCC.Text);

                // frm.PlaintText reports a plain-text-only recipient. The prompt is skipped when
                // plain text is already selected or the question was already asked.
                if (!AlreadyAsked &&
                    !((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked && frm.PlaintText)
                {
                    if (System.Windows.Forms.MessageBox.Show(this, "One or more recipients is set to only receive Plain Text Emails. Would you like to change the format of this message?", "Format Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Calls the toolbar handler with the real mnuPlainText item, so switching
                        // here does exactly what the menu does.
                        Toolbar_ItemClick(Toolbar.GetItem("mnuPlainText"), System.EventArgs.Empty);
                    }
                    AlreadyAsked = true;
                }
            }
        }
        
        /// <summary>
        /// Adds each file picked in the multi-select dialog as an attachment row under ID, plus a
        /// list item keyed by the same new Guid. If a file cannot be opened, the loop stops at that
        /// file: files added before it stay, the error text is shown, and the box is not resized.
        /// </summary>
        private void btnAttach_Click(object sender, System.EventArgs e)
        {
            if (ofDAttachment.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    for (int i=0; i < ofDAttachment.FileNames.Length; i++ )
                    {
                        // Each file is read whole and closed before the next one is opened, so the
                        // source file is not held open after attaching.
                        FileStream fs = new FileStream(ofDAttachment.FileNames[i], FileMode.Open);
                        Byte[] aFile;
                        aFile = new Byte[Convert.ToInt32(fs.Length)];
                        fs.Read(aFile, 0, Convert.ToInt32(fs.Length));
                        fs.Close();
                        Guid tmpID = System.Guid.NewGuid();
                        // The stored and shown name is the part after the last backslash, as in
                        // the attachment constructor.
                        this.dsEmailAttachments.EmailAttachments.AddEmailAttachmentsRow(tmpID, ID, aFile, ofDAttachment.FileNames[i].Remove(0, ofDAttachment.FileNames[i].LastIndexOf(@"\") + 1), User.UserID);
                        lstAttachments.Items.Add(tmpID,ofDAttachment.FileNames[i].Remove(0, ofDAttachment.FileNames[i].LastIndexOf(@"\") + 1));			
                    }
                    ResizeAttachments();
                }
                catch (Exception fileError)
                {
                    System.Windows.Forms.MessageBox.Show(this, "One or more of the attachments that you selected to add to this email message are in use and cannot be opened at this time.\r\nPlease close the files and try again.\r\nTechnical Error Message: " + fileError.Message);
                }
            }	
        }

        /// <summary>
        /// Rewrites a ';'-separated recipient string, turning each recognised entry into "First
        /// Last (address)". An entry with "@" but no "(" is looked up by exact address in
        /// MemberPersons, then Users, then Members. An entry with neither is looked up by name in
        /// Users, then MemberPersons, then Members. Entries with "(", blank entries and entries
        /// with no match stay as they are. The entries are rejoined with ";" and no spaces, and
        /// empty input returns "".
        /// </summary>
        private string FixEmailAddresses(string txt)
        {
            string[] Addresses = null;
            string TempString = string.Empty;
            
            if (txt.Length == 0)
            {
                return "";
            }

            Addresses = txt.Split(";".ToCharArray());

            for (int i = 0; i < Addresses.Length; i++)
            {
			
                if (Addresses[i].Trim() != string.Empty)
                {
                    if (Addresses[i].StartsWith("<") && Addresses[i].EndsWith(">"))
                    {
                        Addresses[i] = Addresses[i].Replace("<", "").Replace(">", "");
                    }

                    try
                    {
                        // Each reader is closed before the next query opens another. An exception
                        // from any query is only written to the console, and the entry keeps its
                        // current text.
                        SqlDataReader drAddress = null;

                        // The bare-address case. The MemberPersons match counts only active people
                        // of non-individual members that pass clsEvolution.ReturnMembersFilter.
                        if (Addresses[i].IndexOf("(") == -1 && Addresses[i].IndexOf("@") > -1)
                        {
                            drAddress = SQLUtils.DataReader("SELECT MemberPersons.Name, MemberPersons.Email, MemberPersons.PlainTextOnly FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.Email = '" + Utils.SQLSafeString(Addresses[i].Trim()) + "' AND Members.Individual = 0 AND MemberPersons.Active = 1 AND " + clsEvolution.ReturnMembersFilter());
                            if (drAddress.Read())
                            {
                                Addresses[i] = Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                // When the matched person accepts only plain text, the message is
                                // still HTML and the question was not yet asked, the user is
                                // offered a switch to plain text. A Yes runs the same handler as
                                // the mnuPlainText menu item.
                                if (!this.AlreadyAsked &&
                                    Toolbar.GetItem("mnuPlainText") != null &&
                                    !((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked && ConvertEx.ToBool(drAddress["PlainTextOnly"]))
                                {
                                    if (System.Windows.Forms.MessageBox.Show(this, "One or more recipients is set to only receive Plain Text Emails. Would you like to change the format of this message?", "Format Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        Toolbar_ItemClick(Toolbar.GetItem("mnuPlainText"), System.EventArgs.Empty);
                                    }
                                    this.AlreadyAsked = true;
                                }
                                drAddress.Close();
                            }
                            else
                            {
                                drAddress.Close();

                                // No member contact has the address, so the user accounts are
                                // tried next, and after them member records.
                                drAddress = SQLUtils.DataReader("SELECT FullName, Email FROM Users WHERE Email = '" + Utils.SQLSafeString(Addresses[i].Trim()) + "'");
                                if (drAddress.Read())
                                {
                                    Addresses[i] = Caltanex.Text.Parse.Name(drAddress["FullName"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["FullName"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                    drAddress.Close();
                                }
                                else
                                {
                                    drAddress.Close();

                                    drAddress = SQLUtils.DataReader("SELECT Name, Email, PlainTextOnly FROM Members WHERE Email = '" + Utils.SQLSafeString(Addresses[i].Trim()) + "' AND " + clsEvolution.ReturnMembersFilter());
                                    if (drAddress.Read())
                                    {
                                        Addresses[i] = Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                        if (!this.AlreadyAsked &&
                                            Toolbar.GetItem("mnuPlainText") != null &&
                                            !((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked && ConvertEx.ToBool(drAddress["PlainTextOnly"]))
                                        {
                                            if (System.Windows.Forms.MessageBox.Show(this, "One or more recipients is set to only receive Plain Text Emails. Would you like to change the format of this message?", "Format Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                Toolbar_ItemClick(Toolbar.GetItem("mnuPlainText"), System.EventArgs.Empty);
                                            }
                                            this.AlreadyAsked = true;
                                        }
                                    }
                                    drAddress.Close();
                                }
                            }
                        }
                        else if (Addresses[i].IndexOf("(") == -1 && Addresses[i].IndexOf("@") == -1)
                        {
                            // A name without a comma is turned round to the "Last, First" form for
                            // the LIKE searches: "John Smith" becomes "Smith, John". A name that
                            // already has a comma, or has no space, is searched as typed.
                            if (Addresses[i].IndexOf(",") == -1 && Addresses[i].IndexOf(" ") != -1)
                            {
                                string[] tmp = Addresses[i].Trim().Split(" ".ToCharArray());

                                if (tmp.Length > 1)
                                    TempString = tmp[1] + ", " + tmp[0];
                                else if (tmp.Length > 0)
                                    TempString = ", " + tmp[0];
                                else
                                    TempString = Addresses[i].Trim();
                            }
                            else 
                                TempString = Addresses[i].Trim();

                            // The first user whose FullName contains the text and who has an
                            // address wins; the query has no ORDER BY, so with several matches the
                            // row chosen is not fixed.
                            drAddress = SQLUtils.DataReader("SELECT FullName, Email FROM Users WHERE FullName Like '%" + Utils.SQLSafeString(TempString) + "%' AND Email <> ''");

                            if (drAddress.Read())
                            {
                                Addresses[i] = Caltanex.Text.Parse.Name(drAddress["FullName"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["FullName"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                drAddress.Close();
                            }
                            else
                            {
                                drAddress.Close();
													
                                // Next, active contacts of non-individual members whose names
                                // contain the text.
                                drAddress = SQLUtils.DataReader("SELECT MemberPersons.Name, MemberPersons.Email, MemberPersons.PlainTextOnly FROM MemberPersons LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE MemberPersons.Name Like '%" + Utils.SQLSafeString(TempString) + "%' AND MemberPersons.Email <> '' AND Members.Individual = 0 AND MemberPersons.Active = 1 AND " + clsEvolution.ReturnMembersFilter());

                                if (drAddress.Read())
                                {
                                    Addresses[i] = Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                    if (!this.AlreadyAsked &&
                                        !((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked && ConvertEx.ToBool(drAddress["PlainTextOnly"]))
                                    {
                                        if (System.Windows.Forms.MessageBox.Show(this, "One or more recipients is set to only receive Plain Text Emails. Would you like to change the format of this message?", "Format Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            Toolbar_ItemClick(Toolbar.GetItem("mnuPlainText"), System.EventArgs.Empty);
                                        }
                                        this.AlreadyAsked = true;
                                    }
                                    drAddress.Close();
                                }
                                else
                                {
                                    drAddress.Close();

                                    // Last, the members themselves. An individual's name is split
                                    // into first and last parts, while an organisation's name is
                                    // used whole.
                                    drAddress = SQLUtils.DataReader("SELECT Name, Email, PlainTextOnly, Individual FROM Members WHERE Name Like '%" + Utils.SQLSafeString(TempString) + "%' AND Email <> '' AND " + clsEvolution.ReturnMembersFilter());
                                    if (drAddress.Read())
                                    {
                                        if (ConvertEx.ToBool(drAddress["Individual"]))
                                        {
                                            Addresses[i] = Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(drAddress["Name"].ToString(), Caltanex.NameParts.LastName) + " (" + drAddress["Email"].ToString() + ")";
                                        }
                                        else
                                        {
                                            Addresses[i] = drAddress["Name"].ToString() + " (" + drAddress["Email"].ToString() + ")";
                                        }
                                        if (!this.AlreadyAsked &&
                                            !((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked && ConvertEx.ToBool(drAddress["PlainTextOnly"]))
                                        {
                                            if (System.Windows.Forms.MessageBox.Show(this, "One or more recipients is set to only receive Plain Text Emails. Would you like to change the format of this message?", "Format Change Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                Toolbar_ItemClick(Toolbar.GetItem("mnuPlainText"), System.EventArgs.Empty);
                                            }
                                            this.AlreadyAsked = true;
                                        }
                                    }
                                    drAddress.Close();
                                }
                            }
                        }
                        else
                        {
                            // An entry already in "Name (address)" form is only trimmed.
                            Addresses[i] = Addresses[i].Trim();
                        }
                    }
                    catch(Exception ex)
                    {
                        Console.Write(ex.Message + "\n" + ex.StackTrace);
                    }
                }
            }
            return String.Join(";", Addresses);
        }

        /// <summary>
        /// Shared Validated handler of the To, CC and BCC boxes. Leaving a box replaces its text
        /// with the resolved form, which may also raise the plain-text prompt.
        /// </summary>
        private void txt_Validated(object sender, System.EventArgs e)
        {
            Caltanex.TextBoxEx txt = sender as Caltanex.TextBoxEx;
            txt.Text = FixEmailAddresses(txt.Text);
        }
        /// <summary>
        /// Dispatches toolbar and context-menu commands by item name. FixEmailAddresses and
        /// btnAddressBook_Click also call it directly with the mnuPlainText item.
        /// </summary>
        private void Toolbar_ItemClick(object sender, System.EventArgs e)
        {
            DevComponents.DotNetBar.BaseItem mnu = sender as DevComponents.DotNetBar.BaseItem;
            if (mnu == null) { return; }

            switch (mnu.Name)
            {
                case "mnuAttachmentDelete": // Delete attachment
                    // The selected list item's key is the attachment row's ID. DataRow.Delete
                    // removes a row that was added and not yet saved, and marks a stored row so
                    // daAttachments.Update issues its DELETE.
                    DataRow dr = this.dsEmailAttachments.EmailAttachments.FindByID((System.Guid)lstAttachments.SelectedItem.Key);
                    if (dr != null)
                    {
                        dr.Delete();
                        lstAttachments.Items.Remove(lstAttachments.SelectedItem);
                    }
                    this.ResizeAttachments();
                    break;
                case "mnuClose": // Close
                    this.Close();
                    break;
                // Checks run in order, and each failure shows a warning and leaves the form open:
                // a subject, at least one filled box, then each box passing ValidateAddresses.
                // After that come the optional spell check, the update of the original message,
                // saving the Email row and attachments, storing inline images, the parent's
                // SendEmail, and closing.
                case "mnuSend": // Send the email.
                    if (txtSubject.Text.Trim() == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "You must have a valid subject before continuing.", "Warning");
                        return;
                    }

                    if (txtTo.Text == "" && txtCC.Text == "" && txtBCC.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show(this, "You must have a valid address in at least one of the To/CC/BCC fields.", "Warning");
                        return;
                    }

                    if (!ValidateAddresses(txtTo.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the To box were not recognized. Please correct these before continuing.", "Warning");
                        return;
                    }

                    if (!ValidateAddresses(txtCC.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the CC box were not recognized. Please correct these before continuing.", "Warning");
                        return;
                    }

                    if (!ValidateAddresses(txtBCC.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "One or more addresses listed in the BCC box were not recognized. Please correct these before continuing.", "Warning");
                        return;
                    }

                    // The spell check runs only when the user's CheckSpellingOnSend flag is set.
                    if (Utils.BoolValue("SELECT CheckSpellingOnSend FROM Users WHERE ID = '" + User.UserID + "'", con))
                    {
                        html.CheckSpelling();
                    }

                    // Marks the original message: Status 1 with RepliedOn set to the current UTC
                    // time for replies, Status 2 for forwards. New and Edit change nothing.
                    switch(this.State)
                    {
                        case StateTypes.Reply:
                        case StateTypes.ReplyToAll:
                            SQLUtils.ExecuteCmd("UPDATE Email SET Status = 1, RepliedOn = GETUTCDATE() WHERE ID = '" + this.OriginalID + "'");
                            break;
                        case StateTypes.Forward:
                            SQLUtils.ExecuteCmd("UPDATE Email SET Status = 2 WHERE ID = '" + this.OriginalID + "'");
                            break;
                    }

                    dataBinding.SetField("Attachments", lstAttachments.Items.Count > 0);

                    // Both forms of the body are captured before the editor's binding is cleared.
                    // Message is then written explicitly with SetField below, using the HTML as
                    // rewritten here.
                    string HTML = html.HTML;
                    string PlainText = ConvertEx.ToString(html.Text);
                    dataBinding.SetDataField(html, string.Empty);

                    if (((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuHTML")).Checked)
                    {
                        dataBinding.SetField("MessageType", (byte)MessageTypes.HTML);
                        // Finds every IMG and BODY tag, ignoring case, including tags whose
                        // attributes hold quoted values.
                        MatchCollection matches = Regex.Matches(HTML, @"<[\s!]*(IMG|BODY)(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
                        string file;

                        // Walks the matches from last to first, so replacing a tag's text does not
                        // shift the Index of the matches still to be processed.
                        for (int i = matches.Count - 1; i >= 0; i--)
                        {
                            Match match = matches[i];
                            string strAttribute = "SRC";
                            // Uses SRC first and falls back to BACKGROUND, which covers a BODY tag
                            // with a background image.
                            string strTag = Caltanex.Text.HTML.TagAttribute(match.Value, "SRC");
                            if (Caltanex.Validation.Empty(strTag))
                            {
                                strTag = Caltanex.Text.HTML.TagAttribute(match.Value, "BACKGROUND");
                                strAttribute = "BACKGROUND";
                            }
                            if (!Caltanex.Validation.Empty(strTag))
                            {
                                if (Regex.IsMatch(strTag, @"FILE://.+", RegexOptions.IgnoreCase) || Regex.IsMatch(strTag, @"[a-z]{1}:\\.+", RegexOptions.IgnoreCase))
                                {
                                    file = Regex.Replace(strTag, @"FILE://", string.Empty, RegexOptions.IgnoreCase).ToUpper().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                                    string imgID = string.Empty;
                                    // A path seen before reuses its content ID, so a picture used
                                    // twice is stored once. A new path gets "New" plus the Guid's
                                    // 32 hex digits, "@" and the machine name.
                                    if (!htImageFiles.ContainsValue(file.ToUpper()))
                                    {
                                        imgID = "New" + System.Guid.NewGuid().ToString().Replace("{","").Replace("}","").Replace("-", "") + "@" + System.Environment.MachineName;
                                        htImageFiles.Add(imgID, file);
                                    }
                                    else
                                    {
                                        IDictionaryEnumerator keys = htImageFiles.GetEnumerator();
                                        while (keys.MoveNext())
                                        {
                                            if (Caltanex.Validation.Compare(keys.Value, file))
                                            {
                                                imgID = keys.Key.ToString();
                                                break;
                                            }
                                        }
                                    }
                                    if (imgID != string.Empty)
                                    {
                                        string strRepl = match.Value;
                                        // The tag's reference is replaced with "CID:" and the ID
                                        // without "New", which is the same value stored below as
                                        // the attachment's ContentID.
                                        Caltanex.Text.HTML.SetTagAttribute(ref strRepl, "SRC", strAttribute + @"=""CID:" + imgID.Replace("New", ""));
                                        // Splices the rewritten tag back into the HTML at the
                                        // match's position.
                                        HTML = HTML.Substring(0, match.Index) + strRepl  + HTML.Substring(match.Index + match.Length);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        dataBinding.SetField("MessageType", (byte)MessageTypes.Text);
                    }

                    // Message receives the HTML string in both formats. In Text mode no image
                    // rewriting takes place.
                    dataBinding.SetField("Message", HTML);
                    dataBinding.SetField("ModifiedByID", User.UserID);
                    dataBinding.SetField("PlainText", PlainText);
                    dataBinding.SetField("FolderID", OutBox);
                    dataBinding.SetField("FromName", User.FullName);
                    dataBinding.SetField("FromAddress", SendEmailAddress);
                    // The Email row is written before its attachment rows, as in the draft save.
                    dataBinding.Update();
                    daAttachments.Update(dsEmailAttachments);

                    // Add embedded HTML files if any.
                    if (htImageFiles.Count > 0)
                    {
                        // Inline images are inserted in one transaction that is committed after
                        // the loop. Each row is marked HTMLAttachment = 1, which keeps it out of
                        // the attachment list when a draft is reopened.
                        using (SQLTransactionEx transaction = new SQLTransactionEx(con))
                        {
                            IDictionaryEnumerator htKeys = htImageFiles.GetEnumerator();
                            while (htKeys.MoveNext())
                            {
                                try
                                {
                                    byte[] data = null;

                                    // Opened read-only and read whole. A file that cannot be read
                                    // is skipped by the empty catch, so the message is still sent
                                    // without that picture.
                                    using (FileStream fsContentImages = new FileStream(htKeys.Value.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                    {
                                        data = new byte[ConvertEx.ToInt(fsContentImages.Length)];
                                        fsContentImages.Read(data, 0, data.Length);
                                        fsContentImages.Flush();
                                    }

                                    string cmd = "INSERT INTO EmailAttachments (EmailID, ModifiedByID, Attachment, FileName, HTMLAttachment, ContentID) VALUES ('" + this.ID + "', '" + User.UserID + "', @Attachment, " 
                                        + "'" + Utils.SQLSafeString(System.IO.Path.GetFileName(htKeys.Value.ToString())) + "', 1, " 
                                        + "'" + Utils.SQLSafeString(htKeys.Key).Replace("New", "") + "')";
                                    System.Data.SqlClient.SqlCommand cmdEmailAttachment = new System.Data.SqlClient.SqlCommand(cmd);
                                    cmdEmailAttachment.Parameters.Add("@Attachment", data);
                                    transaction.AddCommand(cmdEmailAttachment);
                                }
                                catch
                                {
                                    // Maybe the user deleted the file.
                                }
                            }
                            transaction.Commit();
                        }
                    }

                    // Sending itself is left to the parent mail window, and only a frmEmail parent
                    // is asked to do it.
                    if (this.theParent != null && this.theParent is frmEmail)
                    {
                        ((frmEmail) this.theParent).SendEmail();
                    }

                    // Close the form, flag it as sent so close won't query the user.
                    Sent = true;
                    // Sent is already true, so frmEmailNew_Closing neither prompts nor saves a
                    // draft.
                    try
                    {
                        this.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(this, ex.Message);
                    }
                    break;
                // The toolbar Attach item reuses the button handler.
                case "mnuAttach": // Attach a file.
                    this.btnAttach_Click(sender, System.EventArgs.Empty);
                    break;

                // Inserts a signature at the cursor. It comes from the account chosen in the
                // send-as box when that box is shown and has a value, otherwise from the user's
                // default email account. A break follows it, and clearing the selection before and
                // after keeps it from replacing selected text.
                case "mnuSignature":
                    html.SelectionLength = 0; // Remove any previous highlight.
                    string strSignature = string.Empty;
                    if (cboSMTPServer.Visible && !cboSMTPServer.IsNull)
                    {
                        strSignature = Utils.StringValue("SELECT UserEmailSettings.Signature FROM UserEmailSettings WHERE UserEmailSettings.ID = '" + cboSMTPServer.Value + "'", con);
                    }
                    else
                    {
                        strSignature = Utils.StringValue("SELECT UserEmailSettings.Signature FROM UserEmailSettings WHERE UserEmailSettings.isDefault = 1 AND UserEmailSettings.UserID = '" + User.UserID + "'", con);
                    }
                    html.SelectedHTML = strSignature + "<BR>";
                    html.SelectionLength = 0; // Remove any previous highlight.
                    break;
                case "mnuCut": // Cut
                    this.html.Cut();
                    break;
                case "mnuCopy": // Copy
                    this.html.Copy();
                    break;
                case "mnuPaste": // Paste
                    this.html.Paste();
                    break;
                case "mnuUndo": // Undo
                    this.html.Undo();
                    break;
                // Switches to plain text: the two format items are checked the other way, the
                // editor content is converted with MakePlainText, and the formatting toolbar is
                // hidden. This is the case that the plain-text prompts trigger.
                case "mnuPlainText": // Plain Text
                    ((DevComponents.DotNetBar.ButtonItem) mnu).Checked = true;
                    ((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuHTML")).Checked = false;
                    html.MakePlainText();
                    html.ShowToolbarInEditMode = false;
                    break;
                // Switching back to HTML only restores the checks and the formatting toolbar; the
                // content is not converted back.
                case "mnuHTML": // HTML
                    ((DevComponents.DotNetBar.ButtonItem) mnu).Checked = true;
                    ((DevComponents.DotNetBar.ButtonItem)Toolbar.GetItem("mnuPlainText")).Checked = false;
                    html.ShowToolbarInEditMode = true;
                    break;

            } 
        }

        /// <summary>
        /// Selects the attachment under the pointer and opens the attachment context menu at the
        /// cursor, so mnuAttachmentDelete acts on that item. HitTest returns a negative index over
        /// empty space, and then nothing happens.
        /// </summary>
        private void lstAttachments_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int index = lstAttachments.HitTest(e.X, e.Y);

            if (index >= 0)
            {
                lstAttachments.SelectedItemIndex = index;
                DevComponents.DotNetBar.PopupItem pop = (DevComponents.DotNetBar.ButtonItem) Toolbar.ContextMenus["cmAttachment"];
                pop.PopupMenu(System.Windows.Forms.Cursor.Position);
            }
        }
        /// <summary>
        /// Sets the first focus only after the editor's document has fully loaded, using
        /// SendFocusToHTML to choose between the body and the To box.
        /// </summary>
        private void html_ReadyStateChanged(object sender, ReadyStateEventArgs e)
        {
            if (e.ReadyState == ReadyStates.Complete)
            {
                if (this.SendFocusToHTML)
                {
                    html.Select();
                    html.Focus();
                }
                else
                {
                    txtTo.Select();
                    this.txtTo.Focus();
                }
            }
        }


        /// <summary>
        /// Places the send-as and template combo boxes inside their toolbar container items when
        /// the toolbar loads them.
        /// </summary>
        private void Toolbar_ContainerLoadControl(object sender, System.EventArgs e)
        {
            DevComponents.DotNetBar.BaseItem mnu = sender as DevComponents.DotNetBar.BaseItem;
            if (mnu == null) { return; }

            switch (mnu.Name)
            {
                case "mnuSendAs":
                    (mnu as DevComponents.DotNetBar.ControlContainerItem).Control = cboSMTPServer;
                    break;
                case "cTemplate":
                    (mnu as DevComponents.DotNetBar.ControlContainerItem).Control = cboTemplate;
                    break;
            }
        }


        /// <summary>
        /// Selecting an email account makes its address the From address for send. Clearing the box
        /// falls back to the user's main address.
        /// </summary>
        private void cboSMTPServer_ValueChanged(object sender, System.EventArgs e)
        {
            if(!cboSMTPServer.IsNull)
                this.SendEmailAddress = SQLUtils.StringValue("SELECT EmailAddress FROM UserEmailSettings WHERE ID = '" + cboSMTPServer.Value + "'");
            else
				this.SendEmailAddress = User.EmailAddress;
        }
        #endregion

        /// <summary>
        /// Applies the chosen template: the subject box gets the template's subject and the editor
        /// body is replaced with the template body wrapped in a div. An empty selection or a
        /// missing template row leaves the message unchanged.
        /// </summary>
        private void cboTemplate_CloseUp(object sender, EventArgs e)
        {
            if (!cboTemplate.IsNull)
            {
                using (DataTable dt = SQLUtils.DataTable("SELECT Subject, Email FROM EmailTemplates WHERE ID = '" + cboTemplate.Value + "'"))
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtSubject.Text = ConvertEx.ToString(dt.Rows[0]["Subject"]);
                        html.Body = "<div>" + Caltanex.Text.HTML.Body(dt.Rows[0]["Email"]) + "</div>";
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the template box applies the template the same way closing the drop-down does.
        /// </summary>
        private void cboTemplate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cboTemplate_CloseUp(sender, EventArgs.Empty);
            }
        }
	}
}
