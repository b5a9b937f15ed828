/*
 * Builds one titled section of an A/R aging sub-report. The constructor runs the subclass's query
 * into dtItems at once and binds the report to that table. It then lays out a header with the
 * title and captions, a detail row of bound labels and a footer summary. The four standard columns
 * come first and any extra columns follow; the subclasses only choose the title and the extras.
 */
namespace Evolution.Reports.Accounting.Subreports
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// One section of the A/R aging of a division: the items that the query returns (ItemDate, ItemNo, ItemName,
	/// ItemTotal and the given extra columns) under a title, with their count.
	/// </summary>
	public class srARAging : rptBaseReport
	{
		/// <summary>
		/// Filled once by the constructor and disposed with the report; every detail label binds to
		/// it.
		/// </summary>
		private DataTable dtItems = new DataTable("Items");

		protected srARAging(string Query, string Title, params string[] Columns)
		{
			// Fill opens the connection if it is closed; the explicit Close afterwards leaves it
			// closed either way.
			using (SqlDataAdapter da = new SqlDataAdapter(Query, con))
				da.Fill(dtItems);
			con.Close();
			DataSource = dtItems;
			Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			ReportHeaderBand header = new ReportHeaderBand();
			header.Height = 40;
			header.Controls.Add(Label(Title, null, string.Empty, 0, 0, 400, FontStyle.Bold));
			DetailBand detail = new DetailBand();
			detail.Height = 18;
			string[] captions = { "Date", "No", "Name", "Amount" }, names = { "ItemDate", "ItemNo", "ItemName", "ItemTotal" }, formats = { "{0:MMM/d/yyyy}", string.Empty, string.Empty, "{0:c}" };
			int left = 0;
			for (int i = 0; i < 4 + Columns.Length; i++)
			{
				string name = i < 4 ? names[i] : Columns[i - 4];
				// Extra captions drop the first four characters of the column name, so ItemType
				// shows as Type and ItemCheckNo as CheckNo. With two extras there are six columns,
				// at left 0, 115, 230, 345, 460 and 575.
				header.Controls.Add(Label(i < 4 ? captions[i] : name.Substring(4), null, string.Empty, left, 20, 110, FontStyle.Underline));
				detail.Controls.Add(Label(string.Empty, name, i < 4 ? formats[i] : string.Empty, left, 0, 110, FontStyle.Regular));
				left += 115;
			}
			ReportFooterBand footer = new ReportFooterBand();
			footer.Height = 25;
			XRLabel total = Label(string.Empty, null, string.Empty, 0, 0, 400, FontStyle.Bold);
			total.Summary = new XRSummary();
			total.Summary.FormatString = "{0} items";
			total.Summary.Running = SummaryRunning.Report;
			footer.Controls.Add(total);
			Bands.AddRange(new Band[] { header, detail, footer });
		}

		private XRLabel Label(string Text, string Column, string Format, int Left, int Top, int Width, FontStyle Style)
		{
			XRLabel label = new XRLabel();
			// The name joins the top with the column, or with the text when unbound: the caption
			// Date at top 20 is lbl20Date, and its detail label is lbl0ItemDate.
			label.Name = "lbl" + Top + (Column ?? Text);
			label.Text = Text;
			if (Column != null) label.DataBindings.Add("Text", dtItems, Column, Format);
			label.Font = new Font("Tahoma", 8F, Style);
			label.Location = new Point(Left, Top);
			label.Size = new Size(Width, 18);
			return label;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) dtItems.Dispose();
			base.Dispose(disposing);
		}
	}

	public class srARAgingInvoices : srARAging
	{
		public srARAgingInvoices(string Query) : base(Query, "Invoices") { }
	}

	public class srARAgingInvoiceAdjustments : srARAging
	{
		public srARAgingInvoiceAdjustments(string Query) : base(Query, "Invoice Adjustments", "ItemType", "ItemCheckNo") { }
	}

	/// <summary>
	/// Payments, or with Adjustments the adjustments made to payments.
	/// </summary>
	public class srARAgingPayments : srARAging
	{
		public srARAgingPayments(string Query, bool Adjustments) : base(Query, Adjustments ? "Payment Adjustments" : "Payments", "ItemType", "ItemCheckNo") { }
	}
}
