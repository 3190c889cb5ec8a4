using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Soldevio.Data.DbsClient;
using Soldevio.DbServer15;
using Soldevio.DbsCore.Data;
using Soldevio.DbsCore.Net;
using Soldevio.DbsCore.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DbServer15.Tests
{
    public class ServerTests
    {
        const string App = "Soldevio.Desktop";

        [Fact]
        public void ConsoleStart_ServesUntilEnterAndLogs()
        {
            var settings = Server.Configure();
            var stdin = new EnterReader();
            Console.SetIn(stdin);
            var main = new Thread(() => typeof(DbServerImpl).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "run" } }));
            main.Start();
            var provider = new ApplicationProvider(Server.ConnectionString(settings.ServicePort));
            Assert.False(Server.Retry(() => provider.soldevio_HasWaitUserDocuments()));
            Assert.True(main.IsAlive);

            stdin.Enter.Set();
            Assert.True(main.Join(10000));
            Assert.True(Directory.Exists(Path.Combine(Soldevio.Configuration.ConfigurationManager.Dbs14Path, "Databases")));
            Assert.Throws<SocketException>(() => provider.soldevio_HasWaitUserDocuments());
            string log = File.ReadAllText(Path.Combine(Soldevio.Configuration.ConfigurationManager.LogsPath, "tests.log"));
            Assert.Contains(string.Format("TcpServer2 started on {0} port with", settings.ServicePort), log);
            Assert.Contains("----------------------------------------" + Environment.NewLine + "Timestamp:", log);
            Assert.Contains("TcpServer2 stopped.", log);
        }

        [Fact]
        public void UserDocument_AddUploadReadBackUpdateDelete()
        {
            using (var server = new Server())
            {
                var provider = new ApplicationProvider(server.ConnectionString());
                Guid id = Guid.NewGuid(), user = Guid.NewGuid(), topic = Guid.NewGuid();
                var source = provider.UploadFile("data", "a.txt", Stream("source text"), true);
                provider.soldevio_AddUserDocument(App, id, user, "a.txt\nb.txt", 0x20001, topic, DateTime.UtcNow, 7, source, new byte[] { 1, 2 });

                var row = provider.soldevio_GetUserDocuments(App, user).Single();
                Assert.Equal(id, row[0].Guid());
                Assert.Equal("a.txt\nb.txt", row[1].String());
                Assert.Equal(0x20001, row[2].Int32());
                Assert.Equal(topic, row[3].Guid());
                Assert.Equal(0, row[4].Byte());
                Assert.Equal(7, row[7].Int16());
                Assert.Null(row[9].String());
                Assert.Equal(source, row[10].Guid());
                Assert.Equal(Guid.Empty, row[11].Guid());
                Assert.Equal("source text", Read(provider.DownloadFile(source)));

                var task = provider.soldevio_GetUserDocument2(id, null).Single();
                Assert.Equal(new byte[] { 1, 2 }, task[4].ByteArray());
                Assert.Equal("a.txt\nb.txt", task[6].String());

                provider.soldevio_UpdateUserDocumentPercent(id, 40);
                provider.soldevio_UpdateUserDocumentDirection(id, 0x10002);
                provider.soldevio_UpdateUserDocumentState(id, 4, null, "failed");
                row = provider.soldevio_GetUserDocument(id).Single();
                Assert.Equal(40, row[5].Byte());
                Assert.Equal(0x10002, row[2].Int32());
                Assert.Equal(4, provider.soldevio_GetUserDocumentState(id).Single()[0].Byte());
                Assert.Equal("failed", row[9].String());
                Assert.False(row[14].Boolean());
                Assert.True(row[15].Boolean());

                var target = provider.UploadFile("data", "b.txt", Stream("target"), true);
                provider.soldevio_UpdateUserDocumentTargetAndTmxData(id, 3, DateTime.UtcNow, target, null, null);
                var all = provider.soldevio_GetAllDocuments(App, user, new byte[] { 3 }).Single();
                Assert.Equal(target, all[11].Guid());
                Assert.Equal(user, all[13].Guid());
                Assert.Equal(17L, all[14].Int64());
                Assert.Equal(17L, provider.soldevio_GetUserDocsFilesTotalSize(user));

                provider.soldevio_DeleteUserDocument(id);
                Assert.Empty(provider.soldevio_GetUserDocument(id));
                Assert.Throws<InvalidOperationException>(() => provider.DownloadFile(target));
            }
        }

        [Fact]
        public void GetAllUserDocuments_PagesNewestFirstWithTotal()
        {
            using (var server = new Server())
            {
                var provider = new ApplicationProvider(server.ConnectionString());
                Guid user = Guid.NewGuid(), other = Guid.NewGuid();
                var ids = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
                for (int i = 0; i < ids.Length; i++)
                    provider.soldevio_AddUserDocument(App, ids[i], i == 2 ? other : user, "d" + i, 1, Guid.Empty, DateTime.UtcNow.AddMinutes(i), 1, Guid.Empty, null);
                provider.soldevio_AddUserDocument("Other", Guid.NewGuid(), user, "x", 1, Guid.Empty, DateTime.UtcNow, 1, Guid.Empty, null);

                int total;
                var page = provider.soldevio_GetAllUserDocuments(App, user, 0, 1, out total);
                Assert.Equal(2, total);
                Assert.Equal(ids[1], page.Single()[0].Guid());
                page = provider.soldevio_GetAllUserDocuments(App, Guid.Empty, 1, 2, out total);
                Assert.Equal(3, total);
                Assert.Equal(ids[0], page.Single()[0].Guid());

                provider.soldevio_DeleteAllUserDocuments(App, user);
                Assert.Single(provider.soldevio_GetAllUserDocuments(App, Guid.Empty, 0, 10, out total));
                provider.soldevio_DeleteAllUserDocuments(App);
                Assert.Empty(provider.soldevio_GetAllUserDocuments(App, Guid.Empty, 0, 10, out total));
                Assert.Single(provider.soldevio_GetUserDocuments("Other", user));
            }
        }

        [Fact]
        public void WaitQueue_TakesOldestWaitingDocumentOnce()
        {
            using (var server = new Server())
            {
                var provider = new ApplicationProvider(server.ConnectionString());
                Guid first = Guid.NewGuid(), second = Guid.NewGuid();
                provider.soldevio_AddUserDocument(App, second, Guid.NewGuid(), "2", 1, Guid.Empty, DateTime.UtcNow, 1, Guid.Empty, null);
                provider.soldevio_AddUserDocument(App, first, Guid.NewGuid(), "1", 1, Guid.Empty, DateTime.UtcNow.AddHours(-1), 1, Guid.Empty, null);
                Assert.True(provider.soldevio_HasWaitUserDocuments());

                Assert.Equal(first, provider.soldevio_GetWaitUserDocument(false));
                Assert.Equal(1, provider.soldevio_GetUserDocument2(first, 1).Single()[5].Int32());
                Assert.Empty(provider.soldevio_GetUserDocument2(first, 0));
                Assert.Equal(second, provider.soldevio_GetWaitUserDocument(false));
                Assert.Equal(Guid.Empty, provider.soldevio_GetWaitUserDocument(false));
                Assert.Equal(Guid.Empty, provider.soldevio_GetWaitUserDocument(true));
                Assert.False(provider.soldevio_HasWaitUserDocuments());

                provider.soldevio_SetUserDocumentWaitState(first);
                Assert.Equal(first, provider.soldevio_GetWaitUserDocument(false));
                Assert.Equal(2, provider.soldevio_GetUserDocument2(first, null).Single()[5].Int32());
            }
        }

        [Fact]
        public void DeleteExpiredDocuments_RemovesOnlyExpired()
        {
            using (var server = new Server())
            {
                var provider = new ApplicationProvider(server.ConnectionString());
                Guid expired = Guid.NewGuid(), later = Guid.NewGuid(), kept = Guid.NewGuid();
                foreach (var id in new[] { expired, later, kept })
                    provider.soldevio_AddUserDocument(App, id, Guid.Empty, "d", 1, Guid.Empty, DateTime.UtcNow, 1, Guid.Empty, null);
                provider.soldevio_AddDocumentExpiration(expired, DateTime.Now.AddMinutes(-1));
                provider.soldevio_AddDocumentExpiration(later, DateTime.Now.AddDays(1));

                provider.soldevio_DeleteExpiredDocuments(DateTime.Now);
                Assert.Empty(provider.soldevio_GetUserDocument(expired));
                Assert.Single(provider.soldevio_GetUserDocument(later));
                Assert.Single(provider.soldevio_GetUserDocument(kept));
            }
        }

        [Fact]
        public void Errors_UnknownCommandAndBadRequestsAreAnswered()
        {
            using (var server = new Server())
            {
                var answer = Server.Send(server.Port, new Dictionary<string, Variant> { { "@command", "soldevio_NoSuchCommand" } });
                Assert.Contains("Unknown command 'soldevio_NoSuchCommand'", answer["@error"].String());

                answer = Server.Send(server.Port, new Dictionary<string, Variant> { { "@command", "soldevio_GetUserDocument" } });
                Assert.Contains("Missing parameter 'id'", answer["@error"].String());

                var provider = new ApplicationProvider(server.ConnectionString());
                Guid id = Guid.NewGuid();
                provider.soldevio_AddUserDocument(App, id, Guid.Empty, "d", 1, Guid.Empty, DateTime.UtcNow, 1, Guid.Empty, null);
                Assert.Throws<InvalidOperationException>(() => provider.soldevio_AddUserDocument(App, id, Guid.Empty, "d", 1, Guid.Empty, DateTime.UtcNow, 1, Guid.Empty, null));
                Assert.Throws<InvalidOperationException>(() => provider.DownloadFile(Guid.NewGuid()));
                Assert.True(provider.soldevio_HasWaitUserDocuments());
            }
        }

        [Fact]
        public void Store_IdleTickWritesItAndRestartPreloadsIt()
        {
            var settings = Server.Configure();
            Guid id = Guid.NewGuid();
            using (var server = new Server(settings))
            {
                var provider = new ApplicationProvider(server.ConnectionString());
                provider.soldevio_AddUserDocument(App, id, Guid.Empty, "kept", 1, Guid.Empty, DateTime.UtcNow, 1, provider.UploadFile("data", "f", Stream("file"), true), null);
                string table = Path.Combine(Soldevio.Configuration.ConfigurationManager.Dbs14Path, "Databases", settings.DbsInstanceName, "UserDocuments.xml");
                Assert.True(Server.WaitUntil(() => File.Exists(table) && File.ReadAllText(table).Contains(id.ToString())));
            }
            using (var server = new Server(settings))
            {
                var row = new ApplicationProvider(server.ConnectionString()).soldevio_GetUserDocument(id).Single();
                Assert.Equal("kept", row[1].String());
                Assert.Equal("file", Read(new ApplicationProvider(server.ConnectionString()).DownloadFile(row[10].Guid())));
            }
        }

        [Fact]
        public void ServiceMode_StartsWithPartnerAndStops()
        {
            var settings = Server.Configure();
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
            typeof(DbsService).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
        }

        static Stream Stream(string text) { return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)) { Position = 3 }; }

        static string Read(Stream stream) { using (var reader = new StreamReader(stream)) return reader.ReadToEnd(); }

        /// <summary>Console.In for Program.Main: ReadLine returns when Enter is set.</summary>
        sealed class EnterReader : TextReader
        {
            public readonly ManualResetEvent Enter = new ManualResetEvent(false);
            public override string ReadLine() { Enter.WaitOne(); return ""; }
        }
    }

    /// <summary>DbServerImpl started as the console host starts it, on a free loopback port with a store of its own.</summary>
    sealed class Server : IDisposable
    {
        public readonly DbServerImpl Impl = new DbServerImpl();
        public readonly int Port;

        public Server() : this(Configure()) { }

        public Server(Soldevio.DbServer15.Properties.Settings settings)
        {
            Port = settings.ServicePort;
            Impl.Start();
        }

        public static Soldevio.DbServer15.Properties.Settings Configure()
        {
            var settings = Soldevio.DbServer15.Properties.Settings.Default;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            settings["ServicePort"] = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            settings["DbsInstanceName"] = "Test" + Guid.NewGuid().ToString("N");
            return settings;
        }

        public static string ConnectionString(int port) { return "Server=127.0.0.1;Port=" + port; }

        public string ConnectionString() { return ConnectionString(Port); }

        /// <summary>Sends one raw request in the shared framing and reads the answer.</summary>
        public static Dictionary<string, Variant> Send(int port, Dictionary<string, Variant> request)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            using (var stream = client.GetStream())
            {
                Framing.WriteFrame(stream, DbsSerializers.Parameters.ToArray(request));
                return DbsSerializers.Parameters.ReadFrom(new MemoryStream(Framing.ReadFrame(stream)));
            }
        }

        /// <summary>Retries a failing call for up to 5 s (a server still starting).</summary>
        public static T Retry<T>(Func<T> call)
        {
            for (int i = 0; ; i++)
            {
                try { return call(); }
                catch (Exception) when (i < 50) { }
                Thread.Sleep(100);
            }
        }

        /// <summary>Polls a condition for up to 5 s.</summary>
        public static bool WaitUntil(Func<bool> condition)
        {
            for (int i = 0; i < 50 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        public void Dispose() { Impl.Stop(); }
    }
}
