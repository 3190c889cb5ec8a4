// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry (EnterpriseLibrary, not
// served by a package registry): one log message with its category, priority, event id,
// severity and where and when it was written.
using System;
using System.Diagnostics;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            TimeStamp = DateTime.UtcNow;
            MachineName = Environment.MachineName;
            // The process id is appended to ProcessName in parentheses here, whereas
            // EnterpriseLibrary's LogEntry keeps the id in a separate ProcessId property.
            using (var process = Process.GetCurrentProcess())
                ProcessName = process.ProcessName + " (" + process.Id + ")";
        }

        public LogEntry(string message, string category, int priority, int eventId, TraceEventType severity)
            : this()
        {
            Message = message;
            Category = category;
            Priority = priority;
            EventId = eventId;
            Severity = severity;
        }

        public string Message { get; set; }
        public string Category { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public DateTime TimeStamp { get; set; }
        public string MachineName { get; set; }
        public string ProcessName { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Timestamp: " + TimeStamp.ToString("u"));
            sb.AppendLine("Message: " + Message);
            sb.AppendLine("Category: " + Category);
            sb.AppendLine("Priority: " + Priority);
            sb.AppendLine("EventId: " + EventId);
            sb.AppendLine("Severity: " + Severity);
            sb.AppendLine("Machine: " + MachineName);
            sb.Append("Process: " + ProcessName);
            return sb.ToString();
        }
    }
}
