/*
 * Hosts the database server process: it picks a TCP server by platform, prepares the databases
 * folder, optionally starts replication against a partner, then starts the external object cache
 * and the listener, and tears them down in reverse order. Incoming connections come back through
 * IDbsRequestHandler, where each request body is read as a parameter dictionary and handed to
 * DataBase for dispatch. The constructor must run before Start, because Start decides which server
 * to build from whether _server was set, and Stop relies on the same field.
 */
using System;
using System.Collections.Generic;
using Math = System.Math;
using System.Threading.Tasks;
using Soldevio.DbsCore.Databases;
using Soldevio.DbsCore.Data;
using Soldevio.DbsCore.Net;
using Soldevio.DbsCore.Serialization;
using Soldevio.DbsCore.Utils;

namespace Soldevio.DbServer15
{
    public class DbServerImpl : IDbsRequestHandler
    {
        /// <summary>
        /// Set only on non-Windows platforms; on Windows it stays null, and that null is the switch
        /// Start and Stop use to pick CompletionTcpServer instead.
        /// </summary>
        private TcpServer2 _server;
        /// <summary>
        /// Created in Start only when _server is null; Stop disposes it on that same path.
        /// </summary>
        private CompletionTcpServer _winServer;

        public DbServerImpl()
        {
            // On Windows neither server is built here; Start creates the CompletionTcpServer
            // later.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                _winServer = null;
                // Worker count is the processor count capped at 63, e.g. 8 cores give 8 workers
                // and 128 cores give 63.
                _server = new TcpServer2(this, Math.Min(Environment.ProcessorCount, 63));
            }
            // An empty setting leaves DataBase.DbsInstanceName at whatever value it already holds.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.DbsInstanceName))
            {
                DataBase.DbsInstanceName = Properties.Settings.Default.DbsInstanceName;
            }
        }

        // any Start() code must exit after some short time
        public void Start()
        {
            try
            {
                // The Databases folder under Dbs14Path is created before anything listens; a
                // failure here is logged and rethrown, so Start stops before the cache or server
                // starts.
                string dir = System.IO.Path.Combine(Soldevio.Configuration.ConfigurationManager.Dbs14Path, "Databases");
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
            }
            catch (Exception e) { DbsCore.Logging.Log.LogError(e); throw; }
            
            if (!String.IsNullOrEmpty(Properties.Settings.Default.Partner))
            {
                // With a partner configured, the whole startup runs on a long-running task so
                // Start returns at once, keeping to the short-exit rule above; the replicator is
                // started before the cache and listener.
                Task.Factory.StartNew(() =>
                                          {
                                            // Errors inside the task are logged and swallowed, so
                                            // Start's caller never sees them even if the listener
                                            // was never started.
                                            try
                                            {
                                              DbsCore.Net.Replicator.Start(Properties.Settings.Default.Partner);
                                              DbsCore.Logging.Log.Write(string.Format("Replicator started with: {0}", Properties.Settings.Default.Partner));
                                              // A CacheLimit of zero or less leaves the external
                                              // cache off; the value is logged as megabytes.
                                              if (Properties.Settings.Default.CacheLimit > 0)
                                              {
                                                  ObjectKeepAlive.StartExternal(Properties.Settings.Default.CacheLimit);
                                                  DbsCore.Logging.Log.Write(string.Format("External cache started with {0} MB limit.", Properties.Settings.Default.CacheLimit));
                                              }
                                              if (_server == null)
                                              {
                                                  _winServer = new CompletionTcpServer(Environment.ProcessorCount + 1, Properties.Settings.Default.ServicePort, this);
                                              }
                                              else
                                              {
                                                  _server.Start(Properties.Settings.Default.ServicePort);
                                                  DbsCore.Logging.Log.Write(string.Format("TcpServer2 started on {0} port with {1} workers.", Properties.Settings.Default.ServicePort, _server.WorkersCount));
                                              }
                                              // Preloading is started last, after the listener is
                                              // up.
                                              DataBase.PreloadAsync();
                                            }
                                            catch (Exception e) { DbsCore.Logging.Log.LogError(e); }
                                          }, TaskCreationOptions.LongRunning);
            }
            else
            {
                // Without a partner the same steps run synchronously on the calling thread, minus
                // the replicator.
                if (Properties.Settings.Default.CacheLimit > 0)
                {
                    ObjectKeepAlive.StartExternal(Properties.Settings.Default.CacheLimit);
                    DbsCore.Logging.Log.Write(string.Format("External cache started with {0} MB limit.", Properties.Settings.Default.CacheLimit));
                }
                if (_server == null)
                {
                    _winServer = new CompletionTcpServer(Environment.ProcessorCount + 1, Properties.Settings.Default.ServicePort, this);
                }
                else
                {
                    _server.Start(Properties.Settings.Default.ServicePort);
                    DbsCore.Logging.Log.Write(string.Format("TcpServer2 started on {0} port with {1} workers.", Properties.Settings.Default.ServicePort, _server.WorkersCount));
                }
                DataBase.PreloadAsync();
            }
        }        
            
        public void Stop()
        {
            // Stop runs in the reverse order of Start: replicator, then listener, then cache and
            // databases; each step has its own try so one failure does not skip the rest.
            try
            {
                // The log line is written only when Replicator.Stop reports true.
                if (Replicator.Stop())
                {
                    DbsCore.Logging.Log.Write("Replicator stopped.");
                }
            }
            catch { }
            try
            {
                DbsCore.Logging.Log.Write("TcpServer2 stopping...");
                // The null check mirrors the constructor: on Windows the completion server is
                // disposed, elsewhere TcpServer2 is stopped.
                if (_server == null) _winServer.Dispose();
                else _server.Stop();
            }
            catch { }
            try
            {
                ObjectKeepAlive.StopExternal();
                // Databases are cleared only after the listener has been stopped.
                DataBase.Clear();
            }
            catch (Exception ex) { DbsCore.Logging.Log.LogError(ex); }
            DbsCore.Logging.Log.Write("TcpServer2 stopped.");
        }

        public void ProcessRequest(ISimpleConnection connection)
        {
            // The request stream is decoded into a name-to-Variant parameter map, and
            // DispathCommand receives both that map and the connection itself.
            Dictionary<string, Variant> parameters = DbsSerializers.Parameters.ReadFrom(connection.RequestStream);

            DataBase.DispathCommand(parameters, connection);
        }

        public void OnIdle()
        {
            // Idle callbacks from the server are forwarded unchanged to DataBase.
            DataBase.OnIdle();
        }
    }
}
