/*
 * A translation runs on a background task while the UI is blocked. ResolveDirection picks the
 * direction, the user's data for the topic is prepared, and the engine's result fills the target
 * box. The source speech button also calls ResolveDirection, so the source voice follows the
 * detected language. Font changes apply to both text boxes alike.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Text translation: the source text is translated in the language bar's direction and topic
	/// (an unknown source language is detected first), with speech, font and clipboard buttons.
	/// </summary>
	public partial class PageTranslateText : Page, ILocalized
	{
		public PageTranslateText()
		{
			InitializeComponent();
			languageBar.Fill();
			GlobalApp.AddLocalizedObject(this);
		}

		public void Localize()
		{
			tbSource.PlaceHolder = Localizer.Localize("enterText");
		}

		/// <summary>
		/// The direction to translate in: an unknown source language is detected from the text
		/// and the pair fitted to the user's directions.
		/// </summary>
		internal static int ResolveDirection(int dirId, string text)
		{
			// A known source language returns the direction unchanged, and no detection runs.
			if (dirId.GetSourceSlid() != Slid.Unknown)
				return dirId;
			int source = GlobalApp.TranslatorED.DetectTextLanguageWithED(text);
			int target = (int)dirId.GetTargetSlid();
			// The detected source and the bar's target are adjusted together to fit
			// GlobalApp.Directions before they are packed into one direction id.
			TranslationQueue.FixDetectedLanguageSafe(ref source, ref target, GlobalApp.Directions);
			return SlidExtensions.MakeDirId(source, target);
		}

		private async void languageBar_ActionClick()
		{
			var text = tbSource.Text;
			// Empty or whitespace-only text returns at once and leaves the target box as it is.
			if (string.IsNullOrWhiteSpace(text))
				return;

			// The direction and topic are captured on the UI thread, because the task below cannot
			// read the language bar.
			int dirId = languageBar.Direction;
			Guid topic = languageBar.Topic;
			using (this.BlockUI())
			{
				tbTarget.Text = await Task.Factory.StartNew(() =>
				{
					int dir = ResolveDirection(dirId, text);
					var topicData = GlobalApp.MyData.MakeMyDataForTopic(dir, topic);
					return GlobalApp.Translator.TranslateText(dir, text, topic, topicData);
				});
			}
		}

		private void Speak(string text, Slid slid)
		{
			if (!string.IsNullOrWhiteSpace(text))
				TextToSpeech.SpeakAsync(slid.SlidToRFCPrefix(), text).WithHandleException(GlobalApp.Window);
		}

		private void buttonSpeakSource_Click(object sender, RoutedEventArgs e)
		{
			// Detection runs again on the current source text, here on the UI thread, to choose
			// the voice.
			Speak(tbSource.Text, ResolveDirection(languageBar.Direction, tbSource.Text).GetSourceSlid());
		}

		private void buttonSpeakTarget_Click(object sender, RoutedEventArgs e)
		{
			// The target voice comes from the bar's direction, with no detection.
			Speak(tbTarget.Text, languageBar.Direction.GetTargetSlid());
		}

		private void buttonFont_Click(object sender, RoutedEventArgs e)
		{
			var dialog = new DialogEditFont();
			// The dialog starts from the source box's current font.
			dialog.FillSource(new { fFamily = tbSource.FontFamily, fSize = tbSource.FontSize, fStyle = tbSource.FontStyle, fWeight = tbSource.FontWeight })
				.WithHandleException(GlobalApp.Window);
			// A cancelled dialog leaves both fonts untouched.
			if (dialog.ShowDialog(this) != true)
				return;
			foreach (var box in new Control[] { tbSource, tbTarget })
			{
				box.FontFamily = dialog.FFamily;
				box.FontSize = dialog.FSize;
				box.FontStyle = dialog.FStyle;
				box.FontWeight = dialog.FWeight;
			}
		}

		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			tbSource.Text = "";
			tbTarget.Text = "";
		}

		private void buttonCopy_Click(object sender, RoutedEventArgs e)
		{
			// Null is replaced with an empty string, since Clipboard.SetText rejects null.
			Clipboard.SetText(tbTarget.Text ?? "");
		}
	}
}
