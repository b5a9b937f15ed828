/*
 * Moves mail between the local SQL Server tables and remote mail servers. The send pass reads each
 * Email row in the outbox folder, rebuilds it as a MailMessage with its stored attachments and
 * sends it over SMTP, falling back through the user's other configured servers, then moves the row
 * to the sent-items folder. The receive pass walks each active POP3 account of the current user,
 * downloads messages whose server ID is not yet stored, runs them through that account's filter
 * rules to pick a folder, member, person or project, and inserts the email and its attachments in
 * one transaction. The folder GUIDs given to the constructor are the state both passes write into,
 * and the SendingEmail and ReceivingEmail flags make an overlapping call of the same pass return
 * NoWorkToDo. The public methods clear Errors, run one or both passes and report through a
 * completion event whose flags say whether the pass succeeded and whether anything new was sent or
 * received.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RalbeZo.Net.Mail;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// Holds one user's folder GUIDs and raises progress, new-mail and completion events; the user
	/// and server settings come from the static User and the database, not from the instance.
	/// </summary>
	public class clsEmail
	{
        /// <summary>
        /// Outcome of one sync pass. The NewItems variants mean at least one message was sent or
        /// stored before the pass ended, so a partial failure can still report new items.
        /// NoWorkToDo matches no case in SendEmail or ReceiveEmail, so no event is raised for it,
        /// while SendReceive treats it as success with no new items.
        /// </summary>
        private enum ReturnResult
        {
            Successfull,
            UnSuccessfull,
            NoWorkToDo,
            SuccessfullNewItems,
            UnSuccessfullNewItems
        }

        #region Property
        /// <summary>
        /// Error text for the current pass, reset by each public method and passed to the
        /// completion event. ReceiveEmailSync decides between success and failure by whether this
        /// is empty, so text left by an earlier pass changes its result.
        /// </summary>
        private string Errors = "";
        /// <summary>
        /// Guard against overlapping sends: set when SendEmailSync starts and cleared in the
        /// finally of its main try, so a second call in the meantime returns NoWorkToDo instead of
        /// sending the outbox twice.
        /// </summary>
        private bool SendingEmail = false;
        /// <summary>
        /// Same guard for the receive pass, set and cleared inside ReceiveEmailSync.
        /// </summary>
        private bool ReceivingEmail = false;
        /// <summary>
        /// Default destination of received mail; ProcessRules starts from it and only replaces it
        /// when a rule or the spam test selects another target.
        /// </summary>
        private Guid InBox;
        /// <summary>
        /// Folder whose Email rows SendEmailSync treats as the queue of messages to send.
        /// </summary>
        private Guid OutBox;
        /// <summary>
        /// Folder that a row is moved to, with New cleared, once its message has been sent.
        /// </summary>
        private Guid SentItems;
        private Guid DeletedItems;
        private Guid Drafts;
        /// <summary>
        /// Guid.Empty here turns off the final junk move in ProcessRules; the five-argument
        /// constructor leaves it that way.
        /// </summary>
        private Guid JunkMail;
        #endregion

        #region Events
        /// <summary>
        /// Raised with a percentage and status text during both passes; handlers run synchronously
        /// on the thread doing the pass.
        /// </summary>
        public event UpdateEmailProgress Progress;
        public event EventSendComplete SendComplete;
        public event EventReceiveComplete ReceiveComplete;
        /// <summary>
        /// In this class it is raised only from SendReceive, after both passes, with one status
        /// covering both.
        /// </summary>
        public event EventSendReceiveComplete SendReceiveComplete;
        /// <summary>
        /// Raised once per stored incoming message with its target ID and new email ID;
        /// ReceiveEmailSync discards any exception a handler throws so the download loop goes on.
        /// </summary>
        public event NewEmailAdded NewEmail;
        #endregion

        #region constructors
        /// <summary>
        /// Five-folder form: with JunkMail empty, mail whose subject still carries the spam prefix
        /// stays wherever the rules put it.
        /// </summary>
        public clsEmail(Guid InBox, Guid OutBox, Guid SentItems, Guid DeletedItems, Guid Drafts)
        {
            //inicializamos los puntos de entrada y salieda al correo
            this.InBox = InBox;
            this.OutBox = OutBox;
            this.SentItems = SentItems;
            this.DeletedItems = DeletedItems;
            this.Drafts = Drafts;   // borradores serian los mensajes intermedios no enviados aun
            this.JunkMail = Guid.Empty;   // deshechados, snpam
        }

        /// <summary>
        /// Six-folder form; a non-empty JunkMail lets ProcessRules send mail whose subject still
        /// starts with the account's spam prefix to that folder.
        /// </summary>
        public clsEmail(Guid InBox, Guid OutBox, Guid SentItems, Guid DeletedItems, Guid Drafts, Guid JunkMail)
        {
            this.InBox = InBox;
            this.OutBox = OutBox;
            this.SentItems = SentItems;
            this.DeletedItems = DeletedItems;
            this.Drafts = Drafts;
            this.JunkMail = JunkMail;
        }
        #endregion

        #region Event Wrappers
        /// <summary>
        /// Each wrapper checks for subscribers before invoking, because raising an event with none
        /// attached would throw a NullReferenceException; they are virtual so a subclass can
        /// intercept the notification.
        /// </summary>
        protected virtual void OnUpdateEmailProgress(EmailProgressEventArgs e)
        {
            if (Progress != null)
                Progress(this, e);
        }

        /// <summary>
        /// Called after the message's transaction has committed and its event items exist, so a
        /// handler can already query the new row.
        /// </summary>
        protected virtual void OnNewEmail(NewEmailEventArgs e)
        {
            if (NewEmail != null)
                NewEmail(this, e);
        }

        /// <summary>
        /// Raised only by SendEmail; SendReceive reports through its combined event instead, so
        /// subscribers here do not hear about combined runs.
        /// </summary>
        protected virtual void OnEventSendComplete(SendReceiveEventStatus e)
        {
            if (SendComplete != null)
                SendComplete(this, e);
        }

        protected virtual void OnEventReceiveComplete(SendReceiveEventStatus e)
        {
            if (ReceiveComplete != null)
                ReceiveComplete(this, e);
        }

        protected virtual void OnEventSendReceiveComplete(SendReceiveEventStatus e)
        {
            if (SendReceiveComplete != null)
                SendReceiveComplete(this, e);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs the send pass and maps its result onto a SendComplete status. Going by SendReceive,
        /// the status arguments are success, new items received and new items sent, so a send sets
        /// only the third flag and the second is always false here.
        /// </summary>
        public void SendEmail()
        {
            // Cleared first so the event reports only errors from this pass.
            Errors = "";

            ReturnResult retVal = SendEmailSync(false);

            switch (retVal)
            {
                case ReturnResult.SuccessfullNewItems:
                    OnEventSendComplete(new SendReceiveEventStatus(true, false, true, string.Empty));
                    break;
                case ReturnResult.Successfull:
                    OnEventSendComplete(new SendReceiveEventStatus(true, false, false, string.Empty));
                    break;
                case ReturnResult.UnSuccessfull:
                    // Errors carries the text SendEmailSync appended, such as the server log of
                    // the last failed attempt.
                    OnEventSendComplete(new SendReceiveEventStatus(false, false, false, Errors));
                    break;
                case ReturnResult.UnSuccessfullNewItems:
                    OnEventSendComplete(new SendReceiveEventStatus(false, false, true, Errors));
                    break;
            }
        }

        /// <summary>
        /// Mirror of SendEmail for the POP3 pass: new items set the second status flag, for
        /// received mail, and the third stays false.
        /// </summary>
        public void ReceiveEmail()
        {
            Errors = "";

            ReturnResult retVal = ReceiveEmailSync(false);

            switch (retVal)
            {
                case ReturnResult.SuccessfullNewItems:
                    OnEventReceiveComplete(new SendReceiveEventStatus(true, true, false, string.Empty));
                    break;
                case ReturnResult.Successfull:
                    OnEventReceiveComplete(new SendReceiveEventStatus(true, false, false, string.Empty));
                    break;
                case ReturnResult.UnSuccessfull:
                    OnEventReceiveComplete(new SendReceiveEventStatus(false, false, false, Errors));
                    break;
                case ReturnResult.UnSuccessfullNewItems:
                    OnEventReceiveComplete(new SendReceiveEventStatus(false, true, false, Errors));
                    break;
            }
        }

        /// <summary>
        /// Runs send and then receive and folds both results into one status: success needs neither
        /// pass to fail, and each new-items flag comes from its own pass. For example, a send
        /// returning Successfull and a receive returning SuccessfullNewItems give the status (true,
        /// true, false). Errors is not cleared between the passes, so a failed send leaves text
        /// that makes ReceiveEmailSync return a failure result as well, and the event carries both
        /// passes' errors.
        /// </summary>
        public void SendReceive()
        {
            bool newItemsSend = false;
            bool newItemsRecieve = false;
            // Starts true so a pass returning Successfull or NoWorkToDo, which no case handles,
            // leaves it unchanged.
            bool successful = true;
            Errors = "";

            ReturnResult retVal = SendEmailSync(true);

            switch (retVal)
            {
                case ReturnResult.SuccessfullNewItems:
                    newItemsSend = true;
                    break;
                case ReturnResult.UnSuccessfull:
                    successful = false;
                    break;
                case ReturnResult.UnSuccessfullNewItems:
                    successful = false;
                    newItemsSend = true;
                    break;
            }

            // Receive runs even when sending failed, so incoming mail is still fetched while SMTP
            // is unreachable.
            retVal = ReceiveEmailSync(true);
            switch (retVal)
            {
                case ReturnResult.SuccessfullNewItems:
                    newItemsRecieve = true;
                    break;
                case ReturnResult.UnSuccessfull:
                    successful = false;
                    break;
                case ReturnResult.UnSuccessfullNewItems:
                    successful = false;
                    newItemsRecieve = true;
                    break;
            }

            OnEventSendReceiveComplete(new SendReceiveEventStatus(successful, newItemsRecieve, newItemsSend, Errors));
        }

        /// <summary>
        /// Parses a semicolon-separated list in the form ReturnAddressString writes, so stored
        /// recipients go back into a message: an entry with both parentheses becomes an address
        /// with a display name, and any other non-empty entry is added as it stands.
        /// </summary>
        internal static void AddRecipients(MailAddressCollection ac, string Addresses)
        {
            // Splitting on ';' leaves the space written after each separator at the start of the
            // next entry; the parenthesised branch trims it away.
            string[] sAdds = Addresses.Split(";".ToCharArray());
            foreach (string sAdd in sAdds)
                //están vacíos algunos e-mails? 
                if (sAdd != string.Empty)
                    if (sAdd.IndexOf("(") > -1 && sAdd.IndexOf(")") > -1)
                    {
                        string sEmail, sName;
                        // The address runs from after '(' to the second-to-last character, on the
                        // assumption that ')' ends the entry. For "AB (cd)" the length is 7 and
                        // '(' is at 3, so the substring starts at 4 with length 6 - 3 - 1 = 2,
                        // giving "cd".
                        sEmail = sAdd.Substring(sAdd.IndexOf("(") + 1, (sAdd.Length - 1) - sAdd.IndexOf("(") - 1);   // email
                        // The name stops one character before '(', dropping the space
                        // ReturnAddressString puts there: for "AB (cd)" it is Substring(0, 2),
                        // "AB".
                        sName = sAdd.Substring(0, sAdd.IndexOf("(") - 1);  // nombre
                        ac.Add(sEmail.Trim(), sName.Trim());
                    }
                    else
                        ac.Add(sAdd);
        }

        /// <summary>
        /// Builds the display form stored in the ToAddress and CC columns: "Name (address)" when
        /// the name is not blank, else the bare address, joined with "; ". AddRecipients reads this
        /// form back at send time, and ProcessRules matches To and CC rule terms against it, so a
        /// display name as well as an address can satisfy those rules.
        /// </summary>
        internal static string ReturnAddressString(MailAddressCollection ac)
        {
            // Nombre y Email en una unica cadena
            string sRetVal = string.Empty;

            // The name is trimmed for the test, so a name made only of spaces is treated as absent
            // and the bare address is written.
            foreach (MailAddress ma in ac)
                if (ma.Name.Trim() != string.Empty)
                    Caltanex.Text.StringEx.Append(ref sRetVal, ma.Name + " (" + ma.Address + ")", "; ", false);
                else
                    Caltanex.Text.StringEx.Append(ref sRetVal, ma.Address, "; ", false);

            return sRetVal;
        }
        #endregion

        #region Sync Methods
        /// <summary>
        /// Sends every row in the outbox folder, starting with the user's current SMTP server and
        /// moving through the user's other servers on failure, and moves each sent row to
        /// SentItems. The server index is not reset between messages, so once a fallback server is
        /// in use it stays in use for the rest of the outbox. The pass ends at the first message no
        /// remaining server can send, leaving it and any later rows in the outbox for the next
        /// pass.
        /// </summary>
        private ReturnResult SendEmailSync(bool SendReceive)
        {
            // -1 means the default server is in use; each failure raises it by one to index the
            // next entry of SMTPServersLeft.
            int iCurrentSMTP = -1;
            int totalEmails = 0;
            // One-based position of the message being sent, used only for progress text and
            // percentages.
            int CurrentEmailIndex = 1;
            // Set after the first successful send, so a later failure reports
            // UnSuccessfullNewItems.
            bool NewItems = false;
            // Checked before any database work, so an overlapping call touches nothing and
            // returns.
            if (SendingEmail)
                return ReturnResult.NoWorkToDo;
            SendingEmail = true;

            DataRow CurrentSMTP;
            DataRow[] SMTPServersLeft;
            MailMessage mm;
            // The same connection serves the server list query and the UPDATE that moves each sent
            // row, and it stays open for the whole pass.
            using (SqlConnection cn = new SqlConnection(Program.ConnectionString))
            using (DataTable dtServers = Caltanex.SQL.Utils.DataTable("SELECT * FROM UserEmailSettings WHERE UserID = '" + User.UserID + "'", cn))
            {
                OnUpdateEmailProgress(new EmailProgressEventArgs(0, "Sending"));
                using (SmtpClient sc = new SmtpClient())
                {
                    // *** Always write the log
                    sc.LogEnabled = true;
                    // An exception outside the per-message retry loop, such as a missing reply-to
                    // address or no server row matching the user's current server ID, reaches the
                    // outer catch and ends the pass.
                    try
                    {
                        // Checked before any message is read, so without a reply-to address the
                        // whole outbox stays queued and the thrown text becomes the error shown to
                        // the user.
                        if (ConvertEx.ToString(User.EmailAddress).Trim() == string.Empty)
                            throw new Exception("Your Employee account currently has no reply-to email address defined. As a result, email messages cannot be successfully sent.\r\nTo correct this, go into Employees and find yourself in the list and fill in your email address on the Contact Tab.");

                        // Select the default server...
                        CurrentSMTP = dtServers.Select("ID = '" + User.CurrentSTMPServer.ToString() + "'")[0];
                        // Get all of the rest of the servers
                        SMTPServersLeft = dtServers.Select("ID <> '" + User.CurrentSTMPServer.ToString() + "'");

                        // The count comes from a separate query and only feeds the progress text;
                        // with an empty outbox the loop body never runs, so the divisions by
                        // totalEmails below are not reached.
                        totalEmails = Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM Email WHERE FolderID = '" + OutBox + "'"));
                        // Iteramos en bandeja de salida
                        using (DataTable dt = SQLUtils.DataTable("SELECT * FROM Email WHERE FolderID = '" + OutBox + "'"))
                        {
                            foreach (DataRow r in dt.Rows)
                            {
                                // Percentage before sending is the number of messages already done
                                // over the total: with 4 queued, message 2 reports (2 - 1) / 4 =
                                // 25% here and 2 / 4 = 50% after it is sent.
                                OnUpdateEmailProgress(new EmailProgressEventArgs(Convert.ToInt32((Convert.ToDecimal(CurrentEmailIndex - 1) / Convert.ToDecimal(totalEmails)) * 100.00M), "Sending Message " + CurrentEmailIndex + "/" + totalEmails));
                                mm = new MailMessage();
                                // A null MessageType or type 2 means HTML, so only then does the
                                // stored Message column become the HTML body; the PlainText column
                                // is set as the text body in every case.
                                if (Validation.Null(r["MessageType"]) || ConvertEx.ToByte(r["MessageType"]) == 2)
                                    mm.BodyHtml = ConvertEx.ToString(r["Message"]);
                                mm.BodyText = ConvertEx.ToString(r["PlainText"]);
                                mm.Subject = ConvertEx.ToString(r["Subject"]);
                                // The recipient columns hold the "Name (address)" form that
                                // AddRecipients parses.
                                AddRecipients(mm.To, ConvertEx.ToString(r["ToAddress"]));
                                AddRecipients(mm.Cc, ConvertEx.ToString(r["CC"]));
                                AddRecipients(mm.Bcc, ConvertEx.ToString(r["BCC"]));
                                mm.FromAddress = ConvertEx.ToString(r["FromAddress"]);
                                // The sender address comes from the row, but the display name is
                                // rebuilt from the current user's first and last name, so queued
                                // messages go out under the signed-in user's name.
                                mm.FromName = Caltanex.Text.Parse.Name(User.FullName, NameParts.FirstName) + " " + Caltanex.Text.Parse.Name(User.FullName, NameParts.LastName);
                                // Attachments are read by the row's ID and attached once, before
                                // the retry loop, so a retry on another server sends the same
                                // message object.
                                using (DataTable dtAttachments = SQLUtils.DataTable("SELECT * FROM EmailAttachments WHERE EmailID = '" + r["ID"] + "'"))
                                {
                                    foreach (DataRow a in dtAttachments.Rows)
                                    {
                                        // Each stored blob is wrapped in a stream for the
                                        // attachment. Rows flagged HTMLAttachment become inline
                                        // parts with their stored ContentID so the HTML body's
                                        // cid: references can find them; ReceiveEmailSync sets
                                        // that flag when it stores the parts.
                                        MemoryStream ms = new MemoryStream((byte[])a["Attachment"]);
                                        Attachment at = Attachment.FromStream(ms);
                                        at.FileName = ConvertEx.ToString(a["FileName"]);
                                        if (ConvertEx.ToBool(a["HTMLAttachment"]))
                                        {
                                            at.IsInline = true;
                                            at.ContentID = ConvertEx.ToString(a["ContentID"]);
                                        }
                                        mm.Attachments.Add(at);
                                    }
                                }
                                // Retry loop for one message: each turn configures the client from
                                // CurrentSMTP and tries once. Success breaks out to the next row;
                                // failure either picks the next fallback server and loops, or ends
                                // the pass.
                                while (true)
                                {
                                    try
                                    {
                                        sc.Server = ConvertEx.ToString(CurrentSMTP["smtpServer"]);
                                        sc.Port = ConvertEx.ToInt(CurrentSMTP["SMTPPort"]);
                                        // The Timeout column is multiplied by 1000, so a value of
                                        // 30 sets the client timeout to 30000.
                                        sc.Timeout = ConvertEx.ToInt(CurrentSMTP["Timeout"]) * 1000;

                                        // For a secure server, implicit SSL on the configured port
                                        // is tried first; if that throws, a plain connection on
                                        // the same port is upgraded with StartTls, so one setting
                                        // covers both kinds of secure server.
                                        if (ConvertEx.ToBool(CurrentSMTP["SecureSMTP"]))
                                        {
                                            try
                                            {
                                                sc.SslPort = ConvertEx.ToInt(CurrentSMTP["SMTPPort"]);
                                                sc.SslConnect();
                                            }
                                            catch
                                            {
                                                sc.Connect();
                                                sc.StartTls();
                                            }
                                        }
                                        else
                                            sc.Connect();

                                        // Login is only sent when the server row says it requires
                                        // one.
                                        if (ConvertEx.ToBool(CurrentSMTP["RequiresSMTPLogin"]))
                                            sc.Login(ConvertEx.ToString(CurrentSMTP["smtpLogin"]), ConvertEx.ToString(CurrentSMTP["smtpPassword"]));
                                        sc.SendMessage(mm);

                                        // The row is moved to SentItems only after SendMessage
                                        // returns, so a message whose send throws stays in the
                                        // outbox folder.
                                        Caltanex.SQL.Utils.ExecuteCmd("UPDATE Email SET FolderID = '" + SentItems + "', New = 0 WHERE ID = '" + ConvertEx.ToString(r["ID"]) + "'", cn);
                                        // Todo el correo se envia con destino a la bandeja de salida. La funcion de enviar / respoder por defecto lo moviera a la carpeta "Enviados"
                                        OnUpdateEmailProgress(new EmailProgressEventArgs(Convert.ToInt32((Convert.ToDecimal(CurrentEmailIndex) / Convert.ToDecimal(totalEmails)) * 100.00M), "Sent..."));
                                        NewItems = true;
                                        CurrentEmailIndex++;
                                        break;
                                    }
                                    catch (Exception e)
                                    {
                                        // En caso de error ... intentamos un envio alternativo
                                        iCurrentSMTP++;
                                        // Diagnostics, including the SMTP log, go to the console;
                                        // only the last failure's text reaches Errors.
                                        Console.Write(e.Message + "\r\n" + e.StackTrace + "\r\n" + sc.LogText);
                                        // With two other servers: the first failure sets the index
                                        // to 0 and retries on SMTPServersLeft[0], the second sets
                                        // 1, and the third sets 2, which is not below Length 2, so
                                        // the error is recorded and the pass ends.
                                        if (iCurrentSMTP < SMTPServersLeft.Length)
                                        {
                                            CurrentSMTP = SMTPServersLeft[iCurrentSMTP];
                                            continue;
                                        }
                                        // The client's log is recorded instead of the exception
                                        // message whenever logging produced any text.
                                        if (ConvertEx.ToString(sc.LogText) == string.Empty)
                                            Caltanex.Text.StringEx.Append(ref Errors, "Send Error: " + e.Message, "\0");
                                        else
                                            Caltanex.Text.StringEx.Append(ref Errors, "Send Error: " + sc.LogText, "\0");
                                        if (NewItems)
                                            return ReturnResult.UnSuccessfullNewItems;
                                        return ReturnResult.UnSuccessfull;
                                    }
                                }
                            }
                        }
                        if (NewItems)
                            return ReturnResult.SuccessfullNewItems;
                        return ReturnResult.Successfull;
                    }
                    catch (Exception e)
                    {
                        // Failures before or between messages are recorded with the exception
                        // message only, since no send attempt's log applies.
                        Caltanex.Text.StringEx.Append(ref Errors, "Send Error: " + e.Message, "\0");
                        if (NewItems)
                            return ReturnResult.UnSuccessfullNewItems;
                        return ReturnResult.UnSuccessfull;
                    }
                    finally
                    {
                        // Runs on every return path inside the try, including the early returns
                        // from the retry loop, so the next SendEmailSync is not blocked.
                        SendingEmail = false;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses where an incoming message is stored and which rule matched. A subject starting
        /// with the spam prefix is stripped of every leading copy when the sender is not the user
        /// and is found among members, member persons, users or the whitelist. Then the account's
        /// rules are tested in the order the query returns them; a rule matches only if every
        /// non-empty condition passes, and the first match sets the target and ends the search.
        /// Finally a non-empty JunkMail overrides the target while the subject still starts with
        /// the prefix. LocationType becomes 1, 2 or 3 for member, person or project targets.
        /// </summary>
        private Guid ProcessRules(Guid ID, Guid EmailAccountID, string FromName, string FromAddress, string Message, ref string Subject, string ToAddress, string CCAddress, string SpamPrefix, ref Guid[] RulesMatched, ref int LocationType)
        {
            // InBox is the result when no rule matches and the junk test does not apply.
            Guid FolderID = InBox;

            // Procesar y filtrar elementos de correo
            
            // Strip out the SPAM tag from the subject...
            if (SpamPrefix != string.Empty && Subject.ToUpper().StartsWith(SpamPrefix.ToUpper()) && FromAddress.ToUpper() != User.EmailAddress.ToUpper())
            {
                // Only if it's from someone that we know...
                if (ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Members LEFT OUTER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE Members.Email = '" + Caltanex.SQL.Utils.SQLSafeString(FromAddress) + "' OR MemberPersons.Email = '" + Caltanex.SQL.Utils.SQLSafeString(FromAddress) + "'")) > 0 || ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE Email = '" + Caltanex.SQL.Utils.SQLSafeString(FromAddress) + "'")) > 0 || ConvertEx.ToInt(SQLUtils.Value("SELECT COUNT(*) FROM UserEmailWhiteList WHERE EmailAddress = '" + Caltanex.SQL.Utils.SQLSafeString(FromAddress) + "'")) > 0)
                    while (Subject.ToUpper().StartsWith(SpamPrefix.ToUpper()))
                        Subject = Subject.Remove(0, SpamPrefix.Length).Trim();
            }

            // Rule terms are compared without regard to case
            ToAddress = (ToAddress ?? string.Empty).ToUpper();
            // Null fields become empty strings, so an absent CC never throws and simply fails
            // every CC term.
            FromAddress = (FromAddress ?? string.Empty).ToUpper();
            CCAddress = (CCAddress ?? string.Empty).ToUpper();
            Message = (Message ?? string.Empty).ToUpper();

            //Process rules...
            ArrayList alMatches = new ArrayList();
            // Only rules of the account the message came from are loaded, keyed by that account's
            // settings row ID.
            using (DataTable dt = SQLUtils.DataTable("SELECT * FROM UserEmailSettingRules WHERE UserEmailID = '" + EmailAccountID + "'"))
            {
                foreach (DataRow r in dt.Rows)
                {
                    // Continue set to true means this rule has failed; every later condition block
                    // is skipped once it is set, and a rule that never sets it is a match.
                    bool Continue = false;

                    //TO --> contiene
                    if (!Continue && ConvertEx.ToString(r["To"]).Trim() != string.Empty)
                    {
                        // Like ... All have to match
                        string[] ToTerms = ConvertEx.ToString(r["To"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        // Terms are joined by |AND| in the column, so "ACME|AND|SALES" needs both
                        // "ACME" and "SALES" somewhere in the To text, names included.
                        foreach (string ToTerm in ToTerms)
                            if (ToAddress.IndexOf(ToTerm.Trim()) == -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // From -- contiene
                    if (!Continue && ConvertEx.ToString(r["From"]).Trim() != string.Empty)
                    {
                        // Like ... All have to match
                        string[] FromTerms = ConvertEx.ToString(r["From"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        foreach (string FromTerm in FromTerms)
                            if (FromAddress.IndexOf(FromTerm.Trim()) == -1 && FromAddress.IndexOf(FromTerm) == -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // CC --> contiene
                    if (!Continue && ConvertEx.ToString(r["CC"]).Trim() != string.Empty)
                    {
                        // Like ... All have to match.. 
                        string[] CCTerms = ConvertEx.ToString(r["CC"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        // The CC text may be empty for mail without copies, in which case any CC
                        // term fails the rule.
                        foreach (string CCTerm in CCTerms)
                            if (CCAddress.IndexOf(CCTerm.Trim()) == -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // Body -- contiene
                    if (!Continue && ConvertEx.ToString(r["Body"]).Trim() != string.Empty)
                    {
                        // Like .. All have to match
                        string[] BodyTerms = ConvertEx.ToString(r["Body"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        // Message is the HTML body when there is one, so body terms can also match
                        // text inside HTML markup.
                        foreach (string BodyTerm in BodyTerms)
                            if (Message.IndexOf(BodyTerm.Trim()) == -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // NotTo --> No contiene
                    if (!Continue && ConvertEx.ToString(r["NotTo"]).Trim() != string.Empty)
                    {
                        // Like ... None may match
                        string[] NotToTerms = ConvertEx.ToString(r["NotTo"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        // Negative conditions fail the rule when any single term is found, so
                        // "A|AND|B" in NotTo excludes messages addressed to either.
                        foreach (string NotToTerm in NotToTerms)
                            if (ToAddress.IndexOf(NotToTerm.Trim()) > -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // NotFrom --> No contiene
                    if (!Continue && ConvertEx.ToString(r["NotFrom"]).Trim() != string.Empty)
                    {
                        // Like ... None may match
                        string[] NotFromTerms = ConvertEx.ToString(r["NotFrom"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        foreach (string NotFromTerm in NotFromTerms)
                            if (FromAddress.IndexOf(NotFromTerm.Trim()) > -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // NotCC --> No contiene
                    if (!Continue && ConvertEx.ToString(r["NotCC"]).Trim() != string.Empty)
                    {
                        // No hay que contener
                        string[] NotCCTerms = ConvertEx.ToString(r["NotCC"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        foreach (string NotCCTerm in NotCCTerms)
                            if (CCAddress.IndexOf(NotCCTerm.Trim()) > -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // NotBody  --> No contiene
                    if (!Continue && ConvertEx.ToString(r["NotBody"]).Trim() != string.Empty)
                    {
                        // Like .. No match
                        string[] NotBodyTerms = ConvertEx.ToString(r["NotBody"]).Trim().ToUpper().Split(new string[] { "|AND|" }, StringSplitOptions.None);
                        foreach (string NotBodyTerm in NotBodyTerms)
                            if (Message.IndexOf(NotBodyTerm.Trim()) > -1)
                            {
                                Continue = true;
                                break;
                            }
                    }

                    // Reached only when no condition failed; a rule with every condition column
                    // blank therefore matches any message.
                    if (!Continue)
                    {
                        // ****************************************
                        // *** When a filter rule is matched... ***
                        // ****************************************
                        if (!Validation.Null(r["MoveToFolderID"]))
                            FolderID = (Guid)r["MoveToFolderID"];
                        else if (!Validation.Null(r["MoveToMemberID"]))
                        {
                            // Objetivo del correo
                            // Determinar organización o persona de correo
                            if (SQLUtils.IntValue("SELECT COUNT(*) FROM Members WHERE ID = '" + r["MoveToMemberID"] + "'") > 0)
                            {
                                // The Members table is checked first, so an ID present in both
                                // tables is treated as a member; the target ID itself is stored in
                                // FolderID.
                                FolderID = (Guid)r["MoveToMemberID"];
                                LocationType = 1;
                            }
                            else if (SQLUtils.IntValue("SELECT COUNT(*) FROM MemberPersons WHERE ID = '" + r["MoveToMemberID"] + "'") > 0)
                            {
                                // If the ID is in neither table, FolderID keeps its earlier value
                                // and LocationType stays as passed in, yet the rule still counts
                                // as matched.
                                FolderID = (Guid)r["MoveToMemberID"];
                                LocationType = 2;
                            }
                        }
                        //Proyecto ... Un correo a un proyecto en especifico ...
                        else if (!Validation.Null(r["MoveToProjectID"]))
                        {
                            // Project targets use LocationType 3, and a folder target leaves
                            // LocationType at its passed-in value.
                            FolderID = (Guid)r["MoveToProjectID"];
                            LocationType = 3;
                        }
                        // Only the first matching rule is recorded and applied, so RulesMatched
                        // holds at most one ID.
                        alMatches.Add(r["ID"]);
                        break;
                    }
                }
            }
                // Coreo no deseado
            if (JunkMail != Guid.Empty && SpamPrefix != string.Empty && Subject.ToUpper().StartsWith(SpamPrefix.ToUpper()))
                    FolderID = JunkMail;
                
            // Built from the local list, so it is empty rather than null when no rule matched and
            // the caller can loop over it directly.
            RulesMatched = (Guid[])alMatches.ToArray(typeof(Guid));
            return FolderID;
        }

        /// <summary>
        /// Downloads new mail from each of the user's active POP3 accounts in turn. For each
        /// message the server's message ID is compared with the stored ServerID; only unseen
        /// messages are downloaded and stored, and then the account's leave-on-server and
        /// remove-after settings are applied to seen and unseen messages alike. Failures are
        /// recorded per message, per account or for the whole pass, so one bad message or account
        /// does not stop the others, and the result depends on whether Errors is empty at the end.
        /// </summary>
        private ReturnResult ReceiveEmailSync(bool SendReceive)
        {
            // Set on the first new message downloaded, and decides between the NewItems and plain
            // results at the end.
            bool NewItems = false;
            //Conexion SQLServer
            SqlCommand at = null;
            // One connection serves the account query, the stored-date lookups and every insert
            // transaction of the pass.
            using (SqlConnection cn = SQLUtils.Connection)
            
                //alemacenar todos los campos de la tabla UserEmailSettings
                using (DataTable dtEmailSettings = Caltanex.SQL.Utils.DataTable("SELECT * FROM UserEmailSettings WHERE UserID = '" + User.UserID + "' AND Active = 1", cn))
                {
                    // Unlike the send pass, the guard is checked after the account query, so an
                    // overlapping call still runs that query but returns before touching any
                    // server.
                    if (ReceivingEmail)
                        return ReturnResult.NoWorkToDo;
                    ReceivingEmail = true;
                    OnUpdateEmailProgress(new EmailProgressEventArgs(0, "Receiving"));
                    try
                    {
                        for (int i = 0; i < dtEmailSettings.Rows.Count; i++)
                        {
                            // A new POP3 client per account, disposed at the end of that account's
                            // turn.
                            using (Pop3Client p = new Pop3Client())
                            {
                                // Covers connecting and login; a failure there is recorded under
                                // the account name and the loop moves on to the next account.
                                try
                                {
                                    // The Timeout column is multiplied by 1000, as for SMTP, so 30
                                    // becomes 30000.
                                    p.Timeout = ConvertEx.ToInt(dtEmailSettings.Rows[i]["Timeout"]) * 1000;
                                    OnUpdateEmailProgress(new EmailProgressEventArgs(0, "Logging in to " + ConvertEx.ToString(dtEmailSettings.Rows[i]["Name"]) + "..."));
                                    p.Server = ConvertEx.ToString(dtEmailSettings.Rows[i]["pop3Server"]);
                                    p.Port = ConvertEx.ToInt(dtEmailSettings.Rows[i]["POP3Port"]);
                                    // Secure POP uses implicit SSL only; unlike the send pass
                                    // there is no StartTls fallback.
                                    if (ConvertEx.ToBool(dtEmailSettings.Rows[i]["SecurePOP"]))
                                        p.SslConnect();
                                    else
                                        p.Connect();  
                                    
                                    //LOGIN
                                    p.Login(ConvertEx.ToString(dtEmailSettings.Rows[i]["pop3Login"]), ConvertEx.ToString(dtEmailSettings.Rows[i]["pop3Password"]));
                                    OnUpdateEmailProgress(new EmailProgressEventArgs(0, "Retrieving Message Information..."));
                                    // Select all messages ...
                                    try
                                    {
                                        // Messages are addressed by zero-based index, and
                                        // MessageCount is read again on every iteration.
                                        for (int iMessage = 0; iMessage < p.MessageCount; iMessage++)
                                        {
                                            // Get the message ID first
                                            string MessageID = null;
                                            // If the server cannot give an ID, a fresh GUID is
                                            // used, which matches no stored ServerID, so such a
                                            // message is downloaded and stored again on each pass
                                            // while it stays on the server.
                                            try
                                            {
                                                MessageID = p.GetMessageID(iMessage);
                                            }
                                            catch
                                            {
                                                MessageID = Guid.NewGuid().ToString();
                                            }
                                            // Check the local database...
                                            if (Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) AS theCount FROM Email WHERE ServerID = '" + Caltanex.SQL.Utils.SQLSafeString(MessageID) + "'")) == 0)
                                            {
                                                // Retrieve the whole message
                                                MailMessage m = p.GetMessage(iMessage);
                                                // An exception while storing this message is added
                                                // to Errors and the loop goes on with the next
                                                // index; the deletion rules for it are skipped
                                                // because they sit inside this try.
                                                try
                                                {
                                                    DateTime dt;
                                                    try
                                                    {
                                                        // Validate the date
                                                        dt = m.Date;
                                                        // Dates more than a year before now are replaced
                                                        // with the current time, and so is any date that
                                                        // throws when read.
                                                        if (dt < DateTime.Now.AddYears(-1))
                                                        {
                                                            dt = DateTime.Now;
                                                            //debug code
                                                            using (FileStream s = new FileStream("c:\\gmail.eml", FileMode.Create))
                                                            {
                                                                p.GetMessageTo(iMessage, s);
                                                                s.Flush();
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        //Well if we can't validate the date this is our way out. It's a failsafe for badly written email from servers.
                                                        dt = DateTime.Now;
                                                    }
                                                    //Store the message locally
                                                    string Name = string.Empty;
                                                    // Set before the sender check, so a message skipped
                                                    // for having no sender name or address still counts
                                                    // as a new item.
                                                    NewItems = true;

                                                    // The sender's display name is preferred and the
                                                    // address stands in when it is blank; a message with
                                                    // neither is not stored but still goes through the
                                                    // deletion rules below.
                                                    if (ConvertEx.ToString(m.From.Name).Trim() != string.Empty)
                                                        Name = m.From.Name;
                                                    else
                                                        Name = m.From.Address;
                                                    //Continue with valid emails
                                                    if (ConvertEx.ToString(Name).Trim() != string.Empty)
                                                    {
                                                        // Calculate the rest of the stuff...
                                                        byte MessageType = Convert.ToByte(2);
                                                        string Message = string.Empty;

                                                        // An empty HTML body selects the plain text and
                                                        // MessageType 1; otherwise the HTML is stored with
                                                        // type 2, the value SendEmailSync treats as HTML.
                                                        if (ConvertEx.ToString(m.BodyHtml).Trim() == string.Empty)
                                                        {
                                                            MessageType = 1;
                                                            Message = m.BodyText;
                                                        }
                                                        else
                                                        {
                                                            Message = m.BodyHtml;
                                                        }
                                                        // Starts from all attachments and subtracts inline
                                                        // images and unnamed parts, so the stored
                                                        // Attachments flag reflects parts a user would open:
                                                        // a message with one cid-referenced logo and one
                                                        // named document gives 2 - 1 = 1 and sets the flag.
                                                        int AttachmentCount = m.Attachments.Count;
                                                        //InLine items ...
                                                        StringCollection sc = new StringCollection();
                                                        //see if the the HTML has any embedded images/media/objects... 
                                                        if (MessageType == 2)
                                                        {
                                                            //Get all the tags in the HTML body that start with IMG or BODY
                                                            MatchCollection mc = Regex.Matches(Message, @"<[\s!]*(IMG|BODY)(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
                                                            //Iterated through the matches
                                                            foreach (Match m1 in mc)
                                                            {
                                                                //If the SRC attribute or BG is populated (yeah I know it's deprecated in HTML 4.0) and begins with CID:
                                                                //then this attachment appears to only be an embedded image or media resource
                                                                string s = Caltanex.Text.HTML.TagAttribute(m1.Value, "SRC");
                                                                // Content IDs are kept upper-cased with "CID:"
                                                                // removed, so "cid:img1" is stored as "IMG1" to
                                                                // compare with each attachment's upper-cased
                                                                // ContentID; BACKGROUND is only read when SRC is not
                                                                // a cid reference.
                                                                if (!Validation.Empty(s) && s.ToUpper().StartsWith("CID:"))
                                                                    sc.Add(s.ToUpper().Replace("CID:", ""));
                                                                else
                                                                {
                                                                    s = Caltanex.Text.HTML.TagAttribute(m1.Value, "BACKGROUND");
                                                                    if (!Validation.Empty(s) && s.ToUpper().StartsWith("CID:"))
                                                                        sc.Add(s.ToUpper().Replace("CID:", ""));
                                                                }
                                                            }
                                                        }
                                                        //remove the inline attachments from the attachment total
                                                        foreach (Attachment a in m.Attachments)
                                                        {
                                                            // Unnamed parts are discounted unless they are
                                                            // attached messages, which get a file name from the
                                                            // subject when stored.
                                                            if (!Validation.Empty(a.ContentID) && sc.Contains(a.ContentID.ToUpper()))
                                                                AttachmentCount--;
                                                            else if (a.FileName == string.Empty && a.ContentType.ToLower() != "message/rfc822")
                                                                AttachmentCount--;
                                                        }
                                                        // Cada email que se recibe se le asigna un "Id generico"... y se almacena en "ID" ver base de datos de los emails
                                                        Guid ID = Guid.NewGuid();  // "Id Generico"

                                                        // High priority maps to 2, Low to 1, and anything
                                                        // else, Normal included, to 0.
                                                        int Importance = 0;
                                                        switch (m.Priority)
                                                        {
                                                            case MailPriority.High:
                                                                Importance = 2;
                                                                break;
                                                            case MailPriority.Low:
                                                                Importance = 1;
                                                                break;
                                                            default:
                                                                Importance = 0;
                                                                break;
                                                        }

                                                        string Subject = m.Subject;
                                                        // Subjects longer than 254 characters are cut before
                                                        // rule processing and the insert.
                                                        if (Subject.Length > 254)
                                                            Subject = Subject.Substring(0, 254);

                                                        // To and CC are stored, and matched by rules, in the
                                                        // "Name (address)" form that AddRecipients reads
                                                        // back.
                                                        string ToAddress = ReturnAddressString(m.To);
                                                        string CCAddress = ReturnAddressString(m.Cc);

                                                        Guid[] RulesMatched = null;
                                                        int LocationType = 0;
                                                        // Subject is passed by ref because ProcessRules may
                                                        // strip the spam prefix, and the stripped subject is
                                                        // what gets stored; From rules see the sender's
                                                        // address, not the display name.
                                                        Guid FolderID = ProcessRules(ID, (Guid)dtEmailSettings.Rows[i]["ID"], Name.Trim(), m.From.Address, Message, ref Subject, ToAddress, CCAddress, ConvertEx.ToString(dtEmailSettings.Rows[i]["SpamPrefix"]).Trim(), ref RulesMatched, ref LocationType);
                                                        //Guardamos en la base de datos ...
                                                        using (Caltanex.SQL.SQLTransactionEx t = new SQLTransactionEx(cn))
                                                        {
                                                            // Insert the main email item...
                                                            t.AddCommand("INSERT INTO Email (ID, FolderID, ServerID, Importance, Message, Date, Subject, FromName, FromAddress, Attachments, ToAddress, CC, New, UserID, MessageType, ModifiedByID, LocationType) VALUES ('" + ID + "', '" + FolderID + "', '" + Caltanex.SQL.Utils.SQLSafeString(MessageID) + "', " + Importance + ", '" + Caltanex.SQL.Utils.SQLSafeString(Message) + "', '" + dt.ToString("yyyy-MM-dd hh:mm:ss tt") + "', '" + Caltanex.SQL.Utils.SQLSafeString(Subject) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Name) + "', '" + Caltanex.SQL.Utils.SQLSafeString(m.FromAddress.Replace("[", "").Replace("]", "")) + "', " + Caltanex.ConvertEx.ToZeroOne(AttachmentCount > 0) + ", '" + Caltanex.SQL.Utils.SQLSafeString(ToAddress) + "', '" + Caltanex.SQL.Utils.SQLSafeString(CCAddress) + "', 1, '" + User.UserID + "', " + MessageType + ", '" + User.UserID + "', " + LocationType + ")");
                                                            //Insert the attachments
                                                            foreach (Attachment a in m.Attachments)
                                                            {
                                                                //Populate the filename if it's an RFC822 message
                                                                string sFileName = string.Empty;
                                                                // Attached messages have no file name of their own,
                                                                // so one is built from the outer message's subject
                                                                // plus ".eml".
                                                                if (a.ContentType.ToLower() == "message/rfc822")
                                                                    sFileName = Validation.ReturnValidFileName(m.Subject + ".eml");
                                                                else
                                                                    sFileName = Validation.ReturnValidFileName(a.FileName);
                                                                // Attachments whose file name Validation.Attachment
                                                                // rejects are not stored, though they still counted
                                                                // toward the Attachments flag computed earlier.
                                                                if (Validation.Attachment(sFileName))
                                                                {
                                                                    // The binary data goes in as the @Attachment
                                                                    // parameter while the text fields are written into
                                                                    // the SQL; HTMLAttachment comes from the cid list,
                                                                    // which is how SendEmailSync later knows to send the
                                                                    // part inline.
                                                                    at = new SqlCommand("INSERT INTO EmailAttachments (EmailID, FileName, Attachment, ModifiedByID, HTMLAttachment, ContentID) VALUES ('" + ID + "', '" + Caltanex.SQL.Utils.SQLSafeString(sFileName) + "', @Attachment, '" + User.UserID + "', " + Caltanex.ConvertEx.ToZeroOne(sc.Contains(a.ContentID.ToUpper())) + ", '" + Caltanex.SQL.Utils.SQLSafeString(a.ContentID) + "')", cn);
                                                                    at.Parameters.Add(new SqlParameter("@Attachment", a.Data.ToArray()));
                                                                    t.AddCommand(at);
                                                                }
                                                            }
                                                            //cpmitcf cambios en bbdd
                                                            t.Commit();
                                                        }
                                                        // Event items are created only after the commit,
                                                        // once per matched rule, so at most once per message
                                                        // since ProcessRules records a single rule.
                                                        foreach (Guid id in RulesMatched)
                                                            clsEvolution.CreateEventItems(null, ID, id, EventItemTypes.Email);

                                                        // New item...
                                                        try { OnNewEmail(new NewEmailEventArgs(FolderID, ID)); }
                                                        catch { }
                                                    }

                                                    //Borra el mensaje del servidor o no
                                                    // Even if the item was null... if we're leaving it on the server.. let's do a cleanup...
                                                    if (!ConvertEx.ToBool(dtEmailSettings.Rows[i]["LeaveOnServer"]))
                                                        p.DeleteMessage(iMessage);
                                                    else if (ConvertEx.ToBool(dtEmailSettings.Rows[i]["RemoveAfter"]) && m.ReceivedDate < DateTime.Today.AddDays(ConvertEx.ToInt(dtEmailSettings.Rows[i]["RemoveAfterDays"]) * -1))
                                                        p.DeleteMessage(iMessage);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Errors is extended here, so the end-of-pass test
                                                    // returns a failure result even though later
                                                    // messages are still processed.
                                                    Errors = Errors + "Error Receiving Mail: " + ex.Message + "\0";
                                                }
                                            }
                                            else
                                            {
                                                // We've already brought this item down...

                                                // Remove the message from the server...
                                                if (!ConvertEx.ToBool(dtEmailSettings.Rows[i]["LeaveOnServer"]))
                                                    p.DeleteMessage(iMessage);
                                                else if (ConvertEx.ToBool(dtEmailSettings.Rows[i]["RemoveAfter"]) && (DateTime)Caltanex.SQL.Utils.Value("SELECT [Date] FROM Email WHERE ServerID = '" + Caltanex.SQL.Utils.SQLSafeString(p.GetMessageID(iMessage)) + "'", cn) < DateTime.Today.AddDays(ConvertEx.ToInt(dtEmailSettings.Rows[i]["RemoveAfterDays"]) * -1))
                                                    p.DeleteMessage(iMessage);
                                            }
                                            // Percentage is messages handled over the server's
                                            // count, and the zero check keeps the division safe:
                                            // with 8 messages, finishing index 3 reports 4/8 and
                                            // 50%.
                                            if (p.MessageCount > 0)
                                                OnUpdateEmailProgress(new EmailProgressEventArgs(Convert.ToInt32((Convert.ToDecimal(iMessage + 1) / Convert.ToDecimal(p.MessageCount)) * 100.00M), dtEmailSettings.Rows[i]["Name"].ToString() + ": Receiving " + (iMessage + 1) + "/" + p.MessageCount));
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        //captura el codigo del error
                                        Caltanex.Text.StringEx.Append(ref Errors, e.Message, "\0");
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Recorded with the account's Name so the user can tell which
                                    // account failed; the loop then goes on to the next account.
                                    Caltanex.Text.StringEx.Append(ref Errors, dtEmailSettings.Rows[i]["Name"].ToString() + ":Login to POP3 Server Failed: " + e.Message, "\0");
                                }
                            }
                        }
                        // Errors may still hold text from an earlier send when called from
                        // SendReceive, since only the public methods clear it.
                        if (Errors == string.Empty)
                        {
                            if (NewItems)
                                return ReturnResult.SuccessfullNewItems;
                            return ReturnResult.Successfull;
                        }
                        else
                        {
                            if (NewItems)
                                return ReturnResult.UnSuccessfullNewItems;
                            return ReturnResult.UnSuccessfull;
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures outside the per-account handling end the pass; the new-items
                        // result still reports messages already stored.
                        Caltanex.Text.StringEx.Append(ref Errors, e.Message, "\r\n");
                        if (NewItems)
                            return ReturnResult.UnSuccessfullNewItems;
                        return ReturnResult.UnSuccessfull;
                    }
                    finally
                    {
                        // Runs on every return path after the guard, so the next receive is not
                        // blocked.
                        ReceivingEmail = false;
                    }
                }
        }
        #endregion   
    }
}
