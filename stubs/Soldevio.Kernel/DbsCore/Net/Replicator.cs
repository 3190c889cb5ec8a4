// Stand-in for the kernel's Soldevio.DbsCore.Net.Replicator (replication of the databases to a
// partner server). Not rebuilt: it keeps the partner it was started with and reports whether it
// was running when stopped; nothing is sent anywhere.
namespace Soldevio.DbsCore.Net
{
    public static class Replicator
    {
        private static readonly object _lock = new object();

        private static string _partner;

        public static void Start(string partner)
        {
            lock (_lock) _partner = partner;
        }

        /// <summary>Stops replication; true when it was running.</summary>
        public static bool Stop()
        {
            lock (_lock)
            {
                bool wasRunning = _partner != null;
                _partner = null;
                return wasRunning;
            }
        }
    }
}
