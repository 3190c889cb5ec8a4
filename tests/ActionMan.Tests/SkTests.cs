/*
 * Tests installing an SK folder (topic definitions with their dictionaries and translation
 * memories) into the data store. WriteSk writes the definition files and the data files. InstallSK
 * reads them through the folder path "." and stores a profile topic that links the dictionary and
 * the memory, with its rules and preprocessors. Installing twice must still leave one of each. A
 * profiles.txt without a [Names] section makes the parser throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ActionMan.Utils;
using Soldevio;
using Soldevio.Data;
using Xunit;

namespace ActionMan.Tests
{
    public class SkTests
    {
        /// <summary>
        /// These fixed ids tie the definition files to the objects the asserts look up in the
        /// store.
        /// </summary>
        const string TopicGuid = "3b6f0a4e-8d21-4c7b-9f15-2a8e6d4c1b07";
        const string QuotesGuid = "6f1c2b0e-4a57-4c1e-9a3d-2f7b8c9d0e11";
        const string DictGuid = "5a4b3c2d-1e0f-4a9b-8c7d-6e5f4a3b2c1d";
        const string MemoryGuid = "7e6d5c4b-3a29-4181-9f0e-d1c2b3a49586";

        /// <summary>An SK folder: one topic with two dictionaries (one not in dicts.txt, one named in another case there) and a memory.</summary>
        static string WriteSk(string names)
        {
            // The names text goes first in profiles.txt, so a [Names] section is written or left
            // out as a whole.
            string dir = Temp.NewDir();
            // Dict.2 has no file and no entry in dicts.txt, so only one dictionary reaches the
            // store. In Algo.1 the items are split on ';' into rule|value pairs, and "bad" has no
            // bar, so the asserts expect only R1 and R2.
            File.WriteAllText(Path.Combine(dir, "profiles.txt"), names +
                "[er.Computers]\nDirection=er\nGuid=" + TopicGuid + "\nName.E=Computers\nName.R=Компьютеры\n" +
                "Dict.1=Computers.adc\nDict.2=missing.adc\nTMBase.1=Computers\nAlgo.1=R1|V1;bad;R2|V2\n" +
                "TextType=Technical\nPreproc.1=Quotes\nPreproc.2=5\n");
            // The section is named in lower case while the profile names "Computers.adc", so the
            // lookup must ignore case.
            File.WriteAllText(Path.Combine(dir, "dicts.txt"), "[computers.adc]\nDirection=er\nGuid=" + DictGuid + "\nName.E=Computers\nSize=1\n");
            File.WriteAllText(Path.Combine(dir, "tm.txt"), "[computers_er]\nDirection=er\nGuid=" + MemoryGuid + "\nName.R=Память\n");
            File.WriteAllText(Path.Combine(dir, "computers.adc"), "computer=компьютер\n");
            File.WriteAllText(Path.Combine(dir, "computers_er.ptd"), "file\tфайл\n");
            return dir;
        }

        [Fact]
        public void InstallSK_TopicWithItsDictionariesAndMemoriesLandsInTheStore()
        {
            string dir = WriteSk("[Names]\nPreproc.Name.Quotes=" + QuotesGuid + "\n");
            // The store root is set before any DataManager is built, so the install and the checks
            // use this folder.
            Environment.SetEnvironmentVariable("SOLDEVIO_SOLDEVIODATAROOT", Path.Combine(dir, "data"));
            // With the actions file inside dir, the parameter path "." names the SK folder.
            Program.ActionsFile = Path.Combine(dir, "setup.txt");
            var prms = new Dictionary<string, string> { { "path", "." } };
            SetupActions.InstallSK(prms);
            // a reinstall replaces the dictionaries and memories of the same ids
            SetupActions.InstallSK(prms);

            var store = new DataManager(BuildinPrincipals.SystemId);
            int dirId = SlidExtensions.PrefixToDirId("er");
            // Single proves that the second install did not add a second profile topic.
            var topic = store.GetTopicsForUser(dirId).Single(x => x.Type == TopicType.Profile);
            Assert.Equal(new Guid(TopicGuid), topic.Guid);
            // in Russian, as the programs list it under a Russian UI
            var ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
            // The UI culture is restored in finally so that later tests on this thread keep their
            // language.
            try { Assert.Equal("Компьютеры", store.GetTopicsForUser(dirId).Single(x => x.Type == TopicType.Profile).Name); }
            finally { System.Threading.Thread.CurrentThread.CurrentUICulture = ui; }

            var data = store.GetTopicData(dirId, topic.Guid);
            var dict = store.GetDictionariesInfo(dirId).Single();
            var memory = store.GetMemoriesInfo(dirId).Single();
            // Names are the data file names in lower case without extension.
            Assert.Equal(("computers", new Guid(DictGuid)), (dict.Name, dict.Guid));
            Assert.Equal(("computers_er", new Guid(MemoryGuid)), (memory.Name, memory.Guid));
            // The dictionary comes first, then the memory, as the topic lists them.
            Assert.Equal(new[] { dict.Guid, memory.Guid }, data.Dictionaries.Concat(data.Memories));
            Assert.Equal(new[] { "R1=V1", "R2=V2" }, data.Rules.Select(r => r.RuleId + "=" + r.ValueId));
            // Preproc.1=Quotes is resolved through the [Names] section to QuotesGuid. The numeric
            // Preproc.2 yields no second preprocessor.
            Assert.Equal(new Guid(QuotesGuid), data.Preprocessors.Single().Id);
            Assert.Equal(new byte[] { 1, 0, 1 }, data.Preprocessors.Single().Data);
        }

        [Fact]
        public void SKTableParser_WithoutNamesSectionThrows()
        {
            Assert.ThrowsAny<Exception>(() => new SKTableParser(WriteSk("")));
        }
    }
}
