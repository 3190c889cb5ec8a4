// Stand-in for the kernel's client of the samples service (Soldevio.Translation.TRRUAdapter) and
// its data types. The service is not rebuilt: the stand-in reads the samples from the corpus file
// named by the configuration address (a file path or file: URL), one sample a line:
// "<direction prefix, e.g. er>\t<corpus>\t<source>\t<translation>". A search finds the samples
// whose source holds the text (case-insensitive) and marks each place it occurs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Soldevio.Translation
{
    public class TRRUAdapter
    {
        public class KeyValuePairSOfStringInt32
        {
            public string Key { get; set; }
            public int Value { get; set; }
        }

        public class SampleRun
        {
            public int Position { get; set; }
            public int Length { get; set; }
        }

        public class Sample
        {
            public string CorpusId { get; set; }
            public string Source { get; set; }
            public string Translation { get; set; }
            public SampleRun[] SourceRuns { get; set; }
            public SampleRun[] TranslationRuns { get; set; }
        }

        public class FindSamplesResult
        {
            public Sample[] Samples { get; set; }
            public int Totals { get; set; }
            public KeyValuePairSOfStringInt32[] Corpuses { get; set; }
        }

        readonly int _dirId;
        readonly string _configUrl;

        public TRRUAdapter(int dirId, string configUrl)
        {
            _dirId = dirId;
            _configUrl = configUrl;
        }

        IEnumerable<string[]> Corpus()
        {
            string path = _configUrl.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(_configUrl).LocalPath : _configUrl;
            string prefix = SlidExtensions.ToPrefix(_dirId);
            return File.ReadAllLines(path, Encoding.UTF8).Select(l => l.Split('\t'))
                .Where(f => f.Length == 4 && f[0] == prefix);
        }

        static SampleRun[] Runs(string text, string what)
        {
            var runs = new List<SampleRun>();
            if (string.IsNullOrEmpty(what)) return runs.ToArray();
            for (int i = text.IndexOf(what, StringComparison.OrdinalIgnoreCase); i >= 0; i = text.IndexOf(what, i + what.Length, StringComparison.OrdinalIgnoreCase))
                runs.Add(new SampleRun { Position = i, Length = what.Length });
            return runs.ToArray();
        }

        IEnumerable<string[]> Matches(string text)
        {
            return Corpus().Where(f => Runs(f[2], text).Length > 0);
        }

        /// <summary>How many samples of the text each corpus has ("" for samples of no corpus).</summary>
        public KeyValuePairSOfStringInt32[] GetSampleStats(string text)
        {
            return Matches(text).GroupBy(f => f[1]).Select(g => new KeyValuePairSOfStringInt32 { Key = g.Key, Value = g.Count() }).ToArray();
        }

        /// <summary>One page of the samples of the text (in a corpus when one is named, with the
        /// translation holding <paramref name="translation"/> when one is given).</summary>
        public FindSamplesResult FindSamples(string corpus, string text, int page, int perPage, string translation, int flag)
        {
            var found = Matches(text)
                .Where(f => string.IsNullOrEmpty(corpus) || f[1] == corpus)
                .Where(f => string.IsNullOrEmpty(translation) || Runs(f[3], translation).Length > 0)
                .ToArray();
            return new FindSamplesResult
            {
                Totals = found.Length,
                Corpuses = GetSampleStats(text),
                Samples = found.Skip(page * perPage).Take(perPage).Select(f => new Sample
                {
                    CorpusId = f[1],
                    Source = f[2],
                    Translation = f[3],
                    SourceRuns = Runs(f[2], text),
                    TranslationRuns = Runs(f[3], translation),
                }).ToArray(),
            };
        }
    }
}
