/*
 * Builds a printable incident list from MemberContacts rows, joined to their status, category,
 * company and assigned user. A constructor first builds the layout and the base SELECT, then
 * rebuilds that query with the caller's filter and sets the filter description in the report
 * header. The adapter fills the MemberContacts table of the dataset, and every bound cell and
 * label reads from it. A group header shows the category, a group footer counts incidents for each
 * group, and the report footer counts all of them.
 */
namespace Evolution.Reports.BaseReports
{
    using Evolution.Reports.DataSets;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Common;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraReports.UI;
    using System.Data.SqlClient;
    using System.Drawing;

    public class rptBaseIncidentList : rptBaseReportLayout
    {
        private XRLine xrLine2;





        protected XRTable xrTable1;
        protected XRTableRow xrTableRow1;
        protected XRTableCell xrTableCell1;
        protected XRTableCell xrTableCell2;
        protected XRTableCell xrTableCell3;
        protected XRTableRow xrTableRow2;
        protected XRTableCell xrTableCell4;
        protected XRTableCell xrTableCell5;
        protected XRTableCell xrTableCell7;
        protected internal IncidentListDS incidentListDS;
        protected XRLabel lblFilterInfo;






        protected GroupHeaderBand GroupHeader1;
        protected XRLabel lblCategory;

        protected GroupFooterBand GroupFooter1;
        protected ReportFooterBand ReportFooter;
        protected XRLabel lblTotal;
        protected internal SqlDataAdapter daMain;
        protected XRLabel xrLabel1;
        protected XRTable xrTable2;
        protected XRTableRow xrTableRow3;
        protected XRTableCell xrTableCell6;
        protected XRTableCell xrTableCell8;
        protected XRTableCell xrTableCell9;
        protected XRTableCell xrTableCell10;
        protected XRTableRow xrTableRow4;
        protected XRTableCell xrTableCell11;
        protected XRTableCell xrTableCell12;
        private Container components = null;
        private SqlCommand sqlSelectCommand1;

        /// <summary>
        /// InitializeComponent must run first, because it creates daMain and sets the base SELECT.
        /// That query is then split into columns, where, group by and order by parts, strWhere is
        /// appended to the where part, and the parts are rebuilt. The base ORDER BY (date, then
        /// company name) is kept.
        /// </summary>
        public rptBaseIncidentList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
        {
            this.InitializeComponent();
            this.lblFilterInfo.Text = strFriendlyWhere;
            this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Columns, this.daMain.SelectCommand.CommandText), Common.AppendToWhere(Common.SQLPart(SQLParts.Where, this.daMain.SelectCommand.CommandText), strWhere, false), Common.SQLPart(SQLParts.GroupBy, this.daMain.SelectCommand.CommandText), Common.SQLPart(SQLParts.OrderBy, this.daMain.SelectCommand.CommandText));
            this.Where = strWhere;
            this.SetCompanyInfo();
        }

        /// <summary>
        /// Works like the named constructor, except that strOrderBy replaces the base ORDER BY
        /// instead of keeping it.
        /// </summary>
        public rptBaseIncidentList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
        {
            this.InitializeComponent();
            this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Columns, this.daMain.SelectCommand.CommandText), Common.AppendToWhere(Common.SQLPart(SQLParts.Where, this.daMain.SelectCommand.CommandText), strWhere, false), Common.SQLPart(SQLParts.GroupBy, this.daMain.SelectCommand.CommandText), strOrderBy);
            this.lblFilterInfo.Text = strFriendlyWhere;
            this.Where = strWhere;
            this.SetCompanyInfo();
        }

        /// <summary>
        /// Only builds the layout, so the query runs unfiltered and SetCompanyInfo is not called.
        /// </summary>
        public rptBaseIncidentList() => 
            this.InitializeComponent();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keys are table-qualified column expressions matching the joins in the base SELECT, and
        /// values are their display captions.
        /// </summary>
        public static ListDictionary Query()
        {
            ListDictionary dictionary = new ListDictionary();
            dictionary.Add("Members.Name", "Company Name");
            dictionary.Add("MemberContacts.ContactName", "Contact Name");
            dictionary.Add("Categories.Name", "Category");
            dictionary.Add("IncidentStatuses.Name", "Status");
            dictionary.Add("MemberContacts.Description", "Description");
            dictionary.Add("MemberContacts.Date", "Date");
            dictionary.Add("Users.FullName", "Employee Name");
            return dictionary;
        }

        /// <summary>
        /// Description is cast to nvarchar(100), so longer text is cut off. The "Table" result maps
        /// to MemberContacts, which every binding names. lblTotal counts IDs per group and xrLabel1
        /// counts them over the whole report.
        /// </summary>
        private void InitializeComponent()
        {
            XRSummary summary = new XRSummary();
            XRSummaryEvents events = new XRSummaryEvents();
            XRSummary summary2 = new XRSummary();
            XRSummaryEvents events2 = new XRSummaryEvents();
            XRControlStyle style = new XRControlStyle();
            XRControlStyle style2 = new XRControlStyle();
            XRControlStyle style3 = new XRControlStyle();
            XRControlStyle style4 = new XRControlStyle();
            XRControlStyle style5 = new XRControlStyle();
            this.daMain = new SqlDataAdapter();
            this.sqlSelectCommand1 = new SqlCommand();
            this.incidentListDS = new IncidentListDS();
            this.lblFilterInfo = new XRLabel();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell5 = new XRTableCell();
            this.GroupHeader1 = new GroupHeaderBand();
            this.lblCategory = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrLine2 = new XRLine();
            this.lblTotal = new XRLabel();
            this.ReportFooter = new ReportFooterBand();
            this.xrLabel1 = new XRLabel();
            this.xrTable2 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.incidentListDS.BeginInit();
            this.xrTable1.BeginInit();
            this.xrTable2.BeginInit();
            base.BeginInit();
            base.Detail.Controls.AddRange(new XRControl[] { this.xrTable2 });
            base.Detail.Height = 0x21;
            base.PageHeader.Controls.AddRange(new XRControl[] { this.xrTable1 });
            base.PageHeader.Height = 0x22;
            base.ReportHeader.Controls.AddRange(new XRControl[] { this.lblFilterInfo });
            base.ReportHeader.ParentStyleUsing.UseFont = false;
            base.lblReportTitle.ParentStyleUsing.UseBorders = false;
            base.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            base.lblReportTitle.ParentStyleUsing.UseFont = false;
            base.lblCompanyName.ParentStyleUsing.UseFont = false;
            base.lblCompanyAddress.ParentStyleUsing.UseFont = false;
            base.lblCompanyPhone.ParentStyleUsing.UseFont = false;
            base.lblPrintedOn.ParentStyleUsing.UseFont = false;
            base.lblPrintedBy.ParentStyleUsing.UseFont = false;
            
            this.daMain.SelectCommand = this.sqlSelectCommand1;
            this.daMain.TableMappings.AddRange(new DataTableMapping[] { 
                new DataTableMapping("Table", "MemberContacts", new DataColumnMapping[] { 
                    new DataColumnMapping("ID", "ID"), new DataColumnMapping("Description", "Description"), new DataColumnMapping("Date", "Date"), new DataColumnMapping("ContactName", "ContactName"), new DataColumnMapping("Category", "Category"), new DataColumnMapping("CompanyName", "CompanyName"), new DataColumnMapping("Employee", "Employee"), new DataColumnMapping("Status", "Status")
                 })
             });

            this.sqlSelectCommand1.CommandText = "SELECT MemberContacts.ID, CAST(MemberContacts.Description AS nvarchar(100)) AS Description, MemberContacts.Date, MemberContacts.ContactName, Categories.Name AS Category, Members.Name AS CompanyName, Users.FullName AS Employee, IncidentStatuses.Name AS Status FROM MemberContacts LEFT OUTER JOIN IncidentStatuses ON MemberContacts.IncidentStatus = IncidentStatuses.ID LEFT OUTER JOIN Categories ON MemberContacts.CategoryID = Categories.ID LEFT OUTER JOIN Members ON MemberContacts.MemberID = Members.ID LEFT OUTER JOIN Users ON MemberContacts.UserID = Users.ID ORDER BY MemberContacts.Date, Members.Name";

            this.sqlSelectCommand1.Connection = this.con;
            this.incidentListDS.DataSetName = "IncidentListDS";
            this.incidentListDS.Locale = System.Globalization.CultureInfo.InvariantCulture;
            this.lblFilterInfo.Font = new System.Drawing.Font("Tahoma", 8f);
            this.lblFilterInfo.Location = new System.Drawing.Point(320, 30);
            this.lblFilterInfo.Name = "lblFilterInfo";
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            this.lblFilterInfo.Size = new System.Drawing.Size(380, 0x3a);
            this.lblFilterInfo.Text = "lblFilterInfo";
            this.lblFilterInfo.TextAlignment = TextAlignment.TopCenter;
            this.xrTable1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTable1.Borders = BorderSide.All | BorderSide.Bottom;
            this.xrTable1.Dock = XRDockStyle.Top;
            this.xrTable1.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTable1.Location = new System.Drawing.Point(0, 0);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.ParentStyleUsing.UseBackColor = false;
            this.xrTable1.ParentStyleUsing.UseBorders = false;
            this.xrTable1.ParentStyleUsing.UseFont = false;
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1, this.xrTableRow2 });
            this.xrTable1.Size = new System.Drawing.Size(700, 0x22);
            this.xrTable1.TextAlignment = TextAlignment.TopCenter;
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrTableCell1, this.xrTableCell2, this.xrTableCell3, this.xrTableCell7 });
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Size = new System.Drawing.Size(700, 0x11);
            this.xrTableCell1.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell1.Location = new System.Drawing.Point(0, 0);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.ParentStyleUsing.UseFont = false;
            this.xrTableCell1.Size = new System.Drawing.Size(100, 0x11);
            this.xrTableCell1.Text = "Date";
            this.xrTableCell1.TextAlignment = TextAlignment.TopCenter;
            this.xrTableCell2.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell2.Location = new System.Drawing.Point(100, 0);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.ParentStyleUsing.UseFont = false;
            this.xrTableCell2.Size = new System.Drawing.Size(200, 0x11);
            this.xrTableCell2.Text = "Company";
            this.xrTableCell2.TextAlignment = TextAlignment.TopCenter;
            this.xrTableCell3.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell3.Location = new System.Drawing.Point(300, 0);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.ParentStyleUsing.UseFont = false;
            this.xrTableCell3.Size = new System.Drawing.Size(200, 0x11);
            this.xrTableCell3.Text = "Contact Name";
            this.xrTableCell3.TextAlignment = TextAlignment.TopCenter;
            this.xrTableCell7.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell7.Location = new System.Drawing.Point(500, 0);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.ParentStyleUsing.UseFont = false;
            this.xrTableCell7.Size = new System.Drawing.Size(200, 0x11);
            this.xrTableCell7.Text = "Assigned Employee";
            this.xrTableCell7.TextAlignment = TextAlignment.TopCenter;
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.xrTableCell4, this.xrTableCell5 });
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Size = new System.Drawing.Size(700, 0x11);
            this.xrTableCell4.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell4.Location = new System.Drawing.Point(0, 0);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.ParentStyleUsing.UseFont = false;
            this.xrTableCell4.Size = new System.Drawing.Size(0x8e, 0x11);
            this.xrTableCell4.Text = "Status";
            this.xrTableCell5.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTableCell5.Location = new System.Drawing.Point(0x8e, 0);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.ParentStyleUsing.UseFont = false;
            this.xrTableCell5.Size = new System.Drawing.Size(0x22e, 0x11);
            this.xrTableCell5.Text = "Description";
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.lblCategory });
            this.GroupHeader1.Height = 0x1c;
            this.GroupHeader1.Level = -1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.lblCategory.CanShrink = true;
            this.lblCategory.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.Category", "") });
            this.lblCategory.Font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Bold | FontStyle.Underline);
            this.lblCategory.Location = new System.Drawing.Point(0, 4);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.ParentStyleUsing.UseBorders = false;
            this.lblCategory.ParentStyleUsing.UseFont = false;
            this.lblCategory.Size = new System.Drawing.Size(0x14d, 0x11);
            this.lblCategory.Text = "lblCategory";
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xrLine2, this.lblTotal });
            this.GroupFooter1.Height = 0x1b;
            this.GroupFooter1.Level = -1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrLine2.Location = new System.Drawing.Point(0, 0);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.Size = new System.Drawing.Size(700, 4);
            this.lblTotal.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.ID", "") });
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Bold | FontStyle.Underline);
            this.lblTotal.Location = new System.Drawing.Point(0x22e, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.ParentStyleUsing.UseFont = false;
            this.lblTotal.Size = new System.Drawing.Size(0x8e, 0x15);
            summary.FormatString = "{0} incidents found";
            summary.Func = SummaryFunc.Count;
            summary.Running = SummaryRunning.Group;
            summary.Scripts = events;
            this.lblTotal.Summary = summary;
            this.lblTotal.Text = "10";
            this.lblTotal.TextAlignment = TextAlignment.TopCenter;
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.xrLabel1 });
            this.ReportFooter.Height = 0x20;
            this.ReportFooter.Name = "ReportFooter";
            this.xrLabel1.Borders = BorderSide.Bottom;
            this.xrLabel1.BorderWidth = 2;
            this.xrLabel1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.ID", "") });
            this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 12f, FontStyle.Bold);
            this.xrLabel1.Location = new System.Drawing.Point(0x1ca, 7);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.Size = new System.Drawing.Size(0xf2, 0x19);
            summary2.FormatString = "Total Incidents {0}";
            summary2.Func = SummaryFunc.Count;
            summary2.Running = SummaryRunning.Report;
            summary2.Scripts = events2;
            this.xrLabel1.Summary = summary2;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = TextAlignment.MiddleRight;
            this.xrTable2.Borders = BorderSide.All | BorderSide.Bottom;
            this.xrTable2.Dock = XRDockStyle.Top;
            this.xrTable2.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            this.xrTable2.KeepTogether = true;
            this.xrTable2.Location = new System.Drawing.Point(0, 0);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.OddStyleName = "OddTable";
            this.xrTable2.ParentStyleUsing.UseBackColor = false;
            this.xrTable2.ParentStyleUsing.UseBorders = false;
            this.xrTable2.ParentStyleUsing.UseFont = false;
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow3, this.xrTableRow4 });
            this.xrTable2.Size = new System.Drawing.Size(700, 0x21);
            this.xrTable2.TextAlignment = TextAlignment.TopCenter;
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] { this.xrTableCell6, this.xrTableCell8, this.xrTableCell9, this.xrTableCell10 });
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Size = new System.Drawing.Size(700, 0x10);
            this.xrTableCell6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.Date", "{0:MMM. dd/yy}") });
            this.xrTableCell6.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell6.Location = new System.Drawing.Point(0, 0);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.ParentStyleUsing.UseFont = false;
            this.xrTableCell6.Size = new System.Drawing.Size(100, 0x10);
            this.xrTableCell6.Text = "Date";
            this.xrTableCell6.TextAlignment = TextAlignment.TopCenter;
            this.xrTableCell8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.CompanyName", "") });
            this.xrTableCell8.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell8.Location = new System.Drawing.Point(100, 0);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.ParentStyleUsing.UseFont = false;
            this.xrTableCell8.Size = new System.Drawing.Size(200, 0x10);
            this.xrTableCell8.Text = "Company";
            this.xrTableCell9.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.ContactName", "") });
            this.xrTableCell9.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell9.Location = new System.Drawing.Point(300, 0);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.ParentStyleUsing.UseFont = false;
            this.xrTableCell9.Size = new System.Drawing.Size(200, 0x10);
            this.xrTableCell9.Text = "Contact Name";
            this.xrTableCell10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.Employee", "") });
            this.xrTableCell10.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell10.Location = new System.Drawing.Point(500, 0);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.ParentStyleUsing.UseFont = false;
            this.xrTableCell10.Size = new System.Drawing.Size(200, 0x10);
            this.xrTableCell10.Text = "Assigned Employee";
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] { this.xrTableCell11, this.xrTableCell12 });
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Size = new System.Drawing.Size(700, 0x11);
            this.xrTableCell11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.Status", "") });
            this.xrTableCell11.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell11.Location = new System.Drawing.Point(0, 0);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.ParentStyleUsing.UseFont = false;
            this.xrTableCell11.Size = new System.Drawing.Size(0x8e, 0x11);
            this.xrTableCell11.Text = "Status";
            this.xrTableCell12.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.incidentListDS, "MemberContacts.Description", "") });
            this.xrTableCell12.Font = new System.Drawing.Font("Tahoma", 8f);
            this.xrTableCell12.Location = new System.Drawing.Point(0x8e, 0);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.ParentStyleUsing.UseFont = false;
            this.xrTableCell12.Size = new System.Drawing.Size(0x22e, 0x11);
            this.xrTableCell12.Text = "Description";
            base.Bands.AddRange(new Band[] { this.GroupHeader1, this.GroupFooter1, this.ReportFooter });
            base.DataAdapter = this.daMain;
            base.DataMember = "MemberContacts";
            base.DataSource = this.incidentListDS;
            style.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xf4, 0xf4);
            style.Borders = BorderSide.All | BorderSide.Bottom;
            style.Font = new System.Drawing.Font("Tahoma", 8f);
            style2.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold);
            style3.Font = new System.Drawing.Font("Tahoma", 10f);
            style4.BackColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style4.Font = new System.Drawing.Font("Tahoma", 10f);
            style5.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold | FontStyle.Underline);
            base.StyleSheet.Add("OddTable", style);
            base.StyleSheet.Add("PageHeader", style2);
            base.StyleSheet.Add("Default", style3);
            base.StyleSheet.Add("Odd", style4);
            base.StyleSheet.Add("GroupHeader", style5);
            base.Watermark.TextDirection = DirectionMode.ForwardDiagonal;
            this.incidentListDS.EndInit();
            this.xrTable1.EndInit();
            this.xrTable2.EndInit();
            base.EndInit();
        }
    }
}
