// Stand-in for the kernel's descriptions of a direction's engine models and synonym dictionaries
// (Soldevio.Data.ModelInfo, SynonymicSetDictInfo): rows of the store's SmtModels, PostEditModels
// and SynonymicSetDicts tables.
using System;

namespace Soldevio.Data
{
    public class ModelInfo
    {
        public Guid Guid { get; set; }
        public int DirId { get; set; }
        public string Name { get; set; }
    }

    public class SynonymicSetDictInfo
    {
        public Guid Guid { get; set; }
        public Slid Lang { get; set; }
        public string Name { get; set; }
    }
}
