using System;
using System.Linq;
using System.Drawing;

namespace Caltanex
{
    /// <summary>
    /// Static helpers that copy screen pixels into a new Bitmap, which the caller owns and should
    /// dispose.
    /// </summary>
    public class ScreenCapture
    {
        public static Bitmap GrabScreen()
        {
            // Starting at 0,0 with -1 for both sizes captures the whole display.
            return GrabScreen(0, 0, -1, -1);
        }

        public static Bitmap GrabScreen(Rectangle Rect)
        {
            return GrabScreen(Rect.X, Rect.Y, Rect.Width, Rect.Height);
        }

        public static Bitmap GrabScreen(Point Location, Size size)
        {
            return GrabScreen(Location.X, Location.Y, size.Width, size.Height);
        }

        /// <summary>
        /// X and Y are the screen position that lands at the bitmap's top-left. A Width or Height
        /// of -1 becomes the display's size. Returns null if the display DC, memory DC or bitmap
        /// cannot be created.
        /// </summary>
        public static Bitmap GrabScreen(int X, int Y, int Width, int Height)
        {
            IntPtr hDC;
            IntPtr hMemDC;
            IntPtr hBitmap;
            IntPtr hOld;

            Bitmap b = null;
            hDC = WinAPI.CreateDC("DISPLAY", "", "", "");
            if (hDC != IntPtr.Zero)
            {
                // if width or height is -1, then grab whole screen
                if (Width == -1) Width = WinAPI.GetDeviceCaps(hDC, 8);
                // Each dimension is replaced on its own, so GrabScreen(0, 100, -1, 50) gives a
                // full-width strip 50 pixels tall starting at row 100.
                if (Height == -1) Height = WinAPI.GetDeviceCaps(hDC, 10);
                // create a memory dc that is compatible with Target
                hMemDC = WinAPI.CreateCompatibleDC(hDC);
                if (hMemDC != IntPtr.Zero)
                {
                    // create a compatible bitmap with the size
                    hBitmap = WinAPI.CreateCompatibleBitmap(hDC, Width, Height);
                    // Re-selecting hOld detaches hBitmap and returns it, so the bitmap is deleted
                    // only after it leaves the memory DC, and no GDI bitmap outlives this method.
                    if (hBitmap != IntPtr.Zero)
                    {
                        // select the object (make GDI ready to use this bitmap
                        hOld = WinAPI.SelectObject(hMemDC, hBitmap);
                        // do the copying from screen dc to memory dc
                        WinAPI.BitBlt(hMemDC, 0, 0, Width, Height, hDC, X, Y, 0x00CC0020);
                        // now convert the bitmap to C# type System.Drawing.Bitmap
                        b = Image.FromHbitmap(hBitmap);
                        // restore old gdi object
                        WinAPI.DeleteObject(WinAPI.SelectObject(hMemDC, hOld));
                    }
                    // delete memory dc
                    WinAPI.DeleteDC(hMemDC);
                }
                // delete screen dc
                WinAPI.DeleteDC(hDC);
            }
            // return the bitmap
            return b;
        }

        public static Bitmap GrabActiveWindow()
        {
            return GrabWindow(WinAPI.GetForegroundWindow());
        }

        /// <summary>
        /// Captures the whole window, frame included, because it uses the window DC and window
        /// rectangle rather than the client area. Returns null for a zero or stale handle, or when
        /// any step fails.
        /// </summary>
        public static Bitmap GrabWindow(IntPtr hWnd)
        {
            IntPtr hDC;
            IntPtr hMemDC;
            IntPtr hBitmap;
            IntPtr hOld;
            RECT Rect;
            Rect = new RECT();
            Int32 Width = 0;
            Int32 Height = 0;
            Bitmap b = null;
            if (hWnd != IntPtr.Zero && WinAPI.IsWindow(hWnd))
            {
                // get window device context
                hDC = WinAPI.GetWindowDC(hWnd);
                if (hDC != IntPtr.Zero)
                {
                    // get the bounding rectangle of the window
                    if (WinAPI.GetWindowRect(hWnd, ref Rect))
                    {
                        // calc window width/height
                        Width = Rect.right - Rect.left;
                        // The size comes from screen coordinates, e.g. left 100 and right 740 give
                        // a width of 640.
                        Height = Rect.bottom - Rect.top;
                        // create a memory dc compatible with the window dc
                        hMemDC = WinAPI.CreateCompatibleDC(hDC);
                        if (hMemDC != IntPtr.Zero)
                        {
                            // create a bitmap compatible with the window dc and with the window size
                            hBitmap = WinAPI.CreateCompatibleBitmap(hDC, Width, Height);
                            if (hBitmap != IntPtr.Zero)
                            {
                                // select the bitmap for the memory dc
                                hOld = WinAPI.SelectObject(hMemDC, hBitmap);
                                // BitBlt the window to the memory dc
                                WinAPI.BitBlt(hMemDC, 0, 0, Width, Height, hDC, 0, 0, 0x00CC0020);
                                // convert the memory bitmap to System.Drawing.Bitmap
                                b = Image.FromHbitmap(hBitmap);
                                // restore
                                WinAPI.DeleteObject(WinAPI.SelectObject(hMemDC, hOld));
                            }
                            // delete memory dc
                            WinAPI.DeleteDC(hMemDC);
                        }
                    }
                    // release the window dc
                    WinAPI.ReleaseDC(hWnd, hDC);
                }
            }
            return b;
        }

    }
}
