/*
 * Parses a MIME message from a stream using one byte cursor, SearchPos, into a SeekableStream
 * copy. ReadPart reads header fields at the cursor, then either hands off to ReadMultipart when
 * ContentType2 reports a multipart type, or copies the bytes from the cursor up to an end position
 * (or the stream end) into a MimeBody. ReadMultipart finds each delimiter with IndexOf and calls
 * ReadPart with an end just before the next delimiter, so nested parts advance the same cursor.
 * Header fields are read by Read, which finds line ends with SearchCrlfPos and joins folded lines.
 */
namespace RalbeZo.Net.Mail
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Text;
    
    internal sealed class MimeReader
    {
        private SeekableStream buf;
        /// <summary>
        /// Every reading method starts at this cursor and leaves it just past what it consumed, so
        /// the order of calls determines which bytes each one sees.
        /// </summary>
        private int SearchPos = 0;
        public MimeReader(Stream stream)
        {
            buf = new SeekableStream(stream);
        }
        internal MimePart ReadPart()
        {
            return ReadPart(-1);
        }
        /// <summary>
        /// NameValueCollection.Add keeps repeated header names under one key, and its indexer
        /// returns their values joined with commas.
        /// </summary>
        internal System.Collections.Specialized.NameValueCollection ReadHeaders()
        {
            System.Collections.Specialized.NameValueCollection headers = new System.Collections.Specialized.NameValueCollection();
            if (!ReadHeaders(headers))
            {
                throw new System.IO.IOException(string.Intern("\u89E3\u6790\u9519\u8BEF"));
            }
            return headers;
        }
        /// <summary>
        /// EOFpos -1 means the body runs to the end of the stream. A non-negative EOFpos marks
        /// where this part's body ends, and the cursor is moved to it afterwards. An empty stream
        /// gives an empty MimeBody.
        /// </summary>
        private MimePart ReadPart(int EOFpos)
        {
            if (buf == null)
            {
                return new MimeBody();
            }
            if (buf.Length < 1)
            {
                return new MimeBody();
            }
            System.Collections.Specialized.NameValueCollection heards = ReadHeaders();
            // If reading the headers already carried the cursor past the part's end, the part is
            // returned with headers only.
            if (EOFpos > -1 && SearchPos > EOFpos)
            {
                return new MimeBody(heards);
            }
            ContentType2 contentType = new ContentType2(heards[string.Intern("\u0043\u006F\u006E\u0074\u0065\u006E\u0074-\u0054\u0079\u0070\u0065")]);
            if (contentType.IsMultipart)
            {
                return ReadMultipart(heards);
            }
            MimeBody mimeBody = new MimeBody(heards);
            int length;
            // Example: with the cursor at 120 and EOFpos 200, 80 bytes are copied into the body.
            if (EOFpos >= 0)
            {
                length = EOFpos - SearchPos;
            }
            else
            {
                length = (int)buf.Length - SearchPos;
            }
            buf.Position = SearchPos;
            byte[] array = new byte[length];
            buf.Read(array, 0, length);
            mimeBody.Data.Write(array, 0, length);
            if (EOFpos >= 0)
            {
                SearchPos = EOFpos;
            }
            return mimeBody;
        }
        /// <summary>
        /// If the parameter is missing or empty, or the delimiter is not found, the multipart is
        /// returned with no parts. The delimiter is the parameter with a two-character prefix
        /// inserted in front of it.
        /// </summary>
        private MimeMultipart ReadMultipart(System.Collections.Specialized.NameValueCollection headers)
        {
            MimeMultipart mimeMultipart = new MimeMultipart(headers);
            string text = mimeMultipart.ContentTypeParameters[string.Intern("\u0062\u006F\u0075\u006E\u0064\u0061\u0072\u0079")];
            if (text == string.Empty || text == null)
            {
                return mimeMultipart;
            }
            text = text.Insert(0, string.Intern("\u002D\u002D"));
            SearchPos = buf.IndexOf(text, SearchPos);
            if (SearchPos == -1)
            {
                return mimeMultipart;
            }
            SearchPos += text.Length;
            while (true)
            {
                // Skips the rest of the delimiter line. A result of zero or -1, which the indexer
                // gives at the end of the stream, ends the multipart.
                int lineEnd = SearchCrlfPos();
                SearchPos = lineEnd;
                if (lineEnd <= 0)
                {
                    return mimeMultipart;
                }
                int next = buf.IndexOf(text, SearchPos);
                // With no further delimiter, everything after this line's two-byte ending is read
                // as the final part, up to the end of the stream.
                if (next == -1)
                {
                    SearchPos += 2;
                    MimePart lastPart = ReadPart(-1);
                    if (lastPart != null)
                    {
                        mimeMultipart.Parts.Add(lastPart);
                    }
                    return mimeMultipart;
                }
                SearchPos += 2;
                int end = next;
                // Trace: a delimiter of length 12 at 100 moves the cursor to 112, the line end
                // there moves it to 114, and the next delimiter is at 300. If bytes 298 and 299
                // are 13 and 10, the part spans 114 to 298, so that pair is left out of the body.
                if (end > SearchPos + 4 && buf[end - 2] == 13 && buf[end - 1] == 10)
                {
                    end -= 2;
                }
                MimePart mimePart = ReadPart(end);
                if (mimePart != null)
                {
                    mimeMultipart.Parts.Add(mimePart);
                }
                SearchPos = next + text.Length;
                // After jumping past the delimiter, two bytes of value 45 mark the closing
                // delimiter and end the loop.
                if (buf[SearchPos] == 45 && buf[SearchPos + 1] == 45)
                {
                    return mimeMultipart;
                }
            }
        }
        /// <summary>
        /// Adds fields until Read returns null, which happens at the blank line, at the end of the
        /// stream, or at a line without a colon. It returns true in every case.
        /// </summary>
        private bool ReadHeaders(System.Collections.Specialized.NameValueCollection headers)
        {
            MimeReader.MimeHeader mimeHeader1 = null;
            while ((mimeHeader1 = Read()) != null)
            {
                headers.Add(mimeHeader1.Name, mimeHeader1.Body);
            }
            return true;
        }
        /// <summary>
        /// Tests one byte of every pair, starting at SearchPos + 1, and returns the position of the
        /// CR in the first CR LF found. Every CR LF is still found: if the CR is tested, the step
        /// of 1 tests the LF next, and if the LF is tested, the byte before it is checked. A blank
        /// line at the cursor is therefore found at SearchPos, and a lone LF is skipped.
        /// </summary>
        private int SearchCrlfPos()
        {
            int start = SearchPos + 1;
            while (true)
            {
                int num = buf[start];
                if (num < 0)
                {
                    return -1;
                }
                if (LineEndingHelper.IsLf(num))
                {
                    if (LineEndingHelper.IsCr(buf[start - 1]))
                    {
                        return start - 1;
                    }
                    start += 2;
                    continue;
                }
                if (LineEndingHelper.IsCr(num))
                {
                    start++;
                    continue;
                }
                start += 2;
            }
        }
        /// <summary>
        /// Reads one field, joining continuation lines that start with whitespace after trimming
        /// them, with a two-character separator between lines. A blank first line marks the end of
        /// the headers: it is consumed and null is returned.
        /// </summary>
        private MimeReader.MimeHeader Read()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string aString = string.Intern("\u000A\u0009");
            int i = SearchPos;
            bool firstLine = true;
            int crlfPos;
            do
            {
                crlfPos = this.SearchCrlfPos();
                if (crlfPos < 0)
                {
                    break;
                }
                // TrimEnd with an empty array removes trailing whitespace.
                string text = this.buf.ReadString(this.SearchPos, crlfPos - this.SearchPos).TrimEnd(new char[0]);
                if (firstLine)
                {
                    firstLine = false;
                    if (text == "")
                    {
                        this.SearchPos = crlfPos + 2;
                        return null;
                    }
                    text = text.TrimEnd(new char[0]);
                }
                else
                {
                    builder.Append(aString);
                    text = text.Trim();
                }
                builder.Append(text);
                this.SearchPos = crlfPos + 2;
            }
            while (LineEndingHelper.IsWhiteSpace(this.buf[crlfPos + 2]));
            // A field cut off by the end of the stream is dropped.
            if (crlfPos < 0)
            {
                return null;
            }
            string str = builder.ToString();
            if (str.Length < 1)
            {
                return null;
            }
            MimeReader.MimeHeader mailHeader = MimeReader.MimeHeader.FromField(str);
            // A line without a colon puts the cursor back to where the field started, so its bytes
            // stay in place for the body.
            if (mailHeader == null)
            {
                this.SearchPos = i;
            }
            return mailHeader;
        }
        /// <summary>
        /// FromField splits at the first colon, keeps the name untrimmed, trims the end of the body
        /// and drops one leading space. For example, "X-A:  hi " gives the name "X-A" and the body
        /// " hi".
        /// </summary>
        private sealed class MimeHeader
        {
            private string name;
            private string body;

            public static MimeReader.MimeHeader FromField(string field)
            {
                if (field == null)
                {
                    return null;
                }
                int num = field.IndexOf(':');
                if (num < 0)
                {
                    return null;
                }
                MimeReader.MimeHeader mailHeader = new MimeReader.MimeHeader();
                mailHeader.name = field.Substring(0, num);
                string text = field;
                string str = text.Substring(num + 1).TrimEnd(new char[0]);
                if (str.Length > 0 && str[0] == ' ')
                {
                    string str2 = str.Substring(1);
                    str = str2;
                }
                mailHeader.body = str;
                return mailHeader;
            }
            public MimeHeader()
            {
            }
            public MimeHeader(string name)
            {
                this.name = name;
            }
            public MimeHeader(string name, string body)
            {
                this.name = name;
                this.body = body;
            }
            
            /// <summary>
            /// A null name is replaced by an empty string and stored, so Name never returns null.
            /// </summary>
            public string Name
            {
                get
                {
                    if (name == null)
                    {
                        name = string.Empty;
                    }
                    return name;
                }
            }
            /// <summary>
            /// A field with an empty name formats as an empty string.
            /// </summary>
            public override string ToString()
            {
                if (Name == string.Empty)
                {
                    return string.Empty;
                }
                return string.Format(string.Intern("\u007B\u0030\u007D\u003A \u007B\u0031\u007D"), Name, Body);
            }
            public string Body
            {
                get
                {
                    if (body == null)
                    {
                        body = string.Empty;
                    }
                    return body;
                }
                set
                {
                    body = value;
                }
            }
        }
    }
}
