/*
 * A resizable window lists the documents matching Where, with their category name and sorted by
 * file name, and lets the user add, open or delete them. FillList rebinds the grid on load and
 * after each add or delete, then resets the buttons from the selection. Where and Location are
 * protected, so a subclass can point the same form at another set of documents.
 */
using System;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The office's documents that belong to no record (no ItemID, or the empty Guid as a saved mail merge is kept):
	/// add one through frmAddDocument (new, imported or linked), open, or delete them. frmDocumentTemplates lists the
	/// templates the same way.
	/// </summary>
	public class frmGlobalDocuments : frmBaseForm
	{
		protected C1.Win.C1FlexGrid.C1FlexGrid fg;
		private HiButton btnNew;
		private HiButton btnEdit;
		private HiButton btnDelete;
		// The documents listed, and where the ones added here are kept.
		protected string Where = "(Documents.ItemID IS NULL OR Documents.ItemID = '00000000-0000-0000-0000-000000000000') AND Documents.DocumentType <> 1";
		protected DocumentLocations Location = DocumentLocations.Document;

		public frmGlobalDocuments()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			FillList();
		}

		protected void FillList()
		{
			fg.DataSource = SQLUtils.DataTable("SELECT Documents.ID, Documents.FileName, Documents.Description, Categories.Name AS Category, Documents.DocumentType FROM Documents " +
				"LEFT OUTER JOIN Categories ON Documents.CategoryID = Categories.ID WHERE " + Where + " ORDER BY Documents.FileName");
			fg.AutoSizeCols();
			// Called by hand with no event data so the buttons match the selection of the freshly
			// bound list.
			fg_AfterSelChange(fg, null);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.fg = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnNew = new Caltanex.HiButton();
			this.btnEdit = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// fg
			// 
			this.fg.AllowEditing = false;
			this.fg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.fg.AutoGenerateColumns = false;
			this.fg.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"FileName\";Caption:\"File Name\";DataType:System.String;}\t" +
				"3{Name:\"Description\";Caption:\"Description\";DataType:System.String;}\t4{Name:\"Category\";Caption:\"Category\";DataType:System.String;}\t" +
				"5{Name:\"DocumentType\";Visible:False;DataType:System.Byte;}\t";
			this.fg.ExtendLastCol = true;
			this.fg.Location = new System.Drawing.Point(2, 2);
			this.fg.Name = "fg";
			this.fg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fg.Size = new System.Drawing.Size(560, 300);
			this.fg.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fg_AfterSelChange);
			this.fg.DoubleClick += new EventHandler(this.fg_DoubleClick);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnNew.Location = new System.Drawing.Point(2, 306);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Adds a new document.");
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEdit.Location = new System.Drawing.Point(41, 306);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(36, 36);
			this.btnEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnEdit, "Opens the selected document.");
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelete.Location = new System.Drawing.Point(80, 306);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected document(s).");
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// frmGlobalDocuments
			// 
			this.ClientSize = new System.Drawing.Size(564, 344);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.Name = "frmGlobalDocuments";
			this.Text = "Global Documents";
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void fg_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit needs exactly one row because opening reads only the first selected row; delete
			// works on any number.
			btnEdit.Enabled = fg.Rows.Selected.Count == 1;
			btnDelete.Enabled = fg.Rows.Selected.Count > 0;
		}

		private void fg_DoubleClick(object sender, EventArgs e)
		{
			if (btnEdit.Enabled)
				btnEdit.RaiseClick();
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// Guid.Empty attaches the new document to no record, matching Where. The list is
			// reloaded whatever the dialog's result.
			using (frmAddDocument f = new frmAddDocument(Guid.Empty, Location, true))
				f.ShowDialog(this);
			FillList();
		}

		/// <summary>
		/// Opens the document as the Documents control does: a scanned one in its own window, any other in its program.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (ConvertEx.ToInt(fg.Rows.Selected[0]["DocumentType"]) == (int)Documents.DocumentTypes.Scan)
				new frmAddScannedDocument(Common.FGID(ref fg)).ShowDialog(this);
			else
				DocumentManagement.OpenDocument(Common.FGID(ref fg), Location, true);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// With ConfirmDeletions off, the rows are deleted without asking.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this document(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref fg, "Documents");
				FillList();
			}
		}
	}
}
