/*
 * Builds a shipment-list report, grouped by supplier name, on top of rptBaseShipmentList. The
 * filtering constructor can narrow the filter to overdue shipments, then rewrites the data
 * adapter's query around the final Where. InitializeComponent only adjusts inherited labels,
 * grouping and the style sheet.
 */
namespace Evolution.Reports.Products
{
    #region Using Directives
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    using Evolution.Reports.BaseReports;
    using System;
    #endregion

    public class rptShipmentsBySupplier : rptBaseShipmentList
    {
        #region Private Declarations

        private Container components = null;

        #endregion

        #region Public Methods

        public rptShipmentsBySupplier(String Where, String FriendlyWhere, bool OverDue)
            : base("rptShipmentsBySupplier", Where, FriendlyWhere)
        {
            InitializeComponent();
            // For overdue reports, the status and ReceivedOn conditions are appended to the
            // caller's filter before the query is rebuilt, so they take effect.
            if (OverDue)
                this.Where = Common.AppendToWhere(this.Where, "(Shipments.Status <> 10 AND Shipments.Status <> 2) AND (Shipments.ReceivedOn IS NULL)", false);

            // Keeps the SELECT and ORDER BY parts of the existing command text and swaps in the
            // combined Where.
            this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SELECT, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.ORDERBY, this.daMain.SelectCommand.CommandText));
        }

        /// <summary>
        /// This constructor leaves the adapter's query as the base class sets it.
        /// </summary>
        public rptShipmentsBySupplier(System.Guid CustomReportID, String Where, String OrderBy, String FriendlyWhere)
            : base(CustomReportID, Where, OrderBy, FriendlyWhere)
        {
            InitializeComponent();
        }

        public rptShipmentsBySupplier()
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

        /// <summary>
        /// Groups rows by the Name field in ascending order.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRControlStyle EvenStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle Title = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle OddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle GroupStyle = new DevExpress.XtraReports.UI.XRControlStyle();

            ((System.ComponentModel.ISupportInitialize)(this.shipmentsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            // 
            // lblSupplier
            // 
            this.lblSupplier.ParentStyleUsing.UseBorders = false;
            this.lblSupplier.ParentStyleUsing.UseFont = false;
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
            // Group header
            // 
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("Name", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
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
            this.lblReportTitle.Text = "Order History By Supplier";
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
            ((System.ComponentModel.ISupportInitialize)(this.shipmentsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
