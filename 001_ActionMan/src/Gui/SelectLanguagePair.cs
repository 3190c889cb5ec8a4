/*
 * Language-pair page: the constructor turns each prefix of the localized LanguagePairs list into a
 * combo entry, keeping only prefixes that PrefixToDirId maps to a non-zero id, and
 * SelectedLangPair hands back the prefix of the chosen entry.
 */
using System.Windows.Forms;
using Soldevio;

namespace ActionMan.Gui
{
    public partial class SelectLanguagePair : UserControl
    {
        /// <summary>
        /// Offers the direction prefixes listed in the LanguagePairs string ("er;re;..."), each
        /// shown by its languages' names.
        /// </summary>
        public SelectLanguagePair()
        {
            InitializeComponent();
            lblMessage.Text = Localizer.Localize("SelectLanguagePair_Text");
            foreach (string pair in Localizer.Localize("LanguagePairs").Split(';'))
            {
                int dirId = SlidExtensions.PrefixToDirId(pair);
                // Prefixes mapped to zero are left out, so the list may end up empty.
                if (dirId != 0)
                {
                    comboBoxPairs.Items.Add(new Pair(pair, dirId));
                }
            }
            // With no usable prefix nothing is selected, and SelectedLangPair then returns null.
            if (comboBoxPairs.Items.Count > 0)
            {
                comboBoxPairs.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The chosen direction prefix ("er"), null when nothing is chosen.
        /// </summary>
        public string SelectedLangPair()
        {
            Pair pair = comboBoxPairs.SelectedItem as Pair;
            return pair == null ? null : pair.Prefix;
        }

        class Pair
        {
            public readonly string Prefix;
            readonly string _text;

            public Pair(string prefix, int dirId)
            {
                Prefix = prefix;
                // The combo shows ToString, so each entry reads as the source name, a dash, then
                // the target name.
                _text = Name(dirId.GetSource()) + " - " + Name(dirId.GetTarget());
            }

            static string Name(Slid slid)
            {
                foreach (SlidInfo info in SlidExtensions.All)
                    if (info.Slid == slid)
                        return info.Name;
                // A language missing from SlidExtensions.All falls back to slid's own ToString
                // text.
                return slid.ToString();
            }

            public override string ToString()
            {
                return _text;
            }
        }
    }
}
