/*
 * Declares the enumerations shared across the mail library. The public ones cover address-check
 * depth, IMAP message flags, priority and SASL choice. The internal ones cover MIME tokenizing,
 * crypto and SSL context queries, message direction and license edition. Every member has an
 * explicit value, so integer casts keep their meaning if members are reordered.
 */
using System;

namespace RalbeZo.Net.Mail
{
	public enum AddressValidatorLevel
	{
		None = 0,
		Text = 1,
		MxRecord = 2,
		SmtpServer = 3,
		Mailbox = 4
	}

	/// <summary>
	/// Each value is a distinct bit, so flags combine with bitwise OR, e.g. Seen | Deleted = 1 + 8
	/// = 9.
	/// </summary>
	[Flags]
	public enum Imap4MessageFlags
	{
		Seen = 1,
		Answered = 2,
		Flagged = 4,
		Deleted = 8,
		Draft = 16,
		Recent = 32
	}

	public enum MailPriority
	{
		None = 0,
		Low = 1,
		Normal = 2,
		High = 3
	}

	public enum SaslMechanism
	{
		/// <summary>
		/// Automatic is zero, so a default-initialized field selects it.
		/// </summary>
		Automatic = 0,
		None = 1,
		Login = 2,
		CramMD5 = 3
	}

	internal enum MimeTokenKind
	{
		/// <summary>
		/// Members are listed out of numeric order; only the assigned values matter.
		/// </summary>
		Data = 1,
		Empty = 0,
		Extra = 5,
		Header = 7,
		Missing = 4,
		Parameters = 3,
		Token = 2,
		Trailer = 6
	}

	internal enum SignatureType
	{
		Md5 = 0,
		Sha = 1,
		Rsa = 2
	}

	internal enum CryptoAlgorithmId
	{
		Rc2 = 26114,
		Rc4 = 26625,
		Des = 26113,
		Skipjack = 26122,
		Md5 = 32771,
		Sha = 32772,
		RsaKeyExchange = 41984,
		DiffieHelmanKeyExchange = 43522,
		FortezzaKeyExchange = 43524,
		SignedRsa = 9216
	}

	internal enum MessageDirection
	{
		/// <summary>
		/// Both equals Inbound | Outgoing (1 | 2 = 3), even without the Flags attribute.
		/// </summary>
		Both = 3,
		Inbound = 1,
		Outgoing = 2
	}

	/// <summary>
	/// Bits combine, e.g. Ssl3Client | Tls1Client = 32 + 128 = 160.
	/// </summary>
	[Flags]
	internal enum SecurityProtocols
	{
		Pct1Server = 1,
		Pct1Client = 2,
		Ssl2Server = 4,
		Ssl2Client = 8,
		Ssl3Server = 16,
		Ssl3Client = 32,
		Tls1Server = 64,
		Tls1Client = 128
	}

	internal enum SslContextAttribute
	{
		Sizes = 0,
		Names = 1,
		Lifespan = 2,
		DceInfo = 3,
		StreamSizes = 4,
		KeyInfo = 5,
		Authority = 6,
		PackageInfo = 10,
		RemoteCertificate = 83,
		LocalCertificate = 84,
		RootStore = 85,
		IssuerListInfo = 89,
		ConnectionInfo = 90
	}

	internal enum MimeTokenType
	{
		End = 0,
		QuotedString = 1,
		Error = 2,
		DomainLiteral = 3,
		TextSpecial = 4,
		Special = 5,
		Comment = 6,
		ControlCharacter = 7,
		Mime = 8,
		Atom = 9,
		WhiteSpace = 10,
		DecodedWord = 11,
		EncodedWord = 12
	}

	internal enum LicenseEdition
	{
		Evaluation = 0,
		Professional = 2,
		Enterprise = 3,
		Distribution = 4,
		Corporate = 5
	}
}
