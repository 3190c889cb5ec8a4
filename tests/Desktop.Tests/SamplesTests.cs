using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Soldevio;
using Soldevio.Data;
using Soldevio.Desktop;
using Xunit;
using TM = Soldevio.Translation.TRRUAdapter;

namespace Desktop.Tests
{
    /// <summary>The samples job: SamplesProvider over the samples service, SampleContent's highlighting.</summary>
    public class SamplesTests
    {
        [Fact]
        public void SamplesProvider_FindsSamplesOfTheLicencesCorpus()
        {
            Store.Init();
            // The licence names the samples service's configuration (trru_config).
            var features = new List<LicenseFeature> { new LicenseFeature { Key = "trru_config", Value = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "corpus.txt") } };
            using (var stream = File.Create(Path.Combine(Store.Root, "Data", "LicenseFeatures.xml")))
                new XmlSerializer(typeof(List<LicenseFeature>)).Serialize(stream, features);
            int er = Soldevio.Slid.EN.MakeDirId(Soldevio.Slid.RU);

            var stats = SamplesProvider.GetSampleStats(er, "court").Result;
            Assert.Equal(2, stats.Single(x => x.Key == "law").Value);
            Assert.Equal(1, stats.Single(x => x.Key == "news").Value);
            Assert.Equal(1, stats.Single(x => x.Key == "").Value);

            var page = SamplesProvider.GetSamples(er, "court", 0, 2).Result;
            Assert.Equal(4, page.Totals);
            Assert.Equal(2, page.Samples.Count());
            var first = page.Samples.First();
            Assert.Equal("The ", first.Source.CommonText[0]);
            Assert.Equal(new[] { "court" }, first.Source.HighlightedText);

            Assert.Single(SamplesProvider.GetSamples(er, "court", 0, 10, "news").Result.Samples);
        }

        static SampleContent Separate(string text, params int[] positionLength)
        {
            var runs = new List<TM.SampleRun>();
            for (int i = 0; i < positionLength.Length; i += 2)
                runs.Add(new TM.SampleRun { Position = positionLength[i], Length = positionLength[i + 1] });
            var content = new SampleContent { EntireText = text };
            content.Separate(runs.ToArray());
            return content;
        }

        [Fact]
        public void Separate_SplitsAroundEachRun()
        {
            var c = Separate("a cat and a cat", 2, 3, 12, 3);
            Assert.Equal(new[] { "a ", " and a ", "" }, c.CommonText);
            Assert.Equal(new[] { "cat", "cat" }, c.HighlightedText);

            // A run at the very start leaves an empty leading part; no runs keep the text whole.
            Assert.Equal(new[] { "", " x" }, Separate("cat x", 0, 3).CommonText);
            var none = Separate("plain");
            Assert.Equal(new[] { "plain" }, none.CommonText);
            Assert.Empty(none.HighlightedText);
        }
    }
}
