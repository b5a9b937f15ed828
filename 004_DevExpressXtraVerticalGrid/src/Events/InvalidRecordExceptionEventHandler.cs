/*
 * Delegate signature taking a sender and InvalidRecordExceptionEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void InvalidRecordExceptionEventHandler(object sender, InvalidRecordExceptionEventArgs e); 
}
