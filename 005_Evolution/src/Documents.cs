/*
 * A Windows Forms user control that lists the documents of one item in a tree grid and lets the
 * user add, open, delete, revise, email and secure them. Assigning ItemID queries the Documents
 * table, joined to Categories, and refills the grid. Most handlers reassign ItemID afterwards so
 * the grid reloads. The host sets the rights properties, and those rights combine with the current
 * selection to enable buttons in fg_AfterSelChange, OnEnabledChanged and the ItemID setter. Rows
 * whose ID is null are treated as grouping nodes, not documents, and the handlers skip them.
 */
using System;
using System.Data;
using System.IO;

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Caltanex;
using Caltanex.Text;
using C1.Win.C1FlexGrid;
using Evolution.Windows;


namespace Evolution
{
	public class Documents : System.Windows.Forms.UserControl
	{
		#region Control Declaration
		/// <summary>
		/// Grid columns are a hidden ID (Guid), FileName as the tree column, Description, and a
		/// hidden DocumentType (int) that the handlers read to tell scanned rows apart.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fg;
		private HiButton btnEdit;
		private HiButton btnNew;
		private HiButton btnDelete;
		private HiButton btnScannedDocumentNew;
		private HiButton btnWebAccess;
		private HiButton btnCreateRevision;

		private BalloonTooltip balloonTooltip;
		private HiButton btnEmailNew;
		#endregion
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Item whose documents are shown; Guid.Empty means nothing is loaded.
		/// </summary>
		private Guid pItemID = Guid.Empty;
		
		// Security
		private bool pAllowAdd = false;
		/// <summary>
		/// Rights flags start false and are changed only through the Allow* properties;
		/// pAllowChange only decides whether opened documents are editable and whether Edit is
		/// enabled after a reload.
		/// </summary>
		private bool pAllowDelete = false;
		private bool pAllowChange = false;
		private bool pAllowChangeWeb = false;

		/// <summary>
		/// Kinds of Documents row (DocumentType): a scanned document keeps its pages in DocumentPages.
		/// </summary>
		public enum DocumentTypes
		{
			/// <summary>
			/// The edit and email handlers compare DocumentType with the literal 3, so this value
			/// has to stay equal to that literal.
			/// </summary>
			Scan = 3
		}

		public Documents()
		{
			InitializeComponent();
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

		/// <summary>
		/// Icons are set only when Program.ConnectionString is non-empty.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if(Program.ConnectionString != String.Empty)
			{
				WindowLayout.SetIcons(this);
			}
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Documents));
			this.fg = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnEdit = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.btnScannedDocumentNew = new Caltanex.HiButton();
			this.btnWebAccess = new Caltanex.HiButton();
			this.balloonTooltip = new Caltanex.BalloonTooltip();
			this.btnCreateRevision = new Caltanex.HiButton();
			this.btnEmailNew = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// fg
			// 
			this.fg.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fg.AllowEditing = false;
			this.fg.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fg.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fg.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.fg.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fg.ColumnInfo = "4,1,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Gui" +
				"d;}\t1{Width:92;Name:\"FileName\";Caption:\"File Name\";DataType:System.String;TextA" +
				"lign:LeftCenter;}\t2{Name:\"Description\";Caption:\"Description\";DataType:System" +
				".String;TextAlign:LeftCenter;}\t3{Name:\"DocumentType\";Caption:\"Document Type\";" +
				"Visible:False;DataType:System.Int32;TextAlign:RightCenter;}\t";
			this.fg.ExtendLastCol = true;
			this.fg.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fg.Location = new System.Drawing.Point(0, 0);
			this.fg.Name = "fg";
			this.fg.Rows.Count = 1;
			this.fg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fg.ScrollTips = true;
			this.fg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fg.ShowCursor = true;
			this.fg.ShowErrors = true;
			this.fg.Size = new System.Drawing.Size(563, 263);
			this.fg.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Bo" +
				"rder:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highlight" +
				"Text;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Bei" +
				"ge;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrand" +
				"Total{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
				"al5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fg.TabIndex = 384;
			this.fg.Tree.Column = 1;
			this.fg.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fg.DoubleClick += new System.EventHandler(this.fg_DoubleClick);
			this.fg.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fg_AfterSelChange);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnEdit.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(483, 265);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(36, 36);
			this.btnEdit.TabIndex = 387;
			this.btnEdit.Tag = "Edit32";
			this.balloonTooltip.SetToolTipText(this.btnEdit, "Edits the currently selected document");
			this.balloonTooltip.SetToolTipTitle(this.btnEdit, "Edit Document");
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnNew.Location = new System.Drawing.Point(444, 265);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.TabIndex = 385;
			this.btnNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new electronic document");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "New Document");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(523, 265);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.TabIndex = 386;
			this.btnDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the currently selected document");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete Document");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnScannedDocumentNew
			// 
			this.btnScannedDocumentNew.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnScannedDocumentNew.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnScannedDocumentNew.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnScannedDocumentNew.DisabledIcon")));
			this.btnScannedDocumentNew.Icon = ((System.Drawing.Icon)(resources.GetObject("btnScannedDocumentNew.Icon")));
			this.btnScannedDocumentNew.Location = new System.Drawing.Point(404, 265);
			this.btnScannedDocumentNew.Name = "btnScannedDocumentNew";
			this.btnScannedDocumentNew.Size = new System.Drawing.Size(36, 36);
			this.btnScannedDocumentNew.TabIndex = 388;
			this.btnScannedDocumentNew.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnScannedDocumentNew, "Creates a new scanned document.");
			this.balloonTooltip.SetToolTipTitle(this.btnScannedDocumentNew, "Create Scanned Document");
			this.btnScannedDocumentNew.Click += new System.EventHandler(this.btnScannedDocumentNew_Click);
			// 
			// btnWebAccess
			// 
			this.btnWebAccess.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnWebAccess.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnWebAccess.Enabled = false;
			this.btnWebAccess.Icon = ((System.Drawing.Icon)(resources.GetObject("btnWebAccess.Icon")));
			this.btnWebAccess.Location = new System.Drawing.Point(4, 265);
			this.btnWebAccess.Name = "btnWebAccess";
			this.btnWebAccess.Size = new System.Drawing.Size(36, 36);
			this.btnWebAccess.TabIndex = 389;
			this.btnWebAccess.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnWebAccess, "Allows you to specify security settings for the currently selected document");
			this.balloonTooltip.SetToolTipTitle(this.btnWebAccess, "Adjust Document Security");
			this.btnWebAccess.Click += new System.EventHandler(this.btnWebAccess_Click);
			// 
			// btnCreateRevision
			// 
			this.btnCreateRevision.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCreateRevision.AutoSize = Caltanex.AutoSizeTypes.FitToIcon;
			this.btnCreateRevision.Enabled = false;
			this.btnCreateRevision.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateRevision.Image")));
			this.btnCreateRevision.Location = new System.Drawing.Point(351, 265);
			this.btnCreateRevision.Name = "btnCreateRevision";
			this.btnCreateRevision.Size = new System.Drawing.Size(36, 36);
			this.btnCreateRevision.TabIndex = 385;
			this.btnCreateRevision.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnCreateRevision, "Creates a new document based on the currently selected document.");
			this.balloonTooltip.SetToolTipTitle(this.btnCreateRevision, "Create New Document Revision");
			this.btnCreateRevision.Click += new System.EventHandler(this.btnCreateRevision_Click);
			// 
			// btnEmailNew
			// 
			this.btnEmailNew.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnEmailNew.Enabled = false;
			this.btnEmailNew.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailNew.Image")));
			this.btnEmailNew.Location = new System.Drawing.Point(312, 265);
			this.btnEmailNew.Name = "btnEmailNew";
			this.btnEmailNew.Size = new System.Drawing.Size(36, 36);
			this.btnEmailNew.TabIndex = 390;
			this.btnEmailNew.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnEmailNew, "Creates a new email and attaches the selected document");
			this.balloonTooltip.SetToolTipTitle(this.btnEmailNew, "Email Document");
			this.btnEmailNew.Click += new System.EventHandler(this.btnEmailNew_Click);
			// 
			// Documents
			// 
			this.Controls.Add(this.btnEmailNew);
			this.Controls.Add(this.btnWebAccess);
			this.Controls.Add(this.btnScannedDocumentNew);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.btnCreateRevision);
			this.Name = "Documents";
			this.Size = new System.Drawing.Size(563, 303);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Control Event Handlers
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			this.SuspendLayout ();
			// Every child follows the panel's Enabled state, while delete and web access also
			// keep their rights-based limits.
			foreach(Control c in this.Controls)
				c.Enabled = this.Enabled && (c != this.btnDelete || this.pAllowDelete) && (c != this.btnWebAccess || this.pAllowChangeWeb);
			this.ResumeLayout ();
		}		

		/// <summary>
		/// Edit, revision and web access need exactly one selected row; delete and email accept
		/// several. Every button tests only the first selected row's ID, so a selection that starts
		/// on a grouping node disables all five.
		/// </summary>
		private void fg_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			this.btnDelete.Enabled = this.fg.Rows.Selected.Count > 0 && this.fg.Rows.Selected[0]["ID"] != null && this.pAllowDelete;
			this.btnEdit.Enabled = this.fg.Rows.Selected.Count == 1 && this.fg.Rows.Selected[0]["ID"] != null;
			this.btnCreateRevision.Enabled = this.fg.Rows.Selected.Count == 1 && this.fg.Rows.Selected[0]["ID"] != null;
			this.btnWebAccess.Enabled = this.fg.Rows.Selected.Count == 1 && this.fg.Rows.Selected[0]["ID"] != null && this.pAllowChangeWeb;
			this.btnEmailNew.Enabled = this.fg.Rows.Selected.Count > 0 && this.fg.Rows.Selected[0]["ID"] != null;
		}

		/// <summary>
		/// Double-click reuses the Edit button's click, so it does nothing whenever Edit is
		/// disabled.
		/// </summary>
		private void fg_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.btnEdit.Enabled)
				this.btnEdit.RaiseClick();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(this.fg.Rows.Selected.Count == 0 || !this.pAllowDelete) return;
			// The Yes/No prompt appears only when User.ConfirmDeletions is set; otherwise deletion
			// goes ahead at once.
			if(User.ConfirmDeletions && MessageBox.Show((IWin32Window)this.Parent, "Are you sure you wish to delete this document(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions)
			{
				for(int i=0; i<this.fg.Rows.Selected.Count; i++)
				{
					if(!Caltanex.Validation.Null(this.fg.Rows.Selected[i]["ID"]))
					{
						// Revisions of the deleted document lose their parent link, so they become
						// top-level rows instead of pointing at a missing row.
						SQLUtils.ExecuteCmd("UPDATE Documents SET Modified = GetUTCDate(), ParentDocumentID = null WHERE ParentDocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'");
						// Rows whose DocumentID references the deleted document must be detached
						// before it goes. With several such rows, the first one fetched takes over
						// the document's content and the others are repointed to it.
						if(SQLUtils.IntValue("SELECT Count(*) FROM Documents WHERE DocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'") > 1)
						{
							Guid nNewID;
							using(SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Modified, Document, DocumentID, DocumentType FROM Documents WHERE DocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'", Program.ConnectionString))
							{
								// The builder is never read, but da.Update needs it to generate
								// the UPDATE command.
								SqlCommandBuilder cb = new SqlCommandBuilder(da);
								using(DataTable dt = new DataTable())
								{
									da.Fill(dt);
									nNewID = (Guid)dt.Rows[0]["ID"];
									dt.Rows[0]["Modified"] = SQLUtils.UTCDate;
									dt.Rows[0]["Document"] = (byte[])SQLUtils.Value("SELECT Document FROM Documents WHERE ID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'");
									// The surviving row gets the deleted row's Document bytes,
									// DocumentType 2 and no DocumentID, so it no longer depends on
									// the row being deleted.
									dt.Rows[0]["DocumentType"] = 2;
									dt.Rows[0]["DocumentID"] = DBNull.Value;
									da.Update(dt);
								}
							}
							// Example: three rows reference D. The first now has a null
							// DocumentID, so this WHERE matches only the other two, which are
							// pointed at nNewID.
							SQLUtils.ExecuteCmd("UPDATE Documents SET Modified = GetUTCDate(), ModifiedByID = '" + User.UserID + "', DocumentID = '" + nNewID + "' WHERE DocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'");
						}
						else if(SQLUtils.IntValue("SELECT Count(*) FROM Documents WHERE DocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'") == 1)
						{
							// With exactly one referencing row, that row is converted in place and
							// no repointing is needed.
							using(SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Modified, Document, DocumentID, DocumentType FROM Documents WHERE DocumentID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'", Program.ConnectionString))
							{
								SqlCommandBuilder cb = new SqlCommandBuilder(da);
								using(DataTable dt = new DataTable())
								{
									da.Fill(dt);
									dt.Rows[0]["Modified"] = SQLUtils.UTCDate;
									dt.Rows[0]["Document"] = (byte[])SQLUtils.Value("SELECT Document FROM Documents WHERE ID = '" + this.fg.Rows.Selected[i]["ID"].ToString() + "'");
									dt.Rows[0]["DocumentType"] = 2;
									dt.Rows[0]["DocumentID"] = DBNull.Value;
									da.Update(dt);
								}
							}
						}
					}
				}
				// Removal happens only after every selected row's dependants have been handled;
				// reassigning ItemID then reloads the grid.
				Common.DeleteRows(ref this.fg, "Documents");
				this.ItemID = this.pItemID;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(this.fg.Rows.Selected.Count == 0) return;
			// Scanned documents open in their own form; under an MDI parent it is shown modeless,
			// otherwise modal. Other documents open through DocumentManagement, editable only if
			// pAllowChange is set.
			if(ConvertEx.ToInt(this.fg.Rows.Selected[0]["DocumentType"]) == 3)
			{
				frmAddScannedDocument f = new frmAddScannedDocument(Common.FGID(ref this.fg));
				if(this.ParentForm.MdiParent != null)
				{
					f.MdiParent = this.ParentForm.MdiParent;
					f.Show();
				}
				else
					f.ShowDialog((IWin32Window)this.ParentForm);
			}
			else
				DocumentManagement.OpenDocument(Common.FGID(ref this.fg), DocumentLocations.Database, this.pAllowChange);
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{	
			frmAddDocument f = null;
			f = new frmAddDocument(this.pItemID, DocumentLocations.Database, this.pAllowChangeWeb);
			// The dialog is always modal. Under MDI it is owned by the MDI parent, and the host
			// form is then reselected.
			if(this.ParentForm.MdiParent != null)
			{
				f.ShowDialog((IWin32Window)this.ParentForm.MdiParent);
				this.ParentForm.Select();
			}
			else
			{
				f.ShowDialog((IWin32Window)this.ParentForm);
			}
			this.ItemID = this.pItemID;
		}

		private void btnScannedDocumentNew_Click(object sender, System.EventArgs e)
		{
			frmAddScannedDocument f = null;
			// Under MDI the form is modeless, so the reload below runs at once, before the user
			// finishes the scan.
			f = new frmAddScannedDocument(this.pItemID, true);
			if(this.ParentForm.MdiParent != null)
			{
				f.MdiParent = this.ParentForm.MdiParent;		
				f.Show();
			}
			else
				f.ShowDialog((IWin32Window)this.ParentForm);
			this.ItemID = this.pItemID;
		}

		private void btnWebAccess_Click(object sender, System.EventArgs e)
		{
			// Common.FGID gives Guid.Empty when there is no usable row, in which case nothing
			// opens and the grid is not reloaded.
			Guid nDocumentID = Common.FGID(ref this.fg);
			if(nDocumentID != Guid.Empty)
			{
				frmDocumentSecurity f = new frmDocumentSecurity(nDocumentID);
				f.ShowDialog((IWin32Window)this);
			}
		}

		private void btnCreateRevision_Click(object sender, System.EventArgs e)
		{
			// Returns unless the user may add, even though the button's enabling ignores
			// pAllowAdd.
			if(this.fg.Rows.Selected.Count == 0 || !this.pAllowAdd) return;
			using(SqlConnection cnn = SQLUtils.Connection)
			{
				// This name is kept unchanged when no grouping node lies above the selected row.
				string strFilename = Caltanex.ConvertEx.ToString(this.fg.Rows.Selected[0]["FileName"]);
				
				Guid nNewID = Guid.NewGuid();
				//Determine New File Name
				for(int i=((this.fg.Rows.Selected[0] as RowCol).Index - 1); i > 0; i--) //Subtract one because we don't want to check the selected row.
				{
					if(Caltanex.Validation.Null(this.fg[i, "ID"]))
					{
						strFilename = Caltanex.ConvertEx.ToString(this.fg[i + 1, "FileName"]); //Get parent filename.
						// Example: "Plan.docx" becomes "Plan " plus month abbreviation, day,
						// two-digit year, hour, minute and AM/PM joined by hyphens, followed by
						// whatever Common.FileExt returns.
						strFilename = (strFilename.LastIndexOf(".") >= 0 ? strFilename.Substring(0, strFilename.LastIndexOf(".")) : strFilename) + " " + SQLUtils.LocalDate.ToString("MMM-d-yy-h-m-tt") + Common.FileExt(strFilename);
						break;
					}
				}

				//Copy row.
				Hashtable htReplaceFields = new Hashtable();
				htReplaceFields.Add("ID", nNewID);
				htReplaceFields.Add("FileName", strFilename);
				htReplaceFields.Add("ParentDocumentID", Common.FGID(ref this.fg));
				SQLUtils.CopyRecord("Documents", htReplaceFields, "ID = '" + Common.FGID(ref this.fg) + "'", cnn);

				// Reloading before opening makes the new revision visible in the grid while it is
				// open.
				this.ItemID = this.pItemID;
				// The revision opens editable only when AllowChangeAllItems allows it.
				DocumentManagement.OpenDocument(nNewID, DocumentLocations.Database, this.pAllowChange);
			}
		}

		private void btnEmailNew_Click(object sender, System.EventArgs e)
		{
			if(!User.canEmail)
			{
				MessageBox.Show((IWin32Window)this, "You must have an email account set up to perform this action.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.", "Warning: No Email Account");
				return;
			}
			
			if(this.fg.Rows.Selected.Count == 0) return;
			string strFiles = string.Empty;
			string strFileNames = string.Empty;
			bool boolAny = false;
			bool boolScanned = false;
			// Scanned rows are only flagged, not attached. Every other document is written to its
			// own temp file, and paths and file names are gathered as parallel comma-joined lists.
			for(int i = 0; i<this.fg.Rows.Selected.Count; i++)
			{
				if(!Caltanex.Validation.Null(this.fg.Rows.Selected[i]["ID"]))
				{
					if(ConvertEx.ToInt(this.fg.Rows.Selected[i]["DocumentType"]) == 3)
						boolScanned = true;
					else
					{
						string strTemp = System.IO.Path.GetTempFileName();
						DocumentManagement.SaveDocumentToFS((Guid)this.fg.Rows.Selected[i]["ID"], strTemp, DocumentLocations.Database);
						StringEx.Append(ref strFiles, strTemp, ",", false);
						StringEx.Append(ref strFileNames, SQLUtils.StringValue("Documents", "FileName", this.fg.Rows.Selected[i]["ID"]), ",", false);
						boolAny = true;
					}
				}
			}
			if(boolAny)
			{
				// Splitting restores the two arrays in the same order, pairing each temp path with
				// its display name.
				string[] arrFiles = strFiles.Split(",".ToCharArray());
				string[] arrFileNames = strFileNames.Split(",".ToCharArray());
				frmEmailNew f = new frmEmailNew(string.Empty, "Please find attached the document that has been sent to you.", arrFiles, arrFileNames, true);
				if(this.ParentForm.MdiParent != null)
					f.MdiParent = this.ParentForm.MdiParent;
				f.Show();
			}
			// This warning can appear alongside the email form when the selection mixes scanned
			// and other documents.
			if(boolScanned)
			{
				MessageBox.Show((IWin32Window)this, "One or more of the documents selected could not be attached because they are scanned documents.\r\nScanned Documents cannot be sent as email attachments at this time.", "Scanned Document");
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets/Sets if the current user can add new documents.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets/Sets if the current user can add new documents.")]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool AllowAdd
		{
			get
			{ 
				return pAllowAdd;
			}
			set
			{
				// Enabling here is direct, so both New buttons follow the right regardless of
				// selection.
				this.pAllowAdd = value;
				this.btnNew.Enabled = this.pAllowAdd;
				this.btnScannedDocumentNew.Enabled = this.pAllowAdd;
			}
		}
		/// <summary>
		/// Gets/sets if the current user can delete documents.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets/sets if the current user can delete documents.")]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool AllowDelete
		{
			get
			{ 
				return pAllowDelete;
			}
			set
			{
				// The setter can only disable Delete; enabling waits for the next selection change
				// or reload.
				this.pAllowDelete = value;
				if(!value && this.btnDelete.Enabled)
					this.btnDelete.Enabled = false;
			}
		}
		/// <summary>
		/// Gets/sets if the current user can change documents.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets/sets if the current user can change documents.")]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool AllowChangeAllItems
		{
			get
			{ 
				return pAllowChange;
			}
			set
			{
				// Only stored; it takes effect the next time ItemID is set or a document is
				// opened.
				this.pAllowChange = value;
			}
		}
		/// <summary>
		/// Gets/sets if the current user can change document web access settings.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets/sets if the current user can change document web access settings.")]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool AllowChangeWebAccess
		{
			get
			{ 
				return pAllowChangeWeb;
			}
			set
			{
				// Like AllowDelete, it only disables the button and never enables it.
				this.pAllowChangeWeb = value;
				if(!value && this.btnWebAccess.Enabled)
					this.btnWebAccess.Enabled = false;
			}
		}
		/// <summary>
		/// Gets/Sets the item for which Parent will be displayed.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Gets/Sets the item for which Parent will be displayed.")]
		[System.ComponentModel.DefaultValueAttribute("00000000-0000-0000-0000-000000000000")]
		public Guid ItemID
		{
			get{return this.pItemID;}
			set
			{
				this.pItemID = value;
				// An empty ID clears the grid and disables the row buttons.
				if(this.pItemID == Guid.Empty)
				{
					this.fg.Rows.Count = 1;
					this.btnDelete.Enabled = false;
					this.btnEdit.Enabled = false;
					this.btnWebAccess.Enabled = false;
					this.btnCreateRevision.Enabled = false;
					this.btnEmailNew.Enabled = false;
					return;
				}
				// Redraw stays off while the grid is refilled and resized, and is restored at the
				// end.
				this.fg.Redraw = false;
				this.fg.Rows.Count = 1;
				// The item's documents come back newest first, each with its category name (null
				// when uncategorised, because of the outer join).
				DataTable dt = SQLUtils.DataTable("SELECT Documents.ID, Documents.CategoryID, Documents.FileName, Documents.Description, Categories.Name AS CategoryName, Documents.ParentDocumentID, Documents.DocumentType FROM Documents LEFT OUTER JOIN Categories ON Documents.CategoryID = Categories.ID WHERE ItemID = '" + this.pItemID + "' ORDER BY CreationDate DESC");
				// Rows are grouped by CategoryID, captioned with CategoryName, and then by
				// ParentDocumentID, with FileName as the node text.
				Common.FillHierarchialGrid(ref this.fg, dt, new FieldValuePair[] { new FieldValuePair("CategoryID", "CategoryName"), new FieldValuePair("ParentDocumentID", null) }, "FileName");
				// Unlike fg_AfterSelChange, these checks ignore the selected row's ID, and Edit
				// also requires AllowChangeAllItems.
				this.btnDelete.Enabled = this.fg.Rows.Selected.Count > 0 && this.pAllowDelete;
				this.btnEdit.Enabled = this.fg.Rows.Selected.Count > 0 && this.AllowChangeAllItems;
				this.btnWebAccess.Enabled = this.fg.Rows.Selected.Count > 0 && this.pAllowChangeWeb;
				this.btnCreateRevision.Enabled = this.fg.Rows.Selected.Count > 0;
				this.btnEmailNew.Enabled = this.fg.Rows.Selected.Count > 0;
				dt.Dispose();
				this.fg.AutoSizeCols();
				this.fg.AutoSizeRows();
				this.fg.Redraw = true;
			}
		}
		#endregion
	}
}
