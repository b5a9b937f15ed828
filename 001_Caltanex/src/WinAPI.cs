/*
 * Declares the Win32 entry points and constants used for tooltips, window placement, mouse
 * tracking, drawing, theming and phone-number translation, with the structures they marshal. Every
 * member is static or constant, and the private constructor prevents instances. The structures use
 * sequential layout, so their field order is the native layout and must not change; types declared
 * as classes reach native code as pointers.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Caltanex
{
	/// <summary>
	/// The Win32 calls (user32, gdi32, uxtheme, tapi32) and constants that the controls use.
	/// </summary>
	internal class WinAPI
	{
		private WinAPI() {}

		#region Constants
		/// <summary>
		/// Class name and style bits for a tooltip window: TTS_BALLOON draws a balloon, TTF_TRACK
		/// with TTF_ABSOLUTE lets the caller place it, and a TTI value picks the title icon sent
		/// with TTM_SETTITLE.
		/// </summary>
		internal const string TOOLTIPS_CLASS = "tooltips_class32";
		internal const uint TTS_NOFADE = 0x20;
		internal const uint TTS_BALLOON = 0x40;
		internal const uint TTF_TRACK = 0x20;
		internal const uint TTF_ABSOLUTE = 0x80;
		internal const int TTI_INFO = 1;
		internal const int TTI_WARNING = 2;
		internal const int TTI_ERROR = 3;
		internal const int TTM_SETMAXTIPWIDTH = 0x418;
		internal const int TTM_SETTITLE = 0x421;
		internal const int TTM_ADDTOOL = 0x432;
		/// <summary>
		/// Passed to SetWindowPos as hWndInsertAfter, as an IntPtr, to lift a window above all
		/// non-topmost ones; SWP_NOMOVE keeps its position.
		/// </summary>
		internal const int HWND_TOPMOST = -1;
		internal const uint SWP_NOMOVE = 0x2;
		internal const uint SWP_SHOWWINDOW = 0x40;
		/// <summary>
		/// WM_THEMECHANGED is sent when the visual style changes, WM_NCACTIVATE when a caption
		/// turns active or inactive.
		/// </summary>
		internal const int WM_NCACTIVATE = 0x86;
		internal const int WM_THEMECHANGED = 0x31A;

		internal class WindowStyles
		{
			internal const uint WS_BORDER = 0x00800000;
			internal const uint WS_VISIBLE = 0x10000000;
		}

		internal class WindowExStyles
		{
			internal const uint WS_EX_TOPMOST = 0x8;
		}
		#endregion

		#region user32
		/// <summary>
		/// Overloads of one user32 function that differ only in how wParam and lParam are
		/// marshalled; CharSet.Auto binds SendMessageW on Unicode systems, and a bool goes as a
		/// 4-byte BOOL.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, bool wParam, RECT lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, bool wParam, IntPtr lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref ToolInfo lParam);
		[DllImport("user32.dll")]
		internal static extern bool DestroyWindow(IntPtr hWnd);
		/// <summary>
		/// GetClientRect gives client coordinates, so left and top are 0; GetWindowRect gives the
		/// whole window in screen coordinates.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);
		[DllImport("user32.dll")]
		internal static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);
		[DllImport("user32.dll")]
		internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll")]
		internal static extern bool TrackMouseEvent(TRACKMOUSEEVENT lpEventTrack);
		[DllImport("user32.dll")]
		internal static extern IntPtr GetForegroundWindow();
		[DllImport("user32.dll")]
		internal static extern bool IsWindow(IntPtr hWnd);
		/// <summary>
		/// A DC from GetWindowDC covers the frame too and must be returned with ReleaseDC for the
		/// same window.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		#endregion

		#region gdi32
		/// <summary>
		/// A DC from CreateDC or CreateCompatibleDC is freed with DeleteDC and a bitmap with
		/// DeleteObject; an object is deselected, by selecting back what SelectObject returned,
		/// before it is deleted.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, string lpInitData);
		[DllImport("gdi32.dll")]
		internal static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);
		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
		[DllImport("gdi32.dll")]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
		[DllImport("gdi32.dll")]
		internal static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll")]
		internal static extern bool DeleteDC(IntPtr hdc);
		#endregion

		#region uxtheme
		/// <summary>
		/// Theme handles are held as int; OpenThemeData returns 0 when the class list has no theme
		/// data, and each handle it returns is closed with CloseThemeData. The drawing calls return
		/// an HRESULT, 0 on success.
		/// </summary>
		[DllImport("uxtheme.dll")]
		internal static extern bool IsThemeActive();
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		internal static extern int OpenThemeData(IntPtr hWnd, string classList);
		[DllImport("uxtheme.dll")]
		internal static extern int CloseThemeData(int hTheme);
		[DllImport("uxtheme.dll")]
		internal static extern int DrawThemeBackground(int hTheme, IntPtr hdc, int iPartId, int iStateId, ref RECT pRect, ref RECT pClipRect);
		[DllImport("uxtheme.dll")]
		internal static extern int DrawThemeEdge(int hTheme, IntPtr hdc, int iPartId, int iStateId, ref RECT pDestRect, int uEdge, int uFlags, RECT pContentRect);
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		internal static extern int DrawThemeText(int hTheme, IntPtr hdc, int iPartId, int iStateId, string pszText, int iCharCount, uint dwTextFlags, uint dwTextFlags2, ref RECT pRect);
		[DllImport("uxtheme.dll")]
		internal static extern int DrawThemeParentBackground(IntPtr hWnd, IntPtr hdc, ref RECT prc);
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		internal static extern int GetThemeTextExtent(int hTheme, IntPtr hdc, int iPartId, int iStateId, string pszText, int iCharCount, uint dwTextFlags, ref RECT pBoundingRect, out RECT pExtentRect);
		#endregion

		#region tapi32
		/// <summary>
		/// lpTranslateOutput points to a buffer that begins with a LineTranslateOutput whose
		/// dwTotalSize the caller sets.
		/// </summary>
		[DllImport("tapi32.dll", CharSet = CharSet.Ansi)]
		internal static extern LineErrReturn lineTranslateAddress(IntPtr hLineApp, int dwDeviceID, int dwAPIVersion, string lpszAddressIn, int dwCard, LineTranslateOption dwTranslateOptions, IntPtr lpTranslateOutput);
		#endregion
	}

	/// <summary>
	/// The Win32 RECT: edges rather than a size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		public RECT(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		/// <summary>
		/// Rectangle(10, 20, 30, 40) becomes left 10, top 20, right 40, bottom 60, as the width and
		/// height are added to the origin.
		/// </summary>
		public RECT(Rectangle rect) : this(rect.Left, rect.Top, rect.Right, rect.Bottom) {}

		/// <summary>
		/// The casts truncate toward zero, so 10.7 becomes 10.
		/// </summary>
		public RECT(RectangleF rect) : this((int)rect.Left, (int)rect.Top, (int)rect.Right, (int)rect.Bottom) {}
	}

	/// <summary>
	/// TRACKMOUSEEVENT; a class, so that it is passed to the API by reference.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal class TRACKMOUSEEVENT
	{
		/// <summary>
		/// cbSize must hold the size of this structure before TrackMouseEvent is called.
		/// </summary>
		public int cbSize;
		public uint dwFlags;
		public IntPtr hwndTrack;
		public uint dwHoverTime;
	}

	/// <summary>
	/// mask says which fields are valid; pszText points to a buffer of cchTextMax characters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct TV_ITEM
	{
		public uint mask;
		public IntPtr hItem;
		public uint state;
		public uint stateMask;
		public IntPtr pszText;
		public int cchTextMax;
		public int iImage;
		public int iSelectedImage;
		public int cChildren;
		public IntPtr lParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct TVINSERTSTRUCT
	{
		public IntPtr hParent;
		public IntPtr hInsertAfter;
		public TV_ITEM tvItem;
	}

	#region TAPI
	internal enum LineErrReturn : int
	{
		LINEERR_NONE = 0,
		/// <summary>
		/// The value is above int.MaxValue, so unchecked lets it wrap into the int-based enum.
		/// </summary>
		LINEERR_STRUCTURETOOSMALL = unchecked((int)0x8000004D)
	}

	internal enum LineTranslateOption : int
	{
		LINETRANSLATEOPTION_FORCELD = 0x8
	}

	/// <summary>
	/// LINETRANSLATEOUTPUT header; a class, because Marshal.PtrToStructure fills an existing object.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal class LineTranslateOutput
	{
		public uint dwTotalSize;
		/// <summary>
		/// Filled by TAPI; a value above dwTotalSize means the buffer could not hold the whole
		/// result, whose strings lie at the offsets from the buffer's start.
		/// </summary>
		public uint dwNeededSize;
		public uint dwUsedSize;
		public uint dwDialableStringSize;
		public uint dwDialableStringOffset;
		public uint dwDisplayableStringSize;
		public uint dwDisplayableStringOffset;
		public uint dwCurrentCountry;
		public uint dwDestCountry;
		public uint dwTranslateResults;
	}
	#endregion
}
