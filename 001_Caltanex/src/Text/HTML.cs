using System;
using System.Text.RegularExpressions;
using System.Web;

namespace Caltanex.Text
{
	/// <summary>
	/// Helpers for HTML held as text: its plain text, its body, and the attributes of a tag or a
	/// link.
	/// </summary>
	public class HTML
	{
		private HTML()
		{
		}

		/// <summary>
		/// The text of the HTML without tags, entities decoded and line breaks kept.
		/// </summary>
		public static string PlainText(string theHTML)
		{
			if (theHTML == null || theHTML == string.Empty)
				return string.Empty;
			HTMLAPI.Document doc = new HTMLAPI.Document(theHTML);
			return doc.BodyNode.GetInnerText().Trim();
		}

		/// <summary>
		/// The HTML inside the BODY tag, or all of it when it has no BODY.
		/// </summary>
		public static string Body(object theHTML)
		{
			string html = ConvertEx.ToString(theHTML);
			Match m = Regex.Match(html, @"<body[^>]*>(.*?)(</body>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return m.Success ? m.Groups[1].Value : html;
		}

		/// <summary>
		/// The value of an attribute of a tag (e.g. SRC of &lt;IMG SRC="a.gif"&gt;); empty when
		/// the tag doesn't have it.
		/// </summary>
		public static string TagAttribute(string Tag, string Attribute)
		{
			Match m = FindAttribute(Tag, Attribute);
			return m.Success ? HttpUtility.HtmlDecode(m.Groups["value"].Value) : string.Empty;
		}

		/// <summary>
		/// Replaces an attribute of a tag, from its name up to the quote that closes its value, with
		/// NewText (e.g. SRC="new.gif, the closing quote being kept).
		/// </summary>
		public static void SetTagAttribute(ref string Tag, string Attribute, string NewText)
		{
			Match m = FindAttribute(Tag, Attribute);
			if (m.Success)
				Tag = Tag.Substring(0, m.Index) + NewText + Tag.Substring(m.Groups["value"].Index + m.Groups["value"].Length);
		}

		private static Match FindAttribute(string Tag, string Attribute)
		{
			return Regex.Match(ConvertEx.ToString(Tag), @"(?<=[\s<])" + Regex.Escape(Attribute) + @"\s*=\s*(?:(?<q>[""'])(?<value>.*?)(?=\k<q>)|(?<value>[^\s>]*))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		/// <summary>
		/// The value of a parameter in the query of an address (e.g. MemberID of
		/// page.aspx?MemberID=5); empty when it isn't there.
		/// </summary>
		public static string URLAttribute(object URL, string Attribute)
		{
			string url = ConvertEx.ToString(URL);
			int q = url.IndexOf('?');
			if (q < 0)
				return string.Empty;
			string value = HttpUtility.ParseQueryString(url.Substring(q + 1))[Attribute];
			return value == null ? string.Empty : value;
		}
	}
}
