/*
 * Represents one e-mail as typed fields over the MimePart header collection. When a message is
 * read, the internal constructor moves each known header out of Headers into a field. AddPart then
 * walks the part tree and sorts its leaves into the bodies and attachments. For sending,
 * RenderMimePart builds a new part tree on each call and writes the fields back as headers ahead
 * of any headers that remain, and WriteTo streams that tree. The string getters return "" for
 * unset values, and rendering tests against "".
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.IO;


	/// <summary>
	/// An e-mail message: its header fields, a text and an HTML body and attachments.
	/// It is rendered as a MIME part to be sent, and read back from a MIME stream.
	/// </summary>
	public sealed class MailMessage : MimePart
	{
		MailAddress from = null;
		MailAddress replyTo = null;
		MailAddressCollection to = new MailAddressCollection();
		MailAddressCollection cc = new MailAddressCollection();
		MailAddressCollection bcc = new MailAddressCollection();
		AttachmentCollection attachments = new AttachmentCollection();
		string subject = null;
		string dateString = null;
		string bodyText = null;
		string bodyHtml = null;
		string charset = "utf-8";
		string contentTransferEncoding = "quoted-printable";
		MailPriority priority = MailPriority.None;
		/// <summary>
		/// Clone copies this reference, so a copy shares the same MxLookup object.
		/// </summary>
		MxLookup lookup = null;


		//	Licence

		/// <summary>
		/// Gives the component its licence; the classes that need one check it when they are created.
		/// </summary>
		public static void SetLicense( string license )
		{
			// The licence is held in a static field, so it applies to every instance and must be
			// set before a class that checks it is created.
			Licensing.License = license;
		}


		//	Constructors

		public MailMessage()
		{
		}


		/// <summary>
		/// Takes the header fields of a message that is read; they move out of the headers.
		/// </summary>
		internal MailMessage( NameValueCollection headers )
			: base( headers )
		{
			// Only the first From and Reply-To addresses are kept. Since Take removes each header,
			// Headers ends up holding only the fields no property covers, which rendering writes
			// back unchanged.
			MailAddressCollection sender = MailAddress.Parse( Take( "From" ) );
			MailAddressCollection reply = MailAddress.Parse( Take( "Reply-To" ) );

			from = sender.Count > 0 ? sender[0] : null;
			replyTo = reply.Count > 0 ? reply[0] : null;
			to = MailAddress.Parse( Take( "To" ) );
			cc = MailAddress.Parse( Take( "Cc" ) );
			bcc = MailAddress.Parse( Take( "Bcc" ) );
			subject = CharsetResolver.DecoupeIfQuoted( Take( "Subject" ) );
			dateString = Take( "Date" );

			// Only the first character counts: "2 (High)" gives High, and an empty or other value
			// leaves priority None.
			string level = Take( "X-Priority" ).Trim();

			switch (level.Length > 0 ? level[0] : ' ')
			{
				case '1':
				case '2':
					priority = MailPriority.High;
					break;
				case '3':
					priority = MailPriority.Normal;
					break;
				case '4':
				case '5':
					priority = MailPriority.Low;
					break;
			}
		}


		string Take( string name )
		{
			// With several headers of one name, the NameValueCollection indexer gives them joined
			// by commas, and Remove drops them all; a missing header gives "".
			string value = Headers[name];
			Headers.Remove( name );
			return value != null ? value : "";
		}


		public static MailMessage FromHeaders( NameValueCollection headers )
		{
			// The headers are copied because the constructor removes the fields it takes, which
			// would otherwise empty the caller's collection.
			return new MailMessage( new NameValueCollection( headers ) );
		}


		public static MailMessage FromFile( string fileName )
		{
			using (FileStream stream = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read ))
			{
				return FromStream( stream );
			}
		}


		/// <summary>
		/// Reads a message: its header fields, its text and HTML bodies, and its other parts as attachments.
		/// </summary>
		public static MailMessage FromStream( Stream stream )
		{
			// The top part's headers become the message's fields, and the same part is then walked
			// for its bodies.
			MimePart part = new MimeReader( stream ).ReadPart();
			MailMessage message = new MailMessage( part.Headers );
			message.AddPart( part );
			return message;
		}


		void AddPart( MimePart part )
		{
			// Multiparts are walked depth-first in order, so only the first inline text/plain (or
			// untyped) leaf becomes BodyText and the first inline text/html leaf becomes BodyHtml.
			// Later text parts and anything marked attachment go to Attachments.
			MimeMultipart multipart = part as MimeMultipart;

			if (multipart != null)
			{
				foreach (MimePart child in multipart.Parts)
				{
					AddPart( child );
				}

				return;
			}

			MimeBody body = ( MimeBody )part;
			bool attached = new DispositionHeader( body.Headers["Content-Disposition"] ).DispositionType == "attachment";

			if (!attached && bodyText == null && (body.ContentType == "" || body.ContentType == "text/plain"))
			{
				bodyText = body.Text;
			}
			else if (!attached && bodyHtml == null && body.ContentType == "text/html")
			{
				bodyHtml = body.Text;
			}
			else
			{
				attachments.Add( Attachment.FromMimeBody( body ) );
			}
		}


		public MailMessage Clone()
		{
			// The copied headers no longer hold the known fields, so the constructor finds them
			// empty; every field is then set from this message.
			MailMessage copy = new MailMessage( new NameValueCollection( Headers ) );

			// The From and ReplyTo getters create empty addresses when unset, so the copy always
			// gets non-null addresses.
			copy.from = new MailAddress( From.Address, From.Name );
			copy.replyTo = new MailAddress( ReplyTo.Address, ReplyTo.Name );
			Copy( to, copy.to );
			Copy( cc, copy.cc );
			Copy( bcc, copy.bcc );
			copy.subject = subject;
			copy.dateString = dateString;
			copy.bodyText = bodyText;
			copy.bodyHtml = bodyHtml;
			copy.charset = charset;
			copy.contentTransferEncoding = contentTransferEncoding;
			copy.priority = priority;
			copy.lookup = lookup;

			foreach (Attachment attachment in attachments)
			{
				copy.attachments.Add( attachment.Clone() );
			}

			return copy;
		}


		static void Copy( MailAddressCollection source, MailAddressCollection target )
		{
			foreach (MailAddress address in source)
			{
				target.Add( address.Address, address.Name );
			}
		}


		//	Rendering

		MimeBody CreateTextPart( string type, string text )
		{
			MimeBody part = new MimeBody();
			part.ContentType = type;
			// Charset and ContentTransferEncoding are read at render time, so changing them
			// affects the next render.
			part.ContentTypeParameters["charset"] = Charset;
			part.Headers["Content-Transfer-Encoding"] = ContentTransferEncoding;
			part.Text = text;
			return part;
		}


		/// <summary>
		/// Builds the MIME part to send: the bodies (multipart/alternative when there are both),
		/// then the attachments (multipart/mixed), under the message's header fields.
		/// </summary>
		public MimePart RenderMimePart()
		{
			// A text part is made when there is text or no HTML, so a message with neither still
			// gets an empty text/plain part. With only HTML, the HTML part stands alone; with
			// both, multipart/alternative holds text first, then HTML.
			MimePart body = BodyText != "" || BodyHtml == "" ? CreateTextPart( "text/plain", BodyText ) : null;

			if (BodyHtml != "")
			{
				MimePart html = CreateTextPart( "text/html", BodyHtml );

				if (body == null)
				{
					body = html;
				}
				else
				{
					MimeMultipart alternative = new MimeMultipart();
					alternative.ContentType = "multipart/alternative";
					alternative.Parts.Add( body );
					alternative.Parts.Add( html );
					body = alternative;
				}
			}

			// The body, whatever its shape, becomes the first part of multipart/mixed, followed by
			// the attachments in order.
			if (attachments.Count > 0)
			{
				MimeMultipart mixed = new MimeMultipart();
				mixed.ContentType = "multipart/mixed";
				mixed.Parts.Add( body );

				foreach (Attachment attachment in attachments)
				{
					mixed.Parts.Add( attachment );
				}

				body = mixed;
			}

			// The top part's own headers, such as its Content-Type, are set aside and added back
			// last. The result order is: the addressing fields, Subject, Date, X-Priority, the
			// remaining message headers, MIME-Version, then the part headers. Bcc is never
			// written.
			NameValueCollection partHeaders = new NameValueCollection( body.Headers );
			body.Headers.Clear();

			if (From.Address != "") body.Headers.Add( "From", From.FormatAddress( true, Charset ) );
			if (ReplyTo.Address != "") body.Headers.Add( "Reply-To", ReplyTo.FormatAddress( true, Charset ) );
			if (to.Count > 0) body.Headers.Add( "To", to.FormatAddressList( true, Charset ) );
			if (cc.Count > 0) body.Headers.Add( "Cc", cc.FormatAddressList( true, Charset ) );

			// The subject is encoded as a header word only when it is not all ASCII.
			body.Headers.Add( "Subject", CharsetResolver.IsAscii( Subject ) ? Subject : CharsetResolver.EncodeWord( Subject, Charset ) );
			// Without a DateString, the date is taken at render time, so each render can carry a
			// different Date.
			body.Headers.Add( "Date", DateString != "" ? DateString : FormatDate( DateTime.Now ) );

			if (priority != MailPriority.None)
			{
				// High writes "1", Low writes "5" and Normal writes "3"; reading maps 1–2, 3 and
				// 4–5 back to these.
				body.Headers.Add( "X-Priority", priority == MailPriority.High ? "1" : priority == MailPriority.Low ? "5" : "3" );
			}

			body.Headers.Add( Headers );
			body.Headers.Add( "MIME-Version", "1.0" );
			body.Headers.Add( partHeaders );
			return body;
		}


		protected internal override void WriteTo( Stream stream )
		{
			RenderMimePart().WriteTo( stream );
		}


		static string FormatDate( DateTime date )
		{
			// Custom TimeSpan formats show no sign, so the sign is added by hand and Duration
			// makes the offset positive: an offset of minus five and a half hours gives "-0530".
			TimeSpan offset = TimeZone.CurrentTimeZone.GetUtcOffset( date );
			string zone = (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString( "hhmm" );
			return date.ToString( "ddd, d MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture ) + zone;
		}


		//	Header fields

		public MailAddress From
		{
			get
			{
				// Created on first use, so From is never null and FromAddress and FromName can
				// write into it directly.
				if (from == null)
				{
					from = new MailAddress();
				}

				return from;
			}

			set { from = value; }
		}


		public string FromAddress
		{
			get { return From.Address; }
			set { From.Address = value; }
		}


		public string FromName
		{
			get { return From.Name; }
			set { From.Name = value; }
		}


		public MailAddress ReplyTo
		{
			get
			{
				if (replyTo == null)
				{
					replyTo = new MailAddress();
				}

				return replyTo;
			}

			set { replyTo = value; }
		}


		public MailAddressCollection To
		{
			get { return to; }
			// A null value becomes an empty collection, so the rendering's to.Count test never
			// meets null; Cc and Bcc have no setter at all.
			set { to = value != null ? value : new MailAddressCollection(); }
		}


		public MailAddressCollection Cc
		{
			get { return cc; }
		}


		public MailAddressCollection Bcc
		{
			get { return bcc; }
		}


		public string Subject
		{
			get { return subject != null ? subject : ""; }
			set { subject = value; }
		}


		/// <summary>
		/// The Date header as it is written.
		/// </summary>
		public string DateString
		{
			get { return dateString != null ? dateString : ""; }
			set { dateString = value; }
		}


		public DateTime Date
		{
			// Parsed from DateString on every read; setting Date replaces DateString with the
			// formatted local date and offset.
			get { return DateHeaderParser.Parse( DateString ); }
			set { dateString = FormatDate( value ); }
		}


		/// <summary>
		/// When the message reached the server: the date of its newest (first) Received header, else its Date.
		/// </summary>
		public DateTime ReceivedDate
		{
			get
			{
				// Only the first Received value is used, and its date is the text after its last
				// ';'. Without a Received header, or without a ';' in the first one, the Date
				// header is used.
				string[] received = Headers.GetValues( "Received" );

				if (received != null && received[0].IndexOf( ';' ) >= 0)
				{
					return DateHeaderParser.Parse( received[0].Substring( received[0].LastIndexOf( ';' ) + 1 ) );
				}

				return Date;
			}
		}


		public MailPriority Priority
		{
			get { return priority; }
			set { priority = value; }
		}


		public string BodyText
		{
			get { return bodyText != null ? bodyText : ""; }
			set { bodyText = value; }
		}


		public string BodyHtml
		{
			get { return bodyHtml != null ? bodyHtml : ""; }
			set { bodyHtml = value; }
		}


		public AttachmentCollection Attachments
		{
			get { return attachments; }
		}


		/// <summary>
		/// The charset of the bodies and of the encoded header words.
		/// </summary>
		public string Charset
		{
			get { return charset; }
			set { charset = value; }
		}


		/// <summary>
		/// The transfer encoding of the bodies.
		/// </summary>
		public string ContentTransferEncoding
		{
			get { return contentTransferEncoding; }
			set { contentTransferEncoding = value; }
		}


		internal MxLookup Lookup
		{
			get { return lookup; }
			set { lookup = value; }
		}
	}
}
