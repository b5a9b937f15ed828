/*
 * A list-and-detail base form: the grid holds one row per record, keyed by a hidden Guid "ID"
 * column, with row 0 as the header. A selection change first asks ValidateRecord, then calls
 * GetData, which derived forms override. GetData defaults to the tabs_SelectedIndexChanged hook,
 * where derived classes redraw the current tab. Adding and deleting ask for confirmation when the
 * user settings request it, then update the data binding, the grid rows and the "(n Found)"
 * caption together. Changing tabs, closing or deactivating the form is held back while
 * ValidateRecord returns false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using C1.Win.C1FlexGrid;

using Evolution;

namespace Evolution.Windows
{
	public class frmDefaultForm : frmBaseForm
	{
		protected C1.Win.C1FlexGrid.C1FlexGrid fgList;
		protected Caltanex.HiButton btnDelete;
		protected Caltanex.HiButton btnNew;
		protected Caltanex.HiButton btnPrint;
		protected Caltanex.XPTabControl tabs;

		//****************************************************************
		// Class Variables
		//****************************************************************
		protected string ItemType = string.Empty;

		private System.ComponentModel.Container components = null;

		public frmDefaultForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		//****************************************************************
		// GetData - This function is useful for building the screen's
		//						 information based on the selected data element.  Each
		//						 derived class should implement the appropriate
		//						 implementation of the function.
		//****************************************************************
		protected virtual void GetData()
		{
			// Without an override, GetData just reruns the tab hook with a null sender, so the
			// current tab is redrawn for the new record.
			tabs_SelectedIndexChanged(null, EventArgs.Empty);
		}

		protected virtual void tabs_SelectedIndexChanged(object sender, EventArgs e)
		{}

		public void RefreshData()
		{
			tabs_SelectedIndexChanged(null, EventArgs.Empty);
		}

		//****************************************************************
		// FillData - This function is called whenever the grid data
		//						needs to be displayed and loads the
		//						record of the selected row, displaying its
		//						information on the GUI each time
		//						this function is called.
		//****************************************************************
		protected bool FillData()
		{
			// Row 0 is the fixed header, so a Row below 1 means no record is selected. Searching
			// is true while UpdateList moves to a newly added row, so that move loads nothing
			// here.
			if(fgList.Row < 1 || Searching) return false;

			try
			{
				// The cast throws if the cell holds no Guid, and the catch then reports false
				// instead of loading anything.
				ID = (Guid)fgList[fgList.Row, "ID"];
				dataBinding.ID = ID;

				this.SetSecurity(false);
				this.tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
				return true;
			}
			catch
			{
				return false;
			}
		}

		protected bool DeleteItem()
		{
			// A null key skips the permission check entirely.
			return DeleteItem(null);
		}

		protected bool DeleteItem(string SecurityKey)
		{
			// Check the permissions of the item to delete before attempting the delete
			if(SecurityKey != null && SecurityKey != string.Empty && !Common.ReturnSecurityPermission(SecurityKey))
			{
				MessageBox.Show(this, "You do not have permission to delete this type of Item.");
				return false;
			}

			try
			{
				// The prompt appears only when ConfirmDeletions is set; otherwise the delete runs
				// without asking.
				if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this " + ItemType + "?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
				{
					dataBinding.Delete();
					// The steps run in this order: the record is deleted, ID is cleared, and the
					// grid row is removed. The caption is then recounted and GetData refreshes
					// whatever row the grid now selects. If Delete throws, none of the later steps
					// run and the grid row stays.
					ID = Guid.Empty;

					fgList.Rows.Remove(fgList.Row);
					UpdateCaption();
					GetData();
					ClearErrors(this);
					Changed = false;
					return true;
				}
				else
					return false;
			}
			catch(Exception tException)
			{
				MessageBox.Show(this, "There was an error attempting to delete the current " + ItemType + " from the database. Please close the current window, reopen it and try again.\nIf the problem persists contact technical support with the error reported below:\nTechnical Error: " + tException.Message);
				return false;
			}
		}

		protected bool AddItem(ref DataRow row, string DisplayField, object Value)
		{
			//Check to see if the user is for sure wanting to do this thing
			if((User.ConfirmAdditions && MessageBox.Show(this, "Are you sure you wish to add a new " + ItemType + "?", "Addition Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmAdditions)
			{
				// Now execute the advanced stuff
				if(this.tabs.TabPages.Count > 0) this.tabs.SelectedTab = this.tabs.TabPages[0];

				row["ID"] = Guid.NewGuid();
				try
				{
					// Setting a column the table does not have throws, so tables without a
					// Modified column are still accepted.
					row["Modified"] = DateTime.UtcNow;
				}
				catch{}
				row[DisplayField] = Value;

				// The grid gets the new row and selects it before ID is assigned here.
				this.UpdateList((Guid)row["ID"], DisplayField, Value);
				ID = (Guid)row["ID"];
				Changed = true;
				return true;
			}

			return false;
		}

		protected bool AddItem(Caltanex.FieldValuePair[] DefaultValues, string DisplayField)
		{
			//Check to see if the user is for sure wanting to do this thing
			if((User.ConfirmAdditions && MessageBox.Show(this, "Are you sure you wish to add a new " + ItemType + "?", "Addition Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmAdditions)
			{
				// Now execute the advanced stuff
				if(this.tabs.TabPages.Count > 0) this.tabs.SelectedTab = this.tabs.TabPages[0];

				dataBinding.AddNew(DefaultValues);
				ID = (Guid)dataBinding.ID;

				this.UpdateList(ID, DisplayField, dataBinding.GetField(DisplayField));
				Changed = true;
				// Only this overload sets isNew; the DataRow overload leaves it unchanged.
				isNew = true;
				return true;
			}

			return false;
		}

		private void UpdateList(Guid ID, string FieldName, Object FieldValue)
		{
			this.Searching = true;

			fgList.Rows.Add();
			// Rows.Add appends at the end, so Rows.Count - 1 is the new row's index, and selecting
			// it raises the row-change events.
			fgList[fgList.Rows.Count - 1, "ID"] = ID;
			fgList.Row = fgList.Rows.Count - 1;

			// With a null FieldName, only the hidden ID cell is filled.
			if(FieldName != null)
				fgList[fgList.Row, FieldName] = FieldValue;

			UpdateCaption();
			this.SetSecurity();
			this.Searching = false;
		}

		protected virtual void UpdateCaption()
		{
			UpdateCaption(true);
		}

		protected virtual void UpdateCaption(bool EnableDisable)
		{
			// The text from the first "(" onward is replaced. For example, "Customers (3 Found)"
			// with 5 grid rows becomes "Customers (4 Found)", because the header row is not
			// counted.
			if(this.Text.IndexOf("(") != -1)
				this.Text = this.Text.Substring(0, this.Text.IndexOf("(")).Trim() + " (" + (fgList.Rows.Count - 1).ToString() + " Found)";
			else
				this.Text = this.Text + " (" + (fgList.Rows.Count - 1).ToString() + " Found)";

			bool EnabledDisabledValue = true;
			// Fewer than 2 rows means only the header is left. Delete and Print are then disabled
			// directly.
			if(fgList.Rows.Count < 2)
			{
				EnabledDisabledValue = false;
				btnDelete.Enabled = false;
				btnPrint.Enabled = false;
			}else
                EnabledDisabledValue = true;

			//Set all controls to enable or disable
			if(EnableDisable)
			{
				this.SuspendLayout();
				this.EnableDisable(this, EnabledDisabledValue);
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Walks the controls recursively. A control that matches the container test is only
		/// searched, never locked itself. TextBoxes become read-only and are shown in grey and
		/// white. Editors and grids lose editing, labels are left alone, and every other control is
		/// disabled. The combo-box button is hidden only for controls that also pass the TextBox
		/// test.
		/// </summary>
		protected void LockControls(Control Parent)
		{
			foreach(Control ctl in Parent.Controls)
			{
				if(ctl is ContainerControl || ctl is Panel || ctl is ScrollableControl || ctl is GroupBox)
				{
					LockControls(ctl);
				}
				else if(ctl is TextBox)
				{
					((TextBox)ctl).ReadOnly = true;
					ctl.BackColor = Color.Gray;
					ctl.ForeColor = Color.White;
					if(ctl is Caltanex.ComboBoxBaseEx)
					   ((Caltanex.ComboBoxBaseEx)ctl).ShowButton = false;
				}
				else if(ctl is Caltanex.HTMLEditor)
					((Caltanex.HTMLEditor)ctl).EditMode = false;
				else if(ctl is C1.Win.C1FlexGrid.C1FlexGrid)
					((C1.Win.C1FlexGrid.C1FlexGrid)ctl).AllowEditing = false;
				else if(!(ctl is Label))
					ctl.Enabled = false;
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fgList = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.btnPrint = new Caltanex.HiButton();
			this.tabs = new Caltanex.XPTabControl();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.SuspendLayout();
			//
			// fgList
			//
			this.fgList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgList.AllowEditing = false;
			this.fgList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)));
			this.fgList.AutoResize = false;
			this.fgList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgList.ColumnInfo = "1,0,0,0,0,105,Columns:0{Width:23;Name:\"ID\";Visible:False;DataType:System.Guid;}" +
				"\t";
			this.fgList.ExtendLastCol = true;
			this.fgList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgList.Location = new System.Drawing.Point(3, 3);
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgList.ShowErrors = true;
			this.fgList.Size = new System.Drawing.Size(201, 363);
			this.fgList.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 10pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gains" +
				"boro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark" +
				",Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackCol" +
				"or:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackC" +
				"olor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Bla" +
				"ck;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
				"total1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlD" +
				"arkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\t");
			this.fgList.TabIndex = 6;
			this.fgList.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_BeforeRowColChange);
			this.fgList.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgList_AfterRowColChange);
			//
			// btnDelete
			//
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Small;
			this.btnDelete.Location = new System.Drawing.Point(42, 368);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(36, 36);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Tag = "Delete32";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			//
			// btnNew
			//
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Small;
			this.btnNew.Location = new System.Drawing.Point(3, 368);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(36, 36);
			this.btnNew.TabIndex = 8;
			this.btnNew.Tag = "New32";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			//
			// btnPrint
			//
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrint.AutoSize = Caltanex.AutoSizeTypes.Small;
			this.btnPrint.Location = new System.Drawing.Point(81, 368);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(36, 36);
			this.btnPrint.TabIndex = 10;
			this.btnPrint.Tag = "Print32";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
				"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			//
			// tabs
			//
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.HotTrack = true;
			this.tabs.Location = new System.Drawing.Point(207, 4);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = -1;
			this.tabs.Size = new System.Drawing.Size(414, 400);
			this.tabs.TabIndex = 11;
			this.tabs.BeforeSelectedIndexChanged += new System.ComponentModel.CancelEventHandler(this.tabs_BeforeSelectedIndexChanged);
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			//
			// frmDefaultForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(623, 406);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.fgList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmDefaultForm";
			this.Text = "Default Form";
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#region Default EventHandlers

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The designer skips the caption and control toggling.
			if(!this.DesignMode) this.UpdateCaption();

		}

		protected override void OnDeactivate(EventArgs e)
		{
			// The base Deactivate is not called while the record fails validation.
			if(this.ValidateRecord(this.tabs.SelectedTab))
				base.OnDeactivate (e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);

			if(e.Control && e.KeyCode == Keys.N)
			{
				// Ctrl+N acts as a click on the New button.
				this.btnNew.RaiseClick();
			}
		}

		private void fgList_AfterRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			GetData();
		}

		private void fgList_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			// Cancelling here keeps the old row selected, and AfterRowColChange (and so GetData)
			// does not run.
			e.Cancel = !this.ValidateRecord(this.tabs.SelectedTab);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);

			// The validation result replaces any Cancel value set by handlers raised in
			// base.OnClosing.
			e.Cancel = !this.ValidateRecord(this.tabs.SelectedTab);
		}

		protected virtual void fg_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			Changed = true;
		}

		protected override void OnActivated(EventArgs e)
		{
			// Returning before the base call means Activated is not raised for a form that is
			// disposing or hidden.
			if(this.Disposing || !this.Visible)
				return;

			base.OnActivated (e);

			try
			{
				// Any exception from the derived tab refresh is discarded during activation.
				this.tabs_SelectedIndexChanged(null, EventArgs.Empty);
			}
			catch{}
		}

		private void tabs_BeforeSelectedIndexChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Outside these conditions the tab change is always allowed.
			if(!this.Disposing && this.Visible && !this.DesignMode)
				e.Cancel = !this.ValidateRecord(this.tabs.SelectedTab);
		}
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			Print();
		}
		#endregion
	}
}
