/*
 * A Windows Forms user control that shows the budget items of one item in a two-level tree grid,
 * grouped under category rows, with cost and hour totals beneath. Assigning ItemID does all
 * loading: it queries categories and budget items, rebuilds the grid rows and sums the totals. The
 * add, edit and delete handlers assign ItemID its current value after a change, which forces that
 * reload. AllowAdd drives the New button directly, while AllowDelete and AllowChangeAllItems are
 * read on each selection change to enable Delete and Edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Caltanex;

namespace Evolution
{	
	/// <summary>
	/// Simply create a new instance of Budgeting, assign the ItemID property to the item you 
	/// would like the budget for, and the budgeting items will be displayed automatically.
	/// </summary>
	public class Budgeting : System.Windows.Forms.UserControl
	{
		private System.Guid pItemID = Guid.Empty;
		private bool pAllowAuthorize = false;
		private bool pAllowAdd = false;
		private bool pAllowDelete = false;
		private bool pAllowChange = false;

		private C1.Win.C1FlexGrid.C1FlexGrid fg;
		private Caltanex.HiButton btnNew;
		private Caltanex.HiButton btnDelete;		
		private Caltanex.NumberEditor txtTotal;
		private Caltanex.HiButton btnEdit;
		private Caltanex.NumberEditor txtHours;
		private Caltanex.BalloonTooltip balloonTooltip;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes an instance of Budgeting.
		/// </summary>
		public Budgeting()
		{
			InitializeComponent();
			// pAllowAdd is still false at this point, so New starts disabled until AllowAdd is set
			// to true.
			btnNew.Enabled = pAllowAdd;

			fg.Cols["EnteredOn"].StyleNew.BackColor = SystemColors.AppWorkspace;
			fg.Cols["EnteredOn"].StyleNew.ForeColor = Color.White;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Icons are applied only when a connection string has been set; with an empty one the
			// control loads without them.
			if(Program.ConnectionString != string.Empty)
			{
				Windows.WindowLayout.SetIcons(this);
			}
		}

		[Description("Gets/Sets if the current user can mark an item as authorized or not.")]
		[DefaultValue(false)]
		public bool AllowAuthorize
		{
			get
			{
				return pAllowAuthorize;
			}
			set
			{
				pAllowAuthorize = value;
				// False gives the Authorized column the same greyed look as EnteredOn; true drops
				// the column style by setting it to null.
				if(!value)
				{
					fg.Cols["Authorized"].StyleNew.BackColor = SystemColors.AppWorkspace;
					fg.Cols["Authorized"].StyleNew.ForeColor = Color.White;
				}
				else
				{
					fg.Cols["Authorized"].Style = null;
				}
			}
		}

		[Description("Gets/Sets if the current user can add new budget items.")]
		[DefaultValue(false)]
		public bool AllowAdd
		{
			get
			{
				return pAllowAdd;
			}
			set
			{
				pAllowAdd = value;
				btnNew.Enabled = pAllowAdd;
			}
		}

		[Description("Gets/sets if the current user can delete items other than his/her own.")]
		[DefaultValue(false)]
		public bool AllowDelete
		{
			get
			{
				return pAllowDelete;
			}
			set
			{
				pAllowDelete = value;
				// Clearing the flag only turns Delete off; setting it true does not enable Delete,
				// which waits for the next selection change.
				if(!value && btnDelete.Enabled)
				{ 
					btnDelete.Enabled = false; 
				}
			}
		}

		[Description("Gets/sets if the current user can change items other than his/her own.")]
		[DefaultValue(false)]
		public bool AllowChangeAllItems
		{
			get
			{
				return pAllowChange;
			}
			set
			{
				// Only read in fg_AfterSelChange, so a change takes effect on the next row
				// selection.
				pAllowChange = value;
			}
		}

		[Description("Gets/Sets the item for which budget will displayed.")]
		[DefaultValue("00000000-0000-0000-0000-000000000000")]
		public System.Guid ItemID
		{
			get
			{
				return pItemID;
			}
			set
			{
				// Every assignment reloads the grid, even with the same value, which is how the
				// handlers below refresh after an edit.
				pItemID = value;

				// Initialize the running totals.
				double dblTotalCost = 0;
				double dblTotalHours = 0;

				// Disable redraw of the dataview while we rebuild it.
				fg.Redraw = false;
				// Keeping one row leaves only the fixed header row and discards the previous
				// item's rows.
				fg.Rows.Count = 1;

				// Get the budget categories and the actual budget items for the item.
				DataTable dtCategories = SQLUtils.DataTable("SELECT ID, Name FROM Categories WHERE CategoryType = 18 ORDER BY Name");
				DataTable dtItems = SQLUtils.DataTable("SELECT ID, EnteredByID, EnteredOn, Authorized = CASE Authorized WHEN 0 THEN 'No' WHEN 1 THEN 'Yes' END, CategoryID, Cost, Hours, Description, Priority = CASE Priority WHEN 0 THEN 'Optional' WHEN 1 THEN 'Suggested' WHEN 2 THEN 'Strongly Suggested' WHEN 3 THEN 'Required' END FROM BudgetItems where ItemID = '" + pItemID + "'");
				DataRow[] drv;

				// Add the items to the FlexGrid.
				foreach(DataRow dr in dtCategories.Rows)
				{
					// Categories are walked in name order; a category with no matching items gets
					// no header row at all.
					drv = dtItems.Select("CategoryID = '" + dr["ID"].ToString() + "'");
					if(drv.Length > 0)
					{
						// Add the category string.
						fg.AddItem("\t\t" + dr["Name"].ToString());
						fg.Rows[fg.Rows.Count - 1].IsNode = true;
						fg.Rows[fg.Rows.Count - 1].Node.Level = 0;
						foreach(DataRow row in drv)
						{
							// Add the item.
							fg.AddItem(	row["ID"].ToString()
									+ "\t"
									+ row["EnteredByID"].ToString()
									+ "\t"
									+ ConvertEx.ToDate(row["EnteredOn"]).ToString("MMM/d/yy")
									+ "\t"
									+ row["Authorized"].ToString()
									+ "\t"
									+ row["Priority"].ToString()
									+ "\t"
									+ row["Cost"].ToString()
									+ "\t"
									+ row["Hours"].ToString()
									+ "\t"
									+ row["Description"].ToString()
								);

							// Set the node and node level info.
							fg.Rows[fg.Rows.Count - 1].IsNode = true;
							// Item rows are one tree level below their category row, so they nest
							// under it.
							fg.Rows[fg.Rows.Count - 1].Node.Level = 1;

							// Update the running totals.
							dblTotalCost += ConvertEx.ToDouble(row["Cost"]);
							// Only items whose category appears in the category query are shown
							// and counted; with no rows at all both totals stay 0.
							dblTotalHours += ConvertEx.ToDouble(row["Hours"]);
						}
					}
				}

				// Cleanup.
				dtItems.Dispose();
				dtCategories.Dispose();

				// Resize and redraw the grid.
				fg.AutoSizeCols();
				fg.AutoSizeRows();
				fg.Redraw = true;

				// Set the text boxes to the running total values.
				this.txtTotal.Value = dblTotalCost;
				this.txtHours.Value = dblTotalHours;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fg = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnNew = new Caltanex.HiButton();
			this.btnDelete = new Caltanex.HiButton();
			this.txtTotal = new Caltanex.NumberEditor();
			this.btnEdit = new Caltanex.HiButton();
			this.txtHours = new Caltanex.NumberEditor();
			this.balloonTooltip = new Caltanex.BalloonTooltip();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// fg
			// 
			this.fg.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fg.AllowEditing = false;
			this.fg.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fg.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.fg.BackColor = System.Drawing.SystemColors.Window;
			this.fg.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fg.ColumnInfo = "8,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}" +
				"\t1{Name:\"EnteredByID\";Caption:\"EnteredByID\";Visible:False;DataType:System.String" +
				";TextAlign:LeftCenter;}\t2{Width:81;Name:\"EnteredOn\";Caption:\"Entered On\";DataTy" +
				"pe:System.String;TextAlign:LeftCenter;}\t3{Width:62;Name:\"Authorized\";Caption:\"" +
				"Authorized\";DataType:System.String;TextAlign:LeftCenter;ImageAlign:CenterCenter" +
				";}\t4{Width:64;Name:\"Priority\";Caption:\"Priority\";DataType:System.String;TextAl" +
				"ign:LeftCenter;}\t5{Width:70;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal" +
				";Format:\"c\";}\t6{Width:64;Name:\"Hours\";Caption:\"Hours\";DataType:System.Int32;Te" +
				"xtAlign:RightCenter;}\t7{Width:64;Name:\"Description\";Caption:\"Description\";Data" +
				"Type:System.String;TextAlign:LeftCenter;ImageAlign:CenterCenter;}\t";
			this.fg.ExtendLastCol = true;
			this.fg.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fg.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fg.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fg.Location = new System.Drawing.Point(0, 0);
			this.fg.Name = "fg";
			this.fg.Rows.Count = 1;
			this.fg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fg.ShowCursor = true;
			this.fg.ShowErrors = true;
			this.fg.Size = new System.Drawing.Size(534, 263);
			this.fg.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;" +
				"Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:Highli" +
				"ghtText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor" +
				":Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tG" +
				"randTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
				"l2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubto" +
				"tal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fg.TabIndex = 0;
			this.fg.Tree.Column = 2;
			this.fg.DoubleClick += new System.EventHandler(this.fg_DoubleClick);
			this.fg.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fg_AfterSelChange);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNew.Location = new System.Drawing.Point(444, 265);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(28, 28);
			this.btnNew.TabIndex = 14;
			this.btnNew.Tag = "New24";
			this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnNew, "Allows you to add a new Budget Item");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add Budge Item");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(504, 265);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(28, 28);
			this.btnDelete.TabIndex = 15;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Allows you to delete the currently selected budget item(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete Budget Item");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// txtTotal
			// 
			this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtTotal.BackColor = System.Drawing.Color.Gray;
			this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotal.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTotal.ForeColor = System.Drawing.Color.White;
			this.txtTotal.FormatString = "c";
			this.txtTotal.Location = new System.Drawing.Point(173, 267);
			this.txtTotal.Maximum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 0});
			this.txtTotal.Minimum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 -2147483648});
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.ShowButton = false;
			this.txtTotal.TabIndex = 16;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnEdit.Location = new System.Drawing.Point(474, 265);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(28, 28);
			this.btnEdit.TabIndex = 18;
			this.btnEdit.Tag = "Edit24";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.balloonTooltip.SetToolTipText(this.btnEdit, "Allows you to edit the currently selected budget item");
			this.balloonTooltip.SetToolTipTitle(this.btnEdit, "Edit Budget Item");
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// txtHours
			// 
			this.txtHours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.txtHours.BackColor = System.Drawing.Color.Gray;
			this.txtHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHours.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHours.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHours.ForeColor = System.Drawing.Color.White;
			this.txtHours.Location = new System.Drawing.Point(280, 267);
			this.txtHours.Maximum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 0});
			this.txtHours.Minimum = new System.Decimal(new int[] {
																	 -1,
																	 -1,
																	 -1,
																	 -2147483648});
			this.txtHours.Name = "txtHours";
			this.txtHours.ReadOnly = true;
			this.txtHours.ShowButton = false;
			this.txtHours.Size = new System.Drawing.Size(85, 24);
			this.txtHours.TabIndex = 19;
			// 
			// Budgeting
			// 
			this.Controls.Add(this.txtHours);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.fg);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "Budgeting";
			this.Size = new System.Drawing.Size(535, 296);
			this.SizeChanged += new System.EventHandler(this.Budgeting_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			frmAddBudgetItem frmItem = new frmAddBudgetItem(pItemID, true);
			if(frmItem.ShowDialog(this) == DialogResult.OK)
			{
				// Reassigning the same ID reloads the grid so the new item and the updated totals
				// appear.
				ItemID = pItemID;
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The delete runs when confirmations are off, or when they are on and the user answers
			// Yes.
			if((User.ConfirmDeletions 
					&& MessageBox.Show(Parent, "Are you sure you wish to delete this item?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) 
				|| User.ConfirmDeletions == false)
			{
				// Uses the ID of the current row; Delete is only enabled when that row has a
				// non-null ID.
				SQLUtils.ExecuteCmd("DELETE FROM BudgetItems WHERE ID = '" + fg[fg.Row, "ID"].ToString() + "'");
				ItemID = pItemID;
			}
		}

		private void fg_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Check the current row to see if it's one of the budget items, and if so, enable editing and (if allowed) deleting.
			btnDelete.Enabled = fg.Row > 0 && fg[fg.Row,"ID"] != null && pAllowDelete;
			btnEdit.Enabled = fg.Row > 0 && fg[fg.Row,"ID"] != null && (pAllowChange || ConvertEx.ToString(fg[fg.Row,"EnteredByID"]) == User.UserID.ToString());
		}

		private void Budgeting_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps both total boxes 5 pixels below the grid as the grid resizes with the control.
			this.txtTotal.Top = fg.Bottom + 5;
			this.txtHours.Top = this.txtTotal.Top;
		}
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			frmAddBudgetItem frmItem = new frmAddBudgetItem(Common.FGID(ref fg));
			// On OK the grid is reloaded by reassigning the same ID.
			if (frmItem.ShowDialog(this) == DialogResult.OK)
				ItemID = pItemID;
		}

		private void fg_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click edits only when the Edit button is currently enabled, so the same
			// permission checks apply.
			if (btnEdit.Enabled) btnEdit.RaiseClick();
		}
	}
}
