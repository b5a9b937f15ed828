// Stand-in for DevExpress's library, written from the program's callers: a vertical grid of rows (caption at the left,
// value cells at the right) with categories that fold, a focused row and in-place editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid {
	public class VGridControl : Control, ISupportInitialize {
		const int Indent = 12, ButtonWidth = 18;
		readonly VGridRows rows;
		readonly ViewStyleCollection styles = new ViewStyleCollection();
		readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		readonly ResourceCache cache = new ResourceCache();
		readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		readonly VGridScrollStylesController scrollsStyle = new VGridScrollStylesController();
		readonly List<BaseRowViewInfo> viewInfos = new List<BaseRowViewInfo>();
		BaseRow focusedRow;
		int topRow, updateCount;
		bool layoutValid;
		Control editor;
		RowValueInfo editCell;

		public VGridControl() {
			rows = new VGridRows(this, null);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			foreach(string name in VGridStore.defaultNames) {
				bool focused = name.StartsWith("Focused");
				Color back = focused ? SystemColors.Highlight : name == "RecordValue" || name == "Empty" ? SystemColors.Window : SystemColors.Control;
				styles.AddReplace(name, new ViewStyleEx(name, "", new Font("Tahoma", 8f), back, focused ? SystemColors.HighlightText : SystemColors.ControlText, SystemColors.ControlDark, LinearGradientMode.Horizontal));
			}
			styles.Changed += delegate { cache.NeedsUpdate = true; LayoutChanged(); };
		}

		public ViewStyleCollection Styles { get { return styles; } }
		public VGridRows Rows { get { return rows; } }
		public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
		public BehaviorOptionsFlags BehaviorOptions { get; set; } = BehaviorOptionsFlags.Editable;
		public ViewOptionsFlags ViewOptions { get; set; } = ViewOptionsFlags.ShowButtons | ViewOptionsFlags.ShowHorzLines | ViewOptionsFlags.ShowVertLines;
		public LayoutViewStyle LayoutStyle { get; set; }
		public int RecordWidth { get; set; } = 100;
		public int RowHeaderWidth { get; set; } = 100;
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public ImageList ImageList { get; set; }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public VGridScrollStylesController ScrollsStyle { get { return scrollsStyle; } }
		internal PaintStyleParams PaintStyleParams {
			get {
				PaintStyleParams p = new PaintStyleParams();
				p.separatorWidth = 1;
				p.treeButClientSize = new Size(9, 9);
				return p;
			}
		}

		public event CellValueChangedEventHandler CellValueChanged;
		public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;

		public BaseRow FocusedRow {
			get { return focusedRow; }
			set {
				CloseEditor(true);
				focusedRow = value;
				LayoutChanged();
			}
		}

		/// <summary>
		/// The index, among the rows shown, of the top one; a value past the last row shows the last.
		/// </summary>
		public int TopVisibleRowIndex {
			get { return topRow; }
			set {
				topRow = Math.Max(0, Math.Min(value, ShownRows().Count - 1));
				LayoutChanged();
			}
		}

		/// <summary>
		/// The value in the open editor, or the focused row's value when none is open.
		/// </summary>
		public object EditingValue {
			get {
				if(editor != null) return EditorValue();
				return focusedRow != null && focusedRow.Properties != null ? focusedRow.Properties.Value : null;
			}
		}

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, unlike DevExpress, which holds back
		/// layout between them; here only BeginUpdate and EndUpdate defer it.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() {
			if(updateCount > 0) updateCount--;
			LayoutChanged();
		}

		public ViewStyleEx GetStyleByViewName(string name) { return styles[name] as ViewStyleEx; }

		/// <summary>
		/// The hit info carries only the row under the point (null when no row is there) and the
		/// point itself, whereas DevExpress's VGridHitInfo also tells which part of the grid was
		/// hit.
		/// </summary>
		public VGridHitInfo GetHitInfo(Point pt) {
			CheckLayout();
			BaseRowViewInfo vi = viewInfos.Find(v => v.Bounds.Contains(pt));
			return new VGridHitInfo(vi != null ? vi.Row : null, pt);
		}

		public void RefreshRow(BaseRow row) { Invalidate(); }

		/// <summary>
		/// Makes each row at least as high as its caption wrapped in the header width.
		/// </summary>
		public void AdjustRowSize() {
			cache.CheckUpdate(this);
			foreach(BaseRow row in AllRows(rows, new List<BaseRow>())) {
				int height = BaseViewInfo.CalcTextSize(RowStyle(row), cache.Graphics, row.Properties != null ? row.Properties.Caption : "", RowHeaderWidth).Height + 4;
				if(row.Height < height) row.Height = height;
			}
		}

		internal void LayoutChanged() {
			if(updateCount > 0) return;
			layoutValid = false;
			Invalidate();
		}

		internal void RowsRemoved() {
			if(focusedRow != null && focusedRow.grid != this) {
				CloseEditor(false);
				focusedRow = null;
			}
			LayoutChanged();
		}

		static List<BaseRow> AllRows(VGridRows list, List<BaseRow> all) {
			foreach(BaseRow row in list.list) {
				all.Add(row);
				AllRows(row.ChildRows, all);
			}
			return all;
		}

		List<KeyValuePair<BaseRow, int>> ShownRows() {
			List<KeyValuePair<BaseRow, int>> shown = new List<KeyValuePair<BaseRow, int>>();
			AddShown(rows, 0, shown);
			return shown;
		}

		static void AddShown(VGridRows list, int level, List<KeyValuePair<BaseRow, int>> shown) {
			foreach(BaseRow row in list.list) {
				if(!row.Visible) continue;
				shown.Add(new KeyValuePair<BaseRow, int>(row, level));
				if(row.expanded) AddShown(row.ChildRows, level + 1, shown);
			}
		}

		ViewStyleEx RowStyle(BaseRow row) {
			if(row.Style != null) return row.Style;
			return cache[row is CategoryRow ? 4 : row == focusedRow ? 6 : 0];
		}

		void CheckLayout() {
			if(cache.NeedsUpdate) {
				cache.CheckUpdate(this);
				cache.CreateResources();
			}
			if(layoutValid) return;
			layoutValid = true;
			viewInfos.Clear();
			List<KeyValuePair<BaseRow, int>> shown = ShownRows();
			int y = 0, valueWidth = Math.Max(RecordWidth, ClientSize.Width - RowHeaderWidth);
			for(int i = Math.Min(topRow, shown.Count); i < shown.Count && y < ClientSize.Height; i++) {
				BaseRow row = shown[i].Key;
				BaseRowViewInfo vi = new BaseRowViewInfo();
				vi.Row = row;
				vi.Level = shown[i].Value;
				int height = row.Height > 0 ? row.Height : cache.CalcMinHeight(RowStyle(row)) + 4;
				vi.Bounds = new Rectangle(0, y, RowHeaderWidth + valueWidth, height);
				MultiEditorRow multi = row as MultiEditorRow;
				int cells = multi != null ? Math.Max(1, multi.PropertiesCollection.list.Count) : 1;
				int headerWidth = row is CategoryRow ? vi.Bounds.Width : RowHeaderWidth;
				for(int c = 0; c < cells; c++) {
					RowProperties props = multi != null ? (multi.PropertiesCollection.list.Count > 0 ? multi.PropertiesCollection[c] : null) : row.Properties;
					RowCaptionInfo caption = new RowCaptionInfo();
					caption.Row = row;
					caption.RowCellIndex = c;
					caption.CaptionRect = new Rectangle(headerWidth * c / cells, y, headerWidth / cells, height);
					caption.Caption = props != null ? props.Caption : "";
					caption.ImageIndex = props != null ? props.ImageIndex : -1;
					caption.Focused = row == focusedRow;
					vi.Captions.Add(caption);
					if(row is CategoryRow || props == null) continue;
					RowValueInfo value = new RowValueInfo();
					value.Row = row;
					value.RowCellIndex = c;
					value.Bounds = new Rectangle(RowHeaderWidth + valueWidth * c / cells, y, valueWidth / cells, height);
					value.EditorViewInfo = new BaseEditViewInfo(props.RowEdit);
					value.RowViewInfo = vi;
					value.RecordIndex = 0;
					value.Focused = row == focusedRow;
					vi.Values.Add(value);
				}
				viewInfos.Add(vi);
				y += height;
			}
			if(editor != null && editCell != null) {
				RowValueInfo cell = FindCell(editCell.Row, editCell.RowCellIndex);
				if(cell != null) editor.Bounds = cell.Bounds;
				else CloseEditor(true);
			}
		}

		RowValueInfo FindCell(BaseRow row, int index) {
			BaseRowViewInfo vi = viewInfos.Find(v => v.Row == row);
			return vi != null ? vi.Values.Find(v => v.RowCellIndex == index) : null;
		}

		Rectangle TreeButtonBounds(BaseRowViewInfo vi) {
			Size size = cache.treeButSize;
			return new Rectangle(vi.Level * Indent + 2, vi.Bounds.Top + (vi.Bounds.Height - size.Height) / 2, size.Width, size.Height);
		}

		protected override void OnPaint(PaintEventArgs e) {
			CheckLayout();
			Graphics g = e.Graphics;
			g.Clear(cache[10].BackColor);
			foreach(BaseRowViewInfo vi in viewInfos) {
				ViewStyleEx style = RowStyle(vi.Row);
				foreach(RowCaptionInfo caption in vi.Captions) {
					// The handler runs before the default header is filled and drawn, so anything
					// it paints is covered; in DevExpress, a handler that sets Handled stops the
					// default drawing of that cell.
					if(CustomDrawRowHeaderCell != null) CustomDrawRowHeaderCell(this, new CustomDrawRowHeaderCellEventArgs(g, caption.CaptionRect, vi.Row));
					g.FillRectangle(Back(style), caption.CaptionRect);
					int left = caption.CaptionRect.Left + (caption.RowCellIndex == 0 ? vi.Level * Indent + cache.treeButSize.Width + 4 : 2);
					if(ImageList != null && caption.ImageIndex >= 0 && caption.ImageIndex < ImageList.Images.Count) {
						g.DrawImage(ImageList.Images[caption.ImageIndex], left, caption.CaptionRect.Top + (caption.CaptionRect.Height - ImageList.ImageSize.Height) / 2);
						left += ImageList.ImageSize.Width + 2;
					}
					Rectangle text = Rectangle.FromLTRB(left, caption.CaptionRect.Top, caption.CaptionRect.Right - 2, caption.CaptionRect.Bottom);
					TextRenderer.DrawText(g, caption.Caption, style.Font, text, style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
				}
				if(vi.Row.HasChildren)
					lookAndFeel.Painter.OpenCloseButton.DrawObject(new OpenCloseButtonInfoArgs(g, TreeButtonBounds(vi), vi.Row.expanded, cache[11], ObjectState.Normal));
				foreach(RowValueInfo value in vi.Values) PaintValue(g, value);
				if(cache.hlw > 0) g.FillRectangle(cache.HorzLineBrush, vi.Bounds.Left, vi.Bounds.Bottom - cache.hlw, vi.Bounds.Width, cache.hlw);
				if(cache.vlw > 0 && !(vi.Row is CategoryRow)) g.FillRectangle(cache.VertLineBrush, RowHeaderWidth - cache.vlw, vi.Bounds.Top, cache.vlw, vi.Bounds.Height);
			}
		}

		static Brush Back(ViewStyle style) {
			if(style.BackBrush == null) style.CreateResources();
			return style.BackBrush;
		}

		void PaintValue(Graphics g, RowValueInfo value) {
			ViewStyleEx style = cache[value.Focused ? 13 : 12];
			Rectangle r = value.Bounds;
			g.FillRectangle(Back(style), r);
			RowProperties props = value.Properties;
			if(props.RowEdit is RepositoryItemCheckEdit) {
				ControlPaint.DrawCheckBox(g, r.Left + 2, r.Top + (r.Height - 13) / 2, 13, 13, props.Value is bool && (bool)props.Value ? ButtonState.Checked : ButtonState.Normal);
				return;
			}
			EditorButtonCollection buttons = props.RowEdit is RepositoryItemButtonEdit ? ((RepositoryItemButtonEdit)props.RowEdit).Buttons
				: props.RowEdit is RepositoryItemImageComboBox ? ((RepositoryItemImageComboBox)props.RowEdit).Buttons : null;
			int right = r.Right;
			if(buttons != null && (ViewOptions & ViewOptionsFlags.ShowButtons) != 0) {
				for(int i = buttons.list.Count - 1; i >= 0; i--) {
					EditorButton b = buttons.list[i];
					Rectangle br = new Rectangle(right - ButtonWidth, r.Top, ButtonWidth, r.Height);
					if(b.Kind == ButtonPredefines.Combo) ControlPaint.DrawComboButton(g, br, ButtonState.Normal);
					else {
						ControlPaint.DrawButton(g, br, ButtonState.Flat);
						if(b.Image != null) g.DrawImage(b.Image, br.Left + (br.Width - b.Image.Width) / 2, br.Top + (br.Height - b.Image.Height) / 2);
						else TextRenderer.DrawText(g, b.Kind == ButtonPredefines.Plus ? "+" : "...", style.Font, br, style.ForeColor);
					}
					right -= ButtonWidth;
				}
			}
			if(props.RowEdit is RepositoryItemButtonEdit && ((RepositoryItemButtonEdit)props.RowEdit).TextEditStyle == TextEditStyles.HideTextEditor) return;
			string caption = buttons != null && buttons.list.Count > 0 && buttons.list[0].Caption.Length > 0 && props.RowEdit is RepositoryItemButtonEdit ? buttons.list[0].Caption : DisplayText(props);
			TextRenderer.DrawText(g, caption, style.Font, Rectangle.FromLTRB(r.Left + 2, r.Top, right, r.Bottom), style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		static string DisplayText(RowProperties props) {
			object value = props.Value;
			if(value == null || value == DBNull.Value) return "";
			RepositoryItemImageComboBox combo = props.RowEdit as RepositoryItemImageComboBox;
			ImageComboBoxItem item = combo != null ? combo.Items.Find(value) : null;
			if(item != null) return item.Description;
			return TypeDescriptor.GetConverter(value).ConvertToString(value);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			Focus();
			CheckLayout();
			BaseRowViewInfo vi = viewInfos.Find(v => v.Bounds.Contains(e.Location));
			if(vi != null && e.Button == MouseButtons.Left) {
				RowValueInfo value = vi.Values.Find(v => v.Bounds.Contains(e.Location));
				if(vi.Row.HasChildren && (vi.Row is CategoryRow || TreeButtonBounds(vi).Contains(e.Location))) {
					FocusedRow = vi.Row;
					vi.Row.expanded = !vi.Row.expanded;
					LayoutChanged();
				}
				else if(value == null || editCell == null || editCell.Row != vi.Row || editCell.RowCellIndex != value.RowCellIndex) {
					FocusedRow = vi.Row;
					if(value != null) ClickValue(FindCell(value.Row, value.RowCellIndex) ?? value, e.Location);
				}
			}
			base.OnMouseDown(e);
		}

		void ClickValue(RowValueInfo value, Point pt) {
			CheckLayout();
			if((BehaviorOptions & BehaviorOptionsFlags.Editable) == 0) return;
			RowProperties props = value.Properties;
			if(props.RowEdit is RepositoryItemCheckEdit) {
				SetValue(value.Row, value.RowCellIndex, !(props.Value is bool && (bool)props.Value));
				return;
			}
			RepositoryItemButtonEdit buttons = props.RowEdit as RepositoryItemButtonEdit;
			if(buttons != null) {
				if(pt.X >= value.Bounds.Right - buttons.Buttons.list.Count * ButtonWidth) {
					buttons.OnButtonClick(this);
					return;
				}
				if(buttons.TextEditStyle != TextEditStyles.Standard) return;
			}
			ShowEditor(value);
		}

		void ShowEditor(RowValueInfo value) {
			RowProperties props = value.Properties;
			Control c;
			RepositoryItemImageComboBox combo = props.RowEdit as RepositoryItemImageComboBox;
			RepositoryItemSpinEdit spin = props.RowEdit as RepositoryItemSpinEdit;
			if(combo != null) {
				ImageComboBoxEdit edit = new ImageComboBoxEdit(combo, props.Value);
				// The handlers see the old value on the row and the new one in the editor.
				edit.SelectedIndexChanged += delegate {
					combo.OnSelectedValueChanged(edit);
					if(editor == edit) SetValue(value.Row, value.RowCellIndex, edit.EditValue);
				};
				c = edit;
			}
			else if(spin != null) {
				// A WinForms NumericUpDown edits spin cells in this stub, where DevExpress opens
				// its own SpinEdit built from the repository item.
				NumericUpDown n = new NumericUpDown();
				n.Minimum = spin.MinValue;
				n.Maximum = spin.MaxValue;
				n.Increment = spin.Increment;
				decimal d;
				decimal.TryParse(Convert.ToString(props.Value), out d);
				n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, d));
				c = n;
			}
			else {
				// A plain WinForms TextBox stands in here for the text and memo editors that
				// DevExpress creates from the repository item.
				TextBox t = new TextBox();
				t.Multiline = props.RowEdit is RepositoryItemMemoEdit;
				if(props.RowEdit is RepositoryItemTextEdit && ((RepositoryItemTextEdit)props.RowEdit).MaxLength > 0) t.MaxLength = ((RepositoryItemTextEdit)props.RowEdit).MaxLength;
				t.Text = DisplayText(props);
				c = t;
			}
			c.Bounds = value.Bounds;
			c.KeyDown += delegate(object sender, KeyEventArgs e) {
				if(e.KeyCode == Keys.Escape) CloseEditor(false);
				else if(e.KeyCode == Keys.Enter && !(c is TextBox && ((TextBox)c).Multiline)) CloseEditor(true);
			};
			c.Leave += delegate { if(editor == c) CloseEditor(true); };
			editor = c;
			editCell = value;
			Controls.Add(c);
			c.Focus();
		}

		object EditorValue() {
			if(editor is ImageComboBoxEdit) return ((ImageComboBoxEdit)editor).EditValue;
			// A spin value comes back as an int here, so any fraction is dropped, whereas
			// DevExpress's SpinEdit gives a decimal.
			if(editor is NumericUpDown) return (int)((NumericUpDown)editor).Value;
			object old = editCell.Properties.Value;
			if(old == null || old == DBNull.Value || old is string) return editor.Text;
			try {
				return TypeDescriptor.GetConverter(old).ConvertFromString(editor.Text);
			}
			catch(Exception) {
				return old;
			}
		}

		void CloseEditor(bool commit) {
			if(editor == null) return;
			Control c = editor;
			object value = EditorValue();
			RowValueInfo cell = editCell;
			editor = null;
			editCell = null;
			Controls.Remove(c);
			c.Dispose();
			if(commit && !(c is ImageComboBoxEdit)) SetValue(cell.Row, cell.RowCellIndex, value);
		}

		/// <summary>
		/// A value the user gave a cell: it is stored and CellValueChanged is raised when it differs from the old one.
		/// </summary>
		void SetValue(BaseRow row, int cellIndex, object value) {
			RowProperties props = row is MultiEditorRow ? ((MultiEditorRow)row).PropertiesCollection[cellIndex] : row.Properties;
			if(Equals(props.Value, value)) return;
			props.Value = value;
			if(CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(row, value, cellIndex));
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			List<KeyValuePair<BaseRow, int>> shown = ShownRows();
			int i = shown.FindIndex(p => p.Key == focusedRow);
			if(e.KeyCode == Keys.Down && i + 1 < shown.Count) FocusedRow = shown[i + 1].Key;
			if(e.KeyCode == Keys.Up && i > 0) FocusedRow = shown[i - 1].Key;
			base.OnKeyDown(e);
		}

		protected override bool IsInputKey(Keys keyData) {
			return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			RepositoryItemButtonEdit buttons = focusedRow != null && focusedRow.Properties != null ? focusedRow.Properties.RowEdit as RepositoryItemButtonEdit : null;
			if(buttons != null && keyData != Keys.None && buttons.Buttons.list.Exists(b => b.ShortcutKey == keyData)) {
				buttons.OnButtonClick(this);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			TopVisibleRowIndex = topRow - e.Delta / 40;
			base.OnMouseWheel(e);
		}

		protected override void OnResize(EventArgs e) {
			LayoutChanged();
			base.OnResize(e);
		}

		protected override void Dispose(bool disposing) {
			if(disposing) cache.Dispose();
			base.Dispose(disposing);
		}
	}
}
