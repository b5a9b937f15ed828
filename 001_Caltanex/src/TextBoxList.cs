/*
 * Shows a list of items as one wrapped line of text, each item followed by the separator and a
 * space except the last. CalcLayout measures every label and stores a rectangle for each item in
 * pItemRects. OnPaint draws the labels into those rectangles, and HitTest and OnMouseUp read them
 * to find the item under a point. Layout is rebuilt when the item list changes and when the
 * control is resized. The selection is a single index into Items, where -1 means nothing is
 * selected, and both selection properties raise the two change events.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Caltanex.Text;

namespace Caltanex
{
	/// <summary>
	/// This class provides a simple list function.  It allows simple selecting of an item in the control.
	/// </summary>
	public class TextBoxList : ScrollableControl
	{
		/// <summary>
		/// Its ListChanged event is hooked in the constructor to keep the layout and the selection
		/// in step with the items.
		/// </summary>
		private ItemsCollection pItems;
		private Color pBackColor;
		private String pSeparator;
		private int pSelectedItemIndex;
		/// <summary>
		/// One rectangle per item, in client coordinates that already include the scroll offset; it
		/// is rebuilt only by CalcLayout.
		/// </summary>
		private RectangleF[] pItemRects;
		private BorderStyle pBorderStyle;
		/// <summary>
		/// Number of wrapped rows, counted by CalcLayout and starting at 1 even when there are no
		/// items.
		/// </summary>
		private int pLines;
		// Theme Support
		private bool pSupportsThemes;


		#region Events
		/// <summary>
		/// Each of these events is raised only when it has subscribers, with EventArgs.Empty.
		/// </summary>
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemChanged;
		public event EventHandler ItemClicked;

		protected void OnSelectedIndexChanged()
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, EventArgs.Empty);
		}

		protected void OnSelectedItemChanged()
		{
			if (SelectedItemChanged != null)
				SelectedItemChanged(this, EventArgs.Empty);
		}

		protected void OnItemClicked()
		{
			if (ItemClicked != null)
				ItemClicked(this, EventArgs.Empty);
		}
		#endregion
		#region Constructor
		public TextBoxList() : base()
		{
			pItems = new ItemsCollection();
			pBackColor = Color.White;
			pSeparator = ";";
			pSelectedItemIndex = -1;
			pItemRects = new RectangleF[0];
			pBorderStyle = BorderStyle.Fixed3D;
			pLines = 1;
			pSupportsThemes = false;


			// The stored theme flag is refreshed again in WndProc when the theme changes.
			pSupportsThemes = XPThemes.SupportsThemes;

			BackColor = pBackColor;
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			AutoScroll = true;


			// Subscribed last so that the first list change finds the fields already set.
			pItems.ListChanged += new ListChangedEventHandler(pItems_ListChanged);
		}
		#endregion
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public ItemsCollection Items
		{
			get { return pItems; }
			set { pItems = value; }
		}

		[Browsable(false)]
		public int LineHeight
		{
			get
			{
				// Measures one "X" in the current font and adds one pixel, rounding the measured
				// height to whole pixels.
				Graphics g = this.CreateGraphics();
				int height = 0;

				try
				{
					height = Convert.ToInt32(g.MeasureString("X", this.Font).Height) + 1;
				}
				finally
				{
					g.Dispose();
				}
				return height;
			}
		}

		public int Lines
		{
			get { return pLines; }
		}

		/// <summary>
		/// Gets or sets the type of border that will be applied to the control.
		/// </summary>
		/// <remarks>The default is <see langword="BorderStyle.Fixed3D"/>.</remarks>
		[DefaultValue(BorderStyle.Fixed3D)]
		[Category("Appearance")]
		[Description("Gets/Sets the type of border that will be applied to the control.")]
		public BorderStyle BorderStyle
		{
			get {return pBorderStyle;}
			set
			{
				if(pBorderStyle == value)
					return;

				pBorderStyle = value;
				Invalidate();
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Hittests the control at the specified location defined by x,y
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		/// <returns>Index of item that is at the location of the x,y coordinate, -1 means an item wasn't found</returns>
		public int HitTest(int x, int y)
		{
			// Returns the first rectangle that contains the point, so an overlap resolves to the
			// lower index.
			for(int index = 0;index < pItemRects.Length; ++index)
			{
                if(pItemRects[index].Contains(x, y))
                    return index;
			}

			return -1;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Left)
			{
				// Left and Right move the selection by one and stop at the first and last item;
				// every key is marked handled before base processing.
				if(pSelectedItemIndex > 0 )
					SelectedItemIndex -= 1;
			}
			else if(e.KeyCode == Keys.Right)
			{
				if(pSelectedItemIndex < pItems.Count-1)
					SelectedItemIndex += 1;
			}

			e.Handled = true;
			base.OnKeyDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// Takes keyboard focus so that the arrow keys handled in OnKeyDown reach this control
			// after a click.
			Focus();

			if(e.Button == MouseButtons.Left)
			{
				for(int i=0;i<pItemRects.Length;++i)
				{
					if(pItemRects[i].Contains(e.X, e.Y))
					{
						SelectedItemIndex = i;
						OnItemClicked();
						return;
					}
				}

				// A left click that hits no item clears the selection; the setter accepts -1
				// because it only rejects values at or above Count.
				SelectedItemIndex = -1;
			}

		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Wrapping depends on the client width, so the rectangles must be recomputed before
			// repainting.
			CalcLayout();
			Invalidate();
		}

		/// <summary>
		/// Draws the border and each item's label in the rectangle CalcLayout gave it, the selected one highlighted.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(pBackColor);
			// Checks both lengths because the rectangles can be out of step with the items until
			// the next CalcLayout.
			for(int i = 0; i < pItemRects.Length && i < pItems.Count; ++i)
			{
				string label = i == pItems.Count - 1 ? pItems[i].Value : pItems[i].Value + pSeparator + " ";
				Brush brush = SystemBrushes.ControlText;
				if(i == pSelectedItemIndex)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, pItemRects[i]);
					brush = SystemBrushes.HighlightText;
				}
				e.Graphics.DrawString(label, this.Font, brush, pItemRects[i].Location);
			}
			if(pBorderStyle == BorderStyle.Fixed3D)
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
			else if(pBorderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
			base.OnPaint(e);
		}

		private void CalcLayout()
		{
			// AutoScrollPosition is zero or negative when scrolled, so adding it shifts every
			// rectangle into client coordinates.
			int left = AutoScrollPosition.X;
			int top = AutoScrollPosition.Y;
			float maxWidth = 0;
			float maxHeight = 0;
			int padding = 1;
			float width = padding;
			float height = padding;

			Graphics g = this.CreateGraphics();

			try
			{
				pLines = 1;
				pItemRects = new RectangleF[pItems.Count];

				for(int i = 0; i < pItems.Count; ++i)
				{
					string label = string.Empty;

					if(i == pItems.Count - 1)
						label = pItems[i].Value;
					else
						label = pItems[i].Value + pSeparator + " ";

					SizeF labelSize = g.MeasureString(label, this.Font);

					if(maxHeight < labelSize.Height)
						maxHeight = labelSize.Height;

					// Wraps before an item when it would pass the right edge. Example: client
					// width 100, labels 40, 40 and 30 wide and 15 high give x = 1, 41, then wrap,
					// so the third starts at x = 1, y = 16, and Lines becomes 2.
					if(i != 0)
					{
						if(width + labelSize.Width > this.ClientRectangle.Width)
						{
							height += labelSize.Height;

							if(labelSize.Width > maxWidth)
								maxWidth = labelSize.Width;

							width = padding;
							pLines += 1;

							// In the example above maxHeight grows to 16 + 15 = 31, the bottom of
							// the last row, which sets the scrollable height.
							if(height + labelSize.Height > maxHeight)
								maxHeight = height + labelSize.Height;
						}
					}
					else
					{
						if(labelSize.Width > maxWidth)
							maxWidth = labelSize.Width;
					}

					pItemRects[i] = new RectangleF(left + width, top + height, labelSize.Width, labelSize.Height);
					width += labelSize.Width;

				}

				// Setting AutoScrollMinSize only when it differs avoids triggering another layout
				// pass when nothing changed.
				if(AutoScrollMinSize.Width != maxWidth || AutoScrollMinSize.Height != maxHeight)
					AutoScrollMinSize = new Size(Convert.ToInt32(maxWidth), Convert.ToInt32(maxHeight));

			}
			finally
			{
				g.Dispose();
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);

			const int WM_THEMECHANGED  =   0x031A;
			// Acts after base processing, re-reading theme support and repainting.
			if(m.Msg == WM_THEMECHANGED)
			{
				pSupportsThemes = XPThemes.SupportsThemes;
				Invalidate();
			}
		}

		#endregion
		#region overrides
		[Category("Appearance"),
		Description("Gets/Sets the backcolor of the control."),
		DefaultValue(typeof(Color), "White")]
		public override Color BackColor 
		{
			get {return pBackColor;}
			set
			{
				if(pBackColor == value)
					return;

				pBackColor = value;
				// pBackColor is the color OnPaint clears with; the base value is kept equal to it.
				base.BackColor = value;
				OnBackColorChanged(EventArgs.Empty);
			}
		}

		public override string Text
		{
			get
			{
				string retValue = string.Empty;

				for(int i = 0; i < pItems.Count; ++i)
				{
					// Joins the item values with the separator followed by a space.
					StringEx.Append(ref retValue, pItems[i].Value, pSeparator + " ", false);
				}

				retValue.Trim(Convert.ToString(pSeparator + " ").ToCharArray());

				return retValue;
			}
		}
		#endregion
		#region privates
		public string Separator
		{
			get {return pSeparator;}
			set
			{
				if(pSeparator == value)
					return;

				pSeparator = value;
				Invalidate();
			}
		}

		public int SelectedItemIndex
		{
			get {return pSelectedItemIndex;}
			set
			{
				// Negative values are not rejected, so -1 clears the selection.
				if(pSelectedItemIndex == value || value >= pItems.Count)
					return;

				pSelectedItemIndex = value;
				// SelectedIndexChanged is raised before SelectedItemChanged, then the control
				// repaints.
				OnSelectedIndexChanged();
				OnSelectedItemChanged();
				Invalidate();
			}
		}

		[Browsable(false)]
		public ComboItem SelectedItem
		{
			get
			{
				if(pSelectedItemIndex > -1 && pSelectedItemIndex < pItems.Count)
					return (ComboItem)pItems[pSelectedItemIndex];

				return null;
			}
			set
			{
				if(value == null)
				{
					// Assigning null when nothing is selected, or the item already selected, does
					// nothing.
					if(pSelectedItemIndex == -1)
						return;
				}
				else if(pSelectedItemIndex > -1 && pItems[pSelectedItemIndex] == value)
					return;

				pSelectedItemIndex = pItems.IndexOf(value);
				OnSelectedIndexChanged();
				OnSelectedItemChanged();
				Invalidate();
			}
		}

		private void pItems_ListChanged(object sender, ListChangedEventArgs e)
		{
			CalcLayout();
			Invalidate();

			// When items are removed past the selection, the selection moves to the last item, or
			// to -1 when the list is empty.
			if(pSelectedItemIndex >= pItems.Count)
				SelectedItemIndex = pItems.Count -1;
		}
		#endregion
	}
}
