/*
 * Every search goes through btnSearch_Click. It is wired to the Search button, the category's
 * ValueChanged, the form's Activated event and Enter in the Find box, and it is also called at
 * construction and after a delete. Article and template forms open through Open as modeless MDI
 * siblings, so the list catches their changes when this form is activated again. FillTemplates
 * rebuilds a Templates menu from any template table. Each template editor's Closed event rebuilds
 * this form's menu, so added or renamed templates show up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The knowledge base: finds articles by category and by words of their subject, and opens them to be read,
	/// written or removed; its Templates menu writes the templates that new articles start from. A private article
	/// is listed to its writer alone.
	/// </summary>
	public class frmKnowledgeBase : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.Bar Toolbar;
		private DevComponents.DotNetBar.ButtonItem mnuNew;
		private DevComponents.DotNetBar.ButtonItem mnuOpen;
		private DevComponents.DotNetBar.ButtonItem mnuEdit;
		private DevComponents.DotNetBar.ButtonItem mnuDelete;
		private DevComponents.DotNetBar.ButtonItem mnuTemplates;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtFind;
		private Caltanex.HiButton btnSearch;
		private C1.Win.C1FlexGrid.C1FlexGrid fgList;
		private System.ComponentModel.Container components = null;

		public frmKnowledgeBase()
		{
			InitializeComponent();
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 16");
			FillTemplates(mnuTemplates, "KnowledgeBaseTemplates", mnuTemplate_Click);
			// Fills the list before the form is shown. With the Find box blank the pattern is %%,
			// which matches any subject that is not null.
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
			this.mnuOpen = new DevComponents.DotNetBar.ButtonItem();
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
			this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.mnuNew, this.mnuOpen, this.mnuEdit, this.mnuDelete, this.mnuTemplates });
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(640, 26);
			this.Toolbar.Stretch = true;
			this.Toolbar.TabStop = false;
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Text = "New Article";
			this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Text = "Open";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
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
				"2{Width:90;Name:\"ArticleDate\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";}\t3{Name:\"WrittenBy\";Caption:\"Written By\";DataType:System.String;}\t";
			this.fgList.ExtendLastCol = true;
			this.fgList.Location = new System.Drawing.Point(3, 62);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgList.Size = new System.Drawing.Size(634, 380);
			this.fgList.TabIndex = 3;
			this.fgList.DoubleClick += new System.EventHandler(this.mnuOpen_Click);
			// 
			// frmKnowledgeBase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 445);
			this.Controls.Add(this.fgList);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.Toolbar);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmKnowledgeBase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Knowledge Base";
			this.Activated += new System.EventHandler(this.btnSearch_Click);
			this.Load += new System.EventHandler(this.frmKnowledgeBase_Load);
			this.Closed += new System.EventHandler(this.frmKnowledgeBase_Closed);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the articles of the category picked (all when none is) whose subject holds the words looked for.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// An article shows when it is not private, when Private is null, or when the current
			// user wrote it. A null @p2 turns the category test off. Otherwise the article must
			// have a link row for that category. The Find text is trimmed and wrapped in %, so "
			// faq " becomes %faq%. The LEFT JOIN keeps articles whose writer is not found.
			fgList.DataSource = Common.Table("SELECT KnowledgeBase.ID, KnowledgeBase.Subject, KnowledgeBase.ArticleDate, Users.FullName AS WrittenBy FROM KnowledgeBase LEFT OUTER JOIN Users ON KnowledgeBase.CreatedBy = Users.ID " +
				"WHERE (KnowledgeBase.Private = 0 OR KnowledgeBase.Private IS NULL OR KnowledgeBase.CreatedBy = @p0) AND KnowledgeBase.Subject LIKE @p1 " +
				"AND (@p2 IS NULL OR EXISTS (SELECT ID FROM KnowledgeBaseCategories WHERE KnowledgeBaseID = KnowledgeBase.ID AND CategoryID = @p2)) ORDER BY KnowledgeBase.Subject",
				User.UserID, "%" + txtFind.Text.Trim() + "%", cboCategory.IsNull ? DBNull.Value : cboCategory.Value);
		}

		private void txtFind_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the search. Marking the key handled keeps the text box from processing
			// it.
			if (e.KeyChar == 13)
			{
				e.Handled = true;
				btnSearch_Click(sender, EventArgs.Empty);
			}
		}

		private void Open(Form frm)
		{
			// The new form takes this form's MDI parent. If this form has none, the new form opens
			// as its own top-level window.
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			Open(new frmKnowledgeBaseEdit());
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			// Row 0 is the header, and Row is below 1 when no data row is current, so nothing
			// opens then.
			if (fgList.Row > 0)
				Open(new frmKnowledgeBaseView((Guid)fgList[fgList.Row, "ID"]));
		}

		private void mnuEdit_Click(object sender, System.EventArgs e)
		{
			if (fgList.Row > 0)
				Open(frmBaseForm.CreateInstance(typeof(frmKnowledgeBaseEdit), (Guid)fgList[fgList.Row, "ID"]));
		}

		/// <summary>
		/// Removes the article with its links, images and translations.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (fgList.Row < 1)
				return;
			if (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this article?", "Delete Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			Guid ID = (Guid)fgList[fgList.Row, "ID"];
			// Link rows are deleted before the article, so none is left pointing at a missing
			// article.
			foreach (string Table in new string[] { "KnowledgeBaseCategories", "KnowledgeBaseProducts", "KnowledgeBaseWebAccess", "KnowledgeBaseUserTypes", "KnowledgeBaseImages", "KnowledgeBaseLocalized", "KnowledgeBaseRelatedArticles" })
				Common.Execute("DELETE FROM " + Table + " WHERE KnowledgeBaseID = @p0", ID);
			// Also removes the links where other articles name this one as related, then the
			// article itself.
			Common.Execute("DELETE FROM KnowledgeBaseRelatedArticles WHERE RelatedKnowledgeBaseID = @p0; DELETE FROM KnowledgeBase WHERE ID = @p0", ID);
			// Reloads the list with the current category and Find text, so the deleted article
			// drops out.
			btnSearch_Click(sender, EventArgs.Empty);
		}

		/// <summary>
		/// A Templates menu (this list's, and frmPressRelations'): a new template, then each template of the table by
		/// name, each item clicking Click.
		/// </summary>
		internal static void FillTemplates(DevComponents.DotNetBar.ButtonItem mnuTemplates, string Table, EventHandler Click)
		{
			// Removing from the front until none are left lets repeated calls rebuild the menu
			// instead of adding to it.
			while (mnuTemplates.SubItems.Count > 0)
				mnuTemplates.SubItems.Remove(mnuTemplates.SubItems[0]);
			DevComponents.DotNetBar.ButtonItem mnu = new DevComponents.DotNetBar.ButtonItem("mnuTemplateNew", "New Template...");
			mnu.Click += Click;
			mnuTemplates.SubItems.Add(mnu);
			foreach (DataRow dr in Common.Table("SELECT ID, Name FROM " + Table + " ORDER BY Name").Rows)
			{
				mnu = new DevComponents.DotNetBar.ButtonItem("mnuTemplate", dr["Name"].ToString());
				// Template items carry their ID in Tag. The New Template item has none, which is
				// how the click handler tells them apart.
				mnu.Tag = dr["ID"];
				mnu.Click += Click;
				mnuTemplates.SubItems.Add(mnu);
			}
		}

		private void mnuTemplate_Click(object sender, System.EventArgs e)
		{
			object ID = ((DevComponents.DotNetBar.BaseItem)sender).Tag;
			// A Tag that is not a Guid means New Template was clicked, so an empty editor opens.
			Form frm = ID is Guid ? new frmKnowledgeBaseTemplateEdit((Guid)ID) : new frmKnowledgeBaseTemplateEdit();
			frm.Closed += delegate { FillTemplates(mnuTemplates, "KnowledgeBaseTemplates", mnuTemplate_Click); };
			Open(frm);
		}

		private void frmKnowledgeBase_Load(object sender, System.EventArgs e)
		{
			// Restores the saved position, which the Closed handler stores again.
			WindowLayout.SetWindowLocation(this);
			WindowLayout.SetIcons(this);
		}

		private void frmKnowledgeBase_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
		}
	}
}
