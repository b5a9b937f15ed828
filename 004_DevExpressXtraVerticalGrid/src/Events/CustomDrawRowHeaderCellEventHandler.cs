/*
 * Delegate signature taking a sender and CustomDrawRowHeaderCellEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e); 
}
