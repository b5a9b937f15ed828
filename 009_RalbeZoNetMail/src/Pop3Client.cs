using System;
using System.IO;
using System.Data;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Threading;

using RalbeZo.Net.Mail;

namespace RalbeZo.Net.Mail {
	///<summary>
	///Sends and receives messages with a Post-Office server (POP3)...
	///</summary>
	///<remarks>To receive POP3 email, the <b>Server</b> property
	///must be set, and a call to <b>Connect</b> or <b>SslConnect</b> must be made. For messages to be retrieved, a call
	///to <b>Login</b> must be made after the connection attempt. After the Login call, the <b>MessageCount</b> property
	///will contain the amount of messages on the POP3 server. You can then loop through the messages by incrimenting a
	///message index of zero (0) to <b>MessageCount</b> and retrieving the messages using <b>GetMessage</b>.</remarks>
	///<example><code>Pop3Client pop3 = new Pop3Client();
	///pop3.Server = "popserver";
	///pop3.SslConnect();
	///pop3.Login("yourusername", "yourpassword");
	///for (int item = 0; item &#60; pop3.MessageCount; item++) 
	///{
	///   listBox1.Items.Add(pop3.GetMessage(item));
	///}
	///pop3.Dispose();</code></example>
	///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Pop3Client/*' />
	public sealed class Pop3Client : IDisposable
	{
		private SmtpConnection tcpClient;
		private int port;
		private int sslPort;

		private string server;
		private int messageCount;
		private int messageSize;
		private string greetingKey;
		private MergeLogger logDriver;
		private StringCollection capabilities;

		private int progressCurrent = 0;
		private int progressMaximum = 0;

		///<summary>
		///Event fired when the progress meter changes...
		///</summary>
		///<remarks>When retrieving messages from the server, the <b>Progress</b> event is fired repeatedly. Attach a handler
		///with this event to update the progress meter on your client when retrieving messages.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Events/Progress/*' />
		public event EventHandler Progress;

		internal int _countRetransmits = 1;

		///<summary>Fires the Progress event...</summary>
		internal void OnProgress()
		{
			if (Progress != null)
				Progress(this, EventArgs.Empty);
		}

		internal int RetryCount
		{
			get
			{
				return this._countRetransmits;
			}
			set
			{
				this._countRetransmits = value;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/ProgressCurrent/*' />
		public int ProgressCurrent
		{
			get
			{
				return progressCurrent;
			}
		}


		///<include file='CommonDocs.xml' path='//Common/Properties/Connected/*' />
		public bool Connected
		{
			get
			{
				return tcpClient.Connected;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/ProgressMaximum/*' />
		public int ProgressMaximum
		{
			get
			{
				return progressMaximum;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Events/LogChanged/*' />
		public event EventHandler LogChanged
		{
			add
			{ 
				logDriver.LogChanged += value;
			}
			remove
			{ 
				logDriver.LogChanged -= value;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/Timeout/*' />
		public int Timeout
		{
			get
			{
				return tcpClient.Timeout;
			}
			set
			{
				tcpClient.Timeout = value;
			}
		}

		///<summary>Gets a datatable of message headers...</summary>
		///<param name="htmlEncode">Whether or not to HTML Encode the values...</param>
		///<returns>Datatable proper Message Headers.</returns>
		///<remarks>Because of the complexities of Pop3 implementations, the MessageCount property, as well
		///as all properties that return information about messages (GetMessage, GetMessageHeaders,
		///GetMessageHeadersTable, GetMessageID, GetMessageSize) are assumed to begin at message index 0,
		///regardless of the result of the LIST or UID command with parameter 1. This property uses
		///GetMessageHeaders for each message index starting at 0, so your client will ultimately need
		///to support this assumption if you plan to use this property.
		///<para>This property uses message index rather than UID to determine which message headers
		///to retrieve. If you wish to use UID, you must do something similar to
		///this: For Each uid in Pop3Client.GetMessageIDs, GetMessageHeaders(uid)</para></remarks>
		///<example><code>'</code>For i As Integer = 0 To Pop.GetMessageHeadersTable.Rows.Count - 1
		///listBox1.Items.Add(Pop.GetMessageHeadersTable.Rows[i].Item["Subject"])
		///<code>}</code></example>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageHeadersTable/*' />
		public DataTable GetMessageHeadersTable(bool htmlEncode)
		{
			return GetMessageHeadersTable(0, MessageCount, htmlEncode);
		}

		///<summary>Gets a datatable of message headers...</summary>
		///<returns>Datatable proper Message Headers.</returns>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageHeadersTable/*' />
		public DataTable GetMessageHeadersTable()
		{
			return GetMessageHeadersTable(0, MessageCount, false);
		}

		///<summary>Gets a table of message headers...</summary>
		///<param name="start">Starting Index</param>
		///<param name="htmlEncode">Whether or not to HTML Encode the values...</param>
		///<param name="count">Amount of Headers to retrieve</param>
		///<returns>Datatable proper Message Headers.</returns>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageHeadersTable/*' />
		public DataTable GetMessageHeadersTable(int start, int count, bool htmlEncode)
		{
			MailHeaderTable table = new MailHeaderTable(htmlEncode);
			for (int i = start; i < start + count && i < MessageCount; i++)
			{
				table.Add(i, GetMessageHeaders(i));
			}

			return table.Table;
		}



		///<include file='CommonDocs.xml' path='//Common/Properties/Log_LogFilename/*' />
		public string LogFileName
		{
			get
			{
				return logDriver.LogFileName;
			}
			set
			{
				logDriver.LogFileName = value;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/LastLogEntry/*' />
		public string LastLogEntry
		{
			get
			{
				string TempLastLogEntry;
				TempLastLogEntry = logDriver.LastLogEntry;
				return (TempLastLogEntry);
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/LogText/*' />
		public string LogText
		{
			get
			{
				return logDriver.LogText;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/LogOverwrite/*' />
		public bool LogOverwrite
		{
			get
			{
				return logDriver.LogOverwrite;
			}
			set
			{
				logDriver.LogOverwrite = value;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Properties/LogEnabled/*' />
		public bool LogEnabled
		{
			get
			{
				return logDriver.LogEnabled;
			}
			set
			{
				logDriver.LogEnabled = value;
			}
		}

		///<summary>Instantiates an instance of the Pop3Client class...</summary>
		///<remarks>When your client is configured properly, call the <b>Connect</b> or <b>SslConnect</b> method. The <b>Connect</b> method
		///connects using TCP while the <b>SslConnect</b> method connects via SSL.</remarks>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Pop3Client/*' />
		public Pop3Client()
		{
			Licensing.Setup(typeof(MailMessage));
			tcpClient = new SmtpConnection(port = 110);
			logDriver = new MergeLogger(this);
			sslPort = 995;
		}

		///<summary>Gets or sets the SSL Port number...</summary>
		///<remarks>Typically port 995 is used for SSL POP3 communcation.</remarks>
		///<example><code>pop.Port = 995;</code></example>
		///<value>Port number currently set.</value>
		///<include file='CommonDocs.xml' path='//Common/Properties/Port/*' />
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

		///<include file='CommonDocs.xml' path='//Common/Methods/Close/*' />
		public void Close()
		{
			this.Dispose();
		}

		///<summary>Gets or sets the Port number...</summary>
		///<remarks>Typically port 110 is used for POP3 communication.</remarks>
		///<example><code>pop.Port = 110;
		///pop.Connect();
		///pop.Login("username", "password");</code></example>
		///<value>Port number currently set.</value>
		///<include file='CommonDocs.xml' path='//Common/Properties/Port/*' />
		public int Port
		{
			get
			{
				return port;
			}
			set
			{
				port = value;
			}
		}

		///<summary>Gets or sets the POP3 server...</summary>
		///<remarks>You must set this property to the DNS/Domainname or IP Address of a valid POP3 server.</remarks>
		///<value>IP or DNS of the POP3 server.</value>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Server/*' />
		public string Server
		{
			get
			{
				if (server != null)
					return server;
				return "";
			}
			set
			{
				server = value;
			}
		}

		internal void ResetConnection()
		{
			capabilities = null;
			tcpClient.ResetReceiveBuffer();
		}

		///<summary>Connects to the Post-Office/Pop3 server via Ssl...</summary>
		///<remarks>Connects to a Post-Office server via Secure Sockets Layer (SSL). When connected, authentication is performed by calling
		///the <b>Login</b> method.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/SslConnect/*' />
		public void SslConnect()
		{
			capabilities = null;
			tcpClient.Connect(server, this.sslPort);
			tcpClient.ResetReceiveBuffer();
			GetGreetingKey();
		}

		///<summary>Upgrade current connection to Tls/Ssl...</summary>
		///<remarks>Sends the STLS POP3 command to upgrade the connection.
		///</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/StartTls/*' />
		public void StartTls()
		{
			this.SendCommand(string.Intern(StringDecoder.DecryptString("", 167801239)));
			this.ReadStatus();
			this.ResetConnection();
		}

		///<summary>Connects to the Post-Office/Pop3 server via Ssl...</summary>
		///<param name="server">Server to connect to</param>
		///<remarks>Used in the same way as <b>SslConnect()</b>, except you can set the <b>Server</b> property for you.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/SslConnect/*' />
		public void SslConnect(string server)
		{
			this.server = server;
			this.SslConnect();
		}


		///<summary>Connects to the Post-Office/Pop3 server via Ssl...</summary>
		///<param name="server">Server to connect to</param>
		///<param name="port">Port number to connect to</param>
		///<remarks>Used in the same way as <b>SslConnect()</b>, except you can set the <b>Server</b> property and <b>port</b> properties for you.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/SslConnect/*' />
		public void SslConnect(string server, int port)
		{
			this.server = server;
			this.sslPort = port;
			this.SslConnect();
		}

		///<summary>Connects to the Post-Office server...</summary>
		///<remarks>Connects to a Post-Office server. When connected, authentication is performed
		///by calling the <b>Login</b> method.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/Connect/*' />
		public void Connect()
		{
			capabilities = null;
			tcpClient.Connect(server, this.port);
			this.GetGreetingKey();
		}


		///<summary>Connects to the Post-Office server...</summary>
		///<param name="server">Server to connect to.</param>
		///<remarks>Connects to a Post-Office server. When connected, authentication is performed
		///by calling the <b>Login</b> method.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/Connect/*' />
		public void Connect(string server)
		{
			this.server = server;
			this.Connect();
		}

		///<summary>Connects to the Post-Office server...</summary>
		///<param name="server">Server to connect to.</param>
		///<param name="port">Port to connect to.</param>
		///<remarks>Connects to a Post-Office server. When connected, authentication is performed
		///by calling the <b>Login</b> method.</remarks>
		///<include file='CommonDocs.xml' path='//Common/Methods/Connect/*' />
		public void Connect(string server, int port)
		{
			this.server = server;
			this.port = port;
			this.Connect();
		}

		private void GetGreetingKey()
		{
			ServerResponse response = this.ReadResponse();

			//set tag for authentication
			SetGreetingKey(response.Response);
			this.ValidateResponse(response);
		}

		private void SetGreetingKey(string greetingKey)
		{
			Regex regexAuthenticationTag = new Regex(string.Intern(StringDecoder.DecryptString("", 973230149)));
			Match matchAuthenticationTag = regexAuthenticationTag.Match(greetingKey);
			if (matchAuthenticationTag.Success)
			{
				this.greetingKey = matchAuthenticationTag.Value;
			}
			else
			{
				this.greetingKey = null;
			}
		}

		internal bool HasApopTimestamp
		{
			get
			{
				return (greetingKey == null) ? false : true;
			}
		}

		internal string ApopTimestamp
		{
			get
			{
				if (greetingKey == null)
				{
					return string.Empty;
				}
				return greetingKey;
			}
		}


		private void LoginWithSaslMechanism(LoginRequest args)
		{
			switch (args.Mechanism)
			{
				case SaslMechanism.None:
					SendLogin(args.Username, args.Password, this.HasApopTimestamp);
					break;

				case SaslMechanism.Login:
					LoginWithSaslStyleLogin(args);
					break;

				case SaslMechanism.CramMD5:
					LoginWithSaslStyleCramMd5(args);
					break;

				case SaslMechanism.Automatic:
					LoginAutomatic(args);
					break;
			}

			this.Refresh();
		}

		private void LoginWithSaslStyleLogin(LoginRequest args)
		{
			string[] command = new string[1];
			command[0] = string.Intern(StringDecoder.DecryptString("", 1413190848));
			this.SendCommand(command);

			//check for response
			this.ReadStatus();

			command = new string[1];
			command[0] = AuthEncoder.Base64Encode(args.Username);
			this.SendCommand(command);

			string data = tcpClient.ReadLine();
			if (data == "")
				data = tcpClient.ReadLine().Trim();
			logDriver.Flush();
			this.WriteLogResponse(data);
			this.ValidateResponse(new ServerResponse(data));

			command = new string[1];
			command[0] = AuthEncoder.Base64Encode(args.Password);
			this.SendSecretCommand(command, 0);

			data = tcpClient.ReadLine().Trim();
			if (data == "")
				data = tcpClient.ReadLine().Trim();
			logDriver.Flush();
			this.WriteLogResponse(data);
			this.ValidateResponse(new ServerResponse(data));
		}

		private void LoginWithSaslStyleCramMd5(LoginRequest args)
		{
			string[] command = new string[1];
			command[0] = string.Intern(StringDecoder.DecryptString("", 97806629));
			this.SendCommand(command);

			//check for response
			ServerResponse response = this.ReadResponse();
			this.ValidateResponse(response);

			command = new string[1];
			command[0] = AuthEncoder.CramMd5(response.Response, args.Username, args.Password);
			this.SendCommand(command);

			this.ReadStatus();
		}

		private void LoginWithGssApi(LoginRequest args)
		{
			string[] command = new string[1];
			command[0] = string.Intern(StringDecoder.DecryptString("", 1260935584));
			this.SendCommand(command);

			//check for response
			ServerResponse response = this.ReadResponse();
			this.ValidateResponse(response);

			command = new string[1];
			command[0] = AuthEncoder.Gss(response.Response, args.Username, args.Password);
			this.SendCommand(command);

			this.ReadStatus();
		}

		private void LoginWithSaslStylePlain(LoginRequest args)
		{
			string[] command = new string[1];
			command[0] = string.Intern(StringDecoder.DecryptString("", 1650903667));
			this.SendCommand(command);

			//check for response
			this.ReadStatus();

			command = new string[1];
			command[0] = AuthEncoder.Base64Encode(string.Intern(StringDecoder.DecryptString("", 1028904684)) + args.Username + string.Intern(StringDecoder.DecryptString("", 367302935)) + args.Password);
			this.SendSecretCommand(command, 0);

			this.ReadStatus();
		}

		private Exception TryLoginWithCapability(string username, string password, SaslMechanism mech, bool apopActive)
		{
			int retries = this.RetryCount;
			int skip = 1000;
			Exception xcept = null;
			if (retries < 1)
				retries = 1;

			for (int cTry = 0; cTry < retries; cTry += skip)
			{
				try
				{
					switch (mech)
					{
						case SaslMechanism.Login:
							LoginWithSaslStyleLogin(new LoginRequest(username, password, SaslMechanism.Login));
							return null;
						case SaslMechanism.CramMD5:
							LoginWithSaslStyleCramMd5(new LoginRequest(username, password, SaslMechanism.CramMD5));
							return null;
						case SaslMechanism.None:
							SendLogin(username, password, apopActive);
							return null;
					}
				}
				catch (Exception ex)
				{
					if (ex.Message.ToUpper().IndexOf(string.Intern(StringDecoder.DecryptString("", 1031637102))) == -1)
					{
						return ex;
					}

					if (cTry + skip < retries)
					{
						try
						{
							this.Close();
							this.Connect();		// retry connecting to the server
						}
						catch
						{
							throw new MailException(string.Intern(StringDecoder.DecryptString("", 44791244)), new string[0]);
						}
						//try again...
						xcept = ex;
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						throw new MailException(string.Intern(StringDecoder.DecryptString("", 392286259)), new string[0]);
					}
				}
			}
			return xcept;
		}

		private void LoginAutomatic(LoginRequest args)
		{
			Exception xcept = null;
			bool triedApop = false;

			if (this.Capabilities.Count > 0)
			{
				if (this.capabilities.Contains(string.Intern(StringDecoder.DecryptString("", 1641186180))))
				{
					xcept = TryLoginWithCapability(args.Username, args.Password, SaslMechanism.CramMD5, false);
					if (xcept == null)
						return;
				}

				if (this.HasApopTimestamp)
				{
					xcept = TryLoginWithCapability(args.Username, args.Password, SaslMechanism.None, true);
					if (xcept == null)
						return;
					triedApop = true;
				}

				if (this.capabilities.Contains(string.Intern(StringDecoder.DecryptString("", 1116804518))))
				{
					xcept = TryLoginWithCapability(args.Username, args.Password, SaslMechanism.Login, false);
					if (xcept == null)
						return;
				}
			}

			if (triedApop == false && this.greetingKey != null)
			{
				xcept = TryLoginWithCapability(args.Username, args.Password, SaslMechanism.None, true);
				if (xcept == null)
					return;
			}

			//last attempt
			Exception ex = TryLoginWithCapability(args.Username, args.Password, SaslMechanism.None, true);
			if (ex != null)
				throw new MailException(string.Intern(StringDecoder.DecryptString("", 829957908)), new string[0]);
		}

		private StringCollection Capabilities
		{
			get
			{
				if (capabilities == null)
				{
					capabilities = new StringCollection();
					try
					{
						string[] command = new string[1];
						command[0] = string.Intern(StringDecoder.DecryptString("", 1747068622));
						this.SendCommand(command);

						ServerResponse response = this.ReadResponse();
						this.ValidateResponse(response);

						string line = tcpClient.ReadLine().ToUpper();
						while (line != string.Intern(StringDecoder.DecryptString("", 1774837118)))
						{
							this.WriteLogResponse(line);
							if (line.StartsWith(string.Intern(StringDecoder.DecryptString("", 720071061))))
								line = line.Substring(1);

							if (line.StartsWith(string.Intern(StringDecoder.DecryptString("", 678262545))) || line.StartsWith(string.Intern(StringDecoder.DecryptString("", 844607437))))
							{
								foreach (string mechanism in line.Substring(5).Split(' ', '='))
								{
									if (!capabilities.Contains(mechanism))
										capabilities.Add(mechanism);
								}
							}
							line = tcpClient.ReadLine();
						}
					}
					catch
					{
					}
					this.WriteLogResponse(string.Intern(StringDecoder.DecryptString("", 2124179078)));
				}
				return capabilities;
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Login/*' />
		public void Login(string username, string password, SaslMechanism mechanism)
		{
			this.LoginWithSaslMechanism(new LoginRequest(username, password, mechanism));
		}

		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/pLogin/*' />
		public void Login(string username, string password)
		{
			Login(username, password, false);
		}

		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/pLogin/*' />
		public void Login(string username, string password, bool apop)
		{
			this.SendLogin(username, password, apop);
			this.Refresh();
		}

		internal void SendLogin(string username, string password, bool apopActive)
		{
			string[] commands;
			if (apopActive && this.HasApopTimestamp)
			{
				commands = new string[3];
				commands[0] = string.Intern(StringDecoder.DecryptString("", 40074063));
				commands[1] = username;
				commands[2] = AuthEncoder.Md5Hash(this.ApopTimestamp + password);
			}
			else
			{
				commands = new string[2];
				commands[0] = string.Intern(StringDecoder.DecryptString("", 922092392));
				commands[1] = username;
				this.SendCommand(commands);
				this.ReadStatus();

				commands = new string[2];
				commands[0] = string.Intern(StringDecoder.DecryptString("", 2024326774));
				commands[1] = password;
			}
			this.SendSecretCommand(commands, commands.Length - 1);
			this.ReadStatus();
		}

		internal ServerResponse ReadResponse()
		{
			string data = this.tcpClient.ReadLine();

			if (data == null)
			{
				throw new MailException(string.Intern(StringDecoder.DecryptString("", 1259555158)), new string[0]);
			}
			else
			{
				logDriver.Flush();
			}

			this.WriteLogResponse(data);

			return new ServerResponse(data);
		}

		private void WriteLogResponse(string response)
		{
			logDriver.Enter(response);
		}

		///<summary>Gets data on the number of messages on the server (MessageCount) and the mailboxs size (Size)...</summary>
		///<remarks>Calling this method updates both the <b>Size</b> and <b>MessageCount</b> properties. If you are working
		///with other POP clients, you might need to call this ever so often or
		///you will not get an accurate reading of the number of messages on the server.</remarks>
		///<example><code>for (int i = 0; i &#60; pop3.MessageCount; i++) 
		///{
		///pop3.DeleteMessage(i); //poof'd, gone...
		///</code></example>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Refresh/*' />
		public void Refresh()
		{
			ServerResponse response;
			string[] serverResponses;
			string[] command = new string[1];
			command[0] = string.Intern(StringDecoder.DecryptString("", 309625450));
			this.SendCommand(command);
			response = this.ReadResponse();
			try
			{
				this.ValidateResponse(response);
			}
			catch
			{
				return;
			}

			serverResponses = response.Response.Split(' ');

			try
			{
				messageCount = Convert.ToInt32(serverResponses[0]);
			}
			catch
			{
			}

			try
			{
				messageSize = Convert.ToInt32(serverResponses[1]);
			}
			catch
			{
			}
		}

		///<summary>Gets the size of the mailbox in bytes...</summary>
		///<remarks>Contains the folder size in bytes.</remarks>
		///<value>Size of mailbox in bytes</value>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Size/*' />
		public int Size
		{
			get
			{
				return messageSize;
			}
		}

		///<summary>Gets the amount of messages on the POP3 server...</summary>
		///<remarks>The value is updated by the <b>Refresh()</b> method.</remarks>
		///<value>Amount of messages on server</value>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/MessageCount/*' />
		public int MessageCount
		{
			get
			{
				return messageCount;
			}
		}

		///<summary>Disconnects'm and cleans up memory from POP3 client. Sweeper!</summary>
		///<remarks>At any time you can reconnect
		///with the <b>Connect</b> or <b>SslConnect</b> call, followed by a <b>Login</b> call.
		///</remarks>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/Close/*' />
		~Pop3Client()
		{
			this.Dispose();
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Dispose/*' />
		public void Dispose()
		{
			try
			{
				if (tcpClient.Connected)
				{
					string[] command = new string[1];
					command[0] = string.Intern(StringDecoder.DecryptString("", 261453775));
					this.SendCommand(command);
					this.ReadResponse();
				}
				tcpClient.Dispose();
			}
			catch
			{
			}
		}


		///<summary>Removes a message from the server by the index...</summary>
		///<param name="index">Message to remove by index</param>
		///<remarks>Because of the complexities of Pop3 implementations, the MessageCount property, as well
		///as all properties that return information about messages (GetMessage, GetMessageHeaders,
		///GetMessageHeadersTable, GetMessageID, GetMessageSize) are assumed to begin at message index 0,
		///regardless of the result of the LIST or UID command with parameter 1. This property uses
		///message index rather than UID to determine which message to delete.</remarks>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/DeleteMessage/*' />
		public void DeleteMessage(int index)
		{
			//try to delete
			AddToCommand(string.Intern(StringDecoder.DecryptString("", 2008105761)), index);

			//so death strikes!
			ReadStatus();
		}

		///<summary>Gets the result of the LIST &lt;ID&gt; command, which returns the size of a message... </summary>
		///<param name="index">Message index to retrieve size of.</param>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageSize/*' />
		public int GetMessageSize(int index)
		{
			AddToCommand(string.Intern(StringDecoder.DecryptString("", 793960282)), index);

			ServerResponse response = this.ReadResponse();

			this.ValidateResponse(response);

			string[] split;

			try
			{
				split = response.Response.Split(' ');
				return Convert.ToInt32(split[1]);
			}
			catch
			{
				return -1;
			}
		}

		///<summary>Gets the result of the UIDL &lt;ID&gt; command, which returns the ID of a message... </summary>
		///<param name="index">Message index to retrieve UID for.</param>
		///<remarks>Because of the complexities of Pop3 implementations, the MessageCount property, as well
		///as all properties that return information about messages (GetMessage, GetMessageHeaders,
		///GetMessageHeadersTable, GetMessageID, GetMessageSize) are assumed to begin at message index 0,
		///regardless of the result of the LIST or UID command with parameter 1. This property uses
		///message index rather than UID to determine which message to retrieve. If you wish to use UIDs,
		///you must GetMessageID for each message, and pass that the message ID (UID) to these methods.</remarks>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageID/*' />
		public string GetMessageID(int index)
		{
			AddToCommand(string.Intern(StringDecoder.DecryptString("", 1594424277)), index);

			ServerResponse response = this.ReadResponse();

			this.ValidateResponse(response);

			string[] split = response.Response.Split(' ');
			return split[1];
		}

		private void SendCommand(params string[] commands)
		{
			tcpClient.SendCommand(commands);
			logDriver.Write();
			logDriver.Enter(string.Join(string.Intern(StringDecoder.DecryptString("", 680564374)), commands));
		}

		private void SendSecretCommand(string[] commands, int secretIndex)
		{
			tcpClient.SendCommand(commands);
			logDriver.Write();
			string[] logged = (string[])commands.Clone();
			logged[secretIndex] = "****";
			logDriver.Enter(string.Join(string.Intern(StringDecoder.DecryptString("", 680564374)), logged));
		}

		private void AddToCommand(string command, int index)
		{
			AddToCommand(command, index, null);
		}


		private void AddToCommand(string command, int index, string param)
		{
			index++;
			if (param != null)
				this.SendCommand(command, index.ToString(CultureInfo.InvariantCulture), param);
			else
				this.SendCommand(command, index.ToString(CultureInfo.InvariantCulture));
		}

		///<summary>Retrieves a message by index and writes the result to a provided Stream...</summary>
		///<param name="index">Message index</param>
		///<param name="output">Output Stream</param>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageTo/*' />
		public void GetMessageTo(int index, Stream output)
		{
#pragma warning disable 0252
			if (Progress != null)
#pragma warning restore 0252
			{
				progressMaximum = this.GetMessageSize(index);
				progressCurrent = 0;
			}
			this.WriteStreamToStream(string.Intern(StringDecoder.DecryptString("", 237706113)), index, output, true);
			progressMaximum = 0;
			progressCurrent = 0;
		}

		///<summary>Retrieves a message by index...</summary>
		///<param name="index">Message index to retrieve.</param>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessage/*' />
		public MailMessage GetMessage(int index)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				this.GetMessageTo(index, stream);

				return MailMessage.FromStream(stream);
			}
		}

		///<summary>Gets a Message Header...</summary>
		///<param name="index">Message Index to retrieve message headers from</param>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/GetMessageHeaders/*' />
		public NameValueCollection GetMessageHeaders(int index)
		{
			MemoryStream stream = new MemoryStream();
			this.WriteStreamToStream(string.Intern(StringDecoder.DecryptString("", 455185486)), index, string.Intern(StringDecoder.DecryptString("", 60627271)), stream, false);

			MimeReader header = new MimeReader(stream);

			NameValueCollection ret = header.ReadHeaders();

			return ret;
		}

		private Stream GetStream(string method, int index)
		{
			return this.GetStream(method, index, false);
		}

		private void WriteStreamToStream(string method, int index, Stream input, bool progressFire)
		{
			WriteStreamToStream(method, index, null, input, progressFire);
		}

		private void WriteStreamToStream(string method, int index, string param, Stream input, bool progressFire)
		{
			this.AddToCommand(method, index, param);
			this.ReadStatus();

			string response = tcpClient.ReadLine();
			while (response != string.Intern(StringDecoder.DecryptString("", 1112539557)))
			{
				progressCurrent += response.Length + 2;
				byte[] b = Encodings.GetBytes(((response.StartsWith(string.Intern(StringDecoder.DecryptString("", 2035343948)))) ? response.Substring(1) : response) + string.Intern(StringDecoder.DecryptString("", 320813533)));
				input.Write(b, 0, b.Length);
				if (progressFire)
					OnProgress();
				response = tcpClient.ReadLine();
			}
		}

		private Stream GetStream(string method, int index, bool progressFire)
		{
			MemoryStream memStream = new MemoryStream();

			this.WriteStreamToStream(method, index, memStream, progressFire);

			return memStream;
		}

		///<summary>Keep connection alive, attempt NOOP command...</summary>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/KeepAlive/*' />
		public void KeepAlive()
		{
			string[] commands = new string[1];
			commands[0] = string.Intern(StringDecoder.DecryptString("", 1781080376));
			this.SendCommand(commands);
			this.ReadStatus();
		}

		///<summary>Reset any deletions...</summary>
		///<remarks>This command sends the RSET command to the server, which resets all deletion requests
		///for the duration of the session.</remarks>
		///<include file='CommonDocs.xml' path='//Mail/Pop3Client/UndeleteMessages/*' />
		public void UndeleteMessages()
		{
			string[] commands = new string[1];
			commands[0] = string.Intern(StringDecoder.DecryptString("", 852440193));
			this.SendCommand(commands);
			this.ReadStatus();
		}

		internal void ReadStatus()
		{
			ValidateResponse(this.ReadResponse());
		}

		internal void ValidateResponse(ServerResponse res)
		{
			if (res.IsError)
			{
				throw new MailException(string.Intern(StringDecoder.DecryptString("", 1816099795)), new string[] { res.Response });
			}
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginConnect(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 519833744)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginConnect(string hostname, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1402346021)), hostname);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginConnect(string hostname, int port, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 2002627668)), hostname, port);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndConnect(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginDeleteMessage(int index, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1764615066)), index);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndDeleteMessage(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginStartTls(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 872028867)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndStartTls(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessage(int index, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 225835128)), index);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public MailMessage EndGetMessage(System.IAsyncResult asyncResult)
		{
			return (MailMessage)Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageTo(int index, Stream output, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 70757679)), index, output);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndGetMessageTo(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageHeaders(int index, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1225101256)), index);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public NameValueCollection EndGetMessageHeaders(System.IAsyncResult asyncResult)
		{
			return (NameValueCollection)Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageHeadersTable(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1441682644)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageHeadersTable(bool htmlEncode, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 565249068)), htmlEncode);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageHeadersTable(int start, int count, bool htmlEncode, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1499368286)), start, count, htmlEncode);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public DataTable EndGetMessageHeadersTable(System.IAsyncResult asyncResult)
		{
			return (DataTable)Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageID(int index, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 73448674)), index);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public string EndGetMessageID(System.IAsyncResult asyncResult)
		{
			return (string)Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginGetMessageSize(int index, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1870243917)), index);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public int EndGetMessageSize(System.IAsyncResult asyncResult)
		{
			return (int)Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginKeepAlive(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 418229856)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndKeepAlive(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginLogin(string username, string password, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1816751850)), username, password);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginLogin(string username, string password, SaslMechanism mechanism, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 256582595)), username, password, mechanism);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndLogin(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginRefresh(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 290958112)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndRefresh(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginSslConnect(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 933156086)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginSslConnect(string hostname, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 153635690)), hostname);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginSslConnect(string hostname, int port, System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 1935664826)), hostname, port);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndSslConnect(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/BeginConnect/*' />
		public System.IAsyncResult BeginUndeleteMessages(System.AsyncCallback callback, object state)
		{
			return Async.BeginInvokeAsync(callback, state, this, string.Intern(StringDecoder.DecryptString("", 999481809)));
		}

		///<include file='CommonDocs.xml' path='//Common/Methods/Async/EndConnect/*' />
		public void EndUndeleteMessages(System.IAsyncResult asyncResult)
		{
			Async.EndInvokeAsync(asyncResult);
		}
	}
}
