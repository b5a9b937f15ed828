/*
 * Delegate signature taking a sender and CustomizationFormCreatingCategoryEventArgs, returning
 * nothing.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CustomizationFormCreatingCategoryEventHandler(object sender, CustomizationFormCreatingCategoryEventArgs e); 
}
