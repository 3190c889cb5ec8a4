// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners.CustomTraceListener
// (EnterpriseLibrary, not served by a package registry): the base of a custom trace listener,
// with the formatter it writes LogEntry objects with. Configured through System.Diagnostics, a
// listener may only carry the attributes it lists: those of the product's listeners (filename,
// appName, attempts).
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public abstract class CustomTraceListener : TraceListener
    {
        public ILogFormatter Formatter { get; set; }

        protected override string[] GetSupportedAttributes()
        {
            return new[] { "filename", "appName", "attempts" };
        }
    }
}
