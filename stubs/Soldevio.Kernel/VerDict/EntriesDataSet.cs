// Stand-in for the kernel's Soldevio.VerDict.EntriesDataSet: the entries found for a word (keys,
// their parts of speech, the translations of each).
using System;
using System.Collections.Generic;

namespace Soldevio.VerDict
{
    public class EntriesDataSet : IDisposable
    {
        public class KeysRow
        {
            public int id { get; set; }
            public string Key { get; set; }
        }

        public class PSPsRow
        {
            public int id { get; set; }
            public int idKey { get; set; }
            public int PSP { get; set; }
            public string GrForm { get; set; }
        }

        public class TranslationsRow
        {
            public int idPsp { get; set; }
            public string Text { get; set; }
            public string Comment { get; set; }
            public string Info { get; set; }
        }

        public List<KeysRow> Keys = new List<KeysRow>();
        public List<PSPsRow> PSPs = new List<PSPsRow>();
        public List<TranslationsRow> Translations = new List<TranslationsRow>();

        public void Dispose()
        {
        }
    }
}
