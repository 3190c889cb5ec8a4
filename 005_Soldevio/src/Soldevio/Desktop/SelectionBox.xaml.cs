/*
 * A drop-down whose button opens a popup Window of fixed-size SelectionBoxItem buttons laid out in
 * a near-square grid, then shows the chosen item's text and raises SelectionChanged. The popup is
 * built on Loaded, hidden instead of closed while in use, and closed on Unloaded; items are added
 * to its Grid on each open and cleared on hide. Setting Text passes the value through every
 * TextChanging handler before display and resizes the control to fit it. SelectedIndex drives
 * Text, and SelectedItem maps to and from it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using System;
using System.Collections.Generic;
using Soldevio;

namespace Soldevio.Desktop
{
    public partial class SelectionBox : Grid
	{
		Window SelectionWindow;

		public List<SelectionBoxItem> Items = new List<SelectionBoxItem>();
		int SelectedIndex_ = -1;

		public SelectionBox()
		{
			InitializeComponent();
			Loaded += SelectionBox_Loaded;
			Unloaded += SelectionBox_Unloaded;
		}

		void SelectionBox_Loaded(object sender, RoutedEventArgs e)
		{
			SelectionWindow = new Window()
			{
				Style = (System.Windows.Style)Resources["SelectionWindowStyle"],
                Content = new Grid()
			};

			SelectionWindow.Closing += SelectionWindow_Closing;
			SelectionWindow.Deactivated += SelectionWindow_Deactivated;
		}

		void SelectionBox_Unloaded(object sender, RoutedEventArgs e)
		{
			if (SelectionWindow != null)
			{
				SelectionWindow.Closing -= SelectionWindow_Closing;
				SelectionWindow.Close();
				SelectionWindow = null;
			}
		}

		public string Text
		{
			get { return tbText.Text; }
			set
			{
                // Each handler gets the text by ref, so later handlers see earlier changes.
                tbText.Text = HandleTextChanging(value);
                tbText.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                // Width is 50 plus the measured text width; the Measure call before it lays out
                // the new text.
                Width = 50 + tbText.MeasureTextSize().Width + 0;
            }
		}

        private string HandleTextChanging(string text)
        {
            if (TextChanging != null)
                foreach (var v in TextChanging.GetInvocationList())
                    ((TextChangingHandler)v)(ref text);

            return text;
        }

		public int SelectedIndex
		{
			get { return SelectedIndex_; }
			set
			{
				// Text is set before the index changes, so its handlers and the width update run
				// first; -1 shows an empty string, and an index past Items throws.
				Text = value >= 0 ? Items[value].Text : "";

				SelectedIndex_ = value;
				FireSelectionChanged();
			}
		}

		public SelectionBoxItem SelectedItem
		{
			get { return SelectedIndex_ < 0 ? null : Items[SelectedIndex_]; }
			set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
		}

		void SelectionWindowHideImpl()
		{
			if (SelectionWindow != null)
				if (SelectionWindow.IsVisible)
				{
					SelectionWindow.Hide();
                    (SelectionWindow.Content as Grid).Children.Clear();
				}
		}

		void SelectionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			SelectionWindowHideImpl();
		}

		void SelectionWindow_Deactivated(object sender, EventArgs e)
		{
			SelectionWindowHideImpl();
		}

		void buttonSelect_Click(object sender, RoutedEventArgs e)
		{
			if (Items.Count == 0)
				return;

			// Columns are floor(sqrt(n / 1.5)), at least 1, and rows grow until they hold all n.
			// Example: n = 7 gives sqrt(4.67) = 2.16, so 2 columns, 7/2 = 3 rows, then 4 since 6 <
			// 7.
			int cols = (int)Math.Sqrt(Items.Count / 1.5);
			if (cols == 0)
				cols++;

			int rows = Items.Count / cols;
			if (rows == 0)
				rows++;

			while (cols * rows < Items.Count)
				rows++;

			// Each cell is 180 by 45 with 5 spacing, so 2 columns make a window 2*185+5 = 375
			// wide.
			Size sbsize = new Size(180, 45);

			SelectionWindow.Width = cols * (sbsize.Width + 5) + 5;
			SelectionWindow.Height = rows * (sbsize.Height + 5) + 5;

			Grid g = (Grid)SelectionWindow.Content;

			// The inner loop advances i, so items fill the first column top to bottom before the
			// next column.
			for (int i = 0, x = 0; x < cols && i < Items.Count; x++)
				for (int y = 0; y < rows && i < Items.Count; i++, y++)
				{
					SelectionBoxItem sbi = Items[i];

					sbi.Width = sbsize.Width;
					sbi.Height = sbsize.Height;
					sbi.Margin = new Thickness(x * (sbsize.Width + 5) + 5, y * (sbsize.Height + 5) + 5, 0, 0);

					// The handler is attached only once per item, so reopening the popup does not
					// add duplicates.
					if (sbi.GetRoutedEventHandlers(Button.ClickEvent).Length == 0)
						sbi.Click += (sbi_sender, sbi_e) =>
									 {
										 SelectionWindowHideImpl();
										 selectionBoxItem_Selected((SelectionBoxItem)sbi_sender);
									 };
					g.Children.Add(sbi);
				}

			var pos = PointToScreen(new Point(0, ActualHeight));
			this.NormalizeRelativeWindowLocation(SelectionWindow, pos);
			SelectionWindow.Show();
		}

		Point GetPosition(Visual element)
		{
			// Measures from the first SelectionBox found in the main window's visual tree, not
			// necessarily this one.
			return element.TransformToAncestor(GlobalApp.Window.FindVisualChildren(true).OfType<SelectionBox>().FirstOrDefault()).Transform(new Point(0, 0));
		}

		void selectionBoxItem_Selected(SelectionBoxItem item)
		{
			SelectedIndex = Items.IndexOf(item);
		}

		public delegate void SelectionChangedHandler(int index, SelectionBoxItem item);

		public event SelectionChangedHandler SelectionChanged;

		void FireSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(SelectedIndex, SelectedItem);
		}

        public delegate void TextChangingHandler(ref string text);

        public event TextChangingHandler TextChanging;
	}
}
