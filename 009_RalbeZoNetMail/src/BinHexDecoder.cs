using System;
using System.IO;
namespace RalbeZo.Net.Mail
{
    /// <summary>
    /// Performs BinHex 4.0 decoding with run length decompression.
    /// </summary>
    internal sealed class BinHexDecoder
    {
        // start delimiter
        private const string BinHex_Terminator = "(This file must be converted with BinHex 4.0)";
        
        #region Code sets for various transformations
        // BinHex 4.0 to code values table, indexed by the character code minus 32
        private int[] codeSet = new int[]
                                    {
                                        255, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 255, 255,
                                        13, 14, 15, 16, 17, 18, 19, 255, 20, 21, 255, 255, 255, 255, 255, 255,
                                        22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 255,
                                        37, 38, 39, 40, 41, 42, 43, 255, 44, 45, 46, 47, 255, 255, 255, 255,
                                        48, 49, 50, 51, 52, 53, 54, 255, 55, 56, 57, 58, 59, 60, 255, 255,
                                        61, 62, 63
                                    };
        #endregion        

		/// <summary>
		/// Performs BinHex 4.0 decoding.
		/// </summary>
		/// <param name="input">Encoded input stream.</param>
		/// <param name="output">Decoded stream.</param>
		internal void Decode(Stream input, Stream output)
		{
			ByteReader reader = new ByteReader(input);

			// process the input stream
			RemoveExtraLine(reader); 
			RemoveDataToFirstDelimiter(reader);

			// decode the remaining lines
			RunLengthOutputStream binStream = new RunLengthOutputStream(output);
			TransformWriter decoder = new TransformWriter(new BinHexTransform(), binStream, 4, 3);

			int currentByte = reader.ReadByte();
			while(!reader.IsEndOfStream)
			{
				// the closing delimiter ends the data
				if(currentByte == 58)
					break;

				currentByte = currentByte - 32;
				if(currentByte >= 0 && currentByte < this.codeSet.Length)
				{
					currentByte = this.codeSet[currentByte];
					if(currentByte != 255)
						decoder.Put(currentByte);
				}

				currentByte = reader.ReadByte();
			}

			decoder.Finish();
		}

		/// <summary>
		/// Skips the lines up to and including the BinHex start line.
		/// </summary>
		/// <param name="input"></param>
		private void RemoveExtraLine(ByteReader input)
		{
			while(!input.IsEndOfStream)
			{
				byte[] inputBytes = input.ReadLine();
				if(inputBytes != null)
				{
					string inputText = ByteReader.ToText(inputBytes).Trim();

					// check for terminator...
					if(string.Compare(inputText, string.Intern(StringDecoder.DecryptString("", 1198325412)), true) == 0)
						return;
				}
			}
		}

		/// <summary>
		/// Discards all chars up to the first delimiter at the start of a line.
		/// </summary>
		/// <param name="input"></param>
		private void RemoveDataToFirstDelimiter(ByteReader input)
		{
			// read until discard first delimiter char
			bool isStartOfLine = true;

			int currentByte = input.ReadByte(); 
			while(!input.IsEndOfStream)
			{
				if(isStartOfLine && currentByte == 58)
					return;

				if(LineEndingHelper.IsCrLf(currentByte))
					isStartOfLine = true;
				else
					isStartOfLine = false;

				currentByte = input.ReadByte(); 
			}
		}

		// Nested classes
		private class BinHexTransform : BlockTransform
		{            
            /// <summary>
            /// Convert blocks of four bytes into blocks of three bytes. 
            /// </summary>                        
            public override void TransformBlock(ByteBuffer source, ByteBuffer target)
            {            
                target.Byte0 = (byte) ((source.Byte0 << 2) | ((source.Byte1 & 0x30) >> 4));	                                                
                target.Byte1 = (byte) ((source.Byte1 & 0xF) << 4 | ((source.Byte2 & 0x3C) >> 2));
                target.Byte2 = (byte) ((source.Byte2 & 0x3) << 6 | ((source.Byte3 & 0x3F)));
            } 

            /// <summary>
            /// Convert remaining 6-bit bytes into 8-bit bytes.
            /// The remaining bytes cannot be a full block (4 bytes) for transformation.
            /// In BinHex there is no termination (sign) for a full block.                         
            /// </summary>                        
            public override void TransformFinal(ByteBuffer source, ByteBuffer target)
            {
                source.FillRemaining(0);
                TransformBlock(source, target);
            }
        } // END OF Nested class BinHexTransform

		/// <summary>
		/// Write-only stream that expands the BinHex run length compression.
		/// </summary>
		private class RunLengthOutputStream : Stream
		{
			private int lastByte;
			private bool escaped;
			private Stream stream;

			public RunLengthOutputStream(Stream stream)
			{
				this.stream = stream;
				this.lastByte = -1;
				this.escaped = false;
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				for(int index = offset; index < offset + count; index++)
				{
					byte currentByte = buffer[index];

					if(this.escaped)
					{
						if(currentByte == 0)
						{
							// 0x90 followed by zero is a literal 0x90
							this.stream.WriteByte((byte) 144);
							this.lastByte = 144;
						}
						else
						{
							for(int repeat = 1; repeat < currentByte; repeat++)
								this.stream.WriteByte((byte) this.lastByte);
						}

						this.escaped = false;
					}
					else if(currentByte != 144)
					{
						this.stream.WriteByte(currentByte);
						this.lastByte = currentByte;
					}
					else if(this.lastByte != -1)
					{
						this.escaped = true;
					}
				}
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

			public override void Flush()
			{
				this.stream.Flush();
			}

			public override long Length
			{
				get { throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 1124652926))); }
			}

			public override long Position
			{
				get { throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 290512222))); }
				set { throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 1344745904))); }
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 1416185734)));
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 236501871)));
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException(string.Intern(StringDecoder.DecryptString("", 1640386157)));
			}
		} // END OF Nested class RunLengthOutputStream
	} // END OF BinHexDecoder class
}
