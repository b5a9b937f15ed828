/*
 * Lists press releases through btnSearch_Click, which runs on start, on each category change and
 * on every activation, so edits made in other windows show on return. New and Edit open editors as
 * sibling MDI windows. The Templates menu is rebuilt whenever a template window closes.
 */
using System;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The press releases: finds them by their main category and by words of their subject, and opens them to be
	/// written or removed; its Templates menu writes the templates that releases start from.
	/// </summary>
	public class frmPressRelations : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.Bar Toolbar;
		private DevComponents.DotNetBar.ButtonItem mnuNew;
		private DevComponents.DotNetBar.ButtonItem mnuEdit;
		private DevComponents.DotNetBar.ButtonItem mnuDelete;
		private DevComponents.DotNetBar.ButtonItem mnuTemplates;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtFind;
		private Caltanex.HiButton btnSearch;
		private C1.Win.C1FlexGrid.C1FlexGrid fgList;
		private System.ComponentModel.Container components = null;

		public frmPressRelations()
		{
			InitializeComponent();
			// Only top-level categories (those with no parent) of this category type are offered.
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 20 AND ParentCategoryID IS NULL");
			// Each template item calls mnuTemplate_Click when clicked.
			frmKnowledgeBase.FillTemplates(mnuTemplates, "PressReleaseTemplates", mnuTemplate_Click);
			btnSearch_Click(this, EventArgs.Empty);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Toolbar = new DevComponents.DotNetBar.Bar();
			this.mnuNew = new DevComponents.DotNetBar.ButtonItem();
			this.mnuEdit = new DevComponents.DotNetBar.ButtonItem();
			this.mnuDelete = new DevComponents.DotNetBar.ButtonItem();
			this.mnuTemplates = new DevComponents.DotNetBar.ButtonItem();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.txtFind = new Caltanex.TextBoxEx();
			this.btnSearch = new Caltanex.HiButton();
			this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.SuspendLayout();
			// 
			// Toolbar
			// 
			this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.mnuNew, this.mnuEdit, this.mnuDelete, this.mnuTemplates });
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(640, 26);
			this.Toolbar.Stretch = true;
			this.Toolbar.TabStop = false;
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Text = "New Release";
			this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Text = "Edit";
			this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Text = "Delete";
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			this.mnuTemplates.BeginGroup = true;
			this.mnuTemplates.Name = "mnuTemplates";
			this.mnuTemplates.Text = "Templates";
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboCategory.Location = new System.Drawing.Point(70, 32);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(200, 24);
			this.cboCategory.TabIndex = 0;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.ValueChanged += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtFind
			// 
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.Caption = "Find";
			this.txtFind.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtFind.Location = new System.Drawing.Point(320, 32);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(230, 24);
			this.txtFind.TabIndex = 1;
			this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(556, 30);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(80, 28);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// fgList
			// 
			this.fgList.AllowEditing = false;
			this.fgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgList.ColumnInfo = "4,0,0,0,0,85,Columns:0{Name:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:330;Name:\"Subject\";Caption:\"Subject\";DataType:System.String;}\t" +
				"2{Width:90;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";}\t3{Name:\"WrittenBy\";Caption:\"Written By\";DataType:System.String;}\t";
			this.fgList.ExtendLastCol = true;
			this.fgList.Location = new System.Drawing.Point(3, 62);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgList.Size = new System.Drawing.Size(634, 380);
			this.fgList.TabIndex = 3;
			this.fgList.DoubleClick += new System.EventHandler(this.mnuEdit_Click);
			// 
			// frmPressRelations
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 445);
			this.Controls.Add(this.fgList);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.Toolbar);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmPressRelations";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Press Releases";
			this.Activated += new System.EventHandler(this.btnSearch_Click);
			this.Load += new System.EventHandler(this.frmPressRelations_Load);
			this.Closed += new System.EventHandler(this.frmPressRelations_Closed);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the releases of the category picked (all when none is) whose subject holds the words looked for.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// The find text is wrapped in %, so an empty box matches every subject. With no
			// category picked, @p1 is NULL and the category test passes for every row. The newest
			// dates come first.
			fgList.DataSource = Common.Table("SELECT PressReleases.ID, PressReleases.Subject, PressReleases.[Date], Users.FullName AS WrittenBy FROM PressReleases LEFT OUTER JOIN Users ON PressReleases.WrittenByID = Users.ID " +
				"WHERE PressReleases.Subject LIKE @p0 AND (@p1 IS NULL OR PressReleases.PrimaryCategoryID = @p1) ORDER BY PressReleases.[Date] DESC",
				"%" + txtFind.Text.Trim() + "%", cboCategory.IsNull ? DBNull.Value : cboCategory.Value);
		}

		private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (13) runs the search, and Handled stops the box from processing the key
			// further.
			if (e.KeyChar == 13)
			{
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The form is shown non-modally as a child of the same MDI parent, so this list stays
		/// usable.
		/// </summary>
		private void Open(Form frm)
		{
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			Open(new frmPressRelationsEdit());
		}

		private void mnuEdit_Click(object sender, System.EventArgs e)
		{
			// Row 0 is the header, so a data row must be selected.
			if (fgList.Row > 0)
				Open(new frmPressRelationsEdit((Guid)fgList[fgList.Row, "ID"]));
		}

		/// <summary>
		/// Removes the release with its links and translations.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (fgList.Row < 1)
				return;
			// The question is asked only when the user's ConfirmDeletions setting is on; otherwise
			// the release is deleted at once.
			if (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this press release?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			Guid ID = (Guid)fgList[fgList.Row, "ID"];
			foreach (string Table in new string[] { "PressReleaseRelatedProducts", "PressReleaseWebAccess", "PressReleaseUserTypes", "PressReleaseLocalized", "PressReleaseRelated" })
				Common.Execute("DELETE FROM " + Table + " WHERE PressReleaseID = @p0", ID);
			// Links from other releases to this one are removed as well, and the release row goes
			// last.
			Common.Execute("DELETE FROM PressReleaseRelated WHERE RelatedReleaseID = @p0; DELETE FROM PressReleases WHERE ID = @p0", ID);
			btnSearch_Click(sender, EventArgs.Empty);
		}

		private void mnuTemplate_Click(object sender, System.EventArgs e)
		{
			// A Guid tag opens that template; any other tag opens a new, empty template.
			object ID = ((DevComponents.DotNetBar.BaseItem)sender).Tag;
			Form frm = ID is Guid ? new frmPressReleaseTemplateEdit((Guid)ID) : new frmPressReleaseTemplateEdit();
			frm.Closed += delegate { frmKnowledgeBase.FillTemplates(mnuTemplates, "PressReleaseTemplates", mnuTemplate_Click); };
			Open(frm);
		}

		private void frmPressRelations_Load(object sender, System.EventArgs e)
		{
			// Restores the saved window placement, which Closed saves again.
			WindowLayout.SetWindowLocation(this);
			WindowLayout.SetIcons(this);
		}

		private void frmPressRelations_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
		}
	}
}
