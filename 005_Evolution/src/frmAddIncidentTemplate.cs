/*
 * Edits one row of the Events table as an incident template, with each control bound to a column
 * through dataBinding. One constructor loads an existing row by ID; the other starts a new row
 * with preset values. Both fill the category and reminder-time lists before the ID or new row is
 * set. Choosing a category reloads the status list for that category, and saving goes through
 * ValidateRecord.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Caltanex;

namespace Evolution
{
	public class frmAddIncidentTemplate : Evolution.Windows.frmDefaultDialog
	{
		private Caltanex.ComboBoxEx ttReminderTime;
		private Caltanex.ComboBoxEx cboContactedBy;
		private Caltanex.ComboBoxEx cboDirection;
		private Caltanex.ComboBoxEx cboPriority;
		private Caltanex.ComboBoxEx cboDuration;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.HTMLEditor htmlEditor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Caltanex.ComboBoxEx cboReminder;
		private Caltanex.CheckBoxXP chkComplete;
        /// <summary>
        /// Stays 0 here, so the category filter takes type 11 categories with MemberType 0, plus
        /// types 25 through 29.
        /// </summary>
        private byte MemberType = 0;
		private System.ComponentModel.IContainer components = null;
		
		public frmAddIncidentTemplate(Guid ID):base(InitialStates.Normal, false, false)
		{
			//
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            FillLists();

            this.ID = ID;
			dataBinding.ID = ID;

            this.Text = "Edit Incident Template";
		}

		public frmAddIncidentTemplate(Guid ItemID, bool isNew):base(Evolution.Windows.frmDefaultDialog.InitialStates.Maximized ,false, false)
		{
			//
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            FillLists();

            // Seeds the new row; ModifiedByID is taken from the current user.
            dataBinding.AddNew(new FieldValuePair("IncludeOriginalAttendees", false), new FieldValuePair("Prompt", true), new FieldValuePair("ItemID", ItemID), new FieldValuePair("ModifiedByID", User.UserID), new FieldValuePair("Type", 3));

            this.Text = "Add New Incident Template";
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		
		private void FillLists()
		{
            Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "(CategoryType = 11 AND MemberType = " + MemberType + ") OR (CategoryType >= 25 AND CategoryType <=29)");

			// Steps through the minutes of one day by User.UserMinutes; with 30 this adds 48
			// entries, 0 through 1410. Each value is stored as UTC, and its text shows the local
			// clock time.
			for (int i = 0; i < 1440; i+=User.UserMinutes)
			{
				ttReminderTime.Items.Add(DateTimeEx.IntTimes.Local.ToUTC(i), DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
			}

		}

		protected override bool ValidateRecord()
		{
			// The save outcome is whatever dataBinding.Update returns.
			return dataBinding.Update();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddIncidentTemplate));
            this.ttReminderTime = new Caltanex.ComboBoxEx();
            this.cboContactedBy = new Caltanex.ComboBoxEx();
            this.cboDirection = new Caltanex.ComboBoxEx();
            this.cboPriority = new Caltanex.ComboBoxEx();
            this.cboDuration = new Caltanex.ComboBoxEx();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.txtDescription = new Caltanex.TextBoxEx();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.htmlEditor = new Caltanex.HTMLEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboReminder = new Caltanex.ComboBoxEx();
            this.chkComplete = new Caltanex.CheckBoxXP();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 409);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Visible = false;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 404);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(632, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(458, 410);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(458, 410);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(534, 410);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(534, 410);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(404, 417);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Events";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // ttReminderTime
            // 
            this.ttReminderTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ttReminderTime.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.ttReminderTime, "Value");
            this.dataBinding.SetDataField(this.ttReminderTime, "ReminderTime");
            this.ttReminderTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.ttReminderTime, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ttReminderTime.Location = new System.Drawing.Point(532, 30);
            this.ttReminderTime.Name = "ttReminderTime";
            this.ttReminderTime.NullValue = ((object)(resources.GetObject("ttReminderTime.NullValue")));
            this.ttReminderTime.SelectedItem = null;
            this.ttReminderTime.ShowButton = false;
            this.ttReminderTime.Size = new System.Drawing.Size(76, 24);
            this.ttReminderTime.TabIndex = 113;
            this.ttReminderTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ttReminderTime.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboContactedBy
            // 
            this.cboContactedBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboContactedBy.Caption = "Contact(ed) By";
            this.cboContactedBy.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboContactedBy, "Value");
            this.dataBinding.SetDataField(this.cboContactedBy, "ContactedBy");
            this.cboContactedBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboContactedBy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboContactedBy.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource5")))});
            this.cboContactedBy.Location = new System.Drawing.Point(347, 56);
            this.cboContactedBy.Name = "cboContactedBy";
            this.cboContactedBy.NullValue = ((object)("0"));
            this.cboContactedBy.SelectedIndex = 0;
            this.cboContactedBy.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboContactedBy.SelectedItem")));
            this.cboContactedBy.Size = new System.Drawing.Size(181, 24);
            this.cboContactedBy.TabIndex = 115;
            this.cboContactedBy.Text = "N/A";
            this.cboContactedBy.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboDirection
            // 
            this.cboDirection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDirection.Caption = "Direction";
            this.cboDirection.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboDirection, "Value");
            this.dataBinding.SetDataField(this.cboDirection, "Direction");
            this.cboDirection.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboDirection, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboDirection.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource8")))});
            this.cboDirection.Location = new System.Drawing.Point(93, 82);
            this.cboDirection.Name = "cboDirection";
            this.cboDirection.NullValue = ((object)("0"));
            this.cboDirection.SelectedIndex = 0;
            this.cboDirection.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboDirection.SelectedItem")));
            this.cboDirection.Size = new System.Drawing.Size(118, 24);
            this.cboDirection.TabIndex = 114;
            this.cboDirection.Text = "N/A";
            this.cboDirection.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboPriority
            // 
            this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPriority.Caption = "Priority";
            this.cboPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboPriority, "Value");
            this.dataBinding.SetDataField(this.cboPriority, "Priority");
            this.cboPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboPriority, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboPriority.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource9"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource10"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource11"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource12")))});
            this.cboPriority.Location = new System.Drawing.Point(93, 30);
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.NullValue = ((object)("0"));
            this.cboPriority.SelectedIndex = 0;
            this.cboPriority.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboPriority.SelectedItem")));
            this.cboPriority.Size = new System.Drawing.Size(168, 24);
            this.cboPriority.TabIndex = 109;
            this.cboPriority.Text = "Low";
            this.cboPriority.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboDuration
            // 
            this.cboDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboDuration.Caption = "Duration";
            this.cboDuration.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboDuration, "Value");
            this.dataBinding.SetDataField(this.cboDuration, "Duration");
            this.cboDuration.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboDuration, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboDuration.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource13"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource14"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource15"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource16"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource17"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource18"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource19"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource20"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource21"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource22"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource23"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource24"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource25"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource26"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource27"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource28"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource29"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource30"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource31"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource32")))});
            this.cboDuration.Location = new System.Drawing.Point(347, 4);
            this.cboDuration.Name = "cboDuration";
            this.cboDuration.NullValue = ((object)("0"));
            this.cboDuration.SelectedIndex = 0;
            this.cboDuration.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboDuration.SelectedItem")));
            this.cboDuration.Size = new System.Drawing.Size(181, 24);
            this.cboDuration.TabIndex = 110;
            this.cboDuration.Text = "N/A";
            this.cboDuration.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboCategory
            // 
            this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCategory.Caption = "Category";
            this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboCategory, "Value");
            this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboCategory.Location = new System.Drawing.Point(93, 4);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
            this.cboCategory.SelectedItem = null;
            this.cboCategory.Size = new System.Drawing.Size(168, 24);
            this.cboCategory.TabIndex = 106;
            this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
            this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Caption = "Short Description";
            this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.txtDescription, "Text");
            this.dataBinding.SetDataField(this.txtDescription, "Subject");
            this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtDescription.Location = new System.Drawing.Point(93, 108);
            this.txtDescription.MaxLength = 255;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(513, 46);
            this.txtDescription.TabIndex = 116;
            this.txtDescription.Text = "";
            // 
            // cboStatus
            // 
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "StatusID");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboStatus.Location = new System.Drawing.Point(93, 56);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = resources.GetObject("cboStatus.NullValue");
            this.cboStatus.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStatus.SelectedItem")));
            this.cboStatus.Size = new System.Drawing.Size(168, 24);
            this.cboStatus.TabIndex = 111;
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // htmlEditor
            // 
            this.htmlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
            this.dataBinding.SetDataField(this.htmlEditor, "Notes");
            this.htmlEditor.EditMode = true;
            this.htmlEditor.Location = new System.Drawing.Point(5, 187);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.OpenLinksInNewWindow = true;
            this.htmlEditor.ShowToolbarInEditMode = true;
            this.htmlEditor.Size = new System.Drawing.Size(602, 213);
            this.htmlEditor.TabIndex = 320;
            this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 321;
            this.label1.Text = "Detailed Information";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label2.Location = new System.Drawing.Point(2, 407);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(277, 42);
            this.label2.TabIndex = 322;
            this.label2.Text = "Tip:  Use the same fields as you would in a Mail Merge in any of the text fields " +
                "above and they will be merged when the Incident/Communication is created.";
            // 
            // cboReminder
            // 
            this.cboReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboReminder.Caption = "Reminder";
            this.cboReminder.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboReminder, "Value");
            this.dataBinding.SetDataField(this.cboReminder, "ReminderDate");
            this.cboReminder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReminder.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource33"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource34"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource35"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource36"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource37"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource38"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource39"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource40"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource41"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource42"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource43"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource44"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource45"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource46"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource47"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource48"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource49"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource50"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource51")))});
            this.cboReminder.Location = new System.Drawing.Point(347, 30);
            this.cboReminder.Name = "cboReminder";
            this.cboReminder.NullValue = ((object)("0"));
            this.cboReminder.SelectedItem = null;
            this.cboReminder.Size = new System.Drawing.Size(181, 24);
            this.cboReminder.TabIndex = 323;
            this.cboReminder.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataBinding.SetControlProperty(this.chkComplete, "Checked");
            this.dataBinding.SetDataField(this.chkComplete, "Complete");
            this.chkComplete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkComplete.Location = new System.Drawing.Point(347, 86);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(90, 18);
            this.chkComplete.TabIndex = 324;
            this.chkComplete.Text = "Complete";
            this.chkComplete.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddIncidentTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(610, 451);
            this.Controls.Add(this.chkComplete);
            this.Controls.Add(this.cboReminder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.ttReminderTime);
            this.Controls.Add(this.cboContactedBy);
            this.Controls.Add(this.cboDirection);
            this.Controls.Add(this.cboPriority);
            this.Controls.Add(this.cboDuration);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.cboStatus);
            this.Name = "frmAddIncidentTemplate";
            this.Text = "Add/Edit Incident Template";
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.cboStatus, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.cboCategory, 0);
            this.Controls.SetChildIndex(this.cboDuration, 0);
            this.Controls.SetChildIndex(this.cboPriority, 0);
            this.Controls.SetChildIndex(this.cboDirection, 0);
            this.Controls.SetChildIndex(this.cboContactedBy, 0);
            this.Controls.SetChildIndex(this.ttReminderTime, 0);
            this.Controls.SetChildIndex(this.htmlEditor, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cboReminder, 0);
            this.Controls.SetChildIndex(this.chkComplete, 0);
            this.ResumeLayout(false);

		}
		#endregion
		
		private void cboCategory_ValueChanged(object sender, EventArgs e)
		{
			// A cleared category empties the status list, so statuses from the previous category
			// can no longer be picked.
			if (cboCategory.IsNull)
			{
				cboStatus.Items.Clear();
			}
			else
			{
				// Doubles any single quote in the category value before it is placed inside the
				// quoted SQL literal.
				Common.FillDropDownList("SELECT ID, Name FROM IncidentStatuses WHERE CategoryID = '" + cboCategory.Value.ToString().Replace("'", "''") + "'", ref cboStatus, "ID", "Name");
			}
		}
	}
}
