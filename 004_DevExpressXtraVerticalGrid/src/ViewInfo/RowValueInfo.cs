/*
 * Holds one value cell's drawing state: the editor view info, focus flags, record index, alignment
 * and bounds. It starts with no editor and RecordIndex -1.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public class RowValueInfo : RowCellInfo {
		public BaseEditViewInfo EditorViewInfo;
		public bool Focused, DrawFocusFrame;
		public int RecordIndex;
		public HorzAlignment DefaultCellTextAlignment;
		public Rectangle Bounds;
		public BaseRowViewInfo RowViewInfo;
		public RowValueInfo() {
			EditorViewInfo = null;
			Focused = DrawFocusFrame = false;
			RecordIndex = -1;
			DefaultCellTextAlignment = HorzAlignment.Near;
			Bounds = Rectangle.Empty;
			RowViewInfo = null;
		}
		/// <summary>
		/// This dereferences EditorViewInfo, so the property needs EditorViewInfo set; the
		/// constructor leaves it null.
		/// </summary>
		public RepositoryItem Item { get { return EditorViewInfo.Item; } }
		public RowProperties Properties { 
			get { 
				// A MultiEditorRow supplies the PropertiesCollection entry at RowCellIndex; any
				// other row supplies its single Properties.
				return ((Row is MultiEditorRow) ? ((MultiEditorRow)Row).PropertiesCollection[RowCellIndex] : Row.Properties); 
			} 
		}
		/// <summary>
		/// This is true only when the error icon text is non-null and non-empty.
		/// </summary>
		public bool IsValidErrorIconText { get { return EditorViewInfo.ErrorIconText != null &&  EditorViewInfo.ErrorIconText.Length > 0; } }
	}
}
