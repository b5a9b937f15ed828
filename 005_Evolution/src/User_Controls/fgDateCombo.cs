/*
 * A borderless, initially hidden date combo set up as a C1FlexGrid cell editor, with a default
 * month/day/year display format.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Caltanex;
using C1.Win.C1FlexGrid;
namespace Evolution.User_Controls
{
	public class fgDateCombo : DateCombo
	{	
		public fgDateCombo()
		{
			BorderStyle = BorderStyle.None;
			AutoSize = false;
			Visible  = false;
			this.FormatString = "MMM/d/yy";
		}
		/// <summary>
		/// BackColor, ForeColor and Font must be present in the attributes, because unboxing or
		/// casting a missing entry fails. Format replaces the default only when it converts to a
		/// non-empty string.
		/// </summary>
		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			Value        = value;
			BackColor    = (Color) editorAttributes["BackColor"];
			ForeColor    = (Color) editorAttributes["ForeColor"];
			if ( ConvertEx.ToString(editorAttributes["Format"]) != string.Empty) this.FormatString = ConvertEx.ToString(editorAttributes["Format"]);
			Font         = (Font) editorAttributes["Font"];
		}

		public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
		{
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}

		public object C1EditorGetValue()
		{
			// Value is rebuilt from the typed text through ValidateValue before it is returned, so
			// text typed but not yet committed is kept.
			Value = ValidateValue(Text);
			return Value;
		}
	}
}
