// Stand-in for the kernel's Soldevio.Data.MemoryInfo: one translation memory of the data store. A
// row of the store's Memories table; the memory file is kept beside it (FileName).
using System;

namespace Soldevio.Data
{
    public class MemoryInfo
    {
        public Guid Guid { get; set; }

        public int DirId { get; set; }

        public string Name { get; set; }

        public MemoryType Type { get; set; }

        public Guid OwnerId { get; set; }

        public string FileName { get; set; }

        public long Size { get; set; }
    }
}
