/*
 * An HTML editor serves as the in-cell editor for one named column of a C1FlexGrid and also paints
 * that column's cells. The C1Editor methods load a cell value into the body and return the body
 * again. The constructor subscribes to the grid's OwnerDrawCell event, so every data cell in the
 * column is drawn by this one control.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Web;

using C1.Win.C1FlexGrid;

using Caltanex;
using Evolution;

namespace Evolution.User_Controls
{
	public class fgHTMLEditor : Caltanex.HTMLEditor
	{
		private C1FlexGrid fg = null;
		private string ColName = string.Empty;
		public fgHTMLEditor( C1FlexGrid fg, string ColName)
			:base()
		{
			this.EditMode = true;
			this.BorderStyle = BorderStyle.None;
			this.ActLikeTextBox = true;
			this.fg = fg;
			this.ColName = ColName;
			fg.OwnerDrawCell += new OwnerDrawCellEventHandler(fg_OwnerDrawCell);
		}
		public bool ShowToolbar { get { return this.ShowToolbarInEditMode; } set { this.ShowToolbarInEditMode = value; } }
		public void C1EditorInitialize(Object value, IDictionary editorAttributes)
		{
			this.Body = ConvertEx.ToString(value);
		}
		public Object C1EditorGetValue()
		{
			return this.Body;
		}
		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			// Tab is the only key that returns true to end editing; every other key, Enter
			// included, stays with the editor.
			switch (e.KeyCode)
			{
				case (Keys.Tab):
					return true;
				default:
					return false;
			}
		}
		private void fg_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			// Cells in other columns and fixed header rows are left to the grid's default drawing.
			if ( e.Col != fg.Cols[ColName].Index || e.Row < fg.Rows.Fixed) return;
			// Each cell's HTML is loaded into this same control; while it is editing, its own HTML
			// is kept and put back after painting.
			bool editing = fg.Editor == this;
			string savedHTML = editing ? this.HTML : null;
			this.HTML = ConvertEx.ToString(fg[e.Row, e.Col]);
			this.RenderToGraphics(e.Bounds);
			if (editing) this.HTML = savedHTML;
			// Marking the cell handled keeps the grid's own drawing from overwriting the rendered
			// HTML.
			e.Handled = true;
		}
	}
}
