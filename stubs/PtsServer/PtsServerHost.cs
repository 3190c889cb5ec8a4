// Stand-in for the translation server: hosts the SOAP translator, the auth services, the plain
// HTTP service of working mode 3 and the RSS feed on one loopback port. Translation, language
// detection and dictionary entries come from the kernel's glossary translator; OCR and speech
// from the kernel's converters (tesseract-ocr) and TextToSpeech (espeak-ng).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using Soldevio;
using Soldevio.Translation;

namespace PtsServer
{
    public class PtsServerHost : IDisposable
    {
        readonly ServiceHost _soap, _auth;
        readonly FrontServer _front;

        public string BaseAddress { get; private set; }
        public string SoapAddress { get { return BaseAddress + "Services/v1/soap.svc"; } }
        public string U3Address { get { return BaseAddress + "u3/"; } }
        public string RssAddress { get { return BaseAddress + "rss/"; } }

        /// <summary>The translator's state: templates, uploaded data files, documents.</summary>
        public ServerEngine Engine { get; private set; }

        /// <param name="port">Port on 127.0.0.1.</param>
        /// <param name="authEnabled">Whether the forms-authentication service is enabled (IsEnabled).</param>
        /// <param name="login">The login the auth service accepts (with <paramref name="password"/>).</param>
        public PtsServerHost(int port, bool authEnabled, string login = "user", string password = "secret")
        {
            BaseAddress = string.Format("http://127.0.0.1:{0}/", port);
            Engine = new ServerEngine(authEnabled, login, password);
            // The WCF services listen on an inner loopback port behind the front server. The front
            // server takes its port while the probe still holds the inner one, so the two differ.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string inner = string.Format("http://127.0.0.1:{0}/", ((System.Net.IPEndPoint)probe.LocalEndpoint).Port);
            _front = new FrontServer(port, new HttpEndpoints(Engine, BaseAddress), inner);
            probe.Stop();

            _soap = new ServiceHost(new SoapTranslatorService(Engine));
            _soap.AddServiceEndpoint(typeof(ISoapTranslatorService), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact }, inner + "Services/v1/soap.svc");
            _soap.Open();

            _auth = new ServiceHost(new AuthenticationService(Engine));
            _auth.AddServiceEndpoint(typeof(ConnectionManager.PTSAuth.AuthenticationService), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, inner + "Services/auth/soap.svc");
            _auth.Open();
        }

        public void Dispose()
        {
            _front.Dispose();
            _auth.Close();
            _soap.Close();
        }
    }

    /// <summary>A document the server translates.</summary>
    public class Document
    {
        public Guid Id;
        public string Name;
        public int DirId;
        public string Profile;
        public byte[] Source;
        public byte[] Result;
        public ConnectionManager.PTSService.UserDocumentState State;
        public byte Percent;
    }

    public class ServerEngine
    {
        public readonly bool AuthEnabled;
        readonly string _login, _password;
        public readonly DateTime Started = DateTime.UtcNow;
        /// <summary>The Cookie header of the last translation request.</summary>
        public string LastRequestCookies;
        readonly Dictionary<string, List<byte>> _dataFiles = new Dictionary<string, List<byte>>();
        readonly Dictionary<Guid, Document> _documents = new Dictionary<Guid, Document>();
        static readonly string[] TemplateNames = { "General", "Business" };

        public ServerEngine(bool authEnabled, string login, string password)
        {
            AuthEnabled = authEnabled;
            _login = login;
            _password = password;
        }

        public Glossary Glossary { get { return Glossary.Default; } }

        public int[] Directions { get { return Glossary.Directions; } }

        /// <summary>"English-Russian".</summary>
        public static string DirectionName(int dirId)
        {
            Func<Slid, string> name = s => SlidExtensions.All.First(x => x.Slid == s).Name;
            return name(dirId.GetSource()) + "-" + name(dirId.GetTarget());
        }

        /// <summary>The templates of a direction (name, id); the id is fixed by direction and name.</summary>
        public IEnumerable<KeyValuePair<string, Guid>> Templates(int dirId)
        {
            using (var md5 = MD5.Create())
                foreach (string name in TemplateNames)
                    yield return new KeyValuePair<string, Guid>(name, new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name + "|" + dirId))));
        }

        public int DirId(string lFrom, string lTo)
        {
            int dirId = lFrom.RFCPrefixToSlid().MakeDirId(lTo.RFCPrefixToSlid());
            if (!Directions.Contains(dirId)) throw new ArgumentException(string.Format("The server has no direction {0}-{1}", lFrom, lTo));
            return dirId;
        }

        public bool CheckLogin(string login, string password)
        {
            return AuthEnabled && login == _login && password == _password;
        }

        public string CreateDataFile(byte[] data)
        {
            string id = Guid.NewGuid().ToString();
            lock (_dataFiles) _dataFiles[id] = new List<byte>(data ?? new byte[0]);
            return id;
        }

        public void AppendDataFile(string id, byte[] data)
        {
            lock (_dataFiles) DataFile(id).AddRange(data ?? new byte[0]);
        }

        public byte[] GetDataFile(string id)
        {
            lock (_dataFiles) return DataFile(id).ToArray();
        }

        List<byte> DataFile(string id)
        {
            List<byte> file;
            if (id == null || !_dataFiles.TryGetValue(id, out file)) throw new ArgumentException("Unknown data file " + id);
            return file;
        }

        /// <summary>
        /// Queues the translation of an uploaded file: plain text and HTML are translated (UTF-8),
        /// other formats end in the Error state.
        /// </summary>
        public Document TranslateFile(string fileId, string fileName, int dirId, string profile)
        {
            var doc = new Document { Id = Guid.NewGuid(), Name = fileName, DirId = dirId, Profile = profile, Source = GetDataFile(fileId), State = ConnectionManager.PTSService.UserDocumentState.Waiting };
            lock (_documents) _documents[doc.Id] = doc;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(fileName));
                try
                {
                    lock (doc) { doc.State = ConnectionManager.PTSService.UserDocumentState.Trans; doc.Percent = 10; }
                    System.IO.File.WriteAllBytes(path, doc.Source);
                    var format = new IFConvertersManager().DetectFormat(path);
                    if (format != IFConverterFormat.ConverterFormat_9_1_BodyText && format != IFConverterFormat.Html)
                        throw new NotSupportedException("Unsupported document format");
                    string text = Encoding.UTF8.GetString(doc.Source);
                    byte[] result = Encoding.UTF8.GetBytes(Glossary.Translate(dirId, text));
                    lock (doc) { doc.Result = result; doc.Percent = 100; doc.State = ConnectionManager.PTSService.UserDocumentState.Completed; }
                }
                catch (Exception)
                {
                    lock (doc) { doc.Percent = 0; doc.State = ConnectionManager.PTSService.UserDocumentState.Error; }
                }
                finally
                {
                    System.IO.File.Delete(path);
                }
            });
            return doc;
        }

        public Document GetDocument(string id)
        {
            Guid guid;
            Document doc;
            lock (_documents)
                return Guid.TryParse(id, out guid) && _documents.TryGetValue(guid, out doc) ? doc : null;
        }

        /// <summary>
        /// Dictionary HTML of a phrase of at most five words that the glossary knows, in the
        /// classes the connector's style sheet gives; null otherwise.
        /// </summary>
        public string DictionaryHtml(int dirId, string text)
        {
            text = (text ?? "").Trim();
            if (text.Length == 0 || text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length > 5) return null;
            var entries = Glossary.Lookup(dirId, text);
            if (entries.Length == 0) return null;
            Slid src = dirId.GetSource();
            bool speaker = TextToSpeech.IsSupportedLang(src);
            var html = new StringBuilder();
            foreach (var e in entries)
            {
                html.Append("<div class=\"ed-info-cf\">");
                if (speaker)
                    html.AppendFormat("<div class=\"ed-speaker ed-speaker-active\" onclick=\"window.external.Speak('{0}', '{1}');\"></div>", Enc(e.Word), src.SlidToRFCPrefix());
                html.AppendFormat("<span class=\"ed-info-canonic\">{0}</span> <span class=\"ed-info-psp\">{1}</span><br>", Enc(e.Word), Soldevio.ED.EDLocalization.GetString(e.Psp));
                var forms = e.Forms.Where(f => f.Key > 0).OrderBy(f => f.Key).Select(f => Enc(f.Value)).ToArray();
                if (forms.Length > 0) html.AppendFormat("<div class=\"ed-word-forms\">{0}</div>", string.Join(" / ", forms));
                foreach (string t in e.Translations)
                    html.AppendFormat("<span class=\"ed-info-translation\"><span class=\"ed-info-trans\">{0}</span></span><br>", Enc(t));
                html.Append("</div>");
            }
            return html.ToString();
        }

        static string Enc(string s) { return System.Web.HttpUtility.HtmlEncode(s); }
    }
}
