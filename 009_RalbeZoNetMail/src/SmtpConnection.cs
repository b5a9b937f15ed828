namespace RalbeZo.Net.Mail
{
	using System;
	using System.IO;
	using System.Net.Sockets;
	using System.Text;


	/// <summary>
	/// The line-based TCP connection that the SMTP and POP3 clients talk over; ResetStream
	/// turns it into TLS (TlsStream) after STARTTLS or for an SSL port.
	/// </summary>
	internal sealed class SmtpConnection : IDisposable
	{
		TcpClient client;
		Stream stream;
		StreamWriter writer;
		string host;
		int port;
		int timeout;
		byte[] buffer = new byte[4096];
		int bufferCount;
		int bufferPosition;


		internal SmtpConnection( int port )
		{
			this.port = port;
		}


		internal void Connect( string host, int port )
		{
			Dispose();

			this.host = host;
			this.port = port;
			client = new TcpClient();
			client.ReceiveTimeout = client.SendTimeout = timeout;
			client.Connect( host, port );
			SetStream( client.GetStream() );
		}


		void SetStream( Stream stream )
		{
			this.stream = stream;
			bufferCount = bufferPosition = 0;
			writer = new StreamWriter( stream, Encodings.Default );
			writer.NewLine = "\r\n";
			writer.AutoFlush = true;
		}


		/// <summary>
		/// Starts TLS on the connection; what was read before is dropped.
		/// </summary>
		internal void ResetStream()
		{
			SetStream( new TlsStream( host, client.Client, false ) );
		}


		internal void ResetReceiveBuffer()
		{
			ResetStream();
		}


		internal bool Connected
		{
			get { return client != null && client.Connected; }
		}


		/// <summary>
		/// Milliseconds to wait for the server; 0 waits without end.
		/// </summary>
		internal int Timeout
		{
			get { return timeout; }

			set
			{
				timeout = value;

				if (client != null)
				{
					client.ReceiveTimeout = client.SendTimeout = value;
				}
			}
		}


		internal int ReadTimeout
		{
			get { return Timeout; }
			set { Timeout = value; }
		}


		internal Stream DataStream
		{
			get { return stream; }
		}


		internal StreamWriter Writer
		{
			get { return writer; }
		}


		/// <summary>
		/// Sends one command line: the words joined by spaces.
		/// </summary>
		internal void SendCommand( params string[] words )
		{
			byte[] line = Encodings.GetBytes( string.Join( " ", words ) + "\r\n" );
			stream.Write( line, 0, line.Length );
			stream.Flush();
		}


		/// <summary>
		/// Reads one line without its line end; null when the server has closed the connection.
		/// </summary>
		internal string ReadLine()
		{
			MemoryStream line = new MemoryStream();

			while (true)
			{
				if (bufferPosition >= bufferCount)
				{
					bufferPosition = 0;
					bufferCount = stream.Read( buffer, 0, buffer.Length );

					if (bufferCount <= 0)
					{
						bufferCount = 0;
						return line.Length > 0 ? Encodings.GetString( line.ToArray() ) : null;
					}
				}

				byte b = buffer[bufferPosition++];

				if (b == 10)
				{
					return Encodings.GetString( line.ToArray() ).TrimEnd( '\r' );
				}

				line.WriteByte( b );
			}
		}


		internal bool HasPendingData( int milliseconds )
		{
			return bufferPosition < bufferCount || client.Client.Poll( milliseconds * 1000, SelectMode.SelectRead );
		}


		internal void DiscardPendingData()
		{
			bufferCount = bufferPosition = 0;

			while (client.Available > 0)
			{
				stream.Read( buffer, 0, buffer.Length );
			}
		}


		public void Dispose()
		{
			if (client != null)
			{
				if (stream != null)
				{
					stream.Close();
				}

				client.Close();
				client = null;
			}
		}
	}


	/// <summary>
	/// An SMTP reply (RFC 5321): "250-..." lines up to the "250 ..." line.
	/// </summary>
	internal sealed class SmtpReply
	{
		int code;
		string text;
		string message;


		internal SmtpReply( SmtpConnection connection )
		{
			StringBuilder lines = new StringBuilder();
			string line;

			do
			{
				line = connection.ReadLine();

				if (line == null)
				{
					throw new IOException( "The server closed the connection." );
				}

				lines.Append( lines.Length > 0 ? "\r\n" : "" ).Append( line );
			}
			while (line.Length > 3 && line[3] == '-');

			message = lines.ToString();
			text = line.Length > 4 ? line.Substring( 4 ) : "";
			int.TryParse( line.Length > 3 ? line.Substring( 0, 3 ) : line, out code );
		}


		/// <summary>
		/// The reply code.
		/// </summary>
		internal int Code
		{
			get { return code; }
		}


		/// <summary>
		/// The text of the last line, after the code.
		/// </summary>
		internal string Text
		{
			get { return text; }
		}


		/// <summary>
		/// All the lines of the reply.
		/// </summary>
		internal string Message
		{
			get { return message; }
		}
	}


	/// <summary>
	/// A POP3 response line (RFC 1939): "+..." is a success, anything else an error.
	/// Response is the text after the status word.
	/// </summary>
	internal sealed class ServerResponse
	{
		string response;
		bool isError;


		internal ServerResponse( string line )
		{
			isError = !line.StartsWith( "+" );
			response = line.IndexOf( ' ' ) >= 0 ? line.Substring( line.IndexOf( ' ' ) + 1 ) : "";
		}


		internal string Response
		{
			get { return response; }
		}


		internal bool IsError
		{
			get { return isError; }
		}
	}


	/// <summary>
	/// Writes a message after the SMTP DATA command: a line that starts with a dot gets a second dot (RFC 5321 4.5.2).
	/// </summary>
	internal sealed class DataWriter : Stream
	{
		Stream stream;
		bool lineStart = true;


		internal DataWriter( Stream stream )
		{
			this.stream = new BufferedStream( stream );
		}


		public override void Write( byte[] buffer, int offset, int count )
		{
			for (int i = offset; i < offset + count; i++)
			{
				if (lineStart && buffer[i] == '.')
				{
					stream.WriteByte( ( byte )'.' );
				}

				stream.WriteByte( buffer[i] );
				lineStart = buffer[i] == '\n';
			}
		}


		public override void Flush()
		{
			stream.Flush();
		}


		public override bool CanRead
		{
			get { return false; }
		}


		public override bool CanSeek
		{
			get { return false; }
		}


		public override bool CanWrite
		{
			get { return true; }
		}


		public override long Length
		{
			get { throw new NotSupportedException(); }
		}


		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}


		public override int Read( byte[] buffer, int offset, int count )
		{
			throw new NotSupportedException();
		}


		public override long Seek( long offset, SeekOrigin origin )
		{
			throw new NotSupportedException();
		}


		public override void SetLength( long value )
		{
			throw new NotSupportedException();
		}
	}
}
