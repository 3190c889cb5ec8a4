/*
 * Writes timestamped XML log entries to one file per day, under a folder chosen by Init. Init must
 * run first with a positive level, because until then LogLevel stays 0 and every call is dropped.
 * AddError and AddInfo filter by that level and pass the value to Add. Add turns the value into
 * text, switches files when the day changes and appends one LogEntry fragment. The level, folder
 * and current file are shared state, guarded by CommonLocker.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;

namespace Soldevio
{
    internal static class Logger
    {        
        /// <summary>
        /// 0 disables logging; 1 lets only errors through; 2 and above also let info entries
        /// through.
        /// </summary>
        static int LogLevel = 0; // no logs
        static string LogFolder = "";
        static bool InitializedInner = false;
        public static bool Initialized
        {
            get
            {
                lock (CommonLocker) 
                {
                    return InitializedInner;
                }
            }
        }

        public static void Init(int level, LogPlace place, params string[] subfolders)
        {
            lock (CommonLocker)
            {
                // A zero or negative level returns before anything is set, so logging stays off
                // and Initialized stays false.
                if (level <= 0) return;

                LogLevel = level;
                
                switch (place)
                {
                    case LogPlace.LocalApplicationData:
                        LogFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        break;

                    case LogPlace.CommonApplicationData:
                        LogFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        break;

                    default:
                        LogFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        break;
                }
                                
                // Subfolders are appended in order, so ("A", "B") gives <base>\A\B, and
                // CreateDirectory then builds every missing level.
                foreach (var subfolder in subfolders)
                {
                    LogFolder = Path.Combine(LogFolder, subfolder);
                }

                Directory.CreateDirectory(LogFolder);
                InitializedInner = true;
            }
        }        
        static string CurrentLogFile = null;
        static DateTime CurrentLogFileDate = DateTime.UtcNow.Date;
        static readonly object CommonLocker = new object();

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so the fixed index passed by Add
        /// points at the intended caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetStackMethodName(int FrameIndex)
        {
            string MethodName = "";

            try
            {
                StackTrace st = new StackTrace();
                // An index beyond the stack, or any failure while reading the frame, is swallowed
                // and an empty name is returned.
                StackFrame sf = st.GetFrame(FrameIndex);
                MethodBase m = sf.GetMethod();

                MethodName = string.Format("{0}.{1}", m.ReflectedType.FullName, m.Name);
            }
            catch
            { }

            return MethodName;
        }

        /// <summary>
        /// Builds the type, message and stack trace, with placeholders for blank ones. It then
        /// recurses into InnerException, so nested causes appear in order between start and end
        /// markers.
        /// </summary>
        static string GetTextForException(Exception ex)
        {
            string message = string.IsNullOrWhiteSpace(ex.Message) ? "Empty exception" : ex.Message;
            string type = ex.GetType().ToString();
            string stack = string.IsNullOrWhiteSpace(ex.StackTrace) ? "Empty stack" : ex.StackTrace;

            string result = string.Format("{0} with message \"{1}\"\n{2}\n", type, message, stack);

            if (ex.InnerException != null)
            {
                result += "=====Inner exception start=====\n";
                result += GetTextForException(ex.InnerException);
                result += "=====Inner exception end=====\n";
            }

            return result;
        }

        static string LevelToText(int level)
        {
            switch (level)
            {
                case 1: return "Error";
                case 2: return "Info";

                // Any other level keeps its number, so 3 becomes "Level3".
                default: return "Level" + level.ToString();
            }            
        }

        /// <summary>
        /// CloseOutput false lets the XmlWriter be disposed without closing the StreamWriter. With
        /// no declaration, each entry is a bare fragment, so the file is a series of LogEntry
        /// elements rather than one XML document.
        /// </summary>
        static XmlWriterSettings RequestXmlWriterSettings =
            new XmlWriterSettings { CloseOutput = false, OmitXmlDeclaration = true, Indent = true };

        static void Add(int level, object obj) 
        {
            if (LogLevel == 0) 
                return;

            DateTime now = DateTime.Now;

            lock (CommonLocker)
            {                
                // Get info
                string Info = "";

                // Only strings, exceptions, bool and the integer types listed below are rendered;
                // anything else, such as double or DateTime, is logged as a note naming its type.
                if (obj is string)
                {
                    Info += (string)obj;
                }
                else if (obj is Exception)
                {
                    var ex = (Exception)obj;
                    Info += GetTextForException(ex);
                }                
                else if (obj is bool)
                {
                    Info += ((bool)obj).ToString();
                }
                else if (obj is byte)
                {
                    Info += ((byte)obj).ToString();
                }
                else if (obj is int)
                {
                    Info += ((int)obj).ToString();
                }
                else if (obj is uint)
                {
                    Info += ((uint)obj).ToString();
                }
                else if (obj is short)
                {
                    Info += ((short)obj).ToString();
                }
                else if (obj is ushort)
                {
                    Info += ((ushort)obj).ToString();
                }
                else if (obj is long)
                {
                    Info += ((long)obj).ToString();
                }
                else if (obj is ulong)
                {
                    Info += ((ulong)obj).ToString();
                }
                else
                {
                    Info += string.Format("Info type is \"{0}\", cannot convert to string", obj.GetType().ToString());
                }
                // Get info

                // Get current log file
                if (CurrentLogFile == null || CurrentLogFileDate != DateTime.UtcNow.Date)
                {
                    // Runs on the first write and whenever the UTC day differs from the stored
                    // date. The file name is the local date as eight digits (yyyyMMdd) plus .log,
                    // inside LogFolder.
                    CurrentLogFileDate = DateTime.Now.Date;
                    CurrentLogFile = CurrentLogFileDate.ToString("yyyyMMdd") + ".log";
                    CurrentLogFile = Path.Combine(LogFolder, CurrentLogFile);

                    if (!File.Exists(CurrentLogFile))
                        File.Create(CurrentLogFile).Dispose();
                }
                
                // The file is opened and closed for every entry, so nothing stays open between
                // writes.
                using (var sw = File.AppendText(CurrentLogFile))
                {
                    using (var w = XmlWriter.Create(sw, RequestXmlWriterSettings))
                    {
                        w.WriteStartElement("LogEntry");

                        w.WriteElementString("DateTimeUtc", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                        w.WriteElementString("Type", LevelToText(level));
                        // Index 3 skips GetStackMethodName, Add and the AddError or AddInfo
                        // delegate body, which names the code that called AddError or AddInfo, as
                        // long as none of those frames is inlined.
                        w.WriteElementString("Method", GetStackMethodName(3));
                        // The managed thread id is written as eight hex digits, so id 10 becomes
                        // 0x0000000A.
                        w.WriteElementString("Thread", "0x" + Thread.CurrentThread.ManagedThreadId.ToString("X8"));
                        w.WriteElementString("Message", Info);

                        w.WriteEndElement();
                    }

                    // Ends each fragment with a line break so the next entry starts on its own
                    // line.
                    sw.WriteLine();
                }
            }            
        }

        /// <summary>
        /// Public entry points: level 1 entries are written when LogLevel is at least 1, and level
        /// 2 entries when it is at least 2.
        /// </summary>
        public static readonly Action<object> AddError = obj => { if (LogLevel >= 1) Logger.Add(1, obj); };
        public static readonly Action<object> AddInfo = obj => { if (LogLevel >= 2) Logger.Add(2, obj); };
    }
}
