/*
 * Delegate signature taking a sender and CustomizationFormDeletingCategoryEventArgs, returning
 * nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomizationFormDeletingCategoryEventHandler(object sender, CustomizationFormDeletingCategoryEventArgs e); 
}
