// Stand-in for the kernel's Soldevio.TextToSpeech: speech hands on to Debian's espeak-ng (voices
// by RFC prefix); Speak plays, SpeakToWav returns the WAV bytes.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Soldevio
{
    public static class TextToSpeech
    {
        const string Program = "espeak-ng";

        static readonly Lazy<string[]> _voices = new Lazy<string[]>(() =>
        {
            try
            {
                return Run("--voices", null).Split('\n').Skip(1)
                    .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .Where(f => f.Length > 1).Select(f => f[1].ToLowerInvariant()).ToArray();
            }
            catch
            {
                return new string[0];
            }
        });

        /// <summary>True when espeak-ng has a voice for the language.</summary>
        public static bool IsSupportedLang(Slid slid)
        {
            string prefix = slid.SlidToRFCPrefix();
            return prefix.Length > 0 && _voices.Value.Any(v => v == prefix || v.StartsWith(prefix + "-"));
        }

        /// <summary>Speaks the text in the language (RFC prefix) on the sound device.</summary>
        public static Task SpeakAsync(string lang, string text)
        {
            return Task.Factory.StartNew(() => Run("-v " + lang, text));
        }

        /// <summary>The spoken text as WAV bytes.</summary>
        public static byte[] SpeakToWav(string lang, string text)
        {
            string wav = Path.GetTempFileName();
            try
            {
                Run("-v " + lang + " -w \"" + wav + "\"", text);
                return File.ReadAllBytes(wav);
            }
            finally
            {
                File.Delete(wav);
            }
        }

        static string Run(string args, string text)
        {
            var psi = new ProcessStartInfo(Program, args + (text == null ? "" : " --stdin"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            using (var p = Process.Start(psi))
            {
                if (text != null) p.StandardInput.Write(text);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(Program + ": " + error.Trim());
                return output;
            }
        }
    }
}
