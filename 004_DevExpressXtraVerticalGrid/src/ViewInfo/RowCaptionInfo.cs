/*
 * Holds the layout of a row caption for drawing. The constructor starts every rectangle empty,
 * every flag false, ImageIndex at -1 and Caption as an empty string.
 */
using System.Drawing;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public class RowCaptionInfo : RowCellInfo {
		public Rectangle CaptionRect, CaptionTextRect, FilterButtonRect, SortShapeRect, ImageRect;
		public bool Focused, Pressed, HotTrack;
		public int ImageIndex;
		public string Caption;
		public RowCaptionInfo() {
			CaptionRect = CaptionTextRect = FilterButtonRect = SortShapeRect = ImageRect = Rectangle.Empty;
			Focused = Pressed = HotTrack = false;
			ImageIndex = -1;
			Caption = string.Empty;
		}
	}
}
