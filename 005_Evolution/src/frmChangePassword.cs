/*
 * Checks the typed fields against the stored password and against each other, then updates the
 * Users row of User.UserID on the same connection. Every check runs and shows or clears its own
 * error before any is tested, so all problems appear at once.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Changes the signed-in user's password: the current one must match, the new one is typed twice and stored as
	/// typed, as the New Office wizard and the employee screen store it.
	/// </summary>
	public class frmChangePassword : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtOldPassword;
		private Caltanex.TextBoxEx txtNewPassword;
		private Caltanex.TextBoxEx txtConfirmPassword;
		private Caltanex.HiButton btnOK;
		private Caltanex.HiButton btnCancel;

		public frmChangePassword()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			using (SqlConnection con = SQLUtils.Connection)
			{
				SqlCommand cmd = new SqlCommand("SELECT Password FROM Users WHERE ID = @ID", con);
				cmd.Parameters.AddWithValue("@ID", User.UserID);
				// Passing an empty message clears an earlier error, so HasErrors below reflects
				// only this attempt.
				txtOldPassword.ShowError(ConvertEx.ToString(cmd.ExecuteScalar()) != txtOldPassword.Text ? "The current password is not correct." : string.Empty);
				// Only a blank-or-whitespace entry counts as empty here; the value written below
				// is the untrimmed text.
				if (txtNewPassword.Text.Trim() == string.Empty)
					txtNewPassword.ShowError("The password must not be empty.");
				else
					txtNewPassword.ShowError(txtNewPassword.Text != txtConfirmPassword.Text ? "The passwords do not match." : string.Empty);
				if (txtOldPassword.HasErrors || txtNewPassword.HasErrors)
					return;

				cmd = new SqlCommand("UPDATE Users SET Password = @Password, Modified = GETUTCDATE(), ModifiedByID = @ID WHERE ID = @ID", con);
				cmd.Parameters.AddWithValue("@Password", txtNewPassword.Text);
				cmd.Parameters.AddWithValue("@ID", User.UserID);
				cmd.ExecuteNonQuery();
			}
			// Reached only after a successful update, and it closes the dialog. The early return
			// leaves the dialog open with its errors shown.
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.txtOldPassword = new Caltanex.TextBoxEx();
			this.txtNewPassword = new Caltanex.TextBoxEx();
			this.txtConfirmPassword = new Caltanex.TextBoxEx();
			this.btnOK = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtOldPassword
			// 
			this.txtOldPassword.Caption = "Current Password";
			this.txtOldPassword.Location = new System.Drawing.Point(130, 20);
			this.txtOldPassword.MaxLength = 15;
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = new System.Drawing.Size(180, 21);
			this.txtOldPassword.TabIndex = 0;
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Caption = "New Password";
			this.txtNewPassword.Location = new System.Drawing.Point(130, 50);
			this.txtNewPassword.MaxLength = 15;
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(180, 21);
			this.txtNewPassword.TabIndex = 1;
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Caption = "Confirm Password";
			this.txtConfirmPassword.Location = new System.Drawing.Point(130, 80);
			this.txtConfirmPassword.MaxLength = 15;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(180, 21);
			this.txtConfirmPassword.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(154, 116);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(235, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// frmChangePassword
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 156);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtOldPassword, this.txtNewPassword, this.txtConfirmPassword, this.btnOK, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChangePassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Password";
			this.ResumeLayout(false);
		}
	}
}
