/*
 * Lets the user pick a font family, typeface and size from lists, and exposes the choice through
 * FSize, FFamily, FStyle and FWeight. FillSource must run first. It fills the size list, loads the
 * system families sorted by name and preselects the values passed in, falling back to the first
 * entry or to size 14. Selection handlers keep the public properties in step with the lists. A
 * family change refills the typeface list and tries to keep the previous style and weight.
 * ShowDialog hosts the page in a WindowDialog, and callers read the properties after it returns.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Soldevio.Desktop
{
	public partial class DialogEditFont: Page
	{
        const int defaultFontSize = 14;
        /// <summary>
        /// Sizes offered in the size list; a requested size outside this set falls back to
        /// defaultFontSize.
        /// </summary>
        double[] fSizes = new double[]{ 8, 9, 12, 14, 16, 18, 20, 22, 24, 36, 48, 72 };
        public double FSize { get; private set; }
        public FontFamily FFamily { get; private set; }
        public System.Windows.FontStyle FStyle { get; private set; }
        public System.Windows.FontWeight FWeight { get; private set; }

		public DialogEditFont()
		{
			this.InitializeComponent();
            gbFontFamily.Header = Localizer.Localize("familyFont");
            gbStyle.Header = Localizer.Localize("styleWidth");
            gbFontSize.Header = Localizer.Localize("fontSize");
            gbSampleText.Header = Localizer.Localize("simpleText");

            fontSizes.SelectionChanged += (s, e) =>
                {
                    FSize = (double)fontSizes.SelectedItem;
                };
            fontFaceTypes.SelectionChanged += (s, e) =>
                {
                    // A null selection, as after the list is refilled for another family, is
                    // turned into index 0, which raises this handler again with the first
                    // typeface.
                    var item = (FamilyTypeface)fontFaceTypes.SelectedItem;
                    if (item != null)
                    {
                        FStyle = item.Style;
                        FWeight = item.Weight;
                    }
                    else
                    {
                        fontFaceTypes.SelectedIndex = 0;
                    }
                };

            // Each Loaded handler scrolls its list to the preselected item, so a selection made by
            // FillSource is visible when the dialog opens.
            fontSizes.Loaded += (s, e) =>
            {
                fontSizes.ScrollIntoView(fontSizes.SelectedItem);
            };
            fontFamilys.Loaded += (s, e) =>
            {
                fontFamilys.ScrollIntoView(fontFamilys.SelectedItem);
            };
            fontFaceTypes.Loaded += (s, e) =>
            {
                fontFaceTypes.ScrollIntoView(fontFaceTypes.SelectedItem);
            };
		}
        public async System.Threading.Tasks.Task FillSource(object obj)
        {
            // Reads the caller's family, size, style and weight from obj, in the shape of this
            // anonymous template.
            var data = obj.CastTo(new { fFamily = new FontFamily(), fSize = 0.0, fStyle = default(System.Windows.FontStyle), fWeight = default(System.Windows.FontWeight) });
            fontSizes.ItemsSource = fSizes;
            if (fSizes.Contains(data.fSize))
            {
                fontSizes.SelectedItem = data.fSize;
            }
            else
            {
                // The cast to double matters: the list holds doubles, and a boxed int 14 does not
                // equal the double 14.0, so nothing would be selected. For example, a requested 15
                // is not in fSizes, so 14 is selected.
                fontSizes.SelectedItem = (double)defaultFontSize;
            }

            var sortedFontList = await System.Threading.Tasks.Task.Factory.StartNew(() =>Fonts.SystemFontFamilies.OrderBy(x => x.Source));
            fontFamilys.ItemsSource = sortedFontList;
            if (data.fFamily != null && sortedFontList.Contains(data.fFamily))
            {
                fontFamilys.SelectedItem = data.fFamily;
            }
            else
            {
                fontFamilys.SelectedIndex = 0;
            }

            // Looks through the typefaces listed for the selected family for an exact style and
            // weight match; if none matches, the first typeface is selected.
            foreach (FamilyTypeface ftfItem in fontFaceTypes.Items)
            {
                if (ftfItem.Style == data.fStyle && ftfItem.Weight == data.fWeight)
                {
                    fontFaceTypes.SelectedItem = ftfItem;
                    break;
                }
            }
            if (fontFaceTypes.SelectedItem == null)
            {
                fontFaceTypes.SelectedIndex = 0;
            }
        }

        public bool? ShowDialog(System.Windows.DependencyObject owner)
        {
			var caption = Localizer.Localize("changeFont");

			var window = new WindowDialog(owner, caption, this);
            return window.ShowDialog();
        }

        #region Event handling

        /// <summary>
        /// Captures the previous style and weight before the refill, because replacing the items
        /// can clear the selection and make the typeface handler overwrite FStyle and FWeight. The
        /// list is sorted by the style's text. A normal-stretch typeface with the same style and
        /// weight is reselected, otherwise the first one.
        /// </summary>
        private void fontFamilys_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            FFamily = (FontFamily)fontFamilys.SelectedItem;

            var prevFStyle = FStyle;
            var prevFWeight = FWeight;

            fontFaceTypes.ItemsSource = FFamily.FamilyTypefaces.OrderBy(x => x.Style.ToString());
            if (FFamily.FamilyTypefaces.Contains(x => x.Style == prevFStyle && x.Weight == prevFWeight && x.Stretch == FontStretches.Normal))
            {
                fontFaceTypes.SelectedItem = FFamily.FamilyTypefaces.Single(x => x.Style == prevFStyle && x.Weight == prevFWeight && x.Stretch == FontStretches.Normal);
            }
            else
            {
                fontFaceTypes.SelectedIndex = 0;
            }
        }
        #endregion
	}
}
