/*
 * lblStatus and ProgressBar are public so start-up code can show each step and its progress from
 * outside; the form has no control box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// The window shown while the program starts: its name, what it is doing and how far it has got.
	/// </summary>
	public class frmSplash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.Label lblStatus;
		public System.Windows.Forms.ProgressBar ProgressBar;

		public frmSplash()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 20);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(376, 50);
			this.lblTitle.Text = Application.ProductName + " " + Application.ProductVersion;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblStatus.Location = new System.Drawing.Point(12, 90);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(376, 18);
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(12, 112);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(376, 16);
			// 
			// frmSplash
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 145);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTitle, this.lblStatus, this.ProgressBar });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
