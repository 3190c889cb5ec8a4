/*
 * Speaks text through Microsoft.Speech and reports which languages the installed voices can cover.
 * The supported-language list is built once, on first use, from the installed voices' cultures,
 * and both IsSupportedLang and Speak use it. Speak works as a toggle: while speech is playing, a
 * call cancels it instead of starting new text. Otherwise it creates a synthesizer held in a
 * static field, picks a voice and starts asynchronous speech, with synthesizer events driving the
 * IsSpeaking flag and its change event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Soldevio.Desktop
{
    public static class TextToSpeech
    {
        /// <summary>
        /// Maps each distinct lowercase voice culture to every Slid whose RFC prefix equals either
        /// the full name or its first two letters, e.g. "en-us" collects the entries for "en-us"
        /// and "en". Any failure yields an empty array, so every language then reports as
        /// unsupported.
        /// </summary>
        static Lazy<Slid[]> speechLangs = new Lazy<Slid[]>(() =>
        {
            try
            {
                //бросает исключение если SAPI документ поврежден
                using (var speechSynthesizer = new Microsoft.Speech.Synthesis.SpeechSynthesizer())
                {
                    var installedVoices = speechSynthesizer.GetInstalledVoices().Select(v => v.VoiceInfo.Culture.Name.ToLower()).Distinct().ToList();
                    var res = new List<Slid>();
                    foreach (var lang in installedVoices)
                    {
                        var two_letter_lang = lang.Length >= 2 ? lang.Substring(0, 2) : null;

                        var slids = SlidExtensions.All.Where(s => s.RFCPrefix == lang || two_letter_lang != null && s.RFCPrefix == two_letter_lang).Select(s => s.Slid).ToList();
                        res.AddRange(slids);

                        // Norwegian Bokmål voices ("nb...") also count as support for NOR_NORWAY.
                        if (lang.StartsWith("nb")) res.Add(Slid.NOR_NORWAY);
                    }

                    return res.Distinct().ToArray();
                }
            }
            catch
            {
                return new Slid[] { };
            }
        });

        /// <summary>
        /// Accepts a dialect either directly or through the base language returned by
        /// DialectToLang.
        /// </summary>
        public static bool IsSupportedLang(Slid slid)
        {
            if (speechLangs.Value.Contains(slid)) return true;

            slid = SlidExtensions.DialectToLang(slid);

            return speechLangs.Value.Contains(slid);
        }

        public static Task<bool> IsSupportedLangAsync(Slid slid)
        {
            return Task.Factory.StartNew(() => IsSupportedLang(slid));
        }

        private static Microsoft.Speech.Synthesis.SpeechSynthesizer speechSynthesizer;
        public delegate void TextToSpeechEventHandler();

        public static event TextToSpeechEventHandler IsSpeakingChanged;

        private static bool _isSpeaking = false;
        public static bool IsSpeaking
        {
            get { return _isSpeaking; }
            // Raises IsSpeakingChanged only when the value actually changes.
            set
            {
                if (_isSpeaking != value)
                {
                    _isSpeaking = value;
                    if (IsSpeakingChanged != null)
                        IsSpeakingChanged();
                }
            }
        }

        public static void Speak(string lang, string text)
        {
            if (IsSpeaking)
            {
                speechSynthesizer.SpeakAsyncCancelAll();
               
                return;
            }

            // A language without a voice entry falls back to its base language, and lang is
            // rewritten to that language's RFC prefix for the voice search below.
            var slid = SlidExtensions.RFCPrefixToSlid(lang);

            if (!speechLangs.Value.Contains(slid))
            {
                slid = SlidExtensions.DialectToLang(slid);
                lang = SlidExtensions.SlidToRFCPrefix(slid);
            }

            if (slid == Slid.NOR_NORWAY) lang = "nb-no"; //используем вместо nn-no

            // Each call creates a new synthesizer and stores it in the static field, so a later
            // call can cancel its speech.
            speechSynthesizer = new Microsoft.Speech.Synthesis.SpeechSynthesizer();

            // Prefers a voice whose culture equals lang exactly, then one whose culture starts
            // with it, e.g. "en" matches "en-US". If neither exists, the call throws.
            var voice = speechSynthesizer.GetInstalledVoices()
                           .FirstOrDefault(v => v.VoiceInfo.Culture.Name.ToLowerInvariant() == lang.ToLowerInvariant()) ??
                        speechSynthesizer.GetInstalledVoices()
                           .FirstOrDefault(v => v.VoiceInfo.Culture.Name.ToLowerInvariant().StartsWith(lang.ToLowerInvariant()));

            if (voice == null)
                throw new ArgumentOutOfRangeException("lang");

            speechSynthesizer.SetOutputToDefaultAudioDevice();
            speechSynthesizer.SelectVoice(voice.VoiceInfo.Name);
            speechSynthesizer.Volume = 100;

            speechSynthesizer.SpeakAsync(text);
            
            // These handlers set IsSpeaking to true when playback starts and back to false when it
            // completes. That flag is what sends the next call down the cancel path.
            speechSynthesizer.SpeakStarted += (sender, args) =>
                {
                    IsSpeaking = true;
                };

            speechSynthesizer.SpeakCompleted += (sender, args) =>
                {
                    IsSpeaking = false;
                };

        }

        /// <summary>
        /// Runs Speak in a task, so a missing voice surfaces as the task's
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Task SpeakAsync(string lang, string text)
        {
            return Task.Factory.StartNew(() => Speak(lang, text));
        }
    }
}
