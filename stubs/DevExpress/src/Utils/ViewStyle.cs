// Stand-in for DevExpress's library, written from the program's callers: the named paint styles of the grids.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils {
	public enum HorzAlignment { Default, Near, Center }

	public enum VertAlignment { Center }

	[Flags]
	public enum StyleOptions {
		StyleEnabled = 1, UseBackColor = 2, UseBorderColor = 4, UseDrawFocusRect = 8, UseDrawFocusRectangle = 16,
		UseFont = 32, UseForeColor = 64, UseImage = 128, UseTextOptions = 256, UseWordWrap = 512
	}

	public class ViewStyle {
		internal Font Font;
		internal Color ForeColor;
		internal Brush BackBrush, ForeBrush;
		public Color BackColor { get; protected set; }

		/// <summary>
		/// Makes the brushes that painting uses; ReleaseResources disposes them.
		/// </summary>
		public void CreateResources() {
			ReleaseResources();
			BackBrush = new SolidBrush(BackColor);
			ForeBrush = new SolidBrush(ForeColor);
		}

		public void ReleaseResources() {
			if(BackBrush == null) return;
			BackBrush.Dispose();
			ForeBrush.Dispose();
			BackBrush = ForeBrush = null;
		}
	}

	/// <summary>
	/// A named style: its font, back colour, fore colour and second back colour (the hatch colour of grid lines).
	/// </summary>
	public class ViewStyleEx : ViewStyle {
		internal string Name;
		internal HorzAlignment HAlignment;
		public Color BackColor2 { get; private set; }

		/// <summary>
		/// Only the name, font, horizontal alignment and three colours are kept in this stub. The
		/// options, parent name, word wrap, image, gradient mode and the other arguments are
		/// dropped, while the library's ViewStyleEx keeps them as settings.
		/// </summary>
		public ViewStyleEx(string name, string styleCreator, Font font, string parentName, StyleOptions options, bool wordWrap, bool drawFocusRect, bool readOnly,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode) {
			Name = name;
			Font = font;
			HAlignment = hAlignment;
			BackColor = backColor;
			ForeColor = foreColor;
			BackColor2 = backColor2;
		}
		public ViewStyleEx(string name, string styleCreator, Font font, string parentName, bool wordWrap, bool drawFocusRect, bool readOnly,
			HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
			: this(name, styleCreator, font, parentName, StyleOptions.StyleEnabled, wordWrap, drawFocusRect, readOnly, hAlignment, vAlignment, image, backColor, foreColor, backColor2, gradientMode) { }
		public ViewStyleEx(string name, string styleCreator, Font font, StyleOptions options, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
			: this(name, styleCreator, font, "", options, true, true, false, HorzAlignment.Default, VertAlignment.Center, null, backColor, foreColor, backColor2, gradientMode) { }
		public ViewStyleEx(string name, string styleCreator, Font font, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
			: this(name, styleCreator, font, StyleOptions.StyleEnabled, backColor, foreColor, backColor2, gradientMode) { }
	}

	/// <summary>
	/// A grid's styles by name; AddReplace replaces a style of the same name.
	/// </summary>
	public class ViewStyleCollection {
		readonly Dictionary<string, ViewStyle> styles = new Dictionary<string, ViewStyle>();
		internal event EventHandler Changed;
		public ViewStyle this[string name] {
			get {
				ViewStyle style;
				return styles.TryGetValue(name, out style) ? style : null;
			}
		}
		public void AddReplace(string name, ViewStyle style) {
			styles[name] = style;
			if(Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}
