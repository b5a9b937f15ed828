using System;
using System.Windows.Forms;

namespace Caltanex.Forms
{
	/// <summary>
	/// The drop-down tree of a TreeCombo: a click on a node or Enter picks it.
	/// </summary>
	public class frmDropDownTree : System.Windows.Forms.Form
	{
		private TreeCombo pCombo;
		internal TreeViewEx tv;

		public frmDropDownTree(TreeCombo cbo)
		{
			InitializeComponent();
			pCombo = cbo;
		}

		private void InitializeComponent()
		{
			this.tv = new TreeViewEx();
			this.SuspendLayout();
			this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tv.HideSelection = false;
			this.tv.Name = "tv";
			this.tv.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
			this.tv.KeyDown += new KeyEventHandler(this.tv_KeyDown);
			this.ClientSize = new System.Drawing.Size(150, 150);
			this.Controls.Add(this.tv);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmDropDownTree";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		private void Pick(TreeNode node)
		{
			if (node != null)
				pCombo.Value = node.Tag;
			pCombo.HideDropDown();
		}

		private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			Pick(e.Node);
		}

		private void tv_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				Pick(tv.SelectedNode);
			else if (e.KeyCode == Keys.Escape)
				pCombo.HideDropDown();
		}

		/// <summary>
		/// The first node, searching depth first, whose text is Text (Exact) or starts with it,
		/// ignoring case (not Exact); null when there is none.
		/// </summary>
		public static TreeNode FindNodeByString(TreeNodeCollection Nodes, string Text, bool Exact)
		{
			foreach (TreeNode n in Nodes)
			{
				if (Exact ? n.Text == Text : n.Text.ToUpper().StartsWith(Text.ToUpper()))
					return n;
				TreeNode found = FindNodeByString(n.Nodes, Text, Exact);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The first node whose Tag equals Tag; null when there is none.
		/// </summary>
		public static TreeNode FindNode(TreeNodeCollection Nodes, object Tag)
		{
			foreach (TreeNode n in Nodes)
			{
				if (!Validation.Null(Tag) && Validation.Compare(n.Tag, Tag))
					return n;
				TreeNode found = FindNode(n.Nodes, Tag);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The node with this native handle; null when there is none.
		/// </summary>
		public static TreeNode FindNodeByHandle(TreeNodeCollection Nodes, IntPtr Handle)
		{
			foreach (TreeNode n in Nodes)
			{
				if (n.Handle == Handle)
					return n;
				TreeNode found = FindNodeByHandle(n.Nodes, Handle);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
