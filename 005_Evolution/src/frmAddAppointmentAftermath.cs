/*
 * Loads and saves the current user's aftermath notes for one appointment. The constructor looks up
 * the user's attendee row and fills the HTML editor from it; saving writes the editor's HTML back
 * to that row. If the user has no attendee row, a message is shown and the dialog is locked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution {
	public class frmAddAppointmentAftermath : Evolution.Windows.frmDefaultDialog {
		#region Windows Designer Controls
			private Caltanex.HTMLEditor htmlEditor;
		#endregion
			
		public frmAddAppointmentAftermath(Guid AppointmentID) : base(Evolution.Windows.frmDefaultDialog.InitialStates.Editing, true, false) {
			InitializeComponent();
			object oID;
			// Joins attendees to users through their user streams, so a row is found only when the
			// current user attended.
			oID = Caltanex.SQL.Utils.Value("SELECT AppointmentAttendees.ID FROM AppointmentAttendees INNER JOIN UserStreams ON AppointmentAttendees.UserStreamID = UserStreams.ID INNER JOIN Users ON UserStreams.UserID = Users.ID WHERE AppointmentID = '" + AppointmentID + "' AND Users.ID = '" + User.UserID + "'", con);
			// Both null and DBNull mean no matching row.
			if ((oID != null) && (oID != DBNull.Value)) {
				ID = (Guid) oID;
				htmlEditor.HTML = SQLUtils.Value("SELECT Aftermath FROM AppointmentAttendees WHERE ID = '" + ID + "'").ToString();
			} else {
				System.Windows.Forms.MessageBox.Show("You did not attend this appointment.  As a result you cannot enter aftermath for it.");
				LockDialog();
			}	
		}

		protected override void Dispose( bool disposing ) {
			base.Dispose(disposing);
		}

		#region Virtual Methods
			protected override bool ValidateRecord() {
				// Updates the row found in the constructor with the editor's HTML and modification
				// stamps, then always reports success.
				SQLUtils.ExecuteCmd("UPDATE AppointmentAttendees SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', AfterMath = '" + Caltanex.SQL.Utils.SQLSafeString(htmlEditor.HTML) + "', AftermathEntryDate = GETDATE() WHERE ID = '" + ID + "'");
				return true;
			}

			protected override void Print() {
				htmlEditor.Print();
			}
		#endregion
		
		#region Windows Designer Generated Code
			private void InitializeComponent() 
			{
				this.htmlEditor = new Caltanex.HTMLEditor();
				this.SuspendLayout();
				// 
				// btnHistory
				// 
				this.btnHistory.Location = new System.Drawing.Point(3, 390);
				this.btnHistory.Name = "btnHistory";
				this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
						"his item since it was created.");
				this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
				this.btnHistory.Visible = false;
				// 
				// lblSeparator
				// 
				this.lblSeparator.Location = new System.Drawing.Point(-2, 385);
				this.lblSeparator.Name = "lblSeparator";
				this.lblSeparator.Size = new System.Drawing.Size(700, 1);
				// 
				// btnSave
				// 
				this.btnSave.Location = new System.Drawing.Point(476, 390);
				this.btnSave.Name = "btnSave";
				// 
				// btnPrint
				// 
				this.btnPrint.Location = new System.Drawing.Point(476, 390);
				this.btnPrint.Name = "btnPrint";
				// 
				// btnCancel
				// 
				this.btnCancel.Location = new System.Drawing.Point(554, 390);
				this.btnCancel.Name = "btnCancel";
				// 
				// btnClose
				// 
				this.btnClose.Location = new System.Drawing.Point(554, 390);
				this.btnClose.Name = "btnClose";
				// 
				// chkPrint
				// 
				this.chkPrint.Location = new System.Drawing.Point(418, 397);
				this.chkPrint.Name = "chkPrint";
				// 
				// htmlEditor
				// 
				this.htmlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
				this.htmlEditor.DefaultFont = new System.Drawing.Font("Arial", 10F);
				this.htmlEditor.EditMode = true;
				this.htmlEditor.Location = new System.Drawing.Point(3, 1);
				this.htmlEditor.Name = "htmlEditor";
				this.htmlEditor.OpenLinksInNewWindow = true;
				this.htmlEditor.ShowImages = true;
				this.htmlEditor.ShowToolbarInEditMode = true;
				this.htmlEditor.Size = new System.Drawing.Size(626, 376);
				this.htmlEditor.TabIndex = 69;
				// 
				// frmAddAppointmentAftermath
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
				this.ClientSize = new System.Drawing.Size(631, 431);
				this.ControlBox = false;
				this.Controls.Add(this.htmlEditor);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.MinimizeBox = false;
				this.Name = "frmAddAppointmentAftermath";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.Text = "Appointment Aftermath";
				this.Controls.SetChildIndex(this.htmlEditor, 0);
				this.Controls.SetChildIndex(this.btnSave, 0);
				this.Controls.SetChildIndex(this.btnPrint, 0);
				this.Controls.SetChildIndex(this.btnCancel, 0);
				this.Controls.SetChildIndex(this.btnClose, 0);
				this.Controls.SetChildIndex(this.chkPrint, 0);
				this.Controls.SetChildIndex(this.lblSeparator, 0);
				this.Controls.SetChildIndex(this.btnHistory, 0);
				this.ResumeLayout(false);
			}
		#endregion
	}
}
