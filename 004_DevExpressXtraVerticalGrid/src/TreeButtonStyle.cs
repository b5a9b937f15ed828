/*
 * Tree button styles; Default is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum TreeButtonStyle { Default, TreeView, ExplorerBar }
}
