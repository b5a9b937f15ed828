// Stand-in for DevExpress's library, written from the program's callers: editor buttons and image combo items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls {
	public enum ButtonPredefines { Combo, Glyph, Plus }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum BorderStyles { Default, HotFlat }

	public enum CheckStyles { Standard }

	public class ButtonPressedEventArgs : EventArgs { }

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>
	/// A button at the right of an editor cell: a glyph for its kind, or its caption and image.
	/// </summary>
	public class EditorButton {
		internal ButtonPredefines Kind;
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment glyphAlignment, Image image) {
			Kind = kind;
			Caption = caption;
			GlyphAlignment = glyphAlignment;
			Image = image;
		}
		public Image Image { get; set; }
		public string Caption { get; set; } = "";
		public HorzAlignment GlyphAlignment { get; set; }
		public Keys ShortcutKey { get; set; }
	}

	public class EditorButtonCollection {
		internal readonly List<EditorButton> list = new List<EditorButton>();
		public EditorButton this[int index] { get { return list[index]; } }
		public void Add(EditorButton button) { list.Add(button); }
		public void AddRange(EditorButton[] buttons) { list.AddRange(buttons); }
		public void Clear() { list.Clear(); }
	}

	/// <summary>
	/// An entry of an image combo: the text shown for a value.
	/// </summary>
	public class ImageComboBoxItem {
		internal string Description;
		internal object Value;
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
		public ImageComboBoxItem(string description, object value, int imageIndex) {
			Description = description;
			Value = value;
		}
		public override string ToString() { return Description; }
		/// <summary>
		/// Values match when equal or when they read the same, as a byte item matches a stored int.
		/// </summary>
		internal bool Matches(object value) {
			return Equals(Value, value) || (value != null && Convert.ToString(Value) == Convert.ToString(value));
		}
	}

	public class ImageComboBoxItemCollection {
		internal readonly List<ImageComboBoxItem> list = new List<ImageComboBoxItem>();
		public void Add(ImageComboBoxItem item) { list.Add(item); }
		public void AddRange(object[] items) {
			foreach(object item in items) list.Add((ImageComboBoxItem)item);
		}
		internal ImageComboBoxItem Find(object value) { return list.Find(i => i.Matches(value)); }
	}
}
