/*
 * Starts the database server in two ways and checks that it answers, then shuts down. In the first
 * test it starts through the assembly's entry point with "run" and is stopped by Enter on a
 * replaced Console.In. In the second it starts and stops through the service's OnStart and OnStop
 * methods, called by reflection. The static Server class gives each run a free loopback port and a
 * new instance name in the shared default settings. It also retries the first client call while
 * the server is still starting. Parallel tests are switched off for the assembly because they
 * share those settings, Console.In and the log file.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Soldevio.Data.DbsClient;
using Soldevio.DbServer15;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DbServer15.Tests
{
    public class ServerTests
    {
        [Fact]
        public void ConsoleStart_ServesUntilEnterAndLogs()
        {
            var settings = Server.Configure();
            var stdin = new EnterReader();
            Console.SetIn(stdin);
            // Main blocks on Console.In, so it runs on its own thread. The string array is wrapped
            // in an object[] because Invoke takes the whole parameter list.
            var main = new Thread(() => typeof(DbServerImpl).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "run" } }));
            main.Start();
            var provider = new ApplicationProvider(Server.ConnectionString(settings.ServicePort));
            // The call fails until the server listens, and Retry absorbs those failures. The new,
            // empty store is expected to report no waiting documents.
            Assert.False(Server.Retry(() => provider.soldevio_HasWaitUserDocuments()));
            Assert.True(main.IsAlive);

            // Setting the event releases ReadLine so Main can return; Join allows it 10 s.
            stdin.Enter.Set();
            Assert.True(main.Join(10000));
            Assert.True(Directory.Exists(Path.Combine(Soldevio.Configuration.ConfigurationManager.Dbs14Path, "Databases")));
            // After shutdown nothing listens on the port, so a new call must fail at the socket
            // level.
            Assert.Throws<SocketException>(() => provider.soldevio_HasWaitUserDocuments());
            string log = File.ReadAllText(Path.Combine(Soldevio.Configuration.ConfigurationManager.LogsPath, "tests.log"));
            Assert.Contains(string.Format("TcpServer2 started on {0} port with", settings.ServicePort), log);
            Assert.Contains("----------------------------------------" + Environment.NewLine + "Timestamp:", log);
            Assert.Contains("TcpServer2 stopped.", log);
        }

        [Fact]
        public void ServiceMode_StartsWithPartnerAndStops()
        {
            var settings = Server.Configure();
            // The test checks only the replicator's start and stop log lines for this partner.
            // finally restores an empty partner so later tests run without one.
            settings["Partner"] = "127.0.0.1:1";
            try
            {
                var service = new DbsService();
                Invoke(service, "OnStart", new object[] { new string[0] });
                var provider = new ApplicationProvider(Server.ConnectionString(settings.ServicePort));
                Assert.False(Server.Retry(() => provider.soldevio_HasWaitUserDocuments()));
                Invoke(service, "OnStop", new object[0]);
                Assert.Throws<SocketException>(() => provider.soldevio_HasWaitUserDocuments());
                string log = File.ReadAllText(Path.Combine(Soldevio.Configuration.ConfigurationManager.LogsPath, "tests.log"));
                Assert.Contains("Replicator started with: 127.0.0.1:1", log);
                Assert.Contains("Replicator stopped.", log);
            }
            finally { settings["Partner"] = ""; }
        }

        static void Invoke(ServiceBase service, string method, object[] args)
        {
            // OnStart and OnStop are protected members of ServiceBase, hence the non-public
            // instance lookup.
            typeof(DbsService).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
        }

        /// <summary>Console.In for Program.Main: ReadLine returns when Enter is set.</summary>
        sealed class EnterReader : TextReader
        {
            /// <summary>
            /// Starts unset, so ReadLine blocks until the test calls Set. After that the event
            /// stays set and every further ReadLine returns an empty line at once.
            /// </summary>
            public readonly ManualResetEvent Enter = new ManualResetEvent(false);
            public override string ReadLine() { Enter.WaitOne(); return ""; }
        }
    }

    /// <summary>DbServer15's settings for a run: a free loopback port and a store of its own.</summary>
    static class Server
    {
        public static Soldevio.DbServer15.Properties.Settings Configure()
        {
            var settings = Soldevio.DbServer15.Properties.Settings.Default;
            // Port 0 lets the OS pick a free port. The port is read back and the listener stopped
            // so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            settings["ServicePort"] = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // A new instance name per call keeps each run's databases apart from those of earlier
            // runs.
            settings["DbsInstanceName"] = "Test" + Guid.NewGuid().ToString("N");
            return settings;
        }

        public static string ConnectionString(int port) { return "Server=127.0.0.1;Port=" + port; }

        /// <summary>Retries a failing call for up to 5 s (a server still starting).</summary>
        public static T Retry<T>(Func<T> call)
        {
            // Attempts with i from 0 to 49 swallow the exception and sleep 100 ms. At i = 50 the
            // filter no longer matches, so that exception reaches the caller, about 5 s after the
            // first try.
            for (int i = 0; ; i++)
            {
                try { return call(); }
                catch (Exception) when (i < 50) { }
                Thread.Sleep(100);
            }
        }
    }
}
