namespace RalbeZo.Net.Mail
{
	using System;
	using System.Security.Cryptography;
	using System.Text;


	/// <summary>
	/// A login: user name, password and SASL mechanism.
	/// </summary>
	internal sealed class LoginRequest
	{
		internal string username;
		internal string password;
		internal SaslMechanism mechanism;


		internal LoginRequest( string username, string password, SaslMechanism mechanism )
		{
			this.username = username;
			this.password = password;
			this.mechanism = mechanism;
		}


		internal string Username
		{
			get { return username; }
		}


		internal string Password
		{
			get { return password; }
		}


		internal SaslMechanism Mechanism
		{
			get { return mechanism; }
		}
	}


	/// <summary>
	/// The answers of the login mechanisms: base64 (LOGIN), CRAM-MD5 (RFC 2195), the APOP digest (RFC 1939).
	/// </summary>
	internal sealed class AuthEncoder
	{
		internal static string ToBase64( string text )
		{
			return Convert.ToBase64String( Encoding.UTF8.GetBytes( text ) );
		}


		internal static string Base64Encode( string text )
		{
			return ToBase64( text );
		}


		static string Hex( byte[] digest )
		{
			return BitConverter.ToString( digest ).Replace( "-", "" ).ToLower();
		}


		internal static string Md5Hash( string text )
		{
			using (MD5 md5 = MD5.Create())
			{
				return Hex( md5.ComputeHash( Encoding.UTF8.GetBytes( text ) ) );
			}
		}


		/// <summary>
		/// The user name and the HMAC-MD5 of the server's challenge keyed with the password, in base64.
		/// </summary>
		internal static string CramMd5( string challenge, string username, string password )
		{
			using (HMACMD5 hmac = new HMACMD5( Encoding.UTF8.GetBytes( password ) ))
			{
				byte[] digest = hmac.ComputeHash( Convert.FromBase64String( challenge.Trim() ) );
				return ToBase64( username + " " + Hex( digest ) );
			}
		}


		/// <summary>
		/// GSSAPI answers come from Kerberos, which takes no password here; the POP3 client never calls it.
		/// </summary>
		internal static string Gss( string challenge, string username, string password )
		{
			throw new NotSupportedException( "GSSAPI needs a Kerberos ticket." );
		}
	}
}
