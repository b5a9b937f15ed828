/*
 * Collects a server name and a database name. When both are filled in, it stores them trimmed in
 * Program.ServerName and Program.DatabaseName and ends the dialog with OK. Cancel, which is also
 * the Escape key, ends the dialog without touching Program. Enter presses OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Asks for the SQL Server and the database that Evolution works in, when the saved ones can't be reached (or none
	/// are saved yet). OK hands them to Program; the caller tries them and saves them once they connect.
	/// </summary>
	public class frmFindDatabase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrompt;
		private Caltanex.TextBoxEx txtServerName;
		private Caltanex.TextBoxEx txtDatabaseName;
		private Caltanex.HiButton btnOK;
		private Caltanex.HiButton btnCancel;

		public frmFindDatabase(string ServerName, string DatabaseName)
		{
			InitializeComponent();

			txtServerName.Text = ServerName;
			txtDatabaseName.Text = DatabaseName;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Both fields are checked before returning, so both messages can show at once.
			// HasErrors then decides whether to go on.
			txtServerName.ShowError(txtServerName.Text.Trim() == string.Empty ? "You must enter the name of the server." : string.Empty);
			txtDatabaseName.ShowError(txtDatabaseName.Text.Trim() == string.Empty ? "You must enter the name of the database." : string.Empty);
			if (txtServerName.HasErrors || txtDatabaseName.HasErrors)
				return;

			Program.ServerName = txtServerName.Text.Trim();
			Program.DatabaseName = txtDatabaseName.Text.Trim();
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtServerName = new Caltanex.TextBoxEx();
			this.txtDatabaseName = new Caltanex.TextBoxEx();
			this.btnOK = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(12, 12);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(376, 32);
			this.lblPrompt.Text = "Enter the SQL Server that holds the Evolution database and the name of the database.";
			// 
			// txtServerName
			// 
			this.txtServerName.Caption = "Server";
			this.txtServerName.Location = new System.Drawing.Point(120, 54);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(250, 21);
			this.txtServerName.TabIndex = 0;
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.Caption = "Database";
			this.txtDatabaseName.Location = new System.Drawing.Point(120, 84);
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new System.Drawing.Size(250, 21);
			this.txtDatabaseName.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(214, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(295, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmFindDatabase
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPrompt, this.txtServerName, this.txtDatabaseName, this.btnOK, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFindDatabase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find Database";
			this.ResumeLayout(false);
		}
	}
}
