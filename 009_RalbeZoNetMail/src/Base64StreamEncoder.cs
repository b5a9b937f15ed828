using System.IO;

namespace RalbeZo.Net.Mail
{
    internal sealed class Base64StreamEncoder : Encoder
    {
        /// <summary>
        /// Performs Base64 encoding without folding and terminator.
        /// </summary>
        /// <param name="input">Plain data stream.</param>
        /// <param name="output">Output stream of encoded data.</param>
        public override void EncodeStream(Stream input, Stream output)
        {
            Base64EncodeCore encoder = new Base64EncodeCore(false, false);
            encoder.Encode(input, output);            
        } // EncodeStream
    } // Base64StreamEncoder
}
