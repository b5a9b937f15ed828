// Stand-in for DevExpress's library, written from the program's callers: the columns of the tree list.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Columns {
	[Flags]
	public enum ColumnOptions { ReadOnly = 1, NonEditable = 2, Sort = 4 }

	/// <summary>
	/// A column shows its FieldName's node values when VisibleIndex is 0 or more.
	/// </summary>
	public class TreeListColumn {
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public string Name { get; set; } = "";
		public ColumnOptions Options { get; set; }
		public int Width { get; set; } = 75;
		public int VisibleIndex { get; set; } = -1;
	}

	public class TreeListColumnCollection {
		internal readonly List<TreeListColumn> list = new List<TreeListColumn>();
		public void AddRange(TreeListColumn[] columns) { list.AddRange(columns); }
	}
}
