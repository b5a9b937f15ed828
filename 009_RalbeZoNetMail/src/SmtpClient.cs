using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Specialized;

namespace RalbeZo.Net.Mail
{
	/// <summary>
	/// The SmtpClient provides methods to interact with any mail server supporting
	/// SMTP. RFC 2554 (SMTP Service Extension for Authentication) is supported.
	/// The SmtpClient also provides methods
	/// to send mail directly through recipients mail servers.
	/// </summary>
	public sealed class SmtpClient : IDisposable
	{
		#region Variables
		private MxLookup mx = null;
		private SmtpConnection client = null;
		private bool ssl = false;
		private string host = null;
		private int sendPort = 25;
		private int sslPort = 465;
		private string domain = null;
		private MergeLogger log;

		private string from = null;
		private StringCollection extensions = new StringCollection();
		#endregion

		internal MergeLogger Log
		{
			get
			{
				return log;
			}
			set
			{
				if ( value == null )
					throw new ArgumentNullException("LogClass");

				log = value;
			}
		}

		/// <summary>
		/// Gets or sets the domain name.
		/// 
		/// The domain name of the sending client is sent
		/// with the HELO and EHLO command. If the domain
		/// is empty the local host name is sent.
		/// </summary>
		public string Domain
		{
			get
			{
				if ( domain != null )
					return domain;
				else
					return "";
			}
			set
			{
				domain = value;
			}
		}

		internal void ResetSession()
		{
			client.ResetStream();
		}

		/// <summary>
		/// Initializes SSL connection.
		/// 
		/// SSL should be started right after connecting to the
		/// host and before any other command.
		/// </summary>
		public void StartTls()
		{
			WriteCommand("STARTTLS");
			ExpectReply(220);
			ResetSession();
			SslClientHello();
		}

		public void AddDnsServers(string servers)
		{
			DnsResolver.AddServers(servers);

		}

		/// <summary>
		/// Configures timeout to use when caching retrieved DNS records.
		/// </summary>
		public int DnsCacheTimeout
		{
			get
			{
				return DnsResolver.CacheTimeout;
			}
			set
			{
				DnsResolver.CacheTimeout = value;
			}
		}

		public int DnsCacheEnabled
		{
			get
			{
				return DnsResolver.CacheTimeout;
			}
			set
			{
				DnsResolver.CacheTimeout = value;
			}
		}

		/// <summary>
		/// Configures the number of times to retry sending
		/// the DNS lookup command.
		/// </summary>
		public int DnsRetries
		{
			get
			{
				return DnsResolver.Retries;
			}
			set
			{
				DnsResolver.Retries = value;
			}
		}

		/// <summary>
		/// Sets the number of milliseconds to wait for a response.
		/// </summary>
		public int DnsTimeout
		{
			get
			{
				return DnsResolver.Timeout;
			}
			set
			{
				DnsResolver.Timeout = value;
			}
		}
		/// <summary>
		/// Gets the collection of supported DNS servers.
		/// </summary>
		public StringCollection DnsServers
		{
			get
			{
				return DnsResolver.Servers;
			}
		}

		internal MxLookup DnsResolver
		{
			get
			{
				if ( mx == null )
					mx = new MxLookup();

				return mx;
			}
			set
			{
				mx = value;
			}
		}

		/// <summary>
		/// Sends the specified message directly using MX records.
		/// </summary>
		public void DirectSend(MailMessage message)
		{
			MimePart mime = message.RenderMimePart();

			foreach ( MailAddress address in message.To )
				DirectSend(message.From, mime, address);

			foreach ( MailAddress address in message.Cc )
				DirectSend(message.From, mime, address);

			foreach ( MailAddress address in message.Bcc )
				DirectSend(message.From, mime, address);
		}

		/// <summary>
		/// This method is obsolete.  Use the <c>Dispose()</c> method instead.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		private void DirectSend(MailAddress fromAddress, MimePart mime, MailAddress toAddress)
		{
			MxRecord[] mxRecords = DnsResolver.GetMxRecords(toAddress);

			if ( (mxRecords).Length == 0 )
				throw new MailException("Unable to connect to MX records", toAddress.Address);

			Exception ex = null;
			SmtpClient c = new SmtpClient();

			// attempt to send with any available MX records	
			foreach ( MxRecord rec in mxRecords )
			{
				try
				{
					c.Connect(rec.Server, Domain);
					c.DirectSendDataTransfer(fromAddress, mime, toAddress);

					return;
				}
				catch ( Exception e )
				{
					ex = e;
				}
				finally
				{
					try
					{
						c.Close();
					}
					catch
					{
					}
				}
			}

			if ( ex != null )
				throw ex;
		}

		/// <summary>
		/// Sends the specified message directly with the specified recipient using MX records.
		/// </summary>
		public void DirectSend(MailMessage message, MailAddress address)
		{
			DirectSend(message.From, message.RenderMimePart(), address);
		}

		#region Constructors
		/// <summary>
		/// Creates a new instance of the SmtpClient class.
		/// </summary>
		public SmtpClient()
		{
			LicenseContext.Validate(typeof(MailMessage));

			client = new SmtpConnection(sendPort = 25);
			log = new MergeLogger(this);
			sslPort = 465;
		}
		#endregion

		#region LogChanged event
		/// <summary>
		/// Event is raised when a command or response is written to the log.
		/// </summary>
		public event EventHandler LogChanged
		{
			add
			{
				log.LogChanged += value;
			}
			remove
			{
				log.LogChanged -= value;
			}
		}
		#endregion

		#region LogFileName
		/// <summary>
		/// Gets or sets the name of the log file.
		/// </summary>
		public string LogFileName
		{
			get
			{
				return Log.LogFileName;
			}
			set
			{
				Log.LogFileName = value;
			}
		}
		#endregion

		#region LastLogEntry
		/// <summary>
		/// Gets the last log entry.
		/// </summary>
		public string LastLogEntry
		{
			get
			{
				return Log.LastLogEntry;
			}
		}
		#endregion

		#region LogText
		/// <summary>
		/// Gets all of the log as a string.
		/// </summary>
		public string LogText
		{
			get
			{
				return Log.LogText;
			}
		}
		#endregion

		#region LogEnabled
		/// <summary>
		/// Enable or disable logging.
		/// </summary>
		public bool LogEnabled
		{
			get
			{
				return Log.LogEnabled;
			}
			set
			{
				Log.LogEnabled = value;
			}
		}
		#endregion

		#region LogOverwrite
		/// <summary>
		/// Gets/Sets whether the log file should be overwritten or appended to.
		/// </summary>
		public bool LogOverwrite
		{
			get
			{
				return Log.LogOverwrite;
			}
			set
			{
				Log.LogOverwrite = value;
			}
		}
		#endregion

		#region ReadTimeout
		/// <summary>
		/// Sets the number of milliseconds that the client will wait for a
		/// response from the server.
		/// </summary>
		public int Timeout
		{
			get
			{
				return client.ReadTimeout;
			}
			set
			{
				client.ReadTimeout = value;
			}
		}
		#endregion

		private void LogAction(string text)
		{
			log.Write(text);
		}

		#region Port
		/// <summary>
		/// Gets or sets the send port the client will connect to.
		/// </summary>
		public int Port
		{
			get
			{
				return sendPort;
			}
			set
			{
				sendPort = value;
			}
		}
		#endregion

		#region From
		/// <summary>
		/// Gets or sets the address to be sent in the MAIL FROM command. This is useful
		/// if a SMTP page or server requires authentication from the MIME MAIL FROM.
		/// 
		/// The MAIL FROM SMTP command is a required command by all mail servers, typically,
		/// the address used in MAIL FROM is the same as the "Sender:" header.
		/// </summary>
		public string From
		{
			get
			{
				if ( from != null )
					return from;

				return "";
			}
			set
			{
				from = value;
			}
		}

		#endregion

		#region Server
		/// <summary>
		/// Gets or sets the SMTP server to use when connecting.
		/// </summary>
		public string Server
		{
			get
			{
				if ( host != null )
					return host;

				return "";
			}
			set
			{
				host = value;
			}
		}
		#endregion

		internal bool IsTlsActive
		{
			get
			{
				return ssl;
			}
		}

		#region SendCommand Methods
		/// <summary>
		/// Sends the specified commands to the host simultaneously.
		/// </summary>
		/// <param name="args">Commands to be sent to the remote host.</param>
		private void WriteCommand(params string[] args)
		{
			foreach ( string arg in args )
				if ( arg != null && arg.IndexOfAny(new char[] { '\r', '\n' }) >= 0 )
					throw new ArgumentException("Line breaks are not allowed in SMTP commands.");

			client.SendCommand(args);
			log.WriteClientAction();
			LogAction(String.Join(" ", args));
		}
		#endregion

		#region Login methods
		private void LoginLogin(LoginRequest info)
		{
			WriteCommand("AUTH LOGIN");
			ExpectReply(334);

			WriteCommand(AuthEncoder.ToBase64(info.username));
			ExpectReply(334);

			if ( client.HasPendingData(500) )
				client.DiscardPendingData();

			client.SendCommand(AuthEncoder.ToBase64(info.password));
			log.WriteClientAction();
			LogAction("********");
			ExpectReply(235);

			if ( client.HasPendingData(500) )
				client.DiscardPendingData();
		}

		private void LoginCramMd5(LoginRequest info)
		{
			WriteCommand("AUTH CRAM-MD5");
			SmtpReply r = GetResponse();

			// check for invalid response
			VerifyReply(r, 334);

			WriteCommand(AuthEncoder.CramMd5(r.Text, info.username, info.password));
			ExpectReply(235);
		}

		private void ProcessLogin(LoginRequest info)
		{
			switch ( info.mechanism )
			{
				case SaslMechanism.Login:
					LoginLogin(info);
					break;
				case SaslMechanism.CramMD5:
					LoginCramMd5(info);
					break;
				case SaslMechanism.Automatic:
					LoginAuto(info);
					break;
				case SaslMechanism.None:
					if ( extensions.Count > 0 )
						LoginAuto(info);
					else
						throw new MailException("Unsupported SASL mechanism", info.mechanism.ToString());
					break;
				default:
					throw new MailException("Unsupported SASL mechanism", info.mechanism.ToString());
			}
		}

		/// <summary>
		/// Authenticates using the specified authentication type.
		/// </summary>
		/// <param name="username">String to be used for authorization purposes.</param>
		/// <param name="password">String to be used for authentication purposes.</param>
		public void Login(string username, string password, SaslMechanism mechanism)
		{
			ProcessLogin(new LoginRequest(username, password, mechanism));
		}

		private void LoginAuto(LoginRequest info)
		{
			int i = extensions.Count;

			if ( i > 0 )
			{
				if ( extensions.Contains("CRAM-MD5") )
				{
					LoginCramMd5(info);
					return;
				}
				else if ( extensions.Contains("LOGIN") )
				{
					LoginLogin(info);
					return;
				}
			}
			throw new MailException("SMTP Error");
		}

		/// <summary>
		/// Authenticates using SASL automatic mechanism.  Allows the client
		/// to automatically determine the appropriate SASL authentication to use.
		/// </summary>
		/// <param name="username">String to be used for authorization purposes.</param>
		/// <param name="password">String to be used for authentication purposes.</param>
		public void Login(string username, string password)
		{
			ProcessLogin(new LoginRequest(username, password, SaslMechanism.Automatic));
		}
		#endregion

		#region Connect methods
		/// <summary>
		/// Connects to the specified host.
		/// </summary>
		/// <param name="server">The SMTP server to connect with.</param>
		public void Connect(string server)
		{
			Connect(server, sendPort);
		}

		/// <summary>
		/// Connecvts to the specified host using the specified domain.
		/// </summary>
		/// <param name="server">SMTP server to connect to.</param>
		/// <param name="mailDomain">Domain to use when using the HELO command.</param>
		public void Connect(string server, string mailDomain)
		{
			Connect(server, sendPort, mailDomain);
		}

		/// <summary>
		/// Connects to the specified host on the specified port.
		/// </summary>
		/// <param name="server">Host to connect to.</param>
		/// <param name="port">Port to connect on.</param>
		public void Connect(string server, int port)
		{
			Connect(server, port, domain);
		}

		/// <summary>
		/// Connects using SSL protocol.
		/// </summary>
		public void SslConnect()
		{
			client.Connect(host, sslPort);
			client.ResetStream();
			ExpectReply(220);
			SslClientHello();
		}

		/// <summary>
		/// Connects to the specified host using SSL on the port 465.
		/// </summary>
		/// <param name="server">Host name to use for SSL connection.</param>
		public void SslConnect(string server)
		{
			host = server;
			SslConnect();
		}

		/// <summary>
		/// Gets or sets the port to connect to when using the SslConnect method.
		/// </summary>
		public int SslPort
		{
			get
			{
				return sslPort;
			}
			set
			{
				sslPort = value;
			}
		}

		/// <summary>
		/// Connects to the specified host using SSL on the specified port.
		/// </summary>
		/// <param name="server">Host to connect to.</param>
		/// <param name="port">Port to connect on.</param>
		public void SslConnect(string server, int port)
		{
			host = server;
			sslPort = port;
			SslConnect();
		}

		private void SslClientHello()
		{
			string myhost = domain;

			if ( myhost == null || myhost == "" )
			{
				try
				{
					myhost = Dns.GetHostName();
				}
				catch
				{
					myhost = host;
				}
			}
			try
			{
				ExtendedHello(myhost);
				ssl = true;
			}
			catch
			{
				Hello(myhost);
				ssl = false;
			}
		}

		/// <summary>
		/// Connects to the specified host.
		/// </summary>
		public void Connect()
		{
			client.Connect(host, sendPort);

			// throw an exception if the response from connect is not 220
			ExpectReply(220);

			SslClientHello();
		}

		/// <summary>
		/// Connects to the specified host using the specified port and sending the
		/// specified domain with the HELO / EHLO command.
		/// </summary>
		/// <param name="server">Host to connect to.</param>
		/// <param name="port">Port to connect on.</param>
		/// <param name="domain">Client's domain to send with HELO / EHLO command.</param>
		public void Connect(string server, int port, string domain)
		{
			host = server;
			sendPort = port;
			this.domain = domain;
			
			Connect();
		}
		#endregion

		#region Hello Methods
		private void Hello(string localDomain)
		{
			WriteCommand("HELO", localDomain);
			ExpectReply(250);
		}

		private void ExtendedHello(string localDomain)
		{
			WriteCommand("EHLO", localDomain);
			ParseExtensions();
		}

		private void ParseExtensions()
		{
			extensions.Clear();

			string[] commands;
			SmtpReply response;
			string [] response_lines;

			response = GetResponse();

			// check for invalid response
			VerifyReply(response, 250);

			response_lines = response.Message.Split('\r', '\n');

			foreach ( string line in  response_lines )
			{
				if ( line.Length > 4 )
				{
					string command = line.Substring(4);

					string value = command.Trim().ToUpper();
					if ( value.StartsWith("AUTH") )
					{
						commands = value.Substring(5).Split(' ', '=');

						foreach ( string com in commands )
						{
							if ( !extensions.Contains(com) )
								extensions.Add(com);
						}
					}
				}
			}
		}
		#endregion

		#region SendMessage

		/// <summary>
		/// Send the specified mail message.
		/// </summary>
		/// <param name="message">Message to be sent.</param>
		public void SendMessage(MailMessage message)
		{
			// check for no recipients
			if ( message.To.Count < 1 )
			{
                // check for bbc and cc both being empty
                if (message.Cc.Count < 1 && message.Bcc.Count < 1)
                {
                    throw new MailException("No Recipients");
                }
			}

			SenderHeader(message.From);
			RecipientHeader(message.To);
			RecipientHeader(message.Cc);
			RecipientHeader(message.Bcc);
			DataTransfer(message);
		}

		private void DirectSendDataTransfer(MailAddress fromAddress, MimePart mime, MailAddress toAddress)
		{
			SenderHeader(fromAddress);
			RecipientHeader(toAddress);
			DataTransfer(mime);
		}

		/// <summary>
		/// Send the specified mail message to the specified address.
		/// </summary>
		/// <param name="message">Message to be sent.</param>
		/// <param name="address">Address to send mail to.</param>
		public void SendMessage(MailMessage message, MailAddress address)
		{
			SenderHeader(message.From);
			RecipientHeader(address);
			DataTransfer(message);
		}

		internal void DataTransfer(MimePart message)
		{
			WriteCommand("DATA");
			ExpectReply(354);

			DataWriter textout = new DataWriter(client.DataStream);

			message.WriteTo(textout);
			textout.Flush();
			client.Writer.WriteLine(client.Writer.NewLine + ".");
			
			// Validate response
			ExpectReply(250);
		}

		#endregion

		#region Header Methods
		internal void SenderHeader(MailAddress mailBox)
		{
			SenderHeader(mailBox.Address);
		}

		internal void SenderHeader(string mailBox)
		{
			// attempt to use addresses in this order:
			// 1. User defined "from" field
			// 2. "From:" header field
			if ( From != "" )
				mailBox = From;
			else if ( mailBox == "" || mailBox == null )
				throw new MailException("No mailbox information available");

			WriteCommand("MAIL FROM:", "<" + mailBox + ">");
			ExpectReply(250);
		}

		internal void RecipientHeader(MailAddressCollection collection)
		{
			foreach ( MailAddress recipient in collection )
				RecipientHeader(recipient);
		}

		internal void RecipientHeader(string recipient)
		{
			WriteCommand("RCPT TO:", "<" + recipient + ">");
			ExpectReply(250);
		}

		internal void RecipientHeader(MailAddress recipient)
		{
			RecipientHeader(recipient.Address);
		}
		#endregion

		/// <summary>
		/// Closes SMTP connection gracefully if required.
		/// 
		/// This method is called automatically when using the using
		/// C# statement.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if ( client.Connected == true )
				{
					WriteCommand("QUIT");
					GetResponse();
				}
				client.Dispose();
			}
			catch
			{
			}
		}

		private SmtpReply GetResponse()
		{
			SmtpReply reply = new SmtpReply(client);
			log.WriteServerAction();
			LogAction(reply.Message);
			return reply;
		}

		internal void VerifyReply(SmtpReply reply, params int[] codes)
		{
			foreach ( int code in codes )
			{
				if ( code == reply.Code )
					return;
			}

			throw new MailException("Unexpected server response", reply.Text);
		}

		internal void ExpectReply(params int[] codes)
		{
			SmtpReply reply = GetResponse();
			VerifyReply(reply, codes);
		}
	}
}
