/*
 * Draws a Windows Forms button entirely by hand, so it can show an icon, a separate icon for the
 * disabled state, or the inherited Image, and can resize itself to fit the picture. Four mouse
 * handlers keep two flags, hovered and pressed, and each change invalidates the control. OnPaint
 * reads those flags together with FlatStyle, Enabled, IsDefault and theme support to pick a frame,
 * then lays out image and text rectangles from ImageAlign and AutoSize. Screen DPI is read once in
 * the constructor and scales both the padding and the auto-sized dimensions. Help text is shown
 * through a ToolTip that is created on first use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Adds the ability to use icons with both a disabled icon and an enabled icon. Can also auto size the button and icon.
	/// </summary>
	[DefaultEvent("Click"),
	ToolboxBitmap(typeof(HiButton), "HiButton.bmp"),
	DefaultProperty("Text")]
	public class HiButton : Button
	{
		#region Global variables
		/// <summary>
		/// Regular icon. In OnPaint it takes priority over the inherited Image, and when the button
		/// is disabled and no disabled icon exists, it is drawn greyed.
		/// </summary>
		private Icon pIcon = null;
		/// <summary>
		/// Layout mode. ButtonToIcon resizes the button around the picture, IconToButton stretches
		/// the picture over the button, and None places it by ImageAlign.
		/// </summary>
		private AutoSizeTypes pAutoSize = AutoSizeTypes.None;
		/// <summary>
		/// Hover and press flags are set by the mouse handlers and read only in OnPaint. MouseLeave
		/// clears both.
		/// </summary>
		private bool pIsMouseOver = false;
		private bool pIsMouseDown = false;
		/// <summary>
		/// When false, OnPaint ignores theme support and draws ControlPaint frames.
		/// </summary>
		private bool pThemeAware = true;
		private Icon pDisabledIcon = null;
		/// <summary>
		/// Screen DPI divided by 96, so 1.0 at 96 DPI and 1.25 at 120 DPI. Both values stay zero
		/// until the constructor reads them.
		/// </summary>
		private float pDPIWidthMult = 0;
		private float pDPIHeightMult = 0;
		/// <summary>
		/// Cached result of XPThemes.SupportsThemes that OnPaint reads. It is set in the
		/// constructor and refreshed in WndProc.
		/// </summary>
		private bool pSupportsThemes = false;
		private System.ComponentModel.Container components = null;
		private string pHelpText = string.Empty;
		private string pHelpTitle = string.Empty;
		private Image pHelpIcon = null;
		/// <summary>
		/// Created lazily by SetHelp and released in Dispose.
		/// </summary>
		private ToolTip pHelpTip = null;
		#endregion

		#region Constructor, Dispose
		/// <summary>
		/// Constructor.
		/// </summary>
		public HiButton() : base()
		{
			// Hooks up the resize and mouse handlers that maintain the hover and press flags and
			// the auto size.
			InitializeComponent();
			pSupportsThemes = XPThemes.SupportsThemes;
			// UserPaint hands all drawing to OnPaint. Together with AllPaintingInWmPaint and
			// DoubleBuffer, the frame, picture and text are composed off-screen and shown at once.
			// SupportsTransparentBackColor lets BackColor be Color.Transparent, which OnPaint
			// checks before filling.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// A temporary Graphics of the screen is used only to read the DPI, and the using block
			// disposes it straight away. The button's own would create its window before it has a parent.
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) 
			{
				// Dividing by 96 gives a scale factor. At 144 DPI both become 1.5, which OnPaint
				// turns into a padding of 3 pixels and HiButton_Resize uses to enlarge the auto
				// size.
				pDPIWidthMult = g.DpiX / 96;
				pDPIHeightMult = g.DpiY / 96;
			}
		}

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		/// <param name="disposing">Whether or not the object is being disposed.</param>
		protected override void Dispose(bool disposing) 
		{
			// The container and the lazily created tooltip are released only when disposing is
			// true. base.Dispose runs last in every case.
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			if(disposing && pHelpTip != null)
				pHelpTip.Dispose();

			base.Dispose(disposing);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets the default size of the control.
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// New instances start at 32 by 32 instead of the standard Button size.
				return new Size(32, 32);
			}
		}

		/// <summary>
		/// Gets/Sets the regular icon
		/// </summary>
		[DefaultValue(null)]
		public Icon Icon
		{
			get
			{
				return pIcon;
			}
			set
			{
				// With ButtonToIcon, the button is sized to the larger of the two icons plus 4
				// pixels; a 32 pixel icon with a 24 pixel disabled icon gives 36 by 36. Setting
				// Width or Height raises Resize when the size changes, and HiButton_Resize then
				// replaces this with its DPI-scaled size. Assigning null when there is no disabled
				// icon leaves the size unchanged.
				pIcon = value;
				if(pAutoSize == AutoSizeTypes.ButtonToIcon) 
				{
					if(pDisabledIcon != null && pIcon != null) 
					{
						Width = Math.Max(pDisabledIcon.Width, pIcon.Width) + 4;
						Height = Math.Max(pDisabledIcon.Height, pIcon.Height) + 4;
					} 
					else if(pIcon != null) 
					{
						Width = pIcon.Width + 4;
						Height = pIcon.Height + 4;
					} 
					else if(pDisabledIcon != null) 
					{
						Width = pDisabledIcon.Width + 4;
						Height = pDisabledIcon.Height + 4;
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the disabled icon.
		/// </summary>
		[DefaultValue(null)]
		public Icon DisabledIcon
		{
			get
			{
				return pDisabledIcon;
			}
			set
			{
				// Uses the same sizing as the Icon setter. The disabled icon is drawn only when
				// the control is disabled and a regular icon is also set, because OnPaint tests
				// pIcon before anything else.
				pDisabledIcon = value;
				if(pAutoSize == AutoSizeTypes.ButtonToIcon) 
				{
					if(pDisabledIcon != null && pIcon != null) 
					{
						Width = Math.Max(pDisabledIcon.Width, pIcon.Width) + 4;
						Height = Math.Max(pDisabledIcon.Height, pIcon.Height) + 4;
					} 
					else if(pIcon != null) 
					{
						Width = pIcon.Width + 4;
						Height = pIcon.Height + 4;
					} 
					else if(pDisabledIcon != null) 
					{
						Width = pDisabledIcon.Width + 4;
						Height = pDisabledIcon.Height + 4;
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets if the button will size to the icon. Text will not be rendered in this case.
		/// </summary>
		[DefaultValue(AutoSizeTypes.None),
		Description("Gets/Sets if the button will size to the icon. Text will not be rendered in this case.")]
		public AutoSizeTypes AutoSize
		{
			get
			{
				return pAutoSize;
			}
			set
			{
				// Calls the resize handler directly, so switching to ButtonToIcon resizes at once
				// instead of waiting for the next Resize event. The other modes only repaint.
				pAutoSize = value;
				HiButton_Resize(this, new EventArgs());
				Invalidate();
			}
		}

		/// <summary>
		/// Gets/Sets the help text shown as a tooltip when the mouse rests on the button.
		/// </summary>
		[DefaultValue("")]
		public string HelpText
		{
			get { return pHelpText; }
			// Each change to the text or the title pushes both values into the shared tooltip
			// through SetHelp.
			set { pHelpText = value; SetHelp(); }
		}

		/// <summary>
		/// Gets/Sets the title of the help tooltip.
		/// </summary>
		[DefaultValue("")]
		public string HelpTitle
		{
			get { return pHelpTitle; }
			set { pHelpTitle = value; SetHelp(); }
		}

		/// <summary>
		/// Gets/Sets the image that goes with the help.
		/// </summary>
		[DefaultValue(null)]
		public Image HelpIcon
		{
			get { return pHelpIcon; }
			set { pHelpIcon = value; }
		}

		private void SetHelp()
		{
			// The tooltip is created on the first HelpText or HelpTitle assignment and reused
			// afterwards. Each call rewrites both its title and its text.
			if (pHelpTip == null)
				pHelpTip = new ToolTip();
			pHelpTip.ToolTipTitle = pHelpTitle;
			pHelpTip.SetToolTip(this, pHelpText);
		}

		/// <summary>
		/// Gets/Sets if the button is using themes.
		/// </summary>
		[DefaultValue(true)]
		public bool ThemeAware
		{
			get
			{
				return pThemeAware;
			}
			set
			{
				// Repaints so that the switch between themed and ControlPaint drawing shows
				// immediately.
				pThemeAware = value;
				Invalidate();
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Captures the Windows Themes message.
		/// </summary>
		/// <param name="m">The Windows Message</param>
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first, so normal button processing is kept. When the message
			// number is 794, the cached theme support is read again and the button is repainted
			// with the current value.
			base.WndProc(ref m);

			if (m.Msg == 794)
			{
				pSupportsThemes = XPThemes.SupportsThemes;
				Invalidate();
			}
		}

		/// <summary>
		/// Draws the control.
		/// </summary>
		/// <param name="e">The graphics object to draw to.</param>
		protected override void OnPaint(PaintEventArgs e)
		{

			// Padding scales with DPI. Convert.ToInt32 rounds ties to the nearest even integer, so
			// 96 DPI gives 2, 120 DPI gives 2.5 rounded to 2, and 144 DPI gives 3.
			int Offset = Convert.ToInt32(2 * pDPIWidthMult);
			bool isxp = false;
			// Themed drawing needs both the ThemeAware setting and system support.
			if(pThemeAware && pSupportsThemes) 
			{
				isxp = true;
			}
			Rectangle ImageRectangle = Rectangle.Empty;
			Rectangle TextRectangle = Rectangle.Empty;
			// The background comes first. An opaque colour is filled when unthemed, and themed
			// drawing asks XPThemes to paint the parent's background behind the button. An
			// unthemed transparent BackColor paints nothing here.
			if(BackColor != Color.Transparent && isxp == false) 
			{
				using(SolidBrush bgbrush = new SolidBrush(BackColor)) 
				{
					e.Graphics.FillRectangle(bgbrush, ClientRectangle);
				}
			} 
			else if(isxp == true) 
			{
				XPThemes.DrawParentBackground(Handle, e.Graphics, ControlClass.Button, ClientRectangle);
			}
			Rectangle buttonrect;
			// Over a transparent parent, the frame rectangle extends one pixel past each edge, so
			// 75 by 23 becomes (-1,-1,77,25) and the frame's outermost pixels fall outside the
			// client area.
			if(Parent != null && Parent.BackColor == Color.Transparent) 
			{
				buttonrect = new Rectangle(-1, -1, Width + 2, Height + 2);
			} 
			else 
			{
				buttonrect = new Rectangle(0, 0, Width, Height);
			}
			
			#region Themed Buttons
			// The frame is chosen by a single else-if chain. Themed Standard always draws; themed
			// Popup draws only while hovered or pressed; Popup and Flat get a light outline in the
			// designer; unthemed Standard uses ControlPaint; and unthemed Popup draws only when
			// hovered. Flat at run time gets no frame.
			if(FlatStyle == FlatStyle.Standard && isxp != false) 
			{
				if(Enabled == true) 
				{
					// Pressed wins over hovered. A default button at rest and a disabled button
					// use the same ButtonCheckBoxCheckedNormal state, while a non-default button
					// at rest uses Normal.
					if(IsDefault) 
					{
						if(pIsMouseDown) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.ButtonCheckBoxUncheckedPressed, buttonrect);
						} 
						else if(pIsMouseOver) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, 
								ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedHot, buttonrect);
						} 
						else 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.ButtonCheckBoxCheckedNormal, buttonrect);
						}
					} 
					else 
					{
						if(pIsMouseDown) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.ButtonCheckBoxUncheckedPressed, buttonrect);
						}
						else if(pIsMouseOver) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, 
								ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedHot, buttonrect);
						} 
						else 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.Normal, buttonrect);
						}
					}
				}
				else 
				{
					XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
						ControlState.ButtonCheckBoxCheckedNormal, buttonrect);
				}
			}
			else if(FlatStyle == FlatStyle.Popup && isxp != false && (pIsMouseDown | pIsMouseOver))
			{
				if(Enabled == true) 
				{
					if(IsDefault) 
					{
						if(pIsMouseDown) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.ButtonCheckBoxUncheckedPressed, buttonrect);
						} 
						else if(pIsMouseOver) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, 
								ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedHot, buttonrect);
						}
					} 
					else 
					{
						if(pIsMouseDown) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonPushButton, 
								ControlState.ButtonCheckBoxUncheckedPressed, buttonrect);
						}
						else if(pIsMouseOver) 
						{
							XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, 
								ControlPart.ButtonPushButton, ControlState.ButtonCheckBoxUncheckedHot, buttonrect);
						}
					}
				} 
				else 
				{
					XPThemes.DrawXPControl(Handle, e.Graphics, ControlClass.Button, ControlPart.ButtonUserButton, 
						ControlState.Normal, buttonrect);
				}
			}
			else if(DesignMode && (FlatStyle == FlatStyle.Popup || FlatStyle == FlatStyle.Flat))
			{
				// Outlines the client edges with one-pixel light grey lines so that the button's
				// extent shows while designing.
				using(Pen graypen = new Pen(Color.LightGray, 1)) 
				{
					e.Graphics.DrawLine(graypen, 0, 0, Width-1, 0);
					e.Graphics.DrawLine(graypen, 0, 0, 0, Height-1);
				}
				using(Pen blackpen = new Pen(Color.LightGray, 1)) 
				{
					e.Graphics.DrawLine(blackpen, 0, Height-1, Width-1, Height-1);
					e.Graphics.DrawLine(blackpen, Width-1, 0, Width-1, Height-1);
				}
			}
			#endregion
			
			#region Standard and Popup
			else if(FlatStyle == FlatStyle.Standard) 
			{
				// Unthemed Standard has no hover look, only pushed or normal.
				if(pIsMouseDown) 
				{
					ControlPaint.DrawButton(e.Graphics, buttonrect, ButtonState.Pushed);
				}
				else 
				{
					ControlPaint.DrawButton(e.Graphics, buttonrect, ButtonState.Normal);
				}
			} 
			else if(FlatStyle == FlatStyle.Popup) 
			{
				// Unthemed Popup draws a frame only while hovered, so at rest it shows just its
				// background and content.
				if(pIsMouseOver) 
				{
					if(pIsMouseDown) 
					{
						ControlPaint.DrawButton(e.Graphics, buttonrect, ButtonState.Pushed);
					}
					else 
					{
						ControlPaint.DrawButton(e.Graphics, buttonrect, ButtonState.Normal);
					}
				}
			}
			#endregion

			#region Icon
			// Each case below fills ImageRectangle and TextRectangle. Leaving TextRectangle as
			// Rectangle.Empty means no text is drawn.
			if(pIcon != null) 
			{
				switch (pAutoSize) 
				{
					case AutoSizeTypes.ButtonToIcon:
						// Draws the icon at its DPI-scaled size minus the padding. A 32 pixel icon
						// at 120 DPI, with Offset 2, gets (2,2,38,38), and the text spans the full
						// width at that same height.
						ImageRectangle = new Rectangle(Offset, Offset, Convert.ToInt32(Convert.ToSingle(pIcon.Width) * pDPIWidthMult - Offset), Convert.ToInt32(Convert.ToSingle(pIcon.Height) * pDPIHeightMult - Offset));
						TextRectangle = new Rectangle(Offset, Offset, Width - Offset, Convert.ToInt32(Convert.ToSingle(pIcon.Height) * pDPIHeightMult - Offset));
						break;
					case AutoSizeTypes.IconToButton:
						// Stretches the icon over the client area from the padding corner. The
						// text rectangle keeps the icon's own unscaled height.
						ImageRectangle = new Rectangle(Offset, Offset, Width - Offset, Height - Offset);
						TextRectangle = new Rectangle(Offset, Offset, Width - Offset, pIcon.Height - Offset);
						break;
					case AutoSizeTypes.None:
						// The icon keeps its natural size and ImageAlign places it. Left and right
						// alignments put the text beside the icon, top and bottom alignments put
						// it below or above, and MiddleCenter overlays the text on the whole
						// button.
						switch (ImageAlign) 
						{
							case ContentAlignment.TopLeft:
								// A 16 pixel icon on a 75 by 23 button with Offset 2 sits at
								// (2,2). The text starts at the icon's right edge, x 18, and is
								// 75-2-18 = 55 wide. It is dropped when the icon is not narrower
								// than the width minus both paddings.
								ImageRectangle = new Rectangle(Offset, Offset, pIcon.Width, pIcon.Height);
								if(pIcon.Width < Width - Offset * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, Offset, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.MiddleLeft:
								ImageRectangle = new Rectangle(Offset, (Height - pIcon.Height) / 2, pIcon.Width, pIcon.Height);
								if(pIcon.Width < (Width - Offset) * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, Offset, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.BottomLeft:
								ImageRectangle = new Rectangle(0, Height - Offset - pIcon.Height, pIcon.Width, pIcon.Height);
								if(pIcon.Width < Width - Offset * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, Offset, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.TopCenter:
								ImageRectangle = new Rectangle(((Width - Offset * 2) - pIcon.Width) / 2, Offset, pIcon.Width, pIcon.Height);
								if(pIcon.Height < Height - Offset * 2) 
								{
									TextRectangle = new Rectangle(Offset, ImageRectangle.Bottom, Width - Offset, Height - Offset - ImageRectangle.Bottom);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.MiddleCenter:
								// Centering uses integer division, so a 16 pixel icon on a 75 by
								// 23 button lands at (29,3).
								ImageRectangle = new Rectangle((Width - pIcon.Width) / 2, (Height - pIcon.Height) / 2, pIcon.Width, pIcon.Height);
								TextRectangle = new Rectangle(Offset, Offset, Width - Offset, Height - Offset);
								break;
							case ContentAlignment.BottomCenter:
								ImageRectangle = new Rectangle((Width - pIcon.Width) / 2, Height - Offset - pIcon.Height, pIcon.Width, pIcon.Height);
								TextRectangle = new Rectangle(Offset, Offset, Width - Offset, ImageRectangle.Top - Offset);
								break;
							case ContentAlignment.TopRight:
								ImageRectangle = new Rectangle(Width - Offset - pIcon.Width, Offset, pIcon.Width, pIcon.Height);
								TextRectangle = new Rectangle(Offset, Offset, ImageRectangle.Left - Offset, Height - Offset);
								break;
							case ContentAlignment.MiddleRight:
								ImageRectangle = new Rectangle(Width - Offset - pIcon.Width, (Height - pIcon.Height) / 2, pIcon.Width, pIcon.Height);
								TextRectangle = new Rectangle(Offset, Offset, ImageRectangle.Left - Offset, Height - Offset);
								break;
							case ContentAlignment.BottomRight:
								ImageRectangle = new Rectangle(Width - Offset - pIcon.Width, Height - Offset - pIcon.Height, pIcon.Width, pIcon.Height);
								TextRectangle = new Rectangle(Offset, Offset, ImageRectangle.Left - Offset, Height - Offset);
								break;
							default:
								break;
						}
						break;
				}
				// Graphics.DrawIcon scales the icon to ImageRectangle. A disabled button uses
				// DisabledIcon when one is set; otherwise it greys the regular icon.
				if(Enabled == true) 
				{
					if(pAutoSize == AutoSizeTypes.IconToButton) 
					{
						e.Graphics.DrawIcon(pIcon, ImageRectangle);
					} 
					else 
					{
						e.Graphics.DrawIcon(pIcon, ImageRectangle);
					}
				} 
				else if(Enabled == false && pDisabledIcon != null) 
				{
					if(pAutoSize == AutoSizeTypes.IconToButton) 
					{
						e.Graphics.DrawIcon(pDisabledIcon, ImageRectangle);
					} 
					else 
					{
						e.Graphics.DrawIcon(pDisabledIcon, ImageRectangle);
					}
				} 
				else 
				{
					// The icon is rendered into a 32-bit ARGB bitmap the size of ImageRectangle,
					// which keeps its transparency and scaling. ControlPaint.DrawImageDisabled
					// then paints a greyed copy at the rectangle's corner, and the using blocks
					// release all three GDI objects.
					using(Bitmap bmp = new Bitmap(ImageRectangle.Width, ImageRectangle.Height, 
						System.Drawing.Imaging.PixelFormat.Format32bppArgb)) 
					{
						using(Graphics gphx = Graphics.FromImage(bmp)) 
						{
							using(Bitmap bmpicon = pIcon.ToBitmap()) 
							{
								gphx.DrawImage(bmpicon, 0, 0, bmp.Width, bmp.Height);
							}
						}
						ControlPaint.DrawImageDisabled(e.Graphics, bmp, ImageRectangle.Left, ImageRectangle.Top, 
							Color.Transparent);
					}
				}
			} 
			#endregion
			#region Image
			else if(Image != null) 
			{
				// Mirrors the icon layout with two differences. Sizes come straight from Image
				// without DPI scaling, and text rectangles start at 1 instead of Offset.
				// ButtonToIcon also trims the padding from both sides of the picture.
				switch(pAutoSize) 
				{
					case AutoSizeTypes.ButtonToIcon:
						ImageRectangle = new Rectangle(Offset, Offset, Image.Width - Offset * 2, Image.Height - Offset * 2);
						TextRectangle = new Rectangle(1, 1, Width - Offset, Image.Height - Offset);
						break;
					case AutoSizeTypes.IconToButton:
						ImageRectangle = new Rectangle(Offset, Offset, Width - Offset * 2, Height - Offset * 2);
						TextRectangle = new Rectangle(1, 1, Width - Offset, Image.Height - Offset);
						break;
					case AutoSizeTypes.None:
						switch (ImageAlign) 
						{
							case ContentAlignment.TopLeft:
								ImageRectangle = new Rectangle(Offset, Offset, Image.Width, Image.Height);
								if(Image.Width < Width - Offset * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, 1, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.MiddleLeft:
								ImageRectangle = new Rectangle(Offset, (Height - Image.Height) / 2, Image.Width, Image.Height);
								if(Image.Width < (Width - Offset) * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, 1, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.BottomLeft:
								ImageRectangle = new Rectangle(0, Height - Offset - Image.Height, Image.Width, Image.Height);
								if(Image.Width < Width - Offset * 2) 
								{
									TextRectangle = new Rectangle(ImageRectangle.Right, 1, Width - Offset - ImageRectangle.Right, Height - Offset);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.TopCenter:
								ImageRectangle = new Rectangle(((Width - Offset * 2) - Image.Width) / 2, Offset, Image.Width, Image.Height);
								if(Image.Height < Height - Offset * 2) 
								{
									TextRectangle = new Rectangle(1, ImageRectangle.Bottom, Width - Offset, Height - Offset - ImageRectangle.Bottom);
								} 
								else 
								{
									TextRectangle = Rectangle.Empty;
								}
								break;
							case ContentAlignment.MiddleCenter:
								ImageRectangle = new Rectangle((Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
								TextRectangle = new Rectangle(1, 1, Width - Offset, Height - Offset);
								break;
							case ContentAlignment.BottomCenter:
								ImageRectangle = new Rectangle((Width - Image.Width) / 2, Height - Offset - Image.Height, Image.Width, Image.Height);
								TextRectangle = new Rectangle(1, 1, Width - Offset, ImageRectangle.Top - Offset);
								break;
							case ContentAlignment.TopRight:
								ImageRectangle = new Rectangle(Width - Offset - Image.Width, Offset, Image.Width, Image.Height);
								TextRectangle = new Rectangle(1, 1, ImageRectangle.Left - Offset, Height - Offset);
								break;
							case ContentAlignment.MiddleRight:
								ImageRectangle = new Rectangle(Width - Offset - Image.Width, (Height - Image.Height) / 2, Image.Width, Image.Height);
								TextRectangle = new Rectangle(1, 1, ImageRectangle.Left - Offset, Height - Offset);
								break;
							case ContentAlignment.BottomRight:
								ImageRectangle = new Rectangle(Width - Offset - Image.Width, Height - Offset - Image.Height, Image.Width, Image.Height);
								TextRectangle = new Rectangle(1, 1, ImageRectangle.Left - Offset, Height - Offset);
								break;
							default:
								break;
						}
						break;
				}
				// Only IconToButton scales the image to the rectangle. The other modes draw it at
				// its natural size from the rectangle's top-left corner.
				if(Enabled == true) 
				{
					if(pAutoSize == AutoSizeTypes.IconToButton) 
					{
						e.Graphics.DrawImage(Image, ImageRectangle);
					} 
					else 
					{
						e.Graphics.DrawImageUnscaled(Image, ImageRectangle);
					}
				} 
				else 
				{
					// There is no separate disabled image, so a disabled button always greys Image
					// through a temporary ARGB bitmap, the same way as an icon without
					// DisabledIcon.
					using(Bitmap bmp = new Bitmap(ImageRectangle.Width, ImageRectangle.Height, 
						System.Drawing.Imaging.PixelFormat.Format32bppArgb)) 
					{
						using(Graphics gphx = Graphics.FromImage(bmp)) 
						{
							gphx.DrawImage(Image, 0, 0, bmp.Width, bmp.Height);
						}
						ControlPaint.DrawImageDisabled(e.Graphics, bmp, ImageRectangle.Left, ImageRectangle.Top, 
							Color.Transparent);
					}
				}
			} 
			#endregion
			#region No Image
			else 
			{
				// With neither an icon nor an image, the text gets the client area from (1,1),
				// shortened by Offset.
				TextRectangle = new Rectangle(1, 1, Width - Offset, Height - Offset);
			}
			#endregion

			#region Text
			// Text is drawn only when there is some and the layout left a non-empty rectangle for
			// it. Null and empty Text are both skipped.
			if((Text != null && Text != string.Empty) && !TextRectangle.IsEmpty) 
			{
				Brush TextBrush = null;
				try 
				{
					// Enabled text uses ForeColor, and disabled text uses a fixed DimGray. The
					// brush and the StringFormat are released in finally blocks even if DrawString
					// throws.
					if(Enabled == true) 
					{
						TextBrush = new SolidBrush(ForeColor);
					} 
					else 
					{
						TextBrush = new SolidBrush(Color.DimGray);
					}
					StringFormat TextFormat = new StringFormat();
					try 
					{
						// The TextAlign row maps to LineAlignment and the column maps to
						// Alignment, with Top, Middle and Bottom becoming Near, Center and Far,
						// and Left, Center and Right the same. Any other value keeps the
						// StringFormat defaults.
						switch (TextAlign) 
						{
							case ContentAlignment.TopLeft:
								TextFormat.Alignment = StringAlignment.Near;
								TextFormat.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.TopCenter:
								TextFormat.Alignment = StringAlignment.Center;
								TextFormat.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.TopRight:
								TextFormat.Alignment = StringAlignment.Far;
								TextFormat.LineAlignment = StringAlignment.Near;
								break;
							case ContentAlignment.MiddleLeft:
								TextFormat.Alignment = StringAlignment.Near;
								TextFormat.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.MiddleCenter:
								TextFormat.Alignment = StringAlignment.Center;
								TextFormat.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.MiddleRight:
								TextFormat.Alignment = StringAlignment.Far;
								TextFormat.LineAlignment = StringAlignment.Center;
								break;
							case ContentAlignment.BottomLeft:
								TextFormat.Alignment = StringAlignment.Near;
								TextFormat.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.BottomCenter:
								TextFormat.Alignment = StringAlignment.Center;
								TextFormat.LineAlignment = StringAlignment.Far;
								break;
							case ContentAlignment.BottomRight:
								TextFormat.Alignment = StringAlignment.Far;
								TextFormat.LineAlignment = StringAlignment.Far;
								break;
						}
						e.Graphics.DrawString(Text, Font, TextBrush, TextRectangle, TextFormat);
					} 
					finally 
					{
						if(TextFormat != null) 
						{
							TextFormat.Dispose();
						}
					}
				} 
				finally 
				{
					if(TextBrush != null) 
					{
						TextBrush.Dispose();
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Raises the click event.
		/// </summary>
		public void RaiseClick() 
		{
			// Calls OnClick directly, so Click handlers run without a mouse press and without
			// changing the hover or press flags.
			OnClick(EventArgs.Empty);
		}
		#endregion

		#region Event Handlers
		private void InitializeComponent()
		{
			Resize += new EventHandler(HiButton_Resize);
			MouseUp += new MouseEventHandler(HiButton_MouseUp);
			MouseEnter += new EventHandler(HiButton_MouseEnter);
			MouseLeave += new EventHandler(HiButton_MouseLeave);
			MouseDown += new MouseEventHandler(HiButton_MouseDown);
		}

		/// <summary>
		/// Only ButtonToIcon changes the size. It uses the larger of both icons, then a single
		/// icon, then the disabled icon, then Image, and scales both the picture and a 4 pixel
		/// margin by DPI; a 32 pixel icon at 120 DPI gives 32*1.25 + 4*1.25 = 45. Setting Width
		/// raises Resize again, and because the nested pass computes the same values, the recursion
		/// stops.
		/// </summary>
		private void HiButton_Resize(object sender, EventArgs e)
		{
			if(pAutoSize == AutoSizeTypes.ButtonToIcon) 
			{
				if(pDisabledIcon != null && pIcon != null) 
				{
					Width = Convert.ToInt32(Math.Max(pDisabledIcon.Width, pIcon.Width) * pDPIWidthMult + 4 * pDPIWidthMult);
					Height = Convert.ToInt32(Math.Max(pDisabledIcon.Height, pIcon.Height) * pDPIHeightMult + 4 * 	pDPIHeightMult);
				} 
				else if(pIcon != null) 
				{
					Width = Convert.ToInt32(pIcon.Width * pDPIWidthMult + 4 * pDPIWidthMult);
					Height = Convert.ToInt32(pIcon.Height * pDPIHeightMult + 4 * pDPIHeightMult);
				} 
				else if(pDisabledIcon != null) 
				{
					Width = Convert.ToInt32(pDisabledIcon.Width * pDPIWidthMult + 4 * pDPIWidthMult);
					Height = Convert.ToInt32(pDisabledIcon.Height * pDPIHeightMult + 4 * pDPIHeightMult);
				} 
				else if(Image != null) 
				{
					Width = Convert.ToInt32(Image.Width * pDPIWidthMult + 4 * pDPIWidthMult);
					Height = Convert.ToInt32(Image.Height * pDPIHeightMult + 4 * pDPIHeightMult);
				}
			}
			Invalidate();
		}

		/// <summary>
		/// Leaving also clears the press flag, so dragging a held button off it ends the pushed
		/// look.
		/// </summary>
		private void HiButton_MouseLeave(object sender, EventArgs e)
		{
			pIsMouseOver = false;
			pIsMouseDown = false;
			Invalidate();
		}

		private void HiButton_MouseEnter(object sender, EventArgs e)
		{
			pIsMouseOver = true;
			Invalidate();
		}

		/// <summary>
		/// Pressing and releasing toggle only the press flag. Hover stays set, so releasing over
		/// the button returns to the hot look.
		/// </summary>
		private void HiButton_MouseDown(object sender, MouseEventArgs e)
		{
			pIsMouseDown = true;
			Invalidate();
		}

		private void HiButton_MouseUp(object sender, MouseEventArgs e)
		{
			pIsMouseDown = false;
			Invalidate();
		}
		#endregion
	}
}
