using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Caltanex
{
	/// <summary>
	/// Provides methods used to paint common Windows controls and their elements, with extended appearance options.
	/// </summary>
	/// <remarks>This class is a replacement for System.Windows.Forms.ControlPaint, which adds extended
	/// appearance support for our custom controls within the library.</remarks>
	[Description("Provides methods used to paint common Windows controls and their elements, with extended appearance options.")]
	public class ControlPaintEx
	{
		/// <summary>
		/// The flags are mapped one by one. Flags with no ButtonState match, such as Hot, are
		/// dropped.
		/// </summary>
		[Description("Converts a ButtonStateEx value to the equivalent ButtonState value.")]
		protected static ButtonState ConvertButtonState(ButtonStateEx state) 
		{             
            ButtonState oldState = ButtonState.Normal;             
            if ((state & ButtonStateEx.Checked) != 0)
				oldState |= ButtonState.Checked;

            if ((state & ButtonStateEx.Flat) != 0)
				oldState |= ButtonState.Flat;

            if ((state & ButtonStateEx.Inactive) != 0)
				oldState |= ButtonState.Inactive;

            if ((state & ButtonStateEx.Pushed) != 0)
				oldState |= ButtonState.Pushed;

            return oldState;
        }

		// DrawScrollButton
		/// <summary>
		/// Draws a scrollbar button in the specified state.
		/// </summary>
		/// <param name="graphics">The Graphics object to draw the button to. </param>
		/// <param name="rectangle">The System.Drawing.Rectangle to draw the button in.</param>
		/// <param name="button">One of the ScrollButton values.</param>
		/// <param name="state">A bitwise combination of the ButtonStateEx values.</param>
		/// <remarks>
		/// <para>This method is a replacement for System.Windows.Forms.ControlPaint.DrawScrollButton, which
		/// adds extended appearance support for our custom controls within the library.</para>
		/// <para>The effect produced by the DrawButton3d method is determined by the values of the State.</para>
		/// </remarks>
		[Category("Action")]
		[Description("Draws a scrollbar button in the specified state.")]
		public static void DrawScrollButton(IntPtr Handle, Graphics graphics, Rectangle rectangle, ScrollButton button, ButtonStateEx state) 
		{
			ControlPaintEx.DrawScrollButton(Handle, VisualStyle.CurrentTheme, graphics, rectangle, button, state);
		}


		// DrawScrollButton
		/// <summary>
		/// Draws a scrollbar button in the specified state.
		/// </summary>
		/// <param name="appearance">The ComboBoxExAppearance value used to determine how the button is drawn.</param>
		/// <param name="graphics">The Graphics object to draw the button to. </param>
		/// <param name="rectangle">The System.Drawing.Rectangle to draw the button in.</param>
		/// <param name="button">One of the ScrollButton values.</param>
		/// <param name="state">A bitwise combination of the ButtonStateEx values.</param>
		/// <remarks>
		/// <para>This method is a replacement for System.Windows.Forms.ControlPaint.DrawScrollButton, which
		/// adds extended appearance support for our custom controls within the library.</para>
		/// <para>The effect produced by the DrawButton3d method is determined by the values of the State.</para>
		/// </remarks>
		[Category("Action")]
		[Description("Draws a scrollbar button in the specified state.")]
		public static void DrawScrollButton(IntPtr Handle, VisualStyle appearance, Graphics graphics, Rectangle rectangle, ScrollButton button, ButtonStateEx state) 
		{
			// standard appearance
			if (appearance == VisualStyle.WindowsClassic || XPThemes.SupportsThemes == false) 
			{
				// Classic style, or a system without themes, falls back to stock ControlPaint and
				// loses Hot.
				ControlPaint.DrawScrollButton(graphics, rectangle, button, ConvertButtonState(state));
				return;
			}

			// Windows XP Themes appearance

			// determine scroll button state
			ControlState xpState = ControlState.ButtonCheckBoxCheckedNormal;

			// The state is mapped for the Down arrow, then shifted to the requested direction.
			// The switch matches exact values, so combined flags such as Pushed|Hot fall to
			// default.
			switch (state)
			{
				case ButtonStateEx.Inactive:
					xpState = ControlState.ButtonCheckBoxCheckedDisabled; break;
				case ButtonStateEx.Flat:
				// Flat is drawn as pressed in the themed path.
				case ButtonStateEx.Pushed:
					xpState = ControlState.ButtonCheckBoxCheckedPressed; break;
				case ButtonStateEx.Hot:
					xpState = ControlState.ButtonCheckBoxCheckedHot; break;
				default :
					xpState = ControlState.ButtonCheckBoxCheckedNormal; break;
			}

			// Arrow states come in groups of four per direction: up, down, left, right.
			if (button == ScrollButton.Up)
				xpState = (ControlState)((int)xpState - 4);
			else if (button == ScrollButton.Left)
				xpState = (ControlState)((int)xpState + 4);
			else if (button == ScrollButton.Right)
				xpState = (ControlState)((int)xpState + 8);


			// draw XP themed control
			XPThemes.DrawXPControl(Handle, graphics, ControlClass.ScrollBar, ControlPart.ButtonPushButton, xpState, rectangle);
		}

		// DrawButton
		/// <summary>
		/// Draws a button control in the specified state.
		/// </summary>
		/// <param name="graphics">The Graphics object to draw the button to. </param>
		/// <param name="rectangle">The System.Drawing.Rectangle to draw the button in.</param>
		/// <param name="state">A bitwise combination of the ButtonStateEx values.</param>
		/// <remarks>
		/// <para>This method is a replacement for System.Windows.Forms.ControlPaint.DrawButton, which
		/// adds extended appearance support for our custom controls within the library.</para>
		/// <para>The effect produced by the DrawButton3d method is determined by the values of the State.</para>
		/// </remarks>
		public static void DrawButton(IntPtr Handle, VisualStyle appearance, Graphics graphics, Rectangle rectangle, ButtonStateEx state) 
		{
			// standard appearance
			if (appearance == VisualStyle.WindowsClassic || XPThemes.SupportsThemes == false) 
			{
				// Without themes, the stock ButtonState mapping is used.
				ControlPaint.DrawButton(graphics, rectangle, ConvertButtonState(state));
				return;
			}

			// Windows XP Theme appearance

			// determine button state
			ControlState xpState = ControlState.Normal;
			// Exact-value match; combined flags draw as Normal.
			switch (state)
			{
				case ButtonStateEx.Inactive:
					xpState = ControlState.ButtonCheckBoxUncheckedDisabled;
					break;
				case ButtonStateEx.Flat:
				case ButtonStateEx.Pushed:
					xpState = ControlState.ButtonCheckBoxUncheckedPressed;
					break;
				case ButtonStateEx.Hot:
					xpState = ControlState.ButtonCheckBoxUncheckedHot;
					break;
				default :
					xpState = ControlState.Normal;
					break;
			}

			// draw XP themed control
			XPThemes.DrawXPControl(Handle, graphics, ControlClass.Button, ControlPart.ButtonPushButton, xpState, rectangle);
		}
	}
}
