/*
 * A fixed-size modal dialog that collects a note of up to 255 characters. The caller reads Note
 * after an OK result. Save sets OK only for non-blank text, and Cancel or Escape close it with
 * Cancel.
 */
using System;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Asks for a note to add to an item of an expense report.
	/// </summary>
	public class frmAddExpenseNote : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.Windows.Forms.Label label1;

		public frmAddExpenseNote()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The note entered.
		/// </summary>
		public string Note
		{
			get { return txtNote.Text; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtNote = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(413, 18);
			this.label1.Text = "Please enter the note to add to this expense.";
			// 
			// txtNote
			// 
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Location = new System.Drawing.Point(7, 25);
			this.txtNote.MaxLength = 255;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(414, 58);
			this.txtNote.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(268, 89);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 38);
			this.btnSave.TabIndex = 1;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(347, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmAddExpenseNote
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(425, 129);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddExpenseNote";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Note";
			this.Load += new System.EventHandler(this.frmAddExpenseNote_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmAddExpenseNote_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// A note made only of whitespace is rejected, and DialogResult stays unset so the
			// dialog remains open for another try.
			if (txtNote.Text.Trim() == string.Empty)
			{
				MessageBox.Show(this, "You must enter a note before continuing.");
			}
			else
				this.DialogResult = DialogResult.OK;
		}
	}
}
