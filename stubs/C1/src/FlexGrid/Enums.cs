// Stand-in for ComponentOne's C1FlexGrid library, written from the program's callers:
// the enums, event arguments and delegates that the program names.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// These enums hold only some of the library's members, so their numbers need not match it; the
	/// library's AllowDraggingEnum, for one, also has Columns and Both.
	/// </summary>
	public enum AllowDraggingEnum { None, Rows }
	public enum AllowFreezingEnum { Columns }
	[Flags] public enum AllowMergingEnum { Fixed = 1, Nodes = 2, Spill = 4 }
	public enum AllowResizingEnum { None, Rows }
	public enum AllowSortingEnum { None, SingleColumn, MultiColumn }
	public enum AutoSearchEnum { FromTop = 1 }
	[Flags] public enum AutoSizeFlags { IgnoreHidden = 1 }
	public enum BorderDirEnum { Both }
	public enum BorderStyleEnum { Flat }
	public enum CheckEnum { Unchecked, Checked }
	public enum DrawModeEnum { OwnerDraw = 1 }
	public enum EditFlags { None }
	public enum FocusRectEnum { None = 1 }
	public enum HighLightEnum { Never = 1 }
	public enum KeyActionEnum { MoveDown, MoveAcross, MoveAcrossOut, Cycle, None }
	[Flags] public enum PrintGridFlags { FitToPageWidth = 1, ShowPreviewDialog = 2 }
	public enum SelectionModeEnum { Cell, Row, ByRow, RowRange, ListBox }
	[Flags] public enum SortFlags { Ascending = 1 }
	public enum TextAlignEnum { LeftCenter = 1, RightCenter }
	[Flags]
	public enum TreeStyleFlags
	{
		None = 0, Lines = 1, Symbols = 2, ButtonBar = 4, Leaf = 8, DarkLines = 16, Dots = 32, Flat = 64, XPStyle = 128,
		Simple = Lines | Symbols, Complete = Simple | ButtonBar, SimpleLeaf = Simple | Leaf, CompleteLeaf = Complete | Leaf
	}

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
	public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

	public class RowColEventArgs : EventArgs
	{
		internal RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; }
		public int Col { get; }
		public bool Cancel { get; set; }
	}

	public class ValidateEditEventArgs : RowColEventArgs
	{
		internal ValidateEditEventArgs(int row, int col) : base(row, col) { }
	}

	public class RangeEventArgs : EventArgs
	{
		/// <summary>
		/// The old range is dropped in this stub, while the library's RangeEventArgs also keeps it
		/// as OldRange.
		/// </summary>
		public RangeEventArgs(CellRange oldRange, CellRange newRange) { NewRange = newRange; }
		public CellRange NewRange { get; }
		public bool Cancel { get; set; }
	}

	public class KeyEditEventArgs : EventArgs
	{
		internal KeyEditEventArgs(int row, Keys keyCode) { Row = row; KeyCode = keyCode; }
		public int Row { get; }
		public Keys KeyCode { get; }
	}

	public class OwnerDrawCellEventArgs : EventArgs
	{
		internal OwnerDrawCellEventArgs(int row, int col, Rectangle bounds) { Row = row; Col = col; Bounds = bounds; }
		public int Row { get; }
		public int Col { get; }
		public Rectangle Bounds { get; }
		public bool Handled { get; set; }
	}

	public class HitTestInfo
	{
		internal HitTestInfo(int row) { Row = row; }
		public int Row { get; }
	}
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	public enum BorderStyleEnum { Fixed3D, FixedSingle, Flat, Light3D, Raised }
}
