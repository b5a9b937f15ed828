/*
 * Shows a single welcome page with Next turned off; Finish and Cancel both go to wizard_Close,
 * which only closes the form, so nothing is synchronized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// The handheld (PDA) synchronization wizard. A handheld is a device that this build has no link to: the wizard
	/// shows its first page and closes.
	/// </summary>
	public class frmWizardPDASync : Evolution.Windows.frmDefaultWizard
	{
		private Caltanex.Panel pnlWelcome;
		private System.Windows.Forms.Label lblWelcome;

		public frmWizardPDASync()
		{
			InitializeComponent();
		}

		private void wizard_Close(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.pnlWelcome = new Caltanex.Panel();
			this.lblWelcome = new System.Windows.Forms.Label();
			this.pnlWelcome.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblWelcome
			// 
			this.lblWelcome.Location = new System.Drawing.Point(20, 20);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(500, 60);
			this.lblWelcome.Text = "This wizard synchronizes your contacts, tasks and appointments with a handheld device. No handheld device is connected to this computer.";
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Controls.Add(this.lblWelcome);
			this.pnlWelcome.Name = "pnlWelcome";
			// 
			// wizard
			// 
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Pages.AddRange(new Caltanex.Panel[] { this.pnlWelcome });
			this.wizard.NextEnabled = false;
			this.wizard.FinishEnabled = true;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_Close);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_Close);
			// 
			// frmWizardPDASync
			// 
			this.Name = "frmWizardPDASync";
			this.Text = "PDA Synchronization";
			this.pnlWelcome.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
