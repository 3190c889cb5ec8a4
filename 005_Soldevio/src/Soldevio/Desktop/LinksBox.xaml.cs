/*
 * Shows a row of clickable labels, each followed by its count, with a leading row whose count is
 * the total, and reports which label the user picks. FillItems rebuilds the rows and collapses the
 * panel; ItemLink_Click and the selection methods keep exactly one label bold by comparing run
 * text. Localize must run before FillItems, because the total label and the show-more caption are
 * read from the fields it sets. The show-more link switches the panel between a fixed 30-unit
 * height and automatic height.
 */
using static Soldevio.Translation.TRRUAdapter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Soldevio.Desktop
{
    // Логика взаимодействия для LinksBox.xaml
    public partial class LinksBox : Border, ILocalized
    {
        public LinksBox()
        {
            InitializeComponent();
        }

        public string Title
        {
            set { tbTitle.Text = value; }
        }

        /// <summary>
        /// Counts every row including the leading total row, so after filling with three items this
        /// returns 4.
        /// </summary>
        public int ItemsCount
        {
            get
            {
                return wrapper.Children
                    .OfType<TextBlock>()
                    .Count();
            }
        }

        private string allText;
        private string showMoreText;
        private string hideText;

        public event Action<string> SelectionChanged;

        public void Localize()
        {
            allText = Localizer.Localize("totalCount");
            showMoreText = Localizer.Localize("showAllTranslations");
            hideText = Localizer.Localize("hideTranslations");
        }

        public void ClearSelection()
        {
            foreach (var link in wrapper.Children
                .OfType<TextBlock>()
                .SelectMany(x => x.Inlines)
                .OfType<Hyperlink>())
            {
                // Resets every link, the total row included, since the label is the first inline
                // of each link.
                link.Inlines.FirstInline.FontWeight = FontWeights.Normal;
            }
        }

        /// <summary>
        /// Bolds the first link, which after FillItems is the total row.
        /// </summary>
        public void SelectAll()
        {
            wrapper.Children
                .OfType<TextBlock>()
                .SelectMany(x => x.Inlines)
                .OfType<Hyperlink>()
                .FirstOrDefault()
                .Inlines.FirstInline.FontWeight = FontWeights.Bold;
        }

        public void FillItems(IEnumerable<KeyValuePairSOfStringInt32> items)
        {
            wrapper.Children.Clear();
            // Resets to the collapsed 30-unit state and sets the show-more caption.
            ToggleShowMoreButton(false);
            showMore.Visibility = Visibility.Collapsed;

            // item wich contains active hyperlink
            TextBlock itemBlock = new TextBlock();
            itemBlock.SetValue(StyleProperty, this.FindResource("ItemStyle"));

            Hyperlink hyperlink = new Hyperlink { Style = (Style)this.FindResource("LinkStyle") };
            Run r1 = new Run(allText);
            // Total of all counts, e.g. values 2 and 5 give "7"; an int overflow in the sum
            // throws.
            Run r2 = new Run(items.Sum(x => x.Value).ToString());
            hyperlink.Inlines.Add(r1);
            // The total row starts bold, so it reads as the initial selection.
            hyperlink.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            r2.SetValue(StyleProperty, this.FindResource("ItemCountStyle"));

            hyperlink.Click += ItemLink_Click;

            itemBlock.Inlines.Add(hyperlink);
            itemBlock.Inlines.Add(r2);

            wrapper.Children.Add(itemBlock);

            foreach (var item in items)
            {
                itemBlock = new TextBlock();
                itemBlock.SetValue(StyleProperty, this.FindResource("ItemStyle"));

                hyperlink = new Hyperlink { Style = (Style)this.FindResource("LinkStyle") };
                // Keys equal to the empty string are displayed with OtherText, so clicking them
                // reports OtherText rather than the key.
                if (item.Key == "")
                    hyperlink.Inlines.Add(new Run(OtherText));
                else
                    hyperlink.Inlines.Add(new Run(item.Key));
                Run r3 = new Run(item.Value + "");

                hyperlink.Click += ItemLink_Click;
                r3.SetValue(StyleProperty, this.FindResource("ItemCountStyle"));

                itemBlock.Inlines.Add(hyperlink);
                itemBlock.Inlines.Add(r3);

                wrapper.Children.Add(itemBlock);
            }

            // Re-evaluated on each layout pass: the show-more link appears only while the wrapper
            // renders taller than 30.
            LayoutUpdated += (s, e) => showMore.Visibility = (wrapper.ActualHeight > 30) ? Visibility.Visible : Visibility.Collapsed;
        }

        public string OtherText { get; set; }

        private void ItemLink_Click(object sender, RoutedEventArgs e)
        {
            var hyperlink = sender as Hyperlink;
            var linkedItem = hyperlink.Inlines.FirstInline as Run; // it should be Run, casting for safety
            // Subscribers receive the displayed label text, which is allText for the total row.
            SelectionChanged?.Invoke(linkedItem.Text);
            linkedItem.FontWeight = FontWeights.Bold;
            linkedItem.ClearValue(Run.TextDecorationsProperty);

            foreach (var link in wrapper.Children
                .OfType<TextBlock>()
                .SelectMany(x => x.Inlines)
                .OfType<Hyperlink>()
                .Where(x => (x.Inlines.FirstInline as Run).Text != linkedItem.Text))
            {
                link.Inlines.FirstInline.FontWeight = FontWeights.Normal;
            }
        }

        private void ToggleShowMoreButton(bool open)
        {
            if (open)
            {
                bodyScroll.ScrollToTop();
                // NaN restores automatic height so every row becomes visible.
                wrapper.Height = double.NaN;
                showMoreLinkText.Text = hideText;
                Grid.SetColumn(showMore, 1);
                showMore.Margin = new Thickness(0, 0, -1, -18); // что?..Наверное так лучше смотрится...
                Margin = new Thickness(30, 10, 10, 15);
            }
            else
            {
                wrapper.Height = 30;
                showMoreLinkText.Text = showMoreText;
                Grid.SetColumn(showMore, 2);
                showMore.Margin = new Thickness(0, 0, -1, -1);
                Margin = new Thickness(30, 10, 10, 0);
            }
        }

        private void showMoreLink_Click(object sender, RoutedEventArgs e)
        {
            // A height of exactly 30 means collapsed, so the click expands; any other height
            // collapses.
            bool open = wrapper.Height == 30;

            ToggleShowMoreButton(open);
        }
    }
}
