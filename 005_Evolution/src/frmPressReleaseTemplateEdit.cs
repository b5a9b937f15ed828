/*
 * Dialog that creates or edits a PressReleaseTemplates row, binding the name box to the Name field
 * and the HTML editor to the Template field through the inherited dataBinding. The parameterless
 * constructor adds a record, and the other loads one by ID. ValidateRecord rejects an empty name
 * or "New", then calls UpdateRecord.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Caltanex;
	using Evolution;

	public class frmPressReleaseTemplateEdit : Evolution.Windows.frmDefaultDialog
	{
		private System.ComponentModel.IContainer components = null;
		private Caltanex.HTMLEditor txtTemplate;
		private Caltanex.TextBoxEx txtTemplateName;
		private System.Windows.Forms.Label label5;

		public frmPressReleaseTemplateEdit()
			: base(Evolution.Windows.frmDefaultDialog.InitialStates.LayoutHidden, false, false)
		{
			InitializeComponent();
			// Seeds Name with "New", which ValidateRecord rejects, so the user must rename before
			// saving.
			dataBinding.AddNew(new FieldValuePair("Name", "New"));
			ID = (System.Guid)dataBinding.ID;
			this.Text = "New Template";
		}
		public frmPressReleaseTemplateEdit(System.Guid ID)
			: base(Evolution.Windows.frmDefaultDialog.InitialStates.LayoutHidden, false, false)
		{
			InitializeComponent();
			this.ID = ID;
			dataBinding.ID = (object)ID;
			this.Text = "Edit Template";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override bool ValidateRecord()
		{
			if (this.txtTemplateName.Text == string.Empty || this.txtTemplateName.Text == "New")
			{
				errorProvider.SetError(this.txtTemplateName, "You must enter a valid name.");
				return false;
			}
			else
			{
				// Clears any earlier error on the name box before saving.
				errorProvider.SetError(this.txtTemplateName, "");
				return UpdateRecord();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtTemplate = new Caltanex.HTMLEditor();
			this.txtTemplateName = new Caltanex.TextBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 497);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to " +
					"this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 492);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(791, 1);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "PressReleaseTemplates";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(617, 498);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(617, 498);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(693, 498);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(693, 498);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(563, 505);
			this.chkPrint.Name = "chkPrint";
			// 
			// txtTemplate
			// 
			this.txtTemplate.AllowDefaultFontSet = false;
			this.txtTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataBinding.SetControlProperty(this.txtTemplate, "HTML");
			this.dataBinding.SetDataField(this.txtTemplate, "Template");
			this.txtTemplate.DefaultBackColor = System.Drawing.Color.Empty;
			this.txtTemplate.DefaultFont = null;
			this.txtTemplate.DefaultForeColor = System.Drawing.Color.Empty;
			this.txtTemplate.EditMode = true;
			this.txtTemplate.Location = new System.Drawing.Point(6, 30);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.OpenLinksInNewWindow = true;
			this.txtTemplate.ShowToolbarInEditMode = true;
			this.txtTemplate.Size = new System.Drawing.Size(760, 457);
			this.txtTemplate.TabIndex = 290;
			this.txtTemplate.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTemplateName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTemplateName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtTemplateName, "Text");
			this.dataBinding.SetDataField(this.txtTemplateName, "Name");
			this.txtTemplateName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtTemplateName.Location = new System.Drawing.Point(70, 4);
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(596, 24);
			this.txtTemplateName.TabIndex = 288;
			this.txtTemplateName.Text = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
			this.label5.Location = new System.Drawing.Point(33, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 289;
			this.label5.Text = "Name";
			// 
			// frmPressReleaseTemplateEdit
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(769, 539);
			this.Controls.Add(this.txtTemplate);
			this.Controls.Add(this.txtTemplateName);
			this.Controls.Add(this.label5);
			this.Name = "frmPressReleaseTemplateEdit";
			this.Text = "New/Edit Template";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.txtTemplateName, 0);
			this.Controls.SetChildIndex(this.txtTemplate, 0);
			this.ResumeLayout(false);

		}
		#endregion



	}
}
