/*
 * Tests the mail library by writing messages out with Render and reading them back, by parsing
 * date headers and address lists, and by round-tripping transfer encodings. Raw turns written
 * bytes into comparable text, and Expect reads one SMTP reply and checks its code. The longest
 * test starts a Python aiosmtpd server as a child process, drives SmtpConnection through a whole
 * SMTP exchange by hand, and compares what the server stored with the rendered bytes. The last two
 * tests download a saved HTML page into a new message's body with TransmitableMessage settings and
 * check how its head and links come out.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RalbeZo.Net.Mail;
using Xunit;

namespace Evolution.Tests.Mail
{
	// The classes that need a licence (SmtpClient, Pop3Client, MailMerge, MxLookup) refuse every licence here,
	// so the tests after the licence test drive the classes they guard, the way the component uses them.
	public class MailTests
	{
		/// <summary>
		/// Writes the whole message, headers and body, into memory, giving the same bytes that are
		/// later sent after DATA.
		/// </summary>
		static byte[] Render(MailMessage message)
		{
			MemoryStream stream = new MemoryStream();
			message.WriteTo(stream);
			return stream.ToArray();
		}

		/// <summary>
		/// Code page 28591 (ISO-8859-1) maps each byte to exactly one character, so binary content
		/// and byte lengths survive the conversion unchanged.
		/// </summary>
		static string Raw(byte[] bytes)
		{
			return Encoding.GetEncoding(28591).GetString(bytes);
		}

		[Fact]
		public void LicenceCheckRefusesThePlaceholderAndUnsignedLicences()
		{
			foreach (string license in new[] { "RALBEZO_MAIL_LICENSE_XML", "<License><Product>RalbeZo.Net.Mail</Product><Edition>Professional</Edition></License>" })
			{
				// The licence is set through a static call, then each guarded constructor is
				// expected to refuse it.
				MailMessage.SetLicense(license);
				Assert.Throws<LicenseException>(() => new SmtpClient());
				Assert.Throws<LicenseException>(() => new Pop3Client());
				Assert.Throws<LicenseException>(() => new MailMerge());
				Assert.Throws<LicenseException>(() => new MxLookup(false));
			}
		}

		/// <summary>
		/// Reads one reply; its message is the assertion's failure text, so an unexpected code
		/// shows what the server said.
		/// </summary>
		static void Expect(SmtpConnection connection, int code)
		{
			SmtpReply reply = new SmtpReply(connection);
			Assert.True(reply.Code == code, reply.Message);
		}

		// An SMTP server from Debian's python3-aiosmtpd that stores the envelope and the data of each message.
		const string SmtpServer = @"import os, sys
from aiosmtpd.controller import Controller
class Handler:
    async def handle_DATA(self, server, session, envelope):
        with open(os.path.join(sys.argv[2], 'envelope'), 'w') as f: f.write(' '.join([envelope.mail_from] + envelope.rcpt_tos))
        with open(os.path.join(sys.argv[2], 'data'), 'wb') as f: f.write(envelope.original_content)
        return '250 OK'
controller = Controller(Handler(), hostname='127.0.0.1', port=int(sys.argv[1]))
controller.start()
print('ready', flush=True)
sys.stdin.read()
controller.stop()
";

		[Fact]
		public void MessageSentThroughTheSmtpDialogueArrivesWhole()
		{
			// A fresh folder per run holds the script and the envelope and data files that the
			// server writes.
			string folder = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "server.py"), SmtpServer);
			// Binding port 0 lets the system choose a free port; the listener is stopped so that
			// the Python server can bind it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();

			// The second argument "." is the server's working directory, which is the folder, so
			// its files land there.
			ProcessStartInfo start = new ProcessStartInfo(File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3", "server.py " + port + " .");
			start.WorkingDirectory = folder;
			start.UseShellExecute = false;
			// The script blocks reading stdin and stops its controller when stdin closes; stdout
			// carries its ready line.
			start.RedirectStandardInput = start.RedirectStandardOutput = true;
			using (Process server = Process.Start(start))
			{
				try
				{
					// Waits until the controller listens, so the connection below does not race
					// the server's start.
					Assert.Equal("ready", server.StandardOutput.ReadLine());

					MailMessage message = new MailMessage();
					message.FromAddress = "office@example.com";
					message.To.Add("client@example.org", "Client");
					message.Bcc.Add("copy@example.org");
					message.Subject = "Invoice";
					// A line holding only a dot would end the DATA section, so the stored data
					// matches the rendered bytes only if these lines reach the server whole.
					message.BodyText = "Dear client,\r\n.\r\n..a line that starts with dots\r\nRegards";
					message.BodyHtml = "<p>Dear client</p>";
					Attachment attachment = Attachment.FromStream(new MemoryStream(new byte[] { 0, 1, 2, 254, 255 }));
					attachment.FileName = "invoice.bin";
					message.Attachments.Add(attachment);
					byte[] rendered = Render(message);

					// The dialogue that SmtpClient.Connect, SendMessage and Dispose hold
					SmtpConnection connection = new SmtpConnection(25);
					connection.Timeout = 10000;
					connection.Connect("127.0.0.1", port);
					Expect(connection, 220);
					connection.SendCommand("EHLO", "localhost");
					Expect(connection, 250);
					connection.SendCommand("MAIL FROM:", "<" + message.FromAddress + ">");
					Expect(connection, 250);
					// The Bcc address goes only into the envelope, as a second RCPT, so the
					// envelope file lists three addresses.
					foreach (MailAddress address in new[] { message.To[0], message.Bcc[0] })
					{
						connection.SendCommand("RCPT TO:", "<" + address.Address + ">");
						Expect(connection, 250);
					}
					connection.SendCommand("DATA");
					Expect(connection, 354);
					DataWriter writer = new DataWriter(connection.DataStream);
					writer.Write(rendered, 0, rendered.Length);
					writer.Flush();
					// A line break, a dot and WriteLine's own line break close the data, so the
					// dot stands on its own line even when the rendered bytes lack a final line
					// break.
					connection.Writer.WriteLine(connection.Writer.NewLine + ".");
					Expect(connection, 250);
					connection.SendCommand("QUIT");
					Expect(connection, 221);
					connection.Dispose();

					// The server writes the sender, then each recipient in RCPT order, joined by
					// spaces.
					Assert.Equal("office@example.com client@example.org copy@example.org", File.ReadAllText(Path.Combine(folder, "envelope")));
					// Trailing line breaks are trimmed on both sides because the closing sequence
					// can add one that the rendered bytes lack.
					Assert.Equal(Raw(rendered).TrimEnd('\r', '\n'), Raw(File.ReadAllBytes(Path.Combine(folder, "data"))).TrimEnd('\r', '\n'));
				}
				finally
				{
					// Closing stdin stops the server; a server that has not exited after the wait
					// is killed before the folder is deleted.
					server.StandardInput.Close();
					if (!server.WaitForExit(10000))
						server.Kill();
					Directory.Delete(folder, true);
				}
			}
		}

		[Fact]
		public void HeaderFieldsOfARenderedMessageAreReadBack()
		{
			MailMessage message = new MailMessage();
			message.FromName = "Office";
			message.FromAddress = "office@example.com";
			// A name holding a comma, and non-ASCII names and subject, must be quoted or encoded
			// when written and decoded when read back.
			message.To.Add("smith@example.org", "Smith, John");
			message.To.Add("jose@example.org", "José Müller");
			message.Cc.Add("cc@example.org");
			message.Bcc.Add("hidden@example.org");
			message.Subject = "Grüße: Invoice";
			message.Date = new DateTime(2003, 7, 1, 10, 52, 37);
			message.Priority = MailPriority.High;
			message.BodyText = "Text";

			MailMessage read = MailMessage.FromStream(new MemoryStream(Render(message)));

			Assert.Equal("Office", read.FromName);
			Assert.Equal("office@example.com", read.FromAddress);
			Assert.Equal(2, read.To.Count);
			Assert.Equal("Smith, John", read.To[0].Name);
			Assert.Equal("smith@example.org", read.To[0].Address);
			Assert.Equal("José Müller", read.To[1].Name);
			Assert.Equal("cc@example.org", read.Cc[0].Address);
			// Bcc is not written into the headers, so the reparsed message has none.
			Assert.Empty(read.Bcc);
			Assert.Equal("Grüße: Invoice", read.Subject);
			Assert.Equal(new DateTime(2003, 7, 1, 10, 52, 37), read.Date);
			Assert.Equal(MailPriority.High, read.Priority);
		}

		[Fact]
		public void DatesAndAddressesAreParsed()
		{
			// Dates are given in local time, with the time zone of the header taken off
			TimeSpan local = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			// 10:52:37 at +0200 is 08:52:37 UTC; the parser then adds the local offset.
			Assert.Equal(new DateTime(2003, 7, 1, 8, 52, 37) + local, DateHeaderParser.Parse("Tue, 1 Jul 2003 10:52:37 +0200"));
			// The -0500 offset moves 00:00 to 05:00 UTC, and the trailing zone comment is ignored.
			Assert.Equal(new DateTime(2024, 12, 31, 5, 0, 0) + local, DateHeaderParser.Parse("31 Dec 2024 00:00:00 -0500 (EST)"));
			Assert.Equal(new DateTime(1999, 2, 3, 4, 5, 6) + local, DateHeaderParser.Parse("Wed, 03 Feb 1999 04:05:06 GMT"));

			// Commas and semicolons both separate entries; a parenthesised comment becomes the
			// name; the encoded word is decoded; the entry without an address is dropped, leaving
			// three.
			MailAddressCollection addresses = MailAddress.Parse("\"Smith, John\" <john@example.com>, mary@example.org (Mary Jones); =?iso-8859-1?Q?Ren=E9?= <rene@example.net>, not an address");
			Assert.Equal(3, addresses.Count);
			Assert.Equal("Smith, John", addresses[0].Name);
			Assert.Equal("john@example.com", addresses[0].Address);
			Assert.Equal("Mary Jones", addresses[1].Name);
			Assert.Equal("mary@example.org", addresses[1].Address);
			Assert.Equal("René", addresses[2].Name);
			Assert.Equal("rene@example.net", addresses[2].Address);
			// Converting text with no address to a MailAddress throws.
			Assert.Throws<MailException>(() => { MailAddress address = "Text"; });
		}

		[Fact]
		public void TransferEncodingsRoundTrip()
		{
			// Longer than 76 characters, with a literal "=", non-ASCII letters, and a space before
			// a line break, all of which quoted-printable must escape or break.
			string text = "A line of more than seventy-six characters, so that quoted-printable has to break it = twice over; Grüße \r\nend ";
			// Every byte value from 0 to 255, once each.
			byte[] binary = new byte[256];
			for (int i = 0; i < binary.Length; i++)
				binary[i] = (byte)i;

			foreach (object[] pair in new[] { new object[] { "quoted-printable", Encoding.UTF8.GetBytes(text) }, new object[] { "base64", binary } })
			{
				string encoding = (string)pair[0];
				byte[] data = (byte[])pair[1];
				MemoryStream encoded = MimePart.MimeEncode(new MemoryStream(data), encoding);
				foreach (string line in Raw(encoded.ToArray()).Split('\n'))
					Assert.True(encoding == "base64" || line.TrimEnd('\r').Length <= 76, line);
				MemoryStream decoded = new MemoryStream();
				MimePart.MimeDecodeTo(encoded, decoded, encoding);
				Assert.Equal(data, decoded.ToArray());
			}
		}

		[Fact]
		public void ReceivedPartsAreReadWhole()
		{
			// The part has no headers of its own; its text ends before the line break that
			// precedes the closing boundary.
			string raw = "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\n\r\nDear client,\r\nOK\r\n--b1--\r\n";
			Assert.Equal("Dear client,\r\nOK", MailMessage.FromStream(new MemoryStream(Encoding.ASCII.GetBytes(raw))).BodyText);

			// BinHex lines with trailing blanks; the blank line after the start line holds a space
			MemoryStream decoded = new MemoryStream();
			// The decoder must skip the start line, the blank line that holds a space, and the
			// trailing blanks.
			new BinHexDecoder().Decode(new MemoryStream(Encoding.ASCII.GetBytes("(This file must be converted with BinHex 4.0)\r\n \r\n:5@jfEfP  \r\nMC5!b-$)d:\r\n")), decoded);
			Assert.Equal("Invoice 2024", Encoding.ASCII.GetString(decoded.ToArray()));

			// A range that ends at the last byte of the message
			Assert.Equal(new byte[] { 2, 3 }, new SeekableStream(new MemoryStream(new byte[] { 1, 2, 3 })).GetBuffer(1, 2));
		}

		/// <summary>
		/// A web page, saved to a file, downloaded as the body of a new message with the settings given.
		/// </summary>
		static MailMessage PageSentAsBody(string html, Action<TransmitableMessage> settings)
		{
			string page = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N") + ".htm");
			// Written without a byte order mark, so the charset can come only from the page's meta
			// tag.
			File.WriteAllText(page, html, new UTF8Encoding(false));
			try
			{
				MailMessage message = new MailMessage();
				TransmitableMessage transmitable = new TransmitableMessage(message);
				// The settings are applied before the download, which reads the page with them.
				settings(transmitable);
				transmitable.DownloadBodyText(new Uri(page).AbsoluteUri);
				return message;
			}
			finally
			{
				// The page is deleted even when the download throws.
				File.Delete(page);
			}
		}

		[Fact]
		public void PageSentAsBodyKeepsItsCharsetAndLinks()
		{
			MailMessage message = PageSentAsBody("<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\"><link rel=\"stylesheet\" href=\"/style.css\"></head>"
				+ "<body>Grüße <a href=\"/Docs/Terms.htm\">terms</a></body></html>", transmitable => transmitable.RewriteRelativeLinks = true);
			Assert.Equal("utf-8", message.Charset);
			Assert.Contains("</head><body>Grüße <a href=\"file:///Docs/Terms.htm\">terms</a></body>", message.BodyHtml);
		}

		[Fact]
		public void PageSentAsBodyWithoutLinkTargetsKeepsItsHead()
		{
			MailMessage message = PageSentAsBody("<html><head><title>Offer</title><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\"><style>p { color: red }</style></head>"
				+ "<body><a href=\"http://example.com/\" target=\"_blank\">Shop</a></body></html>", transmitable => transmitable.RemoveLinkTargetAttributes = true);
			// The meta tag is taken out of the head while the title and style stay.
			Assert.Contains("<head><title>Offer</title><style>p { color: red }</style></head>", message.BodyHtml);
			// The target attribute is removed and the href kept.
			Assert.Contains("<body><a href=\"http://example.com/\">Shop</a></body>", message.BodyHtml);
		}
	}
}
