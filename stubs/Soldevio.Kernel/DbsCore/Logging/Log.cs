// Stand-in for the kernel's Soldevio.DbsCore.Logging.Log: the DBS log. Entries go through the
// product's logger (Soldevio.Logging.Logger) to the trace listeners of the program's config.
using System;
using System.Diagnostics;

namespace Soldevio.DbsCore.Logging
{
    public static class Log
    {
        const string Category = "DbServer";

        public static void Write(string message)
        {
            Soldevio.Logging.Logger.Write(message, Category, 0, 0, TraceEventType.Information);
        }

        public static void LogError(Exception e)
        {
            Soldevio.Logging.Logger.Write(e.ToString(), Category, 1, 1, TraceEventType.Error);
        }
    }
}
