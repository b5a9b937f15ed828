/*
 * Edits one Events row of Type 2 through the base dialog's dataBinding, which binds the subject,
 * the copy-manager flag and the HTML message to Subject, AddContactManager and Notes. Each
 * control's change event is wired to ChangeEvent. One constructor loads an existing row by its ID,
 * and the other starts a new row for an item with set defaults.
 */
using System;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// An e-mail event template (Events, Type 2) of an option (ItemID): the message that clsEvolution.CreateEventItems
	/// opens in frmEmailNew, addressed to the contact, when the option is taken, copied to the contact's manager when
	/// the template asks.
	/// </summary>
	public class frmAddEmailEventTemplate : Evolution.Windows.frmDefaultDialog
	{
		private Caltanex.TextBoxEx txtSubject;
		private Caltanex.CheckBoxXP chkAddContactManager;
		private System.Windows.Forms.Label label1;
		private Caltanex.HTMLEditor htmlEditor;

		public frmAddEmailEventTemplate(Guid ID) : base(InitialStates.Normal, false, false)
		{
			InitializeComponent();
			this.ID = ID;
			dataBinding.ID = ID;
			this.Text = "Edit E-mail Template";
		}

		/// <summary>
		/// Unlike the edit constructor, this one opens maximized and never sets ID. The new row is
		/// tied to ItemID, starts with Prompt true and IncludeOriginalAttendees false, and records
		/// the current user as its modifier.
		/// </summary>
		public frmAddEmailEventTemplate(Guid ItemID, bool isNew) : base(InitialStates.Maximized, false, false)
		{
			InitializeComponent();
			dataBinding.AddNew(new FieldValuePair("IncludeOriginalAttendees", false), new FieldValuePair("Prompt", true), new FieldValuePair("ItemID", ItemID), new FieldValuePair("ModifiedByID", User.UserID), new FieldValuePair("Type", 2));
			this.Text = "Add New E-mail Template";
		}

		protected override bool ValidateRecord()
		{
			// The record counts as valid only if the bound update succeeds.
			return dataBinding.Update();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtSubject = new Caltanex.TextBoxEx();
			this.chkAddContactManager = new Caltanex.CheckBoxXP();
			this.label1 = new System.Windows.Forms.Label();
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Visible = false;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Events";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// txtSubject
			// 
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.dataBinding.SetControlProperty(this.txtSubject, "Text");
			this.dataBinding.SetDataField(this.txtSubject, "Subject");
			this.txtSubject.Location = new System.Drawing.Point(93, 4);
			this.txtSubject.MaxLength = 255;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(513, 22);
			this.txtSubject.TabIndex = 1;
			this.txtSubject.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAddContactManager
			// 
			this.dataBinding.SetControlProperty(this.chkAddContactManager, "Checked");
			this.dataBinding.SetDataField(this.chkAddContactManager, "AddContactManager");
			this.chkAddContactManager.Location = new System.Drawing.Point(93, 30);
			this.chkAddContactManager.Name = "chkAddContactManager";
			this.chkAddContactManager.Size = new System.Drawing.Size(260, 18);
			this.chkAddContactManager.TabIndex = 2;
			this.chkAddContactManager.Text = "Copy the contact's manager";
			this.chkAddContactManager.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(5, 56);
			this.label1.Name = "label1";
			this.label1.Text = "Message";
			// 
			// htmlEditor
			// 
			this.htmlEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Notes");
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Location = new System.Drawing.Point(5, 76);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.Size = new System.Drawing.Size(602, 324);
			this.htmlEditor.TabIndex = 3;
			this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddEmailEventTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(610, 451);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.chkAddContactManager);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.htmlEditor);
			this.Name = "frmAddEmailEventTemplate";
			this.Text = "Add/Edit E-mail Template";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
