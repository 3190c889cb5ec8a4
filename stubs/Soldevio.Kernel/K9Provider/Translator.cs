// Stand-in for the kernel's Soldevio.K9Provider.Translator (the Core 9 engine): its directions
// with templates, language detection, speech and text translation by the glossary translator.
using System;
using System.Collections.Generic;
using System.Linq;
using Soldevio.Translation;

namespace Soldevio.K9Provider
{
    public class K9TopicInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class K9DirectionInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<K9TopicInfo> Topics { get; set; }
    }

    public class Translator
    {
        readonly string _clientName;
        readonly Func<string, string> _localize;

        public Translator(string clientName, Func<string, string> localize)
        {
            _clientName = clientName;
            _localize = localize;
        }

        /// <summary>The engine's directions, each with its general template.</summary>
        public List<K9DirectionInfo> Directions
        {
            get
            {
                return Glossary.Default.Directions.Select(id => new K9DirectionInfo
                {
                    Id = id,
                    Name = id.DirIdToName(),
                    Topics = new List<K9TopicInfo> { new K9TopicInfo { Id = 0, Name = "General" } },
                }).ToList();
            }
        }

        /// <summary>Core 9 directions are all installed locally.</summary>
        public bool IsOnlineDirection(int dirId)
        {
            return false;
        }

        public int DetectLanguage(string text)
        {
            return (int)Glossary.Default.DetectLanguage(text);
        }

        public bool isTextToSpeechSupportedFor(int slid)
        {
            return TextToSpeech.IsSupportedLang((Slid)slid);
        }

        public string TranslateText(string text, int dirId, string template)
        {
            return Glossary.Default.Translate(dirId, text);
        }

        public void Speak(string text, int slid)
        {
            TextToSpeech.SpeakAsync(((Slid)slid).SlidToRFCPrefix(), text).Wait();
        }

        /// <summary>
        /// The "My Soldevio" service of Core 9 (the user's account) is not part of this machine:
        /// the request is logged and nothing else is done.
        /// </summary>
        public void ProcessMySoldevio(string clientName, string login, string password)
        {
            BinaryModule.LogInfo(string.Format("My Soldevio requested by {0} for user '{1}'", clientName, login));
        }
    }
}
