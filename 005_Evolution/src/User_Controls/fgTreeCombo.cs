/*
 * A borderless, initially hidden tree combo set up as a C1FlexGrid cell editor. Its drop-down is
 * kept at least 200 wide whenever the editor is initialized or moved.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;
namespace Evolution.User_Controls
{
	public class fgTreeCombo : Caltanex.TreeCombo
	{
		private System.ComponentModel.Container components = null;

		public fgTreeCombo()
		{
			// InitializeComponent only creates the components container that Dispose later
			// releases.
			InitializeComponent();
			BorderStyle = BorderStyle.None;
			AutoSize = false;
			Visible  = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region C1FlexGrid Editor Event Handler
		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			Value        = value;
			BackColor    = (Color) editorAttributes["BackColor"];
			ForeColor    = (Color) editorAttributes["ForeColor"];
			Font         = (Font) editorAttributes["Font"];
			// The drop-down takes the editor's width but never less than 200. For example, a
			// 150-wide cell gets 200 and a 320-wide cell gets 320.
			this.DropDownWidth = Math.Max(this.Width, 200);
		}

		public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
		{
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Value is returned as it is, without re-validating any typed text.
		/// </summary>
		public object C1EditorGetValue()
		{
			return Value;
		}

		/// <summary>
		/// Moves the editor onto the given cell rectangle, then reapplies the 200 minimum against
		/// the new width.
		/// </summary>
		private void C1EditorUpdateBounds(Rectangle rc)
		{
			this.Bounds = rc;
			this.DropDownWidth = Math.Max(this.Width, 200);
		}
		#endregion
	}
}
