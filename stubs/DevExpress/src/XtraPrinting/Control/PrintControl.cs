// Stand-in for DevExpress's library, written from the program's callers: shows the current page of a printing system
// and carries out the preview commands.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control {
	public class PrintControl : ScrollableControl {
		PrintingSystem printingSystem;
		int pageIndex = -1;
		float zoom = 1f;
		internal event EventHandler StateChanged;

		public PrintControl() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			AutoScroll = true;
			BackColor = SystemColors.ControlDark;
		}

		public bool IsMetric { get; set; }

		/// <summary>
		/// The document shown; the first page is shown once a document is created in it.
		/// </summary>
		public PrintingSystem PrintingSystem {
			get { return printingSystem; }
			set {
				if(printingSystem != null) printingSystem.DocumentChanged -= OnDocumentChanged;
				printingSystem = value;
				if(printingSystem != null) printingSystem.DocumentChanged += OnDocumentChanged;
				OnDocumentChanged(this, EventArgs.Empty);
			}
		}

		public int SelectedPageIndex {
			get { return pageIndex; }
			set {
				pageIndex = PageCount == 0 ? -1 : Math.Max(0, Math.Min(value, PageCount - 1));
				Changed();
			}
		}

		internal int PageCount { get { return printingSystem != null ? printingSystem.Pages.Count : 0; } }
		internal float Zoom { get { return zoom; } }

		void OnDocumentChanged(object sender, EventArgs e) {
			SelectedPageIndex = 0;
		}

		void Changed() {
			if(pageIndex >= 0) {
				SizeF size = printingSystem.Pages[pageIndex].Size;
				float k = zoom * 96f / printingSystem.Dpi;
				AutoScrollMinSize = new Size((int)(size.Width * k) + 20, (int)(size.Height * k) + 20 + Padding.Vertical);
			}
			Invalidate();
			if(StateChanged != null) StateChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The bar's buttons name their command by ID.
		/// </summary>
		internal void ExecCommand(string id) {
			// Only the ids below do anything; any other command id, such as page setup or find, is
			// ignored in this stub, whereas DevExpress carries those commands out too.
			switch(id) {
				case "Print": if(PageCount > 0) printingSystem.Print(true); break;
				case "PrintDirect": if(PageCount > 0) printingSystem.Print(false); break;
				case "ZoomIn": zoom = Math.Min(zoom * 1.25f, 5f); Changed(); break;
				case "ZoomOut": zoom = Math.Max(zoom / 1.25f, 0.1f); Changed(); break;
				case "Zoom": zoom = 1f; Changed(); break;
				case "ShowFirstPage": SelectedPageIndex = 0; break;
				case "ShowPrevPage": SelectedPageIndex = pageIndex - 1; break;
				case "ShowNextPage": SelectedPageIndex = pageIndex + 1; break;
				case "ShowLastPage": SelectedPageIndex = PageCount - 1; break;
				case "ExportFile": Export(); break;
				case "ClosePreview": if(FindForm() != null) FindForm().Close(); break;
			}
		}

		void Export() {
			if(PageCount == 0) return;
			using(SaveFileDialog dlg = new SaveFileDialog()) {
				// Only PDF and HTML can be chosen here, while DevExpress's export also writes
				// other formats such as RTF, XLS and images.
				dlg.Filter = "PDF document (*.pdf)|*.pdf|HTML document (*.htm)|*.htm";
				if(dlg.ShowDialog(this) != DialogResult.OK) return;
				if(dlg.FilterIndex == 2) printingSystem.ExportToHtml(dlg.FileName, FindForm() != null ? FindForm().Text : "");
				else printingSystem.ExportToPdf(dlg.FileName);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if(pageIndex < 0 || pageIndex >= PageCount) return;
			// The page sits below the bars docked at the top.
			int top = 0;
			foreach(System.Windows.Forms.Control c in Controls)
				if(c.Dock == DockStyle.Top && c.Visible) top = Math.Max(top, c.Bottom);
			float k = zoom * e.Graphics.DpiX / printingSystem.Dpi;
			PointF origin = new PointF(10 + AutoScrollPosition.X, top + 10 + AutoScrollPosition.Y);
			printingSystem.DrawPage(e.Graphics, printingSystem.Pages[pageIndex], origin, k, zoom);
		}
	}
}
