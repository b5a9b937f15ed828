/*
 * Edits one row of the BudgetItems table through the inherited dataBinding, either loading an
 * existing row by ID or creating a new one under a parent item. Both constructors fill the user
 * and category lists first, then bind. ValidateRecord checks the required fields and saves only
 * when every check passes. Ticking Authorize records the current user as authorizer, and both that
 * click and an hours edit report the change through Change().
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using DevExpress.XtraReports.UI;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmAddBudgetItem.
	/// </summary>
	public class frmAddBudgetItem : frmDefaultDialog
	{
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.ComboBoxEx cboPriority;
		private Caltanex.ComboBoxEx cboAuthorizedBy;
		private System.Windows.Forms.Label label3;
		private Caltanex.CheckBoxXP chkAuthorize;
		private Caltanex.NumberEditor txtCost;
		private Caltanex.ComboBoxEx cboCategory;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown udHours;
		private Caltanex.TextBoxEx txtCompany;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAddBudgetItem(Guid ID) : base(InitialStates.Existing, false, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			FillLists();
			this.ID = ID;
			this.dataBinding.ID = ID;

			// If the loaded record is already authorized, the checkbox is locked so authorization
			// cannot be withdrawn from this dialog.
			if(chkAuthorize.Checked)
				chkAuthorize.Enabled = false;

		}

		public frmAddBudgetItem(Guid ParentID, bool isNew) : base(InitialStates.New, false, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			FillLists();
			// A new row starts with priority 1, cost 0.0, today's date and the current user as the
			// person entering it, linked to ParentID through ItemID.
			dataBinding.AddNew(
				new Caltanex.FieldValuePair("ItemID", ParentID),
				new Caltanex.FieldValuePair("EnteredByID", User.UserID),
				new Caltanex.FieldValuePair("EnteredOn", DateTime.Today),
				new Caltanex.FieldValuePair("Priority", 1),
				new Caltanex.FieldValuePair("Cost", 0.0));
			// The key is generated by AddNew, so it is read back from dataBinding.
			ID = (Guid)dataBinding.ID;
		}

		private void FillLists()
		{
			Common.FillDropDownList(ref cboAuthorizedBy,	"Users",	"ID","FullName");
			// Only categories of type 18 are offered.
			Common.FillDropDownList(ref cboCategory,		"Categories", "ID", "Name", "CategoryType = 18");
		}

		protected override bool ValidateRecord()
		{
			// Every check runs even after one fails, so each invalid control shows its own error
			// icon and a passing control has any earlier error cleared with an empty string.
			bool iError = false;

			if(txtDescription.Text.Trim() == String.Empty)
			{
				errorProvider.SetError(txtDescription, "You must enter a valid Description.");
				iError = true;
			}
			else
			{
				errorProvider.SetError(txtDescription, "");
			}


			if(cboPriority.SelectedItem == null)
			{
				errorProvider.SetError(cboPriority, "You must enter a valid priority.");
				iError = true;
			}
			else
			{
				errorProvider.SetError(cboPriority, "");
			}


			if(cboCategory.SelectedItem == null)
			{
				errorProvider.SetError(cboCategory, "You must enter a valid category.");
				iError = true;
			}
			else
			{
				errorProvider.SetError(cboCategory, "");
			}

			if(txtCost.IsNull)
			{
				errorProvider.SetError(txtCost, "You must enter a valid cost.");
				iError = true;
			}
			else
			{
				errorProvider.SetError(txtCost, "");
			}


			if(iError)
				return false;

			// The record is written only when all four checks pass, and the result of UpdateRecord
			// is returned.
			return UpdateRecord();


		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddBudgetItem));
			this.txtDescription = new Caltanex.TextBoxEx();
			this.cboPriority = new Caltanex.ComboBoxEx();
			this.cboAuthorizedBy = new Caltanex.ComboBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCost = new Caltanex.NumberEditor();
			this.chkAuthorize = new Caltanex.CheckBoxXP();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.udHours = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCompany = new Caltanex.TextBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.udHours)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 146);
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Size = new System.Drawing.Size(80, 42);
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
				"his item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			this.btnHistory.Visible = false;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 141);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(482, 1);
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "BudgetItems";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(305, 146);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 42);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(305, 146);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 42);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(383, 146);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 42);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(383, 146);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(74, 42);
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(247, 156);
			this.chkPrint.Name = "chkPrint";
			this.chkPrint.Size = new System.Drawing.Size(52, 26);
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtDescription, "Text");
			this.dataBinding.SetDataField(this.txtDescription, "Description");
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtDescription.Location = new System.Drawing.Point(72, 6);
			this.txtDescription.MaxLength = 200;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(382, 24);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.Text = "";
			// 
			// cboPriority
			// 
			this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPriority.Caption = "Priority";
			this.cboPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboPriority, "Value");
			this.dataBinding.SetDataField(this.cboPriority, "Priority");
			this.cboPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboPriority, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboPriority.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
			this.cboPriority.Location = new System.Drawing.Point(72, 84);
			this.cboPriority.Name = "cboPriority";
			this.cboPriority.NullValue = ((object)(resources.GetObject("cboPriority.NullValue")));
			this.cboPriority.SelectedItem = null;
			this.cboPriority.Size = new System.Drawing.Size(130, 24);
			this.cboPriority.TabIndex = 4;
			this.cboPriority.ValueDataType = Caltanex.ValueDataTypes.Numeric;
			this.cboPriority.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboAuthorizedBy
			// 
			this.cboAuthorizedBy.BackColor = System.Drawing.Color.Gray;
			this.cboAuthorizedBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAuthorizedBy.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.cboAuthorizedBy, "Value");
			this.dataBinding.SetDataField(this.cboAuthorizedBy, "AuthorizationID");
			this.cboAuthorizedBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboAuthorizedBy.ForeColor = System.Drawing.Color.White;
			this.cboAuthorizedBy.Location = new System.Drawing.Point(326, 84);
			this.cboAuthorizedBy.Name = "cboAuthorizedBy";
			this.cboAuthorizedBy.NullValue = ((object)(resources.GetObject("cboAuthorizedBy.NullValue")));
			this.cboAuthorizedBy.ReadOnly = true;
			this.cboAuthorizedBy.SelectedItem = null;
			this.cboAuthorizedBy.ShowButton = false;
			this.cboAuthorizedBy.Size = new System.Drawing.Size(130, 24);
			this.cboAuthorizedBy.TabIndex = 13;
			this.cboAuthorizedBy.ValueDataType = Caltanex.ValueDataTypes.Guid;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(249, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 17);
			this.label3.TabIndex = 14;
			this.label3.Text = "Authorized By";
			// 
			// txtCost
			// 
			this.txtCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCost.Caption = "Cost";
			this.txtCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtCost, "Value");
			this.dataBinding.SetDataField(this.txtCost, "Cost");
			this.txtCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCost.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtCost, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCost.Location = new System.Drawing.Point(72, 110);
			this.txtCost.Maximum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.txtCost.Minimum = new System.Decimal(new int[] {
																	0,
																	0,
																	0,
																	0});
			this.txtCost.Name = "txtCost";
			this.txtCost.TabIndex = 5;
			this.txtCost.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAuthorize
			// 
			this.dataBinding.SetControlProperty(this.chkAuthorize, "Checked");
			this.dataBinding.SetDataField(this.chkAuthorize, "Authorized");
			this.chkAuthorize.Location = new System.Drawing.Point(326, 58);
			this.chkAuthorize.Name = "chkAuthorize";
			this.chkAuthorize.Size = new System.Drawing.Size(73, 24);
			this.chkAuthorize.TabIndex = 3;
			this.chkAuthorize.Text = "Authorize";
			this.chkAuthorize.Click += new System.EventHandler(this.chkAuthorize_Click);
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboCategory, "Value");
			this.dataBinding.SetDataField(this.cboCategory, "CategoryID");
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboCategory.Location = new System.Drawing.Point(72, 58);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(174, 24);
			this.cboCategory.TabIndex = 2;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboCategory.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// udHours
			// 
			this.udHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.udHours, "Value");
			this.dataBinding.SetDataField(this.udHours, "Hours");
			this.udHours.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.udHours.Location = new System.Drawing.Point(246, 110);
			this.udHours.Maximum = new System.Decimal(new int[] {
																	1000,
																	0,
																	0,
																	0});
			this.udHours.Name = "udHours";
			this.udHours.Size = new System.Drawing.Size(70, 24);
			this.udHours.TabIndex = 6;
			this.udHours.ThousandsSeparator = true;
			this.udHours.Validated += new System.EventHandler(this.udHours_Validated);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(206, 114);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(33, 17);
			this.label6.TabIndex = 21;
			this.label6.Text = "Hours";
			// 
			// txtCompany
			// 
			this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompany.Caption = "Company";
			this.txtCompany.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtCompany, "Text");
			this.dataBinding.SetDataField(this.txtCompany, "Company");
			this.txtCompany.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCompany.Location = new System.Drawing.Point(72, 32);
			this.txtCompany.MaxLength = 200;
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(382, 24);
			this.txtCompany.TabIndex = 1;
			this.txtCompany.Text = "";
			// 
			// frmAddBudgetItem
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(460, 191);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.udHours);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.chkAuthorize);
			this.Controls.Add(this.txtCost);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cboAuthorizedBy);
			this.Controls.Add(this.cboPriority);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtCompany);
			this.Name = "frmAddBudgetItem";
			this.Text = "Add Budget Item";
			this.Controls.SetChildIndex(this.txtCompany, 0);
			this.Controls.SetChildIndex(this.txtDescription, 0);
			this.Controls.SetChildIndex(this.cboPriority, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.cboAuthorizedBy, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtCost, 0);
			this.Controls.SetChildIndex(this.chkAuthorize, 0);
			this.Controls.SetChildIndex(this.cboCategory, 0);
			this.Controls.SetChildIndex(this.udHours, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			((System.ComponentModel.ISupportInitialize)(this.udHours)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void chkAuthorize_Click(object sender, System.EventArgs e)
		{
			if(chkAuthorize.Checked)
			{
				cboAuthorizedBy.Value = User.UserID;
			}
			else
			{
				// Unchecking stores DBNull so the bound AuthorizationID is cleared rather than
				// keeping the previous user.
				cboAuthorizedBy.Value = DBNull.Value;
			}
			Change();
		}

		private void udHours_Validated(object sender, System.EventArgs e)
		{
			// Hours changes are reported once the control is validated, not on every spin of the
			// arrows.
			Change();
		}

	}
}
