/*
 * Contract exposing a row plus callbacks that take RowProperties with a change type or changing
 * arguments.
 */
namespace DevExpress.XtraVerticalGrid.Rows {
	public interface IRowChangeListener {
		BaseRow Row { get; }
		void RowPropertiesChanged(RowProperties prop, RowChangeTypeEnum changeType);
		void RowPropertiesChanging(RowProperties prop, RowPropertiesChangingArgs args);
	}
}
