/*
 * Models one MIME attachment whose decoded bytes live in Data, while the transfer-encoded form is
 * cached lazily in encodedData and used only when writing. Attachments are built from files,
 * streams, mail messages or parsed MIME bodies; parsed ones arrive through the headers constructor
 * and FromMimeBody, which pull disposition, encoding and Content-ID out of the header collection
 * and decode the body into Data. Writing goes through WriteHeadersTo and WriteContentTo, which
 * encode on demand. Setting ContentTransferEncoding or changing content drops the cache, so the
 * next write re-encodes from Data.
 */
#region Using directives

using System;
using System.Collections.Specialized;
using System.Text;
using System.IO;

#endregion

namespace RalbeZo.Net.Mail {
  public sealed class Attachment : MimeBody {
		/// <summary>
		/// Cached encoded form of Data; null means it must be rebuilt by EncodeData before writing.
		/// </summary>
		internal MemoryStream encodedData;

		private DispositionHeader contentDisposition;
    private string contentTransferEncoding;
    private string contentID;

    public Attachment Clone() {
			// Cloning round-trips through serialization: the attachment is written to memory and
			// parsed back, so the copy shares no streams with the original.
			MimePart mimePart = ToMimePart();

			// Honor existing body if possible
			if (mimePart is MimeBody) {
				// A parsed body keeps its data and is decoded again, while a part without a body
				// yields a headers-only attachment.
				return FromMimeBody((MimeBody) mimePart);
			}

			return new Attachment(mimePart.Headers);
    }

    public MimePart ToMimePart() {
			using (MemoryStream ms = new MemoryStream()) {
				WriteTo(ms);

				ms.Position = 0;

				MimeReader parser = new MimeReader(ms);
				return parser.ReadPart();
			}
    }

    public Attachment(
      string disposition
      ) {

      encodedData = null;
      // New attachments default to Base64 until a factory or caller picks another encoding.
      contentTransferEncoding = TransferEncoding.Base64.Text;
      contentDisposition = new DispositionHeader();
      contentDisposition.DispositionType = disposition;
      contentID = null;
    } // method

		public Attachment(bool inline)
			: this(inline ? String.Intern("inline") : String.Intern("attachment")) {
		} //method

    public Attachment()
      : this(false) {
    } //method

    public void GenerateContentID() {
      contentID = BoundaryGenerator.Generate();
    }

    public string GetInlineUrl() {
      // An ID is generated only when none exists, so repeated calls return the same URL, and the
      // disposition is forced to inline so the part can be referenced from the message body.
      if (ContentID == String.Empty) {
        GenerateContentID();
        ContentDisposition = "inline";
      }

      return "cid:" + ContentID;
    } //method


    public string ContentID {
      get {
        if (contentID != null) {
          return contentID;
        } else {
          return "";
        }
      }
      set {
        if (value != null) {
          // Angle brackets and spaces are trimmed from both ends, so "<abc@host>" is stored as
          // "abc@host"; WriteHeadersTo adds the brackets back.
          contentID = value.Trim(new char[] { '<', '>', ' ' });
        } else {
          contentID = null;
        }
      }
    } //property


    internal static Attachment FromMimeBody(MimeBody mimePart) {

      Attachment cloneAttachment;

			cloneAttachment = new Attachment(mimePart.Headers);

			// The encoded bytes are taken as the source, and DecodeEncodedData later fills Data
			// from them using the encoding read by the headers constructor.
			cloneAttachment.encodedData = mimePart.Data;
			cloneAttachment.ContentType = mimePart.ContentType;
			cloneAttachment.ContentTypeParameters.Clear();
			cloneAttachment.ContentTypeParameters.Add(mimePart.ContentTypeParameters);
			cloneAttachment.EvalContentDisposition();
			cloneAttachment.EvalFileHeader();
			cloneAttachment.DecodeEncodedData();
			// With no declared encoding, RecodingValue picks one for re-sending, based on the
			// content type.
			if (cloneAttachment.ContentTransferEncoding == String.Empty) cloneAttachment.ContentTransferEncoding = cloneAttachment.RecodingValue();

			return cloneAttachment;

		} //method

    public bool IsMailMessage {
      get {
        return (ContentType == String.Intern("message/rfc822"));
      }
    }

    public bool IsImage {
      get {
        return (ContentType.StartsWith(String.Intern("image/")));
      }
    }
                         
    public bool IsText {
      get {
        return (ContentType.StartsWith(String.Intern("text/")));
      }
    }

    public static Attachment FromMailMessage(MailMessage message) {
      Attachment attachment = new Attachment();
      attachment.ContentType = String.Intern("message/rfc822");
      attachment.ContentTransferEncoding = TransferEncoding.SevenBit.Text;

      message.WriteTo(attachment.Data);
      return attachment;
    }

		internal Attachment(NameValueCollection headers)
			: base(headers) {

			encodedData = null;
			// The three headers are read into fields here and then removed from the collection,
			// because WriteHeadersTo emits them from those fields.
			contentDisposition = new DispositionHeader(headers[String.Intern("Content-Disposition")]);
			contentTransferEncoding = headers[String.Intern("Content-Transfer-Encoding")];
			ContentID = headers[String.Intern("Content-ID")];

			// Move the header
			headers.Remove(String.Intern("Content-Disposition"));
			headers.Remove(String.Intern("Content-Transfer-Encoding"));
			headers.Remove(String.Intern("Content-ID"));

			EvalContentDisposition();
		}

    private void EvalFileHeader() {

      if (FileName != "") {
        // Both calls go through CharsetResolver, first on the filename and then on the "Name" key
        // of the content-type parameters.
        FileName = CharsetResolver.DecoupeIfQuoted(FileName);
      }

      CharsetResolver.ChangeKey(ContentTypeParameters, String.Intern("Name"));
    }

    private void EvalContentDisposition() {
      // When no disposition filename exists, the content-type "Name" parameter is moved into
      // FileName, which also writes it back as "name".
      if (FileName == "") {
        string newFile;
        newFile = ContentTypeParameters[String.Intern("Name")];
        if (newFile != null) {
          ContentTypeParameters.Remove(String.Intern("Name"));
          FileName = newFile;
        }
      }

      if (ContentType == "" && FileName != null) {
        string enriched;
        // An empty content type is filled from the filename through ContentType2.GetMimeType.
        enriched = ContentType2.GetMimeType(FileName);
        ContentType = enriched;
      }

    }

    private string RecodingValue() {

			// Office types and any "text/" type get quoted-printable, for example
			// "application/msword" or "text/plain", while "image/png" falls through to
			// TransferEncoding.Empty.Text.
			if (ContentType.StartsWith(String.Intern("application/vnd.ms-")) || ContentType.StartsWith(String.Intern("application/msword"))) {
				return TransferEncoding.QuotedPrintable.Text;
			}

			if (ContentType.StartsWith(String.Intern("text/"))) {
				return TransferEncoding.QuotedPrintable.Text;
			}

      return TransferEncoding.Empty.Text;
    }

    protected internal override void OnContentChanged() {
      // Any content change makes the cached encoding stale, so it is discarded.
      encodedData = null;
    }

    public string ContentDisposition {
      get {
        return contentDisposition.DispositionType;
      }
      set {
        contentDisposition.DispositionType = value;
      }
    }

    public NameValueCollection ContentDispositionParameters {
      get {
        return contentDisposition.Parameters;
      }
      set {
        contentDisposition.Parameters = value;
      }
    }


    public string ContentTransferEncoding {
      get {
        if (contentTransferEncoding != null) {
          return contentTransferEncoding;
        } else {
          return "";
        }
      }
      set {
        contentTransferEncoding = value;
        // The cache depends on the encoding, so changing the encoding invalidates it.
        encodedData = null;
      }
    }

    protected override void WriteContentTo(Stream stream) {
      // MemoryStream.WriteTo copies the whole buffer whatever its Position, and every exception
      // raised while encoding is reported as a MailException that names the encoding.
      if (ContentTransferEncoding != "") {
        try {
          this.EncodeData();
          encodedData.Position = 0;
          encodedData.WriteTo(stream);
        } catch {
          throw new MailException(String.Intern("Cannot encode the content with transfer encoding {0}"), new string[] { ContentTransferEncoding });
        }
      } else {
        this.Data.Position = 0;
        this.Data.WriteTo(stream);
      } //else
    }

    protected override void WriteHeadersTo(Stream stream) {

      // Each header is written only when its value is non-empty, and each header line is followed
      // by a further WriteLine call.
      if (ContentTransferEncoding != "") {
        this.WriteLine(stream, String.Intern("Content-Transfer-Encoding: ") + contentTransferEncoding);
        this.WriteLine(stream);
      }

      if (ContentDisposition != "") {
        this.WriteLine(stream, String.Intern("Content-Disposition: ") + contentDisposition.ToHeaderValue());
        this.WriteLine(stream);
      }

      if (ContentID != "") {
        this.WriteLine(stream, String.Intern("Content-ID: <") + contentID + String.Intern(">"));
        this.WriteLine(stream);
      } //if

    } //method

    internal void DecodeEncodedData() {
      // Does nothing when no encoded data was captured, for example for attachments built from
      // files or streams.
      if (encodedData != null) {
        encodedData.Position = 0;
        this.Data.Position = 0;
        MimePart.MimeDecodeTo(encodedData, this.Data, this.contentTransferEncoding);
      }

    } //method 
    internal void EncodeData() {
      // Encodes only once per cache lifetime; the cache is rebuilt after OnContentChanged or an
      // encoding change resets it.
      if (encodedData == null) {
        this.Data.Position = 0;
        encodedData = MimePart.MimeEncode(this.Data, this.contentTransferEncoding);
      }
    } //method 

		public MemoryStream Data {
			get {
				return base.Data;
			}
			set {
				base.Data = value;
			}
		}

		public string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}

    public void Save(string filename) {

			// FileMode.Create replaces any existing file, and the decoded Data is saved, not the
			// encoded form.
			using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Read)) {
				this.Save(fs);
			}
    }

    public void Save(Stream stream) {
      Data.Position = 0;
      Data.WriteTo(stream);
    }

    public static Attachment FromFile(string filename, bool inline) {
      Attachment att;

      att = FromFile(filename);
      // The default disposition from FromFile is overridden afterwards.
      att.contentDisposition.DispositionType = inline ? "inline" : String.Intern("attachment");

      return att;
    } //method FromFile

    public static Attachment FromFile(string filename) {
      Attachment att = new Attachment();

      // resolve already the file name.
      att.FileName = Path.GetFileName(filename);

			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				// The whole file is read into memory, and the checked cast throws
				// OverflowException for files larger than int.MaxValue bytes.
				byte[] bytes = new byte[checked((int) fs.Length)];
				fs.Read(bytes, 0, bytes.Length);
				att.Data.Write(bytes, 0, bytes.Length);
				att.Data.Position = 0;
			}

      // evaluate type and encoding.
      att.ContentType = ContentType2.GetMimeType(filename);
			// Text files switch to quoted-printable, while all other types keep the Base64 default
			// from the constructor.
			if (att.ContentType.StartsWith(String.Intern("text/"))) {
        att.ContentTransferEncoding = TransferEncoding.QuotedPrintable.Text;
      } //end if

      return att;
    } //method FromFile

    public static Attachment FromStream(Stream stream) {
			Attachment att = CopyFromStream(stream);

			try {
        att.Data.Position = 0;
        // If type inference throws, the exception is swallowed and the attachment keeps the
        // content type it had before.
        att.ContentType = TransmitableMessage.GetInferredMimeType(att.Data);
			} catch {
				// Intentionally left blank
			}

			att.Data.Position = 0;
			return att;
		} //method FromStream

		private static Attachment CopyFromStream(Stream streamerSrc) {

      Attachment streamerDst;
      BufferedStream bufferedStream;
      int readByte;

      streamerDst = new Attachment();

      //step 1 -- pass the stream to a buffered stream.
      bufferedStream = new BufferedStream(streamerSrc);

      readByte = 0;

      // step 2 -- simple byte to byte read and write stream.
      while ((readByte = bufferedStream.ReadByte()) != -1) {
        streamerDst.Data.WriteByte((byte) readByte);
      } //end while

      //step 3 -- reset the cursor position.      
      streamerDst.Data.Position = 0;

      return streamerDst;

    } //method CopyFromStream

		public bool IsInline {
      get {
        // The comparison ignores case, so "INLINE" counts as inline, and setting false always
        // stores "attachment".
        return (string.Compare(ContentDisposition, "inline", true) == 0);
      }
      set {
        this.ContentDisposition = value ? "inline" : String.Intern("attachment");
      }
    }

    public string FileName {
      get {
        string fileName = contentDisposition.Parameters[String.Intern("filename")];
        if (fileName != null) {
          return fileName;
        } else {
          return "";
        }
      }
      set {
        // The name is kept in two places, the disposition "filename" and the content-type "name",
        // and null or empty clears both.
        if (value == null || value == "") {
          contentDisposition.Parameters.Remove(String.Intern("filename"));
          ContentTypeParameters.Remove(String.Intern("name"));
        } else {
          contentDisposition.Parameters[String.Intern("filename")] = value;
          ContentTypeParameters[String.Intern("name")] = value;
        }
      }
    }

  } //class
} //namespace
