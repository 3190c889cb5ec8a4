// Stand-in for the kernel's Soldevio.DbsCore.Net.CompletionTcpServer, the Windows (I/O completion
// port) DBS listener. Here it serves through TcpServer2: it starts listening when constructed and
// stops when disposed.
using System;

namespace Soldevio.DbsCore.Net
{
    public class CompletionTcpServer : IDisposable
    {
        private readonly TcpServer2 _server;

        public CompletionTcpServer(int workers, int port, IDbsRequestHandler handler)
        {
            _server = new TcpServer2(handler, workers);
            _server.Start(port);
        }

        public void Dispose()
        {
            _server.Stop();
        }
    }
}
