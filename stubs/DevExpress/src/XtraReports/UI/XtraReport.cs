// Stand-in for DevExpress's library, written from the program's callers: the report, its data and its documents.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI {
	public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

	public class DataSourceRowEventArgs : EventArgs {
		readonly int currentRow, rowCount;
		public DataSourceRowEventArgs(int currentRow, int rowCount) {
			this.currentRow = currentRow;
			this.rowCount = rowCount;
		}
		public int CurrentRow { get { return currentRow; } }
		public int RowCount { get { return rowCount; } }
	}

	public delegate void DataSourceRowEventHandler(object sender, DataSourceRowEventArgs e);

	public partial class XtraReport : Component, ISupportInitialize {
		readonly BandCollection bands = new BandCollection();
		readonly XRControlStyleSheet styleSheet = new XRControlStyleSheet();
		readonly Watermark watermark = new Watermark();
		PrintingSystem printingSystem;
		Margins margins = new Margins(100, 100, 100, 100);
		internal DataRowView currentRow;
		internal readonly Font DefaultFont = new Font("Times New Roman", 9.75f);

		public BandCollection Bands { get { return bands; } }
		public XRControlStyleSheet StyleSheet { get { return styleSheet; } }
		public Watermark Watermark { get { return watermark; } }
		public object DataSource { get; set; }
		public IDataAdapter DataAdapter { get; set; }
		public string DataMember { get; set; } = "";
		public Margins Margins { get { return margins; } set { margins = value; } }
		public int PageWidth { get; set; } = 850;
		public int PageHeight { get; set; } = 1100;
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public ReportUnit ReportUnit { get; set; }
		public float Dpi { get; set; } = 100f;
		public string Version { get; set; } = "";
		public PrintingSystem PrintingSystem {
			get {
				if(printingSystem == null) printingSystem = new PrintingSystem();
				return printingSystem;
			}
		}

		public event DataSourceRowEventHandler DataSourceRowChanged;

		/// <summary>
		/// Merges a layout given to LoadState again, now that InitializeComponent has made this level's controls.
		/// </summary>
		public void EndInit() { ApplyState(); }

		/// <summary>
		/// The value of a column in the row being printed, or null outside printing or for an unknown column.
		/// </summary>
		public object GetCurrentColumnValue(string columnName) {
			if(currentRow == null || !currentRow.Row.Table.Columns.Contains(columnName)) return null;
			return currentRow[columnName];
		}

		internal void OnDataSourceRowChanged(int row, int count) {
			if(DataSourceRowChanged != null) DataSourceRowChanged(this, new DataSourceRowEventArgs(row, count));
		}

		/// <summary>
		/// Fills the data source through DataAdapter (when one is set; anew for each document), then returns its rows sorted
		/// by the group fields, outer groups first; null when the report has no data source.
		/// </summary>
		internal DataView GetRows(List<GroupHeaderBand> groups) {
			DataTable table = DataSource as DataTable;
			DataSet ds = DataSource as DataSet;
			if(DataSource is DataView) table = ((DataView)DataSource).Table;
			if(ds == null && table != null) ds = table.DataSet;
			if(DataAdapter != null && ds != null) {
				// A document made again (the designer's preview) reads the rows anew rather than adding them twice.
				if(ds.Tables.Contains(DataMember)) ds.Tables[DataMember].Clear();
				DataAdapter.Fill(ds);
			}
			if(DataSource is DataSet)
				table = DataMember.Length > 0 ? ds.Tables[DataMember] : ds.Tables.Count > 0 ? ds.Tables[0] : null;
			if(table == null) return null;
			DataView view = DataSource is DataView ? (DataView)DataSource : new DataView(table);
			List<string> sort = new List<string>();
			foreach(GroupHeaderBand g in groups)
				foreach(GroupField f in g.GroupFields.list)
					if(table.Columns.Contains(f.FieldName)) sort.Add("[" + f.FieldName + "]");
			if(sort.Count > 0) view.Sort = string.Join(", ", sort.ToArray());
			return view;
		}

		/// <summary>
		/// Lays the report out in pages (PrintingSystem.Pages), filling its data source first.
		/// </summary>
		public void CreateDocument() {
			new ReportWriter(this).Write();
			PrintingSystem.OnDocumentChanged();
		}

		public void CreatePdfDocument(string filePath) {
			if(PrintingSystem.Pages.Count == 0) CreateDocument();
			PrintingSystem.ExportToPdf(filePath);
		}

		public void CreateHtmlDocument(string filePath, string title) {
			if(PrintingSystem.Pages.Count == 0) CreateDocument();
			PrintingSystem.ExportToHtml(filePath, title);
		}
	}
}
