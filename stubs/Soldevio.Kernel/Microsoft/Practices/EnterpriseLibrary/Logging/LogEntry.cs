// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry: one log entry.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
