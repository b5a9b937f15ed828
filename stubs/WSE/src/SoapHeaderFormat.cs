// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2): how a SoapContext is written into the SOAP
// header of a message and read back from it, on either side. The Security header follows WS-Security 1.0 (timestamp,
// UsernameToken with nonce and created); signatures and encrypted data are marks that name their token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Web.Services2.Dime;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;

namespace Microsoft.Web.Services2
{
	/// <summary>
	/// Turns a SoapContext into SOAP header entries and back. Write emits a wsse:Security element
	/// (a timestamp, each UsernameToken, then one signature or encryption mark per element that
	/// points to its token by wsu:Id) and an Attachments element holding each attachment
	/// base64-encoded. Read rebuilds a context from a received document: it recreates tokens with
	/// their nonce, created time and digest, and reports the timestamp's expiry through its out
	/// value, or DateTime.MaxValue when none is sent. Read resolves each mark through a dictionary
	/// of the tokens read so far, so a mark must come after the UsernameToken it names in the
	/// header.
	/// </summary>
	internal static class SoapHeaderFormat
	{
		private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		private const string Ds = "http://www.w3.org/2000/09/xmldsig#";
		private const string Xenc = "http://www.w3.org/2001/04/xmlenc#";
		private const string Attachments = "urn:Microsoft.Web.Services2:attachments";
		private const string PasswordType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#Password";

		/// <summary>
		/// Writes the header entries of a context: the Security header when it holds tokens or elements, the
		/// attachments when there are any.
		/// </summary>
		internal static void Write(XmlWriter w, SoapContext context)
		{
			Security.Security security = context.Security;
			if (security.Tokens.Count + security.Elements.Count > 0)
			{
				w.WriteStartElement("wsse", "Security", Wsse);
				DateTime now = DateTime.UtcNow;
				w.WriteStartElement("wsu", "Timestamp", Wsu);
				w.WriteElementString("wsu", "Created", Wsu, XmlConvert.ToString(now, XmlDateTimeSerializationMode.Utc));
				if (security.Timestamp.TtlInSeconds >= 0)
					w.WriteElementString("wsu", "Expires", Wsu, XmlConvert.ToString(now.AddSeconds(security.Timestamp.TtlInSeconds), XmlDateTimeSerializationMode.Utc));
				w.WriteEndElement();
				foreach (UsernameToken token in security.Tokens)
				{
					w.WriteStartElement("wsse", "UsernameToken", Wsse);
					w.WriteAttributeString("wsu", "Id", Wsu, token.Id);
					w.WriteElementString("wsse", "Username", Wsse, token.Username);
					if (token.PasswordOption != PasswordOption.SendNone)
					{
						w.WriteStartElement("wsse", "Password", Wsse);
						bool hashed = token.PasswordOption == PasswordOption.SendHashed;
						w.WriteAttributeString("Type", PasswordType + (hashed ? "Digest" : "Text"));
						w.WriteString(hashed ? token.Digest(token.Password) : token.Password);
						w.WriteEndElement();
					}
					w.WriteElementString("wsse", "Nonce", Wsse, Convert.ToBase64String(token.Nonce));
					w.WriteElementString("wsu", "Created", Wsu, token.Created);
					w.WriteEndElement();
				}
				foreach (ISecurityElement element in security.Elements)
				{
					MessageSignature signature = element as MessageSignature;
					UsernameToken token = signature != null ? signature.Token : ((EncryptedData)element).Token;
					if (signature != null)
					{
						w.WriteStartElement("ds", "Signature", Ds);
						w.WriteElementString("ds", "SignatureValue", Ds, token.Sign());
					}
					else
						w.WriteStartElement("xenc", "EncryptedData", Xenc);
					w.WriteStartElement("wsse", "SecurityTokenReference", Wsse);
					w.WriteStartElement("wsse", "Reference", Wsse);
					w.WriteAttributeString("URI", "#" + token.Id);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
			if (context.Attachments.Count > 0)
			{
				w.WriteStartElement("a", "Attachments", Attachments);
				foreach (DimeAttachment attachment in context.Attachments)
				{
					MemoryStream content = new MemoryStream();
					attachment.Stream.CopyTo(content);
					w.WriteStartElement("a", "Attachment", Attachments);
					w.WriteAttributeString("Type", attachment.Type);
					w.WriteString(Convert.ToBase64String(content.ToArray()));
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads the context of a received message from its header. Tokens, signatures and the timestamp are taken as
		/// sent; WebServicesExtension checks them.
		/// </summary>
		internal static SoapContext Read(XmlDocument message, out DateTime expires)
		{
			SoapContext context = new SoapContext();
			expires = DateTime.MaxValue;
			XmlElement header = message.DocumentElement == null ? null : message.DocumentElement["Header", message.DocumentElement.NamespaceURI];
			if (header == null)
				return context;
			Dictionary<string, UsernameToken> tokens = new Dictionary<string, UsernameToken>();
			XmlElement security = header["Security", Wsse];
			if (security != null)
			{
				foreach (XmlNode node in security.ChildNodes)
				{
					XmlElement e = node as XmlElement;
					if (e == null)
						continue;
					if (e.LocalName == "Timestamp" && e["Expires", Wsu] != null)
						expires = XmlConvert.ToDateTime(e["Expires", Wsu].InnerText, XmlDateTimeSerializationMode.Utc);
					else if (e.LocalName == "UsernameToken")
					{
						XmlElement password = e["Password", Wsse];
						PasswordOption option = password == null ? PasswordOption.SendNone : password.GetAttribute("Type").EndsWith("Digest") ? PasswordOption.SendHashed : PasswordOption.SendPlainText;
						UsernameToken token = new UsernameToken(e["Username", Wsse].InnerText, option == PasswordOption.SendPlainText ? password.InnerText : null, option);
						if (option == PasswordOption.SendHashed)
							token.ReceivedDigest = password.InnerText;
						token.Nonce = Convert.FromBase64String(e["Nonce", Wsse].InnerText);
						token.Created = e["Created", Wsu].InnerText;
						token.Id = e.GetAttribute("Id", Wsu);
						tokens[token.Id] = token;
						context.Security.Tokens.Add(token);
					}
					else if (e.LocalName == "Signature" || e.LocalName == "EncryptedData")
					{
						XmlElement reference = e["SecurityTokenReference", Wsse]["Reference", Wsse];
						UsernameToken token = tokens[reference.GetAttribute("URI").TrimStart('#')];
						if (e.LocalName == "Signature")
							context.Security.Elements.Add(new MessageSignature(token) { Value = e["SignatureValue", Ds].InnerText });
						else
							context.Security.Elements.Add(new EncryptedData(token));
					}
				}
			}
			XmlElement attachments = header["Attachments", Attachments];
			if (attachments != null)
			{
				foreach (XmlElement attachment in attachments.GetElementsByTagName("Attachment", Attachments))
					context.Attachments.Add(new DimeAttachment(attachment.GetAttribute("Type"), TypeFormat.MediaType, new MemoryStream(Convert.FromBase64String(attachment.InnerText))));
			}
			return context;
		}
	}
}
