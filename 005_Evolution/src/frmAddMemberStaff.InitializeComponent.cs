/*
 * Builds a tabbed personnel dialog whose fields bind to MemberPersons columns. SQL adapters load
 * and save roles and custom attributes, and load loans and statistics, keyed by person or contact
 * ID.
 */
#region Using directives

using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;
using System.Web;
using System.Xml;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using Microsoft.Office.Interop.Outlook;
using RalbeZo.Net.Mail;
using MapPoint;

using Exception = System.Exception;
using Screen = System.Windows.Forms.Screen;

#endregion Using directives

namespace Evolution
{
	public partial class frmAddMemberStaff : Evolution.Windows.frmDefaultDialog
	{
		/// <summary>
		/// Layout stays suspended and grids stay in BeginInit until every property is set, then
		/// resume together at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddMemberStaff));
			this.chkActive = new Caltanex.CheckBoxXP();
			this.dsAddMemberStaff = new Evolution.dsAddMemberStaff();
			this.chkKeyPersonnel = new Caltanex.CheckBoxXP();
			this.chkPrimaryContact = new Caltanex.CheckBoxXP();
			this.htmlEditor = new Caltanex.HTMLEditor();
			this.txtName = new Caltanex.TextBoxEx();
			this.txtAddress = new Caltanex.TextBoxEx();
			this.txtPagerExt = new Caltanex.TextBoxEx();
			this.txtPhone2Ext = new Caltanex.TextBoxEx();
			this.txtPhone1Ext = new Caltanex.TextBoxEx();
			this.txtEmailAddress = new Caltanex.TextBoxEx();
			this.txtWWW = new Caltanex.TextBoxEx();
			this.txtHomeAddress = new Caltanex.TextBoxEx();
			this.txtHomeEmail = new Caltanex.TextBoxEx();
			this.txtSpouse = new Caltanex.TextBoxEx();
			this.txtWebLogin = new Caltanex.TextBoxEx();
			this.txtWebPassword = new Caltanex.TextBoxEx();
			this.txtJobTitle = new Caltanex.TextBoxEx();
			this.txtDepartment = new Caltanex.TextBoxEx();
			this.txtAssistant = new Caltanex.TextBoxEx();
			this.txtManager = new Caltanex.TextBoxEx();
			this.txtSIN = new Caltanex.TextBoxEx();
			this.dtBirth = new Caltanex.DateCombo();
			this.dtAnniversary = new Caltanex.DateCombo();
			this.label23 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnAddress = new Caltanex.HiButton();
			this.btnName = new Caltanex.HiButton();
			this.label15 = new System.Windows.Forms.Label();
			this.btnHomeAddress = new Caltanex.HiButton();
			this.label12 = new System.Windows.Forms.Label();
			this.btnRoleNew = new Caltanex.HiButton();
			this.btnEmail = new Caltanex.HiButton();
			this.btnWWW = new Caltanex.HiButton();
			this.btnCopyWeb = new Caltanex.HiButton();
			this.btnWebAccessTypeNew = new Caltanex.HiButton();
			this.lblWebSiteSettings = new System.Windows.Forms.Label();
			this.btnPlannedNew = new Caltanex.HiButton();
			this.btnAppointmentsDelete = new Caltanex.HiButton();
			this.btnAppointmentsNew = new Caltanex.HiButton();
			this.btnAppointmentsEdit = new Caltanex.HiButton();
			this.fgAppointments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnAppointmentFromPlanned = new Caltanex.HiButton();
			this.btnPlannedFromAppointment = new Caltanex.HiButton();
			this.daCustomData = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daCustomDataItemList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlGeneral = new Caltanex.Panel();
			this.btnCopyContact = new Caltanex.HiButton();
			this.clbCommunications = new System.Windows.Forms.CheckedListBox();
			this.txtTollFree = new Caltanex.TextBoxEx();
			this.textBoxEx6 = new Caltanex.TextBoxEx();
			this.txtFax1 = new Caltanex.TextBoxEx();
			this.textBoxEx4 = new Caltanex.TextBoxEx();
			this.textBoxEx3 = new Caltanex.TextBoxEx();
			this.textBoxEx2 = new Caltanex.TextBoxEx();
			this.txtPhone1 = new Caltanex.TextBoxEx();
			this.btnAddressMapPoint = new Caltanex.HiButton();
			this.label14 = new System.Windows.Forms.Label();
			this.txtCorrespondsAs = new Caltanex.TextBoxEx();
			this.cboRole = new Caltanex.ComboBoxEx();
			this.cboSex = new Caltanex.ComboBoxEx();
			this.cboOwner = new Caltanex.ComboBoxEx();
			this.chkPlainText = new Caltanex.CheckBoxXP();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlDetails = new Caltanex.Panel();
			this.btnOpenPhoto = new Caltanex.HiButton();
			this.btnPhotoDelete = new Caltanex.HiButton();
			this.btnPhotoNew = new Caltanex.HiButton();
			this.picBusinessCard = new System.Windows.Forms.PictureBox();
			this.txtHomeFax = new Caltanex.TextBoxEx();
			this.txtHomePhone2 = new Caltanex.TextBoxEx();
			this.txtHomePhone1 = new Caltanex.TextBoxEx();
			this.btnHomeAddressMapPoint = new Caltanex.HiButton();
			this.cboWebAccessTypes = new Caltanex.ComboBoxEx();
			this.cboFamilyStatus = new Caltanex.ComboBoxEx();
			this.btnHomeEmail = new Caltanex.HiButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDriversLicence = new Caltanex.TextBoxEx();
			this.pnlRolesCommunications = new Caltanex.Panel();
			this.btnRolesAdd = new Caltanex.HiButton();
			this.btnRolesDelete = new Caltanex.HiButton();
			this.fgRoles = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label13 = new System.Windows.Forms.Label();
			this.pnlAppointments = new Caltanex.Panel();
			this.pnlProductsOnLoan = new Caltanex.Panel();
			this.fgProducts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnProductEdit = new Caltanex.HiButton();
			this.pnlCustom = new Caltanex.Panel();
			this.pbAttributes = new Caltanex.PropertyBrowser();
			this.pnlDocuments = new Caltanex.Panel();
			this.Documents = new Documents();
			this.pnlStatistics = new Caltanex.Panel();
			this.lblTotalVisits = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.lblTotalDownloads = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.fgStatisticsLogins = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label31 = new System.Windows.Forms.Label();
			this.fgStatisticsDownloads = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label30 = new System.Windows.Forms.Label();
			this.pnlNotes = new Caltanex.Panel();
			this.daMemberPersonRoles = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.daMemberPersonProductsOnLoan = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.daCustomDataItemListEnums = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.daStatisticsDownloads = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daStatisticsLogins = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			this.btnProductAdd = new Caltanex.HiButton();
			((System.ComponentModel.ISupportInitialize)(this.dsAddMemberStaff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.pnlRolesCommunications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgRoles)).BeginInit();
			this.pnlAppointments.SuspendLayout();
			this.pnlProductsOnLoan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgProducts)).BeginInit();
			this.pnlCustom.SuspendLayout();
			this.pnlDocuments.SuspendLayout();
			this.pnlStatistics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgStatisticsLogins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgStatisticsDownloads)).BeginInit();
			this.pnlNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(4, 463);
			this.btnHistory.Name = "btnHistory";
			this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to " +
					"this item since it was created.");
			this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(0, 457);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(600, 1);
			this.lblSeparator.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(418, 463);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(418, 463);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(496, 463);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(496, 463);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(360, 471);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "MemberPersons";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dataBinding.SetControlProperty(this.chkActive, "Checked");
			this.dataBinding.SetDataField(this.chkActive, "Active");
			this.chkActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkActive.Location = new System.Drawing.Point(508, 102);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(53, 21);
			this.chkActive.TabIndex = 9;
			this.chkActive.Text = "Active";
			this.chkActive.CheckedChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// dsAddMemberStaff
			// 
			this.dsAddMemberStaff.DataSetName = "dsAddMemberStaff";
			this.dsAddMemberStaff.EnforceConstraints = false;
			this.dsAddMemberStaff.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// chkKeyPersonnel
			// 
			this.chkKeyPersonnel.BackColor = System.Drawing.Color.Transparent;
			this.chkKeyPersonnel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dataBinding.SetControlProperty(this.chkKeyPersonnel, "Checked");
			this.dataBinding.SetDataField(this.chkKeyPersonnel, "KeyPersonnel");
			this.chkKeyPersonnel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkKeyPersonnel.Location = new System.Drawing.Point(275, 123);
			this.chkKeyPersonnel.Name = "chkKeyPersonnel";
			this.chkKeyPersonnel.Size = new System.Drawing.Size(101, 21);
			this.chkKeyPersonnel.TabIndex = 7;
			this.chkKeyPersonnel.Text = "Key Personnel";
			this.chkKeyPersonnel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkKeyPersonnel.CheckedChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// chkPrimaryContact
			// 
			this.chkPrimaryContact.BackColor = System.Drawing.Color.Transparent;
			this.chkPrimaryContact.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dataBinding.SetControlProperty(this.chkPrimaryContact, "Checked");
			this.dataBinding.SetDataField(this.chkPrimaryContact, "PrimaryContact");
			this.chkPrimaryContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPrimaryContact.Location = new System.Drawing.Point(268, 102);
			this.chkPrimaryContact.Name = "chkPrimaryContact";
			this.chkPrimaryContact.Size = new System.Drawing.Size(108, 21);
			this.chkPrimaryContact.TabIndex = 8;
			this.chkPrimaryContact.Text = "Primary Contact";
			this.chkPrimaryContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPrimaryContact.CheckedChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// htmlEditor
			// 
			this.dataBinding.SetControlProperty(this.htmlEditor, "HTML");
			this.dataBinding.SetDataField(this.htmlEditor, "Notes");
			this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlEditor.EditMode = true;
			this.htmlEditor.Location = new System.Drawing.Point(0, 0);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.OpenLinksInNewWindow = true;
			this.htmlEditor.ShowToolbarInEditMode = true;
			this.htmlEditor.Size = new System.Drawing.Size(566, 435);
			this.htmlEditor.TabIndex = 0;
			this.htmlEditor.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtName.Location = new System.Drawing.Point(73, 3);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(487, 24);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAddress.Location = new System.Drawing.Point(73, 53);
			this.txtAddress.MaxLength = 255;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAddress.Size = new System.Drawing.Size(193, 94);
			this.txtAddress.TabIndex = 3;
			this.txtAddress.Text = "";
			// 
			// txtPagerExt
			// 
			this.txtPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPagerExt, "Text");
			this.dataBinding.SetDataField(this.txtPagerExt, "PagerExt");
			this.txtPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPagerExt.Location = new System.Drawing.Point(216, 250);
			this.txtPagerExt.MaxLength = 6;
			this.txtPagerExt.Name = "txtPagerExt";
			this.txtPagerExt.Size = new System.Drawing.Size(49, 24);
			this.txtPagerExt.TabIndex = 16;
			this.txtPagerExt.Text = "";
			this.txtPagerExt.WordWrap = false;
			// 
			// txtPhone2Ext
			// 
			this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
			this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone2Ext.Location = new System.Drawing.Point(216, 200);
			this.txtPhone2Ext.MaxLength = 6;
			this.txtPhone2Ext.Name = "txtPhone2Ext";
			this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
			this.txtPhone2Ext.TabIndex = 13;
			this.txtPhone2Ext.Text = "";
			this.txtPhone2Ext.WordWrap = false;
			// 
			// txtPhone1Ext
			// 
			this.txtPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtPhone1Ext, "Text");
			this.dataBinding.SetDataField(this.txtPhone1Ext, "Phone1Ext");
			this.txtPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone1Ext.Location = new System.Drawing.Point(216, 175);
			this.txtPhone1Ext.MaxLength = 6;
			this.txtPhone1Ext.Name = "txtPhone1Ext";
			this.txtPhone1Ext.Size = new System.Drawing.Size(49, 24);
			this.txtPhone1Ext.TabIndex = 11;
			this.txtPhone1Ext.Text = "";
			this.txtPhone1Ext.WordWrap = false;
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
			this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
			this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEmailAddress.Location = new System.Drawing.Point(61, 379);
			this.txtEmailAddress.MaxLength = 250;
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(226, 24);
			this.txtEmailAddress.TabIndex = 29;
			this.txtEmailAddress.Text = "";
			this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.Email;
			// 
			// txtWWW
			// 
			this.txtWWW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWWW.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "SiteURL");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWWW.Location = new System.Drawing.Point(61, 407);
			this.txtWWW.MaxLength = 250;
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(307, 24);
			this.txtWWW.TabIndex = 31;
			this.txtWWW.Text = "";
			this.txtWWW.ValidationType = Caltanex.ValidationTypes.WebSite;
			// 
			// txtHomeAddress
			// 
			this.txtHomeAddress.AcceptsReturn = true;
			this.txtHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHomeAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtHomeAddress, "Text");
			this.dataBinding.SetDataField(this.txtHomeAddress, "HomeAddress");
			this.txtHomeAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHomeAddress.Location = new System.Drawing.Point(68, 22);
			this.txtHomeAddress.MaxLength = 255;
			this.txtHomeAddress.Multiline = true;
			this.txtHomeAddress.Name = "txtHomeAddress";
			this.txtHomeAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtHomeAddress.Size = new System.Drawing.Size(193, 94);
			this.txtHomeAddress.TabIndex = 32;
			this.txtHomeAddress.Text = "";
			// 
			// txtHomeEmail
			// 
			this.txtHomeEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtHomeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHomeEmail.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtHomeEmail, "Text");
			this.dataBinding.SetDataField(this.txtHomeEmail, "HomeEmail");
			this.txtHomeEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHomeEmail.Location = new System.Drawing.Point(68, 196);
			this.txtHomeEmail.MaxLength = 255;
			this.txtHomeEmail.Name = "txtHomeEmail";
			this.txtHomeEmail.Size = new System.Drawing.Size(497, 24);
			this.txtHomeEmail.TabIndex = 38;
			this.txtHomeEmail.Text = "";
			this.txtHomeEmail.ValidationType = Caltanex.ValidationTypes.Email;
			// 
			// txtSpouse
			// 
			this.txtSpouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSpouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSpouse.Caption = "Spouse";
			this.txtSpouse.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtSpouse, "Text");
			this.dataBinding.SetDataField(this.txtSpouse, "Spouse");
			this.txtSpouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSpouse.Location = new System.Drawing.Point(68, 286);
			this.txtSpouse.MaxLength = 100;
			this.txtSpouse.Name = "txtSpouse";
			this.txtSpouse.Size = new System.Drawing.Size(221, 24);
			this.txtSpouse.TabIndex = 42;
			this.txtSpouse.Text = "";
			// 
			// txtWebLogin
			// 
			this.txtWebLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWebLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebLogin.Caption = "Login";
			this.txtWebLogin.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtWebLogin, "Text");
			this.dataBinding.SetDataField(this.txtWebLogin, "WebLogin");
			this.txtWebLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebLogin.Location = new System.Drawing.Point(97, 349);
			this.txtWebLogin.MaxLength = 250;
			this.txtWebLogin.Name = "txtWebLogin";
			this.txtWebLogin.Size = new System.Drawing.Size(140, 24);
			this.txtWebLogin.TabIndex = 44;
			this.txtWebLogin.Text = "";
			// 
			// txtWebPassword
			// 
			this.txtWebPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtWebPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWebPassword.Caption = "Password";
			this.txtWebPassword.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtWebPassword, "Text");
			this.dataBinding.SetDataField(this.txtWebPassword, "WebPassword");
			this.txtWebPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtWebPassword.Location = new System.Drawing.Point(97, 376);
			this.txtWebPassword.MaxLength = 50;
			this.txtWebPassword.Name = "txtWebPassword";
			this.txtWebPassword.Size = new System.Drawing.Size(140, 24);
			this.txtWebPassword.TabIndex = 47;
			this.txtWebPassword.Text = "";
			// 
			// txtJobTitle
			// 
			this.txtJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtJobTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtJobTitle.Caption = "Offical Job Title";
			this.txtJobTitle.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtJobTitle, "Text");
			this.dataBinding.SetDataField(this.txtJobTitle, "JobTitle");
			this.txtJobTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtJobTitle.Location = new System.Drawing.Point(375, 200);
			this.txtJobTitle.MaxLength = 50;
			this.txtJobTitle.Name = "txtJobTitle";
			this.txtJobTitle.Size = new System.Drawing.Size(190, 24);
			this.txtJobTitle.TabIndex = 22;
			this.txtJobTitle.Text = "";
			// 
			// txtDepartment
			// 
			this.txtDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartment.Caption = "Department";
			this.txtDepartment.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtDepartment, "Text");
			this.dataBinding.SetDataField(this.txtDepartment, "Department");
			this.txtDepartment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDepartment.Location = new System.Drawing.Point(375, 225);
			this.txtDepartment.MaxLength = 150;
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.Size = new System.Drawing.Size(190, 24);
			this.txtDepartment.TabIndex = 23;
			this.txtDepartment.Text = "";
			// 
			// txtAssistant
			// 
			this.txtAssistant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAssistant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAssistant.Caption = "Assistant";
			this.txtAssistant.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtAssistant, "Text");
			this.dataBinding.SetDataField(this.txtAssistant, "Assistant");
			this.txtAssistant.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAssistant.Location = new System.Drawing.Point(375, 250);
			this.txtAssistant.MaxLength = 100;
			this.txtAssistant.Name = "txtAssistant";
			this.txtAssistant.Size = new System.Drawing.Size(190, 24);
			this.txtAssistant.TabIndex = 24;
			this.txtAssistant.Text = "";
			// 
			// txtManager
			// 
			this.txtManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtManager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtManager.Caption = "Manager";
			this.txtManager.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtManager, "Text");
			this.dataBinding.SetDataField(this.txtManager, "Manager");
			this.txtManager.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtManager.Location = new System.Drawing.Point(375, 275);
			this.txtManager.MaxLength = 100;
			this.txtManager.Name = "txtManager";
			this.txtManager.Size = new System.Drawing.Size(190, 24);
			this.txtManager.TabIndex = 25;
			this.txtManager.Text = "";
			// 
			// txtSIN
			// 
			this.txtSIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSIN.Caption = "S.I.N.";
			this.txtSIN.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtSIN, "Text");
			this.dataBinding.SetDataField(this.txtSIN, "SIN");
			this.txtSIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSIN.Location = new System.Drawing.Point(375, 300);
			this.txtSIN.MaxLength = 30;
			this.txtSIN.Name = "txtSIN";
			this.txtSIN.Size = new System.Drawing.Size(130, 24);
			this.txtSIN.TabIndex = 26;
			this.txtSIN.Text = "";
			// 
			// dtBirth
			// 
			this.dtBirth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtBirth.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtBirth.Caption = "Birth Date";
			this.dtBirth.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtBirth, "Value");
			this.dataBinding.SetDataField(this.dtBirth, "Birthday");
			this.dtBirth.Date = new System.DateTime(((long)(0)));
			this.dtBirth.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtBirth.FormatString = "MMM/d/yyyy";
			this.dtBirth.Location = new System.Drawing.Point(68, 258);
			this.dtBirth.Name = "dtBirth";
			this.dtBirth.Size = new System.Drawing.Size(106, 24);
			this.dtBirth.TabIndex = 40;
			this.dtBirth.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtAnniversary
			// 
			this.dtAnniversary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAnniversary.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAnniversary.Caption = "Anniversary";
			this.dtAnniversary.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtAnniversary, "Value");
			this.dataBinding.SetDataField(this.dtAnniversary, "Anniversary");
			this.dtAnniversary.Date = new System.DateTime(((long)(0)));
			this.dtAnniversary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtAnniversary.FormatString = "MMM/d/yyyy";
			this.dtAnniversary.Location = new System.Drawing.Point(250, 258);
			this.dtAnniversary.Name = "dtAnniversary";
			this.dtAnniversary.Size = new System.Drawing.Size(106, 24);
			this.dtAnniversary.TabIndex = 41;
			this.dtAnniversary.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(308, 153);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(89, 20);
			this.label23.TabIndex = 255;
			this.label23.Text = "Job Position";
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(0, 359);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 20);
			this.label8.TabIndex = 247;
			this.label8.Text = "Internet";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(0, 153);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(173, 20);
			this.label3.TabIndex = 239;
			this.label3.Text = "Primary Phone Numbers";
			// 
			// btnAddress
			// 
			this.btnAddress.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnAddress.Location = new System.Drawing.Point(19, 53);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(51, 22);
			this.btnAddress.TabIndex = 4;
			this.btnAddress.Text = "Address";
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// btnName
			// 
			this.btnName.BackColor = System.Drawing.SystemColors.Control;
			this.btnName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnName.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnName.Location = new System.Drawing.Point(19, 5);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(51, 22);
			this.btnName.TabIndex = 1;
			this.btnName.Text = "Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(2, 234);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(152, 20);
			this.label15.TabIndex = 267;
			this.label15.Text = "Personal Information";
			// 
			// btnHomeAddress
			// 
			this.btnHomeAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHomeAddress.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnHomeAddress.Location = new System.Drawing.Point(4, 22);
			this.btnHomeAddress.Name = "btnHomeAddress";
			this.btnHomeAddress.Size = new System.Drawing.Size(60, 22);
			this.btnHomeAddress.TabIndex = 33;
			this.btnHomeAddress.Text = "Address";
			this.btnHomeAddress.Click += new System.EventHandler(this.btnHomeAddress_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(2, 2);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(190, 20);
			this.label12.TabIndex = 240;
			this.label12.Text = "Home Contact Information";
			// 
			// btnRoleNew
			// 
			this.btnRoleNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRoleNew.Location = new System.Drawing.Point(542, 176);
			this.btnRoleNew.Name = "btnRoleNew";
			this.btnRoleNew.Size = new System.Drawing.Size(23, 23);
			this.btnRoleNew.TabIndex = 21;
			this.btnRoleNew.Tag = "Plus16";
			this.btnRoleNew.Click += new System.EventHandler(this.btnRoleNew_Click);
			// 
			// btnEmail
			// 
			this.btnEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnEmail.Location = new System.Drawing.Point(8, 380);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(51, 22);
			this.btnEmail.TabIndex = 28;
			this.btnEmail.Text = "Email";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// btnWWW
			// 
			this.btnWWW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnWWW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnWWW.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnWWW.Location = new System.Drawing.Point(8, 408);
			this.btnWWW.Name = "btnWWW";
			this.btnWWW.Size = new System.Drawing.Size(51, 22);
			this.btnWWW.TabIndex = 30;
			this.btnWWW.Text = "WWW";
			this.btnWWW.Click += new System.EventHandler(this.btnWWW_Click);
			// 
			// btnCopyWeb
			// 
			this.btnCopyWeb.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnCopyWeb.Location = new System.Drawing.Point(7, 355);
			this.btnCopyWeb.Name = "btnCopyWeb";
			this.btnCopyWeb.Size = new System.Drawing.Size(28, 28);
			this.btnCopyWeb.TabIndex = 48;
			this.btnCopyWeb.Tag = "Copy24";
			this.btnCopyWeb.Click += new System.EventHandler(this.btnCopyWeb_Click);
			// 
			// btnWebAccessTypeNew
			// 
			this.btnWebAccessTypeNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWebAccessTypeNew.Location = new System.Drawing.Point(479, 350);
			this.btnWebAccessTypeNew.Name = "btnWebAccessTypeNew";
			this.btnWebAccessTypeNew.Size = new System.Drawing.Size(23, 23);
			this.btnWebAccessTypeNew.TabIndex = 46;
			this.btnWebAccessTypeNew.Tag = "Plus16";
			this.btnWebAccessTypeNew.Click += new System.EventHandler(this.btnWebAccessTypeNew_Click);
			// 
			// lblWebSiteSettings
			// 
			this.lblWebSiteSettings.AutoSize = true;
			this.lblWebSiteSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblWebSiteSettings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWebSiteSettings.Location = new System.Drawing.Point(2, 328);
			this.lblWebSiteSettings.Name = "lblWebSiteSettings";
			this.lblWebSiteSettings.Size = new System.Drawing.Size(122, 20);
			this.lblWebSiteSettings.TabIndex = 274;
			this.lblWebSiteSettings.Text = "Website Settings";
			// 
			// btnPlannedNew
			// 
			this.btnPlannedNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlannedNew.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedNew.Image")));
			this.btnPlannedNew.Location = new System.Drawing.Point(410, 396);
			this.btnPlannedNew.Name = "btnPlannedNew";
			this.btnPlannedNew.Size = new System.Drawing.Size(36, 36);
			this.btnPlannedNew.TabIndex = 223;
			this.btnPlannedNew.Click += new System.EventHandler(this.btnPlannedNew_Click);
			// 
			// btnAppointmentsDelete
			// 
			this.btnAppointmentsDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsDelete.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnAppointmentsDelete.Enabled = false;
			this.btnAppointmentsDelete.Location = new System.Drawing.Point(528, 396);
			this.btnAppointmentsDelete.Name = "btnAppointmentsDelete";
			this.btnAppointmentsDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsDelete.TabIndex = 221;
			this.btnAppointmentsDelete.Tag = "Delete32";
			this.btnAppointmentsDelete.Click += new System.EventHandler(this.btnAppointmentsDelete_Click);
			// 
			// btnAppointmentsNew
			// 
			this.btnAppointmentsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentsNew.Image")));
			this.btnAppointmentsNew.Location = new System.Drawing.Point(449, 396);
			this.btnAppointmentsNew.Name = "btnAppointmentsNew";
			this.btnAppointmentsNew.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsNew.TabIndex = 220;
			this.btnAppointmentsNew.Click += new System.EventHandler(this.btnAppointmentsNew_Click);
			// 
			// btnAppointmentsEdit
			// 
			this.btnAppointmentsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAppointmentsEdit.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnAppointmentsEdit.Enabled = false;
			this.btnAppointmentsEdit.Location = new System.Drawing.Point(488, 396);
			this.btnAppointmentsEdit.Name = "btnAppointmentsEdit";
			this.btnAppointmentsEdit.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsEdit.TabIndex = 222;
			this.btnAppointmentsEdit.Tag = "Edit32";
			this.btnAppointmentsEdit.Click += new System.EventHandler(this.btnAppointmentsEdit_Click);
			// 
			// fgAppointments
			// 
			this.fgAppointments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAppointments.AllowEditing = false;
			this.fgAppointments.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgAppointments.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAppointments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgAppointments.BackColor = System.Drawing.Color.Gainsboro;
			this.fgAppointments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAppointments.ColumnInfo = "7,0,0,0,0,90,Columns:0{Width:112;Name:\"Category\";Caption:\"Category\";AllowMergin" +
				"g:True;DataType:System.String;TextAlign:LeftCenter;}\t1{Name:\"Date\";Caption:\"Dat" +
				"e\";AllowMerging:True;DataType:System.String;TextAlign:LeftCenter;}\t2{Name:\"Sta" +
				"rtTime\";Caption:\"Start\";AllowMerging:True;DataType:System.String;TextAlign:Lef" +
				"tCenter;}\t3{Name:\"EndTime\";Caption:\"End\";AllowMerging:True;DataType:System.St" +
				"ring;TextAlign:LeftCenter;}\t4{Width:69;Name:\"Confirmed\";Caption:\"Confirmed\";Al" +
				"lowMerging:True;DataType:System.Boolean;ImageAlign:CenterCenter;}\t5{Name:\"Subje" +
				"ct\";Caption:\"Subject\";AllowMerging:True;DataType:System.String;TextAlign:LeftC" +
				"enter;}\t6{Name:\"Booked\";Caption:\"Booked\";Visible:False;DataType:System.Boolea" +
				"n;ImageAlign:CenterCenter;}\t";
			this.fgAppointments.ExtendLastCol = true;
			this.fgAppointments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgAppointments.Location = new System.Drawing.Point(0, 0);
			this.fgAppointments.Name = "fgAppointments";
			this.fgAppointments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAppointments.ScrollTips = true;
			this.fgAppointments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAppointments.Size = new System.Drawing.Size(563, 396);
			this.fgAppointments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;BackColor:Gainsboro;Border:Dotted,1,Black,Both;}\tAlternate{BackColor:Window;}\tFixed{Font:Tahoma, 8pt, style=Bold;BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgAppointments.TabIndex = 219;
			this.fgAppointments.Tree.Column = 0;
			this.fgAppointments.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgAppointments.DoubleClick += new System.EventHandler(this.fgAppointments_DoubleClick);
			this.fgAppointments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAppointments_AfterSelChange);
			// 
			// btnAppointmentFromPlanned
			// 
			this.btnAppointmentFromPlanned.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAppointmentFromPlanned.Image = ((System.Drawing.Image)(resources.GetObject("btnAppointmentFromPlanned.Image")));
			this.btnAppointmentFromPlanned.Location = new System.Drawing.Point(44, 396);
			this.btnAppointmentFromPlanned.Name = "btnAppointmentFromPlanned";
			this.btnAppointmentFromPlanned.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentFromPlanned.TabIndex = 218;
			this.btnAppointmentFromPlanned.Click += new System.EventHandler(this.btnAppointmentFromPlanned_Click);
			// 
			// btnPlannedFromAppointment
			// 
			this.btnPlannedFromAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlannedFromAppointment.Image = ((System.Drawing.Image)(resources.GetObject("btnPlannedFromAppointment.Image")));
			this.btnPlannedFromAppointment.Location = new System.Drawing.Point(4, 396);
			this.btnPlannedFromAppointment.Name = "btnPlannedFromAppointment";
			this.btnPlannedFromAppointment.Size = new System.Drawing.Size(36, 36);
			this.btnPlannedFromAppointment.TabIndex = 217;
			this.btnPlannedFromAppointment.Click += new System.EventHandler(this.btnPlannedFromAppointment_Click);
			// 
			// daCustomData
			// 
			this.daCustomData.DeleteCommand = this.sqlDeleteCommand1;
			this.daCustomData.InsertCommand = this.sqlInsertCommand1;
			this.daCustomData.SelectCommand = this.sqlSelectCommand5;
			this.daCustomData.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "MemberPersonCustomData", new System.Data.Common.DataColumnMapping[] {
																																																							 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							 new System.Data.Common.DataColumnMapping("MemberPersonID", "MemberPersonID"),
																																																							 new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
																																																							 new System.Data.Common.DataColumnMapping("Value", "Value")})});
			this.daCustomData.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberPersonCustomData WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO MemberPersonCustomData (ID, MemberPersonID, CustomDataID, Value, Modif" +
				"iedByID) VALUES (@ID, @MemberPersonID, @CustomDataID, @Value, @ModifiedByID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand5
			// 
			this.sqlSelectCommand5.CommandText = "SELECT MemberPersonCustomData.ID, MemberPersonCustomData.MemberPersonID, MemberPe" +
				"rsonCustomData.CustomDataID, MemberPersonCustomData.Value, MemberPersonCustomDat" +
				"a.ModifiedByID FROM MemberPersonCustomData INNER JOIN CustomData ON MemberPerson" +
				"CustomData.CustomDataID = CustomData.ID WHERE (MemberPersonCustomData.MemberPers" +
				"onID = @MemberPersonID) ORDER BY CustomData.Name";
			this.sqlSelectCommand5.Connection = this.con;
			this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE MemberPersonCustomData SET Modified = GETUTCDATE(), CustomDataID = @CustomDataID, Value = @Value, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomDataID", System.Data.SqlDbType.UniqueIdentifier, 16, "CustomDataID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 255, "Value"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daCustomDataItemList
			// 
			this.daCustomDataItemList.SelectCommand = this.sqlSelectCommand2;
			this.daCustomDataItemList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "CustomData", new System.Data.Common.DataColumnMapping[] {
																																																			new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
																																																			new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																			new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																			new System.Data.Common.DataColumnMapping("DataType", "DataType")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT Categories.Name AS CategoryName, CustomData.ID, CustomData.Name, CustomDat" +
				"a.Description, CustomData.DataType FROM CustomData LEFT OUTER JOIN Categories ON" +
				" CustomData.CategoryID = Categories.ID WHERE (CustomData.CustomDataType = 0) OR" +
				" (CustomData.CustomDataType = 7) ORDER BY CustomData.Name";
			this.sqlSelectCommand2.Connection = this.con;
			// 
			// tabs
			// 
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlAppointments);
			this.tabs.Controls.Add(this.pnlRolesCommunications);
			this.tabs.Controls.Add(this.pnlDetails);
			this.tabs.Controls.Add(this.pnlProductsOnLoan);
			this.tabs.Controls.Add(this.pnlCustom);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.Controls.Add(this.pnlStatistics);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Location = new System.Drawing.Point(2, 2);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 4;
			this.tabs.SelectedTab = this.pnlProductsOnLoan;
			this.tabs.Size = new System.Drawing.Size(570, 457);
			this.tabs.TabIndex = 0;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
															   this.pnlGeneral,
															   this.pnlDetails,
															   this.pnlRolesCommunications,
															   this.pnlAppointments,
															   this.pnlProductsOnLoan,
															   this.pnlCustom,
															   this.pnlDocuments,
															   this.pnlStatistics,
															   this.pnlNotes});
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.btnCopyContact);
			this.pnlGeneral.Controls.Add(this.clbCommunications);
			this.pnlGeneral.Controls.Add(this.txtTollFree);
			this.pnlGeneral.Controls.Add(this.textBoxEx6);
			this.pnlGeneral.Controls.Add(this.txtFax1);
			this.pnlGeneral.Controls.Add(this.textBoxEx4);
			this.pnlGeneral.Controls.Add(this.textBoxEx3);
			this.pnlGeneral.Controls.Add(this.textBoxEx2);
			this.pnlGeneral.Controls.Add(this.txtPhone1);
			this.pnlGeneral.Controls.Add(this.btnAddressMapPoint);
			this.pnlGeneral.Controls.Add(this.label14);
			this.pnlGeneral.Controls.Add(this.txtCorrespondsAs);
			this.pnlGeneral.Controls.Add(this.cboRole);
			this.pnlGeneral.Controls.Add(this.cboSex);
			this.pnlGeneral.Controls.Add(this.cboOwner);
			this.pnlGeneral.Controls.Add(this.txtSIN);
			this.pnlGeneral.Controls.Add(this.txtManager);
			this.pnlGeneral.Controls.Add(this.txtAssistant);
			this.pnlGeneral.Controls.Add(this.txtDepartment);
			this.pnlGeneral.Controls.Add(this.txtJobTitle);
			this.pnlGeneral.Controls.Add(this.txtWWW);
			this.pnlGeneral.Controls.Add(this.txtEmailAddress);
			this.pnlGeneral.Controls.Add(this.txtPagerExt);
			this.pnlGeneral.Controls.Add(this.txtPhone2Ext);
			this.pnlGeneral.Controls.Add(this.txtPhone1Ext);
			this.pnlGeneral.Controls.Add(this.txtAddress);
			this.pnlGeneral.Controls.Add(this.txtName);
			this.pnlGeneral.Controls.Add(this.label23);
			this.pnlGeneral.Controls.Add(this.btnRoleNew);
			this.pnlGeneral.Controls.Add(this.btnEmail);
			this.pnlGeneral.Controls.Add(this.btnWWW);
			this.pnlGeneral.Controls.Add(this.label8);
			this.pnlGeneral.Controls.Add(this.chkPrimaryContact);
			this.pnlGeneral.Controls.Add(this.chkKeyPersonnel);
			this.pnlGeneral.Controls.Add(this.chkActive);
			this.pnlGeneral.Controls.Add(this.btnAddress);
			this.pnlGeneral.Controls.Add(this.label3);
			this.pnlGeneral.Controls.Add(this.btnName);
			this.pnlGeneral.Controls.Add(this.chkPlainText);
			this.pnlGeneral.Controls.Add(this.label2);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(566, 435);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// btnCopyContact
			// 
			this.btnCopyContact.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnCopyContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopyContact.Location = new System.Drawing.Point(42, 119);
			this.btnCopyContact.Name = "btnCopyContact";
			this.btnCopyContact.Size = new System.Drawing.Size(28, 28);
			this.btnCopyContact.TabIndex = 444;
			this.btnCopyContact.Tag = "Copy24";
			this.balloonTooltip.SetToolTipText(this.btnCopyContact, "Copies the address information to the clipboard so that you may paste it into oth" +
					"er programs.");
			this.balloonTooltip.SetToolTipTitle(this.btnCopyContact, "Copy To Clipboard");
			this.btnCopyContact.Click += new System.EventHandler(this.btnCopyContact_Click);
			// 
			// clbCommunications
			// 
			this.clbCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.clbCommunications.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbCommunications.CheckOnClick = true;
			this.clbCommunications.Location = new System.Drawing.Point(375, 351);
			this.clbCommunications.Name = "clbCommunications";
			this.clbCommunications.Size = new System.Drawing.Size(190, 82);
			this.clbCommunications.TabIndex = 443;
			this.clbCommunications.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCommunications_ItemCheck);
			// 
			// txtTollFree
			// 
			this.txtTollFree.AcceptsTab = true;
			this.txtTollFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTollFree.Caption = "Toll Free";
			this.txtTollFree.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtTollFree, "Text");
			this.dataBinding.SetDataField(this.txtTollFree, "TollFree");
			this.txtTollFree.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTollFree.Location = new System.Drawing.Point(63, 326);
			this.txtTollFree.MaxLength = 20;
			this.txtTollFree.Name = "txtTollFree";
			this.txtTollFree.Size = new System.Drawing.Size(150, 24);
			this.txtTollFree.TabIndex = 19;
			this.txtTollFree.Text = "";
			this.txtTollFree.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtTollFree.WordWrap = false;
			// 
			// textBoxEx6
			// 
			this.textBoxEx6.AcceptsTab = true;
			this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx6.Caption = "Fax 2";
			this.textBoxEx6.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
			this.dataBinding.SetDataField(this.textBoxEx6, "Fax2");
			this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx6.Location = new System.Drawing.Point(63, 300);
			this.textBoxEx6.MaxLength = 20;
			this.textBoxEx6.Name = "textBoxEx6";
			this.textBoxEx6.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx6.TabIndex = 18;
			this.textBoxEx6.Text = "";
			this.textBoxEx6.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx6.WordWrap = false;
			// 
			// txtFax1
			// 
			this.txtFax1.AcceptsTab = true;
			this.txtFax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax1.Caption = "Fax 1";
			this.txtFax1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtFax1, "Text");
			this.dataBinding.SetDataField(this.txtFax1, "Fax1");
			this.txtFax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFax1.Location = new System.Drawing.Point(63, 275);
			this.txtFax1.MaxLength = 20;
			this.txtFax1.Name = "txtFax1";
			this.txtFax1.Size = new System.Drawing.Size(150, 24);
			this.txtFax1.TabIndex = 17;
			this.txtFax1.Text = "";
			this.txtFax1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtFax1.WordWrap = false;
			// 
			// textBoxEx4
			// 
			this.textBoxEx4.AcceptsTab = true;
			this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx4.Caption = "Pager";
			this.textBoxEx4.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx4, "Text");
			this.dataBinding.SetDataField(this.textBoxEx4, "Pager");
			this.textBoxEx4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx4.Location = new System.Drawing.Point(63, 250);
			this.textBoxEx4.MaxLength = 20;
			this.textBoxEx4.Name = "textBoxEx4";
			this.textBoxEx4.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx4.TabIndex = 15;
			this.textBoxEx4.Text = "";
			this.textBoxEx4.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx4.WordWrap = false;
			// 
			// textBoxEx3
			// 
			this.textBoxEx3.AcceptsTab = true;
			this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx3.Caption = "Mobile #";
			this.textBoxEx3.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx3, "Text");
			this.dataBinding.SetDataField(this.textBoxEx3, "Cell");
			this.textBoxEx3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx3.Location = new System.Drawing.Point(63, 225);
			this.textBoxEx3.MaxLength = 20;
			this.textBoxEx3.Name = "textBoxEx3";
			this.textBoxEx3.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx3.TabIndex = 14;
			this.textBoxEx3.Text = "";
			this.textBoxEx3.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx3.WordWrap = false;
			// 
			// textBoxEx2
			// 
			this.textBoxEx2.AcceptsTab = true;
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEx2.Caption = "Phone 2";
			this.textBoxEx2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
			this.dataBinding.SetDataField(this.textBoxEx2, "Phone2");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxEx2.Location = new System.Drawing.Point(63, 200);
			this.textBoxEx2.MaxLength = 20;
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.Size = new System.Drawing.Size(150, 24);
			this.textBoxEx2.TabIndex = 12;
			this.textBoxEx2.Text = "";
			this.textBoxEx2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.textBoxEx2.WordWrap = false;
			// 
			// txtPhone1
			// 
			this.txtPhone1.AcceptsTab = true;
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPhone1.Caption = "Phone 1";
			this.txtPhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhone1.Location = new System.Drawing.Point(63, 175);
			this.txtPhone1.MaxLength = 20;
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(150, 24);
			this.txtPhone1.TabIndex = 10;
			this.txtPhone1.Text = "";
			this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtPhone1.WordWrap = false;
			// 
			// btnAddressMapPoint
			// 
			this.btnAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.SizeToContents;
			this.btnAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnAddressMapPoint.Image")));
			this.btnAddressMapPoint.Location = new System.Drawing.Point(42, 88);
			this.btnAddressMapPoint.Name = "btnAddressMapPoint";
			this.btnAddressMapPoint.Size = new System.Drawing.Size(28, 28);
			this.btnAddressMapPoint.TabIndex = 442;
			this.btnAddressMapPoint.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this com" +
					"puter.");
			this.balloonTooltip.SetToolTipTitle(this.btnAddressMapPoint, "Show MapPoint Map");
			this.btnAddressMapPoint.Click += new System.EventHandler(this.btnAddressMapPoint_Click);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(4, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 21);
			this.label14.TabIndex = 441;
			this.label14.Text = "Corresponds As";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCorrespondsAs
			// 
			this.txtCorrespondsAs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCorrespondsAs.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBinding.SetControlProperty(this.txtCorrespondsAs, "Text");
			this.dataBinding.SetDataField(this.txtCorrespondsAs, "CorrespondsAs");
			this.txtCorrespondsAs.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtCorrespondsAs, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCorrespondsAs.Location = new System.Drawing.Point(73, 28);
			this.txtCorrespondsAs.MaxLength = 255;
			this.txtCorrespondsAs.Name = "txtCorrespondsAs";
			this.txtCorrespondsAs.Size = new System.Drawing.Size(487, 24);
			this.txtCorrespondsAs.TabIndex = 2;
			this.txtCorrespondsAs.Text = "";
			// 
			// cboRole
			// 
			this.cboRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboRole.Caption = "Primary Role";
			this.cboRole.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboRole, "Value");
			this.dataBinding.SetDataField(this.cboRole, "RoleID");
			this.cboRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboRole.Location = new System.Drawing.Point(375, 175);
			this.cboRole.Name = "cboRole";
			this.cboRole.NullValue = ((object)(resources.GetObject("cboRole.NullValue")));
			this.cboRole.SelectedItem = null;
			this.cboRole.Size = new System.Drawing.Size(164, 24);
			this.cboRole.TabIndex = 20;
			this.cboRole.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboRole.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboSex
			// 
			this.cboSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSex.Caption = "Gender";
			this.cboSex.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboSex, "Value");
			this.dataBinding.SetDataField(this.cboSex, "Sex");
			this.cboSex.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSex.Items.AddRange(new Caltanex.ComboItem[] {
																  ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																  ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																  ((Caltanex.ComboItem)(resources.GetObject("resource2")))});
			this.cboSex.Location = new System.Drawing.Point(444, 79);
			this.cboSex.Name = "cboSex";
			this.cboSex.NullValue = ((object)(resources.GetObject("cboSex.NullValue")));
			this.cboSex.SelectedItem = null;
			this.cboSex.Size = new System.Drawing.Size(116, 24);
			this.cboSex.TabIndex = 6;
			this.cboSex.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboSex.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboOwner
			// 
			this.cboOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboOwner.Caption = "Superior";
			this.cboOwner.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboOwner, "Value");
			this.dataBinding.SetDataField(this.cboOwner, "OwnerID");
			this.cboOwner.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboOwner.Location = new System.Drawing.Point(390, 53);
			this.cboOwner.Name = "cboOwner";
			this.cboOwner.NullValue = ((object)(resources.GetObject("cboOwner.NullValue")));
			this.cboOwner.SelectedItem = null;
			this.cboOwner.Size = new System.Drawing.Size(170, 24);
			this.cboOwner.TabIndex = 5;
			this.cboOwner.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboOwner.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkPlainText
			// 
			this.chkPlainText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkPlainText.BackColor = System.Drawing.Color.Transparent;
			this.dataBinding.SetControlProperty(this.chkPlainText, "Checked");
			this.dataBinding.SetDataField(this.chkPlainText, "PlainTextOnly");
			this.chkPlainText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkPlainText.Location = new System.Drawing.Point(295, 382);
			this.chkPlainText.Name = "chkPlainText";
			this.chkPlainText.Size = new System.Drawing.Size(73, 21);
			this.chkPlainText.TabIndex = 27;
			this.chkPlainText.Text = "Plain Text";
			this.balloonTooltip.SetToolTipText(this.chkPlainText, "Set this flag to ensure that all email correspondance to this person is sent as " +
					"plain text.");
			this.balloonTooltip.SetToolTipTitle(this.chkPlainText, "Email Plain Text Only");
			this.chkPlainText.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(375, 333);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.TabIndex = 255;
			this.label2.Text = "Communications";
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.btnOpenPhoto);
			this.pnlDetails.Controls.Add(this.btnPhotoDelete);
			this.pnlDetails.Controls.Add(this.btnPhotoNew);
			this.pnlDetails.Controls.Add(this.picBusinessCard);
			this.pnlDetails.Controls.Add(this.txtHomeFax);
			this.pnlDetails.Controls.Add(this.txtHomePhone2);
			this.pnlDetails.Controls.Add(this.txtHomePhone1);
			this.pnlDetails.Controls.Add(this.btnHomeAddressMapPoint);
			this.pnlDetails.Controls.Add(this.cboWebAccessTypes);
			this.pnlDetails.Controls.Add(this.cboFamilyStatus);
			this.pnlDetails.Controls.Add(this.dtAnniversary);
			this.pnlDetails.Controls.Add(this.dtBirth);
			this.pnlDetails.Controls.Add(this.txtWebPassword);
			this.pnlDetails.Controls.Add(this.txtWebLogin);
			this.pnlDetails.Controls.Add(this.txtSpouse);
			this.pnlDetails.Controls.Add(this.btnHomeEmail);
			this.pnlDetails.Controls.Add(this.txtHomeEmail);
			this.pnlDetails.Controls.Add(this.txtHomeAddress);
			this.pnlDetails.Controls.Add(this.btnHomeAddress);
			this.pnlDetails.Controls.Add(this.label12);
			this.pnlDetails.Controls.Add(this.btnCopyWeb);
			this.pnlDetails.Controls.Add(this.btnWebAccessTypeNew);
			this.pnlDetails.Controls.Add(this.lblWebSiteSettings);
			this.pnlDetails.Controls.Add(this.label15);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtDriversLicence);
			this.pnlDetails.Location = new System.Drawing.Point(2, 20);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(566, 435);
			this.pnlDetails.TabIndex = 1;
			this.pnlDetails.Text = "Details";
			this.pnlDetails.ThemeAware = true;
			// 
			// btnOpenPhoto
			// 
			this.btnOpenPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnOpenPhoto.Location = new System.Drawing.Point(472, 156);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.TabIndex = 405;
			this.btnOpenPhoto.Tag = "Open24";
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			// 
			// btnPhotoDelete
			// 
			this.btnPhotoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnPhotoDelete.Location = new System.Drawing.Point(536, 156);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.TabIndex = 407;
			this.btnPhotoDelete.Tag = "Delete24";
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			// 
			// btnPhotoNew
			// 
			this.btnPhotoNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnPhotoNew.Location = new System.Drawing.Point(504, 156);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.TabIndex = 406;
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			// 
			// picBusinessCard
			// 
			this.picBusinessCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBusinessCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBusinessCard.Location = new System.Drawing.Point(284, 20);
			this.picBusinessCard.Name = "picBusinessCard";
			this.picBusinessCard.Size = new System.Drawing.Size(280, 130);
			this.picBusinessCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBusinessCard.TabIndex = 408;
			this.picBusinessCard.TabStop = false;
			this.balloonTooltip.SetToolTipText(this.picBusinessCard, "Tip:  Try and use 280X130 or a multiple of that resolution for your business card" +
					" import.");
			this.balloonTooltip.SetToolTipTitle(this.picBusinessCard, "Business Card");
			// 
			// txtHomeFax
			// 
			this.txtHomeFax.AcceptsTab = true;
			this.txtHomeFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHomeFax.Caption = "Fax";
			this.txtHomeFax.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtHomeFax, "Text");
			this.dataBinding.SetDataField(this.txtHomeFax, "HomeFax");
			this.txtHomeFax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHomeFax.Location = new System.Drawing.Point(68, 168);
			this.txtHomeFax.MaxLength = 20;
			this.txtHomeFax.Name = "txtHomeFax";
			this.txtHomeFax.Size = new System.Drawing.Size(150, 24);
			this.txtHomeFax.TabIndex = 37;
			this.txtHomeFax.Text = "";
			this.txtHomeFax.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtHomeFax.WordWrap = false;
			// 
			// txtHomePhone2
			// 
			this.txtHomePhone2.AcceptsTab = true;
			this.txtHomePhone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHomePhone2.Caption = "Phone 2";
			this.txtHomePhone2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtHomePhone2, "Text");
			this.dataBinding.SetDataField(this.txtHomePhone2, "HomePhone2");
			this.txtHomePhone2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHomePhone2.Location = new System.Drawing.Point(68, 143);
			this.txtHomePhone2.MaxLength = 20;
			this.txtHomePhone2.Name = "txtHomePhone2";
			this.txtHomePhone2.Size = new System.Drawing.Size(150, 24);
			this.txtHomePhone2.TabIndex = 36;
			this.txtHomePhone2.Text = "";
			this.txtHomePhone2.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtHomePhone2.WordWrap = false;
			// 
			// txtHomePhone1
			// 
			this.txtHomePhone1.AcceptsTab = true;
			this.txtHomePhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHomePhone1.Caption = "Phone 1";
			this.txtHomePhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtHomePhone1, "Text");
			this.dataBinding.SetDataField(this.txtHomePhone1, "HomePhone1");
			this.txtHomePhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHomePhone1.Location = new System.Drawing.Point(68, 118);
			this.txtHomePhone1.MaxLength = 20;
			this.txtHomePhone1.Name = "txtHomePhone1";
			this.txtHomePhone1.Size = new System.Drawing.Size(150, 24);
			this.txtHomePhone1.TabIndex = 35;
			this.txtHomePhone1.Text = "";
			this.txtHomePhone1.ValidationType = Caltanex.ValidationTypes.Phone;
			this.txtHomePhone1.WordWrap = false;
			// 
			// btnHomeAddressMapPoint
			// 
			this.btnHomeAddressMapPoint.AutoSize = Caltanex.AutoSizeTypes.SizeToContents;
			this.btnHomeAddressMapPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHomeAddressMapPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnHomeAddressMapPoint.Image")));
			this.btnHomeAddressMapPoint.Location = new System.Drawing.Point(36, 88);
			this.btnHomeAddressMapPoint.Name = "btnHomeAddressMapPoint";
			this.btnHomeAddressMapPoint.Size = new System.Drawing.Size(28, 28);
			this.btnHomeAddressMapPoint.TabIndex = 34;
			this.btnHomeAddressMapPoint.Tag = "";
			this.balloonTooltip.SetToolTipText(this.btnHomeAddressMapPoint, "Shows a mappoint map of the current address if MapPoint is installed on this com" +
					"puter.");
			this.balloonTooltip.SetToolTipTitle(this.btnHomeAddressMapPoint, "Show MapPoint Map");
			this.btnHomeAddressMapPoint.Click += new System.EventHandler(this.btnHomeAddressMapPoint_Click);
			// 
			// cboWebAccessTypes
			// 
			this.cboWebAccessTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboWebAccessTypes.Caption = "Access Type";
			this.cboWebAccessTypes.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboWebAccessTypes, "Value");
			this.dataBinding.SetDataField(this.cboWebAccessTypes, "WebAccessTypeID");
			this.cboWebAccessTypes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboWebAccessTypes.Location = new System.Drawing.Point(308, 349);
			this.cboWebAccessTypes.Name = "cboWebAccessTypes";
			this.cboWebAccessTypes.NullValue = ((object)(resources.GetObject("cboWebAccessTypes.NullValue")));
			this.cboWebAccessTypes.SelectedItem = null;
			this.cboWebAccessTypes.Size = new System.Drawing.Size(164, 24);
			this.cboWebAccessTypes.TabIndex = 45;
			this.cboWebAccessTypes.ValueDataType = Caltanex.ValueDataTypes.Guid;
			this.cboWebAccessTypes.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFamilyStatus
			// 
			this.cboFamilyStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFamilyStatus.Caption = "Family Status";
			this.cboFamilyStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.cboFamilyStatus, "Value");
			this.dataBinding.SetDataField(this.cboFamilyStatus, "FamilyStatus");
			this.cboFamilyStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboFamilyStatus.Items.AddRange(new Caltanex.ComboItem[] {
																		   ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																		   ((Caltanex.ComboItem)(resources.GetObject("resource7")))});
			this.cboFamilyStatus.Location = new System.Drawing.Point(448, 258);
			this.cboFamilyStatus.Name = "cboFamilyStatus";
			this.cboFamilyStatus.NullValue = ((object)(resources.GetObject("cboFamilyStatus.NullValue")));
			this.cboFamilyStatus.SelectedItem = null;
			this.cboFamilyStatus.Size = new System.Drawing.Size(116, 24);
			this.cboFamilyStatus.TabIndex = 43;
			this.cboFamilyStatus.ValueDataType = Caltanex.ValueDataTypes.String;
			this.cboFamilyStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// btnHomeEmail
			// 
			this.btnHomeEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHomeEmail.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnHomeEmail.Location = new System.Drawing.Point(13, 197);
			this.btnHomeEmail.Name = "btnHomeEmail";
			this.btnHomeEmail.Size = new System.Drawing.Size(51, 22);
			this.btnHomeEmail.TabIndex = 39;
			this.btnHomeEmail.Text = "Email";
			this.btnHomeEmail.Click += new System.EventHandler(this.btnHomeEmail_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(284, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 20);
			this.label1.TabIndex = 240;
			this.label1.Text = "Business Card";
			// 
			// txtDriversLicence
			// 
			this.txtDriversLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDriversLicence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriversLicence.Caption = "Driver\'s Licence";
			this.txtDriversLicence.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtDriversLicence.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dataBinding.SetControlProperty(this.txtDriversLicence, "Text");
			this.dataBinding.SetDataField(this.txtDriversLicence, "DriverLicence");
			this.txtDriversLicence.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDriversLicence.Location = new System.Drawing.Point(376, 286);
			this.txtDriversLicence.MaxLength = 50;
			this.txtDriversLicence.Name = "txtDriversLicence";
			this.txtDriversLicence.Size = new System.Drawing.Size(188, 24);
			this.txtDriversLicence.TabIndex = 42;
			this.txtDriversLicence.Text = "";
			this.txtDriversLicence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriversLicence_KeyPress);
			// 
			// pnlRolesCommunications
			// 
			this.pnlRolesCommunications.Controls.Add(this.btnRolesAdd);
			this.pnlRolesCommunications.Controls.Add(this.btnRolesDelete);
			this.pnlRolesCommunications.Controls.Add(this.fgRoles);
			this.pnlRolesCommunications.Controls.Add(this.label13);
			this.pnlRolesCommunications.Location = new System.Drawing.Point(2, 20);
			this.pnlRolesCommunications.Name = "pnlRolesCommunications";
			this.pnlRolesCommunications.Size = new System.Drawing.Size(566, 435);
			this.pnlRolesCommunications.TabIndex = 5;
			this.pnlRolesCommunications.Text = "Roles";
			this.pnlRolesCommunications.ThemeAware = true;
			// 
			// btnRolesAdd
			// 
			this.btnRolesAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRolesAdd.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnRolesAdd.Location = new System.Drawing.Point(506, 178);
			this.btnRolesAdd.Name = "btnRolesAdd";
			this.btnRolesAdd.Size = new System.Drawing.Size(28, 28);
			this.btnRolesAdd.TabIndex = 353;
			this.btnRolesAdd.Tag = "New24";
			this.btnRolesAdd.Click += new System.EventHandler(this.btnRolesAdd_Click);
			// 
			// btnRolesDelete
			// 
			this.btnRolesDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRolesDelete.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnRolesDelete.Enabled = false;
			this.btnRolesDelete.Location = new System.Drawing.Point(536, 178);
			this.btnRolesDelete.Name = "btnRolesDelete";
			this.btnRolesDelete.Size = new System.Drawing.Size(28, 28);
			this.btnRolesDelete.TabIndex = 354;
			this.btnRolesDelete.Tag = "Delete24";
			this.btnRolesDelete.Click += new System.EventHandler(this.btnRolesDelete_Click);
			// 
			// fgRoles
			// 
			this.fgRoles.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgRoles.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgRoles.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgRoles.AutoResize = false;
			this.fgRoles.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
				":System.Guid;}\t2{Name:\"MemberPersonID\";Caption:\"MemberPersonID\";Visible:Fal" +
				"se;DataType:System.Guid;}\t3{Width:216;Name:\"RoleID\";Caption:\"Role\";DataType:S" +
				"ystem.Guid;}\t4{Name:\"Note\";Caption:\"Note\";DataType:System.String;TextAlign:Le" +
				"ftCenter;}\t";
			this.fgRoles.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgRoles.DataSource = this.dsAddMemberStaff.MemberPersonRoles;
			this.fgRoles.ExtendLastCol = true;
			this.fgRoles.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgRoles.Location = new System.Drawing.Point(0, 20);
			this.fgRoles.Name = "fgRoles";
			this.fgRoles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgRoles.ScrollTips = true;
			this.fgRoles.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgRoles.ShowCursor = true;
			this.fgRoles.ShowErrors = true;
			this.fgRoles.Size = new System.Drawing.Size(566, 153);
			this.fgRoles.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgRoles.TabIndex = 243;
			this.fgRoles.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgRoles.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgRoles_AfterSelChange);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(2, 2);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(119, 20);
			this.label13.TabIndex = 241;
			this.label13.Text = "Secondary Roles";
			// 
			// pnlAppointments
			// 
			this.pnlAppointments.Controls.Add(this.btnPlannedNew);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsDelete);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsNew);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsEdit);
			this.pnlAppointments.Controls.Add(this.fgAppointments);
			this.pnlAppointments.Controls.Add(this.btnAppointmentFromPlanned);
			this.pnlAppointments.Controls.Add(this.btnPlannedFromAppointment);
			this.pnlAppointments.Location = new System.Drawing.Point(2, 20);
			this.pnlAppointments.Name = "pnlAppointments";
			this.pnlAppointments.Size = new System.Drawing.Size(566, 435);
			this.pnlAppointments.TabIndex = 2;
			this.pnlAppointments.Text = "Appointments";
			this.pnlAppointments.ThemeAware = true;
			// 
			// pnlProductsOnLoan
			// 
			this.pnlProductsOnLoan.Controls.Add(this.btnProductAdd);
			this.pnlProductsOnLoan.Controls.Add(this.fgProducts);
			this.pnlProductsOnLoan.Controls.Add(this.btnProductEdit);
			this.pnlProductsOnLoan.Location = new System.Drawing.Point(2, 20);
			this.pnlProductsOnLoan.Name = "pnlProductsOnLoan";
			this.pnlProductsOnLoan.Size = new System.Drawing.Size(566, 435);
			this.pnlProductsOnLoan.TabIndex = 6;
			this.pnlProductsOnLoan.Text = "Products On Loan";
			this.pnlProductsOnLoan.ThemeAware = true;
			// 
			// fgProducts
			// 
			this.fgProducts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgProducts.AllowEditing = false;
			this.fgProducts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgProducts.AutoResize = false;
			this.fgProducts.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
				":System.Guid;}\t2{Width:110;Name:\"ReferenceNo\";Caption:\"Ref #\";DataType:System" +
				".String;TextAlign:LeftCenter;}\t3{Width:224;Name:\"ProductName\";Caption:\"Produc" +
				"t\";DataType:System.String;TextAlign:LeftCenter;}\t4{Width:65;Name:\"LoanedOn\";Ca" +
				"ption:\"Loaned\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter" +
				";}\t5{Width:65;Name:\"DueDate\";Caption:\"Due Date\";DataType:System.DateTime;Forma" +
				"t:\"MMM/d/yy\";TextAlign:LeftCenter;}\t6{Width:65;Name:\"Returned\";Caption:\"Return" +
				"ed\";DataType:System.DateTime;Format:\"MMM/d/yy\";TextAlign:LeftCenter;}\t";
			this.fgProducts.DataSource = this.dsAddMemberStaff.MemberPersonProductsOnLoan;
			this.fgProducts.ExtendLastCol = true;
			this.fgProducts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgProducts.Location = new System.Drawing.Point(2, 3);
			this.fgProducts.Name = "fgProducts";
			this.fgProducts.Rows.Count = 1;
			this.fgProducts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgProducts.ScrollTips = true;
			this.fgProducts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgProducts.ShowCursor = true;
			this.fgProducts.ShowErrors = true;
			this.fgProducts.Size = new System.Drawing.Size(564, 392);
			this.fgProducts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:224, 224, 224;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgProducts.TabIndex = 294;
			this.fgProducts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProducts_AfterSelChange);
			// 
			// btnProductEdit
			// 
			this.btnProductEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnProductEdit.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnProductEdit.Enabled = false;
			this.btnProductEdit.Location = new System.Drawing.Point(526, 397);
			this.btnProductEdit.Name = "btnProductEdit";
			this.btnProductEdit.Size = new System.Drawing.Size(36, 36);
			this.btnProductEdit.TabIndex = 293;
			this.btnProductEdit.Tag = "Edit32";
			this.btnProductEdit.Click += new System.EventHandler(this.btnProductEdit_Click);
			// 
			// pnlCustom
			// 
			this.pnlCustom.Controls.Add(this.pbAttributes);
			this.pnlCustom.Location = new System.Drawing.Point(2, 20);
			this.pnlCustom.Name = "pnlCustom";
			this.pnlCustom.Size = new System.Drawing.Size(566, 435);
			this.pnlCustom.TabIndex = 3;
			this.pnlCustom.Text = "Attributes";
			this.pnlCustom.ThemeAware = true;
			// 
			// pbAttributes
			// 
			this.pbAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbAttributes.Location = new System.Drawing.Point(0, 0);
			this.pbAttributes.Name = "pbAttributes";
			this.pbAttributes.PropertyCategoryNameField = "CategoryName";
			this.pbAttributes.PropertyDataTypeField = "DataType";
			this.pbAttributes.PropertyDescriptionField = "Description";
			this.pbAttributes.PropertyDisplayField = "Name";
			this.pbAttributes.PropertyEnumDisplayField = "Value";
			this.pbAttributes.PropertyEnumLinkField = "CustomDataID";
			this.pbAttributes.PropertyEnumsTable = this.dsAddMemberStaff.CustomDataValues;
			this.pbAttributes.PropertyIDField = "ID";
			this.pbAttributes.PropertyListTable = this.dsAddMemberStaff.CustomData;
			this.pbAttributes.Size = new System.Drawing.Size(566, 435);
			this.pbAttributes.TabIndex = 0;
			this.pbAttributes.ValueField = "Value";
			this.pbAttributes.ValueIDField = "ID";
			this.pbAttributes.ValueReferenceField = "CustomDataID";
			this.pbAttributes.ValuesTable = this.dsAddMemberStaff.MemberPersonCustomData;
			this.pbAttributes.AddButtonClicked += new System.EventHandler(this.pbAttributes_AddButtonClicked);
			this.pbAttributes.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pbAttributes_PropertyValueChanged);
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.Documents);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(566, 435);
			this.pnlDocuments.TabIndex = 8;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// Documents
			// 
			this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.Documents.Location = new System.Drawing.Point(0, 0);
			this.Documents.Name = "Documents";
			this.Documents.Size = new System.Drawing.Size(566, 435);
			this.Documents.TabIndex = 0;
			// 
			// pnlStatistics
			// 
			this.pnlStatistics.Controls.Add(this.lblTotalVisits);
			this.pnlStatistics.Controls.Add(this.label37);
			this.pnlStatistics.Controls.Add(this.lblTotalDownloads);
			this.pnlStatistics.Controls.Add(this.label35);
			this.pnlStatistics.Controls.Add(this.label34);
			this.pnlStatistics.Controls.Add(this.label33);
			this.pnlStatistics.Controls.Add(this.fgStatisticsLogins);
			this.pnlStatistics.Controls.Add(this.label31);
			this.pnlStatistics.Controls.Add(this.fgStatisticsDownloads);
			this.pnlStatistics.Controls.Add(this.label30);
			this.pnlStatistics.Location = new System.Drawing.Point(2, 20);
			this.pnlStatistics.Name = "pnlStatistics";
			this.pnlStatistics.Size = new System.Drawing.Size(566, 435);
			this.pnlStatistics.TabIndex = 7;
			this.pnlStatistics.Text = "Statistics";
			this.pnlStatistics.ThemeAware = true;
			// 
			// lblTotalVisits
			// 
			this.lblTotalVisits.AutoSize = true;
			this.lblTotalVisits.BackColor = System.Drawing.Color.Transparent;
			this.lblTotalVisits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalVisits.Location = new System.Drawing.Point(494, 133);
			this.lblTotalVisits.Name = "lblTotalVisits";
			this.lblTotalVisits.Size = new System.Drawing.Size(11, 17);
			this.lblTotalVisits.TabIndex = 365;
			this.lblTotalVisits.Text = "0";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label37.Location = new System.Drawing.Point(424, 133);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(71, 17);
			this.label37.TabIndex = 364;
			this.label37.Text = "Total Visits:";
			// 
			// lblTotalDownloads
			// 
			this.lblTotalDownloads.AutoSize = true;
			this.lblTotalDownloads.BackColor = System.Drawing.Color.Transparent;
			this.lblTotalDownloads.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalDownloads.Location = new System.Drawing.Point(494, 292);
			this.lblTotalDownloads.Name = "lblTotalDownloads";
			this.lblTotalDownloads.Size = new System.Drawing.Size(11, 17);
			this.lblTotalDownloads.TabIndex = 363;
			this.lblTotalDownloads.Text = "0";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(392, 292);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(104, 17);
			this.label35.TabIndex = 362;
			this.label35.Text = "Total Downloads:";
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label34.Location = new System.Drawing.Point(4, 176);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(336, 15);
			this.label34.TabIndex = 361;
			this.label34.Text = "Mass Email Resource download history.";
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label33.Location = new System.Drawing.Point(4, 20);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(336, 15);
			this.label33.TabIndex = 360;
			this.label33.Text = "History of website access using their website login and password.";
			// 
			// fgStatisticsLogins
			// 
			this.fgStatisticsLogins.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgStatisticsLogins.AllowEditing = false;
			this.fgStatisticsLogins.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgStatisticsLogins.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgStatisticsLogins.AutoResize = false;
			this.fgStatisticsLogins.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;Visible:False;}\t1{Name:\"ID\";Caption:\"ID\";Visible:Fal" +
				"se;DataType:System.Guid;}\t2{Width:180;Name:\"Date\";Caption:\"Date and Time (GMT)" +
				"\";DataType:System.DateTime;Format:\"MMM d, yyyy hh:mm tt\";TextAlign:LeftCenter;}" +
				"\t3{Name:\"ContactID\";Caption:\"ContactID\";Visible:False;DataType:System.Guid;}\t4" +
				"{Name:\"Details\";Caption:\"Details\";DataType:System.String;TextAlign:LeftCenter" +
				";}\t5{Name:\"Type\";Caption:\"Type\";Visible:False;DataType:System.Int32;TextAlign" +
				":RightCenter;}\t";
			this.fgStatisticsLogins.DataSource = this.dsAddMemberStaff.StatisticsLogins;
			this.fgStatisticsLogins.ExtendLastCol = true;
			this.fgStatisticsLogins.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgStatisticsLogins.Location = new System.Drawing.Point(5, 36);
			this.fgStatisticsLogins.Name = "fgStatisticsLogins";
			this.fgStatisticsLogins.Rows.Count = 1;
			this.fgStatisticsLogins.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgStatisticsLogins.ScrollTips = true;
			this.fgStatisticsLogins.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgStatisticsLogins.ShowCursor = true;
			this.fgStatisticsLogins.ShowErrors = true;
			this.fgStatisticsLogins.Size = new System.Drawing.Size(556, 92);
			this.fgStatisticsLogins.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgStatisticsLogins.TabIndex = 359;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Location = new System.Drawing.Point(2, 4);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(111, 20);
			this.label31.TabIndex = 358;
			this.label31.Text = "Website Access";
			// 
			// fgStatisticsDownloads
			// 
			this.fgStatisticsDownloads.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgStatisticsDownloads.AllowEditing = false;
			this.fgStatisticsDownloads.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgStatisticsDownloads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgStatisticsDownloads.AutoResize = false;
			this.fgStatisticsDownloads.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:19;Visible:False;}\t1{Name:\"ID\";Caption:\"ID\";Visible:Fal" +
				"se;DataType:System.Guid;}\t2{Width:180;Name:\"Date\";Caption:\"Date and Time (GMT)" +
				"\";DataType:System.DateTime;Format:\"MMM d, yyyy hh:mm tt\";TextAlign:LeftCenter;}" +
				"\t3{Name:\"ContactID\";Caption:\"ContactID\";Visible:False;DataType:System.Guid;}\t4" +
				"{Name:\"Details\";Caption:\"Details\";DataType:System.String;TextAlign:LeftCenter" +
				";}\t5{Name:\"Type\";Caption:\"Type\";Visible:False;DataType:System.Int32;TextAlign" +
				":RightCenter;}\t";
			this.fgStatisticsDownloads.DataSource = this.dsAddMemberStaff.StatisticsDownloads;
			this.fgStatisticsDownloads.ExtendLastCol = true;
			this.fgStatisticsDownloads.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgStatisticsDownloads.Location = new System.Drawing.Point(5, 194);
			this.fgStatisticsDownloads.Name = "fgStatisticsDownloads";
			this.fgStatisticsDownloads.Rows.Count = 1;
			this.fgStatisticsDownloads.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgStatisticsDownloads.ScrollTips = true;
			this.fgStatisticsDownloads.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgStatisticsDownloads.ShowCursor = true;
			this.fgStatisticsDownloads.ShowErrors = true;
			this.fgStatisticsDownloads.Size = new System.Drawing.Size(556, 92);
			this.fgStatisticsDownloads.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgStatisticsDownloads.TabIndex = 357;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(2, 160);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(110, 20);
			this.label30.TabIndex = 356;
			this.label30.Text = "File Downloads";
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlEditor);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(566, 435);
			this.pnlNotes.TabIndex = 4;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// daMemberPersonRoles
			// 
			this.daMemberPersonRoles.DeleteCommand = this.sqlDeleteCommand2;
			this.daMemberPersonRoles.InsertCommand = this.sqlInsertCommand2;
			this.daMemberPersonRoles.SelectCommand = this.sqlSelectCommand6;
			this.daMemberPersonRoles.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										   new System.Data.Common.DataTableMapping("Table", "MemberPersonRoles", new System.Data.Common.DataColumnMapping[] {
																																																								new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																								new System.Data.Common.DataColumnMapping("MemberPersonID", "MemberPersonID"),
																																																								new System.Data.Common.DataColumnMapping("RoleID", "RoleID"),
																																																								new System.Data.Common.DataColumnMapping("Note", "Note")})});
			this.daMemberPersonRoles.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM MemberPersonRoles WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = "INSERT INTO MemberPersonRoles (ID, MemberPersonID, RoleID, Note, ModifiedByID) VA" +
				"LUES (@ID, @MemberPersonID, @RoleID, @Note, @ModifiedByID)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RoleID", System.Data.SqlDbType.UniqueIdentifier, 16, "RoleID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 75, "Note"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			// 
			// sqlSelectCommand6
			// 
			this.sqlSelectCommand6.CommandText = "SELECT MemberPersonRoles.ID, MemberPersonRoles.MemberPersonID, MemberPersonRoles" +
				".RoleID, MemberPersonRoles.Note, MemberPersonRoles.ModifiedByID FROM MemberPerso" +
				"nRoles INNER JOIN Roles ON MemberPersonRoles.RoleID = Roles.ID WHERE (MemberPers" +
				"onRoles.MemberPersonID = @MemberPersonID) ORDER BY Roles.Name";
			this.sqlSelectCommand6.Connection = this.con;
			this.sqlSelectCommand6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = @"UPDATE MemberPersonRoles SET Modified = GETUTCDATE(), MemberPersonID = @MemberPersonID, RoleID = @RoleID, Note = @Note, ModifiedByID = @ModifiedByID WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RoleID", System.Data.SqlDbType.UniqueIdentifier, 16, "RoleID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 75, "Note"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daMemberPersonProductsOnLoan
			// 
			this.daMemberPersonProductsOnLoan.SelectCommand = this.sqlSelectCommand4;
			this.daMemberPersonProductsOnLoan.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												   new System.Data.Common.DataTableMapping("Table", "MemberPersonProductsOnLoan", new System.Data.Common.DataColumnMapping[] {
																																																																new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																new System.Data.Common.DataColumnMapping("LoanedOn", "LoanedOn"),
																																																																new System.Data.Common.DataColumnMapping("Returned", "Returned"),
																																																																new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
																																																																new System.Data.Common.DataColumnMapping("ReferenceNo", "ReferenceNo"),
																																																																new System.Data.Common.DataColumnMapping("ProductName", "ProductName")})});
			// 
			// sqlSelectCommand4
			// 
			this.sqlSelectCommand4.CommandText = @"SELECT MemberPersonProductsOnLoan.ID, MemberPersonProductsOnLoan.LoanedOn, MemberPersonProductsOnLoan.Returned, MemberPersonProductsOnLoan.DueDate, MemberPersonProductsOnLoan.ReferenceNo, Products.Model + ' - ' + Products.Name + '. Serial: ' + UserProductsOnLoan.SerialNumber AS ProductName FROM MemberPersonProductsOnLoan INNER JOIN UserProductsOnLoan ON MemberPersonProductsOnLoan.UserProductOnLoanID = UserProductsOnLoan.ID INNER JOIN Products ON UserProductsOnLoan.ProductID = Products.ID WHERE (MemberPersonProductsOnLoan.MemberPersonID = @MemberPersonID) ORDER BY MemberPersonProductsOnLoan.Returned, MemberPersonProductsOnLoan.LoanedOn";
			this.sqlSelectCommand4.Connection = this.con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberPersonID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberPersonID"));
			// 
			// daCustomDataItemListEnums
			// 
			this.daCustomDataItemListEnums.SelectCommand = this.sqlSelectCommand3;
			this.daCustomDataItemListEnums.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												new System.Data.Common.DataTableMapping("Table", "CustomDataValues", new System.Data.Common.DataColumnMapping[] {
																																																					 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					 new System.Data.Common.DataColumnMapping("CustomDataID", "CustomDataID"),
																																																					 new System.Data.Common.DataColumnMapping("Value", "Value")})});
			// 
			// sqlSelectCommand3
			// 
			this.sqlSelectCommand3.CommandText = "SELECT ID, CustomDataID, Value FROM CustomDataValues ORDER BY Value";
			this.sqlSelectCommand3.Connection = this.con;
			// 
			// daStatisticsDownloads
			// 
			this.daStatisticsDownloads.SelectCommand = this.sqlSelectCommand1;
			this.daStatisticsDownloads.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "MailingStatistics", new System.Data.Common.DataColumnMapping[] {
																																																				  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				  new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																				  new System.Data.Common.DataColumnMapping("ContactID", "ContactID"),
																																																				  new System.Data.Common.DataColumnMapping("Details", "Details"),
																																																				  new System.Data.Common.DataColumnMapping("Type", "Type")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = @"SELECT ID, Modified, ContactID, Details, Type, Date FROM MailingStatistics WHERE (ContactID = @ContactID) AND (Type = 0) ORDER BY Modified";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ContactID", System.Data.SqlDbType.UniqueIdentifier, 16, "ContactID"));
			// 
			// daStatisticsLogins
			// 
			this.daStatisticsLogins.SelectCommand = this.sqlCommand1;
			this.daStatisticsLogins.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "MailingStatistics", new System.Data.Common.DataColumnMapping[] {
																																																				new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																				new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																				new System.Data.Common.DataColumnMapping("ContactID", "ContactID"),
																																																				new System.Data.Common.DataColumnMapping("Details", "Details"),
																																																				new System.Data.Common.DataColumnMapping("Type", "Type")})});
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.CommandText = "SELECT ID, Modified, ContactID, Details, Type, Date FROM MailingStatistics WHERE" +
				" (ContactID = @ContactID) AND (Type = 1) ORDER BY Modified";
			this.sqlCommand1.Connection = this.con;
			this.sqlCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ContactID", System.Data.SqlDbType.UniqueIdentifier, 16, "ContactID"));
			// 
			// btnProductAdd
			// 
			this.btnProductAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnProductAdd.AutoSize = Caltanex.AutoSizeTypes.SizeToFit;
			this.btnProductAdd.Location = new System.Drawing.Point(488, 397);
			this.btnProductAdd.Name = "btnProductAdd";
			this.btnProductAdd.Size = new System.Drawing.Size(36, 36);
			this.btnProductAdd.TabIndex = 295;
			this.btnProductAdd.Tag = "New32";
			this.btnProductAdd.Click += new System.EventHandler(this.btnProductAdd_Click);
			// 
			// frmAddMemberStaff
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(572, 504);
			this.ControlBox = false;
			this.Controls.Add(this.tabs);
			this.MinimizeBox = false;
			this.Name = "frmAddMemberStaff";
			this.Text = "Personnel";
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsAddMemberStaff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlRolesCommunications.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgRoles)).EndInit();
			this.pnlAppointments.ResumeLayout(false);
			this.pnlProductsOnLoan.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgProducts)).EndInit();
			this.pnlCustom.ResumeLayout(false);
			this.pnlDocuments.ResumeLayout(false);
			this.pnlStatistics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgStatisticsLogins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgStatisticsDownloads)).EndInit();
			this.pnlNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
