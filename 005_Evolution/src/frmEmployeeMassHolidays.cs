/*
 * Adds one whole-day holiday row for each checked availability stream. The constructor lists the
 * streams of users with no deactivation date and sets both dates to today. Save checks the range,
 * then runs one parameterized INSERT once per checked stream, changing only the stream parameter
 * between runs, and closes the form. Cancel closes it without writing anything.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Gives one holiday (a whole-day range, UserHolidays) to many availability streams at once: the streams of the
	/// active employees are listed and the holiday is added to each stream checked.
	/// </summary>
	public class frmEmployeeMassHolidays : System.Windows.Forms.Form
	{
		private DateCombo dtFrom;
		private DateCombo dtTo;
		private TextBoxEx txtDescription;
		private CheckedListBox clbStreams;
		private HiButton btnSave;
		private HiButton btnCancel;

		public frmEmployeeMassHolidays()
		{
			InitializeComponent();
			// Streams of deactivated users are left out, and the list is ordered by user name,
			// then stream name, so each user's streams sit together.
			Common.FillCheckedListBox(ref clbStreams, "SELECT UserStreams.ID, Users.FullName + ' ' + UserStreams.Name AS Name FROM Users INNER JOIN UserStreams ON Users.ID = UserStreams.UserID " +
				"WHERE Users.DeactivationDate IS NULL ORDER BY Users.FullName, UserStreams.Name", "ID", "Name", CheckState.Checked);
			// Both dates start on today, so saving at once gives a one-day holiday for today.
			dtFrom.Value = DateTime.Today;
			dtTo.Value = DateTime.Today;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.dtFrom = new Caltanex.DateCombo();
			this.dtTo = new Caltanex.DateCombo();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.clbStreams = new System.Windows.Forms.CheckedListBox();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// dtFrom
			// 
			this.dtFrom.BorderStyle = BorderStyle.FixedSingle;
			this.dtFrom.Caption = "From";
			this.dtFrom.Location = new System.Drawing.Point(80, 6);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Size = new System.Drawing.Size(120, 22);
			// 
			// dtTo
			// 
			this.dtTo.BorderStyle = BorderStyle.FixedSingle;
			this.dtTo.Caption = "To";
			this.dtTo.Location = new System.Drawing.Point(260, 6);
			this.dtTo.Name = "dtTo";
			this.dtTo.Size = new System.Drawing.Size(120, 22);
			// 
			// txtDescription
			// 
			this.txtDescription.BorderStyle = BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.Location = new System.Drawing.Point(80, 34);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(300, 22);
			// 
			// clbStreams
			// 
			this.clbStreams.CheckOnClick = true;
			this.clbStreams.Location = new System.Drawing.Point(4, 62);
			this.clbStreams.Name = "clbStreams";
			this.clbStreams.Size = new System.Drawing.Size(376, 200);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(228, 268);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(306, 268);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// frmEmployeeMassHolidays
			// 
			this.ClientSize = new System.Drawing.Size(384, 310);
			this.Controls.AddRange(new Control[] { this.dtFrom, this.dtTo, this.txtDescription, this.clbStreams, this.btnSave, this.btnCancel });
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmEmployeeMassHolidays";
			this.ShowInTaskbar = false;
			this.Text = "Mass Holidays";
			this.Load += new EventHandler(this.frmEmployeeMassHolidays_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmEmployeeMassHolidays_Load(object sender, EventArgs e)
		{
			Windows.WindowLayout.SetIcons(this);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Equal dates are accepted and make a one-day holiday; only a missing date or a To
			// before From is refused.
			if (dtFrom.IsNull || dtTo.IsNull || dtTo.Date < dtFrom.Date)
			{
				MessageBox.Show(this, "You must enter a valid date range.");
				return;
			}
			using (SqlConnection cn = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand("INSERT INTO UserHolidays (ID, ModifiedByID, UserStreamID, FromDate, ToDate, Description) VALUES (NEWID(), @ModifiedByID, @UserStreamID, @FromDate, @ToDate, @Description)", cn))
			{
				cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
				cmd.Parameters.AddWithValue("@UserStreamID", Guid.Empty);
				// Only the date part is stored, and no times are inserted, so the holiday covers
				// whole days.
				cmd.Parameters.AddWithValue("@FromDate", dtFrom.Date.Date);
				cmd.Parameters.AddWithValue("@ToDate", dtTo.Date.Date);
				cmd.Parameters.AddWithValue("@Description", txtDescription.Text);
				// With nothing checked the loop runs zero times and the form still closes. Each
				// insert runs on its own, so if one throws, the streams already done keep their
				// row and Close is not reached.
				foreach (ComboItem Stream in clbStreams.CheckedItems)
				{
					cmd.Parameters["@UserStreamID"].Value = Stream.Key;
					cmd.ExecuteNonQuery();
				}
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
