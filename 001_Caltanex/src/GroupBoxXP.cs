using System;
using System.Drawing;
using System.Windows.Forms ;
using System.ComponentModel ;


namespace Caltanex
{
	/// <summary>
	/// Summary description for GroupBoxXP.
	/// </summary>
	[DefaultEvent("Click"),DefaultProperty("Text"), ToolboxBitmap(typeof(GroupBoxXP),"GroupBoxXP.bmp")]
	public class GroupBoxXP : System.Windows.Forms.GroupBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Themed drawing needs both this flag and platform theme support; either being false falls
		/// back to the standard GroupBox painting.
		/// </summary>
		private bool pThemeAware = true ;
		private bool pSupportsThemes = false;

		public GroupBoxXP()
		{
			InitializeComponent();
			// Captured once here and refreshed only on WM_THEMECHANGED.
			pSupportsThemes = XPThemes.SupportsThemes;
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			// Needed so a transparent BackColor can be set; OnPaint then draws the parent
			// background behind the caption.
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Properties
		#region Property - ThemeAware
		
		[DefaultValue(true)]
		public bool ThemeAware                                                                
		{
			get {return pThemeAware;}
			set
			{
				pThemeAware = value; 
				Invalidate();
			}
		}
		#endregion
		#endregion
		#region Events
		/// <summary>
		/// Hides the inherited Paint event; it is raised at the end of OnPaint after custom or base
		/// drawing.
		/// </summary>
		public new event PaintEventHandler Paint ;
		#endregion
		#region Public Methods
		#region OnCreateControl
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			// Forces a first paint with the theme state known at handle creation.
			Invalidate () ;

		}
		#endregion
		#region OnMove
		protected override void OnMove(EventArgs e)
		{
			base.OnMove (e);
			// A moved box repaints so a transparent caption background matches the new spot on the
			// parent.
			Invalidate () ;
		}
		#endregion
		#region OnPaint
		protected override void OnPaint(PaintEventArgs pe)
		{
			if (pThemeAware && pSupportsThemes) 
			{
				using (StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap))
				{
					// sestimate the space needed for the string
					SizeF stringSize = pe.Graphics.MeasureString(Text, Font);
					// get the location of our string ...
					RectangleF textRect = new RectangleF(7, 0, Math.Min(stringSize.Width, Convert.ToSingle(Width) - 14), stringSize.Height);

					// now we need a frame around the text box as well ...
					Rectangle rect = new Rectangle(2, Convert.ToInt32(stringSize.Height) / 2 - 1, ClientRectangle.Width - 4, ClientRectangle.Height - (Convert.ToInt32(stringSize.Height) / 2 - 1) - 2);

					// draw our button
					if (Enabled) 
					{
						XPThemes.DrawXPControl(this.Handle, pe.Graphics, ControlClass.Button, ControlPart.ButtonGroupBox, ControlState.Normal, rect, pe.ClipRectangle);
						// draw our string if we are at the top ...
						if (pe.ClipRectangle.Top == 0) 
						{
							if (pe.ClipRectangle.Left == 0) 
							{
								if (BackColor == Color.Transparent) 
								{
									XPThemes.DrawParentBackground(this.Handle, pe.Graphics, ControlClass.Button, textRect);
								} 
								else 
								{
									using (SolidBrush backBrush = new SolidBrush(BackColor)) 
										pe.Graphics.FillRectangle(backBrush, textRect);
								}
								using (SolidBrush foreBrush = new SolidBrush(ForeColor))
									pe.Graphics.DrawString(Text, Font, foreBrush, textRect, stringFormat);
							}
						}
					} 
					else 
					{
						// The disabled look reuses a hot check-box state for the frame and always
						// paints the parent background under the caption.
						XPThemes.DrawXPControl(this.Handle, pe.Graphics, ControlClass.Button, ControlPart.ButtonGroupBox, ControlState.ButtonCheckBoxUncheckedHot, rect, pe.ClipRectangle);
						// draw our string if we are at the top ...
						if (pe.ClipRectangle.Top == 0) 
						{
							if (pe.ClipRectangle.Left == 0) 
							{
								XPThemes.DrawParentBackground(this.Handle, pe.Graphics, ControlClass.Button, textRect);
								using (SolidBrush foreBrush = new SolidBrush(ForeColor))
									pe.Graphics.DrawString(Text, Font, foreBrush, textRect, stringFormat);
							}
						}
					}
				}
			} 
			else 
			{
				base.OnPaint(pe);
			}
			if (Paint != null) 
				Paint(this, pe);
		}
		#endregion
		#region WndProc
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so the theme state is refreshed after the system has
			// processed the change.
			base.WndProc (ref m);
			const int WM_THEMECHANGED = 794;			// 0x031A

			if(m.Msg == WM_THEMECHANGED)
			{
				pSupportsThemes = XPThemes.SupportsThemes;
				Invalidate () ;
			}
		}
		#endregion
		#endregion Methods

	}

}
