// Stand-in for the kernel's DataManager: dictionary files of a direction (Dictionaries table; the files
// are kept in the store's Dictionaries folder). Names are shown in the UI language when a localized
// string "Dict_<guid>" exists.
using System;
using System.IO;
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        const string DictionariesTable = "Dictionaries";

        /// <summary>Copies a dictionary file into the store; the name is the file's when none is given. A given id
        /// replaces the dictionary of that id, an empty one gets a new id.</summary>
        public DictionaryInfo ImportDictionary(int dirId, string fileName, string name, Guid id = default(Guid))
        {
            var info = new DictionaryInfo
            {
                Guid = id == Guid.Empty ? Guid.NewGuid() : id,
                DirId = dirId,
                Name = name ?? Path.GetFileNameWithoutExtension(fileName),
                Type = DictType.User,
                OwnerId = UserId,
                Size = new FileInfo(fileName).Length,
            };
            string folder = Path.Combine(Folder, "Dictionaries");
            Directory.CreateDirectory(folder);
            info.FileName = info.Guid + Path.GetExtension(fileName);
            File.Copy(fileName, Path.Combine(folder, info.FileName), true);
            SetDictionaryInfo(info);
            return info;
        }

        public void SetDictionaryInfo(DictionaryInfo info)
        {
            Update<DictionaryInfo>(DictionariesTable, rows =>
            {
                rows.RemoveAll(x => x.Guid == info.Guid);
                rows.Add(info);
            });
        }

        /// <summary>The dictionaries of a direction that the user sees; only those with the given ids when ids are given.</summary>
        public DictionaryInfo[] GetDictionariesInfo(int dirId, params Guid[] ids)
        {
            var shares = Load<ShareInfo>(SharesTable);
            var strings = Load<LocalizedString>(LocalizedStringsTable);
            return Load<DictionaryInfo>(DictionariesTable)
                .Where(x => x.DirId == dirId && (ids.Length == 0 || ids.Contains(x.Guid)) && CanSee(x.OwnerId, x.Guid, shares))
                .Select(x => { x.Name = LocalizedName(strings, "Dict_" + x.Guid, x.Name); return x; })
                .ToArray();
        }

        /// <summary>Removes a dictionary with its file, shares and localized names, and takes it out of the topics.</summary>
        public void RemoveDictionary(int dirId, Guid id)
        {
            DictionaryInfo removed = null;
            Update<DictionaryInfo>(DictionariesTable, rows =>
            {
                removed = rows.FirstOrDefault(x => x.DirId == dirId && x.Guid == id);
                rows.Remove(removed);
            });
            if (removed == null)
                return;
            string file = Path.Combine(Folder, "Dictionaries", removed.FileName ?? "");
            if (File.Exists(file))
                File.Delete(file);
            Update<TopicData>(TopicDataTable, rows =>
            {
                foreach (var row in rows.Where(x => x.Dictionaries != null))
                    row.Dictionaries = row.Dictionaries.Where(x => x != id).ToArray();
            });
            RemoveShares(id);
            RemoveLocalizedStrings("Dict_" + id);
        }
    }
}
