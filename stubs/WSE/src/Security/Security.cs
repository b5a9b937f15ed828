// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2.Security): the Security header of a message, its
// tokens and elements. Signing and encryption are marks: a signature is an HMAC of the token's nonce and creation time
// keyed by its password (proof that the sender knows it); the body travels as it is.
using System.Collections.ObjectModel;
using Microsoft.Web.Services2.Security.Tokens;
using Microsoft.Web.Services2.Security.Utility;

namespace Microsoft.Web.Services2.Security
{
	public class Security
	{
		private readonly SecurityTokenCollection tokens = new SecurityTokenCollection();
		private readonly SecurityElementCollection elements = new SecurityElementCollection();
		private readonly Timestamp timestamp = new Timestamp();

		public SecurityTokenCollection Tokens
		{
			get { return tokens; }
		}

		public SecurityElementCollection Elements
		{
			get { return elements; }
		}

		public Timestamp Timestamp
		{
			get { return timestamp; }
		}
	}

	public class SecurityTokenCollection : Collection<SecurityToken>
	{
	}

	public class SecurityElementCollection : Collection<ISecurityElement>
	{
	}

	public interface ISecurityElement
	{
	}

	public class MessageSignature : ISecurityElement
	{
		internal readonly UsernameToken Token;
		/// <summary>The signature value read from a received message.</summary>
		internal string Value;

		public MessageSignature(SecurityToken token)
		{
			Token = (UsernameToken)token;
		}
	}

	public class EncryptedData : ISecurityElement
	{
		internal readonly UsernameToken Token;

		public EncryptedData(SecurityToken token)
		{
			Token = (UsernameToken)token;
		}
	}
}

namespace Microsoft.Web.Services2.Security.Utility
{
	public class Timestamp
	{
		private int ttlInSeconds = 300;

		/// <summary>
		/// How long the message stays valid after it is sent; a negative value sends it without an expiry.
		/// </summary>
		public int TtlInSeconds
		{
			get { return ttlInSeconds; }
			set { ttlInSeconds = value; }
		}
	}
}
