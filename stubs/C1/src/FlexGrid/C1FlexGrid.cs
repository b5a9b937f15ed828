// Stand-in for ComponentOne's C1FlexGrid library, written from the program's callers:
// the grid's data (unbound cells or a bound DataTable/DataView), its cursor and selection,
// outline, sorting and cell editing. Painting and input are in C1FlexGrid.View.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : C1FlexGridBase
	{
	}

	public partial class C1FlexGridBase : Control, ISupportInitialize
	{
		internal const int DefaultColWidth = 70;

		readonly RowCollection rows;
		readonly ColumnCollection cols;
		CellStyleCollection styles;
		/// <summary>
		/// fixedCols starts at 0 in this stub, while a new C1 grid starts with one fixed column as
		/// well as one fixed row.
		/// </summary>
		internal int fixedRows = 1, fixedCols;
		int row = -1, col = -1, rowSel = -1, colSel = -1;
		Row current;
		bool initializing, redraw = true;
		object dataSource;
		string dataMember;
		DataView view;
		bool dirty;
		ListChangedEventArgs lastChange;
		DataRowView pending;
		List<int> shown;

		internal C1FlexGridBase()
		{
			rows = new RowCollection(this, null);
			cols = new ColumnCollection(this);
			// As the grid comes unbound: 50 rows, the first of them fixed.
			for (int i = 0; i < 50; i++)
				rows.list.Add(new Row(this));
			rows.Renumber();
			Tree = new GridTree();
			InitView();
		}

		#region Events
		public event RangeEventHandler BeforeRowColChange;
		public event RangeEventHandler AfterRowColChange;
		public event RangeEventHandler AfterSelChange;
		public event EventHandler SelChange;
		public event RowColEventHandler BeforeEdit;
		public event ValidateEditEventHandler ValidateEdit;
		public event RowColEventHandler AfterEdit;
		public event RowColEventHandler CellButtonClick;
		public event RowColEventHandler ComboCloseUp;
		public event KeyEditEventHandler KeyDownEdit;
		public event OwnerDrawCellEventHandler OwnerDrawCell;
		public event ListChangedEventHandler AfterDataRefresh;
		#endregion

		#region Settings kept for the designer and the painting
		/// <summary>
		/// Several of these settings are only stored and read nowhere here: AllowDragging,
		/// AllowResizing, AllowFreezing, EditOptions, ShowErrors, ShowCursor, ShowSort, ScrollTips,
		/// AutoResize and AutoClipboard. So the user cannot drag or resize columns, and no sort
		/// glyph is drawn, unlike in C1.
		/// </summary>
		public SelectionModeEnum SelectionMode { get; set; }
		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowResizingEnum AllowResizing { get; set; }
		public AllowSortingEnum AllowSorting { get; set; } = AllowSortingEnum.SingleColumn;
		public AllowMergingEnum AllowMerging { get; set; }
		public AllowFreezingEnum AllowFreezing { get; set; }
		public bool AllowEditing { get; set; } = true;
		public bool ExtendLastCol { get; set; }
		public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
		public KeyActionEnum KeyActionTab { get; set; } = KeyActionEnum.None;
		public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
		public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; } = Util.BaseControls.BorderStyleEnum.Fixed3D;
		public FocusRectEnum FocusRect { get; set; }
		public HighLightEnum HighLight { get; set; }
		public AutoSearchEnum AutoSearch { get; set; }
		public DrawModeEnum DrawMode { get; set; }
		public EditFlags EditOptions { get; set; }
		public bool ShowErrors { get; set; }
		public bool ShowCursor { get; set; }
		public bool ShowSort { get; set; } = true;
		public bool ScrollTips { get; set; }
		public bool AutoResize { get; set; }
		public bool AutoClipboard { get; set; }
		public bool AutoGenerateColumns { get; set; } = true;
		public GridTree Tree { get; private set; }
		#endregion

		public RowCollection Rows { get { return rows; } }
		public ColumnCollection Cols { get { return cols; } }

		public CellStyleCollection Styles
		{
			get
			{
				if (styles == null) Styles = new CellStyleCollection(null);
				return styles;
			}
			set
			{
				styles = value;
				styles.grid = this;
				Changed(false);
			}
		}

		public bool Redraw
		{
			get { return redraw; }
			set
			{
				redraw = value;
				Changed(true);
			}
		}

		/// <summary>The designer's column layout: "count,fixed,...,Columns:0{Width:23;Name:"ID";...}\t1{...}\t".</summary>
		public string ColumnInfo
		{
			// ColumnInfo can only be set in this stub, not read back as in C1. Only the keys named
			// in the switch below are applied, and any other key in the designer's text is
			// skipped.
			set
			{
				int at = value.IndexOf("Columns:", StringComparison.Ordinal);
				string[] head = (at < 0 ? value : value.Substring(0, at)).Split(',');
				cols.list.Clear();
				cols.SetCount(int.Parse(head[0]));
				fixedCols = Math.Min(head.Length > 1 ? int.Parse(head[1]) : 0, cols.list.Count);
				if (at < 0) return;
				foreach (string item in value.Substring(at + 8).Split('\t'))
				{
					int open = item.IndexOf('{');
					int i;
					if (open <= 0 || !int.TryParse(item.Substring(0, open), out i) || i >= cols.list.Count) continue;
					Column c = cols.list[i];
					foreach (KeyValuePair<string, string> pair in Properties(item.Substring(open + 1).TrimEnd('}')))
					{
						TextAlignEnum align;
						switch (pair.Key)
						{
							case "Width": c.size = int.Parse(pair.Value); break;
							case "Name": c.Name = pair.Value; break;
							case "Caption": c.caption = pair.Value; break;
							case "DataType": c.DataType = Type.GetType(pair.Value); break;
							case "Visible": c.Visible = bool.Parse(pair.Value); break;
							case "Format": c.format = pair.Value; break;
							case "AllowEditing": c.AllowEditing = bool.Parse(pair.Value); break;
							case "ComboList": c.ComboList = pair.Value; break;
							case "TextAlign": if (Enum.TryParse(pair.Value, out align)) c.align = align; break;
							case "TextAlignFixed": if (Enum.TryParse(pair.Value, out align)) c.alignFixed = align; break;
						}
					}
				}
				Changed(true);
			}
		}

		/// <summary>Splits "Key:Value;Key:"Value";..." into pairs, keeping quoted semicolons.</summary>
		internal static IEnumerable<KeyValuePair<string, string>> Properties(string text)
		{
			var part = new System.Text.StringBuilder();
			bool quoted = false;
			for (int i = 0; i <= text.Length; i++)
			{
				char ch = i < text.Length ? text[i] : ';';
				if (ch == '"') quoted = !quoted;
				if (ch != ';' || quoted)
				{
					part.Append(ch);
					continue;
				}
				string s = part.ToString();
				part.Clear();
				int colon = s.IndexOf(':');
				if (colon > 0) yield return new KeyValuePair<string, string>(s.Substring(0, colon).Trim(), s.Substring(colon + 1).Trim().Trim('"'));
			}
		}

		#region Cells
		public object this[int row, int col]
		{
			get { return GetCell(row, col); }
			set { SetCell(row, col, value); }
		}

		public object this[int row, string col]
		{
			get { return GetCell(row, ColIndex(col)); }
			set { SetCell(row, ColIndex(col), value); }
		}

		public object GetData(int row, string col) { return this[row, col]; }

		int ColIndex(string name)
		{
			Column c = cols[name];
			if (c == null) throw new ArgumentException("There is no column named '" + name + "'.");
			return c.index;
		}

		object GetCell(int r, int c)
		{
			Row rw = rows.List[r];
			Column cl = cols.list[c];
			if (r == 0 && fixedRows > 0) return cl.Caption;
			if (rw.record != null && cl.field != null) return rw.record[cl.field];
			object value;
			rw.data.TryGetValue(cl, out value);
			return value;
		}

		void SetCell(int r, int c, object value)
		{
			Row rw = rows.List[r];
			Column cl = cols.list[c];
			if (r == 0 && fixedRows > 0)
			{
				cl.Caption = Convert.ToString(value);
				return;
			}
			// The value is converted to the column's DataType, as C1 does, so that typed text finds its key in a DataMap; a
			// value that is a key of the map already is kept as it is.
			if (cl.DataMap == null || value == null || !cl.DataMap.Contains(value)) value = Coerce(value, cl.DataType);
			if (rw.record != null && cl.field != null) rw.record[cl.field] = value ?? DBNull.Value;
			else rw.data[cl] = value;
			Changed(false);
		}

		/// <summary>Converts a value, most often typed text, to the column's type; a value that won't convert is kept as it is.</summary>
		static object Coerce(object value, Type type)
		{
			if (type == null || value == null || value is DBNull || type.IsInstanceOfType(value)) return value;
			try
			{
				string text = value as string;
				if (text == null) return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
				if (text.Trim().Length == 0) return null;
				// A check box column takes the numbers that code writes for it (AddItem's "1") as well as True and False.
				if (type == typeof(bool) && int.TryParse(text.Trim(), out int number)) return number != 0;
				return TypeDescriptor.GetConverter(type).ConvertFrom(null, CultureInfo.CurrentCulture, text.Trim());
			}
			catch (Exception)
			{
				return value;
			}
		}

		/// <summary>The text a cell shows: its DataMap entry, formatted by the column's Format.</summary>
		internal string GetDataDisplay(int r, int c)
		{
			object value = GetCell(r, c);
			Column cl = cols.list[c];
			if (r < fixedRows) return Convert.ToString(value);
			if (cl.DataMap != null && value != null && !(value is DBNull))
			{
				try
				{
					if (cl.DataMap.Contains(value)) value = cl.DataMap[value];
				}
				catch (Exception) { }
			}
			if (value == null || value is DBNull) return string.Empty;
			string format = rows.List[r].style?.format ?? cl.style?.format ?? cl.format;
			IFormattable formattable = value as IFormattable;
			return formattable != null && !string.IsNullOrEmpty(format) ? formattable.ToString(format, null) : value.ToString();
		}

		public CellRange GetCellRange(int row, int col) { return new CellRange(this, row, col, row, col); }

		public CellRange Selection { get { Sync(); return new CellRange(this, row, col, rowSel, colSel); } }

		/// <summary>The index of the first row from <paramref name="start"/> whose cell in <paramref name="col"/> holds the value, or -1.</summary>
		public int FindRow(object value, int start, int col, bool caseSensitive)
		{
			List<Row> l = rows.List;
			for (int i = Math.Max(start, 0); i < l.Count; i++)
			{
				object cell = GetCell(i, col);
				if (Equals(cell, value)) return i;
				if (cell != null && value != null && string.Compare(cell.ToString(), value.ToString(), !caseSensitive, CultureInfo.CurrentCulture) == 0) return i;
			}
			return -1;
		}

		public void Clear()
		{
			foreach (Row r in rows.List.Skip(fixedRows))
			{
				r.data.Clear();
				r.checks = null;
			}
			Changed(false);
		}
		#endregion

		#region Rows
		public Row AddItem(string item)
		{
			Row r = InsertRow(-1);
			string[] parts = item.Split('\t');
			for (int c = 0; c < parts.Length && c < cols.list.Count; c++) SetCell(r.index, c, parts[c]);
			return r;
		}

		public Row AddItem(params object[] items)
		{
			Row r = InsertRow(-1);
			for (int c = 0; c < items.Length && c < cols.list.Count; c++) SetCell(r.index, c, items[c]);
			return r;
		}

		public void RemoveItem(int index) { RemoveRow(index); }

		/// <summary>Adds a row at the index (-1: at the end); a bound grid adds a record to its data.</summary>
		internal Row InsertRow(int index)
		{
			List<Row> l = rows.List;
			if (view != null)
			{
				EndPending();
				pending = view.AddNew();
				return rows.List.Find(r => r.record == pending);
			}
			Row row = new Row(this);
			l.Insert(index < 0 || index > l.Count ? l.Count : index, row);
			StructureChanged();
			return row;
		}

		internal void RemoveRow(int index)
		{
			Row r = rows.List[index];
			if (r.record == null)
			{
				rows.list.RemoveAt(index);
				StructureChanged();
			}
			else if (r.record == pending)
			{
				pending = null;
				r.record.CancelEdit();
			}
			else r.record.Delete();
		}

		internal void SetRowCount(int count)
		{
			if (view != null) return;
			List<Row> l = rows.List;
			while (l.Count < count) l.Add(new Row(this));
			if (l.Count > count) l.RemoveRange(count, l.Count - count);
			fixedRows = Math.Min(fixedRows, count);
			StructureChanged();
		}

		internal void StructureChanged()
		{
			rows.Renumber();
			Changed(true);
			KeepCursor();
		}

		/// <summary>After rows come or go, the cursor stays on its row, or on the nearest one.</summary>
		void KeepCursor()
		{
			List<Row> l = rows.list;
			int r = current != null && current.index < l.Count && l[current.index] == current ? current.index : Math.Min(row, l.Count - 1);
			if (r < fixedRows && l.Count <= fixedRows) r = -1;
			if (r != row || (r >= 0 && l[r] != current)) MoveTo(r, col, r, col);
		}

		internal int CountChildren(Row node)
		{
			if (!node.isNode) return 0;
			List<Row> l = rows.List;
			int count = 0;
			bool own = true;
			for (int i = node.index + 1; i < l.Count; i++)
			{
				if (!l[i].isNode)
				{
					if (own) count++;
					continue;
				}
				if (l[i].level <= node.level) break;
				own = false;
				if (l[i].level == node.level + 1) count++;
			}
			return count;
		}

		/// <summary>The scrollable rows that show: visible, and under no collapsed node. Also works out each row's tree depth.</summary>
		internal List<int> Shown()
		{
			if (shown != null) return shown;
			List<Row> l = rows.List;
			var list = new List<int>();
			int hide = -1, last = -1;
			for (int i = fixedRows; i < l.Count; i++)
			{
				Row r = l[i];
				if (r.isNode)
				{
					if (hide >= 0 && r.level <= hide) hide = -1;
					last = r.depth = r.level;
				}
				else r.depth = last + 1;
				if (hide >= 0) continue;
				if (r.isNode && r.collapsed) hide = r.level;
				if (r.Visible) list.Add(i);
			}
			return shown = list;
		}

		internal void Changed(bool structure)
		{
			if (structure) shown = null;
			if (redraw && !initializing && IsHandleCreated) Invalidate();
		}
		#endregion

		#region Sorting
		/// <summary>
		/// Only the Ascending bit is read, so any flags without it sort descending. Flags such as
		/// IgnoreCase or AsDisplayed change nothing here, unlike in C1.
		/// </summary>
		public void Sort(SortFlags flags, int col) { SortBy(col, (flags & SortFlags.Ascending) != 0); }

		void SortBy(int c, bool ascending)
		{
			FinishEditing();
			Column cl = cols.list[c];
			if (view != null)
			{
				if (cl.field == null) return;
				EndPending();
				view.Sort = "[" + cl.field + "]" + (ascending ? " ASC" : " DESC");
				return;
			}
			List<Row> l = rows.List;
			List<Row> data = l.Skip(fixedRows).ToList();
			IEnumerable<Row> sorted = ascending ? data.OrderBy(r => GetCell(r.index, c), ValueComparer.Instance) : data.OrderByDescending(r => GetCell(r.index, c), ValueComparer.Instance);
			sorted = sorted.ToList();
			l.RemoveRange(fixedRows, data.Count);
			l.AddRange(sorted);
			StructureChanged();
		}

		class ValueComparer : IComparer<object>
		{
			internal static readonly ValueComparer Instance = new ValueComparer();

			public int Compare(object a, object b)
			{
				bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
				if (aNull || bNull) return aNull == bNull ? 0 : aNull ? -1 : 1;
				if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
				return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
			}
		}
		#endregion

		#region Data binding
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Bind();
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value;
				Bind();
			}
		}

		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember;
			Bind();
		}

		/// <summary>Binds to the DataSource (a DataTable, DataView, or DataSet with DataMember): one column per field, one row per record.</summary>
		public void Bind()
		{
			FinishEditing();
			EndPending();
			if (view != null) view.ListChanged -= OnListChanged;
			object source = dataSource;
			DataSet set = source as DataSet;
			if (set != null) source = !string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember) ? set.Tables[dataMember] : null;
			// Only a DataTable, a DataView, or a DataSet table named by DataMember binds here. Any
			// other source, such as a list or a BindingSource that C1 would bind to, leaves the
			// grid unbound.
			view = source is DataTable ? ((DataTable)source).DefaultView : source as DataView;
			if (view == null)
			{
				foreach (Column c in cols.list) c.field = null;
				if (rows.list.Any(r => r.record != null)) rows.list.RemoveRange(fixedRows, rows.list.Count - fixedRows);
				StructureChanged();
				return;
			}
			view.ListChanged += OnListChanged;
			DataColumnCollection fields = view.Table.Columns;
			// A table that has no fields yet keeps the columns that the grid was given.
			if (AutoGenerateColumns && fields.Count > 0)
			{
				List<Column> list = cols.list.Take(fixedCols).ToList();
				foreach (DataColumn field in fields)
				{
					Column c = cols.list.Skip(fixedCols).FirstOrDefault(x => string.Equals(x.Name, field.ColumnName, StringComparison.OrdinalIgnoreCase));
					if (c == null) c = new Column(this) { Name = field.ColumnName, caption = field.Caption };
					list.Add(c);
				}
				cols.list = list;
				cols.Renumber();
			}
			foreach (Column c in cols.list.Skip(fixedCols))
			{
				c.field = fields.Contains(c.Name) ? fields[c.Name].ColumnName : null;
				if (c.field != null) c.DataType = fields[c.field].DataType;
			}
			lastChange = new ListChangedEventArgs(ListChangedType.Reset, -1);
			dirty = true;
			Sync();
		}

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged)
			{
				Changed(false);
				return;
			}
			// A field added or removed (as a table's columns come in at its EndInit) binds the columns anew.
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				Bind();
				return;
			}
			lastChange = e;
			dirty = true;
			Changed(true);
		}

		/// <summary>Brings the rows up to date with the bound records, which may have changed in batches since.</summary>
		internal void Sync()
		{
			if (!dirty || view == null) return;
			dirty = false;
			var old = new Dictionary<DataRow, Row>();
			foreach (Row r in rows.list)
				if (r.record != null) old[r.record.Row] = r;
			rows.list.RemoveRange(fixedRows, rows.list.Count - fixedRows);
			for (int i = 0; i < view.Count; i++)
			{
				DataRowView record = view[i];
				Row r;
				if (!old.TryGetValue(record.Row, out r)) r = new Row(this);
				r.record = record;
				r.dataIndex = i;
				rows.list.Add(r);
			}
			rows.Renumber();
			Changed(true);
			if (row < fixedRows && rows.list.Count > fixedRows) MoveTo(fixedRows, col, fixedRows, col);
			else KeepCursor();
			if (!initializing) AfterDataRefresh?.Invoke(this, lastChange);
		}

		/// <summary>Commits a record that Rows.Add started, once the cursor leaves it.</summary>
		void EndPending()
		{
			DataRowView record = pending;
			pending = null;
			if (record == null) return;
			try
			{
				record.EndEdit();
			}
			catch (Exception)
			{
				record.CancelEdit();
			}
		}
		#endregion

		#region Cursor and selection
		public int Row
		{
			get { Sync(); return row; }
			set { Select(value, col < 0 && cols.list.Count > fixedCols ? fixedCols : col); }
		}

		/// <summary>Puts the cursor on a cell; in ListBox mode its row becomes the one selected row.</summary>
		public void Select(int row, int col)
		{
			Sync();
			if (row < -1 || row >= rows.list.Count) throw new ArgumentOutOfRangeException("row");
			foreach (Row r in rows.list) r.sel = false;
			if (row >= fixedRows && SelectionMode == SelectionModeEnum.ListBox) rows.list[row].sel = true;
			if (row != this.row || col != this.col) MoveTo(row, col, row, col);
			else Changed(false);
		}

		internal bool IsSelected(Row r)
		{
			if (r.index < fixedRows || r.index >= rows.list.Count || rows.list[r.index] != r) return false;
			if (r.sel) return true;
			if (SelectionMode == SelectionModeEnum.ListBox || row < fixedRows) return false;
			return r.index >= Math.Min(row, rowSel) && r.index <= Math.Max(row, rowSel);
		}

		/// <summary>Moves the cursor, raising the events for it; BeforeRowColChange may cancel.</summary>
		internal bool MoveTo(int r, int c, int rs, int cs)
		{
			Row target = r >= 0 ? rows.list[r] : null;
			CellRange before = new CellRange(this, row, col, rowSel, colSel), after = new CellRange(this, r, c, rs, cs);
			bool moved = r != row || c != col || target != current;
			if (moved && !initializing && BeforeRowColChange != null)
			{
				var e = new RangeEventArgs(before, after);
				BeforeRowColChange(this, e);
				if (e.Cancel) return false;
			}
			FinishEditing();
			if (target != null && (target.index >= rows.list.Count || rows.list[target.index] != target)) return false;
			if (pending != null && (target == null || target.record != pending)) EndPending();
			row = r;
			col = c;
			rowSel = rs;
			colSel = cs;
			current = row >= 0 ? rows.list[row] : null;
			Changed(false);
			if (row >= 0) ShowCell(row, Math.Max(col, 0));
			if (initializing) return true;
			if (moved) AfterRowColChange?.Invoke(this, new RangeEventArgs(before, after));
			SelChange?.Invoke(this, EventArgs.Empty);
			AfterSelChange?.Invoke(this, new RangeEventArgs(before, after));
			return true;
		}
		#endregion

		#region Editing
		Control editor;
		EditBox textEditor;
		EditCombo comboEditor;
		int editRow, editCol;
		bool editing, ending;

		/// <summary>The control editing a cell, while an edit is open.</summary>
		public Control Editor { get { return editing || ending ? editor : null; } }

		bool CanEdit(int r, int c)
		{
			if (!AllowEditing || r < fixedRows || c < fixedCols || r >= rows.List.Count || c >= cols.list.Count) return false;
			string list = cols.list[c].ComboList;
			return cols.list[c].AllowEditing && rows.list[r].AllowEditing && (list == null || list.Trim() != "...");
		}

		bool IsCheck(int r, int c)
		{
			return cols.list[c].DataType == typeof(bool) || GetCell(r, c) is bool;
		}

		/// <summary>Opens the editor on a cell (a check box cell toggles instead); <paramref name="first"/> is a key typed to start it.</summary>
		internal bool StartEditing(int r, int c, char? first)
		{
			if (editing || !CanEdit(r, c)) return false;
			var e = new RowColEventArgs(r, c);
			BeforeEdit?.Invoke(this, e);
			if (e.Cancel) return false;
			if (IsCheck(r, c))
			{
				object value = GetCell(r, c);
				Commit(r, c, !(value is bool && (bool)value), true);
				return true;
			}
			Column cl = cols.list[c];
			object current = GetCell(r, c);
			editor = cl.Editor ?? rows.list[r].Editor;
			MethodInfo init = editor?.GetType().GetMethod("C1EditorInitialize");
			string list = cl.ComboList ?? rows.list[r].ComboList;
			if (editor != null)
			{
				if (init != null)
				{
					CellStyle style = Styles.Normal;
					var attributes = new Hashtable { { "BackColor", style.BackColor }, { "ForeColor", style.ForeColor }, { "Font", style.Font }, { "Format", cl.format } };
					init.Invoke(editor, new object[] { current, attributes });
				}
				else editor.Text = GetDataDisplay(r, c);
			}
			else if (cl.DataMap != null || (!string.IsNullOrEmpty(list) && !list.EndsWith("...", StringComparison.Ordinal)))
			{
				if (comboEditor == null)
				{
					comboEditor = new EditCombo();
					comboEditor.DropDownClosed += (s, a) => { if (editing) ComboCloseUp?.Invoke(this, new RowColEventArgs(editRow, editCol)); };
				}
				comboEditor.Items.Clear();
				if (cl.DataMap != null)
				{
					comboEditor.DropDownStyle = ComboBoxStyle.DropDownList;
					IDictionaryEnumerator en = cl.DataMap.GetEnumerator();
					while (en.MoveNext())
					{
						comboEditor.Items.Add(new MapItem(en.Key, en.Value));
						if (Equals(en.Key, current)) comboEditor.SelectedIndex = comboEditor.Items.Count - 1;
					}
				}
				else
				{
					comboEditor.DropDownStyle = list.StartsWith("|", StringComparison.Ordinal) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
					comboEditor.Items.AddRange(list.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
					comboEditor.SelectedItem = Convert.ToString(current);
					if (comboEditor.DropDownStyle == ComboBoxStyle.DropDown) comboEditor.Text = Convert.ToString(current);
				}
				editor = comboEditor;
			}
			else
			{
				editor = textEditor ?? (textEditor = new EditBox());
				editor.Text = first.HasValue ? first.Value.ToString() : current == null || current is DBNull ? string.Empty : current.ToString();
			}
			editRow = r;
			editCol = c;
			editing = true;
			if (editor.Parent != this) Controls.Add(editor);
			ShowCell(r, c);
			editor.Bounds = CellBounds(r, c);
			editor.GetType().GetMethod("C1EditorUpdateBounds", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(editor, new object[] { editor.Bounds });
			editor.Font = Styles.Normal.Font;
			editor.KeyDown += OnEditorKeyDown;
			editor.Leave += OnEditorLeave;
			editor.Visible = true;
			editor.BringToFront();
			editor.Focus();
			TextBox box = editor as TextBox;
			if (box != null) box.Select(box.Text.Length, 0);
			return true;
		}

		public void FinishEditing() { EndEdit(false); }

		void EndEdit(bool cancel)
		{
			if (!editing || ending) return;
			ending = true;
			object value = null;
			try
			{
				bool ok = !cancel;
				if (ok)
				{
					var e = new ValidateEditEventArgs(editRow, editCol);
					ValidateEdit?.Invoke(this, e);
					ok = !e.Cancel;
				}
				if (ok)
				{
					MethodInfo get = editor.GetType().GetMethod("C1EditorGetValue");
					MapItem item = comboEditor?.SelectedItem as MapItem;
					if (get != null) value = get.Invoke(editor, null);
					else if (editor == comboEditor && cols.list[editCol].DataMap != null) value = item != null ? item.Key : GetCell(editRow, editCol);
					else value = editor.Text;
				}
				editing = false;
				editor.KeyDown -= OnEditorKeyDown;
				editor.Leave -= OnEditorLeave;
				bool focused = editor.ContainsFocus;
				if (focused) Focus();
				editor.Visible = false;
				if (ok) Commit(editRow, editCol, value, false);
			}
			finally
			{
				editing = ending = false;
			}
		}

		void Commit(int r, int c, object value, bool validate)
		{
			if (validate)
			{
				var e = new ValidateEditEventArgs(r, c);
				ValidateEdit?.Invoke(this, e);
				if (e.Cancel) return;
			}
			try
			{
				SetCell(r, c, value);
			}
			catch (Exception)
			{
				return;
			}
			AfterEdit?.Invoke(this, new RowColEventArgs(r, c));
		}

		void OnEditorLeave(object sender, EventArgs e) { EndEdit(false); }

		void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			KeyDownEdit?.Invoke(this, new KeyEditEventArgs(editRow, e.KeyCode));
			if (!editing) return;
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				EndEdit(true);
				return;
			}
			MethodInfo finish = editor.GetType().GetMethod("C1EditorKeyDownFinishEdit");
			bool done = finish != null ? (bool)finish.Invoke(editor, new object[] { e })
				: e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || (editor == textEditor && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down));
			if (!done) return;
			e.Handled = e.SuppressKeyPress = true;
			EndEdit(false);
			MoveByKey(e.KeyCode, e.Shift);
		}

		class MapItem
		{
			internal readonly object Key, Value;
			internal MapItem(object key, object value) { Key = key; Value = value; }
			public override string ToString() { return Convert.ToString(Value); }
		}

		/// <summary>Editors that keep Enter, Tab and Escape for the grid instead of the form.</summary>
		class EditBox : TextBox
		{
			internal EditBox() { BorderStyle = System.Windows.Forms.BorderStyle.None; Visible = false; }
			protected override bool IsInputKey(Keys key) { return (key & Keys.KeyCode) == Keys.Tab || key == Keys.Enter || key == Keys.Escape || base.IsInputKey(key); }
		}

		class EditCombo : ComboBox
		{
			internal EditCombo() { Visible = false; }
			protected override bool IsInputKey(Keys key) { return (key & Keys.KeyCode) == Keys.Tab || key == Keys.Enter || key == Keys.Escape || base.IsInputKey(key); }
		}
		#endregion

		void ISupportInitialize.BeginInit() { initializing = true; }

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			Changed(true);
		}
	}
}
