using System;
using System.IO;

namespace RalbeZo.Net.Mail
{
    /// <summary>
    /// The Base64EncodeCore class performs Base64 encoding with optional line folding.
    /// </summary>
    internal sealed class Base64EncodeCore
    {
        private bool fold;
        private bool terminator;

        /// <summary>
        /// Initializes a new instance with the specified fold and terminator values.
        /// </summary>
        public Base64EncodeCore(bool fold, bool terminator)
        {
            this.fold = fold;
            this.terminator = terminator;
        } // Base64EncodeCore

        /// <summary>
        /// Encodes data stream using the 6-bit encoding.
        /// </summary>
        internal void Encode(System.IO.Stream input, System.IO.Stream output)
        {
            ByteReader binReader = new ByteReader(input);
            
            Base64EncodeTransform transform = 
                new Base64EncodeTransform(this.terminator);

            TransformWriter encoder = 
                new TransformWriter(transform, output, 3, 4);

            // number of bytes in current line
            int lineCount = 0;
            
            byte currentByte = binReader.ReadByte();
            while(!binReader.IsEndOfStream)
            {
                encoder.Put(currentByte);

                if(this.fold)
                {
                    lineCount++;
                    if(lineCount > 56)
                    {
                        encoder.WriteTrailer();
                        lineCount = 0;
                    }
                }

                currentByte = binReader.ReadByte(); 
            } // while

            encoder.Finish();

            if(lineCount > 0)
            {
                encoder.WriteTrailer();
                encoder.Finish();
            }
        } // Encode

        private static byte[] byteArray = new byte[256];
        
        #region Nested Base64EncodeTransform class
        private class Base64EncodeTransform : BlockTransform
        {        
            private static byte[] codeTable;         
            private bool useTerminator;

            static Base64EncodeTransform()
            {
                codeTable = new byte[256]; 
            
                int i = 0;
                byte ch = (byte) 'A';
                
                while(ch <= 'Z')
                {
                    codeTable[i++] = ch;
                    ch++;                    
                }

                ch = (byte) 'a';
                while(ch <= 'z')
                {
                    codeTable[i++] = ch;
                    ch++;                    
                }
                
                ch = (byte) '0';

                while(ch <= '9')
                {                 
                    codeTable[i++] = ch;
                    ch++;                    
                }
                                
                codeTable[i++] = (byte) '+';
                codeTable[i]   = (byte) '/';
            } // static Base64EncodeTransform

            public Base64EncodeTransform(bool terminator)
            {
                this.useTerminator = terminator;
            } // Base64EncodeTransform
            
            /// <summary>
            /// Convert blocks of three bytes into blocks of four bytes.
            /// </summary>
            public override void TransformBlock(ByteBuffer source, ByteBuffer target)
            {
                byte b = codeTable[(source.Byte0 & 0xFC) >> 2];                

                target.Byte0 = b;
                target.Byte1 = codeTable[(source.Byte0 & 0x3) << 4 | (source.Byte1 & 0xF0) >> 4];
                target.Byte2 = codeTable[(source.Byte1 & 0xF) << 2 | (source.Byte2 & 0xC0) >> 6];
                target.Byte3 = codeTable[(source.Byte2 & 0x3F)];
                
            } // TransformBlock
            
            /// <summary>
            /// Convert remaining 8-bit bytes into 6-bit bytes.
            /// The remaining bytes cannot be a full block (3 bytes) for transformation
            /// </summary>
            public override void TransformFinal(ByteBuffer source, ByteBuffer target)
            {               
                TransformBlock(source, target);
                target.Position = source.Position + 1;

                // add it only if terminator is set.
                if(this.useTerminator)
                {
                    target.FillRemaining('=');
                    target.Position = 4;
                }
            } // TransformFinal
        } 
        #endregion
    } // Base64EncodeCore

} // RalbeZo.Net.Mail
