/*
 * Three layout choices; BandsView is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView };
}
