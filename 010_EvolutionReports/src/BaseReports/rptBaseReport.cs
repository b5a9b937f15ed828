/*
 * A DevExpress report base class that opens a SQL connection from Program.ConnectionString and can
 * replace its designed layout with one stored in the CustomReports table. The Guid constructor
 * loads a layout by row ID. The string constructor loads one by template name and user division.
 * The parameterless constructor only opens the connection. When the connection string is empty,
 * every constructor returns early, so the connection stays closed and no layout is loaded.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraReports.UI;

namespace Evolution.Reports.BaseReports
{
	public class rptBaseReport : XtraReport
	{
		private System.ComponentModel.Container components = null;
		protected internal SqlConnection con;
		internal string SelectedTemplate = String.Empty;
		internal System.Guid CustomReportID = System.Guid.Empty;
		internal string Where = String.Empty;
		internal string OrderBy = String.Empty;

		public rptBaseReport(System.Guid CustomLayout)
		{
			InitializeComponent();

			// Returning here leaves con unopened and skips every query below.
			if (Program.ConnectionString == String.Empty) return;
			con.ConnectionString = Program.ConnectionString;
			con.Open();			

			// Reads the Report column of the CustomReports row whose ID is CustomLayout.
			byte[] bBuffer = (byte[]) SQLUtils.Value("CustomReports", "Report", CustomLayout);
			CustomReportID = CustomLayout;
			SelectedTemplate = SQLUtils.StringValue("CustomReports", "SelectedTemplate", CustomLayout);

			// A zero-length buffer means no stored layout, so the designed one stays in place.
			if (bBuffer.Length > 0)
			{	
				MemoryStream stmLayout = new MemoryStream(bBuffer);
				try
				{
					LoadState(stmLayout);
				}
				finally
				{
					// The finally block closes the stream even when LoadState throws.
					stmLayout.Close();
				}
			
			}
		}

		public rptBaseReport(string Name)
		{
			InitializeComponent();

			if (Program.ConnectionString == String.Empty) return;
			con.ConnectionString = Program.ConnectionString;
			con.Open();

			SelectedTemplate = Name;

			// Doubling single quotes keeps the values inside the SQL string literals, so O'Neil
			// becomes O''Neil; a null name is matched as an empty template.
			string safeName = (Name ?? String.Empty).Replace("'", "''");
			string safeDivision = Convert.ToString(User.CompanyDivisionID).Replace("'", "''");
			
			// A stored layout for this template and division is applied only when its Override
			// flag is set (the division's other custom reports of the template keep it clear).
			if (Caltanex.SQL.Utils.BoolValue("SELECT Override FROM CustomReports WHERE SelectedTemplate = '" + safeName + "' AND CompanyDivisionID = '" + safeDivision + "' AND Override = 1", con))
			{
				byte[] bBuffer = (byte[]) Caltanex.SQL.Utils.Value("SELECT Report FROM CustomReports WHERE SelectedTemplate = '" + safeName + "' AND CompanyDivisionID = '" + safeDivision + "' AND Override = 1", con);
				// Uses the same filter as the two queries above, so the ID comes from the override
				// row that matched.
				CustomReportID = (System.Guid) Caltanex.SQL.Utils.Value("SELECT ID FROM CustomReports WHERE SelectedTemplate = '" + safeName + "' AND CompanyDivisionID = '" + safeDivision + "' AND Override = 1", con);
			
				if (bBuffer.Length > 0)
				{	
					MemoryStream stmLayout = new MemoryStream(bBuffer);
					try
					{
						LoadState(stmLayout);
					}
					finally
					{
						stmLayout.Close();
					}
			
				}
			}
		}

		public rptBaseReport()
		{
			InitializeComponent();
			if (Program.ConnectionString == String.Empty) return;
			con.ConnectionString = Program.ConnectionString;
			con.Open();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// con is created in InitializeComponent, so it is not null here.
				con.Dispose();
				if (components != null) 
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
			this.con = new System.Data.SqlClient.SqlConnection();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=d" +
				"b-host.example;persist security info=False;initial catalog=Evolution";
			this.Margins = new System.Drawing.Printing.Margins(75, 75, 75, 25);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
