/*
 * Shows an information page about the agent tool and, when the user confirms, launches its
 * executable from the installation folder. The page fills its texts and link captions from the
 * localizer. The two link handlers pass a tutorial address or a video address to Process.Start.
 * ShowDialog relabels the OK button as the launch action and acts only after the dialog returns.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using Soldevio.Desktop;

#pragma warning disable CS1591
namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for DialogAgent.xaml
	/// </summary>
	public partial class DialogAgent : Page
	{
		#region Constructors

		/// <summary>
		/// Конструктор формы DialogAgent
		/// </summary>
		public DialogAgent()
		{
			InitializeComponent();

			Localize();
		}

		#endregion

		#region Localize

		/// <summary>
		/// Локализация формы
		/// </summary>
		private void Localize()
		{
			// Clearing first leaves only the localized text in the block.
			tbAgentInfo.Inlines.Clear();
			tbAgentInfo.Inlines.Add( Localizer.Localize("agentInfo") );
			tbAgentHint.Text = Localizer.Localize("agentHint");
			(hlAgentVideo.Inlines.First() as Run).Text = Localizer.Localize("agentVideo");
			// The video line is shown only when the lower-cased language code is "ru".
			tbAgentVideo.Visibility = Localizer.Language.ToLower() == "ru" ? Visibility.Visible : Visibility.Collapsed;
			(hlAgentTutorial.Inlines.First() as Run).Text = Localizer.Localize("agentTutorial");
		}

		#endregion

		#region ShowDialog

		public static void ShowDialog()
		{
			DialogAgent page = new DialogAgent();
			string caption = Localizer.Localize("soldevioAgent");
			var dialog = new WindowDialog( GlobalApp.Window, caption, page );
			dialog.buttonOK.Content = Localizer.Localize("agentLaunch");
			var response = dialog.ShowDialog();
			// Only an explicit false stops here; a null result goes on to the launch.
			if( response == false )
				return;

			// The executable is resolved under the root folder. If it is absent, an IOException
			// carrying the localized message and the full path is thrown instead of calling
			// Process.Start.
			var ptaPath = Path.Combine( Resolver.SoldevioRootFolder, @"Clients\PTA\PTA2.exe" );
			if( !File.Exists(ptaPath) )
				throw new IOException( string.Format( Localizer.Localize("errorFileNotFound"), ptaPath ) );

			Process.Start( ptaPath );
		}

		#endregion

		private void hlAgentTutorial_Click( object sender, RoutedEventArgs e )
		{
			// The host is chosen by the same "ru" check, while the lang query carries the current
			// language code unchanged.
			string url = Localizer.Language.ToLower() == "ru"
				? $"https://ru.vendor-site.example/translation_software/tutorials/agent/?lang={Localizer.Language}"
				: $"https://www.vendor-site.example/translation_software/tutorials/agent/?lang={Localizer.Language}";
			if( string.IsNullOrWhiteSpace( url ) )
				throw new Exception( string.Format( Localizer.Localize("errorEmptyUrl"), "AgentTutorialUrl" ) );

			Process.Start( url );
		}

		private void hlAgentVideo_Click( object sender, RoutedEventArgs e )
		{
			string url = "https://www.youtube.com/watch?v=rkgnfiqiCd4";
			if( string.IsNullOrWhiteSpace( url ) )
				throw new Exception( string.Format( Localizer.Localize("errorEmptyUrl"), "AgentVideoUrl" ) );

			Process.Start( url );
		}
	}
}
