/*
 * Lists every web access type as a checkbox and ticks those already linked to the document in
 * DocumentWebAccess. On Save, Common.SaveCheckedListBox writes the ticked set back, keyed by
 * DocumentID.
 */
using System;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// The web access of a document: the kinds of web user (WebAccessTypes) that may fetch it from the web site, kept
	/// in DocumentWebAccess as frmAddDocument first writes it.
	/// </summary>
	public class frmDocumentSecurity : System.Windows.Forms.Form
	{
		private Guid DocumentID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox clbWebAccessTypes;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;

		public frmDocumentSecurity(Guid DocumentID)
		{
			InitializeComponent();
			this.DocumentID = DocumentID;
			// The list must be filled before SetCheckedListBox can tick the document's existing
			// links by ID.
			Common.FillCheckedListBox(ref this.clbWebAccessTypes, "SELECT ID, Name FROM WebAccessTypes ORDER BY Name", "ID", "Name");
			Common.SetCheckedListBox(ref this.clbWebAccessTypes, "DocumentWebAccess", "WebAccessTypeID", "DocumentID", DocumentID);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.clbWebAccessTypes = new System.Windows.Forms.CheckedListBox();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 18);
			this.label1.Text = "Web users who may access this document:";
			// 
			// clbWebAccessTypes
			// 
			this.clbWebAccessTypes.CheckOnClick = true;
			this.clbWebAccessTypes.Location = new System.Drawing.Point(7, 25);
			this.clbWebAccessTypes.Name = "clbWebAccessTypes";
			this.clbWebAccessTypes.Size = new System.Drawing.Size(300, 150);
			this.clbWebAccessTypes.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(154, 181);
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
			this.btnCancel.Location = new System.Drawing.Point(233, 181);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmDocumentSecurity
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 222);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.clbWebAccessTypes);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDocumentSecurity";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Document Web Access";
			this.Load += new System.EventHandler(this.frmDocumentSecurity_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmDocumentSecurity_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Save also carries DialogResult.OK, so the dialog closes as OK once this handler has
			// written the rows.
			Common.SaveCheckedListBox(ref this.clbWebAccessTypes, "DocumentWebAccess", "WebAccessTypeID", "DocumentID", this.DocumentID);
		}
	}
}
