/*
 * Sort directions; None is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid.Rows {
	public enum RowSortOrder {
		None,
		Ascending,
		Descending
	}
}
