namespace Evolution
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;

	using Evolution;
	using System.Drawing.Imaging;

	using Evolution.Windows;
    using C1.Win.C1FlexGrid;

	/// <summary>
	/// Summary description for frmMembers.
	/// </summary>
	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
		private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMembers));
            this.btnTaxNumbersDelete.Click += new System.EventHandler(this.btnTaxNumbersDelete_Click);
            this.txtCompanyCorrespondsAs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCompanyCorrespondsAs.Caption = "Corresponds As";
            this.txtCompanyCorrespondsAs.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtCompanyCorrespondsAs, "Text");
            this.dataBinding.SetDataField(this.txtCompanyCorrespondsAs, "CorrespondsAs");
            this.txtCompanyCorrespondsAs.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyCorrespondsAs.Location = new System.Drawing.Point(99, 20);
            this.txtCompanyCorrespondsAs.MaxLength = 255;
            this.txtCompanyCorrespondsAs.Name = "txtCompanyCorrespondsAs";
            this.txtCompanyCorrespondsAs.Size = new System.Drawing.Size(469, 24);
            this.txtCompanyCorrespondsAs.TabIndex = 0;
            this.txtCompanyCorrespondsAs.Text = "";
            this.cboOwnerShipType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboOwnerShipType.Caption = "Ownership Type";
            this.cboOwnerShipType.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboOwnerShipType, "Value");
            this.dataBinding.SetDataField(this.cboOwnerShipType, "OwnerShipType");
            this.cboOwnerShipType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwnerShipType.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource8"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource9"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource10")))});
            this.cboOwnerShipType.Location = new System.Drawing.Point(99, 199);
            this.cboOwnerShipType.Name = "cboOwnerShipType";
            this.cboOwnerShipType.NullValue = "0";
            this.cboOwnerShipType.SelectedItem = null;
            this.cboOwnerShipType.Size = new System.Drawing.Size(244, 24);
            this.cboOwnerShipType.TabIndex = 12;
            this.cboOwnerShipType.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboOwnerShipType.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.cboIndustry.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboIndustry.Caption = "Industry";
            this.cboIndustry.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboIndustry, "Value");
            this.dataBinding.SetDataField(this.cboIndustry, "IndustryID");
            this.cboIndustry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIndustry.Location = new System.Drawing.Point(349, 121);
            this.cboIndustry.Name = "cboIndustry";
            this.cboIndustry.NullValue = ((object)(resources.GetObject("cboIndustry.NullValue")));
            this.cboIndustry.SelectedItem = null;
            this.cboIndustry.Size = new System.Drawing.Size(192, 24);
            this.cboIndustry.TabIndex = 6;
            this.cboIndustry.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboIndustry.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.cboOfficeType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboOfficeType.Caption = "Office Type";
            this.cboOfficeType.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboOfficeType, "Value");
            this.dataBinding.SetDataField(this.cboOfficeType, "OfficeTypeID");
            this.cboOfficeType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOfficeType.Location = new System.Drawing.Point(99, 121);
            this.cboOfficeType.Name = "cboOfficeType";
            this.cboOfficeType.NullValue = ((object)(resources.GetObject("cboOfficeType.NullValue")));
            this.cboOfficeType.SelectedItem = null;
            this.cboOfficeType.Size = new System.Drawing.Size(157, 24);
            this.cboOfficeType.TabIndex = 4;
            this.cboOfficeType.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboOfficeType.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.cboParentCompany.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboParentCompany.Caption = "Parent Company";
            this.cboParentCompany.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboParentCompany, "Value");
            this.dataBinding.SetDataField(this.cboParentCompany, "ParentCompanyID");
            this.cboParentCompany.DropDownControl = null;
            this.cboParentCompany.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboParentCompany.Location = new System.Drawing.Point(99, 306);
            this.cboParentCompany.Name = "cboParentCompany";
            this.cboParentCompany.Size = new System.Drawing.Size(244, 24);
            this.cboParentCompany.TabIndex = 14;
            this.cboParentCompany.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.txtNoEmployees.AllowDecimals = false;
            this.txtNoEmployees.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNoEmployees.Caption = "# of Employees Local";
            this.txtNoEmployees.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtNoEmployees, "Value");
            this.dataBinding.SetDataField(this.txtNoEmployees, "NoOfEmployees");
            this.txtNoEmployees.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoEmployees.Location = new System.Drawing.Point(460, 278);
            this.txtNoEmployees.Maximum = new decimal(new int[] {
                                                                    -1,
                                                                    -1,
                                                                    -1,
                                                                    0});
            this.txtNoEmployees.Minimum = new decimal(new int[] {
                                                                    -1,
                                                                    -1,
                                                                    -1,
                                                                    -2147483648});
            this.txtNoEmployees.Name = "txtNoEmployees";
            this.txtNoEmployees.ShowButton = false;
            this.txtNoEmployees.Size = new System.Drawing.Size(110, 24);
            this.txtNoEmployees.TabIndex = 19;
            this.txtNoEmployees.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.txtAnualRevenue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAnualRevenue.Caption = "Est. Annual Revenue";
            this.txtAnualRevenue.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtAnualRevenue, "Value");
            this.dataBinding.SetDataField(this.txtAnualRevenue, "EstAnualRevenue");
            this.txtAnualRevenue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnualRevenue.FormatString = "c";
            this.txtAnualRevenue.Location = new System.Drawing.Point(460, 203);
            this.txtAnualRevenue.Maximum = new decimal(new int[] {
                                                                     -1,
                                                                     -1,
                                                                     -1,
                                                                     0});
            this.txtAnualRevenue.Minimum = new decimal(new int[] {
                                                                     -1,
                                                                     -1,
                                                                     -1,
                                                                     -2147483648});
            this.txtAnualRevenue.Name = "txtAnualRevenue";
            this.txtAnualRevenue.ShowButton = false;
            this.txtAnualRevenue.Size = new System.Drawing.Size(110, 24);
            this.txtAnualRevenue.TabIndex = 16;
            this.txtAnualRevenue.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.btnOfficeTypeNew.Location = new System.Drawing.Point(258, 121);
            this.btnOfficeTypeNew.Name = "btnOfficeTypeNew";
            this.btnOfficeTypeNew.Size = new System.Drawing.Size(24, 24);
            this.btnOfficeTypeNew.TabIndex = 5;
            this.btnOfficeTypeNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnOfficeTypeNew, "Brings up the options window so that you may enter new office types as necessary"); 
            this.balloonTooltip.SetToolTipTitle(this.btnOfficeTypeNew, "New Office Type");
            this.btnOfficeTypeNew.Click += new System.EventHandler(this.btnOfficeTypeNew_Click);
            this.btnIndustryNew.Location = new System.Drawing.Point(545, 121);
            this.btnIndustryNew.Name = "btnIndustryNew";
            this.btnIndustryNew.Size = new System.Drawing.Size(24, 24);
            this.btnIndustryNew.TabIndex = 7;
            this.btnIndustryNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnIndustryNew, "Brings up the options window so that you may enter new industries as necessary"); 
            this.balloonTooltip.SetToolTipTitle(this.btnIndustryNew, "New Industry");
            this.btnIndustryNew.Click += new System.EventHandler(this.btnIndustryNew_Click);
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(29, 329);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 42);
            this.label34.TabIndex = 289;
            this.label34.Text = "Siblings and Subsidiaries";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(3, 287);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(138, 20);
            this.label32.TabIndex = 285;
            this.label32.Text = "Company Relations";
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label31.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(52, 225);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 16);
            this.label31.TabIndex = 284;
            this.label31.Text = "Owners";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(121, 20);
            this.label15.TabIndex = 274;
            this.label15.Text = "Company Details";
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(2, 380);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 20);
            this.label9.TabIndex = 285;
            this.label9.Text = "Taxation #s";
            this.txtNoLocations.AllowDecimals = false;
            this.txtNoLocations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNoLocations.Caption = "# of Locations";
            this.txtNoLocations.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtNoLocations, "Value");
            this.dataBinding.SetDataField(this.txtNoLocations, "NoLocations");
            this.txtNoLocations.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoLocations.Location = new System.Drawing.Point(460, 328);
            this.txtNoLocations.Maximum = new decimal(new int[] {
                                                                    -1,
                                                                    -1,
                                                                    -1,
                                                                    0});
            this.txtNoLocations.Minimum = new decimal(new int[] {
                                                                    -1,
                                                                    -1,
                                                                    -1,
                                                                    -2147483648});
            this.txtNoLocations.Name = "txtNoLocations";
            this.txtNoLocations.ShowButton = false;
            this.txtNoLocations.Size = new System.Drawing.Size(110, 24);
            this.txtNoLocations.TabIndex = 21;
            this.txtLocalRevenue.AllowDecimals = false;
            this.txtLocalRevenue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLocalRevenue.Caption = "Local Revenue";
            this.txtLocalRevenue.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtLocalRevenue, "Value");
            this.dataBinding.SetDataField(this.txtLocalRevenue, "EstAnualLocalRevenue");
            this.txtLocalRevenue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalRevenue.FormatString = "c";
            this.txtLocalRevenue.Location = new System.Drawing.Point(460, 228);
            this.txtLocalRevenue.Maximum = new decimal(new int[] {
                                                                     -1,
                                                                     -1,
                                                                     -1,
                                                                     0});
            this.txtLocalRevenue.Minimum = new decimal(new int[] {
                                                                     -1,
                                                                     -1,
                                                                     -1,
                                                                     -2147483648});
            this.txtLocalRevenue.Name = "txtLocalRevenue";
            this.txtLocalRevenue.ShowButton = false;
            this.txtLocalRevenue.Size = new System.Drawing.Size(110, 24);
            this.txtLocalRevenue.TabIndex = 17;
            this.numberEditor3.AllowDecimals = false;
            this.numberEditor3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor3.Caption = "Prim. NIACS Code";
            this.numberEditor3.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor3, "Value");
            this.dataBinding.SetDataField(this.numberEditor3, "NAICS");
            this.numberEditor3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor3.Location = new System.Drawing.Point(460, 378);
            this.numberEditor3.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor3.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor3.Name = "numberEditor3";
            this.numberEditor3.ShowButton = false;
            this.numberEditor3.Size = new System.Drawing.Size(110, 24);
            this.numberEditor3.TabIndex = 23;
            this.numberEditor3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEditor4.AllowDecimals = false;
            this.numberEditor4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor4.Caption = "Sec. SIC Code";
            this.numberEditor4.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor4, "Value");
            this.dataBinding.SetDataField(this.numberEditor4, "SecondarySICCode");
            this.numberEditor4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor4.Location = new System.Drawing.Point(460, 403);
            this.numberEditor4.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor4.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor4.Name = "numberEditor4";
            this.numberEditor4.ShowButton = false;
            this.numberEditor4.Size = new System.Drawing.Size(110, 24);
            this.numberEditor4.TabIndex = 24;
            this.numberEditor4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEditor5.AllowDecimals = false;
            this.numberEditor5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor5.Caption = "Sec. NIACS Code";
            this.numberEditor5.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor5, "Value");
            this.dataBinding.SetDataField(this.numberEditor5, "SecondaryNAICS");
            this.numberEditor5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor5.Location = new System.Drawing.Point(460, 428);
            this.numberEditor5.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor5.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor5.Name = "numberEditor5";
            this.numberEditor5.ShowButton = false;
            this.numberEditor5.Size = new System.Drawing.Size(110, 24);
            this.numberEditor5.TabIndex = 25;
            this.numberEditor5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEditor6.AllowDecimals = false;
            this.numberEditor6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor6.Caption = "Third NIACS Code";
            this.numberEditor6.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor6, "Value");
            this.dataBinding.SetDataField(this.numberEditor6, "ThirdNAICS");
            this.numberEditor6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor6.Location = new System.Drawing.Point(460, 478);
            this.numberEditor6.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor6.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor6.Name = "numberEditor6";
            this.numberEditor6.ShowButton = false;
            this.numberEditor6.Size = new System.Drawing.Size(110, 24);
            this.numberEditor6.TabIndex = 27;
            this.numberEditor6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEditor7.AllowDecimals = false;
            this.numberEditor7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor7.Caption = "Third SIC Code";
            this.numberEditor7.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor7, "Value");
            this.dataBinding.SetDataField(this.numberEditor7, "ThirdSICCode");
            this.numberEditor7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor7.Location = new System.Drawing.Point(460, 453);
            this.numberEditor7.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor7.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor7.Name = "numberEditor7";
            this.numberEditor7.ShowButton = false;
            this.numberEditor7.Size = new System.Drawing.Size(110, 24);
            this.numberEditor7.TabIndex = 26;
            this.numberEditor7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(350, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 20);
            this.label10.TabIndex = 285;
            this.label10.Text = "Defintions and Locations";
            this.numberEditor8.AllowDecimals = false;
            this.numberEditor8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor8.Caption = "Geo Code Index";
            this.numberEditor8.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor8, "Value");
            this.dataBinding.SetDataField(this.numberEditor8, "GeoCode");
            this.numberEditor8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor8.Location = new System.Drawing.Point(460, 503);
            this.numberEditor8.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor8.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor8.Name = "numberEditor8";
            this.numberEditor8.ShowButton = false;
            this.numberEditor8.Size = new System.Drawing.Size(110, 24);
            this.numberEditor8.TabIndex = 28;
            this.numberEditor8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numberEditor9.AllowDecimals = false;
            this.numberEditor9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.numberEditor9.Caption = "County Geo Code";
            this.numberEditor9.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.numberEditor9, "Value");
            this.dataBinding.SetDataField(this.numberEditor9, "CountyGeoCode");
            this.numberEditor9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberEditor9.Location = new System.Drawing.Point(460, 528);
            this.numberEditor9.Maximum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   0});
            this.numberEditor9.Minimum = new decimal(new int[] {
                                                                   -1,
                                                                   -1,
                                                                   -1,
                                                                   -2147483648});
            this.numberEditor9.Name = "numberEditor9";
            this.numberEditor9.ShowButton = false;
            this.numberEditor9.Size = new System.Drawing.Size(110, 24);
            this.numberEditor9.TabIndex = 29;
            this.numberEditor9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pnlLead.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLead.Controls.Add(this.btnProductEdit);
            this.pnlLead.Controls.Add(this.cboRating);
            this.pnlLead.Controls.Add(this.btnSourceNew);
            this.pnlLead.Controls.Add(this.cboLeadSource);
            this.pnlLead.Controls.Add(this.cboEnquiryMethod);
            this.pnlLead.Controls.Add(this.cboReferredTo);
            this.pnlLead.Controls.Add(this.fgProducts);
            this.pnlLead.Controls.Add(this.txtLeadDetails);
            this.pnlLead.Controls.Add(this.txtSourceDetails);
            this.pnlLead.Controls.Add(this.dtClose);
            this.pnlLead.Controls.Add(this.dtOpen);
            this.pnlLead.Controls.Add(this.btnProductDelete);
            this.pnlLead.Controls.Add(this.btnProductNew);
            this.pnlLead.Controls.Add(this.btnEnquiryMethodNew);
            this.pnlLead.Controls.Add(this.chkProcessed);
            this.pnlLead.Controls.Add(this.label68);
            this.pnlLead.Controls.Add(this.btnProbabilityNew);
            this.pnlLead.Controls.Add(this.cboProbability);
            this.pnlLead.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLead.Location = new System.Drawing.Point(2, 34);
            this.pnlLead.Name = "pnlLead";
            this.pnlLead.Size = new System.Drawing.Size(594, 360);
            this.pnlLead.TabIndex = 1;
            this.pnlLead.Text = "Lead";
            this.pnlLead.ThemeAware = true;
            this.btnProductEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom));
            this.btnProductEdit.AutoSize = Caltanex.AutoSizeTypes.Default;
            this.btnProductEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductEdit.Location = new System.Drawing.Point(535, 329);
            this.btnProductEdit.Name = "btnProductEdit";
            this.btnProductEdit.Size = new System.Drawing.Size(28, 28);
            this.btnProductEdit.TabIndex = 13;
            this.btnProductEdit.Tag = "Edit24";
            this.balloonTooltip.SetToolTipText(this.btnProductEdit, "Edits the selected item");
            this.balloonTooltip.SetToolTipTitle(this.btnProductEdit, "Edit");
            this.btnProductEdit.Click += new System.EventHandler(this.btnProductEdit_Click);
            this.cboRating.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboRating.Caption = "Rating";
            this.cboRating.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboRating, "Value");
            this.dataBinding.SetDataField(this.cboRating, "LeadRating");
            this.cboRating.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRating.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource11"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource12"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource13"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource14"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource15")))});
            this.cboRating.Location = new System.Drawing.Point(89, 82);
            this.cboRating.Name = "cboRating";
            this.cboRating.NullValue = "0";
            this.cboRating.SelectedItem = null;
            this.cboRating.Size = new System.Drawing.Size(143, 24);
            this.cboRating.TabIndex = 7;
            this.cboRating.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboRating.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.btnSourceNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSourceNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourceNew.Location = new System.Drawing.Point(318, 30);
            this.btnSourceNew.Name = "btnSourceNew";
            this.btnSourceNew.Size = new System.Drawing.Size(24, 24);
            this.btnSourceNew.TabIndex = 4;
            this.btnSourceNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnSourceNew, "Brings up the options window so that you may create new lead sources as necessary."); 
            this.balloonTooltip.SetToolTipTitle(this.btnSourceNew, "New Source");
            this.btnSourceNew.Click += new System.EventHandler(this.btnSourceNew_Click);
            this.cboLeadSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboLeadSource.Caption = "Source";
            this.cboLeadSource.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboLeadSource, "Value");
            this.dataBinding.SetDataField(this.cboLeadSource, "SourceID");
            this.cboLeadSource.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLeadSource.Location = new System.Drawing.Point(89, 30);
            this.cboLeadSource.Name = "cboLeadSource";
            this.cboLeadSource.NullValue = ((object)(resources.GetObject("cboLeadSource.NullValue")));
            this.cboLeadSource.SelectedItem = null;
            this.cboLeadSource.Size = new System.Drawing.Size(227, 24);
            this.cboLeadSource.TabIndex = 3;
            this.cboLeadSource.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboLeadSource.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.cboEnquiryMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboEnquiryMethod.Caption = "Enquiry Method";
            this.cboEnquiryMethod.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboEnquiryMethod, "Value");
            this.dataBinding.SetDataField(this.cboEnquiryMethod, "EnquiryID");
            this.cboEnquiryMethod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnquiryMethod.Location = new System.Drawing.Point(89, 4);
            this.cboEnquiryMethod.Name = "cboEnquiryMethod";
            this.cboEnquiryMethod.NullValue = ((object)(resources.GetObject("cboEnquiryMethod.NullValue")));
            this.cboEnquiryMethod.SelectedItem = null;
            this.cboEnquiryMethod.Size = new System.Drawing.Size(227, 24);
            this.cboEnquiryMethod.TabIndex = 0;
            this.cboEnquiryMethod.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboEnquiryMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.cboReferredTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboReferredTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboReferredTo.Caption = "Referred To";
            this.cboReferredTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboReferredTo, "Value");
            this.dataBinding.SetDataField(this.cboReferredTo, "ReferredToID");
            this.cboReferredTo.DropDownControl = null;
            this.cboReferredTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReferredTo.Location = new System.Drawing.Point(319, 82);
            this.cboReferredTo.Name = "cboReferredTo";
            this.cboReferredTo.Size = new System.Drawing.Size(273, 24);
            this.cboReferredTo.TabIndex = 8;
            this.cboReferredTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.fgProducts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgProducts.AllowEditing = false;
            this.fgProducts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                            | System.Windows.Forms.AnchorStyles.Left) 
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgProducts.AutoResize = false;
            this.fgProducts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgProducts.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:12;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                ":System.Guid;}\t2{Width:106;Name:\"PurchaseDate\";Caption:\"Date\";DataType:System.D" +
                "ateTime;Format:\"MMM/dd/yyyy\";TextAlign:LeftCenter;}\t3{Name:\"Name\";Caption:\"Name" +
                "\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgProducts.DataSource = this.dsMembers.MemberProductsInterested;
            this.fgProducts.ExtendLastCol = true;
            this.fgProducts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgProducts.Location = new System.Drawing.Point(2, 196);
            this.fgProducts.Name = "fgProducts";
            this.fgProducts.Rows.Count = 1;
            this.fgProducts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgProducts.ShowCursor = true;
            this.fgProducts.ShowErrors = true;
            this.fgProducts.Size = new System.Drawing.Size(592, 132);
            this.fgProducts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
                ":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
                ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
                "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
                "{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColo" +
                "r:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
                "lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
                "lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
                "Color:ControlDarkDark;ForeColor:White;}\t");
            this.fgProducts.TabIndex = 11;
            this.fgProducts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProducts_AfterSelChange);
            this.btnProductDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnProductDelete.AutoSize = Caltanex.AutoSizeTypes.Default;
            this.btnProductDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductDelete.Location = new System.Drawing.Point(564, 329);
            this.btnProductDelete.Name = "btnProductDelete";
            this.btnProductDelete.Size = new System.Drawing.Size(28, 28);
            this.btnProductDelete.TabIndex = 14;
            this.btnProductDelete.Tag = "Delete24";
            this.balloonTooltip.SetToolTipText(this.btnProductDelete, "Deletes the selected item(s)");
            this.balloonTooltip.SetToolTipTitle(this.btnProductDelete, "Delete");
            this.btnProductDelete.Click += new System.EventHandler(this.btnProductDelete_Click);
            this.btnProductNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnProductNew.AutoSize = Caltanex.AutoSizeTypes.Default;
            this.btnProductNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductNew.Location = new System.Drawing.Point(506, 329);
            this.btnProductNew.Name = "btnProductNew";
            this.btnProductNew.Size = new System.Drawing.Size(28, 28);
            this.btnProductNew.TabIndex = 12;
            this.btnProductNew.Tag = "New24";
            this.balloonTooltip.SetToolTipText(this.btnProductNew, "Creates a new Product of Interest entry");
            this.balloonTooltip.SetToolTipTitle(this.btnProductNew, "New Product of Interest");
            this.btnProductNew.Click += new System.EventHandler(this.btnProductNew_Click);
            this.btnEnquiryMethodNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnquiryMethodNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnquiryMethodNew.Location = new System.Drawing.Point(318, 4);
            this.btnEnquiryMethodNew.Name = "btnEnquiryMethodNew";
            this.btnEnquiryMethodNew.Size = new System.Drawing.Size(24, 24);
            this.btnEnquiryMethodNew.TabIndex = 1;
            this.btnEnquiryMethodNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnEnquiryMethodNew, "Brings up the options window so that you may create new enquiry methods as necessary."); 
            this.balloonTooltip.SetToolTipTitle(this.btnEnquiryMethodNew, "New Enquiry Method");
            this.btnEnquiryMethodNew.Click += new System.EventHandler(this.btnEnquiryMethodNew_Click);
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(0, 178);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(144, 20);
            this.label68.TabIndex = 366;
            this.label68.Text = "Products of Interest";
            this.btnProbabilityNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProbabilityNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProbabilityNew.Location = new System.Drawing.Point(318, 108);
            this.btnProbabilityNew.Name = "btnProbabilityNew";
            this.btnProbabilityNew.Size = new System.Drawing.Size(24, 24);
            this.btnProbabilityNew.TabIndex = 10;
            this.btnProbabilityNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnProbabilityNew, "Brings up the options window so that you may create new enquiry methods as necessary.");
            this.balloonTooltip.SetToolTipTitle(this.btnProbabilityNew, "New Enquiry Method");
            this.btnProbabilityNew.Click += new System.EventHandler(this.btnProbabilityNew_Click);
            this.cboProbability.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cboProbability.Caption = "Probability";
            this.cboProbability.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboProbability, "Value");
            this.dataBinding.SetDataField(this.cboProbability, "ProbabilityID");
            this.cboProbability.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProbability.Location = new System.Drawing.Point(89, 108);
            this.cboProbability.Name = "cboProbability";
            this.cboProbability.NullValue = ((object)(resources.GetObject("cboProbability.NullValue")));
            this.cboProbability.SelectedItem = null;
            this.cboProbability.Size = new System.Drawing.Size(227, 24);
            this.cboProbability.TabIndex = 9;
            this.cboProbability.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboProbability.CloseUp += new System.EventHandler(this.ChangeEvent);
            this.pnlAccount.AutoScroll = true;
            this.pnlAccount.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAccount.Controls.Add(this.fgAssignedStaff);
            this.pnlAccount.Controls.Add(this.btnAssignedStaffNew);
            this.pnlAccount.Controls.Add(this.btnAssignedStaffDelete);
            this.pnlAccount.Controls.Add(this.fgTaxExemptions);
            this.pnlAccount.Controls.Add(this.label5);
            this.pnlAccount.Controls.Add(this.btnTaxExemptEdit);
            this.pnlAccount.Controls.Add(this.btnTaxExemptNew);
            this.pnlAccount.Controls.Add(this.btnTaxExemptDelete);
            this.pnlAccount.Controls.Add(this.label1);
            this.pnlAccount.Controls.Add(this.cboDiscountList);
            this.pnlAccount.Controls.Add(this.cboPriceList);
            this.pnlAccount.Controls.Add(this.cboFrieghtTerms);
            this.pnlAccount.Controls.Add(this.cboShippingMethod);
            this.pnlAccount.Controls.Add(this.cboPaymentTerms);
            this.pnlAccount.Controls.Add(this.fgBillingSchedules);
            this.pnlAccount.Controls.Add(this.txtCreditLimit);
            this.pnlAccount.Controls.Add(this.txtShippingAccountNo);
            this.pnlAccount.Controls.Add(this.label69);
            this.pnlAccount.Controls.Add(this.label64);
            this.pnlAccount.Controls.Add(this.label62);
            this.pnlAccount.Controls.Add(this.label61);
            this.pnlAccount.Controls.Add(this.txtShippingAddress);
            this.pnlAccount.Controls.Add(this.btnBillingCycleEdit);
            this.pnlAccount.Controls.Add(this.btnBillingCycleNew);
            this.pnlAccount.Controls.Add(this.btnBillingCycleDelete);
            this.pnlAccount.Controls.Add(this.btnDiscountListNew);
            this.pnlAccount.Controls.Add(this.btnPriceListNew);
            this.pnlAccount.Controls.Add(this.btnPaymentTermsNew);
            this.pnlAccount.Controls.Add(this.btnFrieghtTermsNew);
            this.pnlAccount.Controls.Add(this.btnShippingMethodNew);
            this.pnlAccount.Controls.Add(this.btnShippingAddress);
            this.pnlAccount.Controls.Add(this.txtSAIdentifier);
            this.pnlAccount.Controls.Add(this.btnShippingAddressDelete);
            this.pnlAccount.Controls.Add(this.txtShippingAddressEdit);
            this.pnlAccount.Controls.Add(this.label8);
            this.pnlAccount.Controls.Add(this.btnCreditCardNew);
            this.pnlAccount.Controls.Add(this.btnCreditCardDelete);
            this.pnlAccount.Controls.Add(this.fgCreditCards);
            this.pnlAccount.Controls.Add(this.lblCreditCards);
            this.pnlAccount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAccount.Location = new System.Drawing.Point(2, 34);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(594, 360);
            this.pnlAccount.TabIndex = 2;
            this.pnlAccount.Text = "Account";
            this.pnlAccount.ThemeAware = true;
            this.fgAssignedStaff.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAssignedStaff.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAssignedStaff.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgAssignedStaff.AutoResize = false;
            this.fgAssignedStaff.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:19;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                ":System.Guid;}\t2{Name:\"MemberID\";Caption:\"MemberID\";Visible:False;DataType:Sy" +
                "stem.Guid;}\t3{Width:143;Name:\"UserID\";Caption:\"Employee\";DataType:System.Guid;}" +
                "\t4{Name:\"Note\";Caption:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgAssignedStaff.DataSource = this.dsMembers.MemberAssignedStaff;
            this.fgAssignedStaff.ExtendLastCol = true;
            this.fgAssignedStaff.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgAssignedStaff.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgAssignedStaff.Location = new System.Drawing.Point(5, 604);
            this.fgAssignedStaff.Name = "fgAssignedStaff";
            this.fgAssignedStaff.Rows.Count = 1;
            this.fgAssignedStaff.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAssignedStaff.ScrollTips = true;
            this.fgAssignedStaff.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAssignedStaff.ShowCursor = true;
            this.fgAssignedStaff.ShowErrors = true;
            this.fgAssignedStaff.Size = new System.Drawing.Size(567, 103);
        }
	}
}
