/*
 * Builds a work-order report grouped by worker in ascending order, with the group label bound to
 * Worker. The filtered constructor can narrow the filter to overdue, incomplete orders before
 * rebuilding the select command.
 */
using System;

namespace Evolution.Reports.WorkOrders
{
	public class rptWorkOrdersByUser : BaseReports.rptBaseWorkOrders
	{
		private System.ComponentModel.Container components = null;

		public rptWorkOrdersByUser(string Where, string FriendlyWhere, bool OverDue) : base("rptWorkOrdersByUser", Where, FriendlyWhere)
		{
			InitializeComponent();

			// See if we need to overide the where clause
			if(OverDue == true)
				this.Where = "(" + this.Where + ") AND " + "(MemberWorkOrders.DueDate <= " + "'" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today) + "' AND MemberWorkOrders.Complete = 0)";

			// An overdue filter now reads "(A OR B) AND (...)". The parentheses keep an OR in the
			// original filter from escaping the added AND. The result is placed between the kept
			// field list and order-by.
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(
				Common.SQLPart(SQLParts.FIELDS, daMain.SelectCommand.CommandText),
				this.Where, 
				string.Empty,
				Common.SQLPart(SQLParts.ORDERBY, daMain.SelectCommand.CommandText)
				);
		}


		public rptWorkOrdersByUser(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{	
			InitializeComponent();
		}

		public rptWorkOrdersByUser()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRControlStyle pageHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle defaultStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle oddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle groupHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			((System.ComponentModel.ISupportInitialize)(workOrdersDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.ParentStyleUsing.UseFont = false;
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("Worker", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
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
			// 
			// xrTable2
			// 
			this.xrTable2.ParentStyleUsing.UseBackColor = false;
			this.xrTable2.ParentStyleUsing.UseBorders = false;
			this.xrTable2.ParentStyleUsing.UseFont = false;
			// 
			// xrTableCell5
			// 
			this.xrTableCell5.ParentStyleUsing.UseFont = false;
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
			this.xrTableCell10.ParentStyleUsing.UseFont = false;
			// 
			// lblCategory
			// 
			this.lblCategory.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								 new DevExpress.XtraReports.UI.XRBinding("Text", workOrdersDS, "Worker", "")});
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
			pageHeaderStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// Default
			// 
			defaultStyle.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// Odd
			// 
			oddStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			oddStyle.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// GroupHeader
			// 
			groupHeaderStyle.Font = new System.Drawing.Font("Tahoma", 11F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.StyleSheet.Add("PageHeader", pageHeaderStyle);
			this.StyleSheet.Add("Default", defaultStyle);
			this.StyleSheet.Add("Odd", oddStyle);
			this.StyleSheet.Add("GroupHeader", groupHeaderStyle);
			// 
			// Watermark
			// 
			this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
			((System.ComponentModel.ISupportInitialize)(workOrdersDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
