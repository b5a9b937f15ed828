using System.IO;

namespace RalbeZo.Net.Mail
{
    internal sealed class Base64StreamDecoder : Decoder
    {
        /// <summary>
        /// Performs Base64 decoding.
        /// </summary>
        /// <param name="input">Input stream if encoded data.</param>
        /// <param name="output">Decoded data stream.</param>
        public override void DecodeStream(Stream input, Stream output)
        {
            Base64Core core = new Base64Core();
            core.Decode(input, output);            
        } // DecodeStream
    } // Base64StreamDecoder
}
