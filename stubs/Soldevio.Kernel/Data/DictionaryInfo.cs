// Stand-in for the kernel's Soldevio.Data.DictionaryInfo: one dictionary of the data store. A row
// of the store's Dictionaries table; the dictionary file is kept beside it (FileName).
using System;

namespace Soldevio.Data
{
    public class DictionaryInfo
    {
        public Guid Guid { get; set; }

        public int DirId { get; set; }

        public string Name { get; set; }

        public DictType Type { get; set; }

        public Guid OwnerId { get; set; }

        public string FileName { get; set; }

        public long Size { get; set; }
    }
}
