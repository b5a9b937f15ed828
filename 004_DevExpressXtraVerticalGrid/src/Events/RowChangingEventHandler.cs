/*
 * Delegate signature taking a sender and RowChangingEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void RowChangingEventHandler(object sender, RowChangingEventArgs e); 
}
