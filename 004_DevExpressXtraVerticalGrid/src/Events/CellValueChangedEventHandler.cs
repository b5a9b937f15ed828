/*
 * Delegate signature taking a sender and CellValueChangedEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e); 
}
