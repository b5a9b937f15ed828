namespace RalbeZo.Net.Mail
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Security.Cryptography;
	using System.Security.Cryptography.Xml;
	using System.Xml;


	/// <summary>
	/// The licence check of the component. MailMessage.SetLicense hands it the licence, an XML
	/// document: &lt;License&gt; with Product (the component's assembly name), Edition (a LicenseEdition),
	/// Expires (an evaluation licence must have it) and the maker's XML signature over the whole.
	/// The signature is checked with the maker's public key, an RSAKeyValue held in the resource
	/// "RalbeZo.Net.Mail.License.key"; that key is not part of the source, so no licence passes a build of it.
	/// Each class that needs a licence calls the check when it is created; a refused one throws LicenseException.
	/// </summary>
	internal sealed class Licensing
	{
		internal static string License;


		internal static void Setup( Type type )
		{
			Validate( type );
		}


		internal static LicenseEdition Validate( Type type )
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.PreserveWhitespace = true;
				document.LoadXml( License );

				XmlElement license = document.DocumentElement;
				LicenseEdition edition = ( LicenseEdition )Enum.Parse( typeof( LicenseEdition ), license["Edition"].InnerText );
				XmlElement expires = license["Expires"];

				if (license.Name == "License" && license["Product"].InnerText == type.Assembly.GetName().Name
					&& Enum.IsDefined( typeof( LicenseEdition ), edition )
					&& (expires != null ? XmlConvert.ToDateTime( expires.InnerText, XmlDateTimeSerializationMode.Local ) >= DateTime.Today : edition != LicenseEdition.Evaluation)
					&& IsSigned( document ))
				{
					return edition;
				}
			}
			catch (Exception)
			{
				//	Not a licence
			}

			throw new LicenseException( type );
		}


		static bool IsSigned( XmlDocument document )
		{
			XmlNodeList signatures = document.GetElementsByTagName( "Signature", SignedXml.XmlDsigNamespaceUrl );

			using (Stream key = typeof( Licensing ).Assembly.GetManifestResourceStream( "RalbeZo.Net.Mail.License.key" ))
			{
				if (key == null || signatures.Count != 1)
				{
					return false;
				}

				RSA maker = RSA.Create();
				maker.FromXmlString( new StreamReader( key ).ReadToEnd() );

				SignedXml signed = new SignedXml( document );
				signed.LoadXml( ( XmlElement )signatures[0] );
				return signed.CheckSignature( maker );
			}
		}
	}


	//	The same check, under the names that its callers use

	internal sealed class LicenseContext
	{
		internal static void Validate( Type type )
		{
			Licensing.Validate( type );
		}
	}


	internal sealed class LicenseValidator
	{
		internal static void Validate( Type type )
		{
			Licensing.Validate( type );
		}
	}


	internal sealed class DefaultDictionary
	{
		internal static void Create( Type type )
		{
			Licensing.Validate( type );
		}
	}
}
