/*
 * Code-behind for the side menu. It keeps one selected item and shows it by swapping two styles
 * from the menu's resources. It raises ItemClick and HamburgerClick for the host, and opens the
 * profile installer, My Soldevio, about, agent, help and settings dialogs itself. While loaded it
 * is registered with GlobalApp as a localized object, and Localize sets its labels and optional
 * tooltips. AbsorbData lets a second menu instance take over another's selection by element name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Soldevio.Desktop
{
    public partial class HamburgerMenu : Grid, ILocalized
    {
        public delegate void ItemClickHandler(object item);
        public delegate void HamburgerClickHandler();
        public event ItemClickHandler ItemClick;
        public event HamburgerClickHandler HamburgerClick;

        /// <summary>
        /// Backing field for SelectedItem, which holds the element that currently carries the
        /// selected style.
        /// </summary>
        object SelectedItemValue;

        public object SelectedItem
        {
            get { return SelectedItemValue; }
            // The old item goes back to the default style before the new one gets the selected
            // style, so at most one item looks selected. Null clears the selection without styling
            // anything.
            set
            {
                if (SelectedItemValue != null)
                {
                    (SelectedItemValue as FrameworkElement).Style = (System.Windows.Style)Resources["HamburgerItemDefault"];
                }
                SelectedItemValue = value;
                if (SelectedItemValue != null)
                {
                    (SelectedItemValue as FrameworkElement).Style = (System.Windows.Style)Resources["HamburgerItemSelected"];
                }
            }
        }

        public HamburgerMenu()
        {
            InitializeComponent();

            // Registration lasts only while the control is in the visual tree, so an unloaded menu
            // is dropped from the localized set.
            Loaded += (s, e) => GlobalApp.AddLocalizedObject(this);
            Unloaded += (s, e) => GlobalApp.RemoveLocalizedObject(this);

            // In the designer, reading the current user and licence settings is skipped.
            if (!GlobalApp.InDesignMode)
            {
                userName.Text = GlobalApp.CurrentUserShort;
                // The my-data item is hidden unless LicManager.MySettings is true.
                if (!LicManager.MySettings)
				{
                    menuItemMyData.Visibility = Visibility.Collapsed;
				}
            }

            menuItemSoldevioDicts.Click += (s, e) => DialogProfileInstaller.ShowDialog();
            menuItemMySoldevio.Click += (s, e) => DialogMySoldevio.ShowDialog();
            menuItemAbout.Click += (s, e) => DialogAbout.ShowDialog();
            menuItemSoldevioAgent.Click += (s, e) => DialogAgent.ShowDialog();
        }

        public bool WithTooltip { get; set; }

        public void Localize()
        {
            tbTranslation.Text = Localizer.Localize("translation");
            tbMyData.Text = Localizer.Localize("translationSettings");
            tbSoldevioAgent.Text = Localizer.Localize("soldevioAgent");
            tbSoldevioDicts.Text = Localizer.Localize("soldevioDictionaries");
            tbSoldevioAgent.Text = Localizer.Localize("soldevioAgent");
            tbSettings.Text = Localizer.Localize("settings");
            tbMySoldevio.Text = Localizer.Localize("mySoldevio");
            tbHelp.Text = Localizer.Localize("help");
            tbAbout.Text = Localizer.Localize("aboutProgram");

            // WithTooltip must be set before Localize runs. The tooltips copy the texts assigned
            // just above, so this block has to stay after them.
            if (WithTooltip)
            {
                imgHamburger.ToolTip = Localizer.Localize("openSideMenu");
                imgTranslation.ToolTip = tbTranslation.Text;
                imgMyData.ToolTip = tbMyData.Text;
                imgSoldevioAgent.ToolTip = tbSoldevioAgent.Text;
                imgSoldevioDicts.ToolTip = tbSoldevioDicts.Text;
                imgSettings.ToolTip = tbSettings.Text;
                imgMySoldevio.ToolTip = tbMySoldevio.Text;
                imgHelp.ToolTip = tbHelp.Text;
                imgAbout.ToolTip = tbAbout.Text;
            }
        }

        private void buttonHamburger_Click(object sender, RoutedEventArgs e)
        {
            HamburgerClick?.Invoke();
        }

        private void buttonItem_Click(object sender, RoutedEventArgs e)
        {
            // e.Source is the element that raised the routed click. It becomes the selection, and
            // is styled, before ItemClick handlers are notified.
            SelectedItem = e.Source;
            ItemClick?.Invoke(e.Source);
        }

        /// <summary>
        /// Copies another menu's selection by matching element Name among buttonsPanel's
        /// descendants. For example, if the other menu has menuItemHelp selected, this menu selects
        /// its own menuItemHelp. If no element matches, the current selection stays.
        /// </summary>
        public void AbsorbData(HamburgerMenu other)
        {
            if (other.SelectedItem != null)
            {
                var itemName = (other.SelectedItem as FrameworkElement).Name;
                Object item = null;
                item = buttonsPanel.FindVisualChildren().OfType<FrameworkElement>().FirstOrDefault(x => x.Name == itemName);
                if (item != null)
                {
                    SelectedItem = item;
                }
            }
        }

        private void menuItemHelp_Click(object sender, RoutedEventArgs e)
        {
            GlobalError.LogUnsafe("menuItemHelp_Click");

            // The help dialog is shown with its cancel button collapsed.
            new WindowDialog(GlobalApp.Window, Localizer.Localize("help"), new DialogHelp()) { buttonCancel = { Visibility = Visibility.Collapsed } }.ShowDialog();
        }

        private void menuItemSettings_Click(object sender, RoutedEventArgs e)
        {
            DialogSettings.ShowDialog(GlobalApp.Window);
        }
    }
}
