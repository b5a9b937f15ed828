/*
 * Delegate signature taking a sender and CustomDrawRowValueCellEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e); 
}
