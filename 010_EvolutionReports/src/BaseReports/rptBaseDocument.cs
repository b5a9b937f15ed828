namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Data;
	using System.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;

	/// <summary>
	/// A printed document (invoice, quote, order...): the header of the division that issues it, its number and date,
	/// the contact it is for, one row per line and its totals. The query returns one row per line with the document's
	/// own columns (No, Date, DivisionID, Name, Address and the totals) on each; @ID is the document.
	/// </summary>
	public class rptBaseDocument : rptBaseList
	{
		protected DataTable dtLines = new DataTable("Lines");
		protected XRLabel lblNo;
		protected XRLabel lblDate;
		protected XRLabel lblName;
		private ReportFooterBand footer;

		public rptBaseDocument(string Name, Guid ID, string Title, string Query) : base(Name)
		{
			daMain.SelectCommand.CommandText = Query;
			daMain.SelectCommand.Parameters.AddWithValue("@ID", ID);
			daMain.Fill(dtLines);
			DataSource = dtLines;
			lblReportTitle.Text = Title;
			if (Value("DivisionID") is Guid)
				SetDivisionInfo((Guid)Value("DivisionID"));
			else
				SetCompanyInfo();
			int top = ReportHeader.Height + 10;
			lblNo = Text(Title + " #: " + Value("No"), 320, 40, 380);
			lblDate = Text(string.Format("Date: {0:MMM d, yyyy}", Value("Date")), 320, 60, 380);
			lblName = Text(Value("Name") + "\r\n" + Value("Address"), 0, top, 350);
			lblName.Multiline = true;
			lblName.Height = 80;
			ReportHeader.Height = lblName.Bottom + 10;
		}

		/// <summary>
		/// The value of a column of the document's first row, or DBNull when it has none.
		/// </summary>
		protected object Value(string Column)
		{
			return dtLines.Rows.Count > 0 && dtLines.Columns.Contains(Column) ? dtLines.Rows[0][Column] : DBNull.Value;
		}

		protected XRLabel Text(string Text, int Left, int Top, int Width)
		{
			XRLabel label = new XRLabel();
			label.Name = "lbl" + Left + "_" + Top;
			label.Text = Text;
			label.Font = new Font("Tahoma", 9F);
			label.Location = new Point(Left, Top);
			label.Size = new Size(Width, 18);
			ReportHeader.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// The usual lines: item, units, price and amount.
		/// </summary>
		protected void Lines()
		{
			Column("Item", "Item", string.Empty, 400);
			Column("Units", "Units", string.Empty, 100);
			Column("Price", "Price", "{0:c}", 100);
			Column("Amount", "Amount", "{0:c}", 100);
		}

		/// <summary>
		/// Adds a total under the lines.
		/// </summary>
		protected void Total(string Caption, object Amount)
		{
			if (footer == null) footer = Footer();
			XRLabel caption = Label(footer, null, string.Empty, 400, 150);
			caption.Text = Caption;
			XRLabel amount = Label(footer, null, string.Empty, 550, 150);
			amount.Text = string.Format("{0:c}", Amount);
			amount.TextAlignment = TextAlignment.TopRight;
			caption.Top = amount.Top = footer.Height - 24;
			footer.Height += 20;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) dtLines.Dispose();
			base.Dispose(disposing);
		}
	}
}
