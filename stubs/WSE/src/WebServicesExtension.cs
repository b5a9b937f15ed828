// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2): the server side, a SOAP extension that web.config
// registers under system.web/webServices/soapExtensionTypes. It reads the context of each request from its header, has
// each UsernameToken checked by the token manager that the microsoft.web.services2 section names (a refusal, a wrong
// signature or an expired timestamp faults the call), hands the context to the service through RequestSoapContext.Current
// and puts the attachments of ResponseSoapContext.Current into the header of the response.
using System;
using System.Configuration;
using System.IO;
using System.Security;
using System.Text;
using System.Web.Configuration;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;

namespace Microsoft.Web.Services2
{
	public class WebServicesExtension : SoapExtension
	{
		private static UsernameTokenManager tokenManager;
		private Stream wire;
		private MemoryStream buffer;

		public override object GetInitializer(Type serviceType)
		{
			return null;
		}

		public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
		{
			return null;
		}

		public override void Initialize(object initializer)
		{
		}

		public override Stream ChainStream(Stream stream)
		{
			wire = stream;
			buffer = new MemoryStream();
			return buffer;
		}

		public override void ProcessMessage(SoapMessage message)
		{
			if (message.Stage == SoapMessageStage.BeforeDeserialize)
			{
				RequestSoapContext.current = null;
				ResponseSoapContext.current = new SoapContext();
				wire.CopyTo(buffer);
				buffer.Position = 0;
				XmlDocument request = new XmlDocument();
				request.Load(buffer);
				buffer.Position = 0;
				DateTime expires;
				SoapContext context = SoapHeaderFormat.Read(request, out expires);
				if (expires < DateTime.UtcNow)
					throw new SecurityException("The message has expired.");
				foreach (SecurityToken token in context.Security.Tokens)
					TokenManager.VerifyToken(token);
				foreach (ISecurityElement element in context.Security.Elements)
				{
					MessageSignature signature = element as MessageSignature;
					if (signature != null && signature.Value != signature.Token.Sign())
						throw new SecurityException("The signature of the message is not valid.");
				}
				RequestSoapContext.current = context;
			}
			else if (message.Stage == SoapMessageStage.AfterSerialize)
			{
				buffer.Position = 0;
				SoapContext context = ResponseSoapContext.current;
				if (context != null && context.Attachments.Count > 0)
				{
					XmlDocument response = new XmlDocument();
					response.Load(buffer);
					XmlElement envelope = response.DocumentElement;
					XmlElement header = envelope["Header", envelope.NamespaceURI];
					if (header == null)
						header = (XmlElement)envelope.PrependChild(response.CreateElement(envelope.Prefix, "Header", envelope.NamespaceURI));
					using (XmlWriter w = header.CreateNavigator().AppendChild())
						SoapHeaderFormat.Write(w, context);
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.Encoding = new UTF8Encoding(false);
					using (XmlWriter w = XmlWriter.Create(wire, settings))
						response.Save(w);
				}
				else
					buffer.CopyTo(wire);
				RequestSoapContext.current = null;
				ResponseSoapContext.current = null;
			}
		}

		/// <summary>
		/// The manager that web.config names for wsse:UsernameToken (microsoft.web.services2/security/securityTokenManager),
		/// else the base manager, which refuses every token.
		/// </summary>
		private static UsernameTokenManager TokenManager
		{
			get
			{
				if (tokenManager == null)
				{
					XmlNode section = WebConfigurationManager.GetSection("microsoft.web.services2") as XmlNode;
					XmlElement entry = null;
					if (section != null)
					{
						foreach (XmlElement e in section.SelectNodes("security/securityTokenManager"))
						{
							if (e.GetAttribute("qname").EndsWith("UsernameToken"))
								entry = e;
						}
					}
					tokenManager = entry == null ? new UsernameTokenManager() : (UsernameTokenManager)Activator.CreateInstance(Type.GetType(entry.GetAttribute("type"), true));
				}
				return tokenManager;
			}
		}
	}
}

namespace Microsoft.Web.Services2.Configuration
{
	/// <summary>
	/// The handler of the microsoft.web.services2 configuration section: the section is read as it is written.
	/// </summary>
	public class WebServicesConfiguration : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			return section;
		}
	}
}
