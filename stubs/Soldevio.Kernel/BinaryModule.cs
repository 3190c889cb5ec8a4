// Stand-in for the kernel's Soldevio.BinaryModule: the host program's log and settings. Log lines
// go to System.Diagnostics.Trace (the configured listeners); GetSetting reads a value of the host
// program's own settings class (Properties.Settings.Default) by name.
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Soldevio
{
    public static class BinaryModule
    {
        public static void LogInfo(object message)
        {
            Trace.WriteLine(string.Format("{0:s} INFO {1}", DateTime.Now, message));
        }

        public static void LogError(object error)
        {
            Trace.WriteLine(string.Format("{0:s} ERROR {1}", DateTime.Now, error));
        }

        /// <summary>
        /// The value of setting <paramref name="name"/> of the entry program's settings; 0 when the
        /// program has no such setting.
        /// </summary>
        public static object GetSetting(string name)
        {
            var assemblies = new[] { Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Where(a => a != null);
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => typeof(ApplicationSettingsBase).IsAssignableFrom(t)))
                {
                    var settings = type.GetProperty("Default", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as ApplicationSettingsBase;
                    if (settings != null && settings.Properties[name] != null)
                        return settings[name];
                }
            }
            return 0;
        }
    }
}
