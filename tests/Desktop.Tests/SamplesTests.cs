using System.Collections.Generic;
using Soldevio.Desktop;
using Xunit;
using TM = Soldevio.Translation.TRRUAdapter;

namespace Desktop.Tests
{
    /// <summary>The samples job's highlighting (SampleContent); the samples service needs a licence feature.</summary>
    public class SamplesTests
    {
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
