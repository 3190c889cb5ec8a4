using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace ActionMan
{
    /// <summary>
    /// Reads and runs the script. A script line is a name followed by parameters:
    /// unnamed words make the single parameter (Parameters.GetSingle), key=value pairs the named
    /// ones; double quotes keep spaces, %Name% is replaced by a variable (RootFolder among them).
    /// Blank lines and lines starting with ';' or '#' are skipped. The wizard steps come first; a
    /// header "[name]" starts a section whose lines are not steps: RunActions runs the lines of
    /// its section through SetupActions.
    /// </summary>
    public static class ProgramLib
    {
        /// <summary>The key under which ParseLine keeps the unnamed parameter.</summary>
        public const string SingleKey = "";

        static readonly Dictionary<string, string> _variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly object _logLock = new object();

        /// <summary>
        /// The installation folder. Location's page sets it, later steps and actions resolve
        /// relative paths against it.
        /// </summary>
        public static string RootFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) != ""
                ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)
                : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "Soldevio");

        /// <summary>The log LogLine and TraceLine write to.</summary>
        public static string LogFile = Path.Combine(Path.GetTempPath(), "ActionMan.log");

        public static void SetVariable(string name, string value)
        {
            _variables[name] = value;
        }

        /// <summary>The variable's value, null when it was never set.</summary>
        public static string GetVariable(string name)
        {
            if (string.Equals(name, "RootFolder", StringComparison.OrdinalIgnoreCase))
            {
                return RootFolder;
            }
            string value;
            return _variables.TryGetValue(name, out value) ? value : null;
        }

        public static string[] ReadActions(string file)
        {
            return File.ReadAllLines(file);
        }

        /// <summary>
        /// Parses one script line. valued is set once a section header has been passed: lines
        /// from there on belong to the section and give false, as do blank lines, comments and
        /// headers. A line that is not "Name [parameters]" gives false too.
        /// </summary>
        public static bool ParseLine(string line, ref bool valued, out string name, out Dictionary<string, string> prms)
        {
            name = null;
            prms = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string text = (line ?? "").Trim();

            if (text.Length == 0 || text[0] == ';' || text[0] == '#')
            {
                return false;
            }
            if (SectionName(text) != null)
            {
                valued = true;
                return false;
            }
            if (valued)
            {
                return false;
            }

            List<string> words = SplitWords(text);
            if (words == null || !Regex.IsMatch(words[0], @"^[A-Za-z_]\w*$"))
            {
                return false;
            }
            name = words[0];

            List<string> single = new List<string>();
            for (int i = 1; i < words.Count; i++)
            {
                int eq = words[i].IndexOf('=');
                if (eq > 0 && Regex.IsMatch(words[i].Substring(0, eq), @"^\w+$"))
                {
                    prms[words[i].Substring(0, eq)] = Expand(words[i].Substring(eq + 1));
                }
                else
                {
                    single.Add(Expand(words[i]));
                }
            }
            if (single.Count > 0)
            {
                prms[SingleKey] = string.Join(" ", single);
            }
            return true;
        }

        /// <summary>
        /// Runs the lines of the named section one after another through the SetupActions method
        /// of the same name. callback(category, line, progress 0..1) is called before each action
        /// and once at the end; false from it cancels. A failing action is rethrown wrapped, its
        /// own exception as the inner one.
        /// </summary>
        public static void RunActions(string[] lines, string section, Func<string, string, double, bool> callback)
        {
            List<string> actions = new List<string>();
            string current = null;
            foreach (string line in lines)
            {
                string text = line.Trim();
                if (SectionName(text) != null)
                {
                    current = SectionName(text);
                }
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && text.Length > 0 && text[0] != ';' && text[0] != '#')
                {
                    actions.Add(text);
                }
            }

            for (int i = 0; i < actions.Count; i++)
            {
                bool valued = false;
                string name;
                Dictionary<string, string> prms;

                if (!ParseLine(actions[i], ref valued, out name, out prms))
                {
                    throw new Exception(actions[i], new Exception("Command parsing error"));
                }
                if (!callback(name, actions[i], (double)i / actions.Count))
                {
                    throw new OperationCanceledException();
                }

                MethodInfo method = typeof(SetupActions).GetMethod(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                try
                {
                    if (method == null)
                    {
                        throw new Exception("Unknown action: " + name);
                    }
                    method.Invoke(null, new object[] { prms });
                }
                catch (Exception e)
                {
                    throw new Exception(actions[i], e is TargetInvocationException ? e.InnerException : e);
                }
            }
            callback("Finished", "Finished", 1.0);
        }

        /// <summary>A line for the installation log (and the console).</summary>
        public static void LogLine(string line)
        {
            Console.WriteLine(line);
            Write(line);
        }

        /// <summary>A detail line: the trace listeners and the installation log.</summary>
        public static void TraceLine(string line)
        {
            Trace.WriteLine(line);
            Write(line);
        }

        static void Write(string line)
        {
            try
            {
                lock (_logLock)
                {
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }

        static string SectionName(string text)
        {
            if (text.Length > 1 && text[0] == '[' && text[text.Length - 1] == ']')
            {
                return text.Substring(1, text.Length - 2).Trim();
            }
            return null;
        }

        /// <summary>Words separated by blanks; double quotes keep a value's blanks. Null for an unclosed quote.</summary>
        static List<string> SplitWords(string text)
        {
            List<string> words = new List<string>();
            StringBuilder word = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) words.Add(word.ToString());
                    word.Clear();
                    any = false;
                }
                else
                {
                    word.Append(c);
                    any = true;
                }
            }
            if (quoted)
            {
                return null;
            }
            if (any) words.Add(word.ToString());
            return words;
        }

        static string Expand(string value)
        {
            return Regex.Replace(value, @"%(\w+)%", m => GetVariable(m.Groups[1].Value) ?? m.Value);
        }
    }
}
