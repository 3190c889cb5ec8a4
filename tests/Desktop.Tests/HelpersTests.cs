/*
 * Tests the desktop helpers that need no running agent: the Localizer lookup chain, the string and
 * collection extensions, the settings dictionaries, and ThreadLanguage. Localizer is static, so
 * its test sets the language back to English at the end for the tests that follow. The dictionary
 * test sends values through XmlSerializer and back, then reads keys that were never set.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Soldevio.Desktop;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Localizer, the string helpers, the settings dictionaries and ThreadLanguage.</summary>
    public class HelpersTests
    {
        [Fact]
        public void Localizer_ChosenLanguageThenEnglishThenTheKey()
        {
            Assert.Equal(new[] { "en", "ru" }, Localizer.Languages.OrderBy(x => x));
            // Init switches the static language that every later Localize call uses.
            Localizer.Init("ru");
            Assert.Equal("Перевести", Localizer.Localize("doTranslate"));
            Assert.Equal("ru", Localizer.Language);
            // A key only the English table has, and one no table has.
            Assert.Equal("Show samples", Localizer.Localize("showSamples"));
            // With no table holding the key, Localize returns the key itself.
            Assert.Equal("noSuchKey", Localizer.Localize("noSuchKey"));
            // Only checks that the help HTML contains the <feedback> tag.
            Assert.Contains("<feedback>", Localizer.GetHtml("help"));
            Localizer.Init("en");
        }

        [Fact]
        public void StringHelpers()
        {
            // "aa" also occurs at index 1, overlapping the first match, but only index 0 is
            // expected.
            Assert.Equal(new[] { 0 }, "aaa".AllIndexesOf("aa"));
            // An empty pattern yields no indexes, not one for every position.
            Assert.Empty("abc".AllIndexesOf(""));
            // The ten characters split at a space into "ab cd" and "efgh"; a single word stays on
            // one line.
            Assert.Equal(new[] { "ab cd", "efgh" }, "ab cd efgh".SplitForTwoLines());
            Assert.Equal(new[] { "word" }, "word".SplitForTwoLines());
            // The suffix is removed only when it is present; otherwise the string is returned
            // unchanged.
            Assert.Equal("English", "English (Online)".TrimEnd(" (Online)"));
            Assert.Equal("English", "English".TrimEnd(" (Online)"));
            string normal;
            // Returns the text between the {0} and {1} markers and puts the whole sentence,
            // without the markers, in the out parameter.
            Assert.Equal("here", "Click {0}here{1} now".GetStringBetweenFormatBrackets(out normal));
            Assert.Equal("Click here now", normal);
            // The index of the first element that matches the predicate, or -1 when none does.
            Assert.Equal(2, new[] { 5, 6, 7 }.IndexOf(x => x == 7));
            Assert.Equal(-1, new[] { 5, 6, 7 }.IndexOf(x => x == 8));
            Assert.Matches("^[A-Z]{40}$", Support.Rnd.NextString(40, RandomType.LettersEngBig));
        }

        [Fact]
        public void SettingsDictionaries_RoundTripThroughXml()
        {
            var targets = new DictionaryIntInt { [1] = 2, [3] = 1 };
            var serializer = new XmlSerializer(typeof(DictionaryIntInt));
            var writer = new StringWriter();
            serializer.Serialize(writer, targets);
            var back = (DictionaryIntInt)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(2, back[1]);
            Assert.Equal(1, back[3]);
            // A missing key reads as the default value instead of throwing.
            Assert.Equal(0, back[99]);
            var topics = new DictionaryIntGuid();
            // DictionaryIntGuid follows the same rule: a missing key reads as Guid.Empty.
            Assert.Equal(Guid.Empty, topics[5]);
        }

        [Fact]
        public void ThreadLanguage_RestoresTheCultures()
        {
            var before = Thread.CurrentThread.CurrentUICulture;
            // Inside the using block both the UI culture and the formatting culture are "ru";
            // after Dispose only the UI culture is compared with its earlier value.
            using (new ThreadLanguage("ru"))
            {
                Assert.Equal("ru", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("ru", Thread.CurrentThread.CurrentCulture.Name);
            }
            Assert.Equal(before, Thread.CurrentThread.CurrentUICulture);
        }
    }
}
