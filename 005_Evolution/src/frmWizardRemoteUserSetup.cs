/*
 * Collects a server, a database and a synchronization service address on one page, with the first
 * two prefilled from Program. Finish first proves the connection. Only when that works does it
 * write Program's values and the settings, and close with Status Complete. Any other close, Cancel
 * included, reaches OnClosed with Status still Waiting and turns it into Exit.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Sets up a remote user's computer: the local database that Evolution works in and the office's synchronization
	/// service that it synchronizes with. Status stays "Waiting" while it is open, then is "Complete" or "Exit"; the
	/// setting WizardPos names it while it is unfinished, so that the next start runs it again.
	/// </summary>
	public class frmWizardRemoteUserSetup : System.Windows.Forms.Form
	{
		public string Status = "Waiting";

		private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlDatabase;
		private System.Windows.Forms.Label lblPrompt;
		private Caltanex.TextBoxEx txtServerName;
		private Caltanex.TextBoxEx txtDatabaseName;
		private Caltanex.TextBoxEx txtSyncServiceLocation;

		public frmWizardRemoteUserSetup()
		{
			InitializeComponent();

			txtServerName.Text = Program.ServerName;
			txtDatabaseName.Text = Program.DatabaseName;
			// Marks the wizard as unfinished as soon as it opens; only a successful Finish clears
			// WizardPos again.
			Config.SaveSetting(ConfigLocation.Local, "WizardPos", pnlDatabase.Name);
		}

		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			string ConnectionString = @"data source=" + txtServerName.Text.Trim() + ";initial catalog=" + txtDatabaseName.Text.Trim() + ";password=DB_PASSWORD;persist security info=True;user id=EvolutionUser;packet size=4096";
			try
			{
				// Opening and disposing the connection at once is only a test. On failure the
				// exception's message shows under the server box and the method returns, leaving
				// the form open with nothing saved.
				using (SqlConnection con = new SqlConnection(ConnectionString))
					con.Open();
				txtServerName.ShowError(string.Empty);
			}
			catch (Exception ex)
			{
				txtServerName.ShowError("The database could not be reached: " + ex.Message);
				return;
			}
			Program.ServerName = txtServerName.Text.Trim();
			Program.DatabaseName = txtDatabaseName.Text.Trim();
			Program.ConnectionString = ConnectionString;
			Config.SaveSetting(ConfigLocation.Local, "ServerName", Program.ServerName);
			Config.SaveSetting(ConfigLocation.Local, "DatabaseName", Program.DatabaseName);
			Config.SaveSetting(ConfigLocation.Database, "SyncServiceLocation", txtSyncServiceLocation.Text.Trim());
			// Cleared only after the connection settings are stored, so an exception in an earlier
			// save leaves the wizard marked to run again.
			Config.SaveSetting(ConfigLocation.Local, "WizardPos", string.Empty);
			Status = "Complete";
			this.Close();
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			// Only a close that did not pass through a successful Finish arrives here with
			// Waiting.
			if (Status == "Waiting")
				Status = "Exit";
			base.OnClosed(e);
		}

		private void InitializeComponent()
		{
			this.wizard = new Caltanex.Wizard();
			this.pnlDatabase = new Caltanex.Panel();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtServerName = new Caltanex.TextBoxEx();
			this.txtDatabaseName = new Caltanex.TextBoxEx();
			this.txtSyncServiceLocation = new Caltanex.TextBoxEx();
			this.wizard.SuspendLayout();
			this.pnlDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(20, 20);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(500, 40);
			this.lblPrompt.Text = "Enter the SQL Server and the database on this computer that Evolution works in, and the address of your office's synchronization service.";
			// 
			// txtServerName
			// 
			this.txtServerName.Caption = "Server";
			this.txtServerName.Location = new System.Drawing.Point(170, 70);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(300, 21);
			this.txtServerName.TabIndex = 0;
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.Caption = "Database";
			this.txtDatabaseName.Location = new System.Drawing.Point(170, 100);
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new System.Drawing.Size(300, 21);
			this.txtDatabaseName.TabIndex = 1;
			// 
			// txtSyncServiceLocation
			// 
			this.txtSyncServiceLocation.Caption = "Synchronization Service";
			this.txtSyncServiceLocation.Location = new System.Drawing.Point(170, 130);
			this.txtSyncServiceLocation.Name = "txtSyncServiceLocation";
			this.txtSyncServiceLocation.Size = new System.Drawing.Size(300, 21);
			this.txtSyncServiceLocation.TabIndex = 2;
			// 
			// pnlDatabase
			// 
			this.pnlDatabase.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPrompt, this.txtServerName, this.txtDatabaseName, this.txtSyncServiceLocation });
			this.pnlDatabase.Name = "pnlDatabase";
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.Controls.Add(this.pnlDatabase);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = true;
			this.wizard.Name = "wizard";
			this.wizard.NextEnabled = false;
			this.wizard.Size = new System.Drawing.Size(554, 240);
			this.wizard.Pages.AddRange(new Caltanex.Panel[] { this.pnlDatabase });
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			// 
			// frmWizardRemoteUserSetup
			// 
			this.ClientSize = new System.Drawing.Size(554, 240);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Name = "frmWizardRemoteUserSetup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Remote User Setup";
			this.pnlDatabase.ResumeLayout(false);
			this.wizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
