/*
 * Bit flags for per-row options: powers of two from 1 to 128, with None as 0.
 */
using System;

namespace DevExpress.XtraVerticalGrid.Rows {
	[Flags]
	public enum RowOptions {
		None = 0,
		CanMoved = 1,
		CanResized = 2,
		CanSorted = 4,
		CanFiltered = 8,
		CanFocused = 16,
		ShowInCustomizationForm = 32,
		CanMovedToCustomizationForm = 64,
		DblClickExpanding = 128
	} 
}
