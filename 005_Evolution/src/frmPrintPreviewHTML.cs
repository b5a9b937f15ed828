/*
 * Shows the HTML passed to the constructor in an HTMLEditor that fills the window, and prints it
 * from the toolbar's Print button. The window placement is restored on Load and saved on Closed.
 */
using System;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Shows a page of HTML (a message or an article laid out for printing) as it will print, with its Print
	/// button.
	/// </summary>
	public class frmPrintPreviewHTML : System.Windows.Forms.Form
	{
		private Caltanex.HTMLEditor html;
		private DevComponents.DotNetBar.Bar Toolbar;
		private DevComponents.DotNetBar.ButtonItem mnuPrint;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The HTML is set after InitializeComponent, once the editor exists.
		/// </summary>
		public frmPrintPreviewHTML(string HTML)
		{
			InitializeComponent();
			html.HTML = HTML;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.html = new Caltanex.HTMLEditor();
			this.Toolbar = new DevComponents.DotNetBar.Bar();
			this.mnuPrint = new DevComponents.DotNetBar.ButtonItem();
			this.SuspendLayout();
			// 
			// html
			// 
			this.html.Dock = System.Windows.Forms.DockStyle.Fill;
			this.html.Name = "html";
			this.html.TabIndex = 0;
			// 
			// Toolbar
			// 
			this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.Toolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.mnuPrint });
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(629, 26);
			this.Toolbar.Stretch = true;
			this.Toolbar.TabStop = false;
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Text = "Print";
			this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			// 
			// frmPrintPreviewHTML
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(629, 462);
			this.Controls.Add(this.html);
			this.Controls.Add(this.Toolbar);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.Name = "frmPrintPreviewHTML";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Print Preview";
			this.Load += new System.EventHandler(this.frmPrintPreviewHTML_Load);
			this.Closed += new System.EventHandler(this.frmPrintPreviewHTML_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			// Printing is left to the editor control, using the content it holds.
			html.Print();
		}

		private void frmPrintPreviewHTML_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetWindowLocation(this);
			WindowLayout.SetIcons(this);
		}

		private void frmPrintPreviewHTML_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
		}
	}
}
