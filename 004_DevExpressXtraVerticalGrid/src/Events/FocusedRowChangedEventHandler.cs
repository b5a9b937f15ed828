/*
 * Delegate signature taking a sender and FocusedRowChangedEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e); 
}
