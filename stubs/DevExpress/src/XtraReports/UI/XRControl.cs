// Stand-in for DevExpress's library, written from the program's callers: the report's controls, their styles and
// their data bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public enum XRDockStyle { None, Top }

	/// <summary>
	/// Which of its own properties a control takes from its parent; kept with the layout.
	/// </summary>
	public class StyleUsing {
		public bool UseFont { get; set; } = true;
		public bool UseBorders { get; set; } = true;
		public bool UseBorderWidth { get; set; } = true;
		public bool UseBackColor { get; set; } = true;
		public bool UseBorderColor { get; set; } = true;
		public bool UseForeColor { get; set; } = true;
	}

	public class XRControl : Component {
		internal XRControl parent;
		readonly XRControlCollection controls;
		readonly XRBindingCollection dataBindings = new XRBindingCollection();
		readonly StyleUsing parentStyleUsing = new StyleUsing();

		public XRControl() {
			controls = new XRControlCollection(this);
		}

		public string Name { get; set; } = "";
		public virtual string Text { get; set; } = "";
		public Point Location { get; set; }
		public Size Size { get; set; }
		public int Top { get { return Location.Y; } set { Location = new Point(Location.X, value); } }
		public int Bottom { get { return Location.Y + Size.Height; } }
		public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
		public Font Font { get; set; }
		public Color BackColor { get; set; } = Color.Transparent;
		public BorderSide Borders { get; set; }
		public int BorderWidth { get; set; } = 1;
		public TextAlignment TextAlignment { get; set; }
		public string StyleName { get; set; } = "";
		public string OddStyleName { get; set; } = "";
		public bool Multiline { get; set; }
		public bool CanShrink { get; set; }
		public bool CanGrow { get; set; } = true;
		public bool KeepTogether { get; set; }
		public float Dpi { get; set; } = 100f;
		public XRDockStyle Dock { get; set; }
		public StyleUsing ParentStyleUsing { get { return parentStyleUsing; } }
		public XRBindingCollection DataBindings { get { return dataBindings; } }
		public XRControlCollection Controls { get { return controls; } }

		public event PrintEventHandler BeforePrint;

		/// <summary>
		/// Raises BeforePrint; false when a handler cancels the printing of this control.
		/// </summary>
		internal bool OnBeforePrint() {
			PrintEventArgs e = new PrintEventArgs();
			if(BeforePrint != null) BeforePrint(this, e);
			return !e.Cancel;
		}

		/// <summary>
		/// A disposed control (as a designer destroys it) leaves its parent.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && parent != null) parent.Controls.Remove(this);
			base.Dispose(disposing);
		}

		/// <summary>
		/// The control's own font, else its style's, else its parent's.
		/// </summary>
		internal Font GetFont(XtraReport report) {
			if(Font != null) return Font;
			XRControlStyle style = report.StyleSheet[StyleName];
			if(style != null && style.Font != null) return style.Font;
			return parent != null ? parent.GetFont(report) : report.DefaultFont;
		}
	}

	public class XRControlCollection {
		readonly XRControl owner;
		internal readonly List<XRControl> list = new List<XRControl>();
		internal XRControlCollection(XRControl owner) { this.owner = owner; }
		public int Count { get { return list.Count; } }
		public XRControl this[int index] { get { return list[index]; } }
		public XRControl this[string name] { get { return list.Find(c => c.Name == name); } }
		public void Add(XRControl control) {
			control.parent = owner;
			list.Add(control);
		}
		public void AddRange(XRControl[] controls) {
			foreach(XRControl c in controls) Add(c);
		}
		internal void Remove(XRControl control) { list.Remove(control); }
	}

	/// <summary>
	/// Binds a property of a control (the reports bind only Text) to a column; the member's last part names the column.
	/// </summary>
	public class XRBinding {
		internal string PropertyName, DataMember, FormatString;
		internal object DataSource;
		public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }
		public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) {
			PropertyName = propertyName;
			DataSource = dataSource;
			DataMember = dataMember ?? "";
			FormatString = formatString ?? "";
		}
		internal string Column { get { return DataMember.Substring(DataMember.LastIndexOf('.') + 1); } }
		internal string Format(object value) {
			if(value == null || value == DBNull.Value) return "";
			return FormatString.Length == 0 ? Convert.ToString(value) : string.Format(FormatString, value);
		}
	}

	public class XRBindingCollection {
		internal readonly List<XRBinding> list = new List<XRBinding>();
		public void Add(XRBinding binding) { list.Add(binding); }
		public void Add(string propertyName, object dataSource, string dataMember, string formatString) {
			list.Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
		}
		public void AddRange(XRBinding[] bindings) { list.AddRange(bindings); }
	}

	public class XRControlStyle {
		public XRControlStyle() { }
		public XRControlStyle(Color backColor, Color borderColor, BorderSide borders, int borderWidth, Font font, Color foreColor, TextAlignment textAlignment) {
			BackColor = backColor;
			Borders = borders;
			Font = font;
		}
		public Font Font { get; set; }
		public Color BackColor { get; set; }
		public BorderSide Borders { get; set; }
	}

	/// <summary>
	/// Styles by name; adding a name again replaces its style, as a derived report re-adds its base's styles.
	/// </summary>
	public class XRControlStyleSheet {
		readonly Dictionary<string, XRControlStyle> styles = new Dictionary<string, XRControlStyle>();
		public void Add(string name, XRControlStyle style) { styles[name] = style; }
		internal XRControlStyle this[string name] {
			get {
				XRControlStyle style;
				return name != null && styles.TryGetValue(name, out style) ? style : null;
			}
		}
	}
}
