/*
 * Builds a quote list report on top of rptBaseQuoteList, with rows grouped by Customer. Both
 * filtering constructors rewrite the Where text so that division, category and territory ID
 * references point at the matching Members columns. Only the filter constructor then optionally
 * adds a status condition and rebuilds daMain's select command around the result.
 * InitializeComponent also registers a DefaultTable style.
 */
namespace Evolution.Reports.Quotes
{
    #region Using Directives

    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    using Evolution.Reports.BaseReports;
    using System;

    #endregion

    public class rptQuotesByCustomer : rptBaseQuoteList
    {
        #region Private Declarations
        private Container components = null;
        #endregion

        #region Public Methods

        public rptQuotesByCustomer(String Where, String FriendlyWhere, bool OverDue)
            : base("rptOutstandingQuotesByCustomer", Where, FriendlyWhere)
        {
            InitializeComponent();
            // Replace swaps every occurrence. For example, "CompanyDivisions.ID = 4" becomes
            // "Members.CompanyDivisionID = 4".
            this.Where = this.Where.Replace("CompanyDivisions.ID", "Members.CompanyDivisionID");
            this.Where = this.Where.Replace("Categories.ID", "Members.CategoryID");
            this.Where = this.Where.Replace("Territories.ID", "Members.TerritoryID");
            // The rewritten filter is wrapped in parentheses and ANDed with a condition that
            // excludes two MemberQuotes.Status values.
            if (OverDue)
                this.Where = "(" + this.Where + ") AND (MemberQuotes.Status <> 1 AND MemberQuotes.Status <> 2)";

            this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SELECT, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.ORDERBY, this.daMain.SelectCommand.CommandText));
        }

        public rptQuotesByCustomer(System.Guid CustomReportID, String Where, String OrderBy, String FriendlyWhere)
            : base(CustomReportID, Where, OrderBy, FriendlyWhere)
        {
            InitializeComponent();
            this.Where = this.Where.Replace("CompanyDivisions.ID", "Members.CompanyDivisionID");
            this.Where = this.Where.Replace("Categories.ID", "Members.CategoryID");
            this.Where = this.Where.Replace("Territories.ID", "Members.TerritoryID");
        }

        public rptQuotesByCustomer()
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
            DevExpress.XtraReports.UI.XRControlStyle DefaultTable = new DevExpress.XtraReports.UI.XRControlStyle();

            ((System.ComponentModel.ISupportInitialize)(this.QuoteDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            // 
            // lblCustomer
            // 
            this.lblCustomer.ParentStyleUsing.UseBorders = false;
            this.lblCustomer.ParentStyleUsing.UseFont = false;
            // 
            // lblTotal
            // 
            this.lblTotal.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel2
            // 
            this.xrLabel2.ParentStyleUsing.UseBorders = false;
            this.xrLabel2.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel2.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.ParentStyleUsing.UseBorders = false;
            this.xrLabel3.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel3.ParentStyleUsing.UseFont = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("Customer", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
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
            this.lblReportTitle.Text = "Outstanding Quotes By Customer";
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
            PageInfo.BackColor = System.Drawing.Color.Transparent;
            PageInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // Title
            // 
            Title.BackColor = System.Drawing.Color.Transparent;
            Title.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // EvenStyle
            // 
            EvenStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            EvenStyle.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // GroupStyle
            // 
            GroupStyle.BackColor = System.Drawing.Color.Transparent;
            GroupStyle.Font = new System.Drawing.Font("Tahoma", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            // 
            // DefaultTable
            // 
            DefaultTable.BackColor = System.Drawing.Color.Transparent;
            DefaultTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
            DefaultTable.Font = new System.Drawing.Font("Tahoma", 8F);
             // 
            // Styles...
            // 
            this.StyleSheet.Add("OddTable", OddStyle);
            this.StyleSheet.Add("PageHeader", PageInfo);
            this.StyleSheet.Add("Default", Title);
            this.StyleSheet.Add("Odd", EvenStyle);
            this.StyleSheet.Add("GroupHeader", GroupStyle);
            this.StyleSheet.Add("DefaultTable", DefaultTable);
            // 
            // Watermark...
            // 
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
            ((System.ComponentModel.ISupportInitialize)(this.QuoteDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();           
        }

        #endregion
    }
}
