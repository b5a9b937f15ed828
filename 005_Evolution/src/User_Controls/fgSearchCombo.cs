/*
 * A borderless, initially hidden search combo set up as a C1FlexGrid cell editor, where typing
 * opens the drop-down and passes the key to its search.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Caltanex;
namespace Evolution.User_Controls
{
	public class fgSearchCombo : SearchCombo
	{	
		public fgSearchCombo()
		{
			BorderStyle = BorderStyle.None;
			AutoSize = false;
			Visible  = false;
		}
		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			// BackColor, ForeColor and Font must be in the attributes, because a missing entry
			// fails the cast.
			Value        = value;
			BackColor    = (Color) editorAttributes["BackColor"];
			ForeColor    = (Color) editorAttributes["ForeColor"];
			Font         = (Font) editorAttributes["Font"];
		}

		public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
		{
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}

		public object C1EditorGetValue()
		{
			return Value;
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// A letter or digit opens the list and is forwarded to the drop-down's search when the
			// drop-down exists. Every key, including forwarded ones, is marked handled before the
			// base call.
			if ( char.IsLetterOrDigit(e.KeyChar) )
			{
				this.ShowDropDown();
				if ( pDropDown != null ) ((IDropDownSearch) pDropDown).SendKey(e.KeyChar);
			}
			e.Handled = true;
			base.OnKeyPress (e);
		}
	}
}
