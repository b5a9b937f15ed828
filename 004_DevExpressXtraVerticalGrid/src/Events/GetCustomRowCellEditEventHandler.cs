/*
 * Delegate signature taking a sender and GetCustomRowCellEditEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e); 
}
