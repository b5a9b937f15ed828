namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;

	/// <summary>
	/// Shared base of the list reports: the data adapter on the report's connection, the filter label, and the
	/// pieces their layouts are built from (column tables, group bands, row counts).
	/// </summary>
	public class rptBaseList : rptBaseReportLayout
	{
		protected internal SqlDataAdapter daMain;
		protected XRLabel lblFilterInfo;
		private int made;
		private XRTable captionTable;
		private XRTable cellTable;
		private XRTableRow captions;
		private XRTableRow cells;

		public rptBaseList(string Name) : base(Name)
		{
			InitializeComponent();
		}

		public rptBaseList(Guid CustomLayout) : base(CustomLayout)
		{
			InitializeComponent();
		}

		public rptBaseList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds the caller's filter to the query's own WHERE and, when OrderBy is given, replaces its ORDER BY; shows the
		/// friendly filter and the company header.
		/// </summary>
		protected void Filter(string strWhere, string strOrderBy, string strFriendlyWhere)
		{
			string sql = daMain.SelectCommand.CommandText;
			daMain.SelectCommand.CommandText = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Columns, sql), Common.AppendToWhere(Common.SQLPart(SQLParts.Where, sql), strWhere, false), Common.SQLPart(SQLParts.GroupBy, sql), strOrderBy == null ? Common.SQLPart(SQLParts.OrderBy, sql) : strOrderBy);
			lblFilterInfo.Text = strFriendlyWhere;
			Where = strWhere;
			SetCompanyInfo();
		}

		/// <summary>
		/// The report reads Table of the data set through daMain, with this query.
		/// </summary>
		protected void SetQuery(DataSet ds, string Table, string Sql)
		{
			daMain.SelectCommand.CommandText = Sql;
			daMain.TableMappings.Add("Table", Table);
			DataAdapter = daMain;
			DataMember = Table;
			DataSource = ds;
		}

		/// <summary>
		/// The report shows this table of the data set (made by a report helper), under the friendly filter and the
		/// company header.
		/// </summary>
		protected void SetData(DataSet ds, string Table, string strFriendlyWhere)
		{
			DataSource = ds;
			DataMember = Table;
			lblFilterInfo.Text = strFriendlyWhere;
			SetCompanyInfo();
		}

		/// <summary>
		/// Adds a column: its caption on each page and the row's value below (set by the report when Column is null).
		/// </summary>
		protected XRTableCell Column(string Caption, string Column, string Format, int Width)
		{
			if (captions == null)
			{
				captionTable = Table(PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), captions = Row());
				cellTable = Table(Detail, new Font("Tahoma", 8F), cells = Row());
			}
			captions.Cells.Add(Cell(Caption, Width));
			XRTableCell cell = Column == null ? Cell(string.Empty, Width) : Cell(Column, Format, Width);
			cells.Cells.Add(cell);
			return cell;
		}

		/// <summary>
		/// The columns added next go on a new line under the others.
		/// </summary>
		protected void NewLine()
		{
			captionTable.Rows.Add(captions = Row());
			cellTable.Rows.Add(cells = Row());
			PageHeader.Height = captionTable.Height += 17;
			Detail.Height = cellTable.Height += 17;
		}

		/// <summary>
		/// Groups the rows by Column (a higher Level is an outer group), with its value over each group and, given a
		/// format, a count of the group's rows under it.
		/// </summary>
		protected GroupFooterBand Group(int Level, string Column, string CountFormat, string Format = "")
		{
			Label(GroupHeader(Level, Column), Column, Format, 0, 400);
			GroupFooterBand footer = GroupFooter(Level);
			if (CountFormat != null) Count(footer, CountFormat, SummaryRunning.Group);
			return footer;
		}

		/// <summary>
		/// A label that shows the sum of a column over the rows that share the current row's GroupColumn (over all
		/// rows when GroupColumn is null), worked out as the band prints.
		/// </summary>
		protected XRLabel Sum(Band Band, string Column, string GroupColumn, int Left, int Width)
		{
			XRLabel label = Label(Band, null, string.Empty, Left, Width);
			label.TextAlignment = TextAlignment.TopRight;
			label.BeforePrint += delegate
			{
				DataTable table = DataSource as DataTable ?? ((DataSet)DataSource).Tables[DataMember];
				string filter = GroupColumn == null ? string.Empty : "[" + GroupColumn + "] = '" + Convert.ToString(GetCurrentColumnValue(GroupColumn)).Replace("'", "''") + "'";
				label.Text = string.Format("{0:c}", table.Compute("SUM([" + Column + "])", filter));
			};
			return label;
		}

		/// <summary>
		/// A caption cell.
		/// </summary>
		protected static XRTableCell Cell(string Text, int Width)
		{
			XRTableCell cell = new XRTableCell();
			cell.Name = "cell" + Width + Text;
			cell.Text = Text;
			cell.Size = new Size(Width, 17);
			return cell;
		}

		/// <summary>
		/// A cell bound to a column of the report's table.
		/// </summary>
		protected XRTableCell Cell(string Column, string Format, int Width)
		{
			XRTableCell cell = Cell(string.Empty, Width);
			cell.Name = "cell" + Column;
			cell.DataBindings.Add("Text", DataSource, DataMember + "." + Column, Format);
			return cell;
		}

		protected XRTableRow Row(params XRTableCell[] Cells)
		{
			XRTableRow row = Named(new XRTableRow());
			row.Cells.AddRange(Cells);
			row.Size = new Size(700, 17);
			return row;
		}

		/// <summary>
		/// A table of these rows at the top of the band, which grows to hold it.
		/// </summary>
		protected XRTable Table(Band Band, Font Font, params XRTableRow[] Rows)
		{
			XRTable table = Named(new XRTable());
			table.Rows.AddRange(Rows);
			table.Font = Font;
			table.Borders = BorderSide.All;
			table.Size = new Size(700, 17 * Rows.Length);
			Band.Controls.Add(table);
			Band.Height = Math.Max(Band.Height, table.Height);
			return table;
		}

		/// <summary>
		/// A label bound to a column of the report's table (none when Column is null).
		/// </summary>
		protected XRLabel Label(Band Band, string Column, string Format, int Left, int Width)
		{
			XRLabel label = Named(new XRLabel());
			if (Column != null) label.DataBindings.Add("Text", DataSource, DataMember + "." + Column, Format);
			label.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			label.Location = new Point(Left, 4);
			label.Size = new Size(Width, 20);
			Band.Controls.Add(label);
			Band.Height = Math.Max(Band.Height, 28);
			return label;
		}

		/// <summary>
		/// A label that counts the rows of its group, or of the whole report.
		/// </summary>
		protected XRLabel Count(Band Band, string Format, SummaryRunning Running)
		{
			XRLabel label = Label(Band, null, string.Empty, 400, 300);
			label.Summary = new XRSummary();
			label.Summary.FormatString = Format;
			label.Summary.Func = SummaryFunc.Count;
			label.Summary.Running = Running;
			label.TextAlignment = TextAlignment.TopRight;
			return label;
		}

		protected GroupHeaderBand GroupHeader(int Level, params string[] Fields)
		{
			GroupHeaderBand band = Named(new GroupHeaderBand());
			band.Level = Level;
			foreach (string field in Fields)
				band.GroupFields.AddRange(new GroupField[] { new GroupField(field, XRColumnSortOrder.Ascending) });
			Bands.Add(band);
			return band;
		}

		protected GroupFooterBand GroupFooter(int Level)
		{
			GroupFooterBand band = Named(new GroupFooterBand());
			band.Level = Level;
			Bands.Add(band);
			return band;
		}

		protected ReportFooterBand Footer()
		{
			ReportFooterBand band = Named(new ReportFooterBand());
			Bands.Add(band);
			return band;
		}

		/// <summary>
		/// Names a made control by its place in the layout, so a saved layout finds it again.
		/// </summary>
		private T Named<T>(T Control) where T : XRControl
		{
			Control.Name = "xr" + Control.GetType().Name + ++made;
			return Control;
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.daMain = new SqlDataAdapter();
			this.daMain.SelectCommand = new SqlCommand(string.Empty, this.con);
			this.lblFilterInfo = new XRLabel();
			this.lblFilterInfo.Font = new Font("Tahoma", 8F);
			this.lblFilterInfo.Location = new Point(320, 30);
			this.lblFilterInfo.Name = "lblFilterInfo";
			this.lblFilterInfo.Size = new Size(380, 58);
			this.lblFilterInfo.TextAlignment = TextAlignment.TopCenter;
			this.ReportHeader.Controls.Add(this.lblFilterInfo);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
