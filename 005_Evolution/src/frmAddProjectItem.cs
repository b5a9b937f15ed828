/*
 * A dialog that lets the user find one of their own appointments or tasks by subject and attach
 * the chosen one to a project as a ProjectDetails row. The constructor opens a connection that the
 * search and save handlers share for the form's whole lifetime, and the Closed handler closes it.
 * A search fills the grid, tags each row with the item's ID and records which kind of item was
 * searched. Save then reads the selected row, the ID and that recorded kind to build the insert.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Evolution.Windows;
using Caltanex;
using Caltanex.SQL;
using System.Data.SqlClient;
using System.Globalization;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;


namespace Evolution
{
	public class frmAddProjectItem : System.Windows.Forms.Form
	{
		private System.Guid ProjectID;
		/// <summary>
		/// Set only by btnSearch_Click, so Save uses the kind from the most recent search even if
		/// the radio buttons were changed afterwards; it stays 0 if Save runs before any search.
		/// </summary>
		private int ItemType;
		/// <summary>
		/// True when a non-empty parent ID was passed, which makes Save write ParentID and number
		/// the new row among its siblings.
		/// </summary>
		private bool ChildItem = false;
		private System.Guid ParentItemID;
		private Caltanex.HiButton btnCancel;
		private Caltanex.HiButton btnSave;
		private System.Windows.Forms.RadioButton optAppointment;
		private System.Windows.Forms.RadioButton optTask;
		private System.Windows.Forms.Label label5;
		private Caltanex.HiButton btnSearch;
		private System.Data.DataSet dsSearch;
		private System.Data.DataTable Results;
		private System.Data.DataColumn IDValue;
		private System.Data.SqlClient.SqlConnection con;
		private System.Data.DataColumn Subject;
		private System.Data.DataColumn DueDate;
		private C1.Win.C1FlexGrid.C1FlexGrid fgItems;
		private Caltanex.TextBoxEx txtFind;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Passing Guid.Empty as ParentID adds the item at the top level of the project.
		/// </summary>
		public frmAddProjectItem(System.Guid ProjectID, System.Guid ParentID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The connection is opened here and reused by every query in this form until
			// frmProjectsAddItem_Closed closes it.
			con.ConnectionString = Program.ConnectionString;
			con.Open();
			this.ProjectID = ProjectID;
			if (ParentID != System.Guid.Empty)
			{
				this.ChildItem = true;
				this.ParentItemID = ParentID;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new Caltanex.HiButton();
			this.btnSave = new Caltanex.HiButton();
			this.optAppointment = new System.Windows.Forms.RadioButton();
			this.optTask = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSearch = new Caltanex.HiButton();
			this.dsSearch = new System.Data.DataSet();
			this.Results = new System.Data.DataTable();
			this.Subject = new System.Data.DataColumn();
			this.DueDate = new System.Data.DataColumn();
			this.IDValue = new System.Data.DataColumn();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.fgItems = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtFind = new Caltanex.TextBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.dsSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Results)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgItems)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(207, 277);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 70;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(129, 277);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 38);
			this.btnSave.TabIndex = 69;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// optAppointment
			// 
			this.optAppointment.Checked = true;
			this.optAppointment.Location = new System.Drawing.Point(78, 10);
			this.optAppointment.Name = "optAppointment";
			this.optAppointment.Size = new System.Drawing.Size(88, 18);
			this.optAppointment.TabIndex = 71;
			this.optAppointment.TabStop = true;
			this.optAppointment.Text = "Appointment";
			// 
			// optTask
			// 
			this.optTask.Location = new System.Drawing.Point(196, 10);
			this.optTask.Name = "optTask";
			this.optTask.Size = new System.Drawing.Size(88, 18);
			this.optTask.TabIndex = 72;
			this.optTask.Text = "Task";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(4, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 17);
			this.label5.TabIndex = 73;
			this.label5.Text = "Item Type:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(259, 34);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(23, 23);
			this.btnSearch.TabIndex = 75;
			this.btnSearch.Tag = "Search16";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// dsSearch
			// 
			this.dsSearch.DataSetName = "dsSearch";
			this.dsSearch.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsSearch.Tables.AddRange(new System.Data.DataTable[] {
																		  this.Results});
			// 
			// Results
			// 
			this.Results.Columns.AddRange(new System.Data.DataColumn[] {
																		   this.Subject,
																		   this.DueDate,
																		   this.IDValue});
			this.Results.Constraints.AddRange(new System.Data.Constraint[] {
																			   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																				"ID"}, true)});
			this.Results.PrimaryKey = new System.Data.DataColumn[] {
																	   this.IDValue};
			this.Results.TableName = "Results";
			// 
			// Subject
			// 
			this.Subject.ColumnName = "Subject";
			this.Subject.DefaultValue = "";
			// 
			// DueDate
			// 
			this.DueDate.ColumnName = "DueDate";
			this.DueDate.DataType = typeof(System.DateTime);
			// 
			// IDValue
			// 
			this.IDValue.AllowDBNull = false;
			this.IDValue.ColumnName = "ID";
			this.IDValue.DataType = typeof(System.Guid);
			// 
			// con
			// 
			this.con.ConnectionString = "data source=(local);initial catalog=Evolution;password=<PASSWORD>;persist security" +
				" info=True;user id=sa;workstation id=WORKSTATION1;packet size=4096";
			// 
			// fgItems
			// 
			this.fgItems.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgItems.AllowEditing = false;
			this.fgItems.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgItems.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fgItems.BackColor = System.Drawing.Color.Gainsboro;
			this.fgItems.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgItems.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:71;Name:\"DueDate\";Caption:\"DueDate\";DataType:System.DateT" +
				"ime;Format:\"d\";TextAlign:LeftCenter;}\t1{Width:64;Name:\"Subject\";Caption:\"Subject\"" +
				";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgItems.ExtendLastCol = true;
			this.fgItems.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgItems.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgItems.Location = new System.Drawing.Point(4, 63);
			this.fgItems.Name = "fgItems";
			this.fgItems.Rows.Count = 1;
			this.fgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgItems.ScrollTips = true;
			this.fgItems.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgItems.ShowSort = false;
			this.fgItems.Size = new System.Drawing.Size(279, 209);
			this.fgItems.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tAlte" +
				"rnate{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Fl" +
				"at,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}" +
				"\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tE" +
				"mptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{" +
				"BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeC" +
				"olor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgItems.TabIndex = 282;
			this.fgItems.Tree.Column = 0;
			this.fgItems.Tree.LineColor = System.Drawing.Color.Gray;
			this.fgItems.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Dots | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols) 
				| C1.Win.C1FlexGrid.TreeStyleFlags.Lines)));
			// 
			// txtFind
			// 
			this.txtFind.AutoSize = false;
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFind.Location = new System.Drawing.Point(4, 34);
			this.txtFind.Margins = new Caltanex.Margins((System.Int16)(0), (System.Int16)(0));
			this.txtFind.MaxLength = 200;
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(253, 23);
			this.txtFind.TabIndex = 366;
			this.txtFind.Text = "";
			this.txtFind.Value = null;
			this.txtFind.WordWrap = false;
			// 
			// frmAddProjectItem
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(285, 318);
			this.ControlBox = false;
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.fgItems);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.optTask);
			this.Controls.Add(this.optAppointment);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmAddProjectItem";
			this.ShowInTaskbar = false;
			this.Text = "Add Existing Item to Project";
			this.Load += new System.EventHandler(this.frmProjectsAddItem_Load);
			this.Closed += new System.EventHandler(this.frmProjectsAddItem_Closed);
			((System.ComponentModel.ISupportInitialize)(this.dsSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Results)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			//Display Search Results
			this.dsSearch.Clear();
			// Keeps only the fixed header row (row 0), so results from an earlier search are
			// removed.
			this.fgItems.Rows.Count = 1;
			// Redraw is turned off while rows are added one by one and turned back on after both
			// branches.
			this.fgItems.Redraw = false;
			if (this.optAppointment.Checked)
			{
				// Appointments search records kind 2; the task branch records kind 1.
				this.ItemType = 2;
				// Only appointments where the current user attends through one of their user
				// streams are listed, and the subject must contain the find text anywhere.
				SqlCommand cmdSearch = new SqlCommand("SELECT Appointments.ID, Appointments.Subject, Appointments.[Date] AS DueDate FROM Appointments INNER JOIN AppointmentAttendees ON Appointments.ID = AppointmentAttendees.AppointmentID INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID WHERE (UserStreams.UserID = @UserID) AND (Appointments.Subject LIKE '%' + @Find + '%') ORDER BY Appointments.Date", con);
				cmdSearch.Parameters.AddWithValue("@UserID", User.UserID);
				cmdSearch.Parameters.AddWithValue("@Find", this.txtFind.Text);
				SqlDataReader TheDataReader = cmdSearch.ExecuteReader();
				while (TheDataReader.Read())
				{
					// The tab splits the text into grid column 0 (DueDate) and column 1 (Subject),
					// matching the ColumnInfo layout.
					this.fgItems.AddItem(TheDataReader["DueDate"].ToString() + "\t" + TheDataReader["Subject"].ToString());
					// The item's Guid is kept on the new last row so Save can read it back from
					// the selected row.
					this.fgItems.Rows[this.fgItems.Rows.Count-1].UserData = (System.Guid)TheDataReader["ID"];
				}
				TheDataReader.Close();
			}
			else
			{
				this.ItemType = 1;
				SqlCommand cmdSearch = new SqlCommand("SELECT Tasks.ID, Tasks.Subject, Tasks.DueDate FROM Tasks INNER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID WHERE (TaskUsers.UserID = @UserID) AND (Tasks.Subject LIKE '%' + @Find + '%') ORDER BY Tasks.DueDate", con);
				cmdSearch.Parameters.AddWithValue("@UserID", User.UserID);
				cmdSearch.Parameters.AddWithValue("@Find", this.txtFind.Text);
				SqlDataReader TheDataReader = cmdSearch.ExecuteReader();
				while (TheDataReader.Read())
				{
					this.fgItems.AddItem(TheDataReader["DueDate"].ToString() + "\t" + TheDataReader["Subject"].ToString());
					this.fgItems.Rows[this.fgItems.Rows.Count-1].UserData = (System.Guid)TheDataReader["ID"];
				}
				TheDataReader.Close();
			}
			this.fgItems.Redraw = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void frmProjectsAddItem_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
			WindowLayout.SetWindowLocation(this);
		}

		private void frmProjectsAddItem_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
			// The check avoids closing a connection that is already closed.
			if (this.con.State == ConnectionState.Open)
			{
				this.con.Close();
			}
		}

		private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (character 13) runs the search; setting Handled stops the key from being
			// processed further by the text box.
			if(e.KeyChar==13)
			{
				e.Handled=true;
				this.btnSearch_Click(sender,System.EventArgs.Empty);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Row 0 is the header, so nothing is inserted unless a result row is selected; the
			// dialog still closes with OK either way.
			if (this.fgItems.Row > 0)
			{
				// Rank puts the new item after the existing rows in the same scope.
				int Rank = 0;
				// A blank date cell leads to an insert without ItemDate.
				if (!(this.fgItems.GetCellRange(this.fgItems.Row,0).DataDisplay.ToString()==""))
				{
					// A date displayed as 01/01/0001 is also saved without ItemDate; any other
					// date is parsed and written.
					if (!(this.fgItems.GetCellRange(this.fgItems.Row,0).DataDisplay.ToString() == "01/01/0001"))
					{
						if (this.ChildItem)
						{
							// Counts siblings under the same parent; with 3 existing children the
							// new row gets Rank 4.
							Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"' AND ParentID = '" + this.ParentItemID + "'",con)) + 1;
							// The grid's date text is converted back to a date and written as
							// yyyy-MM-dd so the stored value does not depend on the display
							// format.
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ItemDate, ParentID, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + Caltanex.ConvertEx.ToDate(this.fgItems.GetCellRange(this.fgItems.Row,0).DataDisplay).ToString("yyyy-MM-dd") +"', '" + this.ParentItemID + "', '" + User.UserID + "', "+ Rank.ToString() +")",con);
						}
						else
						{
							// Top-level items count every row in the project, not only those
							// without a parent.
							Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"'",con)) + 1;
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ItemDate, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + Caltanex.ConvertEx.ToDate(this.fgItems.GetCellRange(this.fgItems.Row,0).DataDisplay).ToString("yyyy-MM-dd") +"', '" + User.UserID + "', "+ Rank.ToString() +")",con);
						}
					}
					else
					{
						//ItemDate has No DataValue
						if (this.ChildItem)
						{
							Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"' AND ParentID = '" + this.ParentItemID + "'",con)) + 1;
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ParentID, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + this.ParentItemID + "', '" + User.UserID + "', "+ Rank.ToString() +")",con);
						}
						else
						{
							Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"'",con)) + 1;
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + User.UserID + "', "+ Rank.ToString() +")",con);
						}
					}
				}
				else
				{
					if (this.ChildItem)
					{
						Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"' AND ParentID = '" + this.ParentItemID + "'",con)) + 1;
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ParentID, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + this.ParentItemID + "', '" + User.UserID + "', "+ Rank.ToString() +")",con);
					}
					else
					{
						Rank = Caltanex.ConvertEx.ToInt(Caltanex.SQL.Utils.Value("SELECT COUNT(*) FROM ProjectDetails WHERE ProjectID = '"+ this.ProjectID +"'",con)) + 1;
						Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO ProjectDetails(ID, ProjectID, ItemID, ItemType, ModifiedByID, Rank) VALUES ('" + System.Guid.NewGuid() + "', '" + this.ProjectID + "', '" + this.fgItems.Rows[this.fgItems.Row].UserData + "', " + this.ItemType +", '" + User.UserID + "', "+ Rank.ToString() +")",con);
					}
				}
			}
			// Set here because Close on its own does not set an OK result for the caller.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
