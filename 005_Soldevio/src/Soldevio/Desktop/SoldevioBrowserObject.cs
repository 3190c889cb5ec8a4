/*
 * Exposes public methods to COM callers and passes each request on to the host callbacks, the
 * clipboard, speech, local files or the shell. The three action fields are assigned by the host.
 * Speak and OpenFile catch their own failures and report them through GlobalError.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Soldevio.Desktop
{
    [ComVisible(true)]
    public class SoldevioBrowserObject
    {
        /// <summary>
        /// When a field is null, the matching method does nothing.
        /// </summary>
        public Action<string> SamplesSearchAction;
        public Action<string> EdSearchAction;
        public Action<string> SpeakTargetAction;

        public void SamplesSearch(string text)
        {
            SamplesSearchAction?.Invoke(text);
        }

        public void EdSearch(string text)
        {
            EdSearchAction?.Invoke(text);
        }

        public async void SpeakTarget(string text)
		{
            SpeakTargetAction?.Invoke(text);
		}

		public async void Copy(string text)
		{
            System.Windows.Clipboard.SetText(text);
		}

        public async void Speak(string language, string text)
        {
			try
			{
                // Because the method is async void, a caller cannot observe failures, so they are
                // caught and reported here.
                await TextToSpeech.SpeakAsync(language, text);
			}
			catch (Exception ex)
			{
                GlobalError.Show(ex);
			}
		}

        public void OpenFile(string fileId)
        {
            try
            {
                if (String.IsNullOrEmpty(fileId))
                {
                    throw new ArgumentException("Empty fileId");
                }

                // fileId is an appSettings key whose value is resolved against Support.SelfFolder.
                // A key with no setting makes Combine throw, and the catch reports it.
                string fileName = System.IO.Path.Combine(
                    Support.SelfFolder, System.Configuration.ConfigurationManager.AppSettings[fileId]);

                if (!System.IO.File.Exists(fileName))
                {
                    throw new System.IO.FileNotFoundException("File id not found: " + fileId);
                }

                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                GlobalError.Show(ex);
            }
        }

        public void OpenUrl(string url)
        {
            // Only web addresses go to the shell, never a local program or path.
            Uri uri;
            // A file URI or a relative string fails this check and is dropped silently.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                Process.Start(uri.AbsoluteUri);
        }
    }
}
