/*
 * Prints one No. 10 envelope per contact, because the detail band forces a page break before each
 * row. Two labels rotated 270 degrees print the recipient's Address and, as the return address,
 * the DivisionAddress. Rows come from the caller's DataSet, merged into dsContacts after
 * InitializeComponent builds its Contacts schema. With no rows nothing prints, since
 * PrintOnEmptyDataSource is off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Evolution.Reports.BaseReports;

namespace Evolution.Reports.Contacts
{
	/// <summary>
	/// Summary description for rptContactEnvelopeSize10.
	/// </summary>
	public class rptContactEnvelopeSize10 : rptBaseReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.XRLabel lblAddress;
		private DevExpress.XtraReports.UI.XRLabel lblReturnAddress;
		/// <summary>
		/// Merged rows reach the labels only if the caller's table is named Contacts.
		/// </summary>
		private System.Data.DataSet dsContacts;
		private System.Data.DataTable Contacts;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcName;
		private System.Data.DataColumn dcAddress;
		private System.Data.DataColumn dcDivisionName;
		private System.Data.DataColumn dcDivisionAddress;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public rptContactEnvelopeSize10(Guid CustomReportID, System.Data.DataSet ds)
			: base(CustomReportID)
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

			dsContacts.Merge(ds);
		}

		public rptContactEnvelopeSize10(System.Data.DataSet ds)
			: base("rptContactEnvelopeSize10")
		{
			//
			// Required for Designer support
			//
			InitializeComponent();

			dsContacts.Merge(ds);
		}

		/// <summary>
		/// Calls the base parameterless constructor, unlike the other two, and leaves dsContacts
		/// empty.
		/// </summary>
		public rptContactEnvelopeSize10()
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblReturnAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.dsContacts = new System.Data.DataSet();
			this.Contacts = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcName = new System.Data.DataColumn();
			this.dcAddress = new System.Data.DataColumn();
			this.dcDivisionName = new System.Data.DataColumn();
			this.dcDivisionAddress = new System.Data.DataColumn();
			this.lblAddress = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this.dsContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Contacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.lblReturnAddress,
																						this.lblAddress});
			this.Detail.Height = 800;
			this.Detail.Name = "Detail";
			this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
			this.Detail.PrintOnEmptyDataSource = false;
			// 
			// lblReturnAddress
			// 
			this.lblReturnAddress.Angle = 270F;
			this.lblReturnAddress.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																									   new DevExpress.XtraReports.UI.XRBinding("Text", this.dsContacts, "Contacts.DivisionAddress", "")});
			this.lblReturnAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblReturnAddress.Location = new System.Drawing.Point(164, 0);
			this.lblReturnAddress.Multiline = true;
			this.lblReturnAddress.Name = "lblReturnAddress";
			this.lblReturnAddress.ParentStyleUsing.UseFont = false;
			this.lblReturnAddress.Size = new System.Drawing.Size(114, 259);
			this.lblReturnAddress.StyleName = "Name";
			this.lblReturnAddress.Text = "lblReturnAddress";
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
			// lblAddress
			// 
			this.lblAddress.Angle = 270F;
			this.lblAddress.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								new DevExpress.XtraReports.UI.XRBinding("Text", this.dsContacts, "Contacts.Address", "")});
			this.lblAddress.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.lblAddress.Location = new System.Drawing.Point(94, 283);
			this.lblAddress.Multiline = true;
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.ParentStyleUsing.UseFont = false;
			this.lblAddress.Size = new System.Drawing.Size(140, 308);
			this.lblAddress.StyleName = "Name";
			this.lblAddress.Text = "lblAddress";
			// 
			// rptContactEnvelopeSize10
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail});
			this.DataMember = "Contacts";
			this.DataSource = this.dsContacts;
			this.Margins = new System.Drawing.Printing.Margins(78, 50, 50, 50);
			this.PageHeight = 950;
			this.PageWidth = 412;
			this.PaperKind = System.Drawing.Printing.PaperKind.Number10Envelope;
			((System.ComponentModel.ISupportInitialize)(this.dsContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Contacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
