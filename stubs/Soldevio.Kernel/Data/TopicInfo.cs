// Stand-in for the kernel's Soldevio.Data.TopicInfo: one topic (translation profile) of a
// direction, as the data store lists it. A row of the store's Topics table.
using System;

namespace Soldevio.Data
{
    public class TopicInfo
    {
        /// <summary>The topic id that asks the translator to detect the topic.</summary>
        public static readonly Guid AutoTopicGuid = Guid.Empty;

        public Guid Guid { get; set; }

        public int DirId { get; set; }

        public string Name { get; set; }

        public TopicType Type { get; set; }

        public Guid OwnerId { get; set; }
    }
}
