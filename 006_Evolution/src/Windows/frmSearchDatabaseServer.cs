/*
 * Lets the user pick a backup target on the database server: either a path browsed in a tree of
 * the server's drives and folders, or a tape device from a list. The constructor opens a
 * connection to the master database and fills the drive level of the tree and the tape list.
 * Folders load lazily in BeforeExpand over that same open connection. The selection, option and
 * text handlers rebuild the location label from the chosen folder or tape plus the backup name.
 * Save copies that label into FileLocation for the caller to read once the dialog closes.
 */
namespace Evolution.Windows
{
	using System;
	using System.IO;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Caltanex.Forms;
	using Caltanex.SQL;

	public class frmSearchDatabaseServer : System.Windows.Forms.Form
	{
		public enum StateTypes 
		{
			Backup              = 1,
			Restore             = 2,
		}

		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private Caltanex.GroupBoxXP groupBox1;
		private Caltanex.GroupBoxXP groupBox2;
		private System.Windows.Forms.Label label1;
		private Caltanex.TextBoxEx txtBackupName;
		private System.Windows.Forms.RadioButton optFileLocation;
		private System.Windows.Forms.RadioButton optTapeLocation;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.TreeView tFiles;
		private Caltanex.ComboBoxEx cboTapeDrives;
		
		private StateTypes State	            = StateTypes.Backup;
		/// <summary>
		/// Read by the caller after the dialog closes: the chosen path after Save, or empty after
		/// Cancel.
		/// </summary>
		public  string FileLocation             = "";
		/// <summary>
		/// Opened in the constructor and reused by each folder expansion, so it has to stay open
		/// while the dialog is shown.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con = null;
		private System.ComponentModel.Container components = null;

		public frmSearchDatabaseServer(StateTypes State)
		{
			InitializeComponent();
			this.State = State;

			con = new SqlConnection("data source=" + Program.ServerName + ";initial catalog=Master;password=<password>;persist security info=True;user id=sa;packet size=4096");
			con.Open();
			
			DataTable dt = Utils.DataTable("EXEC xp_availablemedia 15", con);
			DataRow[] Rows = dt.Select("", "name");

			tFiles.Nodes.Clear();
			// Backslashes are swapped for hyphens in the shown text, so a server named "HOST\INST"
			// appears as "HOST-INST".
			TreeNode n = Common.AddNode(ref tFiles, Program.ServerName.Replace("\\","-"), Program.ServerName, null);

			for(int i=0; i < Rows.Length; i++)
			{
				DataRow dr = Rows[i];
				// A drive named "C:\" is shown as "C:".
				TreeNode n1 = Common.AddNode(ref tFiles, dr[0].ToString().Replace("\\", ""), dr[0].ToString(), n);
			    // A placeholder child gives the drive an expand marker; BeforeExpand clears it and
			    // loads the real folders.
			    n1.Nodes.Add("d");
			}
			n.Expand();

			using(DataTable dt1 = Utils.DataTable("xp_get_tape_devices", con)) 
			{
				cboTapeDrives.Items.Clear();
				foreach(DataRow dr in dt1.Rows)
				{
					// Keeps the text up to one character before the first NUL: for "ABCD" followed
					// by NUL, IndexOf gives 4 and Substring(0, 3) keeps "ABC".
					string Drive = dr[0].ToString().Substring(0, dr[0].ToString().IndexOf('\0'.ToString())-1 );
					cboTapeDrives.Items.Add(Drive, Drive);
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSearchDatabaseServer));
			this.btnCancel = new Caltanex.HiButton();
			this.btnSave = new Caltanex.HiButton();
			this.groupBox1 = new Caltanex.GroupBoxXP();
			this.tFiles = new System.Windows.Forms.TreeView();
			this.optFileLocation = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new Caltanex.GroupBoxXP();
			this.optTapeLocation = new System.Windows.Forms.RadioButton();
			this.cboTapeDrives = new Caltanex.ComboBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.txtBackupName = new Caltanex.TextBoxEx();
			this.lblLocation = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCancel.Location = new System.Drawing.Point(346, 344);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSave.Location = new System.Drawing.Point(268, 344);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 38);
			this.btnSave.TabIndex = 7;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tFiles);
			this.groupBox1.Controls.Add(this.optFileLocation);
			this.groupBox1.Location = new System.Drawing.Point(5, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(412, 195);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// tFiles
			// 
			this.tFiles.ImageIndex = -1;
			this.tFiles.Location = new System.Drawing.Point(4, 18);
			this.tFiles.Name = "tFiles";
			this.tFiles.SelectedImageIndex = -1;
			this.tFiles.Size = new System.Drawing.Size(400, 168);
			this.tFiles.TabIndex = 1;
			this.tFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tFiles_AfterSelect);
			this.tFiles.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tFiles_BeforeExpand);
			// 
			// optFileLocation
			// 
			this.optFileLocation.Checked = true;
			this.optFileLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.optFileLocation.Location = new System.Drawing.Point(12, -1);
			this.optFileLocation.Name = "optFileLocation";
			this.optFileLocation.Size = new System.Drawing.Size(102, 19);
			this.optFileLocation.TabIndex = 0;
			this.optFileLocation.TabStop = true;
			this.optFileLocation.Text = "File Location";
			this.optFileLocation.CheckedChanged += new System.EventHandler(this.optFileLocation_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.optTapeLocation);
			this.groupBox2.Controls.Add(this.cboTapeDrives);
			this.groupBox2.Location = new System.Drawing.Point(5, 208);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(412, 63);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			// 
			// optTapeLocation
			// 
			this.optTapeLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.optTapeLocation.Location = new System.Drawing.Point(12, 0);
			this.optTapeLocation.Name = "optTapeLocation";
			this.optTapeLocation.Size = new System.Drawing.Size(110, 19);
			this.optTapeLocation.TabIndex = 1;
			this.optTapeLocation.Text = "Tape Location";
			this.optTapeLocation.CheckedChanged += new System.EventHandler(this.optTapeLocation_CheckedChanged);
			// 
			// cboTapeDrives
			// 
			this.cboTapeDrives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTapeDrives.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.cboTapeDrives.Location = new System.Drawing.Point(11, 26);
			this.cboTapeDrives.Margins = new Caltanex.Margins(((System.Int16)(0)), ((System.Int16)(0)));
			this.cboTapeDrives.Name = "cboTapeDrives";
			this.cboTapeDrives.SelectedItem = null;
			this.cboTapeDrives.Size = new System.Drawing.Size(391, 24);
			this.cboTapeDrives.TabIndex = 15;
			this.cboTapeDrives.Value = ((object)(resources.GetObject("cboTapeDrives.Value")));
			this.cboTapeDrives.ValueChanged += new System.EventHandler(this.cboTapeDrives_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 286);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 17);
			this.label1.TabIndex = 11;
			this.label1.Text = "Backup Name";
			// 
			// txtBackupName
			// 
			this.txtBackupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBackupName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.txtBackupName.Location = new System.Drawing.Point(86, 283);
			this.txtBackupName.Margins = new Caltanex.Margins(((System.Int16)(0)), ((System.Int16)(0)));
			this.txtBackupName.Name = "txtBackupName";
			this.txtBackupName.Size = new System.Drawing.Size(331, 24);
			this.txtBackupName.TabIndex = 12;
			this.txtBackupName.Text = "EvolutionBackup.Bak";
			this.txtBackupName.Value = "EvolutionBackup.Bak";
			this.txtBackupName.TextChanged += new System.EventHandler(this.txtBackupName_TextChanged);
			// 
			// lblLocation
			// 
			this.lblLocation.BackColor = System.Drawing.Color.Gray;
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblLocation.ForeColor = System.Drawing.Color.White;
			this.lblLocation.Location = new System.Drawing.Point(86, 312);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(331, 22);
			this.lblLocation.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(35, 316);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 17);
			this.label2.TabIndex = 14;
			this.label2.Text = "Location";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// frmSearchDatabaseServer
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(423, 384);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtBackupName);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearchDatabaseServer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find File Location on Database Server";
			// After the title: Mono sizes a window with no control box and no title yet without its title bar.
			this.ControlBox = false;
			this.Load += new System.EventHandler(this.frmSearchDatabaseServer_Load);
			this.Closed += new System.EventHandler(this.frmSearchDatabaseServer_Closed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		private void frmSearchDatabaseServer_Load(object sender, System.EventArgs e)
		{			
			WindowLayout.SetIcons(this);
		}

		private void frmSearchDatabaseServer_Closed(object sender, System.EventArgs e)
		{
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			bool isError = false;
			
			
			// An empty label means no folder or tape has been chosen yet.
			if( lblLocation.Text.Trim() == "" )
			{
				this.errorProvider.SetError(this.lblLocation, "You must select a valid location.");
				isError = true;
			}
			else
				this.errorProvider.SetError(this.lblLocation, "");

			//---------------------------
			// check if there was an error.
			//---------------------------
			if( isError )
			{
				// None keeps the dialog open so the user can correct the choice.
				this.DialogResult = DialogResult.None;
				return;
			}

			FileLocation = lblLocation.Text;
			
			if(this.Parent != null)
				this.DialogResult = DialogResult.OK;

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			FileLocation = "";

			if(this.Parent != null)
				this.DialogResult = DialogResult.Cancel;

			this.Close();
		}

		private void txtBackupName_TextChanged(object sender, System.EventArgs e)
		{
			if(optFileLocation.Checked == true)
			{
				if(tFiles.SelectedNode != null)
				{
					// A file node is selected: its parent folder is selected instead, and the
					// file's name becomes the backup name.
					if(tFiles.SelectedNode.Tag.ToString().EndsWith("\\") == false)
					{					
						String szBackupName = tFiles.SelectedNode.Text;

						tFiles.SelectedNode = tFiles.SelectedNode.Parent;
						txtBackupName.Text = szBackupName;

						// On this second pass the selection is the parent folder, so the label is
						// built from the folder path.
						this.txtBackupName_TextChanged(sender, new System.EventArgs());
						return;
					}
					
					// Folder paths already end in a backslash, e.g. "C:\Backups\" +
					// "EvolutionBackup.Bak".
					lblLocation.Text = tFiles.SelectedNode.Tag.ToString()  + txtBackupName.Text;
				}
				else
				{
					lblLocation.Text = "";
				}

			}
			else
			{
				if(cboTapeDrives.SelectedItem != null)
				{
					if(cboTapeDrives.Value.ToString().EndsWith("\\") == true)
						lblLocation.Text = cboTapeDrives.Value.ToString()  + txtBackupName.Text;
					else
						lblLocation.Text = cboTapeDrives.Value.ToString()  + "\\" + txtBackupName.Text;
				}
				else
				{
					lblLocation.Text = "";
				}
			}
		}

		private void optFileLocation_CheckedChanged(object sender, System.EventArgs e)
		{
			this.tFiles.Enabled = optFileLocation.Checked;
			// The two option buttons sit in different group boxes, so WinForms does not make them
			// exclusive. Each handler unchecks the other, and the recursion stops because setting
			// Checked to its current value raises no event.
			optTapeLocation.Checked = !optFileLocation.Checked;

			if(tFiles.SelectedNode != null)
			{
				if(tFiles.SelectedNode.Tag.ToString().EndsWith("\\") == true)
					lblLocation.Text = tFiles.SelectedNode.Tag.ToString() + txtBackupName.Text;
				else
					lblLocation.Text = tFiles.SelectedNode.Tag.ToString() + "\\" + txtBackupName.Text;
			}
			else
			{
				lblLocation.Text = "";
			}
		}

		private void optTapeLocation_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cboTapeDrives.Enabled = optTapeLocation.Checked;
			optFileLocation.Checked = !optTapeLocation.Checked;

			// Rebuilds the label from the tape choice.
			this.cboTapeDrives_ValueChanged(sender, new EventArgs());
		}

		private void cboTapeDrives_ValueChanged(object sender, System.EventArgs e)
		{
			if(cboTapeDrives.SelectedItem != null)
			{
				if(cboTapeDrives.Value.ToString().EndsWith("\\") == true)
					lblLocation.Text = cboTapeDrives.Value.ToString()  + txtBackupName.Text;
				else
					lblLocation.Text = cboTapeDrives.Value.ToString()  + "\\" + txtBackupName.Text;
			}
			else
			{
				lblLocation.Text = "";
			}
		}

		private void tFiles_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// The root's children, the drives, were already loaded by the constructor.
			if(e.Node.Parent == null)
				return;

			// Removes the placeholder and any earlier listing, so each expansion reloads the
			// folder.
			e.Node.Nodes.Clear();

			// Single quotes are doubled so the path stays inside the N'...' literal.
			DataTable dt = Utils.DataTable("EXECUTE xp_dirtree N'" + e.Node.Tag.ToString().Replace("'", "''") + "', 1, 1", con);
			try
			{
				// Without this column the node is left with no children, since its placeholder is
				// already gone.
				if(dt.Columns.Contains("subdirectory") == false)
					return;

				DataRow[] Rows = dt.Select("", "subdirectory");

				foreach(DataRow dr in Rows)
				{
					TreeNode n;

					if(e.Node.Tag.ToString().EndsWith("\\") == true)
						n = Common.AddNode(ref tFiles, dr["subdirectory"].ToString(), e.Node.Tag.ToString() + dr["subdirectory"].ToString(), e.Node);
					else
						n = Common.AddNode(ref tFiles, dr["subdirectory"].ToString(), e.Node.Tag.ToString() + "\\" + dr["subdirectory"].ToString(), e.Node);
						

					// Rows with file 0 become folders: their tag gains a trailing backslash and a
					// placeholder child. Files stay leaves without one, which is how the other
					// handlers tell files from folders.
					if(Convert.ToInt32(dr["file"]) == 0)
					{
						n.Tag = n.Tag.ToString() + "\\";
						n.Nodes.Add("D");
					}
				}
			}
			finally
			{
				if(dt != null)
					dt.Dispose();
			}
		}

		
		private void tFiles_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node != null)
			{
				// For a picked file, its name becomes the backup name, and TextChanged then moves
				// the selection to its folder.
				if(e.Node.Tag != null && 
				   e.Node.Tag.ToString().EndsWith("\\") == false &&
				   e.Node.Parent != null)
				{
					this.txtBackupName.Text = e.Node.Text;					
					this.txtBackupName_TextChanged(sender, new EventArgs());					
				}
				else
					if(e.Node.Tag != null && 
					   e.Node.Tag.ToString().EndsWith("\\") == true)
				{
					// For a folder, the label becomes the folder path followed by the current
					// backup name.
					this.lblLocation.Text = e.Node.Tag.ToString() + txtBackupName.Text;
				}
			}
		}
	}
}
