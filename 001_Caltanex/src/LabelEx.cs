/*
 * Replaces Label's drawing with its own OnPaint so text can be rotated, wrapped or trimmed, and a
 * line drawn along the bottom. UserPaint and DoubleBuffer send all drawing through OnPaint, and
 * WS_EX_TRANSPARENT lets the parent show beneath. Each property setter, resize and move calls
 * Invalidate, so changes appear on the next paint. OnPaint maps TextAlign to a StringFormat and
 * either rotates about the centre or lays text out in DisplayRectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Summery description for LabelEx
	/// </summary>
	[ToolboxBitmap(typeof(LabelEx), "LabelEx.bmp")]
	[DefaultEvent("Click")]
	[DefaultProperty("Text")]
	public class LabelEx : System.Windows.Forms.Label
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool pWordWrap=true;
		private StringTrimming pTextTrimming=StringTrimming.None;
		/// <summary>
		/// Degrees passed to RotateTransform; any nonzero value bypasses wrapping and trimming.
		/// </summary>
		private float pTextAngle=0.0f;
		private bool pShowLineSeparator=false;
        private bool pSupportsThemes = false;
		

		public LabelEx()
		{
			InitializeComponent();
            pSupportsThemes = XPThemes.SupportsThemes;

			// Repaints on every resize, since layout depends on the client size.
			SetStyle(ControlStyles.ResizeRedraw, true);

			// Flicker Free
			SetStyle(ControlStyles.UserPaint, true);
			// Needs UserPaint to take effect, which is set just above.
			SetStyle(ControlStyles.DoubleBuffer, true);
			
			// Content Visible
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnLocationChanged(EventArgs e)
		{
			// With a transparent background, what shows beneath changes when the control moves, so
			// it must repaint.
			Invalidate();
			base.OnLocationChanged (e);
		}

		protected override void OnResize(EventArgs e)
		{
			Invalidate();
			base.OnResize(e);
		}

		/// <summary>
		/// Handles themes changing
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == 0x031A) //Themed change
			{
                pSupportsThemes = XPThemes.SupportsThemes;
				Invalidate();
			}
		}

		/// <summary>
		/// Prevention from screen flicker
		/// </summary>
		protected override CreateParams CreateParams 
		{
			get 
			{
				CreateParams cp=base.CreateParams;
				// WS_EX_TRANSPARENT keeps sibling windows below visible instead of erasing them.
				cp.ExStyle=cp.ExStyle | 0x00000020; //WS_EX_TRANSPARENT
                return cp;
			}
		}

		#region Public Properties
		[
		DescriptionAttribute("This property sets if the text will wrap in the control if to big for one line.\nKeep in mind that setting a TextAngle will result is this property being ignored."),
		DefaultValue(true)
		]
		public bool WordWrap
		{
			get {return pWordWrap;}
			set 
			{
				pWordWrap=value;
				Invalidate();
			}
		}
		[
		DescriptionAttribute("Sets any trimming on text. This will be ignored if WordWrap=true or a TextAngle is set."),
		DefaultValue(StringTrimming.None)
		]
		public StringTrimming TextTrimming
		{
			get{return pTextTrimming;}
			set
			{
				pTextTrimming=value;
				Invalidate();
			}
		}
		[
		DescriptionAttribute("Sets the angle of the text. Will override the WordWrap and TextTrimming properties"),
		DefaultValue(0.0f)]
		public float TextAngle
		{
			get{return pTextAngle;}
			set
			{
				pTextAngle=value;
				Invalidate();
			}
		}

		[
		DefaultValue(false)
		]
		public bool ShowLineSeparator
		{
			get{ return pShowLineSeparator;}
			set
			{
				// Skips the repaint when the value does not change.
				if (pShowLineSeparator == value) return;
				pShowLineSeparator=value;
				Invalidate();
			}
		}
		#endregion

		#region Event Handlers

		protected override void OnPaint(PaintEventArgs e)
		{
			Brush brush=null;
			try
			{
				if (Enabled)
				{
					brush=new SolidBrush(this.ForeColor);
				}
				else
				{
					// Disabled text is drawn in DimGray, not in a shade of ForeColor.
					brush=new SolidBrush(Color.DimGray);
				}
				using (StringFormat stringFormat = new StringFormat())
				{
					// Covers all nine ContentAlignment values; LineAlignment sets vertical
					// placement and Alignment horizontal.
					switch(this.TextAlign)
					{
						case ContentAlignment.BottomCenter:
							stringFormat.LineAlignment = StringAlignment.Far;
							stringFormat.Alignment = StringAlignment.Center;
							break;
						case ContentAlignment.MiddleCenter:
							stringFormat.LineAlignment = StringAlignment.Center;
							stringFormat.Alignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopCenter:
							stringFormat.LineAlignment = StringAlignment.Near;
							stringFormat.Alignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopLeft:
							stringFormat.LineAlignment = StringAlignment.Near;
							stringFormat.Alignment = StringAlignment.Near;
							break;
						case ContentAlignment.BottomLeft:
							stringFormat.LineAlignment = StringAlignment.Far;
							stringFormat.Alignment = StringAlignment.Near;
							break;
						case ContentAlignment.MiddleLeft:
							stringFormat.LineAlignment = StringAlignment.Center;
							stringFormat.Alignment = StringAlignment.Near;
							break;
						case ContentAlignment.BottomRight:
							stringFormat.LineAlignment = StringAlignment.Far;
							stringFormat.Alignment = StringAlignment.Far;
							break;
						case ContentAlignment.MiddleRight:
							stringFormat.LineAlignment = StringAlignment.Center;
							stringFormat.Alignment = StringAlignment.Far;
							break;
						case ContentAlignment.TopRight:
							stringFormat.LineAlignment = StringAlignment.Near;
							stringFormat.Alignment = StringAlignment.Far;
							break;
					}
					if (pTextAngle!=0f)
					{
						// Moves the origin to the centre, e.g. a 100x40 client area gives (50,
						// 20), so rotation turns about the middle and TextAlign places text
						// relative to that point.
						e.Graphics.TranslateTransform(ClientSize.Width/2, ClientSize.Height/2);
					
						e.Graphics.RotateTransform(pTextAngle);
						e.Graphics.DrawString(this.Text, this.Font, brush, 0,0, stringFormat);
					}
					else
					{
						// Trimming is applied only with wrapping off, so with WordWrap true
						// TextTrimming has no effect.
						if (!pWordWrap)
						{
							stringFormat.FormatFlags=StringFormatFlags.NoWrap;
							stringFormat.Trimming=pTextTrimming;
						}
						e.Graphics.DrawString(this.Text, this.Font, brush, DisplayRectangle, stringFormat);
					}
				}
				//Draw line separator
				if (pShowLineSeparator)
				{
					using (Pen p = new Pen(this.ForeColor, 1))
					{
						// Drawn in ForeColor along row Height-1, across the full width.
						e.Graphics.DrawLine(p, new Point(0, Height - 1), new Point(Width, Height - 1));
					}
				}
			}
			catch (Exception) {}
			finally
			{
				// Any exception while painting is caught and ignored, leaving what was drawn so
				// far; the brush is still disposed.
				if (brush != null) brush.Dispose();	
			}
		}
		#endregion
	}//End of LabelEx Class

}//End of NameSpace
