// Stand-in for DevComponents DotNetBar, written from the program's callers: bars, dock sites and
// the strip that stands for an auto-hidden dock bar. An item bar is a strip of buttons and labels
// whose sub-items drop down as menus; a dock bar is a panel that shows the control of its selected
// tab under a caption, with a tab strip when it holds more than one tab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class Bar : Control, IItemOwner
	{
		private readonly ToolStrip strip = new ItemStrip();
		private readonly ToolStrip caption = new ToolStrip();
		private readonly ToolStrip tabs = new ToolStrip();
		private readonly ToolStripLabel title = new ToolStripLabel();
		private bool visible = true;
		private bool autoHide;
		private bool expanded;
		private bool docking;
		private bool building;
		private bool hooked;
		private int selectedTab = -1;
		private eDockSide dockSide = eDockSide.Top;
		private AutoHidePanel autoHidePanel;
		internal DotNetBarManager Owner;

		public Bar()
		{
			Items = new SubItemsCollection(this);
			strip.GripStyle = caption.GripStyle = tabs.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.Fill;
			// The buttons that the bar has no room for drop down from its chevron, one below the other. Mono lays
			// them out there at their width on the bar, but draws their text after a menu's image margin (35).
			ToolStripDropDown more = strip.OverflowButton.DropDown;
			((FlowLayoutSettings)more.LayoutSettings).FlowDirection = FlowDirection.TopDown;
			more.LayoutCompleted += delegate
			{
				int width = 0;
				foreach (ToolStripItem i in strip.Items)
					if (i.Placement == ToolStripItemPlacement.Overflow)
						width = Math.Max(width, i.GetPreferredSize(System.Drawing.Size.Empty).Width + 35);
				foreach (ToolStripItem i in strip.Items)
					if (i.Placement == ToolStripItemPlacement.Overflow)
						i.Width = width;
				width += more.Padding.Horizontal;
				more.SetBounds(more.Right - width, more.Top, width, more.Height);
			};
			// A button that goes back to the bar has Mono lay the list out as it held it, which moves the button off
			// its place on the bar: the list waits with its layout until the bar's is done.
			strip.Layout += delegate { more.SuspendLayout(); };
			strip.LayoutCompleted += delegate { more.ResumeLayout(); };
			Controls.Add(strip);
			caption.Items.Add(title);
			ToolStripButton close = new ToolStripButton("x", null, delegate { Visible = false; });
			ToolStripButton pin = new ToolStripButton("-", null, delegate { AutoHide = !AutoHide; });
			close.Alignment = pin.Alignment = ToolStripItemAlignment.Right;
			close.ToolTipText = "Close";
			pin.ToolTipText = "Auto-hide";
			caption.Items.AddRange(new ToolStripItem[] { close, pin });
		}

		public SubItemsCollection Items { get; }
		public byte BackgroundImageAlpha { get; set; }
		public bool Stretch { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public eTabStripAlignment DockTabAlignment { get; set; }

		/// <summary>Index of the tab a dock bar shows, -1 when it has none.</summary>
		public int SelectedDockTab
		{
			get { return selectedTab; }
			set { selectedTab = value; Rebuild(); }
		}

		/// <summary>The manager docks the bar in the dock site of that side; None floats it over
		/// the form.</summary>
		public eDockSide DockSide
		{
			get { return dockSide; }
			set
			{
				dockSide = value;
				if (Owner != null)
					Owner.Place(this);
			}
		}

		/// <summary>An auto-hidden bar folds into a strip of its tabs at the edge of its dock site
		/// and opens again when a tab there is clicked.</summary>
		public bool AutoHide
		{
			get { return autoHide; }
			set
			{
				if (autoHide == value)
					return;
				autoHide = value;
				expanded = false;
				if (autoHide)
				{
					autoHidePanel = new AutoHidePanel(this);
					if (Parent != null)
						Parent.Controls.Add(autoHidePanel);
				}
				else if (autoHidePanel != null)
				{
					autoHidePanel.Dispose();
					autoHidePanel = null;
				}
				base.SetVisibleCore(Shown);
				if (Owner != null)
					Owner.OnAutoHideChanged(this);
			}
		}

		/// <summary>True while the bar is shown: docked, floating or opened from auto-hide.</summary>
		public new bool Visible
		{
			get { return Shown; }
			set { base.Visible = value; }
		}

		private bool Shown
		{
			get { return visible && (!autoHide || expanded); }
		}

		protected override void SetVisibleCore(bool value)
		{
			visible = value;
			expanded = value && autoHide;
			base.SetVisibleCore(Shown);
			// A floating bar that is shown comes to the front of the form's work area.
			if (value && Parent is Form)
				BringToFront();
		}

		public AutoHidePanel GetAutoHidePanel()
		{
			return autoHide ? autoHidePanel : null;
		}

		public void RecalcLayout()
		{
			Rebuild();
		}

		/// <summary>An item bar takes the height of its strip.</summary>
		public void RecalcSize()
		{
			if (!docking)
				Height = strip.PreferredSize.Height;
		}

		void IItemOwner.ItemsChanged()
		{
			Rebuild();
		}

		/// <summary>Opens or folds an auto-hidden bar at this tab.</summary>
		internal void Expand(int tab)
		{
			bool open = !expanded || tab != selectedTab;
			if (open && Owner != null)
				Owner.OnBeforeDockTabDisplay(Items[tab]);
			selectedTab = tab;
			expanded = open;
			Rebuild();
			base.SetVisibleCore(Shown);
		}

		private void SelectTab(int tab)
		{
			SelectedDockTab = tab;
			if (Owner != null)
				Owner.OnDockTabChange(this, Items[tab]);
		}

		internal void Rebuild()
		{
			if (building || Owner != null && Owner.Suspended)
				return;
			building = true;
			SuspendLayout();
			try
			{
				foreach (BaseItem i in Items)
					docking |= i is DockContainerItem;
				if (!docking)
				{
					strip.SuspendLayout();
					strip.Items.Clear();
					BaseItem.Fill(strip.Items, Items);
					strip.ResumeLayout();
					// Mono measures a new button in its own font until the strip has laid it out as its child.
					strip.PerformLayout();
					RecalcSize();
					return;
				}
				selectedTab = Math.Min(selectedTab, Items.Count - 1);
				DockContainerItem tab = selectedTab < 0 ? null : Items[selectedTab] as DockContainerItem;
				if (tab != null && tab.Control == null)
					tab.LoadControl();
				Controls.Clear();
				// The controls of the other tabs belong to the bar too: they are out of sight.
				foreach (BaseItem i in Items)
					if (i != tab && i is DockContainerItem && ((DockContainerItem)i).Control != null)
						((DockContainerItem)i).Control.Parent = null;
				if (tab != null && tab.Control != null)
				{
					tab.Control.Dock = DockStyle.Fill;
					Controls.Add(tab.Control);
				}
				tabs.Items.Clear();
				for (int i = 0; i < Items.Count; i++)
				{
					int n = i;
					ToolStripButton b = new ToolStripButton(Items[i].Text, null, delegate { SelectTab(n); });
					b.Checked = i == selectedTab;
					b.Visible = Items[i].Visible;
					tabs.Items.Add(b);
				}
				tabs.Dock = DockTabAlignment == eTabStripAlignment.Top ? DockStyle.Top : DockStyle.Bottom;
				tabs.Visible = Items.Count > 1;
				Controls.Add(tabs);
				title.Text = Text;
				caption.Dock = DockStyle.Top;
				Controls.Add(caption);
				if (autoHidePanel != null)
					autoHidePanel.Rebuild();
			}
			finally
			{
				ResumeLayout();
				building = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			title.Text = Text;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			strip.Font = strip.OverflowButton.DropDown.Font = Font;
		}

		/// <summary>Bars built in a designer get their last look here, and a bar with no manager
		/// answers its items' shortcuts on its form.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Rebuild();
			Form f = FindForm();
			if (Owner == null && f != null && !hooked)
			{
				hooked = true;
				f.KeyPreview = true;
				f.KeyDown += delegate(object s, KeyEventArgs k) { DotNetBarManager.Dispatch(Items.Walk(), k, null); };
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (autoHidePanel != null && Parent != null)
				Parent.Controls.Add(autoHidePanel);
		}

		/// <summary>The strip of an item bar. A menu of it that is closed with Escape leaves it holding the keys and
		/// clicks (menu mode); Mono's message loop hands the next one to it even after its window has closed, and stops
		/// on it as disposed: the strip lets go of them as it goes.</summary>
		private class ItemStrip : ToolStrip
		{
			protected override void Dispose(bool disposing)
			{
				if (disposing)
					ProcessDialogKey(Keys.Escape);
				base.Dispose(disposing);
			}
		}
	}

	/// <summary>The strip of tabs that stands for an auto-hidden dock bar.</summary>
	public class AutoHidePanel : Control
	{
		private readonly Bar bar;
		private readonly ToolStrip strip = new ToolStrip();

		internal AutoHidePanel(Bar bar)
		{
			this.bar = bar;
			EnableHoverExpand = true;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.Fill;
			Controls.Add(strip);
			Size = new System.Drawing.Size(24, 24);
			Rebuild();
		}

		/// <summary>True opens the bar when the pointer rests on a tab, false only on a click.</summary>
		public bool EnableHoverExpand { get; set; }

		internal void Rebuild()
		{
			bool across = bar.DockSide == eDockSide.Top || bar.DockSide == eDockSide.Bottom;
			strip.LayoutStyle = across ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow;
			strip.Items.Clear();
			for (int i = 0; i < bar.Items.Count; i++)
			{
				int n = i;
				ToolStripButton b = new ToolStripButton(bar.Items[i].Text, null, delegate { bar.Expand(n); });
				b.TextDirection = across ? ToolStripTextDirection.Horizontal : ToolStripTextDirection.Vertical90;
				b.MouseEnter += delegate { if (EnableHoverExpand && !bar.Visible) bar.Expand(n); };
				strip.Items.Add(b);
			}
		}
	}

	/// <summary>An edge of the form where the manager docks bars, one beside the other; it takes
	/// the size they need.</summary>
	public class DockSite : Control
	{
		public byte BackgroundImageAlpha { get; set; }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			bool across = Dock == DockStyle.Top || Dock == DockStyle.Bottom;
			int pos = 0;
			foreach (Control c in Controls)
			{
				if (c is Bar && !((Bar)c).Visible)
					continue;
				if (across)
					c.SetBounds(0, pos, Width, c.Height);
				else
					c.SetBounds(pos, 0, c.Width, Height);
				pos += across ? c.Height : c.Width;
			}
			if (across)
				Height = pos;
			else
				Width = pos;
		}
	}

	public class Bars : IEnumerable
	{
		private readonly List<Bar> list = new List<Bar>();

		/// <summary>The bar of that name, or null.</summary>
		public Bar this[string name]
		{
			get { return list.Find(b => b.Name == name); }
		}

		internal void Add(Bar bar)
		{
			list.Add(bar);
		}

		internal void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
