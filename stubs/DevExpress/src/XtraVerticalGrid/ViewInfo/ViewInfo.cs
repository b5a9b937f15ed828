// Stand-in for DevExpress's library, written from its callers (the ViewInfo classes of 004): where each row of the
// vertical grid is painted.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	/// <summary>
	/// One cell of a row: the row, and which of a multi-editor row's cells it is.
	/// </summary>
	public class RowCellInfo {
		public BaseRow Row;
		public int RowCellIndex;
	}

	/// <summary>
	/// A painted row: its bounds, its header cell and its value cells.
	/// </summary>
	public class BaseRowViewInfo {
		internal BaseRow Row;
		internal Rectangle Bounds;
		internal int Level;
		internal readonly List<RowCaptionInfo> Captions = new List<RowCaptionInfo>();
		internal readonly List<RowValueInfo> Values = new List<RowValueInfo>();
	}

	public class BaseViewInfo {
		/// <summary>
		/// The size of text in the style's font, wrapped at width when width is above 0.
		/// </summary>
		public static Size CalcTextSize(ViewStyleEx style, Graphics g, string text, int width) {
			SizeF size = width > 0 ? g.MeasureString(text, style.Font, width) : g.MeasureString(text, style.Font);
			return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
		}
	}

	public partial class ResourceCache {
		void CalcLayoutSizes(VGridControl grid) {
			hlw = (grid.ViewOptions & ViewOptionsFlags.ShowHorzLines) != 0 ? 1 : 0;
			vlw = (grid.ViewOptions & ViewOptionsFlags.ShowVertLines) != 0 ? 1 : 0;
			imageSize = grid.ImageList != null ? grid.ImageList.ImageSize : Size.Empty;
			explButCollapse = explButExpand = new Size(DefaultExplorerButtonSize, DefaultExplorerButtonSize);
		}
	}
}
