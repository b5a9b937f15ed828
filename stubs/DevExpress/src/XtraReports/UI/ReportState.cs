// Stand-in for DevExpress's library, written from the program's callers: SaveState writes the report's layout (its
// bands, their controls and their properties) as XML, and LoadState merges such a layout back by control name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		static readonly string[] ReportProperties = { "PageWidth", "PageHeight", "Margins", "PaperKind", "ReportUnit", "Dpi", "DataMember" };
		static readonly string[] ControlProperties = { "Name", "Location", "Size", "Text", "Font", "BackColor", "Borders", "BorderWidth", "TextAlignment",
			"StyleName", "OddStyleName", "Multiline", "CanShrink", "CanGrow", "KeepTogether", "Dpi", "Dock", "Angle", "Format", "PageBreak", "Level",
			"GroupUnion", "PrintOnEmptyDataSource" };
		static readonly string[] ColumnProperties = { "ColumnCount", "ColumnSpacing", "ColumnWidth", "Direction", "Mode" };
		static readonly string[] SummaryProperties = { "FormatString", "Func", "Running" };
		XmlElement state;
		// The control made from each element of the loaded layout; one that InitializeComponent makes later under the same
		// name replaces it.
		readonly Dictionary<XmlElement, XRControl> madeFrom = new Dictionary<XmlElement, XRControl>();
		// The values each control was given by the last merge, and the properties that code set after it, outside an
		// InitializeComponent (the report's own filter, date...): a later merge leaves those as the code set them.
		readonly Dictionary<XRControl, Dictionary<string, string>> merged = new Dictionary<XRControl, Dictionary<string, string>>();
		readonly Dictionary<XRControl, HashSet<string>> kept = new Dictionary<XRControl, HashSet<string>>();

		/// <summary>
		/// Notes the properties that code changed since the layout was last merged.
		/// </summary>
		public void BeginInit() {
			foreach(KeyValuePair<XRControl, Dictionary<string, string>> m in merged)
				foreach(KeyValuePair<string, string> p in m.Value)
					if(Value(m.Key, p.Key) != p.Value) {
						if(!kept.ContainsKey(m.Key)) kept[m.Key] = new HashSet<string>();
						kept[m.Key].Add(p.Key);
					}
		}

		public void SaveState(Stream stream) {
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("XtraReport");
			doc.AppendChild(root);
			WriteProperties(root, this, ReportProperties);
			foreach(Band b in bands.list) root.AppendChild(WriteControl(doc, b));
			doc.Save(stream);
		}

		/// <summary>
		/// Merges the layout into the bands and controls by name, making those that are missing; it is merged again at
		/// each EndInit, so a layout loaded before InitializeComponent (in a base constructor) still applies.
		/// </summary>
		public void LoadState(Stream stream) {
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			state = doc.DocumentElement;
			ApplyState();
		}

		void ApplyState() {
			if(state == null) return;
			ReadProperties(state, this);
			foreach(XmlElement el in state.SelectNodes("Control")) {
				XRControl band = Find(bands.list, el, null);
				if(band != null) Apply(band, el);
			}
		}

		XRControl Find(IList list, XmlElement el, XRControl parent) {
			string name = el.GetAttribute("Name");
			XRControl made;
			madeFrom.TryGetValue(el, out made);
			foreach(XRControl c in list) {
				if(name.Length == 0 || c.Name != name || madeFrom.ContainsValue(c)) continue;
				if(made != null) list.Remove(made);
				return c;
			}
			if(made != null && list.Contains(made)) return made;
			Type type = typeof(XtraReport).Assembly.GetType("DevExpress.XtraReports.UI." + el.GetAttribute("Type"));
			if(type == null) return null;
			made = (XRControl)Activator.CreateInstance(type);
			made.parent = parent;
			if(made is Band) ((Band)made).owner = bands;
			list.Add(made);
			madeFrom[el] = made;
			return made;
		}

		void Apply(XRControl c, XmlElement el) {
			HashSet<string> skip;
			kept.TryGetValue(c, out skip);
			ReadProperties(el, c, skip);
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach(XmlAttribute a in el.Attributes) values[a.Name] = Value(c, a.Name);
			merged[c] = values;
			XmlNodeList bindings = el.SelectNodes("Binding");
			if(bindings.Count > 0) c.DataBindings.list.Clear();
			foreach(XmlElement b in bindings)
				c.DataBindings.Add(b.GetAttribute("Property"), DataSource, b.GetAttribute("Member"), b.GetAttribute("Format"));
			XmlNodeList fields = el.SelectNodes("GroupField");
			if(c is GroupHeaderBand && fields.Count > 0) {
				List<GroupField> list = ((GroupHeaderBand)c).GroupFields.list;
				list.Clear();
				foreach(XmlElement f in fields)
					list.Add(new GroupField(f.GetAttribute("Field"), (XRColumnSortOrder)Enum.Parse(typeof(XRColumnSortOrder), f.GetAttribute("Order"))));
			}
			if(c is DetailBand && el["MultiColumn"] != null) ReadProperties(el["MultiColumn"], ((DetailBand)c).MultiColumn);
			XRLabel label = c as XRLabel;
			if(label != null && el["Summary"] != null) {
				if(label.Summary == null) label.Summary = new XRSummary();
				ReadProperties(el["Summary"], label.Summary);
			}
			foreach(XmlElement child in el.SelectNodes("Control")) {
				XRControl control = Find(c.Controls.list, child, c);
				if(control != null) Apply(control, child);
			}
		}

		XmlElement WriteControl(XmlDocument doc, XRControl c) {
			XmlElement el = doc.CreateElement("Control");
			el.SetAttribute("Type", c.GetType().Name);
			WriteProperties(el, c, ControlProperties);
			foreach(XRBinding b in c.DataBindings.list) {
				XmlElement e = (XmlElement)el.AppendChild(doc.CreateElement("Binding"));
				e.SetAttribute("Property", b.PropertyName);
				e.SetAttribute("Member", b.DataMember);
				e.SetAttribute("Format", b.FormatString);
			}
			if(c is GroupHeaderBand) {
				foreach(GroupField f in ((GroupHeaderBand)c).GroupFields.list) {
					XmlElement e = (XmlElement)el.AppendChild(doc.CreateElement("GroupField"));
					e.SetAttribute("Field", f.FieldName);
					e.SetAttribute("Order", f.SortOrder.ToString());
				}
			}
			if(c is DetailBand) WriteProperties((XmlElement)el.AppendChild(doc.CreateElement("MultiColumn")), ((DetailBand)c).MultiColumn, ColumnProperties);
			if(c is XRLabel && ((XRLabel)c).Summary != null) WriteProperties((XmlElement)el.AppendChild(doc.CreateElement("Summary")), ((XRLabel)c).Summary, SummaryProperties);
			foreach(XRControl child in c.Controls.list) el.AppendChild(WriteControl(doc, child));
			return el;
		}

		static void WriteProperties(XmlElement el, object o, string[] names) {
			foreach(string name in names) {
				PropertyInfo p = o.GetType().GetProperty(name);
				object value = p != null ? p.GetValue(o, null) : null;
				if(value != null) el.SetAttribute(name, TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(value));
			}
		}

		static string Value(object o, string name) {
			PropertyInfo p = o.GetType().GetProperty(name);
			object value = p != null ? p.GetValue(o, null) : null;
			return value != null ? TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(value) : null;
		}

		static void ReadProperties(XmlElement el, object o, HashSet<string> skip = null) {
			foreach(XmlAttribute a in el.Attributes) {
				if(skip != null && skip.Contains(a.Name)) continue;
				PropertyInfo p = o.GetType().GetProperty(a.Name);
				if(p != null && p.CanWrite) p.SetValue(o, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(a.Value), null);
			}
		}
	}
}
