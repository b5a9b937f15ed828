/*
 * Opens an XtraReport for editing. LoadTree fills a tree whose node Tags hold the report and each
 * of its controls, and the selected Tag goes to the property grid, which changes that live object
 * directly. Preview renders the edited object as it stands. Save and Save As require a name and
 * then call SaveLayout. SaveLayout writes back to the report the ID it used, so later Saves update
 * that same row.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraReports.UI;
using Evolution.Reports.BaseReports;

namespace Evolution.Reports
{
	/// <summary>
	/// Edits a report's layout: its bands and controls in a tree, the selected one's properties in a grid and a
	/// preview. Save and Save As keep the layout (SaveState) in CustomReports, where rptBaseReport reads it back
	/// with LoadState.
	/// </summary>
	public class frmReportDesigner : System.Windows.Forms.Form
	{
		/// <summary>
		/// The report being edited; every tree node's Tag points into it, and SaveLayout serializes
		/// it.
		/// </summary>
		private XtraReport rpt													= null;
		private System.Windows.Forms.TreeView tvLayout;
		private System.Windows.Forms.PropertyGrid pgProperties;
		private System.Windows.Forms.Splitter splitter;
		private DevExpress.XtraPrinting.Control.PrintControl printControl;
		private System.Windows.Forms.ToolBar tbDesigner;
		private System.Windows.Forms.ToolBarButton btnSave;
		private System.Windows.Forms.ToolBarButton btnSaveAs;
		private System.Windows.Forms.ToolBarButton btnPreview;
		private System.Windows.Forms.Panel pnlName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chkOverride;

		public frmReportDesigner(XtraReport Report)
		{
			InitializeComponent();
			this.rpt		= Report;

			// Only an rptBaseReport carries a CustomReportID. Any other report, or one with no
			// custom row yet, opens with a blank name, and its first Save inserts a new row.
			rptBaseReport Base	= rpt as rptBaseReport;
			if(Base != null && Base.CustomReportID != Guid.Empty)
			{
				txtName.Text		= SQLUtils.StringValue("CustomReports", "Name", Base.CustomReportID);
				chkOverride.Checked	= SQLUtils.BoolValue("CustomReports", "Override", Base.CustomReportID);
			}
			LoadTree();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tvLayout = new System.Windows.Forms.TreeView();
			this.pgProperties = new System.Windows.Forms.PropertyGrid();
			this.splitter = new System.Windows.Forms.Splitter();
			this.printControl = new DevExpress.XtraPrinting.Control.PrintControl();
			this.tbDesigner = new System.Windows.Forms.ToolBar();
			this.btnSave = new System.Windows.Forms.ToolBarButton();
			this.btnSaveAs = new System.Windows.Forms.ToolBarButton();
			this.btnPreview = new System.Windows.Forms.ToolBarButton();
			this.pnlName = new System.Windows.Forms.Panel();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.chkOverride = new System.Windows.Forms.CheckBox();
			this.pnlName.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbDesigner
			// 
			this.tbDesigner.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						  this.btnSave,
																						  this.btnSaveAs,
																						  this.btnPreview});
			this.tbDesigner.ShowToolTips = true;
			this.tbDesigner.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbDesigner.Name = "tbDesigner";
			this.tbDesigner.ButtonClick += new ToolBarButtonClickEventHandler(tbDesigner_ButtonClick);
			this.btnSave.Text = "Save";
			this.btnSave.ToolTipText = "Save the layout of this custom report";
			this.btnSaveAs.Text = "Save As";
			this.btnSaveAs.ToolTipText = "Save the layout as a new custom report";
			this.btnPreview.Text = "Preview";
			// 
			// pnlName
			// 
			this.pnlName.Controls.Add(this.chkOverride);
			this.pnlName.Controls.Add(this.txtName);
			this.pnlName.Controls.Add(this.lblName);
			this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlName.Name = "pnlName";
			this.pnlName.Size = new System.Drawing.Size(790, 28);
			this.lblName.Location = new System.Drawing.Point(4, 7);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 16);
			this.lblName.Text = "Report Name:";
			this.txtName.Location = new System.Drawing.Point(88, 4);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(240, 21);
			this.chkOverride.Location = new System.Drawing.Point(340, 4);
			this.chkOverride.Name = "chkOverride";
			this.chkOverride.Size = new System.Drawing.Size(300, 20);
			this.chkOverride.Text = "Use this layout for the report in this division";
			// 
			// tvLayout
			// 
			this.tvLayout.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvLayout.HideSelection = false;
			this.tvLayout.Name = "tvLayout";
			this.tvLayout.Size = new System.Drawing.Size(200, 500);
			this.tvLayout.AfterSelect += new TreeViewEventHandler(tvLayout_AfterSelect);
			// 
			// pgProperties
			// 
			this.pgProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.pgProperties.Name = "pgProperties";
			this.pgProperties.Size = new System.Drawing.Size(260, 500);
			this.pgProperties.PropertyValueChanged += new PropertyValueChangedEventHandler(pgProperties_PropertyValueChanged);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter.Name = "splitter";
			// 
			// printControl
			// 
			this.printControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printControl.Name = "printControl";
			// 
			// frmReportDesigner
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(790, 554);
			this.Controls.Add(this.printControl);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.pgProperties);
			this.Controls.Add(this.tvLayout);
			this.Controls.Add(this.pnlName);
			this.Controls.Add(this.tbDesigner);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmReportDesigner";
			this.Text = "Report Designer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pnlName.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Local Methods

		private void LoadTree()
		{
			tvLayout.BeginUpdate();
			tvLayout.Nodes.Clear();
			// The root node is tagged with the report itself, so selecting it shows the
			// report-level properties.
			TreeNode Root	= tvLayout.Nodes.Add(rpt.GetType().Name);
			Root.Tag		= rpt;
			for(int i = 0; i < rpt.Bands.Count; i++)
			{
				AddNode(Root, rpt.Bands[i]);
			}
			Root.ExpandAll();
			tvLayout.EndUpdate();
		}

		private void AddNode(TreeNode Parent, XRControl Control)
		{
			// Recurses through each control's Controls, so nested controls appear under their band
			// or container.
			TreeNode tn	= Parent.Nodes.Add(NodeText(Control));
			tn.Tag		= Control;
			for(int i = 0; i < Control.Controls.Count; i++)
			{
				AddNode(tn, Control.Controls[i]);
			}
		}

		private string NodeText(XRControl Control)
		{
			// Unnamed controls show their type name instead of an empty node.
			return (Control.Name == string.Empty ? Control.GetType().Name : Control.Name);
		}

		/// <summary>
		/// Keeps the layout in the report's custom report (a new one when AsNew or when the report has none yet) and
		/// returns its ID.
		/// </summary>
		public Guid SaveLayout(bool AsNew)
		{
			rptBaseReport	Base		= rpt as rptBaseReport;
			Guid			ID			= (Base != null ? Base.CustomReportID : Guid.Empty);
			MemoryStream	stmLayout	= new MemoryStream();
			string			SQL;

			rpt.SaveState(stmLayout);
			if(AsNew == true || ID == Guid.Empty)
			{
				ID		= Guid.NewGuid();
				SQL		= "INSERT INTO CustomReports (ID, ModifiedByID, CompanyDivisionID, Name, Override, Report, SelectedTemplate, UserID) VALUES (@ID, @UserID, @CompanyDivisionID, @Name, @Override, @Report, @SelectedTemplate, @UserID)";
			}
			else
			{
				// The UPDATE leaves CompanyDivisionID, SelectedTemplate and UserID as they were
				// first inserted.
				SQL		= "UPDATE CustomReports SET Modified = GETUTCDATE(), ModifiedByID = @UserID, Name = @Name, Override = @Override, Report = @Report WHERE ID = @ID";
			}

			using(SqlConnection con = SQLUtils.Connection)
			{
				SqlCommand cmd	= new SqlCommand(SQL, con);
				cmd.Parameters.AddWithValue("@ID", ID);
				cmd.Parameters.AddWithValue("@UserID", User.UserID);
				cmd.Parameters.AddWithValue("@CompanyDivisionID", User.CompanyDivisionID);
				cmd.Parameters.AddWithValue("@Name", txtName.Text.Trim());
				cmd.Parameters.AddWithValue("@Override", chkOverride.Checked);
				cmd.Parameters.AddWithValue("@Report", stmLayout.ToArray());
				// SelectedTemplate is stored from the report when it has one, otherwise as the
				// report's type name.
				cmd.Parameters.AddWithValue("@SelectedTemplate", (Base != null && Base.SelectedTemplate != string.Empty ? Base.SelectedTemplate : rpt.GetType().Name));
				cmd.ExecuteNonQuery();
			}
			if(Base != null)
			{
				Base.CustomReportID	= ID;
			}
			return ID;
		}
		#endregion

		#region Events

		private void tvLayout_AfterSelect(object sender, TreeViewEventArgs e)
		{
			pgProperties.SelectedObject	= e.Node.Tag;
		}

		private void pgProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if(tvLayout.SelectedNode != null && tvLayout.SelectedNode.Tag is XRControl)
			{
				tvLayout.SelectedNode.Text	= NodeText((XRControl)tvLayout.SelectedNode.Tag);
			}
		}

		private void tbDesigner_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if(e.Button == btnPreview)
			{
				// The document is rebuilt before it is bound, so the preview reflects property
				// changes made since the last preview.
				rpt.CreateDocument();
				printControl.PrintingSystem	= rpt.PrintingSystem;
				return;
			}
			// Both Save and Save As stop here on a blank name; Preview returned earlier and needs
			// none.
			if(txtName.Text.Trim() == string.Empty)
			{
				MessageBox.Show(this, "You must enter a name for the report.", "Save Report");
				txtName.Focus();
				return;
			}
			// Save As forces a new row; plain Save updates the current one, or inserts when there
			// is none.
			SaveLayout(e.Button == btnSaveAs);
			MessageBox.Show(this, "Report Saved Successfully!");
		}
		#endregion
	}
}
