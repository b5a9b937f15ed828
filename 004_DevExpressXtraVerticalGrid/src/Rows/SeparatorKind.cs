/*
 * Two separator forms; VertLine is 0 and so the default value.
 */
using System;

namespace DevExpress.XtraVerticalGrid.Rows {
	public enum SeparatorKind { VertLine, String }
}
