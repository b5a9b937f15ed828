/*
 * Lists profiles by name in a grid, filling it from the Profiles table when the form is built, and
 * edits the selected profile's name, HTML Today template and default contact owner type. GetData
 * loads the bound record and sets the radio buttons from ContactOwnerType. ValidateRecord checks
 * the name, writes the radio choice back as 0 or 1 and saves through the inherited UpdateRecord. A
 * new profile is added only after the current one validates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Caltanex;

namespace Evolution
{
	public class frmProfiles : Evolution.Windows.frmDefaultForm
	{
		private Caltanex.Panel pnlLayout;
		private Caltanex.Panel pnlDefaults;
		private System.Windows.Forms.Label label1;
		private Caltanex.TextBoxEx txtName;
		private System.Data.SqlClient.SqlDataAdapter daResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private frmProfilesDs frmProfilesDs;
		private Evolution.User_Controls.HTMLSourceEditor htmlTemplate;
		private Caltanex.Panel pnlTypeDefault;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rSalesRep;
		private System.Windows.Forms.RadioButton rBDCRep;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmProfiles()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// The fill must follow InitializeComponent, which gives the adapter its select command
			// and its Profiles table mapping.
			daResults.Fill(this.frmProfilesDs.Profiles);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			bool error = false;

			// When base validation fails, the record is dropped as unchanged and true is returned,
			// so callers such as btnNew_Click still go on.
			if(!base.ValidateRecord(curTabPage))
			{
				this.Changed = false;
				return(true);
			}

			// A nested call during validation returns false at once; the finally block clears the
			// flag on every exit path.
			if(this.isValidating) return(false);
			this.isValidating = true;

			try
			{
				// Only an exactly empty name is rejected; a name of spaces passes.
				if(this.txtName.Text == string.Empty)
				{
					this.errorProvider.SetError(this.txtName, "You must enter a valid profile name.");
					error = true;
				}
				else
				{
					this.errorProvider.SetError(this.txtName, string.Empty);
				}
				switch(curTabPage.Name)
				{
					case "pnlLayout":
						break;
				}

				if(error) return false;

				// Sales Rep is stored as 0 and BDC Rep as 1, the values GetData reads back.
				if(rSalesRep.Checked)
				{
					this.dataBinding["ContactOwnerType"] = 0;
				}
				else
				{
					this.dataBinding["ContactOwnerType"] = 1;
				}

				// UpdateRecord returning false leaves Changed set, so isNew keeps its value and the
				// record is still treated as unsaved.
				this.Changed = !this.UpdateRecord();
				// isNew stays true only until a save succeeds.
				this.isNew = this.isNew && this.Changed;

				return !this.Changed;
			}
			finally
			{
				this.isValidating = false;
			}
		}

		protected override void GetData()
		{
			// If FillData reports false, the radio buttons keep their current state.
			if(!base.FillData()) return;

			// Any nonzero value, such as 2, selects BDC Rep.
			if(Caltanex.ConvertEx.ToInt(this.dataBinding["ContactOwnerType"]) == 0)
			{
				this.rSalesRep.Checked = true;
			}
			else
			{
				this.rBDCRep.Checked = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProfiles));
			this.pnlLayout = new Caltanex.Panel();
			this.htmlTemplate = new Evolution.User_Controls.HTMLSourceEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlDefaults = new Caltanex.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlTypeDefault = new Caltanex.Panel();
			this.rSalesRep = new System.Windows.Forms.RadioButton();
			this.rBDCRep = new System.Windows.Forms.RadioButton();
			this.txtName = new Caltanex.TextBoxEx();
			this.daResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.frmProfilesDs = new Evolution.frmProfilesDs();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlLayout.SuspendLayout();
			this.pnlDefaults.SuspendLayout();
			this.pnlTypeDefault.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.frmProfilesDs)).BeginInit();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "2,0,0,0,0,105,Columns:0{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid" +
				";}\t1{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}" +
				"\t";
			this.fgList.DataSource = this.frmProfilesDs.Profiles;
			this.fgList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(201, 454);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(42, 459);
			this.btnDelete.Name = "btnDelete";
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(3, 459);
			this.btnNew.Name = "btnNew";
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(81, 459);
			this.btnPrint.Name = "btnPrint";
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
				"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlLayout);
			this.tabs.Controls.Add(this.pnlDefaults);
			this.tabs.Location = new System.Drawing.Point(207, 34);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedTab = this.pnlLayout;
			this.tabs.Size = new System.Drawing.Size(631, 461);
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
															   this.pnlLayout,
															   this.pnlDefaults});
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Profiles";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// pnlLayout
			// 
			this.pnlLayout.Controls.Add(this.htmlTemplate);
			this.pnlLayout.Controls.Add(this.label1);
			this.pnlLayout.Location = new System.Drawing.Point(2, 18);
			this.pnlLayout.Name = "pnlLayout";
			this.pnlLayout.Size = new System.Drawing.Size(627, 441);
			this.pnlLayout.TabIndex = 0;
			this.pnlLayout.Text = "Layout";
			this.pnlLayout.ThemeAware = true;
			// 
			// htmlTemplate
			// 
			this.htmlTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.htmlTemplate.Body = "";
			this.dataBinding.SetControlProperty(this.htmlTemplate, "HTML");
			this.dataBinding.SetDataField(this.htmlTemplate, "TodayTemplate");
			this.htmlTemplate.HTML = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">
<HTML><HEAD>
<META http-equiv=Content-Type content=""text/html; charset=unicode"">
<META content=""MSHTML 6.00.2900.2180"" name=GENERATOR></HEAD>
<BODY></BODY></HTML>
";
            this.htmlTemplate.Location = new System.Drawing.Point(4, 39);
            this.htmlTemplate.Name = "htmlTemplate";
            this.htmlTemplate.Size = new System.Drawing.Size(623, 401);
            this.htmlTemplate.TabIndex = 1;
            this.htmlTemplate.UserChanged += new System.EventHandler(this.ChangeEvent);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(615, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please use the HTML editor below to configure how you wish the profile\'s Today pag" +
				"e to display.  Please refer to the help file for tags to include special content" +
				" such as Search boxes, Tasks and Appointments";
            // 
            // pnlDefaults
            // 
            this.pnlDefaults.Controls.Add(this.label2);
            this.pnlDefaults.Controls.Add(this.pnlTypeDefault);
            this.pnlDefaults.Location = new System.Drawing.Point(2, 18);
            this.pnlDefaults.Name = "pnlDefaults";
            this.pnlDefaults.Size = new System.Drawing.Size(627, 441);
            this.pnlDefaults.TabIndex = 1;
            this.pnlDefaults.Text = "Defaults";
            this.pnlDefaults.ThemeAware = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Default Contact Owner Type";
            // 
            // pnlTypeDefault
            // 
            this.pnlTypeDefault.BackColor = System.Drawing.Color.Transparent;
            this.pnlTypeDefault.Controls.Add(this.rSalesRep);
            this.pnlTypeDefault.Controls.Add(this.rBDCRep);
            this.pnlTypeDefault.Location = new System.Drawing.Point(5, 24);
            this.pnlTypeDefault.Name = "pnlTypeDefault";
            this.pnlTypeDefault.Size = new System.Drawing.Size(128, 42);
            this.pnlTypeDefault.TabIndex = 0;
            this.pnlTypeDefault.Text = "panel1";
            this.pnlTypeDefault.ThemeAware = true;
            // 
            // rSalesRep
            // 
            this.rSalesRep.Checked = true;
            this.rSalesRep.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rSalesRep.Location = new System.Drawing.Point(6, 2);
            this.rSalesRep.Name = "rSalesRep";
            this.rSalesRep.Size = new System.Drawing.Size(104, 18);
            this.rSalesRep.TabIndex = 0;
            this.rSalesRep.TabStop = true;
            this.rSalesRep.Text = "Sales Rep";
            this.rSalesRep.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // rBDCRep
            // 
            this.rBDCRep.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rBDCRep.Location = new System.Drawing.Point(6, 19);
            this.rBDCRep.Name = "rBDCRep";
            this.rBDCRep.Size = new System.Drawing.Size(104, 18);
            this.rBDCRep.TabIndex = 0;
            this.rBDCRep.Text = "BDC Rep";
            this.rBDCRep.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Caption = "Name";
            this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.txtName, "Text");
            this.dataBinding.SetDataField(this.txtName, "Name");
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtName.Location = new System.Drawing.Point(252, 4);
            this.txtName.MaxLength = 75;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(368, 24);
            this.txtName.TabIndex = 12;
            this.txtName.Text = "";
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // daResults
            // 
            this.daResults.SelectCommand = this.sqlSelectCommand1;
            this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "Profiles", new System.Data.Common.DataColumnMapping[] {
																																																			 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			 new System.Data.Common.DataColumnMapping("Name", "Name")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM Profiles ORDER BY Name";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// frmProfilesDs
			// 
			this.frmProfilesDs.DataSetName = "frmProfilesDs";
			this.frmProfilesDs.Locale = new System.Globalization.CultureInfo("en-CA");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(840, 497);
			this.Controls.Add(this.txtName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmProfiles";
			this.Text = "Profiles";
			this.Load += new System.EventHandler(this.frmProfiles_Load);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlLayout.ResumeLayout(false);
			this.pnlDefaults.ResumeLayout(false);
			this.pnlTypeDefault.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.frmProfilesDs)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			base.tabs_SelectedIndexChanged (sender, e);
			
			// Help is shown only when the Layout tab is selected.
			switch(this.tabs.SelectedTab.Name)
			{
				case "pnlLayout":
					Program.ShowHelp(new Guid("{F94C0C7D-6532-44C3-8C1B-7C58926FF7F4}"));
					break;
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The profile named "New" is added only if the current record validates and saves.
			if(!this.ValidateRecord(this.tabs.SelectedTab)) return;
			this.AddItem(new FieldValuePair[] { new FieldValuePair("Name", "New") }, "Name");
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteItem();
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			// This copies the edited name into the list row, when a profile is selected, so the grid
			// shows it before the list is refilled.
			if(this.fgList.Row > 0)
				this.fgList[this.fgList.Row, "Name"] = this.txtName.Text;
		}

		private void frmProfiles_Load(object sender, System.EventArgs e)
		{
			GetData();
		}
	}
}
