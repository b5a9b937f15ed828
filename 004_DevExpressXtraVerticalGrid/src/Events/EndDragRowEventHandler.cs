/*
 * Delegate signature taking a sender and EndDragRowEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void EndDragRowEventHandler(object sender, EndDragRowEventArgs e); 
}
