/*
 * Builds a shared report layout: a report header with the company name, address and phone beside a
 * title, and a page footer with the print date, the printing user's name and "Page X of Y". Each
 * constructor runs InitializeComponent before SetupReport, because SetupReport writes into labels
 * that InitializeComponent creates. Derived reports call SetCompanyInfo or SetDivisionInfo to fill
 * the header from the first row of a query. Both methods then move the phone label directly under
 * the address and end the header band at the phone label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Caltanex;

namespace Evolution.Reports.BaseReports

{
	public class rptBaseReportLayout : Evolution.Reports.BaseReports.rptBaseReport
	{

		#region Controls
		/// <summary>
		/// Protected so that derived reports can add controls to these bands and set label text
		/// such as the title.
		/// </summary>
		protected DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		protected DevExpress.XtraReports.UI.DetailBand Detail;
		protected DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		protected DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		protected DevExpress.XtraReports.UI.XRLabel lblReportTitle;
		protected DevExpress.XtraReports.UI.XRLabel lblCompanyName;
		protected DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
		protected DevExpress.XtraReports.UI.XRLabel lblCompanyPhone;
		protected DevExpress.XtraReports.UI.XRLabel lblPrintedOn;
		protected DevExpress.XtraReports.UI.XRLabel lblPrintedBy;
		protected DevExpress.XtraReports.UI.XRLine xrLine1;
		protected DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private System.ComponentModel.Container components = null;
        #endregion
		#region Constructor
		/// <summary>
		/// Each constructor passes its argument to the base unchanged and then builds the same
		/// layout.
		/// </summary>
		public rptBaseReportLayout(System.Guid CustomLayout) : 
			base(CustomLayout)
		{
			InitializeComponent();
            SetupReport();
        }
        public rptBaseReportLayout(string Name):
			base (Name)
		{
		    InitializeComponent();
            SetupReport();
		}
        public rptBaseReportLayout()
		{
            InitializeComponent();
            SetupReport();
        }
		#endregion
        private void SetupReport()
        {
            // Only the date is shown, and the month abbreviation follows the current culture.
            lblPrintedOn.Text = DateTime.Today.ToString("MMM/d/yyyy");
            // Keeps only the first and last name parts, joined by one space, so any middle part is
            // dropped.
            lblPrintedBy.Text = Caltanex.Text.Parse.Name(User.FullName, NameParts.First) + " " + 
                Caltanex.Text.Parse.Name(User.FullName, NameParts.Last);
        }
        protected virtual void SetCompanyInfo()
        {
            using (System.Data.DataTable CompInfo =
            Caltanex.SQL.Utils.DataTable("SELECT ID, Name, Address, " +
            "Phone1, Phone1Ext, Fax1 " +
            "FROM Companies WHERE ID = '" + Convert.ToString(User.CompanyID).Replace("'", "''") + "'", con))
            {
                // Only the first row is read, and an empty result throws IndexOutOfRangeException
                // here.
                System.Data.DataRow Info = CompInfo.Rows[0];
                lblCompanyName.Text = ConvertEx.ToString(Info["Name"]);
                lblCompanyAddress.Text = ConvertEx.ToString(Info["Address"]);
                lblCompanyPhone.Text = ConvertEx.ToString(Info["Phone1"]);
                // The extension is appended only when the stored value is not empty, so "555-0100"
                // with extension "12" becomes "555-0100 Ext: 12".
                if (!Validation.Empty(Info["Phone1Ext"]))
                    lblCompanyPhone.Text += " Ext: " + Info["Phone1Ext"];
                // With the designer sizes, the address label runs from 23 to 67 and the phone
                // label from 67 to 86. That shrinks the header from 117 to 86.
                lblCompanyPhone.Top = lblCompanyAddress.Bottom;
                ReportHeader.Height = lblCompanyPhone.Bottom;
            }
        }
        /// <summary>
        /// Takes the same steps as SetCompanyInfo, but reads the CompanyDivisions row for the given
        /// ID.
        /// </summary>
        protected virtual void SetDivisionInfo(System.Guid DivisionID)
        {
            using (System.Data.DataTable CompInfo =
            Caltanex.SQL.Utils.DataTable("SELECT ID, Name, Address, " +
            "Phone1, Phone1Ext, Fax1 " +
            "FROM CompanyDivisions WHERE ID = '" + DivisionID.ToString() + "'", con))
            {
                System.Data.DataRow Info = CompInfo.Rows[0];
                lblCompanyName.Text = ConvertEx.ToString(Info["Name"]);
                lblCompanyAddress.Text = ConvertEx.ToString(Info["Address"]);
                lblCompanyPhone.Text = ConvertEx.ToString(Info["Phone1"]);
                if (!Validation.Empty(Info["Phone1Ext"]))
                    lblCompanyPhone.Text += " Ext: " + Info["Phone1Ext"];
                lblCompanyPhone.Top = lblCompanyAddress.Bottom;
                ReportHeader.Height = lblCompanyPhone.Bottom;
            }
        }
		#region Dispose

		/// <summary>
		/// The container is disposed only when disposing is true, and the base class is called in
		/// both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3 = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4 = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle5 = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle xrControlStyle6 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblPrintedOn = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // PageHeader
            // 
            this.PageHeader.Height = 23;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Height = 25;
            this.Detail.Name = "Detail";
            this.Detail.OddStyleName = "Odd";
            this.Detail.PrintOnEmptyDataSource = false;
            this.Detail.StyleName = "Even";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1,
            this.lblPrintedOn,
            this.lblPrintedBy,
            this.xrPageInfo1});
            this.PageFooter.Height = 24;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLine1
            // 
            this.xrLine1.Location = new System.Drawing.Point(0, 0);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Size = new System.Drawing.Size(699, 4);
            // 
            // lblPrintedOn
            // 
            this.lblPrintedOn.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPrintedOn.Location = new System.Drawing.Point(0, 0);
            this.lblPrintedOn.Name = "lblPrintedOn";
            this.lblPrintedOn.OddStyleName = "Odd";
            this.lblPrintedOn.ParentStyleUsing.UseFont = false;
            this.lblPrintedOn.Size = new System.Drawing.Size(101, 20);
            this.lblPrintedOn.StyleName = "Default";
            this.lblPrintedOn.Text = "lblPrintedOn";
            this.lblPrintedOn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblPrintedBy
            // 
            this.lblPrintedBy.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPrintedBy.Location = new System.Drawing.Point(225, 1);
            this.lblPrintedBy.Name = "lblPrintedBy";
            this.lblPrintedBy.OddStyleName = "Odd";
            this.lblPrintedBy.ParentStyleUsing.UseFont = false;
            this.lblPrintedBy.Size = new System.Drawing.Size(289, 20);
            this.lblPrintedBy.StyleName = "Default";
            this.lblPrintedBy.Text = "lblPrintedBy";
            this.lblPrintedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Format = "Page {0} of {1}";
            this.xrPageInfo1.Location = new System.Drawing.Point(600, 1);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Size = new System.Drawing.Size(100, 20);
            this.xrPageInfo1.StyleName = "Default";
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCompanyPhone,
            this.lblCompanyAddress,
            this.lblCompanyName,
            this.lblReportTitle});
            this.ReportHeader.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ReportHeader.Height = 117;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyPhone.Location = new System.Drawing.Point(0, 67);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            this.lblCompanyPhone.Size = new System.Drawing.Size(310, 19);
            this.lblCompanyPhone.Text = "lblCompanyPhone";
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.CanShrink = true;
            this.lblCompanyAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyAddress.Location = new System.Drawing.Point(0, 23);
            this.lblCompanyAddress.Multiline = true;
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            this.lblCompanyAddress.Size = new System.Drawing.Size(310, 44);
            this.lblCompanyAddress.Text = "lblCompanyAddress";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCompanyName.Location = new System.Drawing.Point(0, 0);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.ParentStyleUsing.UseFont = false;
            this.lblCompanyName.Size = new System.Drawing.Size(310, 23);
            this.lblCompanyName.Text = "lblCompanyName";
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.BorderWidth = 2;
            this.lblReportTitle.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.lblReportTitle.Location = new System.Drawing.Point(320, 0);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Size = new System.Drawing.Size(380, 28);
            this.lblReportTitle.Text = "lblReportTitle";
            this.lblReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // rptBaseReportLayout
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportHeader});
            xrControlStyle1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrControlStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            xrControlStyle2.BackColor = System.Drawing.Color.Transparent;
            xrControlStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            xrControlStyle3.BackColor = System.Drawing.Color.Transparent;
            xrControlStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            xrControlStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
            xrControlStyle5.BackColor = System.Drawing.Color.Transparent;
            xrControlStyle5.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            xrControlStyle6.BackColor = System.Drawing.Color.Transparent;
            xrControlStyle6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrControlStyle6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.StyleSheet.Add("OddTable", xrControlStyle1);
            this.StyleSheet.Add("PageHeader", xrControlStyle2);
            this.StyleSheet.Add("Default", xrControlStyle3);
            this.StyleSheet.Add("Odd", xrControlStyle4);
            this.StyleSheet.Add("GroupHeader", xrControlStyle5);
            this.StyleSheet.Add("DefaultTable", xrControlStyle6);
            this.Version = "9.1";
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
		#endregion
	}
}
