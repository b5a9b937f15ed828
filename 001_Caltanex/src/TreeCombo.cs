/*
 * Combo box whose drop-down is a tree, with the value of the combo being the Tag of the selected
 * tree node. SetDropDown builds the frmDropDownTree and listens for node changes, so deleting the
 * current node or clearing the tree resets the value when LimitToList is on. Typing is checked
 * against node text in OnKeyPress; with AutoComplete the rest of the matching node's text is
 * filled in and left selected. Value keeps the stored pValue and the tree's selected node in step,
 * and most members reach the tree through pDropDown, so they need the drop-down to exist.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Drawing2D;
using Caltanex.Forms;

namespace Caltanex
{
	public class TreeCombo : Caltanex.ComboBoxBaseEx
	{
		private bool pAutoComplete = true;
		private bool pLimitToList = true;
		private object pNullValue = null;
		private bool pSorted = false;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TreeCombo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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

		protected override void SetDropDown()
		{
			pDropDown = new Caltanex.Forms.frmDropDownTree(this);
			(pDropDown as frmDropDownTree).tv.NodeCollectionChange += new TreeNodeCollectionChanged(tv_NodeCollectionChange);
			base.SetDropDown ();
		}

		private void tv_NodeCollectionChange(object sender, TreeNodeCollectionChangedEventArgs e)
		{
			if(e.Type == TreeNodeCollectionChangeType.DeleteAll)
			{
				if(pLimitToList)
				{
					// Clearing the whole tree drops the value when LimitToList is on; a single
					// delete does so only when the deleted node's Tag is the same object as
					// pValue.
					pValue = DBNull.Value;
					Text = string.Empty;
				}
			}
			else if(e.Type == TreeNodeCollectionChangeType.Delete && e.Tag == pValue)
			{
				if(pLimitToList)
				{
					pValue = DBNull.Value;
					Text = string.Empty;
				}
			}
		}


		#region Protected Method
		protected override object ValidateValue (object value)
		{
			// Null and DBNull both become null; otherwise the Tag of the node whose text matches
			// is returned, or the current value when no node matches.
			if(value == null || value == DBNull.Value)
				return null;

			TreeNode cn = frmDropDownTree.FindNodeByString((pDropDown as frmDropDownTree).tv.Nodes, value.ToString(), true);

			if(cn != null)
				return cn.Tag;

			return pValue;
		}

		protected override void UpdateEditText()
		{
			if(pDropDown == null)
				return;

			string newText;

			if((pDropDown as frmDropDownTree).tv.SelectedNode == null)
			{
				// With no node selected, typed text is kept only in free-entry mode; otherwise
				// NullText is shown.
				if(!pLimitToList && Text != string.Empty)
					newText = Text;
				else
					newText = NullText;
			}
			else
				newText = (pDropDown as frmDropDownTree).tv.SelectedNode.Text;
			Text = newText;
		}

		protected override bool isValid (object value)
		{
			// Empty input is always valid, any input is valid when LimitToList is off, and
			// otherwise it must match a node's text.
			if(value == null || value == DBNull.Value || value.ToString() == String.Empty)
				return true;

			if(!pLimitToList)
				return true;

			if(pDropDown == null)
				return false;

			return (frmDropDownTree.FindNodeByString((pDropDown as frmDropDownTree).tv.Nodes, value.ToString(), false) != null);
		}
		protected override void SetValue()
		{
		}
		#endregion

		#region Overridden functions
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			if(pAutoComplete && pLimitToList &&
				Text.Length > 0)
			{
				// In auto-complete mode Left and Right move the start of the selection while
				// keeping it stretched to the end. Example: "Apple" with SelectionStart 3 becomes
				// start 2, length 3 after Left.
				if(e.KeyCode == Keys.Left)
				{
					if(SelectionStart > 0)
					{
						SelectionStart -= 1;
						SelectionLength = Text.Length - SelectionStart;
						e.Handled = true;
					}
				}
				else if(e.KeyCode == Keys.Right)
				{
					if(SelectionStart < Text.Length)
					{
						SelectionStart += 1;
						SelectionLength = Text.Length - SelectionStart;
						e.Handled = true;
					}
				}
			}

		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string newText = string.Empty;
			int tp = SelectionStart;

			// With both LimitToList and AutoComplete off, keys get default handling.
			if(!pLimitToList && !pAutoComplete)
			{
				base.OnKeyPress (e);
				return;
			}

			// newText is the text as it would read after the key, and tp the caret position after
			// it.
			if(e.KeyChar == '\b')
			{
				if(pAutoComplete)
				{
					// Backspace with all text selected empties the box.
					if(SelectionStart == 0 && SelectionLength == Text.Length)
					{
						Text = string.Empty;
						e.Handled = true;
						base.OnKeyPress (e);
						return;
					}
					else
					{
						// Otherwise the selection is removed and then one character before the
						// caret. Example: "Apple" with "ple" selected (start 2, length 3) gives
						// "Ap", then "A" with tp 1.
						newText = Text.Remove(SelectionStart, SelectionLength);

						if(newText != String.Empty && tp > 0)
						{
							tp--;
							newText = newText.Remove(tp, 1);
						}

					}
				}
				else
				{
					base.OnKeyPress (e);
					SelectionStart = Text.Length;
					return;
				}
			}
			else if(e.KeyChar == '%' ||
				e.KeyChar == '\'' ||
				e.KeyChar == '&' ||
				e.KeyChar == '(' ||
				e.KeyChar == '.' ||
				e.KeyChar == '!' ||
				e.KeyChar == '"' ||
				e.KeyChar == '$' ||
				e.KeyChar == '#' ||
				e.KeyChar == 27)
			{
				// The listed characters go to default handling without any lookup against the
				// nodes.
				base.OnKeyPress (e);
				return;
			}
			else
			{
				// Any other character replaces the selection and the caret moves past it.
				newText = Text.Remove(SelectionStart, SelectionLength);
				newText = newText.Insert(tp, e.KeyChar.ToString());
				tp++;
			}

			TreeNode tn = frmDropDownTree.FindNodeByString((pDropDown as frmDropDownTree).tv.Nodes, newText, false);

			// With LimitToList, a key that matches no node is swallowed, so the text cannot leave
			// the list.
			if(pLimitToList && tn == null)
			{
				e.Handled = true;
				return;			}
			else if(tn != null && pAutoComplete && pLimitToList)
			{
				e.Handled = true;
				// Shows the full node text and selects the untyped tail. Example: typing "p" after
				// "A" with a node "Apple" gives Text "Apple", SelectionStart 2, SelectionLength 3.
				Value = tn.Tag;
				Text = tn.Text;
				Application.DoEvents();
				SelectionStart = tp;
				SelectionLength = tn.Text.Length - tp;
			}
			else if(tn != null && pAutoComplete)
			{
				// Without LimitToList the value and selection are set but Text is not replaced
				// here.
				e.Handled = true;
				Value = tn.Tag;
				SelectionStart = tp;
				SelectionLength = tn.Text.Length - tp;
			}
			else if(pLimitToList)
				Value = tn.Tag;

			base.OnKeyPress(e);
		}
		
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);

			// Emptying the text clears both the tree selection and the stored value.
			if(Text == string.Empty)
			{
				(pDropDown as frmDropDownTree).tv.SelectedNode = null;
				pValue = DBNull.Value;
			}
		}

		#endregion

		#region Properties
		[Category("Behavior"), DefaultValue(true), Description("Does the combo box auto-complete based on the text typed and the list")]
		public bool AutoComplete
		{
			get {return pAutoComplete;}
			set
			{
				pAutoComplete = value;
			}
		}

		[Category("Behavior"), Description("Will the control limit what you type to entries that are in the list only"), DefaultValue(true)]
		public bool LimitToList
		{
			get {return pLimitToList;}
			set
			{
				pLimitToList = value;
			}
		}

		[DefaultValue(false)]
		public bool Sorted
		{
			get {return pSorted;}
			set
			{
				if(pSorted == value)
					return;

				pSorted = value;
				(pDropDown as frmDropDownTree).tv.Sorted = value;
			}
		}

		[Category("Appearance"), Description("The nodes in the Tree View.")]
		public TreeNodeCollection Nodes
		{
			get {return (pDropDown as frmDropDownTree).tv.Nodes;}
		}
		#endregion

		#region Public Method
		public void BeginUpdate()
		{
			(pDropDown as frmDropDownTree).tv.BeginUpdate();
		}

		public void EndUpdate()
		{
			(pDropDown as frmDropDownTree).tv.EndUpdate();

			// After a batch of updates, reselects the node whose Tag matches the stored value and
			// shows its text; when no node matches, the text is left as it is.
			if((pDropDown as frmDropDownTree).tv.SelectedNode == null || !Validation.Compare(pValue, (pDropDown as frmDropDownTree).tv.SelectedNode.Tag))
			{
				(pDropDown as frmDropDownTree).tv.SelectedNode = frmDropDownTree.FindNode((pDropDown as frmDropDownTree).tv.Nodes, pValue);
				if((pDropDown as frmDropDownTree).tv.SelectedNode != null)
					Text = (pDropDown as frmDropDownTree).tv.SelectedNode.Text;
			}
			else 
				Text = (pDropDown as frmDropDownTree).tv.SelectedNode.Text;
		}

		#endregion
		public override object Value
		{
			get 
			{
				// With LimitToList, a value that does not match the selected node's Tag reads as
				// DBNull.
				if((pDropDown as frmDropDownTree).tv.SelectedNode == null || !Validation.Compare((pDropDown as frmDropDownTree).tv.SelectedNode.Tag, pValue))
				{
					if(pLimitToList)
						return DBNull.Value;
				}

				return pValue;
			}
			set 
			{
				// Setting a value closes an open drop-down and returns focus to the box.
				if(ShowingDropDown)
				{
					HideDropDown();
					Focus();
				}

				// An equal value only refreshes the text from the selected node.
				if(Validation.Compare(pValue, value))
				{
					if((pDropDown as frmDropDownTree).tv.SelectedNode != null)
						Text = (pDropDown as frmDropDownTree).tv.SelectedNode.Text;

					return;
				}

				TreeView tv = (pDropDown as frmDropDownTree).tv;
				// Searches the tree unless the selected node already holds this exact object as
				// its Tag.
				if(tv.SelectedNode == null || tv.SelectedNode.Tag != value)
					tv.SelectedNode = frmDropDownTree.FindNode(tv.Nodes, value);

				if(tv.SelectedNode == null)
					Text = NullText;
				else
					Text = tv.SelectedNode.Text;

				pValue = value;
			}
		}

		[Category("Appearance"), Description("The value that will be returned in the case of a null."), TypeConverter(typeof(System.ComponentModel.StringConverter)), DefaultValue("")]
		public object NullValue
		{
			get {return pNullValue;}
			set
			{
				// The old null value is kept so that a value still equal to it follows the new
				// null value.
				object tv = pNullValue;
				pNullValue = value;

				if(pValue == null || pValue == DBNull.Value || Validation.Compare(tv, pValue))
					pValue = value;
			}
		}
	}
}
