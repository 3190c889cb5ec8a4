using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Soldevio.Data;
using Soldevio.Desktop;
using System.Linq;
using System.Threading.Tasks;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for DialogAbout.xaml
	/// </summary>
	public partial class DialogAbout : Page
	{
		// строка с копирайтом
		private string copyright = GlobalApp.GetCopyright( null );

		#region Constructors

		/// <summary>
		/// Конструктор формы DialogAbout
		/// </summary>
		public DialogAbout()
		{
			InitializeComponent();

			Localize();

            // Both callbacks are attached before FillData below runs, because loading goes through
            // them.
            this.dtOfflineModules.UpdateData += DtOfflineModules_UpdateData;
            this.dtOfflineModules.FillRow += DtOfflineModules_FillRow;
            for (int i = 0; i < 2; i++ )
            {
                ColumnDefinition cd = new ColumnDefinition();
                this.dtOfflineModules.dataGrid.ColumnDefinitions.Add(cd);
            }
            // The returned task is not awaited; WithHandleException receives this page for its
            // error handling.
            this.dtOfflineModules.FillData( 0 ).WithHandleException( this );
		}

		#endregion

		#region Localize

		/// <summary>
		/// Локализация формы
		/// </summary>
		private void Localize()
		{
			tbProductName.Text = LicManager.ProductName;
			tbVersion.Text = string.Format( Localizer.Localize( "version" ), Support.GetAssemblyVerison( null ) );
			tbCopyright.Text = string.Format( "{0} {1}", copyright, Localizer.Localize( "allRightsReserved" ) );
			tbLicenseNumber.Text = string.Format( Localizer.Localize( "licenseNumber2" ), LicManager.SerialNumber );
			tbOfflineModules.Text = Localizer.Localize("offlineModules");

			// The same "ru" check picks both the service name shown here and the address that
			// LinkTranslationServer_Click opens.
			var translateDotRu = Localizer.Language == "ru" ? "Translate.ru" : "Online-translator.com";

			// The localized sentence is cut at its {0} placeholder so the service name can become
			// a Hyperlink: "See {0} online" gives "See " and " online". If the placeholder is
			// missing, repeated, or at either end, the split does not give exactly two parts, and
			// the plainly formatted text is used without a link.
			var parts1 = Localizer.Localize( "onlineTranslationInfo" ).Split(new string[]{"{0}"}, StringSplitOptions.RemoveEmptyEntries);
			if( parts1.Length == 2 )
			{
				Hyperlink hyperLinkTranslateDotRu = new Hyperlink( new Run( translateDotRu ) );
				hyperLinkTranslateDotRu.Click += LinkTranslationServer_Click;

				// Clearing first makes the block hold only the three pieces added below.
				tbOnlineTranslation.Inlines.Clear();
				tbOnlineTranslation.Inlines.Add( parts1[0] );
				tbOnlineTranslation.Inlines.Add( hyperLinkTranslateDotRu );
				tbOnlineTranslation.Inlines.Add( parts1[1] );
			}
			else
				tbOnlineTranslation.Text = string.Format( Localizer.Localize( "onlineTranslationInfo" ), translateDotRu );
		}

		#endregion

		private void LinkTranslationServer_Click( object sender, RoutedEventArgs e )
		{
			Process.Start( Localizer.Language=="ru" ? "https://translate.ru" : "https://online-translator.com" );
		}

        private async Task DtOfflineModules_FillRow(object rowItem, int rowIndex)
        {
            // The incoming index is decremented before use, so rowIndex 1 is placed in grid row 0.
            rowIndex--;
            var grid = this.dtOfflineModules.dataGrid;
            var direction = (DirectionInfo)rowItem;

            // A RowDefinition is added on every call, so the grid grows by one row per direction.
            grid.RowDefinitions.Add(new RowDefinition());

            var copyright = GlobalApp.GetCopyright( direction.Id.ToPrefix() );
            var lbDirection = new LabelEx { HorizontalAlignment = System.Windows.HorizontalAlignment.Center, Content = direction.Name };
            grid.AddControl(lbDirection, rowIndex, 0);

            var lbCopyright = new LabelEx { HorizontalAlignment = System.Windows.HorizontalAlignment.Center, Content = copyright.TrimEnd(new char[]{'.'}) };
            grid.AddControl(lbCopyright, rowIndex, 1);
        }
        /// <summary>
        /// Runs on a background task and returns the user's offline directions, sorted by name.
        /// </summary>
        private Task<object[]> DtOfflineModules_UpdateData(int rowStartIndex, int rowsCount, Ref<int> totalRowsCount)
        {
            return Task.Factory.StartNew<object[]>(() =>
            {
                var directions = GlobalApp.SystemDM.GetDirectionsForUser()
                    .Where(x => x.Origin == DirectionOrigin.Offline)
                    .OrderBy(x => x.Name).ToArray();

                return directions;
            });
        }

		#region ShowDialog

		public static void ShowDialog()
		{
			DialogAbout page = new DialogAbout();
			string caption = Localizer.Localize("aboutProgram");
			var dialog = new WindowDialog( GlobalApp.Window, caption, page );
			dialog.buttonCancel.Visibility = Visibility.Collapsed;
			dialog.ShowDialog();
		}

		#endregion
	}
}
