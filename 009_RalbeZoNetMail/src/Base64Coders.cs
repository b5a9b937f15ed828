/*
 * Converts between Base64 text and binary through a shared block pipeline. ByteBuffer is a
 * fixed-size byte block with a write cursor. TransformWriter collects values into a source block,
 * hands each full block to a BlockTransform, and writes the resulting target block to a buffered
 * output. A partial last block goes through TransformFinal when Finish is called. Decoder and
 * Encoder wrap their stream methods so they can also take byte arrays; Base64Core supplies the
 * decoding table and the 4-to-3 transform.
 */
namespace RalbeZo.Net.Mail {
    using System;

    /// <summary>
    /// A fixed-size block: the array length never changes, and position counts the bytes written so
    /// far through Append.
    /// </summary>
    internal sealed class ByteBuffer {
        private int size;
        private byte[] buffer;
        private int position;

        internal ByteBuffer(int size) {
            buffer = new byte[this.size = size];
            this.Reset();
        }

        internal void ZeroRemaining() {
            FillRemaining(0);
        }

        /// <summary>
        /// Fills from the cursor to the end without moving it, so Position still gives the number
        /// of real bytes after padding.
        /// </summary>
        internal void FillRemaining(int value) {
            for (int i = position; i < this.size; i++) {
                this.buffer[i] = (byte)value;
            }
        }

        internal void WriteTo(System.IO.Stream stream) {
            WriteTo(stream, this.position);
        }

        /// <summary>
        /// Writes the first count bytes and then rewinds the cursor, so the buffer can be reused
        /// for the next block.
        /// </summary>
        internal void WriteTo(System.IO.Stream stream, int count) {
            stream.Write(this.buffer, 0, count);
            this.Reset();
        }

        internal bool IsFull {
            get {
                return this.position >= this.size;
            }
        }

        internal int Capacity {
            get {
                return this.size;
            }
        }

        internal bool IsEmpty {
            get {
                return this.position < 1;
            }
        }

        internal void Reset() {
            this.position = 0;
        }

        /// <summary>
        /// Writes at the cursor and advances it, with no capacity check; TransformWriter.Put
        /// transforms the block as soon as IsFull turns true, which keeps the cursor in range.
        /// </summary>
        internal void Append(int value) {
            this.buffer[this.position++] = (byte)value;
        }

        internal int Position {
            get {
                return this.position;
            }

            set {
                this.position = value;
            }
        }

        /// <summary>
        /// Byte0 to Byte3 address fixed slots whatever the cursor is, which is how the transforms
        /// read and write a whole block; the setters truncate to the low 8 bits.
        /// </summary>
        internal int Byte0 {
            get {
                return this.buffer[0];
            }

            set {
                this.buffer[0] = (byte)value;
            }
        }

        internal int Byte1 {
            get {
                return this.buffer[1];
            }

            set {
                this.buffer[1] = (byte)value;
            }
        }

        internal int Byte2 {
            get {
                return this.buffer[2];
            }

            set {
                this.buffer[2] = (byte)value;
            }
        }

        internal int Byte3 {
            get {
                return this.buffer[3];
            }

            set {
                this.buffer[3] = (byte)value;
            }
        }

        internal int this[int index] {
            get {
                return this.buffer[index];
            }

            set {
                this.buffer[index] = (byte)value;
            }
        }
    }

    /// <summary>
    /// Buffers input values into source blocks of sourceSize, transforms each block into target
    /// blocks of targetSize, and writes the results to a BufferedStream around the caller's stream.
    /// </summary>
    internal class TransformWriter {
        private System.IO.BufferedStream output;
        private ByteBuffer source;
        private ByteBuffer target;
        private BlockTransform blockTransform;
        /// <summary>
        /// A negative value means no output limit. Otherwise it is the number of transformed bytes
        /// that may still be written.
        /// </summary>
        private int limit;

        /// <summary>
        /// Maps the number of values in the last source block to the number of bytes TransformFinal
        /// keeps; for example, 3 values give 2 bytes, and 0 or more than 4 give 0.
        /// </summary>
        internal static int GetOutputLength(int a) {
            switch (a) {
            case 1:
                return 1;
            case 2:
                return 1;
            case 3:
                return 2;
            case 4:
                return 3;
            default:
                return 0;
            }
        }

        internal TransformWriter(BlockTransform transform, System.IO.Stream stream, int sourceSize, int targetSize) {
            limit = -1;
            blockTransform = transform;
            output = new System.IO.BufferedStream(stream);
            source = new ByteBuffer(sourceSize);
            target = new ByteBuffer(targetSize);
        }

        internal void WriteText(string text) {
            WriteBytes(Encodings.GetBytes(text));
        }

        internal void WriteByte2(int value) {
            output.WriteByte((byte)value);
        }

        /// <summary>
        /// These writes go straight to the output, around the source block, so any partial block
        /// still waiting in source appears after them.
        /// </summary>
        internal void WriteBytes(byte[] bytes) {
            output.Write(bytes, 0, bytes.Length);
        }

        internal void WriteBytes(byte[] bytes, int offset, int count) {
            output.Write(bytes, offset, count);
        }

        internal void WriteTrailer() {
            WriteText(string.Intern(StringDecoder.Decode("", 102674004)));
        }

        /// <summary>
        /// Adds a value to the current source block and transforms the block once it is full.
        /// </summary>
        internal void Put(int value) {
            source.Append(value);
            if (source.IsFull) {
                this.TransformSource();
            }
        }

        internal void SetOutputLimit(int value) {
            limit = value;
        }

        /// <summary>
        /// Caps a write at the remaining limit. Example: with limit 5 and a 3-byte block, 3 bytes
        /// are written and limit becomes 2; on the next block only 2 bytes go out and limit reaches
        /// 0, after which nothing more is written.
        /// </summary>
        private int LimitLength(int length) {
            if (limit < 0) {
                return length;
            }
            int num = length;
            if (num > limit) {
                num = limit;
            }
            return num;
        }

        /// <summary>
        /// Writing the target also rewinds its cursor; the limit is only reduced while it is
        /// positive, so -1 stays unlimited.
        /// </summary>
        private void WriteTarget(int length) {
            int num = LimitLength(length);
            if (num > 0) {
                target.WriteTo(output, num);
                if (limit > 0) {
                    limit -= num;
                }
            }
        }

        /// <summary>
        /// An empty source writes nothing. A full source gives a full target, while a partial one
        /// gives as many bytes as TransformFinal leaves in target.Position. Either way the source
        /// is reset for the next block.
        /// </summary>
        private void TransformSource() {
            if (!source.IsEmpty) {
                if (source.IsFull) {
                    blockTransform.TransformBlock(source, target);
                    WriteTarget(target.Capacity);
                } else {
                    blockTransform.TransformFinal(source, target);
                    WriteTarget(target.Position);
                }
                source.Reset();
            }
        }

        /// <summary>
        /// Sets the source cursor by hand, which marks that many bytes of the block as real before
        /// the final transform.
        /// </summary>
        internal void Finish(int position) {
            source.Position = position;
            Finish();
        }

        /// <summary>
        /// Transforms any partial block that is still waiting, then flushes the buffered bytes to
        /// the underlying stream.
        /// </summary>
        internal void Finish() {
            TransformSource();
            output.Flush();
        }
    }

    /// <summary>
    /// TransformBlock reads a full source and fills the whole target; TransformFinal handles a
    /// partial source and must set target.Position to the number of bytes to emit.
    /// </summary>
    internal abstract class BlockTransform {
        public abstract void TransformFinal(ByteBuffer source, ByteBuffer target);
        public abstract void TransformBlock(ByteBuffer source, ByteBuffer target);
    }

    internal abstract class Decoder {
        public abstract void DecodeStream(System.IO.Stream input, System.IO.Stream output);
        /// <summary>
        /// Rejects a count below 1, so an empty slice throws instead of giving an empty array.
        /// </summary>
        public virtual byte[] DecodeBytes(byte[] bytes, int offset, int count) {
            if (bytes == null) {
                throw new System.ArgumentNullException(string.Intern(StringDecoder.Decode("", 280841806)));
            }
            if (count < 1) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 1874286527)));
            }
            if (offset < 0) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 1606811193)));
            }
            if (offset + count > bytes.Length) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 2138698919)));
            }
            // Wraps the given slice as a read-only stream without copying it.
            var input = new System.IO.MemoryStream(bytes, offset, count, writable: false, publiclyVisible: true);
            var output = new System.IO.MemoryStream();
            DecodeStream(input, output);
            // GetBuffer can be longer than the data written, so only output.Length bytes are
            // copied out.
            byte[] array = new byte[output.Length];
            byte[] buffer = output.GetBuffer();
            int srcOffset = 0;
            byte[] dst = array;
            int dstOffset = 0;
            System.Buffer.BlockCopy(buffer, srcOffset, dst, dstOffset, array.Length);
            return array;
        }

        public virtual byte[] DecodeBytes(byte[] bytes) {
            if (bytes == null) {
                throw new System.ArgumentNullException(string.Intern(StringDecoder.Decode("", 703654660)));
            }
            return DecodeBytes(bytes, 0, bytes.Length);
        }
    }

    internal sealed class Base64Decoder : Decoder {
        public override void DecodeStream(System.IO.Stream input, System.IO.Stream output) {
            Base64Core decoder = new Base64Core();
            decoder.Decode(input, output);
        }
    }

    internal sealed class Base64Core {
        private static int[] charValues;

        /// <summary>
        /// Gives each byte value its 6-bit Base64 value: 'A'-'Z' map to 0-25, 'a'-'z' to 26-51,
        /// '0'-'9' to 52-61, '+' to 62 and '/' to 63. Every other byte gets -1; for example 'a'
        /// (97) gives 26.
        /// </summary>
        static Base64Core() {
            charValues = new int[256];
            for (int i = 0; i < 256;) {
                if (i >= 48 && i <= 57) {
                    charValues[i] = i - 48 + 52;
                    i++;
                    continue;
                }
                if (i >= 65 && i <= 90) {
                    charValues[i] = i - 65 + 0;
                } else if (i >= 97 && i <= 122) {
                    charValues[i] = i - 97 + 26;
                } else {
                    switch (i) {
                    case 47:
                        charValues[i] = 63;
                        break;
                    case 43:
                        charValues[i] = 62;
                        break;
                    default:
                        charValues[i] = -1;
                        break;
                    }
                }
                i++;
            }
        }

        internal void Decode(System.IO.Stream input, System.IO.Stream output) {
            var reader = new ByteReader(input);
            var transform = new Base64DecodeTransform();
            System.IO.Stream targetstrm = output;
            int srcsize = 4;
            int targsize = 3;
            TransformWriter iob = new TransformWriter(transform, targetstrm, srcsize, targsize);
            // Characters with a value of -1 are skipped, so line breaks and padding never reach
            // the decoder; only table values are passed to Put.
            for (int i = reader.ReadByte(); !reader.IsEndOfStream; i = reader.ReadByte()) {
                int num = charValues[i];
                if (num >= 0) {
                    iob.Put(num);
                }
            }
            iob.Finish();
        }

        private class Base64DecodeTransform : BlockTransform {
            public override void TransformBlock(ByteBuffer source, ByteBuffer target) {
                // Packs four 6-bit values into three bytes. Example: "TWFu" gives 19, 22, 5, 46,
                // which become 77, 97, 110.
                target.Byte0 = (source.Byte0 << 2) | ((source.Byte1 & 48) >> 4);
                target.Byte1 = ((source.Byte1 & 15) << 4) | ((source.Byte2 & 60) >> 2);
                target.Byte2 = ((source.Byte2 & 3) << 6) | (source.Byte3 & 63);
            }

            /// <summary>
            /// Zeroes the unused slots so the full-block formula can be reused. The number of
            /// values actually read then decides how many of the three bytes are kept.
            /// </summary>
            public override void TransformFinal(ByteBuffer source, ByteBuffer target) {
                source.ZeroRemaining();
                TransformBlock(source, target);
                target.Position = TransformWriter.GetOutputLength(source.Position);
                if (target.Position > 3) {
                    target.Position = 3;
                }
            }
        }
    }

    internal abstract class Encoder {
        public abstract void EncodeStream(System.IO.Stream input, System.IO.Stream output);
        /// <summary>
        /// Same checks and copy as Decoder.DecodeBytes, but the bytes run through EncodeStream.
        /// </summary>
        public virtual byte[] EncodeBytes(byte[] bytes, int offset, int count) {
            if (bytes == null) {
                throw new System.ArgumentNullException(string.Intern(StringDecoder.Decode("", 269299936)));
            }
            if (count < 1) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 1354108234)));
            }
            if (offset < 0) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 558694837)));
            }
            if (offset + count > bytes.Length) {
                throw new System.ArgumentOutOfRangeException(string.Intern(StringDecoder.Decode("", 379130386)));
            }
            var input = new System.IO.MemoryStream(bytes, offset, count, writable: false, publiclyVisible: true);
            var output = new System.IO.MemoryStream();
            EncodeStream(input, output);
            byte[] array = new byte[output.Length];
            byte[] buffer = output.GetBuffer();
            int srcOffset = 0;
            byte[] dst = array;
            int dstOffset = 0;
            System.Buffer.BlockCopy(buffer, srcOffset, dst, dstOffset, array.Length);
            return array;
        }

        public virtual byte[] EncodeBytes(byte[] bytes) {
            if (bytes == null) {
                throw new System.ArgumentNullException(string.Intern(StringDecoder.Decode("", 1342557259)));
            }
            return EncodeBytes(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// Encodes with line folding and '=' padding both turned on in Base64EncodeCore.
    /// </summary>
    internal sealed class Base64Encoder : Encoder {
        public override void EncodeStream(System.IO.Stream input, System.IO.Stream output) {
            Base64EncodeCore encoder = new Base64EncodeCore(true, true);
            encoder.Encode(input, output);
        }
    }
}
