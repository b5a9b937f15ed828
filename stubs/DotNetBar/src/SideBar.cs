// Stand-in for DevComponents DotNetBar, written from the program's callers: the side (explorer)
// bar with its groups and buttons, and the panel with a gradient background.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>A column of groups: each group is a heading, and the expanded group shows its
	/// buttons below it. Clicking a heading expands that group.</summary>
	public class SideBar : Control, IItemOwner
	{
		private readonly ToolStrip strip = new ToolStrip();
		private SideBarPanelItem expanded;

		public SideBar()
		{
			Panels = new SubItemsCollection(this);
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			strip.Dock = DockStyle.Fill;
			Controls.Add(strip);
		}

		public ColorScheme ColorScheme { get; } = new ColorScheme();
		public SubItemsCollection Panels { get; }
		public eDotNetBarStyle Style { get; set; }
		public bool UsingSystemColors { get; set; }

		public SideBarPanelItem ExpandedPanel
		{
			get { return expanded; }
			set { expanded = value; Rebuild(); }
		}

		void IItemOwner.ItemsChanged()
		{
			Rebuild();
		}

		private void Rebuild()
		{
			strip.Items.Clear();
			foreach (BaseItem panel in Panels)
			{
				SideBarPanelItem p = panel as SideBarPanelItem;
				ToolStripButton heading = new ToolStripButton(panel.Text, null, delegate { ExpandedPanel = p; });
				heading.Font = new Font(Font, FontStyle.Bold);
				heading.Visible = panel.Visible;
				strip.Items.Add(heading);
				if (panel == (expanded ?? Panels[0]))
					BaseItem.Fill(strip.Items, panel.SubItems);
			}
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!UsingSystemColors)
			{
				strip.BackColor = ColorScheme.MenuBackground;
				strip.ForeColor = ColorScheme.ItemText;
			}
			Rebuild();
		}
	}

	/// <summary>A panel painted in its style: a gradient from BackColor1 to BackColor2 and a
	/// single-line border.</summary>
	public class PanelEx : Panel
	{
		public ItemStyle Style { get; } = new ItemStyle();
		public ItemStyle StyleMouseDown { get; } = new ItemStyle();
		public ItemStyle StyleMouseOver { get; } = new ItemStyle();

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Color from = Style.BackColor1.Color, to = Style.BackColor2.Color;
			if (from.IsEmpty || Width == 0 || Height == 0)
				base.OnPaintBackground(e);
			else
				using (Brush b = new LinearGradientBrush(ClientRectangle, from, to.IsEmpty ? from : to, Style.GradientAngle))
					e.Graphics.FillRectangle(b, ClientRectangle);
			if (Style.Border == eBorderType.SingleLine)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
					Style.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : Style.BorderColor.Color, ButtonBorderStyle.Solid);
		}
	}
}
