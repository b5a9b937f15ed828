/*
 * Builds an allocated-inventory report on the inherited base layout. It groups detail rows by
 * ContactName in ascending order and binds the group label to the contact's name. Each constructor
 * runs the base constructor first and then InitializeComponent, so the settings made here override
 * the inherited controls.
 */
namespace Evolution.Reports.Products 
{
	/// <summary>
	/// Inventory allocated items, grouped by contact.
	/// </summary>
	public class rptInventoryAllocatedByContact : Evolution.Reports.BaseReports.rptBaseInventoryAllocated 
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Passes this report's own name to the base, along with the caller's filter and its
		/// readable form.
		/// </summary>
		public rptInventoryAllocatedByContact(string Where, string FriendlyWhere): base("rptInventoryAllocatedByContact", Where, FriendlyWhere) 
		{
			InitializeComponent();
		}

		public rptInventoryAllocatedByContact(System.Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere): base(CustomReportID, Where, OrderBy, FriendlyWhere) 
		{
			InitializeComponent();
		}

		public rptInventoryAllocatedByContact() 
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRControlStyle oddTable = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle pageHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle defaultStyle = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle odd = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle groupHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle defaultTable = new DevExpress.XtraReports.UI.XRControlStyle();
			((System.ComponentModel.ISupportInitialize)(this.productsDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.ParentStyleUsing.UseFont = false;
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								 new DevExpress.XtraReports.UI.GroupField("ContactName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
			// 
			// lblCategory
			// 
			this.lblCategory.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								 new DevExpress.XtraReports.UI.XRBinding("Text", this.productsDS, "InventoryAllocated.ContactName", "")});
			this.lblCategory.ParentStyleUsing.UseBorders = false;
			this.lblCategory.ParentStyleUsing.UseFont = false;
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
			this.xrTableCell1.Text = "Product";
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
			this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								 new DevExpress.XtraReports.UI.XRBinding("Text", this.productsDS, "InventoryAllocated.ProductName", "")});
			this.xrTableCell5.ParentStyleUsing.UseFont = false;
			this.xrTableCell5.Text = "Category";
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
			// xrTable3
			// 
			this.xrTable3.ParentStyleUsing.UseBackColor = false;
			this.xrTable3.ParentStyleUsing.UseBorders = false;
			this.xrTable3.ParentStyleUsing.UseFont = false;
			// 
			// xrTableCell11
			// 
			this.xrTableCell11.ParentStyleUsing.UseBorders = false;
			this.xrTableCell11.ParentStyleUsing.UseFont = false;
			// 
			// xrTableCell14
			// 
			this.xrTableCell14.ParentStyleUsing.UseBorders = false;
			this.xrTableCell14.ParentStyleUsing.UseFont = false;
			// 
			// xrTableCell15
			// 
			this.xrTableCell15.ParentStyleUsing.UseBorders = false;
			this.xrTableCell15.ParentStyleUsing.UseFont = false;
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
			this.lblReportTitle.Text = "Inventory - Allocated Items";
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
			oddTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			oddTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
			oddTable.Font = new System.Drawing.Font("Tahoma", 8F);
			// 
			// PageHeader
			// 
			pageHeader.BackColor = System.Drawing.Color.Transparent;
			pageHeader.Font = new System.Drawing.Font("Tahoma", (float)9.75, System.Drawing.FontStyle.Bold);
			// 
			// Default
			// 
			defaultStyle.BackColor = System.Drawing.Color.Transparent;
			defaultStyle.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// Odd
			// 
			odd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			odd.Font = new System.Drawing.Font("Tahoma", 10F);
			// 
			// GroupHeader
			// 
			groupHeader.BackColor = System.Drawing.Color.Transparent;
			groupHeader.Font = new System.Drawing.Font("Tahoma", (float)11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			// 
			// DefaultTable
			// 
			defaultTable.BackColor = System.Drawing.Color.Transparent;
			defaultTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
			defaultTable.Font = new System.Drawing.Font("Tahoma", 8F);
			// 
			// rptInventoryAllocatedByContact
			// 
			this.StyleSheet.Add("OddTable", oddTable);
			this.StyleSheet.Add("PageHeader", pageHeader);
			this.StyleSheet.Add("Default", defaultStyle);
			this.StyleSheet.Add("Odd", odd);
			this.StyleSheet.Add("GroupHeader", groupHeader);
			this.StyleSheet.Add("DefaultTable", defaultTable);
			this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
			((System.ComponentModel.ISupportInitialize)(this.productsDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
