/*
 * Shows a report in a print preview window, generates its pages the first time the form is
 * activated or shown, and offers emailing it as PDF or HTML or opening it in the report designer.
 * The constructor casts the passed object to the report and, through SetupReport, sets the caption
 * from the report's title and hooks the row-change event that drives the progress bar while pages
 * are generated. Document generation runs once, guarded by FirstLoad, and any failure is stored in
 * LoadException instead of being thrown. Dispose removes the row-change handler again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Caltanex;
using Evolution.Reports;

namespace Evolution
{
	public class frmPrintPreview : System.Windows.Forms.Form
	{
		/// <summary>
		/// The report being previewed; it is also handed on to the designer and used for the PDF
		/// and HTML exports.
		/// </summary>
		DevExpress.XtraReports.UI.XtraReport rpt								= null;
		private DevExpress.XtraPrinting.Control.PrintControl printControl;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBar printPreviewBar;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton HandTool;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton Customize;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton Print;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton PrintDirect;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton PageSetup;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton EditPageHF;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton Magnifier;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ZoomIn;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ZoomOut;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton Zoom;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ShowFirstPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ShowPrevPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ShowNextPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ShowLastPage;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton MultiplePages;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton FillBackground;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ExportFile;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarButton ClosePreview;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStatus printPreviewStatus;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel printPreviewStatusPanel1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel printPreviewStatusPanel2;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel printPreviewStatusPanel3;
		private System.Windows.Forms.ProgressBar ProgressBar;
		private System.Windows.Forms.ToolBarButton btnEmail;
		private System.Windows.Forms.ToolBarButton btnDesigner;
		private System.Windows.Forms.ContextMenu mnuEmailOptions;
		private System.Windows.Forms.MenuItem mnuPDF;
		private System.Windows.Forms.MenuItem mnuHTML;
		private string ReportTitle												= string.Empty;
		/// <summary>
		/// Activated fires whenever the form regains focus, and Shown calls the same handler, so
		/// this flag keeps the document from being generated more than once.
		/// </summary>
		private bool FirstLoad													= true;
		/// <summary>
		/// CreateDocument errors are caught and kept here rather than raised, so the caller must
		/// check this field to learn that generation failed.
		/// </summary>
		public System.Exception LoadException									= null;

		private System.ComponentModel.Container components = null;

		public frmPrintPreview(object Report)
		{
			InitializeComponent();
			// Report must be an XtraReport or this cast throws InvalidCastException.
			this.rpt					= (DevExpress.XtraReports.UI.XtraReport)Report; 
			SetupReport();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.rpt != null)
				{
					// The report can outlive this form (it is passed to the designer), so the
					// handler is removed to stop its row events from reaching this form's progress
					// bar after disposal.
					this.rpt.DataSourceRowChanged -= new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.OnDataSourceRowChanged);
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPrintPreview));
			this.printControl = new DevExpress.XtraPrinting.Control.PrintControl();
			this.printPreviewStatus = new DevExpress.XtraPrinting.Preview.PrintPreviewStatus();
			this.printPreviewStatusPanel1 = new DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel();
			this.printPreviewStatusPanel2 = new DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel();
			this.printPreviewStatusPanel3 = new DevExpress.XtraPrinting.Preview.PrintPreviewStatusPanel();
			this.printPreviewBar = new DevExpress.XtraPrinting.Preview.PrintPreviewBar();
			this.HandTool = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.Customize = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.Print = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.PrintDirect = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.PageSetup = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.EditPageHF = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.Magnifier = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ZoomIn = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ZoomOut = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.Zoom = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.ShowFirstPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ShowPrevPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ShowNextPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ShowLastPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.MultiplePages = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.FillBackground = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.ExportFile = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.btnEmail = new System.Windows.Forms.ToolBarButton();
			this.mnuEmailOptions = new System.Windows.Forms.ContextMenu();
			this.mnuPDF = new System.Windows.Forms.MenuItem();
			this.mnuHTML = new System.Windows.Forms.MenuItem();
			this.btnDesigner = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.ClosePreview = new DevExpress.XtraPrinting.Preview.PrintPreviewBarButton();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.printControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// printControl
			// 
			this.printControl.Controls.Add(this.printPreviewStatus);
			this.printControl.Controls.Add(this.printPreviewBar);
			this.printControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printControl.IsMetric = true;
			this.printControl.Location = new System.Drawing.Point(0, 0);
			this.printControl.Name = "printControl";
			this.printControl.SelectedPageIndex = -1;
			this.printControl.Size = new System.Drawing.Size(790, 554);
			this.printControl.TabIndex = 0;
			// 
			// printPreviewStatus
			// 
			this.printPreviewStatus.Location = new System.Drawing.Point(0, 532);
			this.printPreviewStatus.Name = "printPreviewStatus";
			this.printPreviewStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																								   this.printPreviewStatusPanel1,
																								   this.printPreviewStatusPanel2,
																								   this.printPreviewStatusPanel3});
			this.printPreviewStatus.PrintControl = this.printControl;
			this.printPreviewStatus.ShowPanels = true;
			this.printPreviewStatus.Size = new System.Drawing.Size(790, 22);
			this.printPreviewStatus.TabIndex = 7;
			this.printPreviewStatus.Text = "printPreviewStatus1";
			// 
			// printPreviewStatusPanel1
			// 
			this.printPreviewStatusPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.printPreviewStatusPanel1.ID = "CurrentPageNo";
			this.printPreviewStatusPanel1.Text = "Current Page No: none";
			this.printPreviewStatusPanel1.Width = 258;
			// 
			// printPreviewStatusPanel2
			// 
			this.printPreviewStatusPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.printPreviewStatusPanel2.ID = "TotalPageNo";
			this.printPreviewStatusPanel2.Text = "Total Page No: 0";
			this.printPreviewStatusPanel2.Width = 258;
			// 
			// printPreviewStatusPanel3
			// 
			this.printPreviewStatusPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.printPreviewStatusPanel3.ID = "ZoomFactor";
			this.printPreviewStatusPanel3.Text = "Zoom Factor: 100%";
			this.printPreviewStatusPanel3.Width = 258;
			// 
			// printPreviewBar
			// 
			this.printPreviewBar.Appearance = System.Windows.Forms.ToolBarAppearance.Normal;
			this.printPreviewBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.HandTool,
																								this.toolBarButton1,
																								this.Customize,
																								this.Print,
																								this.PrintDirect,
																								this.PageSetup,
																								this.EditPageHF,
																								this.toolBarButton2,
																								this.Magnifier,
																								this.ZoomIn,
																								this.ZoomOut,
																								this.Zoom,
																								this.toolBarButton3,
																								this.ShowFirstPage,
																								this.ShowPrevPage,
																								this.ShowNextPage,
																								this.ShowLastPage,
																								this.toolBarButton4,
																								this.MultiplePages,
																								this.FillBackground,
																								this.toolBarButton5,
																								this.ExportFile,
																								this.btnEmail,
																								this.btnDesigner,
																								this.toolBarButton6,
																								this.ClosePreview});
			this.printPreviewBar.ButtonSize = new System.Drawing.Size(16, 16);
			this.printPreviewBar.DropDownArrows = true;
			this.printPreviewBar.Location = new System.Drawing.Point(0, 0);
			this.printPreviewBar.Name = "printPreviewBar";
			this.printPreviewBar.PrintControl = this.printControl;
			this.printPreviewBar.ShowToolTips = true;
			this.printPreviewBar.Size = new System.Drawing.Size(790, 28);
			this.printPreviewBar.TabIndex = 6;
			this.printPreviewBar.ButtonClick += new ToolBarButtonClickEventHandler(printPreviewBar_ButtonClick);
			// 
			// HandTool
			// 
			this.HandTool.Enabled = false;
			this.HandTool.ID = "HandTool";
			this.HandTool.ImageIndex = 16;
			this.HandTool.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.HandTool.ToolTipText = "Hand Tool";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// Customize
			// 
			this.Customize.ID = "Customize";
			this.Customize.ImageIndex = 14;
			this.Customize.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.Customize.ToolTipText = "Customize";
			this.Customize.Visible = false;
			// 
			// Print
			// 
			this.Print.Enabled = false;
			this.Print.ID = "Print";
			this.Print.ImageIndex = 0;
			this.Print.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.Print.ToolTipText = "Print";
			// 
			// PrintDirect
			// 
			this.PrintDirect.Enabled = false;
			this.PrintDirect.ID = "PrintDirect";
			this.PrintDirect.ImageIndex = 1;
			this.PrintDirect.ToolTipText = "Print Direct";
			// 
			// PageSetup
			// 
			this.PageSetup.Enabled = false;
			this.PageSetup.ID = "PageSetup";
			this.PageSetup.ImageIndex = 2;
			this.PageSetup.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.PageSetup.ToolTipText = "Page Setup";
			// 
			// EditPageHF
			// 
			this.EditPageHF.Enabled = false;
			this.EditPageHF.ID = "EditPageHF";
			this.EditPageHF.ImageIndex = 15;
			this.EditPageHF.ToolTipText = "Header And Footer";
			this.EditPageHF.Visible = false;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// Magnifier
			// 
			this.Magnifier.Enabled = false;
			this.Magnifier.ID = "Magnifier";
			this.Magnifier.ImageIndex = 3;
			this.Magnifier.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.Magnifier.ToolTipText = "Magnifier";
			// 
			// ZoomIn
			// 
			this.ZoomIn.Enabled = false;
			this.ZoomIn.ID = "ZoomIn";
			this.ZoomIn.ImageIndex = 4;
			this.ZoomIn.ToolTipText = "Zoom In";
			// 
			// ZoomOut
			// 
			this.ZoomOut.Enabled = false;
			this.ZoomOut.ID = "ZoomOut";
			this.ZoomOut.ImageIndex = 5;
			this.ZoomOut.ToolTipText = "Zoom Out";
			// 
			// Zoom
			// 
			this.Zoom.Enabled = false;
			this.Zoom.ID = "Zoom";
			this.Zoom.ImageIndex = 6;
			this.Zoom.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.Zoom.ToolTipText = "Zoom";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// ShowFirstPage
			// 
			this.ShowFirstPage.Enabled = false;
			this.ShowFirstPage.ID = "ShowFirstPage";
			this.ShowFirstPage.ImageIndex = 7;
			this.ShowFirstPage.ToolTipText = "First Page";
			// 
			// ShowPrevPage
			// 
			this.ShowPrevPage.Enabled = false;
			this.ShowPrevPage.ID = "ShowPrevPage";
			this.ShowPrevPage.ImageIndex = 8;
			this.ShowPrevPage.ToolTipText = "Previous Page";
			// 
			// ShowNextPage
			// 
			this.ShowNextPage.Enabled = false;
			this.ShowNextPage.ID = "ShowNextPage";
			this.ShowNextPage.ImageIndex = 9;
			this.ShowNextPage.ToolTipText = "Next Page";
			// 
			// ShowLastPage
			// 
			this.ShowLastPage.Enabled = false;
			this.ShowLastPage.ID = "ShowLastPage";
			this.ShowLastPage.ImageIndex = 10;
			this.ShowLastPage.ToolTipText = "Last Page";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// MultiplePages
			// 
			this.MultiplePages.Enabled = false;
			this.MultiplePages.ID = "MultiplePages";
			this.MultiplePages.ImageIndex = 11;
			this.MultiplePages.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.MultiplePages.ToolTipText = "Multiple Pages";
			// 
			// FillBackground
			// 
			this.FillBackground.Enabled = false;
			this.FillBackground.ID = "FillBackground";
			this.FillBackground.ImageIndex = 12;
			this.FillBackground.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.FillBackground.ToolTipText = "BackGround";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// ExportFile
			// 
			this.ExportFile.Enabled = false;
			this.ExportFile.ID = "ExportFile";
			this.ExportFile.ImageIndex = 18;
			this.ExportFile.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.ExportFile.ToolTipText = "Export Document...";
			// 
			// btnEmail
			// 
			this.btnEmail.DropDownMenu = this.mnuEmailOptions;
			this.btnEmail.ImageIndex = 17;
			this.btnEmail.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btnEmail.Tag = "btnEmail";
			this.btnEmail.ToolTipText = "Email Report...";
			// 
			// mnuEmailOptions
			// 
			this.mnuEmailOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.mnuPDF,
																							 this.mnuHTML});
			// 
			// mnuPDF
			// 
			this.mnuPDF.Index = 0;
			this.mnuPDF.Text = "Email as PDF";
			this.mnuPDF.Click += new EventHandler(mnuPDF_Click);
			// 
			// mnuHTML
			// 
			this.mnuHTML.Index = 1;
			this.mnuHTML.Text = "Email as HTML";
			this.mnuHTML.Click += new EventHandler(mnuHTML_Click);
			// 
			// btnDesigner
			// 
			this.btnDesigner.ImageIndex = 14;
			this.btnDesigner.Tag = "btnDesigner";
			this.btnDesigner.ToolTipText = "Edit Report Layout...";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// ClosePreview
			// 
			this.ClosePreview.ID = "ClosePreview";
			this.ClosePreview.ImageIndex = 13;
			this.ClosePreview.ToolTipText = "Close Preview";
			// 
			// ProgressBar
			// 
			this.ProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ProgressBar.Location = new System.Drawing.Point(0, 534);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(790, 20);
			this.ProgressBar.TabIndex = 3;
			// 
			// frmPrintPreview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(790, 554);
			this.Controls.Add(this.ProgressBar);
			this.Controls.Add(this.printControl);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPrintPreview";
			this.Text = "Print Preview";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Activated += new EventHandler(frmPrintPreview_Activated);
			// Mono raises Activated for no top-level window when the window manager doesn't publish the active window: Shown does the first time.
			this.Shown += new EventHandler(frmPrintPreview_Activated);
			this.printControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreviewStatusPanel3)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Local Methods

		private void SetupReport()
		{
			// The title label is in the report header; a report without one leaves the title empty,
			// so the caption reads just "Print Preview: ".
			try
			{
				// Throws when there is no report header band or no control with that name; the
				// empty catch leaves ReportTitle empty.
				ReportTitle	= rpt.Bands.GetBandByType(typeof(DevExpress.XtraReports.UI.ReportHeaderBand)).Controls["lblReportTitle"].Text;
			}
			catch{}

			this.Text = "Print Preview: " + ReportTitle;
			this.rpt.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(this.OnDataSourceRowChanged);
		}

		private void OnDataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
		{
			ShowProgressBar(e.CurrentRow, e.RowCount);
		}

		/// <summary>
		/// Example: 10 rows gives max 9, so rows 0 to 8 show the bar with Value = row and row 9
		/// hides it; with 0 rows, max is -1 and the bar is hidden at once. Maximum is set before
		/// Value so that Value stays within range.
		/// </summary>
		private void ShowProgressBar(int current, int maximum)
		{
			int max	= maximum - 1;


			if(current < max)
			{
				this.ProgressBar.Visible	= true;

				this.ProgressBar.Maximum	= max;
				this.ProgressBar.Value		= current;
			}
			else if(current >= max)
			{
				this.ProgressBar.Visible	= false;
			}
		}
		#endregion

		#region Events

		private void printPreviewBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Only the designer button is handled here; the email button works through its
			// drop-down menu items.
			if(Validation.Null(e.Button.Tag) == false && e.Button.Tag.ToString() == "btnDesigner")
			{
				// The designer gets the same report instance, and this preview closes once the
				// designer is shown.
				Evolution.Reports.frmReportDesigner RD	= new frmReportDesigner(rpt);
				
				RD.MdiParent							= this.MdiParent;
				RD.Show();

				this.Close();
			}
		}

		private void frmPrintPreview_Activated(object sender, System.EventArgs e)
		{
			if(this.FirstLoad == true)
			{
				// Handles pending window messages so the form is drawn before the slow
				// CreateDocument call.
				Application.DoEvents();

				// The control is bound to the report's printing system before generation so that
				// it displays the pages being created.
				printControl.PrintingSystem	= this.rpt.PrintingSystem;

				try
				{
					this.rpt.CreateDocument();
				}
				catch(Exception x)
				{
					this.LoadException	= x;
				}

				this.FirstLoad	= false;
			}
		}
		#endregion

		#region Email Options

		private void mnuPDF_Click(object sender, EventArgs e)
		{
			frmEmailNew frm;

			// GetTempFileName creates an empty .tmp file that the PDF overwrites, so the
			// attachment name ending in ".PDF" is passed separately.
			string PDF_Path	= System.IO.Path.GetTempFileName();

			rpt.CreatePdfDocument(PDF_Path);


			frm				= new frmEmailNew(ReportTitle,
											  "Please find attached the report that has been sent to you.  The file is an Adobe Acrobat File.\r\n\r\nIf you do not have Acrobat or Acrobat Reader you can download it at: http://www.adobe.com",
											  new string[]{PDF_Path},
											  new string[]{ReportTitle + ".PDF"},
											  true);

			// Within an MDI parent the email form opens as a non-modal child; otherwise it is
			// shown as a modal dialog owned by this form's owner.
			if(this.MdiParent != null)
			{
				frm.MdiParent	= this.MdiParent;
				frm.Show();
			}
			else
			{
				frm.ShowDialog(this.Owner);
			}
		}

		private void mnuHTML_Click(object sender, EventArgs e)
		{
			frmEmailNew frm;

			string HTML_Path	= System.IO.Path.GetTempFileName();
			string strBody		= string.Empty;

			// The HTML is written to a temp file and read back whole to serve as the email body.
			rpt.CreateHtmlDocument(HTML_Path, ReportTitle);

			StreamReader STR		= File.OpenText(HTML_Path);
			strBody					= STR.ReadToEnd();

			frm						= new frmEmailNew(ReportTitle, strBody);

			// The body has already been read into a string, so the reader can be closed and the
			// temp file deleted before the email form is shown.
			STR.Close();
			File.Delete(HTML_Path);


			if(this.MdiParent != null)
			{
				frm.MdiParent	= this.MdiParent;
				frm.Show();
			}
			else
			{
				frm.ShowDialog(this.Owner);
			}
		}
		#endregion
	}
}
