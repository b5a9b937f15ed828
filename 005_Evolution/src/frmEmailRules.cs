/*
 * Lists the mail rules stored for one email account and lets the user add, edit, delete and attach
 * events to them. The constructor stores the account ID, and DisplayRules uses it to fill the grid
 * with one row per rule: a hidden ID column and a text summary of the rule's fields. The New, Edit
 * and Delete handlers reload the grid through DisplayRules after a change, while the Events window
 * opens modeless with no reload. Selection changes switch the row-dependent buttons on and off.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Evolution.Windows;
using C1.Win.C1FlexGrid;

namespace Evolution
{
	public class frmEmailRules : Evolution.Windows.frmDefaultDialog
	{
		private System.Windows.Forms.Label label1;
		private Caltanex.HiButton btnEdit;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnEvents;
		private C1.Win.C1FlexGrid.C1FlexGrid fgRules;
		private System.Windows.Forms.PictureBox pic;
		private System.ComponentModel.IContainer components = null;

		public frmEmailRules(Guid ID) : base(InitialStates.Details, false, true)
		{
			InitializeComponent();
			// ID must be set before DisplayRules runs, because its query filters on it.
			this.ID = ID;
			DisplayRules();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void DisplayRules()
		{
			// Rules come back sorted by the To, From, CC, NotTo and NotFrom columns, so the grid
			// lists them in that order.
			using(DataTable dtbl = Caltanex.SQL.Utils.DataTable("SELECT * FROM UserEmailSettingRules WHERE UserEmailID = '" + this.ID + "' ORDER BY [To], [From], CC, NotTo, NotFrom", con))
			{
				fgRules.Redraw = false;
				// Keeping one row leaves only the fixed header row, so a reload replaces the rows
				// rather than appending to them.
				fgRules.Rows.Count = 1;
				try
				{
					// Column 0 takes the rule ID, which the handlers read back through
					// Common.FGID; column 1 is a multi-line summary.
					foreach (DataRow r in dtbl.Rows)
						fgRules.AddItem(new object[] { r["ID"], 
												 "To: " + r["To"] + ", From: " + r["From"] + ", CC: " + r["CC"] + ", Not To: " + r["NotTo"] 
												 + ", Not From: " + r["NotFrom"] + ", Not CC: " + r["NotCC"] + "\r\nBody: " + r["Body"] 
												 + "\r\n Not Body: " + r["NotBody"]} );
				}
				finally
				{
					// The summary holds line breaks, so rows are resized to fit them after each
					// load, even if filling fails.
					fgRules.AutoSizeRows();
					fgRules.Redraw = true;
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmailRules));
			this.fgRules = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.btnEdit = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.btnEvents = new Caltanex.HiButton();
			this.pic = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.fgRules)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 409);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblSeparator.Location = new System.Drawing.Point(-2, 404);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(706, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(532, 410);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(532, 410);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(608, 410);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(608, 410);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(478, 417);
			this.chkPrint.Name = "chkPrint";
			// 
			// fgRules
			// 
			this.fgRules.AllowEditing = false;
			this.fgRules.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgRules.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgRules.BackColor = System.Drawing.SystemColors.Window;
			this.fgRules.ColumnInfo = "2,0,0,0,0,90,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;}\t1{Name:\"Description" +
				"\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgRules.ExtendLastCol = true;
			this.fgRules.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgRules.Location = new System.Drawing.Point(2, 57);
			this.fgRules.Name = "fgRules";
			this.fgRules.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ByRow;
			this.fgRules.ShowSort = false;
			this.fgRules.Size = new System.Drawing.Size(682, 315);
			this.fgRules.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:C" +
				"ontrol;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackCol" +
				"or:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:High" +
				"lightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
				"t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtota" +
				"l0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkD" +
				"ark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgRules.TabIndex = 106;
			this.fgRules.DoubleClick += new System.EventHandler(this.fgRules_DoubleClick);
			this.fgRules.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgRules_AfterSelChange);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(68, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(611, 41);
			this.label1.TabIndex = 107;
			this.label1.Text = "Below are the rules that you have defined for this email account.  You can add, ed" +
				"it and delete one or more of them by using the buttons in the bottom right.  To a" +
				"dd events (responses to qualification of the rule against the email) click the E" +
				"vent Button on the left.";
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(621, 374);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(28, 28);
			this.btnEdit.Tag = "Edit24";
			this.btnEdit.TabIndex = 110;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(653, 374);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.TabIndex = 109;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(588, 374);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.Tag = "New24";
			this.btnNew.TabIndex = 110;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEvents
			// 
			this.btnEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEvents.Enabled = false;
			this.btnEvents.Image = ((System.Drawing.Image)(resources.GetObject("btnEvents.Image")));
			this.btnEvents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEvents.Location = new System.Drawing.Point(3, 374);
			this.btnEvents.Name = "btnEvents";
			this.btnEvents.Size = new System.Drawing.Size(59, 28);
			this.btnEvents.Tag = "";
			this.btnEvents.Text = "Events";
			this.btnEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEvents.TabIndex = 110;
			this.btnEvents.Click += new System.EventHandler(this.btnEvents_Click);
			// 
			// pic
			// 
			this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
			this.pic.Location = new System.Drawing.Point(8, 6);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(48, 48);
			this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic.TabIndex = 111;
			this.pic.TabStop = false;
			// 
			// frmEmailRules
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(684, 451);
			this.Controls.Add(this.pic);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.fgRules);
			this.Controls.Add(this.btnNew); 
			this.Controls.Add(this.btnEvents); 

			this.Name = "frmEmailRules";
			this.Text = "Add/Edit Email Rules";
			this.Controls.SetChildIndex(this.btnEvents, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.fgRules, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.pic, 0);
			
			((System.ComponentModel.ISupportInitialize)(this.fgRules)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			frmAddEmailRule f = new frmAddEmailRule(this.ID, true);
			// The grid is reloaded only when the dialog returns OK.
			if (f.ShowDialog(this.MdiParent) == DialogResult.OK)
				DisplayRules();
			this.Select();
			this.Focus();
		}

		private void btnEvents_Click(object sender, System.EventArgs e)
		{
			frmEventManager f = new	frmEventManager(Common.FGID(ref fgRules));
			f.MdiParent = this.MdiParent;
			f.Show();

		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			frmAddEmailRule f = new frmAddEmailRule(Common.FGID(ref fgRules));
			if (f.ShowDialog(this.MdiParent) == DialogResult.OK)
				DisplayRules();
			this.Select();
			this.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// With ConfirmDeletions off, the rows are deleted without asking; with it on, only a
			// Yes answer deletes them.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these rule(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				Common.DeleteRows(ref fgRules, "UserEmailSettingRules");
				DisplayRules();
			}
		}

		private void fgRules_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Edit, Events and Delete all need a selected rule, so they share the same test.
			this.btnEdit.Enabled = fgRules.Rows.Selected.Count > 0;
			this.btnEvents.Enabled = fgRules.Rows.Selected.Count > 0;
			this.btnDelete.Enabled = fgRules.Rows.Selected.Count > 0;
		}

		private void fgRules_DoubleClick(object sender, System.EventArgs e)
		{
			// Checking Enabled keeps a double-click on an empty selection from opening the editor.
			if (this.btnEdit.Enabled)
				this.btnEdit.RaiseClick();
		}

	}
}
