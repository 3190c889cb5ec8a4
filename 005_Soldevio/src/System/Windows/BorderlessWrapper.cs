/*
 * Makes a WPF window borderless by hooking its Win32 message procedure and taking over the
 * non-client area. The frame is sized to nothing and never painted. Hit testing is done here, so
 * the outer edges resize the window and the chosen title elements drag it. The constructor needs a
 * window that already has a handle. Style bits are stripped again each time the window is shown.
 * The handlers read the public fields on every message, so changes affect later messages;
 * style-related fields take effect at the next show.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace System.Windows
{
    public class BorderlessWrapper
    {
        //--------------------------------------------------------------------//

        #region Private and Protected

        const Int32 resizeLengthX = 8;
        /// <summary>
        /// Each of these two values is the width in pixels of the band along an outer edge that
        /// acts as a resize grip. Each corner is a resizeLengthX by resizeLengthY square.
        /// </summary>
        const Int32 resizeLengthY = 8;

        private Window window;
        private IntPtr handle = IntPtr.Zero;
        private Int32 borderLength;

        #endregion

        //--------------------------------------------------------------------//

        #region Public

        public FrameworkElement[] TitleAreas;

        /// <summary>
        /// When false, NCHITTEST reports no edge grips and the thick-frame style is removed at the
        /// next show.
        /// </summary>
        public Boolean CanResize = true;
        /// <summary>
        /// When false, double-clicks on the non-client area are swallowed, so a caption
        /// double-click does not maximize or restore the window.
        /// </summary>
        public Boolean CanMaximize = true;
        /// <summary>
        /// When true, the thick-frame bit is kept as long as CanResize is true, and the caption bit
        /// is kept in all cases. When false, ChangeWindowStyle removes both bits. Either way,
        /// NCCALCSIZE still leaves no visible frame.
        /// </summary>
        public Boolean AllowAnimation = true;
        /// <summary>
        /// The number of pixels of each frame side that stay outside the client area while the
        /// window is maximized; see NCCALCSIZE.
        /// </summary>
        public Int32 BorderLength = 1;
        #endregion

        //--------------------------------------------------------------------//

        #region Constructors

        public BorderlessWrapper(Window window)
        {
            this.window = window;
            // The window must already have a Win32 handle. Without one, HwndSource.FromHwnd finds
            // no source to add the hook to.
            this.handle = window.GetHandle();
            HwndSourceHook wndProc = new HwndSourceHook(WndProc);
            HwndSource.FromHwnd(this.handle).AddHook(wndProc);
        }

        #endregion

        //--------------------------------------------------------------------//

        #region Window styles

        private void ChangeWindowStyle()
        {
            Native.WS windowStyles = (Native.WS)Native.GetWindowLongPtr(this.handle, Native.GWL.STYLE);
            windowStyles &= ~(Native.WS.MINIMIZE | Native.WS.MAXIMIZE | Native.WS.SYSMENU);
            // For example, AllowAnimation true with CanResize false drops only THICKFRAME.
            // AllowAnimation false drops both THICKFRAME and CAPTION, whatever CanResize is.
            if (!this.AllowAnimation || !this.CanResize)
            {
                windowStyles &= ~Native.WS.THICKFRAME;
            }
            if (!this.AllowAnimation)
            {
                windowStyles &= ~Native.WS.CAPTION;
            }
            Native.SetWindowLongPtr(handle, Native.GWL.STYLE, (IntPtr)windowStyles);
            // Style changes do not take effect until the frame is recalculated. This call
            // suppresses moving, sizing, activation and z-order changes, so it only forces a frame
            // recalculation and redraw.
            Native.SetWindowPos(this.handle, IntPtr.Zero, 0, 0, 0, 0,
                Native.SWP.DRAWFRAME | Native.SWP.NOACTIVATE | Native.SWP.NOMOVE | Native.SWP.NOOWNERZORDER | Native.SWP.NOSIZE | Native.SWP.NOZORDER);
        }

        #endregion

        //--------------------------------------------------------------------//

        #region Win32 API

        private IntPtr WndProc(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            IntPtr pResult = IntPtr.Zero;
            // Messages not listed here return zero with handled still false, so WPF and the
            // default procedure process them as usual.
            switch ((Native.WM)wMsg)
            {
                case Native.WM.NCLBUTTONDBLCLK:
                    return HandleWM_NCLBUTTONDBLCLK(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.NCCALCSIZE:
                    return HandleWM_NCCALCSIZE(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.NCHITTEST:
                    return HandleWM_NCHITTEST(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.NCACTIVATE:
                    return HandleWM_NCACTIVATE(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.NCPAINT:
                    return HandleWM_NCPAINT(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.SIZE:
                    return HandleWM_SIZE(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.SHOWWINDOW:
                    return HandleWM_SHOWWINDOW(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
                case Native.WM.SETTEXT:
                case Native.WM.SETICON:
                    return HandleWM_SETTEXTORICON(hwnd, (Native.WM)wMsg, wParam, lParam, ref handled);
            }
            
            return IntPtr.Zero;
        }

        //--------------------------------------------------------------------//

        #region Native handling

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_TEST(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            return IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_SETTEXTORICON(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // DefWindowProc paints the caption when it changes the text or icon. Clearing VISIBLE
            // for the duration of that call keeps it from drawing over the custom window. The
            // original style is restored straight afterward, and handled stops the message from
            // being processed a second time.
            Native.WS currentStyle = (Native.WS)Native.GetWindowLongPtr(hwnd, Native.GWL.STYLE);
            Native.WS newStyle = currentStyle & ~Native.WS.VISIBLE;

            Native.SetWindowLongPtr(hwnd, Native.GWL.STYLE, (IntPtr)newStyle);
            IntPtr pResult = Native.DefWindowProc(hwnd, msg, wParam, lParam);
            Native.SetWindowLongPtr(hwnd, Native.GWL.STYLE, (IntPtr)currentStyle);
            handled = true;
            return pResult;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_SHOWWINDOW(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // Only a wParam of exactly 1, meaning the window is being shown, reapplies the styles.
            // Hiding the window leaves them as they are.
            if (wParam.ToInt32() == 1)  // TRUE
                this.ChangeWindowStyle();
            return IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_NCLBUTTONDBLCLK(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // Marking the message handled cancels the default double-click action.
            if (!this.CanMaximize)
                handled = true;
            return IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_NCPAINT(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // The non-client area is never painted, since the frame has been sized away.
            handled = true;
            return IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_SIZE(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            Native.RECT winRect;
            Native.GetWindowRect(hwnd, out winRect);
            // The region is rebuilt on every size change so that it tracks the new size. Region
            // coordinates are relative to the window, so an 800 by 600 window gets the region from
            // 0,0 to 800,600. Once SetWindowRgn succeeds the system owns the region, which is why
            // it is not deleted here.
            IntPtr hRgn = Native.CreateRectRgn(0, 0, winRect.Width, winRect.Height);
            Native.SetWindowRgn(this.handle, hRgn, true);
            return IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_NCACTIVATE(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // A nonzero wParam means the window is becoming active. The title elements are enabled
            // only while it is active.
            Boolean activate = (wParam != IntPtr.Zero);
            if (this.TitleAreas != null)
            {
                foreach (FrameworkElement fe in this.TitleAreas)
                {
                    fe.IsEnabled = activate;
                }
            }
            handled = true;
            // Returning TRUE with handled set lets the activation change go ahead without the
            // default procedure repainting the frame.
            return (IntPtr)1;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_NCCALCSIZE(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // A maximized window extends past the monitor by its border width. The client rect is
            // inset by that frame minus BorderLength: frame 8 and BorderLength 0 inset each side
            // by 8.
            if (Native.GetWindowPlacement(hwnd).showCmd == Native.SW.SHOWMAXIMIZED)
            {
                // lParam is read as a RECT, which is the proposed window rectangle that becomes
                // the client rectangle on return. When wParam is TRUE, this is the first rectangle
                // of NCCALCSIZE_PARAMS.
                Native.RECT rect = (Native.RECT)Marshal.PtrToStructure(lParam, typeof(Native.RECT));

                Native.RECT r1;
                Native.GetWindowRect(hwnd, out r1);

                Native.RECT r2;
                Native.GetClientRect(hwnd, out r2);

                Native.WINDOWINFO info = Native.GetWindowInfo(this.handle);

                long xFrame = info.cxWindowBorders;
                long yFrame = info.cxWindowBorders;

                rect.Left += (((int)xFrame) - (this.BorderLength));
                rect.Top += (((int)yFrame) - (this.BorderLength));
                rect.Right -= (((int)xFrame) - (this.BorderLength));
                rect.Bottom -= (((int)yFrame) - (this.BorderLength));

                Marshal.StructureToPtr(rect, lParam, true);
            }

            // When the window is not maximized the proposed rectangle is left unchanged, so the
            // client area covers the whole window and the frame has no size.
            handled = true;
            // REDRAW makes the system redraw the whole window after any size change.
            return new IntPtr((int)(Native.WVR.REDRAW | Native.WVR.VALIDRECTS));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IntPtr HandleWM_NCHITTEST(IntPtr hwnd, Native.WM msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
        {
            // The screen point arrives packed as two signed 16-bit words. The shift pair
            // sign-extends the low word, so points on monitors left of or above the primary one
            // stay negative. For example, lp 0x00C8FFF6 gives x = -10 and y = 200.
            Int32 lp = unchecked((Int32)lParam.ToInt64());
            Int32 ptx = (lp << 16) >> 16;   //GET_X_LPARAM
            Int32 pty = lp >> 16;           //GET_Y_LPARAM
            Native.RECT res;
            Native.GetWindowRect(this.handle, out res);
            IntPtr pResult = IntPtr.Zero;

            //resizing at the window edges
            if (this.CanResize)
            {
                // Edge grips are offered only when resizing is allowed and the window is not
                // maximized.
                if (Native.GetWindowPlacement(hwnd).showCmd != Native.SW.SHOWMAXIMIZED)
                {
                    // Corners are tested before edges, because each corner square also lies inside
                    // two edge bands. For example, a point 3 px in from both the left and bottom
                    // edges reports BOTTOMLEFT, not LEFT.
                    if (RectHasPoint(res.Left, res.Bottom - resizeLengthY, res.Left + resizeLengthX, res.Bottom, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.BOTTOMLEFT;
                    }
                    else if (RectHasPoint(res.Right - resizeLengthX, res.Bottom - resizeLengthY, res.Right, res.Bottom, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.BOTTOMRIGHT;
                    }
                    else if (RectHasPoint(res.Left, res.Top, res.Left + resizeLengthX, res.Top + resizeLengthY, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.TOPLEFT;
                    }
                    else if (RectHasPoint(res.Right - resizeLengthX, res.Top, res.Right, res.Top + resizeLengthY, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.TOPRIGHT;
                    }
                    else if (RectHasPoint(res.Left, res.Top, res.Left + resizeLengthX, res.Bottom, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.LEFT;
                    }
                    else if (RectHasPoint(res.Right - resizeLengthX, res.Top, res.Right, res.Bottom, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.RIGHT;
                    }
                    else if (RectHasPoint(res.Left, res.Top, res.Right, res.Top + resizeLengthY, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.TOP;
                    }
                    else if (RectHasPoint(res.Left, res.Bottom - resizeLengthY, res.Right, res.Bottom, ptx, pty))
                    {
                        pResult = (IntPtr)Native.HT.BOTTOM;
                    }
                }
            }
            // Outside the grips, a point whose topmost visual hit is exactly one of TitleAreas
            // reports CAPTION, so the system drags the window. A hit on a child element inside a
            // title area does not match.
            if (pResult == IntPtr.Zero)
            {
                //dragging
                if (this.TitleAreas != null)
                {
                    // PointFromScreen converts the screen point into window-relative
                    // device-independent units for WPF hit testing.
                    Point pt = this.window.PointFromScreen(new Point(ptx, pty));
                    HitTestResult htResult = VisualTreeHelper.HitTest(this.window, pt);
                    if (htResult != null)
                    {
                        foreach (FrameworkElement fe in this.TitleAreas)
                        {
                            if (htResult.VisualHit == fe)
                            {
                                pResult = (IntPtr)Native.HT.CAPTION;
                                break;
                            }
                        }
                    }
                }
            }
            // A zero result leaves handled false, so the message falls through to default hit
            // testing.
            if (pResult != IntPtr.Zero)
                handled = true;
            return pResult;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Boolean RectHasPoint(Int32 left, Int32 top, Int32 right, Int32 bottom, Int32 x, Int32 y)
        {
            // The test is half-open: left and top are inclusive, right and bottom are exclusive.
            // For example, x equal to Right falls outside the right-edge band.
            return (x >= left && x < right && y >= top && y < bottom);
        }

        #endregion

        #endregion
    }
}
