/*
 * Edits the signed-in user's distribution lists, which the form shows as teams. A grid on the left
 * lists the names of the lists, and a read-only grid shows the members of the selected list. The
 * constructor loads the user's lists. GetData reloads the selected record and its members, and the
 * members query takes each member's name and email from the row itself, from MemberPersons or from
 * Users, depending on Type. Adding a list or a member first saves the current one through
 * ValidateRecord.
 */
namespace Evolution
{
	public class frmDistributionLists : Windows.frmDefaultForm
	{
		private System.Data.SqlClient.SqlDataAdapter daDistributionListDetails;
		private Caltanex.HiButton btnContactDelete;
		private Caltanex.HiButton btnContactNew;
		private System.Data.SqlClient.SqlDataAdapter daDistributionListResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.ComponentModel.Container components = null;
		private frmDistributionListsds frmDistributionListsds;
		private Caltanex.TextBoxEx txtName;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		
		#region Constructor, Dispose

		public frmDistributionLists()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ItemType = "Team";

			// The member query's Type, ItemID and ModifiedByID have no column in the grid's designed layout.
			this.fgDetails.Cols["Type"].Visible = false;
			this.fgDetails.Cols["ItemID"].Visible = false;
			this.fgDetails.Cols["ModifiedByID"].Visible = false;

			// Only lists whose UserID matches the signed-in user are loaded, and btnNew_Click
			// stamps that same UserID on new lists so they appear here.
			this.daDistributionListResults.SelectCommand.Parameters["@UserID"].Value = Evolution.User.UserID;
			this.daDistributionListResults.Fill(this.frmDistributionListsds.DistributionListResults);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The form's connection is closed only while its state is Open.
				if(this.con.State == System.Data.ConnectionState.Open) this.con.Close();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDistributionLists));
			this.daDistributionListResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daDistributionListDetails = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.btnContactDelete = new Caltanex.HiButton();
			this.btnContactNew = new Caltanex.HiButton();
			this.frmDistributionListsds = new Evolution.frmDistributionListsds();
			this.txtName = new Caltanex.TextBoxEx();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmDistributionListsds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "2,0,0,0,0,105,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Gui" +
				"d;}\t1{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}" +
				"\t";
			this.fgList.DataSource = this.frmDistributionListsds.DistributionListResults;
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(192, 310);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(42, 314);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(2, 314);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(81, 314);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
				"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			this.btnPrint.Visible = false;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "DistributionLists";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// tabs
			// 
			this.tabs.Location = new System.Drawing.Point(230, 400);
			this.tabs.Name = "tabs";
			this.tabs.Size = new System.Drawing.Size(131, 185);
			this.tabs.Visible = false;
			// 
			// daDistributionListResults
			// 
			this.daDistributionListResults.SelectCommand = this.sqlSelectCommand1;
			this.daDistributionListResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											   new System.Data.Common.DataTableMapping("Table", "DistributionLists", new System.Data.Common.DataColumnMapping[] {
																																																									new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																									new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM DistributionLists WHERE (UserID = @UserID) ORDER BY Name";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserID"));
			// 
			// daDistributionListDetails
			// 
			this.daDistributionListDetails.SelectCommand = this.sqlSelectCommand2;
			this.daDistributionListDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												new System.Data.Common.DataTableMapping("Table", "DistributionListDetails", new System.Data.Common.DataColumnMapping[] {
																																																							   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							   new System.Data.Common.DataColumnMapping("Type", "Type"),
																																																							   new System.Data.Common.DataColumnMapping("ItemID", "ItemID"),
																																																							   new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																							   new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																							   new System.Data.Common.DataColumnMapping("DistributionListID", "DistributionListID"),
																																																							   new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																							   new System.Data.Common.DataColumnMapping("EmailAddress", "EmailAddress")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT ID, Type, ItemID, Modified, ModifiedByID, DistributionListID, CASE WHEN T" +
				"ype = 0 THEN Name WHEN Type = 1 THEN (SELECT Name FROM MemberPersons WHERE ID = " +
				"DistributionListDetails.ItemID) WHEN Type = 2 THEN (SELECT FullName FROM Users W" +
				"HERE ID = DistributionListDetails.ItemID) END AS Name, CASE WHEN Type = 0 THEN E" +
				"mailAddress WHEN Type = 1 THEN (SELECT Email FROM MemberPersons WHERE ID = Distr" +
				"ibutionListDetails.ItemID) WHEN Type = 2 THEN (SELECT Email FROM Users WHERE ID " +
				"= DistributionListDetails.ItemID) END AS EmailAddress FROM DistributionListDeta" +
				"ils WHERE DistributionListID = @DistributionListID ORDER BY Name, EmailAddress";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DistributionListID", System.Data.SqlDbType.UniqueIdentifier, 16, "DistributionListID"));
			// 
			// btnContactDelete
			// 
			this.btnContactDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnContactDelete.AutoSize = Caltanex.AutoSizeTypes.Fit;
			this.btnContactDelete.Enabled = false;
			this.btnContactDelete.Location = new System.Drawing.Point(556, 320);
			this.btnContactDelete.Name = "btnContactDelete";
			this.btnContactDelete.Size = new System.Drawing.Size(28, 28);
			this.btnContactDelete.TabIndex = 13;
			this.btnContactDelete.Tag = "Delete24";
			this.btnContactDelete.Click += new System.EventHandler(this.btnContactDelete_Click);
			// 
			// btnContactNew
			// 
			this.btnContactNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnContactNew.AutoSize = Caltanex.AutoSizeTypes.Fit;
			this.btnContactNew.Enabled = false;
			this.btnContactNew.Location = new System.Drawing.Point(524, 320);
			this.btnContactNew.Name = "btnContactNew";
			this.btnContactNew.Size = new System.Drawing.Size(28, 28);
			this.btnContactNew.TabIndex = 12;
			this.btnContactNew.Tag = "New24";
			this.btnContactNew.Click += new System.EventHandler(this.btnContactNew_Click);
			// 
			// frmDistributionListsds
			// 
			this.frmDistributionListsds.DataSetName = "frmDistributionListsds";
			this.frmDistributionListsds.EnforceConstraints = false;
			this.frmDistributionListsds.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// txtName
			// 
			this.txtName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.txtName.Location = new System.Drawing.Point(244, 4);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(342, 24);
			this.txtName.TabIndex = 14;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowEditing = false;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.BackColor = System.Drawing.SystemColors.Window;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgDetails.ColumnInfo = @"6,1,0,0,0,90,Columns:0{Width:16;}	1{Width:23;Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	2{Width:53;Name:""Modified"";Caption:""Modified"";Visible:False;DataType:System.DateTime;Format:""d"";TextAlign:LeftCenter;}	3{Width:97;Name:""DistributionListID"";Caption:""DistributionListID"";Visible:False;DataType:System.Guid;}	4{Width:182;Name:""Name"";Caption:""Name"";DataType:System.String;TextAlign:LeftCenter;}	5{Width:78;Name:""EmailAddress"";Caption:""Email Address"";DataType:System.String;TextAlign:LeftCenter;}	";
			this.fgDetails.DataSource = this.frmDistributionListsds.DistributionListDetails;
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgDetails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDetails.Location = new System.Drawing.Point(199, 32);
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size(386, 285);
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}	Alternate{BackColor:Gainsboro;}	Fixed{BackColor:Control" +
				";ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}	Highlight{BackColor:Highl" +
				"ight;ForeColor:HighlightText;}	Search{BackColor:Highlight;ForeColor:HighlightText" +
				";}	Frozen{BackColor:Beige;}	EmptyArea{BackColor:AppWorkspace;Border:Flat,1,Contr" +
				"olDarkDark,Both;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:Co" +
				"ntrolDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White" +
				";}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:Contro" +
				"lDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:" +
				"White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	");
			this.fgDetails.TabIndex = 15;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
			// 
			// frmDistributionLists
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(589, 351);
			this.Controls.Add(this.fgDetails);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnContactDelete);
			this.Controls.Add(this.btnContactNew);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmDistributionLists";
			this.Text = "Teams";
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnContactNew, 0);
			this.Controls.SetChildIndex(this.btnContactDelete, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.fgDetails, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmDistributionListsds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		protected override void GetData()
		{
			base.FillData();
			// The table is cleared first so members of the previously selected list do not remain.
			// The parameter set next is also reused by the refill in btnContactNew_Click.
			this.frmDistributionListsds.DistributionListDetails.Clear();
			this.daDistributionListDetails.SelectCommand.Parameters["@DistributionListID"].Value = this.ID;
			this.daDistributionListDetails.Fill(this.frmDistributionListsds.DistributionListDetails);
		}

		protected override bool ValidateRecord()
		{
			bool ErrorsFound = false;

			// When the base check fails, the pending change is dropped and true is returned, so
			// callers such as btnNew_Click still go ahead.
			if (!base.ValidateRecord())
			{
				this.Changed = false;
				return true;
			}

			// A name made only of spaces counts as empty.
			if (this.txtName.Text.Trim() == "")
			{
				this.errorProvider.SetError(this.txtName, "You must enter a valid Name.");
				ErrorsFound = true;
			}
			else
			{
				this.errorProvider.SetError(this.txtName, "");
			}

			if (ErrorsFound) return false;

			// Changed stays true if UpdateRecord fails, so the result reports whether the save
			// went through.
			this.Changed = !this.UpdateRecord();
			return (!this.Changed);
		}

		#endregion

		#region Overrides

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
			this.GetData();
		}
		private void btnContactNew_Click(object sender, System.EventArgs e)
		{
			frmAddDistributionListItem frm;

			// The current list is saved before the dialog opens, and the dialog receives the
			// list's ID.
			if(!this.ValidateRecord()) return;
			
			frm = new frmAddDistributionListItem(this.ID);
			if(frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.frmDistributionListsds.DistributionListDetails.Clear();
				// The refill uses the @DistributionListID value left by GetData, so the current
				// list's members reload.
				this.daDistributionListDetails.Fill(this.frmDistributionListsds.DistributionListDetails);
			}
		}

		#endregion

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord()) return;

			Caltanex.FieldValuePair[] fieldvalues = new Caltanex.FieldValuePair[2];

			// A new list starts with the name "New" and is owned by the current user. The name box
			// gets focus only if AddItem succeeds.
			fieldvalues[0] = new Caltanex.FieldValuePair("Name", "New");
			fieldvalues[1] = new Caltanex.FieldValuePair("UserID", Evolution.User.UserID);

			if (this.AddItem(fieldvalues, "Name")) this.txtName.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteItem();
		}

		private void btnContactDelete_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only when deletion confirmation is on for the user, and answering
			// No cancels the delete.
			if(Evolution.User.ConfirmDeletions && System.Windows.Forms.MessageBox.Show(this, "Are you sure you wish to delete this contact item?", "Delete Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;

			Common.DeleteRows(ref this.fgDetails, "DistributionListDetails");
		}

		private void fgDetails_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// The member delete button stays disabled until at least one row is selected.
			this.btnContactDelete.Enabled = (this.fgDetails.Rows.Selected.Count > 0);
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			// fgList starts with a single row, so the typed name is copied into its current row
			// only once there are lists in it.
			if(this.fgList.Rows.Count > 1)
				this.fgList[this.fgList.Row,"Name"] = this.txtName.Text;
		}
	}
}
