using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Checkbox that draws itself with the current visual theme.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxBitmap(typeof(CheckBoxXP), "CheckBoxXP.bmp")]
	[DefaultEvent("Click")]
	public class CheckBoxXP : System.Windows.Forms.CheckBox
	{
		private System.ComponentModel.Container components = null;

		//internal variables
		bool pThemeAware = true;
		bool pIsMouseOver = false;
		/// <summary>
		/// Holds the last value set through Value; it is not updated when the user clicks the box.
		/// </summary>
		object pValue = false; //somewhat backwards of my way of doing things, but the user can pass null into checkstate, whereas they cannot for a regualr checkbox
		bool pSupportsThemes = false;
		Color pCheckBackColor = Color.Empty;

		/// <summary>
		/// Gets/Sets the background colour of the check box (Empty: the theme's).
		/// </summary>
		public Color CheckBackColor
		{
			get { return pCheckBackColor; }
			set { pCheckBackColor = value; Invalidate(); }
		}

		//constructors
		public CheckBoxXP()
		{
			InitializeComponent();
			// Cached here and refreshed only on WM_THEMECHANGED.
			pSupportsThemes = XPThemes.SupportsThemes;

			// Double buffering avoids flicker because OnPaint paints the themed box over the base
			// drawing.
			base.SetStyle(ControlStyles.ResizeRedraw, true);
			base.SetStyle(ControlStyles.DoubleBuffer, true);
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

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

		#region Public Properties
		[DefaultValue(true)]
		public bool ThemeAware
		{
			get
			{
				return pThemeAware;
			}
			set
			{
				pThemeAware = value;
				base.Invalidate();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Also invalidated explicitly so the themed box is redrawn at its new position.
			base.Invalidate();
		}

		[DefaultValue(false)]
		[Description("**NOT FINISHED** Bindable property that supports null values correctly.")]
		[Bindable(true)]
		public object Value
		{
			get
			{
				return pValue;
			}
			set
			{
				// DBNull and null both mean empty: indeterminate with three states, unchecked
				// otherwise.
				if (value == System.DBNull.Value  || value == null)
				{
					if (this.ThreeState)
					{
						base.CheckState = CheckState.Indeterminate;
					}
					else
					{
						base.Checked = false;
					}
				}
				else if (value is CheckState)
				{
					if(this.ThreeState)
					{
						base.CheckState = (CheckState)value;
					}
					else
					{
						// In two-state mode only Checked counts as true; Indeterminate becomes
						// unchecked.
						base.Checked = ((CheckState)value) == CheckState.Checked;
					}
				}
				else if (value is bool)
				{
					base.Checked = (bool)value;
				}
				else if (value is byte || value is int)
				{
					if (this.ThreeState)
					{
						// Only 0, 1 and 2 are mapped; other numbers leave the state unchanged, and
						// values above 255 make Convert.ToByte throw.
						switch (Convert.ToByte(value))
						{
							case 0:
								base.CheckState = CheckState.Unchecked;
								break;
							case 1:
                                base.CheckState = CheckState.Checked;
								break;
							case 2:
								base.CheckState = CheckState.Indeterminate;
								break;
						}
					}
					else
					{
						base.Checked = (Convert.ToInt32(value) != 0);
					}
				}
				else
				{
					// Unsupported types are ignored and pValue keeps its previous value.
					return;
				}

				// The stored value is read back from the base control, so it always matches what
				// is displayed.
				if (this.ThreeState)
				{
					pValue = base.CheckState;
				}
				else
				{
					pValue = base.Checked;
				}
			}
		}
		#endregion

		protected override void OnMouseEnter(EventArgs e)
		{
			pIsMouseOver = true;
			base.OnMouseEnter (e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			pIsMouseOver = false;
			base.OnMouseLeave (e);
		}
        
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);

			// The base drawing is painted first and the themed 13 by 13 glyph drawn over its box.
			if(pThemeAware && pSupportsThemes)
			{
				Rectangle pr=Rectangle.Empty;
				//fix the location of the CheckBox regardless of the alignment of it;
				//alignment is still finnicky as only 2 pixel within bounds works
				int vert = Convert.ToInt32(Convert.ToSingle(base.Height - 13)/2f) - 1;
				int horiz = Convert.ToInt32(Convert.ToSingle(base.Width - 13)/2f);

				// Middle alignments without a case keep Rectangle.Empty, so nothing visible is
				// drawn there.
				switch (base.CheckAlign)
				{
					case ContentAlignment.MiddleLeft:
						pr = new Rectangle(0, vert, 13, 13);
						break;
					case ContentAlignment.MiddleRight:
						pr = new Rectangle(base.ClientRectangle.Width - 13 - 1, vert, 13, 13);
						break;
					case ContentAlignment.MiddleCenter:
						pr = new Rectangle(horiz, vert, 13, 13);
						break;
					case ContentAlignment.TopLeft:
						pr = new Rectangle(0, 0, 13, 13);
						break;
					case ContentAlignment.BottomLeft:
						pr = new Rectangle(0, base.ClientRectangle.Height - 13, 13, 13);
						break;
					case ContentAlignment.TopCenter:
						pr = new Rectangle(horiz, 0, 13, 13);
						break;
					case ContentAlignment.TopRight:
						pr = new Rectangle(base.ClientRectangle.Width - 13, 0, 13, 13);
						break;
					case ContentAlignment.BottomRight:
						pr = new Rectangle(base.ClientRectangle.Width - 13, base.ClientRectangle.Height - 13, 13, 13);
						break;
					case ContentAlignment.BottomCenter:
						pr = new Rectangle(horiz, base.ClientRectangle.Height - 13, 13, 13);
						break;
				}
				// The state is chosen from check state, Enabled and hover every time, in that
				// order, with disabled taking precedence over hot.
				ControlState cs = ControlState.Normal;
				//need to always set the state manually:
				//strangely the mouse over state messes it up when the control state is actually checked
				//if I "force" a normal state with mouseover or set it as normal when one isn't true, then I get the
				//all white themed checkbox when the control is checked... bug with XP probably
				switch (base.CheckState)
				{
					case CheckState.Checked:
						if (!base.Enabled)
						{
							cs = ControlState.ButtonCheckBoxCheckedDisabled;
						}
						else if (pIsMouseOver)
						{
							cs = ControlState.ButtonCheckBoxCheckedHot;
						}
						else
						{
							cs = ControlState.ButtonCheckBoxCheckedNormal;
						}
						break;
					case CheckState.Unchecked:
						if (!base.Enabled)
						{
							cs = ControlState.ButtonCheckBoxUncheckedDisabled;
						}
						else if (pIsMouseOver)
						{
							cs = ControlState.ButtonCheckBoxUncheckedHot;
						}
						else
						{
							cs = ControlState.Normal;//no normal keywork for checkboxes, but I don't think this pops up on mouse over
						}
						break;
					case CheckState.Indeterminate:
						if (!base.Enabled)
						{
							cs = ControlState.ButtonCheckBoxMixedDisabled;
						}
						else if (pIsMouseOver)
						{
							cs = ControlState.ButtonCheckBoxMixedHot;
						}
						else
						{
							cs = ControlState.ButtonCheckBoxMixedNormal;
						}
						break;
				}
				XPThemes.DrawXPControl(this.Handle, pe.Graphics, ControlClass.Button, ControlPart.ButtonCheckBox, cs, pr);
			}
		}

		protected override void WndProc(ref Message m)
		{
			// The base handles the message first, then the theme support flag is reread and the
			// control redrawn.
			base.WndProc (ref m);

			if (m.Msg == WinAPI.WM_THEMECHANGED)
			{
				pSupportsThemes = XPThemes.SupportsThemes;
				base.Invalidate();
			}
		}		
	
	//end class
	}
}
