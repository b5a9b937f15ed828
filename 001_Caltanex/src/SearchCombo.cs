/*
 * A combo box whose value is picked through a separate search form implementing IDropDownSearch
 * instead of by typing. Key events are swallowed, and a letter or digit opens the drop-down and
 * forwards that character to the search form. When the form raises ValueChanged, the combo closes
 * it, takes its Value, and shows the form's TranslateValue of that value as Text. Validation and
 * the base class's own value-setting path are turned off, so Value only changes through Backspace
 * or the drop-down.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Design;
using System.Windows.Forms;
using System.Drawing;

namespace Caltanex
{
    [ToolboxBitmap(typeof(ComboBoxEx), "ComboBoxEx.bmp"), DefaultEvent("Click"), DefaultProperty("Text"), DesignerAttribute(typeof(SearchCombo.SearchComboDesigner))]
    public class SearchCombo : ComboBoxBaseEx
    {
        private System.ComponentModel.Container components = null;

        public SearchCombo()
            : base()
        {
            //To initialize custom components, call this method.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every value is accepted, so validation never rejects input.
        /// </summary>
        protected override bool isValid(object value)
        {
            return true;
        }

        protected override void UpdateEditText()
        {
        }

        //Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                // Backspace clears the selection to DBNull rather than deleting characters.
                Value = DBNull.Value;
            }
            else if (char.IsLetterOrDigit((char)e.KeyValue))
            {
                // The drop-down is opened first so the forwarded key reaches a visible search
                // form; pressing A sends 'A' (KeyValue 65).
                ShowDropDown();
                if (pDropDown != null)
                    ((IDropDownSearch)pDropDown).SendKey((char)e.KeyValue);
            }
            // Marking the key handled keeps typed keys from editing the text directly.
            e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            e.Handled = true;
            base.OnKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
            base.OnKeyPress(e);
            ShowDropDown();
        }

        [Description("Gets/Sets the control that will be displayed on drop down."), Category("Appearance")]
        public IDropDownSearch DropDownControl
        {
            set
            {
                // Assigning the same control again returns early, so its ValueChanged handler is
                // not attached twice.
                if (pDropDown == value)
                    return;

                if (value == null && pDropDown != null && ndd.Handle != IntPtr.Zero)
                    ndd.ReleaseHandle();

                // The assigned control must be a Form, or this cast throws.
                pDropDown = (Form)value;

                if (pDropDown == null)
                    return;

                // Text is synced to the current value before the control starts reporting changes.
                Text = ConvertEx.ToString(((IDropDownSearch)pDropDown).TranslateValue(pValue));
                ((IDropDownSearch)pDropDown).ValueChanged +=new EventHandler(pDropDown_ValueChanged);
                SetDropDown();
            }
            get
            {
                if (pDropDown == null)
                    return null;
                else
                    return (IDropDownSearch)pDropDown;
            }
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            Text = ConvertEx.ToString(((IDropDownSearch)pDropDown).TranslateValue(pValue));
        }

        private void pDropDown_ValueChanged(object sender, EventArgs e)
        {
            // Hiding and refocusing come before Value is set, which runs OnValueChanged and
            // refreshes Text.
            HideDropDown();
            Focus();
            Value = ((IDropDownSearch)pDropDown).Value;
        }

        protected override void SetDropDown()
        {
            // The drop-down is made as wide as the search form.
            if (pDropDown != null)
                DropDownWidth = pDropDown.Width;
            base.SetDropDown();
        }

        protected override void SetValue()
        {
            // Returns at once, so the base class never sets the value itself.
            return;
        }

        protected override object ValidateValue(object value)
        {
            // Returns the stored value and ignores the argument, so typed text never replaces it.
            return pValue;
        }

        protected internal class SearchComboDesigner : ComboBoxBaseEx.ComboBoxBaseExDesigner
        {
            protected override void PostFilterProperties(System.Collections.IDictionary properties)
            {
                // These text-entry properties are hidden in the designer because the text is never
                // typed.
                properties.Remove("ReadOnly");
                properties.Remove("MaxLength");
                properties.Remove("PasswordChar");
                properties.Remove("SelectAllOnEnter");
                base.PostFilterProperties(properties);
            }
        }
    }
}
