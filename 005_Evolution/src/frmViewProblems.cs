/*
 * Shows a read-only grid of reported problems with their status and developer comments, newest
 * modification first. On load, admins see every EvolutionErrors row and other users only rows
 * whose ModifiedByID is their user ID. The saved window position is restored on load and stored
 * again on close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	public class frmViewProblems : Form
	{
		#region Declarations
		protected Caltanex.HiButton btnClose;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private C1.Win.C1FlexGrid.C1FlexGrid fgReports;
		#endregion

		#region Constructor
		public frmViewProblems()
		{
			InitializeComponent();
		}
		#endregion

		#region Overrides
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnClose = new Caltanex.HiButton();
			this.label1 = new System.Windows.Forms.Label();
			this.fgReports = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.fgReports)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(571, 526);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 39);
			this.btnClose.TabIndex = 104;
			this.btnClose.Tag = "Close32";
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(637, 28);
			this.label1.TabIndex = 105;
			this.label1.Text = "Below is a list of the currently submitted support issues.  Please note the stat" +
				"us of each of the issues as they are updated regularily by Contoso personnel.  An" +
				"y notes from Contoso personnel will also be listed in the Developer Comments colu" +
				"mn.";
			// 
			// fgReports
			// 
			this.fgReports.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgReports.AllowEditing = false;
			this.fgReports.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgReports.BackColor = System.Drawing.SystemColors.Window;
			this.fgReports.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgReports.ColumnInfo = "4,0,0,0,0,85,Columns:0{Caption:\"ID\";Visible:False;}\t1{Width:189;Caption:\"Error\"" +
				";DataType:System.String;TextAlign:LeftCenter;}\t2{Width:163;Caption:\"St" +
				"atus\";DataType:System.String;TextAlign:LeftCenter;}\t3{Caption:\"Developer Comm" +
				"ents\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgReports.ExtendLastCol = true;
			this.fgReports.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
			this.fgReports.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgReports.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgReports.Location = new System.Drawing.Point(5, 40);
			this.fgReports.Rows.Count = 1;
			this.fgReports.Name = "fgReports";
			this.fgReports.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgReports.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgReports.Size = new System.Drawing.Size(640, 479);
			this.fgReports.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8pt;WordWrap:True;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgReports.TabIndex = 106;
			// 
			// frmViewProblems
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(650, 569);
			this.ControlBox = false;
			this.Controls.Add(this.fgReports);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmViewProblems";
			this.Text = "View Reported Problems in Evolution";
			this.Load += new System.EventHandler(this.frmViewProblems_Load);
			this.Closed += new System.EventHandler(this.frmViewProblems_Closed);
			((System.ComponentModel.ISupportInitialize)(this.fgReports)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		private void frmViewProblems_Load(object sender, System.EventArgs e)
		{
			DataTable dt = null;
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			Evolution.Windows.WindowLayout.SetIcons(this);
			try
			{
				if (User.Admin)
				{
					dt = SQLUtils.DataTable("SELECT ID, ErrorMessage, Status, DeveloperComments FROM EvolutionErrors ORDER BY Modified DESC");
				}
				else
				{
					dt = SQLUtils.DataTable("SELECT ID, ErrorMessage, Status, DeveloperComments FROM EvolutionErrors WHERE ModifiedByID = '"
						+ ("" + User.UserID).Replace("'", "''") + "' ORDER BY Modified DESC");
				}

				using(dt)
				{
					// Repainting is paused while rows are added, and the finally block turns it
					// back on even if the query or fill throws.
					fgReports.Redraw = false;
					foreach( DataRow row in dt.Rows)
					{
						// The value order must match the grid's four columns, with the hidden ID
						// first.
						fgReports.AddItem(new object[]{row["ID"], row["ErrorMessage"], row["Status"], row["DeveloperComments"]});
					}
				}

				// Row heights are fitted only after all rows exist, so wrapped comments show in
				// full.
				fgReports.AutoSizeRows();
			}
			finally
			{
				fgReports.Redraw = true;
			}
		}
		#endregion
		private void frmViewProblems_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
