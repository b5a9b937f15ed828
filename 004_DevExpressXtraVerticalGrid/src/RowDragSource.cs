/*
 * Two drag origins; Control is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum RowDragSource { Control, CustomizationForm }
}
