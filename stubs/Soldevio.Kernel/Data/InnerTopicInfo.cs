// Stand-in for the kernel's Soldevio.Data.InnerTopicInfo: a subject domain (inner topic) a topic
// can set. A row of the store's InnerTopics table.
using System;

namespace Soldevio.Data
{
    public class InnerTopicInfo
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
