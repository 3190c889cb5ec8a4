// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Formatters.ILogFormatter
// (EnterpriseLibrary, not served by a package registry).
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public interface ILogFormatter
    {
        string Format(LogEntry log);
    }
}
