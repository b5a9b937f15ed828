/*
 * Signs a user in. The constructor lists the company divisions. Login looks the user up by trimmed
 * name within the chosen division and checks the typed password against each returned row. On a
 * match it copies the row into the static User settings. Only after User is filled does it call
 * the owner's Login and close with OK, so the owner must be a frmMain, and it sees the new user. A
 * failed attempt leaves User unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Signs a user in to a division: the user name, the password as it is stored in Users (as typed), and one of the
	/// divisions the user belongs to. A good login fills User and has the main window (the owner) set itself up for it.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtUserName;
		private Caltanex.TextBoxEx txtPassword;
		private Caltanex.ComboBoxEx cboDivision;
		private Caltanex.HiButton btnLogin;
		private Caltanex.HiButton btnCancel;

		public frmLogin()
		{
			InitializeComponent();

			// Without a connection string, no divisions are loaded and the list stays empty.
			if (Program.ConnectionString == string.Empty)
				return;

			Common.FillDropDownList(ref cboDivision, "CompanyDivisions", "ID", "Name");
			if (cboDivision.Items.Count > 0)
				cboDivision.SelectedIndex = 0;
		}

		/// <summary>
		/// Nullable columns come back as DBNull, which maps to Guid.Empty; a user with no
		/// ProfileID, for example, gets Guid.Empty.
		/// </summary>
		private static Guid ToGuid(object Value)
		{
			return Value is Guid ? (Guid)Value : Guid.Empty;
		}

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			DataRow drUser = null;

			// A row exists only if the user belongs to the chosen division. The outer joins keep
			// the user even without a company or user type, leaving CompanyName and isAdmin as
			// DBNull.
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand("SELECT Users.*, UserTypes.isAdmin, CompanyDivisions.CompanyID, Companies.Name AS CompanyName FROM Users " +
				"INNER JOIN CompanyDivisionUsers ON CompanyDivisionUsers.UserID = Users.ID INNER JOIN CompanyDivisions ON CompanyDivisions.ID = CompanyDivisionUsers.CompanyDivisionID " +
				"LEFT OUTER JOIN Companies ON Companies.ID = CompanyDivisions.CompanyID LEFT OUTER JOIN UserTypes ON UserTypes.ID = Users.UserTypeID " +
				"WHERE Users.UserName = @UserName AND CompanyDivisionUsers.CompanyDivisionID = @CompanyDivisionID", con))
			using (DataTable dt = new DataTable())
			{
				cmd.Parameters.AddWithValue("@UserName", txtUserName.Text.Trim());
				cmd.Parameters.AddWithValue("@CompanyDivisionID", cboDivision.Value);
				new SqlDataAdapter(cmd).Fill(dt);
				// The password is compared as it was typed when it was stored.
				foreach (DataRow dr in dt.Rows)
					if (ConvertEx.ToString(dr["Password"]) == txtPassword.Text)
						drUser = dr;
			}

			// The same message covers an unknown name and a wrong password.
			if (drUser == null)
			{
				txtPassword.ShowError("The user name or password is not correct.");
				txtPassword.Focus();
				return;
			}
			txtPassword.ShowError(string.Empty);

			User.UserID = (Guid)drUser["ID"];
			User.UserName = ConvertEx.ToString(drUser["UserName"]);
			User.FullName = ConvertEx.ToString(drUser["FullName"]);
			User.EmailAddress = ConvertEx.ToString(drUser["Email"]);
			User.EmployeeType = ToGuid(drUser["UserTypeID"]);
			User.Admin = ConvertEx.ToBool(drUser["isAdmin"]);
			User.SecurityDetails = null;
			User.ProfileID = ToGuid(drUser["ProfileID"]);
			User.CompanyDivisionID = (Guid)cboDivision.Value;
			User.CompanyID = ToGuid(drUser["CompanyID"]);
			User.CompanyName = ConvertEx.ToString(drUser["CompanyName"]);
			User.ConfirmAdditions = ConvertEx.ToBool(drUser["ConfirmAdditions"]);
			User.ConfirmDeletions = ConvertEx.ToBool(drUser["ConfirmDeletions"]);
			User.ConfirmUpdates = ConvertEx.ToBool(drUser["ConfirmUpdates"]);
			User.NotifyIncident = ConvertEx.ToBool(drUser["NotifyNewIncident"]);
			User.NotifyOrder = ConvertEx.ToBool(drUser["NotifyNewOrder"]);
			User.canEmail = false;

			((frmMain)this.Owner).Login();
			// Setting DialogResult closes the dialog when it was shown with ShowDialog.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Login is the AcceptButton, so Enter submits. Cancel closes with DialogResult.Cancel and
		/// leaves User as it was.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtUserName = new Caltanex.TextBoxEx();
			this.txtPassword = new Caltanex.TextBoxEx();
			this.cboDivision = new Caltanex.ComboBoxEx();
			this.btnLogin = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtUserName
			// 
			this.txtUserName.Caption = "User Name";
			this.txtUserName.Location = new System.Drawing.Point(100, 20);
			this.txtUserName.MaxLength = 30;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(200, 21);
			this.txtUserName.TabIndex = 0;
			// 
			// txtPassword
			// 
			this.txtPassword.Caption = "Password";
			this.txtPassword.Location = new System.Drawing.Point(100, 50);
			this.txtPassword.MaxLength = 15;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(200, 21);
			this.txtPassword.TabIndex = 1;
			// 
			// cboDivision
			// 
			this.cboDivision.Caption = "Division";
			this.cboDivision.Location = new System.Drawing.Point(100, 80);
			this.cboDivision.Name = "cboDivision";
			this.cboDivision.Size = new System.Drawing.Size(200, 21);
			this.cboDivision.TabIndex = 2;
			this.cboDivision.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// btnLogin
			// 
			this.btnLogin.Location = new System.Drawing.Point(144, 116);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(75, 26);
			this.btnLogin.TabIndex = 3;
			this.btnLogin.Text = "Login";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(225, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnLogin;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(330, 156);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtUserName, this.txtPassword, this.cboDivision, this.btnLogin, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.ResumeLayout(false);
		}
	}
}
