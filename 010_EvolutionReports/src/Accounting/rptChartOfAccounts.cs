/*
 * Prints a chart of accounts from rows merged into its own "Accounts" table. Rows are grouped by
 * DivisionName as the outer group and NumericType as the inner group, each sorted ascending, and
 * the group headers show the division and the type text. Each detail row shows the account number,
 * name, type, opening date, opening balance and current balance. A zero-height division footer
 * forces a page break after each division.
 */
namespace Evolution.Reports.Accounting
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;

	public class rptChartOfAccounts : rptBaseReportLayout
	{
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.XRTable xrTable1;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
		/// <summary>
		/// Shows the Balance column in currency format, right-aligned under the "Current Balance"
		/// heading.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableCell tcCurrentBalance;
		private System.Data.DataSet dsAccounts;
		private System.Data.DataTable dtAccounts;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcName;
		private System.Data.DataColumn dcAccountNo;
		private System.Data.DataColumn dcOpenDate;
		private System.Data.DataColumn dcOpenBalance;
		private System.Data.DataColumn dcBalance;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private System.Data.DataColumn dcDivisionName;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
		private DevExpress.XtraReports.UI.XRLabel xrLabel2;
		/// <summary>
		/// Inner grouping key: its ascending sort orders the type groups, while the Type column
		/// supplies the label shown for each group.
		/// </summary>
		private System.Data.DataColumn dcNumericType;
		private DevExpress.XtraReports.UI.XRTable xrTable2;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
		private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
		private DevExpress.XtraReports.UI.XRLabel lblAsOf;
		private DevExpress.XtraReports.UI.XRLabel lblFilterInfo;
		private System.Data.DataColumn dcHeader;
		private System.Data.DataColumn dcType;
		///<summary>
		/// Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The base constructor gets the report name before the layout is built.
		/// </summary>
		public rptChartOfAccounts(string strFriendlyWhere, DataSet ds, DateTime dtAsOf)	: base("rptChartOfAccounts")
		{
			InitializeComponent();
			SetCompanyInfo();
			lblFilterInfo.Text = strFriendlyWhere;
			// The as-of date prints as an abbreviated month, an unpadded day and a four-digit
			// year, using the current culture's month names.
			lblAsOf.Text = dtAsOf.ToString("MMM/d/yyyy");
			//copy the data into the data tables
			dsAccounts.Merge(ds);
		}

		/// <summary>
		/// Sets up the layout and company details but merges no rows into dsAccounts.
		/// </summary>
		public rptChartOfAccounts(System.Guid CustomReportID, string Where, string OrderBy)
			: base(CustomReportID)
		{
			InitializeComponent();
			SetCompanyInfo();
		}

		/// <summary>
		/// Builds the layout only, without company details or data.
		/// </summary>
		public rptChartOfAccounts()
		{
			InitializeComponent();
		}

		///<summary> 
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true.
			if( disposing )
			{
				if(components != null)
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
			DevExpress.XtraReports.UI.XRControlStyle OddTable = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle PageHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle Default = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle Odd = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle GroupHeader = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle DefaultTable = new DevExpress.XtraReports.UI.XRControlStyle();
			GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			xrTable2 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			dsAccounts = new System.Data.DataSet();
			dtAccounts = new System.Data.DataTable();
			dcID = new System.Data.DataColumn();
			dcName = new System.Data.DataColumn();
			dcAccountNo = new System.Data.DataColumn();
			dcOpenDate = new System.Data.DataColumn();
			dcOpenBalance = new System.Data.DataColumn();
			dcBalance = new System.Data.DataColumn();
			dcType = new System.Data.DataColumn();
			dcDivisionName = new System.Data.DataColumn();
			dcNumericType = new System.Data.DataColumn();
			dcHeader = new System.Data.DataColumn();
			xrTable1 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
			tcCurrentBalance = new DevExpress.XtraReports.UI.XRTableCell();
			GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
			lblAsOf = new DevExpress.XtraReports.UI.XRLabel();
			lblFilterInfo = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dsAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																					xrTable1});
			Detail.Height = 21;
			// 
			// ReportHeader
			// 
			ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						 lblFilterInfo,
																						 lblAsOf});
			ReportHeader.ParentStyleUsing.UseFont = false;
			// 
			// lblReportTitle
			// 
			lblReportTitle.ParentStyleUsing.UseBorders = false;
			lblReportTitle.ParentStyleUsing.UseBorderWidth = false;
			lblReportTitle.ParentStyleUsing.UseFont = false;
			lblReportTitle.Text = "Chart of Accounts";
			// 
			// lblCompanyName
			// 
			lblCompanyName.ParentStyleUsing.UseFont = false;
			// 
			// lblCompanyAddress
			// 
			lblCompanyAddress.ParentStyleUsing.UseFont = false;
			// 
			// lblCompanyPhone
			// 
			lblCompanyPhone.ParentStyleUsing.UseFont = false;
			// 
			// lblPrintedOn
			// 
			lblPrintedOn.ParentStyleUsing.UseFont = false;
			// 
			// lblPrintedBy
			// 
			lblPrintedBy.ParentStyleUsing.UseFont = false;
			// 
			// GroupHeader1
			// 
			GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						 xrTable2,
																						 xrLabel1});
			GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																							  new DevExpress.XtraReports.UI.GroupField("NumericType", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			GroupHeader1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
			GroupHeader1.Height = 51;
			GroupHeader1.Name = "GroupHeader1";
			// 
			// xrTable2
			// 
			xrTable2.BackColor = System.Drawing.Color.Gainsboro;
			xrTable2.Borders = (DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top);
			xrTable2.Location = new System.Drawing.Point(0, 30);
			xrTable2.Name = "xrTable2";
			xrTable2.ParentStyleUsing.UseBackColor = false;
			xrTable2.ParentStyleUsing.UseBorders = false;
			xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
																				   xrTableRow2});
			xrTable2.Size = new System.Drawing.Size(700, 21);
			// 
			// xrTableRow2
			// 
			xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
																					   xrTableCell1,
																					   xrTableCell7,
																					   xrTableCell8,
																					   xrTableCell9,
																					   xrTableCell10,
																					   xrTableCell11});
			xrTableRow2.Name = "xrTableRow2";
			xrTableRow2.Size = new System.Drawing.Size(700, 21);
			// 
			// xrTableCell1
			// 
			xrTableCell1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell1.Location = new System.Drawing.Point(0, 0);
			xrTableCell1.Name = "xrTableCell1";
			xrTableCell1.ParentStyleUsing.UseFont = false;
			xrTableCell1.Size = new System.Drawing.Size(100, 21);
			xrTableCell1.Text = "Account #";
			// 
			// xrTableCell7
			// 
			xrTableCell7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell7.Location = new System.Drawing.Point(100, 0);
			xrTableCell7.Name = "xrTableCell7";
			xrTableCell7.ParentStyleUsing.UseFont = false;
			xrTableCell7.Size = new System.Drawing.Size(212, 21);
			xrTableCell7.Text = "Account Name";
			// 
			// xrTableCell8
			// 
			xrTableCell8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell8.Location = new System.Drawing.Point(312, 0);
			xrTableCell8.Name = "xrTableCell8";
			xrTableCell8.ParentStyleUsing.UseFont = false;
			xrTableCell8.Size = new System.Drawing.Size(71, 21);
			xrTableCell8.Text = "Type";
			// 
			// xrTableCell9
			// 
			xrTableCell9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell9.Location = new System.Drawing.Point(383, 0);
			xrTableCell9.Name = "xrTableCell9";
			xrTableCell9.ParentStyleUsing.UseFont = false;
			xrTableCell9.Size = new System.Drawing.Size(84, 21);
			xrTableCell9.Text = "Opening Date";
			xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrTableCell10
			// 
			xrTableCell10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell10.Location = new System.Drawing.Point(467, 0);
			xrTableCell10.Name = "xrTableCell10";
			xrTableCell10.ParentStyleUsing.UseFont = false;
			xrTableCell10.Size = new System.Drawing.Size(117, 21);
			xrTableCell10.Text = "Opening Balance";
			xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrTableCell11
			// 
			xrTableCell11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			xrTableCell11.Location = new System.Drawing.Point(584, 0);
			xrTableCell11.Name = "xrTableCell11";
			xrTableCell11.ParentStyleUsing.UseFont = false;
			xrTableCell11.Size = new System.Drawing.Size(116, 21);
			xrTableCell11.Text = "Current Balance";
			xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrLabel1
			// 
			xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																						 new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.Type")});
			xrLabel1.Location = new System.Drawing.Point(0, 7);
			xrLabel1.Name = "xrLabel1";
			xrLabel1.Size = new System.Drawing.Size(327, 25);
			xrLabel1.StyleName = "GroupHeader";
			xrLabel1.Text = "xrLabel1";
			// 
			// dsAccounts
			// 
			dsAccounts.DataSetName = "dsAccounts";
			dsAccounts.Locale = new System.Globalization.CultureInfo("en-CA");
			dsAccounts.Tables.AddRange(new System.Data.DataTable[] {
																	   dtAccounts});
			// 
			// dtAccounts
			// 
			dtAccounts.Columns.AddRange(new System.Data.DataColumn[] {
																		 dcID,
																		 dcName,
																		 dcAccountNo,
																		 dcOpenDate,
																		 dcOpenBalance,
																		 dcBalance,
																		 dcType,
																		 dcDivisionName,
																		 dcNumericType,
																		 dcHeader});
			dtAccounts.TableName = "Accounts";
			// 
			// dcID
			// 
			dcID.Caption = "ID";
			dcID.ColumnName = "ID";
			dcID.DataType = typeof(System.Guid);
			// 
			// dcName
			// 
			dcName.Caption = "Name";
			dcName.ColumnName = "Name";
			dcName.MaxLength = 50;
			// 
			// dcAccountNo
			// 
			dcAccountNo.Caption = "AccountNo";
			dcAccountNo.ColumnName = "AccountNo";
			dcAccountNo.MaxLength = 30;
			// 
			// dcOpenDate
			// 
			dcOpenDate.Caption = "OpenDate";
			dcOpenDate.ColumnName = "OpenDate";
			dcOpenDate.DataType = typeof(System.DateTime);
			// 
			// dcOpenBalance
			// 
			dcOpenBalance.Caption = "OpenBalance";
			dcOpenBalance.ColumnName = "OpenBalance";
			dcOpenBalance.DataType = typeof(decimal);
			// 
			// dcBalance
			// 
			dcBalance.Caption = "Balance";
			dcBalance.ColumnName = "Balance";
			dcBalance.DataType = typeof(decimal);
			// 
			// dcType
			// 
			dcType.Caption = "Type";
			dcType.ColumnName = "Type";
			dcType.MaxLength = 100;
			// 
			// dcDivisionName
			// 
			dcDivisionName.Caption = "DivisionName";
			dcDivisionName.ColumnName = "DivisionName";
			dcDivisionName.MaxLength = 200;
			// 
			// dcNumericType
			// 
			dcNumericType.Caption = "NumericType";
			dcNumericType.ColumnName = "NumericType";
			dcNumericType.DataType = typeof(System.Int32);
			// 
			// dcHeader
			// 
			dcHeader.Caption = "Header";
			dcHeader.ColumnName = "Header";
			dcHeader.DataType = typeof(System.Boolean);
			// 
			// xrTable1
			// 
			xrTable1.Location = new System.Drawing.Point(0, 0);
			xrTable1.Name = "xrTable1";
			xrTable1.OddStyleName = "OddTable";
			xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
																				   xrTableRow1});
			xrTable1.Size = new System.Drawing.Size(700, 21);
			xrTable1.StyleName = "DefaultTable";
			// 
			// xrTableRow1
			// 
			xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
																					   xrTableCell2,
																					   xrTableCell3,
																					   xrTableCell4,
																					   xrTableCell5,
																					   xrTableCell6,
																					   tcCurrentBalance});
			xrTableRow1.Name = "xrTableRow1";
			xrTableRow1.Size = new System.Drawing.Size(700, 21);
			// 
			// xrTableCell2
			// 
			xrTableCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							 new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.AccountNo")});
			xrTableCell2.Location = new System.Drawing.Point(0, 0);
			xrTableCell2.Name = "xrTableCell2";
			xrTableCell2.Size = new System.Drawing.Size(100, 21);
			xrTableCell2.Text = "xrTableCell2";
			// 
			// xrTableCell3
			// 
			xrTableCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.Name")});
			xrTableCell3.Location = new System.Drawing.Point(100, 0);
			xrTableCell3.Name = "xrTableCell3";
			xrTableCell3.Size = new System.Drawing.Size(212, 21);
			xrTableCell3.Text = "xrTableCell3";
			// 
			// xrTableCell4
			// 
			xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.Type")});
			xrTableCell4.Location = new System.Drawing.Point(312, 0);
			xrTableCell4.Name = "xrTableCell4";
			xrTableCell4.Size = new System.Drawing.Size(71, 21);
			xrTableCell4.Text = "xrTableCell4";
			// 
			// xrTableCell5
			// 
			xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.OpenDate", "{0:MMM dd, yyyy}")});
			xrTableCell5.Location = new System.Drawing.Point(383, 0);
			xrTableCell5.Name = "xrTableCell5";
			xrTableCell5.Size = new System.Drawing.Size(84, 21);
			xrTableCell5.Text = "xrTableCell5";
			xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrTableCell6
			// 
			xrTableCell6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.OpenBalance", "{0:c}")});
			xrTableCell6.Location = new System.Drawing.Point(467, 0);
			xrTableCell6.Name = "xrTableCell6";
			xrTableCell6.Size = new System.Drawing.Size(117, 21);
			xrTableCell6.Text = "xrTableCell6";
			xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// tcCurrentBalance
			// 
			tcCurrentBalance.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								 new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.Balance", "{0:c}")});
			tcCurrentBalance.Location = new System.Drawing.Point(584, 0);
			tcCurrentBalance.Name = "tcCurrentBalance";
			tcCurrentBalance.Size = new System.Drawing.Size(116, 21);
			tcCurrentBalance.Text = "tcCurrentBalance";
			tcCurrentBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// GroupHeader2
			// 
			GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						 xrLabel2});
			GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																							  new DevExpress.XtraReports.UI.GroupField("DivisionName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			GroupHeader2.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
			GroupHeader2.Height = 29;
			GroupHeader2.Level = 1;
			GroupHeader2.Name = "GroupHeader2";
			// 
			// xrLabel2
			// 
			xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																						 new DevExpress.XtraReports.UI.XRBinding("Text", dsAccounts, "Accounts.DivisionName")});
			xrLabel2.Location = new System.Drawing.Point(0, 4);
			xrLabel2.Name = "xrLabel2";
			xrLabel2.Size = new System.Drawing.Size(327, 25);
			xrLabel2.StyleName = "GroupHeader";
			xrLabel2.Text = "xrLabel1";
			// 
			// GroupFooter2
			// 
			GroupFooter2.Height = 0;
			GroupFooter2.Level = 1;
			GroupFooter2.Name = "GroupFooter2";
			GroupFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
			// 
			// lblAsOf
			// 
			lblAsOf.Location = new System.Drawing.Point(557, 29);
			lblAsOf.Name = "lblAsOf";
			lblAsOf.Size = new System.Drawing.Size(142, 17);
			lblAsOf.StyleName = "Default";
			lblAsOf.Text = "lblAsOf";
			lblAsOf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblFilterInfo
			// 
			lblFilterInfo.Font = new System.Drawing.Font("Tahoma", 8F);
			lblFilterInfo.Location = new System.Drawing.Point(319, 48);
			lblFilterInfo.Name = "lblFilterInfo";
			lblFilterInfo.ParentStyleUsing.UseFont = false;
			lblFilterInfo.Size = new System.Drawing.Size(380, 58);
			lblFilterInfo.Text = "lblFilterInfo";
			lblFilterInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// rptChartOfAccounts
			// 
			Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																	GroupHeader1,
																	GroupHeader2,
																	GroupFooter2});
			DataSource = dsAccounts;
			OddTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(244)));
			OddTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
			OddTable.Font = new System.Drawing.Font("Tahoma", 8F);
			PageHeader.BackColor = System.Drawing.Color.Transparent;
			PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			Default.BackColor = System.Drawing.Color.Transparent;
			Default.Font = new System.Drawing.Font("Tahoma", 10F);
			Odd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			Odd.Font = new System.Drawing.Font("Tahoma", 10F);
			GroupHeader.BackColor = System.Drawing.Color.Transparent;
			GroupHeader.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			DefaultTable.BackColor = System.Drawing.Color.Transparent;
			DefaultTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
			DefaultTable.Font = new System.Drawing.Font("Tahoma", 8F);
			StyleSheet.Add("OddTable", OddTable);
			StyleSheet.Add("PageHeader", PageHeader);
			StyleSheet.Add("Default", Default);
			StyleSheet.Add("Odd", Odd);
			StyleSheet.Add("GroupHeader", GroupHeader);
			StyleSheet.Add("DefaultTable", DefaultTable);
			Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
			((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dsAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
