/*
 * Maintains the current company's price lists as a parent/child tree, with a General tab and a
 * Notes tab bound to the PriceLists table and a Revisions tab listing dated revisions. The
 * constructor loads the tree into fgList, and OnLoad then fills the bound fields through GetData.
 * Unsaved edits are checked and stored by ValidateRecord, which the add handlers call before
 * creating a record. Revisions are read into the typed dataset only when their tab is selected,
 * and adding or editing a revision opens frmAddPriceListRevision as an MDI child.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;

using Caltanex;
using Caltanex.SQL;
using System.Data.Common;
using System.Data.OleDb;

namespace Evolution
{	
	/// <summary>
	/// fgList, tabs, dataBinding, con, errorProvider and the New, Delete and Print buttons are not
	/// declared in this class, so they come from frmDefaultForm.
	/// </summary>
	public class frmPriceLists : Evolution.Windows.frmDefaultForm
	{
		#region " Windows Form Designer generated code "

		private Caltanex.Panel pnlGeneral, pnlRevisions, pnlNotes;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.HTMLEditor heNotes;
		private C1.Win.C1FlexGrid.C1FlexGrid fgRevisions;
		private Caltanex.HiButton btnRevisionNew, btnRevisionEdit, btnRevisionDelete;
		private System.Windows.Forms.MenuItem mnuNewPriceList;
		private System.Windows.Forms.MenuItem mnuNewChildPriceList;
		private System.Windows.Forms.ContextMenu cmNew;
		private Caltanex.TextBoxEx txtName;
		private System.Data.SqlClient.SqlDataAdapter daRevisions;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private frmPriceListsDs frmPriceListsDs;

		// --------------------------------------------------------------------------
		private System.ComponentModel.IContainer components = null;
		// --------------------------------------------------------------------------
		public frmPriceLists() 
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.ItemType = "Price List";
			this.DisplayPriceLists();
		}
		public frmPriceLists(Guid ID) 
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.ItemType = "Price List";
			this.DisplayPriceLists();

			// Find the ID. It's a poor man's hierarchy find
			int Row = this.fgList.FindRow(ID, 1, this.fgList.Cols["ID"].Index, false);
			// A result of 0 or less leaves the default selection in place.
			if(Row > 0)
				this.fgList.Row = Row;
		}
		private void DisplayPriceLists()
		{
			using(SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Name, ParentPriceList FROM PriceLists WHERE CompanyID = @CompanyID", con))
			using(DataTable dt = new DataTable())
			{
				// Only this company's price lists are read, so the tree never mixes companies.
				da.SelectCommand.Parameters.AddWithValue("@CompanyID", User.CompanyID);
				da.Fill(dt);
				Common.FillHierarchialGrid(ref this.fgList, dt, new FieldValuePair[] { new FieldValuePair("ParentPriceList", null) }, "Name");
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPriceLists));
			this.pnlGeneral = new Caltanex.Panel();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.pnlRevisions = new Caltanex.Panel();
			this.btnRevisionNew = new Caltanex.HiButton();
			this.fgRevisions = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmPriceListsDs = new frmPriceListsDs();
			this.btnRevisionEdit = new Caltanex.HiButton();
			this.btnRevisionDelete = new Caltanex.HiButton();
			this.pnlNotes = new Caltanex.Panel();
			this.heNotes = new Caltanex.HTMLEditor();
			this.cmNew = new System.Windows.Forms.ContextMenu();
			this.mnuNewPriceList = new System.Windows.Forms.MenuItem();
			this.mnuNewChildPriceList = new System.Windows.Forms.MenuItem();
			this.daRevisions = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlRevisions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgRevisions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmPriceListsDs)).BeginInit();
			this.pnlNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.fgList.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:117;Name:\"Name\";Caption:\"Name\";TextAlign:LeftCenter;}\t";
			this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(201, 276);
			this.fgList.Tree.Column = 1;
			this.fgList.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.ButtonBar | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.btnDelete.Location = new System.Drawing.Point(43, 283);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.btnNew.Location = new System.Drawing.Point(4, 283);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNew_MouseUp);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.btnPrint.Location = new System.Drawing.Point(83, 283);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would like to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlRevisions);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Location = new System.Drawing.Point(206, 4);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 1;
			this.tabs.SelectedTab = this.pnlRevisions;
			this.tabs.Size = new System.Drawing.Size(372, 314);
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
				this.pnlGeneral,
				this.pnlRevisions,
				this.pnlNotes});
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "PriceLists";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.txtName);
			this.pnlGeneral.Controls.Add(this.txtDescription);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(368, 292);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// txtName
			// 
			this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtName.Location = new System.Drawing.Point(74, 7);
			this.txtName.MaxLength = 200;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(287, 24);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtDescription, "Text");
			this.dataBinding.SetDataField(this.txtDescription, "Description");
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(74, 34);
			this.txtDescription.MaxLength = 200;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(287, 102);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.Text = "";
			// 
			// pnlRevisions
			// 
			this.pnlRevisions.Controls.Add(this.btnRevisionNew);
			this.pnlRevisions.Controls.Add(this.fgRevisions);
			this.pnlRevisions.Controls.Add(this.btnRevisionEdit);
			this.pnlRevisions.Controls.Add(this.btnRevisionDelete);
			this.pnlRevisions.Location = new System.Drawing.Point(2, 20);
			this.pnlRevisions.Name = "pnlRevisions";
			this.pnlRevisions.Size = new System.Drawing.Size(368, 292);
			this.pnlRevisions.TabIndex = 1;
			this.pnlRevisions.Text = "Revisions";
			this.pnlRevisions.ThemeAware = true;
			// 
			// btnRevisionNew
			// 
			this.btnRevisionNew.Location = new System.Drawing.Point(252, 256);
			this.btnRevisionNew.Name = "btnRevisionNew";
			this.btnRevisionNew.Size = new System.Drawing.Size(36, 36);
			this.btnRevisionNew.TabIndex = 1;
			this.btnRevisionNew.Tag = "New32";
			this.btnRevisionNew.Click += new System.EventHandler(this.btnRevisionNew_Click);
			// 
			// fgRevisions
			// 
			this.fgRevisions.AllowEditing = false;
			this.fgRevisions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fgRevisions.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:81;Name:\"StartDate\";Caption:\"Start Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:LeftCenter;}\t2{Width:77;Name:\"EndDate\";Caption:\"End Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:LeftCenter;}\t3{Width:67;Name:\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgRevisions.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgRevisions.DataSource = this.frmPriceListsDs.PriceListRevisions;
			this.fgRevisions.ExtendLastCol = true;
			this.fgRevisions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgRevisions.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgRevisions.Location = new System.Drawing.Point(1, 3);
			this.fgRevisions.Name = "fgRevisions";
			this.fgRevisions.Rows.Count = 1;
			this.fgRevisions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgRevisions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgRevisions.Size = new System.Drawing.Size(367, 253);
			this.fgRevisions.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgRevisions.TabIndex = 0;
			this.fgRevisions.DoubleClick += new System.EventHandler(this.fgRevisions_DoubleClick);
			this.fgRevisions.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgRevisions_AfterSelChange);
			// 
			// frmPriceListsDs
			// 
			this.frmPriceListsDs.DataSetName = "frmPriceListsDs";
			this.frmPriceListsDs.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// btnRevisionEdit
			// 
			this.btnRevisionEdit.Location = new System.Drawing.Point(292, 256);
			this.btnRevisionEdit.Name = "btnRevisionEdit";
			this.btnRevisionEdit.Size = new System.Drawing.Size(36, 36);
			this.btnRevisionEdit.TabIndex = 1;
			this.btnRevisionEdit.Tag = "Edit32";
			this.btnRevisionEdit.Click += new System.EventHandler(this.btnRevisionEdit_Click);
			// 
			// btnRevisionDelete
			// 
			this.btnRevisionDelete.Location = new System.Drawing.Point(332, 256);
			this.btnRevisionDelete.Name = "btnRevisionDelete";
			this.btnRevisionDelete.Size = new System.Drawing.Size(36, 36);
			this.btnRevisionDelete.TabIndex = 1;
			this.btnRevisionDelete.Tag = "Delete32";
			this.btnRevisionDelete.Click += new System.EventHandler(this.btnRevisionDelete_Click);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.heNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(368, 292);
			this.pnlNotes.TabIndex = 2;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// heNotes
			// 
			this.dataBinding.SetControlProperty(this.heNotes, "Body");
			this.dataBinding.SetDataField(this.heNotes, "Notes");
			this.heNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.heNotes.EditMode = true;
			this.heNotes.Location = new System.Drawing.Point(0, 0);
			this.heNotes.Name = "heNotes";
			this.heNotes.OpenLinksInNewWindow = true;
			this.heNotes.ShowToolbarInEditMode = true;
			this.heNotes.Size = new System.Drawing.Size(368, 292);
			this.heNotes.TabIndex = 0;
			this.heNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// cmNew
			// 
			this.cmNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuNewPriceList,
				this.mnuNewChildPriceList});
			// 
			// mnuNewPriceList
			// 
			this.mnuNewPriceList.Index = 0;
			this.mnuNewPriceList.Text = "New Price List";
			this.mnuNewPriceList.Click += new System.EventHandler(this.mnuNewPriceList_Click);
			// 
			// mnuNewChildPriceList
			// 
			this.mnuNewChildPriceList.Index = 1;
			this.mnuNewChildPriceList.Text = "New Child Price List";
			this.mnuNewChildPriceList.Click += new System.EventHandler(this.mnuNewChildPriceList_Click);
			// 
			// daRevisions
			// 
			this.daRevisions.SelectCommand = this.sqlSelectCommand1;
			this.daRevisions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "PriceListRevisions", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("ID", "ID"),
					new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
					new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
					new System.Data.Common.DataColumnMapping("Description", "Description")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, StartDate, EndDate, Description FROM PriceListRevisions WHERE (PriceListID = @PriceListID) ORDER BY EndDate DESC, StartDate DESC";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PriceListID", System.Data.SqlDbType.UniqueIdentifier, 16, "PriceListID"));
			// 
			// frmPriceLists
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(581, 322);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPriceLists";
			this.Text = "Price Lists";
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlRevisions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgRevisions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmPriceListsDs)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		// --------------------------------------------------------------------------
		#endregion
		// --------------------------------------------------------------------------
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			this.GetData();
		}
		protected override void SetSecurity(bool FirstTime)
		{
			this.SuspendLayout();

			this.btnNew.Enabled = Common.ReturnSecurityPermission("PriceListAdd");
			this.btnDelete.Enabled = Common.ReturnSecurityPermission("PriceListRemove");

			this.ResumeLayout();
		}
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			bool Err = false;

			// Call Base Function
			if(!base.ValidateRecord(curTabPage))
			{
				this.Changed = false;
				return true;
			}
			if(!Common.ReturnSecurityPermission("PriceListChange"))
			{
				MessageBox.Show(this, "You do not have permission to change price lists.");
				this.Changed = false;
				return true;
			}

			switch(curTabPage.Name)
			{
				// Only the General tab has its own checks; a name made only of spaces counts as
				// empty.
				case "pnlGeneral":
                    if (this.txtName.Text.Trim() == string.Empty)
                    {
						this.errorProvider.SetError(this.txtName, "You must enter a valid Name.");
						Err = true;
                    }
					else
						this.errorProvider.SetError(this.txtName, "");
					break;
			}

			if(Err)
				return false;

			// If UpdateRecord fails, Changed stays true and false is returned, so the record keeps
			// its unsaved state.
			this.Changed = !this.UpdateRecord();

			return !this.Changed;
		}
		protected override void GetData()
		{
			// New records have nothing to load yet, so FillData runs only for existing ones.
			if(!isNew && !base.FillData())
			{
			}
		}
		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// Row 0 is the header, so a Row below 1 means no price list is selected.
			if(!this.Visible || this.fgList.Row < 1 || this.tabs.SelectedTab == null)
				return;

			switch(this.tabs.SelectedTab.Name)
			{
				case "pnlRevisions":
					// Edit and Delete stay off until fgRevisions_AfterSelChange sees a selection.
					this.btnRevisionEdit.Enabled = false;
					this.btnRevisionDelete.Enabled = false;
					this.btnRevisionNew.Enabled = Common.ReturnSecurityPermission("PriceListRevisionAdd");

					// Clearing first keeps revisions from the previously shown price list out of
					// the grid.
					this.frmPriceListsDs.PriceListRevisions.Clear();
					this.daRevisions.SelectCommand.Parameters["@PriceListID"].Value = this.ID;
					this.daRevisions.Fill(this.frmPriceListsDs.PriceListRevisions);
					break;
			}
		}

 #region "Buttons"
		private void btnNew_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With a row selected, the menu offers a top-level or a child list; with none, a
			// top-level list is added directly.
			if(this.fgList.Row > 0)
				this.cmNew.Show(this.btnNew, new Point(e.X, e.Y));
			else
				this.mnuNewPriceList_Click(this, e);
		}
		private void mnuNewChildPriceList_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;
			if(this.dataBinding.AddNew(new FieldValuePair("Name", "New"), 
				new FieldValuePair("CompanyID", User.CompanyID), 
				new FieldValuePair("ParentPriceList", Common.FGID(ref this.fgList))))
			{
				this.isNew = true;
                // The child row is inserted just below its parent at one level deeper, for example
                // level 2 under a level-1 parent, and becomes the selected row.
                this.fgList.Row = fgList.Rows.InsertNode(fgList.Row + 1, fgList.Rows[fgList.Row].Node.Level + 1).Row.Index;
	
				// The new row takes the new record's ID so later lookups such as FGID find it.
				this.fgList[this.fgList.Row, "ID"] = dataBinding.ID;
				this.fgList[this.fgList.Row, "Name"] = "New";
				this.txtName.Focus();
			}					
		}
		
		private void mnuNewPriceList_Click(object sender, System.EventArgs e)
		{
			if(!this.ValidateRecord(this.tabs.SelectedTab))
				return;
			if(base.AddItem(new FieldValuePair[] { new FieldValuePair("Name", "New"), new FieldValuePair("CompanyID", User.CompanyID) }, "Name"))
			{
				// The row from AddItem is made a root node so the tree draws it with no parent.
				this.fgList.Rows[this.fgList.Row].IsNode = true;
                this.fgList.Rows[this.fgList.Row].Node.Level = 0;

				this.txtName.Focus();
			}

			
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			base.DeleteItem();
		}
		private void txtName_Validated(object sender, System.EventArgs e)
		{
			if(this.fgList.Row < 1 || this.dataBinding.ID == null)
				return;

			// Keeps the tree label in step with the name just typed.
			this.fgList[this.fgList.Row, "Name"] = this.txtName.Text;
		}		

 #endregion

 #region "Revisions"
		private void btnRevisionNew_Click(object sender, System.EventArgs e)
		{
            frmAddPriceListRevision frmAddPriceListRevision = null;

            // First check if the user can even add a new revision.
            DataRow[] drCheck = this.frmPriceListsDs.PriceListRevisions.Select("EndDate IS NULL");

            if (drCheck.Length > 0)
            {
                if (MessageBox.Show(this, "There are revisions on file that have not been closed. Before continuing you must " +
                    "close the revisions that have no End Date. Would you like to have these revision(s) automatically closed on " +
                    "today's date?", "Open Revisions", MessageBoxButtons.YesNo) == DialogResult.No) return;

                // Style 111 of CONVERT gives yyyy/mm/dd, so the end date is today's server date
                // without a time part.
                using (SqlCommand cmd = new SqlCommand(@"UPDATE PriceListRevisions SET Modified = GETUTCDATE(), " +
                    "EndDate = (convert(varchar,getdate(),111)) WHERE PriceListID = @PriceListID AND EndDate IS NULL", con))
                {
                    cmd.Parameters.AddWithValue("@PriceListID", ID);
                    // The connection is opened only if it was closed, and the finally block puts
                    // it back to closed.
                    bool wasClosed = con.State == ConnectionState.Closed;
                    if (wasClosed) con.Open();
                    try { cmd.ExecuteNonQuery(); }
                    finally { if (wasClosed) con.Close(); }
                }

                // The new revision starts on the day after today and is given the ID of the first
                // open revision found.
                frmAddPriceListRevision = new frmAddPriceListRevision(this.ID, SQLUtils.LocalDate.Date.AddDays(1), (Guid)drCheck[0]["ID"]);
            }
            else
            {
                // Sorting by EndDate descending puts the latest end date first, and the new
                // revision starts on that date; with no revisions it starts today and gets
                // Guid.Empty.
                drCheck = this.frmPriceListsDs.PriceListRevisions.Select("", "EndDate DESC");

                if (drCheck.Length > 0)
                    frmAddPriceListRevision = new frmAddPriceListRevision(this.ID, drCheck[0]["EndDate"].ToDate(), (Guid)drCheck[0]["ID"]);
                else
                    frmAddPriceListRevision = new frmAddPriceListRevision(this.ID, SQLUtils.LocalDate.Date, Guid.Empty);
            }
			frmAddPriceListRevision.MdiParent = this.MdiParent;
			frmAddPriceListRevision.Show();
		}
		private void btnRevisionEdit_Click(object sender, System.EventArgs e)
		{
			frmAddPriceListRevision frmAddPriceListRevision = new frmAddPriceListRevision(Common.FGID(ref this.fgRevisions));
			frmAddPriceListRevision.MdiParent = this.MdiParent;
			frmAddPriceListRevision.Show();
		}
		private void btnRevisionDelete_Click(object sender, System.EventArgs e)
		{
			// && binds tighter than ||, so deletion goes ahead when confirmation is off, or when
			// it is on and the user answers Yes.
			if(User.ConfirmDeletions && (MessageBox.Show(this, "Are you sure you wish to delete these Revision(s)?", "Delete Confirmation", 
				MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref this.fgRevisions, "PriceListRevisions");

				// Running the tab handler again reloads the revision grid from the database.
				this.tabs_SelectedIndexChanged(this.tabs, EventArgs.Empty);
			}
		}
		private void fgRevisions_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Delete needs both a selection and remove permission, while Edit needs only a
			// selection.
			this.btnRevisionDelete.Enabled = this.fgRevisions.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("PriceListRevisionRemove");
			this.btnRevisionEdit.Enabled = this.fgRevisions.Rows.Selected.Count > 0;
		}
		private void fgRevisions_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking follows the same rule as the Edit button.
			if(this.btnRevisionEdit.Enabled)
				this.btnRevisionEdit.RaiseClick();
		}
 #endregion
	}
}
