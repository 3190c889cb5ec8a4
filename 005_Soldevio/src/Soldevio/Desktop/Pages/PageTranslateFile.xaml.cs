using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Soldevio.TQ;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Document translation: documents are added through DialogTranslateFile to the translation
	/// queue, and the queue's documents are listed with their state and progress; a finished one
	/// can be opened, a running one stopped, a stopped or failed one edited and queued again, any
	/// one deleted.
	/// </summary>
	public partial class PageTranslateFile : Page, ILocalized
	{
		/// <summary>
		/// Milliseconds the page waits for the queue to take a new document before it lists it.
		/// </summary>
		public const int QueueUpdateDelay = 500;

		public PageTranslateFile()
		{
			InitializeComponent();
			languageBar.Fill();
			FillHeader();
			GlobalApp.AddLocalizedObject(this);
			GlobalApp.UpdateTQ += () => Dispatcher.BeginInvoke(new Action(async () => await dataTable.FillData(Math.Max(dataTable.PageIndex, 0))));
		}

		public async void Localize()
		{
			buttonDeleteAll.Content = Localizer.Localize("deleteAll");
			await dataTable.FillData();
		}

		void FillHeader()
		{
			var grid = dataTable.dataGrid;
			grid.RowDefinitions.Add(new RowDefinition());
			foreach (var width in new[] { new GridLength(1, GridUnitType.Star), new GridLength(120), new GridLength(60), new GridLength(90) })
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
			grid.AddControl(new Label { Content = Localizer.Localize("file") }, 0, 0);
			grid.AddControl(new Label { Content = Localizer.Localize("state") }, 0, 1);
			grid.AddControl(new Label { Content = "%" }, 0, 2);
		}

		private async Task<object[]> dataTable_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
		{
			// The queue pages by page index, the table by row: one page of the table is one page
			// of the queue.
			return await TranslationQueue.GetFilesInfo(rowStartIndex / Math.Max(rowsCount, 1), rowsCount, totalRowsCount);
		}

		private Task dataTable_FillRow(object rowItem, int rowIndex)
		{
			var info = (UserDocumentInfo2)rowItem;
			var grid = dataTable.dataGrid;
			var names = info.Name.Split('\n');
			grid.RowDefinitions.Add(new RowDefinition());
			grid.AddControl(new TextBlock { Text = Path.GetFileName(names[0]), ToolTip = info.Name, TextWrapping = TextWrapping.Wrap }, rowIndex, 0);
			grid.AddControl(new TextBlock { Text = Localizer.Localize("state" + info.State), ToolTip = info.ErrorMessage }, rowIndex, 1);
			grid.AddControl(new TextBlock { Text = info.Percent.ToString() }, rowIndex, 2);

			var buttons = new StackPanel { Orientation = Orientation.Horizontal };
			if (info.State == UserDocumentState.Complete && names.Length > 1)
			{
				var open = new ButtonEx(ButtonExMode.Folder) { ToolTip = Localizer.Localize("openFile") };
				open.Click += (s, e) => Process.Start(names[1]);
				buttons.Children.Add(open);
			}
			if (info.State == UserDocumentState.Wait || info.State == UserDocumentState.Translate)
			{
				var stop = new ButtonEx(ButtonExMode.Stop) { ToolTip = Localizer.Localize("stop") };
				stop.Click += (s, e) => TranslationQueue.UpdateFileState(info.Guid, UserDocumentState.Stopped).WithHandleException(this);
				buttons.Children.Add(stop);
			}
			if (info.State == UserDocumentState.Stopped || info.State == UserDocumentState.Error)
			{
				// The dialog opens in edit mode on the document's settings; OK queues it again and
				// deletes the old entry.
				var edit = new ButtonEx(info.State == UserDocumentState.Error ? ButtonExMode.Repeat : ButtonExMode.Edit);
				edit.Click += async (s, e) =>
				{
					var docInfo = await TranslationQueue.GetFileInfo(info.Guid);
					if (docInfo != null && DialogTranslateFile.ShowDialog(this, ref docInfo) == true)
						GlobalApp.OnUpdateTQ();
				};
				buttons.Children.Add(edit);
			}
			var delete = new ButtonEx(ButtonExMode.Delete) { ToolTip = Localizer.Localize("delete") };
			delete.Click += async (s, e) =>
			{
				await TranslationQueue.DeleteFiles(new[] { info.Guid });
				GlobalApp.OnUpdateTQ();
			};
			buttons.Children.Add(delete);
			grid.AddControl(buttons, rowIndex, 3);
			return Task.FromResult(0);
		}

		private void languageBar_ActionClick()
		{
			var docInfo = new UserDocumentInfo { DirId = languageBar.Direction, TopicId = languageBar.Topic, Format = IFConverterFormat.Unknown, Name = "\n" };
			if (DialogTranslateFile.ShowDialog(this, ref docInfo) == true)
				GlobalApp.OnUpdateTQ();
		}

		private async void buttonDeleteAll_Click(object sender, RoutedEventArgs e)
		{
			if (GlobalError.ShowWarning(Localizer.Localize("warningDeleteAll"), GlobalApp.Window) != MessageBoxResult.OK)
				return;
			await TranslationQueue.DeleteAllFiles();
			GlobalApp.OnUpdateTQ();
		}
	}
}
