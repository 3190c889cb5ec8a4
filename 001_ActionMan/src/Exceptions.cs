using System;

namespace ActionMan
{
    /// <summary>
    /// Thrown by SetupActions.CheckDiskSpace. Sizes are in megabytes.
    /// </summary>
    public class NotEnoughDiskSpaceException : Exception
    {
        public string Disk { get; private set; }
        public long Available { get; private set; }
        public long Needed { get; private set; }

        public NotEnoughDiskSpaceException(string disk, long available, long needed)
            : base(string.Format("Not enough disk space on {0}: {1} MB available, {2} MB needed", disk, available, needed))
        {
            Disk = disk;
            Available = available;
            Needed = needed;
        }
    }

    /// <summary>
    /// Thrown by SetupActions.CheckOs. OsVersions are the versions the script allows.
    /// </summary>
    public class InvalidOsException : Exception
    {
        public string[] OsVersions { get; private set; }

        public InvalidOsException(string[] osVersions)
            : base("Unsupported operating system " + Environment.OSVersion.VersionString)
        {
            OsVersions = osVersions;
        }
    }

    /// <summary>
    /// Thrown by SetupActions.CheckNotRunning while the named program runs.
    /// </summary>
    public class MultipleInstancesException : Exception
    {
        public string Program { get; private set; }

        public MultipleInstancesException(string program)
            : base("The program is running: " + program)
        {
            Program = program;
        }
    }
}
