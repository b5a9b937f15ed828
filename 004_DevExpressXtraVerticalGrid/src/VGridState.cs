/*
 * Grid state values; Regular is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum VGridState { Regular, Editing, FocusedRowChanging, RowDragging, RowSizing, MultiEditorRowCellSizing, HeaderPanelSizing,
		RecordSizing, Disposed }
}
