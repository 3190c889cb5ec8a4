/*
 * Checks how word-form groups render to HTML and how a comparer orders and filters form indices.
 * The Group helper builds a FormsGroup from strings split at '='. Every item shares one
 * HtmlGenerator. The first fact expects the generator to choose spans or tables for a whole
 * WordForms object at once. The second fact adds placeholder forms to a list, filters it with
 * NeedShow and sorts it with the comparer.
 */
using System.Collections.Generic;
using System.Linq;
using Soldevio;
using Soldevio.Data;
using Soldevio.ED;
using Xunit;

namespace ConnectionManager.Tests
{
    /// <summary>HtmlGenerator and WordFormsComparer on word forms.</summary>
    public class WordFormsTests
    {
        /// <summary>
        /// Each string must contain '=': the text before it becomes the item's description and the
        /// text after it the form. So "past=went" gives description "past" and form "went", and
        /// "=houses" gives an empty description. A string without '=' makes Split(...)[1] throw.
        /// </summary>
        static FormsGroup Group(HtmlGenerator g, string description, params string[] forms)
        {
            var group = new FormsGroup { Description = description, HtmlGenerator = g };
            group.listForms.AddRange(forms.Select(f => new FormItem { Description = f.Split('=')[0], Form = f.Split('=')[1], HtmlGenerator = g }));
            return group;
        }

        [Fact]
        public void HtmlGenerator_ChoosesOneLayoutForAllGroups()
        {
            var g = new HtmlGenerator();
            // Single forms without descriptions: every group inline.
            var inline = new WordForms { HtmlGenerator = g };
            inline.listGroups.Add(Group(g, "", "=houses"));
            // A null group description is used here beside the empty one above, and the expected
            // markup gives both the same empty group span.
            inline.listGroups.Add(Group(g, null, "=house's"));
            Assert.Equal("<span class=\"wfGroup\"></span><span class=\"wfGroup\">houses</span><span class=\"wfGroup\"></span><span class=\"wfGroup\">house's</span>", inline.Html);

            // One group with two forms puts every group into a table.
            var table = new WordForms { HtmlGenerator = g };
            table.listGroups.Add(Group(g, "Plural", "=houses"));
            // The second group has two forms, and the expected output shows this moves both
            // groups, the single-form "Plural" one included, into tables. A non-empty group
            // description comes out as a bold paragraph before its table.
            table.listGroups.Add(Group(g, "", "past=went", "participle=gone"));
            Assert.Equal("<p><b>Plural</b></p><table cellpadding=\"2\" cellspacing=\"0\" class=\"wf\"><tr><td class=\"wfGroup\"></td><td class=\"wfGroup\">houses</td></tr></table>"
                + "<table cellpadding=\"2\" cellspacing=\"0\" class=\"wf\"><tr><td class=\"wfGroup\">past</td><td class=\"wfGroup\">went</td></tr>"
                + "<tr><td class=\"wfGroup\">participle</td><td class=\"wfGroup\">gone</td></tr></table>", table.Html);
        }

        [Fact]
        public void WordFormsComparer_OrdersByTheLanguagesListAndAddsPlaceholders()
        {
            var forms = new List<AllFormsItem> { new AllFormsItem { Index = 4, Form = "лучше" }, new AllFormsItem { Index = 0, Form = "хороший" }, new AllFormsItem { Index = 99, Form = "x" } };
            // The list is passed by ref, so AddDummyForms may replace it. The expected result
            // shows it supplies "-" entries for indices 12 and 13, which the list lacked.
            WordFormsComparer.AddDummyForms(Slid.RU, PartOfSpeech.ADJ, ref forms);
            // NeedShow removes index 99 here, since only four items are expected, although the
            // comparer below still ranks 99.
            var shown = forms.Where(x => WordFormsComparer.NeedShow(x.Index, PartOfSpeech.ADJ, Slid.RU))
                .OrderBy(x => x.Index, new WordFormsComparer(Slid.RU, PartOfSpeech.ADJ)).Select(x => x.Form);
            // Russian adjectives show forms 0, 12, 13, 4 in that order; 12 and 13 are missing.
            Assert.Equal(new[] { "хороший", "-", "-", "лучше" }, shown);
            // An id outside the list sorts first; a pair with no list shows nothing.
            Assert.True(new WordFormsComparer(Slid.RU, PartOfSpeech.ADJ).Compare(99, 0) < 0);
            Assert.False(WordFormsComparer.NeedShow(0, PartOfSpeech.VERB, Slid.GER));
        }
    }
}
