// Stand-in for DevExpress's library, written from the program's callers: the preview's tool bar and status bar, bound
// to a PrintControl.
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview {
	public class PrintPreviewBarButton : ToolBarButton {
		public string ID { get; set; } = "";
	}

	/// <summary>
	/// Runs the command of a clicked button (by its ID) on the PrintControl, and enables the buttons once the control
	/// shows a document.
	/// </summary>
	public class PrintPreviewBar : ToolBar {
		PrintControl printControl;

		public PrintControl PrintControl {
			get { return printControl; }
			set {
				if(printControl != null) printControl.StateChanged -= OnStateChanged;
				printControl = value;
				if(printControl != null) printControl.StateChanged += OnStateChanged;
			}
		}

		void OnStateChanged(object sender, EventArgs e) {
			foreach(ToolBarButton b in Buttons)
				if(b is PrintPreviewBarButton && ((PrintPreviewBarButton)b).ID.Length > 0) b.Enabled = printControl.PageCount > 0;
		}

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e) {
			base.OnButtonClick(e);
			PrintPreviewBarButton button = e.Button as PrintPreviewBarButton;
			if(button != null && button.Enabled && printControl != null) printControl.ExecCommand(button.ID);
		}
	}

	public class PrintPreviewStatusPanel : StatusBarPanel {
		public string ID { get; set; } = "";
	}

	/// <summary>
	/// Shows the current page, the page count and the zoom of its PrintControl in the panels of those IDs.
	/// </summary>
	public class PrintPreviewStatus : StatusBar {
		PrintControl printControl;

		public PrintControl PrintControl {
			get { return printControl; }
			set {
				if(printControl != null) printControl.StateChanged -= OnStateChanged;
				printControl = value;
				if(printControl != null) printControl.StateChanged += OnStateChanged;
			}
		}

		void OnStateChanged(object sender, EventArgs e) {
			foreach(StatusBarPanel p in Panels) {
				PrintPreviewStatusPanel panel = p as PrintPreviewStatusPanel;
				if(panel == null) continue;
				if(panel.ID == "CurrentPageNo") panel.Text = "Current Page No: " + (printControl.SelectedPageIndex >= 0 ? (printControl.SelectedPageIndex + 1).ToString() : "none");
				else if(panel.ID == "TotalPageNo") panel.Text = "Total Page No: " + printControl.PageCount;
				else if(panel.ID == "ZoomFactor") panel.Text = "Zoom Factor: " + Math.Round(printControl.Zoom * 100) + "%";
			}
		}
	}
}
