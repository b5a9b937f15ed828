/*
 * Supplies an e-mail export step to a host wizard. The host takes the option button from
 * ExportOptions and the panels from WizardPages, passes its wizard in through SetWizard, and then
 * calls LoadWizard and NextClick. Entering a path enables Next. NextClick then runs SaveEmail,
 * which reads folders, emails with LocationType 0 and their attachments into a DataSet, writes it
 * as XML with schema to a temp file, and zips that file into the chosen path. SetWizard must run
 * before LoadWizard, NextClick or any text change, because all of them use pWizard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Evolution.Windows;
using C1.C1Zip;

namespace ImportExportProvider
{
	/// <summary>
	/// Export wizard that saves e-mail folders, messages and attachments to a backup file.
	/// </summary>
	public class frmExport : System.Windows.Forms.Form, IExportProvider
	{
		/// <summary>
		/// The only export option. Its Name "rExportEmail" is the value LoadWizard switches on.
		/// </summary>
		private System.Windows.Forms.RadioButton[] rButtons = new RadioButton[] {new RadioButton() };

		/// <summary>
		/// Holds the host's wizard, assigned by SetWizard. It stays null until then.
		/// </summary>
		private Caltanex.Wizard pWizard = null;
		private Caltanex.Panel[] wPanels;
		private Caltanex.Wizard wizard1;
		private Caltanex.Panel pnlSelectLocation;
		private System.Windows.Forms.Label label1;
		private Caltanex.HiButton btnFindLocation;
		private Caltanex.TextBoxEx txtExportFile;
		private Caltanex.Panel pnlFinished;
		private System.Windows.Forms.Label label2;
		private Caltanex.Panel pnlProgress;
		public System.Windows.Forms.ProgressBar pbStatus;
		public System.Windows.Forms.Label lblStatus;
		private Caltanex.Panel pnlError;
		private System.Windows.Forms.Label label3;
		private string pConnectionString = string.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmExport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			rButtons[0].Text = "Export E-Mail to XML";
			rButtons[0].Font = new Font("Tahoma", 8f);
			rButtons[0].Width = 136;
			rButtons[0].Height = 22;
			rButtons[0].Name = "rExportEmail";
			wPanels = new Caltanex.Panel[] {pnlSelectLocation, pnlProgress, pnlError, pnlFinished};

			txtExportFile.TextChanged +=new EventHandler(txtExportFile_TextChanged);
			// The connection string is read once, here, and SaveEmail uses this copy.
			pConnectionString = Evolution.SQLUtils.Connection.ConnectionString;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmExport));
			this.wizard1 = new Caltanex.Wizard();
			this.pnlError = new Caltanex.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlProgress = new Caltanex.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.pnlSelectLocation = new Caltanex.Panel();
			this.btnFindLocation = new Caltanex.HiButton();
			this.txtExportFile = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFinished = new Caltanex.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.wizard1.SuspendLayout();
			this.pnlError.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlSelectLocation.SuspendLayout();
			this.pnlFinished.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard1
			// 
			this.wizard1.BackIcon = null;
			this.wizard1.CancelIcon = null;
			this.wizard1.Controls.Add(this.pnlSelectLocation);
			this.wizard1.Controls.Add(this.pnlFinished);
			this.wizard1.Controls.Add(this.pnlProgress);
			this.wizard1.Controls.Add(this.pnlError);
			this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard1.FinishIcon = null;
			this.wizard1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.NextIcon = null;
            this.wizard1.Pages.AddRange(new Caltanex.Panel[] {
																			  this.pnlSelectLocation,
																			  this.pnlFinished,
																			  this.pnlProgress,
																			  this.pnlError});
			this.wizard1.Size = new System.Drawing.Size(497, 346);
			this.wizard1.TabIndex = 1;
			this.wizard1.Text = "wizard1";
			// 
			// pnlError
			// 
			this.pnlError.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlError.Controls.Add(this.label3);
			this.pnlError.Location = new System.Drawing.Point(0, 0);
			this.pnlError.Name = "pnlError";
			this.pnlError.Size = new System.Drawing.Size(497, 304);
			this.pnlError.TabIndex = 7;
			this.pnlError.Text = "panel1";
			this.pnlError.ThemeAware = true;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label3.Location = new System.Drawing.Point(13, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(467, 60);
			this.label3.TabIndex = 2;
			this.label3.Text = "There was an error saving the file. Most likely there was not enough disk space " +
				"or the file already existed and could not be overwritten.  Please check to ensu" +
				"re that you have enough disk space and try again.";
			// 
			// pnlProgress
			// 
			this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.lblStatus);
			this.pnlProgress.Controls.Add(this.pbStatus);
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(497, 304);
			this.pnlProgress.TabIndex = 6;
			this.pnlProgress.Text = "panel1";
			this.pnlProgress.ThemeAware = true;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Location = new System.Drawing.Point(11, 111);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(38, 16);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Status:";
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(11, 128);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(474, 23);
			this.pbStatus.TabIndex = 0;
			// 
			// pnlSelectLocation
			// 
			this.pnlSelectLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectLocation.AutoScroll = true;
			this.pnlSelectLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectLocation.Controls.Add(this.btnFindLocation);
			this.pnlSelectLocation.Controls.Add(this.txtExportFile);
			this.pnlSelectLocation.Controls.Add(this.label1);
			this.pnlSelectLocation.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectLocation.Name = "pnlSelectLocation";
			this.pnlSelectLocation.Size = new System.Drawing.Size(497, 304);
			this.pnlSelectLocation.TabIndex = 4;
			this.pnlSelectLocation.Text = "Select Location";
			this.pnlSelectLocation.ThemeAware = true;
			// 
			// btnFindLocation
			// 
			this.btnFindLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnFindLocation.Image")));
			this.btnFindLocation.Location = new System.Drawing.Point(458, 147);
			this.btnFindLocation.Name = "btnFindLocation";
			this.btnFindLocation.Size = new System.Drawing.Size(24, 24);
			this.btnFindLocation.TabIndex = 2;
			this.btnFindLocation.Click += new System.EventHandler(this.btnFindLocation_Click);
			// 
			// txtExportFile
			// 
			this.txtExportFile.BackColor = System.Drawing.Color.Gray;
			this.txtExportFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtExportFile.Caption = "Saved E-mail Location";
			this.txtExportFile.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtExportFile.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtExportFile.ForeColor = System.Drawing.Color.White;
			this.txtExportFile.Location = new System.Drawing.Point(120, 147);
			this.txtExportFile.Name = "txtExportFile";
			this.txtExportFile.Size = new System.Drawing.Size(333, 24);
			this.txtExportFile.TabIndex = 1;
			this.txtExportFile.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label1.Location = new System.Drawing.Point(13, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(467, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please Select Where you would like to save the Exported E-mail File.";
			// 
			// pnlFinished
			// 
			this.pnlFinished.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFinished.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFinished.Controls.Add(this.label2);
			this.pnlFinished.Location = new System.Drawing.Point(0, 0);
			this.pnlFinished.Name = "pnlFinished";
			this.pnlFinished.Size = new System.Drawing.Size(497, 304);
			this.pnlFinished.TabIndex = 5;
			this.pnlFinished.Text = "panel1";
			this.pnlFinished.ThemeAware = true;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label2.Location = new System.Drawing.Point(12, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(467, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Congratulations! The export was succesfull.  Please click finish to exit this wiz" +
				"ard.";
			// 
			// frmExport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(497, 346);
			this.Controls.Add(this.wizard1);
			this.Name = "frmExport";
			this.Text = "frmExport";
			this.wizard1.ResumeLayout(false);
			this.pnlError.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlSelectLocation.ResumeLayout(false);
			this.pnlFinished.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Assigning the chosen path to txtExportFile raises TextChanged, which enables Next.
		/// </summary>
		private void btnFindLocation_Click(object sender, System.EventArgs e)
		
		{
			SaveFileDialog fDia = new SaveFileDialog();
			fDia.Title = "Select E-Mail File Location";
			fDia.Filter = "Evolution E-mail Backup (*.eeb)|*.eeb";
			fDia.FilterIndex = 1;
			fDia.DefaultExt = "*.eeb";
			fDia.CheckPathExists = true;
			fDia.AddExtension = true;

			if(fDia.ShowDialog() == DialogResult.OK)
				txtExportFile.Text = fDia.FileName;
		
		}
		
		/// <summary>
		/// Only "rExportEmail" is handled; any other name leaves the wizard unchanged. Next stays
		/// disabled until a path is entered.
		/// </summary>
		public void LoadWizard(RadioButton SelectedExport)
		{
			switch (SelectedExport.Name)
			{
				case "rExportEmail":
					pWizard.SelectedPage = pWizard.Pages["pnlSelectLocation"];
					pWizard.BackEnabled = true;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled =true;
					break;
			}
		}

		public void BackClick()
		{
		}

		public RadioButton[] ExportOptions()
		{
			return rButtons;
		}

		/// <summary>
		/// Only the location page reacts to Next. On the other pages the click does nothing.
		/// </summary>
		public void NextClick()
		{

			switch (pWizard.SelectedPage.Name)
			{
				case "pnlSelectLocation":
					
					// Every button is disabled while SaveEmail blocks the UI thread, so the user
					// cannot navigate mid-export.
					pWizard.BackEnabled = false;
					pWizard.NextEnabled = false;
					pWizard.FinishEnabled = false;
					pWizard.CancelEnabled = false;
					pWizard.SelectedPage = pWizard.Pages["pnlProgress"];
					// Lets the progress page paint before the long export starts.
					Application.DoEvents();
					try
					{
						SaveEmail(txtExportFile.Text);
						pWizard.SelectedPage = pWizard.Pages["pnlFinished"];
						pWizard.FinishEnabled = true;
					}
					catch(Exception ex)
					{
						// The exception goes only to the console. The user sees the fixed text on
						// pnlError, with Cancel as the only enabled button.
						System.Console.Write(ex.Message+"\n"+ex.StackTrace);
						pWizard.SelectedPage = pWizard.Pages["pnlError"];
						pWizard.CancelEnabled = true;
					}
					
					break;
			}
		}

		public Caltanex.Panel[] WizardPages()
		{
			return wPanels;
		}

		public void SetWizard(ref Caltanex.Wizard Wizard)
		{
			pWizard = Wizard;
		}

		private void txtExportFile_TextChanged(object sender, EventArgs e)
		{
			// Any non-empty text enables Next. The path itself is not checked until the export
			// runs.
			pWizard.NextEnabled = (txtExportFile.TextLength > 0);
		}
		private void SaveEmail(string FileName)
		{
			DataSet ds = new DataSet();
			DataTable dtFolders = new DataTable("EmailFolders");
			DataTable dtEmail = new DataTable("Email");
			DataTable dtAttachments = new DataTable("EmailAttachments");
			lblStatus.Text = "Saving Email Folders...";
			pbStatus.Value= 0;
			Application.DoEvents();
			// CommandTimeout is in seconds, so 99999 gives each query over a day to finish.
			SqlDataAdapter Folders = new SqlDataAdapter("SELECT * FROM EmailFolders",pConnectionString);
			Folders.SelectCommand.CommandTimeout=99999;
			Folders.Fill(dtFolders);
			ds.Tables.Add(dtFolders);
			lblStatus.Text = "Saving Email...";
			// The progress values 0, 25, 75, 95 and 100 are fixed steps and do not track row
			// counts.
			pbStatus.Value= 25;
			Application.DoEvents();
			SqlDataAdapter Email = new SqlDataAdapter("SELECT * FROM Email WHERE LocationType = 0",pConnectionString);
			Email.SelectCommand.CommandTimeout=99999;
			Email.Fill(dtEmail);
			ds.Tables.Add(dtEmail);
			lblStatus.Text = "Saving Email Attachments...";
			pbStatus.Value= 75;
			Application.DoEvents();
			// EXISTS limits attachments to emails that match the same LocationType = 0 filter used
			// for dtEmail.
			SqlDataAdapter Attachments = new SqlDataAdapter("SELECT * FROM EmailAttachments WHERE EXISTS (SELECT ID FROM Email WHERE LocationType = 0 AND Email.ID = EmailAttachments.EmailID)",pConnectionString);
			Attachments.SelectCommand.CommandTimeout=99999;
			Attachments.Fill(dtAttachments);
			ds.Tables.Add(dtAttachments);
			lblStatus.Text = "Exporting File...";
			pbStatus.Value= 95;
			Application.DoEvents();
			string fileName = System.IO.Path.GetTempFileName();
			// WriteSchema stores the column definitions with the data, so the tables can be
			// rebuilt from the XML alone.
			ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
			C1ZipFile zFile = new C1ZipFile();
			try
			{
				// Any existing target file is removed first, and a failed delete is ignored. If
				// the file still exists, Create may throw, and NextClick then shows pnlError.
				System.IO.File.Delete(FileName);
			}
			catch{}
			zFile.Create(FileName);
			zFile.Entries.Add(fileName);
			zFile.Close();
			try
			{
				// Removes the temporary XML. A failure here is ignored, so a successful export is
				// not reported as an error.
				System.IO.File.Delete(fileName);
			}
			catch{}
			lblStatus.Text = "Complete!";
			pbStatus.Value = 100;
			Application.DoEvents();
		}
	}
}
