// Stand-in for the kernel's translation engine data: one small word-by-word glossary translator
// (data file glossary.txt, embedded; a glossary.txt in the dictionary folder of
// ConfigurationManager.SoldevioEDConnectionString replaces it) with language detection from the
// text's script. The local engine stand-ins and the translation server stand-in share it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Soldevio.Data;

namespace Soldevio.Translation
{
    /// <summary>One glossary entry: a word of the source language with its translations.</summary>
    public class GlossaryEntry
    {
        public int DirId;
        public string Word;
        public PartOfSpeech Psp;
        public string[] Translations;
        /// <summary>Word forms by form index (0 is the word itself).</summary>
        public Dictionary<int, string> Forms = new Dictionary<int, string>();
    }

    public class Glossary
    {
        static readonly Lazy<Glossary> _default = new Lazy<Glossary>(Load);

        /// <summary>The glossary of this machine.</summary>
        public static Glossary Default { get { return _default.Value; } }

        readonly List<GlossaryEntry> _entries = new List<GlossaryEntry>();

        static Glossary Load()
        {
            string path = null;
            try { path = Path.Combine(Soldevio.Configuration.ConfigurationManager.SoldevioEDConnectionString, "glossary.txt"); }
            catch { }
            if (path != null && File.Exists(path))
                return Parse(File.ReadAllText(path, Encoding.UTF8));
            using (var stream = typeof(Glossary).Assembly.GetManifestResourceStream("Soldevio.Translation.glossary.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
                return Parse(reader.ReadToEnd());
        }

        /// <summary>Reads the data file format (see glossary.txt); each pair also gives its reverse.</summary>
        public static Glossary Parse(string data)
        {
            var g = new Glossary();
            foreach (string raw in data.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('\t');
                Slid src = f[0].RFCPrefixToSlid(), tgt = f[1].RFCPrefixToSlid();
                var psp = (PartOfSpeech)Enum.Parse(typeof(PartOfSpeech), f[2]);
                var entry = new GlossaryEntry { DirId = src.MakeDirId(tgt), Psp = psp, Word = f[3], Translations = f[4].Split(';') };
                entry.Forms[0] = f[3];
                if (f.Length > 5)
                    foreach (string form in f[5].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        entry.Forms[int.Parse(form.Split('=')[0])] = form.Split('=')[1];
                g._entries.Add(entry);
                foreach (string t in entry.Translations)
                {
                    var back = new GlossaryEntry { DirId = tgt.MakeDirId(src), Psp = psp, Word = t, Translations = new[] { f[3] } };
                    back.Forms[0] = t;
                    g._entries.Add(back);
                }
            }
            return g;
        }

        /// <summary>The direction ids the glossary has words for, in file order.</summary>
        public int[] Directions { get { return _entries.Select(e => e.DirId).Distinct().ToArray(); } }

        /// <summary>The entries of a direction whose word is the phrase (any letter case).</summary>
        public GlossaryEntry[] Lookup(int dirId, string phrase)
        {
            phrase = (phrase ?? "").Trim();
            return _entries.Where(e => e.DirId == dirId && string.Equals(e.Word, phrase, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// The language of a text from its script: Cyrillic gives Russian (Ukrainian with і, ї, є,
        /// ґ), kana Japanese, Han Chinese; Latin text gives the glossary language with most known
        /// words, English when none is known. Text without letters gives Slid.Unknown.
        /// </summary>
        public Slid DetectLanguage(string text)
        {
            text = text ?? "";
            int cyr = 0, latin = 0, han = 0, kana = 0;
            foreach (char c in text)
            {
                if (c >= '\u0400' && c <= '\u04FF') cyr++;
                else if (c >= '\u3040' && c <= '\u30FF') kana++;
                else if (c >= '\u4E00' && c <= '\u9FFF') han++;
                else if (char.IsLetter(c) && c < '\u0250') latin++;
            }
            if (cyr + latin + han + kana == 0) return Slid.Unknown;
            if (kana > 0) return Slid.JA;
            if (han >= cyr && han >= latin) return Slid.ZH;
            if (cyr >= latin) return text.IndexOfAny("іїєґІЇЄҐ".ToCharArray()) >= 0 ? Slid.UK : Slid.RU;
            var words = Words(text).Select(w => w.ToLowerInvariant()).ToList();
            var best = _entries.Where(e => words.Contains(e.Word.ToLowerInvariant()))
                .GroupBy(e => e.DirId.GetSource()).Where(x => x.Key != Slid.RU && x.Key != Slid.UK)
                .OrderByDescending(x => x.Select(e => e.Word.ToLowerInvariant()).Distinct().Count()).FirstOrDefault();
            return best == null ? Slid.EN : best.Key;
        }

        static IEnumerable<string> Words(string text)
        {
            return Regex.Matches(text, @"\w+").Cast<Match>().Select(m => m.Value);
        }

        /// <summary>
        /// Word-by-word translation: each known word becomes its first translation (keeping a
        /// leading capital), a known word form its word's translation; unknown words, spaces and
        /// punctuation stay as they are. Words of <paramref name="own"/> (lower case keys, e.g. a
        /// template's dictionaries) come before the glossary's.
        /// </summary>
        public string Translate(int dirId, string text, IDictionary<string, string> own = null)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            var dir = _entries.Where(e => e.DirId == dirId).ToList();
            return Regex.Replace(text, @"\w+", m =>
            {
                string word = m.Value;
                string t;
                if (own == null || !own.TryGetValue(word.ToLowerInvariant(), out t))
                {
                    var entry = dir.FirstOrDefault(e => string.Equals(e.Word, word, StringComparison.OrdinalIgnoreCase))
                        ?? dir.FirstOrDefault(e => e.Forms.Values.Any(f => string.Equals(f, word, StringComparison.OrdinalIgnoreCase)));
                    if (entry == null) return word;
                    t = entry.Translations[0];
                }
                if (char.IsUpper(word[0]) && t.Length > 0)
                    t = char.ToUpper(t[0], CultureInfo.InvariantCulture) + t.Substring(1);
                return t;
            });
        }
    }
}
