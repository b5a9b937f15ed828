/*
 * Builds a detailed aging report that prints one section per company division, with four
 * subreports in each section: invoices, invoice adjustments, payments and payment adjustments. The
 * main adapter loads the company divisions into the dataset, and the filtering constructor adds
 * part of the caller's where clause to that query and keeps the date range. As each division row
 * prints, each subreport's BeforePrint handler builds a SQL string from the current division ID
 * and the stored dates. The dates therefore have to be set before the report prints, and each
 * division section ends with a page break.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Evolution.Reports.Accounting
{
	public class rptAPAgingDetailed : Evolution.Reports.BaseReports.rptBaseReportLayout
	{
        /// <summary>
        /// Set only by the filtering constructor; the other constructors leave both at
        /// DateTime.MinValue. Only the date part is used when the subreport queries are built.
        /// </summary>
        private System.DateTime dtStart;
        private System.DateTime dtEnd;
        private DevExpress.XtraReports.UI.XRLabel lblFilterInfo;
        private System.Data.SqlClient.SqlDataAdapter daMain;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private Evolution.Reports.DataSets.CompanyDivisionsDS companyDivisionsDS;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.Subreport srInvoices;
        private DevExpress.XtraReports.UI.Subreport srInvoiceAdjustments;
        private DevExpress.XtraReports.UI.Subreport srPayments;
        private DevExpress.XtraReports.UI.Subreport srPaymentAdjustments;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// The incoming Where must contain " AND ([Date"; everything from that marker on is cut
		/// off. If the marker is missing, IndexOf returns -1 and Substring throws
		/// ArgumentOutOfRangeException; a null Where throws before that.
		/// </summary>
		public rptAPAgingDetailed(string Where, string FriendlyWhere, System.DateTime Start, System.DateTime End) : base("rptAPAgingDetailed")
		{
			InitializeComponent();

			//FilterControl defaults
			this.lblFilterInfo.Text = FriendlyWhere;

			//Find the portion of the filter in the where clause that only relates to Invoices, leave out Payment and JournalEntries info
			//This is necessary because of the dialog for this report contains filter controls for AR/AP/Accounting but only the Invoice
			//related stuff should display here.
			Where = Where.Substring(0, Where.IndexOf(" AND ([Date"));
			
            //Sql string for data
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Columns, daMain.SelectCommand.CommandText), Common.AppendToWhere(Common.SQLPart(SQLParts.Where, daMain.SelectCommand.CommandText), Where, false), Common.SQLPart(SQLParts.GroupBy, daMain.SelectCommand.CommandText), Common.SQLPart(SQLParts.OrderBy, daMain.SelectCommand.CommandText));
			// Stores the trimmed filter, not the caller's original, so anything that reads Where
			// later sees only the part before the date marker.
			this.Where = Where;

			//Company Info
			SetCompanyInfo();

            //dates
            this.dtStart = Start;
            this.dtEnd = End;
		}

		/// <summary>
		/// Only builds the layout. Where, OrderBy and FriendlyWhere are not used here, the dates
		/// keep their defaults, and the division query is left unfiltered.
		/// </summary>
		public rptAPAgingDetailed(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID)
		{
			//For use with a stored CustomReport
			
			InitializeComponent();
		}

        public rptAPAgingDetailed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. A null value converts to an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }


        #region Designer
		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRControlStyle oddTableStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle pageHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle defaultStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle oddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle groupHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle defaultTableStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.lblFilterInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.daMain = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.companyDivisionsDS = new Evolution.Reports.DataSets.CompanyDivisionsDS();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.srInvoices = new DevExpress.XtraReports.UI.Subreport();
            this.srInvoiceAdjustments = new DevExpress.XtraReports.UI.Subreport();
            this.srPayments = new DevExpress.XtraReports.UI.Subreport();
            this.srPaymentAdjustments = new DevExpress.XtraReports.UI.Subreport();
            ((System.ComponentModel.ISupportInitialize)(this.companyDivisionsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                        this.srPaymentAdjustments,
                                                                                        this.srPayments,
                                                                                        this.srInvoiceAdjustments,
                                                                                        this.srInvoices,
                                                                                        this.xrLabel2});
            this.Detail.Height = 168;
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                               this.lblFilterInfo});
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "A/R Aging Detailed";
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
            // lblFilterInfo
            // 
            this.lblFilterInfo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblFilterInfo.Location = new System.Drawing.Point(320, 30);
            this.lblFilterInfo.Name = "lblFilterInfo";
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            this.lblFilterInfo.Size = new System.Drawing.Size(380, 58);
            this.lblFilterInfo.Text = "lblFilterInfo";
            this.lblFilterInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // daMain
            // 
            this.daMain.SelectCommand = this.sqlSelectCommand1;
            this.daMain.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                             new System.Data.Common.DataTableMapping("Table", "CompanyDivisions", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Address", "Address"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Phone1", "Phone1"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("TollFree", "TollFree"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Fax1", "Fax1"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("Email", "Email"),
                                                                                                                                                                                                                 new System.Data.Common.DataColumnMapping("WebSite", "WebSite")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = @"SELECT ID, Name, Address, Phone1, TollFree, Fax1, Email, WebSite FROM CompanyDivisions ORDER BY Name";
            this.sqlSelectCommand1.Connection = con;
            // 
            // companyDivisionsDS
            // 
            this.companyDivisionsDS.DataSetName = "CompanyDivisionsDS";
            this.companyDivisionsDS.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", this.companyDivisionsDS, "CompanyDivisions.Name", "")});
            this.xrLabel2.Location = new System.Drawing.Point(0, 0);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Size = new System.Drawing.Size(569, 25);
            this.xrLabel2.StyleName = "GroupHeader";
            this.xrLabel2.Text = "xrLabel1";
            // 
            // srInvoices
            // 
            this.srInvoices.Location = new System.Drawing.Point(0, 28);
            this.srInvoices.Name = "srInvoices";
            this.srInvoices.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.srInvoices_BeforePrint);
            // 
            // srInvoiceAdjustments
            // 
            this.srInvoiceAdjustments.Location = new System.Drawing.Point(0, 61);
            this.srInvoiceAdjustments.Name = "srInvoiceAdjustments";
            this.srInvoiceAdjustments.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.srInvoiceAdjustments_BeforePrint);
            // 
            // srPayments
            // 
            this.srPayments.Location = new System.Drawing.Point(0, 94);
            this.srPayments.Name = "srPayments";
            this.srPayments.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.srPayments_BeforePrint);
            // 
            // srPaymentAdjustments
            // 
            this.srPaymentAdjustments.Location = new System.Drawing.Point(0, 127);
            this.srPaymentAdjustments.Name = "srPaymentAdjustments";
            this.srPaymentAdjustments.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.srPaymentAdjustments_BeforePrint);
            // 
            // rptAPAgingDetailed
            // 
            this.DataAdapter = this.daMain;
            this.DataMember = "CompanyDivisions";
            this.DataSource = this.companyDivisionsDS;
            oddTableStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            oddTableStyle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            oddTableStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            pageHeaderStyle.BackColor = System.Drawing.Color.Transparent;
            pageHeaderStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            defaultStyle.BackColor = System.Drawing.Color.Transparent;
            defaultStyle.Font = new System.Drawing.Font("Tahoma", 10F);
            oddStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            oddStyle.Font = new System.Drawing.Font("Tahoma", 10F);
            groupHeaderStyle.BackColor = System.Drawing.Color.Transparent;
            groupHeaderStyle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            defaultTableStyle.BackColor = System.Drawing.Color.Transparent;
            defaultTableStyle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            defaultTableStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.StyleSheet.Add("OddTable", oddTableStyle);
            this.StyleSheet.Add("PageHeader", pageHeaderStyle);
            this.StyleSheet.Add("Default", defaultStyle);
            this.StyleSheet.Add("Odd", oddStyle);
            this.StyleSheet.Add("GroupHeader", groupHeaderStyle);
            this.StyleSheet.Add("DefaultTable", defaultTableStyle);
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
            ((System.ComponentModel.ISupportInitialize)(this.companyDivisionsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        /// <summary>
        /// Runs as each division row prints, so every subreport query is bound to the current
        /// CompanyDivisions row.
        /// </summary>
        private void srInvoices_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Selects complete invoices for this division whose InvoiceDate lies between the two
            // dates, both bounds included, written as yyyy/MM/dd literals.
            this.srInvoices.ReportSource = new Evolution.Reports.Accounting.Subreports.srARAgingInvoices("SELECT Invoices.Invoice# AS ItemNo, Invoices.InvoiceDate AS ItemDate, Invoices.GrandTotal AS ItemTotal, Members.Name AS ItemName FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID WHERE (Invoices.Complete = 1) AND (Invoices.CompanyDivisionID = '" + EscapeSql(base.GetCurrentColumnValue("ID")) + "') AND (Invoices.InvoiceDate >= '" + this.dtStart.Date.ToString("yyyy/MM/dd") + "') AND (Invoices.InvoiceDate <= '" + this.dtEnd.Date.ToString("yyyy/MM/dd") + "') ORDER BY ItemDate, ItemNo, ItemName");
        }

        private void srInvoiceAdjustments_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Selects payment details of item types 2 or 6 that point directly at this division's
            // invoices, filtered by the payment date rather than the invoice date.
            this.srInvoiceAdjustments.ReportSource = new Evolution.Reports.Accounting.Subreports.srARAgingInvoiceAdjustments("SELECT PaymentDetails.Amount AS ItemTotal, PaymentTypes.Name AS ItemType, Members.Name AS ItemName, Invoices.Invoice# AS ItemNo, Payments.CheckNo AS ItemCheckNo, Payments.DateOfPayment AS ItemDate FROM Members INNER JOIN PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID ON Members.ID = Payments.MemberID WHERE ((PaymentTypes.ItemType = 2) OR (PaymentTypes.ItemType = 6)) AND (Invoices.CompanyDivisionID = '" + EscapeSql(base.GetCurrentColumnValue("ID")) + "') AND (Payments.DateOfPayment >= '" + this.dtStart.Date.ToString("yyyy/MM/dd") + "') AND (Payments.DateOfPayment <= '" + this.dtEnd.Date.ToString("yyyy/MM/dd") + "') ORDER BY ItemDate, ItemNo, ItemCheckNo, ItemName");
        }

        private void srPayments_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Same join as the invoice adjustments, but limited to item type 1 and passed to
            // srARAgingPayments with false.
            this.srPayments.ReportSource = new Evolution.Reports.Accounting.Subreports.srARAgingPayments("SELECT PaymentDetails.Amount AS ItemTotal, PaymentTypes.Name AS ItemType, Members.Name AS ItemName, Invoices.Invoice# AS ItemNo, Payments.CheckNo AS ItemCheckNo, Payments.DateOfPayment AS ItemDate FROM Members INNER JOIN PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID ON Members.ID = Payments.MemberID WHERE (PaymentTypes.ItemType = 1) AND (Invoices.CompanyDivisionID = '" + EscapeSql(base.GetCurrentColumnValue("ID")) + "') AND (Payments.DateOfPayment >= '" + this.dtStart.Date.ToString("yyyy/MM/dd") + "') AND (Payments.DateOfPayment <= '" + this.dtEnd.Date.ToString("yyyy/MM/dd") + "') ORDER BY ItemDate, ItemNo, ItemCheckNo, ItemName", false);
        }

        private void srPaymentAdjustments_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Here a payment detail's ItemID points to another payment detail (PaymentDetails_1),
            // and that detail's ItemID points to the invoice, so adjustments of types 3 or 5 reach
            // the division through two steps. It reuses srARAgingPayments with true.
            this.srPaymentAdjustments.ReportSource = new Evolution.Reports.Accounting.Subreports.srARAgingPayments("SELECT PaymentDetails.Amount AS ItemTotal, PaymentTypes.Name AS ItemType, Members.Name AS ItemName, Payments.CheckNo AS ItemCheckNo, Payments.DateOfPayment AS ItemDate, Invoices.Invoice# AS ItemNo FROM Members INNER JOIN  PaymentDetails INNER JOIN Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID ON PaymentDetails.PaymentID = Payments.ID ON Members.ID = Payments.MemberID INNER JOIN PaymentDetails PaymentDetails_1 ON PaymentDetails.ItemID = PaymentDetails_1.ID INNER JOIN Invoices ON PaymentDetails_1.ItemID = Invoices.ID WHERE ((PaymentTypes.ItemType = 3) OR (PaymentTypes.ItemType = 5)) AND (Invoices.CompanyDivisionID = '" + EscapeSql(base.GetCurrentColumnValue("ID")) + "') AND (Payments.DateOfPayment >= '" + this.dtStart.Date.ToString("yyyy/MM/dd") + "') AND (Payments.DateOfPayment <= '" + this.dtEnd.Date.ToString("yyyy/MM/dd") + "') ORDER BY ItemDate, ItemNo, ItemCheckNo, ItemName", true);
        }
		#endregion
        #endregion
	}
}
