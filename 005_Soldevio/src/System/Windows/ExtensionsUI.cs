/*
 * Extension helpers for WPF: walking the visual tree up and down, measuring text, reading routed
 * event handlers by reflection, placing and reading Grid children by row, positioning windows, and
 * pulling text from text controls. The window helpers share one path: GetHandle makes sure a
 * native handle exists, Native.GetWindowRect reads the frame in device pixels, and
 * NormalizeRelativeWindowLocation divides the target point by the DPI scale before setting Left
 * and Top. The DPI transforms need the window to have a presentation source.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Reflection;
using Soldevio.Desktop;

namespace System.Windows
{
    public static class ExtensionsUI
    {
        public static DependencyObject GetVisualParent(this DependencyObject depObj)
        {
            return VisualTreeHelper.GetParent(depObj);
        }

        /// <summary>
        /// Starts at depObj itself, so a depObj that already is a T is returned unchanged;
        /// otherwise it climbs parent by parent and returns null past the root.
        /// </summary>
        public static T GetVisualParent<T>(this DependencyObject depObj) where T : Visual
        {
            while (depObj != null && !(depObj is T))    // not found, so look in grandparent, etc
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }

            return depObj as T;       // depObj is null or not a T
        }

        /// <summary>
        /// Pre-order walk: each child is yielded before its own descendants. With recursive false,
        /// only direct visual children come back.
        /// </summary>
        public static IEnumerable<DependencyObject> FindVisualChildren(this DependencyObject depObj, bool recursive = true)
        {
            if (depObj == null)
                yield break;
            // For a Page, the descendants of its Content are yielded first (Content itself is
            // not), and because there is no else, the Page's own visual children are then walked
            // too.
            if (depObj is Page)
            {
                Page page = (Page)depObj;
                if (page.Content == null)
                    yield break;
                foreach (var child in FindVisualChildren(page.Content as DependencyObject, recursive))
                    yield return child;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                yield return child;
                if (recursive)
                    foreach (var child2 in FindVisualChildren(child, true))
                        yield return child2;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first T in pre-order; a child that is a T is
        /// returned without looking inside it, and null means no T in the whole subtree.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                var result = (child as T) ?? GetChildOfType<T>(child);
                if (result != null)
                    return result;
            }
            return null;
        }

        public static Size MeasureTextSize(this string text, FlowDirection flowDirection, Typeface typeface, double fontSize)
        {
            // The brush only satisfies the constructor; it does not change the measured width or
            // height.
            var ft = new FormattedText(text, System.Globalization.CultureInfo.CurrentUICulture, flowDirection, typeface, fontSize, Brushes.Black);
            return new Size(ft.Width, ft.Height);
        }

        public static Size MeasureTextSize(this TextBlock obj)
        {
            return MeasureTextSize(obj.Text, obj.FlowDirection, new Typeface(obj.FontFamily, obj.FontStyle, obj.FontWeight, obj.FontStretch), obj.FontSize);
        }

        /// <summary>
        /// Reads the internal handler store by reflection. An element that has no store yet gets an
        /// empty array rather than null.
        /// </summary>
        public static RoutedEventHandlerInfo[] GetRoutedEventHandlers(this UIElement element, RoutedEvent routedEvent)
        {
            // Get the EventHandlersStore instance
            // which holds event handlers for the specified element.
            // The EventHandlersStore class is declared as internal.
            var eventHandlersStoreProperty = typeof(UIElement).GetProperty(
                "EventHandlersStore", BindingFlags.Instance | BindingFlags.NonPublic);

            object eventHandlersStore = eventHandlersStoreProperty.GetValue(element, null);
            if (eventHandlersStore == null)
                return new RoutedEventHandlerInfo[0];

            // invoke the GetRoutedEventHandlers method
            var getRoutedEventHandlers = eventHandlersStore.GetType().GetMethod(
                "GetRoutedEventHandlers", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            var routedEventHandlers = (RoutedEventHandlerInfo[])getRoutedEventHandlers.Invoke(
                eventHandlersStore, new object[] { routedEvent });

            return routedEventHandlers ?? new RoutedEventHandlerInfo[0];
        }

        public static void AddControl(this Grid grid, UIElement control, int rowIndex, int columnIndex)
        {
            Grid.SetRow(control, rowIndex);
            Grid.SetColumn(control, columnIndex);
            grid.Children.Add(control);
        }

        /// <summary>
        /// Rows are scanned from 0 upward and the walk stops at the first row with no children, so
        /// children in rows 0, 1 and 3 yield only rows 0 and 1. Each row is ordered by column.
        /// </summary>
        public static IEnumerable<UIElement[]> EnumerateItemsByRow(this Grid grid)
        {
            var rowIndex = -1;
            while (true)
            {
                rowIndex++;
                var items = grid.Children.OfType<UIElement>().Where(el => Grid.GetRow(el) == rowIndex).OrderBy(el => Grid.GetColumn(el)).ToArray();
                if (items.Length == 0)
                    yield break;
                yield return items;
            }
        }

        #region WPF Window extentions (Center and FixWithinScreen)
        public static IntPtr GetHandle(this Window window)
        {
            var interop = new WindowInteropHelper(window);
            // EnsureHandle creates the native window even before Show, so GetWindowRect has a
            // handle to read.
            interop.EnsureHandle();
            return interop.Handle;
		}

        public static void FixPositionWithinScreen(this Window window)
        {
            // SystemParameters gives the virtual screen in device-independent units, while
            // GetWindowRect gives device pixels, so the window rect is converted through
            // TransformFromDevice before comparing.
            var left = (int)SystemParameters.VirtualScreenLeft;
            var right = left + (int)SystemParameters.VirtualScreenWidth;
            var top = (int)SystemParameters.VirtualScreenTop;
            var bottom = top + (int)SystemParameters.VirtualScreenHeight;

            Native.RECT size;
            if (!Native.GetWindowRect(window.GetHandle(), out size))
                throw new ArgumentException("Unknown window size");

            var fromDevice = PresentationSource.FromVisual(window).CompositionTarget.TransformFromDevice;
            var position = fromDevice.Transform(new Point(size.Left, size.Top));
            var extent = fromDevice.Transform(new Vector(size.Width, size.Height));

            // Left and top are clamped before right and bottom, so a window larger than the screen
            // ends up aligned to the right and bottom edges. Example: with a screen from 0 to
            // 1920, a window 800 wide at X 1500 moves to 1120.
            if (position.X < left) position.X = left;
            if (position.Y < top) position.Y = top;
            if (position.X + extent.X > right) position.X = right - extent.X;
            if (position.Y + extent.Y > bottom) position.Y = bottom - extent.Y;

            window.Left = position.X;
            window.Top = position.Y;
        }

        public static void CenterByScreen(this Window window)
        {
            Native.RECT size;
            if (!Native.GetWindowRect(window.GetHandle(), out size))
                throw new ArgumentException("Unknown window size");

            // MONITOR_DEFAULTTONULL yields a zero handle when the window lies on no monitor; that
            // case becomes an exception rather than falling back to a nearest monitor.
            var monitor = Native.MonitorFromWindow(window.GetHandle(), Native.MONITOR_DEFAULTTONULL);
            if (monitor == IntPtr.Zero)
                throw new ArgumentException("Window does not belong to any monitor");

            var monitorInfo = new Native.MONITORINFOEX();
            monitorInfo.Init();

            if (!Native.GetMonitorInfo(monitor, ref monitorInfo))
                throw new ArgumentException("Window monitor not found");

            window.WindowStartupLocation = WindowStartupLocation.Manual;
            // The work area offset is added, so this centres on the window's own monitor. Example:
            // work area at Left 0 and 1920 wide and window 800 wide gives Left 560 device pixels,
            // then converted to device-independent units.
            window.NormalizeRelativeWindowLocation(window, new Point((monitorInfo.WorkArea.Width - size.Width) / 2 + monitorInfo.WorkArea.Left, (monitorInfo.WorkArea.Height - size.Height) / 2 + monitorInfo.WorkArea.Top));
        }

        /// <summary>
        /// Both rects are in device pixels, so the centre is worked out in device pixels and
        /// converted to device-independent units only once at the end.
        /// </summary>
        public static void CenterByOther(this Window window, Window other)
        {
            Native.RECT size;
            if (!Native.GetWindowRect(window.GetHandle(), out size))
                throw new ArgumentException("Unknown window size");

            Native.RECT otherSize;
            if (!Native.GetWindowRect(other.GetHandle(), out otherSize))
                throw new ArgumentException("Unknown other size");

            window.WindowStartupLocation = WindowStartupLocation.Manual;
            // Example: other window at Left 100 and 1000 wide, this window 400 wide, gives Left
            // (1000-400)/2+100 = 400 device pixels, then converted to device-independent units.
            window.NormalizeRelativeWindowLocation(window, new Point((otherSize.Width - size.Width) / 2 + otherSize.Left, (otherSize.Height - size.Height) / 2 + otherSize.Top));
        }
        #endregion

        #region News
        /// <summary>
        /// With a selection, the selected text is returned as is; otherwise the caret is widened
        /// left and right over letters and digits. Example: in "foo bar" with the caret at 5, left
        /// stops at 4 and right at 7, giving "bar"; a caret between two spaces gives an empty
        /// string.
        /// </summary>
        public static string GetSelectedTextEx(this TextBox textbox)
        {
            if (textbox.SelectionLength > 0)
                return textbox.SelectedText;
            int left = textbox.SelectionStart;
            for (; left > 0; left--)
                if (!char.IsLetterOrDigit(textbox.Text[left - 1]))
                    break;
            int right = textbox.SelectionStart;
            for (; right < textbox.Text.Length; right++)
                if (!char.IsLetterOrDigit(textbox.Text[right]))
                    break;
            return textbox.Text.Substring(left, right - left);
        }

        public static void BringToFront(this Window window)
        {
            if (window.WindowState == WindowState.Minimized)
                window.WindowState = WindowState.Normal;

            // bring the window to top
            window.Activate();
            // Setting Topmost on and then off raises the window above the others without leaving
            // it pinned on top.
            window.Topmost = true;
            window.Topmost = false;
            window.Focus();
        }

        /// <summary>
        /// Text between newline indexes is taken with the leading "\n" included, and Trim removes
        /// it. A caret sitting exactly on a newline matches both neighbouring lines, and the first
        /// one, the line it ends, wins.
        /// </summary>
        public static string GetPragraphTextFromCaretPosition(this TextBox tb, int caretPos)
        {
            // The boundaries are 0, each newline index and the text length, so each adjacent pair
            // spans one line. Example: "ab\ncd" gives 0, 2, 5; caret 4 picks 2 to 5, which is
            // "\ncd", trimmed to "cd".
            var lineIndexes = new List<int>();
            lineIndexes.Add(0);
            lineIndexes.AddRange(tb.Text.AllIndexesOf("\n", StringComparison.CurrentCulture));
            lineIndexes.Add(tb.Text.Length);

            string result = "";
            // A caret past the text length matches no pair, and the result stays empty.
            for (int i = 0; i < lineIndexes.Count - 1; i++)
            {
                if (caretPos >= lineIndexes[i] && caretPos <= lineIndexes[i + 1])
                {
                    result = tb.Text.Substring(lineIndexes[i], lineIndexes[i + 1] - lineIndexes[i]);
                    break;
                }
            }
            return result.Trim();
        }

        public static TextRange FindTextRange(this TextBlock tb, string w)
        {
            int index = tb.Text.IndexOf(w);
            // The character index is shifted one symbol past ContentStart; offsets also count
            // element boundaries, so this lines up with Text only while the content is one plain
            // run.
            TextPointer tp1 = tb.ContentStart.GetPositionAtOffset(index + 1);
            TextPointer tp2 = tb.ContentStart.GetPositionAtOffset(index + w.Length + 1);
            TextRange tr = new TextRange(tp1, tp2);
            return tr;
        }

        public static string GetString(this RichTextBox rtb)
        {
            // The range spans the whole document, so paragraph breaks come back as line breaks in
            // the string.
            TextRange textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            return textRange.Text;
        }

        /// <summary>
        /// point is in device pixels; dividing it by the DPI scale of element's presentation source
        /// gives device-independent Left and Top for relativeWindow. Example: at 150% scaling M11
        /// is 1.5, so X 600 becomes Left 400.
        /// </summary>
        public static void NormalizeRelativeWindowLocation(this UIElement element, Window relativeWindow, Point point)
        {
            var source = PresentationSource.FromVisual(element);

            // scale between DPI independent system coordinates and screen/device coordinates
            double dpiScaleX = source.CompositionTarget.TransformToDevice.M11;
            double dpiScaleY = source.CompositionTarget.TransformToDevice.M22;

            relativeWindow.Left = point.X / dpiScaleX;
            relativeWindow.Top = point.Y / dpiScaleY;
        }
        #endregion
    }
}
