/*
 * Two-member enumeration; Truncate is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid.Utils {
	public enum ScaleMode { Truncate, Add }
}
