// Stand-in for ComponentOne's C1FlexGrid library, written from the program's callers:
// rows, columns, their collections and the outline nodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>What rows and columns share: their place, style, editing and visibility.</summary>
	public class RowCol
	{
		internal C1FlexGridBase grid;
		internal int index;
		internal int size = -1;
		internal CellStyle style;
		bool visible = true;

		public int Index { get { return index; } }
		public IDictionary DataMap { get; set; }
		public string ComboList { get; set; }
		public Control Editor { get; set; }
		public bool AllowEditing { get; set; } = true;

		public bool Visible
		{
			get { return visible; }
			set { visible = value; grid?.Changed(true); }
		}

		public CellStyle Style
		{
			get { return style; }
			set { style = value; grid?.Changed(false); }
		}

		/// <summary>The row's or column's own style, made on first use.</summary>
		public CellStyle StyleNew
		{
			get { return style ?? (style = new CellStyle(grid?.Styles)); }
		}
	}

	public class Row : RowCol
	{
		internal Dictionary<Column, object> data = new Dictionary<Column, object>();
		internal Dictionary<Column, CheckEnum> checks;
		internal DataRowView record;
		internal int dataIndex = -1, level, depth;
		internal bool sel, isNode, collapsed;
		Node node;

		internal Row(C1FlexGridBase grid) { this.grid = grid; }

		public object UserData { get; set; }
		public bool AllowMerging { get; set; }
		public int DataIndex { get { return dataIndex; } }
		public Node Node { get { return node ?? (node = new Node(this)); } }

		public bool IsNode
		{
			get { return isNode; }
			set { isNode = value; grid.Changed(true); }
		}

		public bool Selected
		{
			get { return grid.IsSelected(this); }
			set { sel = value; grid.Changed(false); }
		}

		public object this[int col]
		{
			get { return grid[index, col]; }
			set { grid[index, col] = value; }
		}

		public object this[string col]
		{
			get { return grid[index, col]; }
			set { grid[index, col] = value; }
		}

		public void Move(int newIndex) { grid.Rows.Move(this, newIndex); }
	}

	public class Column : RowCol
	{
		string name = string.Empty;
		internal string caption, format, field;
		internal TextAlignEnum? align, alignFixed;

		internal Column(C1FlexGridBase grid) { this.grid = grid; }

		public string Name
		{
			get { return name; }
			set { name = value ?? string.Empty; }
		}

		public string Caption
		{
			get { return caption ?? name; }
			set { caption = value; grid.Changed(false); }
		}

		public Type DataType { get; set; }

		public TextAlignEnum TextAlign
		{
			get { return align ?? TextAlignEnum.LeftCenter; }
			set { align = value; grid.Changed(false); }
		}

		public TextAlignEnum TextAlignFixed
		{
			get { return alignFixed ?? TextAlignEnum.LeftCenter; }
			set { alignFixed = value; grid.Changed(false); }
		}

		public int WidthDisplay
		{
			get { return size >= 0 ? size : C1FlexGridBase.DefaultColWidth; }
			set { size = Math.Max(0, value); grid.Changed(false); }
		}

		public void Move(int newIndex) { grid.Cols.Move(this, newIndex); }
	}

	/// <summary>A row seen as a node of the outline tree.</summary>
	public class Node
	{
		readonly Row row;

		internal Node(Row row) { this.row = row; }

		public Row Row { get { return row; } }
		public object Key { get; set; }
		public int Children { get { return row.grid.CountChildren(row); } }

		public int Level
		{
			get { return row.level; }
			set { row.level = value; row.grid.Changed(true); }
		}

		public bool Expanded
		{
			get { return !row.collapsed; }
			set { row.collapsed = !value; row.grid.Changed(true); }
		}
	}

	public class GridTree
	{
		public int Column { get; set; } = -1;
		public TreeStyleFlags Style { get; set; } = TreeStyleFlags.Complete;
		public Color LineColor { get; set; } = Color.DarkGray;
		public int Indent { get; set; } = 16;
	}

	public class RowColCollection : IEnumerable
	{
		internal C1FlexGridBase grid;

		internal virtual IList Items { get { return null; } }
		internal virtual void SetCount(int count) { }

		public int Count
		{
			get { return Items.Count; }
			set { SetCount(value); }
		}

		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
	}

	public class RowCollection : RowColCollection
	{
		internal readonly List<Row> list = new List<Row>();
		readonly bool snapshot;

		internal RowCollection(C1FlexGridBase grid, IEnumerable<Row> rows)
		{
			this.grid = grid;
			if (rows != null)
			{
				snapshot = true;
				list.AddRange(rows);
			}
		}

		/// <summary>The rows, brought up to date with the bound data first.</summary>
		internal List<Row> List
		{
			get
			{
				if (!snapshot) grid.Sync();
				return list;
			}
		}

		internal override IList Items { get { return List; } }
		internal override void SetCount(int count) { if (!snapshot) grid.SetRowCount(count); }

		public Row this[int index] { get { return List[index]; } }
		public int Fixed { get { return snapshot ? 0 : grid.fixedRows; } }
		public int DefaultSize { get; set; } = -1;
		public RowCollection Selected { get { return new RowCollection(grid, List.FindAll(grid.IsSelected)); } }

		public Row Add() { return grid.InsertRow(-1); }
		public Row Insert(int index) { return grid.InsertRow(index); }
		public void Remove(int index) { grid.RemoveRow(index); }
		public void Remove(Row row) { grid.RemoveRow(row.Index); }

		public Node InsertNode(int index, int level)
		{
			Row row = Insert(index);
			row.isNode = true;
			row.Node.Level = level;
			return row.Node;
		}

		internal void Move(Row row, int newIndex)
		{
			List.Remove(row);
			list.Insert(Math.Min(Math.Max(newIndex, grid.fixedRows), list.Count), row);
			grid.StructureChanged();
		}

		internal void Renumber()
		{
			for (int i = 0; i < list.Count; i++) list[i].index = i;
		}
	}

	public class ColumnCollection : RowColCollection
	{
		internal List<Column> list = new List<Column>();

		internal ColumnCollection(C1FlexGridBase grid) { this.grid = grid; }

		internal override IList Items { get { return list; } }

		internal override void SetCount(int count)
		{
			while (list.Count < count) list.Add(new Column(grid));
			if (list.Count > count) list.RemoveRange(count, list.Count - count);
			grid.fixedCols = Math.Min(grid.fixedCols, count);
			Renumber();
			grid.Changed(true);
		}

		public Column this[int index] { get { return list[index]; } }

		/// <summary>The column of that name, or null.</summary>
		public Column this[string name]
		{
			get
			{
				if (string.IsNullOrEmpty(name)) return null;
				return list.Find(c => c.Name == name) ?? list.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
			}
		}

		public bool Contains(string name) { return this[name] != null; }

		public Column Add()
		{
			SetCount(list.Count + 1);
			return list[list.Count - 1];
		}

		internal void Move(Column col, int newIndex)
		{
			list.Remove(col);
			list.Insert(Math.Min(Math.Max(newIndex, 0), list.Count), col);
			Renumber();
			grid.Changed(true);
		}

		internal void Renumber()
		{
			for (int i = 0; i < list.Count; i++) list[i].index = i;
		}
	}
}
