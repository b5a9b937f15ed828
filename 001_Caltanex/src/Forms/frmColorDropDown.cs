/*
 * Hosts a borderless ColorPicker for a ColorCombo; when the picker raises ColorSelected, the
 * handler closes the combo's drop-down and then copies the picker's colour into the combo.
 */
using System;
using System.Windows.Forms;

namespace Caltanex.Forms
{
	/// <summary>
	/// The drop-down of a ColorCombo: a ColorPicker; the colour picked becomes the combo's colour.
	/// </summary>
	public class frmColorDropDown : System.Windows.Forms.Form
	{
		private ColorCombo pCombo;
		internal ColorPicker picker;

		public frmColorDropDown(ColorCombo cbo)
		{
			InitializeComponent();
			pCombo = cbo;
		}

		private void InitializeComponent()
		{
			this.picker = new ColorPicker();
			this.SuspendLayout();
			this.picker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picker.Name = "picker";
			this.picker.ColorSelected += new EventHandler(this.picker_ColorSelected);
			this.ClientSize = new System.Drawing.Size(164, 150);
			this.Controls.Add(this.picker);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColorDropDown";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		private void picker_ColorSelected(object sender, EventArgs e)
		{
			pCombo.HideDropDown();
			pCombo.Color = picker.Color;
		}
	}
}
