/*
 * Contract that returns a cell's view width from row properties and a common width.
 */
namespace DevExpress.XtraVerticalGrid.Rows {
	public interface IRowViewScaler {
		int GetCellViewRectWidth(RowProperties props, int commonWidth, bool calcValue);
	}
}
