/*
 * Enterprise Library trace listener that appends every message to one log file, framed by dashed
 * separator lines. The file path is resolved once per instance from the listener's filename and
 * appName attributes, the configured logs folder and the APP_POOL_ID environment variable. When
 * the file is locked by another writer, writes are retried up to the attempts attribute (default
 * 10), with a 20 ms sleep between tries. TraceData and Write both funnel into WriteLine.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Soldevio.Configuration;
using Soldevio.Logging;

namespace Soldevio.Logging
{
    public class SingleFileTraceListener : CustomTraceListener
    {
        private string logFileName = "";
        /// <summary>
        /// Double-checked lock: the path is built once, then read without locking. A rooted
        /// filename is used as is; otherwise the file goes under ConfigurationManager.LogsPath,
        /// e.g. appName Web with APP_POOL_ID Pool1 gives LogsPath\Web\Pool1.log, appName Web alone
        /// gives LogsPath\Web.log, and nothing set gives LogsPath\trace.log.
        /// </summary>
        private string LogFileName
        {
            get
            {
                if (string.IsNullOrEmpty(logFileName))
                {
                    lock (this)
                    {
                        if (string.IsNullOrEmpty(logFileName))
                        {
                            string fileName = Attributes.ContainsKey("filename") ? Attributes["filename"] : "";

                            if (!string.IsNullOrEmpty(fileName) && Path.IsPathRooted(fileName))
                                return logFileName = fileName;

                            string path = ConfigurationManager.LogsPath;
                            string appName = Attributes.ContainsKey("appName") ? Attributes["appName"] : "";

                            string poolID = System.Environment.GetEnvironmentVariable("APP_POOL_ID", EnvironmentVariableTarget.Process);
                            if (!string.IsNullOrEmpty(appName))
                            {
                                if (!string.IsNullOrEmpty(poolID))
                                {
                                    // The subfolder named after appName is created only on this
                                    // branch and the relative-filename branch below; the
                                    // appName-only branch writes directly into the logs folder.
                                    path = Path.Combine(path, appName);
                                    if (!Directory.Exists(path))
                                        Directory.CreateDirectory(path);

                                    logFileName = Path.Combine(path, poolID + ".log");
                                }
                                else if (!string.IsNullOrEmpty(fileName))
                                {
                                    path = Path.Combine(path, appName);
                                    if (!Directory.Exists(path))
                                        Directory.CreateDirectory(path);

                                    logFileName = Path.Combine(path, fileName);
                                }
                                else
                                {
                                    logFileName = Path.Combine(path, appName + ".log");
                                }
                            }
                            else if (!string.IsNullOrEmpty(poolID))
                            {
                                // Without appName, the pool id takes precedence over a relative
                                // filename.
                                logFileName = Path.Combine(path, poolID + ".log");
                            }
                            else
                            {
                                logFileName = Path.Combine(path, (string.IsNullOrEmpty(fileName)) ? "trace.log" : fileName);
                            }
                        }
                    }
                }
                return logFileName;
            }
        }

        private int attempts = -1;
        private int Attempts
        {
            get
            {
                // Computed on first read: the stored value is at least 1, so later reads skip this
                // block; a missing, zero or negative attempts attribute gives 10, and non-numeric
                // text makes Int32.Parse throw.
                if (attempts < 1)
                {
                    int i = Attributes.ContainsKey("attempts") ? Int32.Parse(Attributes["attempts"]) : 10;
                    attempts = i > 0 ? i : 10;
                }
                return attempts;
            }
        }

        /// <summary>
        /// Declared thread-safe; concurrent appends that hit a locked file are absorbed by the
        /// retry loop in WriteLine.
        /// </summary>
        public override bool IsThreadSafe
        {
            get { return true; }
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // LogEntry objects go through the configured formatter; anything else, including a
            // LogEntry when no formatter is set, is written via ToString.
            if (data is LogEntry && Formatter != null)
            {
                WriteLine(Formatter.Format(data as LogEntry));
            }
            else { WriteLine(data.ToString()); }
        }

        public override void Write(string message)
        {
            // Write is not a partial write here: each call becomes its own framed block.
            WriteLine(message);
        }

        public override void WriteLine(string message)
        {
            for (int i = 0; i < Attempts; ++i)
            {
                // Only IOException is retried, with a 20 ms pause; after Attempts failures the
                // message is dropped without error, and any other exception escapes to the caller.
                try
                {
                    // Each message is written between two dashed separator lines in a single
                    // append call.
                    File.AppendAllLines(LogFileName, new string[] { "----------------------------------------", message, "----------------------------------------" });
                }
                catch (IOException)
                {
                    //IOException: The process cannot access the file because it is being used by another process
                    Thread.Sleep(20);
                    continue;
                }
                break;
            }
        }
    }
}
