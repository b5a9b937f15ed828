/*
 * Keys for grid text strings; the members are unnumbered and run from 0, so reordering them
 * changes each numeric value.
 */
namespace DevExpress.XtraVerticalGrid.Localization {
	public enum VGridStringId {
		RowCustomizationText,
		RowCustomizationNewCategoryFormText,
		RowCustomizationNewCategoryFormLabelText,
		RowCustomizationNewCategoryText,
		RowCustomizationDeleteCategoryText,
		RowCustomizationTabPageCategoriesText,
		RowCustomizationTabPageRowsText,
		InvalidRecordExceptionText,
		StyleCreatorName
	}
}
