// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2.Dime): attachments that travel with a SOAP message.
// They are carried base64-encoded in a header of the message, not in DIME records.
using System.Collections.ObjectModel;
using System.IO;

namespace Microsoft.Web.Services2.Dime
{
	public enum TypeFormat
	{
		MediaType
	}

	public class DimeAttachment
	{
		/// <summary>The media type of the content.</summary>
		internal readonly string Type;
		private readonly Stream stream;

		/// <summary>
		/// An attachment holding the content of a file, read now.
		/// </summary>
		public DimeAttachment(string type, TypeFormat typeFormat, string path) : this(type, typeFormat, new MemoryStream(File.ReadAllBytes(path)))
		{
		}

		public DimeAttachment(string type, TypeFormat typeFormat, Stream stream)
		{
			Type = type;
			this.stream = stream;
		}

		public Stream Stream
		{
			get { return stream; }
		}
	}

	public class DimeAttachmentCollection : Collection<DimeAttachment>
	{
	}
}
