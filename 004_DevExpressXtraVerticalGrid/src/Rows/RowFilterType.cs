/*
 * Filter kinds; None is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid.Rows {
	public enum RowFilterType {
		None, Custom, Value
	}
}
