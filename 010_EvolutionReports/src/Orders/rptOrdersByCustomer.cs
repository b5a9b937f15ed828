/*
 * Builds the orders-by-customer report on top of the base order-list report. Each constructor runs
 * the designer setup first. The filtering constructors then rewrite the filter so category and
 * territory conditions use the member's own columns. The first constructor also rebuilds the
 * adapter's select query around that filter.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using System.Data;
using Evolution.Reports.BaseReports;

#endregion

namespace Evolution.Reports.Orders
{
	/// <summary>
	/// Summary description for rptOrdersByCustomer.
	/// </summary>
	public class rptOrdersByCustomer : Evolution.Reports.BaseReports.rptBaseOrderList
	{
		private System.ComponentModel.Container components = null;

		public rptOrdersByCustomer(string Where, string FriendlyWhere, bool OverDue) : base("rptOrdersByCustomer", Where, FriendlyWhere)
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
			// Replace swaps every exact, case-sensitive occurrence in the filter the base
			// constructor stored.
			this.Where = this.Where.Replace("Categories.ID", "Members.CategoryID");
			this.Where = this.Where.Replace("Territories.ID", "Members.TerritoryID");
			// The parentheses keep an OR in the original filter from escaping the added status
			// condition.
			if(OverDue) this.Where = "(" + this.Where + ") AND (MemberOrders.Status <> 6)";
			// Keeps the existing column list and ORDER BY, inserts the rewritten filter, and
			// passes an empty grouping part.
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Columns, daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.Order, daMain.SelectCommand.CommandText));
		}

		/// <summary>
		/// Unlike the other filtering constructor, this one rewrites the filter but leaves the
		/// select command unchanged.
		/// </summary>
		public rptOrdersByCustomer(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
			this.Where = this.Where.Replace("Categories.ID", "Members.CategoryID");
			this.Where = this.Where.Replace("Territories.ID", "Members.TerritoryID");
		}

		public rptOrdersByCustomer()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			DevExpress.XtraReports.UI.XRControlStyle oddTableStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle pageHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle defaultStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle oddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle groupHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle defaultTableStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			((System.ComponentModel.ISupportInitialize)(this.ordersListDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.lblFilterInfo.ParentStyleUsing.UseFont = false;
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("Customer", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.lblCustomer.ParentStyleUsing.UseBorders = false;
			this.lblCustomer.ParentStyleUsing.UseFont = false;
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.lblTotal.ParentStyleUsing.UseFont = false;
			this.xrLabel3.ParentStyleUsing.UseBorders = false;
			this.xrLabel3.ParentStyleUsing.UseBorderWidth = false;
			this.xrLabel3.ParentStyleUsing.UseFont = false;
			this.xrLabel2.ParentStyleUsing.UseBorders = false;
			this.xrLabel2.ParentStyleUsing.UseBorderWidth = false;
			this.xrLabel2.ParentStyleUsing.UseFont = false;
			this.ReportHeader.ParentStyleUsing.UseFont = false;
			this.lblReportTitle.ParentStyleUsing.UseBorders = false;
			this.lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
			this.lblReportTitle.ParentStyleUsing.UseFont = false;
			this.lblReportTitle.Text = "Orders By Customer";
			this.lblCompanyName.ParentStyleUsing.UseFont = false;
			this.lblCompanyAddress.ParentStyleUsing.UseFont = false;
			this.lblCompanyPhone.ParentStyleUsing.UseFont = false;
			this.lblPrintedOn.ParentStyleUsing.UseFont = false;
			this.lblPrintedBy.ParentStyleUsing.UseFont = false;
			// 
			// OddTable
			// 
			oddTableStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			oddTableStyle.Borders = DevExpress.XtraPrinting.BorderSide.All;
			oddTableStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			// 
			// PageHeader
			// 
			pageHeaderStyle.BackColor = System.Drawing.Color.Transparent;
			pageHeaderStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// Default
			// 
			defaultStyle.BackColor = System.Drawing.Color.Transparent;
			defaultStyle.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// Odd
			// 
			oddStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			oddStyle.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// GroupHeader
			// 
			groupHeaderStyle.BackColor = System.Drawing.Color.Transparent;
			groupHeaderStyle.Font = new System.Drawing.Font("Tahoma", 11F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
			// 
			// DefaultTable
			// 
			defaultTableStyle.BackColor = System.Drawing.Color.Transparent;
			defaultTableStyle.Borders = DevExpress.XtraPrinting.BorderSide.All;
			defaultTableStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.StyleSheet.Add("OddTable", oddTableStyle);
			this.StyleSheet.Add("PageHeader", pageHeaderStyle);
			this.StyleSheet.Add("Default", defaultStyle);
			this.StyleSheet.Add("Odd", oddStyle);
			this.StyleSheet.Add("GroupHeader", groupHeaderStyle);
			this.StyleSheet.Add("DefaultTable", defaultTableStyle);
			// 
			// Watermark
			// 
			this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
			((System.ComponentModel.ISupportInitialize)(this.ordersListDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
