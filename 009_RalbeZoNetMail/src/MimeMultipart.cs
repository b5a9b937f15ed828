/*
 * Builds multipart MIME bodies and looks up mail exchanger (MX) records over DNS. MimeMultipart
 * writes an optional preamble, then each part from its MimePartCollection after a boundary line,
 * then a closing boundary; the boundary is generated again on each WriteTo call. MxLookup takes a
 * domain and first checks its DnsCache. On a miss it encodes a DNS query, sends it over UDP to the
 * next configured server in round-robin order, and tries further servers while attempts remain. It
 * parses the reply into MxRecord objects and caches them on success. Server names come from caller
 * strings or from registry values read when the lookup is built.
 */
namespace RalbeZo.Net.Mail
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using Microsoft.Win32;

    public class MimeMultipart : MimePart
    {
        /// <summary>
        /// Child parts, written in list order, each preceded by its own boundary line.
        /// </summary>
        private MimePartCollection parts;

        /// <summary>
        /// Set only in WriteTo, just before base.WriteTo runs, so WriteContentTo sees the delimiter
        /// generated for that same call.
        /// </summary>
        private string boundary;

        private string preamble;

        /// <summary>
        /// Passes the headers to the base part and starts with an empty part list, like the public
        /// constructor.
        /// </summary>
        internal MimeMultipart(NameValueCollection headers) : base(headers)
        {
            this.parts = new MimePartCollection();
        }

        /// <summary>
        /// Maps a null preamble to "", which is what WriteContentTo compares against to decide
        /// whether to write one.
        /// </summary>
        internal string Preamble
        {
            get
            {
                if (this.preamble != null)
                {
                    return this.preamble;
                }
                return "";
            }
            set
            {
                this.preamble = value;
            }
        }

        public MimeMultipart()
        {
            this.parts = new MimePartCollection();
        }

        public MimePartCollection Parts
        {
            get
            {
                return this.parts;
            }
        }

        /// <summary>
        /// For two parts the output is: preamble and a blank line (if any), boundary, part 1,
        /// newline, boundary, part 2, newline, then the boundary with a closing suffix and a final
        /// newline.
        /// </summary>
        protected override void WriteContentTo(Stream stream)
        {
            if (this.Preamble != "")
            {
                // The preamble is wrapped at 76 characters, and the two newlines that follow leave
                // a blank line before the first boundary.
                WriteText(stream, LineEndingHelper.Wrap(this.Preamble, 76));
                WriteNewLine(stream);
                WriteNewLine(stream);
            }
            // With an empty Parts collection the loop writes nothing, but the closing boundary is
            // still written below.
            foreach (MimePart part in this.parts)
            {
                WriteText(stream, this.boundary);
                WriteNewLine(stream);
                part.WriteTo(stream);
                WriteNewLine(stream);
            }
            WriteText(stream, this.boundary);
            WriteText(stream, string.Intern(StringDecoder.Decode("", 915365116)));
            WriteNewLine(stream);
        }

        /// <summary>
        /// Each call generates a new boundary, so writing the same instance twice gives two
        /// different delimiters.
        /// </summary>
        protected internal override void WriteTo(Stream stream)
        {
            string newBoundary = BoundaryGenerator.Create();
            // The Content-Type parameter and the delimiter that WriteContentTo writes both come
            // from newBoundary, so they stay in step as long as both are set before base.WriteTo
            // runs.
            this.ContentTypeParameters[string.Intern(StringDecoder.Decode("", 852454727))] = newBoundary;
            this.boundary = newBoundary.Insert(0, string.Intern(StringDecoder.Decode("", 1418378075)));
            base.WriteTo(stream);
        }
    }

    /// <summary>
    /// An ArrayList of MimePart items; the typed Add and Insert take MimePart, and the IList
    /// members forward to them.
    /// </summary>
    public sealed class MimePartCollection : IList, ICollection, IEnumerable
    {
        private ArrayList items;

        public MimePartCollection()
        {
            this.items = new ArrayList();
        }

        /// <summary>
        /// Uses "as", so a slot holding null (see IList.Add) reads back as null rather than
        /// throwing.
        /// </summary>
        public MimePart this[int index]
        {
            get
            {
                return this.items[index] as MimePart;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.items.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return true;
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        /// <summary>
        /// Returns the index at which the part was stored; a null part is accepted and stored.
        /// </summary>
        public int Add(MimePart part)
        {
            return this.items.Add(part);
        }

        /// <summary>
        /// A value that is not a MimePart becomes a null entry through "as" instead of raising an
        /// exception.
        /// </summary>
        int IList.Add(object value)
        {
            return this.Add(value as MimePart);
        }

        public void Clear()
        {
            this.items.Clear();
        }

        /// <summary>
        /// Contains, IndexOf and Remove use ArrayList's Equals-based matching on the stored items.
        /// </summary>
        public bool Contains(object value)
        {
            return this.items.Contains(value);
        }

        public int IndexOf(object value)
        {
            return this.items.IndexOf(value);
        }

        public void Insert(int index, MimePart part)
        {
            this.items.Insert(index, part);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, value as MimePart);
        }

        public void Remove(object value)
        {
            this.items.Remove(value);
        }

        public void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
        }

        bool IList.IsFixedSize
        {
            get
            {
                return false;
            }
        }

        bool IList.IsReadOnly
        {
            get
            {
                return false;
            }
        }
    }

    public sealed class MxLookup
    {
        /// <summary>
        /// Created lazily by the Servers property; it may contain duplicates, and each one gets its
        /// own turn in the rotation.
        /// </summary>
        private StringCollection servers;

        /// <summary>
        /// Extra attempts after the first one; GetMxRecords treats a negative value as zero.
        /// </summary>
        private int retries;

        /// <summary>
        /// Index of the server GetNextServer hands out next; it wraps back to 0 once it passes the
        /// end of the list.
        /// </summary>
        private int turnIndex;

        /// <summary>
        /// Socket send and receive timeout in milliseconds; 0 or less leaves the socket without a
        /// timeout.
        /// </summary>
        private int timeout;

        /// <summary>
        /// Host string to resolved address, kept for the life of this instance with no expiry.
        /// </summary>
        private Hashtable ipAddresses = new Hashtable();

        /// <summary>
        /// Domain to MxRecord[] from successful answers; GetMxRecords checks it before sending any
        /// query.
        /// </summary>
        private DnsCache cache;

        /// <summary>
        /// Splits on spaces, commas and semicolons, trims each piece and drops empty ones, so "a,
        /// b;;c " adds "a", "b" and "c". A null or blank value adds nothing.
        /// </summary>
        internal static void ParseServerList(StringCollection list, object value)
        {
            if (value != null)
            {
                string sourceStr = value.ToString().Trim();
                if (sourceStr != string.Empty)
                {
                    string[] servers = sourceStr.Split(' ', ',', ';');
                    foreach (string server in servers)
                    {
                        string trimmed = server.Trim();
                        if (trimmed != string.Empty)
                        {
                            list.Add(trimmed);
                        }
                    }
                }
            }
        }

        public void AddServers(string servers)
        {
            ParseServerList(this.Servers, servers);
        }

        internal static StringCollection ReadSystemServers()
        {
            RegistryServerList reader = new RegistryServerList();
            return reader.Servers;
        }

        /// <summary>
        /// A host is parsed as an address literal first and resolved through DNS only when parsing
        /// throws, taking the first address returned. If resolution also throws, the exception
        /// reaches the caller and nothing is cached.
        /// </summary>
        private IPAddress ResolveHost(string host)
        {
            IPAddress o = this.ipAddresses[host] as IPAddress;
            if (o == null)
            {
                try
                {
                    o = IPAddress.Parse(host);
                }
                catch
                {
                    o = Dns.Resolve(host).AddressList[0];
                }
                this.ipAddresses[host] = o;
            }
            return o;
        }

        /// <summary>
        /// Reads the system's DNS servers from the registry by default.
        /// </summary>
        public MxLookup() : this(true)
        {
        }

        public int Retries
        {
            get
            {
                return this.retries;
            }
            set
            {
                this.retries = value;
            }
        }

        public int Timeout
        {
            get
            {
                return this.timeout;
            }
            set
            {
                this.timeout = value;
            }
        }

        public bool CacheEnabled
        {
            get
            {
                return this.cache.Enabled;
            }
            set
            {
                this.cache.Enabled = value;
            }
        }

        public int CacheTimeout
        {
            get
            {
                return this.cache.Timeout;
            }
            set
            {
                this.cache.Timeout = value;
            }
        }

        /// <summary>
        /// With autoDetect set, servers read from the registry are appended before the defaults are
        /// set: 3 retries, a 30000 ms timeout, and the rotation starting at the first server.
        /// </summary>
        public MxLookup(bool autoDetect)
        {
            LicenseValidator.Validate(typeof(MailMessage));
            if (autoDetect)
            {
                foreach (string server in ReadSystemServers())
                {
                    this.Servers.Add(server);
                }
            }
            this.retries = 3;
            this.timeout = 0x7530;
            this.turnIndex = 0;
            this.cache = new DnsCache();
        }

        /// <summary>
        /// Creating the collection on first access lets the constructor and AddServers append to it
        /// without any separate setup.
        /// </summary>
        public StringCollection Servers
        {
            get
            {
                if (this.servers == null)
                {
                    this.servers = new StringCollection();
                }
                return this.servers;
            }
        }

        /// <summary>
        /// The wrap check comes before the empty check, so an index left past the end (for example
        /// after servers were removed) restarts at 0. With two servers, successive calls return
        /// server 0, server 1, then server 0 again.
        /// </summary>
        private IPAddress GetNextServer()
        {
            if (this.turnIndex >= this.Servers.Count)
            {
                this.turnIndex = 0;
            }
            if (this.Servers.Count < 1)
            {
                throw new MailException(string.Intern(StringDecoder.Decode("", 1596886170)), new string[0]);
            }
            string str = this.Servers[this.turnIndex++];
            return this.ResolveHost(str);
        }

        /// <summary>
        /// Passes the whole address string; the string overload extracts the domain part itself.
        /// </summary>
        public MxRecord[] GetMxRecords(MailAddress address)
        {
            return this.GetMxRecords(address.Address);
        }

        /// <summary>
        /// Throws only for a null domain. Otherwise the result is a cached array, the records from
        /// the first matching reply, or an empty array when the server reports an error or every
        /// attempt fails.
        /// </summary>
        public MxRecord[] GetMxRecords(string domain)
        {
            if (domain == null)
            {
                throw new ArgumentNullException(string.Intern(StringDecoder.Decode("", 1544159530)));
            }
            domain = AddressValidator.ExtractDomain(domain);
            // An empty array cached earlier is non-null as well, so it is returned without a new
            // query.
            MxRecord[] cachedRecords = this.cache[domain] as MxRecord[];
            if (cachedRecords != null)
            {
                return cachedRecords;
            }
            DnsUdpClient client = new DnsUdpClient();
            client.Timeout = this.Timeout;
            DnsQuery message = new DnsQuery();
            message.Domain = domain;
            byte[] query = message.GetBytes();
            // Makes 1 + max(retries, 0) attempts, each to the next server in turn: 3 retries over
            // two servers query s0, s1, s0, s1.
            for (int i = 0; i < 1 + (this.retries > 0 ? this.retries : 0); i++)
            {
                client.SetHost(this.GetNextServer());
                DnsResponse answer = null;
                try
                {
                    // A timeout, a socket error or a parse error leaves answer null, and the loop
                    // moves on to the next attempt.
                    answer = DnsResponse.Parse(client.Send(query));
                }
                catch
                {
                }
                // Only the low 16 bits of the ID travel in the packet, so the local counter is
                // masked before comparing. A reply that does not match is ignored, and the loop
                // tries again.
                if (answer != null && answer.MessageID == (message.MessageID & 0xffff))
                {
                    if (answer.Success)
                    {
                        MxRecord[] records = answer.GetMxRecords();
                        this.cache[domain] = records;
                        return records;
                    }
                    // An error response code ends the lookup at once, and the empty result is not
                    // cached.
                    return new MxRecord[0];
                }
            }
            return new MxRecord[0];
        }

        /// <summary>
        /// Converts names to and from DNS wire format: labels, each preceded by its length byte,
        /// ending with a zero byte.
        /// </summary>
        private class DnsNameCodec
        {
            /// <summary>
            /// Returns the number of bytes written; for "a.bc" it writes 1 'a' 2 'b' 'c' 0 and
            /// returns 6.
            /// </summary>
            public static int Encode(byte[] data, int offset, string name)
            {
                int start = offset;
                foreach (string label in name.Split(new char[] { '.' }))
                {
                    data[offset++] = (byte)label.Length;
                    foreach (byte b in Encodings.GetBytes(label))
                    {
                        data[offset++] = b;
                    }
                }
                data[offset++] = 0;
                return (offset - start);
            }

            /// <summary>
            /// Returns the bytes consumed at offset, which for a compressed name is less than the
            /// length of the text it expands to.
            /// </summary>
            public static int Decode(byte[] data, int offset, out string name)
            {
                return Decode(data, offset, data.Length, out name);
            }

            /// <summary>
            /// A length byte with both top bits set starts a two-byte compression pointer whose low
            /// 14 bits give the target offset. For C0 0C the target is ((0xC0 &amp; 0x3F) &lt;&lt;
            /// 8) | 0x0C = 12.
            /// </summary>
            private static int Decode(byte[] data, int offset, int limit, out string name)
            {
                int start = offset;
                StringBuilder buffer = new StringBuilder();
                int length;
                while ((length = data[offset++]) != 0)
                {
                    buffer.Append('.');
                    if ((length & 0xc0) == 0xc0)
                    {
                        int pointerOffset = offset - 1;
                        length = ((length & 0x3f) << 8) | data[offset++];
                        // The target must lie before the pointer itself and below the caller's
                        // limit. Every jump therefore goes strictly backward, which rules out
                        // pointer loops.
                        if (length >= Math.Min(limit, pointerOffset))
                        {
                            throw new ArgumentOutOfRangeException("data");
                        }
                        string rest;
                        // The recursive call passes the target offset as the new limit. After the
                        // pointer, only its two bytes count as consumed, and decoding stops.
                        Decode(data, length, length, out rest);
                        buffer.Append(rest);
                        break;
                    }
                    // Stops a label length byte from reading past the end of the message.
                    if (length > data.Length - offset)
                    {
                        throw new ArgumentOutOfRangeException("data");
                    }
                    buffer.Append(Encodings.Default.GetString(data, offset, length));
                    offset += length;
                }
                // Each label was preceded by '.', so trimming removes the leading dot and gives
                // "a.bc" rather than ".a.bc".
                name = buffer.ToString().Trim(new char[] { '.' });
                return (offset - start);
            }
        }

        /// <summary>
        /// Builds a DNS query for the MX records of one domain.
        /// </summary>
        private class DnsQuery
        {
            /// <summary>
            /// Counter shared by all queries, so each new query gets the next ID.
            /// </summary>
            private static int messageId;

            private int id;

            private bool recursionDesired;

            private string domain;

            private static int GetNewMessageID()
            {
                lock (s_lock)
                {
                    messageId++;
                }
                return messageId;
            }

            /// <summary>
            /// Builds the 12-byte header: ID in bytes 0-1 (big-endian), the recursion-desired bit
            /// in byte 2, and a question count of 1 in bytes 4-5. Then come the encoded name, QTYPE
            /// 15 (MX) and QCLASS 1 (IN). For "a.bc" the result is 12 + 6 + 4 = 22 bytes, copied
            /// out of the 512-byte work buffer.
            /// </summary>
            public byte[] GetBytes()
            {
                byte[] temp = new byte[0x200];
                byte[] message = temp;
                int offset = 0;
                message[offset] = (byte)((this.id >> 8) & 0xff);
                temp[1] = (byte)(this.id & 0xff);
                temp[2] = 0;
                if (this.recursionDesired)
                {
                    temp[2] = (byte)(temp[2] | 1);
                }
                for (int j = 3; j < 12; j++)
                {
                    temp[j] = 0;
                }
                temp[5] = 1;
                offset = 12;
                offset += DnsNameCodec.Encode(temp, offset, this.domain);
                temp[offset++] = 0;
                temp[offset++] = 15;
                temp[offset++] = 0;
                temp[offset++] = 1;
                byte[] o = new byte[offset];
                Array.Copy(temp, 0, o, 0, offset);
                return o;
            }

            public DnsQuery()
            {
                this.id = GetNewMessageID();
                this.RecursionDesired = true;
            }

            public string Domain
            {
                get
                {
                    if (this.domain == null)
                    {
                        return string.Empty;
                    }
                    return this.domain;
                }
                set
                {
                    this.domain = value;
                }
            }

            public bool RecursionDesired
            {
                get
                {
                    return this.recursionDesired;
                }
                set
                {
                    this.recursionDesired = value;
                }
            }

            public int MessageID
            {
                get
                {
                    return this.id;
                }
            }

            private static object s_lock = new object();
        }

        /// <summary>
        /// Describes one resource record inside the full response buffer, keeping offsets into it
        /// instead of copying its data.
        /// </summary>
        private class DnsResourceRecord
        {
            private byte[] Data;

            private int length;

            private string domain;

            private int type;

            private int rdlength;

            private int rdoffset;

            /// <summary>
            /// After the name come TYPE (2 bytes), CLASS (2) and TTL (4), which are skipped, then
            /// RDLENGTH (2). So the data begins 8 bytes after TYPE, and the record spans name bytes
            /// + 10 + rdlength.
            /// </summary>
            private DnsResourceRecord(byte[] data, int offset)
            {
                this.Data = data;
                int start = offset;
                start += DnsNameCodec.Decode(data, offset, out this.domain);
                this.type = (data[start] << 8) | data[start + 1];
                start += 2;
                this.rdlength = (data[start + 6] << 8) | data[start + 7];
                this.rdoffset = start + 8;
                this.length = (start - offset) + 8 + this.rdlength;
            }

            public bool IsMailExchange
            {
                get
                {
                    // Type 15 is MX in DNS.
                    return (this.type == 15);
                }
            }

            /// <summary>
            /// MX data is a 16-bit preference followed by the exchange name. The name may point
            /// elsewhere in the message, which is why Data holds the whole response.
            /// </summary>
            public MxRecord GetMxRecord()
            {
                int offset = this.rdoffset;
                int preference = (this.Data[offset] << 8) | this.Data[offset + 1];
                offset += 2;
                string name = null;
                DnsNameCodec.Decode(this.Data, offset, out name);
                return new MxRecord(name, preference);
            }

            public string Domain
            {
                get
                {
                    return this.domain;
                }
            }

            public int Length
            {
                get
                {
                    return this.length;
                }
            }

            /// <summary>
            /// Returns null once fewer than 8 bytes remain after offset, and that ends
            /// DnsResponse's record loop.
            /// </summary>
            internal static DnsResourceRecord Read(byte[] data, int offset)
            {
                if (offset > data.Length - 8)
                {
                    return null;
                }
                return new DnsResourceRecord(data, offset);
            }
        }

        private class DnsResponse
        {
            private int id;

            private string domain;

            private DnsResourceRecord[] answers;

            private int responseCode;

            /// <summary>
            /// The ID comes from bytes 0-1 and the response code from the low 4 bits of byte 3. On
            /// a nonzero code the constructor returns early, and answers stays null.
            /// </summary>
            private DnsResponse(byte[] data)
            {
                this.id = (data[0] << 8) | data[1];
                this.responseCode = data[3] & 15;
                if (this.responseCode > 0)
                {
                    return;
                }
                int offset = 12;
                offset += DnsNameCodec.Decode(data, offset, out this.domain);
                // Skips QTYPE and QCLASS of the single question this code sends.
                offset += 4;
                ArrayList array = new ArrayList();
                DnsResourceRecord record = null;
                // Records are read back to back until too few bytes remain, so any authority or
                // additional records are collected too; GetMxRecords keeps only the MX ones.
                while (
                    (record =
                        DnsResourceRecord.Read(data, offset)) != null)
                {
                    array.Add(record);
                    offset += record.Length;
                }
                this.answers =
                    ((DnsResourceRecord[])
                        array.ToArray(typeof(DnsResourceRecord)));
            }

            public bool Success
            {
                get
                {
                    return (this.responseCode == 0);
                }
            }

            /// <summary>
            /// Called only after Success has been checked, since answers is null for an error
            /// response.
            /// </summary>
            public MxRecord[] GetMxRecords()
            {
                ArrayList records = new ArrayList();
                foreach (DnsResourceRecord record in this.answers)
                {
                    if (record.IsMailExchange)
                    {
                        records.Add(record.GetMxRecord());
                    }
                }
                return (MxRecord[])records.ToArray(typeof(MxRecord));
            }

            public string Domain
            {
                get
                {
                    if (this.domain == null)
                    {
                        return string.Empty;
                    }
                    return this.domain;
                }
            }

            public int MessageID
            {
                get
                {
                    return this.id;
                }
            }

            public static DnsResponse Parse(byte[] data)
            {
                return new DnsResponse(data);
            }
        }

        /// <summary>
        /// Collects DNS server values from the local machine registry: two values under one key and
        /// one value under each subkey of another, all split by ParseServerList.
        /// </summary>
        private class RegistryServerList
        {
            private const string ParametersKey = "System\\CurrentControlSet\\Services\\Tcpip\\Parameters";

            private StringCollection servers;

            private void AddValue(object value)
            {
                MxLookup.ParseServerList(this.servers, value);
            }

            public StringCollection Servers
            {
                get
                {
                    return this.servers;
                }
            }

            public RegistryServerList()
            {
                this.servers = new StringCollection();
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(string.Intern(StringDecoder.Decode("", 465734933))))
                {
                    // A missing value makes GetValue return null, which ParseServerList ignores.
                    this.AddValue(key.GetValue(string.Intern(StringDecoder.Decode("", 839564788))));
                    this.AddValue(key.GetValue(string.Intern(StringDecoder.Decode("", 2059416036))));
                }
                using (RegistryKey interfaces = Registry.LocalMachine.OpenSubKey(string.Intern(StringDecoder.Decode("", 499226111))))
                {
                    foreach (string name in interfaces.GetSubKeyNames())
                    {
                        using (RegistryKey key = interfaces.OpenSubKey(name))
                        {
                            this.AddValue(key.GetValue(string.Intern(StringDecoder.Decode("", 1178674987))));
                        }
                    }
                }
            }
        }

        private class DnsUdpClient
        {
            private IPAddress host;

            private int timeout;

            public DnsUdpClient()
            {
                this.timeout = 0;
            }

            public void SetHost(IPAddress address)
            {
                this.host = address;
            }

            /// <summary>
            /// Binds an ephemeral local IPv4 port, connects to port 53 on host, sends the query and
            /// reads one datagram of up to 512 bytes. It returns a copy trimmed to the bytes
            /// received.
            /// </summary>
            public byte[] Send(byte[] data)
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                    // When no timeout is set, Receive waits until a datagram arrives.
                    if (this.timeout > 0)
                    {
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, this.timeout);
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.timeout);
                    }
                    socket.Connect(new IPEndPoint(this.host, 53));
                    try
                    {
                        socket.Send(data);
                        byte[] buffer = new byte[512];
                        int received = socket.Receive(buffer);
                        byte[] response = new byte[received];
                        Array.Copy(buffer, 0, response, 0, received);
                        return response;
                    }
                    finally
                    {
                        try
                        {
                            socket.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            public int Timeout
            {
                get
                {
                    return this.timeout;
                }
                set
                {
                    this.timeout = value;
                }
            }
        }
    }

    public sealed class MxRecord
    {
        private string server;

        private int preference;

        internal MxRecord(string domain, int preference)
        {
            this.server = domain;
            this.preference = preference;
        }

        public int Preference
        {
            get
            {
                return this.preference;
            }
        }

        public string Server
        {
            get
            {
                if (this.server == null)
                {
                    return string.Empty;
                }
                return this.server;
            }
        }
    }
}
