using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Offers the profile installer, which installs dictionary collections and removes installed
	/// profiles, dictionaries and memories; the installer is a program of its own.
	/// </summary>
	public partial class DialogProfileInstaller : Page
	{
		public DialogProfileInstaller()
		{
			InitializeComponent();
			tbInstallerInfo.Text = Localizer.Localize("profileInstallerInfo");
		}

		public static void ShowDialog()
		{
			var page = new DialogProfileInstaller();
			var dialog = new WindowDialog(GlobalApp.Window, Localizer.Localize("soldevioDictionaries"), page);
			dialog.buttonOK.Content = Localizer.Localize("profileInstallerLaunch");
			if (dialog.ShowDialog() == false)
				return;

			// The installer is looked up relative to the program root folder, like the agent.
			var path = Path.Combine(Resolver.SoldevioRootFolder, @"Clients\ProfileInstaller\ProfileInstaller.exe");
			if (!File.Exists(path))
				throw new IOException(string.Format(Localizer.Localize("errorFileNotFound"), path));

			Process.Start(path);
		}
	}
}
