/*
 * Summary kinds; None is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum SummaryItemType {
		None,
		Sum,
		Min,
		Max,
		Count,
		Average,
		Custom
	}
}
