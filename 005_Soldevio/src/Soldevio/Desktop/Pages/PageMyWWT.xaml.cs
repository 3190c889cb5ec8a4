/*
 * Words of the bar's direction are fetched on a background task and filtered and paged by
 * PageMyData on the word itself. Edits, deletes and adds write through GlobalApp.UserDM and then
 * raise OnUpdateMyWWT. Its handler refills the table on the dispatcher, and direction, phrase and
 * localization changes refill it as well.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Controls;
using Soldevio.Data;

namespace Soldevio.Desktop
{
	/// <summary>
	/// My words without translation: the user's words of the language bar's direction, added and
	/// edited with DialogEditMyWWT.
	/// </summary>
	public partial class PageMyWWT : Page, ILocalized
	{
		public PageMyWWT()
		{
			InitializeComponent();
			languageBar.Fill();
			PageMyData.FillHeader(dataTable, Localizer.Localize("word"), Localizer.Localize("wordClass"), Localizer.Localize("doMatchCase"));
			languageBar.DirectionChange += async () => await dataTable.FillData();
			languageBar.tbPhrase.TextChanged += async () => await dataTable.FillData();
			GlobalApp.UpdateMyWWT += () => Dispatcher.BeginInvoke(new Action(async () => await dataTable.FillData()));
			GlobalApp.AddLocalizedObject(this);
		}

		public async void Localize()
		{
			await dataTable.FillData();
		}

		private Task<object[]> dataTable_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
		{
			// These controls are read on the UI thread, since the task below runs off it.
			int dirId = languageBar.Direction;
			string phrase = languageBar.tbPhrase.Text;
			return Task.Factory.StartNew(() =>
				PageMyData.Page(GlobalApp.UserDM.GetMyWwts(dirId), x => x.Word, phrase, rowStartIndex, rowsCount, totalRowsCount));
		}

		private Task dataTable_FillRow(object rowItem, int rowIndex)
		{
			var wwt = (WwtData)rowItem;
			// The direction is captured as the row is built, so this row's buttons keep acting on
			// that direction.
			int dirId = languageBar.Direction;
			PageMyData.FillRow(dataTable, rowIndex,
				new[] { wwt.Word, wwt.Class ?? "", Localizer.Localize(wwt.CaseSensitive ? "yes" : "no") },
				() =>
				{
					WwtData changed;
					if (DialogEditMyWWT.ShowDialog(this, TitleMode.Edit, dirId, wwt, out changed) == true)
					{
						// The row's old word goes along with the changed data, while an add below
						// passes null instead.
						GlobalApp.UserDM.SetMyWwt(dirId, wwt.Word, changed);
						GlobalApp.OnUpdateMyWWT();
					}
				},
				() =>
				{
					GlobalApp.UserDM.DeleteMyWwt(dirId, wwt.Word);
					GlobalApp.OnUpdateMyWWT();
				});
			return Task.FromResult(0);
		}

		private void languageBar_ActionClick()
		{
			WwtData wwt;
			int dirId = languageBar.Direction;
			// The dialog starts from default data built for the direction from the bar's phrase.
			if (DialogEditMyWWT.ShowDialog(this, TitleMode.ADD_MODE, dirId, DialogEditMyWWT.GetDefaultWwtData(dirId, languageBar.tbPhrase.Text), out wwt) == true)
			{
				GlobalApp.UserDM.SetMyWwt(dirId, null, wwt);
				GlobalApp.OnUpdateMyWWT();
			}
		}
	}
}
