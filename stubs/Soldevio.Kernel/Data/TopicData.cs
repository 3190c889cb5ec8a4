// Stand-in for the kernel's Soldevio.Data.TopicData: what a topic is made of (dictionaries,
// memories, preprocessors, words without translation, rules, settings). A row of the store's
// TopicData table, keyed by TopicId.
using System;

namespace Soldevio.Data
{
    public class TopicData
    {
        public Guid TopicId { get; set; }

        public int DirId { get; set; }

        public DateTime ModifyDate { get; set; }

        public Guid[] Dictionaries { get; set; }

        public Guid[] Memories { get; set; }

        public PreprocessorData[] Preprocessors { get; set; }

        public WwtData[] Wwts { get; set; }

        public TransRuleSelectedValue[] Rules { get; set; }

        public Soldevio.Properties Settings { get; set; }
    }
}
