// Stand-in for DevComponents DotNetBar, written from the program's callers: the enums and the
// plain value classes (colour scheme, item style, shortcuts, dock tab event) that the forms set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// These enums hold only the members the forms use, fewer than DotNetBar declares (its
	/// eDotNetBarStyle also has Office2007, for one), and their numbers here follow only this
	/// order, not necessarily DotNetBar's.
	/// </summary>
	public enum eBorderType { None, SingleLine }
	public enum eButtonStyle { Default, ImageAndText }
	public enum eColorSchemePart { None, ItemText, PanelBorder }
	public enum eDockSide { None, Left, Right, Top, Bottom }
	public enum eDotNetBarStyle { OfficeXP, Office2003 }
	public enum eImagePosition { Left, Top }
	public enum eItemAlignment { Near, Far }
	public enum eMenuVisibility { VisibleAlways }
	public enum ePopupAnimation { SystemDefault }
	public enum eTabStripAlignment { Bottom, Top }

	/// <summary>A shortcut is the key combination it stands for.</summary>
	public enum eShortcut
	{
		None = 0,
		Ins = Keys.Insert,
		Del = Keys.Delete,
		F1 = Keys.F1,
		CtrlN = Keys.Control | Keys.N
	}

	public class ShortcutsCollection : List<eShortcut>
	{
	}

	/// <summary>The colours of a side bar, held as plain values.</summary>
	public class ColorScheme
	{
		public Color ItemCheckedBackground { get; set; }
		public Color ItemCheckedBorder { get; set; }
		public Color ItemCheckedText { get; set; }
		public Color ItemExpandedBackground { get; set; }
		public Color ItemExpandedBackground2 { get; set; }
		public Color ItemExpandedText { get; set; }
		public Color ItemHotBackground { get; set; }
		public Color ItemHotBackground2 { get; set; }
		public Color ItemHotBorder { get; set; }
		public Color ItemHotText { get; set; }
		public Color ItemPressedBackground { get; set; }
		public Color ItemPressedBackground2 { get; set; }
		public Color ItemPressedBorder { get; set; }
		public Color ItemPressedText { get; set; }
		public Color ItemText { get; set; }
		public Color MenuBackground { get; set; }
		public Color MenuBackground2 { get; set; }
		public Color MenuBorder { get; set; }
		public Color MenuSide { get; set; }
		public Color MenuSide2 { get; set; }
	}

	public class ColorEx
	{
		public Color Color { get; set; }
		public eColorSchemePart ColorSchemePart { get; set; }
	}

	public class ItemStyle
	{
		public StringAlignment Alignment { get; set; }
		public ColorEx BackColor1 { get; } = new ColorEx();
		public ColorEx BackColor2 { get; } = new ColorEx();
		public ColorEx BorderColor { get; } = new ColorEx();
		public ColorEx ForeColor { get; } = new ColorEx();
		public eBorderType Border { get; set; }
		public int GradientAngle { get; set; }
	}

	public class DockTabChangeEventArgs : EventArgs
	{
		internal DockTabChangeEventArgs(BaseItem newTab)
		{
			NewTab = newTab;
		}

		public BaseItem NewTab { get; }
	}
}
