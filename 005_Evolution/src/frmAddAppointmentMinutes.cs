/*
 * Edits the minutes of one appointment row through the inherited data binding. The row's Minutes,
 * MinutesTakenByID and MinutesDate columns map to an HTML editor and two read-only fields. The
 * constructor picks the row by ID and fills in defaults. Saving and printing go through the base
 * dialog's overrides.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;
using System.Net.Mail;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security.Tokens;

namespace Evolution
{
	public class frmAddAppointmentMinutes : Evolution.Windows.frmDefaultDialog
	{
		private Caltanex.ComboBoxEx cboTakenBy;
		private Caltanex.DateCombo dtTakenOn;
		private Caltanex.HTMLEditor htmlEditor;

		public frmAddAppointmentMinutes(Guid AppointmentID) : base(InitialStates.Modify, true, false)
		{
			InitializeComponent();

			FillLists();

			dataBinding.ID = AppointmentID;
			ID = AppointmentID;

			// Only a row with no recorded taker gets the current user and time, so minutes that
			// already exist keep their original author and date.
			if(dataBinding.GetField("MinutesTakenByID") == null || dataBinding.GetField("MinutesTakenByID") == DBNull.Value)
			{
				dataBinding.SetField("MinutesTakenByID", User.UserID);
				dataBinding.SetField("MinutesDate", DateTime.Now);
			}
			
			// Set on every open, even when nothing else changes.
			dataBinding.SetField("ModifiedByID", User.UserID);
		}



		private void FillLists()
		{
			Common.FillDropDownList(ref cboTakenBy, "Users", "ID", "FullName");
		}
		
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		protected override bool ValidateRecord()
		{
			 // Whether the binding update succeeds becomes the validation result.
			 return dataBinding.Update();
		}

		protected override void Print()
		{
			htmlEditor.Print();
		}
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddAppointmentMinutes));
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.cboTakenBy = new Caltanex.ComboBoxEx();
			this.dtTakenOn = new Caltanex.DateCombo();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 401);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
					"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			this.btnHistory.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 396);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(650, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(467, 401);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(467, 401);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(545, 401);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(545, 401);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(409, 408);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Appointments";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// htmlEditor
			// 
			this.htmlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Minutes");
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Location = new System.Drawing.Point(3, 33);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.OpenLinksInNewWindow = true;
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.Size = new System.Drawing.Size(616, 358);
			this.htmlEditor.TabIndex = 0;
			this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// cboTakenBy
			// 
			this.cboTakenBy.BackColor = System.Drawing.Color.Gray;
			this.cboTakenBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTakenBy.Caption = "Taken By";
			this.cboTakenBy.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboTakenBy, "Value");
			this.dataBinding.SetDataField(this.cboTakenBy, "MinutesTakenByID");
			this.cboTakenBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTakenBy.ForeColor = System.Drawing.Color.White;
			this.cboTakenBy.Location = new System.Drawing.Point(56, 4);
			this.cboTakenBy.Name = "cboTakenBy";
			this.cboTakenBy.NullValue = ((object)(resources.GetObject("cboTakenBy.NullValue")));
			this.cboTakenBy.ReadOnly = true;
			this.cboTakenBy.SelectedItem = null;
			this.cboTakenBy.ShowButton = false;
			this.cboTakenBy.Size = new System.Drawing.Size(231, 24);
			this.cboTakenBy.TabIndex = 106;
			this.cboTakenBy.TextType = Caltanex.TextType.AllCharacters;
			// 
			// dtTakenOn
			// 
			this.dtTakenOn.BackColor = System.Drawing.Color.Gray;
			this.dtTakenOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtTakenOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtTakenOn.Caption = "Taken On";
			this.dtTakenOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtTakenOn, "Value");
			this.dataBinding.SetDataField(this.dtTakenOn, "MinutesDate");
			this.dtTakenOn.Date = new System.DateTime(((long)(0)));
			this.dtTakenOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtTakenOn.ForeColor = System.Drawing.Color.White;
			this.dtTakenOn.FormatString = "MMM/d/yy";
			this.dtTakenOn.Location = new System.Drawing.Point(357, 4);
			this.dtTakenOn.Name = "dtTakenOn";
			this.dtTakenOn.ReadOnly = true;
			this.dtTakenOn.ShowButton = false;
			this.dtTakenOn.Size = new System.Drawing.Size(117, 24);
			this.dtTakenOn.TabIndex = 107;
			this.dtTakenOn.TextType = Caltanex.TextType.AllCharacters;
			// 
			// frmAddAppointmentMinutes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(622, 442);
			this.Controls.Add(this.dtTakenOn);
			this.Controls.Add(this.cboTakenBy);
			this.Controls.Add(this.htmlEditor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "frmAddAppointmentMinutes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Appointment Minutes";
			this.Controls.SetChildIndex(this.htmlEditor, 0);
			this.Controls.SetChildIndex(this.cboTakenBy, 0);
			this.Controls.SetChildIndex(this.dtTakenOn, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.ResumeLayout(false);
		}
	}
}
