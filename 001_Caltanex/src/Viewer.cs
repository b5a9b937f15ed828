/*
 * Shows a picture box filling the control above a 26-pixel bar with four navigation buttons and a
 * page label. A button only raises its event through Raise and never changes the page itself, so
 * the owner handles the event, loads the image and sets Image, CurrentPage and TotalPages. Each
 * setter of the two page counters calls UpdatePages, which keeps the label and the buttons'
 * Enabled state in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Shows one page image of a document with First, Previous, Next and Last buttons; the owner
	/// loads the page that a button asks for.
	/// </summary>
	[DefaultEvent("NextClicked")]
	public class Viewer : UserControl
	{
		private PictureBox picture;
		private Button btnFirst, btnPrevious, btnNext, btnLast;
		private Label lblPage;
		private int pTotalPages = 0;
		/// <summary>
		/// -1 means no page is loaded: the label stays empty and all four buttons are disabled.
		/// </summary>
		private int pCurrentPage = -1;
		private SizeMode pSizeMode = SizeMode.AutoFit;

		public event EventHandler FirstClicked;
		public event EventHandler PreviousClicked;
		public event EventHandler NextClicked;
		public event EventHandler LastClicked;

		public Viewer()
		{
			picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			Panel bar = new Panel();
			bar.Dock = DockStyle.Bottom;
			bar.Height = 26;
			btnFirst = NewButton(bar, "|<", 0);
			btnPrevious = NewButton(bar, "<", 1);
			lblPage = new Label();
			lblPage.Location = new Point(64, 6);
			lblPage.AutoSize = true;
			bar.Controls.Add(lblPage);
			btnNext = NewButton(bar, ">", 5);
			btnLast = NewButton(bar, ">|", 6);
			btnFirst.Click += delegate { Raise(FirstClicked); };
			btnPrevious.Click += delegate { Raise(PreviousClicked); };
			btnNext.Click += delegate { Raise(NextClicked); };
			btnLast.Click += delegate { Raise(LastClicked); };
			Controls.Add(picture);
			Controls.Add(bar);
			UpdatePages();
		}

		/// <summary>
		/// Buttons sit 32 pixels apart from x 2; slots 2 to 4 are skipped, leaving room for the
		/// label at x 64 before Next at x 162.
		/// </summary>
		private static Button NewButton(Control bar, string text, int slot)
		{
			Button b = new Button();
			b.Text = text;
			b.Size = new Size(30, 22);
			b.Location = new Point(2 + slot * 32, 2);
			bar.Controls.Add(b);
			return b;
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// The page label and which buttons can be used follow the current page.
		/// </summary>
		private void UpdatePages()
		{
			lblPage.Text = pCurrentPage > 0 ? "Page " + pCurrentPage + " of " + pTotalPages : string.Empty;
			// Page 1 of 3 disables First and Previous and enables Next and Last; page 3 of 3 does
			// the opposite. Neither counter is range-checked, so any CurrentPage at or above
			// TotalPages disables Next and Last.
			btnFirst.Enabled = btnPrevious.Enabled = pCurrentPage > 1;
			btnNext.Enabled = btnLast.Enabled = pCurrentPage > 0 && pCurrentPage < pTotalPages;
		}

		[DefaultValue(null)]
		public Image Image
		{
			get { return picture.Image; }
			set { picture.Image = value; }
		}

		[DefaultValue(0)]
		public int TotalPages
		{
			get { return pTotalPages; }
			set { pTotalPages = value; UpdatePages(); }
		}

		[DefaultValue(-1)]
		public int CurrentPage
		{
			get { return pCurrentPage; }
			set { pCurrentPage = value; UpdatePages(); }
		}

		[DefaultValue(SizeMode.AutoFit)]
		public SizeMode ImageSizeMode
		{
			get { return pSizeMode; }
			set
			{
				pSizeMode = value;
				// AutoFit maps to Zoom, which keeps the aspect ratio, and Stretch to StretchImage;
				// any other value shows the image at its own size.
				picture.SizeMode = value == SizeMode.AutoFit ? PictureBoxSizeMode.Zoom : value == SizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
			}
		}
	}
}
