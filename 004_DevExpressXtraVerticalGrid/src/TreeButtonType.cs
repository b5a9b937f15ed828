/*
 * Two tree button kinds; ExpandCollapse height depends on which one applies.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum TreeButtonType { TreeViewButton, ExplorerBarButton }
}
