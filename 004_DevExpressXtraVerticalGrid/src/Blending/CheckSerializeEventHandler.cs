/*
 * Delegate signature taking a sender and CheckSerializeEventArgs, returning nothing.
 */
namespace DevExpress.XtraVerticalGrid.Blending {
	public delegate void CheckSerializeEventHandler(object sender, CheckSerializeEventArgs e); 
}
