// Stand-in for the topic-file library's converter (ADT.DLib.ADTTopicConverter): turns a rule or
// rule value given by name (as older topic files write them) into its id from the data store's
// rules; "" when the name is not known.
using System;
using System.Linq;
using Soldevio.Data;

namespace ADT.DLib
{
    public class ADTTopicConverter
    {
        readonly DataManager _manager;

        public ADTTopicConverter(DataManager manager)
        {
            _manager = manager;
        }

        public string ConvertAlgoString(int dirId, string name)
        {
            string key = (name ?? "").Trim();
            foreach (var rule in _manager.GetRulesInfo(dirId))
            {
                if (string.Equals(rule.Name, key, StringComparison.OrdinalIgnoreCase))
                    return rule.Id;
                var value = (rule.Values ?? new TransRuleValueInfo[0]).FirstOrDefault(x => string.Equals(x.Name, key, StringComparison.OrdinalIgnoreCase));
                if (value != null)
                    return value.Id;
            }
            return "";
        }
    }
}
