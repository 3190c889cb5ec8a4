// Stand-in for the kernel's Soldevio.Logging.Logger: the product's log facade. An entry becomes an
// EnterpriseLibrary LogEntry handed to every trace listener configured in the program's
// <system.diagnostics><trace><listeners> (e.g. Soldevio.Logging.SingleFileTraceListener).
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Soldevio.Logging
{
    public static class Logger
    {
        private static readonly object _lock = new object();

        public static void Write(string message, string category, int priority, int eventId, TraceEventType severity)
        {
            Write(new LogEntry(message, category, priority, eventId, severity));
        }

        public static void Write(LogEntry entry)
        {
            var cache = new TraceEventCache();
            foreach (TraceListener listener in Trace.Listeners)
            {
                if (listener.Filter != null && !listener.Filter.ShouldTrace(cache, entry.Category, entry.Severity, entry.EventId, null, null, entry, null))
                    continue;
                if (listener.IsThreadSafe)
                    listener.TraceData(cache, entry.Category, entry.Severity, entry.EventId, entry);
                else
                    lock (_lock) listener.TraceData(cache, entry.Category, entry.Severity, entry.EventId, entry);
                if (Trace.AutoFlush) listener.Flush();
            }
        }
    }
}
