// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2): the client protocol. Each request carries the
// request context (Security header with tokens, timestamp, signature and encryption marks; attachments) in its SOAP
// header; the context of each response (its attachments) is read back into ResponseSoapContext.
using System;
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services2
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private readonly SoapContext requestSoapContext = new SoapContext();
		private SoapContext responseSoapContext = new SoapContext();

		public SoapContext RequestSoapContext
		{
			get { return requestSoapContext; }
		}

		public SoapContext ResponseSoapContext
		{
			get { return responseSoapContext; }
		}

		/// <summary>
		/// True for a service on this machine's development server (localhost at a port of 1024 or above).
		/// </summary>
		protected bool IsLocalFileSystemWebService(string url)
		{
			if (string.IsNullOrEmpty(url))
				return false;
			Uri uri = new Uri(url);
			return uri.Port >= 1024 && string.Equals(uri.Host, "localhost", StringComparison.OrdinalIgnoreCase);
		}

		protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
		{
			return new HeaderWriter(new StreamWriter(message.Stream, new UTF8Encoding(false), bufferSize), requestSoapContext);
		}

		protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
		{
			MemoryStream content = new MemoryStream();
			message.Stream.CopyTo(content);
			content.Position = 0;
			XmlDocument response = new XmlDocument();
			response.Load(content);
			DateTime expires;
			responseSoapContext = SoapHeaderFormat.Read(response, out expires);
			content.Position = 0;
			XmlTextReader reader = new XmlTextReader(content);
			reader.DtdProcessing = DtdProcessing.Prohibit;
			return reader;
		}

		/// <summary>
		/// Writes the message as given, with a SOAP header holding the request context put before its body.
		/// </summary>
		private sealed class HeaderWriter : XmlTextWriter
		{
			private readonly SoapContext context;
			private string envelope;
			private bool headerWritten;

			internal HeaderWriter(TextWriter writer, SoapContext context) : base(writer)
			{
				this.context = context;
			}

			public override void WriteStartElement(string prefix, string localName, string ns)
			{
				if (envelope == null && localName == "Envelope")
					envelope = ns;
				else if (!headerWritten && localName == "Body" && ns == envelope)
				{
					headerWritten = true;
					base.WriteStartElement(prefix, "Header", ns);
					SoapHeaderFormat.Write(this, context);
					base.WriteEndElement();
				}
				base.WriteStartElement(prefix, localName, ns);
			}
		}
	}
}
