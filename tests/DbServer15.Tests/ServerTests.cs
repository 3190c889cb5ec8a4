using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Soldevio.Data.DbsClient;
using Soldevio.DbServer15;
using Xunit;

namespace DbServer15.Tests
{
    public class ServerTests
    {
        [Fact]
        public void ConsoleStart_ServesRequests()
        {
            using (var server = new RunningServer())
            {
                var provider = new ApplicationProvider(server.ConnectionString);
                Assert.False(provider.soldevio_HasWaitUserDocuments());
            }
        }
    }

    /// <summary>DbServerImpl started as the console host starts it, on a free loopback port.</summary>
    sealed class RunningServer : IDisposable
    {
        public readonly DbServerImpl Server = new DbServerImpl();
        public readonly int Port = FreePort();

        public RunningServer()
        {
            Soldevio.DbServer15.Properties.Settings.Default["ServicePort"] = Port;
            Server.Start();
        }

        public string ConnectionString { get { return "Server=127.0.0.1;Port=" + Port; } }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() { Server.Stop(); }
    }
}
