/*
 * Holds two independent helpers. TransferEncodingFactory maps a TransferEncoding value to a new
 * decoder or encoder instance, returning null for values it does not list. SeekableStream wraps
 * any stream so it can be read at random positions, copying a non-seekable source into memory
 * first. It also adds byte-level lookups used for boundary searches: a byte indexer, ASCII string
 * reads, and forward and backward substring search. Every indexer read, search and buffer copy
 * moves the shared Position, so callers must set Position again before any sequential read.
 */
namespace RalbeZo.Net.Mail
{
    using System;
    
    internal class TransferEncodingFactory
    {
        /// <summary>
        /// B and Base64 both get a Base64Decoder, and SevenBit, EightBit, Binary and Empty all get
        /// a pass-through decoder. Any other value returns null, so callers must handle a null
        /// result. The method is virtual, so a subclass can change the mapping.
        /// </summary>
        internal virtual Decoder CreateDecoder(TransferEncoding encoding)
        {
            if (encoding == TransferEncoding.B)
            {
                return new Base64Decoder();
            }
            if (encoding == TransferEncoding.Q)
            {
                return new QDecoder();
            }
            if (encoding == TransferEncoding.Base64)
            {
                return new Base64Decoder();
            }
            if (encoding == TransferEncoding.QuotedPrintable)
            {
                return new QuotedPrintableDecoder();
            }
            if (encoding == TransferEncoding.UUEncoding)
            {
                return new UUDecoder();
            }
            if (encoding == TransferEncoding.SevenBit)
            {
                return new PassThroughDecoder();
            }
            if (encoding == TransferEncoding.EightBit)
            {
                return new PassThroughDecoder();
            }
            if (encoding == TransferEncoding.Binary)
            {
                return new PassThroughDecoder();
            }
            if (encoding == TransferEncoding.Empty)
            {
                return new PassThroughDecoder();
            }
            return null;
        }
        /// <summary>
        /// Unlike the decoder mapping, B and Base64 get different classes here: Base64StreamEncoder
        /// for B and Base64Encoder for Base64. Unlisted values again return null.
        /// </summary>
        internal virtual Encoder CreateEncoder(TransferEncoding encoding)
        {
            if (encoding == TransferEncoding.B)
            {
                return new Base64StreamEncoder();
            }
            if (encoding == TransferEncoding.Q)
            {
                return new QEncoder();
            }
            if (encoding == TransferEncoding.Base64)
            {
                return new Base64Encoder();
            }
            if (encoding == TransferEncoding.QuotedPrintable)
            {
                return new QuotedPrintableEncoder();
            }
            if (encoding == TransferEncoding.UUEncoding)
            {
                return new UUEncodeEncoder();
            }
            if (encoding == TransferEncoding.SevenBit)
            {
                return new PassThroughEncoder();
            }
            if (encoding == TransferEncoding.EightBit)
            {
                return new PassThroughEncoder();
            }
            if (encoding == TransferEncoding.Binary)
            {
                return new PassThroughEncoder();
            }
            if (encoding == TransferEncoding.Empty)
            {
                return new PassThroughEncoder();
            }
            return null;
        }
    }
    
    /// <summary>
    /// All Stream members simply forward to the inner stream; the extra methods below build on
    /// Position, Read and ReadByte.
    /// </summary>
    internal sealed class SeekableStream : System.IO.Stream
    {
        private System.IO.Stream stream;
        public SeekableStream(System.IO.Stream stream)
        {
            // A null argument throws NullReferenceException here. A non-seekable source is read
            // byte by byte to its end into a MemoryStream, which then replaces it; the source
            // itself is left open. The copy's Position is left at its end, whereas a seekable
            // stream keeps its own current Position.
            if (!stream.CanSeek)
            {
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                System.IO.MemoryStream memoryStream = memory;
                
                System.IO.BufferedStream bufferedStream = new System.IO.BufferedStream(stream);
                while (true)
                {
                    int num = bufferedStream.ReadByte();
                    if (num == -1)
                    {
                        break;
                    }
                    memory.WriteByte((byte)num);
                }
                this.stream = memoryStream;
                return;
            }
            this.stream = stream;
        }
        /// <summary>
        /// Checks that length is at least 1, start is not negative and start + length does not
        /// exceed Length. It then seeks to start and fills the new array with one Read call.
        /// </summary>
        internal byte[] GetBuffer(int start, int length)
        {
            if (length < 1)
            {
                throw new System.ArgumentOutOfRangeException("length");
            }
            if (start < 0)
            {
                throw new System.ArgumentOutOfRangeException("start");
            }
            if (start + length > Length)
            {
                throw new System.ArgumentOutOfRangeException(string.
                    Intern("\u4E0D\u80FD\u5927\u4E8E\u5B57\u7B26\u7684\u5927\u5C0F"));
            }
            byte[] array = new byte[length];
            Position = (long)start;
            this.Read(array, 0, length);
            return array;
        }
        /// <summary>
        /// No range checks are made. Only the bytes actually read are decoded, so a range past the
        /// end gives a shorter string, and ASCIIEncoding turns bytes above 127 into '?'.
        /// </summary>
        internal string ReadString(int start, int length)
        {
            byte[] buffer = new byte[length];
            Position = (long)start;
            int count = Read(buffer, 0, length);
            System.Text.ASCIIEncoding aSCIIEncoding = new System.Text.ASCIIEncoding();
            return aSCIIEncoding.GetString(buffer, 0, count);
        }
        /// <summary>
        /// Seeks to index and reads one byte, so it returns -1 at or past the end and leaves
        /// Position at index + 1.
        /// </summary>
        public int this[int index]
        {
            get
            {
                Position = (long)index;
                return ReadByte();
            }
        }
        /// <summary>
        /// Starts at the last position where str still fits entirely inside the stream.
        /// </summary>
        internal int LastIndexOfIgnoreCase(string str)
        {
            return LastIndexOfIgnoreCase(str, (int)this.Length - str.Length);
        }
        internal int LastIndexOf(string str)
        {
            return LastIndexOf(str, (int)Length - str.Length);
        }
        /// <summary>
        /// The start is pulled back so the whole pattern fits; for example, with Length 10, a
        /// pattern of length 3 and start 9, num is 2 and the search starts at 7. Positions are then
        /// scanned downward, comparing lower-cased pattern characters with each byte read as a
        /// char, and the highest match at or below the start is returned.
        /// </summary>
        internal int LastIndexOfIgnoreCase(string str, int _startIndex)
        {
            if (str == null || str.Length < 1)
            {
                return -1;
            }
            int num = _startIndex + str.Length - (int)Length;
            if (num > 0)
            {
                _startIndex -= num;
            }
            var length = str.Length;
                
            for (int pos = _startIndex; pos >= 0; pos--)
            {
                
                int i;
                for (i = 0; i < length ; i++)
                {
                    var a = char.ToLower(str[i]);
                    var b = char.ToLower((char)this[pos + i]);
                    if (a != b)
                    {
                        break;
                    }
                }
                if (i == length)
                {
                    return pos;
                }
            }
            return -1;
        }
        /// <summary>
        /// Case-sensitive version of the same backward scan: each pattern character is compared
        /// with the raw byte value, so only characters below 256 can match.
        /// </summary>
        internal int LastIndexOf(string str, int _startIndex)
        {
            if (str == null || str.Length < 1)
            {
                return -1;
            }
            int num = _startIndex + str.Length - (int)Length;
            if (num > 0)
            {
                _startIndex -= num;
            }
            for (int pos = _startIndex; pos >= 0; pos--)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] != this[pos + i])
                    {
                        break;
                    }
                    if (i == str.Length - 1)
                    {
                        return pos;
                    }
                }
            }
            return -1;
        }
        internal int IndexOf(string boundary)
        {
            return IndexOf(boundary, 0);
        }
        /// <summary>
        /// A null or empty boundary returns index unchanged. Otherwise a new BoyerMoore finder is
        /// built on every call, and its Search result from index is returned.
        /// </summary>
        internal int IndexOf(string boundary, int index)
        {
            if (boundary == null || boundary.Length < 1)
            {
                return index;
            }
            BoyerMoore finder = new BoyerMoore(boundary);
            return finder.Search(this, index);
        }
        
        /// <summary>
        /// Closing the wrapper also closes the inner stream, including a seekable stream passed in
        /// by the caller.
        /// </summary>
        public override void Close()
        {
            stream.Close();
        }
        
        public override void Flush()
        {
            stream.Flush();
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            return stream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            return stream.Seek(offset, origin);
        }
        public override void SetLength(long length)
        {
            stream.SetLength(length);
        }

        /// <summary>
        /// Position and Length come from the inner stream, which for a non-seekable source is the
        /// in-memory copy.
        /// </summary>
        public override long Position
        {
            get
            {
                return stream.Position;
            }
            set
            {
                stream.Position = value;
            }
        }
        
        public override long Length
        {
            get
            {
                return stream.Length;
            }
        }
        
        public override bool CanRead
        {
            get
            {
                return stream.CanRead;
            }
        }
        
        public override bool CanSeek
        {
            get
            {
                return stream.CanSeek;
            }
        }
        
        public override bool CanWrite
        {
            get
            {
                return stream.CanWrite;
            }
        }
    }
}
