/*
 * Defines document and element interfaces in the MSHTML style and implements them over a small
 * managed tree. Document.Parse turns an HTML string into Node objects under a nameless root, Node
 * answers the element calls from that tree, and Write and WriteChildren turn the tree back into
 * HTML. Edits through SetAttr, ReplaceChildren, SetOuterHTML and InsertAdjacentElement call
 * Document.Changed, which increments Version and raises ChangedEvent. Client sizes and offsets
 * always read 0, and scroll positions are only stored. Clicking a link passes its href and target
 * to the document's OnNavigate callback.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Caltanex
{
	/// <summary>
	/// The HTML document interfaces that Caltanex.DOM wraps, and GetAttributeValue.
	/// Stand-in for the MSHTML renderer: the document behind these interfaces is the small managed
	/// element tree below (parsed from the HTML, written back out as HTML); it does no layout, so
	/// sizes and offsets read 0.
	/// </summary>
	public class HTMLAPI
	{
		private HTMLAPI() {}

		public interface IHTMLDocument2
		{
			IHTMLElementCollection All { get; }
			IHTMLElement Body { get; }
			IHTMLElement ActiveElement { get; }
			IHTMLElementCollection Images { get; }
			IHTMLElementCollection Links { get; }
			IHTMLElementCollection Achors { get; }
			IHTMLElement CreateElement(string eTag);
		}

		public interface IHTMLElementCollection
		{
			int Length { get; }
			IHTMLElement Item(int index);
		}

		public interface IHTMLElement
		{
			string GetId();
			void SetId(string v);
			string GetTagName();
			string GetTitle();
			void SetTitle(string v);
			string GetClassName();
			void SetClassName(string v);
			IHTMLElement GetParentElement();
			IHTMLElement GetOffsetParent();
			int GetOffsetLeft();
			int GetOffsetTop();
			string GetInnerHTML();
			void SetInnerHTML(string v);
			string GetOuterHTML();
			void SetOuterHTML(string v);
			string GetInnerText();
			void SetInnerText(string v);
			int GetSourceIndex();
			IHTMLElementCollection GetChildren();
			IHTMLElementCollection GetAll();
			object GetAttribute(string strAttributeName, int lFlags);
			void SetAttribute(string strAttributeName, object AttributeValue, int lFlags);
			void Click();
		}

		public interface IHTMLElement2
		{
			int GetClientHeight();
			int GetClientWidth();
			int GetClientTop();
			int GetClientLeft();
			int GetScrollHeight();
			int GetScrollWidth();
			int GetScrollTop();
			void SetScrollTop(int v);
			int GetScrollLeft();
			void SetScrollLeft(int v);
			short GetTabIndex();
			void SetTabIndex(short v);
			void Focus();
			void Blur();
			void DoScroll(string component);
			IHTMLElement InsertAdjacentElement(string where, IHTMLElement insertedElement);
		}

		public interface IHTMLElement3
		{
			bool Disabled { get; set; }
			string ContentEditable { get; set; }
			bool isMultiLine { get; }
		}

		public interface IHTMLBodyElement
		{
		}

		/// <summary>
		/// The attribute's value, or null when the element doesn't have it.
		/// </summary>
		public static object GetAttributeValue(IHTMLElement e, string name)
		{
			// The flags are passed as 0; a Node ignores them and matches the name regardless of
			// case.
			return e.GetAttribute(name, 0);
		}

		/// <summary>
		/// Typed text as HTML: only &amp;, &lt; and &gt; are encoded, and each line end becomes &lt;BR&gt;.
		/// </summary>
		internal static string TextHTML(string text)
		{
			// The & is replaced first, so the &lt; and &gt; added later are not encoded a second
			// time; \r\n is replaced before \n, so a Windows line end becomes one <BR>. For
			// example "a<b\r\nc" becomes "a&lt;b<BR>c".
			return (text ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "<BR>").Replace("\n", "<BR>");
		}

		#region Managed document
		/// <summary>
		/// Elements with these tags are written with no end tag and never become the open element
		/// while parsing.
		/// </summary>
		private static readonly string[] VoidTags = {"br", "img", "hr", "input", "meta", "link", "area", "base", "col", "param", "basefont", "frame"};
		/// <summary>
		/// Known tag names; Parse opens an element whose name is not in this list only when its end
		/// tag appears later in the input.
		/// </summary>
		private static readonly string[] HtmlTags = {"a", "abbr", "acronym", "address", "applet", "area", "b", "base", "basefont", "bdo", "big", "blockquote", "body",
			"br", "button", "caption", "center", "cite", "code", "col", "colgroup", "dd", "del", "dfn", "dir", "div", "dl", "dt", "em", "embed", "fieldset", "font",
			"form", "frame", "frameset", "h1", "h2", "h3", "h4", "h5", "h6", "head", "hr", "html", "i", "iframe", "img", "input", "ins", "isindex", "kbd", "label",
			"legend", "li", "link", "map", "marquee", "menu", "meta", "nobr", "noframes", "noscript", "object", "ol", "optgroup", "option", "p", "param", "pre", "q",
			"s", "samp", "script", "select", "small", "span", "strike", "strong", "style", "sub", "sup", "table", "tbody", "td", "textarea", "tfoot", "th", "thead",
			"title", "tr", "tt", "u", "ul", "var", "wbr"};

		/// <summary>
		/// A node of the tree: an element, or (Tag == null) a piece of text, comment or declaration
		/// kept as written.
		/// </summary>
		internal class Node : IHTMLElement, IHTMLElement2, IHTMLElement3, IHTMLBodyElement
		{
			internal Document Doc;
			internal Node Parent;
			internal string Tag;
			/// <summary>
			/// For a text, comment or declaration node this is the literal source; for elements it
			/// is null.
			/// </summary>
			internal string Raw;
			/// <summary>
			/// Names and Values are parallel lists in written order: Values[i] is the value of the
			/// attribute Names[i].
			/// </summary>
			internal ArrayList Names = new ArrayList();
			internal ArrayList Values = new ArrayList();
			internal ArrayList Children = new ArrayList();
			private int scrollTop, scrollLeft;

			internal Node(Document doc, string tag, string raw)
			{
				Doc = doc;
				Tag = tag;
				Raw = raw;
			}

			internal bool IsVoid
			{
				// Only valid on elements; a text node's null Tag would throw here.
				get { return Array.IndexOf(VoidTags, Tag.ToLower()) > -1; }
			}

			internal void Add(Node n)
			{
				// Add sets Parent but does not remove the node from an earlier parent's list and
				// raises no change.
				n.Parent = this;
				Children.Add(n);
			}

			internal string Attr(string name)
			{
				// The match ignores case and the first hit wins, so of duplicate attributes from
				// the source only the first is seen.
				for (int i = 0; i < Names.Count; i++)
					if (string.Compare((string)Names[i], name, true) == 0)
						return (string)Values[i];
				return null;
			}

			internal void SetAttr(string name, string value)
			{
				for (int i = 0; i < Names.Count; i++)
					if (string.Compare((string)Names[i], name, true) == 0)
					{
						// A null value removes the attribute; any other value overwrites it in
						// place and keeps the name's original spelling.
						if (value == null) { Names.RemoveAt(i); Values.RemoveAt(i); }
						else Values[i] = value;
						Doc.Changed();
						return;
					}
				// Removing an attribute that is absent does nothing and raises no change.
				if (value == null) return;
				Names.Add(name);
				Values.Add(value);
				Doc.Changed();
			}

			internal void Elements(ArrayList list, bool deep)
			{
				foreach (Node n in Children)
				{
					// Only elements are collected; with deep, each element comes before its
					// descendants, in document order.
					if (n.Tag == null) continue;
					list.Add(n);
					if (deep) n.Elements(list, true);
				}
			}

			internal void Write(StringBuilder sb)
			{
				if (Tag == null) { sb.Append(Raw); return; }
				sb.Append('<').Append(Tag);
				for (int i = 0; i < Names.Count; i++)
					sb.Append(' ').Append(Names[i]).Append("=\"").Append(((string)Values[i]).Replace("\"", "&quot;")).Append('"');
				sb.Append('>');
				// Void elements get no end tag, and any children added to them are not written.
				if (IsVoid) return;
				WriteChildren(sb);
				sb.Append("</").Append(Tag).Append('>');
			}

			internal void WriteChildren(StringBuilder sb)
			{
				foreach (Node n in Children)
					n.Write(sb);
			}

			/// <summary>
			/// Writes the text; with links (the text as the viewer shows it, its line ends as \r\n), each link's
			/// start, end and element are added to it. A row starts a line, and a tab stands between its cells.
			/// </summary>
			internal void WriteText(StringBuilder sb, ArrayList links)
			{
				if (Tag == null)
				{
					// Raw text that starts with "<" is a comment or declaration and adds nothing.
					// With links, \r\n is first reduced to \n, so every line end comes out as a
					// single \r\n.
					if (!Raw.StartsWith("<")) sb.Append(links == null ? HttpUtility.HtmlDecode(Raw) : HttpUtility.HtmlDecode(Raw).Replace("\r\n", "\n").Replace("\n", "\r\n"));
					return;
				}
				string t = Tag.ToLower();
				if (t == "script" || t == "style" || t == "head") return;
				// A br always starts a new line; a row starts one only when the text does not
				// already end with one.
				if (t == "br" || (t == "tr" && sb.Length > 0 && sb[sb.Length - 1] != '\n')) sb.Append("\r\n");
				if ((t == "td" || t == "th") && sb.Length > 0 && sb[sb.Length - 1] != '\n') sb.Append('\t');
				// start is taken after any separator, so a link's range covers only its own text.
				int start = sb.Length;
				foreach (Node n in Children)
					n.WriteText(sb, links);
				// Each entry is {start, end, element} with end exclusive; it is added after the
				// children, so a link nested inside comes first.
				if (links != null && t == "a" && Attr("href") != null) links.Add(new object[] {start, sb.Length, this});
				// Paragraphs, divs, rows, list items and h1 to h6 (an "h" followed by a digit) end
				// with a line break unless the text already ends with one.
				if ((t == "p" || t == "div" || t == "tr" || t == "li" || t.Length == 2 && t[0] == 'h' && char.IsDigit(t[1])) && sb.Length > 0 && !sb.ToString().EndsWith("\r\n"))
					sb.Append("\r\n");
			}

			private void ReplaceChildren(ArrayList nodes)
			{
				Children.Clear();
				foreach (Node n in nodes)
					Add(n);
				Doc.Changed();
			}

			#region IHTMLElement
			public string GetId() { return Attr("id") ?? string.Empty; }
			public void SetId(string v) { SetAttr("id", v); }
			public string GetTagName() { return Tag.ToUpper(); }
			public string GetTitle() { return Attr("title") ?? string.Empty; }
			public void SetTitle(string v) { SetAttr("title", v); }
			public string GetClassName() { return Attr("class") ?? string.Empty; }
			public void SetClassName(string v) { SetAttr("class", v); }
			public IHTMLElement GetParentElement() { return Parent; }
			public IHTMLElement GetOffsetParent() { return Parent; }
			public int GetOffsetLeft() { return 0; }
			public int GetOffsetTop() { return 0; }
			public string GetInnerHTML() { StringBuilder sb = new StringBuilder(); WriteChildren(sb); return sb.ToString(); }
			/// <summary>
			/// The HTML is parsed under a temporary root, and that root's top-level nodes become
			/// this element's children.
			/// </summary>
			public void SetInnerHTML(string v) { ReplaceChildren(Doc.Parse(v).Children); }
			public string GetOuterHTML() { StringBuilder sb = new StringBuilder(); Write(sb); return sb.ToString(); }
			public void SetOuterHTML(string v)
			{
				// A node without a parent, such as the root or an element not yet inserted,
				// ignores the call.
				if (Parent == null) return;
				// The parsed nodes are inserted one after another at the old position, so their
				// order is kept; this node is detached afterwards.
				int i = Parent.Children.IndexOf(this);
				Parent.Children.RemoveAt(i);
				foreach (Node n in Doc.Parse(v).Children)
				{
					n.Parent = Parent;
					Parent.Children.Insert(i++, n);
				}
				Parent = null;
				Doc.Changed();
			}
			public string GetInnerText() { StringBuilder sb = new StringBuilder(); foreach (Node n in Children) n.WriteText(sb, null); return sb.ToString(); }
			public void SetInnerText(string v)
			{
				ArrayList nodes = new ArrayList();
				// The text is encoded by TextHTML and kept as one raw text node without being
				// parsed again, so Write outputs its <BR> marks as markup.
				nodes.Add(new Node(Doc, null, TextHTML(v)));
				ReplaceChildren(nodes);
			}
			/// <summary>
			/// The index counts elements only, from the root in document order, and is -1 for a
			/// node that is not in the tree.
			/// </summary>
			public int GetSourceIndex() { ArrayList all = new ArrayList(); Doc.Root.Elements(all, true); return all.IndexOf(this); }
			public IHTMLElementCollection GetChildren() { ArrayList l = new ArrayList(); Elements(l, false); return new Collection(l); }
			public IHTMLElementCollection GetAll() { ArrayList l = new ArrayList(); Elements(l, true); return new Collection(l); }
			public object GetAttribute(string name, int lFlags) { return Attr(name); }
			public void SetAttribute(string name, object value, int lFlags) { SetAttr(name, Convert.ToString(value)); }
			/// <summary>
			/// A click on a link navigates to its address.
			/// </summary>
			public void Click()
			{
				if (Attr("href") != null)
					Doc.Navigate(Attr("href"), Attr("target"));
			}
			#endregion

			#region IHTMLElement2
			public int GetClientHeight() { return 0; }
			public int GetClientWidth() { return 0; }
			public int GetClientTop() { return 0; }
			public int GetClientLeft() { return 0; }
			public int GetScrollHeight() { return 0; }
			public int GetScrollWidth() { return 0; }
			public int GetScrollTop() { return scrollTop; }
			public void SetScrollTop(int v) { scrollTop = v; }
			public int GetScrollLeft() { return scrollLeft; }
			public void SetScrollLeft(int v) { scrollLeft = v; }
			/// <summary>
			/// A missing tabindex reads as 0; a value that is not a short number makes
			/// Convert.ToInt16 throw.
			/// </summary>
			public short GetTabIndex() { return Convert.ToInt16(Attr("tabindex") ?? "0"); }
			public void SetTabIndex(short v) { SetAttr("tabindex", v.ToString()); }
			/// <summary>
			/// Focus only records the element that ActiveElement returns; nothing is redrawn.
			/// </summary>
			public void Focus() { Doc.Active = this; }
			public void Blur() { if (Doc.Active == this) Doc.Active = null; }
			public void DoScroll(string component) {}
			public IHTMLElement InsertAdjacentElement(string where, IHTMLElement insertedElement)
			{
				// The inserted element must be a Node. beforebegin and afterend need this node to
				// have a parent, and any other position, beforeend included, appends it as the
				// last child.
				Node n = (Node)insertedElement;
				switch (where.ToLower())
				{
					case "beforebegin": n.Parent = Parent; Parent.Children.Insert(Parent.Children.IndexOf(this), n); break;
					case "afterend": n.Parent = Parent; Parent.Children.Insert(Parent.Children.IndexOf(this) + 1, n); break;
					case "afterbegin": n.Parent = this; Children.Insert(0, n); break;
					default: Add(n); break;
				}
				Doc.Changed();
				return n;
			}
			#endregion

			#region IHTMLElement3
			public bool Disabled
			{
				get { return Attr("disabled") != null; }
				// false removes the attribute, because its presence alone means disabled.
				set { SetAttr("disabled", value ? "disabled" : null); }
			}
			public string ContentEditable
			{
				get { return Attr("contenteditable") ?? "inherit"; }
				// "inherit" is the default and is stored as the attribute being absent.
				set { SetAttr("contenteditable", value == "inherit" ? null : value); }
			}
			public bool isMultiLine { get { return true; } }
			#endregion
		}

		internal class Collection : IHTMLElementCollection
		{
			private ArrayList items;
			/// <summary>
			/// Each caller builds a new list, so a collection reflects the tree at the moment it
			/// was made.
			/// </summary>
			internal Collection(ArrayList items) { this.items = items; }
			public int Length { get { return items.Count; } }
			public IHTMLElement Item(int index) { return (IHTMLElement)items[index]; }
		}

		/// <summary>
		/// A parsed HTML document. Navigating tells the owner (HTMLEditor) through OnNavigate, and
		/// every change raises Changed.
		/// </summary>
		internal class Document : IHTMLDocument2
		{
			internal Node Root;
			internal Node Active;
			/// <summary>
			/// Version counts changes, so comparing it with an earlier reading tells whether the
			/// tree has been edited since then.
			/// </summary>
			internal int Version;
			internal event EventHandler ChangedEvent;
			/// <summary>
			/// OnNavigate receives the url and the target; its bool result is not used here.
			/// </summary>
			internal Func<string, string, bool> OnNavigate;

			internal Document(string html)
			{
				Root = Parse(html);
			}

			internal void Changed()
			{
				Version++;
				if (ChangedEvent != null) ChangedEvent(this, EventArgs.Empty);
			}

			internal void Navigate(string url, string target)
			{
				if (OnNavigate != null) OnNavigate(url, target);
			}

			/// <summary>
			/// Reads HTML into a tree under a nameless root. A tag that isn't HTML holds what follows only
			/// when its end tag follows; an end tag closes the nearest open element of that name.
			/// </summary>
			internal Node Parse(string html)
			{
				// The root has an empty tag and is never closed, because the end-tag search stops
				// before reaching it.
				Node root = new Node(this, "", null);
				Node cur = root;
				html = html ?? string.Empty;
				int i = 0;
				while (i < html.Length)
				{
					int lt = html.IndexOf('<', i);
					if (lt < 0) lt = html.Length;
					// The text up to the next "<" is kept raw, with its entities still encoded.
					if (lt > i) { cur.Add(new Node(this, null, html.Substring(i, lt - i))); i = lt; continue; }
					// A "<" that is not followed by a letter, "/", "!" or "?" is text and is
					// stored as &lt;; for example, "a < b" keeps the "<" as text.
					if (i + 1 >= html.Length || !(char.IsLetter(html[i + 1]) || html[i + 1] == '/' || html[i + 1] == '!' || html[i + 1] == '?'))
					{
						cur.Add(new Node(this, null, "&lt;"));
						i++;
						continue;
					}
					if (html.Substring(i).StartsWith("<!--"))
					{
						// A comment with no closing "-->" runs to the end of the input.
						int end = html.IndexOf("-->", i + 4);
						end = end < 0 ? html.Length : end + 3;
						cur.Add(new Node(this, null, html.Substring(i, end - i)));
						i = end;
						continue;
					}
					int gt = html.IndexOf('>', i);
					// Without a closing ">", the tag text stops before the last character and
					// parsing ends after it.
					if (gt < 0) gt = html.Length - 1;
					string tag = html.Substring(i + 1, gt - i - 1);
					i = gt + 1;
					if (tag.StartsWith("!") || tag.StartsWith("?"))
					{
						cur.Add(new Node(this, null, "<" + tag + ">"));
					}
					else if (tag.StartsWith("/"))
					{
						// The search goes up from the current element. A match closes that element
						// and every element opened inside it; with no match, the end tag is
						// ignored.
						string name = tag.Substring(1).Trim();
						for (Node n = cur; n != root; n = n.Parent)
							if (string.Compare(n.Tag, name, true) == 0) { cur = n.Parent; break; }
					}
					else
					{
						Node el = ParseTag(tag);
						cur.Add(el);
						string lower = el.Tag.ToLower();
						// Script and style content is taken raw up to the next end tag of the same
						// name, so a "<" inside it is not parsed.
						if (lower == "script" || lower == "style")
						{
							int end = html.IndexOf("</" + lower, i, StringComparison.OrdinalIgnoreCase);
							if (end < 0) end = html.Length;
							el.Add(new Node(this, null, html.Substring(i, end - i)));
							gt = html.IndexOf('>', end);
							i = gt < 0 ? html.Length : gt + 1;
						}
						else if (!el.IsVoid && !tag.TrimEnd().EndsWith("/") && (Array.IndexOf(HtmlTags, lower) > -1 || new Regex("</" + Regex.Escape(lower) + @"\s*>", RegexOptions.IgnoreCase).IsMatch(html, i)))
						{
							cur = el;
						}
					}
				}
				return root;
			}

			private Node ParseTag(string tag)
			{
				// Trailing "/" and whitespace are removed first, so "<br />" parses as the tag br
				// with no attributes.
				tag = tag.TrimEnd('/', ' ', '\t', '\r', '\n');
				int i = 0;
				while (i < tag.Length && !char.IsWhiteSpace(tag[i])) i++;
				Node el = new Node(this, tag.Substring(0, i), null);
				while (i < tag.Length)
				{
					while (i < tag.Length && char.IsWhiteSpace(tag[i])) i++;
					int start = i;
					while (i < tag.Length && tag[i] != '=' && !char.IsWhiteSpace(tag[i])) i++;
					// A stray character, such as a lone "=", is skipped.
					if (i == start) { i++; continue; }
					string name = tag.Substring(start, i - start);
					while (i < tag.Length && char.IsWhiteSpace(tag[i])) i++;
					string value = string.Empty;
					// An attribute without "=" gets an empty value; for example, checked is stored
					// with the value "".
					if (i < tag.Length && tag[i] == '=')
					{
						i++;
						while (i < tag.Length && char.IsWhiteSpace(tag[i])) i++;
						if (i < tag.Length && (tag[i] == '"' || tag[i] == '\''))
						{
							// A quoted value runs to the matching quote or, when the quote is
							// never closed, to the end of the tag.
							int end = tag.IndexOf(tag[i], i + 1);
							if (end < 0) end = tag.Length;
							value = tag.Substring(i + 1, end - i - 1);
							i = end + 1;
						}
						else
						{
							start = i;
							while (i < tag.Length && !char.IsWhiteSpace(tag[i])) i++;
							value = tag.Substring(start, i - start);
						}
					}
					el.Names.Add(name);
					// Values are stored entity-decoded, so Attr returns plain text.
					el.Values.Add(HttpUtility.HtmlDecode(value));
				}
				return el;
			}

			/// <summary>
			/// The BODY element; one is made around the whole content when the HTML has none.
			/// </summary>
			internal Node BodyNode
			{
				get
				{
					// Elements are searched in document order, ignoring case, and the first body
					// wins.
					ArrayList all = new ArrayList();
					Root.Elements(all, true);
					foreach (Node n in all)
						if (n.Tag.ToLower() == "body")
							return n;
					// When there is no body, every top-level node moves into a new BODY; this
					// changes the tree without raising Changed.
					Node body = new Node(this, "BODY", null);
					foreach (Node n in Root.Children)
						body.Add(n);
					Root.Children.Clear();
					Root.Add(body);
					return body;
				}
			}

			internal string HTML
			{
				get { StringBuilder sb = new StringBuilder(); Root.WriteChildren(sb); return sb.ToString(); }
			}

			private IHTMLElementCollection Select(string tag, string attribute)
			{
				// The tag must be lower-case to match; a null tag or attribute applies no filter
				// on it.
				ArrayList all = new ArrayList(), list = new ArrayList();
				Root.Elements(all, true);
				foreach (Node n in all)
					if ((tag == null || n.Tag.ToLower() == tag) && (attribute == null || n.Attr(attribute) != null))
						list.Add(n);
				return new Collection(list);
			}

			#region IHTMLDocument2
			public IHTMLElementCollection All { get { return Select(null, null); } }
			public IHTMLElement Body { get { return BodyNode; } }
			/// <summary>
			/// With nothing focused the body is returned, and one is created if the HTML has none.
			/// </summary>
			public IHTMLElement ActiveElement { get { return Active ?? BodyNode; } }
			public IHTMLElementCollection Images { get { return Select("img", null); } }
			public IHTMLElementCollection Links { get { return Select("a", "href"); } }
			public IHTMLElementCollection Achors { get { return Select("a", "name"); } }
			/// <summary>
			/// The new element belongs to this document but is not in the tree until it is
			/// inserted, for example with InsertAdjacentElement.
			/// </summary>
			public IHTMLElement CreateElement(string eTag) { return new Node(this, eTag, null); }
			#endregion
		}
		#endregion
	}
}
