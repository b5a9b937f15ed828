// Stand-in for DevExpress's library, written from the program's callers.
namespace DevExpress.XtraPrinting.Drawing {
	public enum DirectionMode { Horizontal, ForwardDiagonal }

	/// <summary>
	/// The report's watermark; the reports set only its direction and give it no text, so nothing is drawn.
	/// </summary>
	public class Watermark {
		public DirectionMode TextDirection { get; set; }
	}
}
