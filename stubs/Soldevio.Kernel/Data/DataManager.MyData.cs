// Stand-in for the kernel's Soldevio.Data.DataManager, the members the user's dictionary calls:
// the entries of the user's dictionaries (table "DictionaryEntries").
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public class DictionaryEntryRow
    {
        public int DirId { get; set; }
        public Guid DictId { get; set; }
        public string Source { get; set; }
        public string Translation { get; set; }
        public int Psp { get; set; }
    }

    public partial class DataManager
    {
        public void AddDictionaryEntry(int dirId, Guid dictId, string source, string translation, Properties props)
        {
            object psp = props == null ? null : props.GetValue("AUTODICT_PROP_PARTOFSPEECH");
            Update<DictionaryEntryRow>("DictionaryEntries", rows => rows.Add(new DictionaryEntryRow
            {
                DirId = dirId, DictId = dictId, Source = source, Translation = translation, Psp = psp == null ? 0 : (int)psp,
            }));
        }

        /// <summary>Deletes the entry whose key (the UTF-8 bytes of its source) is given.</summary>
        public void DeleteEntry(int dirId, Guid dictId, byte[] entryKey)
        {
            string source = System.Text.Encoding.UTF8.GetString(entryKey);
            Update<DictionaryEntryRow>("DictionaryEntries", rows => rows.RemoveAll(x => x.DirId == dirId && x.DictId == dictId && x.Source == source));
        }
    }
}
