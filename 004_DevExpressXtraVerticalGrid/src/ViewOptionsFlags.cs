/*
 * Bit flags for grid view display options: each member is a distinct power of two from 1 to 32768,
 * so they combine with bitwise OR, and None is 0.
 */
using System;

namespace DevExpress.XtraVerticalGrid {
	[Flags]
	public enum ViewOptionsFlags {
		None = 0,
		AutoCalcPreviewLineCount = 1,
		AutoScaleBands = 2,
		ShowButtons = 4,
		ShowRows = 8,
		ShowSummaryFooter = 16,
		ShowHorzLines = 32,
		ShowVertLines = 64,
		ShowRecordPreview = 128,
		ShowFocusedFrame = 256,
		ShowEmptyRowImage = 512,
		ScaleRowHeaderPanel = 1024,
		UsePaintStyles = 2048, DrawBorderTop = 4096, DrawRowHeaders = 8192, DrawCells = 16384, ShowRootCategories = 32768
	}
}
