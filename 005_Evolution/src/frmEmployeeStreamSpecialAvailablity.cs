/*
 * Lists, adds, deletes and saves the special availability rows of one user stream. The constructor
 * fills the UserSpecialDays table, which the grid is bound to, for the given stream ID. Load turns
 * the two time columns into readable time lists. New and Delete edit the bound rows. Close And
 * Save writes all changes through the adapter, whose update only matches a row whose ID and
 * Modified values are unchanged since it was read.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using static Caltanex.DateTimeEx;

namespace Evolution
{
	public class frmEmployeeStreamSpecialAvailablity : System.Windows.Forms.Form
	{
		Guid UserStreamID;
		private System.Windows.Forms.Label label3;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private System.Data.SqlClient.SqlDataAdapter daStreamSpecialAvailability;
		private System.Data.SqlClient.SqlConnection con;
		private dsUsers dsUsers;
		private Caltanex.HiButton btnClose;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private C1.Win.C1FlexGrid.C1FlexGrid fgSpecials;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmEmployeeStreamSpecialAvailablity(Guid UserStreamID)
		{
			InitializeComponent();
			// Replaces the designer's connection string before Fill below opens the connection.
			con.ConnectionString = Program.ConnectionString;

			this.UserStreamID = UserStreamID;
			// The select parameter must be set before Fill, which loads only this stream's rows,
			// newest FromDate first.
			this.daStreamSpecialAvailability.SelectCommand.Parameters["@UserStreamID"].Value = UserStreamID;
			this.daStreamSpecialAvailability.Fill(this.dsUsers.UserSpecialDays);
		}
		#region Dispose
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
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.dsUsers = new dsUsers();
      this.label3 = new System.Windows.Forms.Label();
      this.btnDelete = new Caltanex.HiButton();
      this.btnNew = new Caltanex.HiButton();
      this.daStreamSpecialAvailability = new System.Data.SqlClient.SqlDataAdapter();
      this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
      this.con = new System.Data.SqlClient.SqlConnection();
      this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
      this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
      this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
      this.btnClose = new Caltanex.HiButton();
      this.fgSpecials = new C1.Win.C1FlexGrid.C1FlexGrid();
      ((System.ComponentModel.ISupportInitialize)(this.dsUsers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgSpecials)).BeginInit();
      this.SuspendLayout();
      // 
      // dsUsers
      // 
      this.dsUsers.DataSetName = "dsUsers";
      this.dsUsers.EnforceConstraints = false;
      this.dsUsers.Locale = new System.Globalization.CultureInfo("en-CA");
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label3.Location = new System.Drawing.Point(-34, 297);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(657, 1);
      this.label3.TabIndex = 220;
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.All;
      this.btnDelete.Location = new System.Drawing.Point(524, 258);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(36, 36);
      this.btnDelete.TabIndex = 2;
      this.btnDelete.Tag = "Delete32";
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      // 
      // btnNew
      // 
      this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNew.AutoSize = Caltanex.AutoSizeTypes.All;
      this.btnNew.Location = new System.Drawing.Point(484, 258);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(36, 36);
      this.btnNew.TabIndex = 1;
      this.btnNew.Tag = "New32";
      this.btnNew.Click += new EventHandler(this.btnNew_Click);
      // 
      // daStreamSpecialAvailability
      // 
      this.daStreamSpecialAvailability.DeleteCommand = this.sqlDeleteCommand1;
      this.daStreamSpecialAvailability.InsertCommand = this.sqlInsertCommand1;
      this.daStreamSpecialAvailability.SelectCommand = this.sqlSelectCommand1;
      this.daStreamSpecialAvailability.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                           new System.Data.Common.DataTableMapping("Table", "UserSpecialDays", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("UserStreamID", "UserStreamID"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("TimeFrom", "TimeFrom"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("TimeTo", "TimeTo"),
                                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("Description", "Description")})});
      this.daStreamSpecialAvailability.UpdateCommand = this.sqlUpdateCommand1;
      // 
      // sqlDeleteCommand1
      // 
      this.sqlDeleteCommand1.CommandText = "DELETE FROM UserSpecialDays WHERE (ID = @Original_ID)";
      this.sqlDeleteCommand1.Connection = this.con;
      this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
      // 
      // con
      // 
      this.con.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;integrated security=SSPI;data so" +
        "urce=dbserver.example;persist security info=False;initial catalog=Evolution";
      // 
      // sqlInsertCommand1
      // 
      this.sqlInsertCommand1.CommandText = "INSERT INTO UserSpecialDays (ID, UserStreamID, FromDate, ToDate, TimeFrom, TimeT" +
        "o, Description, Modified, ModifiedByID) VALUES (@ID, @UserStreamID, @FromDate, " +
        "@ToDate, @TimeFrom, @TimeTo, @Description, GETUTCDATE(), @ModifiedByID)";
      this.sqlInsertCommand1.Connection = this.con;
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamID"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 8, "FromDate"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 8, "ToDate"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeFrom", System.Data.SqlDbType.Int, 4, "TimeFrom"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeTo", System.Data.SqlDbType.Int, 4, "TimeTo"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
      this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
      // 
      // sqlSelectCommand1
      // 
      this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, UserStreamID, FromDate, ToDate, TimeFrom, TimeTo, Descripti" +
        "on, ModifiedByID FROM UserSpecialDays WHERE (UserStreamID = @UserStreamID) ORDER" +
        " BY FromDate DESC";
      this.sqlSelectCommand1.Connection = this.con;
      this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserStreamID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserStreamID"));
      // 
      // sqlUpdateCommand1
      // 
      this.sqlUpdateCommand1.CommandText = "UPDATE UserSpecialDays SET Modified = GETUTCDATE(), FromDate = @FromDate, ToDate = @ToDate, " +
        "TimeFrom = @TimeFrom, TimeTo = @TimeTo, Description = @Description, " +
        "ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
      this.sqlUpdateCommand1.Connection = this.con;
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 8, "FromDate"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 8, "ToDate"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeFrom", System.Data.SqlDbType.Int, 4, "TimeFrom"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TimeTo", System.Data.SqlDbType.Int, 4, "TimeTo"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
      this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnClose.Location = new System.Drawing.Point(469, 302);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(93, 38);
      this.btnClose.TabIndex = 3;
      this.btnClose.Tag = "Close32";
      this.btnClose.Text = "Close And Save";
      this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      // 
      // fgSpecials
      // 
      this.fgSpecials.AutoResize = false;
      this.fgSpecials.BackColor = System.Drawing.SystemColors.Window;
      this.fgSpecials.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:17;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;" +
        "DataType:System.Guid;}\t2{Width:81;Name:\"UserStreamID\";Caption:\"UserStreamID\";V" +
        "isible:False;DataType:System.Guid;}\t3{Width:87;Name:\"FromDate\";Caption:\"From\";" +
        "DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Width:85;Na" +
        "me:\"ToDate\";Caption:\"To\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:" +
        "LeftCenter;}\t5{Width:76;Name:\"TimeFrom\";Caption:\"Time From\";DataType:System.Int3" +
        "2;TextAlign:RightCenter;}\t6{Width:73;Name:\"TimeTo\";Caption:\"Time To\";DataType:Sy" +
        "stem.Int32;TextAlign:RightCenter;}\t7{Width:67;Name:\"Description\";Caption:\"Descrip" +
        "tion\";DataType:System.String;TextAlign:LeftCenter;}\t";
      this.fgSpecials.DataSource = this.dsUsers.UserSpecialDays;
      this.fgSpecials.ExtendLastCol = true;
      this.fgSpecials.ForeColor = System.Drawing.SystemColors.WindowText;
      this.fgSpecials.Location = new System.Drawing.Point(0, 0);
      this.fgSpecials.Name = "fgSpecials";
      this.fgSpecials.Rows.Count = 1;
      this.fgSpecials.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fgSpecials.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.fgSpecials.ShowCursor = true;
      this.fgSpecials.ShowErrors = true;
      this.fgSpecials.Size = new System.Drawing.Size(565, 257);
      this.fgSpecials.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Cont" +
        "rol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:H" +
        "ighlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Highlig" +
        "htText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1" +
        ",ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{" +
        "BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark" +
        ";ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
        "al3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkD" +
        "ark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
      this.fgSpecials.TabIndex = 0;
      // 
      // frmEmployeeStreamSpecialAvailablity
      // 
      this.AcceptButton = this.btnClose;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(564, 342);
      this.ControlBox = false;
      this.Controls.Add(this.fgSpecials);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnNew);
      this.Controls.Add(this.label3);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmEmployeeStreamSpecialAvailablity";
      this.ShowInTaskbar = false;
      this.Text = "Stream Special Availability";
      this.Load += new EventHandler(this.frmEmployeeStreamSpecialAvailablity_Load);
      this.Closed += new EventHandler(this.frmEmployeeStreamSpecialAvailablity_Closed);
      ((System.ComponentModel.ISupportInitialize)(this.dsUsers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fgSpecials)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

		private void frmEmployeeStreamSpecialAvailablity_Load(object sender, System.EventArgs e)
		{
			Windows.WindowLayout.SetIcons(this);
			Windows.WindowLayout.SetWindowLocation(this);

			// Get a list of times
			ListDictionary TimesList = new System.Collections.Specialized.ListDictionary();
			// Times are minutes since midnight, so a step of 30 gives 48 entries, 0 through 1410.
			// Each key is the ToUTC value and each label the local time.
			for (int I=0; I < 1440; I += User.UserMinutes)
				TimesList.Add(IntTimes.Local.ToUTC(I), IntTimes.ToTime(I).ToString("h:mm tt"));
			// Setup speciality grid
			this.fgSpecials.Cols["TimeFrom"].DataMap = TimesList;
			this.fgSpecials.Cols["TimeTo"].DataMap = TimesList;
		}

		private void frmEmployeeStreamSpecialAvailablity_Closed(object sender, System.EventArgs e)
		{
			// Runs on every close, whether or not the save succeeded.
			Windows.WindowLayout.SaveWindowLocation(this);
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Passes this form's stream ID so the new row belongs to the stream being edited.
			Common.AddDataTableRow(ref fgSpecials, dsUsers.UserSpecialDays, "UserStreamID", UserStreamID, "FromDate");
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only when the user's ConfirmDeletions setting is on; any answer
			// but Yes leaves the rows as they are.
			if (User.ConfirmDeletions)
				if (MessageBox.Show(this, "Are you sure you wish to delete these special availability(s)?", "Delete Confirmation",  MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
			Common.DeleteRows(ref fgSpecials);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// "Close And Save": the window stays open when the special days could not be written and the user keeps them.
			if (SQLUtils.UpdateTable(daStreamSpecialAvailability, dsUsers.UserSpecialDays, "Special Availability", "FromDate"))
				Close();
		}
	}
}
