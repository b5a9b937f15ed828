/*
 * Sends one message per row of a data source by filling placeholders in a template MailMessage.
 * Initialize resolves the source to an enumerator and builds templates from the template message's
 * subject, bodies, From, ReplyTo and To. MergeNext turns each row into a case-insensitive
 * dictionary, clones the template and merges the row's values into the clone. MergeAllHelper
 * drives the loop, sending each merged copy through a new SmtpClient, either directly or through
 * the configured server, and reports progress through events and the MergeLogger. Cancel and
 * GetNextDictionary share myEnumerator under locker.
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.Collections;
	using System.Threading;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Text;
	using System.Text.RegularExpressions;


	public class MailMerge
	{
		//	Fields

		public event EventHandler Merging;
		public event EventHandler Sending;
		public event EventHandler Sent;
		public event EventHandler Error;
		public event EventHandler Finished;

		object dataSource = null;
		MailAddress toAddress = null;
		int toCount = 1;
		bool directSend = false;
		bool singleMessageMode = false;
		MailMessage message = null;
		MailMessage copy = null;
		IDictionary dictionary = null;
		MergeTemplate body = null;
		MergeTemplate htmlBody = null;
		MergeTemplate subject = null;
		AddressListTemplate To = null;
		AddressTemplate From = null;
		AddressTemplate ReplyTo = null;
		MergeLogger events = null;


		//	Properties

		private int delay = 25;


		//	Constructors

		private object locker = new object();

		public MailMerge()
		{
			DefaultDictionary.Create( typeof( MailMessage ) );
			ToCount = 1;
			ToAddress = null;
			dataSource = null;
			singleMessageMode = false;
			Port = 25;
			events = new MergeLogger( this );
		}


		public object DataSource
		{
			get
			{
				return dataSource;
			}

			set
			{
				dataSource = value;
			}
		}


		internal MailAddress ToAddress
		{
			get
			{
				if (toAddress == null)
				{
					toAddress = new MailAddress();
				}

				return toAddress;
			}

			set
			{
				toAddress = value;
			}
		}


		internal int ToCount
		{
			get
			{
				return toCount;
			}

			set
			{
				toCount = value;
			}
		}


		public int Delay
		{
			get { return delay; }
			set { delay = value; }
		}


		private string smtpDomain = null;

		public string SmtpDomain
		{
			get
			{
				if (smtpDomain == null)
				{
					return "";
				}

				return smtpDomain;
			}

			set { smtpDomain = value; }
		}


		/// <summary>
		/// An IListSource that holds no list collections yields its list directly. One that does
		/// and exposes an ITypedList yields the property named tableName, or else the first
		/// property, read from the first list element; that value must be enumerable. Any other
		/// source is used only if it is itself IEnumerable; otherwise null is returned and
		/// Initialize rejects it.
		/// </summary>
		static internal IEnumerable ResolveDataSource( object dataSource, string tableName )
		{
			IListSource collectionList = dataSource as IListSource;

			if (collectionList != null)
			{
				IList list = collectionList.GetList();

				if (!collectionList.ContainsListCollection)
				{
					return list;
				}

				if (list is ITypedList)
				{
					PropertyDescriptorCollection properties = ((ITypedList)list).GetItemProperties( new PropertyDescriptor[0] );

					if (properties == null || properties.Count == 0)
					{
						throw new MailException( StringDecoder.Decode( "", 1247523662 ) );
					}

					PropertyDescriptor prop = null;

					if (tableName != null && tableName.Length != 0)
					{
						prop = properties.Find( tableName, true );
					}
					else
					{
						prop = properties[0];
					}

					if (prop != null)
					{
						object result = prop.GetValue( list[0] );

						if (result is IEnumerable)
						{
							return ( IEnumerable )result;
						}
					}

					throw new MailException( "ListContainsNoCollections" );
				}
			}

			return dataSource as IEnumerable;
		}


		IEnumerator myEnumerator = null;


		/// <summary>
		/// Clearing the enumerator under the same lock that GetNextDictionary uses makes the next
		/// MergeNext return false. The send loop then ends after the message in progress, and
		/// Finished is still raised.
		/// </summary>
		public void Cancel()
		{
			lock (locker)
			{
				//	Cause the MessageMerge to stop

				myEnumerator = null;
			}
		}


		//	Log Fields

		public bool LogOverwrite
		{
			get { return events.LogOverwrite; }
			set { events.LogOverwrite = value; }
		}


		public event EventHandler LogChanged
		{
			add { events.LogChanged += value; }
			remove { events.LogChanged -= value; }
		}


		public string LogFileName
		{
			get { return events.LogFileName; }
			set { events.LogFileName = value; }
		}


		public string LastLogEntry
		{
			get { return events.LastLogEntry; }
		}


		public string LogText
		{
			get { return events.LogText; }
		}


		//	Logging

		private bool logsmtp = false;

		public bool LogSmtp
		{
			get { return logsmtp; }
			set { logsmtp = value; }
		}


		public bool LogEnabled
		{
			get { return events.LogEnabled; }
			set { events.LogEnabled = value; }
		}


		//	Server Properties

		private string server = null;

		public string Server
		{
			get
			{
				if (server == null)
				{
					return "";
				}

				return server;
			}

			set { server = value; }
		}

		string adminName = null;

		public string Username
		{
			get
			{
				if (adminName == null)
				{
					return "";
				}

				return adminName;
			}

			set { adminName = value; }
		}

		string aminPassword = null;

		public string Password
		{
			get
			{
				if (aminPassword == null)
				{
					return "";
				}

				return aminPassword; 
			}

			set { aminPassword = value; }
		}

		int port = 25;

		public int Port
		{
			get { return port; }
			set { port = value; }
		}

		MxLookup lookup = null;

		internal MxLookup MailExchangeLookup
		{
			get
			{
				if (lookup == null)
				{
					lookup = new MxLookup();
				}

				return lookup;
			}

			set { lookup = value; }
		}


		internal void OnSending()
		{
			if (Sending != null)
			{
				Sending( this, EventArgs.Empty );
			}
		}


		internal void OnSent()
		{
			if (Sent != null)
			{
				Sent( this, EventArgs.Empty );
			}
		}


		internal void OnMerging()
		{
			if (Merging != null)
			{
				Merging( this, EventArgs.Empty );
			}
		}

		Exception exception = null;


		internal void  OnError( Exception e )
		{
			this.exception = e;

			if (Error != null)
			{
				Error( this, EventArgs.Empty );
			}
		}


		public Exception LastError
		{
			get { return exception; }
		}


		public MailMessage CurrentMessage
		{
			get { return copy; }
		}


		public IDictionary CurrentRow
		{
			get { return dictionary; }
		}


		//	Property that the user sets

		public MailMessage MessageTemplate
		{
			get { return message; }
			set { message = value; }
		}


		/// <summary>
		/// Each property of the current row, as reported by TypeDescriptor, becomes a key in a
		/// case-insensitive HybridDictionary, so placeholders match column names regardless of
		/// case. Returns null when the merge was cancelled or the rows are exhausted.
		/// </summary>
		IDictionary GetNextDictionary()
		{
			lock (locker)
			{
				if (myEnumerator != null)
				{
					if (myEnumerator.MoveNext())
					{
						HybridDictionary result = new HybridDictionary( true );
						PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( myEnumerator.Current );

						foreach (PropertyDescriptor property in properties)
						{
							result[property.Name] = property.GetValue( myEnumerator.Current );
						}

						return result;
					}
				}
			}

			return null;
		}


		/// <summary>
		/// Cc and Bcc are not merged and keep the values cloned from the template.
		/// </summary>
		void MergeMessage( MailMessage m, IDictionary source )
		{
			m.BodyText = body.Merge( source );
			m.BodyHtml = htmlBody.Merge( source );
			m.Subject = subject.Merge( source );

			m.To = To.Merge( source );
			m.From = From.Merge( source );
			m.ReplyTo = ReplyTo.Merge( source );
		}


		bool MergeNext()
		{
			return MergeNext( false );
		}


		/// <summary>
		/// Reaching the end of the rows clears the enumerator, the current row, the current copy
		/// and LastError. Merging fires after the clone and CurrentRow are set but before the
		/// fields are merged. Any changes a handler makes to the subject, bodies, To, From or
		/// ReplyTo of CurrentMessage are therefore overwritten.
		/// </summary>
		bool MergeNext( bool raiseMergingEvent )
		{
			if (myEnumerator == null)
			{
				return false;
			}

			IDictionary current = GetNextDictionary();

			if (current == null)
			{
				myEnumerator = null;
				dictionary = null;
				copy = null;

				exception = null;
				return false;
			}

			copy = message.Clone();
			dictionary = current;

			if (raiseMergingEvent)
			{
				OnMerging();
			}

			MergeMessage( copy, dictionary );

			return true;
		}


		/// <summary>
		/// Must run before MergeNext. It checks MessageTemplate and the data source, then builds
		/// the text and address templates once per run from the current template message.
		/// </summary>
		private void Initialize()
		{
			if (message == null)
			{
				throw new MailException( "PropertyValueNotSet" );
			}

			IEnumerable result = ResolveDataSource( DataSource, null );

			if (result == null)
			{
				throw new MailException( "DataSourceInvalidTable" );
			}

			myEnumerator = result.GetEnumerator();

			body = new MergeTemplate( message.BodyText );
			htmlBody = new MergeTemplate( message.BodyHtml );
			subject = new MergeTemplate( message.Subject );

			ReplyTo = new AddressTemplate( message.ReplyTo );
			From = new AddressTemplate( message.From );
			To = new AddressListTemplate( message.To );
		}


		void MergeAllHelper( bool singleMessage )
		{
			bool useSingleMessage = singleMessage;

			singleMessageMode = singleMessage;

			// Debug mode needs a target address because every message is redirected to it.
			if (useSingleMessage)
			{
				if (ToAddress.Address == "")
				{
					throw new MailException( "ToIsEmpty" );
				}
			}

			Initialize();

			if (DirectSend)
			{
				events.Tracing( StringDecoder.Decode( "", 651981654 ) );
			}
			else
			{
				events.Tracing( "CONNECTED TO " + Server );

				// Connecting and logging in once before the loop means a bad server or bad
				// credentials raise an exception to the caller before any row is read. This client
				// is disposed at once, and each message later opens its own client.
				using (SmtpClient smtpClient = new SmtpClient())
				{
					if (LogSmtp)
					{
						smtpClient.Log = events;
					}

					smtpClient.Connect( Server, Port, SmtpDomain );
					events.Tracing( StringDecoder.Decode( "", 1899002603 ) );

					if (Username != "")
					{
						events.Tracing( "AUTHENTICATED WITH USERNAME " + Username );
						smtpClient.Login( Username, Password );
						events.Tracing( StringDecoder.Decode( "", 2135226943 ) );
					}
				}
			}

			if (useSingleMessage)
			{
				events.Tracing( "MailMerge.Start..." );
			}

			long currentMessageNumber = 1;

			// Delay is applied in milliseconds before every message, including the first.
			while (MergeNext( true ))
			{
				if (delay > 0)
				{
					Thread.Sleep( Delay );
				}

				// In debug mode only ToCount messages are sent. With a count of 3, rows 1 to 3 are
				// sent and the method returns on row 4, so Finished is not raised on this path.
				if (useSingleMessage && currentMessageNumber > ToCount)
				{
					return;
				}

				try
				{
					events.Tracing( string.Format( "MailMerge.MergeStarted # {0}", currentMessageNumber ) );

					OnSending();

					copy.Lookup = lookup;

					// In debug mode all recipients from the row are dropped and replaced by the
					// single debug address. This happens after Sending has fired.
					if (useSingleMessage)
					{
						copy.Cc.Clear();
						copy.To.Clear();
						copy.Bcc.Clear();
						copy.To.Add( ToAddress );
					}

					if (copy.To.Count > 0)
					{
						events.Tracing( string.Format( "MailMerge.TrySending {0} To {1} From {2}..", currentMessageNumber, copy.To[0].Address, copy.From.Address ) );
					}
					else
					{
						events.Tracing( string.Format( "MailMerge.SendStarted # {0}", currentMessageNumber ) );
					}

					using (SmtpClient smtpClient = new SmtpClient())
					{
						if (LogSmtp)
						{
							smtpClient.Log = events;
						}

						if (DirectSend)
						{
							events.Tracing( "TrySmtpDirectSend..." );
							smtpClient.DirectSend( copy );
						}
						else
						{
							smtpClient.Connect( Server, Port, SmtpDomain );

							if (Username != "")
							{
								smtpClient.Login( Username, Password );
							}

							smtpClient.SendMessage( copy );
						}
					}

					events.Tracing( string.Format( "MailMerge.SendFinished # {0}", currentMessageNumber ) );

					OnSent();
				}
				catch (Exception exception)
				{
					events.Tracing( string.Format( "TrySend {0} Failed > {1}", currentMessageNumber, exception.Message ) );
					this.OnError( exception );
				}

				currentMessageNumber++;
			}

			OnFinished();
		}


		internal void OnFinished()
		{
			if (Finished != null)
			{
				Finished( this, EventArgs.Empty );
			}
		}


		public bool DirectSend
		{
			get { return directSend; }
			set { directSend = value; }
		}


		public void MergeDebug( string to, int count )
		{
			MergeDebug( new MailAddress( to ), count );
		}


		/// <summary>
		/// Runs the merge in single-message mode, sending at most count messages, all to the given
		/// address.
		/// </summary>
		public void MergeDebug( MailAddress to, int count )
		{
			this.ToAddress = to;
			this.ToCount = count;
			MergeAllHelper( true );
		}


		public void MergeAll()
		{
			MergeAllHelper( false );
		}


		private class MergeTemplate
		{
			string text;
			ArrayList fields;
			string textAfter;


			public MergeTemplate( string text )
			{
				this.text = text;

				// Group 1 of each match is taken as the field name. The matches are sorted by
				// position and the text between them is cut into TextBefore pieces. For example,
				// with one match at index 3 and length 6 in a 12-character text, TextBefore is
				// characters 0 to 2, position becomes 9, and textAfter is the last 3 characters.
				MatchCollection matches = Regex.Matches( text, StringDecoder.Decode( "", 572646403 ) );

				fields = new ArrayList();

				foreach (Match match in matches)
				{
					fields.Add( new MergeField( match ) );
				}

				fields.Sort( new FieldComparer() );

				int position = 0;

				foreach (MergeField field in fields)
				{
					field.TextBefore = this.text.Substring( position, field.Index - position );
					position = field.Index + field.Length;
				}

				textAfter = this.text.Substring( position );
			}


			/// <summary>
			/// Rebuilds the text by alternating literal pieces with row values. A field that is
			/// missing from the dictionary, or whose value is null, contributes nothing.
			/// </summary>
			public string Merge( IDictionary dictionary )
			{
				StringBuilder sb = new StringBuilder();

				foreach (MergeField field in fields)
				{
					sb.Append( field.TextBefore );

					object value = dictionary[field.FieldName];

					if (value != null)
					{
						sb.Append( value.ToString() );
					}
				}

				sb.Append( textAfter );
				return sb.ToString();
			}


			/// <summary>
			/// Orders fields by their start index in the template text.
			/// </summary>
			internal class FieldComparer : IComparer
			{
				public int Compare( object lhs, object rhs )
				{
					MergeField left = ( MergeField )lhs;
					MergeField right = ( MergeField )rhs;

					if (left.Index < right.Index)
					{
						return -1;
					}

					if (left.Index > right.Index)
					{
						return 1;
					}

					return 0;
				}


				public FieldComparer()
				{
				}
			}


			internal class MergeField
			{
				int index;
				int length;
				string value;
				string fieldName;
				string textBefore;


				public MergeField( Match match )
				{
					value = match.Value;
					index = match.Index;
					length = match.Length;
					fieldName = match.Groups[1].Value;
				}


				public string FieldName
				{
					get { return fieldName; }
				}


				public int Length
				{
					get { return length; }
				}


				public int Index
				{
					get { return index; }
				}


				public string TextBefore
				{
					get { return textBefore; }
					set { textBefore = value; }
				}
			}
		}


		private class AddressTemplate
		{
			MergeTemplate address;
			MergeTemplate name;


			/// <summary>
			/// Address and name are merged separately, and the result passes through the
			/// MailAddress constructor, so brackets around the merged address are stripped.
			/// </summary>
			public AddressTemplate( MailAddress address )
			{
				this.address = new MergeTemplate( address.Address );
				this.name = new MergeTemplate( address.Name );
			}


			public MailAddress Merge( IDictionary dictionary )
			{
				return new MailAddress( address.Merge( dictionary ), name.Merge( dictionary ) );
			}
		}


		private class AddressListTemplate
		{
			ArrayList addresses;


			/// <summary>
			/// One AddressTemplate is kept per template recipient, so the merged list has the same
			/// number of entries in the same order.
			/// </summary>
			public AddressListTemplate( MailAddressCollection addresses )
			{
				this.addresses = new ArrayList();

				foreach (MailAddress address in addresses)
				{
					this.addresses.Add( new AddressTemplate( address ) );
				}
			}


			public MailAddressCollection Merge( IDictionary dictionary )
			{
				MailAddressCollection result = new MailAddressCollection();

				foreach (AddressTemplate address in addresses)
				{
					result.Add( address.Merge( dictionary ) );
				}

				return result;
			}
		}
	}
}
