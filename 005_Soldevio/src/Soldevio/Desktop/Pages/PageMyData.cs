using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
	/// <summary>
	/// What the three "my data" pages share: the table's header, a row of text cells with edit
	/// and delete buttons, and paging a list filtered by the language bar's phrase.
	/// </summary>
	internal static class PageMyData
	{
		public static void FillHeader(DataTable dataTable, params string[] captions)
		{
			var grid = dataTable.dataGrid;
			grid.RowDefinitions.Add(new RowDefinition());
			for (int i = 0; i < captions.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				grid.AddControl(new Label { Content = captions[i] }, 0, i);
			}
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
		}

		public static void FillRow(DataTable dataTable, int rowIndex, string[] cells, Action edit, Action delete)
		{
			var grid = dataTable.dataGrid;
			grid.RowDefinitions.Add(new RowDefinition());
			for (int i = 0; i < cells.Length; i++)
				grid.AddControl(new TextBlock { Text = cells[i], TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5, 2, 5, 2) }, rowIndex, i);

			var buttons = new StackPanel { Orientation = Orientation.Horizontal };
			if (edit != null)
			{
				var buttonEdit = new ButtonEx(ButtonExMode.Edit) { ToolTip = Localizer.Localize("edit") };
				buttonEdit.Click += (s, e) => edit();
				buttons.Children.Add(buttonEdit);
			}
			var buttonDelete = new ButtonEx(ButtonExMode.Delete) { ToolTip = Localizer.Localize("delete") };
			buttonDelete.Click += (s, e) => delete();
			buttons.Children.Add(buttonDelete);
			grid.AddControl(buttons, rowIndex, cells.Length);
		}

		/// <summary>
		/// One page of the rows whose key holds the phrase (case-insensitive), with the count of
		/// all such rows.
		/// </summary>
		public static object[] Page<T>(T[] rows, Func<T, string> key, string phrase, int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
		{
			var found = rows.Where(x => string.IsNullOrEmpty(phrase) || (key(x) ?? "").IndexOf(phrase, StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
			totalRowsCount.Value = found.Length;
			return found.Skip(rowStartIndex).Take(rowsCount).Cast<object>().ToArray();
		}
	}
}
