// Stand-in for DevExpress's library, written from its callers (ResourceCache in 004).
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel {
	public class LookAndFeelPainter {
		readonly OpenCloseButtonPainter openCloseButton = new OpenCloseButtonPainter();
		public OpenCloseButtonPainter OpenCloseButton { get { return openCloseButton; } }
	}

	public class UserLookAndFeel {
		readonly LookAndFeelPainter painter = new LookAndFeelPainter();
		public LookAndFeelPainter Painter { get { return painter; } }
	}
}
