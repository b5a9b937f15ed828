/*
 * Builds an import wizard from plugins discovered by PluginManager. Each import provider is
 * created, kept in ImportProviders and given the shared wizard. Its option buttons are laid out
 * down the welcome panel, and its pages are added after the welcome page. Next on the welcome page
 * hands the checked option to the provider that supplied it. On every other page, Next and Back go
 * to the provider owning the selected page.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Summary description for WizardImportHelper.
	/// </summary>
	public class frmWizardImport : System.Windows.Forms.Form
	{
		private Caltanex.Panel pnlWelcome;
		private Caltanex.Wizard wizard;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Providers in creation order; searched on every Next and Back to map a button or page
		/// back to its provider.
		/// </summary>
		private System.Collections.ArrayList ImportProviders = new ArrayList();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWizardImport()
		{
			// Y position for the next option button; it grows by each button's height plus 2, so
			// buttons 20 pixels high land at 50, 72, 94.
			int nMarginTop = 50;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Needs InitializeComponent done first, since wizard and pnlWelcome are used below.
			Type[] importTypes = PluginManager.PluginManager.GetPlugins(typeof(Evolution.Windows.IImportProvider));
			foreach(Type t in importTypes)
			{
				Evolution.Windows.IImportProvider o = (Evolution.Windows.IImportProvider)PluginManager.PluginManager.CreateInstance(t);
				ImportProviders.Add(o);
				// The wizard is handed over before this provider's pages are added to it.
				o.SetWizard(ref wizard);
				System.Windows.Forms.RadioButton[] r = o.ImportOptions();
				foreach(RadioButton rB in r)
				{
					pnlWelcome.Controls.Add(rB);
					rB.BackColor = Color.Transparent;
					rB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
					rB.Location = new System.Drawing.Point(150, nMarginTop);
					nMarginTop = nMarginTop + rB.Height + 2;
					rB.Click += new EventHandler(this.rButton_Click);
				}	
				// Each provider's pages are appended after the welcome page and any earlier
				// provider's pages.
				Caltanex.Panel[] p = o.WizardPages();
				foreach(Caltanex.Panel panel in p)
				{
					wizard.Pages.Add(panel);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextEnabled = false;
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlWelcome});
			this.wizard.Size = new System.Drawing.Size(522, 416);
			this.wizard.TabIndex = 0;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(522, 374);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.Text = "panel1";
			this.pnlWelcome.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(5, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(504, 33);
			this.label1.TabIndex = 1;
			this.label1.Text = "Welcome to the Import Wizard. Please select the type of Import you would like to " +
				"do from the list below and click next.";
			// 
			// frmWizardImport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(522, 416);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmWizardImport";
			this.Text = "Import Wizard";
			this.Load += new System.EventHandler(this.frmWizardImport_Load);
			this.Closed += new System.EventHandler(this.frmWizardImport_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load only sets the icons here; the window location is saved on close.
		/// </summary>
		private void frmWizardImport_Load(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SetIcons(this);
		}

		private void frmWizardImport_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);			
		}

		private void rButton_Click(object sender, System.EventArgs e)
		{
			if(sender == null)
				return;
			// Clicking any option button enables Next, which the designer settings leave disabled.
			wizard.NextEnabled = true;
		}

		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			string pname;
			RadioButton rbFound;
			pname = wizard.SelectedPage.Name;
			switch( pname)
			{
				case "pnlWelcome":
					rbFound = null;
					// Takes the first checked radio button among the welcome panel's controls; the
					// label is skipped by the type test.
					foreach(Control ctrl in pnlWelcome.Controls)
					{
						if((ctrl is System.Windows.Forms.RadioButton) && ((RadioButton)ctrl).Checked)
						{
							rbFound = (RadioButton)ctrl;
							break;
						}
					}
					if(rbFound==null)
						return;
					
					foreach(Evolution.Windows.IImportProvider o in ImportProviders)
					{
						// The match compares references with a fresh ImportOptions result, so it
						// finds a provider only when that call returns the same buttons placed in
						// the constructor.
						foreach(RadioButton r in o.ImportOptions())
						{
							if(r == rbFound)
							{
								o.LoadWizard(rbFound);
								return;
							}
						}
					}
					break;

				default:
					// Pages not named pnlWelcome are forwarded to the provider whose WizardPages
					// contains the selected page; if none does, Next is ignored.
					foreach(Evolution.Windows.IImportProvider o in ImportProviders)
					{
						foreach(Caltanex.Panel p in o.WizardPages())
						{
							if(p == wizard.SelectedPage)
							{
								o.NextClick();
								return;
							}
						}
					}
					break;
			}
		}

		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			string sPage = wizard.SelectedPage.Name;
			
			// Back is forwarded the same way, so it does nothing on the welcome page, which no
			// provider owns.
			foreach(Evolution.Windows.IImportProvider o in ImportProviders)
			{
				foreach(Caltanex.Panel p in o.WizardPages())
				{
					if(p == wizard.SelectedPage)
					{
						o.BackClick();
						return;
					}
				}				
			}
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
