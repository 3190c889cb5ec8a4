// Stand-in for the kernel's Soldevio.Translation.Translator, the members the desktop client's
// translation queue calls: one-argument language detection, the direction and topic events, and
// document translation. A document is translated from the intermediate format (UTF-16 text) line
// by line with the glossary translator and the topic's dictionaries, reporting the stages (Open,
// Translate, Save, Close, then Initialize when done or Stoped when stopped) and each stage's
// progress.
using System;
using System.IO;
using System.Text;

namespace Soldevio.Translation
{
    public partial class Translator
    {
        volatile bool _stopFormat;

        public delegate void FormatStateHandler(AsyncFormatTranslateState state);
        public delegate void FormatProgressHandler(int progress);
        public delegate void DirectionChangeHandler(int dirId);
        public delegate void TopicChangeHandler(Guid topicId);

        public event FormatStateHandler FormatStateChange;
        public event FormatProgressHandler FormatProgressChange;
        public event DirectionChangeHandler DirectionChange;
        public event TopicChangeHandler TopicChange;

        /// <summary>The language of the text (Slid value); 0 when it has no letters.</summary>
        public int DetectTextLanguageWithED(string text)
        {
            return DetectTextLanguageWithED(text, 0, 0, true);
        }

        public void Events_DirectionChange(int dirId)
        {
            var handler = DirectionChange;
            if (handler != null) handler(dirId);
        }

        public void Events_TopicChange(Guid topicId)
        {
            var handler = TopicChange;
            if (handler != null) handler(topicId);
        }

        /// <summary>Stops the document translation under way at its next step.</summary>
        public void StopTranslateFormat()
        {
            _stopFormat = true;
        }

        /// <summary>Translates the intermediate-format file <paramref name="fileIF"/> into
        /// <paramref name="targetIF"/>; returns the last stage (Initialize or Stoped).</summary>
        public AsyncFormatTranslateState TranslateFormat(int dirId, Guid topicId, string fileIF, string targetIF, Properties props, FailoverSettings failover)
        {
            _stopFormat = false;
            if (!Stage(AsyncFormatTranslateState.Open)) return AsyncFormatTranslateState.Stoped;
            string[] lines = File.ReadAllLines(fileIF, Encoding.Unicode);
            Progress(100);
            if (!Stage(AsyncFormatTranslateState.Translate)) return AsyncFormatTranslateState.Stoped;
            var result = new string[lines.Length];
            var topicData = DataManager.GetTopicData(dirId, topicId);
            for (int i = 0; i < lines.Length; i++)
            {
                if (_stopFormat) { Stage(AsyncFormatTranslateState.Stoped); return AsyncFormatTranslateState.Stoped; }
                result[i] = TranslateText(dirId, lines[i], topicId, topicData);
                Progress((i + 1) * 100 / lines.Length);
            }
            if (!Stage(AsyncFormatTranslateState.Save)) return AsyncFormatTranslateState.Stoped;
            File.WriteAllLines(targetIF, result, Encoding.Unicode);
            Progress(100);
            if (!Stage(AsyncFormatTranslateState.Close)) return AsyncFormatTranslateState.Stoped;
            Progress(100);
            Stage(AsyncFormatTranslateState.Initialize);
            return AsyncFormatTranslateState.Initialize;
        }

        bool Stage(AsyncFormatTranslateState state)
        {
            if (_stopFormat && state != AsyncFormatTranslateState.Stoped)
                state = AsyncFormatTranslateState.Stoped;
            var handler = FormatStateChange;
            if (handler != null) handler(state);
            return state != AsyncFormatTranslateState.Stoped;
        }

        void Progress(int progress)
        {
            var handler = FormatProgressChange;
            if (handler != null) handler(progress);
        }
    }
}
