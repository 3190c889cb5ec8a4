using System;
using System.Linq;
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

        static ServerConnection()
        {
            // Mono's HttpUtility otherwise reads its encoder from the web configuration, which swaps
            // the process's configuration for it (the test's connection strings are lost).
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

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

        /// <summary>A connector of a local working mode: no server.</summary>
        public ServerConnection(SoldevioConnector core)
        {
            Core = core;
        }

        public static int FreePort()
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

        /// <summary>Document translation as the agent starts it; returns the documents the callback gets.</summary>
        public DocumentInfo[] TranslateFiles(params string[] files)
        {
            DocumentInfo[] info = null;
            Exception error = null;
            var done = new ManualResetEventSlim();
            SoldevioConnector.CommonActionCore status = s => { };
            SoldevioConnector.CommonActionException failed = (h, d) => { error = new Exception(h + ": " + d); };
            SoldevioConnector.TranslationFileCallbackCore callback = (i, ex) => { info = i; error = ex; };
            Action postAction = () => done.Set();
            Core.ProcessTask(new object[] { status, files, failed }, new object[] { callback, postAction }, PTSTask.TranslateFiles);
            if (!done.Wait(Timeout)) throw new TimeoutException("TranslateFiles");
            if (error != null) throw error;
            return info;
        }

        /// <summary>Image translation as the agent starts it: the recognized text and the translation.</summary>
        public TextResult TranslateImage(string file, bool stopAfterRecognition = false)
        {
            var result = new TextResult();
            var done = new ManualResetEventSlim();
            SoldevioConnector.CommonActionCore status = s => { };
            SoldevioConnector.CommonActionException failed = (h, d) => { result.Error = new Exception(h + ": " + d); };
            SoldevioConnector.ImageRecognitionCallbackCore recognized = text => { result.Recognized = text; return stopAfterRecognition; };
            SoldevioConnector.TranslationTextCallbackCore callback = (v, ed, ex) => { result.Value = v; result.IsFromED = ed; result.Error = ex; };
            Action postAction = () => done.Set();
            Core.ProcessTask(new object[] { status, file, failed }, new object[] { recognized, callback, postAction }, PTSTask.RecognizeImage);
            if (!done.Wait(Timeout)) throw new TimeoutException("TranslateImage");
            return result;
        }

        /// <summary>Text to speech as the agent starts it: the audio bytes, or the error.</summary>
        public byte[] Speak(string text, string language, out Exception error)
        {
            byte[] data = null;
            Exception err = null;
            var done = new ManualResetEventSlim();
            SoldevioConnector.CommonActionCore status = s => { };
            SoldevioConnector.CommonActionException failed = (h, d) => { err = new Exception(h + ": " + d); done.Set(); };
            SoldevioConnector.TextToSpeechCallbackCore callback = (d, ex) => { data = d; err = ex; done.Set(); };
            Core.ProcessTask(new object[] { status, text, language, failed }, callback, PTSTask.TextToSpeech);
            if (!done.Wait(Timeout)) throw new TimeoutException("TextToSpeech");
            error = err;
            return data;
        }

        /// <summary>Selects the source language by its prefix (as the agent's From list does).</summary>
        public void SelectSource(string prefix)
        {
            Core._ActiveDirectionSrc = Enumerable.Range(1, Core.DirectionsSrcCount() - 1).First(i => Core.GetDirectionSrcPrefixAt(i) == prefix);
        }

        public class TextResult
        {
            public string Recognized;
            public string Value;
            public bool IsFromED;
            public Exception Error;
        }

        public void Dispose()
        {
            if (Server != null) Server.Dispose();
        }
    }
}
