/*
 * Tests the local working modes through ServerConnection over SoldevioConnector. Each test gets a
 * fresh data root, set through the environment before any store is opened. Dispose stops the IPC
 * listener, drops the Core 9 registry key and deletes the folder. InstallProfile stores a shared
 * profile the way an installer would, and the tests read it back through the template list and in
 * translations. Core 10 tests cover languages, text, files sent to the desktop client over IPC,
 * images, speech, URLs and the licence. Core 9 tests use a registry key for the UI language and
 * the file translator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Soldevio;
using Soldevio.Data;
using Xunit;

namespace ConnectionManager.Tests
{
    /// <summary>
    /// The jobs of the local working modes LocalCore10 and LocalCore9, through SoldevioConnector as
    /// the tray agent calls it, on the kernel stand-in with a data store in a fresh folder. A test
    /// listener on the desktop client's IPC channel stands for the desktop client.
    /// </summary>
    public class LocalModeTests : IDisposable
    {
        /// <summary>
        /// The English-Russian direction holds the installed profile, and the file commands carry
        /// it as an argument.
        /// </summary>
        static readonly int EnRu = Slid.EN.MakeDirId(Slid.RU);
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The IPC handler fills this list on another thread, so every access takes the lock.
        /// </summary>
        readonly List<object[]> received = new List<object[]>();

        public LocalModeTests()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("SOLDEVIO_SOLDEVIODATAROOT", root);
        }

        public void Dispose()
        {
            // The event is static. Unsubscribing keeps this instance's handler from collecting a
            // later test's commands.
            InstanceManager.CommandReceived -= OnCommand;
            InstanceManager.Stop();
            // false means a missing key is not an error; only the Core 9 tests create it.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\PROject MT", false);
            Directory.Delete(root, true);
        }

        static ServerConnection Local(WorkingMode mode)
        {
            // The connection is not initialized here. LC9_MySoldevioProc relies on that.
            return new ServerConnection(new SoldevioConnector(mode, s => s));
        }

        static ServerConnection Initialized(WorkingMode mode)
        {
            var c = Local(mode);
            // Initialize returns null on success and an error otherwise.
            Assert.Null(c.Initialize());
            return c;
        }

        void OnCommand(string command, object[] args)
        {
            // Each row holds the command and then its arguments. For example "-translate-file",
            // the file, EnRu and a template guid make four items.
            lock (received) received.Add(new object[] { command }.Concat(args).ToArray());
        }

        /// <summary>The desktop client's command channel, as 005 opens it.</summary>
        void ListenAsDesktopClient()
        {
            InstanceManager.CommandReceived += OnCommand;
            InstanceManager.ListenCommands(new IpcProperties("soldevio_desktop_ipc", "ipc://soldevio_desktop/service"));
        }

        /// <summary>The commands received once <paramref name="count"/> have come (the channel acknowledges before its handler runs).</summary>
        string[] Commands(int count)
        {
            // Waits up to 10 seconds. If fewer commands arrive, it returns what came and the
            // caller's assert fails.
            SpinWait.SpinUntil(() => { lock (received) return received.Count >= count; }, 10000);
            lock (received) return received.Select(x => (string)x[0]).ToArray();
        }

        /// <summary>A profile with a dictionary, stored as 003's installer stores it.</summary>
        Guid InstallProfile(string name, string dictionaryLines)
        {
            // Built as the system principal. The dictionary and the topic are shared read-only
            // with Everyone so the engine's user sees them.
            var dm = new DataManager(BuildinPrincipals.SystemId);
            string file = Path.Combine(root, "profile.dic");
            File.WriteAllText(file, dictionaryLines);
            var dict = dm.ImportDictionary(EnRu, file, null);
            dm.ShareDictionary(EnRu, dict.Guid, ObjectPermissionType.Read, BuildinPrincipals.EveryoneId);
            var topic = new TopicInfo { Type = TopicType.Profile, DirId = EnRu, Name = name };
            dm.CreateTopic(topic);
            dm.ShareTopic(EnRu, topic.Guid, ObjectPermissionType.Read, BuildinPrincipals.EveryoneId);
            // The topic's only dictionary is the imported one, which is why "court" becomes "суд"
            // only once this template is active.
            dm.UpdateTopicData(EnRu, topic.Guid, new TopicData { Dictionaries = new[] { dict.Guid } });
            // The English name keyed by the topic guid is what the template list shows, "Legal
            // (en)", under an English UI.
            dm.AddOrUpdateLocalizedString(Slid.EN.SlidToLCID(), "Topic_" + topic.Guid, name + " (en)");
            return topic.Guid;
        }

        /// <summary>The Core 9 kernel's registry key (Mono's file-backed registry): UI language and the file translator.</summary>
        static void RegisterCore9(string fileTranslator)
        {
            // 1033 is the English (US) LCID, so Core 9 lists names in English.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PROject MT\PRMT9"))
                key.SetValue("PrmtLangID", 1033);
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PROject MT\PRMT9\Apps"))
                key.SetValue("FileTranslator", fileTranslator);
        }

        [Fact]
        public void Core10_Initialize_ListsWhatTheEngineTranslates_AndTheInstalledProfile()
        {
            InstallProfile("Legal", "court=суд\n");
            using (var c = Initialized(WorkingMode.LocalCore10))
            {
                Assert.True(c.Core.IsSupportedOCR);
                // The engine's user was added to the empty store by the constructor's retry.
                Assert.Contains(new DataManager(BuildinPrincipals.SystemId).GetUsers(), u => u.Name == System.Security.Principal.WindowsIdentity.GetCurrent().Name);
                // Sources start with the detect entry. After "en" is chosen, the targets leave
                // English out.
                Assert.Equal(new[] { "Detect language", "English", "Russian", "German" }, c.Core.GetDirectionSrcList());
                c.SelectSource("en");
                Assert.Equal(new[] { "Russian", "German" }, c.Core.GetDirectionTgtList());
                // Each direction has the engine's general template; the profile shows in the UI language.
                Assert.Equal(new[] { "General", "Legal (en)" }, c.Core.GetTemplateList());
                // Target index 1 is German. The profile exists only for English-Russian, so only
                // the general template remains.
                c.Core._ActiveDirectionTgt = 1;
                Assert.Equal(new[] { "General" }, c.Core.GetTemplateList());
            }
        }

        [Fact]
        public void Core10_TranslateText_DetectsTheLanguage_GivesDictionaryHtml_AndUsesTheTemplate()
        {
            InstallProfile("Legal", "court=суд\nplaintiff=истец\n");
            using (var c = Initialized(WorkingMode.LocalCore10))
            {
                // Cyrillic input is detected as Russian, and the current direction switches to
                // Russian-English.
                var r = c.TranslateText("Привет мир");
                Assert.Equal("Hello world", r.Value);
                Assert.False(r.IsFromED);
                Assert.Equal(Slid.RU.MakeDirId(Slid.EN), c.Core.CurrentDirection(false));

                c.SelectSource("en");
                // A single dictionary word gives the entry as HTML instead of a machine
                // translation.
                r = c.TranslateText("house");
                Assert.True(r.IsFromED);
                Assert.Contains("<span class=\"ed-info-canonic\">house</span>", r.Value);
                // The speaker link passes text and language, as in Core 9's and the server's entries.
                Assert.Contains("onclick=\"window.external.Speak('house', 'en');\"", r.Value);
                Assert.Contains("<span class=\"ed-info-psp\">noun</span>", r.Value);
                Assert.Contains("<div class=\"ed-word-forms\">house / houses</div>", r.Value);
                Assert.Contains("<span class=\"ed-info-trans\">здание</span>", r.Value);

                // More than five words, or none found in the dictionary: machine translation.
                Assert.Equal("я читать a новый книга сегодня", c.TranslateText("i read a new book today").Value);
                // With the general template active, the profile's "court" is not used.
                Assert.Equal("the court", c.TranslateText("the court").Value);
                // The profile's dictionary, and the user's own dictionary before it (My data).
                c.Core._ActiveTemplate = 1;
                // The store as the current user, whose own dictionary takes precedence over the
                // profile's: "plaintiff" gives "заявитель", not "истец".
                var user = new DataManager(System.Security.Principal.WindowsIdentity.GetCurrent().Name, null, false);
                user.AddDictionaryEntry(EnRu, new MyDataEx(user, null).GetOrCreateMyDictionary(EnRu), "plaintiff", "заявитель", null);
                Assert.Equal("the суд и заявитель", c.TranslateText("the court and plaintiff").Value);
            }
        }

        [Fact]
        public void Core10_TranslateFiles_SendsEachFileToTheDesktopClient()
        {
            string file = Path.Combine(root, "letter.txt");
            File.WriteAllText(file, "good day");
            using (var c = Initialized(WorkingMode.LocalCore10))
            {
                // No desktop client listening and none to start: the task reports the error.
                c.Core.RootFolder = root;
                // Setting RootFolder to the test folder leaves no desktop client to start, so the
                // call throws.
                Assert.ThrowsAny<Exception>(() => c.TranslateFiles(file));

                ListenAsDesktopClient();
                c.SelectSource("en");
                // An empty result means no file failed. The ping comes first, then one command per
                // file, so three commands are awaited.
                Assert.Empty(c.TranslateFiles(file, file + "2"));
                Assert.Equal("-ping", Commands(3)[0]);
                var sent = received.Where(x => (string)x[0] == "-translate-file").ToArray();
                // Each file goes with the current direction and the current template's guid.
                Assert.Equal(new object[] { "-translate-file", file, EnRu, Guid.Parse(c.Core.CurrentTemplate()) }, sent[0]);
                Assert.Equal(file + "2", sent[1][1]);
            }
        }

        [Fact]
        public void Core10_TranslateImage_RecognizesThenTranslates()
        {
            string image = Path.Combine(root, "photo.png");
            // The text is drawn large, black on white, so the recognizer can read it.
            using (var bitmap = new Bitmap(700, 160))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.DrawString("good day", new Font(FontFamily.GenericSansSerif, 48), Brushes.Black, 20, 30);
                bitmap.Save(image);
            }
            using (var c = Initialized(WorkingMode.LocalCore10))
            {
                c.SelectSource("en");
                var r = c.TranslateImage(image);
                Assert.Null(r.Error);
                Assert.Equal("good day", r.Recognized.Trim());
                Assert.Equal("хороший день", r.Value.Trim());
                // Recognition leaves the source image in place.
                Assert.True(File.Exists(image));
                // A file no converter reads is an error.
                File.WriteAllText(image + ".xyz", "?");
                // The error is given as the translation text, not as an exception.
                Assert.Equal("Translation error.", c.TranslateImage(image + ".xyz").Value);
            }
        }

        [Fact]
        public void Core10_SpeechUrlAndLicence()
        {
            using (var c = Initialized(WorkingMode.LocalCore10))
            {
                // Speech plays locally: no audio data comes back, and no error.
                Exception error;
                Assert.Null(c.Speak("good day", "en", out error));
                Assert.Null(error);

                string page = Path.Combine(root, "page.html");
                File.WriteAllText(page, "<html><body><p>good day</p></body></html>");
                // The page is translated into a file, and the returned URL points to it.
                string url = c.Core.LC10_TranslateUrl(EnRu, new Uri(page).AbsoluteUri);
                Assert.Equal("<html><body><p>хороший день</p></body></html>", File.ReadAllText(new Uri(url).LocalPath));

                // The licence check stays in force: refused, and the desktop client is asked to check.
                ListenAsDesktopClient();
                Assert.False(c.Core.LC10_TryCheckLicense());
                // The licence check pings the client first and then asks it to check.
                Assert.Equal(new[] { "-ping", "-check-license" }, Commands(2));
            }
        }

        [Fact]
        public void Core9_InitializeTranslateWithVerDictAndSpeak()
        {
            RegisterCore9("");
            using (var c = Initialized(WorkingMode.LocalCore9))
            {
                Assert.Equal(new[] { "Detect language", "English", "Russian", "German" }, c.Core.GetDirectionSrcList());
                // German is detected, and the direction becomes German-English.
                Assert.Equal("Hello World", c.TranslateText("Hallo Welt").Value);
                Assert.Equal(Slid.DE.MakeDirId(Slid.EN), c.Core.CurrentDirection(false));

                c.SelectSource("en");
                Assert.Equal(new[] { "General" }, c.Core.GetTemplateList());
                var r = c.TranslateText("house");
                Assert.True(r.IsFromED);
                // Core 9 entries use a different layout from Core 10's: the part of speech follows
                // spacer spans, and the forms come after a line break.
                Assert.Contains("<span class=\"ed-info-canonic\">house</span><span>&nbsp;&nbsp;</span><span class=\"ed-info-psp\"> noun</span><br><span class=\"ed-word-forms\">houses</span>", r.Value);
                Assert.Contains("<span class=\"ed-info-trans\">дом</span>", r.Value);
                Assert.Contains("onclick=\"window.external.Speak('house', 'en');\"", r.Value);
                r = c.TranslateText("we love the new city");
                Assert.False(r.IsFromED);
                // Words missing from the dictionary, such as "the", are kept as they are.
                Assert.Equal("мы любить the новый город", r.Value);

                Exception error;
                Assert.Null(c.Speak("good day", "en", out error));
                Assert.Null(error);
                // Core 9 has no image translation.
                Assert.Equal("Image translation not implemented in Kernel9 mode", c.TranslateImage(Path.Combine(root, "x.png")).Error.Message);
                // My Soldevio runs on the engine, created when first needed.
                Local(WorkingMode.LocalCore9).Core.LC9_MySoldevioProc();
            }
        }

        [Fact]
        public void Core9_TranslateFiles_StartsTheRegisteredFileTranslatorWithALabel()
        {
            string script = Path.Combine(root, "filetranslator.sh"), args = Path.Combine(root, "args.txt");
            // The script writes its arguments one per line to a temp file and renames it, so the
            // test never reads a half-written file.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + args + ".tmp && mv " + args + ".tmp " + args + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            RegisterCore9(script);
            using (var c = Initialized(WorkingMode.LocalCore9))
            {
                c.SelectSource("en");
                Assert.Empty(c.TranslateFiles("/tmp/a letter.txt"));
                // The file translator runs on its own, so the test polls for up to about 10
                // seconds.
                for (int i = 0; i < 100 && !File.Exists(args); i++) Thread.Sleep(100);
                string[] a = File.ReadAllLines(args);
                // The first argument is "/as:" followed by a non-empty label.
                Assert.StartsWith("/as:", a[0]);
                Assert.True(a[0].Length > 4);
                // Direction and template are passed by name, and the path with a space stays one
                // argument.
                Assert.Equal(new[] { "/d:English-Russian", "/t:General", "/tmp/a letter.txt" }, a.Skip(1));
            }
        }
    }
}
