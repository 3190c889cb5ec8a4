// Stand-in for the kernel's Soldevio.DbsCore.Net.TcpServer2: the DBS listener used off Windows.
// It accepts TCP connections on the address of the setting DbsListenAddress (127.0.0.1 unless
// set) and the given port, and lets a fixed number of worker threads serve them: each frame read
// from a connection is handed to the request handler, whose answer goes back as one frame. When
// no request came during an idle tick (one second), the handler's OnIdle is called. Stop closes
// the connections still open.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Soldevio.DbsCore.Net
{
    public class TcpServer2
    {
        const int IdleTickMilliseconds = 1000;

        private readonly IDbsRequestHandler _handler;
        private readonly BlockingCollection<TcpClient> _accepted = new BlockingCollection<TcpClient>();
        private readonly List<Thread> _workers = new List<Thread>();
        private readonly ConcurrentDictionary<TcpClient, bool> _open = new ConcurrentDictionary<TcpClient, bool>();
        private TcpListener _listener;
        private Thread _acceptThread;
        private Timer _idleTimer;
        private volatile bool _stopping;
        private int _requestsSinceTick;
        private int _inIdle;

        public TcpServer2(IDbsRequestHandler handler, int workers)
        {
            _handler = handler;
            WorkersCount = Math.Max(1, workers);
        }

        public int WorkersCount { get; private set; }

        public void Start(int port)
        {
            _stopping = false;
            _listener = new TcpListener(IPAddress.Parse(Soldevio.Configuration.ConfigurationManager.DbsListenAddress), port);
            _listener.Start();
            for (int i = 0; i < WorkersCount; i++)
            {
                var worker = new Thread(WorkerLoop) { IsBackground = true, Name = "TcpServer2 worker " + i };
                _workers.Add(worker);
                worker.Start();
            }
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "TcpServer2 accept" };
            _acceptThread.Start();
            _idleTimer = new Timer(IdleTick, null, IdleTickMilliseconds, IdleTickMilliseconds);
        }

        public void Stop()
        {
            _stopping = true;
            if (_idleTimer != null) _idleTimer.Dispose();
            if (_listener != null) _listener.Stop();
            _accepted.CompleteAdding();
            foreach (var client in _open.Keys)
                client.Close();
            if (_acceptThread != null) _acceptThread.Join(2000);
            foreach (var worker in _workers)
                worker.Join(2000);
            _workers.Clear();
        }

        void AcceptLoop()
        {
            while (!_stopping)
            {
                try
                {
                    _accepted.Add(_listener.AcceptTcpClient());
                }
                catch (Exception e)
                {
                    if (!_stopping) Logging.Log.LogError(e);
                    return;
                }
            }
        }

        void WorkerLoop()
        {
            foreach (var client in _accepted.GetConsumingEnumerable())
            {
                _open[client] = true;
                using (client)
                {
                    try
                    {
                        Serve(client.GetStream());
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
                    catch (Exception e) { Logging.Log.LogError(e); }
                }
                bool removed;
                _open.TryRemove(client, out removed);
                if (_stopping) return;
            }
        }

        void Serve(NetworkStream stream)
        {
            byte[] request;
            while (!_stopping && (request = Framing.ReadFrame(stream)) != null)
            {
                Interlocked.Increment(ref _requestsSinceTick);
                var connection = new Connection(stream, request);
                _handler.ProcessRequest(connection);
                if (!connection.Answered)
                    throw new InvalidOperationException("The request handler sent no answer.");
            }
        }

        void IdleTick(object state)
        {
            if (Interlocked.Exchange(ref _requestsSinceTick, 0) != 0 || _stopping)
                return;
            if (Interlocked.Exchange(ref _inIdle, 1) != 0)
                return;
            try { _handler.OnIdle(); }
            catch (Exception e) { Logging.Log.LogError(e); }
            finally { Interlocked.Exchange(ref _inIdle, 0); }
        }

        sealed class Connection : ISimpleConnection
        {
            private readonly Stream _stream;

            public Connection(Stream stream, byte[] request)
            {
                _stream = stream;
                RequestStream = new MemoryStream(request, false);
            }

            public Stream RequestStream { get; private set; }

            public bool Answered { get; private set; }

            public void Send(byte[] response)
            {
                Framing.WriteFrame(_stream, response);
                Answered = true;
            }
        }
    }
}
