/*
 * Plain enumeration of grid locations; members count from 0 in declaration order, so None is the
 * default value.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum HitInfoTypeEnum {
		None, Empty, Row, HeaderCell, MultiEditorCellSeparator, ExpandButton,
		HeaderCellImage, HeaderCellSortShape, HeaderCellFilterButton, ValueCell, Border, 
		CustomizationForm, OutLeftSide, OutRightSide, OutTopSide, OutBottomSide, 
		HeaderSeparator, RowEdge, RecordValueEdge, BandEdge, HorzScrollBar, VertScrollBar, GripPlace
	}
}
