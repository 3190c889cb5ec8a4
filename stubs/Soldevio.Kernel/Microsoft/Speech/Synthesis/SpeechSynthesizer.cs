// Stand-in for Microsoft.Speech.Synthesis (the Speech Platform runtime, which no registry serves):
// SpeechSynthesizer, InstalledVoice and VoiceInfo with the members the desktop client calls. It
// hands on to Debian's espeak-ng: its voices are the installed voices, and speaking runs
// espeak-ng on the default audio device. As on the Speech Platform, the events come from a
// thread of their own: SpeakStarted once espeak-ng begins to speak (it reads the text up to its
// end, which SpeakAsync closes last, and writes each clause's phonemes as it speaks it), then
// SpeakCompleted when it ends or is cancelled.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Microsoft.Speech.Synthesis
{
    public class VoiceInfo
    {
        public string Name { get; internal set; }
        public CultureInfo Culture { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        string _voice;
        Process _process;

        public int Volume { get; set; } = 100;

        public event EventHandler<EventArgs> SpeakStarted;
        public event EventHandler<EventArgs> SpeakCompleted;

        static string Run(string arguments)
        {
            var psi = new ProcessStartInfo("espeak-ng", arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>espeak-ng's voices ("Pty Language Age/Gender VoiceName File ..." lines).</summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            var voices = new List<InstalledVoice>();
            foreach (var line in Run("--voices").Split('\n').Skip(1))
            {
                var f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 4) continue;
                CultureInfo culture;
                try { culture = new CultureInfo(f[1]); }
                catch (CultureNotFoundException) { continue; }
                voices.Add(new InstalledVoice { VoiceInfo = new VoiceInfo { Name = f[1], Culture = culture } });
            }
            return voices.AsReadOnly();
        }

        public void SetOutputToDefaultAudioDevice() { }

        public void SelectVoice(string name) { _voice = name; }

        public void SpeakAsync(string text)
        {
            var psi = new ProcessStartInfo("espeak-ng", string.Format("-v {0} -a {1} -x --stdin", _voice ?? "en", Volume * 2))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, CreateNoWindow = true };
            var process = _process = Process.Start(psi);
            System.Threading.Tasks.Task.Run(() =>
            {
                process.StandardOutput.Read();
                var started = SpeakStarted;
                if (started != null) started(this, EventArgs.Empty);
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                var completed = SpeakCompleted;
                if (completed != null) completed(this, EventArgs.Empty);
            });
            _process.StandardInput.Write(text);
            _process.StandardInput.Close();
        }

        public void SpeakAsyncCancelAll()
        {
            try { if (_process != null && !_process.HasExited) _process.Kill(); }
            catch (InvalidOperationException) { }
        }

        public void Dispose()
        {
            if (_process != null) _process.Dispose();
        }
    }
}
