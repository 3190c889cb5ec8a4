/*
 * A button-driven drop-down that lists CommandBoxItem buttons in a single column inside a
 * borderless popup Window and reports the clicked one through SelectionChanged. The popup is
 * created on Loaded, reused by hiding it instead of closing it, and really closed on Unloaded.
 * Each time it opens, the items are sized, positioned by margin in the popup's Grid and re-added,
 * then removed again when it hides. SelectedIndex is the single stored state; SelectedItem reads
 * and writes through it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

namespace Soldevio.Desktop
{
	public partial class CommandBox : Grid
	{
		/// <summary>
		/// Null before Loaded and after Unloaded, so buttonSelect_Click relies on the control being
		/// loaded.
		/// </summary>
		Window SelectionWindow;
	
		public List<CommandBoxItem> Items = new List<CommandBoxItem>();
		int SelectedIndex_ = -1;

		public CommandBox()
		{
			InitializeComponent();
			// The popup lives with the control: built when it enters the tree and torn down when
			// it leaves.
			Loaded += SelectionWindow_Loaded;
			Unloaded += SelectionWindow_Unloaded;
		}

		void SelectionWindow_Loaded(object sender, RoutedEventArgs e)
		{
			SelectionWindow = new Window()
			{
				Style = (System.Windows.Style)Resources["SelectionWindowStyle"],
				Content = new Grid()
			};

			SelectionWindow.Closing += SelectionWindow_Closing;
			SelectionWindow.Deactivated += SelectionWindow_Deactivated;
		}

		void SelectionWindow_Unloaded(object sender, RoutedEventArgs e)
		{
			if (SelectionWindow != null)
			{
				// Detached first, since the handler cancels closing and would keep the window from
				// closing.
				SelectionWindow.Closing -= SelectionWindow_Closing;
				SelectionWindow.Close();
				SelectionWindow = null;
			}
		}

		public int SelectedIndex
		{
			get { return SelectedIndex_; }
			set
			{
				// No range check here; an index past Items makes SelectedItem throw when the event
				// reads it.
				SelectedIndex_ = value;
				FireSelectionChanged();
			}
		}

		public CommandBoxItem SelectedItem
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
			// Cancelling keeps the single popup window reusable; it is hidden instead.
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

			int cols = 1;
			int rows = Items.Count;

			// All items share the widest item's measured text width plus 20 and a height of 30.
			// Example: 3 items, widest 100 gives 120 by 30, a window of 1*(125)+5 = 130 wide and
			// 3*(35)+5 = 110 tall.
			var sbsize = new Size() { Width = Items.Select(x => (int)x.MeasureTextSize().Width).OrderByDescending(x => x).First(), Height = 30 };
			sbsize.Width += 20;

			SelectionWindow.Width = cols * (sbsize.Width + 5) + 5;
			SelectionWindow.Height = rows * (sbsize.Height + 5) + 5;

			Grid g = (Grid)SelectionWindow.Content;

			for (int i = 0, x = 0; x < cols && i < Items.Count; x++)
				for (int y = 0; y < rows && i < Items.Count; i++, y++)
				{
					CommandBoxItem sbi = Items[i];

					sbi.Width = sbsize.Width;
					sbi.Height = sbsize.Height;
					sbi.Margin = new Thickness(x * (sbsize.Width + 5) + 5, y * (sbsize.Height + 5) + 5, 0, 0);

					// The handler is attached only once, so reopening the popup does not stack
					// duplicate selections.
					if (sbi.GetRoutedEventHandlers(Button.ClickEvent).Length == 0)
                        sbi.Click += (sbi_sender, sbi_e) =>
						             {
                                         SelectionWindowHideImpl();
                                         SelectedIndex = Items.IndexOf((CommandBoxItem)sbi_sender);
						             };
					g.Children.Add(sbi);
				}

			var pos = PointToScreen(new Point(0, ActualHeight));
			this.NormalizeRelativeWindowLocation(SelectionWindow, pos);
			SelectionWindow.Show();
		}

		public delegate void SelectionChangedHandler(int index, CommandBoxItem item);

		public event SelectionChangedHandler SelectionChanged;
		void FireSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(SelectedIndex, SelectedItem);
		}
	}
}
