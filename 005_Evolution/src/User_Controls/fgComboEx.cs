/*
 * A borderless, initially hidden combo box that the C1FlexGrid can host as a cell editor: it takes
 * the cell's value and colours and font, hands the value back, shows as a drop-down and ends
 * editing on Tab or Enter.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Evolution.User_Controls
{
    public class fgComboEx : Caltanex.ComboBoxEx
    {
        public fgComboEx()
        {
            this.BorderStyle = BorderStyle.None;
            this.AutoSize = false;
            this.Visible = false;
        }

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.Value = value;
            // The attributes must include BackColor, ForeColor and Font keys, or these casts fail.
            this.BackColor = (Color)editorAttributes["BackColor"];
            this.ForeColor = (Color)editorAttributes["ForeColor"];
            this.Font = (Font)editorAttributes["Font"];
        }

        public object C1EditorGetValue()
        {
            return this.Value;
        }

        public UITypeEditorEditStyle C1EditorGetStyle()
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            // Any other key leaves the editor open.
            if ((k == Keys.Tab) || (k == Keys.Enter))
                return true;
            else
                return false;
        }
    }
}
