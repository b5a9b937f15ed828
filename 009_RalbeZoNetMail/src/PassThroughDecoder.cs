using System.IO;

namespace RalbeZo.Net.Mail
{
    internal class PassThroughDecoder : Decoder
    {
        /// <summary>
        /// Copies the input stream to the output unchanged.
        /// </summary>
        /// <param name="input">Input stream.</param>
        /// <param name="output">Output stream.</param>
        public override void DecodeStream(Stream input, Stream output)
        {
            ByteReader.Copy(input, output);            
        } // DecodeStream
    } // PassThroughDecoder
}
