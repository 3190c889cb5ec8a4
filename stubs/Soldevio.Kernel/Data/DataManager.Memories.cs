// Stand-in for the kernel's DataManager: memory files of a direction (Memories table; the files
// are kept in the store's Memories folder). Names are shown in the UI language when a localized
// string "Memory_<guid>" exists.
using System;
using System.IO;
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        const string MemoriesTable = "Memories";

        /// <summary>Copies a memory file into the store; the name is the file's when none is given. A given id
        /// replaces the memory of that id, an empty one gets a new id.</summary>
        public MemoryInfo ImportMemory(int dirId, string fileName, string name, Guid id = default(Guid))
        {
            var info = new MemoryInfo
            {
                Guid = id == Guid.Empty ? Guid.NewGuid() : id,
                DirId = dirId,
                Name = name ?? Path.GetFileNameWithoutExtension(fileName),
                Type = MemoryType.User,
                OwnerId = UserId,
                Size = new FileInfo(fileName).Length,
            };
            string folder = Path.Combine(Folder, "Memories");
            Directory.CreateDirectory(folder);
            info.FileName = info.Guid + Path.GetExtension(fileName);
            File.Copy(fileName, Path.Combine(folder, info.FileName), true);
            SetMemoryInfo(info);
            return info;
        }

        public void SetMemoryInfo(MemoryInfo info)
        {
            Update<MemoryInfo>(MemoriesTable, rows =>
            {
                rows.RemoveAll(x => x.Guid == info.Guid);
                rows.Add(info);
            });
        }

        /// <summary>The memories of a direction that the user sees; only those with the given ids when ids are given.</summary>
        public MemoryInfo[] GetMemoriesInfo(int dirId, params Guid[] ids)
        {
            var shares = Load<ShareInfo>(SharesTable);
            var strings = Load<LocalizedString>(LocalizedStringsTable);
            return Load<MemoryInfo>(MemoriesTable)
                .Where(x => x.DirId == dirId && (ids.Length == 0 || ids.Contains(x.Guid)) && CanSee(x.OwnerId, x.Guid, shares))
                .Select(x => { x.Name = LocalizedName(strings, "Memory_" + x.Guid, x.Name); return x; })
                .ToArray();
        }

        /// <summary>Removes a memory with its file, shares and localized names, and takes it out of the topics.</summary>
        public void RemoveMemory(int dirId, Guid id)
        {
            MemoryInfo removed = null;
            Update<MemoryInfo>(MemoriesTable, rows =>
            {
                removed = rows.FirstOrDefault(x => x.DirId == dirId && x.Guid == id);
                rows.Remove(removed);
            });
            if (removed == null)
                return;
            string file = Path.Combine(Folder, "Memories", removed.FileName ?? "");
            if (File.Exists(file))
                File.Delete(file);
            Update<TopicData>(TopicDataTable, rows =>
            {
                foreach (var row in rows.Where(x => x.Memories != null))
                    row.Memories = row.Memories.Where(x => x != id).ToArray();
            });
            RemoveShares(id);
            RemoveLocalizedStrings("Memory_" + id);
        }
    }
}
