// Stand-in for DevExpress's library, written from the program's callers: the rows of the vertical grid and their
// properties (caption, field name, editor and value).
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows {
	/// <summary>
	/// Rows of a vertical grid form a tree through VGridRows. A change to a row, or to any of its
	/// cell properties, reaches the grid's LayoutChanged through the row's Changed method, and only
	/// once the row has a grid. Adding a row hands the collection's grid down its whole subtree; a
	/// child collection takes its grid from its owning row. Clearing detaches every row and calls
	/// RowsRemoved.
	/// </summary>
	public class RowPropertiesChangingArgs : EventArgs { }

	/// <summary>
	/// What one cell shows and edits; a change is reported to its row (IRowChangeListener), which repaints the grid.
	/// </summary>
	public class RowProperties {
		internal IRowChangeListener listener;
		object value;
		string fieldName = "", caption = "";
		RepositoryItem rowEdit;
		int imageIndex = -1;

		public RowProperties() { }
		protected RowProperties(string fieldName) { this.fieldName = fieldName; }

		public object Value { get { return value; } set { this.value = value; Changed(RowChangeTypeEnum.Value); } }
		public string FieldName { get { return fieldName; } set { fieldName = value; Changed(RowChangeTypeEnum.FieldName); } }
		public string Caption { get { return caption; } set { caption = value; Changed(RowChangeTypeEnum.Caption); } }
		public RepositoryItem RowEdit { get { return rowEdit; } set { rowEdit = value; Changed(RowChangeTypeEnum.RowEdit); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(RowChangeTypeEnum.ImageIndex); } }
		public BaseRow Row { get { return listener != null ? listener.Row : null; } }

		void Changed(RowChangeTypeEnum changeType) {
			if(listener != null) listener.RowPropertiesChanged(this, changeType);
		}
	}

	public class MultiEditorRowProperties : RowProperties {
		public MultiEditorRowProperties(string fieldName) : base(fieldName) { }
	}

	public abstract class BaseRow : IRowChangeListener {
		internal VGridControl grid;
		internal BaseRow parentRow;
		internal bool expanded = true;
		readonly VGridRows childRows;
		readonly RowProperties properties = new RowProperties();
		bool visible = true;
		int height;

		protected BaseRow() {
			childRows = new VGridRows(null, this);
			properties.listener = this;
		}

		public virtual RowProperties Properties { get { return properties; } }
		public VGridRows ChildRows { get { return childRows; } }
		public bool HasChildren { get { return childRows.Count > 0; } }
		public BaseRow ParentRow { get { return parentRow; } }
		public object Tag { get; set; }
		public string Name { get; set; } = "";
		public ViewStyleEx Style { get; set; }
		public TreeButtonType TreeButtonType { get { return TreeButtonType.TreeViewButton; } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		/// <summary>
		/// 0 until set; AdjustRowSize sizes rows to their text.
		/// </summary>
		public int Height { get { return height; } set { height = value; Changed(); } }

		internal void Changed() {
			if(grid != null) grid.LayoutChanged();
		}

		BaseRow IRowChangeListener.Row { get { return this; } }
		void IRowChangeListener.RowPropertiesChanged(RowProperties prop, RowChangeTypeEnum changeType) { Changed(); }
		void IRowChangeListener.RowPropertiesChanging(RowProperties prop, RowPropertiesChangingArgs args) { }
	}

	public class EditorRow : BaseRow {
		public EditorRow() { }
		public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
		public int MaxCaptionLineCount { get; set; } = 1;
	}

	public class CategoryRow : BaseRow {
		public CategoryRow() { }
		public CategoryRow(string caption) { Properties.Caption = caption; }
		public RowOptions Options { get; set; }
	}

	public class MultiEditorRowPropertiesCollection {
		readonly MultiEditorRow row;
		internal readonly List<MultiEditorRowProperties> list = new List<MultiEditorRowProperties>();
		internal MultiEditorRowPropertiesCollection(MultiEditorRow row) { this.row = row; }
		public MultiEditorRowProperties this[int index] { get { return list[index]; } }
		public void Add(MultiEditorRowProperties properties) {
			properties.listener = row;
			list.Add(properties);
			row.Changed();
		}
	}

	/// <summary>
	/// One row of several cells, each with its own properties; Properties is the first cell's.
	/// </summary>
	public class MultiEditorRow : BaseRow {
		readonly MultiEditorRowPropertiesCollection propertiesCollection;
		public MultiEditorRow() { propertiesCollection = new MultiEditorRowPropertiesCollection(this); }
		public MultiEditorRowPropertiesCollection PropertiesCollection { get { return propertiesCollection; } }
		public override RowProperties Properties { get { return propertiesCollection.list.Count > 0 ? propertiesCollection.list[0] : null; } }
	}

	/// <summary>
	/// The grid's top rows or a row's child rows; the name indexer searches the whole tree below.
	/// </summary>
	public class VGridRows : IEnumerable {
		readonly VGridControl grid;
		readonly BaseRow owner;
		internal readonly List<BaseRow> list = new List<BaseRow>();
		internal VGridRows(VGridControl grid, BaseRow owner) {
			this.grid = grid;
			this.owner = owner;
		}
		public int Count { get { return list.Count; } }
		public BaseRow this[int index] { get { return list[index]; } }
		public BaseRow this[string name] {
			get {
				foreach(BaseRow row in list) {
					BaseRow found = row.Name == name ? row : row.ChildRows[name];
					if(found != null) return found;
				}
				return null;
			}
		}
		VGridControl Grid { get { return owner != null ? owner.grid : grid; } }
		public void Add(BaseRow row) {
			row.parentRow = owner;
			list.Add(row);
			SetGrid(row, Grid);
			if(Grid != null) Grid.LayoutChanged();
		}
		public void Clear() {
			foreach(BaseRow row in list) SetGrid(row, null);
			list.Clear();
			if(Grid != null) Grid.RowsRemoved();
		}
		internal static void SetGrid(BaseRow row, VGridControl grid) {
			row.grid = grid;
			foreach(BaseRow child in row.ChildRows.list) SetGrid(child, grid);
		}
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}
}
