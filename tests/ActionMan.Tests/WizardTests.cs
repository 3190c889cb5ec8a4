/*
 * Drives the setup wizard's pages through Wizard. The tests cover the welcome caption, the licence
 * gate, the install folder with its character and disk checks, choosing a language pair, running
 * the [actions] section on a worker thread until Done, showing failures on Done, and blocking the
 * close while a script flag is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ActionMan;
using Xunit;

namespace ActionMan.Tests
{
    public class WizardTests
    {
        [Fact]
        public void Start_WelcomeNamesTheProductInCaptionAndMessage()
        {
            // The leading comment line is skipped, so Welcome is the first page, and its argument
            // names the product.
            using (var w = new Wizard("; sample", "Welcome Soldevio Server", "License"))
            {
                Assert.IsType<Gui.Welcome>(w.Page);
                Assert.Equal("Soldevio Server Setup", w.Caption);
                Assert.Contains("Welcome to the Soldevio Server Setup", w.Get<Label>("lblMessage").Text);
                Assert.Equal("Next >", w.Next.Text);
            }
        }

        [Fact]
        public void License_NextOnlyWhileAccepted()
        {
            using (var w = new Wizard("License", "Goodbye Soldevio Server"))
            {
                var accept = w.Get<CheckBox>("checkBoxAccept");
                Assert.False(w.Next.Enabled);
                // With the licence not accepted, clicking Next does not move past the page.
                w.ClickNext();
                Assert.IsType<Gui.License>(w.Page);

                accept.Checked = true;
                Assert.True(w.Next.Enabled);
                accept.Checked = false;
                Assert.False(w.Next.Enabled);

                accept.Checked = true;
                w.ClickNext();
                Assert.IsType<Gui.Goodbye>(w.Page);
                // Goodbye gives the removal caption ("<product> Removal") instead of "Setup".
                Assert.Equal("Soldevio Server Removal", w.Caption);
            }
        }

        [Fact]
        public void Location_FolderBecomesRootFolder_NonAsciiPathBlocks()
        {
            using (var w = new Wizard("Location 1", "Done"))
            {
                var path = w.Get<TextBox>("textBoxPath");
                // Typing a path updates RootFolder at once, before Next. Cyrillic letters in the
                // path raise a message box that mentions Latin letters, and the page stays.
                path.Text = Path.Combine(w.Dir, "Программа");
                Assert.Equal(path.Text, ProgramLib.RootFolder);
                Assert.Contains("Latin letters", w.ClickNext());
                Assert.IsType<Gui.Location>(w.Page);

                path.Text = Path.Combine(w.Dir, "Program");
                // A null result means no message box appeared.
                Assert.Null(w.ClickNext());
                Assert.IsType<Gui.Done>(w.Page);
            }
        }

        /// <summary>
        /// The Location argument is the number of MB needed. A value larger than the free space
        /// gives "999999999 MB needed", and a non-number gives a format error.
        /// </summary>
        [Theory]
        [InlineData("Location 999999999", "999999999 MB needed")]
        [InlineData("Location lots", "format")]
        public void Location_DiskSpaceCheckBlocks(string step, string message)
        {
            using (var w = new Wizard(step, "Done"))
            {
                w.Get<TextBox>("textBoxPath").Text = w.Dir;
                Assert.Contains(message, w.ClickNext());
                Assert.IsType<Gui.Location>(w.Page);
            }
        }

        [Fact]
        public void SelectLanguagePair_StoresSelectedPair()
        {
            using (var w = new Wizard("SelectLanguagePair", "Done"))
            {
                var pairs = w.Get<ComboBox>("comboBoxPairs");
                // Index 1 is "Russian - English". It is stored as "re", the source prefix letter
                // followed by the target's.
                pairs.SelectedIndex = 1;
                Assert.Equal("Russian - English", pairs.Text);
                w.ClickNext();
                Assert.Equal("re", ProgramLib.GetVariable("SelectedPair"));
            }
        }

        [Fact]
        public void RunActions_SuccessReachesDone_CloseStartsTheProgram()
        {
            // The steps before the blank line form the wizard. [actions] is the section RunActions
            // runs, and "files" is a folder next to setup.txt that gets copied into RootFolder.
            using (var w = new Wizard("Welcome P", "PreventClosing true", "RunActions", "PreventClosing false",
                "Done run=hello.sh name=Hello", "", "[actions]", "CopyFiles from=files", "CheckDiskSpace 1"))
            {
                Directory.CreateDirectory(Path.Combine(w.Dir, "files"));
                File.WriteAllText(Path.Combine(w.Dir, "files", "hello.sh"), "#!/bin/sh\necho started > started.txt\n");
                ProgramLib.RootFolder = Path.Combine(w.Dir, "inst");
                // The script must be executable for Close to start it.
                Process.Start("chmod", "+x " + Path.Combine(w.Dir, "files", "hello.sh")).WaitForExit();

                w.ClickNext();
                Assert.IsType<Gui.Installation>(w.Page);
                // Next is hidden while the installation runs.
                Assert.False(w.Next.Visible);
                var done = w.WaitFor<Gui.Done>();
                Assert.True(done.HasProgramToRun);
                // ProgramToRun is the run= value joined to RootFolder.
                Assert.Equal(Path.Combine(ProgramLib.RootFolder, "hello.sh"), done.ProgramToRun);
                Assert.Equal("Close", w.Get<Button>("buttonCancel").Text);

                // Clicking Close starts hello.sh. Its relative output file is expected in
                // RootFolder, so the program starts there. The test polls for up to about 5
                // seconds.
                w.Click(w.Get<Button>("buttonCancel"));
                string started = Path.Combine(ProgramLib.RootFolder, "started.txt");
                for (int i = 0; i < 100 && !File.Exists(started); i++) System.Threading.Thread.Sleep(50);
                Assert.True(File.Exists(started));
            }
        }

        [Theory]
        [InlineData("CheckOs 1.2.3;4.5", "This operating system is not supported. Supported versions: 1.2.3, 4.5")]
        [InlineData("CheckNotRunning sleep", "Please close the running program before you continue: sleep")]
        [InlineData("CheckDiskSpace 999999999", "999999999 MB needed")]
        [InlineData("Bad\"quote", "Command parsing error")]
        public void RunActions_FailureReachesDoneAsError(string action, string error)
        {
            // A running "sleep" process makes "CheckNotRunning sleep" fail. It is killed once Done
            // is reached.
            using (var sleep = Process.Start("sleep", "30"))
            using (var w = new Wizard("RunActions", "Done run=hello.sh", "[actions]", action))
            {
                ProgramLib.RootFolder = w.Dir;
                var done = w.WaitFor<Gui.Done>();
                sleep.Kill();
                Assert.Contains(error, w.Get<Label>("lblError").Text);
                // After a failure Done offers no program, even though the script names one.
                Assert.False(done.HasProgramToRun);
            }
        }

        [Fact]
        public void PreventClosing_BlocksThenAllowsClosing()
        {
            using (var w = new Wizard("PreventClosing true", "Welcome P", "PreventClosing false", "Done"))
            {
                Assert.IsType<Gui.Welcome>(w.Page);
                // PreventClosing true is in force, so the close is refused and the form survives.
                w.Form.Close();
                Assert.False(w.Form.IsDisposed);

                w.ClickNext();
                Assert.IsType<Gui.Done>(w.Page);
                // Once PreventClosing false has run, the close goes through, and a shown form is
                // disposed when closed.
                w.Form.Close();
                Assert.True(w.Form.IsDisposed);
            }
        }
    }
}
