// Stand-in for the kernel's Soldevio.VerDict.VDEngine: the Core 9 dictionary engine over the
// glossary translator's entries.
using System.Linq;
using Soldevio.ED;
using Soldevio.Translation;
using Soldevio.Data;

namespace Soldevio.VerDict
{
    public static class VDEngine
    {
        static string _languagePrefix = "en";

        public static void SetLanguagePrefix(string prefix)
        {
            _languagePrefix = prefix;
        }

        /// <summary>One dictionary per direction; its id is the direction id.</summary>
        public static VerDictDataSet GetVerDictDataSet()
        {
            var ds = new VerDictDataSet();
            foreach (int dirId in Glossary.Default.Directions)
                ds.Dictionaries.Add(new VerDictDataSet.DictionariesRow { id = dirId, idDir = dirId, Name = "General" });
            return ds;
        }

        /// <summary>The entries of dictionary <paramref name="dictId"/> for the word.</summary>
        public static EntriesDataSet FindEntries(int dictId, string text, ref bool exact)
        {
            var ds = new EntriesDataSet();
            int n = 0;
            foreach (var entry in Glossary.Default.Lookup(dictId, text))
            {
                n++;
                ds.Keys.Add(new EntriesDataSet.KeysRow { id = n, Key = entry.Word });
                ds.PSPs.Add(new EntriesDataSet.PSPsRow { id = n, idKey = n, PSP = (int)entry.Psp, GrForm = string.Join(";", entry.Forms.Where(f => f.Key > 0).Select(f => f.Value)) });
                foreach (string t in entry.Translations)
                    ds.Translations.Add(new EntriesDataSet.TranslationsRow { idPsp = n, Text = t, Comment = "", Info = "" });
            }
            exact = n > 0;
            return ds;
        }

        public static string GetPspName(int psp)
        {
            return EDLocalization.GetString((PartOfSpeech)psp);
        }
    }
}
