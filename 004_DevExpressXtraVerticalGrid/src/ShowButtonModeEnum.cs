/*
 * Button display modes; ShowAlways is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum ShowButtonModeEnum {
		ShowAlways,
		ShowForFocusedRow,
		ShowForFocusedCell,
		ShowForFocusedRecord,
		ShowOnlyInEditor
	}
}
