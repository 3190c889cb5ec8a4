// Stand-in for the kernel's Soldevio.Data.DataManager: the product's data store, kept as XML
// tables in files under one folder (ConfigurationManager.SoldevioConnectionString), so that what
// one program writes (the profile installer, the setup wizard) the others read (the connector,
// the desktop client). This file holds the store; the members each area calls are in the
// DataManager.*.cs files beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        static readonly object _fileLock = new object();

        /// <summary>The store's folder.</summary>
        public string Folder { get; private set; }

        /// <summary>The user the manager acts for.</summary>
        public Guid UserId { get; private set; }

        public DataManager(Guid userId)
            : this(userId, Soldevio.Configuration.ConfigurationManager.SoldevioConnectionString)
        {
        }

        public DataManager(string userName, string connectionString, bool readOnly)
            : this(userName == "System" ? BuildinPrincipals.SystemId : Guid.Empty, connectionString)
        {
        }

        DataManager(Guid userId, string folder)
        {
            UserId = userId;
            Folder = string.IsNullOrEmpty(folder) ? Soldevio.Configuration.ConfigurationManager.SoldevioConnectionString : folder;
            Directory.CreateDirectory(Folder);
        }

        string TablePath(string table) { return Path.Combine(Folder, table + ".xml"); }

        /// <summary>Reads one of the kernel's built-in tables, writing its first rows when it was never written.</summary>
        List<T> LoadBuiltIn<T>(string table, Func<List<T>> firstRows)
        {
            lock (_fileLock)
            {
                if (!File.Exists(TablePath(table)))
                    Save(table, firstRows());
                return Load<T>(table);
            }
        }

        /// <summary>Reads a table; a table never written is empty.</summary>
        protected internal List<T> Load<T>(string table)
        {
            string path = TablePath(table);
            lock (_fileLock)
            {
                if (!File.Exists(path)) return new List<T>();
                using (var stream = File.OpenRead(path))
                    return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
            }
        }

        /// <summary>Writes a whole table.</summary>
        protected internal void Save<T>(string table, List<T> rows)
        {
            string path = TablePath(table);
            lock (_fileLock)
            {
                string tmp = path + ".tmp";
                using (var stream = File.Create(tmp))
                    new XmlSerializer(typeof(List<T>)).Serialize(stream, rows);
                if (File.Exists(path)) File.Delete(path);
                File.Move(tmp, path);
            }
        }

        /// <summary>Reads, changes and writes a table in one step.</summary>
        protected internal void Update<T>(string table, Action<List<T>> change)
        {
            lock (_fileLock)
            {
                var rows = Load<T>(table);
                change(rows);
                Save(table, rows);
            }
        }
    }
}
