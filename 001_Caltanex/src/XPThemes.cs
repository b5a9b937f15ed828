using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// The XPThemes class provides ways to draw parts of the currently active theme.
	/// This class can only be accessed from within the local process, and is not remotable.
	/// </summary>
	public class XPThemes
	{
		//make the constructor private to ensure class cannot be instantiated
		private XPThemes(){}
		/// <summary>
		/// A static property returning true if the current OS supports themes.
		/// </summary>
		[CategoryAttribute("Behavior")]
		[DescriptionAttribute("Gets whether the current system settings supports the use of Windows XP themes.")]
		public static bool SupportsThemes
		{
			// The check runs on every read, so callers that draw often pay for the version test
			// and the native call each time.
			get
			{
				// Any exception from the version check or the native call, for example a missing
				// theme library on an older system, is turned into false instead of propagating.
				try 
				{
					// Theming needs an NT-based system at version 5.1 build 2600 or later; any
					// other platform or lower version reports false without calling the theme
					// library.
					if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
						Environment.OSVersion.Version >= new Version(5,1,2600)) 
					{
						// On a new enough system the answer depends on whether the user has a
						// visual style turned on, so classic mode also yields false.
						return WinAPI.IsThemeActive();
					} 
					return false;
				}
				catch(Exception)
				{
					return false;
				}
			}
		}
		#region DrawXPBorder overloads
		/// <summary>
		/// Draws the XP control border for the specified control class with a default parts and state, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="rect">Retangle specifying the boundary of the control border.</param>
		[DescriptionAttribute("Draws the control border for the specified control class, using the currently active Windows XP theme.")]
		[CategoryAttribute("Action")]
		public static void DrawXPBorder(IntPtr Handle, Graphics g, ControlClass cc, Rectangle rect) 
		{
			// Every drawing method follows the same order: check theme support, open theme data,
			// take the device context, draw, then release the context and close the theme in a
			// finally block.
			IntPtr hDC;
			int retCode, theme;
			// The Windows RECT stores right and bottom edges rather than width and height, so the
			// rectangle is converted before the native call.
			RECT tempRect = new RECT(rect);

			if (!XPThemes.SupportsThemes)
				throw new PlatformNotSupportedException("This system does not support the use of themes.");
			// The theme class name is the enum member name upper-cased, for example
			// ControlClass.ScrollBar becomes "SCROLLBAR"; renaming an enum member changes which
			// theme class is opened.
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			// A zero handle means the window has no theme data for that class; this is reported as
			// a NullReferenceException, so callers catching other exception types will not see it.
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			// While the HDC is held, the Graphics object must not be used for GDI+ drawing; the
			// finally block guarantees it is released even when drawing fails.
			hDC = g.GetHdc();
			try 
			{
				// Part 0 and state 0 draw the class's default appearance, and the same rectangle
				// serves as both the drawing bounds and the clip.
				retCode = WinAPI.DrawThemeBackground(theme,hDC,0,0,ref tempRect,ref tempRect);
				// Native theme calls return an HRESULT where zero is success; any other value
				// raises an exception, but only after the finally block has released the context
				// and closed the theme.
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to DrawThemeEdge failed with an error code of " + 
						retCode.ToString() + ".");
				}
			} 
			finally
			{
				// The context is released before the theme data is closed, and both happen on
				// every path after the theme was opened successfully.
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					// An exception thrown here replaces any exception already thrown from the try
					// block, so a drawing error is lost if closing also fails.
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}

		/// <summary>
		/// Draws the XP control border for the specified control class, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part (for such ones as ButtonCheckbox that could need redrawing).</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part (wether it is pressed or not, etc.).</param>
		/// <param name="style">Border3DStyle (member of Border3DStyle Enum) designating whether the border is 'Raised', 'Sunken', etc.</param>
		/// <param name="sides">Borders3DSide (memeber of Border3DSiid Enum) Specifying whether the border is on Left, Right, Top or Bottom etc..</param>
		/// <param name="rect">Retangle specifying the boundary of the control border.</param>
		[DescriptionAttribute("Draws the specified control border, using the currently active Windows XP theme.")]
		[CategoryAttribute("Action")]
		public static void DrawXPBorder(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, Border3DStyle style, Border3DSide sides, Rectangle rect) 
		{
			IntPtr hDC;
			int retCode, theme;
			RECT tempRect = new RECT(rect);

			if (!XPThemes.SupportsThemes)
				throw new PlatformNotSupportedException("This system does not support the use of themes.");
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			hDC = g.GetHdc();
			try 
			{
				// The enum values are passed straight to the native call, so ControlPart,
				// ControlState, Border3DStyle and Border3DSide must hold the numbers the theme API
				// expects.
				retCode = WinAPI.DrawThemeEdge(theme,hDC,(int)part,(int)state,ref tempRect, (int)style, (int)sides, new RECT(Rectangle.Empty));
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to DrawThemeEdge failed with an error code of " + 
						retCode.ToString() + ".");
				}
			} 
			finally
			{
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}
		#endregion
		#region DrawXPControl overloads
		/// <summary>
		/// Draws the XP control for the specified control class with a default parts and state, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part (for such ones as ButtonCheckbox that could need redrawing).</param>
		/// <param name="rect">Retangle specifying the boundary of the control border.</param>
		[CategoryAttribute("Action")]
		[DescriptionAttribute("Draws the specified control part with the given state, using the currently active Windows XP theme.")]
		public static void DrawXPControl(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, Rectangle rect) 
		{
			// The two shorter overloads funnel into the full one, using ControlState.Normal and
			// then the drawing rectangle as its own clip.
			DrawXPControl(Handle, g, cc, part, ControlState.Normal, rect);
		}
		/// <summary>
		/// Draws the XP control border for the specified control class, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part 
		/// (for such ones as ButtonCheckbox that could need redrawing).</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part 
		/// (wether it is pressed or not, etc.).</param>
		/// <param name="rect">Retangle specifying the boundary of the control border.</param>
		[CategoryAttribute("Action")]
		[DescriptionAttribute("Draws the specified control part with the given state, using the currently active Windows XP theme.")]
		public static void DrawXPControl(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, Rectangle rect) 
		{
			DrawXPControl(Handle, g, cc, part, state, rect, rect);
		}
		/// <summary>
		/// Draws the XP control for the specified control class with a default parts and state, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part 
		/// (for such ones as ButtonCheckbox that could need redrawing).</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part 
		/// (wether it is pressed or not, etc.).</param>
		/// <param name="rect">Retangle specifying the boundary of the control border.</param>
		/// <param name="clipRect">Retangle specifying the boundary of the area for drawing (clipping).</param>
		[DescriptionAttribute("Draws the specified control part with the given state, using the currently active Windows XP theme.")]
		[CategoryAttribute("Action")]
		public static void DrawXPControl(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, Rectangle rect, Rectangle clipRect) 
		{
			IntPtr hDC;
			int retCode, theme;
			RECT tempRect = new RECT(rect), tempClipRect = new RECT(clipRect);

			if (!XPThemes.SupportsThemes)
				throw new PlatformNotSupportedException("This system does not support the use of themes.");
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			hDC = g.GetHdc();
			try 
			{
				// Drawing is limited to the intersection of the part rectangle and the clip
				// rectangle, which allows repainting only an invalidated region.
				retCode = WinAPI.DrawThemeBackground(theme,hDC,(int)part,(int)state,ref tempRect,ref tempClipRect);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to DrawThemeBackground failed with an error code of " + 
						retCode.ToString() + ".");
				}
			} 
			finally
			{
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}
		#endregion
		#region DrawXPText overloads
		/// <summary>
		/// Draws the XP control for the specified control class with a default parts and state, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part.</param>
		/// <param name="text">An instance of <see cref="System.String">String</see> class representing entire text to draw.</param>
		/// <param name="stringFormat">An instance of <see cref="System.Drawing.StringFormat">StringFormat</see> class providing string formatting option.</param>
		/// <param name="rect">Retangle specifying the boundary of the rendered text.</param>
		[CategoryAttribute("Action")]
		[DescriptionAttribute("Draws the specified control part with the given state, using the currently active Windows XP theme.")]
		public static void DrawXPText(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, 
			string text, StringFormat stringFormat, Rectangle rect) 
		{
			// A length of -1 asks the native call to treat the text as null-terminated and draw
			// all of it.
			DrawXPText(Handle, g, cc, part, state, text, -1, stringFormat, rect);
		}
		/// <summary>
		/// Draws the XP control for the specified control class with a default parts and state, given its
		/// Handle and the Device Context representing the drawing surface.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part.</param>
		/// <param name="text">An instance of <see cref="System.String">String</see> class representing entire text to draw.</param>
		/// <param name="length">The length of <paramref>text</paramref> to draw.</param>
		/// <param name="stringFormat">An instance of <see cref="System.Drawing.StringFormat">StringFormat</see> class providing string formatting option.</param>
		/// <param name="rect">Retangle specifying the boundary of the rendered text.</param>
		[CategoryAttribute("Action")]
		[DescriptionAttribute("Draws the specified control part with the given state, using the currently active Windows XP theme.")]
		public static void DrawXPText(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, 
			string text, int length, StringFormat stringFormat, Rectangle rect) 
		{
			// The flags start at zero, which gives left and top alignment with wrapping when no
			// StringFormat is given.
			UInt32 textFlags = 0;
			IntPtr hDC;
			int theme, retCode;
			RECT textRect = new RECT(rect);

			if (!XPThemes.SupportsThemes)
				throw new PlatformNotSupportedException("This system does not support the use of themes.");
			//translate stringFormat
			if (stringFormat != null) 
			{
				switch (stringFormat.Alignment) 
				{
					case StringAlignment.Near:
						// Near alignment adds no bit because left alignment is the zero value of
						// the native text flags.
						textFlags = textFlags;
						break;
					case StringAlignment.Center:
						// Horizontal alignment bits: 0x1 centers and 0x2 right-aligns.
						textFlags = textFlags | 0x00000001;
						break;
					case StringAlignment.Far:
						textFlags = textFlags | 0x00000002;
						break;
				}
				switch (stringFormat.LineAlignment) 
				{
					case StringAlignment.Center:
						// Vertical alignment bits: 0x4 centers and 0x8 bottom-aligns; Near again
						// adds nothing because top is the zero value.
						textFlags = textFlags | 0x00000004;
						break;
					case StringAlignment.Far:
						textFlags = textFlags | 0x00000008;
						break;
					case StringAlignment.Near:
						textFlags = textFlags;
						break;
				}
				// Each format flag maps to one independent bit, so several can be combined; for
				// example centered, no-wrap text gives 0x1 | 0x20 = 0x21.
				if ((stringFormat.FormatFlags & StringFormatFlags.DirectionRightToLeft) != 0) 
				{
					textFlags = textFlags | 0x00020000;
				}
				if ((stringFormat.FormatFlags & StringFormatFlags.NoClip) != 0) 
				{
					textFlags = textFlags | 0x00000100;
				}
				if ((stringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0) 
				{
					textFlags = textFlags | 0x00000020;
				}
				// Only one trimming mode applies; StringTrimming.None and Character add no bit and
				// fall through the switch.
				switch(stringFormat.Trimming) 
				{
					case StringTrimming.EllipsisCharacter:
						textFlags = textFlags | 0x00008000;
						break;
					case StringTrimming.EllipsisPath:
						textFlags = textFlags | 0x00004000;
						break;
					case StringTrimming.EllipsisWord:
						textFlags = textFlags | 0x00040000;
						break;
					case StringTrimming.Word:
						textFlags = textFlags | 0x00000010;
						break;
				}
			}
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			hDC = g.GetHdc();
			try 
			{
				// The flag value 0 after textFlags is the second flags argument of DrawThemeText;
				// the rectangle is passed by reference and may be changed by the native call.
				retCode = WinAPI.DrawThemeText(theme,hDC,(int)part,(int)state,text,length,textFlags,0,ref textRect);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to DrawThemeText failed with an error code of " + 
						retCode.ToString() + ".");
				}
			} 
			finally
			{
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}
		#endregion
		/// <summary>
		/// Draws themed parent background for transparent area.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="rect">Retangle specifying the boundary of the rendered text.</param>
		public static void DrawParentBackground(IntPtr Handle, Graphics g, ControlClass cc, RectangleF rect) 
		{
			// This method does not check SupportsThemes first, so on an unthemed system it fails
			// at the theme-open step instead of with PlatformNotSupportedException.
			IntPtr hDC;
			int theme, retCode;

			// The opened theme is used only as a check that theming is active; the background call
			// itself works from the control handle.
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			hDC = g.GetHdc();
			try 
			{
				// The float rectangle is converted to the native integer RECT before the call.
				RECT textRect = new RECT(rect);
				// The result of this call is ignored, so a failed parent paint raises no
				// exception.
				WinAPI.DrawThemeParentBackground(Handle, hDC, ref textRect);
			} 
			finally
			{
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}
		/// <summary>
		/// Returns the rectangle where the specified text is rendered.
		/// </summary>
		/// <param name="Handle">Handle of control for drawing.</param>
		/// <param name="g">Graphic object representing the drawing surface.</param>
		/// <param name="cc">ControlClass (member of ControlClass enum) designating the control border to draw.</param>
		/// <param name="state">ControlState (member of ControlState enum) designating the state of the control part.</param>
		/// <param name="part">ControlPart (member of ControlPart enum) designating the control part.</param>
		/// <param name="text">An instance of <see cref="System.String">String</see> class representing entire text to draw.</param>
		/// <param name="stringFormat">An instance of <see cref="System.Drawing.StringFormat">StringFormat</see> class providing string formatting option.</param>
		/// <param name="rect">Retangle specifying the boundary of the rendered text.</param>
		public static Rectangle GetTextExtent(IntPtr Handle, Graphics g, ControlClass cc, ControlPart part, ControlState state, string text, StringFormat stringFormat, Rectangle rect)
		{
			// This method builds the same text flags as DrawXPText, so both must change together
			// to keep measured and drawn text in agreement.
			IntPtr hDC;
			int theme, retCode;
			UInt32 textFlags = 0;
			
			//translate stringFormat
			if (stringFormat != null) 
			{
				switch (stringFormat.Alignment) 
				{
					case StringAlignment.Near:
						textFlags = textFlags;
						break;
					case StringAlignment.Center:
						textFlags = textFlags | 0x00000001;
						break;
					case StringAlignment.Far:
						textFlags = textFlags | 0x00000002;
						break;
				}
				switch (stringFormat.LineAlignment) 
				{
					case StringAlignment.Center:
						textFlags = textFlags | 0x00000004;
						break;
					case StringAlignment.Far:
						textFlags = textFlags | 0x00000008;
						break;
					case StringAlignment.Near:
						textFlags = textFlags;
						break;
				}
				if ((stringFormat.FormatFlags & StringFormatFlags.DirectionRightToLeft) != 0) 
				{
					textFlags = textFlags | 0x00020000;
				}
				if ((stringFormat.FormatFlags & StringFormatFlags.NoClip) != 0) 
				{
					textFlags = textFlags | 0x00000100;
				}
				if ((stringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0) 
				{
					textFlags = textFlags | 0x00000020;
				}
				switch(stringFormat.Trimming) 
				{
					case StringTrimming.EllipsisCharacter:
						textFlags = textFlags | 0x00008000;
						break;
					case StringTrimming.EllipsisPath:
						textFlags = textFlags | 0x00004000;
						break;
					case StringTrimming.EllipsisWord:
						textFlags = textFlags | 0x00040000;
						break;
					case StringTrimming.Word:
						textFlags = textFlags | 0x00000010;
						break;
				}
			}
			theme = WinAPI.OpenThemeData(Handle, cc.ToString().ToUpper());
			if (theme == 0) 
			{
				throw new NullReferenceException("No active Windows XP Theme could be detected.");
			}
			hDC = g.GetHdc();
			try 
			{
				RECT textRect = new RECT(rect);
				RECT boundingRect = new RECT(0,0,0,0);
				// The return code of the extent call is not checked; on failure the bounding
				// rectangle keeps whatever the native call wrote, starting from all zeros.
				retCode = WinAPI.GetThemeTextExtent(theme, hDC, (int)part, (int)state, text, -1, textFlags, ref textRect, out boundingRect);
				// Native edges are turned back into width and height; for example left 10, right
				// 60 gives width 50.
				return new Rectangle(boundingRect.left, boundingRect.top, boundingRect.right - boundingRect.left, boundingRect.bottom - boundingRect.top);
			} 
			finally
			{
				g.ReleaseHdc(hDC);
				retCode = WinAPI.CloseThemeData(theme);
				if (retCode != 0) 
				{
					throw new InvalidOperationException("The call to CloseThemeData failed with an" +
						" error code of " + retCode.ToString() + ".");
				}
			}
		}
	}
}
