// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2): the context of one SOAP message (its security
// header and attachments), the contexts of the request and response that a service is handling, and the fault it raises.
using System;
using Microsoft.Web.Services2.Dime;

namespace Microsoft.Web.Services2
{
	public class SoapContext
	{
		private readonly Security.Security security = new Security.Security();
		private readonly DimeAttachmentCollection attachments = new DimeAttachmentCollection();

		public Security.Security Security
		{
			get { return security; }
		}

		public DimeAttachmentCollection Attachments
		{
			get { return attachments; }
		}
	}

	/// <summary>
	/// The context of the request that the service on this thread is handling (set by WebServicesExtension).
	/// </summary>
	public static class RequestSoapContext
	{
		[ThreadStatic] internal static SoapContext current;

		public static SoapContext Current
		{
			get { return current; }
		}
	}

	/// <summary>
	/// The context of the response that the service on this thread is writing (its attachments go out with it).
	/// </summary>
	public static class ResponseSoapContext
	{
		[ThreadStatic] internal static SoapContext current;

		public static SoapContext Current
		{
			get { return current; }
		}
	}

	public class SoapFormatException : FormatException
	{
		public SoapFormatException(string message) : base(message)
		{
		}
	}
}
