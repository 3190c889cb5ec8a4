using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ActionMan.Utils;
using Soldevio;
using Soldevio.Data;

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

        /// <summary>
        /// "InstallSK path=SK\er": the SK tables (profiles.txt, dicts.txt, tm.txt) of a folder
        /// (relative to the script's). Each topic goes into the data store as a profile with its
        /// dictionaries, memories, rules, preprocessors and localized names, shared with everyone.
        /// Dictionaries and memories keep the ids of dicts.txt and tm.txt, so a reinstall replaces them.
        /// </summary>
        public static void InstallSK(Dictionary<string, string> prms)
        {
            string path = Path.Combine(Path.GetDirectoryName(Program.ActionsFile), Parameters.GetOptional(prms, "path", Parameters.GetSingle(prms)));
            SKTableParser parser = new SKTableParser(path);
            DataManager manager = new DataManager(BuildinPrincipals.SystemId);
            Dictionary<string, Guid> imported = new Dictionary<string, Guid>();
            Guid[] everyone = new Guid[] { BuildinPrincipals.EveryoneId };

            foreach (SKInfo topic in parser.Topics)
            {
                List<Guid> dicts = new List<Guid>();
                foreach (SKInfo dict in parser.Elements4Topic(topic, SKInfo.SKType.Dictionary))
                {
                    if (!imported.ContainsKey(dict.Path))
                    {
                        DictionaryInfo info = manager.ImportDictionary(dict.DirId, dict.Path, dict.Name, dict.Id);
                        info.Type = DictType.Profile;
                        manager.SetDictionaryInfo(info);
                        manager.ShareDictionary(info.DirId, info.Guid, ObjectPermissionType.Read, everyone);
                        AddLocalizedNames(manager, "Dict_" + info.Guid, dict.Locals);
                        imported[dict.Path] = info.Guid;
                    }
                    dicts.Add(imported[dict.Path]);
                }

                List<Guid> memories = new List<Guid>();
                foreach (SKInfo tm in parser.Elements4Topic(topic, SKInfo.SKType.TM))
                {
                    if (!imported.ContainsKey(tm.Path))
                    {
                        MemoryInfo info = manager.ImportMemory(tm.DirId, tm.Path, tm.Name, tm.Id);
                        info.Type = MemoryType.Profile;
                        manager.SetMemoryInfo(info);
                        manager.ShareMemory(info.DirId, info.Guid, ObjectPermissionType.Read, everyone);
                        AddLocalizedNames(manager, "Memory_" + info.Guid, tm.Locals);
                        imported[tm.Path] = info.Guid;
                    }
                    memories.Add(imported[tm.Path]);
                }

                TopicInfo topicInfo = new TopicInfo { Guid = topic.Id, DirId = topic.DirId, Name = topic.Name, Type = TopicType.Profile };
                manager.CreateTopic(topicInfo);
                manager.ShareTopic(topicInfo.DirId, topicInfo.Guid, ObjectPermissionType.Read, everyone);
                manager.UpdateTopicData(topicInfo.DirId, topicInfo.Guid, new TopicData
                {
                    Dictionaries = dicts.ToArray(),
                    Memories = memories.ToArray(),
                    Rules = topic.Rules.ToArray(),
                    Preprocessors = topic.Preprocs.ToArray(),
                });
                AddLocalizedNames(manager, "Topic_" + topicInfo.Guid, topic.Locals);
                ProgramLib.TraceLine(string.Format("Installed profile {0} ({1}): {2} dictionaries, {3} memories", topic.Name, topic.Dir, dicts.Count, memories.Count));
            }
        }

        /// <summary>
        /// The SK tables' Name.&lt;letter&gt; lines; the letter is the language's direction letter.
        /// </summary>
        static void AddLocalizedNames(DataManager manager, string key, Dictionary<char, string> locals)
        {
            foreach (KeyValuePair<char, string> local in locals)
            {
                SlidInfo language = SlidExtensions.All.FirstOrDefault(x => x.Letter == char.ToLowerInvariant(local.Key));
                if (language != null)
                {
                    manager.AddOrUpdateLocalizedString(language.LCID, key, local.Value);
                }
            }
        }
    }
}
