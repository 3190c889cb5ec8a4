using System;
using System.Runtime.InteropServices;

namespace Soldevio.PTA2
{
	/// <summary>
	/// The popup page's window.external: the dictionary HTML's speaker calls Speak(text,
	/// language).
	/// </summary>
	[ComVisible(true)]
	public class WebBrowserCallback
	{
		public Action<string, string> SpeakMethod;

		public void Speak(string Text, string Language)
		{
			if (SpeakMethod != null)
				SpeakMethod(Text, Language);
		}
	}
}
