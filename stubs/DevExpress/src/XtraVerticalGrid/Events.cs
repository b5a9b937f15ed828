// Stand-in for DevExpress's library, written from the program's callers and from the event delegates of 004; the
// callers read only CellValueChangedEventArgs and CustomDrawRowHeaderCellEventArgs, the others carry nothing.
using System;
using System.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
	public class CellValueChangedEventArgs : EventArgs {
		readonly BaseRow row;
		readonly object value;
		readonly int cellIndex;
		public CellValueChangedEventArgs(BaseRow row, object value, int cellIndex) {
			this.row = row;
			this.value = value;
			this.cellIndex = cellIndex;
		}
		public BaseRow Row { get { return row; } }
		public object Value { get { return value; } }
		public int CellIndex { get { return cellIndex; } }
	}

	/// <summary>
	/// Raised before a row header is painted, with where it is painted.
	/// </summary>
	public class CustomDrawRowHeaderCellEventArgs : EventArgs {
		readonly Graphics graphics;
		readonly Rectangle bounds;
		readonly BaseRow row;
		public CustomDrawRowHeaderCellEventArgs(Graphics graphics, Rectangle bounds, BaseRow row) {
			this.graphics = graphics;
			this.bounds = bounds;
			this.row = row;
		}
		public Graphics Graphics { get { return graphics; } }
		public Rectangle Bounds { get { return bounds; } }
		public BaseRow Row { get { return row; } }
	}

	public class CustomDrawRowHeaderIndentEventArgs : EventArgs { }
	public class CustomDrawRowValueCellEventArgs : EventArgs { }
	public class CustomDrawSeparatorEventArgs : EventArgs { }
	public class CustomDrawTreeButtonEventArgs : EventArgs { }
	public class CustomizationFormCreatingCategoryEventArgs : EventArgs { }
	public class CustomizationFormDeletingCategoryEventArgs : EventArgs { }
	public class DragRowEventArgs : EventArgs { }
	public class EndDragRowEventArgs : EventArgs { }
	/// <summary>
	/// This class carries no members here, unlike DevExpress's, whose arguments give the newly
	/// focused row and the previously focused one.
	/// </summary>
	public class FocusedRowChangedEventArgs : EventArgs { }
	public class GetCustomRowCellEditEventArgs : EventArgs { }
	public class GetCustomRowCellStyleEventArgs : EventArgs { }
	public class GetRowCellDefaultAlignmentEventArgs : EventArgs { }
	public class IndexChangedEventArgs : EventArgs { }
	public class InvalidRecordExceptionEventArgs : EventArgs { }
	public class RowChangedEventArgs : EventArgs { }
	public class RowChangingEventArgs : EventArgs { }
	public class StartDragRowEventArgs : EventArgs { }
	public class ValidateRecordEventArgs : EventArgs { }
}

namespace DevExpress.XtraVerticalGrid.Blending {
	public class CheckSerializeEventArgs : EventArgs { }
}
