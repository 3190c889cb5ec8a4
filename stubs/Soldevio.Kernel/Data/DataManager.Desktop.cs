// Stand-in for the kernel's DataManager, the members the desktop client calls: the languages of
// the user's directions, the general topic and engine of a direction, its engine models, the best
// topic for a text, the licence number and activation (the activation stand-in always refuses),
// the user's own words without translation and translation memory records of a direction
// (tables "MyWwts", "MyTmRecords"), and the online directions update (there is no online service
// here: nothing is ever updated).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        /// <summary>Set on managers that must work whatever the licence says.</summary>
        public bool IgnoreLicense { get; set; }

        static string LanguageName(Slid slid)
        {
            var info = SlidExtensions.All.FirstOrDefault(x => x.Slid == slid);
            return info == null ? slid.ToString() : info.Name;
        }

        /// <summary>The source languages of the user's directions.</summary>
        public IdNameInfo<int>[] GetInputLanguagesInfos()
        {
            return GetDirectionsForUser().Select(x => x.Id.GetSource()).Distinct()
                .Select(x => new IdNameInfo<int>((int)x, LanguageName(x))).ToArray();
        }

        /// <summary>The target languages of the user's directions from a source language.</summary>
        public IdNameInfo<int>[] GetOutputLanguagesInfos(int inputLanguage)
        {
            return GetDirectionsForUser().Where(x => (int)x.Id.GetSource() == inputLanguage).Select(x => x.Id.GetTarget()).Distinct()
                .Select(x => new IdNameInfo<int>((int)x, LanguageName(x))).ToArray();
        }

        /// <summary>The general topic of a direction: its first Common topic (a blank one when it has none).</summary>
        public TopicInfo GetGeneralTopicInfo(int dirId)
        {
            return GetTopicsForUser(dirId).FirstOrDefault(x => x.Type == TopicType.Common)
                ?? new TopicInfo { Guid = Guid.Empty, DirId = dirId, Name = "", Type = TopicType.Common };
        }

        /// <summary>The engine of a topic: its "Engine" setting, else the direction's origin.</summary>
        public string GetDirectionOrTopicEngine(int dirId, Guid topicId)
        {
            var settings = GetTopicData(dirId, topicId).Settings;
            var engine = settings == null ? null : settings.GetValue("Engine");
            return engine != null ? engine.ToString() : GetDirectionInfo(dirId, x => x.Origin).ToString();
        }

        public ModelInfo[] GetSmtModels(int dirId)
        {
            return Load<ModelInfo>("SmtModels").Where(x => x.DirId == dirId).ToArray();
        }

        public ModelInfo[] GetPostEditModels(int dirId)
        {
            return Load<ModelInfo>("PostEditModels").Where(x => x.DirId == dirId).ToArray();
        }

        static bool Flag(TopicData data, string name)
        {
            var value = data == null || data.Settings == null ? null : data.Settings.GetValue(name);
            return value != null && Convert.ToBoolean(value);
        }

        /// <summary>Whether the topic's SMT output is post-edited (setting "SmtPostEdit").</summary>
        public bool HasSmtPostEdit(int dirId, Guid topicId, TopicData data)
        {
            return Flag(data, "SmtPostEdit");
        }

        /// <summary>Whether the topic uses a second SMT model for post-editing (setting "SmtPostEdit4SMT").</summary>
        public bool HasSmtPostEdit4Smt(int dirId, Guid topicId, TopicData data)
        {
            return Flag(data, "SmtPostEdit4SMT");
        }

        public SynonymicSetDictInfo[] GetSynonymicSetDictInfos()
        {
            return Load<SynonymicSetDictInfo>("SynonymicSetDicts").ToArray();
        }

        /// <summary>
        /// The topic of a direction whose name words occur most often in the text and the document
        /// name; the general topic when no topic name occurs.
        /// </summary>
        public Guid CalculateBestTopicId(int dirId, string text, string documentName)
        {
            var words = Regex.Matches(((text ?? "") + " " + (documentName ?? "")).ToLowerInvariant(), @"\w+")
                .Cast<Match>().GroupBy(m => m.Value).ToDictionary(g => g.Key, g => g.Count());
            var best = GetTopicsForUser(dirId)
                .Select(t => new
                {
                    Topic = t,
                    Score = Regex.Matches((t.Name ?? "").ToLowerInvariant(), @"\w+").Cast<Match>().Sum(m => words.TryGetValue(m.Value, out int n) ? n : 0),
                })
                .Where(x => x.Score > 0)
                .OrderByDescending(x => x.Score)
                .FirstOrDefault();
            return best != null ? best.Topic.Guid : GetGeneralTopicInfo(dirId).Guid;
        }

        /// <summary>Keeps a new licence number in the product info.</summary>
        public void ChangeLicenseNumber(string licenseNumber)
        {
            var product = ProductInfo;
            product.SerialNumber = licenseNumber;
            Save("Product", new List<ProductInfo> { product });
        }

        /// <summary>Online activation with the user's details: the stand-in refuses.</summary>
        public void ActivateProduct(ActExInfo info, string language, string proxy, string proxyUser, string proxyPassword)
        {
            throw new SoldevioException(ErrorCode.TPT_ERR_LICENSE, "The product cannot be activated: the licence service refused the request.");
        }

        /// <summary>Activation with a code: the stand-in refuses every code.</summary>
        public void ActivateProduct(string activationCode)
        {
            throw new SoldevioException(ErrorCode.TPT_ERR_LICENSE, "The activation code was refused.");
        }

        /// <summary>
        /// Compares the online directions with the stored ones and, unless only checking, takes
        /// them over; there is no online service here, so nothing has changed.
        /// </summary>
        public bool SyncDataTRRU(bool checkOnly, string[] localizations)
        {
            return false;
        }
    
        /// <summary>The entries of a user dictionary.</summary>
        public DictionaryEntryRow[] GetDictionaryEntries(int dirId, Guid dictId)
        {
            return Load<DictionaryEntryRow>("DictionaryEntries").Where(x => x.DirId == dirId && x.DictId == dictId).ToArray();
        }

        /// <summary>The user's words without translation in a direction.</summary>
        public WwtData[] GetMyWwts(int dirId)
        {
            return Load<MyWwtRow>("MyWwts").Where(x => x.DirId == dirId && x.UserId == UserId).Select(x => x.Wwt).ToArray();
        }

        /// <summary>Adds a word, or replaces the word <paramref name="oldWord"/>.</summary>
        public void SetMyWwt(int dirId, string oldWord, WwtData wwt)
        {
            Update<MyWwtRow>("MyWwts", rows =>
            {
                rows.RemoveAll(x => x.DirId == dirId && x.UserId == UserId && (x.Wwt.Word == oldWord || x.Wwt.Word == wwt.Word));
                rows.Add(new MyWwtRow { DirId = dirId, UserId = UserId, Wwt = wwt });
            });
        }

        public void DeleteMyWwt(int dirId, string word)
        {
            Update<MyWwtRow>("MyWwts", rows => rows.RemoveAll(x => x.DirId == dirId && x.UserId == UserId && x.Wwt.Word == word));
        }

        /// <summary>The user's translation memory records in a direction.</summary>
        public RecordData[] GetMyTmRecords(int dirId)
        {
            return Load<MyTmRow>("MyTmRecords").Where(x => x.DirId == dirId && x.UserId == UserId).Select(x => x.Record).ToArray();
        }

        /// <summary>Adds a record, or replaces the record of the original <paramref name="oldOriginal"/>.</summary>
        public void SetMyTmRecord(int dirId, string oldOriginal, RecordData record)
        {
            Update<MyTmRow>("MyTmRecords", rows =>
            {
                rows.RemoveAll(x => x.DirId == dirId && x.UserId == UserId && (x.Record.Original == oldOriginal || x.Record.Original == record.Original));
                rows.Add(new MyTmRow { DirId = dirId, UserId = UserId, Record = record });
            });
        }

        public void DeleteMyTmRecord(int dirId, string original)
        {
            Update<MyTmRow>("MyTmRecords", rows => rows.RemoveAll(x => x.DirId == dirId && x.UserId == UserId && x.Record.Original == original));
        }
    }

    /// <summary>A row of the MyWwts table.</summary>
    public class MyWwtRow
    {
        public int DirId { get; set; }
        public Guid UserId { get; set; }
        public WwtData Wwt { get; set; }
    }

    /// <summary>A row of the MyTmRecords table.</summary>
    public class MyTmRow
    {
        public int DirId { get; set; }
        public Guid UserId { get; set; }
        public RecordData Record { get; set; }
    }
}
