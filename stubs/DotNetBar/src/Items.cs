// Stand-in for DevComponents DotNetBar, written from the program's callers: the items that bars,
// menus and side bars hold. Each item shows itself through a ToolStrip item (its view) that the
// bar or menu holding it creates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>Whatever holds a SubItemsCollection and redraws when it changes.</summary>
	internal interface IItemOwner
	{
		void ItemsChanged();
	}

	public class SubItemsCollection : IEnumerable
	{
		private readonly List<BaseItem> list = new List<BaseItem>();

		internal SubItemsCollection(object owner)
		{
			Owner = owner;
		}

		internal object Owner { get; }

		public int Count
		{
			get { return list.Count; }
		}

		public BaseItem this[int index]
		{
			get { return list[index]; }
		}

		/// <summary>The item of that name, or null.</summary>
		public BaseItem this[string name]
		{
			get
			{
				int i = IndexOf(name);
				return i < 0 ? null : list[i];
			}
		}

		public int IndexOf(string name)
		{
			return list.FindIndex(i => i.Name == name);
		}

		public bool Contains(string name)
		{
			return IndexOf(name) >= 0;
		}

		public void Add(BaseItem item)
		{
			Add(item, list.Count);
		}

		/// <summary>An item that sits in another collection is moved here.</summary>
		public void Add(BaseItem item, int index)
		{
			if (item.Collection != null)
				item.Collection.Remove(item);
			list.Insert(index, item);
			item.Collection = this;
			Changed();
		}

		public void AddRange(BaseItem[] items)
		{
			foreach (BaseItem item in items)
			{
				if (item.Collection != null)
					item.Collection.Remove(item);
				list.Add(item);
				item.Collection = this;
			}
			Changed();
		}

		public void Remove(BaseItem item)
		{
			if (list.Remove(item))
			{
				item.Collection = null;
				Changed();
			}
		}

		public void Remove(string name)
		{
			int i = IndexOf(name);
			if (i >= 0)
				Remove(list[i]);
		}

		internal void Clear()
		{
			foreach (BaseItem item in list)
				item.Collection = null;
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <summary>Every item below these, depth first.</summary>
		internal IEnumerable<BaseItem> Walk()
		{
			foreach (BaseItem item in list.ToArray())
			{
				yield return item;
				foreach (BaseItem sub in item.SubItems.Walk())
					yield return sub;
			}
		}

		private void Changed()
		{
			IItemOwner o = Owner as IItemOwner;
			if (o != null)
				o.ItemsChanged();
		}
	}

	public class BaseItem : Component, IItemOwner
	{
		private string text = "";
		private string tooltip = "";
		private bool visible = true;
		private bool enabled = true;
		internal SubItemsCollection Collection;
		internal ToolStripItem View;
		private ToolStripSeparator separator;

		public BaseItem()
		{
			SubItems = new SubItemsCollection(this);
		}

		public event EventHandler Click;

		public string Name { get; set; }
		public object Tag { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public bool BeginGroup { get; set; }
		public SubItemsCollection SubItems { get; }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Update(); }
		}

		public string Tooltip
		{
			get { return tooltip; }
			set { tooltip = value ?? ""; Update(); }
		}

		/// <summary>Visible, Enabled and Checked act on every item of this name that the manager
		/// holds, so that a menu entry and its toolbar button stay alike.</summary>
		public bool Visible
		{
			get { return visible; }
			set { foreach (BaseItem i in Alike()) { i.visible = value; i.Update(); } }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { foreach (BaseItem i in Alike()) { i.enabled = value; i.Update(); } }
		}

		public void RaiseClick()
		{
			OnClick();
		}

		/// <summary>Raises Click, then the manager's ItemClick.</summary>
		internal virtual void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
			DotNetBarManager m = Manager;
			if (m != null)
				m.OnItemClick(this);
		}

		internal object Parent
		{
			get { return Collection == null ? null : Collection.Owner; }
		}

		internal DotNetBarManager Manager
		{
			get
			{
				object p = Parent;
				while (p is BaseItem)
					p = ((BaseItem)p).Parent;
				Bar bar = p as Bar;
				return bar != null ? bar.Owner : p as DotNetBarManager;
			}
		}

		internal IEnumerable<BaseItem> Alike()
		{
			yield return this;
			DotNetBarManager m = Manager;
			if (m != null && Name != null)
				foreach (BaseItem i in m.AllItems())
					if (i != this && i.Name == Name)
						yield return i;
		}

		/// <summary>Container items ask their handlers for the control they show.</summary>
		internal virtual void LoadControl()
		{
		}

		internal virtual ToolStripItem CreateView()
		{
			return null;
		}

		internal virtual void UpdateView()
		{
			View.Text = text;
			View.ToolTipText = tooltip;
			View.Visible = visible;
			View.Enabled = enabled;
		}

		internal void Update()
		{
			if (View != null)
				UpdateView();
			if (separator != null)
				separator.Visible = visible;
		}

		/// <summary>Appends the views of these items (with a separator before each group).</summary>
		internal static void Fill(ToolStripItemCollection target, SubItemsCollection items)
		{
			foreach (BaseItem item in items)
			{
				if (item.View == null)
				{
					item.View = item.CreateView();
					if (item.View == null)
						continue;
					item.View.Click += delegate { item.OnClick(); };
				}
				if (item.BeginGroup && target.Count > 0)
					target.Add(item.separator = item.separator ?? new ToolStripSeparator());
				target.Add(item.View);
				item.Update();
			}
		}

		void IItemOwner.ItemsChanged()
		{
			ToolStripDropDownItem d = View as ToolStripDropDownItem;
			if (d != null)
			{
				d.DropDownItems.Clear();
				Fill(d.DropDownItems, SubItems);
			}
			else if (Parent is IItemOwner)
				((IItemOwner)Parent).ItemsChanged();
		}
	}

	public class PopupItem : BaseItem
	{
		private ContextMenuStrip menu;

		public ePopupAnimation PopupAnimation { get; set; }
		public Font PopupFont { get; set; }

		/// <summary>Shows the sub-items as a context menu at this screen point.</summary>
		public void Popup(Point p)
		{
			if (menu == null)
				menu = new ContextMenuStrip();
			if (PopupFont != null)
				menu.Font = PopupFont;
			menu.Items.Clear();
			Fill(menu.Items, SubItems);
			menu.Show(p);
		}

		public void PopupMenu(Point p)
		{
			Popup(p);
		}
	}

	public class ButtonItem : PopupItem
	{
		private bool check;
		private Image image;

		public ButtonItem()
		{
		}

		public ButtonItem(string name, string text)
		{
			Name = name;
			Text = text;
		}

		public eButtonStyle ButtonStyle { get; set; }
		public eImagePosition ImagePosition { get; set; }
		public eItemAlignment ItemAlignment { get; set; }
		public Image DisabledImage { get; set; }
		public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

		/// <summary>Clicking an item of an option group checks it and unchecks the others.</summary>
		public string OptionGroup { get; set; }

		public Image Image
		{
			get { return image; }
			set { image = value; Update(); }
		}

		public Icon Icon
		{
			set { Image = value == null ? null : value.ToBitmap(); }
		}

		public bool Checked
		{
			get { return check; }
			set { foreach (BaseItem i in Alike()) { ((ButtonItem)i).check = value; i.Update(); } }
		}

		internal override void OnClick()
		{
			if (!string.IsNullOrEmpty(OptionGroup) && Collection != null)
			{
				foreach (BaseItem i in Collection)
					if (i is ButtonItem && ((ButtonItem)i).OptionGroup == OptionGroup)
						((ButtonItem)i).Checked = i == this;
			}
			base.OnClick();
		}

		internal override ToolStripItem CreateView()
		{
			// A button that the bar has no room for goes to the bar's overflow list (a menu item never would).
			ToolStripMenuItem v = new ToolStripMenuItem { Overflow = ToolStripItemOverflow.AsNeeded };
			Fill(v.DropDownItems, SubItems);
			return v;
		}

		internal override void UpdateView()
		{
			base.UpdateView();
			ToolStripMenuItem v = (ToolStripMenuItem)View;
			v.Image = image;
			v.Checked = check;
			v.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			v.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			// On a bar a button with an image shows the image alone unless it asks for its text too.
			v.DisplayStyle = image != null && ButtonStyle == eButtonStyle.Default && Parent is Bar
				? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
		}
	}

	public class LabelItem : BaseItem
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public eBorderType BorderType { get; set; }
		public bool CanCustomize { get; set; }
		public bool DividerStyle { get; set; }
		public int PaddingBottom { get; set; }
		public int PaddingLeft { get; set; }
		public int PaddingRight { get; set; }
		public int PaddingTop { get; set; }
		public Color SingleLineColor { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public StringAlignment TextLineAlignment { get; set; }
		public bool Stretch { get; set; }
		public int Width { get; set; }

		internal override ToolStripItem CreateView()
		{
			return new ToolStripLabel();
		}

		internal override void UpdateView()
		{
			base.UpdateView();
			View.BackColor = BackColor;
			View.ForeColor = ForeColor;
			if (Font != null)
				View.Font = Font;
			View.Padding = new Padding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
			View.AutoSize = Width <= 0;
			if (Width > 0)
				View.Width = Width;
			View.TextAlign = (ContentAlignment)((1 << (int)TextAlignment) << (4 * (int)TextLineAlignment));
		}
	}

	public class ControlContainerItem : BaseItem
	{
		private Control control;
		private bool loading;

		/// <summary>Raised while the item has no control, for its handler to give it one.</summary>
		public event EventHandler ContainerLoadControl;

		public bool AllowItemResize { get; set; }
		public eMenuVisibility MenuVisibility { get; set; }
		public bool RecentlyUsed { get; set; }

		public Control Control
		{
			get { return control; }
			set
			{
				if (control == value)
					return;
				control = value;
				View = null;
				if (!loading && Parent is IItemOwner)
					((IItemOwner)Parent).ItemsChanged();
			}
		}

		internal override void LoadControl()
		{
			loading = true;
			try
			{
				if (ContainerLoadControl != null)
					ContainerLoadControl(this, EventArgs.Empty);
				DotNetBarManager m = Manager;
				if (control == null && m != null)
					m.OnContainerLoadControl(this);
			}
			finally
			{
				loading = false;
			}
		}

		internal override ToolStripItem CreateView()
		{
			if (control == null)
				LoadControl();
			return control == null ? null : new ToolStripControlHost(control);
		}
	}

	/// <summary>A tab of a dock bar: the bar shows the control of its selected tab.</summary>
	public class DockContainerItem : BaseItem
	{
		private Control control;

		public bool AutoExpand { get; set; }

		public Control Control
		{
			get { return control; }
			set
			{
				control = value;
				if (Parent is IItemOwner)
					((IItemOwner)Parent).ItemsChanged();
			}
		}

		internal override void LoadControl()
		{
			DotNetBarManager m = Manager;
			if (m != null)
				m.OnContainerLoadControl(this);
		}
	}

	public class ProgressBarItem : BaseItem
	{
		private int value;

		public int Value
		{
			get { return value; }
			set { this.value = value; Update(); }
		}

		internal override ToolStripItem CreateView()
		{
			return new ToolStripProgressBar();
		}

		internal override void UpdateView()
		{
			base.UpdateView();
			((ToolStripProgressBar)View).Value = Math.Max(0, Math.Min(100, value));
		}
	}

	/// <summary>A group of a side bar: a heading and, while expanded, its buttons.</summary>
	public class SideBarPanelItem : BaseItem
	{
	}
}
