using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PtsServer;

namespace ConnectionManager.Tests
{
    /// <summary>
    /// The translation server stand-in on a free loopback port and a SoldevioConnector set up as
    /// the tray agent sets it up (constructor, cookie callbacks, settings, ProcessTask).
    /// </summary>
    public sealed class ServerConnection : IDisposable
    {
        public readonly PtsServerHost Server;
        public readonly SoldevioConnector Core;
        public string SavedCookies = "";
        public readonly ManualResetEventSlim CookiesSaved = new ManualResetEventSlim();
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

        public ServerConnection(WorkingMode mode, bool authEnabled = false)
        {
            // Loopback calls go direct, whatever proxy the environment names.
            WebRequest.DefaultWebProxy = new WebProxy();
            Server = new PtsServerHost(FreePort(), authEnabled);
            Core = new SoldevioConnector(mode, s => s);
            Core.WS_PTS10_SaveCookieProc = c => { SavedCookies = c; CookiesSaved.Set(); };
            Core.WS_PTS10_LoadCookieProc = () => SavedCookies;
            Core.CM_Settings.ConnectionAddress = mode == WorkingMode.WebServicePTSU3 ? Server.U3Address : Server.SoapAddress;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Initialization as the agent starts it; returns the callback's error (null on success).</summary>
        public Exception Initialize(bool force = true)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            SoldevioConnector.CommonActionCore status = s => { };
            SoldevioConnector.CommonActionException failed = (h, d) => { error = new Exception(h + ": " + d); done.Set(); };
            SoldevioConnector.InitializationCallbackCore callback = (r, ex) => { error = ex; done.Set(); };
            Core.ProcessTask(new object[] { status, force, failed }, callback, PTSTask.Initialization);
            if (!done.Wait(Timeout)) throw new TimeoutException("Initialization");
            return error;
        }

        public TextResult TranslateText(string text)
        {
            var result = new TextResult();
            var done = new ManualResetEventSlim();
            SoldevioConnector.CommonActionCore status = s => { };
            SoldevioConnector.CommonActionException failed = (h, d) => { result.Error = new Exception(h + ": " + d); done.Set(); };
            SoldevioConnector.TranslationTextCallbackCore callback = (v, ed, ex) => { result.Value = v; result.IsFromED = ed; result.Error = ex; done.Set(); };
            Core.ProcessTask(new object[] { status, text, failed }, callback, PTSTask.TranslateText);
            if (!done.Wait(Timeout)) throw new TimeoutException("TranslateText");
            return result;
        }

        public class TextResult
        {
            public string Value;
            public bool IsFromED;
            public Exception Error;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
