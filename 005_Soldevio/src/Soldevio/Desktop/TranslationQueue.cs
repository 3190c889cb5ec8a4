/*
 * Runs a per-user background queue that translates documents kept in a UserDocuments store. On
 * first use, the static constructor marks documents left in the Translate state as Error, enqueues
 * waiting ones by add time and starts a single task that drains documentsQueue. AddFile resolves
 * the input format, stores the document and enqueues its id. The handle*Change methods write
 * translator phase, progress, direction and topic into the store and raise GlobalApp.OnUpdateTQ,
 * each first asking checkTranslationInvalid whether Stop or a state change has cancelled the job.
 * Stop sets a shared flag that the consumer and those checks read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using Soldevio.Configuration;
using Soldevio.Data;
using Soldevio.Translation;
using Soldevio.TQ;

namespace Soldevio.Desktop
{
    public static partial class TranslationQueue
    {
        /// <summary>
        /// Created when the type initializes. If the ApplicationServices connection string is
        /// absent, the indexer returns null and the type initializer throws, so every member of
        /// TranslationQueue then fails with TypeInitializationException.
        /// </summary>
        static readonly UserDocuments Documents =
            new UserDocuments(System.Configuration.ConfigurationManager.ConnectionStrings["ApplicationServices"].ConnectionString);

        static FailoverSettings _failoverSettings = new FailoverSettings()
        {
            AttemptCount = 3,
            SecondsTimeout = 1,
            MaxErrorCount = 0,
            ErrorString = ""
        };

        /// <summary>
        /// Ids of documents waiting for translation. The static constructor and AddFileImpl add to
        /// it, and documentsMonitorImpl is its only consumer. Field initializers run before the
        /// static constructor body, so the queue exists before it is filled.
        /// </summary>
        static BlockingCollection<Guid> documentsQueue = new BlockingCollection<Guid>();
        /// <summary>
        /// Sets stopPending first so the consumer and checkTranslationInvalid see it. It then moves
        /// this user's documents in the Translate state back to Wait, oldest first, so a later
        /// static constructor run enqueues them instead of marking them Error. The consumer notices
        /// the flag only when it takes its next id, or when a running job reaches one of the
        /// handler checks.
        /// </summary>
        public static void Stop()
        {
            stopPending = true;
            foreach (var d in
                Documents.GetUserDocuments(GlobalApp.ApplicationName, GlobalApp.Translator.DataManager.UserId)
                    .Where(x => (x.State == UserDocumentState.Translate)).OrderBy(x => x.AddDateTime).ToArray()
            )
            {
                Documents.UpdateUserDocumentState(d.Guid, UserDocumentState.Wait, null, DateTime.Now);
            }
        }

        /// <summary>
        /// Set by Stop. Once true, the consumer returns on its next id and every handler check
        /// reports the job as invalid.
        /// </summary>
        static bool stopPending = false; 

        /// <summary>
        /// Runs once, on first access to any member. A document found in the Translate state is not
        /// resumed; it is marked Error with the localized message. Wait documents are enqueued in
        /// AddDateTime order. OnUpdateTQ is raised once, and only if some state was changed.
        /// </summary>
        static TranslationQueue()
        {
            var ufiles = Documents.GetUserDocuments(GlobalApp.ApplicationName, GlobalApp.Translator.DataManager.UserId)
                .Where(x => (x.State == UserDocumentState.Translate || x.State == UserDocumentState.Wait))
                    .OrderBy(x => x.AddDateTime)
                    .ToArray();
            bool needUpdateTQ = false;
            foreach (var f in ufiles)
            {
                if (f.State == UserDocumentState.Translate)
                {
                    Documents.UpdateUserDocumentState(
                        f.Guid, UserDocumentState.Error, Localizer.Localize("errorTranslatingFile"), DateTime.Now);
                    needUpdateTQ = true;
                }
                else
                    documentsQueue.Add(f.Guid);
            }
            if (needUpdateTQ)
                GlobalApp.OnUpdateTQ();

            // GetConsumingEnumerable blocks while the queue is empty, so this task keeps a
            // thread-pool thread waiting until the loop returns.
            Task.Factory.StartNew(() =>
            {
                documentsMonitorImpl();
            });
        }

        /// <summary>
        /// Takes ids one at a time in insertion order, so documents are translated strictly one
        /// after another. An exception from handleTranslation marks the document Error through
        /// handleTranslationError, and the loop goes on. If recording that error fails, or
        /// stopPending is set, the loop returns and nothing else consumes the queue.
        /// </summary>
        static void documentsMonitorImpl()
        {
            foreach (var documentId in documentsQueue.GetConsumingEnumerable())
            {
                if (stopPending)
                    return;

                try
                {
                    handleTranslation(documentId);
                }
                catch (Exception ex)
                {
                    if (!handleTranslationError(documentId, ex))
                        return;
                }
            }
        }

        /// <summary>
        /// Returns true when Stop was called, when the store reports no state for the document, or
        /// when its state is Stopped. In each of those cases it first stops the translator's format
        /// translation and raises OnUpdateTQ. Every handler calls it before writing, so a cancelled
        /// document gets no further updates.
        /// </summary>
        static bool checkTranslationInvalid(Translator translator, Guid documentId)
        {
            UserDocumentState state;
            if (stopPending || !Documents.TryGetUserDocumentState(documentId, out state) || (state == UserDocumentState.Stopped))
            {
                translator.StopTranslateFormat();
                GlobalApp.OnUpdateTQ();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Records the phase in formatState, which handleProgressChange uses to scale progress,
        /// then maps it to a document state. Open, Translate, Close and Save become Translate;
        /// Initialize becomes Complete; NoInitialize becomes Wait; Stoped becomes Stopped; any
        /// other phase falls to Wait. When the job is invalid nothing is written and formatState is
        /// left unchanged.
        /// </summary>
        static void handleStateChange(Translator translator, Guid documentId, AsyncFormatTranslateState state, ref AsyncFormatTranslateState formatState)
        {
            if (checkTranslationInvalid(translator, documentId))
                return;

            formatState = state;

            var docstate = UserDocumentState.Wait;
            if (state == AsyncFormatTranslateState.Open || state == AsyncFormatTranslateState.Translate || state == AsyncFormatTranslateState.Close || state == AsyncFormatTranslateState.Save)
                docstate = UserDocumentState.Translate;
            else if (state == AsyncFormatTranslateState.Initialize)
                docstate = UserDocumentState.Complete;
            else if (state == AsyncFormatTranslateState.NoInitialize)
                docstate = UserDocumentState.Wait;
            else if (state == AsyncFormatTranslateState.Stoped)
                docstate = UserDocumentState.Stopped;
            Documents.UpdateUserDocumentState(documentId, docstate, null, DateTime.Now);

            GlobalApp.OnUpdateTQ();
        }
        /// <summary>
        /// Maps the phase-local percentage onto an overall 0–100 scale: Open 0–20, Translate 20–60
        /// with useSmartNames or 20–80 without, Save 60–80, Close 80–100. Other phases give -1 and
        /// are ignored. Example: Translate at 50 with useSmartNames gives 20 + 20 = 40.
        /// </summary>
        static void handleProgressChange(Translator translator, Guid documentId, int progress, ref bool useSmartNames, ref AsyncFormatTranslateState formatState, ref int formatProgress)
        {
            var state = formatState;
            var p = progress;

            int newProgress = -1;
            switch (state)
            {
                case AsyncFormatTranslateState.Open: newProgress = (int)(progress * 0.2); break;
                case AsyncFormatTranslateState.Translate: newProgress = useSmartNames ? 20 + (int)(p * 0.4) : 20 + (int)(p * 0.6); break;
                case AsyncFormatTranslateState.Save: newProgress = 60 + (int)(p * 0.2); break;
                case AsyncFormatTranslateState.Close: newProgress = 80 + (int)(p * 0.2); break;
            }

            // Only a value above formatProgress is stored, so the percentage never goes back.
            // Without smart names Translate can reach 80, and Save's 60–80 range then adds
            // nothing. The validity check runs only when there is something to write.
            if (newProgress > formatProgress)
            {
                if (checkTranslationInvalid(translator, documentId))
                    return;

                formatProgress = newProgress;
                Documents.UpdateUserDocumentPercent(documentId, (byte)formatProgress);

                GlobalApp.OnUpdateTQ();
            }
        }
        /// <summary>
        /// Follows the same pattern as the other handlers: nothing is written for an invalid job;
        /// otherwise the new direction id is stored and listeners are refreshed.
        /// </summary>
        static void handleDirectionChange(Translator translator, Guid documentId, int direction)
        {
            if (checkTranslationInvalid(translator, documentId))
                return;

            Documents.UpdateUserDocumentDirection(documentId, direction);

            GlobalApp.OnUpdateTQ();
        }
        /// <summary>
        /// Like handleDirectionChange, but stores the topic id.
        /// </summary>
        static void handleTopicChange(Translator translator, Guid documentId, Guid topic)
        {
            if (checkTranslationInvalid(translator, documentId))
                return;

            Documents.UpdateUserDocumentTopic(documentId, topic);

            GlobalApp.OnUpdateTQ();
        }

        /// <summary>
        /// Fills in an automatic source language (source slid 0) and an automatic topic
        /// (TopicInfo.AutoTopicGuid) from the document's own text. fileIF is converted to plain
        /// body text in a temporary file, which is read as Unicode. Direction is resolved before
        /// topic, so CalculateBestTopicId sees the detected direction. Each result is written to td
        /// and announced through the translator's events.
        /// </summary>
        static void detectDirectionAndTopic(TaskData td, Translator translator, string fileIF, string docName)
        {
            bool directionOpt = td.DirId.GetSourceSlid() == 0;
            bool topicOpt = td.TopicId == TopicInfo.AutoTopicGuid;

            if (directionOpt | topicOpt)
            {
                using (var c = new IFConvertersManager().GetConverter(IFConverterFormat.ConverterFormat_9_1_BodyText))
                {
                    // Path.GetTempFileName creates an empty file, and the finally block deletes it
                    // whether conversion or detection throws.
                    string tempFile = Path.GetTempFileName();
                    try
                    {
                        c.ConvertFromIF(fileIF, tempFile);

                        if (directionOpt)
                        {
                            // Detection uses a separate Translator built on the configured ED
                            // connection string. It samples only about the first 5000 characters
                            // of body text, and since the cut falls after a whole line, the sample
                            // may run past 5000.
                            var translator1 = new Translator("System", ConfigurationManager.SoldevioEDConnectionString, false);
                            var bodyText = GetSubTextFromFile(tempFile, Encoding.Unicode, 5000);
                            int srcLang = translator1.DetectTextLanguageWithED(bodyText);
                            int tarLang = (int)td.DirId.GetTargetSlid();
                            int[] dirs = translator.DataManager.GetDirectionsForUser().Select(x => x.Id).ToArray();
                            // The detected source may be 0 or may form a pair the user does not
                            // have. FixDetectedLanguageSafe moves the pair onto one of the user's
                            // directions, keeping the requested target when it can.
                            FixDetectedLanguageSafe(ref srcLang, ref tarLang, dirs);
                            td.DirId = SlidExtensions.MakeDirId(srcLang, tarLang);

                            translator.Events_DirectionChange(td.DirId);
                        }
                        if (topicOpt)
                        {
                            // Topic scoring reads the whole body text (maxSymbols 0 means no
                            // limit) together with the document name.
                            var bodyText = GetSubTextFromFile(tempFile, Encoding.Unicode, 0);
                            new TextFragments();
                            td.TopicId = translator.DataManager.CalculateBestTopicId(td.DirId, bodyText, docName);

                            translator.Events_TopicChange(td.TopicId);
                        }
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                            File.Delete(tempFile);
                    }
                }
            }
        }

        /// <summary>
        /// Joins the messages of the exception and its inner exceptions, stopping at the first null
        /// or empty message. For example, outer "Failed" with inner "Denied" stores
        /// "Failed\n\nDenied" after Trim. Returns false only when writing the error fails; that
        /// failure is shown, and documentsMonitorImpl then stops.
        /// </summary>
        static bool handleTranslationError(Guid documentId, Exception ex)
        {
            try
            {
                var sb = "";
                while (ex != null && !String.IsNullOrEmpty(ex.Message))
                {
                    sb += ex.Message + "\n\n";
                    ex = ex.InnerException;
                }
                Documents.UpdateUserDocumentState(documentId, UserDocumentState.Error, sb.Trim(), DateTime.Now);
                GlobalApp.OnUpdateTQ();
                return true;
            }
            catch (Exception ex1)
            {
                GlobalError.Show(ex1);
                return false;
            }
        }

        #region Public

        /// <summary>
        /// Looks up converter info for a format through a new IFConvertersManager and returns null
        /// when none matches. For the listed formats with no declared extension, it sets Extension
        /// to .txt on the returned object so that a file name can still be built.
        /// </summary>
        static IFConverterInfo GetFormatInfo(IFConverterFormat format)
        {
            var info = new IFConvertersManager().Converters.FirstOrDefault(x => x.Format == format);
            if (info != null)
            {
                if (string.IsNullOrEmpty(info.Extension))
                {
                    switch (format)
                    {
                        case IFConverterFormat.ConverterFormat_9_1_BodyText:
                        case IFConverterFormat.ConverterFormat_H_W_H_W_HTML:
                        case IFConverterFormat.ConverterFormat_W_W_W_W_HTML:
                        case IFConverterFormat.ConverterFormat_3_1_Help_RTF:
                        case IFConverterFormat.ConverterFormat_7_1_TAOLTP:
                        case IFConverterFormat.ConverterFormat_8_W_WinHelpHPJ:
                        case IFConverterFormat.ConverterFormat_5_1_TAOAccess:
                        case IFConverterFormat.ConverterFormat_5_3_Excel:
                        case IFConverterFormat.ConverterFormat_W_HTML_DUAL:
                        case IFConverterFormat.ConverterFormat_FLD_File:
                            info.Extension = ".txt";
                            break;
                    }
                }
            }
            return info;
        }
        /// <summary>
        /// Replaces the target's extension with that of the input format's InverseFormat, but only
        /// when both lookups yield an extension; otherwise fileTo is returned unchanged. Example:
        /// C:\out\a_translation.xyz, with an inverse format whose extension falls back to .txt,
        /// becomes C:\out\a_translation.txt.
        /// </summary>
        static string FixTranslatedFileName(string file, IFConverterFormat format)
        {
            var info = GetFormatInfo(format);
            if (info != null && !string.IsNullOrEmpty(info.Extension))
            {
                var info1 = GetFormatInfo(info.InverseFormat);
                if (info1 != null && !string.IsNullOrEmpty(info1.Extension))
                {
                    var replaceName = (Path.GetFileNameWithoutExtension(file) + info1.Extension);
                    file = Path.Combine(Path.GetDirectoryName(file), replaceName);
                }
            }

            return file;
        }

        /// <summary>
        /// All the work runs on a task. The format is resolved first, then the file goes to
        /// AddFileImpl; its result, or any exception such as the invalid-format error, surfaces
        /// through the returned task.
        /// </summary>
        public static Task<AddFileResult> AddFile(string fileFrom, string fileTo, IFConverterFormat format, int dirId, Guid topicId, KeyValuePair<string, object>[] properties)
        {
            return Task.Factory.StartNew(() =>
            {
                #region format check
                // Format detection works on a temporary copy of the source. The copy is deleted in
                // finally, and any error from that delete is ignored.
                string tempFileIn = null;
                string fileName = Path.GetFileName(fileFrom);
                try
                {
                    tempFileIn = Path.GetTempFileName();
                    File.Copy(fileFrom, tempFileIn, true);

                    // With Defaults, the .odt and .ods names are trusted first. Otherwise
                    // DetectFormat inspects the content, and an .xml file detected as plain text,
                    // as Help_RTF or as nothing is treated as WXML.
                    if (format == IFConverterFormat.Defaults && fileName.ToLowerInvariant().EndsWith(".odt"))
                        format = IFConverterFormat.ConverterFormat_19_2_Odt;
                    else if (format == IFConverterFormat.Defaults && fileName.ToLowerInvariant().EndsWith(".ods"))
                        format = IFConverterFormat.ConverterFormat_20_6_Ods;

                    if (format == IFConverterFormat.Defaults)
                    {
                        format = new IFConvertersManager().DetectFormat(tempFileIn);
                        if (format == IFConverterFormat.Defaults || format == IFConverterFormat.ConverterFormat_9_1_BodyText || format == IFConverterFormat.ConverterFormat_3_1_Help_RTF)
                        {
                            if (fileName.ToLowerInvariant().EndsWith(".xml"))
                                format = IFConverterFormat.ConverterFormat_B_3_C_F_WXML;
                        }
                    }
                }
                finally
                {
                    try
                    {
                        if (File.Exists(tempFileIn))
                            File.Delete(tempFileIn);
                    }
                    catch { }
                }
                #endregion

                // If the format is still undetected, only .txt files are accepted; any other name
                // makes the task fault with InvalidOperationException.
                if (format == IFConverterFormat.Defaults)
                {
                    if (!fileName.ToLowerInvariant().EndsWith(".txt"))
                        throw new InvalidOperationException(Localizer.Localize("errorInvalidFormat"));

                    string asciiFile = "";
                    try
                    {
                        // With an automatic source language (slid 0), the file's bytes are passed
                        // as they are. With a known source language, the lines are decoded with
                        // the ANSI code page of that language's culture and rewritten through
                        // File.CreateText, which writes UTF-8. Single throws if the slid is not
                        // listed exactly once.
                        var slid = dirId.GetSourceSlid();
                        if (slid == 0)
                        {
                            using (var s = File.OpenRead(fileFrom))
                            {
                                return AddFileImpl(s, fileFrom, fileTo, IFConverterFormat.ConverterFormat_9_1_BodyText, dirId, topicId, properties);
                            }
                        }
                        else
                        {
                            var culture = new System.Globalization.CultureInfo(SlidExtensions.All.Single(x => x.Slid == slid).RFCPrefix);
                            asciiFile = Path.GetTempFileName();
                            using (var sw = File.CreateText(asciiFile))
                            {
                                var encoding = Encoding.GetEncoding(culture.TextInfo.ANSICodePage);
                                foreach (var l in File.ReadAllLines(fileFrom, encoding))
                                {
                                    sw.WriteLine(l);
                                }
                                sw.Flush();
                            }
                            // The stream is disposed when the using block exits on return, before
                            // the finally block deletes asciiFile.
                            using (var s = File.OpenRead(asciiFile))
                            {
                                return AddFileImpl(s, fileFrom, fileTo, IFConverterFormat.ConverterFormat_9_1_BodyText, dirId, topicId, properties);
                            }
                        }
                    }
                    finally
                    {
                        if (File.Exists(asciiFile))
                            File.Delete(asciiFile);
                    }
                }
                else
                {
                    using (var s = File.OpenRead(fileFrom))
                    {
                        return AddFileImpl(s, fileFrom, fileTo, format, dirId, topicId, properties);
                    }
                }
            });
        }

        /// <summary>
        /// Builds the conversion properties, checks the paths, then stores the document and
        /// enqueues its id. Caller properties are applied after the defaults, so a key the caller
        /// repeats is set last. DocumentSize is the stream length, which for a re-encoded .txt is
        /// the size of the converted copy.
        /// </summary>
        static AddFileResult AddFileImpl(Stream stream, string fileFrom, string fileTo, IFConverterFormat format, int dirId, Guid topicId, KeyValuePair<string, object>[] properties)
        {
            Soldevio.Properties props = new Soldevio.Properties();
            if (format == IFConverterFormat.ConverterFormat_3_1_Help_RTF)
                props.SetValue("WorkMode", 1);

            switch (format)
            {
                case IFConverterFormat.ConverterFormat_3_1_Help_RTF:
                case IFConverterFormat.ConverterFormat_3_5_RTFHelp6:
                case IFConverterFormat.ConverterFormat_3_3_RTFHelp:
                case IFConverterFormat.ConverterFormat_5_1_TAOAccess:
                case IFConverterFormat.ConverterFormat_B_0_C_F_H_D_M_Zip:

                    props.SetValue("OcrEngine", 0);
                    break;
            }

            props.SetValue("MarkupUNK", false);
            props.SetValue("MarkupPRE", false);

            props.SetValue("Direction", dirId);
            props.SetValue("DocumentSize", stream.Length);

            if (properties != null)
                foreach (var p in properties)
                    props.SetValue(p.Key, p.Value);

            // The target is renamed before the checks, so the overwrite prompt and the write test
            // use the final name.
            fileTo = FixTranslatedFileName(fileTo, format);

            // Readability is tested on fileFrom by path, not on the stream. Each failure shows a
            // message and returns its own result without storing anything.
            if (!Support.TryReadFile(fileFrom))
            {
                GlobalError.Show(string.Format(Localizer.Localize("errorFileReadEx"), fileFrom), GlobalApp.Window);
                return AddFileResult.ReadError;
            }
            if (File.Exists(fileTo))
                if (GlobalError.ShowWarning(string.Format(Localizer.Localize("warningFileRewrite"), fileTo), GlobalApp.Window) != MessageBoxResult.OK)
                    return AddFileResult.Cancel;
            if (!Support.TryWriteFile(fileTo))
            {
                GlobalError.Show(string.Format(Localizer.Localize("errorFileSaveEx"), fileTo), GlobalApp.Window);
                return AddFileResult.WriteError;
            }

            var guid = Guid.NewGuid();
            // Source and target paths are stored as one name, separated by a newline. The document
            // is stored before its id is queued, so the consumer can find it.
            Documents.AddUserDocument(GlobalApp.ApplicationName, guid, GlobalApp.Translator.DataManager.UserId, string.Format("{0}\n{1}", fileFrom, fileTo), dirId, topicId, format, props, stream);

            documentsQueue.Add(guid);
            return AddFileResult.Ok;
        }

        /// <summary>
        /// Writing Stopped through this method is what checkTranslationInvalid detects to cancel a
        /// running translation.
        /// </summary>
        public static Task UpdateFileState(Guid fileId, UserDocumentState state)
        {
            return Task.Factory.StartNew(() =>
            {
                Documents.UpdateUserDocumentState(fileId, state, null, DateTime.Now);
            });
        }
        public static Task DeleteFiles(Guid[] fileIds)
        {
            return Task.Factory.StartNew(() =>
            {
                foreach (var id in fileIds)
                    Documents.DeleteUserDocument(id);
            });
        }
        public static Task DeleteAllFiles()
        {
            return Task.Factory.StartNew(() =>
            {
                Documents.DeleteAllUserDocuments(GlobalApp.ApplicationName, GlobalApp.UserDM.UserId);
            });
        }
        /// <summary>
        /// totalCount.Value is filled through the out argument only when the task runs, so read it
        /// after the task completes.
        /// </summary>
        public static Task<UserDocumentInfo2[]> GetFilesInfo(int pageIndex, int pageSize, Ref<int> totalCount)
        {
            return Task.Factory.StartNew(() =>
            {
                return Documents.GetAllUserDocuments(GlobalApp.ApplicationName, GlobalApp.UserDM.UserId, pageIndex, pageSize, out totalCount.Value);
            });
        }
        public static Task<UserDocumentInfo> GetFileInfo(Guid id)
        {
            return Task.Factory.StartNew(() =>
            {
                return Documents.GetUserDocumentInfo(id);
            });
        }

        /// <summary>
        /// Example: C:\docs\Report.DOC becomes C:\docs\Report_translation.docx. Extensions without
        /// a mapping are only lowercased, so a.TXT gives a_translation.txt.
        /// </summary>
        public static string GetTargetFileName(string sourceFileName)
        {
            var name = Path.GetFileNameWithoutExtension(sourceFileName);
            var ext = Path.GetExtension(sourceFileName).ToLowerInvariant();
            switch (ext)
            {
                case ".pdf": ext = ".rtf"; break;
                case ".doc": ext = ".docx"; break;
                case ".xls": ext = ".xlsx"; break;
                case ".ppt": ext = ".pptx"; break;
            }
            var newName = name + "_translation" + ext;
            newName = Path.Combine(Path.GetDirectoryName(sourceFileName), newName);

            return newName;
        }

        /// <summary>
        /// Joins the trimmed, non-empty lines with CRLF. The limit is checked after each line is
        /// added, so with maxSymbols 5000 the text can exceed 5000 by up to one line; a limit of 0
        /// or less reads the whole file. Any read error returns an empty string.
        /// </summary>
        static string GetSubTextFromFile(string filePath, Encoding encoding, int maxSymbols = 0)
        {
            try
            {
                string bodyText = "";
                using (StreamReader sr = new StreamReader(filePath, encoding))
                {
                    while (!sr.EndOfStream)
                    {
                        string s = sr.ReadLine().Trim();
                        if (s.Length > 0)
                        {
                            bodyText += s + "\r\n";
                            if ((maxSymbols > 0) && (bodyText.Length >= maxSymbols))
                                break;
                        }
                    }
                    return bodyText;
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns, through the refs, a source and target taken from the given direction ids. When
        /// SourceLang is 0, TargetLang is kept and the source comes from the first direction into
        /// it; if there is none, both come from Directions[0]. An empty Directions array makes that
        /// fallback throw IndexOutOfRangeException.
        /// </summary>
        public static void FixDetectedLanguageSafe(ref int SourceLang, ref int TargetLang, int[] Directions)
        {
            if (SourceLang == 0)
            {
                #region Detection failed, try to get concrete SourceLang based on TargetLang
                int target_temp = TargetLang;
                // DefaultIfEmpty(-1) turns "no direction into this target" into the sentinel -1.
                int newDirId = Directions.Where(x => (int)x.GetTargetSlid() == target_temp).DefaultIfEmpty(-1).First();
                if (newDirId == -1)
                {
                    SourceLang = (int)Directions[0].GetSourceSlid();
                    TargetLang = (int)Directions[0].GetTargetSlid();
                }
                else
                {
                    SourceLang = (int)newDirId.GetSourceSlid();
                }
                #endregion
            }
            else
            {
                var dirId = SlidExtensions.MakeDirId(SourceLang, TargetLang);
                // A same-language pair, or a pair the user lacks, keeps SourceLang and picks a
                // target from that source's directions: 1 if present, then 2, otherwise the
                // smallest. Example: source 5 with targets {7, 2} gives TargetLang 2. A source
                // with no directions falls back to Directions[0] for both.
                if (SourceLang == TargetLang || !Directions.Contains(dirId))
                {
                    #region Direction not allowed, choose en, ru, or any
                    int SourceLangCopy = SourceLang;
                    int[] targets = Directions.Where(x => (int)x.GetSourceSlid() == SourceLangCopy).Select(x => (int)x.GetTargetSlid()).OrderBy(x => x).ToArray();
                    if (targets.Contains(1)) TargetLang = 1;
                    else if (targets.Contains(2)) TargetLang = 2;
                    else if (targets.Length != 0) TargetLang = targets[0];
                    else
                    {
                        SourceLang = (int)Directions[0].GetSourceSlid();
                        TargetLang = (int)Directions[0].GetTargetSlid();
                    }
                    #endregion
                }
            }
        }
        #endregion
    }
}
