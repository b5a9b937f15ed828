/*
 * Lays out the contact and company panels and binds each field to a data column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution
{
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		/// <summary>
		/// Every control used here must already be created before this method runs.
		/// </summary>
		private void InitializeComponentPart3() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
			this.pnlContact.Controls.Add(this.btnCopyContact);
			this.pnlContact.Controls.Add(this.btnAddress);
			this.pnlContact.Controls.Add(this.label3);
			this.pnlContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlContact.Location = new System.Drawing.Point(2, 34);
			this.pnlContact.Name = "pnlContact";
			this.pnlContact.Size = new System.Drawing.Size(594, 360);
			this.pnlContact.TabIndex = 99;
			this.pnlContact.Text = "Contact";
			this.pnlContact.ThemeAware = true;
			this.chkPlainText.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkPlainText, "Checked");
			this.dataBinding.SetDataField(this.chkPlainText, "PlainTextOnly");
			this.chkPlainText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPlainText.Location = new System.Drawing.Point(520, 310);
			this.chkPlainText.Name = "chkPlainText";
			this.chkPlainText.Size = new System.Drawing.Size(73, 21);
			this.chkPlainText.TabIndex = 30;
			this.chkPlainText.Text = "Plain Text";
			this.balloonTooltip.SetToolTipText(this.chkPlainText, "Set this flag to ensure that all email correspondance to this person is sent as p" +
                    "lain text.");
			this.balloonTooltip.SetToolTipTitle(this.chkPlainText, "Email Plain Text Only");
			this.chkPlainText.Click += new System.EventHandler(this.chkPlainText_Click);
			this.textBoxEx8.AcceptsTab = true;
			this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx8.Caption = "Toll Free";
			this.textBoxEx8.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
			this.dataBinding.SetDataField(this.textBoxEx8, "SecondaryTollFree");
			this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx8.Location = new System.Drawing.Point(388, 272);
			this.textBoxEx8.MaxLength = 20;
			this.textBoxEx8.Name = "textBoxEx8";
			this.textBoxEx8.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx8.TabIndex = 27;
			this.textBoxEx8.Text = "";
			this.textBoxEx8.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx8.WordWrap = false;
			this.textBoxEx9.AcceptsTab = true;
			this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx9.Caption = "Fax 2";
			this.textBoxEx9.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx9, "Text");
			this.dataBinding.SetDataField(this.textBoxEx9, "SecondaryFax2");
			this.textBoxEx9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx9.Location = new System.Drawing.Point(388, 246);
			this.textBoxEx9.MaxLength = 20;
			this.textBoxEx9.Name = "textBoxEx9";
			this.textBoxEx9.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx9.TabIndex = 26;
			this.textBoxEx9.Text = "";
			this.textBoxEx9.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx9.WordWrap = false;
			this.textBoxEx10.AcceptsTab = true;
			this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx10.Caption = "Fax 1";
			this.textBoxEx10.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx10, "Text");
			this.dataBinding.SetDataField(this.textBoxEx10, "SecondaryFax1");
			this.textBoxEx10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx10.Location = new System.Drawing.Point(388, 220);
			this.textBoxEx10.MaxLength = 20;
			this.textBoxEx10.Name = "textBoxEx10";
			this.textBoxEx10.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx10.TabIndex = 25;
			this.textBoxEx10.Text = "";
			this.textBoxEx10.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx10.WordWrap = false;
			this.textBoxEx11.AcceptsTab = true;
			this.textBoxEx11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx11.Caption = "Pager";
			this.textBoxEx11.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx11, "Text");
			this.dataBinding.SetDataField(this.textBoxEx11, "SecondaryPager");
			this.textBoxEx11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx11.Location = new System.Drawing.Point(388, 194);
			this.textBoxEx11.MaxLength = 20;
			this.textBoxEx11.Name = "textBoxEx11";
			this.textBoxEx11.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx11.TabIndex = 23;
			this.textBoxEx11.Text = "";
			this.textBoxEx11.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx11.WordWrap = false;
			this.textBoxEx12.AcceptsTab = true;
			this.textBoxEx12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx12.Caption = "Mobile #";
			this.textBoxEx12.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx12, "Text");
			this.dataBinding.SetDataField(this.textBoxEx12, "SecondaryCell");
			this.textBoxEx12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx12.Location = new System.Drawing.Point(388, 168);
			this.textBoxEx12.MaxLength = 20;
			this.textBoxEx12.Name = "textBoxEx12";
			this.textBoxEx12.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx12.TabIndex = 22;
			this.textBoxEx12.Text = "";
			this.textBoxEx12.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx12.WordWrap = false;
			this.textBoxEx13.AcceptsTab = true;
			this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx13.Caption = "Phone 2";
			this.textBoxEx13.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx13, "Text");
			this.dataBinding.SetDataField(this.textBoxEx13, "SecondaryPhone2");
			this.textBoxEx13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx13.Location = new System.Drawing.Point(388, 142);
			this.textBoxEx13.MaxLength = 20;
			this.textBoxEx13.Name = "textBoxEx13";
			this.textBoxEx13.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx13.TabIndex = 20;
			this.textBoxEx13.Text = "";
			this.textBoxEx13.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx13.WordWrap = false;
			this.textBoxEx14.AcceptsTab = true;
			this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx14.Caption = "Phone 1";
			this.textBoxEx14.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx14, "Text");
			this.dataBinding.SetDataField(this.textBoxEx14, "SecondaryPhone1");
			this.textBoxEx14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx14.Location = new System.Drawing.Point(388, 116);
			this.textBoxEx14.MaxLength = 20;
			this.textBoxEx14.Name = "textBoxEx14";
			this.textBoxEx14.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx14.TabIndex = 18;
			this.textBoxEx14.Text = "";
			this.textBoxEx14.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx14.WordWrap = false;
			this.txtTollFree.AcceptsTab = true;
			this.txtTollFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTollFree.Caption = "Toll Free";
			this.txtTollFree.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtTollFree, "Text");
			this.dataBinding.SetDataField(this.txtTollFree, "TollFree");
			this.txtTollFree.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTollFree.Location = new System.Drawing.Point(58, 272);
			this.txtTollFree.MaxLength = 20;
			this.txtTollFree.Name = "txtTollFree";
			this.txtTollFree.Size = new System.Drawing.Size(150, 24);
			this.txtTollFree.TabIndex = 13;
			this.txtTollFree.Text = "";
			this.txtTollFree.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtTollFree.WordWrap = false;
			this.txtTollFree.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.textBoxEx6.AcceptsTab = true;
			this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx6.Caption = "Fax 2";
			this.textBoxEx6.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
			this.dataBinding.SetDataField(this.textBoxEx6, "Fax2");
			this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx6.Location = new System.Drawing.Point(58, 246);
			this.textBoxEx6.MaxLength = 20;
			this.textBoxEx6.Name = "textBoxEx6";
			this.textBoxEx6.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx6.TabIndex = 12;
			this.textBoxEx6.Text = "";
			this.textBoxEx6.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx6.WordWrap = false;
			this.textBoxEx6.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.txtFax1.AcceptsTab = true;
			this.txtFax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax1.Caption = "Fax 1";
			this.txtFax1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtFax1, "Text");
			this.dataBinding.SetDataField(this.txtFax1, "Fax1");
			this.txtFax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFax1.Location = new System.Drawing.Point(58, 220);
			this.txtFax1.MaxLength = 20;
			this.txtFax1.Name = "txtFax1";
			this.txtFax1.Size = new System.Drawing.Size(150, 24);
			this.txtFax1.TabIndex = 11;
			this.txtFax1.Text = "";
			this.txtFax1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtFax1.WordWrap = false;
			this.txtFax1.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.textBoxEx4.AcceptsTab = true;
			this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx4.Caption = "Pager";
			this.textBoxEx4.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx4, "Text");
			this.dataBinding.SetDataField(this.textBoxEx4, "Pager");
			this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx4.Location = new System.Drawing.Point(58, 194);
			this.textBoxEx4.MaxLength = 20;
			this.textBoxEx4.Name = "textBoxEx4";
			this.textBoxEx4.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx4.TabIndex = 9;
			this.textBoxEx4.Text = "";
			this.textBoxEx4.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx4.WordWrap = false;
			this.textBoxEx4.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.txtMobileNo.AcceptsTab = true;
			this.txtMobileNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMobileNo.Caption = "Mobile #";
			this.txtMobileNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtMobileNo, "Text");
			this.dataBinding.SetDataField(this.txtMobileNo, "Cell");
			this.txtMobileNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMobileNo.Location = new System.Drawing.Point(58, 168);
			this.txtMobileNo.MaxLength = 20;
			this.txtMobileNo.Name = "txtMobileNo";
			this.txtMobileNo.Size = new System.Drawing.Size(150, 24);
			this.txtMobileNo.TabIndex = 8;
			this.txtMobileNo.Text = "";
			this.txtMobileNo.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtMobileNo.WordWrap = false;
			this.txtMobileNo.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.textBoxEx2.AcceptsTab = true;
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx2.Caption = "Phone 2";
			this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
			this.dataBinding.SetDataField(this.textBoxEx2, "Phone2");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxEx2.Location = new System.Drawing.Point(58, 142);
			this.textBoxEx2.MaxLength = 20;
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx2.TabIndex = 6;
			this.textBoxEx2.Text = "";
			this.textBoxEx2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx2.WordWrap = false;
			this.textBoxEx2.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.txtPhone1.AcceptsTab = true;
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1.Caption = "Phone 1";
			this.txtPhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPhone1.Location = new System.Drawing.Point(58, 116);
			this.txtPhone1.MaxLength = 20;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(150, 24);
			this.txtPhone1.TabIndex = 4;
			this.txtPhone1.Text = "";
			this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone1.WordWrap = false;
			this.txtPhone1.Validated += new System.EventHandler(this.txtPhone_Validated);
			this.btnSecondaryAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnSecondaryAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSecondaryAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnSecondaryAddressMapPoint.Image")));
			this.btnSecondaryAddressMapPoint.Location = new System.Drawing.Point(356, 54);
			this.btnSecondaryAddressMapPoint.Name = "btnSecondaryAddressMapPoint";
			this.btnSecondaryAddressMapPoint.Size = new System.Drawing.Size(28, 28);
			this.btnSecondaryAddressMapPoint.TabIndex = 17;
			this.btnSecondaryAddressMapPoint.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnSecondaryAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this com" +
                    "puter.");
			this.balloonTooltip.SetToolTipTitle(this.btnSecondaryAddressMapPoint, "Show MapPoint Map");
			this.btnSecondaryAddressMapPoint.Click += new System.EventHandler(this.btnSecondaryAddressMapPoint_Click);
			this.txtWWW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "SiteURL");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtWWW, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtWWW.Location = new System.Drawing.Point(58, 334);
			this.txtWWW.MaxLength = 250;
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(534, 24);
			this.txtWWW.TabIndex = 31;
			this.txtWWW.Text = "";
			this.txtWWW.ValidationType = Caltanex.ValidationTypes.Url;
			this.txtWWW.Validated += new System.EventHandler(this.txtWWW_Validated);
			this.btnWWW.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnWWW.Location = new System.Drawing.Point(12, 335);
			this.btnWWW.Name = "btnWWW";
			this.btnWWW.Size = new System.Drawing.Size(40, 22);
			this.btnWWW.TabIndex = 32;
			this.btnWWW.Text = "WWW";
			this.balloonTooltip.SetToolTipText(this.btnWWW, "Clicking this button will result in your default browser being opened with the we" +
                    "b address specified in the web address box.");
			this.balloonTooltip.SetToolTipTitle(this.btnWWW, "World Wide Web Display");
			this.btnWWW.Click += new System.EventHandler(this.btnWWW_Click);
			this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEmail.Location = new System.Drawing.Point(12, 309);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(40, 22);
			this.btnEmail.TabIndex = 29;
			this.btnEmail.Text = "Email";
			this.balloonTooltip.SetToolTipText(this.btnEmail, "Clicking this will bring up a new email message window with the contact\'s email a" +
                    "ddress already filled in.");
			this.balloonTooltip.SetToolTipTitle(this.btnEmail, "Email");
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			this.btnSecondaryAddress.Location = new System.Drawing.Point(320, 21);
			this.btnSecondaryAddress.Name = "btnSecondaryAddress";
			this.btnSecondaryAddress.Size = new System.Drawing.Size(65, 31);
			this.btnSecondaryAddress.TabIndex = 16;
			this.btnSecondaryAddress.Text = "Secondary Address";
			this.balloonTooltip.SetToolTipText(this.btnSecondaryAddress, "Brings up a window that will allow you to enter the address in parts and will en" +
                    "ter the address that you enter into the address box in the right format.\\r\\n" +
                    "\\r\\nThis function is provided so that you can become comfortable with the syst" +
                    "em. To speed up entry, enter the addresses directly into the address window in " +
                    "the correct format. If the system doesn\'t understand what you typed, it will br" +
                    "ing up the formatted window asking you for addtional information.");
			this.balloonTooltip.SetToolTipTitle(this.btnSecondaryAddress, "Enter Address");
			this.btnSecondaryAddress.Click += new System.EventHandler(this.btnSecondaryAddress_Click);
			this.btnAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.Width;
			this.btnAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnAddressMapPoint.Image")));
			this.btnAddressMapPoint.Location = new System.Drawing.Point(28, 54);
			this.btnAddressMapPoint.Name = "btnAddressMapPoint";
			this.btnAddressMapPoint.Size = new System.Drawing.Size(28, 28);
			this.btnAddressMapPoint.TabIndex = 2;
			this.btnAddressMapPoint.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this com" +
                    "puter.");
			this.balloonTooltip.SetToolTipTitle(this.btnAddressMapPoint, "Show MapPoint Map");
			this.btnAddressMapPoint.Click += new System.EventHandler(this.btnAddressMapPoint_Click);
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(2, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(204, 20);
			this.label3.TabIndex = 202;
			this.label3.Text = "Primary Contact Information";
			this.cboContactMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboContactMethod.Caption = "Contact Method";
			this.cboContactMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboContactMethod, "Value");
			this.dataBinding.SetDataField(this.cboContactMethod, "ContactMethod");
			this.cboContactMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboContactMethod.Items.AddRange(new Caltanex.ComboItem[] {
				((Caltanex.ComboItem)(resources.GetObject("resource"))),
				((Caltanex.ComboItem)(resources.GetObject("resource1"))),
				((Caltanex.ComboItem)(resources.GetObject("resource2"))),
				((Caltanex.ComboItem)(resources.GetObject("resource3"))),
				((Caltanex.ComboItem)(resources.GetObject("resource4"))),
				((Caltanex.ComboItem)(resources.GetObject("resource5")))});
			this.cboContactMethod.Location = new System.Drawing.Point(330, 110);
			this.cboContactMethod.Name = "cboContactMethod";
			this.cboContactMethod.NullValue = "0";
			this.cboContactMethod.SelectedItem = null;
			this.cboContactMethod.Size = new System.Drawing.Size(177, 24);
			this.cboContactMethod.TabIndex = 15;
			this.cboContactMethod.Text = "Any";
			this.cboContactMethod.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboContactMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
			this.cboDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDivision.Caption = "Contact Owner";
			this.cboDivision.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboDivision, "Value");
			this.dataBinding.SetDataField(this.cboDivision, "CompanyDivisionID");
			this.cboDivision.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboDivision.Location = new System.Drawing.Point(330, 84);
			this.cboDivision.Name = "cboDivision";
			this.cboDivision.NullValue = ((object)(resources.GetObject("cboDivision.NullValue")));
			this.cboDivision.SelectedItem = null;
			this.cboDivision.Size = new System.Drawing.Size(177, 24);
			this.cboDivision.TabIndex = 14;
			this.cboDivision.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboDivision.CloseUp += new System.EventHandler(this.ChangeEvent);
			this.cboOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboOwner.Caption = "Sales Rep";
			this.cboOwner.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboOwner, "Value");
			this.dataBinding.SetDataField(this.cboOwner, "OwnerID");
			this.cboOwner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboOwner.Location = new System.Drawing.Point(330, 58);
			this.cboOwner.Name = "cboOwner";
			this.cboOwner.NullValue = ((object)(resources.GetObject("cboOwner.NullValue")));
			this.cboOwner.SelectedItem = null;
			this.cboOwner.Size = new System.Drawing.Size(177, 24);
			this.cboOwner.TabIndex = 13;
			this.cboOwner.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboOwner.CloseUp += new System.EventHandler(this.ChangeEvent);
			this.pnlCompany.AutoScroll = true;
			this.pnlCompany.AutoScrollMargin = new System.Drawing.Size(0, 2);
			this.pnlCompany.Controls.Add(this.label11);
			this.pnlCompany.Controls.Add(this.txtDescription);
			this.pnlCompany.Controls.Add(this.txtSqFootage);
			this.pnlCompany.Controls.Add(this.txtCounty);
			this.pnlCompany.Controls.Add(this.txtMetroData);
			this.pnlCompany.Controls.Add(this.txtFIPS);
			this.pnlCompany.Controls.Add(this.txtSalesRange);
			this.pnlCompany.Controls.Add(this.txtNoEmployeesTotal);
			this.pnlCompany.Controls.Add(this.numberEditor1);
			this.pnlCompany.Controls.Add(this.fgTaxNumbers);
			this.pnlCompany.Controls.Add(this.btnTaxNumbersNew);
			this.pnlCompany.Controls.Add(this.btnTaxNumbersDelete);
			this.pnlCompany.Controls.Add(this.txtCompanyCorrespondsAs);
			this.pnlCompany.Controls.Add(this.cboOwnerShipType);
			this.pnlCompany.Controls.Add(this.cboIndustry);
			this.pnlCompany.Controls.Add(this.cboOfficeType);
			this.pnlCompany.Controls.Add(this.cboParentCompany);
			this.pnlCompany.Controls.Add(this.txtNoEmployees);
			this.pnlCompany.Controls.Add(this.txtAnualRevenue);
			this.pnlCompany.Controls.Add(this.txtSiblings);
			this.pnlCompany.Controls.Add(this.txtOwners);
			this.pnlCompany.Controls.Add(this.txtTickerSymbol);
			this.pnlCompany.Controls.Add(this.txtAlias);
			this.pnlCompany.Controls.Add(this.txtYearFounded);
			this.pnlCompany.Controls.Add(this.dtInactivationDate);
			this.pnlCompany.Controls.Add(this.dtEntry);
			this.pnlCompany.Controls.Add(this.btnOfficeTypeNew);
			this.pnlCompany.Controls.Add(this.btnIndustryNew);
			this.pnlCompany.Controls.Add(this.chkAcceptsLeads);
			this.pnlCompany.Controls.Add(this.label34);
			this.pnlCompany.Controls.Add(this.label32);
			this.pnlCompany.Controls.Add(this.label31);
			this.pnlCompany.Controls.Add(this.label15);
			this.pnlCompany.Controls.Add(this.label9);
			this.pnlCompany.Controls.Add(this.txtNoLocations);
			this.pnlCompany.Controls.Add(this.txtLocalRevenue);
			this.pnlCompany.Controls.Add(this.numberEditor3);
			this.pnlCompany.Controls.Add(this.numberEditor4);
			this.pnlCompany.Controls.Add(this.numberEditor5);
			this.pnlCompany.Controls.Add(this.numberEditor6);
			this.pnlCompany.Controls.Add(this.numberEditor7);
			this.pnlCompany.Controls.Add(this.label10);
			this.pnlCompany.Controls.Add(this.numberEditor8);
			this.pnlCompany.Controls.Add(this.numberEditor9);
			this.pnlCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlCompany.Location = new System.Drawing.Point(2, 34);
			this.pnlCompany.Name = "pnlCompany";
			this.pnlCompany.Size = new System.Drawing.Size(594, 360);
			this.pnlCompany.TabIndex = 3;
			this.pnlCompany.Text = "Company";
			this.pnlCompany.ThemeAware = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(23, 73);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 26);
			this.label11.TabIndex = 299;
			this.label11.Text = "Description of Business";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtDescription, "Text");
			this.dataBinding.SetDataField(this.txtDescription, "CompanyDescription");
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(99, 73);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(469, 46);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.Text = "";
			this.txtSqFootage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqFootage.Caption = "Sq. Footage";
			this.txtSqFootage.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtSqFootage, "Value");
			this.dataBinding.SetDataField(this.txtSqFootage, "SqFootage");
			this.txtSqFootage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSqFootage.Location = new System.Drawing.Point(460, 628);
			this.txtSqFootage.Maximum = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtSqFootage.Minimum = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtSqFootage.Name = "txtSqFootage";
			this.txtSqFootage.ShowButton = false;
			this.txtSqFootage.Size = new System.Drawing.Size(110, 24);
			this.txtSqFootage.TabIndex = 33;
			this.txtCounty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCounty.Caption = "County";
			this.txtCounty.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCounty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dataBinding.SetControlProperty(this.txtCounty, "Text");
			this.dataBinding.SetDataField(this.txtCounty, "County");
			this.txtCounty.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCounty.Location = new System.Drawing.Point(460, 603);
			this.txtCounty.MaxLength = 150;
			this.txtCounty.Name = "txtCounty";
			this.txtCounty.Size = new System.Drawing.Size(110, 24);
			this.txtCounty.TabIndex = 32;
			this.txtCounty.Text = "";
			this.txtMetroData.AllowDecimals = false;
			this.txtMetroData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMetroData.Caption = "Metro Data";
			this.txtMetroData.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtMetroData, "Value");
			this.dataBinding.SetDataField(this.txtMetroData, "MetroData");
			this.txtMetroData.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMetroData.Location = new System.Drawing.Point(460, 553);
			this.txtMetroData.Maximum = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtMetroData.Minimum = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtMetroData.Name = "txtMetroData";
			this.txtMetroData.ShowButton = false;
			this.txtMetroData.Size = new System.Drawing.Size(110, 24);
			this.txtMetroData.TabIndex = 30;
			this.txtMetroData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFIPS.AllowDecimals = false;
			this.txtFIPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFIPS.Caption = "FIPS County Code";
			this.txtFIPS.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtFIPS, "Value");
			this.dataBinding.SetDataField(this.txtFIPS, "FIPSCode");
			this.txtFIPS.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFIPS.Location = new System.Drawing.Point(460, 578);
			this.txtFIPS.Maximum = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtFIPS.Minimum = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtFIPS.Name = "txtFIPS";
			this.txtFIPS.ShowButton = false;
			this.txtFIPS.Size = new System.Drawing.Size(110, 24);
			this.txtFIPS.TabIndex = 31;
			this.txtFIPS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSalesRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSalesRange.Caption = "Revenue Range";
			this.txtSalesRange.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSalesRange.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dataBinding.SetControlProperty(this.txtSalesRange, "Text");
			this.dataBinding.SetDataField(this.txtSalesRange, "SalesRange");
			this.txtSalesRange.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSalesRange.Location = new System.Drawing.Point(460, 253);
			this.txtSalesRange.MaxLength = 50;
			this.txtSalesRange.Name = "txtSalesRange";
			this.txtSalesRange.Size = new System.Drawing.Size(110, 24);
			this.txtSalesRange.TabIndex = 18;
			this.txtSalesRange.Text = "";
			this.txtNoEmployeesTotal.AllowDecimals = false;
			this.txtNoEmployeesTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNoEmployeesTotal.Caption = "# of Employees Total";
			this.txtNoEmployeesTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.txtNoEmployeesTotal, "Value");
			this.dataBinding.SetDataField(this.txtNoEmployeesTotal, "NoOfEmployeesTotal");
			this.txtNoEmployeesTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNoEmployeesTotal.Location = new System.Drawing.Point(460, 303);
			this.txtNoEmployeesTotal.Maximum = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.txtNoEmployeesTotal.Minimum = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.txtNoEmployeesTotal.Name = "txtNoEmployeesTotal";
			this.txtNoEmployeesTotal.ShowButton = false;
			this.txtNoEmployeesTotal.Size = new System.Drawing.Size(110, 24);
			this.txtNoEmployeesTotal.TabIndex = 20;
			this.numberEditor1.AllowDecimals = false;
			this.numberEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numberEditor1.Caption = "Prim. SIC Code";
			this.numberEditor1.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataBinding.SetControlProperty(this.numberEditor1, "Value");
			this.dataBinding.SetDataField(this.numberEditor1, "SICCode");
			this.numberEditor1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numberEditor1.Location = new System.Drawing.Point(460, 353);
			this.numberEditor1.Maximum = new decimal(new int[] {
				-1,
				-1,
				-1,
				0});
			this.numberEditor1.Minimum = new decimal(new int[] {
				-1,
				-1,
				-1,
				-2147483648});
			this.numberEditor1.Name = "numberEditor1";
			this.numberEditor1.ShowButton = false;
			this.numberEditor1.Size = new System.Drawing.Size(110, 24);
			this.numberEditor1.TabIndex = 22;
			this.numberEditor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.fgTaxNumbers.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTaxNumbers.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgTaxNumbers.AutoResize = false;
			this.fgTaxNumbers.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:15;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:S" +
                "ystem.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System" +
                ".DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:\"Modif" +
                "iedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"MemberID\";Caption:\"Member" +
                "ID\";Visible:False;DataType:System.Guid;}\t5{Width:94;Name:\"CompanyDivisionTaxID\"" +
                ";Caption:\"Tax\";DataType:System.Guid;}\t6{Name:\"ValidUntil\";Caption:\"Valid Until\"" +
                ";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t7{Name:\"TaxNo" +
                "\";Caption:\"Tax#\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgTaxNumbers.DataSource = this.dsMembers.MemberTaxNumbers;
			this.fgTaxNumbers.ExtendLastCol = true;
			this.fgTaxNumbers.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTaxNumbers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fgTaxNumbers.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgTaxNumbers.Location = new System.Drawing.Point(1, 398);
			this.fgTaxNumbers.Name = "fgTaxNumbers";
			this.fgTaxNumbers.Rows.Count = 1;
			this.fgTaxNumbers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTaxNumbers.ScrollTips = true;
			this.fgTaxNumbers.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTaxNumbers.ShowCursor = true;
			this.fgTaxNumbers.ShowErrors = true;
			this.fgTaxNumbers.Size = new System.Drawing.Size(346, 71);
			this.fgTaxNumbers.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
                    ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightTex" +
                    "t;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige" +
                    ";}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                    "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                    "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgTaxNumbers.TabIndex = 34;
			this.fgTaxNumbers.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ChangeEvent);
			this.fgTaxNumbers.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTaxNumbers_AfterSelChange);
			this.btnTaxNumbersNew.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnTaxNumbersNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTaxNumbersNew.Location = new System.Drawing.Point(284, 471);
			this.btnTaxNumbersNew.Name = "btnTaxNumbersNew";
			this.btnTaxNumbersNew.Size = new System.Drawing.Size(28, 28);
			this.btnTaxNumbersNew.TabIndex = 35;
			this.btnTaxNumbersNew.Tag = "New24";
			this.balloonTooltip.SetToolTipText(this.btnTaxNumbersNew, "Creates a new Tax Number entry");
			this.balloonTooltip.SetToolTipTitle(this.btnTaxNumbersNew, "New Tax Number");
			this.btnTaxNumbersNew.Click += new System.EventHandler(this.btnTaxNumbersNew_Click);
			this.btnTaxNumbersDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
			this.btnTaxNumbersDelete.Enabled = false;
			this.btnTaxNumbersDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTaxNumbersDelete.Location = new System.Drawing.Point(317, 471);
			this.btnTaxNumbersDelete.Name = "btnTaxNumbersDelete";
			this.btnTaxNumbersDelete.Size = new System.Drawing.Size(28, 28);
			this.btnTaxNumbersDelete.TabIndex = 36;
			this.btnTaxNumbersDelete.Tag = "Delete24";
			this.balloonTooltip.SetToolTipText(this.btnTaxNumbersDelete, "Deletes the selected item(s)");
			this.balloonTooltip.SetToolTipTitle(this.btnTaxNumbersDelete, "Delete");
		}
	}
}
