/*
 * Lays out the custom-data, personnel, product-line and project tab panels, binding personal
 * fields to dbPersonal columns and the grids and property box to dsMembers tables.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Microsoft.Office.Interop.Outlook;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid;
using App = Microsoft.Office.Interop.Outlook.Application;
using Caltanex;
using DevComponents.DotNetBar;

namespace Evolution
{
    public partial class frmMembers : Evolution.Windows.frmDefaultForm {
        /// <summary>
        /// Combo items, null values and button images are loaded from the form's resources by key,
        /// so those keys must match entries there.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Evolution.frmMembers));
            // 
            // pnlCustom
            // 
            this.pnlCustom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlCustom.Location = new System.Drawing.Point(2, 34);
            this.pnlCustom.Name = "pnlCustom";
            this.pnlCustom.Size = new System.Drawing.Size(594, 360);
            this.pnlCustom.TabIndex = 5;
            this.pnlCustom.Text = "Custom";
            this.pnlCustom.ThemeAware = true;
            // 
            // pbCustom
            // 
            this.pbCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCustom.Location = new System.Drawing.Point(0, 0);
            this.pbCustom.Name = "pbCustom";
            this.pbCustom.PropertyCategoryNameField = "CategoryName";
            this.pbCustom.PropertyDataTypeField = "DataType";
            this.pbCustom.PropertyDescriptionField = "Description";
            this.pbCustom.PropertyDisplayField = "Name";
            this.pbCustom.PropertyEnumDisplayField = "Value";
            this.pbCustom.PropertyEnumLinkField = "CustomDataID";
            this.pbCustom.PropertyEnumsTable = this.dsMembers.CustomDataValues;
            this.pbCustom.PropertyIDField = "ID";
            this.pbCustom.PropertyListTable = this.dsMembers.CustomData;
            this.pbCustom.Size = new System.Drawing.Size(594, 360);
            this.pbCustom.TabIndex = 0;
            this.pbCustom.ValueField = "Value";
            this.pbCustom.ValueIDField = "ID";
            this.pbCustom.ValueReferenceField = "CustomDataID";
            this.pbCustom.ValuesTable = this.dsMembers.MemberCustomData;
            this.pbCustom.AddButtonClicked += new System.EventHandler(this.pbCustom_AddButtonClicked);
            this.pbCustom.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbCustom_PropertyValueChanged);
            // 
            // pnlPersonnel
            // 
            this.pnlPersonnel.Controls.Add(this.pnlPersonal);
            this.pnlPersonnel.Controls.Add(this.btnCopyPersonnel);
            this.pnlPersonnel.Controls.Add(this.fgPersonnel);
            this.pnlPersonnel.Controls.Add(this.btnStaffNew);
            this.pnlPersonnel.Controls.Add(this.btnStaffEdit);
            this.pnlPersonnel.Controls.Add(this.btnStaffDelete);
            this.pnlPersonnel.Controls.Add(this.btnPersonnelAddTask);
            this.pnlPersonnel.Controls.Add(this.btnPersonnelAddAppointment);
            this.pnlPersonnel.Controls.Add(this.btnPersonnelEmailNew);
            this.pnlPersonnel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlPersonnel.Location = new System.Drawing.Point(2, 34);
            this.pnlPersonnel.Name = "pnlPersonnel";
            this.pnlPersonnel.Size = new System.Drawing.Size(594, 360);
            this.pnlPersonnel.TabIndex = 7;
            this.pnlPersonnel.Text = "Personnel";
            this.pnlPersonnel.ThemeAware = true;
            // 
            // pnlPersonal
            // 
            this.pnlPersonal.AutoScroll = true;
            this.pnlPersonal.Controls.Add(this.txtDriversLicence);
            this.pnlPersonal.Controls.Add(this.clbCommunications);
            this.pnlPersonal.Controls.Add(this.btnOpenPhoto);
            this.pnlPersonal.Controls.Add(this.btnPhotoDelete);
            this.pnlPersonal.Controls.Add(this.btnPhotoNew);
            this.pnlPersonal.Controls.Add(this.picBusinessCard);
            this.pnlPersonal.Controls.Add(this.label6);
            this.pnlPersonal.Controls.Add(this.btnHomeEmail);
            this.pnlPersonal.Controls.Add(this.txtHomeEmail);
            this.pnlPersonal.Controls.Add(this.label29);
            this.pnlPersonal.Controls.Add(this.cboWebAccessTypes);
            this.pnlPersonal.Controls.Add(this.txtWebPassword);
            this.pnlPersonal.Controls.Add(this.txtWebLogin);
            this.pnlPersonal.Controls.Add(this.btnCopyWeb);
            this.pnlPersonal.Controls.Add(this.btnWebAccessTypeNew);
            this.pnlPersonal.Controls.Add(this.lblWebSiteSettings);
            this.pnlPersonal.Controls.Add(this.label4);
            this.pnlPersonal.Controls.Add(this.cboFamilyStatus);
            this.pnlPersonal.Controls.Add(this.dtAnniversary);
            this.pnlPersonal.Controls.Add(this.dtBirth);
            this.pnlPersonal.Controls.Add(this.txtSpouse);
            this.pnlPersonal.Controls.Add(this.txtSIN);
            this.pnlPersonal.Controls.Add(this.cboSex);
            this.pnlPersonal.Controls.Add(this.label2);
            this.pnlPersonal.Controls.Add(this.txtCorrespondsAs);
            this.pnlPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonal.Location = new System.Drawing.Point(0, 0);
            this.pnlPersonal.Name = "pnlPersonal";
            this.pnlPersonal.Size = new System.Drawing.Size(594, 360);
            this.pnlPersonal.TabIndex = 288;
            this.pnlPersonal.Text = "panel1";
            this.pnlPersonal.ThemeAware = true;
            // 
            // txtDriversLicence
            // 
            this.txtDriversLicence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriversLicence.Caption = "Driver\'s Licence";
            this.txtDriversLicence.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtDriversLicence.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dbPersonal.SetControlProperty(this.txtDriversLicence, "Text");
            this.dbPersonal.SetDataField(this.txtDriversLicence, "DriverLicence");
            this.txtDriversLicence.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDriversLicence.Location = new System.Drawing.Point(403, 20);
            this.txtDriversLicence.Name = "txtDriversLicence";
            this.txtDriversLicence.Size = new System.Drawing.Size(188, 24);
            this.txtDriversLicence.TabIndex = 1;
            this.txtDriversLicence.Text = "";
            this.txtDriversLicence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriversLicence_KeyPress);
            this.txtDriversLicence.Leave += new System.EventHandler(this.txtDriversLicence_Leave);
            this.txtDriversLicence.Enter += new System.EventHandler(this.txtDriversLicence_Enter);
            // 
            // clbCommunications
            // 
            this.clbCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clbCommunications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbCommunications.CheckOnClick = true;
            this.clbCommunications.Location = new System.Drawing.Point(5, 233);
            this.clbCommunications.Name = "clbCommunications";
            this.clbCommunications.Size = new System.Drawing.Size(259, 114);
            this.clbCommunications.TabIndex = 15;
            this.clbCommunications.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCommunications_ItemCheck);
            // 
            // btnOpenPhoto
            // 
            this.btnOpenPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnOpenPhoto.Location = new System.Drawing.Point(492, 332);
            this.btnOpenPhoto.Name = "btnOpenPhoto";
            this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
            this.btnOpenPhoto.TabIndex = 16;
            this.btnOpenPhoto.Tag = "Open24";
            this.balloonTooltip.SetToolTipText(this.btnOpenPhoto, "Imports an image file");
            this.balloonTooltip.SetToolTipTitle(this.btnOpenPhoto, "Import Image");
            this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
            // 
            // btnPhotoDelete
            // 
            this.btnPhotoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnPhotoDelete.Location = new System.Drawing.Point(556, 332);
            this.btnPhotoDelete.Name = "btnPhotoDelete";
            this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
            this.btnPhotoDelete.TabIndex = 18;
            this.btnPhotoDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnPhotoDelete, "Deletes the image");
            this.balloonTooltip.SetToolTipTitle(this.btnPhotoDelete, "Delete");
            this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
            // 
            // btnPhotoNew
            // 
            this.btnPhotoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnPhotoNew.Location = new System.Drawing.Point(524, 332);
            this.btnPhotoNew.Name = "btnPhotoNew";
            this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
            this.btnPhotoNew.TabIndex = 17;
            this.btnPhotoNew.Tag = "ScanCapture24";
            this.balloonTooltip.SetToolTipText(this.btnPhotoNew, "Captures an image from a scanner or other digital source");
            this.balloonTooltip.SetToolTipTitle(this.btnPhotoNew, "Capture Image");
            this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
            // 
            // picBusinessCard
            // 
            this.picBusinessCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBusinessCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBusinessCard.Location = new System.Drawing.Point(304, 200);
            this.picBusinessCard.Name = "picBusinessCard";
            this.picBusinessCard.Size = new System.Drawing.Size(280, 130);
            this.picBusinessCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBusinessCard.TabIndex = 467;
            this.picBusinessCard.TabStop = false;
            this.balloonTooltip.SetToolTipText(this.picBusinessCard, "Tip:  Try and use 280X130 or a multiple of that resolution for your business card" +
                    " import.");
            this.balloonTooltip.SetToolTipTitle(this.picBusinessCard, "Business Card");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.Location = new System.Drawing.Point(300, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 20);
            this.label6.TabIndex = 463;
            this.label6.Text = "Business Card";
            // 
            // btnHomeEmail
            // 
            this.btnHomeEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnHomeEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnHomeEmail.Location = new System.Drawing.Point(195, 105);
            this.btnHomeEmail.Name = "btnHomeEmail";
            this.btnHomeEmail.Size = new System.Drawing.Size(67, 22);
            this.btnHomeEmail.TabIndex = 8;
            this.btnHomeEmail.Text = "Home Email";
            this.balloonTooltip.SetToolTipText(this.btnHomeEmail, "Clicking this will bring up a new email message window with the contact\'s email " +
                    "address already filled in.");
            this.balloonTooltip.SetToolTipTitle(this.btnHomeEmail, "New Email");
            this.btnHomeEmail.Click += new System.EventHandler(this.btnHomeEmail_Click);
            // 
            // txtHomeEmail
            // 
            this.txtHomeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHomeEmail.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dbPersonal.SetControlProperty(this.txtHomeEmail, "Text");
            this.dbPersonal.SetDataField(this.txtHomeEmail, "HomeEmail");
            this.txtHomeEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtHomeEmail.Location = new System.Drawing.Point(265, 104);
            this.txtHomeEmail.Name = "txtHomeEmail";
            this.txtHomeEmail.Size = new System.Drawing.Size(326, 24);
            this.txtHomeEmail.TabIndex = 9;
            this.txtHomeEmail.Text = "";
            this.txtHomeEmail.ValidationType = Caltanex.ValidationTypes.Email;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label29.Location = new System.Drawing.Point(0, 217);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 20);
            this.label29.TabIndex = 457;
            this.label29.Text = "Communications";
            // 
            // cboWebAccessTypes
            // 
            this.cboWebAccessTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboWebAccessTypes.Caption = "Access Type";
            this.cboWebAccessTypes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.cboWebAccessTypes, "Value");
            this.dbPersonal.SetDataField(this.cboWebAccessTypes, "WebAccessTypeID");
            this.cboWebAccessTypes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboWebAccessTypes.Location = new System.Drawing.Point(316, 152);
            this.cboWebAccessTypes.Name = "cboWebAccessTypes";
            this.cboWebAccessTypes.NullValue = ((object)(resources.GetObject("cboWebAccessTypes.NullValue")));
            this.cboWebAccessTypes.SelectedItem = null;
            this.cboWebAccessTypes.Size = new System.Drawing.Size(182, 24);
            this.cboWebAccessTypes.TabIndex = 13;
            this.cboWebAccessTypes.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // txtWebPassword
            // 
            this.txtWebPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWebPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWebPassword.Caption = "Password";
            this.txtWebPassword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.txtWebPassword, "Text");
            this.dbPersonal.SetDataField(this.txtWebPassword, "WebPassword");
            this.txtWebPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtWebPassword.Location = new System.Drawing.Point(100, 180);
            this.txtWebPassword.Name = "txtWebPassword";
            this.txtWebPassword.Size = new System.Drawing.Size(110, 24);
            this.txtWebPassword.TabIndex = 12;
            this.txtWebPassword.Text = "";
            // 
            // txtWebLogin
            // 
            this.txtWebLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWebLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWebLogin.Caption = "Login";
            this.txtWebLogin.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.txtWebLogin, "Text");
            this.dbPersonal.SetDataField(this.txtWebLogin, "WebLogin");
            this.txtWebLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtWebLogin.Location = new System.Drawing.Point(100, 152);
            this.txtWebLogin.Name = "txtWebLogin";
            this.txtWebLogin.Size = new System.Drawing.Size(110, 24);
            this.txtWebLogin.TabIndex = 11;
            this.txtWebLogin.Text = "";
            // 
            // btnCopyWeb
            // 
            this.btnCopyWeb.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnCopyWeb.Location = new System.Drawing.Point(8, 160);
            this.btnCopyWeb.Name = "btnCopyWeb";
            this.btnCopyWeb.Size = new System.Drawing.Size(28, 28);
            this.btnCopyWeb.TabIndex = 10;
            this.btnCopyWeb.Tag = "Copy24";
            this.balloonTooltip.SetToolTipText(this.btnCopyWeb, "Copies the Website Login and Password to the clipboard");
            this.balloonTooltip.SetToolTipTitle(this.btnCopyWeb, "Copy to Clipboard");
            this.btnCopyWeb.Click += new System.EventHandler(this.btnCopyWeb_Click);
            // 
            // btnWebAccessTypeNew
            // 
            this.btnWebAccessTypeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWebAccessTypeNew.Location = new System.Drawing.Point(500, 152);
            this.btnWebAccessTypeNew.Name = "btnWebAccessTypeNew";
            this.btnWebAccessTypeNew.Size = new System.Drawing.Size(23, 23);
            this.btnWebAccessTypeNew.TabIndex = 14;
            this.btnWebAccessTypeNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnWebAccessTypeNew, "Brings up the options window so that you may create new web access types as nece" +
                    "ssary.");
            this.balloonTooltip.SetToolTipTitle(this.btnWebAccessTypeNew, "New Web Access Type");
            this.btnWebAccessTypeNew.Click += new System.EventHandler(this.btnWebAccessTypeNew_Click);
            // 
            // lblWebSiteSettings
            // 
            this.lblWebSiteSettings.AutoSize = true;
            this.lblWebSiteSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblWebSiteSettings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblWebSiteSettings.Location = new System.Drawing.Point(0, 132);
            this.lblWebSiteSettings.Name = "lblWebSiteSettings";
            this.lblWebSiteSettings.Size = new System.Drawing.Size(122, 20);
            this.lblWebSiteSettings.TabIndex = 456;
            this.lblWebSiteSettings.Text = "Website Settings";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 20);
            this.label4.TabIndex = 450;
            this.label4.Text = "Personal Information";
            // 
            // cboFamilyStatus
            // 
            this.cboFamilyStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboFamilyStatus.Caption = "Family Status";
            this.cboFamilyStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.cboFamilyStatus, "Value");
            this.dbPersonal.SetDataField(this.cboFamilyStatus, "FamilyStatus");
            this.cboFamilyStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboFamilyStatus.Items.AddRange(new Caltanex.ComboItem[] {
                        ((Caltanex.ComboItem)(resources.GetObject("resource16"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource17"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource18"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource19"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource20")))});
            this.cboFamilyStatus.Location = new System.Drawing.Point(72, 104);
            this.cboFamilyStatus.Name = "cboFamilyStatus";
            this.cboFamilyStatus.NullValue = ((object)(resources.GetObject("cboFamilyStatus.NullValue")));
            this.cboFamilyStatus.SelectedItem = null;
            this.cboFamilyStatus.Size = new System.Drawing.Size(116, 24);
            this.cboFamilyStatus.TabIndex = 7;
            this.cboFamilyStatus.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // dtAnniversary
            // 
            this.dtAnniversary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtAnniversary.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtAnniversary.Caption = "Anniversary";
            this.dtAnniversary.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.dtAnniversary, "Value");
            this.dbPersonal.SetDataField(this.dtAnniversary, "Anniversary");
            this.dtAnniversary.Date = new System.DateTime(((long)(0)));
            this.dtAnniversary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtAnniversary.FormatString = "MMM/d/yyyy";
            this.dtAnniversary.Location = new System.Drawing.Point(72, 76);
            this.dtAnniversary.Name = "dtAnniversary";
            this.dtAnniversary.Size = new System.Drawing.Size(104, 24);
            this.dtAnniversary.TabIndex = 5;
            // 
            // dtBirth
            // 
            this.dtBirth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtBirth.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtBirth.Caption = "Birth Date";
            this.dtBirth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.dtBirth, "Value");
            this.dbPersonal.SetDataField(this.dtBirth, "Birthday");
            this.dtBirth.Date = new System.DateTime(((long)(0)));
            this.dtBirth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtBirth.FormatString = "MMM/d/yyyy";
            this.dtBirth.Location = new System.Drawing.Point(476, 48);
            this.dtBirth.Name = "dtBirth";
            this.dtBirth.Size = new System.Drawing.Size(115, 24);
            this.dtBirth.TabIndex = 4;
            // 
            // txtSpouse
            // 
            this.txtSpouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpouse.Caption = "Spouse";
            this.txtSpouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.txtSpouse, "Text");
            this.dbPersonal.SetDataField(this.txtSpouse, "Spouse");
            this.txtSpouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtSpouse.Location = new System.Drawing.Point(228, 76);
            this.txtSpouse.Name = "txtSpouse";
            this.txtSpouse.Size = new System.Drawing.Size(363, 24);
            this.txtSpouse.TabIndex = 6;
            this.txtSpouse.Text = "";
            // 
            // txtSIN
            // 
            this.txtSIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSIN.Caption = "SIN";
            this.txtSIN.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.txtSIN, "Text");
            this.dbPersonal.SetDataField(this.txtSIN, "SIN");
            this.txtSIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtSIN.Location = new System.Drawing.Point(228, 48);
            this.txtSIN.MaxLength = 30;
            this.txtSIN.Name = "txtSIN";
            this.txtSIN.Size = new System.Drawing.Size(152, 24);
            this.txtSIN.TabIndex = 3;
            this.txtSIN.Text = "";
            // 
            // cboSex
            // 
            this.cboSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSex.Caption = "Gender";
            this.cboSex.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dbPersonal.SetControlProperty(this.cboSex, "Value");
            this.dbPersonal.SetDataField(this.cboSex, "Sex");
            this.cboSex.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboSex.Items.AddRange(new Caltanex.ComboItem[] {
                        ((Caltanex.ComboItem)(resources.GetObject("resource21"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource22"))),
                        ((Caltanex.ComboItem)(resources.GetObject("resource23")))});
            this.cboSex.Location = new System.Drawing.Point(72, 48);
            this.cboSex.Name = "cboSex";
            this.cboSex.NullValue = ((object)(resources.GetObject("cboSex.NullValue")));
            this.cboSex.SelectedItem = null;
            this.cboSex.Size = new System.Drawing.Size(116, 24);
            this.cboSex.TabIndex = 2;
            this.cboSex.ValueDataType = Caltanex.ValueDataTypes.String;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 21);
            this.label2.TabIndex = 443;
            this.label2.Text = "Corresponds As";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCorrespondsAs
            // 
            this.txtCorrespondsAs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCorrespondsAs.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dbPersonal.SetControlProperty(this.txtCorrespondsAs, "Text");
            this.dbPersonal.SetDataField(this.txtCorrespondsAs, "CorrespondsAs");
            this.txtCorrespondsAs.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtCorrespondsAs, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtCorrespondsAs.Location = new System.Drawing.Point(72, 20);
            this.txtCorrespondsAs.MaxLength = 255;
            this.txtCorrespondsAs.Name = "txtCorrespondsAs";
            this.txtCorrespondsAs.Size = new System.Drawing.Size(243, 24);
            this.txtCorrespondsAs.TabIndex = 0;
            this.txtCorrespondsAs.Text = "";
            // 
            // btnCopyPersonnel
            // 
            this.btnCopyPersonnel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopyPersonnel.AutoSize = Caltanex.AutoSizeTypes.ImageAndText;
            this.btnCopyPersonnel.Location = new System.Drawing.Point(4, 325);
            this.btnCopyPersonnel.Name = "btnCopyPersonnel";
            this.btnCopyPersonnel.Size = new System.Drawing.Size(36, 36);
            this.btnCopyPersonnel.TabIndex = 286;
            this.btnCopyPersonnel.Tag = "Copy32";
            this.balloonTooltip.SetToolTipText(this.btnCopyPersonnel, "Copies the contact information of the selected staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnCopyPersonnel, "Copy To Clipboard");
            this.btnCopyPersonnel.Click += new System.EventHandler(this.btnCopyPersonnel_Click);
            // 
            // fgPersonnel
            // 
            this.fgPersonnel.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgPersonnel.AllowEditing = false;
            this.fgPersonnel.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgPersonnel.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgPersonnel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgPersonnel.BackColor = System.Drawing.Color.Gainsboro;
            this.fgPersonnel.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgPersonnel.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:151;Name:\"Personnel\";Caption:\"Personnel\";DataType:Sy" +
                "stem.String;TextAlign:LeftCenter;}\t1{Width:101;Name:\"Title\";Caption:\"Role(s)\";D" +
                "ataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;ImageAli" +
                "gn:CenterCenter;}\t2{Width:134;Name:\"Phone#\";Caption:\"Phone #\";DataType:System.S" +
                "tring;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Width:150;Name:\"Em" +
                "ail\";Caption:\"Email\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:" +
                "LeftCenter;}\t";
            this.fgPersonnel.ExtendLastCol = true;
            this.fgPersonnel.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgPersonnel.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgPersonnel.Location = new System.Drawing.Point(1, 2);
            this.fgPersonnel.Name = "fgPersonnel";
            this.fgPersonnel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgPersonnel.ScrollTips = true;
            this.fgPersonnel.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgPersonnel.Size = new System.Drawing.Size(593, 319);
            this.fgPersonnel.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Flat,1,Black,Both;}\tAlternat" +
                    "e{BackColor:White;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat" +
                    ",1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}" +
                    "\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
                    "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
                    "al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
                    "lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Ba" +
                    "ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;" +
                    "ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                    "al5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgPersonnel.TabIndex = 280;
            this.fgPersonnel.Tree.Column = 0;
            this.fgPersonnel.Tree.LineColor = System.Drawing.Color.Gray;
            this.fgPersonnel.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
                        | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
            this.fgPersonnel.DoubleClick += new System.EventHandler(this.fgPersonnel_DoubleClick);
            this.fgPersonnel.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPersonnel_AfterSelChange);
            // 
            // btnStaffNew
            // 
            this.btnStaffNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStaffNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnStaffNew.Location = new System.Drawing.Point(476, 325);
            this.btnStaffNew.Name = "btnStaffNew";
            this.btnStaffNew.Size = new System.Drawing.Size(36, 36);
            this.btnStaffNew.TabIndex = 287;
            this.btnStaffNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnStaffNew, "Creates a new Staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnStaffNew, "New Staff");
            this.btnStaffNew.Click += new System.EventHandler(this.btnStaffNew_Click);
            // 
            // btnStaffEdit
            // 
            this.btnStaffEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStaffEdit.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnStaffEdit.Enabled = false;
            this.btnStaffEdit.Location = new System.Drawing.Point(516, 325);
            this.btnStaffEdit.Name = "btnStaffEdit";
            this.btnStaffEdit.Size = new System.Drawing.Size(36, 36);
            this.btnStaffEdit.TabIndex = 208;
            this.btnStaffEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnStaffEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnStaffEdit, "Edit");
            this.btnStaffEdit.Click += new System.EventHandler(this.btnStaffEdit_Click);
            // 
            // btnStaffDelete
            // 
            this.btnStaffDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStaffDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnStaffDelete.Enabled = false;
            this.btnStaffDelete.Location = new System.Drawing.Point(556, 325);
            this.btnStaffDelete.Name = "btnStaffDelete";
            this.btnStaffDelete.Size = new System.Drawing.Size(36, 36);
            this.btnStaffDelete.TabIndex = 207;
            this.btnStaffDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnStaffDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnStaffDelete, "Delete");
            this.btnStaffDelete.Click += new System.EventHandler(this.btnStaffDelete_Click);
            // 
            // btnPersonnelAddTask
            // 
            this.btnPersonnelAddTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPersonnelAddTask.Image = ((System.Drawing.Image)(resources.GetObject("btnPersonnelAddTask.Image")));
            this.btnPersonnelAddTask.Location = new System.Drawing.Point(433, 325);
            this.btnPersonnelAddTask.Name = "btnPersonnelAddTask";
            this.btnPersonnelAddTask.Size = new System.Drawing.Size(36, 36);
            this.btnPersonnelAddTask.TabIndex = 290;
            this.btnPersonnelAddTask.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnPersonnelAddTask, "Creates a new Task with the selected staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnPersonnelAddTask, "New Task");
            this.btnPersonnelAddTask.Click += new System.EventHandler(this.btnPersonnelAddTask_Click);
            // 
            // btnPersonnelAddAppointment
            // 
            this.btnPersonnelAddAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPersonnelAddAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnPersonnelAddAppointment.Image")));
            this.btnPersonnelAddAppointment.Location = new System.Drawing.Point(393, 325);
            this.btnPersonnelAddAppointment.Name = "btnPersonnelAddAppointment";
            this.btnPersonnelAddAppointment.Size = new System.Drawing.Size(36, 36);
            this.btnPersonnelAddAppointment.TabIndex = 289;
            this.btnPersonnelAddAppointment.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnPersonnelAddAppointment, "Creates a new Appointment with the selected staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnPersonnelAddAppointment, "New Appointment");
            this.btnPersonnelAddAppointment.Click += new System.EventHandler(this.btnPersonnelAddAppointment_Click);
            // 
            // btnPersonnelEmailNew
            // 
            this.btnPersonnelEmailNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPersonnelEmailNew.Image = ((System.Drawing.Image)(resources.GetObject("btnPersonnelEmailNew.Image")));
            this.btnPersonnelEmailNew.Location = new System.Drawing.Point(353, 325);
            this.btnPersonnelEmailNew.Name = "btnPersonnelEmailNew";
            this.btnPersonnelEmailNew.Size = new System.Drawing.Size(36, 36);
            this.btnPersonnelEmailNew.TabIndex = 291;
            this.btnPersonnelEmailNew.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnPersonnelEmailNew, "Creates a new Email to the selected staff member");
            this.balloonTooltip.SetToolTipTitle(this.btnPersonnelEmailNew, "New Email");
            this.btnPersonnelEmailNew.Click += new System.EventHandler(this.btnPersonnelEmailNew_Click);
            // 
            // pnlProductLines
            // 
            this.pnlProductLines.Controls.Add(this.fgCompetitors);
            this.pnlProductLines.Controls.Add(this.btnCompetitorsNew);
            this.pnlProductLines.Controls.Add(this.btnCompetitorsDelete);
            this.pnlProductLines.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlProductLines.Location = new System.Drawing.Point(2, 34);
            this.pnlProductLines.Name = "pnlProductLines";
            this.pnlProductLines.Size = new System.Drawing.Size(594, 360);
            this.pnlProductLines.TabIndex = 9;
            this.pnlProductLines.Text = "Product Lines";
            this.pnlProductLines.ThemeAware = true;
            // 
            // fgCompetitors
            // 
            this.fgCompetitors.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgCompetitors.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgCompetitors.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgCompetitors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgCompetitors.AutoResize = false;
            this.fgCompetitors.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"MemberID\";Caption:\"MemberID\";Visible:False;DataType:System.Guid;}\t3{Width:186;Name:\"CompetitorID\";Caption:\"Competitor\";DataType:System.Guid;}\t4{Name:\"Notes\";Caption:\"Notes\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgCompetitors.DataSource = this.dsMembers.MemberCompetitors;
            this.fgCompetitors.ExtendLastCol = true;
            this.fgCompetitors.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgCompetitors.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgCompetitors.Location = new System.Drawing.Point(0, 0);
            this.fgCompetitors.Name = "fgCompetitors";
            this.fgCompetitors.Rows.Count = 1;
            this.fgCompetitors.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgCompetitors.ScrollTips = true;
            this.fgCompetitors.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgCompetitors.ShowCursor = true;
            this.fgCompetitors.ShowErrors = true;
            this.fgCompetitors.Size = new System.Drawing.Size(595, 323);
            this.fgCompetitors.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText" +
                    ";Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:" +
                    "HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen" +
                    "{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDa" +
                    "rkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDar" +
                    "k;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
                    "total3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlD" +
                    "arkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}" +
                    "\t");
            this.fgCompetitors.TabIndex = 378;
            this.fgCompetitors.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
            this.fgCompetitors.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgCompetitors_AfterSelChange);
            // 
            // btnCompetitorsNew
            // 
            this.btnCompetitorsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompetitorsNew.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnCompetitorsNew.ImageIndex = 0;
            this.btnCompetitorsNew.Location = new System.Drawing.Point(516, 325);
            this.btnCompetitorsNew.Name = "btnCompetitorsNew";
            this.btnCompetitorsNew.Size = new System.Drawing.Size(36, 36);
            this.btnCompetitorsNew.TabIndex = 221;
            this.btnCompetitorsNew.Tag = "New32";
            this.balloonTooltip.SetToolTipText(this.btnCompetitorsNew, "Creates a new Product Line");
            this.balloonTooltip.SetToolTipTitle(this.btnCompetitorsNew, "New Product Line");
            this.btnCompetitorsNew.Click += new System.EventHandler(this.btnCompetitorsNew_Click);
            // 
            // btnCompetitorsDelete
            // 
            this.btnCompetitorsDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompetitorsDelete.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnCompetitorsDelete.Enabled = false;
            this.btnCompetitorsDelete.ImageIndex = 1;
            this.btnCompetitorsDelete.Location = new System.Drawing.Point(556, 325);
            this.btnCompetitorsDelete.Name = "btnCompetitorsDelete";
            this.btnCompetitorsDelete.Size = new System.Drawing.Size(36, 36);
            this.btnCompetitorsDelete.TabIndex = 222;
            this.btnCompetitorsDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnCompetitorsDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnCompetitorsDelete, "Delete");
            this.btnCompetitorsDelete.Click += new System.EventHandler(this.btnCompetitorsDelete_Click);
            // 
            // pnlProjects
            // 
            this.pnlProjects.Controls.Add(this.fgProjects);
            this.pnlProjects.Controls.Add(this.btnProjectsEdit);
            this.pnlProjects.Controls.Add(this.btnProjectsNew);
            this.pnlProjects.Controls.Add(this.btnProjectsDelete);
            this.pnlProjects.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlProjects.Location = new System.Drawing.Point(2, 34);
            this.pnlProjects.Name = "pnlProjects";
            this.pnlProjects.Size = new System.Drawing.Size(594, 360);
            this.pnlProjects.TabIndex = 10;
            this.pnlProjects.Text = "Projects";
            this.pnlProjects.ThemeAware = true;
            // 
            // fgProjects
            // 
            this.fgProjects.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProjects.AllowEditing = false;
            this.fgProjects.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProjects.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgProjects.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:121;Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:68;Name:\"StartDate\";Caption:\"Start\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t4{Width:69;Name:\"EndDate\";Caption:\"End\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t5{Name:\"Description\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgProjects.DataSource = this.dsMembers.Projects;
            this.fgProjects.ExtendLastCol = true;
            this.fgProjects.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgProjects.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgProjects.Location = new System.Drawing.Point(0, 0);
            this.fgProjects.Name = "fgProjects";
            this.fgProjects.Rows.Count = 1;
            this.fgProjects.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgProjects.ScrollTips = true;
            this.fgProjects.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgProjects.ShowCursor = true;
            this.fgProjects.ShowErrors = true;
            this.fgProjects.Size = new System.Drawing.Size(595, 323);
            this.fgProjects.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText" +
                    ";Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:" +
                    "HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen" +
                    "{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDa" +
                    "rkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
                    "Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDar" +
                    "k;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSub" +
                    "total3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlD" +
                    "arkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}" +
                    "\t");
            this.fgProjects.TabIndex = 378;
            this.fgProjects.DoubleClick += new System.EventHandler(this.fgProjects_DoubleClick);
            this.fgProjects.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProjects_AfterSelChange);
            // 
            // btnProjectsEdit
            // 
            this.btnProjectsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjectsEdit.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnProjectsEdit.Enabled = false;
            this.btnProjectsEdit.ImageIndex = 3;
            this.btnProjectsEdit.Location = new System.Drawing.Point(516, 325);
            this.btnProjectsEdit.Name = "btnProjectsEdit";
            this.btnProjectsEdit.Size = new System.Drawing.Size(36, 36);
            this.btnProjectsEdit.TabIndex = 219;
            this.btnProjectsEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnProjectsEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnProjectsEdit, "Edit");
            this.btnProjectsEdit.Click += new System.EventHandler(this.btnProjectsEdit_Click);
            // 
            // btnProjectsNew
            // 
            this.btnProjectsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjectsNew.AutoSize = Caltanex.AutoSizeTypes.Image;
        }
    }
}
