using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace System
{
	/// <summary>
	/// Clipboard backup around a simulated copy. The backup is a copy of every format on the
	/// clipboard, held by a GC handle that the returned pointer stands for.
	/// </summary>
	public static class NativeTools
	{
		public static IntPtr BackupClipboard()
		{
			IDataObject current = Clipboard.GetDataObject();
			var backup = new DataObject();
			if (current != null)
			{
				foreach (string format in current.GetFormats(false))
				{
					try
					{
						object data = current.GetData(format, false);
						if (data != null)
							backup.SetData(format, false, data);
					}
					catch
					{
						// A format that cannot be read is not kept.
					}
				}
			}
			return GCHandle.ToIntPtr(GCHandle.Alloc(backup));
		}

		public static void ClearClipboard()
		{
			Clipboard.Clear();
		}

		public static void RestoreClipboard(IntPtr backup)
		{
			if (backup == IntPtr.Zero)
				return;

			var data = (DataObject)GCHandle.FromIntPtr(backup).Target;
			if (data.GetFormats(false).Length == 0)
				Clipboard.Clear();
			else
				Clipboard.SetDataObject(data, true);
		}

		public static void FreeBackupData(IntPtr backup)
		{
			if (backup == IntPtr.Zero)
				return;

			GCHandle.FromIntPtr(backup).Free();
		}
	}
}
