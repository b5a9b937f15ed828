namespace RalbeZo.Net.Mail
{
	using System.Text;


	/// <summary>
	/// Raw text: each char stands for one byte of the same value, so text read
	/// and written this way keeps the bytes of the wire.
	/// </summary>
	internal sealed class Encodings : Encoding
	{
		internal static readonly Encodings Default = new Encodings();


		internal static new byte[] GetBytes( string text )
		{
			byte[] bytes = new byte[text.Length];
			Default.GetBytes( text.ToCharArray(), 0, text.Length, bytes, 0 );
			return bytes;
		}


		internal static new string GetString( byte[] bytes )
		{
			return Default.GetString( bytes, 0, bytes.Length );
		}


		public override int GetByteCount( char[] chars, int index, int count )
		{
			return count;
		}


		public override int GetBytes( char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex )
		{
			for (int i = 0; i < charCount; i++)
			{
				bytes[byteIndex + i] = ( byte )chars[charIndex + i];
			}

			return charCount;
		}


		public override int GetCharCount( byte[] bytes, int index, int count )
		{
			return count;
		}


		public override int GetChars( byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex )
		{
			for (int i = 0; i < byteCount; i++)
			{
				chars[charIndex + i] = ( char )bytes[byteIndex + i];
			}

			return byteCount;
		}


		public override int GetMaxByteCount( int charCount )
		{
			return charCount;
		}


		public override int GetMaxCharCount( int byteCount )
		{
			return byteCount;
		}
	}
}
