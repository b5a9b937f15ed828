/*
 * The constructor loads the server and database names from local settings and the update flag from
 * application settings. Save checks both names, stores all three and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// This computer's own settings, as the program reads them at its start: the server and database it works in and
	/// whether it looks for updates when it starts.
	/// </summary>
	public class frmTerminalSettings : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtServerName;
		private Caltanex.TextBoxEx txtDatabaseName;
		private Caltanex.CheckBoxXP chkUpdateOnStartup;
		private Caltanex.HiButton btnSave;

		public frmTerminalSettings()
		{
			InitializeComponent();

			txtServerName.Text = Config.ReturnSetting(ConfigLocation.Local, "ServerName", string.Empty);
			txtDatabaseName.Text = Config.ReturnSetting(ConfigLocation.Local, "DatabaseName", string.Empty);
			// The flag is read as a string with "true" as its default, so a computer that never
			// saved one looks for updates.
			chkUpdateOnStartup.Checked = ConvertEx.ToBool(Config.ReturnSetting(ConfigLocation.Application, "UpdateOnStartup", "true"));
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Both checks run before the return, so two empty boxes show their messages at once
			// rather than one at a time.
			txtServerName.ShowError(txtServerName.Text.Trim() == string.Empty ? "You must enter the name of the server." : string.Empty);
			txtDatabaseName.ShowError(txtDatabaseName.Text.Trim() == string.Empty ? "You must enter the name of the database." : string.Empty);
			if (txtServerName.HasErrors || txtDatabaseName.HasErrors)
				return;

			// The names are saved trimmed, so spaces typed around them never reach the stored
			// setting.
			Config.SaveSetting(ConfigLocation.Local, "ServerName", txtServerName.Text.Trim());
			Config.SaveSetting(ConfigLocation.Local, "DatabaseName", txtDatabaseName.Text.Trim());
			Config.SaveSetting(ConfigLocation.Application, "UpdateOnStartup", chkUpdateOnStartup.Checked);
			this.Close();
		}

		private void InitializeComponent()
		{
			this.txtServerName = new Caltanex.TextBoxEx();
			this.txtDatabaseName = new Caltanex.TextBoxEx();
			this.chkUpdateOnStartup = new Caltanex.CheckBoxXP();
			this.btnSave = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtServerName
			// 
			this.txtServerName.Caption = "Server";
			this.txtServerName.Location = new System.Drawing.Point(100, 20);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(220, 21);
			this.txtServerName.TabIndex = 0;
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.Caption = "Database";
			this.txtDatabaseName.Location = new System.Drawing.Point(100, 50);
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new System.Drawing.Size(220, 21);
			this.txtDatabaseName.TabIndex = 1;
			// 
			// chkUpdateOnStartup
			// 
			this.chkUpdateOnStartup.Location = new System.Drawing.Point(100, 80);
			this.chkUpdateOnStartup.Name = "chkUpdateOnStartup";
			this.chkUpdateOnStartup.Size = new System.Drawing.Size(220, 20);
			this.chkUpdateOnStartup.TabIndex = 2;
			this.chkUpdateOnStartup.Text = "Look for updates at start-up";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(245, 112);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmTerminalSettings
			// 
			this.ClientSize = new System.Drawing.Size(340, 150);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtServerName, this.txtDatabaseName, this.chkUpdateOnStartup, this.btnSave });
			this.Name = "frmTerminalSettings";
			this.Text = "Terminal Settings";
			this.ResumeLayout(false);
		}
	}
}
