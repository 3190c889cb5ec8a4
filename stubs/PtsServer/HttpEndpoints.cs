// Stand-in for the translation server's plain HTTP endpoints: the auth probe
// (Services/auth/rest.svc/IsEnabled), the service of working mode 3 (u3/getptsinfo,
// u3/detecttextlanguage, u3/translatetext: form posts answered with XML or text) and the RSS
// news feed (rss/).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Soldevio;

namespace PtsServer
{
    public class HttpEndpoints : IDisposable
    {
        readonly ServerEngine _engine;
        readonly HttpListener _listener = new HttpListener();
        readonly string _base;

        public HttpEndpoints(ServerEngine engine, string baseAddress)
        {
            _engine = engine;
            _base = baseAddress;
            _listener.Prefixes.Add(baseAddress + "Services/auth/rest.svc/");
            _listener.Prefixes.Add(baseAddress + "u3/");
            _listener.Prefixes.Add(baseAddress + "rss/");
            _listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "PtsServer HTTP" }.Start();
        }

        void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                string contentType = "text/plain; charset=utf-8", body;
                if (path.EndsWith("/services/auth/rest.svc/isenabled"))
                    body = _engine.AuthEnabled ? "true" : "false";
                else if (path.EndsWith("/rss"))
                {
                    contentType = "application/rss+xml; charset=utf-8";
                    body = Rss();
                }
                else if (path.StartsWith("/u3/") && context.Request.HttpMethod == "POST")
                {
                    NameValueCollection form;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        form = HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
                    string method = path.Substring(4);
                    if (method == "getptsinfo")
                    {
                        contentType = "application/xml; charset=utf-8";
                        body = PtsInfo();
                    }
                    else if (method == "detecttextlanguage")
                        body = _engine.Glossary.DetectLanguage(form["text"]).SlidToRFCPrefix();
                    else if (method == "translatetext")
                        body = _engine.Glossary.Translate(_engine.DirId(form["from"], form["to"]), form["text"] ?? "");
                    else
                        throw new FileNotFoundException(method);
                }
                else
                    throw new FileNotFoundException(path);
                Write(response, 200, contentType, body);
            }
            catch (FileNotFoundException)
            {
                Write(response, 404, "text/plain", "Not found");
            }
            catch (Exception ex)
            {
                Write(response, 500, "text/plain; charset=utf-8", ex.Message);
            }
        }

        static void Write(HttpListenerResponse response, int status, string contentType, string body)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                response.StatusCode = status;
                response.ContentType = contentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away (or the listener answered the request itself).
            }
        }

        /// <summary>The directions and their templates: &lt;info&gt;&lt;directions&gt;&lt;direction&gt;&lt;dirid/&gt;&lt;templates&gt;...</summary>
        string PtsInfo()
        {
            return new XElement("info", new XElement("directions", _engine.Directions.Select(d =>
                new XElement("direction", new XElement("dirid", d), new XElement("name", ServerEngine.DirectionName(d)),
                    new XElement("templates", _engine.Templates(d).Select(t =>
                        new XElement("template", new XElement("name", t.Key), new XElement("id", t.Value)))))))).ToString();
        }

        /// <summary>RSS 2.0 news: one item per direction the server offers, dated from the server's start.</summary>
        string Rss()
        {
            var dirs = _engine.Directions;
            var channel = new XElement("channel", new XElement("title", "Translation server news"), new XElement("link", _base), new XElement("description", "News of the translation server"));
            for (int i = 0; i < dirs.Length; i++)
            {
                string name = ServerEngine.DirectionName(dirs[i]);
                channel.Add(new XElement("item",
                    new XElement("title", "New direction: " + name),
                    new XElement("description", "The server now translates " + name.Replace("-", " to ") + "."),
                    new XElement("link", _base + "Services/v1/directions/" + dirs[i]),
                    new XElement("pubDate", _engine.Started.AddHours(-i).ToString("r"))));
            }
            return new XDocument(new XElement("rss", new XAttribute("version", "2.0"), channel)).ToString();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
