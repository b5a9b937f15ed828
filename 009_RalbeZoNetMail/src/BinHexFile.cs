using System;
using System.IO;

namespace RalbeZo.Net.Mail
{
	
	internal sealed class BinHexFile
	{
        private string fileName;
        private int type;
        private int version;
        private int creator;
        private int flags;
        private MemoryStream dataFork;
        private MemoryStream resourceFork;
		
		internal static bool IsBinHexBody(MimeBody data)
		{
			return data.ContentType == string.Intern(StringDecoder.DecryptString("", 94311226));
		}
				
		internal static BinHexFile FromMimeBody(MimeBody data)
		{
			if(BinHexFile.IsBinHexBody(data))
			{
                ((System.IO.Stream)data.Data).Position = 0;
                return new BinHexFile(data.Data);
			}

			return null;
		}

        internal int Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        internal int Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        internal int Creator
        {
            get { return this.creator; }
            set { this.creator = value; }
        }

        internal int Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        internal static BinHexFile FromStream(Stream stream)
        {
            return new BinHexFile(stream);
        }

        internal static BinHexFile FromFile(string path)
        {
            using(FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return new BinHexFile(stream);
            }
        }

        /// <summary>
        /// Gets a file data stream.
        /// </summary>
        internal MemoryStream DataFork
        {
            get 
            {
                if(this.dataFork == null)
                    this.dataFork = new MemoryStream();
                
                return this.dataFork; 
            }
        }

        /// <summary>
        /// Gets resource data stream.
        /// </summary>
        internal MemoryStream ResourceFork
        {
            get 
            {
                if(this.resourceFork == null)
                    this.resourceFork = new MemoryStream();
                
                return this.resourceFork; 
            }
        }

        internal string FileName
        {
            get 
            {
                if(this.fileName == null)
                    return String.Empty;

                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }								 
        }
       
        /// <summary>
        /// Decodes the stream to get the BinHex item.
        /// </summary>
        private void PopulateBinHexItem(Stream item)
        {            
            // convert from BinHex 4.0 to Octet Stream
            MemoryStream decodedStream = new MemoryStream();
            BinHexDecoder decoder = new BinHexDecoder();
            decoder.Decode(item, decodedStream);

            // read starts here, set the origin(BOF) to current (BOF)
            decodedStream.Position = 0;

            // convert to a reader for easy access, read the data
            BinaryHexInputStream reader = new BinaryHexInputStream(decodedStream);
            
            // get filename and header values
            this.fileName  = reader.ReadPascalString(reader.ReadByte());
            this.version   = reader.ReadByte();
            this.type      = reader.ReadLngI();
            this.creator   = reader.ReadLngI();
            this.flags     = reader.ReadInt();
            int dataLength         = reader.ReadLngI();
            int resourceDataLength = reader.ReadLngI();

            // header checksum
            reader.ReadInt();

            for(int counter = 0; counter < dataLength; counter++)
            {
                int value = reader.ReadByte();
                if(value < 0)
                    break;

                this.DataFork.WriteByte((byte) value);
            }

            // fork checksum
            reader.ReadInt();

            for(int counter = 0; counter < resourceDataLength; counter++)
            {
                int value = reader.ReadByte();
                if(value < 0)
                    break;

                this.ResourceFork.WriteByte((byte) value);
            }
        }

        
        private BinHexFile(Stream stream)
        {
            this.PopulateBinHexItem(stream);
        }

        #region Nested class calculates CRC
        /// <summary>
        /// Calculates CRC
        /// </summary>
        private class CrcCalculator
        {
            private int crc;
            
            /// <summary>
            /// Initializes a new instance.
            /// </summary>
            public CrcCalculator()
            {
                crc = 0;
            }

            /// <summary>
            /// Updates the CRC with the given byte.
            /// </summary>            
            internal void UpdateCRC(int data)
            {
                // local variables
                int i = 0;
                int BOM = 0x8000;
                int crcCondition = 32768;
                
                while(i < 8)
                {
                    int currentBit = (crc & BOM);
                    bool testCondition = (currentBit == crcCondition);
                    crc = ((crc << 1) | (data >> 7))& 0xFFFF; 

                    if(testCondition)
                        crc ^= 0x1021;

                    data <<= 1;
                    data = data & 0xFF;
                    i++;
                } // while
            }

            internal bool Compare(int testCondition)
            {
                return (crc == testCondition);
            }
		}
		#endregion

		#region Nested BinaryHexInputStream class
        /// <summary>
        /// Reads values from the binary HEX decoded stream.
        /// </summary>
        private class BinaryHexInputStream
        {
            private Stream stream;

            public BinaryHexInputStream(Stream stream)
            {
                this.stream = stream;
            }

            /// <summary>
            /// Gets a single byte.
            /// </summary>
            /// <returns>Next byte.</returns>
            internal int ReadByte()
            {
                return stream.ReadByte();
            }

            /// <summary>
            /// Gets a number (2 bytes)
            /// </summary>
            /// <returns>Next number (2 bytes).</returns>
            internal int ReadInt()
            {
                int x = this.ReadByte() << 8;
                return (x | stream.ReadByte());
            }

            /// <summary>
            /// Reads a string of given length 
            /// </summary>
            /// <param name="length">Length of the string to be read.</param>
            /// <returns>String</returns>
            internal string ReadPascalString(int length)
            {
                string value = "";
                
                for(int i = 0; i < length; i++)
                    value += (char) stream.ReadByte();

                return value;
            }

            /// <summary>
            /// Reads 4 bytes and returns one value.
            /// </summary>
            /// <returns>Value of the binary representation 4 bytes to int.</returns>
            internal int ReadLngI()
            {
                int x = this.ReadInt() << 16;
                return (x | this.ReadInt());
            }
        } // ENDOF Nested class BinaryHexInputStream
		#endregion
	}
}
