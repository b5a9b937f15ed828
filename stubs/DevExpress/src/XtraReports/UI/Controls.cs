// Stand-in for DevExpress's library, written from the program's callers: the controls that the reports place on
// their bands.
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public enum SummaryFunc { Count }

	public enum SummaryRunning { None, Group, Report }

	public class XRSummaryEvents : Component { }

	/// <summary>
	/// A summary shown in place of a label's bound text: the count of rows in the group or report, formatted.
	/// </summary>
	public class XRSummary : Component {
		public string FormatString { get; set; } = "";
		public SummaryFunc Func { get; set; }
		public SummaryRunning Running { get; set; }
		public XRSummaryEvents Scripts { get; set; }
	}

	public class XRLabel : XRControl {
		public float Angle { get; set; }
		public XRSummary Summary { get; set; }
	}

	public class XRLine : XRControl { }

	public class XRPanel : XRControl { }

	/// <summary>
	/// Prints "page of pages" through Format ({0} the page number, {1} the page count).
	/// </summary>
	public class XRPageInfo : XRControl {
		public string Format { get; set; } = "{0}";
	}

	/// <summary>
	/// A table: Rows stack from the top, each row's Cells sit side by side.
	/// </summary>
	public class XRTable : XRControl, ISupportInitialize {
		public XRControlCollection Rows { get { return Controls; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class XRTableRow : XRControl {
		public XRControlCollection Cells { get { return Controls; } }
	}

	public class XRTableCell : XRControl { }

	/// <summary>
	/// Prints ReportSource (set in its BeforePrint) in place, at its own left edge.
	/// </summary>
	public class Subreport : XRControl {
		public XtraReport ReportSource { get; set; }
	}
}
