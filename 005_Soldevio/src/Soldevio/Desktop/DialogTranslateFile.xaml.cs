/*
 * Collects the settings for queuing a file translation: source and target language, translation
 * profile, file format and the two file paths, all held in one UserDocumentInfo. Picking a source
 * language refills the target list, and picking a target refills the topic list. Because the
 * handlers are attached first, the constructor's calls to Localize, FillLangs and FillProps make
 * each selection cascade into the next. On OK the file is added to the translation queue; when the
 * info already carries a Guid, the old queue entry is removed after a successful add. ShowDialog
 * allows one dialog at a time and writes the edited info back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Soldevio.Data;
using Soldevio.Desktop;
using Soldevio.TQ;

#pragma warning disable CS1591
namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for DialogTranslateFile.xaml
	/// </summary>
	public partial class DialogTranslateFile : Page
	{
		// режим формы в данный момент: false - перевод; true - редактирование
		private bool editMode { get { return this.docInfo.Guid != Guid.Empty; } }

		/// <summary>
		/// Working copy that every selection handler edits. A non-empty Guid marks an existing
		/// queue entry, which turns on edit mode.
		/// </summary>
		private UserDocumentInfo docInfo;

		/// <summary>
		/// Remembered between calls of the one-argument ShowDialog, because the finally block
		/// writes the page's info back through the ref.
		/// </summary>
		private static UserDocumentInfo dialogDocInfo;

		/// <summary>
		/// Non-null only while a dialog is open; ShowDialog uses it to refuse a second one.
		/// </summary>
		private static DialogTranslateFile page;

		#region Constructors

		public DialogTranslateFile( UserDocumentInfo docInfo )
		{
			InitializeComponent();

			// Without an info, a blank one is made. Its Name of a single newline splits into two
			// empty paths, which FillProps needs because it reads both halves.
			this.docInfo = docInfo != null ? docInfo : new UserDocumentInfo { DirId = 0, TopicId = Guid.Empty, Format = IFConverterFormat.Unknown, Name = "\n" };

			// Handlers are attached before FillLangs so that setting the source index cascades
			// into the target and topic lists.
			this.cbSourceLanguage.SelectionChanged += CombobLangIn_SelectionChanged;
			this.cbTargetLanguage.SelectionChanged += CombobLangOut_SelectionChanged;
			this.cbTopic.SelectionChanged += CombobTopic_SelectionChanged;
			this.cbFormat.SelectionChanged += CombobFormat_SelectionChanged;

			this.btnSourceFile.Click += BtnSourceFile_Click;
			this.btnTargetFile.Click += BtnTargetFile_Click;

			Localize();
			FillLangs();
			FillProps();
		}

		#endregion

		#region Localize

		/// <summary>
		/// Локализация формы
		/// </summary>
		private void Localize()
		{
			this.lblSourceLanguage.Content = Localizer.Localize( "sourceLanguage" ) + ":";
			this.lblTargetLanguage.Content = Localizer.Localize( "targetLanguage" ) + ":";
			this.lblTopic.Content = Localizer.Localize("translationProfile") + ":";
			this.lblFormat.Content = Localizer.Localize("format") + ":";
			this.lblSourceFile.Content = Localizer.Localize("original") + ":";
			this.lblTargetFile.Content = Localizer.Localize( "translation" ) + ":";
		}

		#endregion

		#region ShowDialog

		public static Nullable<bool> ShowDialog( DependencyObject owner )
		{
			return ShowDialog( owner, ref dialogDocInfo );
		}

		public static Nullable<bool> ShowDialog( DependencyObject owner, ref UserDocumentInfo docInfo )
		{
			// A dialog is already open, so this call returns false without showing anything.
			if( page != null )
				return false;

			try
			{
				page = new DialogTranslateFile( docInfo );
				string caption = Localizer.Localize( "translateFile" );
				WindowDialog windowDialog = new WindowDialog( owner, caption, page );
				windowDialog.ButtonOkPreClick += page.ButtonOkPreClick;
				return windowDialog.ShowDialog();
			}
			finally
			{
				// Runs however the dialog ends: it passes the page's info back to the caller and
				// clears page so the next call is allowed.
				docInfo = page.docInfo;
				page = null;
			}
		}

		#endregion

		#region Languages

		private void FillLangs()
		{
			IdNameInfo<int>[] sourceLanguages = GlobalApp.UserDM.GetInputLanguagesInfos();
			int defaultLanguageIn = (int)docInfo.DirId.GetSource();
			IdNameInfo<int> languageIn = sourceLanguages.FirstOrDefault( x => x.Id == defaultLanguageIn );

			cbSourceLanguage.Items.Clear();
			// Entry 0 is the detect-language choice, so real languages start at index 1. A stored
			// source that is not in the list leaves detection selected.
			cbSourceLanguage.Items.Add( new ComboBoxItemEx( Localizer.Localize( "detectLanguage" ), Slid.Unknown ) );

			int index = 1;
			int selectedIndex = 0;
			foreach( var language in sourceLanguages.OrderBy( x => x.Name ) )
			{
				ComboBoxItemEx item = new ComboBoxItemEx( language.Name, language.Id );
				cbSourceLanguage.Items.Add( item );
				if( languageIn != null && language.Id == languageIn.Id )
					selectedIndex = index;
				index++;
			}

			// Items.Clear reset the selection, so this assignment raises
			// CombobLangIn_SelectionChanged, which builds the target list.
			cbSourceLanguage.SelectedIndex = selectedIndex;
		}

		private void CombobLangIn_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			var combobLangIn = (ComboBoxItemEx)this.cbSourceLanguage.SelectedItem;

			var targetLanguages = GlobalApp.UserDM.GetOutputLanguagesInfos( combobLangIn.IntValue );
			int defaultLanguageOut = (int)docInfo.DirId.GetTarget();
			IdNameInfo<int> languageOut = targetLanguages.FirstOrDefault( x => x.Id == defaultLanguageOut );

			// The source half of DirId is replaced, while the stored target half is kept for the
			// lookup above and for the next handler.
			docInfo.DirId = SlidExtensions.MakeDirId( combobLangIn.IntValue, (int)docInfo.DirId.GetTarget() );

			this.cbTargetLanguage.Items.Clear();
			// Targets have no detect entry, so a stored target that is not found falls back to the
			// first name alphabetically.
			int index = 0;
			int selectedIndex = 0;
			foreach( var language in targetLanguages.OrderBy( x => x.Name ) )
			{
				ComboBoxItemEx item = new ComboBoxItemEx( language.Name, language.Id );
				this.cbTargetLanguage.Items.Add( item );
				if( languageOut != null && language.Id == languageOut.Id )
					selectedIndex = index;
				index++;
			}

			this.cbTargetLanguage.SelectedIndex = selectedIndex;
		}

		private void CombobLangOut_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			// Clearing the items raises SelectionChanged on an empty list; that call is ignored
			// here.
			if( this.cbTargetLanguage.Items.Count == 0 )
				return;

			var combobLangIn = (ComboBoxItemEx)this.cbSourceLanguage.SelectedItem;
			var combobLangOut = (ComboBoxItemEx)this.cbTargetLanguage.SelectedItem;

			var dirId = SlidExtensions.MakeDirId( combobLangIn.IntValue, combobLangOut.IntValue );
			var topics = GlobalApp.UserDM.GetTopicsForUser(dirId);


			docInfo.DirId = SlidExtensions.MakeDirId( (int)docInfo.DirId.GetSource(), combobLangOut.IntValue );

			// With detection selected, the topic row collapses to zero height and the automatic
			// topic is stored; the topic list is left unfilled.
			if( combobLangIn.IntValue == 0 ) // автоопределение языка исходного текста
			{
				this.rowTopic.Height = new GridLength( 0 );
				docInfo.TopicId = TopicInfo.AutoTopicGuid;
				return;
			}
			else
				this.rowTopic.Height = new GridLength( 40 );

			// в этот момент у комбобокса тематики выделяем предпочитаемый ранее

			var defaultTopicId = docInfo.TopicId;
			// Topic choice: the stored TopicId, else the first Common topic, else entry 0, the
			// detect-topic item.
			var defaultTopic = topics.FirstOrDefault( x => x.Guid == defaultTopicId );
			if( defaultTopic == null )
				defaultTopic = topics.FirstOrDefault( x => x.Type == TopicType.Common );

			this.cbTopic.Items.Clear();
			this.cbTopic.Items.Add( new ComboBoxItemEx(Localizer.Localize("detectTopic"), TopicInfo.AutoTopicGuid) );

			int index = 1;
			int selectedIndex = 0;
			foreach( var topic in topics.OrderBy( x => x.Name ) )
			{
				ComboBoxItemEx item = new ComboBoxItemEx( topic.Name, topic.Guid );
				this.cbTopic.Items.Add( item );
				if( defaultTopic != null && topic.Guid == defaultTopic.Guid )
					selectedIndex = index;
				index++;
			}

			this.cbTopic.SelectedIndex = selectedIndex;
		}
		#endregion

		private void CombobTopic_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			// Ignores the SelectionChanged raised while the list is cleared.
			if( this.cbTopic.Items.Count == 0 )
				return;

			var combobTopic = (ComboBoxItemEx)this.cbTopic.SelectedItem;
			this.docInfo.TopicId = combobTopic.GuidValue;
		}

		#region Properties

		private void FillProps()
		{
			// Formats keep the manager's order rather than being sorted by name; entry 0 is
			// automatic detection with Unknown.
			var converters = new IFConvertersManager().OrederedConverters;
			IFConverterFormat defaultValue = docInfo.Format;
			IFConverterInfo converter = converters.FirstOrDefault( x => x.Format == defaultValue );

			this.cbFormat.Items.Clear();
			this.cbFormat.Items.Add( new ComboBoxItemEx(Localizer.Localize("detectAutomatically"), IFConverterFormat.Unknown ) );

			int index = 1;
			int selectedIndex = 0;
			foreach( var conv in converters )
			{
				ComboBoxItemEx item = new ComboBoxItemEx( conv.Name, conv.Format );
				this.cbFormat.Items.Add( item );
				if( converter != null && conv == converter )
					selectedIndex = index;
				index++;
			}

			this.cbFormat.SelectedIndex = selectedIndex;

			// Name stores the source and target paths joined by a newline.
			var paths = docInfo.Name.Split( '\n' );
			this.tbSourceFile.Text = paths[0];
			this.tbTargetFile.Text = paths[1];
		}

		private void CombobFormat_SelectionChanged( object sender, SelectionChangedEventArgs e )
		{
			var combobFormat = this.cbFormat.SelectedItem.CastTo<ComboBoxItemEx>();
			docInfo.Format = combobFormat.Value.CastTo<IFConverterFormat>();
		}

		private void BtnSourceFile_Click( object sender, RoutedEventArgs e )
		{
			Microsoft.Win32.OpenFileDialog d = new Microsoft.Win32.OpenFileDialog();
			d.CheckFileExists = true;
			d.Multiselect = false;
			if( d.ShowDialog( GlobalApp.Window ).Value )
			{
				this.tbSourceFile.Text = d.FileName;
				// Choosing a source also proposes a target name from TranslationQueue, replacing
				// any earlier target.
				this.tbTargetFile.Text = TranslationQueue.GetTargetFileName( d.FileName );
			}
		}

		private void BtnTargetFile_Click( object sender, RoutedEventArgs e )
		{
			Microsoft.Win32.SaveFileDialog d = new Microsoft.Win32.SaveFileDialog();
			d.CheckPathExists = true;
			// The chosen path is taken as typed, with no overwrite prompt and no added extension.
			d.OverwritePrompt = false;
			d.AddExtension = false;
			if( d.ShowDialog( GlobalApp.Window ).Value )
				this.tbTargetFile.Text = d.FileName;
		}

		private async Task<bool> ButtonOkPreClick()
		{
			// When the application window state is invalid, true is returned without queuing
			// anything.
			if( GlobalApp.WindowStateInvalid ) return true;

			List<KeyValuePair<string, object>> translateFileParams = new List<KeyValuePair<string, object>>();

			// The parameter list is empty, so AddFile receives an empty array.
			var isAdded = await TranslationQueue.AddFile( tbSourceFile.Text, tbTargetFile.Text, docInfo.Format, docInfo.DirId, docInfo.TopicId, translateFileParams.ToArray() );

			// A failed add returns false and leaves any existing entry in place.
			if( isAdded != AddFileResult.Ok ) return false;


			// An edit is done as add-then-delete: the old entry, found by docInfo.Guid, is removed
			// only after the new one was queued.
			if( editMode )
			{
				await TranslationQueue.DeleteFiles(new Guid[]{docInfo.Guid});
			}

			return true;
		}

		#endregion
	}
}
