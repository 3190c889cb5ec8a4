/*
 * Runs the connector's server-mode jobs (initialization, directions and templates, text, file,
 * image and speech translation, proxy and cookie handling) against a test server on a free
 * loopback port. Each test builds its own ServerConnection in a using block, calls Initialize
 * first, and only then starts jobs or reads lists, because the lists come from initialization. The
 * connection's constructor and the proxy test both replace the process-wide
 * WebRequest.DefaultWebProxy, so the assembly attribute below runs the tests one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using ConnectionManager.PTSService;
using Soldevio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConnectionManager.Tests
{
    /// <summary>
    /// The jobs of working modes WebServicePTS10 and WebServicePTSU3, through SoldevioConnector as
    /// the tray agent calls it, against the server stand-in on a free loopback port.
    /// </summary>
    public class ServerModeTests
    {
        /// <summary>
        /// Direction ids are built from a source and a target language; DeEn is the reverse of EnDe
        /// and is what a reversal from English to German must produce.
        /// </summary>
        static readonly int EnRu = Slid.EN.MakeDirId(Slid.RU), EnDe = Slid.EN.MakeDirId(Slid.DE), DeEn = Slid.DE.MakeDirId(Slid.EN);

        [Fact]
        public void Initialize_LoadsDirectionsAndTemplatesFromTheServer()
        {
            // A new server on a new free port for this test only; Dispose at the end of the using
            // block stops it.
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                // Null means the initialization callback reported no error; a hang past the 60
                // second timeout throws instead of returning.
                Assert.Null(c.Initialize());
                Assert.True(c.Core.IsInitialized);
                Assert.True(c.Core.IsSupportedOCR);
                // Entry 0 is auto-detect with every language as target; a source is listed only
                // with targets of its own.
                Assert.Equal(new[] { "Detect language", "English", "Russian", "German" }, c.Core.GetDirectionSrcList());
                Assert.Equal(new[] { "English", "Russian", "German" }, c.Core.GetDirectionTgtList());
                c.SelectSource("en");
                // Once English is chosen, only its own targets remain, so German sits at target
                // index 1, which the direction test relies on.
                Assert.Equal(new[] { "Russian", "German" }, c.Core.GetDirectionTgtList());
                Assert.Equal(new[] { "General", "Business" }, c.Core.GetTemplateList());
            }
        }

        [Fact]
        public void Initialize_WithAuth_ProbesIsEnabledAndLogsIn()
        {
            // Forms authentication off: the probe answers false and Windows credentials are used.
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                c.Core.CM_Settings.UseAuth = true;
                c.Core.CM_Settings.AuthLogin = @"DOMAIN\user";
                c.Core.CM_Settings.AuthPassword = "secret";
                // With forms authentication off at the server, the same settings still give a
                // successful initialization.
                Assert.Null(c.Initialize());
            }
            // A server address with fewer than two path segments has no auth services under it.
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                c.Core.CM_Settings.UseAuth = true;
                c.Core.CM_Settings.ConnectionAddress = c.Server.BaseAddress + "soap.svc";
                Assert.NotNull(c.Initialize());
                // A failed initialization leaves the connector uninitialized.
                Assert.False(c.Core.IsInitialized);
            }
        }

        [Fact]
        public void Initialize_WithFormsAuth_LogsInAndSendsTheAuthCookie()
        {
            // authEnabled turns on forms authentication at the server, so a login is needed before
            // any job.
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10, authEnabled: true))
            {
                c.Core.CM_Settings.UseAuth = true;
                c.Core.CM_Settings.AuthLogin = "user";
                c.Core.CM_Settings.AuthPassword = "wrong";
                // A wrong password comes back as the returned error, not as a thrown exception.
                Assert.NotNull(c.Initialize());
                c.Core.CM_Settings.AuthPassword = "secret";
                // The same connector can initialize again after a failed login, once the password
                // is corrected.
                Assert.Null(c.Initialize());
                Assert.Equal("Hello world", c.TranslateText("Привет мир").Value);
                // LastRequestCookies holds the cookies of the server's most recent request, here
                // the translation, so the login's auth cookie went out with later calls.
                Assert.Contains(".ASPXAUTH=", c.Server.Engine.LastRequestCookies);
            }
        }

        [Fact]
        public void Directions_ChooseReverseAndRestore()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                Assert.Null(c.Initialize());
                var core = c.Core;
                // Right after initialization the active entry is direction 0 (auto-detect) and no
                // template is chosen, shown as the empty Guid.
                Assert.Equal(0, core.CurrentDirection(false));
                Assert.Equal(Guid.Empty.ToString(), core.CurrentTemplate());
                // Reversing the auto-detect entry is refused and changes nothing.
                Assert.Null(core.ReverseDirections());

                c.SelectSource("en");
                // With English as source, target 1 is German (see the target list above) and
                // template 1 is Business.
                core._ActiveDirectionTgt = 1;
                core._ActiveTemplate = 1;
                string business = core.CurrentTemplate();
                Assert.Equal(EnDe, core.CurrentDirection(false));
                Assert.NotEqual(Guid.Empty.ToString(), business);

                // The result is the new source and target indices: German is source 3 in the
                // source list, and English is target 0 in German's own target list.
                Assert.Equal(new[] { 3, 0 }, core.ReverseDirections());
                Assert.Equal(DeEn, core.CurrentDirection(false));
                // Reversing again brings back English (source 1) and German (target 1).
                Assert.Equal(new[] { 1, 1 }, core.ReverseDirections());
                // The template chosen for the pair is kept across the switch.
                Assert.Equal(business, core.CurrentTemplate());

                int src, tgt, topic;
                string srcName, tgtName, topicName;
                // Resolves a direction id and a template id back to list indices and display names
                // through the out parameters.
                core.TrySetDirectionAndTopic(EnDe, business, out src, out srcName, out tgt, out tgtName, out topic, out topicName);
                Assert.Equal(new object[] { 1, "English", 1, "German", 1, "Business" }, new object[] { src, srcName, tgt, tgtName, topic, topicName });
                // An unknown source leaves every output unresolved.
                core.TrySetDirectionAndTopic(Slid.JA.MakeDirId(Slid.EN), business, out src, out srcName, out tgt, out tgtName, out topic, out topicName);
                // Every index comes back as -1 and every name as empty, not only the source.
                Assert.Equal(new object[] { -1, "", -1, "", -1, "" }, new object[] { src, srcName, tgt, tgtName, topic, topicName });
            }
        }

        [Fact]
        public void TranslateText_DetectsTheLanguage_AndGivesDictionaryHtmlForShortText()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                Assert.Null(c.Initialize());
                var r = c.TranslateText("I read a new book today and we love it");
                Assert.Null(r.Error);
                Assert.False(r.IsFromED);
                // A sentence takes the plain translation path: IsFromED stays false and words the
                // server does not know, such as "a" and "it", pass through unchanged.
                Assert.Equal("Я читать a новый книга сегодня и мы любить it", r.Value);

                r = c.TranslateText("Привет мир");
                Assert.Equal("Hello world", r.Value);
                // The auto-detect entry now stands for the detected source.
                Assert.Equal("Russian", c.Core.GetDirectionSrcAt(0));
                // The detected pair Russian to English becomes the current direction.
                Assert.Equal(Slid.RU.MakeDirId(Slid.EN), c.Core.CurrentDirection(false));

                c.SelectSource("en");
                r = c.TranslateText("house");
                // A single word with English chosen explicitly comes back as dictionary HTML with
                // IsFromED set.
                Assert.True(r.IsFromED);
                Assert.Contains("<span class=\"ed-info-canonic\">house</span>", r.Value);
                Assert.Contains("<span class=\"ed-info-trans\">здание</span>", r.Value);
            }
        }

        [Fact]
        public void TranslateFiles_UploadsInChunks_PollsStatus_AndGetsTheResult()
        {
            // A unique temp folder per run, removed in the finally block even when an assertion
            // fails.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The try block is the using body, so the folder is deleted before the connection is
            // disposed.
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            try
            {
                Assert.Null(c.Initialize());
                c.SelectSource("en");
                // More than one 512 KiB block: the rest goes by AppendDataFile.
                string text = string.Concat(Enumerable.Repeat("good day\n", 70000));
                string file = Path.Combine(dir, "letter.txt");
                File.WriteAllText(file, text);
                string image = Path.Combine(dir, "photo.png");
                // A blank 8 by 8 image, which the server ends in the Error state.
                new Bitmap(8, 8).Save(image);

                var docs = c.TranslateFiles(file, image);
                // ServerName holds only the file name, while LocalPath keeps the full path that
                // was sent.
                Assert.Equal(new[] { "letter.txt", "photo.png" }, docs.Select(d => d.ServerName));
                Assert.Equal(file, docs[0].LocalPath);

                TranslateFormatInfo[] status = null;
                // Polls at most 100 times at 100 ms, about ten seconds, stopping once every
                // document is Completed or Error.
                for (int i = 0; i < 100; i++)
                {
                    status = c.Core.GetFilesTranslationStatus(docs.Select(d => d.ServerId).ToArray());
                    if (status.All(s => s.State == UserDocumentState.Completed || s.State == UserDocumentState.Error)) break;
                    Thread.Sleep(100);
                }
                Assert.Equal(UserDocumentState.Completed, status[0].State);
                Assert.Equal(100, status[0].Percent);
                Assert.Equal(UserDocumentState.Error, status[1].State);

                // The result is fetched by the Guid string from the status, parsed back to a Guid;
                // the bytes are the translated text in UTF-8.
                byte[] result = c.Core.GetFilesTranslationResult(Guid.Parse(status[0].Guid));
                Assert.Equal(string.Concat(Enumerable.Repeat("хороший день\n", 70000)), Encoding.UTF8.GetString(result));
                // Unknown documents: no status in their slot, no result.
                Assert.Equal(new TranslateFormatInfo[] { null }, c.Core.GetFilesTranslationStatus(new[] { Guid.NewGuid() }));
                Assert.Null(c.Core.GetFilesTranslationResult(Guid.NewGuid()));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TranslateImage_RecognizesThenTranslates()
        {
            string image = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // Large black text on a white background, so recognition reads back exactly "good
            // day".
            using (var bitmap = new Bitmap(700, 160))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.DrawString("good day", new Font(FontFamily.GenericSansSerif, 48), Brushes.Black, 20, 30);
                bitmap.Save(image);
            }
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            try
            {
                Assert.Null(c.Initialize());
                c.SelectSource("en");
                // The recognition callback gets the text first, then the translation callback;
                // done is set only by the post action after both.
                var r = c.TranslateImage(image);
                Assert.Null(r.Error);
                Assert.Equal("good day", r.Recognized);
                Assert.Equal("хороший день", r.Value);
                // The recognition callback can stop before the translation.
                r = c.TranslateImage(image, true);
                // Stopping returns true from the recognition callback, so the translation callback
                // never fills Value.
                Assert.Equal("good day", r.Recognized);
                Assert.Null(r.Value);
            }
            finally
            {
                // The image lives directly in the temp folder, so only the file is deleted.
                File.Delete(image);
            }
        }

        [Fact]
        public void TextToSpeech_ReturnsWavBytes()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                Assert.Null(c.Initialize());
                Exception error;
                byte[] wav = c.Speak("good day", "en", out error);
                Assert.Null(error);
                // A WAV file starts with "RIFF" at bytes 0 to 3 and "WAVE" at bytes 8 to 11; bytes
                // 4 to 7 hold a size, so they are skipped.
                Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(wav, 8, 4));
            }
        }

        [Fact]
        public void ProxySettings_AndCookiesThroughTheCallbacks()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                // Keeps the direct proxy the connection's constructor set, to compare and restore
                // it later.
                IWebProxy system = WebRequest.DefaultWebProxy;
                // The load-cookie callback returns SavedCookies, so setting it before
                // initialization makes the connector send this cookie.
                c.SavedCookies = "session=s1";
                Assert.Null(c.Initialize());
                var r = c.TranslateText("good day");
                Assert.Equal("хороший день", r.Value);
                // The stored cookie went with the request and was saved back.
                Assert.Contains("session=s1", c.Server.Engine.LastRequestCookies);
                // The save-cookie callback wrote the cookies back, and the stored one is still
                // among them.
                Assert.Contains("session=s1", c.SavedCookies);

                c.Core.CM_Settings.UseProxy = true;
                c.Core.CM_Settings.ProxyAddress = "http://127.0.0.1:9";
                c.Core.CM_Settings.ProxyLogin = "proxyuser";
                c.Core.CM_Settings.ProxyPassword = "pw";
                // Builds a proxy from the settings and puts it into WebRequest.DefaultWebProxy.
                c.Core.CM_UpdateProxy();
                var proxy = Assert.IsType<WebProxy>(WebRequest.DefaultWebProxy);
                Assert.Equal(new Uri("http://127.0.0.1:9"), proxy.Address);
                Assert.True(proxy.BypassProxyOnLocal);
                Assert.Equal("proxyuser", ((NetworkCredential)proxy.Credentials).UserName);

                c.Core.CM_Settings.ProxyLogin = c.Core.CM_Settings.ProxyPassword = "";
                c.Core.CM_UpdateProxy();
                // With no login and no password, the proxy falls back to default credentials.
                Assert.True(((WebProxy)WebRequest.DefaultWebProxy).UseDefaultCredentials);

                c.Core.CM_Settings.UseProxy = false;
                c.Core.CM_UpdateProxy();
                // Turning the proxy off puts back the very instance that was there before, not a
                // copy.
                Assert.Same(system, WebRequest.DefaultWebProxy);
                // A malformed proxy address is an error only when errors are asked for.
                c.Core.CM_Settings.UseProxy = true;
                c.Core.CM_Settings.ProxyAddress = "http://[bad";
                Assert.ThrowsAny<Exception>(() => c.Core.CM_UpdateProxy());
                // With false, the malformed address raises nothing.
                c.Core.CM_UpdateProxy(false);
                // Restores the global proxy, since the failed update may have left it in any state
                // for the rest of the process.
                WebRequest.DefaultWebProxy = system;
            }
        }

        [Fact]
        public void ModeU3_InitializesAndTranslatesOverPlainHttp()
        {
            // U3 mode points the connector at the server's U3 address rather than the SOAP
            // address.
            using (var c = new ServerConnection(WorkingMode.WebServicePTSU3))
            {
                Assert.Null(c.Initialize());
                Assert.Equal(new[] { "Detect language", "English", "Russian", "German" }, c.Core.GetDirectionSrcList());
                c.SelectSource("en");
                Assert.Equal(new[] { "General", "Business" }, c.Core.GetTemplateList());

                // Back to source 0, auto-detect, so the German text sets the direction to German
                // to English.
                c.Core._ActiveDirectionSrc = 0;
                var r = c.TranslateText("Hallo Welt");
                Assert.Equal("Hello World", r.Value);
                Assert.False(r.IsFromED);
                Assert.Equal(DeEn, c.Core.CurrentDirection(false));

                // Mode 3 has no speech.
                Exception error;
                // The speech callback gives no audio; the mode's refusal comes back as the error
                // message.
                Assert.Null(c.Speak("good day", "en", out error));
                Assert.Equal("TextToSpeech is not supported in this mode", error.Message);
            }
        }
    }
}
