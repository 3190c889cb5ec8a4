// Stand-in for the kernel's DataManager: topics (translation profiles) of a direction (Topics
// table) and what each is made of (TopicData table). Every direction of the store also has the
// engine's built-in general topic (not stored). Names are shown in the UI language when a
// localized string "Topic_<guid>" exists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        const string TopicsTable = "Topics";
        const string TopicDataTable = "TopicData";

        /// <summary>The engine's general topic of a direction of the store (its id is made from the direction's).</summary>
        IEnumerable<TopicInfo> BuiltInTopics(int dirId)
        {
            if (LoadDirections().Any(x => x.Id == dirId))
                yield return new TopicInfo { Guid = new Guid(dirId, 0x7070, 0, new byte[8]), DirId = dirId, Name = "General", Type = TopicType.Common, OwnerId = BuildinPrincipals.SystemId };
        }

        TopicInfo[] VisibleTopics(int dirId)
        {
            var shares = Load<ShareInfo>(SharesTable);
            var strings = Load<LocalizedString>(LocalizedStringsTable);
            return BuiltInTopics(dirId).Concat(Load<TopicInfo>(TopicsTable)
                .Where(x => x.DirId == dirId && CanSee(x.OwnerId, x.Guid, shares)))
                .Select(x => new TopicInfo { Guid = x.Guid, DirId = x.DirId, Type = x.Type, OwnerId = x.OwnerId, Name = LocalizedName(strings, "Topic_" + x.Guid, x.Name) })
                .ToArray();
        }

        /// <summary>The topics of a direction that the user sees.</summary>
        public TopicInfo[] GetTopicsForUser(int dirId)
        {
            return VisibleTopics(dirId);
        }

        /// <summary>The topics of a direction with the given ids that the user sees.</summary>
        public TopicInfo[] GetTopicsInfo(int dirId, params Guid[] topicIds)
        {
            return VisibleTopics(dirId).Where(x => topicIds.Contains(x.Guid)).ToArray();
        }

        /// <summary>The stored name of the topic shown under a name; the name itself when no topic has it.</summary>
        public string GetTopicNameRaw(int dirId, string name)
        {
            var shown = VisibleTopics(dirId).FirstOrDefault(x => x.Name == name);
            if (shown == null)
                return name;
            return BuiltInTopics(dirId).Concat(Load<TopicInfo>(TopicsTable)).First(x => x.Guid == shown.Guid).Name;
        }

        /// <summary>Adds (or replaces) a topic; an empty id gets a new one, an empty owner is the user.</summary>
        public void CreateTopic(TopicInfo info)
        {
            if (info.Guid == Guid.Empty)
                info.Guid = Guid.NewGuid();
            if (info.OwnerId == Guid.Empty)
                info.OwnerId = UserId;
            var row = new TopicInfo { Guid = info.Guid, DirId = info.DirId, Name = info.Name, Type = info.Type, OwnerId = info.OwnerId };
            Update<TopicInfo>(TopicsTable, rows =>
            {
                rows.RemoveAll(x => x.Guid == row.Guid);
                rows.Add(row);
            });
        }

        /// <summary>Removes a topic with its data, shares and localized names.</summary>
        public void RemoveTopic(int dirId, Guid topicId)
        {
            Update<TopicInfo>(TopicsTable, rows => rows.RemoveAll(x => x.DirId == dirId && x.Guid == topicId));
            Update<TopicData>(TopicDataTable, rows => rows.RemoveAll(x => x.TopicId == topicId));
            RemoveShares(topicId);
            RemoveLocalizedStrings("Topic_" + topicId);
        }

        public TopicData GetTopicData(int dirId, Guid topicId)
        {
            var data = Load<TopicData>(TopicDataTable).FirstOrDefault(x => x.TopicId == topicId);
            return data ?? new TopicData { TopicId = topicId, DirId = dirId };
        }

        public void UpdateTopicData(int dirId, Guid topicId, TopicData data)
        {
            data.TopicId = topicId;
            data.DirId = dirId;
            data.ModifyDate = DateTime.Now;
            Update<TopicData>(TopicDataTable, rows =>
            {
                // Rules already stored (a topic file's predefined rules) stay, except those the new data sets.
                var old = rows.FirstOrDefault(x => x.TopicId == topicId);
                if (old != null && old.Rules != null)
                    data.Rules = old.Rules.Where(r => data.Rules == null || !data.Rules.Any(x => x.RuleId == r.RuleId))
                        .Concat(data.Rules ?? new TransRuleSelectedValue[0]).ToArray();
                rows.RemoveAll(x => x.TopicId == topicId);
                rows.Add(data);
            });
        }

        /// <summary>Creates a topic of the direction from a topic file (see ExportTopic).</summary>
        public TopicInfo ImportTopic(int dirId, string fileName, TopicType type = TopicType.Profile)
        {
            TopicPackage package;
            using (var stream = File.OpenRead(fileName))
                package = (TopicPackage)new XmlSerializer(typeof(TopicPackage)).Deserialize(stream);
            if (package.Info == null)
                throw new InvalidDataException("Not a topic file: " + fileName);

            var info = new TopicInfo { DirId = dirId, Name = package.Info.Name, Type = type };
            CreateTopic(info);
            if (package.Data != null)
                UpdateTopicData(dirId, info.Guid, package.Data);
            return info;
        }

        /// <summary>Writes a topic and its data to a topic file.</summary>
        public void ExportTopic(string fileName, int dirId, Guid topicId)
        {
            var info = Load<TopicInfo>(TopicsTable).First(x => x.DirId == dirId && x.Guid == topicId);
            var package = new TopicPackage { Info = info, Data = GetTopicData(dirId, topicId) };
            using (var stream = File.Create(fileName))
                new XmlSerializer(typeof(TopicPackage)).Serialize(stream, package);
        }
    }
}
