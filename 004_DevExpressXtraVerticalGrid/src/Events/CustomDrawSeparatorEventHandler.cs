/*
 * Delegate signature taking a sender and CustomDrawSeparatorEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomDrawSeparatorEventHandler(object sender, CustomDrawSeparatorEventArgs e); 
}
