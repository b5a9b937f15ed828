/*
 * Lists contacts grouped by Territory in ascending order, built on a shared contact-list base
 * report. The filtering constructors can restrict the base filter to contacts entered since
 * yesterday and, in the four-argument form, to active or inactive ones, then rebuild the select
 * command from that filter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Evolution.Reports.Contacts
{
	public class rptContactsByTerritory : Evolution.Reports.BaseReports.rptBaseContactList
	{

		#region Constructors

		public rptContactsByTerritory(string Where, string FriendlyWhere, bool New) : base("rptContactsByTerritory", Where, FriendlyWhere)
		{
			InitializeComponent();

			if (New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today.AddDays(-1)) + "'";

			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.OrderBy, this.daMain.SelectCommand.CommandText));
		}

		public rptContactsByTerritory(string Where, string FriendlyWhere, bool New, bool Active) : base("rptContactsByTerritory", Where, FriendlyWhere)
		{
			InitializeComponent();

			if (New)
				this.Where = "(" + this.Where + ") AND DateOfEntry >= '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today.AddDays(-1)) + "'";

			if (Active)
				this.Where = "(" + this.Where + ") AND InactivationDate IS NULL";
			else
				this.Where = "(" + this.Where + ") AND NOT InactivationDate IS NULL";

			// Rebuilt only after every clause is added, so the query sees the final filter; the
			// third argument is passed empty.
			this.daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, this.daMain.SelectCommand.CommandText), this.Where, string.Empty, Common.SQLPart(SQLParts.OrderBy, this.daMain.SelectCommand.CommandText));
		}

		/// <summary>
		/// This constructor leaves the filter and order to the base and adds nothing to them.
		/// </summary>
		public rptContactsByTerritory(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			InitializeComponent();
		}

		public rptContactsByTerritory()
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
		/// Groups rows on Territory, binds the group caption to Members.Territory, sets the title
		/// and registers four named styles, "Odd" with a grey background.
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
																								 new DevExpress.XtraReports.UI.GroupField("Territory", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			// 
			// lblCategory
			// 
			this.lblCategory.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								  new DevExpress.XtraReports.UI.XRBinding("Text", this.contactsDS, "Members.Territory")});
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
			this.lblReportTitle.Text = "Contacts By Territory";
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
			// rptContactsByTerritory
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
