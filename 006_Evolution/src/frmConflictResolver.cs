/*
 * Shows a dialog listing field-level concurrency conflicts, each with the original value, your
 * change and the other user's change, and asks the user to tick which change to keep on each row.
 * Callers add rows with AddConflict before showing the form and read the ticked choices back
 * through GetResults after it closes. On load, each row's height is grown to fit its wrapped text
 * by reaching into the grid's non-public row objects with reflection. Save checks every row before
 * closing, and Cancel closes with no checks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace Evolution
{
	//*****************************************************************
	//  Class: frmConflictResolver
	//
	/// <summary>Resolves concurrency conflicts</summary>
	//*****************************************************************
	public class frmConflictResolver : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgConflicts;
		/// <summary>
		/// Holds the Conflicts table that the grid is bound to and that GetResults hands back, so
		/// caller and grid share the same rows.
		/// </summary>
		private Evolution.Helpers.dsConflicts dsConflicts;
		private System.Windows.Forms.DataGridTextBoxColumn dgcOriginal;
		private System.Windows.Forms.DataGridTextBoxColumn dgcYours;
		private System.Windows.Forms.DataGridTextBoxColumn dgcUsers;
		private System.Windows.Forms.DataGridTableStyle dgsConflicts;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn1;
		private System.Windows.Forms.DataGridBoolColumn dataGridBoolColumn2;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent has to run first, because the binding lookup below needs the grid's
		/// DataSource and DataMember to be set.
		/// </summary>
		public frmConflictResolver()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// disable adding rows to this grid, user should not be able to do this
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dgConflicts.DataSource, dgConflicts.DataMember];
			((DataView)cm.List).AllowNew=false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>Adds a new conflict to the conflict table</summary>
		public void AddConflict(string FieldName, object Original, object Yours, object Theirs)
		{
			// AcceptYours and AcceptTheirs are left unset here for the user to tick; row heights
			// are sized once at load, so rows should be added before the form is shown.
			System.Data.DataRow dr = dsConflicts.Conflicts.NewRow();
			dr["FieldName"]=FieldName;
			dr["OriginalValue"]=Original;
			dr["YourChange"]=Yours;
			dr["TheirChange"]=Theirs;
			dsConflicts.Conflicts.Rows.Add(dr);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConflictResolver));
			this.dgConflicts = new System.Windows.Forms.DataGrid();
			this.dsConflicts = new Evolution.Helpers.dsConflicts();
			this.dgsConflicts = new System.Windows.Forms.DataGridTableStyle();
			this.dgcOriginal = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcYours = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcUsers = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
			this.dataGridBoolColumn2 = new System.Windows.Forms.DataGridBoolColumn();
			this.lblNote = new System.Windows.Forms.Label();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.dgConflicts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConflicts)).BeginInit();
			this.SuspendLayout();
			this.dgConflicts.AlternatingBackColor = System.Drawing.Color.Gainsboro;
			this.dgConflicts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dgConflicts.CaptionVisible = false;
			this.dgConflicts.DataMember = "Conflicts";
			this.dgConflicts.DataSource = this.dsConflicts;
			this.dgConflicts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgConflicts.Location = new System.Drawing.Point(2, 52);
			this.dgConflicts.Name = "dgConflicts";
			this.dgConflicts.ParentRowsVisible = false;
			this.dgConflicts.PreferredColumnWidth = 150;
			this.dgConflicts.RowHeadersVisible = false;
			this.dgConflicts.Size = new System.Drawing.Size(546, 200);
			this.dgConflicts.TabIndex = 0;
			this.dgConflicts.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dgsConflicts});
			this.dsConflicts.DataSetName = "dsConflicts";
			this.dsConflicts.Locale = new System.Globalization.CultureInfo("en-US");
			this.dgsConflicts.DataGrid = this.dgConflicts;
			this.dgsConflicts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											this.dgcOriginal,
																											this.dgcYours,
																											this.dgcUsers,
																											this.dataGridBoolColumn1,
																											this.dataGridBoolColumn2});
			this.dgsConflicts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgsConflicts.MappingName = "Conflicts";
			this.dgsConflicts.RowHeadersVisible = false;
			this.dgcOriginal.Format = "";
			this.dgcOriginal.FormatInfo = null;
			this.dgcOriginal.HeaderText = "Original Value";
			this.dgcOriginal.MappingName = "OriginalValue";
			this.dgcOriginal.Width = 125;
			this.dgcYours.Format = "";
			this.dgcYours.FormatInfo = null;
			this.dgcYours.HeaderText = "Your Change";
			this.dgcYours.MappingName = "YourChange";
			this.dgcYours.Width = 125;
			this.dgcUsers.Format = "";
			this.dgcUsers.FormatInfo = null;
			this.dgcUsers.HeaderText = "User\'s Change";
			this.dgcUsers.MappingName = "TheirChange";
			this.dgcUsers.Width = 125;
			this.dataGridBoolColumn1.FalseValue = false;
			this.dataGridBoolColumn1.HeaderText = "Accept Your\'s";
			this.dataGridBoolColumn1.MappingName = "AcceptYours";
			this.dataGridBoolColumn1.NullValue = ((object)(resources.GetObject("dataGridBoolColumn1.NullValue")));
			this.dataGridBoolColumn1.TrueValue = true;
			this.dataGridBoolColumn1.Width = 75;
			this.dataGridBoolColumn2.FalseValue = false;
			this.dataGridBoolColumn2.HeaderText = "Accept User\'s";
			this.dataGridBoolColumn2.MappingName = "AcceptTheirs";
			this.dataGridBoolColumn2.NullValue = ((object)(resources.GetObject("dataGridBoolColumn2.NullValue")));
			this.dataGridBoolColumn2.TrueValue = true;
			this.dataGridBoolColumn2.Width = 75;
			this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblNote.Location = new System.Drawing.Point(8, 8);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(537, 39);
			this.lblNote.TabIndex = 1;
			this.lblNote.Text = "You and another user have made changes to the same information at the same time." +
				"  For each item, please decide if you wish to keep your changes or their changes. " +
				"When complete click Save to have your selections processed. Clicking cancel will" +
				" discard all of your changes.";
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnSave.DisabledIcon")));
			this.btnSave.Icon = ((System.Drawing.Icon)(resources.GetObject("btnSave.Icon")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(395, 255);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 38);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DisabledIcon = ((System.Drawing.Icon)(resources.GetObject("btnCancel.DisabledIcon")));
			this.btnCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icon")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(474, 255);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 38);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(549, 295);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.dgConflicts);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmConflictResolver";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Resolve Conflicts";
			this.Load += new System.EventHandler(this.frmConflictResolver_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgConflicts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConflicts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// check that one is selected per line
			bool FoundError = false;
			bool UserConflicts = false;
			// Commits any checkbox edit still pending in the grid, so the loop below sees the
			// user's last click.
			this.dgConflicts.BindingContext[dgConflicts.DataSource,dgConflicts.DataMember].EndCurrentEdit();
			foreach(DataRow dr in dsConflicts.Conflicts.Rows)
			{
				// A row with neither box ticked is flagged. A row with both ticked falls to the
				// else branch and counts as keeping your change.
				if(!Convert.ToBoolean(dr["AcceptYours"]) && 
					!Convert.ToBoolean(dr["AcceptTheirs"]))
				{
					FoundError=true;
					dr.RowError="You must select whether to use your change or the other user's change.";
				}
				else if(Convert.ToBoolean(dr["AcceptYours"]))
				{
					UserConflicts=true;
				}
			}
			if(FoundError)
			{
				// The dialog stays open so the user can fix the flagged rows.
				return;
			}
			// Gives OK only if at least one row keeps your change. If all three rows take the
			// other user's change, the result is Cancel, the same as the Cancel button.
			if(UserConflicts)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmConflictResolver_Load(object sender, System.EventArgs e)
		{
			int Rows=dsConflicts.Conflicts.Rows.Count;
			Graphics g = Graphics.FromHwnd(dgConflicts.Handle);
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			//get the grid DataGridRow buffer so we can store the height so the DataGrid doesn't try to HitTest each row
			MethodInfo mi = dgConflicts.GetType().GetMethod("get_DataGridRows",BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
			// Calls the grid's non-public row getter. Only DataGridRelationshipRow entries are
			// kept, and the loop below pairs entry i with table row i.
			Array dgRows=(Array)mi.Invoke(dgConflicts, null);
			ArrayList mydgRows = new ArrayList();
			foreach(object o in dgRows)
			{
				if(o.ToString().EndsWith("DataGridRelationshipRow"))
				{
					mydgRows.Add(o);
				}
			}
			// measure how much room each string takes in it's grid cell and use to decide if we need another line
			for(int i=0;i<Rows;i++)
			{
				int max = 0;
				// Measures the three text cells, wrapping at each column's width (125). For
				// heights of 13, 26 and 13 the tallest is 26, plus 8 pixels of padding gives 34.
				max = Convert.ToInt32(g.MeasureString(dgConflicts[i,0].ToString(),dgConflicts.Font,dgConflicts.TableStyles["Conflicts"].GridColumnStyles["OriginalValue"].Width,format).Height);
				max = Math.Max(max,Convert.ToInt32(g.MeasureString(dgConflicts[i,1].ToString(),dgConflicts.Font,dgConflicts.TableStyles["Conflicts"].GridColumnStyles["YourChange"].Width,format).Height));
				max = Math.Max(max,Convert.ToInt32(g.MeasureString(dgConflicts[i,2].ToString(),dgConflicts.Font,dgConflicts.TableStyles["Conflicts"].GridColumnStyles["TheirChange"].Width,format).Height));
				max = max + 8;
				PropertyInfo pi = mydgRows[i].GetType().GetProperty("Height");
				pi.SetValue(mydgRows[i],max,null);
			}
			g.Dispose();
			// Repaints so the new row heights take effect.
			dgConflicts.Invalidate();
		}

		/// <summary>Gets the results of the conflict results</summary>
		public System.Data.DataTable GetResults()
		{
			// Returns the live table, including the user's Accept choices, so it should be read
			// after the dialog closes.
			return dsConflicts.Conflicts;
		}
	}
}
