/*
 * Dialog for one personnel-file note: the first constructor loads an existing record by ID and
 * locks the dialog, while the second adds a row with UserID, User.UserID as ByID and today's date.
 * The editor binds to Note, and the read-only date and owner combos bind to Date and ByID.
 */
using System;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	public class frmAddPersonnelFile : frmDefaultDialog
	{
		private Label label18;
		private Label label20;
		private HTMLEditor htmlEditor;
		private DateCombo dtEntry;
		private ComboBoxEx cboOwner;
		private System.ComponentModel.Container components = null;

		public frmAddPersonnelFile(Guid ID) : base(InitialStates.Saved, false, false)
		{
			this.InitializeComponent();
			this.FillLists();
			base.ID = ID;
			this.dataBinding.ID = ID;
			base.LockDialog();
		}

		public frmAddPersonnelFile(Guid UserID, bool IsNew) : base(InitialStates.Saved, true, false)
		{
			this.InitializeComponent();
			this.FillLists();
			this.dataBinding.AddNew(new FieldValuePair[]
			{
				new FieldValuePair("UserID", UserID),
				new FieldValuePair("ByID", User.UserID),
				new FieldValuePair("Date", DateTime.Today)
			});
			// The key is read back from dataBinding after AddNew, so the dialog's ID is the new
			// row's key.
			base.ID = (Guid)this.dataBinding.ID;
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref this.cboOwner, "Users", "ID", "FullName");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void Print()
		{
			this.htmlEditor.Print();
		}

		protected override bool ValidateRecord()
		{
			bool flag = false;
			if (this.htmlEditor.Text.Trim() == "")
			{
				this.errorProvider.SetError(this.htmlEditor, "You must enter a valid note.");
				flag = true;
			}
			else
			{
				this.errorProvider.SetError(this.htmlEditor, "");
			}
			// A blank or whitespace-only note blocks UpdateRecord; otherwise any earlier error is
			// cleared before saving.
			return !flag && base.UpdateRecord();
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddPersonnelFile));
            this.htmlEditor = new Caltanex.HTMLEditor();
            this.dtEntry = new Caltanex.DateCombo();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cboOwner = new Caltanex.ComboBoxEx();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 455);
            this.btnHistory.Name = "btnHistory";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
        "his item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 450);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(650, 1);
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "UserPersonnelFiles";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(488, 455);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(488, 455);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(566, 455);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(566, 455);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(430, 462);
            this.chkPrint.Name = "chkPrint";
            // 
            // htmlEditor
            // 
            this.htmlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
            this.dataBinding.SetDataField(this.htmlEditor, "Note");
            this.htmlEditor.DefaultFont = new System.Drawing.Font("Arial", 10F);
            this.htmlEditor.EditMode = true;
            this.htmlEditor.Location = new System.Drawing.Point(4, 40);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.OpenLinksInNewWindow = true;
            this.htmlEditor.ShowToolbarInEditMode = true;
            this.htmlEditor.Size = new System.Drawing.Size(636, 403);
            this.htmlEditor.TabIndex = 276;
            this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
            // 
            // dtEntry
            // 
            this.dtEntry.BackColor = System.Drawing.Color.Gray;
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtEntry, "Value");
            this.dataBinding.SetDataField(this.dtEntry, "Date");
            this.dtEntry.Date = new System.DateTime(((long)(0)));
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.ForeColor = System.Drawing.Color.White;
            this.dtEntry.FormatString = "MMM/d/yyyy h:mm tt";
            this.dtEntry.Location = new System.Drawing.Point(66, 7);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.ReadOnly = true;
            this.dtEntry.ShowButton = false;
            this.dtEntry.Size = new System.Drawing.Size(162, 24);
            this.dtEntry.TabIndex = 320;
            this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(7, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 16);
            this.label18.TabIndex = 273;
            this.label18.Text = "Entry Date";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(254, 11);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 16);
            this.label20.TabIndex = 275;
            this.label20.Text = "Originally Entered By";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOwner
            // 
            this.cboOwner.BackColor = System.Drawing.Color.Gray;
            this.cboOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboOwner.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboOwner, "Value");
            this.dataBinding.SetDataField(this.cboOwner, "ByID");
            this.cboOwner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwner.ForeColor = System.Drawing.Color.White;
            this.cboOwner.Location = new System.Drawing.Point(365, 7);
            this.cboOwner.Name = "cboOwner";
            this.cboOwner.NullValue = ((object)(resources.GetObject("cboOwner.NullValue")));
            this.cboOwner.ReadOnly = true;
            this.cboOwner.SelectedItem = null;
            this.cboOwner.ShowButton = false;
            this.cboOwner.Size = new System.Drawing.Size(190, 24);
            this.cboOwner.TabIndex = 321;
            this.cboOwner.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // frmAddPersonnelFile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(644, 496);
            this.ControlBox = false;
            this.Controls.Add(this.cboOwner);
            this.Controls.Add(this.dtEntry);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.MinimizeBox = false;
            this.Name = "frmAddPersonnelFile";
            this.Text = "Add/Edit Personnel File";
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label20, 0);
            this.Controls.SetChildIndex(this.htmlEditor, 0);
            this.Controls.SetChildIndex(this.dtEntry, 0);
            this.Controls.SetChildIndex(this.cboOwner, 0);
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
