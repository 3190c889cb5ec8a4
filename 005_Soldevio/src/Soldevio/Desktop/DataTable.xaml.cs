/*
 * A paged table control. The owner supplies two handlers. UpdateData fetches one page of items and
 * writes the total row count into the shared TotalRowsCount reference, and FillRow renders each
 * item into the grid. FillData clears every row below the header and refills the grid. It then
 * rebuilds the navigation panel: numbered page labels in windows of PagesLimit pages, plus back
 * and forward labels that jump between windows. Clicking a label calls FillData again for that
 * page. When a page comes back empty, a placeholder label replaces the grid, the records count and
 * the navigation.
 */
using Soldevio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace Soldevio.Desktop
{    
    public partial class DataTable : UserControl, ILocalized
    {
        public bool AllowEntriesCounterShift { get; set; }

        public string Placeholder
        {
            set
            {
                placeHolder = value;
                placeHolderLabel.Text = Localizer.Localize(value);
            }
        }

        public bool ShowGridLines
        {
            get
            {
                return dataGrid.ShowCustomGridLines;
            }
            set
            {
                dataGrid.ShowCustomGridLines = value;
                // The border is 0 thick while custom grid lines are drawn and 1 thick otherwise.
                dataGridBorder.BorderThickness = value ? new Thickness(0) : new Thickness(1);
            }
        }

        public DataTableMode Mode { get; set; }
        public int PagesLimit { get; set; } = 15;
        public int PageIndex { get; private set; } = -1;
        public int RowsPerPage { get; set; } = 100;

        string placeHolder = "emptyDataTablePlaceholder";
        /// <summary>
        /// Passed by reference to UpdateData, which sets the total. IsEmpty, the records label and
        /// the page count all read it afterwards.
        /// </summary>
        Ref<int> TotalRowsCount = new Ref<int>(0);

        public DataTable()
        {
            InitializeComponent();

            GlobalApp.AddLocalizedObject(this);
            ShowGridLines = true;
            // When the grid is resized, the vertical scrollbar may appear or disappear, so the
            // right padding is recomputed.
            dataGrid.SizeChanged += (s, e) => { UpdateScrollView(); };
            ShowPlaceHolder(true);
        }

        public void Localize()
        {
            placeHolderLabel.Text = Localizer.Localize(placeHolder);
            SetRecordsCount();
        }

        void UpdateScrollView()
        {
            // Reserves 10 units of right padding while the vertical scrollbar is visible. Padding
            // is only reassigned when the value differs.
            int newPaddingVal = scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible ? 10 : 0;
            if (scrollViewer.Padding.Right != newPaddingVal)
                scrollViewer.Padding = new Thickness(0, 0, newPaddingVal, 0);
        }
        
        public event FillRowHandler FillRow;
        public event UpdateDataHandler UpdateData;
        public event PageChangeHandler PageChange;
        public delegate Task FillRowHandler(object rowItem, int rowIndex);
        public delegate Task<object[]> UpdateDataHandler(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount);
        public delegate Task PageChangeHandler(int pageIndex);

        public bool IsEmpty
        {
            get
            {
                return TotalRowsCount.Value == 0;
            }
        }

        public Func<string> GetRecordsText;
        void SetRecordsCount()
        {
            // A GetRecordsText callback replaces the default text, which formats the localized
            // "recordsCount" string with the total row count.
            labelRecordsCount.Content = GetRecordsText != null ? GetRecordsText() : String.Format(Localizer.Localize("recordsCount"), TotalRowsCount.Value);
        }

        public void ClearData(bool withHeader)
        {
            if (withHeader)
            {
                dataGrid.Children.Clear();
                dataGrid.RowDefinitions.Clear();
                dataGrid.ColumnDefinitions.Clear();
            }
            else
            {
                // removing all except header
                var child = dataGrid.Children.OfType<UIElement>()
                    .Select((v, i) => new { value = v, index = i })
                    .Where(x => Grid.GetRow(x.value) > 0).FirstOrDefault();

                // Removes the first child placed in a row above 0 and every child after it. This
                // relies on all header elements coming before row elements in Children. Any header
                // element added later would be removed too.
                if (child != null)
                {
                    int rem_count = dataGrid.Children.Count - child.index;
                    dataGrid.Children.RemoveRange(child.index, rem_count);  
                }

                // removing all rows except header
                int rows_rem_count = dataGrid.RowDefinitions.Count - 1;
                // Row definition 0 (the header) is kept. With one definition or none, the count is
                // 0 or -1, so nothing is removed.
                if (rows_rem_count > 0)
                    dataGrid.RowDefinitions.RemoveRange(1, rows_rem_count);
            }
        }

        void ShowPlaceHolder(bool show)
        {
            if (show)
            {
                placeHolderLabel.Visibility = Visibility.Visible;
                dataGrid.Visibility = Visibility.Collapsed;
                dataGridBorder.Visibility = Visibility.Collapsed;
                labelRecordsCount.Visibility = Visibility.Collapsed;
                // Only hiding collapses the navigation panel. Showing the grid leaves its
                // visibility to FillData.
                navPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                placeHolderLabel.Visibility = Visibility.Collapsed;
                dataGrid.Visibility = Visibility.Visible;
                dataGridBorder.Visibility = Visibility.Visible;
                labelRecordsCount.Visibility = Visibility.Visible;
            }
        }

        public void ResetDataTable()
        {
            ClearData(false);
            ShowPlaceHolder(true);
        }

        public async Task FillData(int pageIndex = 0)
        {
            // Without both handlers the call does nothing.
            if (UpdateData == null || FillRow == null)
                return;

            // The start index is page times page size. For example, page 2 with 100 rows per page
            // requests rows 200 to 299.
            var data = await UpdateData(pageIndex * RowsPerPage, RowsPerPage, TotalRowsCount);
            SetRecordsCount();

            ClearData(false);
            ShowPlaceHolder(data.Length == 0);
            // Starts at 1 because grid row 0 holds the header.
            int rowIndex = 1;
            foreach (var item in data)
                await FillRow(item, rowIndex++);

            // Drops the page labels from the previous fill, keeping only the records count label.
            var itemsToRemove = navPanel.FindVisualChildren(false).OfType<Label>().Where(x => x != labelRecordsCount).ToArray();
            foreach (var r in itemsToRemove)
                navPanel.Children.Remove(r);

            Style ps = (Style)this.Resources["LabelPageNumberStyle"];
            Style pss = (Style)this.Resources["LabelPageNumberSelectedStyle"];

            // Ceiling division. For example, 250 rows at 100 per page gives 2 with remainder 50,
            // so 3 pages.
            int pages_count = TotalRowsCount.Value / RowsPerPage;
            if (TotalRowsCount.Value % RowsPerPage != 0) pages_count++;

            // && binds tighter than ||. Navigation shows when there is more than one page, or in
            // TM mode whenever the page has data.
            if (pages_count > 1 || Mode == DataTableMode.TM && data.Length > 0)
            {
                navPanel.Visibility = Visibility.Visible;
                rowNavPanel.Height = new GridLength(35);
            }
            else
            {
                navPanel.Visibility = Visibility.Hidden;
                rowNavPanel.Height = new GridLength(0);
            }

            // The first page of the window holding pageIndex. With PagesLimit 15, pageIndex 17 and
            // 40 pages, the window starts at 15, 25 pages remain, and count = min(30, 40) = 30, so
            // labels 16 to 30 are shown.
            int upper_displayed_page_index = PagesLimit * (pageIndex / PagesLimit);
            int pages_count_to_display = pages_count - upper_displayed_page_index;            
            int count = Math.Min(upper_displayed_page_index + PagesLimit, upper_displayed_page_index + pages_count_to_display);

            // The numbers are skipped only on page 0 when at most one page is left to display.
            if (pageIndex > 0 || pages_count_to_display > 1)
            {
                for (int i = upper_displayed_page_index; i < count; i++)
                {

                    Label l = new Label { Content = (i + 1).ToString() };
                    // The current page gets the selected style and no click handler.
                    if (i == pageIndex)
                    {
                        l.Style = pss;
                    }
                    else
                    {
                        l.Style = ps;
                        // The copy gives each closure its own index. The for-loop variable is
                        // shared across iterations.
                        int navPageIndex = i;
                        ClickableControl.AttachTo(l).Click += new RoutedEventHandler((s, e) => NavLabel_Click(navPageIndex));
                    }

                    // Inserting before the last child keeps that child at the end of the panel.
                    navPanel.Children.Insert(navPanel.Children.Count - 1, l);
                }
            }

            // Once the current page lies beyond the first window, a back label jumps to the first
            // page of the previous window and goes first in the panel.
            if (pageIndex > PagesLimit - 1)
            {
                Label l = new Label { Content = Localizer.Localize("moveBack"), Style = ps };
                int navPageIndex = upper_displayed_page_index - PagesLimit;
                ClickableControl.AttachTo(l).Click += new RoutedEventHandler((s, e) => NavLabel_Click(navPageIndex));
                navPanel.Children.Insert(0, l);
            }

            // A forward label appears when pages remain past this window. It targets the next
            // window's first page, for example 15 to 30.
            if (pages_count_to_display > PagesLimit)
            {
                Label l = new Label { Content = Localizer.Localize("moveForward"), Style = ps };
                int navPageIndex = upper_displayed_page_index + PagesLimit;
                ClickableControl.AttachTo(l).Click += new RoutedEventHandler((s, e) => NavLabel_Click(navPageIndex));
                navPanel.Children.Insert(navPanel.Children.Count - 1, l);
            }

            // When both back and forward labels are present and shifting is allowed, the records
            // count moves to its own row, 20 high.
            if (AllowEntriesCounterShift && pageIndex > PagesLimit - 1 && pages_count_to_display > PagesLimit)
            {
                labelRecordsCount.Visibility = Visibility.Hidden;
                rowOptionalRecordsCount.Height = new GridLength(20);
                optionalRecordsCount.Visibility = Visibility.Visible;
                optionalRecordsCount.Content = labelRecordsCount.Content;
            }
            else
            {
                labelRecordsCount.Visibility = Visibility.Visible;
                rowOptionalRecordsCount.Height = new GridLength(0);
                optionalRecordsCount.Visibility = Visibility.Hidden;
            }

            dataGrid.InvalidateVisual();

            // PageChange fires only when the page actually changes. PageIndex starts at -1, so the
            // first fill of page 0 also fires it.
            if (PageIndex != pageIndex)
            {
                PageIndex = pageIndex;
                if (PageChange != null)
                    await PageChange(pageIndex);
            }

            scrollViewer.ScrollToTop();
        }

        /// <summary>
        /// The panel is disabled while a page loads so no second FillData starts meanwhile. The
        /// finally block re-enables it even if loading throws.
        /// </summary>
        private async void NavLabel_Click(int pageIndex)
        {
            navPanel.IsEnabled = false;
            try
            {
                await FillData(pageIndex);
            }
            finally
            {
                navPanel.IsEnabled = true;
            }
        }

        public IEnumerable<UIElement[]> EnumerateElementsByRow()
        {
            Type rectType = typeof(System.Windows.Shapes.Rectangle);

            // Skips the first row group (the header) and excludes Rectangle elements from each
            // row. The sequence is lazy.
            foreach(var u in dataGrid.EnumerateItemsByRow().Skip(1))
                yield return u.Where(x => x.GetType() != rectType).ToArray();            
        }

        public IEnumerable<UIElement> GetHeader()
        {
            Type rectType = typeof(System.Windows.Shapes.Rectangle);
            // First() throws when the grid yields no rows.
            return dataGrid.EnumerateItemsByRow().First().Where(x => x.GetType() != rectType);
        }
    }
}
