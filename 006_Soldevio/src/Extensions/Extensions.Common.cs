/*
 * Extension methods shared across the application: string trimming and parsing, thin wrappers over
 * SupportTools for encryption, hashing and Base64, reflection-based field reading and deep
 * cloning, cross-thread UI invocation, and form and screen positioning. CryptData and DecryptData
 * return the data unchanged unless the CryptPassword setting is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

using Soldevio.PTA2.Properties;

namespace Extensions
{
	public static class Extensions
	{
		/// <summary>
		/// =source.Substring(0, source.LastIndexOf(value)),
		/// works same as TrimToRight, if value not presented
		///  and not affects if source not ends with value
		/// </summary>
		/// <param name="source"></param>
		/// <param name="value"></param>
		public static string TrimEnd(this string source, string value)
		{
			// Only a trailing occurrence is removed: "file.txt".TrimEnd(".txt") gives "file",
			// while "a.txt.bak".TrimEnd(".txt") is returned unchanged.
			if (!source.EndsWith(value))
				return source;

			return source.Remove(source.LastIndexOf(value));
		}

		public static string AesEncrypt(this string data, string IV = null)
		{
			return SupportTools.AesEncrypt(data,IV);
		}
		public static string AesDecrypt(this string data, string IV = null)
		{
			return SupportTools.AesDecrypt(data,IV);
		}

		public static string GetMd5Hash(this string data)
		{
			return SupportTools.GetMd5Hash(data);
		}

		public static string DecodeBase64(this string data)
		{
			return SupportTools.DecodeBase64(data);
		}

		public static string EncodeBase64(this string data)
		{
			return SupportTools.EncodeBase64(data);
		}

		#region Reflection

		public static object GetReflectionFieldValue(this object SourceObject, string FieldName)
		{
			// Searches the public and non-public instance fields of the runtime type; a missing
			// field and a field holding null both yield null.
			FieldInfo fi = SourceObject.GetType().GetField(FieldName,
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

			if (fi != null)
				return fi.GetValue(SourceObject);
			else
				return null;
		}

		public static T CloneObject<T>(this T item)
		{
			// The visited list maps each original to its clone, so shared references and cycles
			// are reproduced instead of being recursed into forever.
			return CloneObject(item, new List<KeyValuePair<object, object>>());
		}

		private static T CloneObject<T>(T item, List<KeyValuePair<object, object>> visited)
		{
			if (item == null)
				return default(T);

			// This is a linear search by reference identity, so its cost grows with the number of
			// objects already cloned.
			foreach (var pair in visited)
				if (ReferenceEquals(pair.Key, item))
					return (T)pair.Value;

			FieldInfo[] fields = item.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			// The runtime type must have a parameterless constructor. The clone is registered
			// before its fields are filled, so a cycle that leads back to item resolves to this
			// clone.
			T clonedObject = (T)Activator.CreateInstance(item.GetType());
			visited.Add(new KeyValuePair<object, object>(item, clonedObject));

			foreach (var field in fields)
			{
				// Only fields whose type is in the same namespace as the item's type are cloned
				// recursively. Every other field is copied as is: by reference for classes and by
				// value for structs. For example, a List<T> field is shared between the original
				// and the clone.
				if (field.FieldType.Namespace != item.GetType().Namespace)
				{
					field.SetValue(clonedObject, field.GetValue(item));
				}
				else
				{
					var objValue = field.GetValue(item);
					// objValue is typed object, so the recursive call has T = object and builds
					// the nested clone from the field value's runtime type.
					field.SetValue(clonedObject, CloneObject(objValue, visited));
				}
			}

			return clonedObject;
		}

		#endregion

		public static string DecodeHtml(this string text)
		{
			return System.Net.WebUtility.HtmlDecode(text);
		}

		public static Point Center(this Rectangle rect)
		{
			// Integer division truncates: a 5-pixel-wide rectangle at Left 0 gives X = 2.
			return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}

		public static bool IsNeedToShow(this Exception ex)
		{
			if (ex == null)
				return false;
			// An exception whose message is exactly this marker is treated as one that should not
			// be displayed.
			return (ex.Message != "AGENT_EX_NULL");
		}

		public static void InvokeEx<T>(this T @this, Action<T> action, bool AsyncCall = false) where T : ISynchronizeInvoke
		{
			Action InvokeAction = () =>
			{
				try
				{
					// Invoke blocks until the owning thread has run the action. Any exception,
					// whether from the action or from invoking, is swallowed, so the caller gets
					// no sign of failure.
					if (@this.InvokeRequired)
					{
						@this.Invoke(action, new object[] { @this });
					}
					else
					{
						action(@this);
					}
				}
				catch (Exception)
				{
				}
			};

			if (AsyncCall)
			{
				// With AsyncCall the whole check-and-invoke runs as a task on the thread pool, so
				// the caller does not wait, and Invoke then marshals the action from that worker
				// thread.
				Task.Factory.StartNew(InvokeAction);
			}
			else
			{
				InvokeAction();
			}
		}

		public static void CenterFormEx(this Form form)
		{
			var currentScreen = SupportTools.CurrentScreen;
			// Centers the form within the current screen's bounds. For bounds 0..1920 and a form
			// width of 800, x = (0 + 1920 - 800) / 2 = 560.
			var x = (currentScreen.Bounds.Left + currentScreen.Bounds.Right - form.Width) / 2;
			var y = (currentScreen.Bounds.Top + currentScreen.Bounds.Bottom - form.Height) / 2;
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(x, y);
		}


		public static void CorrectPosition(this Form form, Screen screen)
		{
			form.SuspendLayout();
			// screen_actualWidth and screen_actualHeight hold the right and bottom edge
			// coordinates. The clamps run left, top, right, then bottom, so when a form is larger
			// than the screen the right and bottom clamps win.
			int screen_startX = screen.Bounds.Left;
			int screen_actualWidth = screen.Bounds.Right;
			int screen_startY = screen.Bounds.Top;
			int screen_actualHeight = screen.Bounds.Bottom;

			//fixing offscreen at left side
			if (form.Left < screen_startX)
				form.Left = screen_startX;

			//fixing screen at top
			if (form.Top < screen_startY)
				form.Top = screen_startY;

			//fixing offscreen at right side
			if (form.Left + form.Width > screen_actualWidth)
				form.Left = screen_actualWidth - form.Width;

			//fixing offscreen at bottom
			if (form.Top + form.Height > screen_actualHeight)
				form.Top = screen_actualHeight - form.Height;

			form.ResumeLayout();
		}

		public static Screen ScreenAtPoint(this Screen[] screens, Point p, bool SafeCall = true)
		{
			// The edges are inclusive, so a point on a shared border matches the first such screen
			// in the array; the result is null when no screen contains p.
			var result = screens.Where(x =>
				p.X >= x.Bounds.Left && p.X <= x.Bounds.Right
				&& p.Y >= x.Bounds.Top && p.Y <= x.Bounds.Bottom)
								.DefaultIfEmpty(null).FirstOrDefault();

			// With SafeCall, a point that lies outside every screen maps to the primary screen;
			// otherwise null is returned.
			if (result == null && SafeCall)
				return Screen.PrimaryScreen;

			return result;
		}

		public static string RemoveTrash(this string text)
		{
			char[] trash = new char[] {' ', '\r', '\n'};
			// Trims spaces, CR and LF from both ends only; tabs and inner whitespace are kept.
			return text.TrimStart(trash).TrimEnd(trash);
		}

		public static bool IsValidHttpAddress(this String Text)
		{
			Uri uri;

			// Only absolute http or https URIs pass, so a bare host name without a scheme fails.
			return Uri.TryCreate(Text, UriKind.Absolute, out uri) &&
				   (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		public static bool IsUrl(this string Text)
		{
			bool ret = false;
			if (((Text.Length > 3) ? Text.Substring(0, Text.Length - 2).Contains(".") : false)
				&& char.IsLetterOrDigit(Text[0])
				&& char.IsLetterOrDigit(Text[Text.Length - 1])
				||
				(Text.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase)
				 || Text.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase)))
			{
				ret = Uri.IsWellFormedUriString(Text, UriKind.RelativeOrAbsolute);
			}
			return ret;
		}

		public static bool ParseBoolEx(this string s, bool DefaultValue = false)
		{
			try
			{
				string[] TrueStrings = new string[] { "true", "1", "on", "yes" };
				// The match against the listed true words ignores case. Anything else, such as
				// "false" or "2", returns false rather than DefaultValue; DefaultValue comes back
				// only when ToLower throws, as it does for a null s.
				return TrueStrings.Contains(s.ToLower());
			}
			catch
			{
				return DefaultValue;
			}
		}

		public static string CryptData(this string data)
		{
			// When the CryptPassword setting is off, the data is returned as given.
			if (!Settings.Default.CryptPassword)
				return data;

			return SupportTools.CryptData(data);
		}
		public static string DecryptData(this string data)
		{
			if (!Settings.Default.CryptPassword)
				return data;

			return SupportTools.DecryptData(data);
		}

		public static Point Add(this Point point1, Point point2)
		{
			return new Point(point1.X + point2.X, point1.Y + point2.Y);
		}
	}
}
