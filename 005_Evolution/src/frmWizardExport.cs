/*
 * Builds an export wizard from plugins. Each export provider found by PluginManager is created and
 * handed the shared wizard. Its option radio buttons are stacked on the welcome panel, and its own
 * pages are appended to the wizard after the welcome page. When Next is pressed on the welcome
 * page, the checked button is passed to the provider that supplied it. On any later page, Next and
 * Back are forwarded to the provider that owns the page on screen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Summary description for WizardExportHelper.
	/// </summary>
	public class frmWizardExport : System.Windows.Forms.Form
	{
		private Caltanex.Panel pnlWelcome;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Holds every provider created in the constructor, in discovery order; the Next and Back
		/// handlers search it to find which provider owns a button or page.
		/// </summary>
		private System.Collections.ArrayList ExportProviders = new ArrayList();
		private Caltanex.Wizard wizard;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWizardExport()
		{
			// Top of the next option button on the welcome panel, below the welcome label; each
			// button moves it down by its height plus 2, so a 24-pixel button at 50 puts the next
			// one at 76.
			int nMarginTop = 50;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent, because the loop needs wizard and pnlWelcome to
			// exist.
			Type[] exportTypes = PluginManager.PluginManager.GetPlugins(typeof(Evolution.Windows.IExportProvider));
			foreach(Type t in exportTypes)
			{
				Evolution.Windows.IExportProvider o = (Evolution.Windows.IExportProvider)PluginManager.PluginManager.CreateInstance(t);
				ExportProviders.Add(o);
				// The provider receives the wizard before its pages are added to it.
				o.SetWizard(ref wizard);
				System.Windows.Forms.RadioButton[] r = o.ExportOptions();
				foreach(RadioButton rB in r)
				{
					pnlWelcome.Controls.Add(rB);
					rB.BackColor = Color.Transparent;
					rB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
					rB.Location = new System.Drawing.Point(150, nMarginTop);
					nMarginTop = nMarginTop + rB.Height + 2;
					rB.Click += new EventHandler(this.rButton_Click);
				}	
				// Provider pages follow the welcome page, in provider order.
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
			this.wizard.Size = new System.Drawing.Size(523, 339);
			this.wizard.TabIndex = 0;
			this.wizard.Text = "wizard1";
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.AutoScroll = true;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(523, 297);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.Text = "Welcome";
			this.pnlWelcome.ThemeAware = true;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(508, 33);
			this.label1.TabIndex = 0;
			this.label1.Text = "Welcome to the Export Wizard. Please select the type of Export you would like to " +
				"do from the list below and click next.";
			// 
			// frmWizardExport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(523, 339);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmWizardExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Export Wizard";
			this.Load += new System.EventHandler(this.frmWizardExport_Load);
			this.Closed += new System.EventHandler(this.frmWizardExport_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmWizardExport_Load(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			Evolution.Windows.WindowLayout.SetIcons(this);
		}

		private void frmWizardExport_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);			
		}

		private void rButton_Click(object sender, System.EventArgs e)
		{
			if(sender == null)
				return;
			// Next starts disabled in the designer settings and is enabled once any option button
			// is clicked.
			wizard.NextEnabled = true;
		}

		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			string pname;
			RadioButton rbFound;
			// The page name decides the route: the welcome page dispatches the chosen option, and
			// any other page is forwarded to its owning provider.
			pname = wizard.SelectedPage.Name;
			switch( pname)
			{
				case "pnlWelcome":
					rbFound = null;
					foreach(Control ctrl in pnlWelcome.Controls)
					{
						if((ctrl is System.Windows.Forms.RadioButton) && ((RadioButton)ctrl).Checked)
						{
							rbFound = (RadioButton)ctrl;
							break;
						}
					}
					// With no option checked, Next does nothing.
					if(rbFound==null)
						return;
					
					foreach(Evolution.Windows.IExportProvider o in ExportProviders)
					{
						// Ownership is found by reference equality against a new ExportOptions
						// call, so a match needs that call to return the same button instances the
						// constructor placed.
						foreach(RadioButton r in o.ExportOptions())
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
					foreach(Evolution.Windows.IExportProvider o in ExportProviders)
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

		/// <summary>
		/// Finish only closes the form; the handler itself performs no export.
		/// </summary>
		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			string sPage = wizard.SelectedPage.Name;
			
			// On the welcome page no provider owns the page, so Back does nothing.
			foreach(Evolution.Windows.IExportProvider o in ExportProviders)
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
	}
}
