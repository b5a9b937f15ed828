/*
 * Delegate signature taking a sender and DragRowEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void ProcessDragRowEventHandler(object sender, DragRowEventArgs e); 
}
