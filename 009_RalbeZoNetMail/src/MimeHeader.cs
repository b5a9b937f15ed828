using System;
using System.Collections.Specialized;

namespace RalbeZo.Net.Mail
{
    internal sealed class MimeHeader
    {
        private NameValueCollection parameters;
        private string m_textValue;

        /// <summary>
        /// Initializes an empty instance.
        /// </summary>
        internal MimeHeader()
        {
            this.parameters = null;
            this.m_textValue = null;
        }

        /// <summary>
        /// Gets or sets the main value of the header.
        /// </summary>
        internal string MainValue
        {
            get
            {
                if(this.m_textValue != null)
                    return this.m_textValue;

                return "";
            } // get

            set
            {
                this.m_textValue = value;
                this.InitValue();
            } // set
        } // MainValue

        private void InitValue()
        {
            if(this.m_textValue != null)
                this.m_textValue = this.m_textValue.ToLower().Trim();
        }

        /// <summary>
        /// Gets or sets the header parameters.
        /// </summary>
        internal NameValueCollection Parameters
        {
            get
            {
                if(this.parameters == null)
                    this.parameters = new NameValueCollection();

                return this.parameters;
            } // get

            set
            {
                this.parameters = value;
            } // set
        }

        /// <summary>
        /// Builds the header text from the main value and the parameters.
        /// </summary>        
        internal string ToHeaderString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            
            builder.Append(this.MainValue);
            if(this.parameters != null && this.parameters.Count > 0)
            {
                builder.Append("; ");
                builder.Append(LineEndingHelper.JoinParameters(this.parameters));
            }
            
            return builder.ToString();
        }

        /// <summary>
        /// Initializes this instance using the contents of the specified
        /// header value.
        /// </summary>
        internal MimeHeader(string header)
        {
            this.m_textValue = null;
            
            // check the first one is Token or QuotedString
            HeaderParser parser = new HeaderParser(header);
            HeaderToken tokens = parser.Tokens;
            if (tokens.Count > 0 && (tokens[0].TokenType == MimeTokenType.QuotedString || 
                tokens[0].TokenType == MimeTokenType.Mime))
            {
                this.m_textValue = tokens[0].Value;
            }
            
            this.parameters = parser.Parameters;            
        } // MimeHeader
    } // MimeHeader
}
