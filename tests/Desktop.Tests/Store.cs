using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Soldevio.DbServer15;
using Xunit;

// As in the other parts' tests: one store for the run, and Mono crashed loading 005's references
// from two test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Desktop.Tests
{
    /// <summary>
    /// One data store folder and one DbServer15 folder for the whole run, named to the kernel
    /// through its environment settings before any kernel class reads them.
    /// </summary>
    static class Store
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "desktop_tests_" + Guid.NewGuid().ToString("N"));

        public static void Init()
        {
            Environment.SetEnvironmentVariable("SOLDEVIO_SOLDEVIOCONNECTIONSTRING", Path.Combine(Root, "Data"));
            Environment.SetEnvironmentVariable("SOLDEVIO_SOLDEVIOEDCONNECTIONSTRING", Path.Combine(Root, "Data"));
            Environment.SetEnvironmentVariable("SOLDEVIO_DBS14PATH", Path.Combine(Root, "Dbs14"));
            Environment.SetEnvironmentVariable("SOLDEVIO_LOGSPATH", Path.Combine(Root, "Logs"));
            Directory.CreateDirectory(Path.Combine(Root, "Data"));
        }
    }

    /// <summary>DbServer15 as its console host starts it, on a free loopback port.</summary>
    sealed class RunningServer : IDisposable
    {
        readonly DbServerImpl server = new DbServerImpl();
        readonly int port = FreePort();

        public RunningServer()
        {
            Store.Init();
            var settings = typeof(DbServerImpl).Assembly.GetType("Soldevio.DbServer15.Properties.Settings");
            ((System.Configuration.SettingsBase)settings.GetProperty("Default").GetValue(null, null))["ServicePort"] = port;
            server.Start();
        }

        public string ConnectionString { get { return "Server=127.0.0.1;Port=" + port; } }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int p = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return p;
        }

        public void Dispose() { server.Stop(); }
    }
}
