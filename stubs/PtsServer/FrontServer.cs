// Stand-in for the translation server's web front: an HTTP/1.1 server on the given loopback port.
// The plain endpoints (HttpEndpoints) are answered here; the SOAP services are passed on to the
// WCF service host on an inner loopback port. (Mono's HttpListener refuses a POST without a
// Content-Length, which Mono's HttpWebRequest sends for mode 3's empty getptsinfo post.)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PtsServer
{
    public class HttpReply
    {
        public int Status;
        public string ContentType;
        public byte[] Body;
        public List<string> Headers = new List<string>();

        public static HttpReply Text(int status, string text, string contentType = "text/plain; charset=utf-8")
        {
            return new HttpReply { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text) };
        }
    }

    public class FrontServer : IDisposable
    {
        readonly TcpListener _listener;
        readonly HttpEndpoints _endpoints;
        readonly string _inner;

        /// <param name="innerBase">Base address of the WCF services ("http://127.0.0.1:port/").</param>
        public FrontServer(int port, HttpEndpoints endpoints, string innerBase)
        {
            _endpoints = endpoints;
            _inner = innerBase.TrimEnd('/');
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "PtsServer front" }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch { return; }
                new Thread(() => Connection(client)) { IsBackground = true }.Start();
            }
        }

        void Connection(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    while (Request(stream)) { }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Reads one request, writes its answer; false when the connection ends.</summary>
        bool Request(Stream stream)
        {
            string head = ReadHead(stream);
            if (head == null) return false;
            string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] first = lines[0].Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0) headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            byte[] body = ReadBody(stream, headers);

            HttpReply reply = _endpoints.Serve(first[0], first[1], body) ?? Forward(first[0], first[1], headers, body);
            bool close = first.Length < 3 || first[2] == "HTTP/1.0" || (headers.TryGetValue("Connection", out value) && value.Equals("close", StringComparison.OrdinalIgnoreCase));
            var answer = new StringBuilder();
            answer.AppendFormat("HTTP/1.1 {0} {1}\r\n", reply.Status, reply.Status == 200 ? "OK" : ((HttpStatusCode)reply.Status).ToString());
            answer.AppendFormat("Content-Type: {0}\r\nContent-Length: {1}\r\n", reply.ContentType ?? "text/plain", reply.Body.Length);
            foreach (string h in reply.Headers) answer.Append(h).Append("\r\n");
            answer.Append(close ? "Connection: close\r\n\r\n" : "\r\n");
            Write(stream, Encoding.UTF8.GetBytes(answer.ToString()));
            Write(stream, reply.Body);
            return !close;
        }

        static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        static string ReadHead(Stream stream)
        {
            var bytes = new List<byte>();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                bytes.Add((byte)b);
                int n = bytes.Count;
                if (n >= 4 && bytes[n - 4] == '\r' && bytes[n - 3] == '\n' && bytes[n - 2] == '\r' && bytes[n - 1] == '\n')
                    return Encoding.ASCII.GetString(bytes.ToArray(), 0, n - 4);
            }
        }

        static byte[] ReadBody(Stream stream, Dictionary<string, string> headers)
        {
            string value;
            if (headers.TryGetValue("Content-Length", out value))
                return ReadExactly(stream, int.Parse(value));
            if (headers.TryGetValue("Transfer-Encoding", out value) && value.Equals("chunked", StringComparison.OrdinalIgnoreCase))
            {
                var body = new MemoryStream();
                while (true)
                {
                    string size = ReadLine(stream);
                    int n = Convert.ToInt32(size.Split(';')[0].Trim(), 16);
                    if (n == 0) { while (ReadLine(stream).Length > 0) { } break; }
                    byte[] chunk = ReadExactly(stream, n);
                    body.Write(chunk, 0, n);
                    ReadLine(stream);
                }
                return body.ToArray();
            }
            return new byte[0];
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                if (b != '\r') line.Append((char)b);
            if (b < 0) throw new IOException("Connection closed");
            return line.ToString();
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(bytes, read, count - read);
                if (n == 0) throw new IOException("Connection closed");
                read += n;
            }
            return bytes;
        }

        /// <summary>Passes a request on to the WCF services and returns their answer.</summary>
        HttpReply Forward(string method, string path, Dictionary<string, string> headers, byte[] body)
        {
            var request = (HttpWebRequest)WebRequest.Create(_inner + path);
            request.Method = method;
            request.Proxy = null;
            string value;
            if (headers.TryGetValue("Content-Type", out value)) request.ContentType = value;
            if (headers.TryGetValue("SOAPAction", out value)) request.Headers["SOAPAction"] = value;
            if (headers.TryGetValue("Cookie", out value)) request.Headers[HttpRequestHeader.Cookie] = value;
            if (method == "POST")
            {
                request.ContentLength = body.Length;
                using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var s = response.GetResponseStream())
            {
                var data = new MemoryStream();
                s.CopyTo(data);
                var reply = new HttpReply { Status = (int)response.StatusCode, ContentType = response.ContentType, Body = data.ToArray() };
                string cookie = response.Headers[HttpResponseHeader.SetCookie];
                if (!string.IsNullOrEmpty(cookie)) reply.Headers.Add("Set-Cookie: " + cookie);
                return reply;
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
