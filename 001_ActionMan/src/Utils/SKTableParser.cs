/*
 * Builds lists of topics, dictionaries and TMs from three sectioned text files in one folder:
 * profiles.txt, dicts.txt and tm.txt. ParseInfoFile turns a file into a map from section name to
 * its lines. The Create methods turn each section into an SKInfo by matching lowercased substrings
 * of its key=value lines. Topics store only lowercased names of their dictionaries and TMs, and
 * Elements4Topic resolves those names against the parsed lists on request. Errors inside a section
 * or file are written to the console and the entries read so far are kept, but a missing
 * profiles.txt or a bad [Names] section makes the constructor throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Soldevio;
using Soldevio.Data;

namespace ActionMan.Utils
{
    /// <summary>
    /// Contains a list of Topic and a list of Dictionary structures
    /// parsed from .txt files.
    /// </summary>
    class SKTableParser
    {
        public List<SKInfo> Topics;
        public List<SKInfo> Dicts;
        public List<SKInfo> TMs;
        public List<PreprocessorData> Preprocs;

        /// <summary>
        /// Topics hold only names, so the three reads are independent of each other and their order
        /// does not affect Elements4Topic.
        /// </summary>
        public SKTableParser(string path)
        {
            Topics = new List<SKInfo>();
            CreateTopics(path);
            Dicts = new List<SKInfo>();
            CreateDicts(path);
            TMs = new List<SKInfo>();
            CreateTMs(path);
        }

        /// <summary>
        /// Searches Dicts when type is Dictionary and TMs for any other type, keeping the entries
        /// whose Name the topic lists. Results follow the order of the parsed list, not the topic's
        /// order. The topic must come from Topics, since only those get non-null Dicts and TMs
        /// lists.
        /// </summary>
        public List<SKInfo> Elements4Topic(SKInfo topic, SKInfo.SKType type)
        {
            List<SKInfo> lst = new List<SKInfo>();
            if (type == SKInfo.SKType.Dictionary)
            {
                foreach (SKInfo d in Dicts)
                    if (topic.Dicts.Contains(d.Name))
                        lst.Add(d);
            }
            else
                foreach (SKInfo t in TMs)
                    if (topic.TMs.Contains(t.Name))
                        lst.Add(t);
            return lst;
        }

        /// <summary>
        /// Turns each section whose key has '.' at index 2 into a topic. For example, "en.general"
        /// gives DirId from "en" and Name "general"; other sections, [Names] among them, are
        /// skipped.
        /// </summary>
        void CreateTopics(string path)
        {
            // The file read here and GuidsFromNames are outside the per-section try, so their
            // failures leave the constructor.
            Dictionary<string, List<string>> topicInfo = ParseInfoFile(Path.Combine(path, "profiles.txt"));
            var Rules = new List<TransRuleSelectedValue>();
            // Holds the last preprocessor name seen; it is declared outside the section loop, so a
            // number line can pair with a name given earlier, even in a previous section.
            string preproc = string.Empty;

            var skPreprocs = new List<SKPreprocessorData>();

            List<SKPreprocessorData> preprocs = GuidsFromNames(topicInfo);

            foreach(string key in topicInfo.Keys)
            {
                // The try covers one section at a time, so a section that throws is logged and
                // left out while the rest go on. A key shorter than three characters or a
                // malformed guid are examples.
                try
                {
                    SKInfo si = new SKInfo();
                    if (key[2] == '.')
                    {
                        si.Type = SKInfo.SKType.Topic;
                        si.Dicts = new List<string>();
                        si.TMs = new List<string>();
                        si.Id = new Guid();
                        si.DirId = SlidExtensions.PrefixToDirId(key.Substring(0, 2));
                        si.Name = key.Split('.')[1].ToLower();
                        si.Locals = new Dictionary<char, string>();
                        si.Preprocs = new List<PreprocessorData>();
                        si.Rules = new List<TransRuleSelectedValue>();
                        si.TextType = string.Empty;
                        si.Domain = string.Empty;
                        foreach (string str in topicInfo[key])
                        {
                            // Tests run in this order on the lowercased line, and the first one
                            // whose text the line contains handles it.
                            if(str.ToLower().Contains("direction="))
                            {
                                // Dir must appear before any tmbase. line in the section, because
                                // each TM name is value + "_" + Dir, lowercased. For example,
                                // "tmbase.1=Base" with direction "ab" gives "base_ab", which
                                // matches the [base_ab] section of tm.txt. Dict names likewise
                                // drop ".adc" to match dicts.txt keys.
                                si.Dir = str.Split('=')[1];
                                si.DirId = SlidExtensions.PrefixToDirId(si.Dir);
                            }
                            else if (str.ToLower().Contains("name."))
                            {
                                // The Locals key is the sixth character as written, while the 'e'
                                // test ignores case. "name.e=General" sets Locals['e'] and
                                // replaces the section-derived Name with "General".
                                si.Locals[str[5]] = str.Split('=')[1];
                                if (str.ToLower()[5] == 'e') si.Name = str.Split('=')[1];
                            }
                            else if (str.ToLower().Contains("guid="))
                                si.Id = new Guid(str.Split('=')[1]);
                            else if (str.ToLower().Contains("tmbase."))
                                si.TMs.Add((str.Split('=')[1] + "_" + si.Dir).ToLower());
                            else if (str.ToLower().Contains("dict."))
                                si.Dicts.Add(str.Split('=')[1].Replace(".adc", "").ToLower());
                            else
                            {
                                if (str.ToLower().Contains("algo."))
                                {
                                    // The value is a ';'-separated list of rule|value pairs.
                                    // "r1|v1;bad;r2|v2" yields two rules, because parts without
                                    // exactly one '|' or with an empty rule id are dropped.
                                    string[] rules = str.Split('=')[1].Split(';');
                                    foreach (string rule in rules)
                                    {
                                        var trsv = new TransRuleSelectedValue();
                                        if (rule.Split('|').Count() == 2)
                                        {
                                            trsv.RuleId = rule.Split('|')[0];
                                            trsv.ValueId = rule.Split('|')[1];
                                        }

                                        if(!string.IsNullOrEmpty(trsv.RuleId))
                                            si.Rules.Add(trsv);
                                    }
                                }
                                if (str.ToLower().Contains("texttype"))
                                    si.TextType = str.Split('=')[1];
                                else if (str.ToLower().Contains("domain"))
                                    si.Domain = str.Split('=')[1];
                                else if (str.ToLower().Contains("preproc."))
                                {
                                    // A value that parses as a byte (0–255) is a setting for the
                                    // current preprocessor name; anything else, "300" included,
                                    // becomes the new name. For example, "preproc.a=Spell" then
                                    // "preproc.b=5" adds one entry with Spell's Id and Data
                                    // {1,0,1}.
                                    byte v = 0;
                                    string s =str.Split('=')[1];

                                    if (byte.TryParse(str.Split('=')[1], out v))
                                    {
                                        var pd = new SKPreprocessorData();
                                        pd.Name = preproc;
                                        pd.Data = BinaryArray(Convert.ToByte(s));
                                        // With no break, the last [Names] entry with a matching
                                        // name supplies the Id; with no match, pd.Id keeps its
                                        // default.
                                        foreach (SKPreprocessorData pre in preprocs)
                                            if (pre.Name == preproc)
                                                pd.Id = pre.Id;

                                        si.Preprocs.Add(new PreprocessorData() { Id = pd.Id, Data = pd.Data });
                                    }
                                    else
                                        preproc = str.Split('=')[1];
                                }
                            }
                        }
                        // Added only after all of its lines are read, so a section that throws
                        // leaves no partial topic.
                        Topics.Add(si);
                    }
                } catch (Exception e)
                {
                    System.Console.WriteLine("topic.txt parsing exception: " + e);
                }
            }
        }

        /// <summary>
        /// A single try covers the whole file. A missing dicts.txt, or a bad line such as a
        /// non-numeric size=, is logged and ends dictionary parsing, and the entries added before
        /// it are kept.
        /// </summary>
        void CreateDicts(string path)
        {
            try
            {

                Dictionary<string, List<string>> dictInfo = ParseInfoFile(Path.Combine(path, "dicts.txt"));
                foreach (string key in dictInfo.Keys)
                {
                    SKInfo si = new SKInfo();
                    si.Type = SKInfo.SKType.Dictionary;
                    si.Name = "";
                    si.Id = new Guid();
                    si.DirId = 0;
                    si.Size = 0;
                    si.Path = "";
                    si.Locals = new Dictionary<char, string>();
                    foreach (string str in dictInfo[key])
                    {
                        // Set inside the line loop, so a section with no lines keeps Name and Path
                        // empty. For example, "[Law.adc]" gives Name "law" and Path
                        // <path>\Law.adc.
                        si.Path = Path.Combine(path, key);
                        si.Name = key.Replace(".adc", "").ToLower();
                        if (str.ToLower().Contains("direction="))
                        {
                            si.Dir = str.Split('=')[1];
                            si.DirId = SlidExtensions.PrefixToDirId(si.Dir);
                        }
                        else if (str.ToLower().Contains("name."))
                            si.Locals[str[5]] = str.Split('=')[1];
                        else if (str.ToLower().Contains("guid="))
                            si.Id = new Guid(str.Split('=')[1]);
                        else if (str.ToLower().Contains("size="))
                            si.Size = Convert.ToInt32(str.Split('=')[1]);

                    }

                    Dicts.Add(si);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("dicts.txt parsing error:" + e);
            }
        }

        /// <summary>
        /// Same scheme as CreateDicts, applied to tm.txt and without size=. "[base_ab]" gives Name
        /// "base_ab" and Path &lt;path&gt;\base_ab.ptd.
        /// </summary>
        void CreateTMs(string path)
        {
            try
            {
                Dictionary<string, List<string>> tmInfo = ParseInfoFile(Path.Combine(path, "tm.txt"));
                foreach (string key in tmInfo.Keys)
                {
                    SKInfo si = new SKInfo();
                    si.Type = SKInfo.SKType.TM;
                    si.Name = "";
                    si.Id = new Guid();
                    si.DirId = 0;
                    si.Size = 0;
                    si.Path = "";
                    si.Locals = new Dictionary<char, string>();
                    foreach (string str in tmInfo[key])
                    {
                        si.Name = key.ToLower();
                        si.Path = Path.Combine(path, key + ".ptd");
                        if (str.ToLower().Contains("direction="))
                        {
                            si.Dir = str.Split('=')[1];
                            si.DirId = SlidExtensions.PrefixToDirId(si.Dir);
                        }
                        else if (str.ToLower().Contains("name."))
                            si.Locals[str[5]] = str.Split('=')[1];
                        else if (str.ToLower().Contains("guid="))
                            si.Id = new Guid(str.Split('=')[1]);
                    }
                    TMs.Add(si);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("TMs.txt parsing exception: " + e);
            }
        }

        void FillPreprocData()
        {
        }

        /// <summary>
        /// Writes the value in base 2 without leading zeros, most significant bit first, one byte
        /// per digit. 5 gives {1,0,1}, 0 gives {0} and 255 gives eight 1s, so the length runs from
        /// 1 to 8.
        /// </summary>
        private byte[] BinaryArray(byte value)
        {
            var s = Convert.ToString(value, 2);
            byte[] bits = new byte[s.Length];
            for(int i = 0;i < s.Length; ++i)
                bits[i] = Convert.ToByte(s[i].ToString());
            return bits;
        }

        /// <summary>
        /// Parse an info file in dictionary (string key)(list of strings)
        /// </summary>
        static Dictionary<string, List<string>> ParseInfoFile(string path)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            string key = "";
            // Any line containing '[' opens a section, with brackets trimmed from both ends; every
            // other line, blank ones included, joins the current section. A repeated header
            // continues its existing list, and a line before any header throws, because no list
            // exists for it.
            foreach(string str in File.ReadAllLines(path))
                if (str.Contains('['))
                {
                    key = str.Trim(new char[] { '[', ']' });
                    if (!result.ContainsKey(key))
                        result[key] = new List<string>();
                }
                else
                    result[key].Add(str);
            return result;
        }

        /// <summary>
        /// Each [Names] line has the form "a.b.Name=guid": the third dot-separated part, cut at
        /// '=', is the name, and the text after '=' is the Id. A missing section, a line with fewer
        /// than two dots or an unreadable guid ends in a bare Exception without a message.
        /// </summary>
        List<SKPreprocessorData> GuidsFromNames(Dictionary<string, List<string>> topicInfo)
        {
            List<SKPreprocessorData> resultList = new List<SKPreprocessorData>();
            try
            {
                SKPreprocessorData preprocData;

                foreach (string str in topicInfo["Names"])
                {
                    preprocData = new SKPreprocessorData();
                    preprocData.Name = str.Split('.')[2].Split('=')[0];
                    preprocData.Id = new Guid(str.Split('=')[1]);
                    resultList.Add(preprocData);
                } 
            }
            catch
            {
                throw new Exception();
            }
            return resultList;
        }
    }
}
