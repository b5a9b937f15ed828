// Stand-in for ComponentOne's C1FlexGrid library, written from the program's callers:
// cell styles, their collection (read from the designer's style string) and cell ranges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>Colours, font, alignment and format; what a style leaves unset comes from the Normal style, then the grid.</summary>
	public class CellStyle
	{
		internal Color? fore, back;
		internal Font font;
		internal TextAlignEnum? align;
		internal string format;
		internal bool? wrap;
		internal CellStyleCollection owner;
		CellBorder border;

		internal CellStyle(CellStyleCollection owner) { this.owner = owner; }

		CellStyle Parent { get { return owner == null || owner.Normal == this ? null : owner.Normal; } }
		Control Grid { get { return owner?.grid; } }

		public Color ForeColor
		{
			get { return fore ?? Parent?.ForeColor ?? Grid?.ForeColor ?? SystemColors.WindowText; }
			set { fore = value; Repaint(); }
		}

		public Color BackColor
		{
			get { return back ?? Parent?.BackColor ?? Grid?.BackColor ?? SystemColors.Window; }
			set { back = value; Repaint(); }
		}

		public Font Font
		{
			get { return font ?? Parent?.Font ?? Grid?.Font ?? Control.DefaultFont; }
			set { font = value; Repaint(); }
		}

		/// <summary>
		/// In this stub, alignment and Format are not taken from the Normal style as colours and
		/// font are. In the library, any element a style leaves unset comes from its parent style.
		/// </summary>
		public TextAlignEnum TextAlign
		{
			get { return align ?? TextAlignEnum.LeftCenter; }
			set { align = value; Repaint(); }
		}

		public string Format
		{
			get { return format; }
			set { format = value; Repaint(); }
		}

		public CellBorder Border { get { return border ?? (border = new CellBorder()); } }

		void Repaint() { owner?.grid?.Changed(false); }
	}

	public class CellBorder
	{
		public Color Color { get; set; } = SystemColors.ControlDark;
		public BorderDirEnum Direction { get; set; }
		public BorderStyleEnum Style { get; set; }
	}

	/// <summary>The grid's named styles, read from strings such as "Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;}".</summary>
	public class CellStyleCollection
	{
		internal C1FlexGridBase grid;
		readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

		public CellStyleCollection(string definition)
		{
			foreach (string item in (definition ?? string.Empty).Split('\t'))
			{
				int open = item.IndexOf('{');
				if (open <= 0) continue;
				CellStyle style = this[item.Substring(0, open).Trim()];
				foreach (KeyValuePair<string, string> pair in C1FlexGridBase.Properties(item.Substring(open + 1).TrimEnd('}')))
				{
					try
					{
						switch (pair.Key)
						{
							case "Font": style.font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(pair.Value); break;
							case "BackColor": style.back = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(pair.Value); break;
							case "ForeColor": style.fore = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(pair.Value); break;
							case "TextAlign": style.align = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), pair.Value); break;
							case "Format": style.format = pair.Value; break;
							case "WordWrap": style.wrap = bool.Parse(pair.Value); break;
						}
					}
					catch (Exception) { }
				}
			}
		}

		internal CellStyle this[string name]
		{
			get
			{
				CellStyle style;
				if (!styles.TryGetValue(name, out style)) styles[name] = style = new CellStyle(this);
				return style;
			}
		}

		internal bool Has(string name) { return styles.ContainsKey(name); }

		internal CellStyle Normal { get { return this["Normal"]; } }
		public CellStyle Fixed { get { return this["Fixed"]; } }
		public CellStyle Alternate { get { return this["Alternate"]; } }
		public CellStyle Highlight { get { return this["Highlight"]; } }
		public CellStyle Search { get { return this["Search"]; } }
		public CellStyle Frozen { get { return this["Frozen"]; } }
		public CellStyle EmptyArea { get { return this["EmptyArea"]; } }
		public CellStyle GrandTotal { get { return this["GrandTotal"]; } }
		public CellStyle Subtotal0 { get { return this["Subtotal0"]; } }
		public CellStyle Subtotal1 { get { return this["Subtotal1"]; } }
		public CellStyle Subtotal2 { get { return this["Subtotal2"]; } }
		public CellStyle Subtotal3 { get { return this["Subtotal3"]; } }
		public CellStyle Subtotal4 { get { return this["Subtotal4"]; } }
		public CellStyle Subtotal5 { get { return this["Subtotal5"]; } }
	}

	/// <summary>A block of cells from (r1, c1) to (r2, c2).</summary>
	public class CellRange
	{
		readonly C1FlexGridBase grid;
		internal int c1, r2, c2;

		internal CellRange(C1FlexGridBase grid, int r1, int c1, int r2, int c2)
		{
			this.grid = grid;
			this.r1 = r1;
			this.c1 = c1;
			this.r2 = r2;
			this.c2 = c2;
		}

		public int r1 { get; private set; }

		/// <summary>The check box state of the top-left cell; setting it sets every cell of the range.</summary>
		public CheckEnum Checkbox
		{
			get
			{
				CheckEnum state;
				Row row = grid.Rows[r1];
				return row.checks != null && row.checks.TryGetValue(grid.Cols[c1], out state) ? state : CheckEnum.Unchecked;
			}
			set
			{
				ForEach((r, c) =>
				{
					Row row = grid.Rows[r];
					(row.checks ?? (row.checks = new Dictionary<Column, CheckEnum>()))[grid.Cols[c]] = value;
				});
				grid.Changed(false);
			}
		}

		/// <summary>
		/// In this stub Data can only be set. The library's CellRange.Data can also be read, which
		/// gives the top-left cell's value.
		/// </summary>
		public object Data { set { ForEach((r, c) => grid[r, c] = value); } }

		public string DataDisplay { get { return grid.GetDataDisplay(r1, c1); } }

		public void Normalize()
		{
			int r = Math.Min(r1, r2), c = Math.Min(c1, c2);
			r2 = Math.Max(r1, r2);
			c2 = Math.Max(c1, c2);
			r1 = r;
			c1 = c;
		}

		void ForEach(Action<int, int> action)
		{
			for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
				for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
					action(r, c);
		}
	}
}
