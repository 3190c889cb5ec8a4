using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ActionMan
{
    /// <summary>
    /// The install actions a script's [actions] section may name (ProgramLib.RunActions calls the
    /// method of the line's name with the line's parameters). A failure throws.
    /// </summary>
    public static partial class SetupActions
    {
        /// <summary>
        /// "CheckDiskSpace 500": the disk of RootFolder must have 500 MB free.
        /// </summary>
        public static void CheckDiskSpace(Dictionary<string, string> prms)
        {
            long needed = long.Parse(Parameters.GetSingle(prms));
            string disk = Path.GetPathRoot(Path.GetFullPath(ProgramLib.RootFolder));
            long available = new DriveInfo(disk).AvailableFreeSpace / (1024 * 1024);
            if (available < needed)
            {
                throw new NotEnoughDiskSpaceException(disk, available, needed);
            }
        }

        /// <summary>
        /// "CheckOs 6.1;6.2;10.0": the system's version must begin with one of the listed ones.
        /// </summary>
        public static void CheckOs(Dictionary<string, string> prms)
        {
            string[] versions = Parameters.GetSingle(prms).Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string current = Environment.OSVersion.Version.ToString() + ".";
            if (!versions.Any(v => current.StartsWith(v + ".")))
            {
                throw new InvalidOsException(versions);
            }
        }

        /// <summary>
        /// "CheckNotRunning PTA2;Soldevio.Desktop": none of the named programs may be running.
        /// </summary>
        public static void CheckNotRunning(Dictionary<string, string> prms)
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (string program in Parameters.GetSingle(prms).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Process.GetProcessesByName(program.Trim()).Any(p => p.Id != self))
                {
                    throw new MultipleInstancesException(program.Trim());
                }
            }
        }

        /// <summary>
        /// "CopyFiles from=bin to=." copies a folder (relative to the script's) into RootFolder
        /// (to= relative to it, default RootFolder itself).
        /// </summary>
        public static void CopyFiles(Dictionary<string, string> prms)
        {
            string from = Path.Combine(Path.GetDirectoryName(Program.ActionsFile), Parameters.GetOptional(prms, "from", Parameters.GetSingle(prms)));
            string to = Path.Combine(ProgramLib.RootFolder, Parameters.GetOptional(prms, "to", ""));
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar, '\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
                ProgramLib.TraceLine("Copied " + target);
            }
        }

        /// <summary>
        /// "AddWebApplication name=Soldevio path=Web": an IIS application and its pool of that
        /// name for the folder (relative to RootFolder).
        /// </summary>
        public static void AddWebApplication(Dictionary<string, string> prms)
        {
            string name = Parameters.GetOptional(prms, "name", Parameters.GetSingle(prms));
            string path = Path.Combine(ProgramLib.RootFolder, Parameters.GetOptional(prms, "path", ""));
            IISmanager.AddWebApplication(name, path, false);
        }

        /// <summary>
        /// "SetWebAuthMode name=Soldevio anonymous=true windows=false".
        /// </summary>
        public static void SetWebAuthMode(Dictionary<string, string> prms)
        {
            if (!IISmanager.Init())
            {
                throw new Exception(IISmanager.MessageInitError);
            }
            List<IISmanager.AuthMode> modes = new List<IISmanager.AuthMode>();
            List<bool> values = new List<bool>();
            foreach (IISmanager.AuthMode mode in Enum.GetValues(typeof(IISmanager.AuthMode)))
            {
                string value = Parameters.GetOptional(prms, mode.ToString(), null);
                if (value != null)
                {
                    modes.Add(mode);
                    values.Add(bool.Parse(value));
                }
            }
            if (!IISmanager.SetAuthMode(Parameters.GetOptional(prms, "name", null), modes.ToArray(), values.ToArray()))
            {
                throw new Exception("Cannot set the authentication of the web application.");
            }
        }

        /// <summary>
        /// "RemoveWebApplication name=Soldevio": the IIS application and its pool.
        /// </summary>
        public static void RemoveWebApplication(Dictionary<string, string> prms)
        {
            string name = Parameters.GetOptional(prms, "name", Parameters.GetSingle(prms));
            if (!IISmanager.Init())
            {
                throw new Exception(IISmanager.MessageInitError);
            }
            if (!IISmanager.DeleteApp(name) || !IISmanager.DeleteAppPool(name))
            {
                throw new Exception("Cannot remove the web application " + name);
            }
        }
    }
}
