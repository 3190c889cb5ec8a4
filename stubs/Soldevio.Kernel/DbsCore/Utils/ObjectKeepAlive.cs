// Stand-in for the kernel's Soldevio.DbsCore.Utils.ObjectKeepAlive (the external object cache of
// the DBS). Not rebuilt: it keeps the size limit it was started with until stopped.
namespace Soldevio.DbsCore.Utils
{
    public static class ObjectKeepAlive
    {
        private static int _limitMB;

        public static void StartExternal(int limitMB)
        {
            _limitMB = limitMB;
        }

        public static void StopExternal()
        {
            _limitMB = 0;
        }
    }
}
