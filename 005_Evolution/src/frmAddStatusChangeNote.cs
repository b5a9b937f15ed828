/*
 * Modal dialog that collects a listed or typed reason for a contact's status change and, on Save,
 * inserts one HISTORY row with the member ID, the current user as both UserID and ModifiedByID,
 * and a description naming the reason and the old and new status. The constructor stores the
 * member ID and both statuses for the click handler. Save shows a message and stays open while the
 * reason text is empty; otherwise it runs the insert and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Evolution.Windows;
using Evolution;
using Caltanex;

namespace Evolution
{
    /// <summary>
    /// Asks for the reason of a contact's status change and records it in the history.
    /// </summary>
    public class frmAddStatusChangeNote : System.Windows.Forms.Form
    {
        private Caltanex.ComboBoxEx cboReason;
        private Caltanex.HiButton btnSave;
        private string OldStatus;
        private string NewStatus;
        private Guid MemberID;
        private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public frmAddStatusChangeNote(Guid MemberID, string OldStatus, string NewStatus)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Assigned after InitializeComponent; these values are read only when Save is clicked.
            this.MemberID = MemberID;
            this.OldStatus = OldStatus;
            this.NewStatus = NewStatus;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddStatusChangeNote));
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new Caltanex.HiButton();
            this.cboReason = new Caltanex.ComboBoxEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(413, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please enter the reason for the status change of this contact.  Note: You may cho" +
                "ose from the list or enter your own reason.";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.Location = new System.Drawing.Point(347, 89);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 38);
            this.btnSave.TabIndex = 28;
            this.btnSave.Tag = "Save32";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboReason
            // 
            this.cboReason.AutoComplete = false;
            this.cboReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboReason.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboReason.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
            this.cboReason.LimitToList = false;
            this.cboReason.Location = new System.Drawing.Point(7, 55);
            this.cboReason.Margins = new Caltanex.Margins(((short)(0)), ((short)(0)));
            this.cboReason.Name = "cboReason";
            this.cboReason.SelectedItem = null;
            this.cboReason.Size = new System.Drawing.Size(414, 24);
            this.cboReason.TabIndex = 30;
            this.cboReason.Value = resources.GetObject("cboReason.Value");
            this.cboReason.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // frmAddStatusChangeNote
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(425, 129);
            this.ControlBox = false;
            this.Controls.Add(this.cboReason);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddStatusChangeNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Status Change Rationale";
            this.Load += new System.EventHandler(this.frmAddStatusChangeNote_Load);
            this.ResumeLayout(false);

        }
		#endregion

		private void frmAddStatusChangeNote_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Text is checked rather than SelectedItem because LimitToList is false, so a typed
			// reason counts; a reason of only spaces passes.
			if(cboReason.Text == "")
			{
				MessageBox.Show("You must enter a reason before continuing.");
				return;
			}
            else
                SQLUtils.ExecuteCmd("INSERT INTO HISTORY (ItemID, UserID, Description, ModifiedByID) VALUES ('" + this.MemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString("Status Changed: " + cboReason.Text + "\r\nFrom: " + this.OldStatus + " To: " + this.NewStatus) + "', '" + User.UserID + "')");
			// Reached only after the insert call returns.
			this.DialogResult = DialogResult.OK;
		}
    }
}
