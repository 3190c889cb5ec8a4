// Stand-in for the kernel's Soldevio.Translation.Translator (the Core 10 engine): the user's data
// manager, language detection, dictionary entries and text translation, all done by the glossary
// translator (Glossary).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Soldevio.Data;

namespace Soldevio.Translation
{
    public partial class Translator
    {
        public DataManager DataManager { get; private set; }

        /// <summary>The engine of a user of the product's store; a store with no users refuses.</summary>
        public Translator(string userName, bool trusted)
        {
            DataManager = new DataManager(userName, Soldevio.Configuration.ConfigurationManager.SoldevioConnectionString, false);
            if (!DataManager.GetUsers().Any())
                throw new SoldevioException(ErrorCode.TPT_ERR_NO_USERS, "There are no users in the data store");
        }

        /// <summary>The engine over the store at <paramref name="connectionString"/> (the dictionary engine).</summary>
        public Translator(string userName, string connectionString, bool trusted)
        {
            DataManager = new DataManager(userName, connectionString, false);
        }

        /// <summary>The language of the text (Slid value); the hint is used for text without letters.</summary>
        public int DetectTextLanguageWithED(string text, int hintLanguage, int minWords, bool useEd)
        {
            Slid slid = Glossary.Default.DetectLanguage(text);
            return slid == Slid.Unknown ? hintLanguage : (int)slid;
        }

        public string ConvertLinebrks(string text)
        {
            return string.Join(" ", (text ?? "").Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()));
        }

        /// <summary>Translates with the words of the template's dictionaries (first one wins) before the glossary's.</summary>
        public string TranslateText(int dirId, string text, Guid topic, TopicData topicData)
        {
            return Glossary.Default.Translate(dirId, text, DataManager.GetDictionaryWords(dirId, topicData == null ? null : topicData.Dictionaries));
        }

        /// <summary>
        /// The dictionary entries of a word as the XML that EdInfoBase.LoadXml reads:
        /// &lt;ed&gt;&lt;psp cf psp transcription&gt;&lt;form index&gt;&lt;trans cf comment info&gt;.
        /// </summary>
        public string GetEdInfoByWFL(int dirId, string text, int features, bool useMyData)
        {
            var ed = new XElement("ed");
            foreach (var entry in Glossary.Default.Lookup(dirId, text))
                ed.Add(new XElement("psp", new XAttribute("cf", entry.Word), new XAttribute("psp", entry.Psp.ToString()), new XAttribute("transcription", ""),
                    entry.Forms.Select(f => new XElement("form", new XAttribute("index", f.Key), f.Value)),
                    entry.Translations.Select(t => new XElement("trans", new XAttribute("cf", t), new XAttribute("comment", ""), new XAttribute("info", "")))));
            return ed.ToString();
        }

        /// <summary>
        /// Translates the page at <paramref name="url"/> (a local file or file: URL) and returns the
        /// file: URL of the translated copy.
        /// </summary>
        public string TranslateUrl(int dirId, string url)
        {
            string page;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                page = client.DownloadString(url);
            string path = Path.Combine(Path.GetTempPath(), "soldevio_" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(path, Glossary.Default.Translate(dirId, page), Encoding.UTF8);
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>Adds an entry to the user's dictionary <paramref name="dictId"/>.</summary>
        public void AddAutoEntry(int dirId, Guid dictId, string source, string translation, Properties props)
        {
            DataManager.AddDictionaryEntry(dirId, dictId, source, translation, props);
        }
    }
}
