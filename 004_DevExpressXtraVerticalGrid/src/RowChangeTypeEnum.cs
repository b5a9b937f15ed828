/*
 * Kinds of change passed to IRowChangeListener.RowPropertiesChanged. The members are unnumbered,
 * so they count up from 0 in declaration order, and inserting one shifts the numeric value of
 * every member after it.
 */
using System;

namespace DevExpress.XtraVerticalGrid {
	public enum RowChangeTypeEnum {
		Add, Delete, Move, RowAssigned, Index, Expanded, Options, StyleName, Visible, Height,
		MaxCaptionLineCount, Tag, Value, FormatType, Format, Caption, FieldName, SummaryFooter, 
		SummaryFooterStrFormat, SeparatorString, SeparatorKind, ImageIndex, RowEdit, 
		Width, CellWidth, FormatString, SortOrder, Name, ReadOnly, Enabled, TabStop, PropertiesAdded,
		PropertiesDeleted, PropertiesReplaced, PropertiesCleared, PropertiesAssigned,
		UserProperty1, UserProperty2, UserProperty3, UserProperty4, UserProperty5, 
		UserProperty6, UserProperty7, UserProperty8, UserProperty9, UserProperty10
	}
}
