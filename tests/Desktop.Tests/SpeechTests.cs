using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Soldevio.Desktop;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Text to speech as the pages' speak buttons call it: the first call speaks, a second call
    /// while speaking stops it.
    /// </summary>
    public class SpeechTests
    {
        [Fact]
        public async Task SecondSpeak_StopsTheSpeech()
        {
            // Sound goes to ALSA's null device: there is no sound card here.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "asound.conf"));
            // Long enough to take several seconds even on the null device.
            string text = string.Join(" ", Enumerable.Repeat("The quick brown fox jumps over the lazy dog.", 4000));

            await TextToSpeech.SpeakAsync("en", text);
            Assert.True(SpinWait.SpinUntil(() => TextToSpeech.IsSpeaking, 10000), "speaking began");

            await TextToSpeech.SpeakAsync("en", text);
            Assert.True(SpinWait.SpinUntil(() => !TextToSpeech.IsSpeaking, 1000), "speaking stopped");
        }
    }
}
