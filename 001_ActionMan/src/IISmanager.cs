/*
 * Creates and removes IIS web applications and application pools, choosing between two
 * configuration back ends by the IIS major version read from the registry. Init must run first: it
 * fills IISMajorVersion, and every public dispatcher switches on that field. Version 6 goes to the
 * metabase through DirectoryEntry, versions 7 to 10 go to the AppHostAdminLibrary configuration
 * manager, and any other value gets a trace line and a false or empty result. AddWebApplication
 * chains the steps: check existence, allow ASP.NET 4.0, clear old entries, create the directory,
 * create a pool of the same name, then assign it. The private helpers report failures as trace
 * lines and false results, which AddWebApplication turns into exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.DirectoryServices;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using AppHostAdminLibrary;
using System.Security.Cryptography.X509Certificates;


namespace ActionMan
{
    internal static class IISmanager
    {
        public static string MessageInitError = "Cannot find Internet Information Services or unsupported version.";

        // Начало подмены значения переменной SiteId Root
        private static readonly Lazy<uint> SiteId = new Lazy<uint>(delegate { return 1; });
        /// <summary>
        /// ADSI metabase paths used for version 6: the service node, its pool container, and the
        /// root virtual directory of the site chosen by SiteId.
        /// </summary>
        private static readonly string IIS6Root = "IIS://Localhost/W3SVC";
        private static readonly string IIS6PoolsRoot = "IIS://Localhost/W3SVC/AppPools";
        private static readonly string IIS6AppsRoot = String.Format("IIS://Localhost/W3SVC/{0}/Root", SiteId.Value);
        /// <summary>
        /// Configuration path used by the version 7 to 10 code both as the commit path and as the
        /// location for server-level sections; per-application paths append the site name and the
        /// application name to it.
        /// </summary>
        private static readonly string IIS7Root = "MACHINE/WEBROOT/APPHOST";
        // Конец подмены значения переменной SiteId Root

        private static bool IISLoaded = false;
        /// <summary>
        /// Stays -1 until GetIISVersion reads the registry, and while it is -1 every dispatcher
        /// falls into its default branch; Init accepts only 6 through 10.
        /// </summary>
        private static int IISMajorVersion = -1;
        private static int IISMinorVersion = -1;

        /// <summary>
        /// Reflect the outcome of the most recent Init call; before any call Loaded is false and
        /// both versions are -1.
        /// </summary>
        public static bool Loaded { get { return IISLoaded; } }
        public static int MajorVersion { get { return IISMajorVersion; } }
        public static int MinorVersion { get { return IISMinorVersion; } }

        /// <summary>
        /// In version 6, Anonymous maps to AuthFlags bit 1 and Windows to bit 4; in versions 7 to
        /// 10 they select the anonymousAuthentication and windowsAuthentication sections.
        /// </summary>
        public enum AuthMode
        {
            Anonymous,
            Windows
        }
        // Только для файл-системы
        public static void AddWebApplication(string VDirName, // alias
                                             string VDirPath, // path to file system
                                             bool CatchExceptions = true)
        {
            // Sets up an application named VDirName over the folder VDirPath, with a pool of the
            // same name. Each failed check throws, and the && chain below stops at the first false
            // step, so a failed pool creation skips the assignment; nothing already created is
            // undone.
            bool Success;
            try
            {
                // Init also refreshes the version fields that every later dispatcher switches on.
                if (!Init())
                {
                    throw new Exception("IIS init failed");
                }

                // Если существует - не создавать!
                if (VDirExists(VDirName))
                {
                    // VDirExists compares case-insensitively: in version 6 against AppFriendlyName
                    // values, in later versions against application paths without the leading
                    // slash. A lookup that fails inside VDirExists yields false, so setup
                    // continues past this check.
                    throw new Exception("This web application is already exists. Delete it first.");
                }

                // Разрешить приложения ASP.NET Framework 4.0 (IIS6 only)
                if (!IISAllowASPNET40()) throw new Exception("Cannot find ASP.NET extensions in current IIS.");
        
                // Удалить раннее созданные приложение и пул
                DeleteApp(VDirName);
                // Both deletions report success when nothing matches the name, and their results
                // are ignored here, so they only clear entries left under this name that
                // VDirExists does not look at; a leftover pool, for instance, is never seen by the
                // existence check.
                DeleteAppPool(VDirName);

                // Создаем виртуальную папку
                Success = CreateVDir(VDirName, VDirPath)
                        // Создаем пул для нашего сайта
                       && CreateAppPool(VDirName)
                        // Назначаем пул в IIS
                       && AssignVDirToAppPool(VDirName, VDirName);
                // Success is false when any step returned false; the specific cause is only in the
                // trace lines written by that step.
                if (!Success) throw new Exception("Error creating application.");
            }
            catch (Exception)
            {
                // With CatchExceptions true, every failure, including a failed Init, ends here
                // silently and the caller cannot tell it from success. With false, throw; rethrows
                // and keeps the original stack trace.
                if (!CatchExceptions) throw;
            }
        }

        // Инициализация.
        public static bool Init()
        {
            // The accepted range 6 to 10 matches the versions every dispatcher handles, so Loaded
            // being true means each dispatcher takes a real branch.
            GetIISVersion();
            if ((IISMajorVersion < 6) || (IISMajorVersion > 10))
            {
                IISLoaded = false;
                ProgramLib.TraceLine("IIS initialization error: version of ISS is not supported.");
            }
            else
            {
                IISLoaded = true;
                ProgramLib.TraceLine("IIS initialization done.");
            }
            return IISLoaded;
        }

        /// <summary>
        /// Get the IIS version by query registry keys, if the value is -1, we have no IIS installed
        /// </summary>
        private static void GetIISVersion()
        {
            ProgramLib.TraceLine("Getting IIS version:");
            try
            {
                // Opened read-only; a missing key yields null rather than an exception, and then
                // the version fields keep whatever values they had, which is -1 before any
                // successful read.
                using (RegistryKey IISKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false))
                {
                    if (IISKey != null)
                    {
                        // GetValue returns the default -1 when a value is absent. A value stored
                        // with a non-integer type makes the cast throw; the catch below logs it,
                        // and the field being assigned keeps its previous value.
                        IISMajorVersion = (int)IISKey.GetValue("MajorVersion", -1);
                        IISMinorVersion = (int)IISKey.GetValue("MinorVersion", -1);
                        if (IISMajorVersion != -1 && IISMinorVersion != -1)
                        {
                            ProgramLib.TraceLine("Done.");
                        }
                    }
                    else
                    {
                        ProgramLib.TraceLine("Cannot find IIS version info. Done.");
                    }
                }
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in GetIISVersion with the following exception: \n" + e.Message);
            }
        }

        /// <summary>
        /// Like the other dispatchers, routes version 6 to the metabase implementation and 7
        /// through 10 to the configuration-manager one. Before Init the version is -1, so the
        /// default branch returns false.
        /// </summary>
        public static bool IISAllowASPNET40()
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6AllowASPNET40();
                case 7:
                case 8:
                case 9:
                case 10: return IIS7AllowASPNET40();
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Returns false whenever the application is not created, including when the IIS call
        /// reports that it already exists.
        /// </summary>
        public static bool CreateVDir(string vDirName, string physicalPath)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6CreateVDir(vDirName, physicalPath);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7CreateVDir(vDirName, physicalPath);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Rewrites the whole AuthFlags value of the application node under the site root. Bits
        /// start at 0 and only modes listed with a true value are set, so any mode left out of
        /// vDirModes ends up disabled. Values must be at least as long as vDirModes; a shorter
        /// array throws inside the try and yields false.
        /// </summary>
        private static bool IIS6SetAuthMode(string appName, AuthMode[] vDirModes, bool[] Values)
        {
            string metabasePath = IIS6AppsRoot + "/" + appName;

            ProgramLib.TraceLine(String.Format("Setting AuthMode to the application named {0}:", appName));
            try
            {
                DirectoryEntry webSite = new DirectoryEntry(metabasePath);
                string schemaClassName = webSite.SchemaClassName.ToString();

                // Only a node whose schema class ends in VirtualDir is updated; any other node
                // class gives false.
                if (schemaClassName.EndsWith("VirtualDir"))
                {
                    int Auth = 0;
                    for (int i = 0; i < vDirModes.Length; i++)
                    {
                        switch (vDirModes[i]) 
                        {
                            case AuthMode.Anonymous:
                                // Duplicate entries are OR-ed, so a later false cannot clear a bit
                                // that an earlier true set. Example: modes {Anonymous, Windows}
                                // with values {true, false} give Auth = 1 | 0 = 1.
                                int Gg = (Values[i]  == true) ? 1 : 0;
                                Auth = Auth | Gg; break;
                            case AuthMode.Windows:
                                int IntegratedWindowsAuthentication = (Values[i]  == true) ? 4 : 0;
                                Auth = Auth | IntegratedWindowsAuthentication;
                                break;
                            default: throw new Exception("Unexpected AuthMode");
                        }
                    }
                    // Enable Mask = 1 | 4
                    webSite.Properties["AuthFlags"][0] = Auth;
                    // AuthFlags now holds only the combined value computed above; 5 would turn on
                    // both anonymous (1) and Windows (4).
                    webSite.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + "; only virtual directories can be assigned to application pools");
                    return false;
                }
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS7SetAuthMode(string appName, AuthMode[] vDirModes, bool[] Values)
        {
            ProgramLib.TraceLine(String.Format("Setting AuthMode to the application named {0}:", appName));
            try
            {
                // Unlike the version 6 method, only the sections for listed modes are touched,
                // others keep their current setting, and for duplicate modes the last value wins.
                // Changes stay pending in AdminMgr until CommitChanges, so an exception in the
                // loop leaves the configuration unchanged.
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                // Location path MACHINE/WEBROOT/APPHOST/<site name>/<appName>, where the site name
                // comes from the site whose id equals SiteId. If no such site exists, the name
                // lookup throws and the method returns false.
                string AdminMetabasePath =
                    IIS7Root + "/" //"MACHINE/WEBROOT/APPHOST/"
                    + IIS7FindDefaultSiteName(AdminMgr) + "/" // "Default Web Site/"
                    + appName;

                for (int i = 0; i < vDirModes.Length; i++)
                {
                    switch (vDirModes[i])
                    {
                        case AuthMode.Anonymous:
                            IAppHostElement anonymousAuthenticationSection;
                            anonymousAuthenticationSection = AdminMgr.GetAdminSection
                                                             ("system.webServer/security/authentication/anonymousAuthentication",
                                                              AdminMetabasePath);
                            // The bool from Values is applied at the application's location path
                            // rather than server-wide.
                            anonymousAuthenticationSection.Properties["enabled"].Value = Values[i];
                            break;
                        case AuthMode.Windows:
                            IAppHostElement windowsAuthenticationSection;
                            windowsAuthenticationSection = AdminMgr.GetAdminSection
                                                           ("system.webServer/security/authentication/windowsAuthentication",
                                                            AdminMetabasePath);
                            windowsAuthenticationSection.Properties["enabled"].Value = Values[i];
                            break;
                        default: throw new Exception("Unexpected AuthMode");
                    }
                }
                AdminMgr.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Values is read in step with vDirModes, so Values[i] is the on/off state for
        /// vDirModes[i].
        /// </summary>
        public static bool SetAuthMode(string vDirName, AuthMode[] vDirModes, bool[] Values)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6SetAuthMode(vDirName, vDirModes, Values);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7SetAuthMode(vDirName, vDirModes, Values);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// The pool gets exactly the name given here; AddWebApplication passes the application
        /// name.
        /// </summary>
        public static bool CreateAppPool(string appPoolName)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6CreateAppPool(appPoolName);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7CreateAppPool(appPoolName);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Links an application created by CreateVDir to a pool by name.
        /// </summary>
        public static bool AssignVDirToAppPool(string appName, string appPoolName)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6AssignVDirToAppPool(appName, appPoolName);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7AssignVDirToAppPool(appName, appPoolName);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Version 6 removes the application's node and everything under it beneath the site root;
        /// both branches report success when nothing matches.
        /// </summary>
        public static bool DeleteApp(string appName)
        {
            switch (IISMajorVersion)
            {
                case 6:  return IIS6DeleteTree(IIS6AppsRoot + "/" + appName);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7DeleteApp(appName);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Same pattern for pools: the version 6 branch deletes the pool node under AppPools, and a
        /// missing pool counts as success in both branches.
        /// </summary>
        public static bool DeleteAppPool(string poolName)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6DeleteTree(IIS6PoolsRoot + "/" + poolName);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7DeleteAppPool(poolName);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        /// <summary>
        /// Returns the names of applications whose folder equals physicalPath, compared
        /// case-insensitively after trailing backslashes are removed from the argument. An
        /// unsupported version or a failed lookup gives an empty or partial list, never null.
        /// </summary>
        public static List<string> GetVDirsList(string physicalPath)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6GetVDirsList(physicalPath);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7GetVDirsList(physicalPath);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return new List<string>();
            }
        }

        /// <summary>
        /// A false result covers both absence and a failed lookup; only the trace lines tell them
        /// apart.
        /// </summary>
        public static bool VDirExists(string vDirName)
        {
            switch (IISMajorVersion)
            {
                case 6: return IIS6VDirExists(vDirName);
                case 7:
                case 8:
                case 9:
                case 10: return IIS7VDirExists(vDirName);
                default:
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + ": Unsupported IIS version.\n");
                    return false;
            }
        }

        private static bool IIS7VDirExists(string vDirName)
        {
            ProgramLib.TraceLine("Checking if virtual directory exists:");
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                // CommitPath is set as in the other version 7 methods, but this method only reads
                // and never commits.
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElement defaultSite = IIS7FindDefaultSite(AdminMgr);

                var applications = defaultSite.Collection;

                int Applications_Count = (int)applications.Count;

                for (int i = 0; i < Applications_Count; i++)
                {
                    // Paths are stored like /Shop; trimming leading slashes and whitespace turns
                    // that into Shop for the case-insensitive match. The site root application /
                    // becomes an empty string and matches no non-empty name.
                    string Path = applications[i].Properties["path"].StringValue.TrimStart('/').Trim();

                    if (Path.Equals(vDirName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                ProgramLib.TraceLine("Done.");
                return false;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS6VDirExists(string vDirName)
        {
            ProgramLib.TraceLine("Checking if virtual directory exists:");
            try
            {
                // Lists the direct children of the site root only, so an application nested deeper
                // is not found.
                DirectoryEntry VDirs = new DirectoryEntry(IIS6AppsRoot);
                VDirs.AuthenticationType = AuthenticationTypes.Secure;

                System.Collections.IEnumerator Children = VDirs.Children.GetEnumerator();
                Children.Reset();
                while (Children.MoveNext())
                {
                    DirectoryEntry child = (DirectoryEntry)(Children.Current);
                    // A child without AppFriendlyName (a plain folder) is no application and is passed over.
                    if (child.Properties["AppFriendlyName"].Count > 0 && child.Properties["AppFriendlyName"][0].ToString().Equals(vDirName, StringComparison.OrdinalIgnoreCase))
                    {
                        // APPLICATION Exists!
                        return true;
                    }
                }
                ProgramLib.TraceLine("Done.");
                return false;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static List<string> IIS6GetVDirsList(string physicalPath)
        {
            ProgramLib.TraceLine(String.Format("Searching virtual directory by path {0}:", physicalPath));
            List<string> Result = new List<string>();
            // Removing trailing backslashes lets both C:\Web\Shop\ and C:\Web\Shop match a stored
            // Path of C:\Web\Shop. The stored value is only trimmed of whitespace, so a stored
            // trailing backslash prevents a match.
            physicalPath = physicalPath.TrimEnd('\\');
            try
            {

                DirectoryEntry VDirs = new DirectoryEntry(IIS6AppsRoot);
                VDirs.AuthenticationType = AuthenticationTypes.Secure;
                System.Collections.IEnumerator Children = VDirs.Children.GetEnumerator();
                Children.Reset();
                while (Children.MoveNext())
                {

                    DirectoryEntry child = (DirectoryEntry)(Children.Current);
                    PropertyValueCollection pvc = child.Properties["Path"];
                    if (pvc.Count > 0)
                    {
                        string PathValue = pvc[0].ToString().Trim();
                        if (PathValue.Equals(physicalPath, StringComparison.OrdinalIgnoreCase))
                        {
                            // A child whose Path matches but which has no AppFriendlyName makes
                            // this index throw. The catch then ends the search, and the names
                            // found so far are returned.
                            Result.Add(child.Properties["AppFriendlyName"][0].ToString());
                        }
                    }
                }
                ProgramLib.TraceLine("Done.");
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
            }

            return Result;
        }

        private static List<string> IIS7GetVDirsList(string physicalPath)
        {
            ProgramLib.TraceLine(String.Format("Searching virtual directory by path {0}:", physicalPath));
            List<string> Result = new List<string>();
            physicalPath = physicalPath.TrimEnd('\\');
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElement defaultSite = IIS7FindDefaultSite(AdminMgr);

                var applications = defaultSite.Collection;

                int Applications_Count = (int)applications.Count;

                for (int i = 0; i < Applications_Count; i++)
                {
                    // Each application's first child element is taken as its root virtual
                    // directory, which is how IIS7CreateVDir builds it; applications with no
                    // virtual directories are skipped.
                    var Vdirs = applications[i].Collection;
                    if (Vdirs.Count > 0)
                    {
                        string Path = applications[i].Properties["path"].StringValue.TrimStart('/').Trim();
                        // Example: application /Shop with physicalPath C:\Web\Shop and an argument
                        // of C:\Web\Shop\ match after trimming, adding Shop to the result. The
                        // stored path is compared as is, without trimming.
                        string PhYsiCalPath = Vdirs[0].Properties["physicalPath"].StringValue;
                        if (PhYsiCalPath.Equals(physicalPath, StringComparison.OrdinalIgnoreCase))
                        {
                            Result.Add(Path);
                        }
                    }
                }
                ProgramLib.TraceLine("Done.");
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
            }

            return Result;
        }

        private static bool IIS6CreateVDir(string vDirName, string physicalPath)
        {
            ProgramLib.TraceLine(String.Format("Creating virtual directory {0}/{1}, mapping the Root application to {2}:", IIS6AppsRoot, vDirName, physicalPath));
            try
            {
                DirectoryEntry parent = new DirectoryEntry(IIS6AppsRoot);
                parent.AuthenticationType = AuthenticationTypes.Secure;

                //Create virtual directory
                DirectoryEntry vdir;

                string schemaClassName = parent.SchemaClassName.ToString();
                // The new node is added under the site root, whose schema class must end in Server
                // or VirtualDir; the child's class is derived from the parent's class name by
                // replacing Service with VirtualDir.
                if (schemaClassName.EndsWith("Server") || schemaClassName.EndsWith("VirtualDir"))
                {
                    // add new node with 'IIsWebVirtualDir' schema class.
                    DirectoryEntries siteVDs = parent.Children;
                    vdir = siteVDs.Add(vDirName, schemaClassName.Replace("Service", "VirtualDir"));

                    // write properties to new node.
                    vdir.Properties["AccessScript"][0] = true;
                    vdir.Properties["AccessRead"][0] = true;
                    // 5 is Anonymous (1) OR Windows (4), the same bits IIS6SetAuthMode writes, so
                    // both are on after creation.
                    vdir.Properties["AuthFlags"][0] = 5;
                    vdir.Properties["HttpExpires"][0] = "D,0";
                    vdir.Properties["AnonymousPasswordSync"][0] = true;
                    vdir.Properties["AspEnableParentPaths"][0] = true;
                    vdir.Properties["DefaultDoc"][0] = "default.aspx";
                    vdir.Properties["EnableDefaultDoc"][0] = true;

                    // The application starts in DefaultAppPool; AddWebApplication then moves it to
                    // its own pool through AssignVDirToAppPool.
                    vdir.Properties["AppPoolId"][0] = "DefaultAppPool";
                    // IIS6VDirExists and IIS6GetVDirsList identify applications by this value
                    // rather than by node name.
                    vdir.Properties["AppFriendlyName"][0] = vDirName;
                    vdir.Properties["AppIsolated"][0] = 0;
                    vdir.Properties["Path"][0] = physicalPath;
                    vdir.Properties["AppRoot"][0] = "/LM" + IIS6AppsRoot.Substring(IIS6AppsRoot.IndexOf('/', "IIS://".Length)) + '/' + vDirName;

                    // 'IIsWebVirtualDir' class is 'mandatory' for 'AppFriendlyName'
                    // commit new node.
                    vdir.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    // Runs after the first commit because it edits ScriptMaps on the stored node
                    // and commits again. If it throws, the catch below returns false while the
                    // directory committed above remains.
                    IIS6SetASPNetVersion(vdir, "4.0");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Failed. A virtual directory can only be created in a site or virtual directory node.");
                    return false;
                }
            }
            catch (Exception e)
            {
                // Only this HRESULT is logged as already existing; the method returns false in
                // both branches.
                if (Marshal.GetHRForException(e) == -2147024713)
                {
                    ProgramLib.TraceLine("Already exists. Done.");
                }
                else
                {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Scans system.applicationHost/sites for the site whose id equals SiteId and returns it,
        /// or null when no site has that id. Callers use the result inside their try blocks, so a
        /// missing site becomes a false result there.
        /// </summary>
        private static IAppHostElement IIS7FindDefaultSite(IAppHostWritableAdminManager AdminMgr)
        {
            IAppHostElementCollection siteList = AdminMgr
                                                .GetAdminSection("system.applicationHost/sites", IIS7Root)
                                                .Collection;
            int siteCnt = (int)siteList.Count;
            for (int i = 0; i < siteCnt; i++)
            {
                IAppHostElement webSite = siteList[i];
                // id is read as uint to compare with SiteId; a value of another type makes the
                // cast throw into the caller's catch.
                uint id = (uint)webSite.GetPropertyByName("id").Value;
                if (id == SiteId.Value)
                    return webSite;
            }
            return null;
        }
        /// <summary>
        /// Name of the site found above, used to build per-application location paths such as
        /// MACHINE/WEBROOT/APPHOST/&lt;site name&gt;/&lt;app&gt;.
        /// </summary>
        private static string IIS7FindDefaultSiteName(IAppHostWritableAdminManager AdminMgr)
        {
            return IIS7FindDefaultSite(AdminMgr).GetPropertyByName("name").StringValue;
        }

        private static bool IIS6AllowASPNET40()
        {
            try
            {
                ProgramLib.TraceLine("Allowing ASP.NET v4.0 in ASP:");
                bool found = false;
                DirectoryEntry W3SVC = new DirectoryEntry(IIS6Root);
                // Scans every WebSvcExtRestrictionList entry on the W3SVC node. Each entry whose
                // lower-cased text contains both aspnet_isapi.dll and v4.0 is enabled, so more
                // than one entry may change.
                for (int i = 0; i < W3SVC.Properties["WebSvcExtRestrictionList"].Count; i++)
                {
                    string x = W3SVC.Properties["WebSvcExtRestrictionList"][i].ToString();
                    if (x.ToLower().Contains("aspnet_isapi.dll") && x.ToLower().Contains("v4.0"))
                    {
                        // Replaces only the first character with 1 and keeps the rest: an entry
                        // starting 0,... becomes 1,..., and an entry already starting with 1 is
                        // written back unchanged.
                        W3SVC.Properties["WebSvcExtRestrictionList"][i] = "1" + x.Substring(1);
                        found = true;
                    }
                }
                // Commits only when something matched. False means no ASP.NET 4.0 entry exists,
                // which makes AddWebApplication stop.
                if (found)
                {
                    W3SVC.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Not found. Done.");
                    return false;
                }
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS7AllowASPNET40()
        {
            try
            {
                ProgramLib.TraceLine("Allowing ASP.NET v4.0 in ASP:");
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                // Works on the server-level isapiCgiRestriction list, setting allowed on each
                // entry whose path contains aspnet_isapi.dll and v4.0 in any letter case.
                IAppHostElementCollection isapiCgiRestrictionItems = AdminMgr.GetAdminSection(
                    "system.webServer/security/isapiCgiRestriction", IIS7Root)
                    .Collection;
                IAppHostElement theElement = null;

                bool found = false;
                int isapiCgiRestrictionItems_Count = (int)isapiCgiRestrictionItems.Count;

                for (int i = 0; i < isapiCgiRestrictionItems_Count; i++)
                {
                    theElement = isapiCgiRestrictionItems[i];
                    string aspPath = theElement.Properties["path"].StringValue;
                    if (aspPath.ToLower().Contains("aspnet_isapi.dll") && aspPath.ToLower().Contains("v4.0"))
                    {
                        theElement.Properties["allowed"].Value = true;
                        found = true;
                    }
                }

                // As in the version 6 method, commits only when an entry matched; otherwise
                // returns false, and AddWebApplication stops.
                if (found)
                {
                    AdminMgr.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Not found. Done.");
                    return false;
                }
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS7CreateVDir(string vDirName, string physicalPath)
        {
            ProgramLib.TraceLine(String.Format("Creating virtual directory {0}, mapping the Root application to {1}:", vDirName, physicalPath));
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElement biggestSite = IIS7FindDefaultSite(AdminMgr);

                IAppHostElementCollection appCollection = biggestSite.Collection;
                // Builds the new application element detached from the site, with path
                // /<vDirName>, and fills it before inserting it.
                IAppHostElement app = appCollection.CreateNewElement("application");
                app.Properties["path"].Value = '/' + vDirName;

                IAppHostElementCollection coll1 = app.Collection;
                // The application's root virtual directory maps / to physicalPath;
                // IIS7GetVDirsList reads it back as the application's first child.
                IAppHostElement app_s_rootNode_VirtualDir = coll1.CreateNewElement("virtualDirectory");

                app_s_rootNode_VirtualDir.Properties["path"].Value = "/";
                app_s_rootNode_VirtualDir.Properties["physicalPath"].Value = physicalPath;

                // Index 0 places the element first in its collection; the virtual directory is
                // added to the application before the application is added to the site.
                coll1.AddElement(app_s_rootNode_VirtualDir, 0);

                appCollection.AddElement(app, 0);

                // Comming to getting auth properties
                string VDirMetabasePath =
                    IIS7Root + "/" //"MACHINE/WEBROOT/APPHOST/"
                    + IIS7FindDefaultSiteName(AdminMgr) + "/" // "Default Web Site/"
                    + vDirName;

                IAppHostElement anonymousAuthenticationSection;
                anonymousAuthenticationSection = AdminMgr.GetAdminSection
                                                 ("system.webServer/security/authentication/anonymousAuthentication",
                                                  VDirMetabasePath);
                // Enables anonymous and Windows authentication at the new application's location
                // path, matching AuthFlags 5 in the version 6 method.
                anonymousAuthenticationSection.Properties["enabled"].Value = true;

                IAppHostElement windowsAuthenticationSection;
                windowsAuthenticationSection = AdminMgr.GetAdminSection
                                               ("system.webServer/security/authentication/windowsAuthentication",
                                                VDirMetabasePath);
                windowsAuthenticationSection.Properties["enabled"].Value = true;

                // One commit writes the application, its virtual directory and both authentication
                // settings; an exception before it leaves all of them unwritten.
                AdminMgr.CommitChanges();

                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                // Checks the same HRESULT as the version 6 method; both branches return false.
                if (Marshal.GetHRForException(e) == -2147024713)
                {
                    ProgramLib.TraceLine("Already exists. Done.");
                }
                else
                {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                }
                return false;
            }
        }

        private static bool IIS6CreateAppPool(string appPoolName)
        {
            ProgramLib.TraceLine(String.Format("Creating application pool named {0}/{1}:", IIS6PoolsRoot, appPoolName));
            try
            {
                // The pool container path must end with /W3SVC/AppPools before a child of class
                // IIsApplicationPool is added.
                if (IIS6PoolsRoot.EndsWith("/W3SVC/AppPools"))
                {
                    DirectoryEntry appPools = new DirectoryEntry(IIS6PoolsRoot);
                    DirectoryEntry appPool = appPools.Children.Add(appPoolName, "IIsApplicationPool");
                
                    // Rapid-fail protection is off and overlapping rotation is disallowed, the
                    // same two settings IIS7CreateAppPool writes.
                    appPool.Properties["RapidFailProtection"][0] = false;
                    appPool.Properties["DisallowOverlappingRotation"][0] = true;
                    appPool.Properties["AppPoolAutoStart"][0] = true;
                
                    appPool.Properties["AppPoolQueueLength"][0] = 65535;
                    appPool.Properties["PeriodicRestartMemory"][0] = 1228800; // 1200*1024
                    appPool.Properties["PeriodicRestartPrivateMemory"][0] = 1228800;
                    appPool.Properties["PeriodicRestartTime"][0] = 0;
                    appPool.Properties["IdleTimeout"][0] = 0;
                
                    appPool.Properties["AppPoolIdentityType"][0] = 2;
                
                    // Nothing is written to the metabase until this commit; a failed commit lands
                    // in the catch.
                    appPool.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + "; application pools can only be created in the */W3SVC/AppPools node.");
                    return false;
                }
            }
            catch (Exception e)
            {
                if (Marshal.GetHRForException(e) == -2147024713)
                {
                    ProgramLib.TraceLine("Already exists. Done.");
                }
                else
                {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                }
                return false;
            }
        }

        private static bool IIS7CreateAppPool(string appPoolName)
        {
            ProgramLib.TraceLine(String.Format("Creating application pool named {0}/{1}:", IIS7Root, appPoolName));
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElementCollection col = AdminMgr.GetAdminSection(
                    "system.applicationHost/applicationPools", IIS7Root)
                    .Collection;

                // add is the element name for one pool in system.applicationHost/applicationPools.
                // The new element is filled in first, then inserted at index 0, and the commit
                // writes it.
                IAppHostElement newPool = col.CreateNewElement("add");

                newPool.Properties["name"].Value = appPoolName;
                newPool.Properties["autoStart"].Value = true;
                // Pools created here run the v4.0 runtime in Integrated pipeline mode and may run
                // 32-bit worker processes on 64-bit Windows.
                newPool.Properties["managedPipelineMode"].Value = "Integrated";
                newPool.Properties["managedRuntimeVersion"].Value = "v4.0";
                newPool.Properties["enable32BitAppOnWin64"].Value = true;

                // Nested settings are reached through ChildElements: the process identity,
                // rapid-fail protection and overlapping rotation.
                newPool.ChildElements["processModel"].Properties["identityType"].Value = "NetworkService";
                newPool.ChildElements["failure"].Properties["rapidFailProtection"].Value = false;
                newPool.ChildElements["recycling"].Properties["disallowOverlappingRotation"].Value = true;

                col.AddElement(newPool, 0);

                AdminMgr.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                if (Marshal.GetHRForException(e) == -2147024713)
                {
                    ProgramLib.TraceLine("Already exists. Done.");
                }
                else
                {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                }
                return false;
            }
        }

        private static bool IIS7AssignVDirToAppPool(string appName, string appPoolName)
        {
            ProgramLib.TraceLine(String.Format("Assigning application {0} to the application pool named {1}:", appName, appPoolName));
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElement biggestSite = IIS7FindDefaultSite(AdminMgr);

                var applications = biggestSite.Collection;

                IAppHostElement app = null;
                int Applications_Count = (int)applications.Count;

                for (int i = 0; i < Applications_Count; i++)
                {
                    app = applications[i];
                    // Matches the stored path exactly and case-sensitively, unlike IIS7VDirExists.
                    // An empty application list leaves app null, so the assignment below throws
                    // into the catch.
                    if ("/" + appName == app.Properties["path"].StringValue)
                    {
                        break;
                    }
                }
                app.Properties["applicationPool"].Value = appPoolName;
                AdminMgr.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }

            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS6AssignVDirToAppPool(string appName, string appPoolName)
        {
            string metabasePath = IIS6AppsRoot + "/" + appName;
            ProgramLib.TraceLine(String.Format("Assigning application {0} to the application pool named {1}:", metabasePath, appPoolName));
            try
            {
                DirectoryEntry webSite = new DirectoryEntry(metabasePath);
                string schemaClassName = webSite.SchemaClassName.ToString();

                // Only a node whose schema class ends in VirtualDir gets an AppPoolId; other node
                // classes are refused with false.
                if (schemaClassName.EndsWith("VirtualDir"))
                {
                    webSite.Properties["AppPoolId"][0] = appPoolName;
                    webSite.CommitChanges();
                    ProgramLib.TraceLine("Done.");
                    return true;
                }
                else
                {
                    ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + "; only virtual directories can be assigned to application pools");
                    return false;
                }
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS7DeleteAppPool(string poolName)
        {
            ProgramLib.TraceLine(String.Format("Deleting pool {0}:", poolName));
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                // /system.applicationHost/applicationPools
                IAppHostElement collection = AdminMgr
                    .GetAdminSection("system.applicationHost/applicationPools", IIS7Root);

                IAppHostElementCollection col = collection.Collection;
                int AppPool_Count = (int)col.Count;

                for (int i = 0; i < AppPool_Count; i++)
                {
                    IAppHostElement el = col[i];
                    IAppHostProperty prop = el.GetPropertyByName("name");
                    // Finds the first pool whose name equals poolName exactly, in the same case;
                    // an element without a name property is passed over.
                    if ((prop != null) && prop.StringValue == poolName)
                    {
                        // Deleting shifts later indexes and leaves AppPool_Count stale, so the
                        // loop stops right after the first deletion.
                        collection.Collection.DeleteElement(i);
                        break;
                    }
                }
                // Commits even when no pool matched, so a missing pool returns true.
                AdminMgr.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS7DeleteApp(string appName)
        {
            ProgramLib.TraceLine(String.Format("Deleting app {0}:", appName));
            try
            {
                IAppHostWritableAdminManager AdminMgr = new AppHostWritableAdminManager();
                AdminMgr.CommitPath = IIS7Root;

                IAppHostElement theSite = IIS7FindDefaultSite(AdminMgr);

                // The break after DeleteElement ends the search at the first match, so the shifted
                // indexes are not read.
                for (int i = 0; i < (int)theSite.Collection.Count; i++)
                {
                    IAppHostElement el = theSite.Collection[i];
                    IAppHostProperty prop = el.GetPropertyByName("path");
                    // The stored path must equal /<appName> exactly, in the same case.
                    if ((prop != null) && prop.StringValue == "/" + appName)
                    {
                        theSite.Collection.DeleteElement(i);
                        break;
                    }
                }
                // Commits and returns true whether or not an application was removed.
                AdminMgr.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static bool IIS6DeleteTree(string metabasePath)
        {
            ProgramLib.TraceLine(String.Format("Deleting {0}:", metabasePath));
            try
            {
                // A missing entry counts as success, checked first here and again through the
                // DirectoryNotFoundException catch below, so a second delete also returns true.
                if (!DirectoryEntry.Exists(metabasePath))
                {
                    ProgramLib.TraceLine("Entry not exists. Done.");
                    return true;
                }

                DirectoryEntry DE = new DirectoryEntry(metabasePath);
                // DeleteTree removes the node together with every node beneath it.
                DE.DeleteTree();
                DE.CommitChanges();
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (DirectoryNotFoundException)
            {
                ProgramLib.TraceLine("Done.");
                return true;
            }
            catch (Exception e)
            {
                ProgramLib.TraceLine("Failed in " + MethodBase.GetCurrentMethod().Name + " with the following exception: \n" + e.Message);
                return false;
            }
        }

        private static string GetASPNETPath(string Version)
        {
            // Returns the DllFullPath of the first subkey under SOFTWARE\Microsoft\ASP.NET whose
            // full key name contains ASP.NET\<Version>. It returns an empty string when the key, a
            // matching subkey or the value is missing.
            RegistryKey ASP = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\ASP.NET");
            if (ASP != null)
            {
                foreach (string Key_Name in ASP.GetSubKeyNames())
                {
                    RegistryKey Key = ASP.OpenSubKey(Key_Name, false);
                    // RegistryKey.ToString gives the full key name, so with Version 4.0 any subkey
                    // whose name starts with 4.0 matches. The first such subkey with a DllFullPath
                    // value wins, in enumeration order.
                    if (Key.ToString().Contains("ASP.NET\\" + Version))
                    {
                        object o = Key.GetValue("DllFullPath");
                        if (o != null)
                        {
                            return o.ToString();
                        }
                    }
                    Key.Close();
                }
            }
            return "";
        }

        private static void IIS6SetASPNetVersion(DirectoryEntry siteDE, string FrameworkVer)
        {
            // Version: 4.x
            ProgramLib.TraceLine("Setting ASP vesrsion to: " + FrameworkVer);
            // Points each ASP.NET script mapping of the given node at the ISAPI DLL registered for
            // FrameworkVer, adds a .svc mapping if none exists, and commits. It throws instead of
            // returning false, so the catch in IIS6CreateVDir turns a failure into false.
            string fullVer = GetASPNETPath(FrameworkVer);
            if (fullVer.Length == 0)
            {
                throw new Exception("Cannot find path for ASP.Net version " + FrameworkVer.ToString());
            }

            bool bFound = false;
            bool bHaveSVCMapping = false;
            for (int i = 0; i < siteDE.Properties["ScriptMaps"].Count; i++)
            {
                string Value = siteDE.Properties["ScriptMaps"][i].ToString();
                if (Value.ToLower().Contains("aspnet_isapi.dll"))
                {
                    // Script maps have the form extension,dll path,flags,verbs; the text between
                    // the first and second comma is taken as the old DLL path.
                    int commaIndex = Value.IndexOf(',');
                    if (commaIndex >= 0)
                    {
                        commaIndex++; 
                        int commaIndex2 = Value.IndexOf(',', commaIndex + 1);
                        if (commaIndex2 >= 0)
                        {
                            // Example: .aspx,C:\old\aspnet_isapi.dll,1,GET gives commaIndex 6
                            // after the increment and commaIndex2 29, the comma after the path.
                            // oldVer is then C:\old\aspnet_isapi.dll, and Replace swaps in
                            // fullVer.
                            string oldVer = Value.Substring(commaIndex, commaIndex2 - commaIndex);
                            Value = Value.Replace(oldVer, fullVer);
                            // Only a .svc mapping that already uses aspnet_isapi.dll counts here;
                            // a .svc mapping bound to another DLL still leads to the addition
                            // below.
                            if (Value.StartsWith(".svc", StringComparison.OrdinalIgnoreCase))
                            {
                                bHaveSVCMapping = true;
                            }
                            siteDE.Properties["ScriptMaps"][i] = Value;
                            bFound = true;
                        }
                    }
                }
            }
            // The added mapping sends GET, HEAD, POST and DEBUG requests for .svc to the same DLL
            // as the rewritten maps.
            if (!bHaveSVCMapping)
            {
                siteDE.Properties["ScriptMaps"].Add(".svc," + fullVer + ",1,GET,HEAD,POST,DEBUG");
            }

            // This throw happens before CommitChanges, so the .svc entry added above is not
            // written.
            if (!bFound)
            {
                throw new Exception("Changing IIS6 ASP.Net version failed.");
            }
            siteDE.CommitChanges();
            ProgramLib.TraceLine("Done.");
        }
    }
}
