/*
 * Puts four translation back ends behind one class: a SOAP server (PTS10), an HTTP form service
 * (PTSU3) and two local engines, chosen by WorkingMode. ProcessTask schedules each request on a
 * named background worker and flags older workers of the same type. The worker dispatches to the
 * *Impl method for the current mode, whose results reach the caller only through delegates.
 * Initialization fills directions, where entry 0 starts as an auto-detect pseudo source, and
 * LanguageDict; the active source, target and template indexes then drive the calls. PTS10 keeps
 * its session through a cookie-carrying message inspector, a five-minute keep-alive and one retry
 * after HTTP 401.
 */
using Soldevio.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Soldevio;
using Soldevio.Translation;
using Soldevio.VerDict;
using Soldevio.K9Provider;
using System.Globalization;

namespace ConnectionManager
{
    public class SoldevioConnector
    {
        #region properties
        /// <summary>
        /// AutoDetectText is both the first item of the source list shown to the user and the
        /// m_prefix of directions[0]. Several methods compare prefixes with it, ignoring case, to
        /// tell whether auto-detection is still active.
        /// </summary>
        private const string AutoDetectText = "Detect language";
        /// <summary>
        /// ClientName is sent as the user-agent header to the PTS10 server. It is also passed to
        /// the core 9 translator and to its profile procedure.
        /// </summary>
        private const string ClientName = "PROMTAGENT";
        /// <summary>
        /// Appended to source or target names in the lists built for the UI when the local engine
        /// reports that the pair is served online.
        /// </summary>
        public static readonly string OnlineDirectionPostfix = " (Online)";

        //external
        public WorkingMode CurrentMode;
        /// <summary>
        /// The worker thread sets this to the task it runs and resets it to None in its finally
        /// block. ProcessTask reads it to drop a non-forced initialization while another one is
        /// running.
        /// </summary>
        public PTSTask CurrentTask;

        /// <summary>
        /// Connection, login and proxy settings read by the web modes. They are plain fields, so a
        /// change takes effect only on the next initialization or CM_UpdateProxy call.
        /// </summary>
        public CM_SettingsClass CM_Settings = new CM_SettingsClass()
        {
            ConnectionAddress = "",

            UseAuth = false,
            AuthLogin = "",
            AuthPassword = "",

            UseProxy = false,
            ProxyAddress = "",
            ProxyLogin = "",
            ProxyPassword = "",
        };

        /// <summary>
        /// Localization delegate supplied to the constructor and handed to the core 9 translator
        /// when that translator is created.
        /// </summary>
        private Func<string, string> CM_GetLocalizedExternal;
        /// <summary>
        /// Set during initialization. PTS10 sets it when the server lists any image converter, and
        /// the core 10 connector sets it unconditionally.
        /// </summary>
        public bool IsSupportedOCR = false;

        /// <summary>
        /// Hooks the owner supplies to persist the PTS10 cookie string. Both must be assigned
        /// before any PTS10 work, since the code invokes them without a null check and a null
        /// delegate throws.
        /// </summary>
        public delegate void WS_PTS10_SaveCookieCallback(string Cookie);
        public delegate string WS_PTS10_LoadCookieCallback();
        public WS_PTS10_SaveCookieCallback WS_PTS10_SaveCookieProc;
        public WS_PTS10_LoadCookieCallback WS_PTS10_LoadCookieProc;
        //web properties
        public class WS_PTS10_CookieHelperClass
        {
            /// <summary>
            /// Lock object taken around Reset and around the keep-alive check. Reset replaces it
            /// with a new instance, but a lock statement already holding the old one still releases
            /// that same object.
            /// </summary>
            public object Locker;
            /// <summary>
            /// Time of the last PTS10 call that refreshed the cookies. Text translation and the
            /// keep-alive set it to DateTime.Now.
            /// </summary>
            public DateTime LastUpdated;
            private TimeSpan UpdatePeriod;

            public WS_PTS10_CookieHelperClass()
            {
                Reset();
            }

            /// <summary>
            /// Backdates LastUpdated to one minute past the period, which is six minutes ago with
            /// the five-minute period. The first NeedUpdate check after construction or
            /// initialization therefore returns true and forces an immediate keep-alive.
            /// </summary>
            public void Reset()
            {
                Locker = new object();
                UpdatePeriod = TimeSpan.FromMinutes(5);
                LastUpdated = DateTime.Now - TimeSpan.FromMinutes(UpdatePeriod.TotalMinutes + 1);
            }

            /// <summary>
            /// True only when strictly more than UpdatePeriod has passed since LastUpdated. At
            /// exactly five minutes CompareTo yields 0 and no refresh happens; at five minutes and
            /// one second it yields 1.
            /// </summary>
            public bool NeedUpdate
            {
                get
                {
                    int comp = (DateTime.Now - LastUpdated).CompareTo(UpdatePeriod);
                    bool res = comp > 0;
                    BinaryModule.LogInfo(string.Format("NeedUpdate={0}", res));
                    return res;
                }
            }
        }
        /// <summary>
        /// The single cookie-timing helper per connector, shared by text translation and the
        /// keep-alive.
        /// </summary>
        private WS_PTS10_CookieHelperClass WS_PTS10_CookieHelper = new WS_PTS10_CookieHelperClass();
        /// <summary>
        /// Current SOAP client for PTS10, replaced by WS_PTS10_UpdatePTSService before each task.
        /// The property below reads it under the ProcessingThreads lock, which is the same lock
        /// held while it is swapped.
        /// </summary>
        private ConnectionManager.PTSService.SoapTranslatorClient WS_PTS10_PTS10Server_;

        private ConnectionManager.PTSService.SoapTranslatorClient WS_PTS10_PTS10Server
        {
            // Monitor is re-entrant, so this getter also works when called from code that already
            // holds ProcessingThreads. WS_PTS10_UpdatePTSService does exactly that when it copies
            // behaviors inside ProcessTask.
            get
            {
                bool LockTaken = false;
                ConnectionManager.PTSService.SoapTranslatorClient res;
                try
                {
                    Monitor.Enter(ProcessingThreads, ref LockTaken);
                    res = WS_PTS10_PTS10Server_;
                }
                finally
                {
                    if (LockTaken) Monitor.Exit(ProcessingThreads);
                }

                return res;
            }
        }
        /// <summary>
        /// Counts consecutive 401 answers handled by WS_PTS10_CheckAuthCookies. It is read and
        /// written only under WS_PTS10_BadAuthCookiesLocker.
        /// </summary>
        private int WS_PTS10_BadAuthCookiesCounter = 0;
        /// <summary>
        /// Captures the process-wide default proxy when the connector is built. CM_UpdateProxy uses
        /// it to restore that proxy after a custom one has been installed.
        /// </summary>
        private readonly IWebProxy WS_PTS10_DefaultSystemProxy = WebRequest.DefaultWebProxy;
        private object WS_PTS10_BadAuthCookiesLocker = new object();

        /// <summary>
        /// Source directions. Index 0 is the auto-detect entry, whose targets are every known
        /// language; each other entry is one real source language. Each mode's initializer rebuilds
        /// the whole list.
        /// </summary>
        public List<Direction> directions = new List<Direction>();
        public string CurrentUIlanguage = "en";
        /// <summary>
        /// Indexes into directions and into that entry's m_targets. Both are reset to 0 after every
        /// initialization.
        /// </summary>
        private int ActiveDirectionSrc = 0, ActiveDirectionTgt = 0;
        /// <summary>
        /// Records of live workers. The list object itself is also the lock for thread bookkeeping
        /// and for reading the PTS10 client.
        /// </summary>
        private List<ProcessingThread> ProcessingThreads = new List<ProcessingThread>();
        /// <summary>
        /// Possible values:<br/>
        /// Language Prefix: en, ru, pt...<br/>
        /// AutoDetect (invariant language)
        /// </summary>
        private Dictionary<string, string> LanguageDict = new Dictionary<string, string>();
        public string LC_UserFilesFolder = "";

        //core 10 properties
        private object LC10_PTSConnectorLocker = new object();
        /// <summary>
        /// Cleared at the start of InitializeImpl and set once the directions are built. While it
        /// is false most getters return "None" or 0, and the task methods return without a
        /// callback.
        /// </summary>
        public bool IsInitialized = false;
        /// <summary>
        /// Passed to every translate call. When it is set, the local engines run a line-break
        /// conversion on the text first.
        /// </summary>
        public bool RemoveLinebreaks = false;
        /// <summary>
        /// Base folder from which core 10 mode finds the desktop client executable when that client
        /// has to be started.
        /// </summary>
        public string RootFolder;
        /// <summary>
        /// IPC endpoint of the desktop client, created only in LocalCore10 mode. The ping,
        /// license-check and file-translation commands all go through it.
        /// </summary>
        private IpcProperties desktopIpcProperties;
        /// <summary>
        /// Data manager for the "System" account. It filters the licensed directions and answers
        /// queries about direction origin and provider.
        /// </summary>
        private DataManager LC10_SystemDM;
        /// <summary>
        /// LC10_Translator is the per-user engine for machine translation. LC10_TranslatorED uses a
        /// separate connection string for dictionary lookups and language detection.
        /// </summary>
        private Soldevio.Translation.Translator LC10_Translator;
        private Soldevio.Translation.Translator LC10_TranslatorED;
        /// <summary>
        /// Builds the per-topic user data passed with each core 10 machine translation.
        /// </summary>
        private MyDataEx LC10_MyData;
        //core 9 properties
        private object LC9_ConnectorLocker = new object();
        /// <summary>
        /// Each lock guards one lazily created core 9 object, so that object is built at most once.
        /// </summary>
        private object LC9_VerdictLocker = new object();
        private Soldevio.K9Provider.Translator LC9_TextTranslator;
        private VerDictDataSet LC9_VerdictData;
        /// <summary>
        /// Maps core 9 direction ids to their native names, which the external file translator
        /// expects on its command line.
        /// </summary>
        private Dictionary<int, string> LC9_NativeDirections;
        #endregion

        #region external methods
        /// <summary>
        /// Only LocalCore10 connects here; the other modes create their back-end objects during
        /// initialization. A failure in the core 10 connector therefore surfaces from this
        /// constructor.
        /// </summary>
        public SoldevioConnector(WorkingMode Mode, Func<string, string> LocalizeString)
        {
            CM_GetLocalizedExternal = LocalizeString;
            CurrentMode = Mode;

            if (Mode == WorkingMode.LocalCore10)
            {
                desktopIpcProperties = new IpcProperties("soldevio_desktop_ipc", "ipc://soldevio_desktop/service");
                LC10_PTSConnectorInit();
            }

            BinaryModule.LogInfo("SoldevioConnector class created");
        }

        ~SoldevioConnector()
        {
        }
        #endregion

        #region internal methods
        #region prefix
        /// <summary>
        /// Select auto-preffered language if no direction match
        /// </summary>
        /// <param name="source_lang"></param>
        /// <param name="target_prefix"></param>
        /// <returns></returns>
        private int FindLangTargetForSrc(int source_lang, string target_prefix)
        {
            // Pairs each target prefix with its index, keeps exact matches and returns the first
            // index, or -1 when the source has no such target. Example: targets [de, en, fr] with
            // "en" give 1; with "ru" they give -1.
            return directions[source_lang].m_targets.Select((x, i) => new { value = x, index = i }).Where(x => x.value == target_prefix).Select(x => x.index).DefaultIfEmpty(-1).FirstOrDefault();
        }

        /// <summary>
        /// Chooses a target index for a source in falling priority: the requested prefix, then the
        /// UI culture's two-letter language, then English, then index 0. Example: targets [de, en,
        /// fr], requested "ru", UI culture "fr" give 2. UI culture "ja" gives 1 through English.
        /// Targets [de, fr] with all three missing give 0. A check is skipped when it would repeat
        /// the requested prefix.
        /// </summary>
        private int CalcTargetParams(int source_lang, string target_prefix)
        {
            int target_lang_number = FindLangTargetForSrc(source_lang, target_prefix);

            if (target_lang_number != -1)
            {
                return target_lang_number;
            }

            if (target_prefix != CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
            {
                target_lang_number = FindLangTargetForSrc(source_lang, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

                if (target_lang_number != -1)
                {
                    return target_lang_number;
                }
            }

            if (target_prefix != "en")
            {
                target_lang_number = FindLangTargetForSrc(source_lang, "en");

                if (target_lang_number != -1)
                {
                    return target_lang_number;
                }
            }

            return 0;
        }

        /// <summary>
        /// Setting the source keeps the same target language when the new source supports it;
        /// otherwise CalcTargetParams picks a fallback. The target index is rewritten on every set,
        /// so when changing both, set the source before the target, as ReverseDirections does.
        /// </summary>
        public int _ActiveDirectionSrc
        {
            get
            {
                return ActiveDirectionSrc;
            }
            set
            {
                //get the current index
                string old_target_prefix = directions[ActiveDirectionSrc].m_targets[ActiveDirectionTgt];

                //search for its position in the source direction
                int new_target_index = CalcTargetParams(value, old_target_prefix);

                //set new values
                ActiveDirectionSrc = value;
                ActiveDirectionTgt = new_target_index;
            }
        }

        /// <summary>
        /// No validation is done. The value must be a valid index into the active source's
        /// m_targets, or later reads throw.
        /// </summary>
        public int _ActiveDirectionTgt
        {
            get
            {
                return ActiveDirectionTgt;
            }
            set
            {
                ActiveDirectionTgt = value;
            }
        }

        /// <summary>
        /// The template index is stored per source-target pair in m_topicindexes, so each pair
        /// remembers its own selection. Initializers start every pair at 0.
        /// </summary>
        public int _ActiveTemplate
        {
            get
            {
                return directions[_ActiveDirectionSrc].m_topicindexes[_ActiveDirectionTgt];
            }
            set
            {
                directions[_ActiveDirectionSrc].m_topicindexes[_ActiveDirectionTgt] = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns true, if current thread must be canceled
        /// </summary>
        public bool ThreadCancelRequested
        {
            // A thread counts as cancelled when ProcessTask has flagged it, or when it has no
            // record in ProcessingThreads; records are matched by thread name, which is a GUID for
            // workers. A call from a thread that ProcessTask did not start, such as an unnamed
            // one, also returns true.
            get
            {
                bool LockTaken = false;
                bool res;
                List<ProcessingThread> ptlist;
                try
                {
                    Monitor.Enter(ProcessingThreads, ref LockTaken);

                    ptlist = ProcessingThreads.Where(x => x.thread.Name == Thread.CurrentThread.Name).ToList();

                    res = ptlist.Count() == 0 || ptlist.First().CancelRequested;
                }
                finally
                {
                    if (LockTaken) Monitor.Exit(ProcessingThreads);
                }

                return res;
            }


        }

        /// <summary>
        /// Create new thread and try to process task (translation, init, etc.. by ActionType)
        /// </summary>
        /// <param name="ActionCore">First element is the value of type <b>CM_ActionCore</b></param>
        /// <param name="CallbackCore">Value of type <b>CM_CallbackCore</b></param>
        /// <param name="ActionType"></param>
        public void ProcessTask(Object ActionCore, Object CallbackCore, PTSTask ActionType)
        {
            // Public entry point; it always takes the scheduling path.
            ProcessTask(ActionCore, CallbackCore, ActionType, false);
        }

        /// <summary>
        /// Create new thread and try to process task (translation, init, etc.. by ActionType)
        /// </summary>
        /// <param name="ActionCore">First element is the value of type <b>CM_ActionCore</b></param>
        /// <param name="CallbackCore">Value of type <b>CM_CallbackCore</b></param>
        /// <param name="ActionType"></param>
        /// <param name="RecursiveCall"></param>
        private void ProcessTask(Object ActionCore, Object CallbackCore, PTSTask ActionType, bool RecursiveCall)
        {
            // The first pass only schedules. A thread-pool task takes the ProcessingThreads lock,
            // cleans up and starts a dedicated worker. That worker re-enters this method with
            // RecursiveCall true and does the work. Older workers of the same type are flagged, so
            // only the newest one calls back.
            if (!RecursiveCall)
            {
                Action ProcAction = () =>
                {
                    BinaryModule.LogInfo("Processing task execution inside new thread");

                    bool LockTaken = false;
                    try
                    {
                        Monitor.Enter(ProcessingThreads, ref LockTaken);

                        if (ActionType == PTSTask.Initialization)
                        {
                            // For initialization, ActionCore[1] holds a bool. A request made while
                            // an initialization is running is dropped unless this bool forces it.
                            bool ForceConnect = (bool)((object[])ActionCore)[1];
                            BinaryModule.LogInfo(string.Format("Task is PTSTask.Initialization and ForceConnect={0}", ForceConnect));
                            if (CurrentTask == PTSTask.Initialization && !ForceConnect)
                            {
                                return;
                            }
                        }

                        BinaryModule.LogInfo(string.Format("ProcessingThreads count={0}", ProcessingThreads.Count));
                        // Flags earlier workers of the same type and prunes finished ones. The i--
                        // after RemoveAt keeps the index on the element that slid into the removed
                        // slot.
                        for (int i = 0; i < ProcessingThreads.Count; i++)
                        {
                            if (ProcessingThreads[i].task == ActionType)
                            {
                                ProcessingThreads[i].CancelRequested = true;
                            }

                            if (!ProcessingThreads[i].thread.IsAlive)
                            {
                                ProcessingThreads.RemoveAt(i--);
                            }
                            System.GC.Collect();
                        }


                        // PTS10 gets a fresh SOAP client for each task. Initialization builds new
                        // behaviors with cookies from the load hook, while other tasks copy the
                        // existing behaviors, so the cookie jar carries over.
                        if (CurrentMode == WorkingMode.WebServicePTS10)
                        {
                            WS_PTS10_UpdatePTSService(ActionType != PTSTask.Initialization);
                        }

                        // The worker is a background thread, so it does not keep the process
                        // alive. Its GUID name is how ThreadCancelRequested finds its record.
                        ProcessingThread pt = new ProcessingThread()
                        {
                            thread = new Thread(() => ProcessTask(ActionCore, CallbackCore, ActionType, true)) { IsBackground = true, Name = Guid.NewGuid().ToString() },
                            task = ActionType,
                            CancelRequested = false,
                        };

                        BinaryModule.LogInfo("Processing new task in async way");
                        ProcessingThreads.Add(pt);
                        ProcessingThreads.Last().thread.Start();
                    }
                    catch (Exception ex)
                    {
                        // A scheduling failure is reported through the last element of ActionCore,
                        // which is cast to CommonActionException whatever the task type.
                        BinaryModule.LogError(ex);
                        (((object[])ActionCore).Last() as CommonActionException)("Task processing exception", ex.Message);
                    }
                    finally
                    {
                        if (LockTaken) Monitor.Exit(ProcessingThreads);
                    }
                };
                BinaryModule.LogInfo("Starting new task in a new thread");
                // Fire-and-forget: the caller returns before scheduling has even happened. Results
                // arrive only through the callbacks, on the worker thread.
                Task.Factory.StartNew(ProcAction);
                return;
            }

            BinaryModule.LogInfo("Executing new task via recursion call");
            try
            {
                // ActionCore[0] is the status delegate. Element 1 holds the text, the file paths
                // or the image path, and speech also uses element 2 for the language. CallbackCore
                // is one callback for text and initialization. For files it is [file callback,
                // done action]; for images it is [recognition callback, text callback, done
                // action].
                switch (ActionType)
                {
                    case PTSTask.Initialization:
                        {
                            BinaryModule.LogInfo("New initialization task");
                            CurrentTask = PTSTask.Initialization;
                            var AC = ActionCore as object[];
                            (AC[0] as CommonActionCore)("Connecting...");
                            InitializeImpl(CallbackCore as InitializationCallbackCore);
                            break;
                        }
                    case PTSTask.TranslationText:
                        {
                            BinaryModule.LogInfo("New translation task");
                            CurrentTask = PTSTask.TranslationText;
                            var AC = ActionCore as object[];
                            (AC[0] as CommonActionCore)("Translating...");
                            TranslateTextImpl(AC[1] as string, CallbackCore as TranslationTextCallbackCore);
                            break;
                        }
                    case PTSTask.TranslationFiles:
                        {
                            BinaryModule.LogInfo("New file translation task");
                            CurrentTask = PTSTask.TranslationFiles;
                            var AC = ActionCore as object[];
                            var CC = CallbackCore as object[];
                            (AC[0] as CommonActionCore)("Translating...");
                            // The optional done action runs after TranslateFilesImpl returns,
                            // whatever the outcome, since that method handles its own errors.
                            TranslateFilesImpl(AC[1] as string[], CC[0] as TranslationFileCallbackCore);
                            var Done = CC[1] as Action;
                            if (Done != null) Done.Invoke();
                            break;
                        }
                    case PTSTask.TranslationImage:
                        {
                            BinaryModule.LogInfo("New image translation task");
                            CurrentTask = PTSTask.TranslationImage;
                            var AC = ActionCore as object[];
                            var CC = CallbackCore as object[];
                            (AC[0] as CommonActionCore)("Translating...");
                            TranslateImageImpl(AC[1] as string, CC[0] as ImageRecognitionCallbackCore, CC[1] as TranslationTextCallbackCore);
                            var Done = CC[2] as Action;
                            if (Done != null) Done.Invoke();
                            break;
                        }
                    // Speech sends no status text, unlike the other task types.
                    case PTSTask.TextToSpeech:
                        {
                            BinaryModule.LogInfo("New TextToSpeech task");
                            CurrentTask = PTSTask.TextToSpeech;
                            var AC = ActionCore as object[];
                            TextToSpeechImpl(AC[1] as string, AC[2] as string, CallbackCore as TextToSpeechCallbackCore);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Errors escaping the Impl methods are only logged here. No callback reports them.
                if (ex is ThreadAbortException || ex is ThreadInterruptedException)
                {
                    BinaryModule.LogError(ex);
                    System.GC.Collect();
                }
                else
                {
                    BinaryModule.LogError(ex);
                }
            }
            finally
            {
                // Clearing CurrentTask here lets the next non-forced initialization through.
                CurrentTask = PTSTask.None;
            }
        }
        #region directions functions
        /// <summary>
        /// Swaps source and target. It finds a real source (index ≥ 1) whose prefix is the current
        /// target, then a target of that source equal to the current source. It returns the new
        /// indexes, or null with the selection untouched when either lookup fails. Example: active
        /// en→ru finds source "ru" at 4 and its target "en" at 0, giving [4, 0]. While entry 0
        /// still carries AutoDetectText, no target list holds that prefix, so auto-detect gives
        /// null.
        /// </summary>
        public int[] ReverseDirections()
        {
            string ActiveDirectionSrcPrefix = directions[_ActiveDirectionSrc].m_prefix;
            string ActiveDirectionTgtPrefix = directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt];
            //try to find a direction that:
            //
            // 1) is not an auto-detect direction
            // 2) its source is ActiveDirectionTgt
            int new_src = directions.Select((x, i) => new { value = x, index = i }).Where(x => x.index != 0).Where(x => x.value.m_prefix == ActiveDirectionTgtPrefix).Select(x => x.index).DefaultIfEmpty(-1).FirstOrDefault();
            if (new_src < 0) return null;

            //then try to find that ActiveDirectionSrc that
            //is a target in the new direction
            int new_tgt = directions[new_src].m_targets.Select((x, i) => new { value = x, index = i }).Where(x => x.value == ActiveDirectionSrcPrefix).Select(x => x.index).DefaultIfEmpty(-1).FirstOrDefault();
            if (new_tgt < 0) return null;

            // The source setter first recomputes a target; the next line then overwrites it with
            // the target found above.
            _ActiveDirectionSrc = new_src;
            _ActiveDirectionTgt = new_tgt;

            return new int[] { _ActiveDirectionSrc, _ActiveDirectionTgt };
        }

        /// <summary>
        /// Item 0 is always AutoDetectText and real sources follow in directions order, so list
        /// positions equal direction indexes.
        /// </summary>
        public List<string> GetDirectionSrcList()
        {
            List<string> li = new List<string>();
            li.Add(AutoDetectText);

            //добавляем имена направлений
            Func<int, bool> IsOnlineDirection = null;
            // Only the local engines can tell which pairs are online. In the web modes no suffix
            // is added.
            if (CurrentMode == WorkingMode.LocalCore9)
            {
                IsOnlineDirection = LC9_TextTranslator.IsOnlineDirection;
            }
            else if (CurrentMode == WorkingMode.LocalCore10)
            {
                IsOnlineDirection = LC10_IsOnlineDirection;
            }
            
            // Each source is paired with the active target language to decide the online suffix,
            // so the marks change when the target changes. Any exception while building the
            // direction id leaves that name unmarked.
            for (int i = 1; i < directions.Count; i++)
            {
                string direction_item_name = GetDirectionSrcAt(i);

                if (IsOnlineDirection != null)
                {
                    try
                    {
                        SoldevioConnector.Direction dir = directions[i];

                        Slid dir_srclang = dir.m_prefix.RFCPrefixToSlid();
                        string strTgtPrefix = directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt];
                        Slid dir_tgtlang = strTgtPrefix.RFCPrefixToSlid();
                        int dir_id = dir_srclang.MakeDirId(dir_tgtlang);

                        if (IsOnlineDirection(dir_id))
                        {
                            direction_item_name += OnlineDirectionPostfix;
                        }
                    }
                    catch
                    {
                    }
                }

                li.Add(direction_item_name);
            }

            return li;
        }

        public List<string> GetDirectionTgtList()
        {
            List<string> li = new List<string>();
            // Target names belong to the active source, and list positions match its m_targets
            // indexes.
            SoldevioConnector.Direction dir = directions[_ActiveDirectionSrc];

            //добавляем имена направлений
            Func<int, bool> IsOnlineDirection = null;
            if (CurrentMode == WorkingMode.LocalCore9)
            {
                IsOnlineDirection = LC9_TextTranslator.IsOnlineDirection;
            }
            else if (CurrentMode == WorkingMode.LocalCore10)
            {
                IsOnlineDirection = LC10_IsOnlineDirection;
            }

            for (int i = 0; i < dir.m_targets.Count; i++)
            {
                string direction_item_name = GetDirectionTgtAt(i);

                if (IsOnlineDirection != null)
                {
                    try
                    {
                        Slid dir_srclang = dir.m_prefix.RFCPrefixToSlid();
                        Slid dir_tgtlang = dir.m_targets[i].RFCPrefixToSlid();
                        int dir_id = dir_srclang.MakeDirId(dir_tgtlang);

                        if (IsOnlineDirection(dir_id))
                        {
                            direction_item_name += OnlineDirectionPostfix;
                        }
                    }
                    catch
                    {
                    }
                }

                li.Add(direction_item_name);
            }
            return li;
        }

        /// <summary>
        /// Lists one name per topic of the active source-target pair. The auto-detect entry has a
        /// single topic with an empty name.
        /// </summary>
        public List<string> GetTemplateList()
        {
            List<string> NewTopicList = new List<string>();

            for (int i = 0; i < directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt].Count(); i++)
            {
                NewTopicList.Add(GetTemplateAt(i));
            }

            return NewTopicList;
        }

        /// <summary>
        /// Returns current unique cached direction name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetDirectionSrcAt(int index)
        {
            // Returns "None" before initialization, so UI lists can be filled early. The
            // auto-detect entry shows its own prefix text; every other entry shows a display name
            // from ConvertPrefix.
            if (!IsInitialized)
            {
                return "None";
            }
            else
                if (directions[index].m_prefix.Equals(AutoDetectText, StringComparison.InvariantCultureIgnoreCase))
            {
                return directions[index].m_prefix;
            }

            return ConvertPrefix(directions[index].m_prefix);
        }

        /// <summary>
        /// Returns current unique cached direction name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetDirectionSrcPrefixAt(int index)
        {
            // Returns the raw prefix, not a display name; "None" before initialization.
            if (!IsInitialized)
            {
                return "None";
            }

            return directions[index].m_prefix;
        }

        /// <summary>
        /// Return the current unique cached target direction name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetDirectionTgtAt(int index)
        {
            // Target names come from the active source's list, so the same index means a different
            // language once the source changes.
            if (!IsInitialized)
            {
                return "None";
            }

            return ConvertPrefix(directions[_ActiveDirectionSrc].m_targets[index]);
        }

        /// <summary>
        /// Return the current unique cached target direction name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetDirectionTgtPrefixAt(int index)
        {
            if (!IsInitialized)
            {
                return "None";
            }

            return directions[_ActiveDirectionSrc].m_targets[index];
        }

        /// <summary>
        /// Return the current unique cached template name
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetTemplateAt(int index)
        {
            // The index must be below TemplatesCount(), or the array access throws.
            if (!IsInitialized)
            {
                return "None";
            }

            return directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][index].Name;
        }

        /// <summary>
        /// The count includes the auto-detect entry at 0.
        /// </summary>
        public int DirectionsSrcCount()
        {
            if (!IsInitialized)
            {
                return 0;
            }

            return directions.Count;
        }

        public int DirectionsTgtCount()
        {
            if (!IsInitialized)
            {
                return 0;
            }

            return directions[_ActiveDirectionSrc].m_targets.Count;
        }

        public int TemplatesCount()
        {
            if (!IsInitialized)
            {
                return 0;
            }

            return directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt].Count();
        }

        /// <summary>
        /// Maps a direction id and a topic id to list positions and names through the out values
        /// only; no field is changed. Every failure is swallowed, leaving -1 and empty strings for
        /// whatever was not resolved.
        /// </summary>
        public void TrySetDirectionAndTopic(int DirectionId,
                                            string TopicId,
                                            out int SourceLangNumber,
                                            out string SourceLang,
                                            out int TargetLangNumber,
                                            out string TargetLang,
                                            out int TopicNumber,
                                            out string TopicName)
        {
            SourceLang = TargetLang = TopicName = "";
            SourceLangNumber = TargetLangNumber = TopicNumber = -1;
            try
            {
                Slid ss = DirectionId.GetSourceSlid();
                Slid es = DirectionId.GetTargetSlid();

                // A zero source language in the id selects the auto-detect entry at index 0.
                if (ss == 0)
                {
                    SourceLangNumber = 0;
                    SourceLang = directions[0].m_prefix;
                }
                else
                {
                    string source_lang_prefix = ss.SlidToRFCPrefix().ToLower();

                    // Direction prefixes are compared with the lower-cased prefix. A source
                    // missing from directions leaves SourceLangNumber at -1, and target and topic
                    // are then skipped.
                    SoldevioConnector.Direction DL = directions.Where(x => x.m_prefix == source_lang_prefix).DefaultIfEmpty(null).FirstOrDefault();

                    if (DL != null)
                    {
                        SourceLangNumber = directions.IndexOf(DL);
                        SourceLang = ConvertPrefix(DL.m_prefix);
                    }
                }

                // A missing target language is taken from the UI culture. If that cannot be
                // mapped, Slid.RU is used.
                if (es == 0)
                {
                    string ECurrentPrefix = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

                    try
                    {
                        es = ECurrentPrefix.RFCPrefixToSlid();
                    }
                    catch { }
                }

                if (es == 0)
                {
                    es = Slid.RU;
                }

                if (SourceLangNumber >= 0)
                {
                    string target_lang_prefix = null;

                    if (es != 0)
                    {
                        List<string> tblweeee = directions[SourceLangNumber].m_targets;
                        string esp = es.SlidToRFCPrefix().ToLower();
                        // If the wanted target is missing, the UI culture's prefix is tried.
                        // CalcTargetParams then adds English and index 0 as further fallbacks, so
                        // TargetLangNumber is a valid index whenever a source was found.
                        target_lang_prefix = tblweeee.Where(x => x == esp).FirstOrDefault();
                    }

                    if (target_lang_prefix == null)
                    {
                        target_lang_prefix = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                    }

                    TargetLangNumber = CalcTargetParams(SourceLangNumber, target_lang_prefix);

                    target_lang_prefix = directions[SourceLangNumber].m_targets[TargetLangNumber];
                    TargetLang = ConvertPrefix(target_lang_prefix);
                }

                // Topics are resolved only for real sources; for auto-detect, TopicNumber stays
                // -1. Example: a topic id matching the third topic gives TopicNumber 2.
                if (SourceLangNumber > 0 && TargetLangNumber >= 0)
                {
                    SoldevioConnector.Topic[] TL = directions[SourceLangNumber].m_topics[TargetLangNumber];

                    var TL_Weee = TL.Select((item, index) => new KeyValuePair<int, SoldevioConnector.Topic>(index, item));
                    var ItemWeee = (TL_Weee.Where(x => x.Value.Id == TopicId).DefaultIfEmpty(new KeyValuePair<int, SoldevioConnector.Topic>(-1, null)).First());

                    if (ItemWeee.Value != null)
                    {
                        TopicNumber = ItemWeee.Key;
                        TopicName = ItemWeee.Value.Name;
                    }
                }
            }
            catch
            {
                //Nothing to do here. Just ignore all exceptions.
            }
        }

        /// <summary>
        /// Builds a direction id from the active source and target languages. With CheckInitialized
        /// it returns 0 before initialization, or while entry 0 still says AutoDetectText. Once
        /// CalcDirectionParams has copied a detected language into entry 0, that check passes, and
        /// UseAutoDirection then forces the source part to zero.
        /// </summary>
        public int CurrentDirection(bool UseAutoDirection, bool CheckInitialized = true)
        {
            if (CheckInitialized)
            {
                if (!IsInitialized || directions[_ActiveDirectionSrc].m_prefix.Equals(AutoDetectText, StringComparison.InvariantCultureIgnoreCase))
                {
                    return 0;
                }
            }

            Slid src_slid = directions[_ActiveDirectionSrc].m_prefix.RFCPrefixToSlid();

            if (UseAutoDirection && _ActiveDirectionSrc == 0)
            {
                src_slid = 0;   
            }

            Slid tgt_slid = directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt].RFCPrefixToSlid();

            return src_slid.MakeDirId(tgt_slid);
        }

        /// <summary>
        /// Returns the empty GUID string in the same cases in which CurrentDirection returns 0;
        /// otherwise returns the Id of the selected topic.
        /// </summary>
        public string CurrentTemplate()
        {
            if (!IsInitialized || directions[_ActiveDirectionSrc].m_prefix.Equals(AutoDetectText, StringComparison.InvariantCultureIgnoreCase))
            {
                return Guid.Empty.ToString();
            }

            return directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id;
        }
        #endregion		

        #region common private methods
        /// <summary>
        /// Used when auto-detection is active. It finds the real source with the given prefix, or
        /// index 1 when none matches, as with an empty detection result. It recomputes the target
        /// index to keep the old target language, then copies that source's prefix, targets and
        /// topics into entry 0. The lists are assigned by reference, so entry 0 then shares them
        /// with the matched source. Later reads of entry 0 translate with the detected direction.
        /// </summary>
        private void CalcDirectionParams(string SourceLanguagePrefix)
        {
            int SourceLanguageNumber = directions.Select((x, i) => new { value = x, index = i }).Where(x => x.index != 0).Where(x => x.value.m_prefix == SourceLanguagePrefix).Select(x => x.index).DefaultIfEmpty(0).FirstOrDefault();

            if (SourceLanguageNumber == 0)
            {
                SourceLanguageNumber = 1;
            }

            // The old target is read from entry 0 before entry 0 is overwritten, so its language
            // is looked up in the newly chosen source.
            string old_target_prefix = directions[0].m_targets[_ActiveDirectionTgt];

            _ActiveDirectionTgt = CalcTargetParams(SourceLanguageNumber, old_target_prefix);

            directions[0].m_prefix = directions[SourceLanguageNumber].m_prefix;
            directions[0].m_targets = directions[SourceLanguageNumber].m_targets;
            directions[0].m_topics = directions[SourceLanguageNumber].m_topics;
            directions[0].m_topicindexes = directions[SourceLanguageNumber].m_topicindexes;
        }

        /// <summary>
        /// Returns the display name from LanguageDict. An unknown prefix falls back to the name of
        /// its language enum value; if even that conversion throws, the exception reaches the
        /// caller.
        /// </summary>
        private string ConvertPrefix(string prefix)
        {
            try
            {
                return LanguageDict[prefix];
            }
            catch
            {
                return prefix.RFCPrefixToSlid().ToString();
            }
        }

        /// <summary>
        /// Runs on the worker thread. IsInitialized is cleared first, so getters report "None"
        /// while the lists are rebuilt. On success the selection resets to auto-detect and the
        /// callback gets null. A 401 under PTS10 triggers one retry through
        /// WS_PTS10_CheckAuthCookies; any other error goes to the callback together with the
        /// exception.
        /// </summary>
        private void InitializeImpl(InitializationCallbackCore CallbackAction)
        {
            try
            {
                IsInitialized = false;
                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    WS_PTS10_InitializeImpl();
                }
                else if (CurrentMode == WorkingMode.LocalCore10)
                {
                    LC10_InitializeImpl();
                }
                else if (CurrentMode == WorkingMode.LocalCore9)
                {
                    LC9_InitializeImpl();
                }
                else if (CurrentMode == WorkingMode.WebServicePTSU3)
                {
                    WS_PTSU3_InitializeImpl();
                }

                ActiveDirectionSrc = 0;
                ActiveDirectionTgt = 0;

                IsInitialized = true;
                // A superseded worker stops here without calling back, though the rebuilt
                // directions stay in place.
                if (ThreadCancelRequested) return;

                CallbackAction(null);
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThreadCancelRequested) return;

                if (WS_PTS10_CheckAuthCookies(ex))
                {
                    InitializeImpl(CallbackAction);
                }
                else
                {
                    CallbackAction("Initialization error", ex);
                }
            }
        }

        /// <summary>
        /// Does nothing, not even a callback, before initialization. The mode's method returns the
        /// text and whether it came from the dictionary. A cancelled worker skips the callback,
        /// which also covers mode methods that returned null after seeing the cancel.
        /// </summary>
        private void TranslateTextImpl(string Text, TranslationTextCallbackCore CallbackAction)
        {
            try
            {
                if (!IsInitialized) return;

                TextTranslationResult rv = new TextTranslationResult();
                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    rv = WS_PTS10_TranslateTextImpl(Text);
                }
                else if (CurrentMode == WorkingMode.LocalCore10)
                {
                    rv = LC10_TranslateTextImpl(Text);
                }
                else if (CurrentMode == WorkingMode.LocalCore9)
                {
                    rv = LC9_TranslateTextImpl(Text);
                }
                else if (CurrentMode == WorkingMode.WebServicePTSU3)
                {
                    rv = WS_PTSU3_TranslateTextImpl(Text);
                }

                if (ThreadCancelRequested) return;

                CallbackAction(rv.Value, rv.IsFromED, null);
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThreadCancelRequested) return;

                if (WS_PTS10_CheckAuthCookies(ex))
                {
                    TranslateTextImpl(Text, CallbackAction);
                }
                else
                {
                    CallbackAction("Translation error.", false, ex);
                }
            }
        }

        /// <summary>
        /// Only PTS10 produces results here. Each file is uploaded and may yield several server
        /// ids, and the list is then filtered by server status. The local modes hand the files to
        /// external processes and report an empty array.
        /// </summary>
        private void TranslateFilesImpl(string[] Files, TranslationFileCallbackCore CallbackAction)
        {
            string tempftp = "";
            List<DocumentInfo> Result = new List<DocumentInfo>();
            try
            {
                if (!IsInitialized) return;

                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    Guid[] res;

                    foreach (string FileItem in Files)
                    {
                        res = WS_PTS10_TranslateFileImpl(FileItem);

                        DocumentInfo[] resDI = res.Select(x => new DocumentInfo() { ServerId = x, LocalPath = FileItem }).ToArray();
                        Result.AddRange(resDI);
                    }

                    ConnectionManager.PTSService.TranslateFormatInfo[] ress = GetFilesTranslationStatus(Result.Select(x => x.ServerId).ToArray());

                    // Walks backwards so RemoveAt does not shift entries not yet visited. Statuses
                    // come back in request order, so ress[i] belongs to Result[i]; a null status
                    // drops that document.
                    for (int i = Result.Count - 1; i >= 0; i--)
                    {
                        if (ress[i] == null)
                        {
                            Result.RemoveAt(i);
                        }
                        else
                        {
                            Result[i].ServerName = ress[i].Name;
                        }
                    }
                }
                else if (CurrentMode == WorkingMode.LocalCore10)
                {
                    LC10_TranslateFilesImpl(Files);
                }
                else if (CurrentMode == WorkingMode.LocalCore9)
                {
                    LC9_TranslateFileImpl(Files);
                }

                if (ThreadCancelRequested) return;

                CallbackAction(Result.ToArray(), null);
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThreadCancelRequested) return;

                if (WS_PTS10_CheckAuthCookies(ex))
                {
                    TranslateFilesImpl(Files, CallbackAction);
                }
                else
                {
                    CallbackAction(null, ex);
                }
            }
            finally
            {
                if (File.Exists(tempftp))
                    File.Delete(tempftp);
            }
        }

        /// <summary>
        /// Returns Array of <b>TranslateFormatInfo</b>, which represent status of each file, according to FileIds
        /// </summary>
        /// <param name="FileIds"></param>
        /// <returns>Set of statuses of files from *FileIds* in same order</returns>
        public ConnectionManager.PTSService.TranslateFormatInfo[] GetFilesTranslationStatus(Guid[] FileIds)
        {
            // Returns null before initialization, on failure, and outside PTS10, where the
            // NotSupportedException is caught right here. A 401 leads to one recursive retry.
            try
            {
                if (!IsInitialized) return null;

                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    string[] reqstrwee = FileIds.Select(x => x.ToString()).ToArray();
                    return WS_PTS10_PTS10Server.GetDocumentsInfo(reqstrwee);
                }

                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                return WS_PTS10_CheckAuthCookies(ex) ? GetFilesTranslationStatus(FileIds) : null;
            }
        }

        /// <summary>
        /// Return content of translated file as a byte array
        /// </summary>
        /// <param name="FileId"></param>
        /// <returns></returns>
        public byte[] GetFilesTranslationResult(Guid FileId)
        {
            // Downloads the bytes of a finished document by its id. The null and retry rules are
            // those of GetFilesTranslationStatus.
            try
            {
                if (!IsInitialized) return null;

                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    return WS_PTS10_PTS10Server.GetTranslateFormatAsyncResult(FileId.ToString());
                }

                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                return WS_PTS10_CheckAuthCookies(ex) ? GetFilesTranslationResult(FileId) : null;
            }
        }

        /// <summary>
        /// Public, but normally reached through ProcessTask. Recognition runs first, and
        /// CallbackAction1 can stop before translation by returning true; CallbackAction2 then gets
        /// an empty result. Core 9 has no image support and reports an error through
        /// CallbackAction2. In PTSU3 mode nothing runs, and the callback receives a null value
        /// without an error.
        /// </summary>
        public void TranslateImageImpl(string FileName, ImageRecognitionCallbackCore CallbackAction1, TranslationTextCallbackCore CallbackAction2)
        {
            try
            {
                if (!IsInitialized) return;
                TextTranslationResult rv = new TextTranslationResult();

                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    rv = WS_PTS10_TranslateImageImpl(FileName, CallbackAction1);
                }
                else if (CurrentMode == WorkingMode.LocalCore10)
                {
                    rv = LC10_TranslateImageImpl(FileName, CallbackAction1);
                }
                else if (CurrentMode == WorkingMode.LocalCore9)
                {
                    throw new Exception("Image translation not implemented in Kernel9 mode");
                }

                if (ThreadCancelRequested) return;

                CallbackAction2(rv.Value, rv.IsFromED, null);
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThreadCancelRequested) return;

                if (WS_PTS10_CheckAuthCookies(ex))
                {
                    TranslateImageImpl(FileName, CallbackAction1, CallbackAction2);
                }
                else
                {
                    CallbackAction2("Translation error.", false, ex);
                }
            }
        }

        /// <summary>
        /// Only PTS10 returns audio bytes. The local engines speak by themselves and return null,
        /// so the callback then gets null data and no error. Other modes are rejected with an
        /// exception that is reported to the callback.
        /// </summary>
        private void TextToSpeechImpl(string Text, string Language, TextToSpeechCallbackCore CallbackAction)
        {
            try
            {
                if (!IsInitialized) return;
                byte[] ms = null;
                if (CurrentMode == WorkingMode.WebServicePTS10)
                {
                    ms = WS_PTS10_TextToSpeechImpl(Text, Language);
                }
                else if (CurrentMode == WorkingMode.LocalCore9)
                {
                    ms = LC9_TextToSpeechImpl(Text, Language);
                }
                else if (CurrentMode == WorkingMode.LocalCore10)
                {
                    ms = LC10_TextToSpeechImpl(Text, Language);
                }
                else
                {
                    throw (new Exception("TextToSpeech is not supported in this mode"));
                }

                if (ThreadCancelRequested) return;

                CallbackAction(ms, null);
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThreadCancelRequested) return;

                if (WS_PTS10_CheckAuthCookies(ex))
                {
                    TextToSpeechImpl(Text, Language, CallbackAction);
                }
                else
                {
                    CallbackAction(null, ex);
                }
            }
        }


        #endregion
        #region public delegates
        /// <summary>
        /// Status text shown while a task starts; ProcessTask sends "Connecting..." or
        /// "Translating...". Of the callbacks that follow, ImageRecognitionCallbackCore returns
        /// true to stop before translation, and the others get a null exception on success.
        /// </summary>
        public delegate void CommonActionCore(string StatusText);
        public delegate bool ImageRecognitionCallbackCore(string ResultValue);
        public delegate void InitializationCallbackCore(string ResultValue, Exception ex = null);
        public delegate void TextToSpeechCallbackCore(Byte[] data, Exception ex = null);
        public delegate void TranslationFileCallbackCore(DocumentInfo[] Info, Exception ex = null);
        public delegate void TranslationTextCallbackCore(string ResultValue, bool IsFromED, Exception ex = null);
        public delegate void CommonActionException(string Header, string Details);
        #endregion

        #region nested types
        /// <summary>
        /// Plain settings holder. IsHTTPS selects transport security for the SOAP bindings and
        /// turns on certificate checking in WS_PTS10_UpdatePTSService.
        /// </summary>
        public class CM_SettingsClass
        {
            public string ConnectionAddress;
            public bool UseAuth;
            public string AuthLogin;
            public string AuthPassword;
            public bool UseProxy;
            public string ProxyAddress;
            public string ProxyLogin;
            public string ProxyPassword;

            public bool IsHTTPS
            {
                get
                {
                    // Case-insensitive prefix test on the whole address, so an empty address
                    // counts as plain HTTP.
                    return ConnectionAddress.StartsWith("https", StringComparison.InvariantCultureIgnoreCase);
                }
            }
        }

        /// <summary>
        /// An endpoint behavior whose only job is to attach its message inspector to the client
        /// runtime. When the behavior is copied to a new client, the inspector object, and with it
        /// the cookie jar, goes along.
        /// </summary>
        private class WS_PTS10_PTSBehavior : IEndpointBehavior
        {
            public WS_PTS10_PTSMessageInspector MessageInspector;

            public WS_PTS10_PTSBehavior()
            {
                MessageInspector = new WS_PTS10_PTSMessageInspector();
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                if (MessageInspector != null)
                {
                    clientRuntime.MessageInspectors.Add(MessageInspector);
                }
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }
        }

        /// <summary>
        /// Keeps the HTTP reply of the last call: Mono's client channel does not make the reply the
        /// operation context's incoming message, so its properties are null there.
        /// </summary>
        private class WS_PTS10_ReplyKeeper : IEndpointBehavior, IClientMessageInspector
        {
            /// <summary>
            /// Filled after every reply. It stays null when the reply carries no HTTP response
            /// property.
            /// </summary>
            public object Reply;

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
            public void Validate(ServiceEndpoint endpoint) { }
            public void AfterReceiveReply(ref Message reply, object correlationState) { reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out Reply); }
            public object BeforeSendRequest(ref Message request, IClientChannel channel) { return null; }
        }

        /// <summary>
        /// Cookie jar and header injector for the PTS10 client. Replies feed their Set-Cookie
        /// values in, and every request sends the jar back as one Cookie header, plus the custom
        /// headers.
        /// </summary>
        private class WS_PTS10_PTSMessageInspector : IClientMessageInspector
        {
            public delegate void SaveCookieCallback(string Cookie);
            public SaveCookieCallback SaveCookieProc;
            /// <summary>
            /// Entries are "name=value" strings. Cookie attributes split off from a Set-Cookie
            /// header are stored the same way.
            /// </summary>
            public List<string> RawCookies = new List<string>();
            private Dictionary<string, string> Headers = new Dictionary<string, string>();

            /// <summary>
            /// Dictionary.Add throws on a repeated name, so each header can be added only once per
            /// inspector.
            /// </summary>
            public void AddHeader(string name, string value)
            {
                Headers.Add(name, value);
            }

            public void ResetAuthentication()
            {
                // Drops the forms-authentication and anonymous-identification cookies, so a fresh
                // login cookie can be added cleanly.
                RawCookies = RawCookies.Where(x => !x.StartsWith(".ASPXAUTH") && !x.StartsWith(".ASPXANONYMOUS")).ToList();
            }

            public void AddCookie(string cookie)
            {
                // Splits on commas and semicolons, then replaces every stored entry that starts
                // with the same "name=" key, or appends when none does. Example: stored ["A=1",
                // "B=2"] plus "A=3; C=4" gives ["A=3", "B=2", "C=4"]. A part without '=' yields an
                // empty key, which every entry starts with, so that part replaces all stored
                // entries.
                string[] parts = Support.FormatCookie(cookie).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> cookies = parts.Select(x => x.Trim()).ToList();

                foreach (string item in cookies)
                {
                    string key = item.Substring(0, item.IndexOf('=') + 1);
                    List<int> indexes = RawCookies.Select((x, i) => new { Value = x, Index = i }).Where(x => x.Value.StartsWith(key)).Select(x => x.Index).ToList();

                    if (indexes.Count == 0)
                    {
                        RawCookies.Add(item);
                    }
                    else
                    {
                        foreach (int index in indexes)
                        {
                            RawCookies[index] = item;
                        }
                    }
                }
            }

            public string GetCookies()
            {
                // Entries are trimmed and joined with ";" and no space, for example "A=3;B=2;C=4".
                RawCookies = RawCookies.Select(x => x.Trim()).ToList();
                return string.Join(";", RawCookies);
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                // Every reply's Set-Cookie header is merged, so the jar follows renewals by the
                // server without an explicit login.
                var resp = (HttpResponseMessageProperty)reply.Properties[HttpResponseMessageProperty.Name];
                if (resp != null)
                {
                    string setCookie = resp.Headers[HttpResponseHeader.SetCookie];
                    if (!string.IsNullOrEmpty(setCookie))
                    {
                        AddCookie(setCookie);
                    }
                }
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                HttpRequestMessageProperty req = null;
                // Reuses the request's HTTP property when one exists, so headers already set on it
                // are kept.
                if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
                {
                    req = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
                }
                else
                {
                    req = new HttpRequestMessageProperty();
                    request.Properties.Add(HttpRequestMessageProperty.Name, req);
                }

                // The Cookie header is rebuilt from the current jar on every request.
                req.Headers.Add(HttpRequestHeader.Cookie, GetCookies());
                foreach (KeyValuePair<string, string> h in Headers)
                {
                    req.Headers.Add(h.Key, h.Value);
                }

                return null;
            }
        }

        /// <summary>
        /// Bookkeeping for one worker. ProcessTask sets CancelRequested when a newer task of the
        /// same type arrives, and ThreadCancelRequested reads it.
        /// </summary>
        private class ProcessingThread
        {
            public Thread thread;
            public PTSTask task;
            public bool CancelRequested;
        }

        /// <summary>
        /// IsFromED is true when Value holds dictionary-entry HTML rather than a machine
        /// translation.
        /// </summary>
        public class TextTranslationResult
        {
            public string Value;
            public bool IsFromED;
        }

        public class Topic
        {
            public string Name;
            /// <summary>
            /// Holds a GUID string; the topic of the auto-detect entry uses the empty GUID.
            /// </summary>
            public string Id;
        }

        /// <summary>
        /// One source language. m_targets, m_topics and m_topicindexes are parallel lists indexed
        /// by target position: the target prefix, its topics and the selected topic index.
        /// </summary>
        public class Direction
        {
            public string m_prefix;
            public List<string> m_targets;
            public List<Topic[]> m_topics;
            public List<int> m_topicindexes;

            public Direction(string prefix)
            {
                m_prefix = prefix;
                m_targets = new List<string>();
                m_topics = new List<Topic[]>();
                m_topicindexes = new List<int>();
            }
        }
        #endregion

        #region WS_PTSU3
        /// <summary>
        /// Fetches the info XML by POST and turns each dirid into a "[src][tgt]" prefix. It records
        /// language names and topics, then builds the layout the other initializers also build: an
        /// auto-detect entry targeting every language, followed by one entry per language that
        /// appears as a source. The endpoint name is appended directly to ConnectionAddress, so the
        /// address must end with a separator.
        /// </summary>
        void WS_PTSU3_InitializeImpl()
        {
            if (string.IsNullOrWhiteSpace(CM_Settings.ConnectionAddress))
            {
                throw new Exception("Connection address cannot be empty");
            }
            CM_UpdateProxy(true);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(CM_Settings.ConnectionAddress + "getptsinfo");

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Accept = "application/xml";

            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            string html = "";

            using (Stream responseStream = resp.GetResponseStream())
            {
                using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    html = reader.ReadToEnd();
                }
            }
            resp.Close();

            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(html);
            XmlNode info = xdoc.SelectSingleNode("info");

            directions = new List<Direction>();
            LanguageDict = new Dictionary<string, string>();
            var xdirnodes = info.SelectNodes("directions/direction").Cast<XmlNode>().ToList();
            List<string> xlangpairs = xdirnodes.Select(x =>
                {
                    int bwee = int.Parse(x.SelectSingleNode("dirid").InnerText);
                    return Soldevio.SlidExtensions.DirIdToRFCPrefix(bwee);
                }).ToList();

            var addprefixes = new { prefixes = new List<string>() };
            var xtopics = new Dictionary<string, Topic[]>();
            for (int i = 0; i < xlangpairs.Count; i++)
            {
                // Splitting "[en][ru]" on the bracket tokens gives ["en", "ru"]; index 0 is the
                // source and index 1 the target.
                string[] xlang2rasw = xlangpairs[i].Split(new string[] { "[", "]", "][" }, StringSplitOptions.RemoveEmptyEntries);
                string[] xlangfullnames_Here = new[] {
                    Soldevio.VerDict.Localizer.GetString(xlang2rasw[0], CurrentUIlanguage),
                    Soldevio.VerDict.Localizer.GetString(xlang2rasw[1], CurrentUIlanguage)
                };

                for (int j = 0; j < 2; j++)
                {
                    if (!LanguageDict.ContainsKey(xlang2rasw[j]))
                        LanguageDict.Add(xlang2rasw[j], xlangfullnames_Here[j]);

                    if (!addprefixes.prefixes.Contains(xlang2rasw[j]))
                        addprefixes.prefixes.Add(xlang2rasw[j]);
                }

                Topic[] xtops_Here = xdirnodes[i].SelectNodes("templates/template").Cast<XmlNode>().Select(x =>
                    {
                        string rawname = x.SelectSingleNode("name").InnerText;
                        string guid = x.SelectSingleNode("id").InnerText;

                        return new Topic()
                        {
                            Name = rawname,
                            Id = guid
                        };
                    }).ToArray();

                // A pair listed twice makes Add throw, which fails the whole initialization.
                xtopics.Add(xlangpairs[i], xtops_Here);
            }

            // The auto-detect targets are every language seen on either side of a pair. Each gets
            // a single empty topic with the empty GUID.
            Direction autoDirection = new Direction(AutoDetectText) { m_targets = addprefixes.prefixes };
            for (int i = 0; i < autoDirection.m_targets.Count(); i++)
            {
                Topic[] def_topic = new Topic[] { new Topic() { Name = "", Id = Guid.Empty.ToString() } };
                autoDirection.m_topics.Add(def_topic);
                autoDirection.m_topicindexes.Add(0);
            }
            directions.Add(autoDirection);

            for (int i = 0; i < addprefixes.prefixes.Count; i++)
            {
                Direction bla = new Direction(addprefixes.prefixes[i]);
                // Target extraction: "[en][ru]" becomes "[en][ru" after TrimEnd, the "][" is at 3,
                // and Substring(5) gives "ru". IndexOf runs on the untrimmed string, whose
                // positions are the same.
                bla.m_targets =
                    (from u in xlangpairs where u.StartsWith("[" + addprefixes.prefixes[i] + "]") select u)
                    .Select(x => x.TrimEnd(new char[] { ']' }).Substring(x.IndexOf("][") + 2))
                    .ToList();//sigh...
                for (int j = 0; j < bla.m_targets.Count; j++)
                {
                    string xresult = string.Format("[{0}][{1}]", addprefixes.prefixes[i], bla.m_targets[j]);
                    bla.m_topics.Add(xtopics[xresult]);
                    bla.m_topicindexes.Add(0);
                }

                // Languages seen only as targets get no source entry.
                if (bla.m_targets.Count > 0)
                {
                    directions.Add(bla);
                }
            }
        }

        /// <summary>
        /// Returns the raw response body as the detected prefix. A body that matches no source
        /// makes CalcDirectionParams fall back to index 1.
        /// </summary>
        string WS_PTSU3_DetectTextLanguage(string text)
        {
            var req = (HttpWebRequest)WebRequest.Create(CM_Settings.ConnectionAddress + "detecttextlanguage");

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Accept = "application/xml";

            string data = "";
            data += "text=" + System.Web.HttpUtility.UrlEncode(text, Encoding.UTF8);

            using (StreamWriter sw = new StreamWriter(req.GetRequestStream()))
            {
                sw.Write(data);
                sw.Flush();
                sw.Close();
            }

            var resp = (HttpWebResponse)req.GetResponse();
            {
                string html = "";
                using (Stream responseStream = resp.GetResponseStream())
                {
                    using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        html = reader.ReadToEnd();
                    }
                }

                resp.Close();

                return html;
            }
        }

        TextTranslationResult WS_PTSU3_TranslateTextImpl(string Text)
        {
            // CurrentSource is captured before detection. When it is 0, the reads below use entry
            // 0, which CalcDirectionParams has just filled with the detected direction.
            int CurrentSource = _ActiveDirectionSrc;
            string CurrentSourcePrefix;

            if (_ActiveDirectionSrc == 0)
            {
                CurrentSourcePrefix = WS_PTSU3_DetectTextLanguage(Text);
                CalcDirectionParams(CurrentSourcePrefix);
            }
            else
            {
                CurrentSourcePrefix = directions[_ActiveDirectionSrc].m_prefix;
            }

            // Returning null here is harmless, because TranslateTextImpl checks for cancellation
            // before it uses the result.
            if (ThreadCancelRequested) return null;

            //настоящий перевод через веб-сервис
            BinaryModule.LogInfo("Starting text translation");

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(CM_Settings.ConnectionAddress + "translatetext");

            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Accept = "application/xml";

            string data = "";
            // The form fields are URL-encoded as UTF-8, and profile carries the selected topic's
            // Id.
            data += "from=" + System.Web.HttpUtility.UrlEncode(directions[CurrentSource].m_prefix, Encoding.UTF8);
            data += "&to=" + System.Web.HttpUtility.UrlEncode(directions[CurrentSource].m_targets[_ActiveDirectionTgt], Encoding.UTF8);
            data += "&profile=" + System.Web.HttpUtility.UrlEncode(directions[CurrentSource].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(), Encoding.UTF8);
            data += "&text=" + System.Web.HttpUtility.UrlEncode(Text, Encoding.UTF8);

            using (StreamWriter sw = new StreamWriter(req.GetRequestStream()))
            {
                sw.Write(data);
                sw.Flush();
                sw.Close();
            }

            var resp = (HttpWebResponse)req.GetResponse();
            {
                string html = "";
                using (Stream responseStream = resp.GetResponseStream())
                {
                    using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        html = reader.ReadToEnd();
                    }
                }

                resp.Close();

                return new TextTranslationResult
                {
                    Value = html,
                    IsFromED = false
                };
            }
        }
        #endregion

        #region WS_PTS10
        /// <summary>
        /// Style sheet for the dictionary-entry HTML. Its class names match the markup built for
        /// dictionary results, and it is returned as one string without being parsed.
        /// </summary>
        public static string WS_PTS10_DictInfoCss
        {
            get
            {
                return @"<style type=""text/css"">.ed-speaker
                    {
                        display: inline-block;                    
                        background-repeat: no-repeat;
                        background-position: center center;
                        position: relative;
                        top: 5px;
                        height: 19px;
                        width: 19px; 
                        margin-right: 5px;
                    }
                    
                    .ed-speaker-active
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6QTg5MTlBQzVGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6QTg5MTlBQzRGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pj6kbmkAAAEwSURBVHjaYvz//z8DNQHL8uXLKTIgMjIShc/EQGVAyEBGIM4F4vlY5MSAeC7Qh2zEGigOxNuAeBIQi2KRnwXESVB5ggZ6A/ElIPbAIicNpWuB+AcQpwJdqYduoDUQu0DxFCDeDPUSOrAF4ptA7A/El4F4JtSMZHgsQ+kjRIb5FyDmAOJGIN4IxCuAOB+I3ciN5fNAfBKI9YGYF8oHASVqJ5vf5BpoAMRmQHwFiD9DXQoCj9HD0BYaNiAQBoo5HAYKAvEvaBiCQASU3oUvUvYA8XYgng3EwmgG7gdiLSB+CMTqQJwBxP+AeAEhL68HYlDa2otF7iGU7gZiTlAuAubn8+guxAaeQZNDERAbYZFPB+J3QJyHUtoQiASQd3pwyD0H4gSalzaM1C5gqe5CgAADAOtnPXqNJVPXAAAAAElFTkSuQmCC');
                    }

                    .ed-speaker:hover
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6Q0NBODU5MjJGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6Q0NBODU5MjFGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/PnYSZ8IAAAEkSURBVHjaYvz//z8DNQEjw5pYigz4H7wIhc/EQGXARNAHDAy5QDwfi5wYEM9lXBvHRqyB4kC8DYgnAbEoFvlZQJwElSdooDcQXwJiDyxy0lC6Foh/AHEq0JV66AZaA7ELFE8B4s1QL6EDWyC+CcT+QHwZiGdCzUiGKWCB0keIDPMvQMwBxI1AvBGIVwBxPhC7kRvL54H4JBDrAzEvlA8CStRONr/JNdAAiM2A+AoQf4a6FAQeo4ehLTRsQCAMFHM4DBQE4l/QMASBCCi9C1+k7AHi7UA8G4iF0QzcD8RaQPwQiNWBOAOI/wHxAkJeXg/EoLS1F4vcQyjdDcScoFwEzM/n0V2IDTyDJociIDbCIp8OxO+AOG9olTaM1C5gqe5CgAADAAZdO6m7Tb7vAAAAAElFTkSuQmCC');
                    }

                    .ed-info-cf
                    {
                        font-family: Verdana;
                        font-size: 15px;
                        color: #000000;
                        padding: 5px; 
                    }

                    .ed-info-canonic
                    {
                        color: rgb(82, 82, 82);
                        font-weight: 600;
                    }

                    .edh-key-transcription
                    {
                       font-size: 15px;
                       color: rgb(82, 82, 82);
                    }
 
                    .ed-info-psp
                    {
                        font-size: 13px;
                        color: #00641b;
                        font-style:italic;
                    }
  
                    .ed-word-forms
                    {
                       color:#307bc7;
                       font-size: 13px;
                    }

                    .ed-info-translation
                    {
                       padding-left: 10px;
                    }
  
                    .ed-info-trans
                    {
                        font-size: 14px;
                        color: rgb(82, 82, 82);  
                    }
  
                    .ed-info-comment
                    {
                        color: #808080;
                        font-size: 13px;
                        padding-left: 5px;
                        padding-right: 5px;
                    }
  
                    .ed-info-inf
                    {
                        font-size: 14px;      
                        color: #2B5B99;
                    }

                    .ed-info-dict
                    {
                        color: #2b5b99;
                        font-size: 13px; 
                        font-style:italic;
                        padding-left: 5px;
                    }
                    </style>";
            }
        }

        /// <summary>
        /// With auto-detect active, the language is first detected on the server. After the
        /// translate call the inspector holds any renewed cookies. They go to the owner's save
        /// hook, and LastUpdated is reset, which postpones the next keep-alive by five minutes.
        /// </summary>
        TextTranslationResult WS_PTS10_TranslateTextImpl(string Text)
        {
            //перед переводом необходимо проверить куки
            //(они устаревают через каждые 5 минут)
            WS_PTS10_CheckLicenseCookies();

            ConnectionManager.PTSService.ExTranslateResult rv = new ConnectionManager.PTSService.ExTranslateResult();

            int CurrentSource = _ActiveDirectionSrc;
            string CurrentSourcePrefix;

            if (_ActiveDirectionSrc == 0)
            {
                // Detection is a server call. Its prefix goes through CalcDirectionParams, so the
                // translate call below reads entry 0.
                CurrentSourcePrefix = WS_PTS10_PTS10Server.DetectTextLanguage(Text);
                CalcDirectionParams(CurrentSourcePrefix);
            }
            else
            {
                CurrentSourcePrefix = directions[_ActiveDirectionSrc].m_prefix;
            }

            if (ThreadCancelRequested) return null;

            //настоящий перевод через веб-сервис
            BinaryModule.LogInfo("Starting text translation");

            rv = WS_PTS10_PTS10Server.TranslateTextWithED2(
                Text,
                directions[CurrentSource].m_prefix,
                directions[CurrentSource].m_targets[_ActiveDirectionTgt],
                directions[CurrentSource].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(),
                RemoveLinebreaks
                );

            // Обновленная кука после запроса
            string currentcookies = WS_PTS10_GetPTSBehavior().MessageInspector.GetCookies();

            BinaryModule.LogInfo("Translated OK");

            WS_PTS10_SaveCookieProc(currentcookies);
            WS_PTS10_CookieHelper.LastUpdated = DateTime.Now;

            return new TextTranslationResult
            {
                Value = rv.Value,
                IsFromED = rv.IsFromED
            };
        }

        /// <summary>
        /// Uploads the file in 512 KiB chunks of 524,288 bytes: the first chunk creates a server
        /// storage entry and returns its id, and later chunks are appended to it. A 1,200,000-byte
        /// file goes up as 524,288 + 524,288 + 151,424 bytes. An empty file uploads nothing and
        /// leaves the empty GUID as the storage id. The server may answer with several document
        /// ids.
        /// </summary>
        Guid[] WS_PTS10_TranslateFileImpl(string FileName)
        {
            Guid StorageId = Guid.Empty;
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                int blockSize = 512 * 1024;
                bool isFirst = true;

                while (true)
                {
                    byte[] temp = fs.Read(0, blockSize);
                    // The read helper returns an empty array at end of file, and that ends the
                    // loop.
                    if (temp.Length == 0) { break; }

                    if (isFirst)
                    {
                        StorageId = Guid.Parse(WS_PTS10_PTS10Server.CreateDataFile(temp));
                        isFirst = false;
                    }
                    else
                    {
                        WS_PTS10_PTS10Server.AppendDataFile(StorageId.ToString(), temp);
                    }
                }
            }

            // With auto-detect, entry 0's prefix is passed. While that prefix is still
            // AutoDetectText no source matches, so index 1 is used and the file is translated from
            // the first real source language.
            if (_ActiveDirectionSrc == 0)
            {
                CalcDirectionParams(directions[_ActiveDirectionSrc].m_prefix);
            }

            string[] Results = WS_PTS10_PTS10Server.TranslateFile(
                StorageId.ToString(),
                Path.GetFileName(FileName),
                directions[_ActiveDirectionSrc].m_prefix,
                directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt],
                directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString());

            return Results.Select(x => Guid.Parse(x)).ToArray();
        }

        /// <summary>
        /// Check Image, perform recognition and then make subsequent translation
        /// </summary>
        /// <param name="FileName">Path to image for process</param>
        /// <param name="CallbackAction">
        /// Callback for Image Recognition, which allows to cancel further operations 
        /// upon return of <b>TRUE</b>
        /// </param>
        TextTranslationResult WS_PTS10_TranslateImageImpl(string FileName, ImageRecognitionCallbackCore CallbackAction)
        {
            //Upload the image to server
            string StorageId = "", resRet = "";
            // The same chunked upload as in file translation, except that the storage id stays a
            // string here.
            using (FileStream fs = new FileStream(FileName, FileMode.Open))
            {
                int blockSize = 512 * 1024;
                bool isFirst = true;

                while (true)
                {
                    byte[] temp = fs.Read(0, blockSize);
                    if (temp.Length == 0) { break; }

                    if (isFirst)
                    {
                        StorageId = WS_PTS10_PTS10Server.CreateDataFile(temp);
                        isFirst = false;
                    }
                    else
                    {
                        WS_PTS10_PTS10Server.AppendDataFile(StorageId, temp);
                    }
                }
            }

            // A language cannot be detected from an image, so the source is resolved as in file
            // translation. OCR then runs with that source language, resolution -1 and text output,
            // and the text is trimmed.
            if (_ActiveDirectionSrc == 0)
            {
                CalcDirectionParams(directions[_ActiveDirectionSrc].m_prefix);
            }
            //Perform OCR
            using (var reader = new StreamReader(WS_PTS10_PTS10Server.OCR(StorageId, directions[_ActiveDirectionSrc].m_prefix, -1, "txt")))
            {
                resRet = reader.ReadToEnd().Trim();
            }

            // A true return from the recognition callback stops here; the caller then reports an
            // empty result.
            if (CallbackAction(resRet))
            {
                return new TextTranslationResult();
            }
            //Translate text recognized
            ConnectionManager.PTSService.ExTranslateResult res = WS_PTS10_PTS10Server.TranslateTextWithED(
                resRet,
                directions[_ActiveDirectionSrc].m_prefix,
                directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt],
                directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(), 
                RemoveLinebreaks);
            // Saves the cookies but, unlike text translation, does not reset the keep-alive timer.
            this.WS_PTS10_SaveCookieProc(WS_PTS10_GetPTSBehavior().MessageInspector.GetCookies());

            return new TextTranslationResult
            {
                Value = res.Value,
                IsFromED = res.IsFromED
            };
        }

        /// <summary>
        /// Copies the WAV stream returned by the server into a byte array for the callback.
        /// </summary>
        byte[] WS_PTS10_TextToSpeechImpl(string Text, string Language)
        {
            using (Stream s = WS_PTS10_PTS10Server.SpeakEx(Language, Text, "wav"))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Changes process-wide static state. WebRequest.DefaultWebProxy and Expect100Continue
        /// affect every HTTP request in the process, including the SOAP bindings that use the
        /// default proxy. Explicit proxy credentials are set when either login or password is
        /// non-blank; otherwise the custom proxy uses default credentials. Without a proxy, the
        /// system proxy captured at construction is restored with the default network credentials.
        /// </summary>
        public void CM_UpdateProxy(bool ThrowErrors = true)
        {
            try
            {
                ServicePointManager.Expect100Continue = false;
                if (CM_Settings.UseProxy)
                {
                    NetworkCredential nwc;
                    if (!string.IsNullOrWhiteSpace(CM_Settings.ProxyLogin) || !string.IsNullOrWhiteSpace(CM_Settings.ProxyPassword))
                    {
                        nwc = new NetworkCredential(CM_Settings.ProxyLogin, CM_Settings.ProxyPassword);
                    }
                    else
                    {
                        nwc = null;
                    }

                    var my_custom_proxy = new WebProxy(CM_Settings.ProxyAddress) { BypassProxyOnLocal = true, UseDefaultCredentials = nwc == null };
                    if (nwc != null)
                    {
                        my_custom_proxy.Credentials = nwc;
                    }

                    WebRequest.DefaultWebProxy = my_custom_proxy;
                }
                else
                {
                    WebRequest.DefaultWebProxy = this.WS_PTS10_DefaultSystemProxy;
                    WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                }
            }
            catch (Exception ex)
            {
                BinaryModule.LogError(ex);

                if (ThrowErrors)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Needs the SOAP client that ProcessTask built beforehand. It resets the keep-alive timer
        /// so the first translation refreshes the cookies, applies the proxy and logs in. It then
        /// asks the server for profile, directions, topics and converters, and builds the direction
        /// layout from them.
        /// </summary>
        void WS_PTS10_InitializeImpl()
        {
            lock (WS_PTS10_CookieHelper.Locker)
            {
                WS_PTS10_CookieHelper.Reset();
            }
            if (string.IsNullOrWhiteSpace(CM_Settings.ConnectionAddress))
            {
                throw new Exception("Connection address cannot be empty");
            }
            CM_UpdateProxy(true);
            
            //обновляем куку для PTS-сервера
            WS_PTS10_UpdateAuthCookie();

            //получаем информацию от сервера
            var ptsinfo = WS_PTS10_PTS10Server.GetPtsInfo2("profile,directions,topics,profile,converters");

            // First() throws when the profile has no UICulture entry. An empty value keeps the
            // previous language.
            string CurrentUICulture = ptsinfo.Profile.Where(x => x.key == "UICulture").First().value;
            this.CurrentUIlanguage = string.IsNullOrEmpty(CurrentUICulture) ? this.CurrentUIlanguage : CurrentUICulture;

            // Any one image converter (JPEG, PNG, TIFF or BMP) is enough to enable OCR.
            this.IsSupportedOCR = ptsinfo.Converters.Where(x =>
                {
                    var f = x.Format.ToString();
                    switch (f)
                    {
                        case "IMAGE_JPEG":
                        case "IMAGE_PNG":
                        case "IMAGE_TIFF":
                        case "IMAGE_BMP":
                            return true;
                        default:
                            return false;
                    }
                }).Count() > 0;
            //загружаем список направлений
            directions = new List<Direction>();
            var dirs = ptsinfo.Directions.Select(x => x.RFCPrefix).ToList();
            var addprefixes = new { prefixes = new List<string>() };
            LanguageDict = new Dictionary<string, string>();
            Topic[] xtops_Here;
            var xtopics = new Dictionary<string, Topic[]>();

            for (int i = 0; i < dirs.Count; i++)
            {
                string[] diRicolo = dirs[i].Split(new string[] { "[", "]", "][" }, StringSplitOptions.RemoveEmptyEntries);
                
                #region langPtSplit
                string rawDirDisplayname = ptsinfo.Directions[i].Name;
                // Display names come from the server's direction name split on '-'. For a
                // "[en][ru]" pair named "English-Russian", en maps to "English" and ru to
                // "Russian". The first name registered for a prefix wins.
                string[] langsplit = rawDirDisplayname.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                #endregion
                
                for (int j = 0; j < 2; j++)
                {
                    if (!this.LanguageDict.ContainsKey(diRicolo[j]))
                    {
                        this.LanguageDict.Add(diRicolo[j], langsplit[j]);
                    }

                    if (!addprefixes.prefixes.Contains(diRicolo[j]))
                        addprefixes.prefixes.Add(diRicolo[j]);
                }

                // Topics are matched to a direction by its Id. First() throws when a direction has
                // no topic entry.
                xtops_Here = ptsinfo.Topics.Where(x => x.key.ToString() == ptsinfo.Directions[i].Id).First().value.Select(x => new Topic() { Name = x.Name, Id = x.Guid }).ToArray();
                xtopics.Add(dirs[i], xtops_Here);
            }

            Direction autoDirection = new Direction(AutoDetectText) { m_targets = addprefixes.prefixes };
            for (int i = 0; i < autoDirection.m_targets.Count(); i++)
            {
                Topic[] def_topic = new Topic[] { new Topic() { Name = "", Id = Guid.Empty.ToString() } };
                autoDirection.m_topics.Add(def_topic);
                autoDirection.m_topicindexes.Add(0);
            }
            directions.Add(autoDirection);

            for (int i = 0; i < addprefixes.prefixes.Count; i++)
            {
                Direction d = new Direction(addprefixes.prefixes[i]);
                d.m_targets =
                    (from u in dirs where u.StartsWith("[" + addprefixes.prefixes[i] + "]") select u)
                    .Select(x => x.TrimEnd(new char[] { ']' }).Substring(x.IndexOf("][") + 2))
                    .ToList();//sigh...
                for (int j = 0; j < d.m_targets.Count; j++)
                {
                    string xplz = string.Format("[{0}][{1}]", addprefixes.prefixes[i], d.m_targets[j]);
                    d.m_topics.Add(xtopics[xplz]);
                    d.m_topicindexes.Add(0);
                }

                if (d.m_targets.Count > 0)
                {
                    directions.Add(d);
                }
            }
        }

        /// <summary>
        /// Returns the behavior attached to the current client, or a fresh unattached one when
        /// there is none. Cookies changed on such a fresh object never reach a request.
        /// </summary>
        private WS_PTS10_PTSBehavior WS_PTS10_GetPTSBehavior()
        {
            return WS_PTS10_PTS10Server.ChannelFactory.Endpoint.Behaviors.Where(x => x.GetType() == typeof(WS_PTS10_PTSBehavior)).DefaultIfEmpty(new WS_PTS10_PTSBehavior()).FirstOrDefault() as WS_PTS10_PTSBehavior;
        }

        /// <summary>
        /// Aborts any previous client, then builds a new SOAP client for ConnectionAddress with the
        /// current user's default Windows credentials. It publishes the client in
        /// WS_PTS10_PTS10Server_ only after Open, so readers of the property get an opened client.
        /// ProcessTask calls it under the ProcessingThreads lock before each PTS10 worker starts.
        /// </summary>
        private void WS_PTS10_UpdatePTSService(bool CopyBehavior)
        {
            if (WS_PTS10_PTS10Server_ != null)
            {
                WS_PTS10_PTS10Server_.Abort();
            }

            ServicePointManager.DefaultConnectionLimit = 200;

            if (CM_Settings.IsHTTPS)
            {
                // Accepts a server certificate only when no SSL policy error is reported.
                ServicePointManager.ServerCertificateValidationCallback += delegate(
                object sender,
                System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                System.Security.Cryptography.X509Certificates.X509Chain chain,
                System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                };

            }

            // MaxReceivedMessageSize is int.MaxValue (2,147,483,647), so large documents and audio
            // are not rejected for size. HTTPS uses transport security; plain HTTP sends Windows
            // credentials without message encryption.
            var binding = new BasicHttpBinding()
            {
                UseDefaultWebProxy = true,
                BypassProxyOnLocal = false,
                MaxReceivedMessageSize = 2147483647,
                Security = new BasicHttpSecurity()
                {
                    Mode = CM_Settings.IsHTTPS? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly,
                    Transport = new HttpTransportSecurity()
                    {
                        ClientCredentialType = HttpClientCredentialType.Windows,
                    },
                },
            };
            
            ConnectionManager.PTSService.SoapTranslatorClient ptstempserver = new ConnectionManager.PTSService.SoapTranslatorClient(
                binding,
                new EndpointAddress(CM_Settings.ConnectionAddress));

            ptstempserver.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
            ptstempserver.ClientCredentials.UserName.UserName = Environment.UserName; // Mono's HTTP channel asks a user name for Windows (Negotiate) credentials

            // Copying replaces the new endpoint's behaviors with all of the old client's, so the
            // same inspector object, holding the cookie jar, moves to the new client. It reads
            // WS_PTS10_PTS10Server, so a client must already exist.
            if (CopyBehavior)
            {
                BinaryModule.LogInfo("Coping service behaviors");
                ptstempserver.ChannelFactory.Endpoint.Behaviors.Clear();
                foreach (var b in WS_PTS10_PTS10Server.ChannelFactory.Endpoint.Behaviors)
                {
                    ptstempserver.ChannelFactory.Endpoint.Behaviors.Add(b);
                }
            }
            else
            {
                // A new cookie jar is seeded from the owner's load hook, and the user-agent header
                // is added to it.
                BinaryModule.LogInfo("Creating new service behaviors");
                WS_PTS10_PTSBehavior b = new WS_PTS10_PTSBehavior();

                var CurrentCookie = WS_PTS10_LoadCookieProc();
                BinaryModule.LogInfo("Cookies loaded");

                b.MessageInspector.AddCookie(CurrentCookie);
                b.MessageInspector.AddHeader("user-agent", ClientName);

                ptstempserver.ChannelFactory.Endpoint.Behaviors.Add(b);
            }

            ptstempserver.Open(); // Mono makes the channel on first use without a lock, racing Abort above
            WS_PTS10_PTS10Server_ = ptstempserver;
        }

        /// <summary>
        /// Handles three cases. When the auth service reports itself enabled, it performs a forms
        /// login. When the service is disabled, it sets Windows credentials. When UseAuth is off,
        /// it removes the auth cookie.
        /// </summary>
        private void WS_PTS10_UpdateAuthCookie()
        {
            if (CM_Settings.UseAuth)    //если надо логиниться. Скорее всего, всегда так, но так по спецификации
            {
                List<string> xlwee = CM_Settings.AuthLogin.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                while (xlwee.Count < 2)
                    xlwee.Insert(0, "");

                // Обращение к сервису авторизации за кукой
                string authAddress = CM_Settings.ConnectionAddress;
                // Removes the last two path segments: an address ending in "/a/b.svc" loses
                // "/b.svc" and then "/a" before "/auth/..." is appended. An address with too few
                // '/' characters throws here.
                for (int i = 0; i < 2; i++)
                {
                    authAddress = authAddress.Remove(authAddress.LastIndexOf("/")); // Бывает /soaptranslator.svc результатом. Поэтому уберем этот хвост (или /securetranslator.svc)
                }

                string ExtentedAuthAddress = authAddress + "/auth/soap.svc";
                string ExtendedAuthAddressJs = authAddress + "/auth/rest.svc";

                // The REST reply must be text that bool.Parse accepts, "True" or "False" in any
                // case. Anything else throws and fails the caller.
                if (bool.Parse(Support.GetWebMessage(ExtendedAuthAddressJs + "/IsEnabled")))
                {
                    string authCookie = "";
                    ConnectionManager.PTSAuth.AuthenticationServiceClient auth = new ConnectionManager.PTSAuth.AuthenticationServiceClient(
                        new BasicHttpBinding() { UseDefaultWebProxy = true, BypassProxyOnLocal = false, Security = new BasicHttpSecurity() { Mode = CM_Settings.IsHTTPS ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None } },
                        new EndpointAddress(ExtentedAuthAddress)
                        );
                    // The keeper is the fallback source of the reply headers when OperationContext
                    // has no incoming properties.
                    var keeper = new WS_PTS10_ReplyKeeper();
                    auth.Endpoint.Behaviors.Add(keeper);

                    // The scope makes OperationContext.Current refer to this Login call, so its
                    // reply headers, which carry the auth cookie, can be read (under Mono, from the keeper).
                    using (var s = new OperationContextScope(auth.InnerChannel))
                    {
                        auth.Login(CM_Settings.AuthLogin, CM_Settings.AuthPassword, "", true);

                        var p = OperationContext.Current.IncomingMessageProperties;
                        var r = (HttpResponseMessageProperty)(p != null ? p[HttpResponseMessageProperty.Name] : keeper.Reply);
                        string x = r.Headers[HttpResponseHeader.SetCookie];
                        authCookie = Support.FormatCookie(x);      //символ ';' разрешен только в определенных местах, поэтому необходимо NET-каноп.

                        BinaryModule.LogInfo("Authentication cookie received");
                    }

                    // Обновление клиента CoreSOAP
                    var b = WS_PTS10_GetPTSBehavior().MessageInspector;
                    b.ResetAuthentication();
                    b.AddCookie(authCookie);
                }
                else
                {
                    // Windows credentials are built as user, password and domain.
                    WS_PTS10_PTS10Server.ClientCredentials.Windows.ClientCredential = new NetworkCredential(xlwee[1], CM_Settings.AuthPassword, xlwee[0]);
                }
            }
            else
            {
                // Without authentication, stored forms-auth cookies are dropped, so requests go
                // out anonymous.
                var b = WS_PTS10_GetPTSBehavior().MessageInspector;
                for (int i = b.RawCookies.Count - 1; i >= 0; i--)
                    if (b.RawCookies[i].StartsWith(".ASPXAUTH")) b.RawCookies.RemoveAt(i);
            }
        }

        /// <summary>
        /// Keep-alive: once more than five minutes have passed, it sends an empty translation on
        /// the first real source, its first target and its first topic. That refreshes the session
        /// cookies, which are saved, and the timer restarts. It needs directions to hold at least
        /// two entries. The lock lets one thread refresh; others wait and then see NeedUpdate
        /// false.
        /// </summary>
        void WS_PTS10_CheckLicenseCookies()
        {
            lock (this.WS_PTS10_CookieHelper.Locker)
            {
                if (this.WS_PTS10_CookieHelper.NeedUpdate)
                {
                    int dirid = 1;
                    int tgtid = 0;
                    int topid = 0;

                    WS_PTS10_PTS10Server.TranslateTextWithED("",
                        directions[dirid].m_prefix,
                        directions[dirid].m_targets[tgtid],
                        directions[dirid].m_topics[tgtid][topid].Id.ToString(), false); //Do NOT remove this

                    string currentcookies = WS_PTS10_GetPTSBehavior().MessageInspector.GetCookies();

                    BinaryModule.LogInfo("Cookies updated");
                    this.WS_PTS10_SaveCookieProc(currentcookies);
                    this.WS_PTS10_CookieHelper.LastUpdated = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Decides whether a failed call should be retried. Only PTS10 errors whose inner exception
        /// is a WebException carrying HTTP 401 qualify. The first 401 refreshes the login, with
        /// failures there only logged, and returns true. Example: the counter goes from 0 to 1 and
        /// the caller retries; if the retry also fails with 401, the counter reaches 2 &gt; 1, is
        /// reset to 0, and no retry follows.
        /// </summary>
        private bool WS_PTS10_CheckAuthCookies(Exception ex)
        {
            if (CurrentMode != WorkingMode.WebServicePTS10 || !(ex.InnerException is WebException)) return false;

            //при возникновении ошибки загружаем новую куку и пытаемся повторить перевод (но только один раз, чтобы не зависнуть)
            //пытаемся получить код исключительной ситуации:
            var ee = (WebException)ex.InnerException;
            int htmlstatus = -1;

            // Only protocol errors carry an HTTP response. Timeouts and name-resolution failures
            // leave the status at -1.
            if (ee.Status == WebExceptionStatus.ProtocolError)
            {
                var w = ee.Response;
                var httpCode = (w as HttpWebResponse);
                if (httpCode != null) htmlstatus = (int)httpCode.StatusCode;
            }
           
            if (htmlstatus == (int)HttpStatusCode.Unauthorized)     //Must update Auth сookies
            {
                lock (WS_PTS10_BadAuthCookiesLocker)
                {
                    if (++WS_PTS10_BadAuthCookiesCounter > 1)//если плохая кука, то больше одного раза пытаться бесполезно
                    {
                        WS_PTS10_BadAuthCookiesCounter = 0;
                        return false;
                    }
                    try
                    {
                        WS_PTS10_UpdateAuthCookie();
                    }
                    catch (Exception e)
                    {
                        BinaryModule.LogError(e);
                    }

                    return true;
                }
            }

            return false;
        }
        #endregion

        private void LC9_ConnectorInit()
        {
            bool LockTaken = false;
            try
            {
                Monitor.Enter(LC9_ConnectorLocker, ref LockTaken);
                // The translator is created once per instance under LC9_ConnectorLocker.
                // LC9_MySoldevioProc relies on this to reuse the same translator.
                if (LC9_TextTranslator != null) return;
                this.LC9_TextTranslator = new Soldevio.K9Provider.Translator(ClientName, CM_GetLocalizedExternal);
            }
            finally
            {
                if (LockTaken) Monitor.Exit(LC9_ConnectorLocker);
            }
        }

        /// <summary>
        /// A failure is only logged and leaves LC9_VerdictData null. Dictionary lookups then return
        /// nothing, and all text goes to machine translation. The language prefix is set before the
        /// data set is loaded.
        /// </summary>
        private void LC9_VerdictInit()
        {
            bool LockTaken = false;
            try
            {
                Monitor.Enter(LC9_VerdictLocker, ref LockTaken);
                if (LC9_VerdictData != null) return;

                try
                {
                    VDEngine.SetLanguagePrefix(CurrentUIlanguage);
                    LC9_VerdictData = VDEngine.GetVerDictDataSet();
                }
                catch (Exception ex)
                {
                    BinaryModule.LogError(ex);
                }
            }
            finally
            {
                if (LockTaken) Monitor.Exit(LC9_VerdictLocker);
            }
        }

        /// <summary>
        /// Takes the UI language from a registry LCID, or from the current UI culture when that
        /// value cannot be read, and sets it on the worker thread. It then makes sure the
        /// dictionary data and the translator exist. Finally it builds the direction layout from
        /// the engine's directions, with display names from the direction names split on '-'.
        /// </summary>
        private void LC9_InitializeImpl()
        {
            int lang = -1;
            try
            {
                lang = (int)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PROject MT\PRMT9").GetValue("PrmtLangID");
            }
            catch
            {
            }

            if (lang == -1)
            {
                CurrentUIlanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            }
            else
            {
                CurrentUIlanguage = new System.Globalization.CultureInfo(lang).TwoLetterISOLanguageName;
            }

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentUIlanguage);

            LC9_VerdictInit();
            LC9_ConnectorInit();

            directions = new List<Direction>();
            LanguageDict = new Dictionary<string, string>();

            var xdir = LC9_TextTranslator.Directions;

            LC9_NativeDirections = xdir.ToDictionary(x => x.Id, x => x.Name);
            
            List<string> xdirlists = xdir.Select(x => x.Id.DirIdToRFCPrefix()).ToList();

            var addprefixes = new { prefixes = new List<string>() };

            var xtopics = new Dictionary<string, Topic[]>();

            for (int i = 0; i < xdirlists.Count; i++)
            {
                string[] xlang_rasw = xdirlists[i].Split(new string[] { "[", "]", "][" }, StringSplitOptions.RemoveEmptyEntries);

                string[] sdiwee = (xdir[i].Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries));
                
                for (int j = 0; j < 2; j++)
                {
                    if (!LanguageDict.ContainsKey(xlang_rasw[j]))
                        LanguageDict.Add(xlang_rasw[j], sdiwee[j]);
                    
                    if (!addprefixes.prefixes.Contains(xlang_rasw[j]))
                        addprefixes.prefixes.Add(xlang_rasw[j]);
                }

                // Fetches the same direction again by Id from the translator in order to read its
                // topics.
                var kl = LC9_TextTranslator.Directions.Where(x => x.Id == xdir[i].Id).First();
                Topic[] xtopictopics = kl.Topics.Select(x => new Topic() {Name = x.Name, Id = x.Id.ToString()}).ToArray();

                xtopics.Add(xdirlists[i], xtopictopics);
            }

            Direction autoDirection = new Direction(AutoDetectText) { m_targets = addprefixes.prefixes };
            for (int i = 0; i < autoDirection.m_targets.Count(); i++)
            {
                Topic[] def_topic = new Topic[] { new Topic() { Name = "", Id = Guid.Empty.ToString() } };
                autoDirection.m_topics.Add(def_topic);
                autoDirection.m_topicindexes.Add(0);
            }
            directions.Add(autoDirection);

            for (int i = 0; i < addprefixes.prefixes.Count; i++)
            {
                Direction d = new Direction(addprefixes.prefixes[i]);
                d.m_targets =
                    (from u in xdirlists where u.StartsWith("[" + addprefixes.prefixes[i] + "]") select u)
                    .Select(x => x.TrimEnd(new char[] { ']' }).Substring(x.IndexOf("][") + 2))
                    .ToList();
                for (int j = 0; j < d.m_targets.Count; j++)
                {
                    string xresult = string.Format("[{0}][{1}]", addprefixes.prefixes[i], d.m_targets[j]);
                    d.m_topics.Add(xtopics[xresult]);
                    d.m_topicindexes.Add(0);
                }

                if (d.m_targets.Count > 0)
                {
                    directions.Add(d);
                }
            }
        }

        /// <summary>
        /// Returns "" when detection yields 0 or the number cannot be turned into a prefix.
        /// CalcDirectionParams then picks index 1.
        /// </summary>
        private string LC9_DetectTextLanguage(string text)
        {
            string retval = "";
            int lang_num = LC9_TextTranslator.DetectLanguage(text);

            if (lang_num == 0)
            {
                return retval;
            }

            try
            {
                retval = ((Slid)lang_num).SlidToRFCPrefix();
            }
            catch
            {
            }

            return retval;
        }

        /// <summary>
        /// Core 9 variant of the dictionary style sheet.
        /// </summary>
        public static string LC9_DictInfoCss
        {
            get
            {
                return @"<style type=""text/css"">.ed-speaker
                    {
                        display: inline-block;                    
                        background-repeat: no-repeat;
                        background-position: center center;
                        position: relative;
                        top: 5px;
                        height: 19px;
                        width: 19px; 
                        margin-right: 5px;
                    }
                    
                    .ed-speaker-active
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6QTg5MTlBQzVGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6QTg5MTlBQzRGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pj6kbmkAAAEwSURBVHjaYvz//z8DNQHL8uXLKTIgMjIShc/EQGVAyEBGIM4F4vlY5MSAeC7Qh2zEGigOxNuAeBIQi2KRnwXESVB5ggZ6A/ElIPbAIicNpWuB+AcQpwJdqYduoDUQu0DxFCDeDPUSOrAF4ptA7A/El4F4JtSMZHgsQ+kjRIb5FyDmAOJGIN4IxCuAOB+I3ciN5fNAfBKI9YGYF8oHASVqJ5vf5BpoAMRmQHwFiD9DXQoCj9HD0BYaNiAQBoo5HAYKAvEvaBiCQASU3oUvUvYA8XYgng3EwmgG7gdiLSB+CMTqQJwBxP+AeAEhL68HYlDa2otF7iGU7gZiTlAuAubn8+guxAaeQZNDERAbYZFPB+J3QJyHUtoQiASQd3pwyD0H4gSalzaM1C5gqe5CgAADAOtnPXqNJVPXAAAAAElFTkSuQmCC');
                    }

                    .ed-speaker:hover
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6Q0NBODU5MjJGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6Q0NBODU5MjFGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/PnYSZ8IAAAEkSURBVHjaYvz//z8DNQEjw5pYigz4H7wIhc/EQGXARNAHDAy5QDwfi5wYEM9lXBvHRqyB4kC8DYgnAbEoFvlZQJwElSdooDcQXwJiDyxy0lC6Foh/AHEq0JV66AZaA7ELFE8B4s1QL6EDWyC+CcT+QHwZiGdCzUiGKWCB0keIDPMvQMwBxI1AvBGIVwBxPhC7kRvL54H4JBDrAzEvlA8CStRONr/JNdAAiM2A+AoQf4a6FAQeo4ehLTRsQCAMFHM4DBQE4l/QMASBCCi9C1+k7AHi7UA8G4iF0QzcD8RaQPwQiNWBOAOI/wHxAkJeXg/EoLS1F4vcQyjdDcScoFwEzM/n0V2IDTyDJociIDbCIp8OxO+AOG9olTaM1C5gqe5CgAADAAZdO6m7Tb7vAAAAAElFTkSuQmCC');
                    }

                    .ed-info-cf
                    {
                        font-family: Verdana;
                        font-size: 15px;
                        color: #000000;
                        padding: 5px; 
                    }

                    .ed-info-canonic
                    {
                       color: rgb(82, 82, 82);
                       font-weight: 600;
                    }

                    .ed-info-psp
                    {
                        font-size: 13px;
                        color: #00641b;
                        font-style:italic;
                    }

                    .ed-word-forms
                    {
                       color:#307bc7;
                       font-size: 13px;
                    }
  
                    .ed-info-translation
                    {
                       padding-left: 10px;
                    }
  
                    .ed-info-trans
                    {
                        font-size: 14px;
                        color: rgb(82, 82, 82);  
                    }
  
                    .ed-info-comment
                    {
                        color: #808080;
                        font-size: 13px;
                        padding-left: 5px;
                        padding-right: 5px;
                    }
  
                    .ed-info-inf
                    {
                        font-size: 14px;      
                        color: #2B5B99;
                    }
                    </style>";
            }
        }

        /// <summary>
        /// Returns null when there is no data, no dictionary for the direction, or the text has
        /// more than five space-separated words. For "take off" (2 words) every matching dictionary
        /// is searched. Output is HTML with one block per key and part of speech: an optional
        /// speaker button, the key, the part-of-speech name, sorted distinct word forms, and each
        /// translation with its comment and info. An empty string means no entries were found.
        /// </summary>
        private string LC9_GetVerdictInfo(string text, int dirid)
        {
            if (LC9_VerdictData == null) return null;

            var DL = LC9_VerdictData.Dictionaries.Where(x => x.idDir == dirid).ToArray();

            if (DL.Length == 0) return null;

            text = text.Trim();
            // Six space-separated words already return null here.
            if (text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length > 5) return null;

            string rs = "";
            foreach (VerDictDataSet.DictionariesRow RecItem in DL)
            {
                bool p = true;
                EntriesDataSet v = VDEngine.FindEntries(RecItem.id, text, ref p);

                try
                {
                    // continue still runs the finally block, so each entries set is disposed even
                    // when skipped.
                    if (v == null || v.Keys == null || v.PSPs == null || v.Translations == null) continue;
                    
                    foreach (EntriesDataSet.KeysRow vd_key in v.Keys)
                    {
                        foreach (EntriesDataSet.PSPsRow vd_psp in v.PSPs.Where(x => x.idKey == vd_key.id))
                        {
                            string format = "";

                            if (!string.IsNullOrWhiteSpace(vd_psp.GrForm))
                            {
                                string[] gr = vd_psp.GrForm.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                                // Word forms "b; a; b" become "a / b": they are trimmed,
                                // de-duplicated and sorted.
                                string[] bla = gr.Select(x => x.Trim()).Distinct().OrderBy(x => x).ToArray();

                                format = string.Format("<br><span class=\"ed-word-forms\">{0}</span>", string.Join(" / ", bla));
                            }

                            string s = "";

                            s += "<div class=\"ed-info-cf\">";
                            var src = dirid.GetSourceSlid();
                            // The speaker button appears only when the engine can speak the source
                            // language. It calls Speak on the hosting page's window.external
                            // object with the key and the source prefix.
                            if (LC9_TextTranslator.isTextToSpeechSupportedFor((int)src))
                            {
                                s += string.Format("<div class=\"ed-speaker ed-speaker-active\" onclick=\"window.external.Speak('{0}', '{1}');\"></div>", vd_key.Key, src.SlidToRFCPrefix());
                            }

                            s += string.Format("<span class=\"ed-info-canonic\">{0}</span><span>&nbsp;&nbsp;</span><span class=\"ed-info-psp\"> {1}</span>{2}<br>",
                vd_key.Key, VDEngine.GetPspName((int)vd_psp.PSP), format);


                            foreach (EntriesDataSet.TranslationsRow t in v.Translations.Where(x => x.idPsp == vd_psp.id))
                            {
                                string s2 = "<span class=\"ed-info-translation\">";
                                s2 += string.Format("<span class=\"ed-info-comment\">{0}</span>", "");
                                s2 += string.Format("<span class=\"ed-info-trans\">{0}</span>", t.Text);

                                if (!string.IsNullOrEmpty(t.Comment))
                                {
                                    s2 += string.Format("<span class=\"ed-info-comment\">({0})", t.Comment);
                                    if (!string.IsNullOrEmpty(t.Info)) s2 += "  ";
                                    s2 += "</span>";
                                }

                                if (!string.IsNullOrEmpty(t.Info))
                                {
                                    s2 += string.Format("<span class=\"ed-info-inf\"> {0} </span>", t.Info);
                                }

                                s2 += "</span><br>";
                                s += s2;
                            }

                            s += "</div>";
                            rs += s;
                        } // foreach PSPs
                    } // foreach Entries
                }
                finally
                {
                    if (v != null)
                    {
                        v.Dispose();
                    }
                }
            } // foreach Directions

            return rs;
        }

        /// <summary>
        /// Line breaks are converted before the lookup, so the dictionary sees the same text as the
        /// translator. Non-empty dictionary HTML wins; otherwise the engine translates with the
        /// topic given by name.
        /// </summary>
        private TextTranslationResult LC9_TranslateTextWithED(string text, string lFrom, string lTo, string nameOrGuid, bool removeLinebreaks)
        {
            int dirid = lFrom.RFCPrefixToSlid().MakeDirId(lTo.RFCPrefixToSlid());

            if (removeLinebreaks)
            {
                text = Soldevio.K9Provider.LineBreaker.Convert(text);
            }

            string s = LC9_GetVerdictInfo(text, dirid);
            bool is_from_ed = !string.IsNullOrEmpty(s);

            if (!is_from_ed)
            {
                s = LC9_TextTranslator.TranslateText(text, dirid, nameOrGuid);
            }

            return new TextTranslationResult()
            {
                Value = s,
                IsFromED = is_from_ed
            };
        }

        /// <summary>
        /// Core 9 takes topics by Name, while core 10 and the web modes pass the topic Id.
        /// </summary>
        private TextTranslationResult LC9_TranslateTextImpl(string Text)
        {
            TextTranslationResult res = new TextTranslationResult();

            int CurrentSource = _ActiveDirectionSrc;

            // Auto path: the language is detected, and entry 0 is then reused with the detected
            // direction.
            if (_ActiveDirectionSrc == 0)
            {
                string srclng = LC9_DetectTextLanguage(Text);
                CalcDirectionParams(srclng);

                res = LC9_TranslateTextWithED(Text, directions[0].m_prefix, directions[0].m_targets[_ActiveDirectionTgt], directions[0].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Name, RemoveLinebreaks);
            }
            else
            {
                res = LC9_TranslateTextWithED(Text, directions[CurrentSource].m_prefix, directions[CurrentSource].m_targets[_ActiveDirectionTgt], directions[CurrentSource].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Name, RemoveLinebreaks);
            }

            return res;
        }

        public static string LC9_FileTranslatorPath 
        {
            get
            {
                return LC9_FileTranslatorPath_.Value;
            }
        }


        /// <summary>
        /// Read from the registry once, on first access. Lazy caches the result, including null
        /// after a failure, for the life of the process.
        /// </summary>
        private static Lazy<string> LC9_FileTranslatorPath_ = new Lazy<string>(() =>
            {
                try
                {
                    using (var apps = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PROject MT\PRMT9\Apps"))
                    {
                        return apps.GetValue("FileTranslator").ToString();
                    }
                }
                catch (Exception ex)
                {
                    BinaryModule.LogError(ex);
                    return null;
                }
            });



        private string LC9_ConstructTimeLabel()
        {
            // The label is the epoch seconds as ASCII digits, prefixed with 3 random bytes, then
            // XXTEA-encrypted with Support.SoldevioKey and Base64-encoded. A 10-digit value gives 13
            // bytes before encryption.
            long epoch = (long)DateTime.UtcNow.Subtract(Support.UnixStartTime).TotalSeconds;
            byte[] tmarr = Encoding.ASCII.GetBytes(epoch.ToString());

            // The three random bytes make labels built within the same second differ from each
            // other.
            tmarr = Enumerable.Range(0, 3).Select(x => (byte)Support.Rnd.Next(0, 256)).Concat(tmarr).ToArray();
            tmarr = Xxtea.XXTEA.Encrypt(tmarr, Support.SoldevioKey);
            return Convert.ToBase64String(tmarr);
        }

        /// <summary>
        /// Starts the external file translator and returns without waiting for it. Auto-detect is
        /// resolved first, so CurrentDirection yields a real direction id for the native-name
        /// lookup instead of 0.
        /// </summary>
        private void LC9_TranslateFileImpl(string[] FileNames)
        {
            if (_ActiveDirectionSrc == 0)
            {
                CalcDirectionParams(directions[_ActiveDirectionSrc].m_prefix);
            }

            // Example arguments: /as:<label> "/d:<direction name>" "/t:<topic name>", followed by
            // the quoted file paths separated by spaces.
            string args = string.Format("/as:{2} \"/d:{0}\" \"/t:{1}\" ",
                                        LC9_NativeDirections[CurrentDirection(false, true)],
                                        directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Name,
                                        LC9_ConstructTimeLabel());

            //need to add all selected files to command line
            args += string.Join(" ", FileNames.Select(x => '"' + x + '"'));

            Process.Start(LC9_FileTranslatorPath, args);
        }

        /// <summary>
        /// Speech runs on a thread-pool task and null is returned at once, so the callback gets no
        /// audio.
        /// </summary>
        private byte[] LC9_TextToSpeechImpl(string Text, string Language)
        {
            Task.Factory.StartNew(() =>
            {
                //получаем из строки Language идентификатор языкового направления
                int dir_id = (int)Language.RFCPrefixToSlid();
                LC9_TextTranslator.Speak(Text, dir_id);
            });

            return null;
        }

        #region public functions (kernel-dependent)
        /// <summary>
        /// Each get returns a new delegate. Running it makes sure the translator exists, then
        /// passes the proxy login and password along.
        /// </summary>
        public Action LC9_MySoldevioProc
        {
            get
            {
                Action myp = () =>
                {
                    LC9_ConnectorInit();
                    LC9_TextTranslator.ProcessMySoldevio(ClientName, CM_Settings.ProxyLogin, CM_Settings.ProxyPassword);
                };

                return myp;
            }
        }
        #endregion

        #region LC10
        /// <summary>
        /// Forwards to the per-user translator, which exists only in LocalCore10 mode, where the
        /// constructor created it.
        /// </summary>
        public string LC10_TranslateUrl(int dirId, string url)
        {
            return LC10_Translator.TranslateUrl(dirId, url);
        }

        /// <summary>
        /// Runs once per instance under its lock. It keeps the user's local directions and the
        /// online ones from one provider, and hands their ids to the license manager. It then
        /// creates the per-user translator, a dictionary translator bound to the system application
        /// and license, and the user-data helper built from the "ApplicationServices" connection
        /// string.
        /// </summary>
        private void LC10_PTSConnectorInit()
        {
            bool LockTaken = false;
            try
            {
                Monitor.Enter(LC10_PTSConnectorLocker, ref LockTaken);
                if (this.LC10_SystemDM != null) return;

                string name = WindowsIdentity.GetCurrent().Name;

                this.LC10_SystemDM = new DataManager("System", Soldevio.Configuration.ConfigurationManager.SoldevioConnectionString, false);
                var ptslcid = this.LC10_SystemDM
                    .GetDirectionsForUser()
                    .Where(x =>
                        {
                            if (x.Origin == DirectionOrigin.InternalNative || x.Origin == DirectionOrigin.InternalPortable) return true;
                            if (x.Origin == DirectionOrigin.SoldevioOnlineServer)
                            {
                                var prov = LC10_SystemDM.GetDirectionCaps(x.Id).Provider;
                                return prov == DirectionCaps.ProviderTRRU;
                            }
                            return false;
                        })
                    .Select(x => x.Id)
                    .ToArray();


                LicManager.SystemDM = LC10_SystemDM;
                LicManager.AbsorbDirectionsFilter(ptslcid);

                this.IsSupportedOCR = true;

                // If no user exists yet, the current Windows user is added and construction is
                // tried once more. Any other SoldevioException is rethrown.
                try
                {
                    this.LC10_Translator = new Soldevio.Translation.Translator(name, true);
                }
                catch (SoldevioException ex)
                {
                    if (ex.ErrorCode == ErrorCode.TPT_ERR_NO_USERS)
                    {
                        this.LC10_SystemDM.AddUser(name);
                        this.LC10_Translator = new Soldevio.Translation.Translator(name, true);
                    }
                    else throw ex;
                }

                this.LC10_TranslatorED = new Soldevio.Translation.Translator("System", Soldevio.Configuration.ConfigurationManager.SoldevioEDConnectionString, false);
                this.LC10_TranslatorED.DataManager.ChangeApplication(this.LC10_SystemDM.Application);
                this.LC10_TranslatorED.DataManager.ChangeLicense(this.LC10_SystemDM.LicenseInfo);

                string serverConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString;
                var clientProvider = new Soldevio.Data.DbsClient.ApplicationProvider(serverConnectionString);

                this.LC10_MyData = new MyDataEx(this.LC10_Translator.DataManager, clientProvider);
            }
            finally { if (LockTaken) Monitor.Exit(LC10_PTSConnectorLocker); }
        }

        /// <summary>
        /// When the local check fails, it makes sure the desktop client is listening and asks it to
        /// run its own license check. The false result is still returned.
        /// </summary>
        public bool LC10_TryCheckLicense()
        {
            Soldevio.Data.LicenseState state;
            DateTime date;
            bool res = this.LC10_SystemDM.TryCheckLicense(out state, out date);
            if (!res)
            {
                this.LC10_EnsureIpcChannelConnected();
                InstanceManager.SendCommand(desktopIpcProperties, "-check-license", null);
            }
            return res;
        }

        /// <summary>
        /// Builds the same layout as the other initializers from the per-user direction list, with
        /// topic GUIDs from the per-user topic list and display names from direction names split on
        /// '-'.
        /// </summary>
        private void LC10_InitializeImpl()
        {
            this.directions = new List<Direction>();
            this.LanguageDict = new Dictionary<string, string>();

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(this.CurrentUIlanguage);

            var xdir = this.LC10_Translator
                .DataManager
                .GetDirectionsForUser()
                .ToList();

            var xdirlst = xdir.Select(x => x.Id.DirIdToRFCPrefix()).ToList();

            var addprefixes = new { prefixes = new List<string>() };
            var xtopics = new Dictionary<string, Topic[]>();

            for (int i = 0; i < xdirlst.Count; i++)
            {
                string[] xlang_rasw = xdirlst[i].Split(new string[] { "[", "]", "][" }, StringSplitOptions.RemoveEmptyEntries);
                var di = xdir[i];
                string iwee = di.Name;
                string[] sdiwee = (iwee.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries));

                for (int j = 0; j < 2; j++)
                {
                    if (!LanguageDict.ContainsKey(xlang_rasw[j]))
                        LanguageDict.Add(xlang_rasw[j], sdiwee[j]);

                    if (!addprefixes.prefixes.Contains(xlang_rasw[j]))
                        addprefixes.prefixes.Add(xlang_rasw[j]);
                }

                var xtops_raws = this.LC10_Translator
                    .DataManager
                    .GetTopicsForUser(di.Id)
                    .Select(x => new Topic() { Name = x.Name, Id = x.Guid.ToString() })
                    .ToArray();

                xtopics.Add(xdirlst[i], xtops_raws);
            }

            Direction autoDirection = new Direction(AutoDetectText) { m_targets = addprefixes.prefixes };
            for (int i = 0; i < autoDirection.m_targets.Count(); i++)
            {
                Topic[] def_topic = new Topic[] { new Topic() { Name = "", Id = Guid.Empty.ToString() } };
                autoDirection.m_topics.Add(def_topic);
                autoDirection.m_topicindexes.Add(0);
            }
            directions.Add(autoDirection);

            for (int i = 0; i < addprefixes.prefixes.Count; i++)
            {
                Direction d = new Direction(addprefixes.prefixes[i]);
                d.m_targets =
                    (from u in xdirlst where u.StartsWith("[" + addprefixes.prefixes[i] + "]") select u)
                    .Select(x => x.TrimEnd(new char[] { ']' }).Substring(x.IndexOf("][") + 2))
                    .ToList();//sigh...

                for (int j = 0; j < d.m_targets.Count; j++)
                {
                    string s = string.Format("[{0}][{1}]", addprefixes.prefixes[i], d.m_targets[j]);
                    d.m_topics.Add(xtopics[s]);
                    d.m_topicindexes.Add(0);
                }

                if (d.m_targets.Count > 0)
                {
                    directions.Add(d);
                }
            }
        }

        /// <summary>
        /// Uses the source language of the "LastDirection" setting as a hint for dictionary-based
        /// detection. Returns "" when detection yields 0 or the result cannot be mapped.
        /// </summary>
        private string LC10_DetectTextLanguage(string text)
        {
            string retval = "";
            int srcLng = (int)BinaryModule.GetSetting("LastDirection");
            int text_lang = this.LC10_TranslatorED.DetectTextLanguageWithED(text, (int)((int)srcLng).GetSource(), 6, false);

            if (text_lang == 0)
            {
                return retval;
            }

            try
            {
                retval = ((Slid)text_lang).SlidToRFCPrefix();
            }
            catch
            {
            }

            return retval;
        }

        /// <summary>
        /// A direction is online when it comes from the online server and its provider matches.
        /// This is used for the "(Online)" suffix.
        /// </summary>
        private bool LC10_IsOnlineDirection(int dirId)
        {
            var dirinfo = LC10_SystemDM.GetDirectionInfo<DirectionInfo>(dirId, d => d);

            if (dirinfo.Origin != DirectionOrigin.SoldevioOnlineServer)
            {
                return false;
            }

            string prov = this.LC10_SystemDM.GetDirectionCaps(dirId).Provider;
            return prov == DirectionCaps.ProviderTRRU;
        }

        /// <summary>
        /// Conversion errors are swallowed and leave 0, so an unknown prefix and an unconvertible
        /// one both end in an ArgumentException naming that language.
        /// </summary>
        private static int LC10_GetDirId(string lFrom, string lTo)
        {
            Slid lFrom_SL = (Slid)0;
            Slid lTo_SL = (Slid)0;

            try
            {
                lFrom_SL = lFrom.RFCPrefixToSlid();
                lTo_SL = lTo.RFCPrefixToSlid();
            }
            catch
            {
            }

            if (lFrom_SL == 0)
            {
                throw new ArgumentException("Unknown language: " + lFrom);
            }

            if (lTo_SL == 0)
            {
                throw new ArgumentException("Unknown language: " + lTo);
            }

            return lFrom_SL.MakeDirId(lTo_SL);
        }

        /// <summary>
        /// Returns "" for incomplete direction ids and for directions not installed natively.
        /// Otherwise the engine's dictionary data is rendered to HTML; the feature mask is passed
        /// as given.
        /// </summary>
        private string LC10_GetEdInfoShort(string text, int dirId)
        {
            text = text.Trim().Trim('\r', '\n');

            if (dirId == 0
                || dirId.GetTargetSlid() == 0
                || dirId.GetSourceSlid() == 0)
            {
                return "";
            }

            var dirInfo = this.LC10_Translator.DataManager.GetDirectionInfo<DirectionInfo>(dirId, i => i);

            if (dirInfo.Origin != DirectionOrigin.InternalNative)
            {
                // Skip Online ED.
                return "";
            }

            int features = 433;
            string info = LC10_TranslatorED.GetEdInfoByWFL(dirId, text, features, true);
            EdInfo edInfo = new EdInfo(this.LC10_TranslatorED.DataManager, dirId, info);
            return edInfo.Html;
        }

        /// <summary>
        /// Core 10 variant of the dictionary style sheet.
        /// </summary>
        public static string LC10_DictInfoCss
        {
            get
            {
                return @"<style type=""text/css"">.ed-speaker
                    {
                        display: inline-block;                    
                        background-repeat: no-repeat;
                        background-position: center center;
                        position: relative;
                        top: 5px;
                        height: 19px;
                        width: 19px; 
                        margin-right: 5px;
                    }
                    
                    .ed-speaker-active
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6QTg5MTlBQzVGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6QTg5MTlBQzRGRTA0MTFFNEJENzVBRTlEQzYzRjZCMkMiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/Pj6kbmkAAAEwSURBVHjaYvz//z8DNQHL8uXLKTIgMjIShc/EQGVAyEBGIM4F4vlY5MSAeC7Qh2zEGigOxNuAeBIQi2KRnwXESVB5ggZ6A/ElIPbAIicNpWuB+AcQpwJdqYduoDUQu0DxFCDeDPUSOrAF4ptA7A/El4F4JtSMZHgsQ+kjRIb5FyDmAOJGIN4IxCuAOB+I3ciN5fNAfBKI9YGYF8oHASVqJ5vf5BpoAMRmQHwFiD9DXQoCj9HD0BYaNiAQBoo5HAYKAvEvaBiCQASU3oUvUvYA8XYgng3EwmgG7gdiLSB+CMTqQJwBxP+AeAEhL68HYlDa2otF7iGU7gZiTlAuAubn8+guxAaeQZNDERAbYZFPB+J3QJyHUtoQiASQd3pwyD0H4gSalzaM1C5gqe5CgAADAOtnPXqNJVPXAAAAAElFTkSuQmCC');
                    }

                    .ed-speaker:hover
                    {
                        background-image: url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABQAAAATCAYAAACQjC21AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA3ZpVFh0WE1MOmNvbS5hZG9iZS54bXAAAAAAADw/eHBhY2tldCBiZWdpbj0i77u/IiBpZD0iVzVNME1wQ2VoaUh6cmVTek5UY3prYzlkIj8+IDx4OnhtcG1ldGEgeG1sbnM6eD0iYWRvYmU6bnM6bWV0YS8iIHg6eG1wdGs9IkFkb2JlIFhNUCBDb3JlIDUuNi1jMDE0IDc5LjE1Njc5NywgMjAxNC8wOC8yMC0wOTo1MzowMiAgICAgICAgIj4gPHJkZjpSREYgeG1sbnM6cmRmPSJodHRwOi8vd3d3LnczLm9yZy8xOTk5LzAyLzIyLXJkZi1zeW50YXgtbnMjIj4gPHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6eG1wTU09Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC9tbS8iIHhtbG5zOnN0UmVmPSJodHRwOi8vbnMuYWRvYmUuY29tL3hhcC8xLjAvc1R5cGUvUmVzb3VyY2VSZWYjIiB4bWxuczp4bXA9Imh0dHA6Ly9ucy5hZG9iZS5jb20veGFwLzEuMC8iIHhtcE1NOk9yaWdpbmFsRG9jdW1lbnRJRD0ieG1wLmRpZDo2YTgzZGU2Ny1lMjNjLTAzNDUtODM0Zi1hM2FkNWM0ZDMzMDAiIHhtcE1NOkRvY3VtZW50SUQ9InhtcC5kaWQ6Q0NBODU5MjJGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcE1NOkluc3RhbmNlSUQ9InhtcC5paWQ6Q0NBODU5MjFGRTA0MTFFNDg3NDBGRTc2MzRBRjBCQkEiIHhtcDpDcmVhdG9yVG9vbD0iQWRvYmUgUGhvdG9zaG9wIENDIDIwMTQgKFdpbmRvd3MpIj4gPHhtcE1NOkRlcml2ZWRGcm9tIHN0UmVmOmluc3RhbmNlSUQ9InhtcC5paWQ6NmE4M2RlNjctZTIzYy0wMzQ1LTgzNGYtYTNhZDVjNGQzMzAwIiBzdFJlZjpkb2N1bWVudElEPSJ4bXAuZGlkOjZhODNkZTY3LWUyM2MtMDM0NS04MzRmLWEzYWQ1YzRkMzMwMCIvPiA8L3JkZjpEZXNjcmlwdGlvbj4gPC9yZGY6UkRGPiA8L3g6eG1wbWV0YT4gPD94cGFja2V0IGVuZD0iciI/PnYSZ8IAAAEkSURBVHjaYvz//z8DNQEjw5pYigz4H7wIhc/EQGXARNAHDAy5QDwfi5wYEM9lXBvHRqyB4kC8DYgnAbEoFvlZQJwElSdooDcQXwJiDyxy0lC6Foh/AHEq0JV66AZaA7ELFE8B4s1QL6EDWyC+CcT+QHwZiGdCzUiGKWCB0keIDPMvQMwBxI1AvBGIVwBxPhC7kRvL54H4JBDrAzEvlA8CStRONr/JNdAAiM2A+AoQf4a6FAQeo4ehLTRsQCAMFHM4DBQE4l/QMASBCCi9C1+k7AHi7UA8G4iF0QzcD8RaQPwQiNWBOAOI/wHxAkJeXg/EoLS1F4vcQyjdDcScoFwEzM/n0V2IDTyDJociIDbCIp8OxO+AOG9olTaM1C5gqe5CgAADAAZdO6m7Tb7vAAAAAElFTkSuQmCC');
                    }

                    .ed-info-cf
                    {
                        font-family: Verdana;
                        font-size: 15px;
                        color: #000000;
                        padding: 5px; 
                    }

                    .ed-info-canonic
                    {
                        color: rgb(82, 82, 82);
                        font-weight: 600;
                    }
                    
                    .edh-key-transcription
                    {
                       font-size: 15px;
                       color: rgb(82, 82, 82);
                    }
                    
                    .ed-info-psp
                    {
                        font-size: 13px;
                        color: #00641b;
                        font-style:italic;
                    }
                    
                    .ed-word-forms
                    {
                       color:#307bc7;
                       font-size: 13px;
                    }
                    
                    .ed-info-translation
                    {
                       padding-left: 10px;
                    }
                    
                    .ed-info-trans
                    {
                        font-size: 14px;
                        color: rgb(82, 82, 82);  
                    }
                    
                    .ed-info-comment
                    {
                        color: #808080;
                        font-size: 13px;
                        padding-left: 5px;
                        padding-right: 5px;
                    }
                    
                    .ed-info-inf
                    {
                        font-size: 14px;      
                        color: #2B5B99;
                    }
                    
                    .ed-info-dict
                    {
                        color: #2b5b99;
                        font-size: 13px; 
                        font-style:italic;
                        padding-left: 5px;
                    }
                    </style>";
            }
        }

        /// <summary>
        /// Texts of up to five words try the dictionary first, for example "hello world" with 2
        /// words. Any error there is ignored and machine translation follows. The topic must be a
        /// GUID string; the auto-detect entry's empty GUID also parses.
        /// </summary>
        private TextTranslationResult LC10_TranslateTextWithED(string text, string lFrom, string lTo, string nameOrGuid, bool removeLinebreaks)
        {
            if (removeLinebreaks)
            {
                text = this.LC10_Translator.ConvertLinebrks(text);
            }

            var w = new TextTranslationResult();

            int words_count = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
            if (words_count <= 5)
            {
                try
                {
                    w.Value = this.LC10_GetEdInfoShort(text, LC10_GetDirId(lFrom, lTo));
                    w.IsFromED = !string.IsNullOrWhiteSpace(w.Value);
                }
                catch
                {
                }
            }

            if (!w.IsFromED)
            {
                int dirId = lFrom.RFCPrefixToSlid().MakeDirId(lTo.RFCPrefixToSlid());
                Guid tplGuid = Guid.Parse(nameOrGuid);

                // Machine translation receives the per-topic user data built for this direction
                // and topic.
                TopicData tplData = this.LC10_MyData.MakeMyDataForTopic(dirId, tplGuid);
                w.Value = this.LC10_Translator.TranslateText(dirId, text, tplGuid, tplData);
            }

            return w;
        }

        /// <summary>
        /// Auto path: the language is resolved from the text, and entry 0 is read after that.
        /// </summary>
        private TextTranslationResult LC10_TranslateTextImpl(string Text)
        {
            TextTranslationResult w = new TextTranslationResult();

            if (_ActiveDirectionSrc == 0)
            {
                string srclng = LC10_DetectTextLanguage(Text);
                CalcDirectionParams(srclng);

                w = this.LC10_TranslateTextWithED(Text,
                    directions[0].m_prefix, directions[0].m_targets[_ActiveDirectionTgt], directions[0].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(), RemoveLinebreaks
                    );
            }
            else
            {
                w = this.LC10_TranslateTextWithED(Text,
                directions[_ActiveDirectionSrc].m_prefix, directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt], directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(), RemoveLinebreaks
                );
            }

            return w;
        }

        /// <summary>
        /// Copies the image to a temp file and detects its format. It converts the file to the
        /// intermediate form in a second temp file, then back into the first in the requested
        /// output format, and returns a stream on that first file. The second temp file is deleted
        /// in every case, while the first stays open through the returned stream.
        /// </summary>
        private Stream LC10_OCR(string FileName, string LanguagePrefixRFC, int Resolution, string OutputFormat)
        {
            string fn = Path.GetTempFileName();
            string fn2 = Path.GetTempFileName();
            File.Copy(FileName, fn, true);

            try
            {
                Soldevio.IFConvertersManager bla = new Soldevio.IFConvertersManager();
                Soldevio.IFConverterFormat konvert_format = bla.DetectFormat(fn);

                if (konvert_format == Soldevio.IFConverterFormat.Unknown)
                {
                    throw (new Exception("Unknown file format"));
                }

                using (Soldevio.IIFConverter convert = bla.GetConverter(konvert_format))
                {
                    // Builds a same-language direction from the prefix: "en" becomes "[en]" and
                    // then "[en][en]", so the converter gets the language as both source and
                    // target.
                    LanguagePrefixRFC = "[" + LanguagePrefixRFC.Trim('[', '[') + "]";
                    LanguagePrefixRFC += LanguagePrefixRFC;
                    Soldevio.Properties props = new Soldevio.Properties();
                    props.SetValue("Direction", LanguagePrefixRFC.RFCPrefixToDirId());
                    props.SetValue("ImageResolution", Resolution);
                    props.SetValue("OutputFormat", OutputFormat);
                    convert.Properties = props;
                    convert.ConvertToIF(fn, fn2);
                    convert.ConvertFromIF(fn2, fn);
                }

                return new FileStreamEx(fn, FileMode.Open);
            }
            finally
            {
                if (File.Exists(fn2))
                    File.Delete(fn2);
            }
        }

        /// <summary>
        /// Works like the PTS10 image path, but OCR runs locally and its text is not trimmed. A
        /// true return from the recognition callback stops before translation.
        /// </summary>
        private TextTranslationResult LC10_TranslateImageImpl(string FileName, ImageRecognitionCallbackCore CallbackAction)
        {
            string resRet = "";

            if (_ActiveDirectionSrc == 0)
            {
                CalcDirectionParams(directions[_ActiveDirectionSrc].m_prefix);
            }

            using (var reader = new StreamReader(LC10_OCR(FileName, directions[_ActiveDirectionSrc].m_prefix, -1, "txt")))
            {
                resRet = reader.ReadToEnd();
            }

            if (CallbackAction(resRet))
            {
                return new TextTranslationResult();
            }

            {
                TextTranslationResult resTr = LC10_TranslateTextWithED(resRet, directions[_ActiveDirectionSrc].m_prefix, directions[_ActiveDirectionSrc].m_targets[_ActiveDirectionTgt], directions[_ActiveDirectionSrc].m_topics[_ActiveDirectionTgt][_ActiveTemplate].Id.ToString(), RemoveLinebreaks);

                return new TextTranslationResult()
                {
                    Value = resTr.Value,
                    IsFromED = resTr.IsFromED
                };
            }
        }

        /// <summary>
        /// Pings the desktop client every 100 ms until it answers or more than timeout milliseconds
        /// have passed. With 0 it makes one probe, or two when the first returns within the same
        /// millisecond. With 15000 it keeps trying for about 15 seconds.
        /// </summary>
        private bool WaitForIpcChannel(string url, int timeout)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            bool result = false;
            while (true)
            {
                if (InstanceManager.TrySendCommand(desktopIpcProperties, "-ping", null))
                {
                    result = true;
                    break;
                }

                if (sw.ElapsedMilliseconds > timeout)
                {
                    break;
                }

                Thread.Sleep(100);
            }

            sw.Stop();

            return result;
        }

        /// <summary>
        /// Acts only if the client does not answer at once. If a client process in this session has
        /// its start window, WM_CLOSE is posted to that window. Otherwise the executable under
        /// RootFolder is started with "-no-start-window". It then waits up to 15 seconds for the
        /// channel.
        /// </summary>
        private void LC10_EnsureIpcChannelConnected()
        {
            if (!WaitForIpcChannel(desktopIpcProperties.ipcServiceUrl, 0))
            {
                bool closed = false;
                int sessionId = Process.GetCurrentProcess().SessionId;
                var proc = Process.GetProcessesByName("Soldevio.Desktop").FirstOrDefault(x => x.SessionId == sessionId);
                if (proc != null)
                {
                    IntPtr window1 = Native.EnumerateProcessWindows(proc.Id).FirstOrDefault(hwnd => Native.GetClassName(hwnd) == "Soldevio.Desktop.WindowStart");
                    if (window1 != IntPtr.Zero)
                    {
                        Native.PostMessage(window1, Native.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                        closed = true;
                    }
                }

                if (!closed)
                {
                    string exe = Path.GetFullPath(Path.Combine(this.RootFolder, @"Clients\Desktop\Soldevio.Desktop.exe"));
                    Process.Start(exe, "-no-start-window");
                }

                WaitForIpcChannel(desktopIpcProperties.ipcServiceUrl, 15000);
            }
        }

        /// <summary>
        /// Each file becomes one "-translate-file" command carrying the direction id and the topic
        /// GUID. The desktop client does the work, so nothing is returned.
        /// </summary>
        private void LC10_TranslateFile(string[] files, string lFrom, string lTo, string profile)
        {
            int dirId = lFrom.RFCPrefixToSlid().MakeDirId(lTo.RFCPrefixToSlid());
            Guid profileGuid = Guid.Parse(profile);

            LC10_EnsureIpcChannelConnected();

            foreach (string file in files)
            {
                InstanceManager.SendCommand(desktopIpcProperties, "-translate-file", file, dirId, profileGuid);
            }
        }

        /// <summary>
        /// Resolves auto-detect first, then passes the source and target prefixes and the selected
        /// topic Id.
        /// </summary>
        private void LC10_TranslateFilesImpl(string[] files)
        {
            if (this._ActiveDirectionSrc == 0)
            {
                CalcDirectionParams(this.directions[this._ActiveDirectionSrc].m_prefix);
            }

            LC10_TranslateFile(files, this.directions[this._ActiveDirectionSrc].m_prefix, this.directions[this._ActiveDirectionSrc].m_targets[this._ActiveDirectionTgt], this.directions[this._ActiveDirectionSrc].m_topics[this._ActiveDirectionTgt][this._ActiveTemplate].Id);
        }

        /// <summary>
        /// Speech starts asynchronously and null is returned, so the callback gets no audio.
        /// </summary>
        private byte[] LC10_TextToSpeechImpl(string Text, string Language)
        {
            TextToSpeech.SpeakAsync(Language, Text);
            return null;
        }

        #endregion LC10
        #endregion
    }
}
