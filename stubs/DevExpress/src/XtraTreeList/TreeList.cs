// Stand-in for DevExpress's library, written from the program's callers: a tree of nodes with a focused node, folding
// and the focus and expand events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	[Flags]
	public enum BehaviorOptionsFlags {
		AllowAutoFillColumns = 1, AllowBandDuplicates = 2, AllowCalcHints = 4, AllowExpandOnDblClick = 8, AllowMRUFilter = 16,
		AllowRecursiveNodeChecking = 32, AutoChangeParent = 64, AutoDragNewNodes = 128, AutoPopulateColumns = 256,
		Ctrl_AllowExpandCollapseRecursively = 512, DragNodes = 1024, ImmediateEditor = 2048, MoveDataOnDrop = 4096,
		PaintFillIndent = 8192, PaintImagePanel = 16384, UseExtendedIconSpace = 32768, UseFullColumnPanel = 65536
	}

	[Flags]
	public enum ViewOptionsFlags {
		AnimationAsMouseMoves = 1, AutoSelectCheckBoxes = 2, DrawTreeLines = 4, FullFocusedBand = 8, UseBaseColorForAppearancePanel = 16,
		UseDisabledStatePainter = 32
	}

	public enum MenuOptionsFlags { None }

	public enum ShowButtonModeEnum { ShowForFocusedRow }

	public class NodeEventArgs : EventArgs {
		readonly TreeListNode node;
		public NodeEventArgs(TreeListNode node) { this.node = node; }
		public TreeListNode Node { get { return node; } }
	}

	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	/// <summary>
	/// Raised before the focus moves to Node; a handler that sets CanFocus to false keeps it where it is.
	/// </summary>
	public class BeforeFocusNodeEventArgs : NodeEventArgs {
		public BeforeFocusNodeEventArgs(TreeListNode node) : base(node) { }
		public bool CanFocus { get; set; } = true;
	}

	public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

	/// <summary>
	/// The selected nodes: the focused node, if any.
	/// </summary>
	public class TreeListMultiSelection {
		readonly TreeList tree;
		internal TreeListMultiSelection(TreeList tree) { this.tree = tree; }
		public int Count { get { return tree.FocusedNode != null ? 1 : 0; } }
		public TreeListNode this[int index] { get { return index == 0 ? tree.FocusedNode : null; } }
	}

	public class TreeList : ScrollableControl, ISupportInitialize {
		readonly TreeListNodes nodes;
		readonly TreeListColumnCollection columns = new TreeListColumnCollection();
		readonly TreeListMultiSelection selection;
		TreeListNode focusedNode;
		int loadCount;

		public TreeList() {
			nodes = new TreeListNodes(this, null);
			selection = new TreeListMultiSelection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}

		public TreeListNodes Nodes { get { return nodes; } }
		public TreeListColumnCollection Columns { get { return columns; } }
		public TreeListMultiSelection Selection { get { return selection; } }
		/// <summary>
		/// Of these flags, the stub reads only AllowExpandOnDblClick, in OnDoubleClick. Others,
		/// such as DragNodes, have no effect here, unlike DevExpress, where DragNodes lets the user
		/// drag nodes.
		/// </summary>
		public BehaviorOptionsFlags BehaviorOptions { get; set; } = BehaviorOptionsFlags.AllowExpandOnDblClick;
		/// <summary>
		/// This value is stored but never read by this stub's painting, so DrawTreeLines draws no
		/// lines here. In DevExpress, that flag shows the lines joining nodes.
		/// </summary>
		public ViewOptionsFlags ViewOptions { get; set; }
		public MenuOptionsFlags MenuOptions { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public int IndicatorWidth { get; set; }
		public int RowHeight { get; set; } = 18;
		public ImageList SelectImageList { get; set; }

		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterFocusNode;
		public event BeforeFocusNodeEventHandler BeforeFocusNode;

		/// <summary>
		/// Moving the focus to a node raises BeforeFocusNode and then AfterFocusNode; clearing it raises neither.
		/// </summary>
		public TreeListNode FocusedNode {
			get { return focusedNode; }
			set {
				if(value == focusedNode) return;
				if(value != null) {
					BeforeFocusNodeEventArgs e = new BeforeFocusNodeEventArgs(value);
					if(BeforeFocusNode != null) BeforeFocusNode(this, e);
					if(!e.CanFocus) return;
				}
				focusedNode = value;
				Invalidate();
				if(value != null && AfterFocusNode != null) AfterFocusNode(this, new NodeEventArgs(value));
			}
		}

		/// <summary>
		/// Both bodies are empty in this stub, so initialization changes nothing here. In
		/// DevExpress's TreeList, these calls bracket initialization and hold off updates until
		/// EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
		public void BeginUnboundLoad() { loadCount++; }
		public void EndUnboundLoad() {
			if(loadCount > 0) loadCount--;
			LayoutChanged();
		}

		/// <summary>
		/// The stub ignores nodeData, so the new node starts with no column values. DevExpress uses
		/// nodeData, an array of values or a DataRow, to fill the new node's cells.
		/// </summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) {
			return (parentNode != null ? parentNode.Nodes : nodes).Add();
		}

		public void DeleteNode(TreeListNode node) {
			TreeListNodes owner = node.parent != null ? node.parent.Nodes : nodes;
			owner.RemoveAt(owner.list.IndexOf(node));
		}

		public void ClearNodes() {
			nodes.list.Clear();
			focusedNode = null;
			LayoutChanged();
		}

		public void MovePrevVisible() {
			List<TreeListNode> shown = Shown();
			int i = shown.IndexOf(focusedNode);
			if(i > 0) FocusedNode = shown[i - 1];
		}

		internal void OnAfterExpand(TreeListNode node) {
			if(AfterExpand != null) AfterExpand(this, new NodeEventArgs(node));
		}

		internal void NodeRemoved(TreeListNode node) {
			for(TreeListNode n = focusedNode; n != null; n = n.parent)
				if(n == node) focusedNode = null;
			LayoutChanged();
		}

		internal void LayoutChanged() {
			if(loadCount > 0) return;
			AutoScrollMinSize = new Size(0, Shown().Count * RowHeight);
			Invalidate();
		}

		List<TreeListNode> Shown() {
			List<TreeListNode> shown = new List<TreeListNode>();
			AddShown(nodes, shown);
			return shown;
		}

		static void AddShown(TreeListNodes list, List<TreeListNode> shown) {
			foreach(TreeListNode node in list.list) {
				shown.Add(node);
				if(node.Expanded) AddShown(node.Nodes, shown);
			}
		}

		static int Level(TreeListNode node) {
			int level = 0;
			for(TreeListNode n = node.parent; n != null; n = n.parent) level++;
			return level;
		}

		Rectangle ButtonBounds(TreeListNode node, int top) {
			return new Rectangle(IndicatorWidth + Level(node) * 18 + 4, top + (RowHeight - 9) / 2, 9, 9);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			List<TreeListNode> shown = Shown();
			List<TreeListColumn> visible = columns.list.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
			for(int i = 0; i < shown.Count; i++) {
				TreeListNode node = shown[i];
				int top = i * RowHeight + AutoScrollPosition.Y;
				if(top + RowHeight < 0 || top > ClientSize.Height) continue;
				Rectangle button = ButtonBounds(node, top);
				if(node.Nodes.Count > 0) {
					g.DrawRectangle(Pens.Gray, button);
					g.DrawLine(Pens.Black, button.Left + 2, button.Top + 4, button.Right - 2, button.Top + 4);
					if(!node.Expanded) g.DrawLine(Pens.Black, button.Left + 4, button.Top + 2, button.Left + 4, button.Bottom - 2);
				}
				int left = button.Right + 4;
				int image = node == focusedNode ? node.SelectImageIndex : node.ImageIndex;
				if(SelectImageList != null && image >= 0 && image < SelectImageList.Images.Count) {
					g.DrawImage(SelectImageList.Images[image], left, top + (RowHeight - SelectImageList.ImageSize.Height) / 2);
					left += SelectImageList.ImageSize.Width + 2;
				}
				Rectangle row = Rectangle.FromLTRB(left, top, ClientSize.Width, top + RowHeight);
				if(node == focusedNode) g.FillRectangle(SystemBrushes.Highlight, row);
				foreach(TreeListColumn c in visible) {
					TextRenderer.DrawText(g, Convert.ToString(node[c.FieldName]), Font, new Rectangle(row.Left, row.Top, c == visible[visible.Count - 1] ? row.Right - row.Left : c.Width, RowHeight),
						node == focusedNode ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
					row.X += c.Width;
				}
			}
		}

		TreeListNode NodeAt(Point pt, out bool onButton) {
			List<TreeListNode> shown = Shown();
			int i = (pt.Y - AutoScrollPosition.Y) / RowHeight;
			onButton = false;
			if(pt.Y < 0 || i >= shown.Count) return null;
			onButton = shown[i].Nodes.Count > 0 && ButtonBounds(shown[i], i * RowHeight + AutoScrollPosition.Y).Contains(pt);
			return shown[i];
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			Focus();
			bool onButton;
			TreeListNode node = NodeAt(e.Location, out onButton);
			if(node != null && onButton) node.Expanded = !node.Expanded;
			else if(node != null) FocusedNode = node;
			base.OnMouseDown(e);
		}

		protected override void OnDoubleClick(EventArgs e) {
			if(focusedNode != null && (BehaviorOptions & BehaviorOptionsFlags.AllowExpandOnDblClick) != 0) focusedNode.Expanded = !focusedNode.Expanded;
			base.OnDoubleClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			List<TreeListNode> shown = Shown();
			int i = shown.IndexOf(focusedNode);
			if(e.KeyCode == Keys.Down && i + 1 < shown.Count) FocusedNode = shown[i + 1];
			else if(e.KeyCode == Keys.Up && i > 0) FocusedNode = shown[i - 1];
			else if(e.KeyCode == Keys.Right && focusedNode != null) focusedNode.Expanded = true;
			else if(e.KeyCode == Keys.Left && focusedNode != null) focusedNode.Expanded = false;
			base.OnKeyDown(e);
		}

		protected override bool IsInputKey(Keys keyData) {
			return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}
	}
}
