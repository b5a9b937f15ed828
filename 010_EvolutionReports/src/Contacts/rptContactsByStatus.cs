/*
 * Lists contacts grouped by Status in ascending order, built on a shared contact-list base report.
 * The filtering constructors narrow the filter passed to the base, then rewrite the data adapter's
 * select command to keep its select and order-by parts around the narrowed filter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Evolution.Reports.Contacts
{
	public class rptContactsByStatus : Evolution.Reports.BaseReports.rptBaseContactList
	{

		#region Constructors

		public rptContactsByStatus(string Where, string FriendlyWhere, bool New) : base("rptContactsByStatus", Where, FriendlyWhere)
		{
			InitializeComponent();

			// Each added clause wraps the current filter in parentheses so an OR inside it stays
			// bound; "A OR B" becomes "(A OR B) AND DateOfEntry >= '...'" with yesterday's date.
			if (New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today.AddDays(-1)) + "'";

			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.OrderBy, this.daMain.SelectCommand.CommandText));
		}

		public rptContactsByStatus(string Where, string FriendlyWhere, bool New, bool Active) : base("rptContactsByStatus", Where, FriendlyWhere)
		{
			InitializeComponent();

			if (New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today.AddDays(-1)) + "'";

			// Runs after the New clause, so both wrap in turn; false keeps only contacts that have
			// an InactivationDate.
			if (Active)
				this.Where = "(" + this.Where + ") AND InactivationDate IS NULL";
			else
				this.Where = "(" + this.Where + ") AND NOT InactivationDate IS NULL";

			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.OrderBy, this.daMain.SelectCommand.CommandText));
		}

		public rptContactsByStatus(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
		}

		public rptContactsByStatus()
		{
			InitializeComponent();
		}

		#endregion

		#region Destructors

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Groups rows on Status, binds the group caption to Members.Status, sets the title and
		/// registers four named styles.
		/// </summary>
		private void InitializeComponent()
		{
			XRControlStyle cs1 = new XRControlStyle(Color.White, SystemColors.ControlText, BorderSide.None, 1, new Font("Tahoma", 9.75F, FontStyle.Bold), SystemColors.ControlText, TextAlignment.TopLeft);
			XRControlStyle cs2 = new XRControlStyle(Color.White, SystemColors.ControlText, BorderSide.None, 1, new Font("Tahoma", 10F), SystemColors.ControlText, TextAlignment.TopLeft);
			XRControlStyle cs3 = new XRControlStyle(Color.FromArgb((byte) 224, (byte)224, (byte)224), SystemColors.ControlText, BorderSide.None, 1, new Font("Tahoma", 10F), SystemColors.ControlText, TextAlignment.TopLeft);
			XRControlStyle cs4 = new XRControlStyle(Color.White, SystemColors.ControlText, BorderSide.None, 1, new Font("Tahoma", 11F, FontStyle.Bold | FontStyle.Underline), SystemColors.ControlText, TextAlignment.TopLeft);
			((System.ComponentModel.ISupportInitialize)(this.contactsDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// ghCategory
			// 
			this.ghCategory.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								 new DevExpress.XtraReports.UI.GroupField("Status", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			// 
			// lblCategory
			// 
			this.lblCategory.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								  new DevExpress.XtraReports.UI.XRBinding("Text", this.contactsDS, "Members.Status")});
			this.lblCategory.ParentStyleUsing.UseBorders = false;
			this.lblCategory.ParentStyleUsing.UseFont = false;
			// 
			// gfCategory
			// 
			this.gfCategory.ParentStyleUsing.UseBorders = false;
			// 
			// lblTotal
			// 
			this.lblTotal.ParentStyleUsing.UseFont = false;
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.ParentStyleUsing.UseFont = false;
			// 
			// xrLabel1
			// 
			this.xrLabel1.ParentStyleUsing.UseBorders = false;
			this.xrLabel1.ParentStyleUsing.UseBorderWidth = false;
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			// 
			// Detail
			// 
			this.Detail.ParentStyleUsing.UseBorders = false;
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
			this.lblReportTitle.Text = "Contacts By Status";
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
			// cs1
			// 
			cs1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// cs2
			// 
			cs2.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// cs3
			// 
			cs3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			cs3.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// cs4
			// 
			cs4.Font = new System.Drawing.Font("Tahoma", 11F, ((FontStyle) ((FontStyle.Bold | FontStyle.Underline))));
			// 
			// rptContactsByStatus
			// 
			this.StyleSheet.Add("PageHeader", cs1);
			this.StyleSheet.Add("Default", cs2);
			this.StyleSheet.Add("Odd", cs3);
			this.StyleSheet.Add("GroupHeader", cs4);
			((System.ComponentModel.ISupportInitialize)(this.contactsDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

	}
}
