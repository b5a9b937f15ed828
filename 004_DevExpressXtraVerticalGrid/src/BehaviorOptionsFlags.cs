/*
 * Bit flags for grid behavior switches: each member is a distinct power of two from 1 to 2048, so
 * they combine with bitwise OR.
 */
using System;

namespace DevExpress.XtraVerticalGrid {
	[Flags]
	public enum BehaviorOptionsFlags {
		None = 0,
		Editable = 1,
		AutoSelectAllInEditor = 2,
		SmartExpand = 4,
		RecordsMouseWheel = 8,
		ResizeRowHeaders = 16,
		ResizeHeaderPanel = 32,
		ResizeRowValues = 64,
		DragRowHeaders = 128,
		PreserveChildRows = 256,
		UseTabKey = 512,
		UseEnterAsTab = 1024,
		AutoFocusNewRecord = 2048
	}
}
