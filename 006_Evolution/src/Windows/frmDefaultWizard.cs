/*
 * A base for wizard dialogs: a single wizard control fills a form with no control box, and its
 * Back and Finish buttons start disabled, so derived wizards supply the pages and enable
 * navigation.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Evolution.Windows
{
	public class frmDefaultWizard : Evolution.Windows.frmBaseForm
	{
		protected Caltanex.Wizard wizard;
		private System.ComponentModel.Container components = null;

		public frmDefaultWizard()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wizard = new Caltanex.Wizard();
			this.SuspendLayout();
			//
			// wizard
			//
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Dock = DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Size = new System.Drawing.Size(554, 327);
			this.wizard.TabIndex = 0;
			//
			// frmDefaultWizard
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(554, 327);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Name = "frmDefaultWizard";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
