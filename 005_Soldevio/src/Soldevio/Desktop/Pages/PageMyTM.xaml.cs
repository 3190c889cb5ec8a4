/*
 * Records of the bar's direction are fetched on a background task and filtered and paged by
 * PageMyData on their original text. Edits, deletes and adds write through GlobalApp.UserDM and
 * then raise OnUpdateMyTM. Its handler refills the table on the dispatcher, and direction, phrase
 * and localization changes refill it too.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Controls;
using Soldevio.Data;

namespace Soldevio.Desktop
{
	/// <summary>
	/// My translation memory: the user's records of the language bar's direction, added and
	/// edited with DialogEditMyTM.
	/// </summary>
	public partial class PageMyTM : Page, ILocalized
	{
		public PageMyTM()
		{
			InitializeComponent();
			languageBar.Fill();
			PageMyData.FillHeader(dataTable, Localizer.Localize("original"), Localizer.Localize("translation"));
			languageBar.DirectionChange += async () => await dataTable.FillData();
			languageBar.tbPhrase.TextChanged += async () => await dataTable.FillData();
			GlobalApp.UpdateMyTM += () => Dispatcher.BeginInvoke(new Action(async () => await dataTable.FillData()));
			GlobalApp.AddLocalizedObject(this);
		}

		public async void Localize()
		{
			await dataTable.FillData();
		}

		private Task<object[]> dataTable_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
		{
			// These controls are read on the UI thread before the background task starts.
			int dirId = languageBar.Direction;
			string phrase = languageBar.tbPhrase.Text;
			return Task.Factory.StartNew(() =>
				PageMyData.Page(GlobalApp.UserDM.GetMyTmRecords(dirId), x => x.Original, phrase, rowStartIndex, rowsCount, totalRowsCount));
		}

		private Task dataTable_FillRow(object rowItem, int rowIndex)
		{
			var record = (RecordData)rowItem;
			// The direction is captured when the row is built, so this row's edit and delete act
			// on the direction it was listed under.
			int dirId = languageBar.Direction;
			PageMyData.FillRow(dataTable, rowIndex,
				new[] { record.Original, record.Translation },
				() =>
				{
					RecordData changed;
					if (DialogEditMyTM.ShowDialog(this, TitleMode.Edit, dirId, record.Original, record.Translation, out changed) == true)
					{
						// The row's old original goes along with the changed record, while an add
						// below passes null in its place.
						GlobalApp.UserDM.SetMyTmRecord(dirId, record.Original, changed);
						GlobalApp.OnUpdateMyTM();
					}
				},
				() =>
				{
					GlobalApp.UserDM.DeleteMyTmRecord(dirId, record.Original);
					GlobalApp.OnUpdateMyTM();
				});
			return Task.FromResult(0);
		}

		private void languageBar_ActionClick()
		{
			RecordData record;
			int dirId = languageBar.Direction;
			// The bar's phrase prefills the original, and the translation starts empty.
			if (DialogEditMyTM.ShowDialog(this, TitleMode.ADD_MODE, dirId, languageBar.tbPhrase.Text, "", out record) == true)
			{
				GlobalApp.UserDM.SetMyTmRecord(dirId, null, record);
				GlobalApp.OnUpdateMyTM();
			}
		}
	}
}
