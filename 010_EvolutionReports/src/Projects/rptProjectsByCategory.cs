/*
 * Builds a project list report on top of rptBaseProjectList, with rows grouped and sorted
 * ascending by Category. The filter constructor can narrow the caller's Where. It then rebuilds
 * daMain's select command from the command's existing SELECT and ORDER BY parts, placing that
 * Where between them. The custom-report constructor passes its arguments to the base and leaves
 * the command text unchanged.
 */
namespace Evolution.Reports.Projects
{
    #region Using Directives
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    using Evolution.Reports.BaseReports;
    using System;
    #endregion

    public class rptProjectsByCategory : rptBaseProjectList
    {
        #region Private Declarations

        private Container components = null;

        #endregion

        #region Public Methods

        public rptProjectsByCategory(String Where, String FriendlyWhere, bool OverDue)
            : base("rptProjectsByCategory", Where, FriendlyWhere)
        {
            InitializeComponent();
            // The caller's filter is kept in parentheses and ANDed with a status bound. For
            // example, "A = 1" becomes "(A = 1) AND (Projects.Status < 3)".
            if (OverDue)
                this.Where = "(" + this.Where + ") AND (Projects.Status < 3)";

            daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SELECT, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.ORDERBY, this.daMain.SelectCommand.CommandText));
        }

        public rptProjectsByCategory(System.Guid CustomReportID, String Where, String OrderBy, String FriendlyWhere)
            : base(CustomReportID, Where, OrderBy, FriendlyWhere)
        {
            InitializeComponent();
        }

        public rptProjectsByCategory()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Declarations

        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRControlStyle EvenStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle Title = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle OddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle GroupStyle = new DevExpress.XtraReports.UI.XRControlStyle();

            ((System.ComponentModel.ISupportInitialize)(this.projectListDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            // 
            // lblCategory
            // 
            this.lblCategory.ParentStyleUsing.UseBorders = false;
            this.lblCategory.ParentStyleUsing.UseFont = false;
            // 
            // lblTotal
            // 
            this.lblTotal.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("Category", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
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
            this.lblReportTitle.Text = "Projects By Category";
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
            // OddStyle
            // 
            OddStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            OddStyle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            OddStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // PageInfo
            // 
            PageInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // Title
            // 
            Title.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // EvenStyle
            // 
            EvenStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            EvenStyle.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // GroupStyle
            // 
            GroupStyle.Font = new System.Drawing.Font("Tahoma", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            // 
            // Styles...
            // 
            this.StyleSheet.Add("OddTable", OddStyle);
            this.StyleSheet.Add("PageHeader", PageInfo);
            this.StyleSheet.Add("Default", Title);
            this.StyleSheet.Add("Odd", EvenStyle);
            this.StyleSheet.Add("GroupHeader", GroupStyle);
            // 
            // Watermark...
            // 
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
            ((System.ComponentModel.ISupportInitialize)(this.projectListDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
