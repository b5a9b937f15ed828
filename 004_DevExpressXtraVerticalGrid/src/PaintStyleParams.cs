/*
 * Carries a separator width and tree button size; ResourceCache.CalcParamValues reads both.
 */
using System.Drawing;

namespace DevExpress.XtraVerticalGrid {
	internal class PaintStyleParams {
		internal int separatorWidth;
		internal Size treeButClientSize;
	}
}
