/*
 * The constructor reads whether the user has a row with no PunchOut and sets PunchedIn, the label
 * and the button text from it. The punch button then closes that row or inserts a new one, and
 * returns DialogResult OK.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// The signed-in user's time clock: punches in when the user is out, else out, in UserPunchClock (UTC times, one row
	/// from punch-in to punch-out).
	/// </summary>
	public class frmPunchClock : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private Caltanex.HiButton btnPunch;
		private Caltanex.HiButton btnClose;
		/// <summary>
		/// Set once in the constructor and read by btnPunch_Click; it is not refreshed, so it holds
		/// the state as of the form's opening.
		/// </summary>
		private bool PunchedIn = false;

		public frmPunchClock()
		{
			InitializeComponent();

			using (SqlConnection con = SQLUtils.Connection)
			{
				// ExecuteScalar gives the PunchIn of an open row, or null when there is none; the
				// UTC value is turned to local time only for the label.
				object PunchIn = Command("SELECT PunchIn FROM UserPunchClock WHERE UserID = @UserID AND PunchOut IS NULL", con).ExecuteScalar();
				PunchedIn = !Validation.Null(PunchIn);
				lblStatus.Text = PunchedIn ? User.FullName + " punched in at " + ConvertEx.ToDate(PunchIn).ToLocalTime().ToString("h:mm tt, MMMM d") + "." : User.FullName + " is punched out.";
			}
			btnPunch.Text = PunchedIn ? "Punch Out" : "Punch In";
		}

		private static SqlCommand Command(string Sql, SqlConnection con)
		{
			SqlCommand cmd = new SqlCommand(Sql, con);
			cmd.Parameters.AddWithValue("@UserID", User.UserID);
			return cmd;
		}

		private void btnPunch_Click(object sender, System.EventArgs e)
		{
			using (SqlConnection con = SQLUtils.Connection)
			{
				// The UPDATE closes every row of this user still open, so several open rows would
				// all get the same punch-out time.
				if (PunchedIn)
					Command("UPDATE UserPunchClock SET PunchOut = GETUTCDATE(), Modified = GETUTCDATE(), ModifiedByID = @UserID WHERE UserID = @UserID AND PunchOut IS NULL", con).ExecuteNonQuery();
				else
					Command("INSERT INTO UserPunchClock (ModifiedByID, UserID, PunchIn) VALUES (@UserID, @UserID, GETUTCDATE())", con).ExecuteNonQuery();
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnPunch = new Caltanex.HiButton();
			this.btnClose = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 16);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(296, 40);
			// 
			// btnPunch
			// 
			this.btnPunch.Location = new System.Drawing.Point(152, 64);
			this.btnPunch.Name = "btnPunch";
			this.btnPunch.Size = new System.Drawing.Size(75, 26);
			this.btnPunch.TabIndex = 0;
			this.btnPunch.Click += new System.EventHandler(this.btnPunch_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(233, 64);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// frmPunchClock
			// 
			this.AcceptButton = this.btnPunch;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(320, 102);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblStatus, this.btnPunch, this.btnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPunchClock";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Punch Clock";
			this.ResumeLayout(false);
		}
	}
}
