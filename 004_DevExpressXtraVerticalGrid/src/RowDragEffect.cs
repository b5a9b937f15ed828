/*
 * Drag outcomes; None is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum RowDragEffect {
		None,
		InsertBefore,
		MoveChild,
		MoveToEnd
	}
}
