// Stand-in for the kernel's Soldevio.DbsCore.Databases.DataBase: the DBS engine behind
// DbServer15. Its store is the folder Dbs14Path/Databases/<DbsInstanceName>: the tables as XML
// (UserDocuments.xml, Files.xml) and the uploaded files under Files/. The tables are loaded by
// PreloadAsync (or by the first request), written back on idle ticks (OnIdle) and by Clear, which
// then drops them from memory. DispathCommand runs one request (its "@command" and named
// parameters) and answers "@result" (plus out parameters) or "@error". This file holds the
// engine; the commands are in DataBase.*.cs beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Soldevio.DbsCore.Data;
using Soldevio.DbsCore.Net;
using Soldevio.DbsCore.Serialization;

namespace Soldevio.DbsCore.Databases
{
    public static partial class DataBase
    {
        public const string CommandParameter = "@command";
        public const string ResultParameter = "@result";
        public const string ErrorParameter = "@error";

        delegate Variant Command(Dictionary<string, Variant> parameters, Dictionary<string, Variant> answer);

        private static readonly object _lock = new object();
        private static readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>(StringComparer.Ordinal);
        private static List<UserDocumentRecord> _documents;
        private static List<FileRecord> _files;
        private static bool _dirty;

        static DataBase()
        {
            DbsInstanceName = "Default";
            RegisterFileCommands();
            RegisterUserDocumentCommands();
        }

        /// <summary>The instance's name: its databases live under Dbs14Path/Databases/&lt;name&gt;.</summary>
        public static string DbsInstanceName { get; set; }

        static string Folder { get { return Path.Combine(Soldevio.Configuration.ConfigurationManager.Dbs14Path, "Databases", DbsInstanceName); } }

        static string FilesFolder { get { return Path.Combine(Folder, "Files"); } }

        /// <summary>Loads the stored tables in the background.</summary>
        public static Task PreloadAsync()
        {
            return Task.Factory.StartNew(() => { lock (_lock) EnsureLoaded(); });
        }

        /// <summary>Writes pending changes and drops the tables from memory.</summary>
        public static void Clear()
        {
            lock (_lock)
            {
                Flush();
                _documents = null;
                _files = null;
            }
        }

        /// <summary>Idle tick: writes pending changes.</summary>
        public static void OnIdle()
        {
            lock (_lock) Flush();
        }

        public static void DispathCommand(Dictionary<string, Variant> parameters, ISimpleConnection connection)
        {
            var answer = new Dictionary<string, Variant>();
            Variant name;
            Command command;
            if (!parameters.TryGetValue(CommandParameter, out name) || !_commands.TryGetValue(name.String() ?? "", out command))
            {
                answer[ErrorParameter] = string.Format("Unknown command '{0}'.", name);
            }
            else
            {
                try
                {
                    lock (_lock)
                    {
                        EnsureLoaded();
                        answer[ResultParameter] = command(parameters, answer);
                    }
                }
                catch (Exception e)
                {
                    Logging.Log.LogError(e);
                    answer.Clear();
                    answer[ErrorParameter] = e.Message;
                }
            }
            connection.Send(DbsSerializers.Parameters.ToArray(answer));
        }

        static Variant Arg(Dictionary<string, Variant> parameters, string name)
        {
            Variant value;
            if (!parameters.TryGetValue(name, out value))
                throw new ArgumentException(string.Format("Missing parameter '{0}'.", name));
            return value;
        }

        static void EnsureLoaded()
        {
            if (_documents != null)
                return;
            Directory.CreateDirectory(FilesFolder);
            _documents = LoadTable<UserDocumentRecord>("UserDocuments");
            _files = LoadTable<FileRecord>("Files");
            _dirty = false;
        }

        static void Flush()
        {
            if (!_dirty || _documents == null)
                return;
            SaveTable("UserDocuments", _documents);
            SaveTable("Files", _files);
            _dirty = false;
        }

        static List<T> LoadTable<T>(string table)
        {
            string path = Path.Combine(Folder, table + ".xml");
            if (!File.Exists(path))
                return new List<T>();
            using (var stream = File.OpenRead(path))
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
        }

        static void SaveTable<T>(string table, List<T> rows)
        {
            string path = Path.Combine(Folder, table + ".xml");
            string tmp = path + ".tmp";
            using (var stream = File.Create(tmp))
                new XmlSerializer(typeof(List<T>)).Serialize(stream, rows);
            if (File.Exists(path))
                File.Delete(path);
            File.Move(tmp, path);
        }
    }
}
