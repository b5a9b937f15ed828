/*
 * Delegate signature taking a sender and ValidateRecordEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void ValidateRecordEventHandler(object sender, ValidateRecordEventArgs e); 
}
