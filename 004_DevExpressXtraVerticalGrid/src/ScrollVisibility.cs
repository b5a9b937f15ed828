/*
 * Scroll bar choices; Never is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum ScrollVisibility { Never, Auto, Both, Horizontal, Vertical }
}
