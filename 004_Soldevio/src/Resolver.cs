using System;
using System.IO;
using System.Linq;
using Soldevio.Configuration;

namespace Soldevio
{
    internal static class Resolver
    {
        #region Методы

        internal static void InitResolver(bool initCache = false)
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
            if (initCache)
            {
                try
                {
                    // Optional cache initialisation looks the method up by reflection; any failure
                    // is ignored.
                    AppDomain.CurrentDomain.Load("Soldevio.Types").GetExportedTypes().First(x => x.FullName == "Soldevio.Data.Caching.SoldevioMemoryCache")
                     .GetMethods().First(x => x.Name == "InitCache").Invoke(null, null);
                }
                catch { }
            }
        }

        internal static void InitResolverNative()
        {
            string path = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
            // Appends the kernel folder to the process PATH so native libraries placed there can
            // be found.
            path = path + ";" + Path.Combine(SoldevioRootFolder, kernelFolderName);
            Environment.SetEnvironmentVariable("PATH", path, EnvironmentVariableTarget.Process);
        }

        #endregion

        #region Вспомогательные методы

        private static readonly string kernelFolderName = "Kernel";
        internal static string SoldevioRootFolder
        {
            get
            {
                // An explicitly set root overrides the lazily computed one.
                return string.IsNullOrEmpty(_rootFolder) ? _lazyRootFolder.Value : _rootFolder;
            }
            set { _rootFolder = value; }
        }

        private static string _rootFolder = null;

        private static System.Lazy<string> _lazyRootFolder = new System.Lazy<string>(() =>
        {
            string folder = "";
            // Search via current AppDomain if there is any file "soldevio.config"
            var basePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            // Walks up from the base directory until a folder containing soldevio.config is found.
            // An access-denied error stops the walk and falls back to the app setting.
            do
            {
                try
                {
                    if (Directory.GetFiles(basePath, "soldevio.config", SearchOption.TopDirectoryOnly).Length > 0)
                    {
                        folder = basePath + '\\';
                        return folder;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // UnauthorizedAccessException on one level should not stop execution
                    // but where we should look at higher levels? (unknown)
                    break;
                }
                basePath = Path.GetDirectoryName(basePath);
            } while (basePath != null);
            // Else if there is a key defined then use it
            folder = System.Configuration.ConfigurationManager.AppSettings["SoldevioRootFolder"];
            if (!string.IsNullOrEmpty(folder))
            {
                if (!Path.IsPathRooted(folder))
                {
                    // A relative SoldevioRootFolder setting is taken as relative to Program Files.
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), folder);
                }

                return folder;
            }
            // With no config file and no setting, the root is null or empty and the kernel path
            // becomes relative.
            return folder;
        });

        private static bool TryResolvePath(ref string name)
        {
            // Names without a .dll or .pre extension get .dll appended; lookup is confined to the
            // kernel folder.
            if (!name.EndsWith(".dll") && !name.EndsWith(".pre"))
            {
                name += ".dll";
            }

            // работаем только в корневой папке
            name = Path.Combine(SoldevioRootFolder ?? "", kernelFolderName, name);

            return File.Exists(name);
        }

        private static System.Reflection.Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Only the simple name is used, so version and public key token in the request are
            // ignored. Returning null lets other resolvers or the default failure take over.
            string path = args.Name.Split(',')[0].Trim();
            if (!TryResolvePath(ref path))
                return null;
            return System.Reflection.Assembly.LoadFrom(path);
        }

        #endregion

    }
}
