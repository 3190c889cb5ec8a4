using System;
using System.IO;
using System.Threading.Tasks;

using Soldevio.Translation;
using Soldevio.TQ;

namespace Soldevio.Desktop
{
    public static partial class TranslationQueue
    {
        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>
        /// Translates one queued document: its source is read back from the store and converted
        /// to the intermediate format, the direction and topic are detected when asked for, the
        /// engine translates it while its stages and progress move the document's state and
        /// percent, and the result is stored and written to the target file. A document deleted
        /// or stopped meanwhile is left as it is.
        /// </summary>
        static void handleTranslation(Guid documentId)
        {
            UserDocumentState queuedState;
            if (!Documents.TryGetUserDocumentState(documentId, out queuedState) || queuedState != UserDocumentState.Wait)
                return;

            Documents.UpdateUserDocumentState(documentId, UserDocumentState.Translate, null, DateTime.Now);
            GlobalApp.OnUpdateTQ();

            var td = Documents.GetTaskData(documentId);
            if (td == null)
                return;

            // The stored name holds the source and target paths, one a line.
            var names = td.DocumentName.Split('\n');
            string targetFile = names.Length > 1 ? names[1] : null;
            string ext = Path.GetExtension(names[0]);

            var translator = new Translator(GlobalApp.CurrentUser, true);
            var formatState = AsyncFormatTranslateState.NoInitialize;
            int formatProgress = 0;
            bool useSmartNames = td.Properties != null && Convert.ToBoolean(td.Properties.GetValue("SmartNames") ?? false);
            translator.FormatStateChange += s => handleStateChange(translator, documentId, s, ref formatState);
            translator.FormatProgressChange += p => handleProgressChange(translator, documentId, p, ref useSmartNames, ref formatState, ref formatProgress);
            translator.DirectionChange += d => handleDirectionChange(translator, documentId, d);
            translator.TopicChange += t => handleTopicChange(translator, documentId, t);

            string sourceFile = TempFile(ext), sourceIF = TempFile(".if"), targetIF = TempFile(".if"), resultFile = TempFile(ext);
            try
            {
                using (var source = Documents.GetUserDocumentSourceData(documentId))
                using (var file = File.Create(sourceFile))
                    source.CopyTo(file);

                using (var converter = new IFConvertersManager().GetConverter(td.Format))
                {
                    converter.ConvertToIF(sourceFile, sourceIF);

                    detectDirectionAndTopic(td, translator, sourceIF, Path.GetFileName(names[0]));

                    var result = translator.TranslateFormat(td.DirId, td.TopicId, sourceIF, targetIF, td.Properties, _failoverSettings);
                    if (result != AsyncFormatTranslateState.Initialize || checkTranslationInvalid(translator, documentId))
                        return;

                    converter.ConvertFromIF(targetIF, resultFile);
                }

                Documents.UpdateUserDocumentTargetAndTmxData(documentId, resultFile, null, null, UserDocumentState.Complete);
                if (!string.IsNullOrEmpty(targetFile))
                    File.Copy(resultFile, targetFile, true);
                GlobalApp.OnUpdateTQ();
            }
            finally
            {
                foreach (var f in new[] { sourceFile, sourceIF, targetIF, resultFile })
                    if (File.Exists(f))
                        File.Delete(f);
            }
        }
    }
}
