/*
 * Asks for a name and a description, then inserts one EmailFolders row for the current user as a
 * Type 0, non-startup folder. The row goes under the given parent or at the top level. A
 * DialogResult of OK tells the caller a folder was added, and frmEmail refills its tree only in
 * that case.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Adds an e-mail folder of the current user (Type 0, a folder of the user's own) under the folder whose ID it is
	/// given, or at the top level when that is null.
	/// </summary>
	public class frmEmailNewFolder : System.Windows.Forms.Form
	{
		/// <summary>
		/// The parent folder ID as text, or null for a top-level folder; it is parsed back to a
		/// Guid only when saving.
		/// </summary>
		private string ParentID;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmEmailNewFolder(string ParentID)
		{
			InitializeComponent();
			this.ParentID = ParentID;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtName = new Caltanex.TextBoxEx();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtName.Location = new System.Drawing.Point(90, 8);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(250, 24);
			this.txtName.TabIndex = 0;
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtDescription.Location = new System.Drawing.Point(90, 36);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(250, 24);
			this.txtDescription.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(188, 68);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 2;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(266, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmEmailNewFolder
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 110);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtName);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmailNewFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Folder";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// A blank or all-space name is refused and the dialog stays open.
			if (txtName.Text.Trim() == string.Empty)
			{
				txtName.ShowError("You must enter a name for the folder.");
				return;
			}

			using (SqlConnection cn = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand("INSERT INTO EmailFolders (ID, UserID, ParentID, Name, Description, isStartUpFolder, Type, ModifiedByID) VALUES (@ID, @UserID, @ParentID, @Name, @Description, 0, 0, @UserID)", cn))
			{
				cmd.Parameters.AddWithValue("@ID", Guid.NewGuid());
				cmd.Parameters.AddWithValue("@UserID", User.UserID);
				// Null becomes DBNull, so the folder is stored with no parent.
				cmd.Parameters.AddWithValue("@ParentID", ParentID == null ? (object)DBNull.Value : new Guid(ParentID));
				cmd.Parameters.AddWithValue("@Name", txtName.Text.Trim());
				cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
				cmd.ExecuteNonQuery();
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
