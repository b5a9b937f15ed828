/*
 * Two painting choices; DotNet is 0 and so the default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum PaintStyle { DotNet, Style3D }
}
