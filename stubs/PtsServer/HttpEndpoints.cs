// Stand-in for the translation server's plain HTTP endpoints: the auth probe
// (Services/auth/rest.svc/IsEnabled), the service of working mode 3 (u3/getptsinfo,
// u3/detecttextlanguage, u3/translatetext: form posts answered with XML or text) and the RSS
// news feed (rss/). FrontServer hands them the requests.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Soldevio;

namespace PtsServer
{
    public class HttpEndpoints
    {
        readonly ServerEngine _engine;
        readonly string _base;

        public HttpEndpoints(ServerEngine engine, string baseAddress)
        {
            _engine = engine;
            _base = baseAddress;
        }

        /// <summary>Answers a request; null when the path is not one of these endpoints.</summary>
        public HttpReply Serve(string method, string path, byte[] body)
        {
            path = path.Split('?')[0].TrimEnd('/').ToLowerInvariant();
            try
            {
                if (path.EndsWith("/services/auth/rest.svc/isenabled"))
                    return HttpReply.Text(200, _engine.AuthEnabled ? "true" : "false");
                if (path == "/rss")
                    return HttpReply.Text(200, Rss(), "application/rss+xml; charset=utf-8");
                if (!path.StartsWith("/u3/")) return null;
                if (method != "POST") return HttpReply.Text(405, "POST only");
                NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8);
                switch (path.Substring(4))
                {
                    case "getptsinfo":
                        return HttpReply.Text(200, PtsInfo(), "application/xml; charset=utf-8");
                    case "detecttextlanguage":
                        return HttpReply.Text(200, _engine.Glossary.DetectLanguage(form["text"]).SlidToRFCPrefix());
                    case "translatetext":
                        return HttpReply.Text(200, _engine.Glossary.Translate(_engine.DirId(form["from"], form["to"]), form["text"] ?? ""));
                }
                return null;
            }
            catch (Exception ex)
            {
                return HttpReply.Text(500, ex.Message);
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
    }
}
