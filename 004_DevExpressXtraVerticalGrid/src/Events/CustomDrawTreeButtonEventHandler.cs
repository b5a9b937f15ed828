/*
 * Delegate signature taking a sender and CustomDrawTreeButtonEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomDrawTreeButtonEventHandler(object sender, CustomDrawTreeButtonEventArgs e); 
}
