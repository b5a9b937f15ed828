// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2.Security.Tokens): the UsernameToken and the
// manager that checks it on the server. The hashed password is Base64(SHA1(nonce + created + password)); the signing key
// of a token is its password.
using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services2.Security.Tokens
{
	public enum PasswordOption
	{
		SendNone,
		SendHashed,
		SendPlainText
	}

	public abstract class SecurityToken
	{
		internal string Id = "SecurityToken-" + Guid.NewGuid().ToString();
	}

	public class UsernameToken : SecurityToken
	{
		private readonly string username;
		private string password;
		private readonly PasswordOption passwordOption;
		internal byte[] Nonce = new byte[16];
		internal string Created = XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc);
		/// <summary>The digest read from a received message sent with SendHashed.</summary>
		internal string ReceivedDigest;

		public UsernameToken(string username, string password, PasswordOption passwordOption)
		{
			this.username = username;
			this.password = password;
			this.passwordOption = passwordOption;
			new RNGCryptoServiceProvider().GetBytes(Nonce);
		}

		public string Username
		{
			get { return username; }
		}

		/// <summary>
		/// The password; on a server, for a token received without its password (hashed or none), the one that the
		/// token manager authenticated.
		/// </summary>
		public string Password
		{
			get { return password; }
		}

		public PasswordOption PasswordOption
		{
			get { return passwordOption; }
		}

		internal string Digest(string withPassword)
		{
			byte[] created = Encoding.UTF8.GetBytes(Created), secret = Encoding.UTF8.GetBytes(withPassword ?? string.Empty);
			byte[] data = new byte[Nonce.Length + created.Length + secret.Length];
			Nonce.CopyTo(data, 0);
			created.CopyTo(data, Nonce.Length);
			secret.CopyTo(data, Nonce.Length + created.Length);
			return Convert.ToBase64String(SHA1.Create().ComputeHash(data));
		}

		internal string Sign()
		{
			byte[] created = Encoding.UTF8.GetBytes(Created);
			byte[] data = new byte[Nonce.Length + created.Length];
			Nonce.CopyTo(data, 0);
			created.CopyTo(data, Nonce.Length);
			return Convert.ToBase64String(new HMACSHA1(Encoding.UTF8.GetBytes(password ?? string.Empty)).ComputeHash(data));
		}

		internal void Authenticated(string authenticatedPassword)
		{
			if (passwordOption != PasswordOption.SendPlainText)
				password = authenticatedPassword;
		}
	}

	/// <summary>
	/// Checks a received UsernameToken: AuthenticateToken gives the password that the user must have, and the password
	/// sent (plain or hashed) must match it. This base class knows no users and refuses every token.
	/// </summary>
	public class UsernameTokenManager
	{
		public virtual void VerifyToken(SecurityToken token)
		{
			UsernameToken usernameToken = (UsernameToken)token;
			string authenticatedPassword = AuthenticateToken(usernameToken);
			if (usernameToken.PasswordOption == PasswordOption.SendPlainText)
				VerifyPlainTextPassword(usernameToken, authenticatedPassword);
			else if (usernameToken.PasswordOption == PasswordOption.SendHashed && usernameToken.ReceivedDigest != usernameToken.Digest(authenticatedPassword))
				throw new SecurityException("The security token could not be authenticated or authorized.");
			usernameToken.Authenticated(authenticatedPassword);
		}

		protected virtual string AuthenticateToken(UsernameToken token)
		{
			throw new SecurityException("The security token could not be authenticated or authorized.");
		}

		protected virtual void VerifyPlainTextPassword(UsernameToken token, string authenticatedPassword)
		{
			if (token.Password != authenticatedPassword)
				throw new SecurityException("The security token could not be authenticated or authorized.");
		}
	}
}
