/*
 * Callback contract that receives the VGridScrollStylesController whose scroll style changed.
 */
namespace DevExpress.XtraVerticalGrid {
	public interface IScrollStyleChangeListener {
		void OnScrollStyleChanged(VGridScrollStylesController styleController);
	}
}
