using System.Diagnostics;
using System.IO;

namespace System
{
    /// <summary>
    /// The setup wizard's helpers (002 and 005 keep their own System.Support).
    /// </summary>
    static class Support
    {
        /// <summary>
        /// True for a non-empty path of printable ASCII characters only.
        /// </summary>
        public static bool IsValidAsciiPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            foreach (char c in path)
            {
                if (c < 0x20 || c > 0x7E)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts the installed program as a plain process of the user, not through the shell,
        /// in its own folder.
        /// </summary>
        public static Process StartProcessNoPrivilege(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo(path);
            info.UseShellExecute = false;
            info.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(path));
            return Process.Start(info);
        }
    }
}
