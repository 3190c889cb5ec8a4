/*
 * Captures the current selection by simulating copy keystrokes and reading the clipboard, then
 * puts the previous clipboard contents back. PerformCopy backs up the clipboard through
 * NativeTools, clears it, sends Ctrl plus each of two key codes in turn and polls for text or a
 * file list. The backup is freed in finally, whether or not it was restored. SetClipboardData
 * places several formats on the clipboard at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Soldevio.PTA2;

namespace Soldevio.PTA2
{
	public static class TextGrabber
	{
		public enum GrabResultType
		{
			Text=0,
			Files,
			Unknown
		};

		public class GrabResult
		{
			public object Value;
			public GrabResultType Type;

			public GrabResult()
			{
				Value = null;
				Type = GrabResultType.Unknown;
			}
		}

		public static void SetClipboardData(IDictionary<String, Object> dict)
		{
			IDataObject data = new DataObject();

			// All entries go into one data object, so the clipboard holds every format together
			// rather than only the last one set.
			foreach (var kvp in dict)
			{
				data.SetData(kvp.Key, kvp.Value);
			}

			Clipboard.SetDataObject(data);
		}

		private static void EmulateNative_Ctrl_CustomKey(byte KeyCode, int ClickDelay = 300)
		{
			const int KEYEVENTF_KEYDOWN = 0;
			const int KEYEVENTF_KEYUP = 2;

			const byte VK_CONTROL = 17;

			// Presses Ctrl, then the key, holds for ClickDelay milliseconds and releases in
			// reverse order; flag 0 means key down and 2 means key up.
			byte ScanCode = (byte)Win32.MapVirtualKey(VK_CONTROL, 0);
			Win32.keybd_event(VK_CONTROL, ScanCode, KEYEVENTF_KEYDOWN, 0);
			Win32.keybd_event(KeyCode, Win32.MapVirtualKey(KeyCode, 0), KEYEVENTF_KEYDOWN, 0);
			Win32.Sleep((uint)ClickDelay);
			Win32.keybd_event(KeyCode, Win32.MapVirtualKey(KeyCode, 0), KEYEVENTF_KEYUP, 0);
			Win32.keybd_event(VK_CONTROL, Win32.MapVirtualKey(VK_CONTROL, 0), KEYEVENTF_KEYUP, 0);
		}

		public static GrabResult PerformCopy()
		{
			IntPtr ptrBackupClipboard = IntPtr.Zero;
			try
			{
				ptrBackupClipboard = NativeTools.BackupClipboard();

				NativeTools.ClearClipboard();
				GrabResult result = new GrabResult();
				// The second key code is tried only if the first yields nothing within its polling
				// window.
				foreach (byte key in new byte[] { 67,45 })
				{
					EmulateNative_Ctrl_CustomKey(key, 50);

					// Polls up to 100 times, pumping messages and sleeping 1 ms each pass, and
					// stops as soon as text or files appear.
					for (int i = 0; i < 100 && result.Type == GrabResultType.Unknown; i++)
					{
						Application.DoEvents();
						Thread.Sleep(1);
						try
						{
							// Text wins over a file list when both are present; a clipboard access
							// error on one pass is ignored and the read is retried on the next
							// pass.
							if (Clipboard.ContainsText())
							{

								result.Value = Clipboard.GetText(TextDataFormat.UnicodeText);
								result.Type = GrabResultType.Text;
							}
							else if (Clipboard.ContainsFileDropList())
							{
								var FileListTmp = Clipboard.GetFileDropList();
								result.Value = new String[FileListTmp.Count];

								FileListTmp.CopyTo((String[])result.Value, 0);
								result.Type = GrabResultType.Files;
							}
						}
						catch
						{
						}
					}

					if (result.Type != GrabResultType.Unknown)
						break;
				}

				// The restore runs only on the success path; when an exception is caught below,
				// the backup is freed without being restored.
				NativeTools.RestoreClipboard(ptrBackupClipboard);
				return result;
			}
			catch(System.DllNotFoundException ex)
			{
				// A missing native library propagates to the caller; every other failure yields an
				// Unknown result with a null Value.
				throw ex;
			}
			catch
			{
				return new GrabResult();
			}
			finally
			{
				NativeTools.FreeBackupData(ptrBackupClipboard);
			}
		}
	}
}
