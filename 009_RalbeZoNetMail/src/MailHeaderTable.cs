/*
 * Collects one row per message into a DataTable of header summaries: sender name and address,
 * subject, date string, and the To and Cc lists flattened to single strings. When the
 * constructor's flag is set, every text value is HTML-encoded before it is stored, and null values
 * become empty strings.
 */
using System.Data;
using System.Web;
using System.Collections.Specialized;

namespace RalbeZo.Net.Mail
{
  /// <summary>
  /// Builds a table of message header summaries.
  /// </summary>
  internal sealed class MailHeaderTable
  {
    private bool _htmlEncode;
    private DataTable _dt = new DataTable();

    public MailHeaderTable(bool htmlEncode)
    {
      this._htmlEncode = htmlEncode;
      _dt.Columns.Add("EmailId");
      _dt.Columns.Add("FromName");
      _dt.Columns.Add("FromAddress");
      _dt.Columns.Add("Subject");
      _dt.Columns.Add("Date");
      _dt.Columns.Add("To");
      _dt.Columns.Add("Cc");
    }

    /// <summary>
    /// Joins addresses with commas, with a space before each non-empty name and between name and
    /// address. For Ann with a@x followed by b@y with no name, the result is " Ann a@x,b@y". An
    /// empty collection gives an empty string.
    /// </summary>
    internal string FormatAddresses(MailAddressCollection addresses, 
      bool htmlEncode)
    {
      string s = "";
      string emptyString = "";
      foreach (MailAddress address in addresses)
      {
        if (s != emptyString)
        {
          s = s + ",";
        }
        if (address.Name != "")
        {
          s = s + " " + address.Name;
          if (address.Address != "")
          {
            s = s + " ";
          }
        }
        if (address.Address != "")
        {
          s = s + address.Address;
        }
      }
      return HtmlEncode(s, htmlEncode);
    }

    private string HtmlEncode(string s, bool htmlEncode)
    {
      if (s == null)
      {
        return "";
      }
      else if (htmlEncode)
        return HttpUtility.HtmlEncode(s);
      else
        return s;
    }

    internal void Add(int emailId, NameValueCollection headers)
    {
      Add(emailId, MailMessage.FromHeaders(headers));
    }

    internal void Add(int emailId, MailMessage message)
    {
      // The row is filled by position, so these values must stay in the order of the columns added
      // in the constructor.
      _dt.Rows.Add(new object[] {
                                                   emailId,
                                                   HtmlEncode(message.FromName, this._htmlEncode),
                                                   HtmlEncode(message.FromAddress, this._htmlEncode),
                                                   HtmlEncode(message.Subject, this._htmlEncode),
                                                   HtmlEncode(message.DateString, this._htmlEncode),
                                                   this.FormatAddresses(message.To, this._htmlEncode),
                                                   this.FormatAddresses(message.Cc, this._htmlEncode)
                                                 }
        );
    }

    internal DataTable Table
    {
      get { return _dt; }
    }
  }
}
