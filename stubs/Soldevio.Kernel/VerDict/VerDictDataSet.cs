// Stand-in for the kernel's Soldevio.VerDict.VerDictDataSet: the Core 9 dictionaries (one per
// glossary direction).
using System.Collections.Generic;

namespace Soldevio.VerDict
{
    public class VerDictDataSet
    {
        public class DictionariesRow
        {
            public int id { get; set; }
            public int idDir { get; set; }
            public string Name { get; set; }
        }

        public List<DictionariesRow> Dictionaries = new List<DictionariesRow>();
    }
}
