/*
 * A TextBox with a gray placeholder and an autocomplete popup. Its Text property hides the base
 * one and returns empty while the placeholder shows. Placeholder swaps run inside PreventEvents,
 * so they neither rebuild the autocomplete list nor raise TextChanged. On Loaded, a non-activating
 * popup window is created, and a hook on the parent window hides it on moves, mouse clicks and
 * loss of focus. Each real edit asks GetAutoComplete for strings and lays them out as
 * CommandBoxItem buttons in one column below the box. Up and Down cycle a preselection and copy
 * its text into the box without rebuilding the list. A click sets SelectedIndex and raises
 * AutoCompleteSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using static System.Native;

namespace Soldevio.Desktop
{
    using Native = System.Native;
    public partial class TextBoxEx : TextBox
    {
        string phText;
        /// <summary>
        /// True while base.Text holds the placeholder rather than user input.
        /// </summary>
        public bool PhVisible { get; private set; }

        /// <summary>
        /// The callback must assign a non-null array, and boldPrefixLength is applied to every
        /// item. An empty array hides the popup.
        /// </summary>
        public delegate void AutoCompleteDelegate(out string[] items, out int boldPrefixLength);
        public AutoCompleteDelegate GetAutoComplete;

        public delegate void OnKeyEnterHandler();
        public delegate void TextChangedHandler();

        public event OnKeyEnterHandler OnKeyEnter;
        public event TextChangedHandler TextChanged;

        /// <summary>
        /// False while an EventsBlocker is active. TextBoxEx_TextChanged then does nothing.
        /// </summary>
        private bool FireEvents = true;

        /// <summary>
        /// Set in the Loaded handler and cleared in the Unloaded handler. The hook delegate is kept
        /// so the same instance can be removed.
        /// </summary>
        Window parentWindow;
        HwndSource parentHwndSource;
        HwndSourceHook parentWindowHook;

        public TextBoxEx()
        {
            InitializeComponent();

            GotKeyboardFocus += TextBoxEx_GotKeyboardFocus;
            LostKeyboardFocus += TextBoxEx_LostKeyboardFocus;
            
            // In design mode no popup or parent hook is ever created.
            if (!GlobalApp.InDesignMode)
            {
                Loaded += TextBoxEx_Loaded;
                Unloaded += TextBoxEx_Unloaded;
            }

            KeyDown += TextBox_KeyDown;
            PreviewKeyDown += TextBoxEx_PreviewKeyDown;
            base.TextChanged += TextBoxEx_TextChanged;
        }

        #region Placeholder

        public string Text
        {
            get
            {
                // The placeholder is never reported as content.
                if (PhVisible) return String.Empty;

                return base.Text;
            }
            set
            {
                // The placeholder is removed before assignment so the normal foreground returns.
                // The caret then moves to the end. Assigning base.Text raises TextChanged, which
                // runs autocomplete unless SetText suppressed it.
                if (!String.IsNullOrEmpty(value))
                {
                    removePlaceHolder();
                    base.Text = value;
                    this.CaretIndex = value.Length;
                }
                else
                {
                    base.Text = value;
                    addPlaceholder();
                }
            }
        }

        public string PlaceHolder
        {
            get
            {
                return phText;
            }
            set
            {
                phText = value;
                addPlaceholder();
            }
        }

        void addPlaceholder()
        {
            // An already visible placeholder is refreshed, for example after PlaceHolder changes.
            // Otherwise it is added only when the box is empty.
            if(PhVisible || String.IsNullOrEmpty(base.Text))
                using (PreventEvents())
                {
                    base.Text = PlaceHolder;
                    Foreground = new SolidColorBrush(Colors.Gray);
                    PhVisible = true;
                }
        }
        void removePlaceHolder()
        {
            if(PhVisible)
                using(PreventEvents())
                {
                    base.Text = "";
                    Foreground = SystemColors.WindowTextBrush;
                    PhVisible = false;
                }
        }

        /// <summary>
        /// Meant for a using block. Dispose restores the previous flag, so nested blockers unwind
        /// correctly.
        /// </summary>
        public IDisposable PreventEvents()
        {
            return new EventsBlocker(this);
        }
        class EventsBlocker : IDisposable
        {
            TextBoxEx tbEx;
            bool fireEventsOld;

            public EventsBlocker(TextBoxEx tbEx)
            {
                fireEventsOld = tbEx.FireEvents;
                this.tbEx = tbEx;
                this.tbEx.FireEvents = false;
            }
            
            public void Dispose()
            {
                tbEx.FireEvents = fireEventsOld;
            }
        }

        private void TextBoxEx_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Edits made by the placeholder logic, or made while the placeholder shows, are
            // ignored.
            if (!FireEvents || PhVisible) return;

            FillAutoComplete();

            if (TextChanged != null) TextChanged();
        }

        private void TextBoxEx_Loaded(object sender, RoutedEventArgs e)
        {
            // A control not visible at load gets no popup and no parent hook.
            if (this.Visibility != Visibility.Visible)
                return;
        

            selectionWindow = new Window
            {
                Style = (Style)this.Resources["SelectionWindowStyle"],
                Content = new Grid(),
                ShowActivated = false
            };

            selectionWindow.Closing += SelectionWindow_Closing;
            
            parentWindow = Window.GetWindow(this);
            // Hooks the parent window's message loop so popup dismissal can react to raw window
            // messages.
            parentHwndSource = HwndSource.FromHwnd(parentWindow.GetHandle());
            parentWindowHook = parentWndProc;
            parentHwndSource.AddHook(parentWindowHook);
        }

        private void TextBoxEx_Unloaded(object sender, RoutedEventArgs e)
        {
            if (parentWindow != null)
            {
                parentHwndSource.RemoveHook(parentWindowHook);
                parentWindowHook = null;
                parentHwndSource = null;
                parentWindow = null;
            }

            // The Closing handler cancels every close, so it must be detached before Close() or
            // the window would only hide.
            if (selectionWindow != null)
            {
                selectionWindow.Closing -= SelectionWindow_Closing;
                selectionWindow.Close();
                selectionWindow = null;
            }
        }

        private void TextBoxEx_GotKeyboardFocus(object s, RoutedEventArgs e)
        {
            removePlaceHolder();
        }

        private void TextBoxEx_LostKeyboardFocus(object s, RoutedEventArgs e)
        {
            addPlaceholder();
        }

        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                // Return and Escape both dismiss the popup. Only Return raises OnKeyEnter.
                SelectionWindowHideImpl();

                if (e.Key == Key.Return && OnKeyEnter != null)
                    OnKeyEnter();
            }
        }

        private void TextBoxEx_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled in the preview phase, before the TextBox's own key handling.
            if (e.Key == Key.Down || e.Key == Key.Up)
                preSelectNext(e.Key == Key.Down);
        }

        #endregion

        #region SelectionWindow

        Window selectionWindow;
        
        IntPtr parentWndProc(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr returnval = IntPtr.Zero;

            var msg = (WM)wMsg;
            switch (msg)
            {
                // Moving or resizing the parent, or clicking a mouse button on it, hides the
                // popup.
                case WM.WINDOWPOSCHANGED:
                case WM.LBUTTONDOWN:
                case WM.RBUTTONDOWN:
                case WM.MBUTTONDOWN:
                    SelectionWindowHideImpl();
                    break;

                case WM.PARENTNOTIFY:
                    // The low 16 bits of wParam carry the child's message. The shift left then
                    // right by 16 keeps that low word, so a click inside a child control also
                    // hides the popup.
                    var code = (WM)(wParam.ToInt32() << 16 >> 16);
                    switch (code)
                    {
                        case WM.LBUTTONDOWN:
                        case WM.RBUTTONDOWN:  
                        case WM.MBUTTONDOWN:
                            SelectionWindowHideImpl();
                            break;
                    }
                    break;

                case WM.KILLFOCUS:                    
                    // Focus passing to the popup itself, such as a click on an item, keeps it
                    // open.
                    if (Native.GetForegroundWindow() != selectionWindow.GetHandle())
                        SelectionWindowHideImpl();
                    break;
            }

            // Returns zero and leaves handled false, so every message still gets normal
            // processing.
            return returnval;
        }

        void SelectionWindowHideImpl()
        {
            if (selectionWindow != null)
            {
                if (selectionWindow.IsVisible)
                {
                    selectionWindow.Hide();
                    (selectionWindow.Content as Grid).Children.Clear();
                }
            }
        }

        void SelectionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is always cancelled so the popup can be reused. Only Unloaded really closes
            // it, after detaching this handler.
            e.Cancel = true;
            SelectionWindowHideImpl();
        }

        public int SelectedIndex
        {
            get { return SelectedIndex_; }
            set
            {
                // The setter raises AutoCompleteSelected on every assignment, even when the value
                // is unchanged.
                SelectedIndex_ = value;

                FireAutoCompleteSelected();
            }
        }
        private int SelectedIndex_ = -1;

        public CommandBoxItem SelectedItem
        {
            get { return SelectedIndex_ < 0 ? null : Items[SelectedIndex_]; }
            // IndexOf returns -1 for an item not in the current list, which means no selection.
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        void FireAutoCompleteSelected()
        {
            if (AutoCompleteSelected != null)
                AutoCompleteSelected(SelectedIndex, SelectedItem);
        }
        public event AutoCompleteSelectedHandler AutoCompleteSelected;
        public delegate void AutoCompleteSelectedHandler(int index, CommandBoxItem item);

        #endregion

        #region AutoComplete

        public void SetText(string text, bool preventAutoComplete)
        {
            // The flag is set only around the assignment, so the synchronous TextChanged skips the
            // list rebuild. The TextChanged event is still raised.
            this.preventAutoComplete = preventAutoComplete;
            Text = text;
            this.preventAutoComplete = false;
        }

        void FillAutoComplete()
        {
            if (preventAutoComplete) return;
            if (GetAutoComplete == null) return;
            
            // The Loaded handler creates the popup; a control hidden at load has none, so no
            // list is shown.
            if (selectionWindow == null) return;
            var SelectionGrid = (selectionWindow.Content as Grid);
            SelectionGrid.Children.Clear();
            // Items is rebuilt on every edit, so the preselection resets to none.
            Items.Clear();

            preSelectedIndex = -1;
            int boldPrefixLength = 0;
            string[] items;
            GetAutoComplete(out items, out boldPrefixLength);
            // Every call creates new CommandBoxItem objects for the returned strings.
            Items.AddRange(items.Select(x => new CommandBoxItem { BoldPrefixLength = boldPrefixLength, Text = x, StringValue = x }));
            
            if (Items.Count == 0)
            {
                SelectionWindowHideImpl();
                return;
            }

            int ColumnsCount = 1;
            int RowsCount = Items.Count;

            // The width is the widest measured text (descending order then First), plus 20. The
            // height is fixed at 30.
            Size SelectionItemsSize = new Size
            {
                Width = Items
                    .Select(x => (int)x.MeasureTextSize().Width)
                    .OrderByDescending(x => x)
                    .First(),
                Height = 30
            };

            SelectionItemsSize.Width += 20;
            
            // One column with 5-unit gutters. For example, 3 items 120 wide give a window 1 × (120
            // + 5) + 5 = 130 wide and 3 × (30 + 5) + 5 = 110 high.
            selectionWindow.Width = ColumnsCount * (SelectionItemsSize.Width + 5) + 5;
            selectionWindow.Height = RowsCount * (SelectionItemsSize.Height + 5) + 5;

            {
                int index = 0;
                for (int ci = 0; ci < ColumnsCount && index < Items.Count; ci++)
                    for (int ri = 0; ri < RowsCount && index < Items.Count; ri++, index++)
                    {
                        var sbi = Items[index];
                        sbi.Width = SelectionItemsSize.Width;
                        sbi.Height = SelectionItemsSize.Height;
                        // The margin places each item in its cell. Row ri starts at ri × 35 + 5
                        // from the top.
                        sbi.Margin = new Thickness(ci * (SelectionItemsSize.Width + 5) + 5, ri * (SelectionItemsSize.Height + 5) + 5, 0, 0);
                        
                        // Handlers attach only to an item that has no Click handler yet, so a
                        // reused item gets no duplicates.
                        if(sbi.GetRoutedEventHandlers(Button.ClickEvent).Length == 0)
                        {
                            sbi.Click += (sbi_sender, sbi_e) =>
                            {
                                SelectionWindowHideImpl();
                                // The popup hides first, then setting SelectedIndex raises
                                // AutoCompleteSelected for the clicked item.
                                SelectedIndex = Items.IndexOf(sbi_sender as CommandBoxItem);
                            };

                            sbi.MouseEnter += (sbi_sender, sbi_e) =>
                            {
                                preSelectItem(sbi_sender as CommandBoxItem);
                            };
                        }
                        
                        SelectionGrid.Children.Add(sbi);
                    }
            }

            // The popup is anchored at the text box's bottom-left corner, in screen coordinates.
            var screenPoint = PointToScreen(new Point(0, ActualHeight));
            this.NormalizeRelativeWindowLocation(selectionWindow, screenPoint);
            selectionWindow.Show();
        }

        List<CommandBoxItem> Items = new List<CommandBoxItem>();
        int preSelectedIndex = -1;
        private bool preventAutoComplete;
        
        void preSelectItem(CommandBoxItem item)
        {
            // Clears the border on every item, then gives only the chosen one a black border.
            Items.ForEach(x => x.ApplyBorder(false));
            if (item != null)
                item.BorderBrush = new SolidColorBrush(Colors.Black);            
        }

        void preSelectNext(bool forward)
        {
            // Arrows do nothing unless the popup is showing. The popup is hidden whenever Items is
            // empty, so indexing below is in range.
            if (selectionWindow == null || !selectionWindow.IsVisible)
                return;
          
            if (forward)
            {
                // Wraps around the list. Forward from -1 lands on 0, and backward from 0 lands on
                // the last item.
                preSelectedIndex++;
                if (preSelectedIndex >= Items.Count)
                    preSelectedIndex = 0;
            }
            else
            {
                preSelectedIndex--;
                if (preSelectedIndex < 0)
                    preSelectedIndex = Items.Count - 1;
            }

            var item = Items[preSelectedIndex];
            preSelectItem(item);
            // Copies the item's text into the box with autocomplete suppressed, so the list and
            // the preselection survive.
            this.SetText(item.StringValue, true);
        }

        #endregion
    }
}
