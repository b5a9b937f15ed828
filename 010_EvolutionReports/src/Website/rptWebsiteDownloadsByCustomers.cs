/*
 * Produces a download history report grouped by CompanyName, built on rptBaseWebStats with the
 * same filtering flow as the per-filename report. The base receives either the report name or a
 * custom report ID along with the filters. InitializeComponent then resizes the inherited cells
 * and binds the date cell to Members.Date. Finally, the constructors restrict the Where filter to
 * MailingStatistics rows of Type 0.
 */
namespace Evolution.Reports.Website
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Data.SqlClient;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;

    /// <summary>
    /// Summary description for rptWebsiteDownloadsByCustomers.
    /// </summary>
    public class rptWebsiteDownloadsByCustomers : rptBaseWebStats
    {
        private System.ComponentModel.Container components = null;

        public rptWebsiteDownloadsByCustomers(string Where, string FriendlyWhere)
            : base("rptWebsiteDownloadsByCustomers",Where, FriendlyWhere)
        {
            InitializeComponent();

            this.Where = "(" + this.Where + ") AND (MailingStatistics.Type = 0)";
            // Splits daMain's existing command into its SELECT and ORDER BY parts and joins them
            // around the narrowed filter, so the query returns only Type 0 rows.
            daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.prtSELECT,daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.prtORDERBY,daMain.SelectCommand.CommandText));
        }

        public rptWebsiteDownloadsByCustomers(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere)
            : base(CustomReportID, Where, OrderBy, FriendlyWhere)
        {
            InitializeComponent();
            
            this.Where = "(" + this.Where + ") AND (MailingStatistics.Type = 0)";
        }

        public rptWebsiteDownloadsByCustomers() { InitializeComponent(); }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing )
        {
            // components stays null unless something assigns it, so the check guards the call;
            // base.Dispose runs in every case.
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRControlStyle styleDetails = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle styleOdd = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle styleEven = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle styleGroupHeader=new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblFilterInfo
            //
            lblFilterInfo.ParentStyleUsing.UseFont = false;
            // 
            // xrTable1
            // 
            this.xrTable1.ParentStyleUsing.UseBackColor = false;
            this.xrTable1.ParentStyleUsing.UseBorders = false;
            this.xrTable1.ParentStyleUsing.UseFont = false;

            this.xrTableCell3.Location = new System.Drawing.Point(117, 0);
            this.xrTableCell3.ParentStyleUsing.UseFont = false;
            this.xrTableCell3.Size = new System.Drawing.Size(250, 17);

            this.xrTableCell7.Location = new System.Drawing.Point(367, 0);
            this.xrTableCell7.ParentStyleUsing.UseFont = false;
            this.xrTableCell7.Size = new System.Drawing.Size(333, 17);

            // 
            // xrTable2
            // 
            this.xrTable2.ParentStyleUsing.UseBackColor = false;
            this.xrTable2.ParentStyleUsing.UseBorders = false;
            this.xrTable2.ParentStyleUsing.UseFont = false;
            this.xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                                  new DevExpress.XtraReports.UI.XRBinding("Text", this.websiteDS, "Members.Date", "{0:MMM. dd/yy hh:mm tt}")});
            this.xrTableCell4.ParentStyleUsing.UseFont = false;
            this.xrTableCell4.Size = new System.Drawing.Size(117, 17);

            this.xrTableCell6.Location = new System.Drawing.Point(117, 0);
            this.xrTableCell6.ParentStyleUsing.UseFont = false;
            this.xrTableCell6.Size = new System.Drawing.Size(250, 17);

            this.xrTableCell8.Location = new System.Drawing.Point(367, 0);
            this.xrTableCell8.ParentStyleUsing.UseFont = false;
            this.xrTableCell8.Size = new System.Drawing.Size(333, 17);

            // 
            // xrTableCell1
            // 
            this.xrTableCell1.ParentStyleUsing.UseFont = false;
            this.xrTableCell1.Size = new System.Drawing.Size(117, 17);
            // 
            // ghCompany
            //
            this.ghCompany.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
                                                                                  new DevExpress.XtraReports.UI.GroupField("CompanyName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});

            this.lblCompany.ParentStyleUsing.UseBorders = false;
            this.lblCompany.ParentStyleUsing.UseFont = false;
            // 
            // lblTotal
            // 
            this.lblTotal.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Location = new System.Drawing.Point(467, 8);
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.Size = new System.Drawing.Size(233, 25);
            // 
            // ReportHeader
            // 

            this.ReportHeader.ParentStyleUsing.UseFont = false;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "Download History by Customer";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.ParentStyleUsing.UseFont = false;
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            // 
            // lblPrintedOn
            // 
            this.lblPrintedOn.ParentStyleUsing.UseFont = false;
            // 
            // lblPrintedBy
            // 
            this.lblPrintedBy.ParentStyleUsing.UseFont = false;
            // 
            // PageHeader
            // 
            styleDetails.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            styleOdd.Font = new System.Drawing.Font("Tahoma", 10F);
            styleEven.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte) (224)), (System.Byte)224);
            styleEven.Font = new System.Drawing.Font("Tahoma", 10F);
            styleGroupHeader.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            
            this.StyleSheet.Add("PageHeader", styleDetails);
            this.StyleSheet.Add("Default", styleOdd);
            this.StyleSheet.Add("Odd", styleEven);
            this.StyleSheet.Add("GroupHeader", styleGroupHeader);
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.ForwardDiagonal;
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            
        }
        #endregion
    }
}
