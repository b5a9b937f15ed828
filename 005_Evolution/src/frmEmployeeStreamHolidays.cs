/*
 * Edits the holidays of the stream given to the constructor in a DataTable bound to the grid.
 * Nothing reaches the database until Close And Save passes every change to the adapter. The
 * constructor builds the adapter and its generated commands before filling the table. The Load
 * handler then gives both time columns the same list of times. The form has no control box, and
 * Close And Save closes it only when SQLUtils.UpdateTable returns true, so a failed save leaves
 * the edits on screen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.Windows.Forms;
using static Caltanex.DateTimeEx;

namespace Evolution
{
	/// <summary>
	/// The holidays of one availability stream (UserHolidays), kept like its special availability: a day range with an
	/// optional time range (no times is the whole day, as the appointment book reads it). "Close And Save" writes them.
	/// </summary>
	public class frmEmployeeStreamHolidays : System.Windows.Forms.Form
	{
		Guid UserStreamID;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnClose;
		private C1.Win.C1FlexGrid.C1FlexGrid fgHolidays;
		private SqlDataAdapter daHolidays;
		private DataTable dtHolidays = new DataTable("UserHolidays");

		public frmEmployeeStreamHolidays(Guid UserStreamID)
		{
			InitializeComponent();
			this.UserStreamID = UserStreamID;
			// The ID key column is selected because the command builder needs it to write updates
			// and deletes. Newest holidays come first.
			daHolidays = new SqlDataAdapter("SELECT ID, Modified, ModifiedByID, UserStreamID, FromDate, ToDate, TimeFrom, TimeTo, Description FROM UserHolidays WHERE UserStreamID = @UserStreamID ORDER BY FromDate DESC", Program.ConnectionString);
			daHolidays.SelectCommand.Parameters.AddWithValue("@UserStreamID", UserStreamID);
			// The command builder writes the inserts, updates and deletes of the rows shown.
			SqlCommandBuilder cb = new SqlCommandBuilder(daHolidays);
			daHolidays.InsertCommand = cb.GetInsertCommand();
			daHolidays.UpdateCommand = cb.GetUpdateCommand();
			daHolidays.DeleteCommand = cb.GetDeleteCommand();
			// Fill creates the table's columns, so it must run before the Modified default is set
			// below.
			daHolidays.Fill(dtHolidays);
			// The default is taken once, when the form opens, so every row added in this session
			// gets that same time.
			dtHolidays.Columns["Modified"].DefaultValue = DateTime.UtcNow;
			fgHolidays.DataSource = dtHolidays;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.btnClose = new Caltanex.HiButton();
			this.fgHolidays = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgHolidays)).BeginInit();
			this.SuspendLayout();
			// 
			// btnNew
			// 
			this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnNew.Location = new System.Drawing.Point(2, 302);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.Tag = "New32";
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelete.Location = new System.Drawing.Point(41, 302);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.Location = new System.Drawing.Point(469, 302);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(93, 38);
			this.btnClose.Tag = "Close32";
			this.btnClose.Text = "Close And Save";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// fgHolidays
			// 
			this.fgHolidays.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Visible:False;DataType:System.Guid;}\t" +
				"2{Name:\"FromDate\";Caption:\"From\";DataType:System.DateTime;Format:\"MMM/d/yy\";}\t3{Name:\"ToDate\";Caption:\"To\";DataType:System.DateTime;Format:\"MMM/d/yy\";}\t" +
				"4{Name:\"TimeFrom\";Caption:\"Time From\";DataType:System.Int32;}\t5{Name:\"TimeTo\";Caption:\"Time To\";DataType:System.Int32;}\t6{Name:\"Description\";Caption:\"Description\";DataType:System.String;}\t";
			this.fgHolidays.AutoGenerateColumns = false;
			this.fgHolidays.ExtendLastCol = true;
			this.fgHolidays.Location = new System.Drawing.Point(0, 0);
			this.fgHolidays.Name = "fgHolidays";
			this.fgHolidays.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgHolidays.Size = new System.Drawing.Size(565, 297);
			// 
			// frmEmployeeStreamHolidays
			// 
			this.ClientSize = new System.Drawing.Size(564, 342);
			this.ControlBox = false;
			this.Controls.Add(this.fgHolidays);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "frmEmployeeStreamHolidays";
			this.ShowInTaskbar = false;
			this.Text = "Stream Holidays";
			this.Load += new EventHandler(this.frmEmployeeStreamHolidays_Load);
			this.Closed += new EventHandler(this.frmEmployeeStreamHolidays_Closed);
			((System.ComponentModel.ISupportInitialize)(this.fgHolidays)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void frmEmployeeStreamHolidays_Load(object sender, EventArgs e)
		{
			Windows.WindowLayout.SetIcons(this);
			Windows.WindowLayout.SetWindowLocation(this);

			// The times offered, as the special availability offers them: UTC minutes shown in local time.
			ListDictionary TimesList = new ListDictionary();
			// The step is User.UserMinutes. With 30, the loop offers 48 times, minutes 0 through
			// 1410 of the day.
			for (int I = 0; I < 1440; I += User.UserMinutes)
				TimesList.Add(IntTimes.Local.ToUTC(I), IntTimes.ToTime(I).ToString("h:mm tt"));
			// Both columns share the map, so a cell stores the UTC key and shows its local label.
			this.fgHolidays.Cols["TimeFrom"].DataMap = TimesList;
			this.fgHolidays.Cols["TimeTo"].DataMap = TimesList;
		}

		private void frmEmployeeStreamHolidays_Closed(object sender, EventArgs e)
		{
			Windows.WindowLayout.SaveWindowLocation(this);
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// The new row gets this form's stream ID in its UserStreamID column, so it belongs to
			// the stream being edited.
			Common.AddDataTableRow(ref fgHolidays, dtHolidays, "UserStreamID", UserStreamID, "FromDate");
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// When confirmations are on, any answer but Yes leaves the rows untouched.
			if (User.ConfirmDeletions)
				if (MessageBox.Show(this, "Are you sure you wish to delete these holiday(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
			Common.DeleteRows(ref fgHolidays);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (SQLUtils.UpdateTable(daHolidays, dtHolidays, "Holiday", "FromDate"))
				Close();
		}
	}
}
