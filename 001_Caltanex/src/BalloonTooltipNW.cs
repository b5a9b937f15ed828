/*
 * Creates a native Win32 balloon tooltip window and registers one tool on a given control, with a
 * title, an icon and text. The constructor creates the window from CreateParams and turns escaped
 * line breaks in the text into real ones. It then positions the window and fills a ToolInfo with
 * the control's client rectangle. Finally it sends the title, max-width and add-tool messages in
 * that order. ControlTooltip only groups a title, text and icon with a zero device context handle.
 * Dispose destroys the native handle, or releases it if destroying throws.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Caltanex
{
	#region structs/enums

		#region struct ToolInfo
		/// <summary>
		/// Sequential layout with Auto charset keeps the fields in native order and marshals
		/// lpszText as the platform's string type.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		
		internal struct ToolInfo  
		{
			/// <summary>
			/// Must hold the marshalled size of the whole struct; the constructor receives
			/// Marshal.SizeOf(typeof(ToolInfo)).
			/// </summary>
			private int cbSize;

			private uint uFlags;

			private IntPtr hWnd;

			private IntPtr uId;

			//RECT
			private RECT rect;

			private IntPtr hinst;
		
			[MarshalAs(UnmanagedType.LPTStr)]
			private string lpszText;

			private IntPtr lParam;

			public ToolInfo(int cbSize, uint uFlags, IntPtr hWnd, int uId, RECT rect, IntPtr hinst, string lpszText, IntPtr lParam)
			{
				this.cbSize = cbSize;
				this.uFlags = uFlags;
				this.hWnd = hWnd;
				// The int id is widened to pointer size so the field has the native width on both
				// 32-bit and 64-bit processes.
				this.uId = new IntPtr(uId);
				this.rect = rect;
				this.hinst = hinst;
				this.lpszText = lpszText;
				this.lParam = lParam;
			}
		}
		#endregion 

		#region struct ControlTooltip
		internal struct ControlTooltip 
		{
			public string ToolTipTitle;
			public string ToolTipText;
			public Icons  ToolTipIcon;
			public IntPtr BalloonHDC;

			public ControlTooltip(string Title, string Text, Icons icon)
			{
				this.ToolTipTitle = Title;
				this.ToolTipText  = Text;
				this.ToolTipIcon  = icon;
				this.BalloonHDC = IntPtr.Zero;
			}
		}
		#endregion
		
	#endregion

	#region class BalloonToolTipNW
	/// <summary>
	/// Native tooltip window that shows a balloon for a control.
	/// </summary>
	public class BalloonToolTipNW: NativeWindow, IDisposable
	{
        private RECT r;
        public BalloonToolTipNW(Control control, string Title, string Text, Icons bIcon)
        {
            try
            {
                CreateParams cp = new CreateParams();

                cp.ClassName = WinAPI.TOOLTIPS_CLASS;
                cp.ExStyle = (int)WinAPI.WindowExStyles.WS_EX_TOPMOST;
                cp.Style = (int)(WinAPI.WindowStyles.WS_VISIBLE + WinAPI.WindowStyles.WS_BORDER + WinAPI.TTS_BALLOON + WinAPI.TTS_NOFADE);

                this.CreateHandle(cp);

                // The combined "\\n\\r" sequence is replaced first, so "a\\n\\rb" becomes "a\r\nb"
                // rather than two separate breaks.
                Text = Text.Replace("\\n\\r", "\r\n").Replace("\\n", "\n").Replace("\\r", "\r");
                
                // SWP_NOMOVE makes the position arguments ignored, so this call only sizes the
                // window and puts it topmost.
                WinAPI.SetWindowPos(base.Handle, new IntPtr(WinAPI.HWND_TOPMOST), control.PointToScreen(control.Location).X, control.PointToScreen(control.Location).Y, (control.PointToScreen(control.Location).X + control.Width), (control.PointToScreen(control.Location).Y + control.Height), WinAPI.SWP_SHOWWINDOW + WinAPI.SWP_NOMOVE);
              
                WinAPI.GetClientRect(control.Handle, out r);
 
                // The tool is identified by the control's handle with id 0 and covers the client
                // rectangle just read into r.
                ToolInfo toolInfo = new ToolInfo(Marshal.SizeOf(typeof(ToolInfo)), WinAPI.TTF_ABSOLUTE + WinAPI.TTF_TRACK, control.Handle, 0, r, IntPtr.Zero, Text, IntPtr.Zero);

                // Any icon value other than the three listed sends 0, so the title is shown
                // without an icon.
                switch (bIcon)
                {
                    case Icons.Information: WinAPI.SendMessage(base.Handle, WinAPI.TTM_SETTITLE, (IntPtr)WinAPI.TTI_INFO, Title);
                        break;
                    case Icons.Warning: WinAPI.SendMessage(base.Handle, WinAPI.TTM_SETTITLE, (IntPtr)WinAPI.TTI_WARNING, Title);
                        break;
                    case Icons.Error: WinAPI.SendMessage(base.Handle, WinAPI.TTM_SETTITLE, (IntPtr)WinAPI.TTI_ERROR, Title);
                        break;
                    default: WinAPI.SendMessage(base.Handle, WinAPI.TTM_SETTITLE, IntPtr.Zero, Title);
                        break;
                }
                // Setting a maximum width lets the tooltip wrap, so the line breaks inserted above
                // take effect.
                WinAPI.SendMessage(base.Handle, WinAPI.TTM_SETMAXTIPWIDTH, IntPtr.Zero, (IntPtr)250);
                WinAPI.SendMessage(base.Handle, WinAPI.TTM_ADDTOOL, IntPtr.Zero, ref toolInfo);

            }
            catch
            {
                // Any exception during setup is dropped, leaving the object with whatever handle
                // was already created.
                return;
            }
        }

		#region Dispose
		public void Dispose()
		{
			// Mono destroys only the windows of controls and throws for this one, which is then let go.
			try
			{
				this.DestroyHandle();
			}
			catch
			{
				this.ReleaseHandle();
			}
		}
		#endregion
	}
	#endregion
}
