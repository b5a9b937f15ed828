/*
 * Lets the user back up the application's SQL Server database to a disk file or tape device, and
 * restore it from one. Each path label is filled from a server file chooser, and its TextChanged
 * handler enables the matching action button. Backup and restore each build a T-SQL statement into
 * the shared Command and ConnectionString fields. They then run ExecuteOperation on a background
 * thread while the UI thread pumps messages until OperationComplete turns true, and finally read
 * OperationError. The owner's timers are stopped while the form is open, and a successful restore
 * exits the application.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using Evolution.Windows;
	using Caltanex.SQL;

	public class frmBackupRestoreLocation : System.Windows.Forms.Form
	{
		private Caltanex.HiButton btnRestore;
		private Caltanex.HiButton btnBackup;
		private Caltanex.HiButton btnClose;
		private Caltanex.GroupBoxXP groupBox1;
		private Caltanex.GroupBoxXP groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblBackupPath;
		private Caltanex.HiButton btnRestoreFindFile;
		private Caltanex.HiButton btnBackupFile;
		private System.Windows.Forms.Label lblRestorePath;
		/// <summary>
		/// Set false before each operation and true by ExecuteOperation's finally block; the UI
		/// thread waits on it.
		/// </summary>
		private bool OperationComplete = false;
		/// <summary>
		/// Empty means the last operation succeeded; otherwise it holds that operation's exception
		/// message.
		/// </summary>
		private string OperationError = "";
		/// <summary>
		/// ConnectionString and Command must both be assigned before the worker thread starts,
		/// because ExecuteOperation reads them once at its start.
		/// </summary>
		private string ConnectionString = "";
		private string Command = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBackupRestoreLocation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		/// <summary>
		/// Gate for both file choosers: opens a connection to master as sa on Program.ServerName.
		/// Any failure to open shows the permissions message and returns false, and the using block
		/// closes the connection either way.
		/// </summary>
		private bool CheckDatabaseConnect()
		{
			using (SqlConnection Conn = new SqlConnection("data source="+Program.ServerName+";initial catalog=Master;password=PLACEHOLDER_PASSWORD;persist security info=True;user id=sa;packet size=4096"))
			{
				try
				{
					Conn.Open();
					return true;
				}
				catch
				{
					MessageBox.Show(this, "We're sorry but you do not have permissions on your database to backup or restore it. Please contact your system administrator and notify them that you do not have sa level privilages to your database so that they can correct this at their discression.");
					return false;
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBackupRestoreLocation));
            this.btnRestore = new Caltanex.HiButton();
            this.btnBackup = new Caltanex.HiButton();
            this.btnClose = new Caltanex.HiButton();
            this.groupBox1 = new Caltanex.GroupBoxXP();
            this.btnBackupFile = new Caltanex.HiButton();
            this.lblBackupPath = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new Caltanex.GroupBoxXP();
            this.btnRestoreFindFile = new Caltanex.HiButton();
            this.lblRestorePath = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRestore.Enabled = false;
            this.btnRestore.Icon = ((System.Drawing.Icon)(resources.GetObject("btnRestore.Icon")));
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(475, 72);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(89, 39);
            this.btnRestore.TabIndex = 8;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBackup.Enabled = false;
            this.btnBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnBackup.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBackup.Icon")));
            this.btnBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.Location = new System.Drawing.Point(475, 56);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(89, 39);
            this.btnBackup.TabIndex = 7;
            this.btnBackup.Text = "Backup";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(503, 228);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 38);
            this.btnClose.TabIndex = 9;
            this.btnClose.Tag = "Close32";
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.btnBackupFile);
            this.groupBox1.Controls.Add(this.lblBackupPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnBackup);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 101);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Backup";
            // 
            // btnBackupFile
            // 
            this.btnBackupFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnBackupFile.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBackupFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBackupFile.Icon")));
            this.btnBackupFile.Location = new System.Drawing.Point(413, 52);
            this.btnBackupFile.Name = "btnBackupFile";
            this.btnBackupFile.Size = new System.Drawing.Size(24, 24);
            this.btnBackupFile.TabIndex = 12;
            this.btnBackupFile.Click += new System.EventHandler(this.btnBackupFile_Click);
            // 
            // lblBackupPath
            // 
            this.lblBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblBackupPath.BackColor = System.Drawing.Color.Gray;
            this.lblBackupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBackupPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBackupPath.ForeColor = System.Drawing.Color.White;
            this.lblBackupPath.Location = new System.Drawing.Point(7, 54);
            this.lblBackupPath.Name = "lblBackupPath";
            this.lblBackupPath.Size = new System.Drawing.Size(403, 21);
            this.lblBackupPath.TabIndex = 9;
            this.lblBackupPath.TextChanged += new System.EventHandler(this.lblBackupPath_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(557, 32);
            this.label1.TabIndex = 8;
            this.label1.Text = "Please select a location to backup the database and click the backup button to co" +
                "ntinue.";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.btnRestoreFindFile);
            this.groupBox2.Controls.Add(this.lblRestorePath);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnRestore);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(6, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 118);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Restore";
            // 
            // btnRestoreFindFile
            // 
            this.btnRestoreFindFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnRestoreFindFile.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRestoreFindFile.Icon = ((System.Drawing.Icon)(resources.GetObject("btnRestoreFindFile.Icon")));
            this.btnRestoreFindFile.Location = new System.Drawing.Point(413, 74);
            this.btnRestoreFindFile.Name = "btnRestoreFindFile";
            this.btnRestoreFindFile.Size = new System.Drawing.Size(24, 24);
            this.btnRestoreFindFile.TabIndex = 11;
            this.btnRestoreFindFile.Click += new System.EventHandler(this.btnRestoreFindFile_Click);
            // 
            // lblRestorePath
            // 
            this.lblRestorePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblRestorePath.BackColor = System.Drawing.Color.Gray;
            this.lblRestorePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRestorePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblRestorePath.ForeColor = System.Drawing.Color.White;
            this.lblRestorePath.Location = new System.Drawing.Point(7, 76);
            this.lblRestorePath.Name = "lblRestorePath";
            this.lblRestorePath.Size = new System.Drawing.Size(403, 21);
            this.lblRestorePath.TabIndex = 10;
            this.lblRestorePath.TextChanged += new System.EventHandler(this.lblRestorePath_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(557, 42);
            this.label2.TabIndex = 9;
            this.label2.Text = "Please find the backup file that you wish to restore and click the restore button" +
                ". NOTE: RESTORING A DATABASE WILL DESTROY ANY INFORMATION IN THE CURRENT DATABASE." +
                "";
            // 
            // frmBackupRestoreLocation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(580, 268);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupRestoreLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Backup/Restore";
            // After the title: Mono sizes a window with no control box and no title yet without its title bar.
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.frmBackupRestoreLocation_Load);
            this.Closed += new System.EventHandler(this.frmBackupRestoreLocation_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Assumes the form was shown with a frmMain owner, otherwise the cast throws. Timers
		/// stopped here are restarted by the Closed handler.
		/// </summary>
		private void frmBackupRestoreLocation_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
			WindowLayout.SetWindowLocation(this);
			((frmMain)this.Owner).StopTimers();
		}

		/// <summary>
		/// Saves the window position and undoes the StopTimers call made in the Load handler.
		/// </summary>
		private void frmBackupRestoreLocation_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
			((frmMain)this.Owner).StartTimers();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnBackupFile_Click(object sender, System.EventArgs e)
		{
			// The chooser opens only when the sa connection succeeds. Whatever FileLocation holds
			// afterwards replaces the label text, which fires lblBackupPath_TextChanged.
			if (CheckDatabaseConnect()==true) {
				using (frmSearchDatabaseServer frm = new frmSearchDatabaseServer(frmSearchDatabaseServer.StateTypes.Backup))
				{
					frm.ShowDialog(this);
					this.lblBackupPath.Text = frm.FileLocation;
				}
			}
		}

		private void btnRestoreFindFile_Click(object sender, System.EventArgs e)
		{
			// Same flow as the backup chooser, but in Restore mode and filling lblRestorePath.
			if (CheckDatabaseConnect()==true) {
				using (frmSearchDatabaseServer frm = new frmSearchDatabaseServer(frmSearchDatabaseServer.StateTypes.Restore))
				{
					frm.ShowDialog(this);
					this.lblRestorePath.Text = frm.FileLocation;
				}
			}
		}

		private void lblRestorePath_TextChanged(object sender, System.EventArgs e)
		{
			// An empty path disables Restore, so a blank FileLocation from the chooser also turns
			// the button off.
			this.btnRestore.Enabled = this.lblRestorePath.Text != "";
		}

		private void lblBackupPath_TextChanged(object sender, System.EventArgs e)
		{
			this.btnBackup.Enabled = this.lblBackupPath.Text != "";
		}

		private void btnBackup_Click(object sender, System.EventArgs e)
		{
			OperationComplete = false;
			string Write = "";
			string Name = "";

			ConnectionString = Program.ConnectionString;
			// A double backslash in the label text marks a tape selection rather than a file.
			int pos = this.lblBackupPath.Text.IndexOf("\\\\");
			if (pos > -1)  //TAPE DRIVE
			{
				// Write is the path of the device to write to ie \\.\TAPE0
				Write = this.lblBackupPath.Text.Substring(0, Math.Max(0, this.lblBackupPath.Text.IndexOf("\\\\")-1));
				// For a label of "TAPE0 \\Weekly", the pair is at index 6. Write is then the first
				// 5 characters, "TAPE0", dropping the separator before the pair, and Name is
				// "Weekly". If the pair is at index 0 or 1, Math.Max keeps the length at 0 and
				// Write is empty.
				Name = this.lblBackupPath.Text.Substring(this.lblBackupPath.Text.IndexOf("\\\\") + 2);

				if (MessageBox.Show(this, "This process can take a long time and depends on the speed of your tape device and the size of the database.\r\nAre you sure you wish to continue?", 
					"Backup Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// Single quotes in the device and name are doubled so they stay inside the
					// T-SQL string literals.
					Command = "BACKUP DATABASE ["+Program.DatabaseName+"] TO TAPE = '"+Write.Replace("'", "''") + "' WITH FORMAT, PASSWORD='PLACEHOLDER_PASSWORD', NAME='"+Name.Replace("'", "''")+"'";
				}
				else
				{
					return;
				}
			}
			else
			{
				//FILE BASED  ie. c:\backup\db.dat
				Write = this.lblBackupPath.Text;
				// Name is the text after the last backslash, e.g. "db.dat" from c:\backup\db.dat.
				// With no backslash, LastIndexOf gives -1 and Name is the whole path.
				Name = this.lblBackupPath.Text.Substring(this.lblBackupPath.Text.LastIndexOf("\\") + 1);

				if (MessageBox.Show(this, "This process can take a long time and depends on the speed of your tape device and the size of the database.\r\nAre you sure you wish to continue?", 
					"Backup Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Command = "BACKUP DATABASE ["+Program.DatabaseName+"] TO DISK = '" + Write.Replace("'", "''") + "' WITH INIT, SKIP, PASSWORD='PLACEHOLDER_PASSWORD', NAME='"+Name.Replace("'", "''")+"'";
				}
				else
				{
					return;
				}
			}

			// LastSync is stored only for a non-remote install, and it is written before the
			// backup runs, so it is set whatever the outcome.
			if (Program.Remote==false) {
				//Last Sync 
				Config.SaveSetting(ConfigLocation.User, "LastSync", SQLUtils.UTCDate.ToString("MMM/dd/yyyy hh:mm:ss tt"));
			}

			// Every button is disabled so that no second operation can start while the DoEvents
			// loop below still lets the form process input.
			this.btnBackup.Enabled = false;
			this.btnRestore.Enabled = false;
			this.btnBackupFile.Enabled = false;
			this.btnRestoreFindFile.Enabled = false;
			this.btnClose.Enabled = false;
			this.Cursor = Cursors.WaitCursor;	
			System.Threading.Thread OperationThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ExecuteOperation));
			OperationThread.Name = "Backup";
			OperationThread.IsBackground = true;
			OperationThread.Priority = System.Threading.ThreadPriority.BelowNormal;
			OperationThread.ApartmentState = System.Threading.ApartmentState.STA;
			OperationThread.Start();
			// Pumps messages until ExecuteOperation's finally block sets the flag, so the window
			// keeps painting while the SQL runs.
			while (OperationComplete==false)
			{
				Application.DoEvents();
			}
			this.Cursor = Cursors.Default;	

			if (OperationError == "")
			{
				MessageBox.Show(this, "The backup was successfull!");
			}
			else
			{	
				MessageBox.Show(this, "There was an error backing up your database. Please check that the path that you specified is valid.\r\nIf you are using a tape drive, ensure that the tape is in the drive and properly recognized.\r\nIf you are using removable media (ZIP, JAZZ etc.) please ensure that the disk is in the drive.\r\nTechnical Error: "+OperationError);	
			}

			// Backup comes back on unconditionally because its path is still set, while Restore
			// follows the same rule as its TextChanged handler.
			this.btnBackup.Enabled = true;
			this.btnRestore.Enabled = this.lblRestorePath.Text != "";
			this.btnBackupFile.Enabled = true;
			this.btnRestoreFindFile.Enabled = true;
			this.btnClose.Enabled = true;
		}

		/// <summary>
		/// Runs on the worker thread. CommandTimeout 0 removes the time limit, since a tape backup
		/// or restore can run for a long time. The finally block sets OperationComplete even after
		/// an error or the early return, which ends the caller's wait loop. OperationError is
		/// written before that flag, so the caller reads a settled value.
		/// </summary>
		private void ExecuteOperation()
		{
			OperationError = "";
			SqlConnection Conn = new SqlConnection(ConnectionString);
			SqlCommand Cmd = Conn.CreateCommand();
			Cmd.CommandTimeout = 0;
			Cmd.CommandText = Command;
			try
			{
				Conn.Open();
				Cmd.ExecuteNonQuery();
			}
			catch (Exception exError)
			{
				OperationError = exError.Message;
				return;
			}
			finally
			{
				OperationComplete = true;
				Conn.Close();
			}
		}

		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			string Read = "";
			string Warning = "WARNING: Restoring a database backup file will overwrite any data in the current database. Please be VERY sure you want to do this before completing this operation.\r\n";
			OperationComplete = false;

			// The same double-backslash test used for backup picks the tape or file wording of the
			// warning.
			int pos = this.lblRestorePath.Text.IndexOf("\\\\");
			if (pos > -1)
			{
				Warning = Warning + "You have selected a tape device to restore from.  This process is dependant on the speed of your tape device and may take a VERY LONG time.";
			}
			else
			{
				Warning = Warning + "You have selected a file to restore from. This process is normally fairly quick, but depends on the speed of the drive that you are restoring from. Removable media such as ZIP and JAZZ drives are signifcantly slower than hard drives.";
			}
			Warning = Warning + "\r\n\r\nAre you sure you wish to continue?";

			if (MessageBox.Show(this, Warning, "Restore Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}

			//Kick out any users currently logged onto the database
			ConnectionString = "data source=" + Program.ServerName + ";initial catalog=master;password=PLACEHOLDER_PASSWORD;persist security info=True;user id=sa;packet size=4096"; 
			using (SqlConnection Conn = new SqlConnection(ConnectionString))
			{
				Conn.Open();
				
				//Get the @@SPID
				int SPID = Convert.ToInt32(Utils.Value("Select @@SPID as 'ID'", Conn));

				// sp_who lists all sessions. Every session on Program.DatabaseName except this
				// connection's own SPID is killed, because SQL Server will not restore a database
				// that has open connections.
				DataTable SPDataTable = Utils.DataTable("EXEC sp_who", Conn);
				DataRow[] Rows = SPDataTable.Select("dbname = '" + Program.DatabaseName + "' AND SPID <> " + SPID);
				for (int i = 0; i < Rows.Length; i++)
				{
					Utils.ExecuteCmd("KILL " + Rows[i]["spid"].ToString(), Conn);
				}
			}

			//Read is the path of the device to read from ie \\.\TAPE0
			if (this.lblRestorePath.Text.IndexOf("\\\\") > -1)
			{
				// Read is derived the same way as Write in btnBackup_Click; the name after the
				// backslashes is not used for restore. REPLACE lets the restore overwrite the
				// existing database.
				Read = this.lblRestorePath.Text.Substring(0, Math.Max(0, this.lblRestorePath.Text.IndexOf("\\\\")-1));
				Command = "RESTORE DATABASE ["+Program.DatabaseName+"] FROM TAPE = '" + Read.Replace("'", "''") + "' WITH PASSWORD = 'PLACEHOLDER_PASSWORD', REPLACE";
			}
			else
			{
				Read = this.lblRestorePath.Text;
				Command = "RESTORE DATABASE ["+Program.DatabaseName+"] FROM DISK = '" + Read.Replace("'", "''") + "' WITH PASSWORD = 'PLACEHOLDER_PASSWORD', REPLACE";
			}

			this.btnBackup.Enabled = false;
			this.btnRestore.Enabled = false;
			this.btnBackupFile.Enabled = false;
			this.btnRestoreFindFile.Enabled = false;
			this.btnClose.Enabled = false;
			this.Cursor = Cursors.WaitCursor;

			System.Threading.Thread OperationThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ExecuteOperation));
			OperationThread.Name = "Restore";
			OperationThread.IsBackground = true;
			OperationThread.Priority = System.Threading.ThreadPriority.BelowNormal;
			OperationThread.ApartmentState = System.Threading.ApartmentState.STA;
			OperationThread.Start();

			while (OperationComplete==false)
			{
				Application.DoEvents();
			}

			// On success the machine-level RestoreDB setting is saved before the exit. The buttons
			// stay disabled because the application is closing.
			if (OperationError == "")
			{
				Config.SaveSetting(ConfigLocation.Machine, "RestoreDB", "True");
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "The restore was successfull!\r\n\r\nEvolution will now shut down. Please restart Evolution to use the new database.");

				Application.Exit();
			}
			else
			{	
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "There was an error backing up your database. Please check that the path that you specified is valid.\r\nIf you are using a tape drive, ensure that the tape is in the drive and properly recognized.\r\nIf you are using removable media (ZIP, JAZZ etc.) please ensure that the disk is in the drive.\r\nTechnical Error: "+OperationError);
				// Unlike after a backup, Restore is re-enabled without checking its path, which is
				// still non-empty at this point.
				this.btnBackup.Enabled = true;
				this.btnRestore.Enabled = true;
				this.btnBackupFile.Enabled = true;
				this.btnRestoreFindFile.Enabled = true;
				this.btnClose.Enabled = true;
			}

		}
	}
}
