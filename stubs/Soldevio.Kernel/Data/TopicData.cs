// Stand-in for the kernel's Soldevio.Data.TopicData: a template (topic, profile) of a direction
// in the data store (table "Topics"), and the data the engine is given for it.
using System;

namespace Soldevio.Data
{
    public class TopicData
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public int DirId { get; set; }
    }
}
