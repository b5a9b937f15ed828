// Stand-in for DevExpress's library, written from its callers (ResourceCache in 004): the grid's named styles.
using System.Drawing;

namespace DevExpress.XtraVerticalGrid {
	/// <summary>
	/// The names of the grid's styles; the programs replace each of them by name.
	/// </summary>
	public static class VGridStore {
		public static readonly string[] defaultNames = { "RowHeaderPanel", "HideSelectionRow", "PressedRow", "BandBorder", "Category", "HorzLine",
			"FocusedRow", "FocusedCell", "VertLine", "CategoryExpandButton", "Empty", "ExpandButton", "RecordValue", "FocusedRecord" };
	}

	/// <summary>
	/// Keys under which ResourceCache keeps the styles of VGridStore.defaultNames, in the same order.
	/// </summary>
	public static class GridStyles {
		public static readonly int[] Styles = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
	}

	public class VGridScrollStylesController {
		public Color BackColor { get { return SystemColors.ScrollBar; } }
	}

	public class VGridHitInfo {
		readonly Rows.BaseRow row;
		readonly Point ptMouse;
		internal VGridHitInfo(Rows.BaseRow row, Point ptMouse) {
			this.row = row;
			this.ptMouse = ptMouse;
		}
		public Rows.BaseRow Row { get { return row; } }
		public Point PtMouse { get { return ptMouse; } }
	}
}
