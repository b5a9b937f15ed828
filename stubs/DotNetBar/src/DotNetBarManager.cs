// Stand-in for DevComponents DotNetBar, written from the program's callers: the manager that
// builds a form's bars and context menus from a definition, docks the bars in the form's dock
// sites, finds items by name and raises ItemClick for every item it holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
	public class DotNetBarManager : Component, IItemOwner
	{
		private readonly Dictionary<string, BaseItem> defined = new Dictionary<string, BaseItem>();
		private Form parentForm;
		private string definitionName;
		private bool loaded;
		private bool suspended;
		private DockSite top, bottom, left, right;

		public delegate void DockTabChangeEventHandler(object sender, DockTabChangeEventArgs e);

		public DotNetBarManager()
		{
			ContextMenus = new SubItemsCollection(this);
		}

		public DotNetBarManager(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>Raised with the clicked item as sender.</summary>
		public event EventHandler ItemClick;
		/// <summary>Raised with a container item as sender while it has no control.</summary>
		public event EventHandler ContainerLoadControl;
		public event EventHandler AutoHideChanged;
		public event EventHandler BeforeDockTabDisplay;
		public event DockTabChangeEventHandler DockTabChange;
		public event EventHandler EnterCustomize;

		public Bars Bars { get; } = new Bars();
		public SubItemsCollection ContextMenus { get; }
		/// <summary>Shortcuts that reach the items even when they carry no Ctrl or Alt.</summary>
		public ShortcutsCollection AutoDispatchShortcuts { get; } = new ShortcutsCollection();
		public bool AllowUserBarCustomize { get; set; }
		public bool AlwaysDisplayKeyAccelerators { get; set; }
		public bool AlwaysShowFullMenus { get; set; }
		public bool IgnoreF10Key { get; set; }
		public bool ShowCustomizeContextMenu { get; set; }
		public bool ShowFullMenusOnHover { get; set; }
		public bool ShowResetButton { get; set; }
		public bool ShowShortcutKeysInToolTips { get; set; }
		public ePopupAnimation PopupAnimation { get; set; }
		public eDotNetBarStyle Style { get; set; }

		public DockSite TopDockSite { get { return top; } set { top = value; PlaceAll(); } }
		public DockSite BottomDockSite { get { return bottom; } set { bottom = value; PlaceAll(); } }
		public DockSite LeftDockSite { get { return left; } set { left = value; PlaceAll(); } }
		public DockSite RightDockSite { get { return right; } set { right = value; PlaceAll(); } }

		/// <summary>The form loads the definition held in its assembly under its namespace plus
		/// DefinitionName, when there is one.</summary>
		public string DefinitionName
		{
			get { return definitionName; }
			set { definitionName = value; LoadResource(); }
		}

		public Form ParentForm
		{
			get { return parentForm; }
			set
			{
				parentForm = value;
				parentForm.KeyPreview = true;
				parentForm.KeyDown += delegate(object s, KeyEventArgs e) { Dispatch(AllItems(), e, AutoDispatchShortcuts); };
				parentForm.Load += delegate { loaded = true; LoadControls(); };
				LoadResource();
			}
		}

		/// <summary>While true, bars wait with their redrawing until it is set back to false.</summary>
		public bool SuspendLayout
		{
			get { return suspended; }
			set
			{
				suspended = value;
				if (!value)
					foreach (Bar bar in Bars)
						bar.Rebuild();
			}
		}

		internal bool Suspended
		{
			get { return suspended; }
		}

		/// <summary>
		/// Replaces the bars and context menus with those of a definition: XML in this form.
		/// <code>
		/// &lt;definition&gt;
		///   &lt;images&gt;&lt;image&gt;base64 of a PNG, BMP or GIF&lt;/image&gt;...&lt;/images&gt;
		///   &lt;bars&gt;
		///     &lt;bar name="mainmenu" text="Main Menu" dockside="Top"&gt;...items...&lt;/bar&gt;
		///     &lt;bar name="dwTasks" text="Tasks" dockside="Right" width="250" tab="0"&gt;
		///       &lt;dock name="dcTasks" text="Tasks" /&gt;...
		///     &lt;/bar&gt;
		///   &lt;/bars&gt;
		///   &lt;contextmenus&gt;&lt;button name="cmnuTasks"&gt;...items...&lt;/button&gt;&lt;/contextmenus&gt;
		/// &lt;/definition&gt;
		/// </code>
		/// A bar has name, text, dockside (Top, Bottom, Left, Right, or None to float over the
		/// form), width and height (for dock and floating bars, default 250 x 200), tab (the
		/// selected dock tab, default 0) and visible="false" to start hidden.
		/// An item is an element named after its kind: button (ButtonItem), label (LabelItem),
		/// progress (ProgressBarItem), container (ControlContainerItem, its control comes from
		/// ContainerLoadControl) or dock (DockContainerItem, a tab of a dock bar, likewise).
		/// Every item has name and text, and may have tooltip, begingroup="true",
		/// visible="false" and enabled="false"; the items nested in a button are its sub-items
		/// (a drop-down menu). A button may also have imageindex (into images), checked="true",
		/// buttonstyle="ImageAndText", imageposition="Top", align="Far", optiongroup and
		/// shortcut (Ins, Del, F1, CtrlN, or keys written as "Control, S"); a label or progress
		/// may have width.
		/// </summary>
		public string Definition
		{
			set
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				foreach (Bar bar in Bars)
					bar.Parent = null;
				Bars.Clear();
				ContextMenus.Clear();
				defined.Clear();
				List<Image> images = new List<Image>();
				foreach (XmlElement e in doc.SelectNodes("/definition/images/image"))
					images.Add(Image.FromStream(new MemoryStream(Convert.FromBase64String(e.InnerText))));
				foreach (XmlElement e in doc.SelectNodes("/definition/bars/bar"))
				{
					Bar bar = new Bar();
					bar.Owner = this;
					bar.Name = e.GetAttribute("name");
					bar.Text = e.GetAttribute("text");
					bar.Size = new Size(Number(e, "width", 250), Number(e, "height", 200));
					bar.Items.AddRange(Read(e, images));
					bar.SelectedDockTab = Number(e, "tab", 0);
					bar.Visible = e.GetAttribute("visible") != "false";
					Bars.Add(bar);
					bar.DockSide = Side(e.GetAttribute("dockside"));
				}
				foreach (XmlElement e in doc.SelectNodes("/definition/contextmenus"))
					ContextMenus.AddRange(Read(e, images));
				if (loaded)
					LoadControls();
			}
		}

		/// <summary>Where each bar is and how it shows: &lt;layout&gt;&lt;bar name dockside visible
		/// autohide tab width height /&gt;...&lt;/layout&gt;. Setting it applies it to the bars of
		/// those names.</summary>
		public string LayoutDefinition
		{
			get
			{
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("layout");
				doc.AppendChild(root);
				foreach (Bar bar in Bars)
				{
					XmlElement e = doc.CreateElement("bar");
					e.SetAttribute("name", bar.Name);
					e.SetAttribute("dockside", bar.DockSide.ToString());
					e.SetAttribute("visible", bar.Visible || bar.AutoHide ? "true" : "false");
					e.SetAttribute("autohide", bar.AutoHide ? "true" : "false");
					e.SetAttribute("tab", bar.SelectedDockTab.ToString());
					e.SetAttribute("width", bar.Width.ToString());
					e.SetAttribute("height", bar.Height.ToString());
					root.AppendChild(e);
				}
				return doc.OuterXml;
			}
			set
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				foreach (XmlElement e in doc.SelectNodes("/layout/bar"))
				{
					Bar bar = Bars[e.GetAttribute("name")];
					if (bar == null)
						continue;
					bar.Size = new Size(Number(e, "width", bar.Width), Number(e, "height", bar.Height));
					bar.DockSide = Side(e.GetAttribute("dockside"));
					bar.AutoHide = false;
					bar.Visible = e.GetAttribute("visible") != "false";
					bar.AutoHide = e.GetAttribute("autohide") == "true";
					bar.SelectedDockTab = Math.Min(Number(e, "tab", 0), bar.Items.Count - 1);
				}
			}
		}

		/// <summary>The item of that name in the bars or context menus; else the item of that
		/// name that the definition held, also when it has been taken out of its bar.</summary>
		public BaseItem GetItem(string name)
		{
			foreach (BaseItem item in AllItems())
				if (item.Name == name)
					return item;
			BaseItem d;
			return defined.TryGetValue(name, out d) ? d : null;
		}

		internal IEnumerable<BaseItem> AllItems()
		{
			foreach (Bar bar in Bars)
				foreach (BaseItem item in bar.Items.Walk())
					yield return item;
			foreach (BaseItem item in ContextMenus.Walk())
				yield return item;
		}

		void IItemOwner.ItemsChanged()
		{
		}

		internal void OnItemClick(BaseItem item)
		{
			if (ItemClick != null)
				ItemClick(item, EventArgs.Empty);
		}

		internal void OnContainerLoadControl(BaseItem item)
		{
			if (ContainerLoadControl != null)
				ContainerLoadControl(item, EventArgs.Empty);
		}

		internal void OnAutoHideChanged(Bar bar)
		{
			if (AutoHideChanged != null)
				AutoHideChanged(bar, EventArgs.Empty);
		}

		internal void OnBeforeDockTabDisplay(BaseItem tab)
		{
			if (BeforeDockTabDisplay != null)
				BeforeDockTabDisplay(tab, EventArgs.Empty);
		}

		internal void OnDockTabChange(Bar bar, BaseItem tab)
		{
			if (DockTabChange != null)
				DockTabChange(bar, new DockTabChangeEventArgs(tab));
		}

		/// <summary>Puts the bar into the dock site of its side, or over the form when it floats.</summary>
		internal void Place(Bar bar)
		{
			eDockSide side = bar.DockSide;
			Control site = side == eDockSide.Top ? top : side == eDockSide.Bottom ? bottom
				: side == eDockSide.Left ? left : side == eDockSide.Right ? right : (Control)parentForm;
			if (site == null)
				return;
			bar.Parent = site;
			if (site is Form)
				bar.BringToFront();
			site.PerformLayout();
		}

		private void PlaceAll()
		{
			foreach (Bar bar in Bars)
				Place(bar);
		}

		/// <summary>Asks for the controls of the container items that have none, and draws the bars.</summary>
		private void LoadControls()
		{
			List<BaseItem> items = new List<BaseItem>(AllItems());
			items.AddRange(defined.Values);
			foreach (BaseItem item in items)
				if (item is DockContainerItem && ((DockContainerItem)item).Control == null
					|| item is ControlContainerItem && ((ControlContainerItem)item).Control == null)
					item.LoadControl();
			foreach (Bar bar in Bars)
				bar.Rebuild();
		}

		private void LoadResource()
		{
			if (parentForm == null || string.IsNullOrEmpty(definitionName))
				return;
			Type t = parentForm.GetType();
			using (Stream s = t.Assembly.GetManifestResourceStream(t.Namespace + "." + definitionName))
			{
				if (s != null)
					Definition = new StreamReader(s).ReadToEnd();
			}
		}

		private BaseItem[] Read(XmlElement parent, List<Image> images)
		{
			List<BaseItem> items = new List<BaseItem>();
			foreach (XmlNode n in parent.ChildNodes)
			{
				XmlElement e = n as XmlElement;
				if (e == null)
					continue;
				BaseItem item;
				switch (e.Name)
				{
					case "label":
						item = new LabelItem { Width = Number(e, "width", 0) };
						break;
					case "progress":
						item = new ProgressBarItem();
						break;
					case "container":
						item = new ControlContainerItem();
						break;
					case "dock":
						item = new DockContainerItem();
						break;
					default:
						ButtonItem b = new ButtonItem();
						int index = Number(e, "imageindex", -1);
						if (index >= 0)
							b.Image = images[index];
						b.Checked = e.GetAttribute("checked") == "true";
						b.ButtonStyle = e.GetAttribute("buttonstyle") == "ImageAndText" ? eButtonStyle.ImageAndText : eButtonStyle.Default;
						b.ImagePosition = e.GetAttribute("imageposition") == "Top" ? eImagePosition.Top : eImagePosition.Left;
						b.ItemAlignment = e.GetAttribute("align") == "Far" ? eItemAlignment.Far : eItemAlignment.Near;
						b.OptionGroup = e.GetAttribute("optiongroup");
						string key = e.GetAttribute("shortcut");
						eShortcut k;
						if (key != "")
							b.Shortcuts.Add(Enum.TryParse(key, out k) ? k : (eShortcut)Enum.Parse(typeof(Keys), key));
						item = b;
						break;
				}
				item.Name = e.GetAttribute("name");
				item.Text = e.GetAttribute("text");
				item.Tooltip = e.GetAttribute("tooltip");
				item.BeginGroup = e.GetAttribute("begingroup") == "true";
				item.Visible = e.GetAttribute("visible") != "false";
				item.Enabled = e.GetAttribute("enabled") != "false";
				item.SubItems.AddRange(Read(e, images));
				if (!defined.ContainsKey(item.Name))
					defined[item.Name] = item;
				items.Add(item);
			}
			return items.ToArray();
		}

		private static int Number(XmlElement e, string name, int fallback)
		{
			string s = e.GetAttribute(name);
			return s == "" ? fallback : int.Parse(s);
		}

		private static eDockSide Side(string s)
		{
			return s == "" ? eDockSide.Top : (eDockSide)Enum.Parse(typeof(eDockSide), s);
		}

		/// <summary>Clicks the first shown item that has the key as its shortcut. A key without Ctrl
		/// or Alt that is no function key goes to the items only when AutoDispatchShortcuts lists it,
		/// so that typing keeps its keys.</summary>
		internal static void Dispatch(IEnumerable<BaseItem> items, KeyEventArgs e, ShortcutsCollection auto)
		{
			eShortcut k = (eShortcut)e.KeyData;
			if ((e.Modifiers & (Keys.Control | Keys.Alt)) == 0 && (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F24)
				&& (auto == null || !auto.Contains(k)))
				return;
			foreach (BaseItem item in items)
			{
				ButtonItem b = item as ButtonItem;
				if (b != null && b.Visible && b.Enabled && b.Shortcuts.Contains(k))
				{
					e.Handled = true;
					b.RaiseClick();
					return;
				}
			}
		}
	}
}
