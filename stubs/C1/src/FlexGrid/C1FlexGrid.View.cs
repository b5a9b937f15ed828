// Stand-in for ComponentOne's C1FlexGrid library, written from the program's callers:
// plain painting (text in ruled cells, the selection highlighted, the outline), scrolling,
// mouse and keyboard, sizing to content and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public partial class C1FlexGridBase
	{
		const int Glyph = 12, ButtonWidth = 16;
		VScrollBar vbar;
		HScrollBar hbar;
		int top, left, mouseRow = -1, mouseCol = -1, sortCol = -1;
		bool sortAscending;
		string search = string.Empty;
		DateTime searchTime;

		void InitView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			vbar = new VScrollBar { Visible = false };
			hbar = new HScrollBar { Visible = false };
			vbar.Scroll += (s, e) => { FinishEditing(); top = e.NewValue; Invalidate(); };
			hbar.Scroll += (s, e) => { FinishEditing(); left = e.NewValue; Invalidate(); };
			Controls.Add(vbar);
			Controls.Add(hbar);
		}

		#region Layout
		int BorderWidth
		{
			get { return BorderStyle == Util.BaseControls.BorderStyleEnum.Fixed3D || BorderStyle == Util.BaseControls.BorderStyleEnum.Raised ? 2 : 1; }
		}

		/// <summary>Where the cells are drawn: inside the border and the scroll bars.</summary>
		Rectangle Area
		{
			get
			{
				Rectangle rc = Rectangle.Inflate(ClientRectangle, -BorderWidth, -BorderWidth);
				if (vbar.Visible) rc.Width -= vbar.Width;
				if (hbar.Visible) rc.Height -= hbar.Height;
				return rc;
			}
		}

		int RowHeight(Row r) { return r.size >= 0 ? r.size : rows.DefaultSize > 0 ? rows.DefaultSize : Styles.Normal.Font.Height + 4; }

		List<int> ScrollCols() { return Enumerable.Range(fixedCols, cols.list.Count - fixedCols).Where(c => cols.list[c].Visible).ToList(); }

		int FixedHeight() { return rows.List.Take(fixedRows).Where(r => r.Visible).Sum(r => RowHeight(r)); }

		int FixedWidth() { return cols.list.Take(fixedCols).Where(c => c.Visible).Sum(c => c.WidthDisplay); }

		/// <summary>The columns drawn in a width, as {index, x, width}; all of them when printing.</summary>
		List<int[]> ColLayout(int width, bool all)
		{
			var list = new List<int[]>();
			List<int> scroll = ScrollCols();
			int x = 0;
			foreach (int c in Enumerable.Range(0, fixedCols).Where(c => cols.list[c].Visible).Concat(scroll.Skip(all ? 0 : left)))
			{
				if (!all && x >= width) break;
				int w = cols.list[c].WidthDisplay;
				if (ExtendLastCol && !all && scroll.Count > 0 && c == scroll[scroll.Count - 1] && x + w < width) w = width - x;
				list.Add(new[] { c, x, w });
				x += w;
			}
			return list;
		}

		/// <summary>The rows drawn in a height, as {index, y, height}: the fixed rows, then the shown rows from the top one.</summary>
		List<int[]> RowLayout(int height)
		{
			var list = new List<int[]>();
			int y = 0;
			foreach (int r in Enumerable.Range(0, fixedRows).Where(r => rows.list[r].Visible).Concat(Shown().Skip(top)))
			{
				if (y >= height) break;
				int h = RowHeight(rows.list[r]);
				list.Add(new[] { r, y, h });
				y += h;
			}
			return list;
		}

		/// <summary>How many items, counted back from the last, fit in the space.</summary>
		static int FitFromEnd(IList<int> sizes, int space)
		{
			int n = 0;
			for (int i = sizes.Count - 1; i >= 0 && (space -= sizes[i]) >= 0; i--) n++;
			return Math.Max(n, 1);
		}

		void UpdateScrollBars()
		{
			Rectangle inner = Rectangle.Inflate(ClientRectangle, -BorderWidth, -BorderWidth);
			List<int> heights = Shown().Select(r => RowHeight(rows.list[r])).ToList();
			List<int> widths = ScrollCols().Select(c => cols.list[c].WidthDisplay).ToList();
			int fixedH = FixedHeight(), fixedW = FixedWidth();
			bool needV = (ScrollBars & ScrollBars.Vertical) != 0 && fixedH + heights.Sum() > inner.Height;
			bool needH = (ScrollBars & ScrollBars.Horizontal) != 0 && fixedW + widths.Sum() > inner.Width - (needV ? vbar.Width : 0);
			needV = needV || ((ScrollBars & ScrollBars.Vertical) != 0 && needH && fixedH + heights.Sum() > inner.Height - hbar.Height);
			int areaH = inner.Height - (needH ? hbar.Height : 0), areaW = inner.Width - (needV ? vbar.Width : 0);
			int fitRows = FitFromEnd(heights, areaH - fixedH), fitCols = FitFromEnd(widths, areaW - fixedW);
			top = needV ? Math.Max(0, Math.Min(top, heights.Count - fitRows)) : 0;
			left = needH ? Math.Max(0, Math.Min(left, widths.Count - fitCols)) : 0;
			vbar.Visible = needV;
			hbar.Visible = needH;
			if (needV)
			{
				vbar.SetBounds(inner.Right - vbar.Width, inner.Top, vbar.Width, areaH);
				vbar.Maximum = Math.Max(heights.Count - 1, 0);
				vbar.LargeChange = fitRows;
				vbar.Value = top;
			}
			if (needH)
			{
				hbar.SetBounds(inner.Left, inner.Bottom - hbar.Height, areaW, hbar.Height);
				hbar.Maximum = Math.Max(widths.Count - 1, 0);
				hbar.LargeChange = fitCols;
				hbar.Value = left;
			}
		}

		/// <summary>A cell's rectangle in the control, or an empty one when it isn't drawn.</summary>
		Rectangle CellBounds(int r, int c)
		{
			Rectangle area = Area;
			int[] rl = RowLayout(area.Height).FirstOrDefault(x => x[0] == r), cl = ColLayout(area.Width, false).FirstOrDefault(x => x[0] == c);
			return rl == null || cl == null ? Rectangle.Empty : new Rectangle(area.X + cl[1], area.Y + rl[1], cl[2], rl[2]);
		}

		void CellAt(int x, int y, out int r, out int c)
		{
			Rectangle area = Area;
			r = c = -1;
			if (!area.Contains(x, y)) return;
			int[] rl = RowLayout(area.Height).FirstOrDefault(l => y - area.Y >= l[1] && y - area.Y < l[1] + l[2]);
			int[] cl = ColLayout(area.Width, false).FirstOrDefault(l => x - area.X >= l[1] && x - area.X < l[1] + l[2]);
			if (rl != null) r = rl[0];
			if (cl != null) c = cl[0];
		}

		public HitTestInfo HitTest(int x, int y)
		{
			int r, c;
			CellAt(x, y, out r, out c);
			// Only the row goes into the result, and the column CellAt finds is dropped. C1's
			// HitTestInfo also reports the column and what kind of area was hit.
			return new HitTestInfo(r);
		}

		public int MouseRow { get { return mouseRow; } }
		public int MouseCol { get { return mouseCol; } }

		/// <summary>The first scrolling row in view.</summary>
		public int TopRow
		{
			get
			{
				List<int> list = Shown();
				return top < list.Count ? list[top] : fixedRows;
			}
			set
			{
				List<int> list = Shown();
				int pos = list.FindIndex(r => r >= value);
				top = Math.Max(0, pos < 0 ? list.Count - 1 : pos);
				Changed(false);
			}
		}

		/// <summary>Scrolls until the cell is in view.</summary>
		public void ShowCell(int row, int col)
		{
			Rectangle area = Area;
			List<int> list = Shown();
			int pos = list.IndexOf(row);
			if (pos >= 0 && pos < top) top = pos;
			else if (pos >= 0) top = Math.Max(top, pos - FitFromEnd(list.Take(pos + 1).Select(r => RowHeight(rows.list[r])).ToList(), area.Height - FixedHeight()) + 1);
			List<int> scroll = ScrollCols();
			pos = scroll.IndexOf(col);
			if (pos >= 0 && pos < left) left = pos;
			else if (pos >= 0) left = Math.Max(left, pos - FitFromEnd(scroll.Take(pos + 1).Select(c => cols.list[c].WidthDisplay).ToList(), area.Width - FixedWidth()) + 1);
			Changed(false);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Sync();
			if (!redraw) return;
			UpdateScrollBars();
			Graphics g = e.Graphics;
			Rectangle area = Area;
			using (var brush = new SolidBrush(Styles.Has("EmptyArea") ? Styles.EmptyArea.BackColor : BackColor)) g.FillRectangle(brush, ClientRectangle);
			g.SetClip(area);
			g.TranslateTransform(area.X, area.Y);
			List<int[]> layout = ColLayout(area.Width, false);
			foreach (int[] r in RowLayout(area.Height)) DrawRow(g, r[0], r[1], r[2], layout, false);
			g.ResetTransform();
			g.ResetClip();
			switch (BorderStyle)
			{
				case Util.BaseControls.BorderStyleEnum.Fixed3D: ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken); break;
				case Util.BaseControls.BorderStyleEnum.Raised: ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Raised); break;
				case Util.BaseControls.BorderStyleEnum.Light3D: ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter); break;
				default: ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid); break;
			}
			base.OnPaint(e);
		}

		bool HasButton(int r, int c)
		{
			string list = cols.list[c].ComboList;
			return r == row && c == col && list != null && list.EndsWith("...", StringComparison.Ordinal);
		}

		/// <summary>Draws one row: cell backgrounds and rules first, then the contents, whose text may spill into empty cells.</summary>
		void DrawRow(Graphics g, int r, int y, int h, List<int[]> layout, bool print)
		{
			Row rw = rows.list[r];
			bool fixedRow = r < fixedRows;
			var texts = new string[layout.Count];
			for (int i = 0; i < layout.Count; i++)
			{
				int c = layout[i][0];
				var rc = new Rectangle(layout[i][1], y, layout[i][2], h);
				bool fixedCell = fixedRow || c < fixedCols;
				Color back, fore;
				Font font;
				Resolve(r, c, print, out back, out fore, out font);
				using (var brush = new SolidBrush(back)) g.FillRectangle(brush, rc);
				using (var pen = new Pen(fixedCell ? SystemColors.ControlDark : SystemColors.ControlLight))
				{
					g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
					g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
				}
				texts[i] = GetDataDisplay(r, c);
			}
			// Here text can only spill into empty cells to its right, through Spill, Nodes or a
			// row's own AllowMerging. No setting joins equal neighbouring cells into one, as C1's
			// Free and Restrict merging modes do.
			bool spill = !fixedRow && ((AllowMerging & AllowMergingEnum.Spill) != 0 || ((AllowMerging & AllowMergingEnum.Nodes) != 0 && rw.isNode) || rw.AllowMerging);
			for (int i = 0; i < layout.Count; i++)
			{
				int c = layout[i][0];
				var rc = new Rectangle(layout[i][1], y, layout[i][2], h);
				if (!print && DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
				{
					Rectangle area = Area;
					var e = new OwnerDrawCellEventArgs(r, c, new Rectangle(rc.X + area.X, rc.Y + area.Y, rc.Width, rc.Height));
					OwnerDrawCell(this, e);
					if (e.Handled) continue;
				}
				DrawContent(g, r, c, rc, texts, i, layout, spill, print);
			}
		}

		void DrawContent(Graphics g, int r, int c, Rectangle rc, string[] texts, int i, List<int[]> layout, bool spill, bool print)
		{
			Row rw = rows.list[r];
			Column cl = cols.list[c];
			bool fixedRow = r < fixedRows;
			Color back, fore;
			Font font;
			Resolve(r, c, print, out back, out fore, out font);
			Rectangle text = Rectangle.Inflate(rc, -2, 0);
			if (c == Tree.Column && !fixedRow)
			{
				int indent = rw.depth * Tree.Indent;
				if (rw.isNode && (Tree.Style & TreeStyleFlags.Symbols) != 0 && r + 1 < rows.list.Count && (!rows.list[r + 1].isNode || rows.list[r + 1].level > rw.level))
				{
					var box = new Rectangle(text.X + indent + 1, rc.Y + (rc.Height - 9) / 2, 8, 8);
					using (var pen = new Pen(Tree.LineColor))
					{
						g.DrawRectangle(pen, box);
						g.DrawLine(pen, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
						if (rw.collapsed) g.DrawLine(pen, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
					}
				}
				text.X += indent + Glyph;
				text.Width -= indent + Glyph;
			}
			object value = fixedRow ? null : GetCell(r, c);
			CheckEnum check;
			if (value is bool || (rw.checks != null && rw.checks.TryGetValue(cl, out check)))
			{
				bool on = value is bool ? (bool)value : rw.checks[cl] == CheckEnum.Checked;
				int size = Math.Min(13, rc.Height - 2);
				ControlPaint.DrawCheckBox(g, new Rectangle(rc.X + (rc.Width - size) / 2, rc.Y + (rc.Height - size) / 2, size, size), on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
			}
			else if (texts[i].Length > 0)
			{
				if (spill)
					for (int j = i + 1; j < layout.Count && texts[j].Length == 0 && layout[j][0] >= fixedCols; j++) text.Width += layout[j][2];
				TextAlignEnum? align = rw.style?.align ?? cl.style?.align ?? (fixedRow ? cl.alignFixed ?? cl.align : cl.align);
				bool numeric = value != null && (value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte);
				bool wrap = rw.style?.wrap ?? Styles.Normal.wrap ?? false;
				using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				using (var brush = new SolidBrush(fore))
				{
					format.Alignment = align == TextAlignEnum.RightCenter || (align == null && numeric) ? StringAlignment.Far : StringAlignment.Near;
					if (!wrap && texts[i].IndexOf('\n') < 0) format.FormatFlags = StringFormatFlags.NoWrap;
					g.DrawString(texts[i], font, brush, text, format);
				}
			}
			if (print) return;
			if (HasButton(r, c))
			{
				var button = new Rectangle(rc.Right - ButtonWidth, rc.Y, ButtonWidth - 1, rc.Height - 1);
				ControlPaint.DrawButton(g, button, ButtonState.Normal);
				TextRenderer.DrawText(g, "...", Font, button, SystemColors.ControlText);
			}
			if (r == row && c == col && FocusRect != FocusRectEnum.None && Focused) ControlPaint.DrawFocusRectangle(g, rc);
		}

		/// <summary>A cell's colours and font: the row's own style, then the column's, then the named style (Fixed, Alternate or Normal); Highlight when selected.</summary>
		void Resolve(int r, int c, bool print, out Color back, out Color fore, out Font font)
		{
			Row rw = rows.list[r];
			bool fixedCell = r < fixedRows || c < fixedCols;
			CellStyleCollection st = Styles;
			CellStyle named = fixedCell ? st.Fixed : st.Has("Alternate") && (r - fixedRows) % 2 == 1 ? st.Alternate : st.Normal;
			CellStyle own = fixedCell ? null : rw.style, colStyle = fixedCell ? null : cols.list[c].style;
			bool selected = !print && !fixedCell && HighLight != HighLightEnum.Never && (SelectionMode == SelectionModeEnum.Cell
				? r >= Math.Min(row, rowSel) && r <= Math.Max(row, rowSel) && c >= Math.Min(col, colSel) && c <= Math.Max(col, colSel)
				: IsSelected(rw));
			back = selected ? st.Highlight.back ?? SystemColors.Highlight : own?.back ?? colStyle?.back ?? named.back ?? (fixedCell ? SystemColors.Control : st.Normal.back ?? BackColor);
			fore = selected ? st.Highlight.fore ?? SystemColors.HighlightText : own?.fore ?? colStyle?.fore ?? named.fore ?? st.Normal.fore ?? ForeColor;
			font = own?.font ?? colStyle?.font ?? named.Font;
		}
		#endregion

		#region Mouse and keyboard
		void TrackMouse(int x, int y) { CellAt(x, y, out mouseRow, out mouseCol); }

		protected override void OnMouseMove(MouseEventArgs e)
		{
			TrackMouse(e.X, e.Y);
			base.OnMouseMove(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Sync();
			TrackMouse(e.X, e.Y);
			if (!ContainsFocus && CanFocus) Focus();
			if (e.Button == MouseButtons.Left && mouseRow >= 0 && mouseCol >= 0) ClickCell(mouseRow, mouseCol, e.Location);
			base.OnMouseDown(e);
		}

		void ClickCell(int r, int c, Point at)
		{
			if (r < fixedRows)
			{
				if (r == 0 && c >= fixedCols && AllowSorting != AllowSortingEnum.None)
				{
					sortAscending = sortCol != c || !sortAscending;
					sortCol = c;
					SortBy(c, sortAscending);
				}
				return;
			}
			Row rw = rows.list[r];
			Rectangle cell = CellBounds(r, c);
			int glyph = cell.X + 2 + rw.depth * Tree.Indent;
			if (c == Tree.Column && rw.isNode && at.X >= glyph && at.X < glyph + Glyph)
			{
				rw.collapsed = !rw.collapsed;
				Changed(true);
				return;
			}
			if (c < fixedCols) c = col >= fixedCols ? col : ScrollCols().DefaultIfEmpty(-1).First();
			bool onButton = HasButton(r, c) && at.X >= cell.Right - ButtonWidth;
			SelectByUser(r, c, ModifierKeys);
			if (onButton) CellButtonClick?.Invoke(this, new RowColEventArgs(r, c));
			else if (c >= 0 && IsCheck(r, c)) StartEditing(r, c, null);
		}

		/// <summary>Moves the cursor as a click or key does; in ListBox mode Ctrl toggles a row and Shift adds a block of rows.</summary>
		void SelectByUser(int r, int c, Keys modifiers)
		{
			bool toggle = SelectionMode == SelectionModeEnum.ListBox && (modifiers & Keys.Control) != 0;
			bool extend = (modifiers & Keys.Shift) != 0 && row >= fixedRows && (SelectionMode == SelectionModeEnum.ListBox || SelectionMode == SelectionModeEnum.RowRange);
			if (!toggle)
				foreach (Row x in rows.list) x.sel = false;
			if (SelectionMode == SelectionModeEnum.ListBox)
			{
				if (toggle) rows.list[r].sel = !rows.list[r].sel;
				else if (extend) for (int i = Math.Min(r, row); i <= Math.Max(r, row); i++) rows.list[i].sel = true;
				else rows.list[r].sel = true;
			}
			MoveTo(r, c, extend && SelectionMode == SelectionModeEnum.RowRange ? row : r, c);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (mouseRow >= fixedRows && mouseCol >= fixedCols && !IsCheck(mouseRow, mouseCol)) StartEditing(mouseRow, mouseCol, null);
			base.OnDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			FinishEditing();
			top = Math.Max(0, top - e.Delta / 40);
			Changed(false);
			base.OnMouseWheel(e);
		}

		protected override void OnGotFocus(EventArgs e) { Changed(false); base.OnGotFocus(e); }
		protected override void OnLostFocus(EventArgs e) { Changed(false); base.OnLostFocus(e); }

		protected override bool IsInputKey(Keys key)
		{
			switch (key & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
				case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
					return true;
				case Keys.Tab: return KeyActionTab != KeyActionEnum.None && (key & (Keys.Control | Keys.Alt)) == 0;
				case Keys.Enter: return KeyActionEnter != KeyActionEnum.None;
			}
			return base.IsInputKey(key);
		}

		/// <summary>The grid takes the characters typed into it, as C1's does, so that typing edits the cell rather than being
		/// taken by the window as a menu's mnemonic.</summary>
		protected override bool IsInputChar(char charCode) { return true; }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || editing) return;
			if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Space && row >= fixedRows && col >= 0 && IsCheck(row, col)))
			{
				e.SuppressKeyPress = true;
				StartEditing(row, col, null);
			}
			else if (IsInputKey(e.KeyData)) MoveByKey(e.KeyCode, e.Shift);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || editing || char.IsControl(e.KeyChar) || row < fixedRows || col < 0) return;
			if (CanEdit(row, col) && !IsCheck(row, col))
			{
				e.Handled = StartEditing(row, col, e.KeyChar);
				return;
			}
			if (AutoSearch != AutoSearchEnum.FromTop) return;
			search = (DateTime.Now - searchTime).TotalSeconds < 1 ? search + e.KeyChar : e.KeyChar.ToString();
			searchTime = DateTime.Now;
			int found = Shown().FirstOrDefault(r => GetDataDisplay(r, col).StartsWith(search, StringComparison.CurrentCultureIgnoreCase));
			if (found > 0) SelectByUser(found, col, Keys.None);
			e.Handled = true;
		}

		/// <summary>Moves the cursor for an arrow, page, Tab or Enter key, as KeyActionTab and KeyActionEnter say.</summary>
		void MoveByKey(Keys key, bool shift)
		{
			List<int> list = Shown(), scroll = ScrollCols();
			if (list.Count == 0) return;
			int pos = list.IndexOf(row), across = scroll.IndexOf(col);
			KeyActionEnum action = key == Keys.Tab ? KeyActionTab : key == Keys.Enter ? KeyActionEnter : KeyActionEnum.None;
			int page = Math.Max(1, RowLayout(Area.Height).Count - fixedRows - 1);
			switch (key)
			{
				case Keys.Up: pos--; break;
				case Keys.Down: pos++; break;
				case Keys.PageUp: pos -= page; break;
				case Keys.PageDown: pos += page; break;
				case Keys.Home: pos = 0; break;
				case Keys.End: pos = list.Count - 1; break;
				case Keys.Left: across--; break;
				case Keys.Right: across++; break;
			}
			if (action == KeyActionEnum.MoveDown) pos++;
			else if (action != KeyActionEnum.None)
			{
				across += shift ? -1 : 1;
				if (across >= scroll.Count || across < 0)
				{
					across = across < 0 ? scroll.Count - 1 : 0;
					pos += shift ? -1 : 1;
				}
				if (pos >= list.Count || pos < 0)
				{
					if (action == KeyActionEnum.MoveAcrossOut)
					{
						Parent?.SelectNextControl(this, !shift, true, true, true);
						return;
					}
					if (action == KeyActionEnum.Cycle) pos = pos < 0 ? list.Count - 1 : 0;
				}
			}
			pos = Math.Max(0, Math.Min(pos, list.Count - 1));
			across = Math.Max(0, Math.Min(across, scroll.Count - 1));
			SelectByUser(list[pos], scroll.Count > 0 ? scroll[across] : col, Keys.None);
		}
		#endregion

		#region Sizing to content
		public void AutoSizeCols() { AutoSizeCols(0, 0, rows.List.Count - 1, cols.list.Count - 1, 0, 0); }
		public void AutoSizeCols(int col1, int col2, int extraSpace) { AutoSizeCols(0, col1, rows.List.Count - 1, col2, extraSpace, 0); }
		public void AutoSizeCol(int col) { AutoSizeCols(col, col, 0); }
		public void AutoSizeCol(int col, int extraSpace) { AutoSizeCols(col, col, extraSpace); }

		/// <summary>Widens or narrows the columns to the widest text of the rows in the range.</summary>
		public void AutoSizeCols(int row1, int col1, int row2, int col2, int extraSpace, AutoSizeFlags flags)
		{
			var shownRows = new HashSet<int>(Shown());
			using (var bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				for (int c = Math.Max(col1, 0); c <= col2 && c < cols.list.Count; c++)
				{
					float width = 0;
					for (int r = Math.Max(row1, 0); r <= row2 && r < rows.list.Count; r++)
					{
						// IgnoreHidden is the only AutoSizeFlags value read here; any other flag
						// changes nothing, where C1 acts on it.
						if ((flags & AutoSizeFlags.IgnoreHidden) != 0 && r >= fixedRows && !shownRows.Contains(r)) continue;
						Color back, fore;
						Font font;
						Resolve(r, c, true, out back, out fore, out font);
						float w = g.MeasureString(GetDataDisplay(r, c), font).Width;
						if (c == Tree.Column && r >= fixedRows) w += rows.list[r].depth * Tree.Indent + Glyph;
						width = Math.Max(width, w);
					}
					cols.list[c].size = (int)Math.Ceiling(width) + 6 + extraSpace;
				}
			}
			Changed(false);
		}

		public void AutoSizeRows()
		{
			using (var bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
				for (int r = 0; r < rows.List.Count; r++) SizeRow(g, r);
			Changed(false);
		}

		public void AutoSizeRow(int row)
		{
			using (var bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
				SizeRow(g, row);
			Changed(false);
		}

		/// <summary>Makes the row tall enough for the lines of its cells.</summary>
		void SizeRow(Graphics g, int row)
		{
			Row rw = rows.List[row];
			bool wrap = rw.style?.wrap ?? Styles.Normal.wrap ?? false;
			float height = 0;
			for (int c = 0; c < cols.list.Count; c++)
			{
				if (!cols.list[c].Visible) continue;
				Color back, fore;
				Font font;
				Resolve(row, c, true, out back, out fore, out font);
				string text = GetDataDisplay(row, c);
				height = Math.Max(height, (wrap ? g.MeasureString(text, font, Math.Max(cols.list[c].WidthDisplay - 4, 1)) : g.MeasureString(text, font)).Height);
			}
			rw.size = -1;
			rw.size = Math.Max(RowHeight(rw), (int)Math.Ceiling(height) + 4);
		}
		#endregion

		/// <summary>Prints the rows that show, with the fixed rows atop each page, through System.Drawing.Printing.</summary>
		public void PrintGrid(string docName, PrintGridFlags flags)
		{
			FinishEditing();
			// Mono's preview dialog hangs where no printer is installed; printing there fails as Print() does.
			if (PrinterSettings.InstalledPrinters.Count == 0) throw new InvalidPrinterException(new PrinterSettings());
			int next = 0;
			using (var doc = new PrintDocument { DocumentName = docName })
			{
				doc.BeginPrint += (s, e) => next = 0;
				doc.PrintPage += (s, e) =>
				{
					List<int[]> layout = ColLayout(0, true);
					int total = layout.Sum(x => x[2]);
					// Only FitToPageWidth and ShowPreviewDialog are read from the flags. C1's
					// other PrintGridFlags, such as those that show its page setup or print
					// dialog, have no effect here.
					float scale = (flags & PrintGridFlags.FitToPageWidth) != 0 && total > e.MarginBounds.Width ? (float)e.MarginBounds.Width / total : 1f;
					Graphics g = e.Graphics;
					g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
					g.ScaleTransform(scale, scale);
					int bottom = (int)(e.MarginBounds.Height / scale), y = 0, first = next;
					List<int> list = Shown();
					foreach (int r in Enumerable.Range(0, fixedRows).Where(r => rows.list[r].Visible))
					{
						DrawRow(g, r, y, RowHeight(rows.list[r]), layout, true);
						y += RowHeight(rows.list[r]);
					}
					while (next < list.Count && (next == first || y + RowHeight(rows.list[list[next]]) <= bottom))
					{
						int h = RowHeight(rows.list[list[next]]);
						DrawRow(g, list[next++], y, h, layout, true);
						y += h;
					}
					e.HasMorePages = next < list.Count;
				};
				if ((flags & PrintGridFlags.ShowPreviewDialog) == 0) doc.Print();
				else
					using (var dialog = new PrintPreviewDialog { Document = doc })
						dialog.ShowDialog(this);
			}
		}
	}
}
