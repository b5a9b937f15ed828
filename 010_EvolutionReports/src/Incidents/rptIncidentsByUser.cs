/*
 * Produces an incident list grouped by employee in ascending order, with the group header bound to
 * the employee and an extra category column. The filtering constructor can narrow the filter to
 * incomplete contacts and then rebuilds the data adapter's query around the final filter. It keeps
 * the query's existing SELECT and ORDER BY parts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Evolution.Reports.Incidents 
{
	public class rptIncidentsByUser : Evolution.Reports.BaseReports.rptBaseIncidentList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public rptIncidentsByUser(string Where, string FriendlyWhere, bool OverDue) : base("rptIncidentsByUser", Where, FriendlyWhere)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The parentheses stop an OR in the caller's filter from bypassing the added
			// condition.
			if (OverDue)
				this.Where = "(" + this.Where + ") AND (MemberContacts.Complete = 0)";

			// Runs after the filter change so the query reflects it.
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.SELECT, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.ORDERBY, this.daMain.SelectCommand.CommandText));

		}

		/// <summary>
		/// Custom-report path: the filter and order pass straight to the base, and the query is not
		/// rebuilt here.
		/// </summary>
		public rptIncidentsByUser(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public rptIncidentsByUser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraReports.UI.XRControlStyle OddTable = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle PageHeader = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle Default = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle Odd = new DevExpress.XtraReports.UI.XRControlStyle();
            DevExpress.XtraReports.UI.XRControlStyle GroupHeader = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.incidentListDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.ParentStyleUsing.UseFont = false;
            // 
            // xrTable1
            // 
            this.xrTable1.ParentStyleUsing.UseBackColor = false;
            this.xrTable1.ParentStyleUsing.UseBorders = false;
            this.xrTable1.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.ParentStyleUsing.UseFont = false;
            this.xrTableCell7.Text = "Category";
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.ParentStyleUsing.UseFont = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Employee", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // 
            // xrTable2
            // 
            this.xrTable2.ParentStyleUsing.UseBackColor = false;
            this.xrTable2.ParentStyleUsing.UseBorders = false;
            this.xrTable2.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.incidentListDS, "MemberContacts.Category", "")});
            this.xrTableCell10.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.ParentStyleUsing.UseFont = false;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.ParentStyleUsing.UseFont = false;
            // 
            // lblCategory
            // 
            this.lblCategory.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.incidentListDS, "MemberContacts.Employee", "")});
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
            // ReportHeader
            // 
            this.ReportHeader.ParentStyleUsing.UseFont = false;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.ParentStyleUsing.UseBorders = false;
            this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.lblReportTitle.ParentStyleUsing.UseFont = false;
            this.lblReportTitle.Text = "Incidents By Employee";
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
            // OddTable
            // 
            OddTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
            OddTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
            OddTable.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // PageHeader
            // 
            PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // Default
            // 
            Default.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // Odd
            // 
            Odd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            Odd.Font = new System.Drawing.Font("Tahoma", 10F);
            // 
            // GroupHeader
            // 
            GroupHeader.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            // 
            // StyleSheet
            // 
            this.StyleSheet.Add("OddTable", OddTable);
            this.StyleSheet.Add("PageHeader", PageHeader);
            this.StyleSheet.Add("Default", Default);
            this.StyleSheet.Add("Odd", Odd);
            this.StyleSheet.Add("GroupHeader", GroupHeader);
            // 
            // rptIncidentsByUser
            // 
            this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
            ((System.ComponentModel.ISupportInitialize)(this.incidentListDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
    }
}
