/*
 * TreeView that raises NodeCollectionChange for node adds, changes and deletes by watching three
 * native messages in WndProc. Each message's LParam is read into the matching structure, or looked
 * up as a node handle, and the event carries the node text, the item data and the kind of change.
 * The event is raised before base processing, so on a delete the node is still in Nodes and can be
 * found by its handle.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Caltanex.Forms;

namespace Caltanex
{
	public class TreeViewEx : System.Windows.Forms.TreeView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public event TreeNodeCollectionChanged NodeCollectionChange;

		public TreeViewEx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Creates the native window as soon as the control is constructed.
			CreateHandle ();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void WndProc (ref Message m)
		{
			if (m.Msg == 0x1132 )
			{
				// LParam points to a TVINSERTSTRUCT; its item text and lParam are reported as an
				// Add.
				TVINSERTSTRUCT tv = (TVINSERTSTRUCT) Marshal.PtrToStructure (m.LParam, typeof(TVINSERTSTRUCT));
				if(NodeCollectionChange != null)
					NodeCollectionChange (this, new TreeNodeCollectionChangedEventArgs(Marshal.PtrToStringAuto(tv.tvItem.pszText), tv.tvItem.lParam, TreeNodeCollectionChangeType.Add));
			} 
			else if (m.Msg == 0x113F)
			{
				// LParam points to a TV_ITEM; its text and lParam are reported as a Change.
				TV_ITEM tv = (TV_ITEM)Marshal.PtrToStructure(m.LParam, typeof(TV_ITEM));
				if(NodeCollectionChange != null)
					NodeCollectionChange (this, new TreeNodeCollectionChangedEventArgs(Marshal.PtrToStringAuto(tv.pszText), tv.lParam, TreeNodeCollectionChangeType.Change));
			} 
			else if (m.Msg == 0x1101 )
			{
				// A zero LParam is reported as deleting all nodes.
				if(m.LParam == IntPtr.Zero)
				{
					if(NodeCollectionChange != null)
						NodeCollectionChange (this, new TreeNodeCollectionChangedEventArgs(null, null, TreeNodeCollectionChangeType.DeleteAll));
				}
				else
				{
					TreeNode tn = frmDropDownTree.FindNodeByHandle(this.Nodes, m.LParam);
					if(tn == null)
					{
						// A handle that matches no node in Nodes is also reported as DeleteAll.
						if(NodeCollectionChange != null)
							NodeCollectionChange (this, new TreeNodeCollectionChangedEventArgs(null, null, TreeNodeCollectionChangeType.DeleteAll));
					}
					else
					{
						if(NodeCollectionChange != null)
							NodeCollectionChange (this, new TreeNodeCollectionChangedEventArgs(tn.Text, tn.Tag, TreeNodeCollectionChangeType.Delete));
					}
				}
			}

			// Default handling runs last, after subscribers have seen the change.
			base.WndProc (ref m);
		}
	}
}
