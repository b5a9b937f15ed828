/*
 * The form collects three texts. Send needs a description that is not blank, then inserts one
 * EvolutionErrors row with a new ID and closes with DialogResult OK. StackTraceText, InnerError
 * and UserID are protected so a subclass can fill them before Send; otherwise they stay empty and
 * the signed-in user.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// Reports a problem: what went wrong, what the user was doing and what was expected, kept in EvolutionErrors with
	/// status 0 (new). The update service's error updates later fill in its status and the developers' comments
	/// (View Problems lists them).
	/// </summary>
	public class frmReportErrorManually : System.Windows.Forms.Form
	{
		protected Caltanex.TextBoxEx txtErrorMessage;
		private Caltanex.TextBoxEx txtDirections;
		private Caltanex.TextBoxEx txtExpected;
		private Caltanex.HiButton btnSend;
		private Caltanex.HiButton btnCancel;

		protected string StackTraceText = string.Empty;
		protected string InnerError = string.Empty;
		protected Guid UserID = User.UserID;

		public frmReportErrorManually()
		{
			InitializeComponent();
		}

		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// Text of only spaces, such as "   ", counts as no description, and HasErrors then
			// stops the send.
			txtErrorMessage.ShowError(txtErrorMessage.Text.Trim() == string.Empty ? "You must describe the problem." : string.Empty);
			if (txtErrorMessage.HasErrors)
				return;

			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand("INSERT INTO EvolutionErrors (ID, ModifiedByID, Status, ErrorMessage, StackTrace, InnerError, Directions, Expected) " +
				"VALUES (NEWID(), @UserID, 0, @ErrorMessage, @StackTrace, @InnerError, @Directions, @Expected)", con))
			{
				// The message is saved untrimmed, unlike the check above; the stack trace and
				// inner error go in as empty strings, not NULL, when nothing set them.
				cmd.Parameters.AddWithValue("@UserID", UserID);
				cmd.Parameters.AddWithValue("@ErrorMessage", txtErrorMessage.Text);
				cmd.Parameters.AddWithValue("@StackTrace", StackTraceText);
				cmd.Parameters.AddWithValue("@InnerError", InnerError);
				cmd.Parameters.AddWithValue("@Directions", txtDirections.Text);
				cmd.Parameters.AddWithValue("@Expected", txtExpected.Text);
				cmd.ExecuteNonQuery();
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Closing without setting DialogResult leaves it as Cancel for a caller using ShowDialog,
		/// and nothing is written.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.txtErrorMessage = new Caltanex.TextBoxEx();
			this.txtDirections = new Caltanex.TextBoxEx();
			this.txtExpected = new Caltanex.TextBoxEx();
			this.btnSend = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtErrorMessage
			// 
			this.txtErrorMessage.Caption = "What went wrong";
			this.txtErrorMessage.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtErrorMessage.Location = new System.Drawing.Point(12, 28);
			this.txtErrorMessage.Multiline = true;
			this.txtErrorMessage.Name = "txtErrorMessage";
			this.txtErrorMessage.Size = new System.Drawing.Size(456, 80);
			this.txtErrorMessage.TabIndex = 0;
			// 
			// txtDirections
			// 
			this.txtDirections.Caption = "What you were doing";
			this.txtDirections.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtDirections.Location = new System.Drawing.Point(12, 134);
			this.txtDirections.Multiline = true;
			this.txtDirections.Name = "txtDirections";
			this.txtDirections.Size = new System.Drawing.Size(456, 80);
			this.txtDirections.TabIndex = 1;
			// 
			// txtExpected
			// 
			this.txtExpected.Caption = "What you expected to happen";
			this.txtExpected.CaptionAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.txtExpected.Location = new System.Drawing.Point(12, 240);
			this.txtExpected.Multiline = true;
			this.txtExpected.Name = "txtExpected";
			this.txtExpected.Size = new System.Drawing.Size(456, 80);
			this.txtExpected.TabIndex = 2;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(312, 334);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 26);
			this.btnSend.TabIndex = 3;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(393, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmReportErrorManually
			// 
			this.ClientSize = new System.Drawing.Size(480, 372);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtErrorMessage, this.txtDirections, this.txtExpected, this.btnSend, this.btnCancel });
			this.Name = "frmReportErrorManually";
			this.Text = "Report a Problem";
			this.ResumeLayout(false);
		}
	}
}
