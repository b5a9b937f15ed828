/*
 * Delegate signature taking a sender and GetRowCellDefaultAlignmentEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void GetRowCellDefaultAlignmentEventHandler(object sender, GetRowCellDefaultAlignmentEventArgs e); 
}
