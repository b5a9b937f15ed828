/*
 * Internal three-state answer, Yes, No or CanBe; Yes is the default.
 */
namespace DevExpress.XtraVerticalGrid {
	internal enum VScrollNeeding { Yes, No, CanBe };
}
