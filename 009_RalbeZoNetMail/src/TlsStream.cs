/*
 * Wraps a connected socket in a client-side TLS channel driven by the Windows SSPI functions,
 * built on NetworkStream. The constructor acquires outgoing credentials and runs the whole
 * handshake at once, trading tokens with the server one TLS record at a time until the context is
 * complete. After that, Write splits data into chunks no larger than the negotiated payload size
 * and encrypts each into one record, and Read pulls and decrypts one record only when no decrypted
 * bytes remain buffered. Any failure is stored once, closes the socket, and is rethrown by every
 * later Read or Write.
 */
namespace RalbeZo.Net.Mail {
    using System;
    using System.Net.Sockets;
    using System.ComponentModel;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// Header, trailer and payload sizes start with defaults and are replaced by the values SSPI
    /// reports once the handshake completes; decrypted and decryptedCount together hold plaintext
    /// that has been decrypted but not yet returned to a caller.
    /// </summary>
    internal class TlsStream : NetworkStream {
        private byte[] decrypted;
        private string hostName;
        private Exception error;
        private int decryptedCount;
        /// <summary>
        /// Counts Read calls currently fetching a record, so a second concurrent fetch can be
        /// detected and refused.
        /// </summary>
        private int pendingReads;
        private string targetName;
        private int headerSize;
        private int trailerSize;
        private int maxDataSize;
        private int contextAttributes;
        private X509CertificateCollection clientCertificates;
        private CredentialsHandle credentials;
        private SecurityContextHandle context;
        private X509Certificate remoteCertificate;
        internal TlsStream(string hostname, Socket socket, bool ownsSocket) : this(hostname, socket, ownsSocket, null) {
        }

        internal TlsStream(string hostname, Socket socket, bool ownsSocket, X509CertificateCollection clientCertificates) : base(socket, ownsSocket) {
            if (clientCertificates == null)
                clientCertificates = new X509CertificateCollection();

            hostName = hostname;
            this.clientCertificates = clientCertificates;
            decryptedCount = 0;
            pendingReads = 0;
            headerSize = 5;
            trailerSize = 16;
            maxDataSize = 16354;
            remoteCertificate = null;

            // When the credential cache is enabled and certificates are supplied, the collection's
            // hash code is appended to the host name, so collections with different hash codes
            // give different target names.
            if (Sspi.IsCredentialCacheEnabled && clientCertificates.Count > 0) {
                targetName = string.Concat(hostname, string.Intern(StringDecoder.Decode("", 1778206521)), clientCertificates.GetHashCode());
            } else {
                targetName = hostname;
            }

            context = new SecurityContextHandle();
            AcquireCredentials(true);

            // The handshake runs inside the constructor; a failure does not throw here but is
            // stored through Failure, which closes the socket so the first Read or Write rethrows
            // it.
            Exception temp = Handshake(null);
            Failure = temp;
        }

        public override void Close() {
            base.Close();
        }

        /// <summary>
        /// Loops on base.Read until count bytes arrive; a read of zero or less ends the loop early
        /// and the shorter total is returned, so callers compare the result against what they asked
        /// for.
        /// </summary>
        private int ReadFully(byte[] buffer, int offset, int count) {
            int rest = 0;
            while (rest < count) {
                int readed = base.Read(buffer, offset + rest, count - rest);

                if (readed <= 0) {
                    return rest;
                }

                rest += readed;
            }

            return rest;
        }

        /// <summary>
        /// Accepts the first byte only in the range 20 to 23, the TLS record content types, which
        /// tells a real record apart from other data.
        /// </summary>
        private static bool IsRecordHeader(byte[] header) {
            if (header[0] < 20 || header[0] > 23) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first count bytes of buffer are taken as the start of the header and only the
        /// missing header bytes are read from the socket; null comes back if the header or body
        /// arrives short.
        /// </summary>
        private byte[] ReadRecord(byte[] buffer, int count) {
            byte[] array = new byte[headerSize];
            int read = count;

            if (buffer != null) {
                System.Buffer.BlockCopy(buffer, 0, array, 0, System.Math.Min(count, headerSize));
            }

            if (count < headerSize) {
                read += this.ReadFully(array, count, headerSize - count);
            }

            if (read != headerSize) {
                return null;
            }

            // A header whose first byte is not a record type is returned on its own as the five
            // header bytes, with no body read.
            if (!IsRecordHeader(array)) {
                return array;
            }

            // Bytes 3 and 4 hold the body length big-endian; for example 0x01 and 0x2C give 256 *
            // 1 + 44 = 300, so a 305-byte array is filled.
            int length = 256 * array[3] + array[4];
            byte[] array2 = new byte[length + headerSize];
            System.Buffer.BlockCopy(array, 0, array2, 0, headerSize);
            if (this.ReadFully(array2, headerSize, length) < length) {
                return null;
            }

            return array2;
        }

        /// <summary>
        /// Each step feeds the previous server record to SSPI, sends any token it produces, and
        /// reads the next record while the context is still incomplete; exceptions are caught and
        /// returned instead of thrown.
        /// </summary>
        private Exception Handshake(SecurityStatus status) {
            try {
                byte[] array = null;
                if (status != null) {
                    array = status.Token;
                }

                do {
                    status = HandshakeStep(array);
                    if (!status.IsError) {
                        if (status.Token != null) {
                            base.Write(status.Token, 0, status.Token.Length);
                        }

                        if (!status.IsCompleted) {
                            array = ReadRecord(null, 0);
                            if (array == null) {
                                return status.ToException();
                            }
                        }
                    }
                } while (!status.IsError && !status.IsCompleted);

                if (status.IsCompleted) {
                    StreamSizesInfo ps = (StreamSizesInfo)Sspi.QueryContextAttributes(context, SecurityQuery.StreamSizes);
                    this.headerSize = ps.Header;
                    trailerSize = ps.Trailer;
                    // The payload limit is what remains of the maximum message after the header
                    // and trailer, so a chunk plus its framing fits in one message.
                    this.maxDataSize = ps.MaximumMessage - this.headerSize - trailerSize;
                }

                return status.ToException();
            } catch (Exception ex) {
                return ex;
            }
        }

        /// <summary>
        /// The setter ignores null, so a successful renegotiation never clears an earlier error,
        /// while any non-null value is kept and closes the underlying stream.
        /// </summary>
        private Exception Failure {
            get {
                return error;
            }
            set {
                if (value != null) {
                    error = value;
                    base.Close();
                }
            }
        }
        /// <summary>
        /// Encrypts one chunk into a single record; an SSPI error code becomes a Win32Exception and
        /// a socket error is kept as is, and either is stored as the failure before being thrown.
        /// </summary>
        private void WriteChunk(byte[] buffer, int offset, int count) {
            byte[] array = null;
            if (count > maxDataSize) {
                throw new Exception(string.Intern(StringDecoder.Decode("", 1171006467)));
            }

            int num = this.Encrypt(buffer, offset, count, ref array);
            if (num != 0) {
                Failure = new Win32Exception(num);
                throw Failure;
            }

            try {
                base.Write(array, 0, array.Length);
            } catch (Exception ex) {
                Failure = ex;
                throw Failure;
            }
        }

        /// <summary>
        /// A stored failure is rethrown before the arguments are checked, so a broken stream
        /// reports its original error.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int size) {
            if (error != null) {
                throw error;
            }

            byte[] array = buffer;
            if (array == null) {
                throw new System.ArgumentNullException(string.Intern(StringDecoder.Decode("", 2071973697)));
            }

            if (offset < 0 || offset > buffer.Length) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 962045634)));
            }

            if (size < 0 || size > buffer.Length - offset) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 1345004635)));
            }

            // The lock keeps chunks from concurrent writers from interleaving. With the default
            // limit of 16354, a 40000-byte write goes out as chunks of 16354, 16354 and 7292; a
            // size exactly equal to the limit skips the loop and is sent by the final branch.
            lock (this) {
                for (; size > maxDataSize; size -= maxDataSize) {
                    this.WriteChunk(buffer, offset, maxDataSize);
                    offset += maxDataSize;
                }

                if (size > 0) {
                    this.WriteChunk(buffer, offset, size);
                }
            }
        }

        public override int Read(byte[] buffer, int offset, int size) {
            if (error != null) {
                throw error;
            }

            // A record is fetched only when nothing decrypted is left, so a large record is handed
            // out over several Read calls before the socket is touched again.
            if (decryptedCount == 0) {
                // Only the caller that raises the counter from 0 to 1 may read from the socket;
                // any other caller undoes its increment and gets an ArgumentException. The counter
                // is decremented on both the success and the failure path.
                if (System.Threading.Interlocked.Increment(ref pendingReads) != 1) {
                    System.Threading.Interlocked.Decrement(ref pendingReads);
                    throw new ArgumentException(string.Intern(StringDecoder.Decode("", 1888624401)));
                }

                try {
                    this.ReadAndDecrypt(null, 0);
                } catch (Exception ex) {
                    Failure = ex;
                    System.Threading.Interlocked.Decrement(ref pendingReads);
                    throw Failure;
                }

                System.Threading.Interlocked.Decrement(ref pendingReads);
            }

            // If no record could be read, decryptedCount stays 0 and the caller gets 0 bytes.
            return CopyDecrypted(buffer, offset, size);
        }

        /// <summary>
        /// Unread plaintext always sits at the end of the decrypted array, so it starts at Length
        /// minus decryptedCount. For example, with a 100-byte array, 40 bytes left and a request
        /// for 10, bytes 60 to 69 are copied and zeroed, and 30 remain.
        /// </summary>
        private int CopyDecrypted(byte[] buffer, int offset, int count) {
            int num = System.Math.Min(count, decryptedCount);
            if (num == 0) {
                return 0;
            }

            byte[] source = decrypted;
            if (source == null) {
                return 0;
            }

            int num2 = source.Length - decryptedCount;
            byte[] array = decrypted;
            int sourceIndex = num2;
            System.Buffer.BlockCopy(array, sourceIndex, buffer, offset, num);
            int dstOffset = num2;
            System.Array.Clear(decrypted, dstOffset, num);
            decryptedCount -= num;
            return num;
        }

        /// <summary>
        /// Handles one record per call; the loop repeats only after a renegotiation that succeeds
        /// and refills count bytes into buffer.
        /// </summary>
        private void ReadAndDecrypt(byte[] buffer, int count) {
            for (;;) {
                byte[] array = ReadRecord(buffer, count);
                if (array == null) {
                    break;
                }

                lock (this) {
                    int num = Decrypt(array, ref decrypted);
                    if (num == 0) {
                        if (decrypted != null) {
                            // All decrypted bytes count as unread, which matches the offset
                            // arithmetic in CopyDecrypted.
                            decryptedCount = decrypted.Length;
                        }
                    } else {
                        SecurityStatus status = new SecurityStatus(array, num);
                        if (status.IsRenegotiation) {
                            Failure = Handshake(status);
                            if (Failure == null && ReadFully(buffer, 0, count) >= count) {
                                continue;
                            }
                        } else if (status.IsContextExpired) {
                            base.Close();
                        } else {
                            Failure = status.ToException();
                        }
                    }
                }

                break;
            }
        }

        /// <summary>
        /// The field behind this property is only ever set to null, in the constructor.
        /// </summary>
        internal X509Certificate RemoteCertificate {
            get {
                return remoteCertificate;
            }
        }

        /// <summary>
        /// Builds credential data with a zero certificate context, so no client certificate is
        /// attached, then releases it; with zero Credentials the release returns at once.
        /// </summary>
        private void AcquireCredentials(bool initial) {
            IntPtr chain = System.IntPtr.Zero;
            IntPtr certificateContext = System.IntPtr.Zero;
            CredentialData credential = CreateCredentialData(certificateContext);
            credentials = Sspi.AcquireCredentialsHandle(string.Intern(StringDecoder.Decode("", 1409806639)), CredentialDirection.Outgoing, credential);
            FreeCredentialData(credential, chain);
        }

        /// <summary>
        /// A zero chain frees the single certificate context, otherwise the whole chain is freed;
        /// Credentials is then zeroed in the local copy of the struct.
        /// </summary>
        private void FreeCredentialData(CredentialData credential, IntPtr chain) {
            if (!(credential.Credentials != System.IntPtr.Zero)) {
                return;
            }

            if (chain == System.IntPtr.Zero) {
                NativeMethods.CertFreeCertificateContext(credential.Credentials);
            } else {
                NativeMethods.CertFreeCertificateChain(chain);
            }

            credential.Credentials = System.IntPtr.Zero;
        }

        /// <summary>
        /// The record goes in as one data buffer with three empty ones that SSPI fills in. The size
        /// of the second buffer after the call decides how many bytes are copied out, starting
        /// right after the record header, and the status is returned either way.
        /// </summary>
        private int Decrypt(byte[] record, ref byte[] output) {
            SecurityBuffer[] array = new SecurityBuffer[4];
            array[0] = new SecurityBuffer(record, BufferType.Data);
            array[1] = new SecurityBuffer(null, BufferType.Empty);
            array[2] = new SecurityBuffer(null, BufferType.Empty);
            array[3] = new SecurityBuffer(null, BufferType.Empty);
            int status = Sspi.DecryptMessage(ref context.Handle, array);
            int num = array[1].Size;
            output = null;
            if (num <= 0) {
                return status;
            }

            int num2 = num;
            output = new byte[num2];
            System.Buffer.BlockCopy(record, headerSize, output, 0, num2);
            return status;
        }

        /// <summary>
        /// Header token, data and trailer token buffers are passed in that order, and the output
        /// joins them using the sizes SSPI reports; the data buffer points into a copy of the
        /// caller's array at the given offset and count.
        /// </summary>
        private int Encrypt(byte[] buffer, int offset, int count, ref byte[] output) {
            byte[] array = new byte[headerSize];
            byte[] array2 = new byte[trailerSize];
            byte[] array3 = new byte[buffer.Length];
            buffer.CopyTo(array3, 0);
            SecurityBuffer[] array4 = new SecurityBuffer[3];
            array4[0] = new SecurityBuffer(array, BufferType.Token);
            array4[1] = new SecurityBuffer(array3, offset, count, BufferType.Data);
            array4[2] = new SecurityBuffer(array2, BufferType.Token);
            int num = Sspi.EncryptMessage(ref context.Handle, array4);
            if (num != 0) {
                return num;
            }

            int num2 = array4[0].Size;
            int num3 = num2 + array4[1].Size;
            int num4 = num3 + array4[2].Size;
            output = new byte[num4];
            System.Buffer.BlockCopy(array4[0].Token, 0, output, 0, array4[0].Size);
            System.Buffer.BlockCopy(array4[1].Token, 0, output, num2, array4[1].Size);
            System.Buffer.BlockCopy(array4[2].Token, 0, output, num3, array4[2].Size);
            return num;
        }

        private CredentialData CreateCredentialData(IntPtr certificateContext) {
            CredentialData result = default(CredentialData);
            result.Version = CredentialData.CurrentVersion;
            result.EnabledProtocols = 2048; // TLS 1.2, client side (SP_PROT_TLS1_2_CLIENT)
            result.Flags = 32;
            result.CredentialCount = 0;
            result.Credentials = System.IntPtr.Zero;
            if (!(certificateContext != System.IntPtr.Zero)) {
                result.Credentials = System.IntPtr.Zero;
            } else {
                result.CredentialCount = 1;
                result.Credentials = certificateContext;
            }

            return result;
        }

        private int InitializeContext(byte[] input, ref byte[] output) {
            SecurityBuffer sspiInputBuffer = null;
            long handle = context.Handle;
            int num = -1;
            // The input token is wrapped only when the context handle differs from -1; otherwise
            // SSPI gets no input buffer.
            if (handle != num) {
                sspiInputBuffer = new SecurityBuffer(input, BufferType.Token);
            }

            SecurityBuffer sspiOutputBuffer = new SecurityBuffer(null, BufferType.Token);
            // The same context handle is passed in and receives the updated handle, and the call
            // also updates the context attributes and expiry.
            int num2 = Sspi.InitializeSecurityContext(credentials.Handle, context.Handle, targetName, contextFlags | 256, sspiInputBuffer, ref context.Handle, sspiOutputBuffer, ref contextAttributes, ref context.Expiry);
            output = sspiOutputBuffer.Token;
            return num2;
        }

        /// <summary>
        /// On the status code 590624, credentials are acquired again and the step is retried once
        /// with the same input.
        /// </summary>
        private SecurityStatus HandshakeStep(byte[] input) {
            byte[] array = null;
            int num = this.InitializeContext(input, ref array);
            if (num == 590624) {
                AcquireCredentials(false);
                num = this.InitializeContext(input, ref array);
            }

            return new SecurityStatus(array, num);
        }

        /// <summary>
        /// Combined with 256 on every InitializeSecurityContext call.
        /// </summary>
        private static int contextFlags = 28;
    }
}
