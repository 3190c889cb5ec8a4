/*
 * Watches messages after the target window's procedure has returned and turns WM_PARENTNOTIFY
 * left-button notices into a managed event. The hook is thread-local to the window's thread, so
 * the event is raised on that thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.CompilerServices;

using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Runtime.ConstrainedExecution;

namespace System.Windows
{
    /// <summary>
    /// Installs a WH_CALLWNDPROCRET hook on the window's thread and raises MouseDown for the
    /// left-button presses that WM_PARENTNOTIFY messages report to that window.
    /// </summary>
    public class NativeEventsWrapper
    {
        public delegate void MouseDownHandler();
        public event MouseDownHandler MouseDown;
     
        #region Data fields

         private IntPtr handle = IntPtr.Zero;
         private IntPtr hookId = IntPtr.Zero;

         #endregion
          
         #region Delegate Declaration

         /// <summary>
         /// The delegate is held in a field because native code keeps only a function pointer to
         /// it. If the delegate were collected, the hook would call into freed code.
         /// </summary>
         private Native.HookProc MouseHookProcRef;

         #endregion

         #region Constructors

         public NativeEventsWrapper(IntPtr handle)
         {
             this.handle = handle;
             this.MouseHookProcRef = new Native.HookProc(MouseHookProc);
             // The process id output is skipped. The thread id makes the hook thread-local, which
             // is why a zero module handle is accepted.
             uint threadId = Native.GetWindowThreadProcessId(handle, IntPtr.Zero);

             this.hookId = Native.SetWindowsHookEx(Native.WH.CALLWNDPROCRET,
                 this.MouseHookProcRef, IntPtr.Zero, threadId);
         }

         #endregion

         #region Win32 API

         private IntPtr MouseHookProc(Int32 nCode, IntPtr wParam, IntPtr lParam)
         {
             // A negative nCode must be passed straight on without reading lParam.
             if (nCode >= 0)
             {
                 Native.CWPRETSTRUCT msg = 
                     (Native.CWPRETSTRUCT)Marshal.PtrToStructure(lParam, typeof(Native.CWPRETSTRUCT));
                 // The hook sees messages for every window on that thread, so messages for any
                 // other window are ignored.
                 if (msg.hwnd == this.handle)
                 {
                     switch ((Native.WM)msg.message)
                     {
                         case Native.WM.NCHITTEST:
                             this.HandleWM_TEST((Native.WM)msg.message, msg.wparam, msg.lparam);
                             break;
                         case Native.WM.PARENTNOTIFY:
                             this.HandleWM_PARENTNOTIFY((Native.WM)msg.message, msg.wparam, msg.lparam);
                             break;
                             
                     }
                 }
             }
             // Every call is forwarded so that other hooks in the chain keep working.
             return Native.CallNextHookEx(this.hookId, nCode, wParam, lParam);
         }

         [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void HandleWM_TEST(Native.WM msg, IntPtr wParam, IntPtr lParam)
        {
            
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void HandleWM_PARENTNOTIFY(Native.WM msg, IntPtr wParam, IntPtr lParam)
        {
            // The low word of wParam carries the child event. The shift pair sign-extends it
            // before it is compared with the left-button-down message, and the high word is
            // ignored.
            Int32 lp = wParam.ToInt32();
            Int32 ptx = (lp << 16) >> 16;

            if (ptx == (Int32)Native.WM.LBUTTONDOWN)
            {
                Int32 plx = (Int32)lParam;

                OnMouseDown();
            }

        }

        /// <summary>
        /// Called from inside the hook on the window's thread, so MouseDown handlers also run
        /// there.
        /// </summary>
        public virtual void OnMouseDown()
        {
            if (MouseDown != null)
                MouseDown();
        }

        #endregion
    }
}
