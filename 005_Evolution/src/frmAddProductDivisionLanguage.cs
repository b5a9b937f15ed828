/*
 * Lists the languages of a company division in which the given product has no ProductDivisionInfo
 * row yet, and on Save passes the chosen one to frmAddProductDivisionInfo, which it shows after
 * closing itself. The query runs once, in the constructor, and nothing here writes to the
 * database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Picks which of a division's languages a product gets new division information in (the languages it has none in
	/// yet), then opens that information as a new record beside the window that asked.
	/// </summary>
	public class frmAddProductDivisionLanguage : System.Windows.Forms.Form
	{
		private Guid CompanyDivisionID;
		private Guid ProductID;
		private Caltanex.ComboBoxEx cboLanguage;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmAddProductDivisionLanguage(Guid CompanyDivisionID, Guid ProductID)
		{
			InitializeComponent();
			this.CompanyDivisionID = CompanyDivisionID;
			this.ProductID = ProductID;

			using (SqlConnection con = SQLUtils.Connection)
			using (SqlDataAdapter da = new SqlDataAdapter("SELECT RegionID FROM CompanyDivisionLanguages WHERE CompanyDivisionID = @Division AND NOT EXISTS (SELECT ID FROM ProductDivisionInfo WHERE ProductID = @Product AND CompanyDivisionID = @Division AND RegionID = CompanyDivisionLanguages.RegionID)", con))
			using (DataTable dt = new DataTable())
			{
				da.SelectCommand.Parameters.AddWithValue("@Division", CompanyDivisionID);
				da.SelectCommand.Parameters.AddWithValue("@Product", ProductID);
				// The NOT EXISTS filter drops each RegionID this product already has for this
				// division, so a language with information never appears; if every language has
				// some, the list is empty and Save cannot proceed.
				da.Fill(dt);
				// The region IDs are culture identifiers, named as the division info grid names them.
				foreach (DataRow dr in dt.Rows)
					cboLanguage.Items.Add(new ComboItem(Convert.ToInt32(dr["RegionID"]), new CultureInfo(Convert.ToInt32(dr["RegionID"])).EnglishName));
			}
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
			this.cboLanguage = new Caltanex.ComboBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// cboLanguage
			// 
			this.cboLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboLanguage.Caption = "Language";
			this.cboLanguage.Font = new System.Drawing.Font("Tahoma", 10F);
			this.cboLanguage.LimitToList = true;
			this.cboLanguage.Location = new System.Drawing.Point(80, 8);
			this.cboLanguage.Name = "cboLanguage";
			this.cboLanguage.Size = new System.Drawing.Size(210, 24);
			this.cboLanguage.TabIndex = 0;
			this.cboLanguage.ValueDataType = Caltanex.ValueDataTypes.Integer;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(138, 40);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 1;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmAddProductDivisionLanguage
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 82);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.cboLanguage);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddProductDivisionLanguage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Product Information";
			this.Load += new System.EventHandler(this.frmAddProductDivisionLanguage_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmAddProductDivisionLanguage_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// With no language chosen the dialog stays open and nothing is created.
			if (cboLanguage.IsNull)
				return;

			frmAddProductDivisionInfo frm = new frmAddProductDivisionInfo(ProductID, CompanyDivisionID, Convert.ToInt32(cboLanguage.Value), true);
			// The new window joins the MDI parent of the window that opened this dialog; without
			// an owner its MdiParent is left unset.
			if (Owner != null)
				frm.MdiParent = Owner.MdiParent;
			// The result and the close come before Show, so the caller sees OK while the new
			// window opens on its own.
			DialogResult = DialogResult.OK;
			Close();
			frm.Show();
		}
	}
}
