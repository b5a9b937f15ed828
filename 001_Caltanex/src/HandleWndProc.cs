/*
 * Turns raw mouse messages for the HTMLEditor's underlying window into calls on that editor, held
 * in thecontrol. The first move after the pointer enters raises mouse-enter and asks Windows to
 * report hover and leave. WasAlreadyIn stays set until WM_MOUSELEAVE clears it, so enter fires
 * once per visit. A left button up counts as a click only after a left button down seen here.
 * Keyboard and other mouse messages go to InvokeWndProc, and every message then reaches
 * base.WndProc for default handling.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Caltanex
{
    /// <summary>
    /// a class that handles the messages sent to the HTMLEditors
    /// underlying window. a bit hard to explain
    /// </summary>
    class HandleWndProc : NativeWindow
    {
        /// <summary>
        /// Must be assigned before the window gets input, since each handled case calls through it
        /// without a null check.
        /// </summary>
        internal HTMLEditor thecontrol;
        /// <summary>
        /// Set on left down and cleared on every left up, so a click needs both halves of the pair.
        /// </summary>
        private bool WasButtonDown=false;
        private bool WasAlreadyIn=false;
        //////////////////////////////////////////////////////////////////////
        protected override void WndProc(ref Message message)
        {
            switch (message.Msg) 
            {
                case 0x0200: //WM_MOUSEMOVE
                    if (!WasAlreadyIn)
                    {
                        thecontrol.InvokeMouseEnter();
                        TRACKMOUSEEVENT trackMouseEvent = new TRACKMOUSEEVENT();
                        // TrackMouseEvent reports one leave and then stops tracking, so it is
                        // registered again on the first move after each leave; UInt32.MaxValue is
                        // HOVER_DEFAULT, the system hover delay, and cbSize must hold the struct
                        // size for the call to be accepted.
                        trackMouseEvent.dwFlags = 0x00000001 | 0x00000002; //TME_HOVER | TME_LEAVE
                        trackMouseEvent.hwndTrack = this.Handle;
                        trackMouseEvent.dwHoverTime = UInt32.MaxValue;
                        trackMouseEvent.cbSize = Marshal.SizeOf(trackMouseEvent);
                        WinAPI.TrackMouseEvent(trackMouseEvent);
                    }
                    WasAlreadyIn=true;
                    // Moves are forwarded here because this case never reaches the default branch.
                    thecontrol.InvokeWndProc(ref message);
                    break;
                case 0x0202: //WM_LBUTTONUP
                    // LParam packs x in the low word and y in the high word, e.g. 0x00320014 gives
                    // x = 20 and y = 50.
                    thecontrol.InvokeOnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, ((IntPtr)message.LParam).ToInt32() & 0xffff, Convert.ToInt32((((IntPtr)message.LParam).ToInt32() & 0xffff0000) >> 16), 0));
                    if (WasButtonDown)
                    {
                        thecontrol.InvokeOnClick();
                    }
                    WasButtonDown = false;
                    break;
                case 0x0201: //WM_LBUTTONDOWN
                    WasButtonDown = true;
                    thecontrol.InvokeOnMouseDown( new MouseEventArgs(MouseButtons.Left, 1, ((IntPtr)message.LParam).ToInt32() & 0xffff, Convert.ToInt32((((IntPtr)message.LParam).ToInt32() & 0xffff0000) >> 16), 0));
                    break;
                case 0x0204: //WM_RBUTTONDOWN
                    thecontrol.InvokeOnMouseDown( new MouseEventArgs(MouseButtons.Right, 1, ((IntPtr)message.LParam).ToInt32() & 0xffff, Convert.ToInt32((((IntPtr)message.LParam).ToInt32() & 0xffff0000) >> 16), 0));
                    break;
                case 0x0203: //WM_LBUTTONDBLCLK
                case 0x0206: //WM_RBUTTONDBLCLK
                case 0x0209: //WM_MBUTTONDBLCLK
                    // Left, right and middle double-clicks all raise the same call, which carries
                    // no button.
                    thecontrol.InvokeOnDoubleClick();
                    break;
                case 0x02A1: //WM_MOUSEHOVER
                    thecontrol.InvokeMouseHover();
                    break;
                case 0x02A3: //WM_MOUSELEAVE
                    // Clearing the flag lets the next move raise enter again and renew tracking.
                    WasAlreadyIn=false;
                    thecontrol.InvokeMouseLeave();
                    break;

                default:
                    // Covers the keyboard messages and the mouse messages up to the wheel message;
                    // the button messages handled above are not passed to InvokeWndProc.
                    if( (message.Msg >= 0x0100 && message.Msg <= 0x0108) ||
                        (message.Msg >= 0x0200 && message.Msg <= 0x020A))
                    {
                        thecontrol.InvokeWndProc(ref message);
                    }
                    break;
            }
            // Runs for handled and unhandled messages alike, so the window's own processing is
            // kept.
            base.WndProc(ref message);
        }
    }
}
