/*
 * Prints contact mailing labels on A4 sheets. Each Contacts row fills one fixed-size panel, with
 * the name above the address. The detail band lays these panels out in two columns, filling across
 * and then down. The data comes from a caller's DataSet merged into the report's own dsContacts,
 * whose Contacts table the labels and the report DataMember bind to. InitializeComponent must run
 * before the merge, because it creates dsContacts and its schema.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Evolution.Reports.BaseReports;

namespace Evolution.Reports.Contacts
{
	/// <summary>
	/// Summary description for rptContactAvery5162.
	/// </summary>
	public class rptContactAvery5162 : rptBaseReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.XRPanel xrPanel1;
		private DevExpress.XtraReports.UI.XRLabel lblAddress;
		private DevExpress.XtraReports.UI.XRLabel lblName;
		/// <summary>
		/// Merged rows show on the labels only if the caller's table is named Contacts, because the
		/// bindings use Contacts.Name and Contacts.Address.
		/// </summary>
		private System.Data.DataSet dsContacts;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcName;
		private System.Data.DataColumn dcAddress;
		private System.Data.DataColumn dcDivisionName;
		private System.Data.DataColumn dcDivisionAddress;
		private System.Data.DataTable Contacts;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public rptContactAvery5162(System.Data.DataSet ds)
			: base("rptContactAvery5162")
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

			// Merge the ds created in the parent report over the ds created
			// in the report.
			dsContacts.Merge(ds);
		}

		public rptContactAvery5162(Guid CustomReportID, System.Data.DataSet ds)
			: base(CustomReportID)
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

			dsContacts.Merge(ds);
		}

		/// <summary>
		/// Leaves dsContacts empty, so the report has no rows to print.
		/// </summary>
		public rptContactAvery5162()
			: base("rptContactAvery5162")
		{
			//
			// Required for Designer support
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
			// Base disposal runs whether or not managed components were released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRControlStyle Name1 = new DevExpress.XtraReports.UI.XRControlStyle();
			DevExpress.XtraReports.UI.XRControlStyle Address1 = new DevExpress.XtraReports.UI.XRControlStyle();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
			this.lblAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.dsContacts = new System.Data.DataSet();
			this.Contacts = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcName = new System.Data.DataColumn();
			this.dcAddress = new System.Data.DataColumn();
			this.dcDivisionName = new System.Data.DataColumn();
			this.dcDivisionAddress = new System.Data.DataColumn();
			this.lblName = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this.dsContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Contacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.xrPanel1});
			this.Detail.Dpi = 254F;
			this.Detail.Height = 339;
			this.Detail.MultiColumn.ColumnCount = 2;
			this.Detail.MultiColumn.ColumnSpacing = 48F;
			this.Detail.MultiColumn.ColumnWidth = 1010F;
			this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.AcrossThenDown;
			this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
			this.Detail.Name = "Detail";
			// 
			// xrPanel1
			// 
			this.xrPanel1.CanGrow = false;
			this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						  this.lblAddress,
																						  this.lblName});
			this.xrPanel1.Dpi = 254F;
			this.xrPanel1.Location = new System.Drawing.Point(0, 0);
			this.xrPanel1.Name = "xrPanel1";
			this.xrPanel1.ParentStyleUsing.UseBorders = false;
			this.xrPanel1.Size = new System.Drawing.Size(974, 339);
			// 
			// lblAddress
			// 
			this.lblAddress.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								new DevExpress.XtraReports.UI.XRBinding("Text", this.dsContacts, "Contacts.Address", "")});
			this.lblAddress.Dpi = 254F;
			this.lblAddress.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lblAddress.Location = new System.Drawing.Point(40, 61);
			this.lblAddress.Multiline = true;
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.ParentStyleUsing.UseFont = false;
			this.lblAddress.Size = new System.Drawing.Size(931, 53);
			this.lblAddress.Text = "lblAddress";
			// 
			// dsContacts
			// 
			this.dsContacts.DataSetName = "dsContacts";
			this.dsContacts.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsContacts.Tables.AddRange(new System.Data.DataTable[] {
																			this.Contacts});
			// 
			// Contacts
			// 
			this.Contacts.Columns.AddRange(new System.Data.DataColumn[] {
																			this.dcID,
																			this.dcName,
																			this.dcAddress,
																			this.dcDivisionName,
																			this.dcDivisionAddress});
			this.Contacts.TableName = "Contacts";
			// 
			// dcID
			// 
			this.dcID.Caption = "ID";
			this.dcID.ColumnName = "ID";
			this.dcID.DataType = typeof(Guid);
			// 
			// dcName
			// 
			this.dcName.Caption = "Name";
			this.dcName.ColumnName = "Name";
			// 
			// dcAddress
			// 
			this.dcAddress.Caption = "Address";
			this.dcAddress.ColumnName = "Address";
			// 
			// dcDivisionName
			// 
			this.dcDivisionName.Caption = "DivisionName";
			this.dcDivisionName.ColumnName = "DivisionName";
			// 
			// dcDivisionAddress
			// 
			this.dcDivisionAddress.Caption = "DivisionAddress";
			this.dcDivisionAddress.ColumnName = "DivisionAddress";
			// 
			// lblName
			// 
			this.lblName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							 new DevExpress.XtraReports.UI.XRBinding("Text", this.dsContacts, "Contacts.Name", "")});
			this.lblName.Dpi = 254F;
			this.lblName.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lblName.Location = new System.Drawing.Point(40, 19);
			this.lblName.Multiline = true;
			this.lblName.Name = "lblName";
			this.lblName.ParentStyleUsing.UseFont = false;
			this.lblName.Size = new System.Drawing.Size(931, 42);
			this.lblName.Text = "lblName";
			// 
			// rptContactAvery5162
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail});
			this.DataMember = "Contacts";
			this.DataSource = this.dsContacts;
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(41, 41, 211, 211);
			this.PageHeight = 2969;
			this.PageWidth = 2101;
			this.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
			Name1.BackColor = System.Drawing.Color.Transparent;
			Name1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			Address1.BackColor = System.Drawing.Color.Transparent;
			Address1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.StyleSheet.Add("Name", Name1);
			this.StyleSheet.Add("Address", Address1);
			this.Watermark.TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.Horizontal;
			((System.ComponentModel.ISupportInitialize)(this.dsContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Contacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
