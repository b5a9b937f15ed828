// Stand-in for DevExpress's library, written from the program's callers: lays a report's bands out in pages, one
// text item per printed control, with bound values, group headers and footers, summaries and subreports.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	internal class ReportWriter {
		readonly XtraReport root;
		readonly PrintingSystem ps;
		Page page;
		float y, bottom, columnHeight;
		bool headerPending, pageHasBody, breakPending;
		int column;
		// The report whose bands are being printed (the root, or a subreport) and its group row counts.
		XtraReport report;
		List<GroupHeaderBand> groups;
		int[] groupCounts;
		int reportCount;

		public ReportWriter(XtraReport root) {
			this.root = root;
			ps = root.PrintingSystem;
		}

		public void Write() {
			ps.Pages.Clear();
			ps.Dpi = root.ReportUnit == ReportUnit.TenthsOfAMillimeter ? 254f : 100f;
			NewPage();
			WriteBody(root, root.Margins.Left);
			ClosePage();
			for(int i = 0; i < ps.Pages.Count; i++)
				foreach(PageItem item in ps.Pages[i].Items)
					if(item.PageInfoFormat != null) item.Text = string.Format(item.PageInfoFormat, i + 1, ps.Pages.Count);
		}

		void WriteBody(XtraReport r, float x) {
			XtraReport savedReport = report;
			List<GroupHeaderBand> savedGroups = groups;
			int[] savedCounts = groupCounts;
			int savedCount = reportCount;
			report = r;
			groups = r.Bands.list.OfType<GroupHeaderBand>().OrderByDescending(g => g.Level).ToList();
			groupCounts = new int[groups.Count];
			reportCount = 0;
			DataView rows = r.GetRows(groups);
			DetailBand detail = r.Bands.Get<DetailBand>();
			PrintBand(r.Bands.Get<ReportHeaderBand>(), x);
			int n = rows == null ? 1 : rows.Count;
			if(n == 0 && detail != null && detail.PrintOnEmptyDataSource) PrintBand(detail, x);
			DataRowView prev = null;
			for(int i = 0; i < n; i++) {
				DataRowView row = rows == null ? null : rows[i];
				r.OnDataSourceRowChanged(i, n);
				int changed = i == 0 ? 0 : groups.Count;
				for(int g = 0; g < groups.Count && i > 0; g++)
					if(!SameGroup(groups[g], prev, row)) { changed = g; break; }
				r.currentRow = prev;
				for(int g = groups.Count - 1; g >= changed && i > 0; g--) PrintBand(Footer(r, groups[g]), x);
				r.currentRow = row;
				for(int g = changed; g < groups.Count; g++) {
					groupCounts[g] = 0;
					// WithFirstDetail keeps the header on the page of its first row.
					if(groups[g].GroupUnion == GroupUnion.WithFirstDetail && detail != null && y + groups[g].Height + detail.Height > bottom && pageHasBody)
						NextPage();
					PrintBand(groups[g], x);
				}
				for(int g = 0; g < groups.Count; g++) groupCounts[g]++;
				reportCount++;
				PrintBand(detail, x);
				prev = row;
			}
			r.currentRow = prev;
			for(int g = groups.Count - 1; g >= 0 && n > 0; g--) PrintBand(Footer(r, groups[g]), x);
			PrintBand(r.Bands.Get<ReportFooterBand>(), x);
			r.currentRow = null;
			report = savedReport;
			groups = savedGroups;
			groupCounts = savedCounts;
			reportCount = savedCount;
		}

		static bool SameGroup(GroupHeaderBand g, DataRowView a, DataRowView b) {
			foreach(GroupField f in g.GroupFields.list)
				if(a != null && a.Row.Table.Columns.Contains(f.FieldName) && !Equals(a[f.FieldName], b[f.FieldName])) return false;
			return true;
		}

		static GroupFooterBand Footer(XtraReport r, GroupHeaderBand header) {
			return r.Bands.list.OfType<GroupFooterBand>().FirstOrDefault(f => f.Level == header.Level);
		}

		void PrintBand(Band b, float x) {
			if(b == null || !b.OnBeforePrint()) return;
			DetailBand detail = b as DetailBand;
			int columns = detail != null && detail.MultiColumn.Mode == MultiColumnMode.UseColumnCount ? System.Math.Max(1, detail.MultiColumn.ColumnCount) : 1;
			if(detail == null) EndColumns();
			if(b.PageBreak == PageBreak.BeforeBand && pageHasBody) breakPending = true;
			if(breakPending) NextPage();
			if(!(b is ReportHeaderBand && report == root)) FlushPageHeader();
			List<Subreport> subreports = b.Controls.list.OfType<Subreport>().OrderBy(s => s.Top).ToList();
			float h = subreports.Count > 0 ? subreports[0].Top : b.Height;
			if(column == 0 && y + h > bottom && pageHasBody) NextPage();
			float width = root.PageWidth - root.Margins.Left - root.Margins.Right;
			float cx = x + (columns > 1 ? column * ((detail.MultiColumn.ColumnWidth > 0 ? detail.MultiColumn.ColumnWidth : width / columns) + detail.MultiColumn.ColumnSpacing) : 0);
			Emit(report, b, cx, y);
			pageHasBody = true;
			if(columns > 1 && ++column < columns) {
				columnHeight = h;
			}
			else {
				column = 0;
				y += h;
			}
			foreach(Subreport s in subreports)
				if(s.OnBeforePrint() && s.ReportSource != null) WriteBody(s.ReportSource, x + s.Location.X);
			if(b.PageBreak == PageBreak.AfterBand) breakPending = true;
		}

		void EndColumns() {
			if(column > 0) y += columnHeight;
			column = 0;
		}

		void NewPage() {
			page = new Page();
			page.Size = new SizeF(root.PageWidth, root.PageHeight);
			ps.Pages.Add(page);
			y = root.Margins.Top;
			PageFooterBand footer = root.Bands.Get<PageFooterBand>();
			bottom = root.PageHeight - root.Margins.Bottom - (footer != null ? footer.Height : 0);
			headerPending = true;
			pageHasBody = breakPending = false;
		}

		void ClosePage() {
			column = 0;
			PageFooterBand footer = root.Bands.Get<PageFooterBand>();
			if(footer != null && footer.OnBeforePrint()) Emit(root, footer, root.Margins.Left, root.PageHeight - root.Margins.Bottom - footer.Height);
		}

		void NextPage() {
			ClosePage();
			NewPage();
			FlushPageHeader();
		}

		void FlushPageHeader() {
			if(!headerPending) return;
			headerPending = false;
			PageHeaderBand header = root.Bands.Get<PageHeaderBand>();
			if(header == null || !header.OnBeforePrint()) return;
			Emit(root, header, root.Margins.Left, y);
			y += header.Height;
		}

		void Emit(XtraReport r, XRControl parent, float x, float top) {
			foreach(XRControl c in parent.Controls.list) {
				if(c is Subreport || !c.OnBeforePrint()) continue;
				float cx = x + c.Location.X, cy = top + c.Location.Y;
				if(c is XRTable) {
					foreach(XRControl row in c.Controls.list) {
						float left = cx;
						foreach(XRControl cell in row.Controls.list) {
							AddText(r, cell, new RectangleF(left, cy, cell.Size.Width, row.Size.Height));
							left += cell.Size.Width;
						}
						cy += row.Size.Height;
					}
				}
				else if(c is XRPanel)
					Emit(r, c, cx, cy);
				else if(c is XRLine) {
					PageItem line = new PageItem();
					line.Bounds = new RectangleF(cx, cy, c.Size.Width, c.Size.Height);
					line.IsLine = true;
					page.Items.Add(line);
				}
				else
					AddText(r, c, new RectangleF(cx, cy, c.Size.Width, c.Size.Height));
			}
		}

		void AddText(XtraReport r, XRControl c, RectangleF bounds) {
			PageItem item = new PageItem();
			item.Text = c.Text;
			foreach(XRBinding b in c.DataBindings.list)
				if(b.PropertyName == "Text" && r.currentRow != null) item.Text = b.Format(r.GetCurrentColumnValue(b.Column));
			XRLabel label = c as XRLabel;
			if(label != null && label.Summary != null && label.Summary.Running != SummaryRunning.None)
				item.Text = string.Format(label.Summary.FormatString.Length > 0 ? label.Summary.FormatString : "{0}", SummaryCount(label));
			if(c is XRPageInfo) item.PageInfoFormat = ((XRPageInfo)c).Format;
			item.Bounds = bounds;
			item.Font = c.GetFont(r);
			item.Alignment = c.TextAlignment;
			page.Items.Add(item);
		}

		/// <summary>
		/// Rows counted so far in the report, or in the group whose header or footer (matched by Level) holds the label.
		/// </summary>
		int SummaryCount(XRLabel label) {
			XRControl band = label;
			while(band.parent != null) band = band.parent;
			int level = band is GroupFooterBand ? ((GroupFooterBand)band).Level : band is GroupHeaderBand ? ((GroupHeaderBand)band).Level : int.MinValue;
			int g = groups.FindIndex(h => h.Level == level);
			return label.Summary.Running == SummaryRunning.Group && g >= 0 ? groupCounts[g] : reportCount;
		}
	}
}
