/*
 * Tests ProgramLib's script handling. ParseLine turns a script line into a step name and
 * parameters, and section headers switch it off for the lines after them. RunActions runs only the
 * named section, reports progress per action, wraps failures and honours cancel.
 */
using System;
using System.Collections.Generic;
using ActionMan;
using Xunit;

namespace ActionMan.Tests
{
    public class ProgramLibTests
    {
        static bool Parse(string line, ref bool valued, out string name, out Dictionary<string, string> prms)
        {
            return ProgramLib.ParseLine(line, ref valued, out name, out prms);
        }

        [Fact]
        public void ParseLine_StepsParametersCommentsAndSections()
        {
            bool valued = false;
            string name;
            Dictionary<string, string> prms;

            // Everything after the step name becomes one unnamed parameter, with surrounding and
            // doubled spaces dropped: "Soldevio  Server" becomes "Soldevio Server".
            Assert.True(Parse("  Welcome Soldevio  Server ", ref valued, out name, out prms));
            Assert.Equal("Welcome", name);
            Assert.Equal("Soldevio Server", Parameters.GetSingle(prms));

            ProgramLib.SetVariable("SelectedPair", "er");
            // Quotes keep spaces inside a value. %SelectedPair% is replaced by its value, while
            // the undefined %Nothing% stays as written. Named parameters leave no single
            // parameter.
            Assert.True(Parse("Done run=\"my app.exe\" uninstall=false path=SK\\%SelectedPair%\\%Nothing%", ref valued, out name, out prms));
            Assert.Null(Parameters.GetSingle(prms));
            Assert.Equal("my app.exe", Parameters.GetOptional(prms, "run", null));
            Assert.Equal("SK\\er\\%Nothing%", Parameters.GetOptional(prms, "path", null));
            Assert.Equal("x", Parameters.GetOptional(prms, "name", "x"));

            Assert.False(Parse("; comment", ref valued, out name, out prms));
            Assert.False(Parse("", ref valued, out name, out prms));
            // A name starting with a digit, or an unclosed quote, makes the line fail to parse
            // just like a comment or an empty line.
            Assert.False(Parse("9Steps", ref valued, out name, out prms));
            Assert.False(Parse("Welcome \"unclosed", ref valued, out name, out prms));
            Assert.False(valued);

            // A section header is not a step. It sets valued, and once it is set, later step lines
            // such as "CheckOs 6" return false too.
            Assert.False(Parse("[actions]", ref valued, out name, out prms));
            Assert.True(valued);
            Assert.False(Parse("CheckOs 6", ref valued, out name, out prms));
        }

        [Fact]
        public void RunActions_RunsItsSectionOnly_WithProgress_AndWrapsFailures()
        {
            var calls = new List<string>();
            string[] lines =
            {
                "Welcome P", "RunActions", "[other]", "CheckOs 1.2", "[actions]",
                "CheckOs " + Environment.OSVersion.Version.Major, "; comment", "NoSuchAction x",
            };
            // Only the two actions under [actions] count. Progress is the share already done
            // before each one (0 and then 0.5), and the comment line is not counted.
            var e = Assert.Throws<Exception>(() => ProgramLib.RunActions(lines, "actions", (category, action, progress) =>
            {
                calls.Add(category + "@" + progress);
                return true;
            }));
            Assert.Equal(new[] { "CheckOs@0", "NoSuchAction@0.5" }, calls);
            // The outer exception carries the failing script line, and the inner one carries the
            // cause.
            Assert.Equal("NoSuchAction x", e.Message);
            Assert.Equal("Unknown action: NoSuchAction", e.InnerException.Message);

            calls.Clear();
            ProgramLib.RunActions(new[] { "[actions]", "CheckDiskSpace 0" }, "actions", (c, a, p) => { calls.Add(c + "@" + p); return true; });
            // A run that succeeds ends with a "Finished" call at progress 1.
            Assert.Equal(new[] { "CheckDiskSpace@0", "Finished@1" }, calls);

            // A callback that returns false cancels the run.
            Assert.Throws<OperationCanceledException>(() =>
                ProgramLib.RunActions(new[] { "[actions]", "CheckDiskSpace 0" }, "actions", (c, a, p) => false));
        }
    }
}
