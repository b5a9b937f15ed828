// Stand-in for DevExpress's library, written from its callers (ResourceCache in 004): the expand button of a grid row.
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public enum ObjectState { Normal }

	public class OpenCloseButtonInfoArgs {
		internal Graphics Graphics;
		internal Rectangle Bounds;
		internal bool Opened;
		internal ViewStyle Style;
		public OpenCloseButtonInfoArgs(Graphics graphics, Rectangle bounds, bool opened, ViewStyle style, ObjectState state) {
			Graphics = graphics;
			Bounds = bounds;
			Opened = opened;
			Style = style;
		}
	}

	/// <summary>
	/// Draws a boxed plus or minus: a one-pixel frame around the glyph's client area.
	/// </summary>
	public class OpenCloseButtonPainter {
		public Rectangle CalcObjectMinBounds(OpenCloseButtonInfoArgs e) {
			return new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 2, e.Bounds.Height + 2);
		}

		internal void DrawObject(OpenCloseButtonInfoArgs e) {
			Rectangle r = e.Bounds;
			e.Graphics.FillRectangle(Brushes.White, r);
			e.Graphics.DrawRectangle(Pens.Gray, r);
			int cy = r.Top + r.Height / 2, cx = r.Left + r.Width / 2;
			e.Graphics.DrawLine(Pens.Black, r.Left + 2, cy, r.Right - 2, cy);
			if(!e.Opened) e.Graphics.DrawLine(Pens.Black, cx, r.Top + 2, cx, r.Bottom - 2);
		}
	}
}
