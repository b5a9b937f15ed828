using System.IO;

namespace RalbeZo.Net.Mail
{
    internal class PassThroughEncoder : Encoder
    {
        /// <summary>
        /// Copies the input stream to the output unchanged.
        /// </summary>
        /// <param name="input">Plain data stream.</param>
        /// <param name="output">Output stream.</param>
        public override void EncodeStream(Stream input, Stream output)
        {
            ByteReader.Copy(input, output);            
        } // EncodeStream
    } // PassThroughEncoder
}
