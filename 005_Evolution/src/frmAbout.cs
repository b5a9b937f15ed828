using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Evolution
{
	/// <summary>
	/// The program's name, version and copyright, and the office it works for.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblDetails;
		private Caltanex.HiButton btnOK;

		public frmAbout()
		{
			InitializeComponent();

			// The labels exist only once InitializeComponent has run, so their text is set after
			// it.
			lblProduct.Text = Application.ProductName;
			lblDetails.Text = "Version " + Application.ProductVersion + "\r\n" +
				((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute))).Copyright +
				"\r\n\r\n" + User.CompanyName;
		}

		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblDetails = new System.Windows.Forms.Label();
			this.btnOK = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(326, 32);
			// 
			// lblDetails
			// 
			this.lblDetails.Location = new System.Drawing.Point(12, 52);
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = new System.Drawing.Size(326, 80);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(263, 140);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(350, 178);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProduct, this.lblDetails, this.btnOK });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About " + Application.ProductName;
			this.ResumeLayout(false);
		}
	}
}
