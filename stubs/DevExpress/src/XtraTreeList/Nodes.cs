// Stand-in for DevExpress's library, written from the program's callers: the nodes of the tree list, each holding a
// value per column field name.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes {
	public class TreeListNode {
		internal TreeList tree;
		internal TreeListNode parent;
		readonly Hashtable values = new Hashtable();
		readonly TreeListNodes nodes;
		bool expanded;
		int imageIndex = -1, selectImageIndex = -1;

		internal TreeListNode(TreeList tree, TreeListNode parent) {
			this.tree = tree;
			this.parent = parent;
			nodes = new TreeListNodes(tree, this);
		}

		/// <summary>
		/// The node's value for a column field name; null when never set.
		/// </summary>
		public object this[string fieldName] {
			get { return values[fieldName]; }
			set {
				values[fieldName] = value;
				if(tree != null) tree.Invalidate();
			}
		}
		public TreeListNodes Nodes { get { return nodes; } }
		public TreeListNode ParentNode { get { return parent; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; if(tree != null) tree.Invalidate(); } }
		public int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; if(tree != null) tree.Invalidate(); } }

		/// <summary>
		/// Expanding raises the tree's AfterExpand, whose handler may load the children.
		/// </summary>
		public bool Expanded {
			get { return expanded; }
			set {
				if(expanded == value) return;
				expanded = value;
				if(tree == null) return;
				if(value) tree.OnAfterExpand(this);
				tree.LayoutChanged();
			}
		}
	}

	public class TreeListNodes : IEnumerable {
		readonly TreeList tree;
		readonly TreeListNode owner;
		internal readonly List<TreeListNode> list = new List<TreeListNode>();
		internal TreeListNodes(TreeList tree, TreeListNode owner) {
			this.tree = tree;
			this.owner = owner;
		}
		public int Count { get { return list.Count; } }
		public TreeListNode this[int index] { get { return list[index]; } }
		public void RemoveAt(int index) {
			TreeListNode node = list[index];
			list.RemoveAt(index);
			tree.NodeRemoved(node);
		}
		internal TreeListNode Add() {
			TreeListNode node = new TreeListNode(tree, owner);
			list.Add(node);
			tree.LayoutChanged();
			return node;
		}
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}
}
