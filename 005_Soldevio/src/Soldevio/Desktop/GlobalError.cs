/*
 * Reports errors and warnings to the user in message boxes, and writes errors to the log.
 * ChangeWindow sets a shared default owner for error boxes and restores the previous one on
 * dispose; ShowImpl falls back to it when no owner is passed. Each Show overload logs first,
 * ignoring any logging failure, then shows a localized error box on the owner's dispatcher, and
 * ExtractText flattens nested and aggregate exception messages for that box. ShowWarning asks OK
 * or Cancel and returns the choice, without the shared owner fallback.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using System.Threading;
using Soldevio.Logging;
using Soldevio.Types;

namespace Soldevio.Desktop
{
    public static class GlobalError
    {
        private static Window activeWindow = null;

        /// <summary>
        /// Nested changers work like a stack: each saves the owner it replaced. Disposing them in
        /// reverse order restores every level, but disposing out of order leaves whatever owner the
        /// last-disposed changer saved.
        /// </summary>
        private class WindowChanger : IDisposable
        {
            private Window activeWindowOld;

            public WindowChanger(Window window)
            {
                activeWindowOld = activeWindow;
                activeWindow = window;
            }

            public void Dispose()
            {
                activeWindow = activeWindowOld;
            }
        }

        public static IDisposable ChangeWindow(Window window)
        {
            return new WindowChanger(window);
        }

        /// <summary>
        /// An exception "A" wrapping "B" gives "A\n\nB\n\n". An aggregate of "X" and "Y" gives
        /// "X\n\nY\n\n" and leaves out its own message. Recursion stops at a null exception or one
        /// with an empty message, dropping anything that one wraps.
        /// </summary>
        public static string ExtractText(Exception ex)
        {
            var retval = string.Empty;

            if (ex == null || string.IsNullOrEmpty(ex.Message))
                return retval;

            if (ex is AggregateException)
            {
                var exs = (AggregateException)ex;
                if (exs.InnerExceptions.Count == 0)
                    retval += ex.Message + "\n\n";
                else {
                    // Поскольку обработчик AggregateException принимает только первую ошибку, а следовало бы их обработать в цикле, то ставим хак.
                    foreach (var ex2 in exs.InnerExceptions)
                        retval += ExtractText(ex2);
                }
            }
            else 
            {
                retval += ex.Message + "\n\n";
                retval += ExtractText(ex.InnerException);
            }

            return retval;
        }

        private static object LogLocker = new object();

        /// <summary>
        /// NoInlining keeps this method as its own stack frame. The lock serializes log writes that
        /// come from several threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogUnsafe(string message)
        {
            lock (LogLocker)
            {
                using (new ThreadLanguage("en"))
                {
                    Logger.Write(message, "Desktop", -1, 1, System.Diagnostics.TraceEventType.Error);
                }
            }
        }

        public static void Show(Exception ex)
        {
            Show(ex, null);
        }

        public static void Show(string message)
        {
            Show(message, null);
        }

        public static void Show(Exception ex, Window owner)
        {
            // For a null ex the text is empty, and ex.ToString then throws inside the try, where
            // it is swallowed, so only the generic error line is shown.
            var msg = ExtractText(ex);
            try
            {
				LogUnsafe(ex.ToString());
            }
            catch { }  // если словарей нету, то именно ошибка с неоткрытием директорий будет упорно всплывать на запись в лог.

            ShowImpl(msg, owner);
        }

        public static void Show(string message, Window owner)
        {
            try
            {
                LogUnsafe(message);
            }
            catch { }  // если словарей нету, то именно ошибка с неоткрытием директорий будет упорно всплывать на запись в лог.
            ShowImpl(message, owner);
        }

        private static void ShowImpl(string message, Window owner)
        {
            if (owner == null)
            {
                owner = activeWindow;
            }
            // Invoke is synchronous, so the caller blocks until the box is closed. With no owner,
            // the box runs on the calling thread's dispatcher.
            Dispatcher dispatcher = (owner == null ? Dispatcher.CurrentDispatcher : owner.Dispatcher);
            dispatcher.Invoke(() =>
            {
                var title = Localizer.Localize("error");
                var text = string.Format("{0}\n\n{1}", Localizer.Localize("errorSomethingWrong"), message);

                if (owner == null)
                {
                    MessageBox.Show(text, title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    MessageBox.Show(owner, text, title, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            });
        }

        public static MessageBoxResult ShowWarning(string message)
        {
            return ShowWarning(message, null);
        }

        public static MessageBoxResult ShowWarning(string message, Window owner)
        {
            MessageBoxResult retval = MessageBoxResult.None;

            // retval is assigned inside the delegate and read after Invoke returns, which works
            // because Invoke waits for the delegate to finish.
            Dispatcher dispatcher = (owner == null ? Dispatcher.CurrentDispatcher : owner.Dispatcher);
            dispatcher.Invoke(() =>
            {
                var title = Localizer.Localize("warning");

                if (owner == null)
                {
                    retval =  MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                }
                else
                {
                    retval = MessageBox.Show(owner, message, title, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                }
            });

            return retval;
        }
    }
}
