// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word): no Word runs here. A document is the
// text of its file (UTF-8), and "<<Name>>" in that text is a form field named Name whose range text starts as the marker
// itself. Setting a field's range text fills it in (a merge); deleting the range empties it; SaveAs writes the text, each
// field holding its current text, to the file given.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
	public class ApplicationClass
	{
		private readonly Documents documents = new Documents();

		public Documents Documents
		{
			get { return documents; }
		}

		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
		}
	}

	public class Documents
	{
		/// <summary>
		/// A new document: a copy of the template file when one is named, else empty.
		/// </summary>
		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			return new Document(Template as string);
		}

		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			return new Document((string)FileName);
		}
	}

	public class Document
	{
		// The text between the fields, and the fields, in order.
		private readonly List<object> parts = new List<object>();
		private readonly FormFields formFields = new FormFields();

		internal Document(string fileName)
		{
			string text = fileName == null ? string.Empty : File.ReadAllText(fileName);
			int start = 0;
			foreach (Match field in Regex.Matches(text, @"<<(\w+)>>"))
			{
				parts.Add(text.Substring(start, field.Index - start));
				FormField formField = new FormField(field.Groups[1].Value, field.Value);
				parts.Add(formField);
				formFields.fields.Add(formField);
				start = field.Index + field.Length;
			}
			parts.Add(text.Substring(start));
		}

		public FormFields FormFields
		{
			get { return formFields; }
		}

		// The whole document as a range; inserting a file at its
		// collapsed end appends that file's text.
		public Range Content
		{
			get { return new Range(this); }
		}

		internal void Append(string fileName)
		{
			Document other = new Document(fileName);
			parts.AddRange(other.parts);
			formFields.fields.AddRange(other.formFields.fields);
		}

		public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
			ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
		{
			StringBuilder text = new StringBuilder();
			foreach (object part in parts)
				text.Append(part is FormField ? ((FormField)part).Range.Text : (string)part);
			File.WriteAllText((string)FileName, text.ToString());
		}

		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
		}
	}

	public class FormFields : IEnumerable
	{
		internal readonly List<FormField> fields = new List<FormField>();

		public int Count
		{
			get { return fields.Count; }
		}

		/// <summary>
		/// The field of that name, or at that 1-based position.
		/// </summary>
		public FormField Item(ref object Index)
		{
			string name = Index as string;
			return name != null ? fields.Find(f => f.Name == name) : fields[(int)Index - 1];
		}

		public IEnumerator GetEnumerator()
		{
			return fields.GetEnumerator();
		}
	}

	public class FormField
	{
		private readonly string name;
		private readonly Range range = new Range();

		internal FormField(string name, string text)
		{
			this.name = name;
			range.Text = text;
		}

		public string Name
		{
			get { return name; }
		}

		public Range Range
		{
			get { return range; }
		}
	}

	public enum WdCollapseDirection
	{
		wdCollapseEnd = 0,
		wdCollapseStart = 1
	}

	public class Range
	{
		private readonly Document document;

		internal Range()
		{
		}

		internal Range(Document document)
		{
			this.document = document;
		}

		public string Text { get; set; }

		public void Collapse(ref object Direction)
		{
		}

		public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
		{
			document.Append(FileName);
		}

		public void Delete(ref object Unit, ref object Count)
		{
			Text = string.Empty;
		}
	}
}
