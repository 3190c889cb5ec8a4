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

        /// <summary>
        /// The words of dictionaries of a direction, lower case: their entries, then the
        /// "word=translation" lines of their files; the first dictionary giving a word wins.
        /// </summary>
        public Dictionary<string, string> GetDictionaryWords(int dirId, Guid[] dictIds)
        {
            var words = new Dictionary<string, string>();
            var entries = Load<DictionaryEntryRow>("DictionaryEntries");
            var files = Load<DictionaryInfo>(DictionariesTable);
            foreach (Guid id in dictIds ?? new Guid[0])
            {
                var lines = entries.Where(x => x.DirId == dirId && x.DictId == id).Select(x => x.Source + "=" + x.Translation).ToList();
                var info = files.FirstOrDefault(x => x.Guid == id && x.DirId == dirId);
                string file = info == null ? null : System.IO.Path.Combine(Folder, "Dictionaries", info.FileName ?? "");
                if (file != null && System.IO.File.Exists(file))
                    lines.AddRange(System.IO.File.ReadAllLines(file));
                foreach (string[] pair in lines.Select(l => l.Split('=')).Where(p => p.Length == 2 && p[0].Trim().Length > 0))
                    if (!words.ContainsKey(pair[0].Trim().ToLowerInvariant()))
                        words[pair[0].Trim().ToLowerInvariant()] = pair[1].Trim();
            }
            return words;
        }

        /// <summary>Deletes the entry whose key (the UTF-8 bytes of its source) is given.</summary>
        public void DeleteEntry(int dirId, Guid dictId, byte[] entryKey)
        {
            string source = System.Text.Encoding.UTF8.GetString(entryKey);
            Update<DictionaryEntryRow>("DictionaryEntries", rows => rows.RemoveAll(x => x.DirId == dirId && x.DictId == dictId && x.Source == source));
        }
    }
}
