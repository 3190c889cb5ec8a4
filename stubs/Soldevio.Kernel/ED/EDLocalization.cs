// Stand-in for the kernel's Soldevio.ED.EDLocalization: display names of parts of speech in the
// current UI language (English and Russian).
using System.Threading;
using Soldevio.Data;

namespace Soldevio.ED
{
    public static class EDLocalization
    {
        public static string GetString(this PartOfSpeech psp)
        {
            bool ru = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ru";
            switch (psp)
            {
                case PartOfSpeech.NOUN: return ru ? "существительное" : "noun";
                case PartOfSpeech.VERB: return ru ? "глагол" : "verb";
                case PartOfSpeech.ADJ: return ru ? "прилагательное" : "adjective";
                case PartOfSpeech.ADV: return ru ? "наречие" : "adverb";
                case PartOfSpeech.PRON: return ru ? "местоимение" : "pronoun";
                case PartOfSpeech.PREP: return ru ? "предлог" : "preposition";
                case PartOfSpeech.CONJ: return ru ? "союз" : "conjunction";
                case PartOfSpeech.NUM: return ru ? "числительное" : "numeral";
                case PartOfSpeech.PROPNAME: return ru ? "имя собственное" : "proper name";
            }
            return "";
        }
    }
}
