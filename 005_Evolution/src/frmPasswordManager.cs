/*
 * Loads every user except the one with the empty ID into a grid bound to dtUsers. Save writes back
 * only the rows changed in the grid, then accepts them so they count as unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// The office's logins in one list: each employee's user name and password, changed in the grid and kept with Save
	/// (stored as typed, as the login screen compares them).
	/// </summary>
	public class frmPasswordManager : Evolution.Windows.frmBaseForm
	{
		private C1.Win.C1FlexGrid.C1FlexGrid fgUsers;
		private Caltanex.HiButton btnSave;
		private DataTable dtUsers;

		public frmPasswordManager()
		{
			InitializeComponent();

			if (Program.ConnectionString == string.Empty)
				return;

			dtUsers = Caltanex.SQL.Utils.DataTable("SELECT ID, FullName, UserName, Password FROM Users WHERE ID <> '" + Guid.Empty + "' ORDER BY FullName", con);
			fgUsers.DataSource = dtUsers;
			fgUsers.Cols["ID"].Visible = false;
			fgUsers.Cols["FullName"].Caption = "Employee";
			// With ID hidden and Employee read-only, only the user name and password can be
			// edited.
			fgUsers.Cols["FullName"].AllowEditing = false;
			fgUsers.Cols["UserName"].Caption = "User Name";
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			foreach (DataRow dr in dtUsers.Rows)
			{
				// Rows added to or deleted from the table are not in the Modified state, so they
				// are not written.
				if (dr.RowState != DataRowState.Modified)
					continue;
				SqlCommand cmd = new SqlCommand("UPDATE Users SET UserName = @UserName, Password = @Password, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID WHERE ID = @ID", con);
				cmd.Parameters.AddWithValue("@UserName", dr["UserName"]);
				cmd.Parameters.AddWithValue("@Password", dr["Password"]);
				// The row is stamped with the user signed in through the login screen.
				cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
				cmd.Parameters.AddWithValue("@ID", dr["ID"]);
				cmd.ExecuteNonQuery();
			}
			dtUsers.AcceptChanges();
		}

		private void InitializeComponent()
		{
			this.fgUsers = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnSave = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// fgUsers
			// 
			this.fgUsers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgUsers.Location = new System.Drawing.Point(8, 8);
			this.fgUsers.Name = "fgUsers";
			this.fgUsers.Size = new System.Drawing.Size(424, 290);
			this.fgUsers.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.Location = new System.Drawing.Point(357, 306);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmPasswordManager
			// 
			this.ClientSize = new System.Drawing.Size(440, 340);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.fgUsers, this.btnSave });
			this.Name = "frmPasswordManager";
			this.Text = "Password Manager";
			this.ResumeLayout(false);
		}
	}
}
