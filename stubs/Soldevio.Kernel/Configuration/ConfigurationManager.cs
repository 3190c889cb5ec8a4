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

        /// <summary>Folder of DbServer15's databases (setting Dbs14Path).</summary>
        public static string Dbs14Path { get { return Setting("Dbs14Path", Path.Combine(DataRoot, "Dbs14")); } }

        /// <summary>Folder of the log files (setting LogsPath).</summary>
        public static string LogsPath { get { return Setting("LogsPath", Path.Combine(DataRoot, "Logs")); } }

        /// <summary>The kernel's data store (a folder, see Soldevio.Data.DataManager).</summary>
        public static string SoldevioConnectionString { get { return Setting("SoldevioConnectionString", Path.Combine(DataRoot, "Data")); } }

        /// <summary>The dictionary engine's data (the glossary translator's folder).</summary>
        public static string SoldevioEDConnectionString { get { return Setting("SoldevioEDConnectionString", Path.Combine(DataRoot, "Data")); } }
    }
}
