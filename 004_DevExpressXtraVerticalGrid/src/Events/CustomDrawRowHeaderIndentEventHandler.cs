/*
 * Delegate signature taking a sender and CustomDrawRowHeaderIndentEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomDrawRowHeaderIndentEventHandler(object sender, CustomDrawRowHeaderIndentEventArgs e); 
}
