using System.Windows.Controls;
using Soldevio;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for BottomBar.xaml
	/// </summary>
	public partial class BottomBar : Border, ILocalized
	{
		public BottomBar()
		{
			InitializeComponent();
			// Registered so the shared localizer can call Localize again when the language
			// changes.
			GlobalApp.AddLocalizedObject(this);
		}

		public void Localize()
		{
            labelCopyright.Content = Localizer.Localize("soldevioCopyright");
		}
	}
}
