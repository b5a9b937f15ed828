/*
 * Internal three-state answer, Yes, No or CanBe; Yes is the default.
 */
namespace DevExpress.XtraVerticalGrid {
	internal enum HScrollNeeding { Yes, No, CanBe };
}
