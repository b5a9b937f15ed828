/*
 * Turns a web page into the HTML body of a MailMessage. DownloadBodyText fetches the page, keeps
 * its address as the base for resolving links and picks up a declared charset. It then runs the
 * passes in a fixed order: relative links made absolute, referenced resources pulled in as inline
 * attachments, content-type meta tags removed and link targets stripped. The option flags must be
 * set before that call.
 */
using System;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace RalbeZo.Net.Mail
{
  /// <summary>
  /// Provides functionality for preparing a MailMessage for transmission.
  /// </summary>
  internal sealed class TransmitableMessage
  {
    private MailMessage message;
    private Uri messageBaseUri;
    /// <summary>
    /// Maps an absolute URI string to the Attachment already downloaded for it, so that a resource
    /// referenced several times is fetched and attached once. DownloadBodyText recreates it for
    /// each page.
    /// </summary>
    private System.Collections.Hashtable attachmentCache;
    private bool downloadAttachments;
    private bool rewriteRelativeLinks;
    private bool removeLinkTargetAttributes;
    private int secondaryFilenameUniqifier;

    public TransmitableMessage(MailMessage message)
    {
      this.message = message;

      this.downloadAttachments = false;
      this.removeLinkTargetAttributes = false;
      this.secondaryFilenameUniqifier = 1;
    }

    internal bool RemoveLinkTargetAttributes
    {
      get { return removeLinkTargetAttributes; }
      set { removeLinkTargetAttributes = value; }
    }

    internal bool DownloadAttachments
    {
      get { return downloadAttachments; }
      set { downloadAttachments = value; }
    }

    internal bool RewriteRelativeLinks
    {
      get { return rewriteRelativeLinks; }
      set { rewriteRelativeLinks = value; }
    }

    #region Content type guessing tools

    [DllImport("urlmon.dll", EntryPoint = "FindMimeFromData", CharSet = CharSet.Auto)]
    private extern static int FindMimeFromData(
      System.IntPtr pBC,
      string pwzUrl,
      [MarshalAs(UnmanagedType.LPArray)] byte[] pBuffer,
      int cbSize,
      string pwzMimeProposed,
      int dwMimeFlags,
      ref string ppwzMimeOut,
      int dwReserved
    );

    /// <summary>
    /// Sniffs the type from at most 8192 bytes read from the stream's current position, so the
    /// caller must rewind first, and the stream is left advanced. No result gives
    /// application/octet-stream, and image/pjpeg and image/x-png become image/jpeg and image/png.
    /// </summary>
    internal static string GetInferredMimeType(Stream source)
    {
      string stringMimeType = null;

      int bufferSize = 8192;

      byte[] buf = new byte[bufferSize];

      int bytesRead = source.Read(buf, 0, buf.Length);
      FindMimeFromData(IntPtr.Zero, null, buf, bytesRead, null, 0,
        ref stringMimeType, 0);

      if (stringMimeType == null)
        return "application/octet-stream";

      switch (stringMimeType.ToLower())
      {
        case "image/pjpeg":
          stringMimeType = "image/jpeg";
          break;

        case "image/x-png":
          stringMimeType = "image/png";
          break;

        default:
          return stringMimeType;
      }

      return stringMimeType;
    }

    #endregion

    private void RemoveContentTypeFromHead()
    {
      message.BodyHtml = Regex.Replace(
        message.BodyHtml,
        @"<meta [^>]*http-equiv=""content-type""[^>]*>",
        "",
        RegexOptions.Singleline | RegexOptions.IgnoreCase);
    }

    private void RemoveLinkTargetsFromBody()
    {
      // Drops the target attribute from anchor tags, quoted or not: <a href="x" target="_blank">
      // becomes <a href="x">.
      message.BodyHtml = Regex.Replace(
        message.BodyHtml,
        @"(<a [^>]*?) target=[""']?[^""' >]*[""']?",
        "$1",
        RegexOptions.Singleline | RegexOptions.IgnoreCase);
    }

    private void RewriteRelativeLinksInBody()
    {
      // Group 2 captures a root-relative path starting with / from an attribute value or a CSS
      // url().
      message.BodyHtml = Regex.Replace(
        message.BodyHtml,
        @"<[^ ]+([^>]*(?:src|background|href|codebase)=[""']?|url\('?)[ ]*?(/[^\""'\)>]+).*?>",
        new MatchEvaluator(RewriteUriMatchHandler),
        RegexOptions.Singleline | RegexOptions.IgnoreCase);
    }

    private string RewriteUriMatchHandler(Match match)
    {
      string s = match.Value.ToLower();

      // Only tags containing url(, meta, a space-prefixed href or codebase are rewritten, so plain
      // src or background paths stay relative here.
      if (s.IndexOf("url(") != -1 || s.IndexOf("meta") != -1
        || s.IndexOf(" href") != -1 || s.IndexOf("codebase") != -1)
      {
        Group link = match.Groups[2];
        string uriString = link.Value.Trim(new char[] { '\'', '"', ' ' });

        // The group's index is made relative to the match text so that only the path is swapped
        // for the absolute address.
        return match.Value.Remove(link.Index - match.Index, link.Length).Insert(link.Index - match.Index, GetAbsoluteUri(uriString).AbsoluteUri);
      }

      return match.Value;
    }

    private Uri GetAbsoluteUri(string uriString)
    {
      if (uriString.StartsWith("http://") || uriString.StartsWith("https://"))
        return new Uri(uriString);

      return new Uri(messageBaseUri, uriString);
    }

    private string ReplaceImageUrl(Match match)
    {
      GroupCollection groups = match.Groups;
      string src = groups[2].Value, 
             matchValue = match.Value,
             uriString = src.Trim(new char[] { '\'', '"', ' ' }),
             extension;

      Uri absoluteUri = GetAbsoluteUri(uriString);
      HttpWebRequest req = (HttpWebRequest)WebRequest.Create(absoluteUri);
      // The request is created for every match but only sent when the cache holds nothing for this
      // address.
      Attachment attachment = attachmentCache[absoluteUri.AbsoluteUri]
        as Attachment;

      if (attachment == null)
      {
        attachment = new Attachment();
        attachment.ContentType = ContentType2.GetMimeType(uriString);

        attachment.IsInline = true;
        message.Attachments.Add(attachment);

        using (WebResponse response = req.GetResponse())
        {
          using (Stream s = new BufferedStream(response.GetResponseStream()))
          {
            int b;
            while ((b = s.ReadByte()) != -1)
            {
              attachment.Data.WriteByte((byte)b);
            }
          }
        }
        
        attachmentCache[absoluteUri.AbsoluteUri] = attachment;
      }

      // A generic type guessed from the address is replaced by sniffing the downloaded data,
      // rewound to the start first. Otherwise the last path segment of the address becomes the
      // file name.
      if (attachment.ContentType == "application/octet-stream")
      {
        attachment.Data.Position = 0;
        attachment.ContentType = GetInferredMimeType(attachment.Data);
      }
      else
      {
        int index = uriString.LastIndexOfAny(new char[] { '/', '\\' });
        if (index != -1)
          attachment.FileName = uriString.Substring(index + 1);
      }

      if (attachment.FileName == "")
      {
        // With no file name, one is built from the content type's subtype: image/jpeg with the
        // counter at 1 gives image1.jpg.
        extension = attachment.ContentType.Split(new char[] { '/' })[1];
        if (extension.ToLower() == "jpeg")
          extension = "jpg";

        attachment.FileName = "image" + secondaryFilenameUniqifier++ + "." + extension;
      }

      // Every occurrence of the original address text within the tag is replaced by the
      // attachment's inline URL.
      return matchValue.Replace(src, attachment.GetInlineUrl());
    }

    private void RewriteImageUrls()
    {
      // The first pass handles absolute http and https addresses and the second handles
      // root-relative paths. Any matching src, background, href or codebase value, or CSS url(),
      // is downloaded.
      message.BodyHtml = Regex.Replace(
        message.BodyHtml,
        @"<[^ ]+([^>]*(?:src|background|href|codebase)=[""']?|url\('?)[ ]*?(http[s]?://[^\""'\)> ]+).*?>",
        new MatchEvaluator(ReplaceImageUrl),
        RegexOptions.Singleline | RegexOptions.IgnoreCase);

      message.BodyHtml = Regex.Replace(
        message.BodyHtml,
        @"<[^ ]+([^>]*(?:src|background|href|codebase)=[""']?|url\('?)[ ]*?(/[^\""'\)>]+).*?>",
        new MatchEvaluator(ReplaceImageUrl),
        RegexOptions.Singleline | RegexOptions.IgnoreCase);
    }

    internal void DownloadBodyText(string url)
    {
      attachmentCache = new System.Collections.Hashtable();

      string body = null;
      
      // Create uri for downloading page
      this.messageBaseUri = new Uri(url);

      // Download content of body
      WebRequest req = WebRequest.Create(url);
      HttpWebRequest httpReq = req as HttpWebRequest;
      if (httpReq != null)
        httpReq.AllowAutoRedirect = true;
      message.ContentTransferEncoding = "base64";
      // Content-Location is set to the quoted absolute address of index.htm in the page's
      // directory.
      message.Headers["Content-Location"] = "\"" +
        new Uri(messageBaseUri, "index.htm").AbsoluteUri + "\"";

      using (WebResponse r = req.GetResponse())
      using (StreamReader sr = new StreamReader(r.GetResponseStream(),
        new Encodings()))
        body = sr.ReadToEnd();

      if (body != null)
      {
        // Group 1 captures the charset from a content-type meta tag inside the head, such as utf-8
        // from content="text/html; charset=utf-8".
        string pattern = @"<head>.*<meta .*http-equiv=""content-type"".*content=""[^""]*charset=([^""]*)"".*?>.*</head>";
        RegexOptions options = RegexOptions.Singleline | 
                               RegexOptions.IgnoreCase;

        // Save body and its charset
        Regex regex = new Regex(pattern, options);
        Match match = regex.Match(body);
        if (match.Success)
        {
          string charset = match.Groups[1].Value;
          message.Charset = charset;
          // The text read through Encodings is turned back into bytes with Encodings and decoded
          // again with the declared charset.
          message.BodyHtml = CharsetResolver.GetEncoding(charset).GetString(
            Encodings.GetBytes(body)
            );
        }
        else
          message.BodyHtml = body;
      }

      // Generate absolute urls for referenced items
      if (rewriteRelativeLinks)
        RewriteRelativeLinksInBody();

      // Do we want to get attachments?
      if (downloadAttachments)
        RewriteImageUrls();

      // Remove content type from head
      RemoveContentTypeFromHead();

      // Remove target attributes from links
      if (removeLinkTargetAttributes)
        RemoveLinkTargetsFromBody();
    }
  }
}
