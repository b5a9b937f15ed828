/*
 * Delegate signature taking a sender and RowChangedEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void RowChangedEventHandler(object sender, RowChangedEventArgs e); 
}
