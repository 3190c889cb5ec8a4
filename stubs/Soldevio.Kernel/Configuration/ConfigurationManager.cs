// Stand-in for the kernel's Soldevio.Configuration.ConfigurationManager: the product's folders and
// connection strings, read from the program's appSettings with defaults under the machine-wide
// data folder, so that every program of the product meets the same store.
using System;
using System.IO;
using AppSettings = System.Configuration.ConfigurationManager;

namespace Soldevio.Configuration
{
    public static class ConfigurationManager
    {
        static string Setting(string key, string fallback)
        {
            string value = AppSettings.AppSettings[key];
            if (string.IsNullOrEmpty(value)) value = Environment.GetEnvironmentVariable("SOLDEVIO_" + key.ToUpperInvariant());
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>The product's root data folder (setting SoldevioDataRoot).</summary>
        public static string DataRoot
        {
            get
            {
                return Setting("SoldevioDataRoot",
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Soldevio"));
            }
        }

        /// <summary>A folder setting; a relative one is taken from the program's folder.</summary>
        static string FolderSetting(string key, string fallback)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting(key, fallback));
        }

        /// <summary>Folder of DbServer15's databases (setting Dbs14Path).</summary>
        public static string Dbs14Path { get { return FolderSetting("Dbs14Path", Path.Combine(DataRoot, "Dbs14")); } }

        /// <summary>Folder of the log files (setting LogsPath), created when missing.</summary>
        public static string LogsPath
        {
            get
            {
                string path = FolderSetting("LogsPath", Path.Combine(DataRoot, "Logs"));
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Address DbServer15 listens on (setting DbsListenAddress).</summary>
        public static string DbsListenAddress { get { return Setting("DbsListenAddress", "127.0.0.1"); } }

        /// <summary>The kernel's data store (a folder, see Soldevio.Data.DataManager).</summary>
        public static string SoldevioConnectionString { get { return Setting("SoldevioConnectionString", Path.Combine(DataRoot, "Data")); } }

        /// <summary>The dictionary engine's data (the glossary translator's folder).</summary>
        public static string SoldevioEDConnectionString { get { return Setting("SoldevioEDConnectionString", Path.Combine(DataRoot, "Data")); } }
    }
}
