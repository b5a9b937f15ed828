/*
 * Delegate signature taking a sender and IndexChangedEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void IndexChangedEventHandler(object sender, IndexChangedEventArgs e); 
}
