/*
 * Delegate signature taking a sender and StartDragRowEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void StartDragRowEventHandler(object sender, StartDragRowEventArgs e); 
}
